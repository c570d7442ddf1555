/*
 * One team row in the Team panel. render stores the team, fills each role slot from the team's
 * player list, writes the name, level range and mission area, and chooses which join control to
 * show. Button clicks only pass the team id to the delegates Team assigns before render, so all
 * checks and requests happen in Team.
 */
using UnityEngine;
using UnityEngine.UI;
using RenneVo;
using RenneVo.Data;
using static CsNetwork.Mission;

public class TeamItem : MonoBehaviour
{

    /// <summary>
    /// The three hooks share one signature but stay separate, so Team can run different checks for
    /// each button.
    /// </summary>
    public delegate void OnJoin(long teamId);
    public delegate void OnJoinNeed(long teamId);
    public delegate void OnApply(long teamId);

    public GameObject jionBtn;
    public GameObject jionNeedBtn;
    public Text jionNeedTxt;
    public GameObject applyBtn;
    public Text applyTxt;
    public GameObject appliedTxt;
    public GameObject[] roles;
    public Text teamNameTxt;
    public Text missionNameTxt;
    public OnJoin onJion;
    public OnJoinNeed onJionNeed;
    public OnApply onApply;
    [HideInInspector]
    public MissionTeam data;

    /// <summary>
    /// Set by render. For application-only teams it shows the applied label instead of the apply
    /// button.
    /// </summary>
    bool isApplying = false;

    void Start()
    {
        EventTriggerListener.Get(jionBtn.gameObject).onClick = onJionTeam;
        EventTriggerListener.Get(jionNeedBtn.gameObject).onClick = onJionNeedTeam;
        EventTriggerListener.Get(applyBtn.gameObject).onClick = onApplyTeam;
    }


    public void render(MissionTeam data, bool isApplying)
    {
        this.data = data;
        this.isApplying = isApplying;
        // Slots past the player count get null and are hidden; with 4 slots and 2 players, slots 2
        // and 3 are empty. The leader flag compares each player's id with LeaderPid.
        for (int i = 0; i < roles.Length; i++)
        {
            TeamItemRoleIcon roleScript = roles[i].GetComponent<TeamItemRoleIcon>();
            if (data.Pids.Count > i)
            {
                roleScript.render(data.Pids[i], data.Pids[i].RoleBaseInfo.Pid == data.MissionTeamBase.LeaderPid);
            }
            else
            {
                roleScript.render(null, false);
            }

        }

        renderInfo();
        renderJoinBtn();
    }


    void renderInfo()
    {
        teamNameTxt.text = data.MissionTeamBase.Name;
        jionNeedTxt.text = "Join\nLv " + data.MissionTeamBase.JoinLevelMin + "-" + data.MissionTeamBase.JoinLevelMax;
        missionNameTxt.text = TableMission.getArea(data.MissionTeamBase.PlaceMissionId);
    }

    /// <summary>
    /// JoinType 1 shows only apply or applied, and adds the level range to the label when
    /// LevelLimit is set. Any other type shows the plain join button, or the level-range join
    /// button when LevelLimit is set. These buttons lead to onJion and onJionNeed.
    /// </summary>
    public void renderJoinBtn()
    {
        if (data.MissionTeamBase.JoinType == 1)
        {
            jionBtn.SetActive(false);
            jionNeedBtn.SetActive(false);
            if (isApplying)
            {
                applyBtn.SetActive(false);
                appliedTxt.SetActive(true);
            }
            else
            {
                applyBtn.SetActive(true);
                appliedTxt.SetActive(false);
            }

            if (data.MissionTeamBase.LevelLimit)
            {
                applyTxt.text = "Apply\nLv " + data.MissionTeamBase.JoinLevelMin + "-" + data.MissionTeamBase.JoinLevelMax;
            }
            else
            {
                applyTxt.text = "Apply";
            }

        }
        else
        {
            applyBtn.SetActive(false);
            appliedTxt.SetActive(false);
            if (data.MissionTeamBase.LevelLimit)
            {
                jionBtn.SetActive(false);
                jionNeedBtn.SetActive(true);
            }
            else
            {
                jionBtn.SetActive(true);
                jionNeedBtn.SetActive(false);
            }
        }

    }

    //加入队伍
    void onJionTeam(GameObject go)
    {
        AppGame.app.sound.playSoundEffct("UI/QueRen");
        // The delegates are called without a null check, so Team must assign them before the row
        // can be clicked.
        onJion(data.MissionTeamBase.Id);
    }

    void onJionNeedTeam(GameObject go)
    {
        // Plays no click sound, unlike the other two buttons.
        onJionNeed(data.MissionTeamBase.Id);
    }

    void onApplyTeam(GameObject go)
    {
        AppGame.app.sound.playSoundEffct("UI/QueRen");
        onApply(data.MissionTeamBase.Id);
    }
}
