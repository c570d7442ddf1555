/*
 * Shows the player's team: one row per member slot plus the team's area, exp, level range, leader
 * name and id. Show opens the panel and renders it; Start wires the buttons, gives each row the
 * onKick handler and listens for refreshTeam, which renders again from AppGame.app.data.team.
 * Quitting, kicking, the apply list and the settings all go through the server. locked stops a
 * second quit or kick while a reply is pending, and kickPlayerId carries the kicked player's id
 * from onKick into kickDataOut.
 */
using RenneVo.Data;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CsNetwork;
using static CsNetwork.Mission;

public class MyTeam : MonoBehaviour {
    public GameObject closeBtn, quitBtn;
    public Text quitBtnText;
    public GameObject applyListBtn;
    public GameObject teamListBtn;
    public GameObject settingBtn;
    public Text LvTxt, missionTxt, expTxt, nameTxt, idTxt;
    public List<GameObject> items;
    private bool locked;
    /// <summary>
    /// Set in onKick and read in kickDataOut to find the row and the hero to clear.
    /// </summary>
    private long kickPlayerId;

    public MyTeam () {}

    public static void Show () {
        GameObject go = AppGame.app.ui.show(UIConst.UIflag.MyTeam);
        MyTeam myTeam = go.GetComponent<MyTeam>();
        myTeam.render();
    }

    private void Start () {
        init();
    }

    public void render (Hashtable data) {
        
    }

    public void render () {
        renderList();
        renderInfo();
    }

    private void init () {
        EventTriggerListener.Get(closeBtn).onClick = clickClose;
        EventTriggerListener.Get(quitBtn).onClick = clickQuit;
        EventTriggerListener.Get(applyListBtn).onClick = clickApplyList;
        EventTriggerListener.Get(settingBtn).onClick = clickSetting;
        EventTriggerListener.Get(teamListBtn).onClick = clickTeamList;
        AppGame.app.gameEvent.addListner(EventManage.EventType.refreshTeam, refreshTeam);
        // Each row reports remove clicks back to onKick.
        for (int i=0; i<items.Count; i++) {
            items[i].GetComponent<MyTeamItem>().onKick = onKick;
        }
    }

    private void refreshTeam () {
        render();
    }

    private void renderInfo () {
        missionTxt.text = TableMission.getArea(AppGame.app.data.team.placeMission);
        missionTxt.GetComponent<ContentSizeFitter>().SetLayoutHorizontal();
        missionTxt.transform.parent.GetComponent<ContentSizeFitter>().SetLayoutHorizontal();
        expTxt.text = "Exp " + TableMission.getPlaceExp(AppGame.app.data.team.placeMission);
        expTxt.GetComponent<ContentSizeFitter>().SetLayoutHorizontal();
        expTxt.transform.parent.GetComponent<ContentSizeFitter>().SetLayoutHorizontal();

        LvTxt.text = "Lv" + AppGame.app.data.team.JoinLevelMin + "-" + AppGame.app.data.team.JoinLevelMax;
        LvTxt.GetComponent<ContentSizeFitter>().SetLayoutHorizontal();
        LvTxt.transform.parent.GetComponent<ContentSizeFitter>().SetLayoutHorizontal();
        string name = AppGame.app.data.team.leaderName;
        nameTxt.text = name;
        idTxt.text = "ID:" + AppGame.app.data.team.teamId;
        // Rebuilds the layout two levels above LvTxt so the fitted widths apply right away.
        LayoutRebuilder.ForceRebuildLayoutImmediate(LvTxt.transform.parent.parent as RectTransform);
    }

    /// <summary>
    /// Row i shows heros[i], so heros needs at least as many entries as items.
    /// </summary>
    private void renderList () {
        for (int i=0; i<items.Count; i++) {
            items[i].GetComponent<MyTeamItem>().renderInvite(AppGame.app.data.team.heros[i]);
            items[i].GetComponent<MyTeamItem>().render(AppGame.app.data.team.heros[i]);
        }
    }

    private void clickClose (GameObject go) {
        AppGame.app.ui.hide(UIConst.UIflag.MyTeam);
    }

    private void clickQuit (GameObject go) {
        if(locked)
        {
            return;
        }
        // Status 1 is the value set below once a leave request is sent; status 2 is refused with
        // the "joining" tip.
        if (AppGame.app.data.player.status == 1) {
            Tip.Show("leaving");
            return;
        }
        if (AppGame.app.data.player.status == 2) {
            Tip.Show("joining");
            return;
        }

        // Counts slots held by real players, that is, playerId above zero.
        int playerNum = 0;
        for (int i=0; i<AppGame.app.data.team.heros.Length; i++) {
            if(AppGame.app.data.team.heros[i].playerId > 0) {
                playerNum++;
            }
        }
        // With at most one real player, e.g. playerIds 5, 0, 0, 0, the team is closed by a
        // settings request with Open false that keeps the other current settings; the panel closes
        // in setTeamDataOut when the reply arrives.
        if(playerNum <= 1) {
            locked = true;
            TeamSetIn data = new TeamSetIn();
            data.Open = false;
            data.Name = AppGame.app.data.team.teamName;
            data.JoinLevelMin = AppGame.app.data.team.JoinLevelMin;
            data.JoinLevelMax = AppGame.app.data.team.JoinLevelMax;
            data.JoinType = AppGame.app.data.team.JoinType;
            data.LevelLimit = AppGame.app.data.team.LevelLimit;
            AppGame.app.netWork.virtualconn.SendAndProcess(ProtoAuto.MissionTeamSetKey, data, setTeamDataOut);
            
        } else {
            // With other players present, a leave request is sent without waiting for a reply,
            // status becomes 1 and the panel closes at once.
            TeamLeaveIn data = new TeamLeaveIn();
            AppGame.app.netWork.virtualconn.Send(ProtoAuto.MissionTeamLeaveKey, data);
            AppGame.app.data.player.status = 1;
            AppGame.app.data.team.teamSetIsOpen = false;
            locked = false;

            clickClose(null);
        }
    }

