/*
 * Shows the rolls for one loot box: render takes a BoxInfo and fills the mission name, a countdown
 * and one RollNewItem for each box item. Roll results from the server come through the
 * MissionRollKey handler registered in Start and removed in OnDestroy; a matching result is
 * written into data and the panel renders again. Items can also ask for a full redraw through
 * onRefresh, and Update keeps the countdown moving every frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CsNetwork;
using UnityEngine.UI;

/// <summary>
/// 骰子重写,多个骰子
/// </summary>
public class RollNew : MonoBehaviour
{
    /// <summary>
    /// 关闭按钮
    /// </summary>
    public GameObject closeBtn;
    /// <summary>
    /// 覆盖层
    /// </summary>
    public GameObject cover;
    /// <summary>
    /// 副本名称
    /// </summary>
    public Text missionNameTxt;
    /// <summary>
    /// 倒计时
    /// </summary>
    public Text countdownTxt;
    /// <summary>
    /// 计时滑动条
    /// </summary>
    public Slider countdownSlider;
    /// <summary>
    /// 掷骰子
    /// </summary>
    public List<RollNewItem> rollItems;
    /// <summary>
    /// 骰子数据
    /// </summary>
    public CsNetwork.Mission.BoxInfo data;

    void Start()
    {
        init();
        //监听掷骰子
        VirtualConn.AddProcesslist(CsNetwork.ProtoAuto.MissionRollKey, rollDataOut);
    }

    /// <summary>
    /// 时间更新
    /// </summary>
    void Update()
    {
        if (data != null)
        {
            // The window ends 1200 timestamp units after AwardTime; cd clamps at 0, and the slider
            // shows the share left, so 300 remaining gives 0.25.
            int cd = (int)(data.AwardTime + 1200 - DateTimeTool.GetTimeStamp(true));
            cd = cd > 0 ? cd : 0;
            countdownTxt.text = DateTimeTool.GetSecondString1(cd);
            long countdown = 1200;
            countdownSlider.value = cd * 1.0f / countdown;
        }
    }

    public void render(Hashtable data)
    {

    }

    /// <summary>
    /// 监听掷骰子
    /// </summary>
    /// <param name="key"></param>
    /// <param name="data"></param>
    private void rollDataOut(string key, IProtoObject data)
    {
        // Results that arrive before any box is shown, or that belong to another box, are ignored.
        if (this.data == null)
        {
            return;
        }
        CsNetwork.Mission.RollOut p = (CsNetwork.Mission.RollOut)data;
        if (p.BoxId != this.data.BoxId)
        {
            return;
        }
        // Matches by item id, then writes the roll into every entry with the sender's pid; an item
        // id listed twice updates both.
        for (int i = 0; i < this.data.Items.Count; i++)
        {
            if (p.ItemId != this.data.Items[i].EquipItemInfo.ItemId)
            {
                continue;
            }
            for (int j = 0; j < this.data.Items[i].Rolls.Count; j++)
            {
                if (p.Pid == this.data.Items[i].Rolls[j].Pid)
                {
                    this.data.Items[i].Rolls[j].Roll = p.Roll;
                }
            }
        }
        render(this.data);
    }

    private void refresh(CsNetwork.Mission.BoxInfo data)
    {
        render(data);
    }

    /// <summary>
    /// 渲染
    /// </summary>
    /// <param name="data"></param>
    public void render(CsNetwork.Mission.BoxInfo data)
    {
        this.data = data;

        long countdown = 1200;
        int cd = (int)(data.AwardTime + 1200 - DateTimeTool.GetTimeStamp(true));
        cd = cd > 0 ? cd : 0;
        missionNameTxt.text = RenneVo.Data.TableMission.getArea(data.MissionId);
        countdownTxt.text = DateTimeTool.GetSecondString1(cd);
        countdownSlider.value = cd * 1.0f / countdown;

        // Box items beyond the rollItems count are not shown, and spare rows are hidden.
        int count = data.Items.Count;
        for (int i = 0; i < rollItems.Count; i++)
        {
            if (i < count)
            {
                rollItems[i].gameObject.SetActive(true);
                rollItems[i].GetComponent<RollNewItem>().render(data.Items[i], data);
            }
            else
            {
                rollItems[i].gameObject.SetActive(false);
            }
        }
    }

    private void init()
    {
        EventTriggerListener.Get(closeBtn).onClick = clickClose;
        EventTriggerListener.Get(cover).onClick = clickClose;
        for (int i = 0; i < rollItems.Count; i++)
        {
            // Items call refresh with a BoxInfo to redraw the whole panel.
            rollItems[i].GetComponent<RollNewItem>().onRefresh = refresh;
        }
    }

    private void clickClose(GameObject go)
    {
        AppGame.app.ui.hide(UIConst.UIflag.Roll);
    }

    void OnDestroy()
    {
        VirtualConn.RemoveProcesslist(CsNetwork.ProtoAuto.MissionRollKey);
    }

}
