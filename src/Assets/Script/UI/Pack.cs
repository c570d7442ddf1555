/*
 * Shows a fixed grid of 30 slots for the player's items of the selected tab type and runs a bulk
 * sale over them. Start wires the tab and buttons, listens for itemChange and creates the slots;
 * selecting a tab sets the type and calls renderList, which fills the slots from player data. A
 * sale moves through three button states: clickBulkSale shows a toggle on every slot, clickSell
 * asks for confirmation, and sureSell removes the chosen items locally, sends their ids and waits
 * for a reply. sellCallBack restores the buttons and dispatches itemChange, which comes back here
 * as refresh.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CsNetwork;
using static CsNetwork.Item;
using RenneVo.Data;
using RenneVo;

public class Pack : MonoBehaviour {
    public Transform content;
    public GameObject itemPre;
    public Text equipNumTxt;
    public GameObject equipAddBtn;
    public GameObject bulkSaleBtn, sellBtn, cancelSaleBtn;

    private List<GameObject> items;
    public TabController tab;
    private int selectType;
    /// <summary>
    /// Fixed number of slots made once; items past this count get no slot.
    /// </summary>
    private const int maxEquipBagNum = 30;
    /// <summary>
    /// locked is true while a sell request waits for its reply; halted is set on destroy so that a
    /// late confirmation does nothing.
    /// </summary>
    private bool locked;
    private bool halted;
    private bool inited;

    public Pack () {}

    private void Start () {
        tab.onSelect = selectTab;
        EventTriggerListener.Get(bulkSaleBtn).onClick = clickBulkSale;
        EventTriggerListener.Get(sellBtn).onClick = clickSell;
        EventTriggerListener.Get(cancelSaleBtn).onClick = clickCancel;
        bulkSaleBtn.SetActive(true);
        sellBtn.SetActive(false);
        cancelSaleBtn.SetActive(false);
        AppGame.app.gameEvent.addListner(EventManage.EventType.itemChange, itemChange);
        // Both here and in renderList the slots are created only when missing, so whichever runs
        // first makes them, and only once.
        if (!inited) {
            initItems();
            inited = true;
        }
    }

    private void itemChange () {
        refresh();
    }

    private void clickBulkSale (GameObject go) {
        AppGame.app.sound.playSoundEffct("UI/QueRen", false);
        List<ItemData> datas = AppGame.app.data.player.getItemsByType(selectType);
        if(datas.Count <= 0) {
            Tip.Show("pack is empty!");
            return;
        }
        bulkSaleBtn.SetActive(false);
        sellBtn.SetActive(true);
        cancelSaleBtn.SetActive(true);
        // Every slot, blank ones included, shows its toggle switched on; clickSell and sureSell
        // skip slots without data.
        for (int i = 0; i < items.Count; i++) {
            items[i].GetComponent<PackItem>().renderSelect(true, true);
        }
    }

    private void clickSell (GameObject go) {
        AppGame.app.sound.playSoundEffct("UI/QueRen", false);
        int sellMoeny = 0;
        int num = 0;
        for (int i = 0; i < items.Count; i++) {
            PackItem item = items[i].GetComponent<PackItem>();
            if (item.selectGo.isOn && item.data != null) {
                sellMoeny += TableItem.getPrice(item.data.itemId);
                num++;
            }
        }
        // The prompt shows how many ticked slots hold an item, e.g. 4 ticked filled slots gives "4
        // items".
        Alert.Show("Do you really want to sell " + HtmlText.Format(num + "", HtmlText.Blue) + " items", sureSell);
    }

    private void sureSell (Alert.Flag flag) {
        if (flag == Alert.Flag.Sure) {
            if (locked || halted) {
                return;
            }
            SellIn data = new SellIn();
            for (int i = 0; i < items.Count; i++) {
                PackItem item = items[i].GetComponent<PackItem>();
                // Decrementing i revisits the same slot; render(null) has just cleared its data,
                // so the second visit fails the test and the loop moves on.
                if (item.selectGo.isOn && item.data != null) {
                    // Items leave player data before the server answers.
                    AppGame.app.data.player.removeItem(item.data.id);
                    data.Ids.Add(item.data.id);
                    item.render(null);
                    i--;
                }
            }
            // The lock is set before sending and cleared in sellCallBack.
            locked = true;
            AppGame.app.netWork.virtualconn.SendAndProcess(ProtoAuto.ItemSellKey, data, sellCallBack);
        }
    }

    private void clickCancel (GameObject go) {
        AppGame.app.sound.playSoundEffct("UI/QuXiao", false);
        bulkSaleBtn.SetActive(true);
        sellBtn.SetActive(false);
        cancelSaleBtn.SetActive(false);
        for (int i = 0; i < items.Count; i++) {
            items[i].GetComponent<PackItem>().renderSelect(false, false);
        }
    }

    private void sellCallBack (string key, IProtoObject data) {
        locked = false;
        bulkSaleBtn.SetActive(true);
        sellBtn.SetActive(false);
        cancelSaleBtn.SetActive(false);
        for (int i = 0; i < items.Count; i++) {
            items[i].GetComponent<PackItem>().renderSelect(false, false);
        }
        // Dispatching itemChange reaches this panel's own listener, which re-renders the list.
        AppGame.app.gameEvent.dispatchEvent(EventManage.EventType.itemChange);
    }

    public void render (Hashtable data) { }

    public void render () {
        
    }

    /// <summary>
    /// Only index 0 (equipment) renders; indexes 1 to 3 show a tip and set the tab back to 0
    /// without rendering, and any other index keeps the previous type.
    /// </summary>
    private void selectTab (int currentIndex, int lastIndex) {
        switch (currentIndex) {
            case 0:
                equipAddBtn.SetActive(true);
                selectType = ItemType.EQUIP;
                break;

            case 1:
                Tip.Show("Coming soon!");
                tab.SelectIndex = 0;
                return;

            case 2:
                Tip.Show("Coming soon!");
                tab.SelectIndex = 0;
                return;

            case 3:
                Tip.Show("Coming soon!");
                tab.SelectIndex = 0;
                return;
        }
        renderList();
    }

    private void initItems () {
        items = new List<GameObject>();
        for (int i = 0; i < maxEquipBagNum; i++) {
            GameObject go = Instantiate(itemPre, content);
            PackItem packItem = go.GetComponent<PackItem>();
            packItem.render(null);
            items.Add(go);
        }
    }

    private void renderList () {
        if (!inited) {
            initItems();
            inited = true;
        }
        List<ItemData> datas = AppGame.app.data.player.getItemsByType(selectType);
        int num = datas.Count;
        for (int i = 0; i < maxEquipBagNum; i++) {
            PackItem item = items[i].GetComponent<PackItem>();
            // Slots past the data count are cleared; a slot whose item is equipped keeps whatever
            // it showed before.
            if (i < datas.Count) {
                if(!datas[i].isEquiped) {
                    item.data = datas[i];
                    item.render(datas[i]);
                }
            }
            else {
                item.render(null);
            }
        }

        // num counts every item of the type, equipped ones included, giving text such as "12/30".
        equipNumTxt.text = num + "/" + maxEquipBagNum;
        
    }

    private void rmoveList () {
        if (items == null) {
            return;
        }
        for (int i = 0; i < items.Count; i++) {
            Destroy(items[i]);
        }
        items = null;
    }

    public void refresh () {
        renderList();
    }

    private void OnDestroy () {
        // Removing the listener keeps itemChange from reaching this panel after it is destroyed;
        // halted then blocks sureSell.
        AppGame.app.gameEvent.removeListner(EventManage.EventType.itemChange, itemChange);
        halted = true;
    }
}
