/*
 * Lists the player's items of one type and sub-type as rows, each with a name, bonuses, an
 * equipped mark and a wear button, and sends a wear request when a row's button is pressed.
 * renderInfo must run first, since it sets the type, sub-type and current uid that the reply
 * handler uses. The reply handler unequips every equipped item of that slot, equips the new uid,
 * raises the item and role events, refreshes the role panel with the old and new uids, and hides
 * this panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using CsNetwork;
using RenneVo.Data;

/// <summary>
/// 更换装备
/// </summary>
public class ItemChange : MonoBehaviour
{
    public GameObject closeBtn;
    /// <summary>
    /// 一行: PackItem, 子物体 NameTxt, AttrTxt, WearBtn, Equiped
    /// </summary>
    public GameObject itemPrefab;
    public Transform content;
    public Text titleTxt;

    private List<GameObject> items = new List<GameObject>();
    private int type;
    private int subType;
    private long uid;
    private long newUid;
    /// <summary>
    /// locked blocks a second wear request until the reply arrives; halted is set in OnDestroy,
    /// after which clicks are dropped and a late reply skips hiding the panel.
    /// </summary>
    private bool locked;
    private bool halted;

    void Start()
    {
        EventTriggerListener.Get(closeBtn).onClick = clickClose;
    }

    public void renderInfo(Hashtable data)
    {
        type = (int)data["type"];
        subType = (int)data["subType"];
        uid = (long)data["uid"];
        titleTxt.text = TableItemSecondType.getName(subType);
        // Old rows are destroyed before the list is rebuilt, so calling renderInfo again does not
        // pile up rows.
        for (int i = 0; i < items.Count; i++)
        {
            Destroy(items[i]);
        }
        items.Clear();

        List<ItemData> datas = AppGame.app.data.player.getItemsByTypeAndSubType(type, subType);
        for (int i = 0; i < datas.Count; i++)
        {
            ItemData itemData = datas[i];
            GameObject go = Instantiate(itemPrefab, content);
            go.GetComponent<PackItem>().render(itemData);
            go.transform.Find("NameTxt").GetComponent<Text>().text = TableItem.getName(itemData.itemId);
            string attr = string.Empty;
            for (int j = 0; j < itemData.adds.Count; j++)
            {
                attr += (j > 0 ? "\n" : string.Empty) + itemData.adds[j].Name + ": +" + itemData.adds[j].Value;
            }
            go.transform.Find("AttrTxt").GetComponent<Text>().text = attr;
            go.transform.Find("Equiped").gameObject.SetActive(itemData.isEquiped);
            GameObject wearBtn = go.transform.Find("WearBtn").gameObject;
            // Wearing is offered only for unequipped items whose level is at most the player's, so
            // a level 12 item gets no button for a level 10 player.
            wearBtn.SetActive(!itemData.isEquiped && itemData.level <= AppGame.app.data.player.level);
            // The lambda captures the itemData local declared inside each loop pass, so each
            // button wears its own row's item.
            EventTriggerListener.Get(wearBtn).onClick = delegate (GameObject btn) { clickWear(itemData); };
            items.Add(go);
        }
    }

    private void clickWear(ItemData data)
    {
        if (locked || halted)
        {
            return;
        }
        AppGame.app.sound.playSoundEffct("UI/QueRen");
        locked = true;
        newUid = data.id;
        Item.WearIn inArg = new Item.WearIn();
        inArg.Id = data.id;
        AppGame.app.netWork.virtualconn.SendAndProcess(ProtoAuto.ItemWearKey, inArg, wearDataOut);
    }

    private void wearDataOut(string key, IProtoObject data)
    {
        locked = false;
        //同部位旧装备卸下, 新装备穿上
        List<ItemData> list = AppGame.app.data.player.items;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].isEquiped && TableItem.getType(list[i].itemId) == type && TableItem.getSubType(list[i].itemId) == subType)
            {
                list[i].isEquiped = false;
            }
        }
        ItemData newItem = AppGame.app.data.player.getItemDataByUid(newUid);
        if (newItem != null)
        {
            newItem.isEquiped = true;
        }
        long oldUid = uid;
        uid = newUid;
        AppGame.app.gameEvent.dispatchEvent(EventManage.EventType.itemChange);
        AppGame.app.gameEvent.dispatchEvent(EventManage.EventType.refreshRole);
        TablePlayer.refreshFightNum(AppGame.app.data.player.playerId);

        GameObject roleGo = AppGame.app.ui.uiGo(UIConst.UIflag.Role);
        if (roleGo != null)
        {
            Role role = roleGo.GetComponent<Role>();
            role.refresh();
            role.showAttrChange(oldUid, newUid);
        }
        if (!halted)
        {
            AppGame.app.ui.hide(UIConst.UIflag.ItemChange);
        }
    }

    private void clickClose(GameObject go)
    {
        AppGame.app.sound.playSoundEffct("UI/QuXiao");
        AppGame.app.ui.hide(UIConst.UIflag.ItemChange);
    }

    void OnDestroy()
    {
        halted = true;
    }
}
