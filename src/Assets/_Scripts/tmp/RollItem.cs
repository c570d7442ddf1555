/*
 * Shows one loot-box item as a row: item icon and name, a job icon, each party member's roll, and
 * buttons to roll, give up or collect. render stores the RollItem and BoxInfo that the click
 * handlers and reply callbacks later read and change, so it must run before any button is pressed.
 * Roll and give-up requests go to the server, and the replies update the local box copy. A collect
 * changes the local data first and then sends the request. Every path pushes the changed box to
 * the tribe data, dispatches boxChange, and redraws or raises onRefresh.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using static CsNetwork.Mission;
using CsNetwork;
using RenneVo.Data;

/// <summary>
/// Button listeners are attached in Start, and data is supplied later through render. The heros
/// list sets how many roll entries can be shown.
/// </summary>
public class RollNewItem : MonoBehaviour
{
    public Text NameTxt;
    public PackItem item;
    public List<GameObject> heros;
    public GameObject collectedGo;
    public GameObject rollBtn;
    public GameObject collectBtn;
    public GameObject giveupBtn;
    public Text collectNameTxt;
    public Text waitingTxt;
    public Image jobIcon;

    private RollItem data;
    private BoxInfo boxData;
    /// <summary>
    /// Raised when a teammate's roll reply changes boxData, so the owner can redraw every row of
    /// the box, not only this one.
    /// </summary>
    public delegate void OnRefresh(BoxInfo boxData);
    public OnRefresh onRefresh;

    void Start()
    {
        init();
    }

    void init()
    {
        // EventTriggerListener.Get hands back the listener for the object. Assigning onClick
        // replaces any handler set before, so calling init again does not stack handlers.
        EventTriggerListener.Get(collectBtn).onClick = clickCollect;
        EventTriggerListener.Get(rollBtn).onClick = clickRoll;
        EventTriggerListener.Get(giveupBtn).onClick = clickAbandon;
    }

    void clickCollect(GameObject go)
    {
        AppGame.app.sound.playSoundEffct("UI/QueRen");
        // The window ends 1200 (300 * 4) timestamp units after AwardTime. For example, AwardTime
        // 1000 and a current timestamp of 2300 give -100, so the click is ignored.
        var second = boxData.AwardTime + 300 * 4l - DateTimeTool.GetTimeStamp(true);
        if (second < 0l)
            return;
        TakeBoxItemIn info = new TakeBoxItemIn();
        info.BoxId = boxData.BoxId;
        info.ItemId = data.EquipItemInfo.ItemId;

        // The local copy is marked as taken before the request goes out. Redrawing with Taked set
        // makes render show "Collected" at once.
        for (int i = 0; i < data.Rolls.Count; i++)
        {
            if (AppGame.app.data.player.playerId == data.Rolls[i].Pid)
            {
                data.Rolls[i].Nick = AppGame.app.data.player.nick;
                data.Rolls[i].Taked = true;
                break;
            }
        }

        // Items are matched by ItemId, and only the first match is replaced.
        for (int i = 0; i < boxData.Items.Count; i++)
        {
            if (boxData.Items[i].EquipItemInfo.ItemId == data.EquipItemInfo.ItemId)
            {
                boxData.Items[i] = data;
                break;
            }
        }
        AppGame.app.data.tribe.refreshData(boxData);
        // The reply handler is empty, so this row's state comes from the local changes made above,
        // not from the server.
        AppGame.app.netWork.virtualconn.SendAndProcess(ProtoAuto.MissionTakeBoxItemKey, info, takeDataOut);

        AppGame.app.gameEvent.dispatchEvent(EventManage.EventType.boxChange);
        render(data, boxData);
    }

    void takeDataOut(string key, CsNetwork.IProtoObject data)
    {
    }

    //abandon
    void clickAbandon(GameObject go)
    {
        AppGame.app.sound.playSoundEffct("UI/QueRen");
        var second = boxData.AwardTime + 300 * 4l - DateTimeTool.GetTimeStamp(true);
        if (second < 0l)
            return;
        RollIn info = new RollIn();
        info.BoxId = boxData.BoxId;
        info.ItemId = data.EquipItemInfo.ItemId;
        info.Type = RollType.ROLL_TYPE_ABANDON;
        // The request is kept so teammates can send it again if the first reply belongs to someone
        // else.
        sent = info;
        AppGame.app.netWork.virtualconn.SendAndProcess(ProtoAuto.MissionRollKey, info, abandonDataOut);
    }

    //roll
    void clickRoll(GameObject go)
    {
        AppGame.app.sound.playSoundEffct("UI/QueRen");
        var second = boxData.AwardTime + 300 * 4l - DateTimeTool.GetTimeStamp(true);
        if (second < 0l)
            return;
        // Type is left at its default here. Only the give-up path sets ROLL_TYPE_ABANDON.
        RollIn info = new RollIn();
        info.BoxId = boxData.BoxId;
        info.ItemId = data.EquipItemInfo.ItemId;
        sent = info;
        AppGame.app.netWork.virtualconn.SendAndProcess(ProtoAuto.MissionRollKey, info, rollDataOut);
    }

    /// <summary>
    /// This is the last RollIn sent from this row. teammates sends it again unchanged.
    /// </summary>
    RollIn sent;

    // a waiting call gets the first Roll frame, which may be a teammate's roll: record it and ask again
    bool teammates(RollOut dat, CsNetwork.VirtualConn.ProcessDelegate wait)
    {
        // A reply that carries the local player's Pid is the answer to this row's own request, so
        // the caller goes on to handle it.
        if (dat.Pid == AppGame.app.data.player.playerId) return false;
        // The teammate's roll is written only if it is for this box and the item and player are
        // found in it. If not, nothing is changed, but the request is still sent again.
        RollItem item = dat.BoxId == boxData.BoxId ? boxData.Items.Find(x => x.EquipItemInfo.ItemId == dat.ItemId) : null;
        RollResult r = item == null ? null : item.Rolls.Find(x => x.Pid == dat.Pid);
        if (r != null) r.Roll = dat.Roll;
        if (onRefresh != null) onRefresh(boxData);
        // The same handler is passed back, so the wait goes on until a frame with the local
        // player's Pid arrives.
        AppGame.app.netWork.virtualconn.SendAndProcess(ProtoAuto.MissionRollKey, sent, wait);
        return true;
    }

    void abandonDataOut(string key, CsNetwork.IProtoObject data)
    {
        RollOut dat = (RollOut)data;
        if (teammates(dat, abandonDataOut)) return;

        // The player's entry takes the server's Roll value. In render, -1 shows as given up, 0 as
        // not rolled, and anything else as a number.
        for (int i = 0; i < this.data.Rolls.Count; i++)
        {
            if (AppGame.app.data.player.playerId == this.data.Rolls[i].Pid)
            {
                this.data.Rolls[i].Nick = AppGame.app.data.player.nick;
                this.data.Rolls[i].Roll = dat.Roll;
                this.data.Rolls[i].Taked = false;
                break;
            }
        }

        for (int i = 0; i < boxData.Items.Count; i++)
        {
            if (boxData.Items[i].EquipItemInfo.ItemId == this.data.EquipItemInfo.ItemId)
            {
                boxData.Items[i] = this.data;
                break;
            }
        }

        AppGame.app.data.tribe.refreshData(boxData);
        AppGame.app.gameEvent.dispatchEvent(EventManage.EventType.boxChange);
        // After a give-up the row is redrawn here. The roll path instead opens the RollHandle
        // panel and does not call render.
        render(this.data, this.boxData);
    }

    void rollDataOut(string key, CsNetwork.IProtoObject data)
    {
        RollOut dat = (RollOut)data;
        if (teammates(dat, rollDataOut)) return;

        for (int i = 0; i < this.data.Rolls.Count; i++)
        {
            if (AppGame.app.data.player.playerId == this.data.Rolls[i].Pid)
            {
                this.data.Rolls[i].Nick = AppGame.app.data.player.nick;
                this.data.Rolls[i].Roll = dat.Roll;
                this.data.Rolls[i].Taked = false;
                // The RollHandle panel opens only when the player has an entry in Rolls. It shows
                // the rolled value for this box.
                GameObject tempGo = AppGame.app.ui.show(UIConst.UIflag.RollHandle);
                tempGo.GetComponent<RollHandle>().render(dat.Roll, boxData.BoxId);
                break;
            }
        }

        for (int i = 0; i < boxData.Items.Count; i++)
        {
            if (boxData.Items[i].EquipItemInfo.ItemId == this.data.EquipItemInfo.ItemId)
            {
                boxData.Items[i] = this.data;
                break;
            }
        }

        AppGame.app.data.tribe.refreshData(boxData);
        AppGame.app.gameEvent.dispatchEvent(EventManage.EventType.boxChange);
    }

    /// <summary>
    /// Stores the two objects for later handlers, then redraws the row. Rolls beyond heros.Count
    /// are neither shown nor counted.
    /// </summary>
    public void render(RollItem data, BoxInfo boxData)
    {
        this.data = data;
        this.boxData = boxData;
        var name = TableItem.getName(data.EquipItemInfo.ItemId);
        var collectNameStr = string.Empty;
        var jobId = TableItem.getJobKey(data.EquipItemInfo.ItemId);
        var jobList = TableItem.getJobIds(jobId);
        NameTxt.text = name;
        // job becomes the player's job if the item's job list holds it, otherwise the last entry,
        // and stays 1 if the list is empty. For example, the list [3,5] gives 5 for a player of
        // job 5 and also 5 for job 2.
        var job = 1;
        for (int i = 0; i < jobList.Count; i++)
        {
            job = jobList[i];
            if (job == AppGame.app.data.player.job)
            {
                job = AppGame.app.data.player.job;
                break;
            }
        }
        var url = "UI/Common/JobIcon/" + job;//职业图片
        Sprite jobPic = (Sprite)Resources.Load(url, typeof(Sprite));
        jobIcon.sprite = jobPic;

        // The network item info is copied into an ItemData so the PackItem view can draw it with
        // its added attributes.
        ItemData id = new ItemData();
        id.itemId = data.EquipItemInfo.ItemId;
        List<AttributeData> adds = new List<AttributeData>();
        for (int i = 0; i < data.EquipItemInfo.Adds.Count; i++)
        {
            AttributeData attr = new AttributeData();
            attr.Type = data.EquipItemInfo.Adds[i].Type;
            attr.Value = data.EquipItemInfo.Adds[i].Value;
            adds.Add(attr);
        }
        id.adds = adds; 
        item.render(id, false, false);

        bool isOver = false;//是否有人物已经拾取
        bool isWaiting = false;//等待中
        var rollCount = data.Rolls.Count;
        bool isCollect = false;//轮到我了
        var overCount = 0;
        // Only positive rolls can win, and the strict < makes the first of equal rolls win. For
        // example, rolls 40, -1, 75 make the player who rolled 75 maxWho.
        var maxRoll = 0;
        long maxWho = 0;
        for (int i = 0; i < heros.Count; i++)
        {
            if (i < rollCount)
            {
                bool showTaked = data.Rolls[i].Taked;
                // Each entry falls into exactly one state in this order: not rolled (0), given up
                // (-1), taken, or a plain roll.
                bool showNone = data.Rolls[i].Roll == 0;
                bool showAbandon = data.Rolls[i].Roll == -1;
                heros[i].SetActive(true);
                if (maxRoll < data.Rolls[i].Roll)
                {
                    maxWho = data.Rolls[i].Pid;
                    maxRoll = data.Rolls[i].Roll;
                }
                
                if (showNone)
                {
                    heros[i].transform.FindChild("NameTxt").GetComponent<Text>().text = data.Rolls[i].Nick + ":" + HtmlText.Format("none", "969696FF");
                    heros[i].transform.FindChild("NameTxt").gameObject.SetActive(true);
                    heros[i].transform.FindChild("Abandon").gameObject.SetActive(false);
                }
                else if (showAbandon)
                {
                    heros[i].transform.FindChild("NameTxt").gameObject.SetActive(true);
                    heros[i].transform.FindChild("Abandon").gameObject.SetActive(true);
                    heros[i].transform.FindChild("NameTxt").GetComponent<Text>().text = data.Rolls[i].Nick + ":";
                    // Given-up and plain-roll entries count as finished. Taken and not-rolled
                    // entries do not.
                    overCount += 1;
                }
                else if (showTaked)
                {
                    isOver = true;
                    collectNameStr = data.Rolls[i].Nick + string.Empty;
                    heros[i].transform.FindChild("NameTxt").GetComponent<Text>().text = data.Rolls[i].Nick + ":" + HtmlText.Format(data.Rolls[i].Roll + string.Empty, "FF7200FF");
                    heros[i].transform.FindChild("NameTxt").gameObject.SetActive(true);
                    heros[i].transform.FindChild("Abandon").gameObject.SetActive(false);
                }
                else
                {
                    heros[i].transform.FindChild("NameTxt").GetComponent<Text>().text = data.Rolls[i].Nick + ":" + HtmlText.Format(data.Rolls[i].Roll + string.Empty, "FF7200FF");
                    heros[i].transform.FindChild("NameTxt").gameObject.SetActive(true);
                    heros[i].transform.FindChild("Abandon").gameObject.SetActive(false);
                    overCount += 1;
                }

                // The player waits once they have any non-zero roll, a give-up included.
                if (AppGame.app.data.player.playerId == data.Rolls[i].Pid && !showNone)
                    isWaiting = true;

            }
            else
            {
                heros[i].SetActive(false);
            }
        }

        // Collect is offered only when every counted entry has finished, the player holds the
        // highest roll, and no one has taken the item. With rolls 40, -1, 75, the player who
        // rolled 75 sees Collect.
        if (overCount >= rollCount && AppGame.app.data.player.playerId == maxWho && !isOver)
        {
            isCollect = true;
        }

        // The states are checked in order: collected, then the player's turn to collect, then
        // waiting, then roll and give-up buttons.
        if (isOver)
        {
            collectNameTxt.text = collectNameStr + "\nCollected";
            collectNameTxt.transform.parent.gameObject.SetActive(true);
            rollBtn.SetActive(false);
            giveupBtn.SetActive(false);
            waitingTxt.gameObject.SetActive(false);
            collectBtn.gameObject.SetActive(false);
        }
        else if (isCollect)
        {
            collectNameTxt.text = string.Empty;
            collectNameTxt.transform.parent.gameObject.SetActive(false);
            rollBtn.SetActive(false);
            giveupBtn.SetActive(false);
            waitingTxt.gameObject.SetActive(false);
            collectBtn.gameObject.SetActive(true);
        }
        else if (isWaiting)
        {
            collectNameTxt.text = string.Empty;
            collectNameTxt.transform.parent.gameObject.SetActive(false);
            rollBtn.SetActive(false);
            giveupBtn.SetActive(false);
            waitingTxt.gameObject.SetActive(true);
            collectBtn.gameObject.SetActive(false);
        }
        else
        {
            collectNameTxt.text = string.Empty;
            collectNameTxt.transform.parent.gameObject.SetActive(false);
            rollBtn.SetActive(true);
            giveupBtn.SetActive(true);
            waitingTxt.gameObject.SetActive(false);
            collectBtn.gameObject.SetActive(false);
        }

        // Runs on every render, so each redraw sets off one more toggle a frame later.
        StartCoroutine(UpdateContentHeight(gameObject));
    }

    IEnumerator UpdateContentHeight(GameObject go)
    {
        // After waiting one frame for the new text to be set, turning the object off and on again
        // makes Unity re-enable it, so the layout on it picks up the new sizes.
        yield return null;
        go.SetActive(false);
        go.SetActive(true);
    }
}
