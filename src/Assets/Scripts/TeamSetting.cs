/*
 * Edits the current team's settings: its name, whether joining needs approval, and an optional
 * join-level range picked from two dropdowns. init loads the stored team data into the controls.
 * renderLevel builds the level option lists that the index and level helpers translate against.
 * Dropdown listeners keep the max choices above the chosen min. clickModify validates and sends
 * the settings, then stays locked until callBack copies the control values into the shared team
 * data and switches to the MyTeam panel.
 */
using CsNetwork;
using static CsNetwork.Mission;
using RenneVo.Data;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TeamSetting : MonoBehaviour
{
    public GameObject closeBtn;
    public GameObject modifyBtn;
    public InputField inputName;

    public Dropdown minDropdown;
    public Dropdown maxDropdown;

    public Toggle noNeed;
    public Toggle need;
    public Toggle levelLimitEnable;

    /// <summary>
    /// Index into mins of the chosen minimum; renderLevel only offers max levels at indices above
    /// it.
    /// </summary>
    private int selectMinIndex = 0;

    /// <summary>
    /// These run parallel to the dropdown options: mins[i] and maxs[i] are the levels shown at
    /// option i, and renderLevel rebuilds both.
    /// </summary>
    private List<short> mins = new List<short>();
    private List<short> maxs = new List<short>();

    /// <summary>
    /// A value of 1 shows the approval-needed toggle; any other value shows no approval.
    /// </summary>
    private sbyte needAgree;

    /// <summary>
    /// Set while a settings request is pending so repeated clicks don't send again; only callBack
    /// clears it.
    /// </summary>
    private bool locked = false;

    /// <summary>
    /// Remembered max level, so the max choice can be restored after renderLevel rebuilds the max
    /// list with different indices.
    /// </summary>
    private int maxLevel;

    void Start()
    {
        init();
    }

    public void render(Hashtable data)
    {
    }

    void init()
    {
        EventTriggerListener.Get(closeBtn).onClick = clickClose;
        EventTriggerListener.Get(modifyBtn).onClick = clickModify;
        EventTriggerListener.Get(noNeed.gameObject).onClick = clickNoNeed;
        EventTriggerListener.Get(need.gameObject).onClick = clickNeed;

        minDropdown.onValueChanged.AddListener((a) =>
        {
            minValueChange();
        });

        maxDropdown.onValueChanged.AddListener((a) =>
        {
            MaxValueChange();
        });

        levelLimitEnable.onValueChanged.AddListener((a) =>
        {
            levelLimitEnableValueChange();
        });

        needAgree = AppGame.app.data.team.JoinType;

        renderLevel();

        // maxLevel must be set before minDropdown.value, because changing that value fires
        // minValueChange, which reselects the max by this level.
        maxLevel = AppGame.app.data.team.JoinLevelMax;
        minDropdown.value = getMinIndex(AppGame.app.data.team.JoinLevelMin);
        maxDropdown.value = getMaxIndex(AppGame.app.data.team.JoinLevelMax);
        levelLimitEnable.isOn = AppGame.app.data.team.LevelLimit;
        inputName.text = AppGame.app.data.team.teamName;
        // Called directly because assigning isOn the value it already holds does not fire the
        // toggle's listener.
        levelLimitEnableValueChange();
        renderNeedOrNoNeed();
    }

    void minValueChange()
    {
        selectMinIndex = minDropdown.value;
        renderLevel();
        // Remaps the remembered level onto the rebuilt list; if it is below every option, index 0
        // (the smallest remaining max) is chosen, and maxLevel follows that choice.
        maxDropdown.value = getMaxIndex(maxLevel);
        maxLevel = getMaxLevel(maxDropdown.value);
    }
    void MaxValueChange()
    {
        maxLevel = getMaxLevel(maxDropdown.value);
    }
    /// <summary>
    /// Only input is blocked; clickModify still reads and sends both dropdown values when the limit
    /// is off.
    /// </summary>
    void levelLimitEnableValueChange()
    {
        minDropdown.interactable = levelLimitEnable.isOn;
        maxDropdown.interactable = levelLimitEnable.isOn;
    }

    void clickClose(GameObject go)
    {
        AppGame.app.sound.playSoundEffct("UI/QueRen");
        AppGame.app.ui.hide(UIConst.UIflag.TeamSetting);
    }

    void clickNeed(GameObject go)
    {
        needAgree = 1;
        renderNeedOrNoNeed();
    }

    void clickNoNeed(GameObject go)
    {
        needAgree = 0;
        renderNeedOrNoNeed();
    }

    void clickModify(GameObject go)
    {
        // The sound plays even when the click is then ignored.
        AppGame.app.sound.playSoundEffct("UI/QueRen");
        if (locked)
        {
            return;
        }
        if (inputName.text == string.Empty)
        {
            Tip.Show("Team name is null!");
            return;
        }
        if (inputName.text.Length < 4 || inputName.text.Length > 20)
        {
            Tip.Show("Must be 4 to 20 characters!");
            return;
        }
        if (AppGame.app.data.player.playerId != AppGame.app.data.team.teamLeaderId)
        {
            Tip.Show("You're not the captain!");
            return;
        }
        // Status 1 and status 2 each block the change with their own message.
        if (AppGame.app.data.player.status == 1)
        {
            Tip.Show("leaving");
            return;
        }
        if (AppGame.app.data.player.status == 2)
        {
            Tip.Show("joining");
            return;
        }
        // Cleared in callBack once the server answers.
        locked = true;
        TeamSetIn data = new TeamSetIn();
        data.JoinLevelMin = getMinLevel(minDropdown.value);
        data.JoinLevelMax = getMaxLevel(maxDropdown.value);
        data.Open = true;
        data.JoinType = needAgree;
        data.LevelLimit = levelLimitEnable.isOn;
        data.Name = inputName.text;
        AppGame.app.netWork.virtualconn.SendAndProcess(ProtoAuto.MissionTeamSetKey, data, callBack);
    }

    void callBack(string key, IProtoObject data)
    {
        // Stores the values from the controls as they are now, not from the reply, then closes
        // this panel and refreshes MyTeam.
        locked = false;
        AppGame.app.data.team.teamSetIsOpen = true;
        AppGame.app.data.team.JoinLevelMin = getMinLevel(minDropdown.value);
        AppGame.app.data.team.JoinType = needAgree;
        AppGame.app.data.team.JoinLevelMax = getMaxLevel(maxDropdown.value);
        AppGame.app.data.team.LevelLimit = levelLimitEnable.isOn;
        AppGame.app.data.team.teamName = inputName.text;
        clickClose(null);
        GameObject obj = AppGame.app.ui.show(UIConst.UIflag.MyTeam);
        MyTeam s = obj.GetComponent<MyTeam>();
        s.render();
    }

    void renderNeedOrNoNeed()
    {
        if (needAgree == 1)
        {
            need.isOn = true;
            noNeed.isOn = false;
        }
        else
        {
            need.isOn = false;
            noNeed.isOn = true;
        }
    }

    short getMinIndex(int level)
    {
        // Returns the highest index whose level does not exceed level, or 0 when none does; e.g.
        // mins 1,5,10,15,20 and level 12 give index 2.
        for (int i = mins.Count - 1; i >= 0; i--)
        {
            if (mins[i] <= level)
            {
                return (short)i;
            }
        }
        return 0;
    }

    short getMaxIndex(int level)
    {
        for (int i = maxs.Count - 1; i >= 0; i--)
        {
            if (maxs[i] <= level)
            {
                return (short)i;
            }
        }
        return 0;
    }

    /// <summary>
    /// index must be a valid position in mins; it is not checked here.
    /// </summary>
    short getMinLevel(int index)
    {
        return mins[index];
    }

    short getMaxLevel(int index)
    {
        return maxs[index];
    }

    void renderLevel()
    {
        maxDropdown.ClearOptions();
        List<string> tempMinList = new List<string>();
        List<string> tempMaxList = new List<string>();
        mins = new List<short>();
        maxs = new List<short>();
        // Levels step by 5 up to TableRoleLevel.maxLevel, with level 1 as the first option; e.g.
        // maxLevel 20 gives mins 1,5,10,15,20, and with selectMinIndex 1 gives maxs 10,15,20.
        int maxL = TableRoleLevel.maxLevel / 5;
        for (short i = 0; i <= maxL; i++)
        {
            if (i == 0)
            {
                mins.Add(1);
                tempMinList.Add("Level " + 1);
            }
            else
            {
                mins.Add((short)(i * 5));
                tempMinList.Add("Level " + i * 5);
            }
            if (selectMinIndex < i)
            {
                if (i == 0)
                {
                    maxs.Add(1);
                    tempMaxList.Add("Level " + 1);
                }
                else
                {
                    maxs.Add((short)(i * 5));
                    tempMaxList.Add("Level " + i * 5);
                }
            }
        }
        // When the last min is selected, no index lies above it, so a single level-20 max is added
        // to keep the list non-empty.
        if (selectMinIndex == maxL)
        {
            maxs.Add(20);
            tempMaxList.Add("Level " + 20);
        }
        // The min options are built once and kept so the min selection survives; the max options
        // are cleared and rebuilt on every call.
        if (minDropdown.options.Count == 0) minDropdown.AddOptions(tempMinList);
        maxDropdown.AddOptions(tempMaxList);
    }
}
