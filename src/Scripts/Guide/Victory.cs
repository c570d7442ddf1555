/*
 * Shows the victory panel after a boss battle. Show opens the Victory UI and renders it at once.
 * The panel reads the mission area, boss exp and boss gold from the tables for the team's current
 * mission, and lists item names taken from the battle result. The close button only plays a sound
 * and hides the panel. When the panel's object is destroyed, it clears waitingShow and may open
 * the LevelUp panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CsNetwork;
using RenneVo.Data;

public class Victory : MonoBehaviour
{
    //Boss战开始后, 升级面板等胜利面板关闭后再显示
    public static bool waitingShow;
    public Text missionTxt;
    public Text expTxt;
    public Text goldTxt;
    public Text itemTxt;
    public GameObject closeBtn;
    private int lastMission;

    public static void Show(int lastMission, Mission.BattleResultOut result)
    {
        GameObject go = AppGame.app.ui.show(UIConst.UIflag.Victory);
        // render runs straight after show, before this component's Start, so it uses only the
        // serialized Text fields.
        go.GetComponent<Victory>().render(lastMission, result);
    }

    private void Start()
    {
        EventTriggerListener.Get(closeBtn).onClick = onClose;
    }

    private void render(int lastMission, Mission.BattleResultOut result)
    {
        this.lastMission = lastMission;
        //刚通过的boss关卡
        int mission = AppGame.app.data.team.teamMission;
        missionTxt.text = TableMission.getArea(mission) + "";
        expTxt.text = "+" + TableMission.getBossExp(mission);
        goldTxt.text = "+" + TableMission.getBossGold(mission);
        List<string> items = new List<string>();
        // Award items are filtered by Pid, so only drops for the local player appear here.
        for (int i = 0; i < result.AwardItems.Count; i++)
        {
            if (result.AwardItems[i].Pid == AppGame.app.data.player.playerId)
            {
                items.Add(TableItem.getName(result.AwardItems[i].ItemId));
            }
        }
        if (result.BoxInfo != null)
        {
            // Chest items carry no owner filter, so every item in the box is listed.
            for (int i = 0; i < result.BoxInfo.Items.Count; i++)
            {
                items.Add(TableItem.getName(result.BoxInfo.Items[i].EquipItemInfo.ItemId));
            }
        }
        // Names are listed one per line; with no awards the text becomes empty.
        itemTxt.text = string.Join("\n", items.ToArray());
    }

    private void onClose(GameObject go)
    {
        AppGame.app.sound.playSoundEffct("UI/QueRen");
        AppGame.app.ui.hide(UIConst.UIflag.Victory);
    }

    private void OnDestroy()
    {
        waitingShow = false;
        if (LevelUp.needShow)
        {
            // Passes the mission number given to Show together with the team's current mission.
            LevelUp.Show(lastMission, AppGame.app.data.team.teamMission);
        }
    }
}
