/*
 * Fills a summary panel from the player's offline record: time away, level and area before and
 * now, battle count, and gained exp, gold and equipment. Show opens the panel through the UI
 * manager and then calls render, which reads player.offline, so that record must be set before
 * Show runs. A click on the collect button or on the cover hides the panel and sets player.offline
 * to null, so render must not run again until a new record exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class Offline : MonoBehaviour {
    public Text offlineTimeTxt;
    public Text lastLvTxt;
    public GameObject lvMiddle;
    public Text currentLvTxt;
    public Text lastMissionTxt;
    public GameObject missionMiddle;
    public Text currentMissionTxt;
    public Text battleNumTxt;
    public Text expTxt;
    public Text goldTxt;
    public Text itemNumTxt;
    public GameObject cover;
    public GameObject collectBtn;

    public Offline () {}

    /// <summary>
    /// Opens the panel and renders it at once; the panel's Start only wires the two click handlers.
    /// </summary>
    public static void Show () {
        GameObject go = AppGame.app.ui.show(UIConst.UIflag.Offline);
        Offline offline = go.GetComponent<Offline>();
        offline.render();
    }

    public static void Hide () {
        AppGame.app.ui.hide(UIConst.UIflag.Offline);
    }

    private void Start () {
        EventTriggerListener.Get(collectBtn).onClick = onCollect;
        EventTriggerListener.Get(cover).onClick = onCollect;
    }

    public void render () {
        long offlineTime = AppGame.app.data.player.offline.offlineTime;
        int lastLv	 = AppGame.app.data.player.offline.lastLevel;
        int currentLv = AppGame.app.data.player.level;
        int lastMission	 = AppGame.app.data.player.offline.lastMission;
        int currentMission = AppGame.app.data.team.placeMission;
        // One battle is counted per 20 units of offline time, truncated, so an offlineTime of 130
        // gives 6.
        int battleNum = (int)(AppGame.app.data.player.offline.offlineTime / 20);
        long exp = AppGame.app.data.player.offline.exp;
        long gold = AppGame.app.data.player.offline.gold;
        // Gained equipment is the current equipment count minus the count stored in the offline
        // record, e.g. 12 now and 9 stored shows x3.
        int itemNum	 = AppGame.app.data.player.getItemCountByType(ItemType.EQUIP) -  AppGame.app.data.player.offline.LeaveItemNum;

        offlineTimeTxt.text = DateTimeTool.GetSecondString3(offlineTime);
        lastMissionTxt.text = RenneVo.Data.TableMission.getArea(lastMission) + "";
        currentMissionTxt.text = RenneVo.Data.TableMission.getArea(currentMission) + "";
        expTxt.text = "+" + exp;
        goldTxt.text = "+" + gold;
        itemNumTxt.text = "x" + itemNum;
        battleNumTxt.text = battleNum + "";

        // All four parts are switched back on first, because a reused panel may still have them
        // hidden from an earlier render.
        lvMiddle.SetActive(true);
        lastLvTxt.gameObject.SetActive(true);
        missionMiddle.SetActive(true);
        lastMissionTxt.gameObject.SetActive(true);

        lastLvTxt.text = "Lv" + lastLv + "";
        currentLvTxt.text = "Lv" + currentLv + "";
        
        // When level or area is unchanged, the "before" text and its middle marker are hidden and
        // blanked, leaving only the current value.
        if(lastLv == currentLv) {
            lvMiddle.SetActive(false);
            lastLvTxt.gameObject.SetActive(false);
            lastLvTxt.text = string.Empty;
        }
        if (lastMission == currentMission) {
            missionMiddle.SetActive(false);
            lastMissionTxt.gameObject.SetActive(false);
            lastMissionTxt.text = string.Empty;
        }
        // The fitters are refreshed and the layout rebuilt right away so the widths match the new
        // texts in this frame.
        lastLvTxt.GetComponent<ContentSizeFitter>().SetLayoutHorizontal();
        currentLvTxt.GetComponent<ContentSizeFitter>().SetLayoutHorizontal();
        lastMissionTxt.GetComponent<ContentSizeFitter>().SetLayoutHorizontal();
        currentMissionTxt.GetComponent<ContentSizeFitter>().SetLayoutHorizontal();
        LayoutRebuilder.ForceRebuildLayoutImmediate(transform as RectTransform);
    }

    private void onCollect (GameObject go) {
        AppGame.app.ui.hide(UIConst.UIflag.Offline);
        AppGame.app.data.player.offline = null;
    }
}
