/*
 * Shows the list of other teams and lets the player create a team, fast-join, refresh, search, and
 * join or apply to a listed team. The static Show requests team info, and its reply opens the Team
 * UI and calls render. render stores the reply in data and builds one TeamItem per team, leaving
 * out the player's own team. Each item calls back into jionTeam, jionNeedTeam or applyJionTeam,
 * which check the player's status and the cached team entry before sending a request. The locked
 * flag is set before a refresh, search, create or apply request and cleared in its callback, so
 * further clicks are ignored until the reply arrives.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using CsNetwork;
using static CsNetwork.Mission;

public class Team : MonoBehaviour
{

    public static string tipMsg = string.Empty;
    public GameObject closeBtn;
    public GameObject creatBtn;
    public GameObject fastJoinBtn;
    public GameObject refreshBtn;
    public GameObject searchBtn;
    public InputField inputTeamName;
    /// <summary>
    /// Row objects created by renderList. renderList replaces this with a new list on every call,
    /// so old rows must be destroyed before it runs.
    /// </summary>
    List<GameObject> items;
    public GameObject itemPrefab;
    public Transform content;
    /// <summary>
    /// Last team-info reply. getTeamData and getIsApplying read it. searcheCallBack overwrites its
    /// Teams but keeps its ApplyList.
    /// </summary>
    MissionTeamInfoOut data;
    public TabController tab;
    /// <summary>
    /// Id of the latest join or apply target; teamApplyOut uses it to find the row to mark as
    /// applied.
    /// </summary>
    long jionTeamId;

    /// <summary>
    /// True while a refresh, search, create or apply reply is pending; those handlers return early
    /// while it is set.
    /// </summary>
    bool locked = false;

    public enum TeamSoFresh
    {
        none,
        selfJoin,
        selfLeave,
        otherJoin,
        otherLeave
    }

    public static TeamSoFresh soFresh = TeamSoFresh.none;
    /// <summary>
    /// 判断是否为队伍界面进行的创建，如果不是则跳转到队伍界面
    /// </summary>
    public static bool isEnterForMyTeam = false;

    /// <summary>
    /// Requests the team list; the Team UI is opened only when the reply reaches teamDataOut.
    /// </summary>
    public static void Show()
    {
        MissionTeamInfoIn send = new MissionTeamInfoIn();
        AppGame.app.netWork.virtualconn.SendAndProcess(ProtoAuto.MissionMissionTeamInfoKey, send, teamDataOut);
    }

    private static void teamDataOut(string key, IProtoObject data)
    {
        MissionTeamInfoOut backData = data as MissionTeamInfoOut;
        // ui.show returns the panel's root object, so rendering runs on the Team component of the
        // UI that was just shown.
        GameObject ui = AppGame.app.ui.show(UIConst.UIflag.Team);
        Team team = ui.GetComponent<Team>();
        team.render(backData);
    }

    // Use this for initialization
    void Start()
    {
        EventTriggerListener.Get(closeBtn.gameObject).onClick = onHide;
        EventTriggerListener.Get(creatBtn.gameObject).onClick = onCreatTeam;
        EventTriggerListener.Get(fastJoinBtn.gameObject).onClick = onFastJion;
        EventTriggerListener.Get(refreshBtn.gameObject).onClick = onRefreshJion;
        EventTriggerListener.Get(searchBtn.gameObject).onClick = onSearchTeam;
        // selectIndex reverts any selection of the second tab.
        tab.onSelect = selectIndex;

        // While the team guide is running, the guide moves on to the create button and a
        // SetProcess request with a fixed key is sent.
        if (TeamGuide.isGuiding)
        {
            TeamGuide.nextStep2(creatBtn);
            CsNetwork.Player.SetProcessIn processIn = new CsNetwork.Player.SetProcessIn();
            processIn.Key = 131072L;
            AppGame.app.netWork.virtualconn.Send(ProtoAuto.PlayerSetProcessKey, processIn);
        }
        // Analytics event tagged with the player id, logged when this component starts.
        Dictionary<string, object> param = new Dictionary<string, object>();
        param["PlayerId"] = AppGame.app.data.player.playerId;
        Facebook.Unity.FB.LogAppEvent("OpenTeam", null, param);
    }

    void selectIndex(int currentIndex, int lastIndex)
    {
        // Tab 1 cannot be selected: the selection is forced back to 0 and a tip is shown.
        if (currentIndex == 1)
        {
            tab.SelectIndex = 0;
            Tip.Show("Coming soon!");
        }
    }

    /// <summary>
    /// 服务器传回队伍数据，建立队伍界面
    /// </summary>
    public void render(MissionTeamInfoOut data)
    {
        this.data = data;
        renderList();
    }

    /// <summary>
    /// Destroys the row objects but leaves their references in items; the following renderList call
    /// replaces the list.
    /// </summary>
    void remvoeList()
    {
        for (int i = 0; i < items.Count; i++)
        {
            Destroy(items[i]);
        }
    }

    void renderList()
    {
        // Reads data.Teams, so render or searcheCallBack must set data before this runs.
        int length = data.Teams.Count;
        items = new List<GameObject>();
        for (int i = 0; i < length; i++)
        {
            // The player's current team is skipped; for example, with teams 5, 7 and 9 and teamId
            // 7, rows are built only for 5 and 9.
            if (data.Teams[i].MissionTeamBase.Id == AppGame.app.data.team.teamId)
            {
                continue;
            }
            GameObject item = Instantiate(itemPrefab, content);
            items.Add(item);
            TeamItem teamItemScript = item.GetComponent<TeamItem>();
            // The callbacks are assigned before render, so every row's buttons lead back to this
            // panel. The applied flag comes from the ApplyList of the current data.
            teamItemScript.onJion = jionTeam;
            teamItemScript.onJionNeed = jionNeedTeam;
            teamItemScript.onApply = applyJionTeam;
            teamItemScript.render(data.Teams[i], getIsApplying(data.Teams[i].MissionTeamBase.Id));
        }
    }

    //关闭界面
    void onHide(GameObject go)
    {
        AppGame.app.sound.playSoundEffct("UI/QuXiao");
        AppGame.app.ui.hide(UIConst.UIflag.Team);
        // When the panel was opened from the player's own team view, closing it reopens that view
        // and clears the flag, so a later close does not.
        if (isEnterForMyTeam == true)
        {
            MyTeam.Show();
            isEnterForMyTeam = false;
        }
    }

    void onFastJion(GameObject go)
    {
        AppGame.app.sound.playSoundEffct("UI/QueRen");
        // The click sound plays even when locked causes the click to be ignored; the other
        // handlers work the same way.
        if (locked) return;
        TeamFastJoinIn send = new TeamFastJoinIn();
        // Fast join does not set locked, and fastJionTeamDataOut has no body, so this panel does
        // not change when the reply arrives.
        AppGame.app.netWork.virtualconn.SendAndProcess(ProtoAuto.MissionTeamFastJoinKey, send, fastJionTeamDataOut);
        Dictionary<string, object> param = new Dictionary<string, object>();
        param["PlayerId"] = AppGame.app.data.player.playerId;
        Facebook.Unity.FB.LogAppEvent("FastJoinTeam", null, param);
        Facebook.Unity.FB.LogAppEvent("ChangeTeam", null, param);
    }

    private void fastJionTeamDataOut(string key, IProtoObject data)
    {
    }

    void onRefreshJion(GameObject go)
    {
        AppGame.app.sound.playSoundEffct("UI/QueRen");
        // The refresh stays locked until refreshTeamDataOut runs, which unlocks, clears the old
        // rows and renders again.
        if (locked) return;
        locked = true;
        MissionTeamInfoIn send = new MissionTeamInfoIn();
        AppGame.app.netWork.virtualconn.SendAndProcess(ProtoAuto.MissionMissionTeamInfoKey, send, refreshTeamDataOut);
    }

    void refreshTeamDataOut(string key, IProtoObject data)
    {
        locked = false;
        MissionTeamInfoOut backData = data as MissionTeamInfoOut;
        // Old rows must be destroyed first, because render builds a new items list and the old
        // references would be lost.
        remvoeList();
        render(backData);
    }

    void onSearchTeam(GameObject go)
    {
        AppGame.app.sound.playSoundEffct("UI/QueRen");
        if (locked) return;
        // An empty search box falls back to a full refresh, which handles its own locking.
        if (inputTeamName.text == string.Empty)
        {
            onRefreshJion(null);
            return;
        }
        locked = true;
        TeamSearchIn send = new TeamSearchIn();
        send.Content = inputTeamName.text;
        AppGame.app.netWork.virtualconn.SendAndProcess(ProtoAuto.MissionTeamSearchKey, send, searcheCallBack);
        Dictionary<string, object> param = new Dictionary<string, object>();
        param["PlayerId"] = AppGame.app.data.player.playerId;
        Facebook.Unity.FB.LogAppEvent("SearchTeam", null, param);
    }

    void searcheCallBack(string key, IProtoObject data)
    {
        locked = false;
        for (int i = 0; i < items.Count; i++)
        {
            Destroy(items[i]);
        }
        TeamSearchOut backData = data as TeamSearchOut;
        // Only Teams is replaced. The ApplyList from the last full reply stays, and applied flags
        // and getTeamData now check against the search results.
        this.data.Teams = backData.Teams;
        renderList();
    }


    void onCreatTeam(GameObject go)
    {
        AppGame.app.sound.playSoundEffct("UI/QueRen");
        // If the player's team setting is already open, the button opens the team settings UI and
        // ends the guide instead of creating a team.
        if (AppGame.app.data.team.teamSetIsOpen)
        {
            AppGame.app.ui.show(UIConst.UIflag.TeamSetting);
            TeamGuide.stopGuide();
            return;
        }
        else if (locked) { return; }
        else if (AppGame.app.data.player.playerId != AppGame.app.data.team.teamLeaderId)
        {
            Tip.Show("You're not the captain!");
            return;
        }
        else if (AppGame.app.data.player.status == 1)
        {
            Tip.Show("leaving");
            return;
        }
        else if (AppGame.app.data.player.status == 2)
        {
            Tip.Show("joining");
            return;
        }
        TeamGuide.stopGuide();
        locked = true;
        TeamSetIn send = new TeamSetIn();
        // New teams use fixed defaults: levels 1-5, open, join type 0, no level limit, and the
        // nick plus "'Team" as the name (nick "Ace" gives "Ace'Team"). callBack writes the same
        // values into the local team data, so both places must change together.
        send.JoinLevelMin = 1;
        send.JoinLevelMax = 5;
        send.Open = true;
        send.JoinType = 0;
        send.LevelLimit = false;
        send.Name = AppGame.app.data.player.nick + "'Team";
        AppGame.app.netWork.virtualconn.SendAndProcess(ProtoAuto.MissionTeamSetKey, send, callBack);
        Dictionary<string, object> param = new Dictionary<string, object>();
        param["PlayerId"] = AppGame.app.data.player.playerId;
        Facebook.Unity.FB.LogAppEvent("CreateTeam", null, param);
        Facebook.Unity.FB.LogAppEvent("ChangeTeam", null, param);
    }

    /// <summary>
    /// Does not read the reply. It unlocks, marks the team setting open, copies the defaults sent
    /// in onCreatTeam into the local team data, and opens MyTeam.
    /// </summary>
    void callBack(string key, IProtoObject data)
    {
        locked = false;

        AppGame.app.data.team.teamSetIsOpen = true;
        AppGame.app.data.team.JoinLevelMin = 1;
        AppGame.app.data.team.JoinType = 0;
        AppGame.app.data.team.JoinLevelMax = 5;
        AppGame.app.data.team.LevelLimit = false;
        AppGame.app.data.team.teamName = AppGame.app.data.player.nick + "'Team";
        GameObject ui = AppGame.app.ui.show(UIConst.UIflag.MyTeam);
        MyTeam team = ui.GetComponent<MyTeam>();
        team.render();

    }

    /// <summary>
    /// 加入队伍
    /// </summary>
    void jionTeam(long teamId)
    {
        // The checks run in this order: leaving, joining, team missing from the cache, mission too
        // low (mission 3 against MissionId 5 fails), four or more members. locked is checked last,
        // so tips still show while another request is pending.
        MissionTeam jionData = getTeamData(teamId);
        if (AppGame.app.data.player.status == 1)
        {
            Tip.Show("leaving");
            return;
        }
        else if (AppGame.app.data.player.status == 2)
        {
            Tip.Show("joining");
            return;
        }
        else if (jionData == null)
        {
            Tip.Show("The team no exists.");
            return;
        }
        else if (AppGame.app.data.player.mission < jionData.MissionTeamBase.MissionId)
        {
            Tip.Show("Not met the team condition!");
            return;
        }
        else if (jionData.Pids.Count >= 4)
        {
            Tip.Show("The team is full.");
            return;
        }
        else if (locked) { return; }
        // Status 2 marks the player as joining, which makes the join, apply, create and approval
        // handlers refuse. The request is sent without a callback and does not set locked.
        Tip.Show("joining");
        AppGame.app.data.player.status = 2;
        MissionTeamJoinIn send = new MissionTeamJoinIn();
        send.Id = teamId;
        jionTeamId = teamId;
        AppGame.app.netWork.virtualconn.Send(ProtoAuto.MissionMissionTeamJoinKey, send);
        Dictionary<string, object> param = new Dictionary<string, object>();
        param["PlayerId"] = AppGame.app.data.player.playerId;
        Facebook.Unity.FB.LogAppEvent("JoinTeam", null, param);
        Facebook.Unity.FB.LogAppEvent("ChangeTeam", null, param);
    }

    /// <summary>
    /// Same flow as jionTeam for level-limited teams, but failures use Alert. The level must lie
    /// within JoinLevelMin..JoinLevelMax inclusive: level 7 fails for 1-5 and passes for 5-10. No
    /// analytics event is logged.
    /// </summary>
    void jionNeedTeam(long teamId)
    {
        MissionTeam jionData = getTeamData(teamId);
        if (AppGame.app.data.player.status == 1)
        {
            Tip.Show("leaving");
            return;
        }
        else if (AppGame.app.data.player.status == 2)
        {
            Tip.Show("joining");
            return;
        }
        else if (jionData == null)
        {
            Alert.Show("The team no exists.");
            return;
        }
        else if (AppGame.app.data.player.mission < jionData.MissionTeamBase.MissionId)
        {
            Alert.Show("Not met the team condition!");
            return;
        }
        else if (jionData.Pids.Count >= 4)
        {
            Alert.Show("The team is full.");
            return;
        }
        else if (jionData.MissionTeamBase.JoinLevelMin > AppGame.app.data.player.level
             || jionData.MissionTeamBase.JoinLevelMax < AppGame.app.data.player.level)
        {
            Alert.Show("Insufficient level!");
            return;
        }
        else if (locked) { return; }
        Tip.Show("joining");
        AppGame.app.data.player.status = 2;
        MissionTeamJoinIn send = new MissionTeamJoinIn();
        send.Id = teamId;
        jionTeamId = teamId;
        AppGame.app.netWork.virtualconn.Send(ProtoAuto.MissionMissionTeamJoinKey, send);


    }

    /// <summary>
    /// 申请加入队伍
    /// </summary>
    void applyJionTeam(long teamId)
    {
        MissionTeam jionData = getTeamData(teamId);
        if (AppGame.app.data.player.status == 1)
        {
            Tip.Show("leaving");
            return;
        }
        else if (AppGame.app.data.player.status == 2)
        {
            Tip.Show("joining");
            return;
        }
        else if (jionData == null)
        {
            Alert.Show("The team no exists.");
            return;
        }
        else if (AppGame.app.data.player.mission < jionData.MissionTeamBase.MissionId)
        {
            Alert.Show("Not met the team condition!");
            return;
        }
        else if (jionData.Pids.Count >= 4)
        {
            Alert.Show("The team is full.");
            return;
        }
        else if (jionData.MissionTeamBase.LevelLimit)
        {
            if (jionData.MissionTeamBase.JoinLevelMin > AppGame.app.data.player.level
                 || jionData.MissionTeamBase.JoinLevelMax < AppGame.app.data.player.level)
            {
                Alert.Show("Insufficient level!");
                return;
            }
        }
        if (getIsApplying(teamId))
        {
            Alert.Show("Have applied for!");
            return;
        }
        else if (locked) { return; }
        Tip.Show("leaving");
        locked = true;
        TeamApplyIn send = new TeamApplyIn();
        send.TeamId = teamId;
        jionTeamId = teamId;
        AppGame.app.netWork.virtualconn.SendAndProcess(ProtoAuto.MissionTeamApplyKey, send, teamApplyOut);


    }

    /// <summary>
    /// Unlocks in every case. On success, the row whose team id equals jionTeamId is rendered again
    /// as applied. Any other result changes nothing else.
    /// </summary>
    void teamApplyOut(string key, IProtoObject data)
    {
        locked = false;
        TeamApplyOut backData = data as TeamApplyOut;
        if (backData.Res == TeamApplyResult.TEAM_APPLY_SUCCESS)
        {
            for (int i = 0; i < items.Count; i++)
            {
                GameObject item = items[i];
                TeamItem ti = item.GetComponent<TeamItem>();
                if (ti.data != null && ti.data.MissionTeamBase.Id == jionTeamId)
                {
                    ti.render(ti.data, true);
                }
            }
        }

    }

    /// <summary>
    /// Linear search of the cached teams by id. Returns null before any data arrives or when the id
    /// is absent, and the join handlers report that as a missing team.
    /// </summary>
    MissionTeam getTeamData(long teamId)
    {
        if (data == null) return null;
        for (int i = 0; i < data.Teams.Count; i++)
        {
            if (teamId == data.Teams[i].MissionTeamBase.Id)
            {
                return data.Teams[i];
            }
        }
        return null;
    }

    /// <summary>
    /// True when the id is in the cached ApplyList; false when no data has arrived yet.
    /// </summary>
    bool getIsApplying(long teamId)
    {
        if (data == null) return false;
        for (int i = 0; i < data.ApplyList.Count; i++)
        {
            if (teamId == data.ApplyList[i])
            {
                return true;
            }
        }
        return false;
    }


}
