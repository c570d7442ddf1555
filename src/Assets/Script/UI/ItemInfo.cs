/*
 * Shows one item's details: render fills in the icon, quality marker, name, required level and
 * bonus lines from the item tables and the ItemData, and Start wires up the two buttons. Closing
 * hides the panel. Changing hides it, opens the equipment-change panel and passes that panel the
 * item's sub-type, item id, equipment type and uid in a Hashtable, so render must have run before
 * the change button is pressed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using RenneVo.Data;

/// <summary>
/// 道具详情
/// </summary>
public class ItemInfo : MonoBehaviour {
    public GameObject closeBtn;
    public GameObject changeBtn;
    public Image icon;
    public List<GameObject> qualityGos;
    public Text nameTxt, lvTxt;
    public List<Text> attrTxts;

    private ItemData data;

    public ItemInfo () {}

    private void Start () {
        EventTriggerListener.Get(closeBtn).onClick = clickClose;
        EventTriggerListener.Get(changeBtn).onClick = clickChange;
    }

    public void render (ItemData data, bool fromRole = false) {
        this.data = data;
        icon.sprite = (Sprite)Resources.Load("UI/Common/ItemIcons/" + TableItem.getIconSign(data.itemId), typeof(Sprite));
        int quality = TableItem.getQuality(data.itemId);
        // Only the quality object whose index equals the quality value is shown; a quality outside
        // the list shows none.
        for (int i = 0; i < qualityGos.Count; i++) {
            qualityGos[i].SetActive(quality == i);
        }
        nameTxt.text = TableItem.getName(data.itemId);
        lvTxt.text = "Lv." + TableItem.getNeedLevel(data.itemId);
        // Text slots beyond data.adds are hidden; for example, three texts and two adds show two
        // lines and hide the third.
        for (int i = 0; i < attrTxts.Count; i++) {
            if (i < data.adds.Count) {
                attrTxts[i].gameObject.SetActive(true);
                attrTxts[i].text = data.adds[i].Name + ": +" + data.adds[i].Value;
            }
            else {
                attrTxts[i].gameObject.SetActive(false);
            }
        }
        changeBtn.SetActive(fromRole);
    }

    private void clickClose (GameObject go) {
        AppGame.app.sound.playSoundEffct("UI/QuXiao");
        AppGame.app.ui.hide(UIConst.UIflag.ItemInfo);
    }

    //换装备: 同角色界面点空格子
    private void clickChange (GameObject go) {
        AppGame.app.sound.playSoundEffct("UI/QueRen");
        AppGame.app.ui.hide(UIConst.UIflag.ItemInfo);
        GameObject _go = AppGame.app.ui.show(UIConst.UIflag.ItemChange);
        Hashtable info = new Hashtable();
        info["subType"] = TableItem.getSubType(data.itemId);
        info["itemId"] = data.itemId;
        info["type"] = ItemType.EQUIPMENT;
        info["uid"] = data.id;
        _go.GetComponent<ItemChange>().renderInfo(info);
    }
}
