/*
 * One inventory slot: render shows either a blank state or an item's icon, quality frame and count
 * or level, and renderSelect shows the sale toggle that Pack uses. A click on a filled slot opens
 * the item info panel unless notInfo was passed to render.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using RenneVo.Data;

public class PackItem : MonoBehaviour {
    public GameObject blank;
    public GameObject have;
    public List<GameObject> qualityGos;
    public Image icon;
    public Text lvTxt, numTxt;
    public Image roll;
    public Toggle selectGo;
    [HideInInspector]
    public ItemData data;
    private bool selling;
    [HideInInspector]
    public bool notInfo;

    public PackItem () {}

    private void Start () {
        EventTriggerListener.Get(gameObject).onClick = click;
    }

    private void click (GameObject go) {
        if(notInfo || data == null) {
            return;
        }
        // A positive id is looked up again in player data so the panel shows the current record;
        // if none is found nothing opens. Ids of zero or less show this slot's own data.
        if(data.id > 0) {
            ItemData _itemData = AppGame.app.data.player.getItemDataByUid(data.id);
            if(_itemData != null) {
                GameObject _go = AppGame.app.ui.show(UIConst.UIflag.ItemInfo);
                _go.GetComponent<ItemInfo>().render(_itemData);
                return;
            }
        }
        else {
            GameObject _go = AppGame.app.ui.show(UIConst.UIflag.ItemInfo);
            _go.GetComponent<ItemInfo>().render(data);
        }
    }

    /// <summary>
    /// Each call overwrites data and notInfo, so a later render with the defaults makes the slot
    /// open the info panel again.
    /// </summary>
    public void render (ItemData data, bool isRoll = false, bool notInfo = false) {
        this.data = data;
        this.notInfo = notInfo;
        if (data == null) {
            blank.SetActive(true);
            have.SetActive(false);
            return;
        }
        blank.SetActive(false);
        have.SetActive(true);
        string path = "UI/Common/ItemIcons/" + TableItem.getIconSign(data.itemId);
        Sprite sprite = (Sprite)Resources.Load(path, typeof(Sprite));
        icon.sprite = sprite;
        icon.gameObject.SetActive(true);

        int quality = TableItem.getQuality(data.itemId);
        // Only the frame whose index equals the quality is active: quality 2 turns on the third,
        // and a value outside the list hides them all.
        for(int i=0; i<qualityGos.Count; i++) {
            if(quality == i) {
                qualityGos[i].SetActive(true);
            }
            else {
                qualityGos[i].SetActive(false);
            }
        }

        int type = TableItem.getType(data.itemId);

        // Equipment shows its required level, e.g. "Lv.20", in numTxt; other items show their
        // count, or nothing when it is zero or less.
        if (type != ItemType.EQUIP) {
            if(data.num > 0) {
                numTxt.text = data.num + "";
            }
            else {
                numTxt.text = string.Empty;
            }
        }
        else {
            numTxt.text = "Lv." + TableItem.getNeedLevel(data.itemId);
        }
        lvTxt.text = string.Empty;
        
        if (roll != null) {
            roll.gameObject.SetActive(isRoll);
        }
        // While the selling field is false, each render of an item hides the toggle;
        // renderSelect's parameter of the same name sets the toggle directly and does not change
        // this field.
        if(selectGo != null && !selling) {
            selectGo.gameObject.SetActive(false);
        }

    }

    public void renderSelect(bool selling, bool isSelect) {
        if(selectGo != null) {
            selectGo.gameObject.SetActive(selling);
            selectGo.isOn = isSelect;
        }
    }
}
