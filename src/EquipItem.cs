/*
 * One equipment slot on the role screen: render stores the item id, uid and sub-type and shows
 * either the empty look or the icon, quality marker and level, and a click hands the stored values
 * to onClick.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using RenneVo.Data;

/// <summary>
/// 角色界面的装备格子
/// </summary>
public class EquipItem : MonoBehaviour
{
    /// <summary>
    /// 空格子
    /// </summary>
    public GameObject blank;
    public GameObject have;
    public Image icon;
    public List<GameObject> qualityGos;
    public Text lvTxt;

    public delegate void OnClick(int itemId, long uid, int subType);
    public OnClick onClick;

    private int itemId;
    private long uid;
    private int subType;

    void Start()
    {
        EventTriggerListener.Get(gameObject).onClick = click;
    }

    private void click(GameObject go)
    {
        if (onClick != null)
        {
            onClick(itemId, uid, subType);
        }
    }

    public void render(int itemId, int count, int subType, long uid)
    {
        this.itemId = itemId;
        this.uid = uid;
        this.subType = subType;
        // An item id of zero or less means an empty slot; the values are still stored, so clicking
        // an empty slot reports that id along with its sub-type.
        if (itemId <= 0)
        {
            blank.SetActive(true);
            have.SetActive(false);
            return;
        }
        blank.SetActive(false);
        have.SetActive(true);
        icon.sprite = (Sprite)Resources.Load("UI/Common/ItemIcons/" + TableItem.getIconSign(itemId), typeof(Sprite));
        int quality = TableItem.getQuality(itemId);
        for (int i = 0; i < qualityGos.Count; i++)
        {
            qualityGos[i].SetActive(quality == i);
        }
        lvTxt.text = "Lv." + TableItem.getNeedLevel(itemId);
    }
}