    private void setTeamDataOut (string key, IProtoObject data) {
        locked = false;
        AppGame.app.data.team.teamSetIsOpen = false;
        clickClose(null);
    }

    private void onKick (HeroData data) {
        if(locked)
        {
            return;
        }
        if (AppGame.app.data.player.status == 1) {
            Tip.Show("leaving");
            return;
        }
        if (AppGame.app.data.player.status == 2) {
            Tip.Show("joining");
            return;
        }
        // Only the leader may kick, and never themselves; both are checked before any request is
        // sent.
        if (AppGame.app.data.player.playerId != AppGame.app.data.team.teamLeaderId) {
            Tip.Show("You're not the captain!");
            return;
        }
        if (data.playerId == AppGame.app.data.player.playerId) {
            Tip.Show("You can't kick yourself!");
            return;
        }
        kickPlayerId = data.playerId;
        locked = true;

        TeamPlayerKickIn _data = new TeamPlayerKickIn();
        _data.Pid = data.playerId;
        AppGame.app.netWork.virtualconn.SendAndProcess(ProtoAuto.MissionTeamPlayerKickKey, _data, kickDataOut);
    }

    private void kickDataOut (string key, IProtoObject data) {
        locked = false;
        for(int i=0; i<items.Count; i++) {
            MyTeamItem item = items[i].GetComponent<MyTeamItem>();
            // Only the first row holding the kicked id is reset to its blank invite state.
            if(item.data.playerId == kickPlayerId) {
                item.resetBlank();
                break;
            }
        }
        if(Main.instance.allowChangeTeam) {
            Tip.Show("Wait a moment");
            // blank and teamLv are counted before the kicked slot is replaced, so the kicked hero
            // does not count as blank; teamLv stays 1 if no hero has the leader's id. Example: a
            // leader at level 30, one kicked member and two empty slots give blank 2 and teamLv
            // 30.
            int blank = 0;
            int teamLv = 1;
            for (int i=0; i<AppGame.app.data.team.heros.Length; i++) {
                HeroData heroData = AppGame.app.data.team.heros[i];
                if(heroData.playerId <= 0) {
                    blank++;
                }
                if (heroData.playerId == AppGame.app.data.team.teamLeaderId) {
                    teamLv = heroData.level;
                }
            }
            for (int i=0; i<AppGame.app.data.team.heros.Length; i++) {
                HeroData heroData = AppGame.app.data.team.heros[i];
                if(heroData.playerId == kickPlayerId) {
                    // The kicked hero's slot gets a new HeroData, made into an NPC by SetNpc with
                    // those two values.
                    AppGame.app.data.team.heros[i] = new HeroData(0, 0, 0, 1, string.Empty, 0);
                    AppGame.app.data.team.heros[i].SetNpc(blank, teamLv);
                    break;
                }
            }
            // refreshTeam makes this panel render again with the replaced hero.
            AppGame.app.gameEvent.dispatchEvent(EventManage.EventType.refreshTeam);
        }
        else {
            // Without allowChangeTeam only newTeamId is set, to the current team id.
            AppGame.app.data.team.newTeamId = AppGame.app.data.team.teamId;
        }
    }

    private void clickApplyList (GameObject go) {
        if (AppGame.app.data.player.playerId != AppGame.app.data.team.teamLeaderId) {
            Tip.Show("You're not the captain!");
            return;
        }
        TeamApplyListIn data = new TeamApplyListIn();
        // Only the leader may request the list; callBack opens the apply list panel with the
        // returned entries.
        AppGame.app.netWork.virtualconn.SendAndProcess(ProtoAuto.MissionTeamApplyListKey, data, callBack);
    }

    private void callBack(string key, IProtoObject data) {
        TeamApplyListOut retData = (TeamApplyListOut)data;
        GameObject go = AppGame.app.ui.show(UIConst.UIflag.TeamApplyList);
        go.GetComponent<TeamApplyList>().render(retData.List);
    }

    private void clickTeamList(GameObject go) {
        // The flag is set before Team.Show, so it is already true when that panel opens.
        Team.isEnterForMyTeam = true;
        Team.Show();
    }

    private void clickSetting (GameObject go) {
        if (AppGame.app.data.player.playerId != AppGame.app.data.team.teamLeaderId) {
            Tip.Show("You're not the captain!");
            return;
        }
        AppGame.app.ui.show(UIConst.UIflag.TeamSetting);
    }

    private void OnDestroy () {
        // Stops refreshTeam from reaching this panel after it is destroyed.
        AppGame.app.gameEvent.removeListner(EventManage.EventType.refreshTeam, refreshTeam);
    }
}
