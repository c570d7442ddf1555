/*
 * Drives a scrollable, pinch-zoomable mission map. Start places one MapPass marker under each
 * anchor in passs, pairs it with a mission id, snaps the view onto the team's current place
 * mission, and draws the current and selected markers. Tapping a marker sets selectMission and
 * slides the view to it. The go buttons check that choice and send a set-place-mission request
 * before closing the map. Each scroll turns a compass arrow toward the current mission when it is
 * off-view, and Update rescales the content around a pivot while fading the map2 and map3 layers
 * by zoom level.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using RenneVo.Data;
using static CsNetwork.Mission;
using CsNetwork;
using static CsNetwork.Player;
using System.Collections.Generic;

public class Map : MonoBehaviour
{
    public Button back;
    public GameObject centerBtn;
    public GameObject centerImg;
    public GameObject map;
    public GameObject map2;
    public GameObject map3;

    public Transform maps;
    List<Image> mapGos;
    public List<RectTransform> passs;
    List<GameObject> passGos;
    public GameObject passPrefab;
    public ScrollRectEx sRC;
    public Text missionTxt;

    /// <summary>
    /// Gates the map2 fades in Update; it is set true when the zoom moves from one band to the
    /// other, as tracked by maxMap and minMap.
    /// </summary>
    bool playMapEffct = true;
    //是否过了最大的区域
    bool maxMap = true;
    //是否过了最小的区域
    bool minMap = true;

    /// <summary>
    /// Pinch baseline, captured when the second touch begins: finger distance, content scale, and a
    /// pivot point divided by that scale so it can be rescaled later.
    /// </summary>
    float preDis;
    float preScale;
    Vector2 prePoint;
    /// <summary>
    /// Change in finger distance that equals one unit of scale; e.g. with fingerDis 500, spreading
    /// the fingers 250 pixels further adds 0.5 to the scale.
    /// </summary>
    public float fingerDis;
#region 选中和当前
    public RectTransform self;
    public RectTransform selectGo;
    public Animator selectAni;
    public Text selectMissionTxt;
    /// <summary>
    /// Mission chosen on the map, 1-based. It starts at the current place mission and is compared
    /// with placeMission and teamMission to decide which buttons show.
    /// </summary>
    int selectMission = 1;
    public Text selectExpTxt;
    public GameObject selectGoBtn;
    public GameObject selectLockGo;
#endregion

#region info
    public GameObject infoContains;
    public GameObject infoCloseBtn;
    public Text infoMissionTxt;
    public Text infoDescTxt;
    public Text infoExpTxt;
    public Text infoGoldTxt;
    public List<PackItem> infoItems;
    public GameObject goBtn;
#endregion

    //缩放速度
    public float ScaleSpeed = 0.1f;
    //缩放最大倍数
    public float MaxScale = 1.5f;
    //缩放最小倍数
    public float MinScale = 1f;

    //是否正在使用map2
    bool useMap2Ing;

    //任务ids
    List<int> missionIds;

    /// <summary>
    /// Its worldCamera projects the fixed screen point in srcValueChange onto the content's plane.
    /// </summary>
    public Canvas cav;

    // Use this for initialization
    void Start()
    {
        // The selection starts on the mission the team is placed at, so renderSelf keeps the self
        // marker hidden until another mission is tapped.
        selectMission = AppGame.app.data.team.placeMission;
        EventTriggerListener.Get(back.gameObject).onClick = onClickClose;
        EventTriggerListener.Get(centerBtn).onClick = clickCenter;
        EventTriggerListener.Get(infoCloseBtn.gameObject).onClick = clickInfoClose;
        EventTriggerListener.Get(goBtn).onClick = clickGo;
        EventTriggerListener.Get(this.gameObject).onClick = onClickCover;

        // Both the select go button and the lock icon lead to clickGo; clickGoMission turns down
        // locked missions with a tip.
        EventTriggerListener.Get(selectGoBtn).onClick = clickGo;
        EventTriggerListener.Get(selectLockGo).onClick = clickGo;

        // Must be loaded before initPass, which reads missionIds[i] for each anchor, so passs
        // cannot hold more entries than there are mission ids.
        missionIds = TableMission.getMissionIds();
        infoContains.SetActive(false);
        initPass();


        // Order matters: renderPass draws every marker unselected, centerFastToMission snaps the
        // view, then renderSelectPass redraws the current mission's marker, and the self and
        // select overlays are moved onto their anchors.
        render();
        renderPass();
        centerFastToMission(AppGame.app.data.team.placeMission);
        renderSelectPass(AppGame.app.data.team.placeMission);
        renderSelf();
        renderSelect();




        // Every scroll re-aims the compass arrow, including scrolls caused by centerToMission and
        // by pinch zoom.
        sRC.onValueChanged.AddListener(q => {
            srcValueChange();
        });

        Input.compass.enabled = true;

    }

    void initPass()
    {
        // Each prefab is parented under its anchor, which is why getPathDataByMissionId returns
        // that anchor. Index i is paired with missionIds[i], while clickPass assumes that index i
        // means mission i + 1.
        passGos = new List<GameObject>();
        for (int i = 0; i < passs.Count; i++)
        {
            GameObject pass = Instantiate(passPrefab, passs[i]);
            var mapPass = pass.GetComponent<MapPass>();
            // Lets the marker start the go flow for its own mission id, which still runs every
            // check in clickGoMission.
            mapPass.onClickGo = clickGoMission;
            mapPass.missionId = missionIds[i];
            passGos.Add(pass);

            EventTriggerListener.Get(pass.gameObject).onClick = clickPass;
        }
    }

    void refreshPass()
    {
    }

    void srcValueChange()
    {
        // The anchor of the current mission. Its position plus the content offset gives its place
        // in the view, which is tested against the box x 0..750, y -1334..0.
        var currentPass = getPathDataByMissionId(AppGame.app.data.team.placeMission);

        if (currentPass.anchoredPosition.x + sRC.content.anchoredPosition.x <= 750f && currentPass.anchoredPosition.x + sRC.content.anchoredPosition.x >= 0f &&
            currentPass.anchoredPosition.y + sRC.content.anchoredPosition.y <= 0 && currentPass.anchoredPosition.y + sRC.content.anchoredPosition.y >= -1334f)
        {
            // Inside the box the arrow is reset to no rotation and no angle is computed.
            centerImg.transform.localEulerAngles = new Vector3(0, 0, 0);
            return;
        }
        // Fixed screen point that the arrow angle is measured from. It is projected through the
        // canvas camera onto the content's plane.
        Vector3 center = new Vector3(640, 385 - 1600);

        RectTransformUtility.ScreenPointToWorldPointInRectangle(sRC.content, center, cav.worldCamera, out center);


        var degree = getAngle1(center, currentPass.position);

        // getAngle1 returns the direction angle plus 90, so adding 180 gives the direction angle
        // minus 90 (mod 360). That rotation turns a local +Y axis to point from the projected
        // point toward the current mission.
        degree += 180;
        centerImg.transform.localEulerAngles = new Vector3(0, 0, degree);

        refreshPass();

    }

    // Update is called once per frame
    void Update()
    {
        // Only exactly two touches are handled here; any other touch count is ignored.
        if (Input.touchCount == 2)
        {
            Touch touch0 = Input.GetTouch(0);
            Touch touch1 = Input.GetTouch(1);
            Vector3 pos0 = touch0.position;
            Vector3 pos1 = touch1.position;

            // The baseline is taken on the frame the second finger lands, so a pinch scales from
            // where it started rather than from the previous frame.
            if (touch1.phase == TouchPhase.Began)
            {
                preDis = (pos0 - pos1).magnitude;
                preScale = sRC.content.localScale.x;

                // The content offset is shifted by (-375, 667) and divided by the scale to give
                // the pivot in unscaled units; e.g. offset (-125, 333) at scale 1 gives (-500,
                // 1000).
                prePoint = (sRC.content.anchoredPosition + new Vector2(-375, 667)) / preScale;
            }
            else if (touch0.phase == TouchPhase.Moved&&touch1.phase == TouchPhase.Moved )
            {

                RectTransform newRT = sRC.content;
                float currentDis = (pos0 - pos1).magnitude;
                // Example: preDis 200, currentDis 300 and fingerDis 500 give delta 0.2, so from
                // preScale 1 the new scale is 1.2, clamped to MinScale..MaxScale.
                float delta = (currentDis - preDis) / fingerDis;

                float newScale = Mathf.Clamp(delta + preScale, MinScale, MaxScale);
                newRT.localScale = new Vector3(newScale, newScale, 1);
                // The pivot is rescaled and the shift undone; e.g. pivot (-500, 1000) at scale 1.2
                // gives (-600, 1200) minus (-375, 667) = (-225, 533).
                sRC.content.anchoredPosition = prePoint * newScale - new Vector2(-375, 667);

                // With the default limits of 1 to 1.5, map3 shows at scales up to 1.1.
                if (newScale <= MinScale + 0.1f) {
                    map3.SetActive (true);
                } else {
                    map3.SetActive (false);
                }

                // With the defaults, map2 fades in at scale 1.3 or above; coming from the lower
                // band clears minMap and sets playMapEffct. useMap2Ing blocks both branches while
                // a fade runs. map2Visible sets it before its first yield, so no second fade can
                // start in the same frame.
                if (newScale >= MaxScale - 0.2F && !useMap2Ing)
                {
                    if (minMap)
                    {
                        playMapEffct = true;
                        minMap = false;
                    }
                    maxMap = true;
                    if (playMapEffct)
                    {
                        StartCoroutine(map2Visible(true));
                    }
                }
                else if(newScale<MaxScale&& !useMap2Ing)
                {
                    // Mirror of the branch above: dropping below the upper band clears maxMap,
                    // sets playMapEffct again and starts a fade-out.
                    if (maxMap) {
                        playMapEffct = true;
                        maxMap = false;
                    }
                    minMap = true;
                    if (playMapEffct)
                    {
                        StartCoroutine(map2Visible(false));
                    }
                }

            }
        }
    }

    IEnumerator map2Visible(bool bol)
    {
        // The color is read once, then written back each frame with only its alpha changed.
        Color color = map2.GetComponent <Image>().color;
        useMap2Ing = true;
        //显示 
        float scale = 0.05F;
        float process = 0f;

        if (bol)
        {
            // If map2 is already fully opaque, process starts at 1 and the loop is skipped.
            // Otherwise alpha rises from 0.05 in steps of 0.05, one step per frame, whatever alpha
            // it had before, and reaches 1 after about 20 frames.
            if(color.a>= 1f)
            {
                process = 1f;
            }
            while (process < 1f)
            {
                process += scale;
                color.a = process;
                map2.GetComponent<Image>().color = color;
                yield return null;
            }
        }
        else
        {
            // If map2 is already transparent, the loop is skipped. Otherwise alpha falls 0.95, 0.9
            // and so on to about 0 over about 20 frames.
            if (color.a <= 0f)
            {
                process = 1f;
            }

            //隐藏
            while (process < 1f)
            {
                process += scale;
                color.a = 1 - process;
                map2.GetComponent<Image>().color = color;
                yield return null;
            }
        }
        // Cleared only when the fade ends, which lets Update start the next one.
        useMap2Ing = false;
    }

    void onClickClose(GameObject go)
    {
        AppGame.app.ui.hide(UIConst.UIflag.Map);
    }

    void onClickCover(GameObject go)
    {
        clickPass(null);
    }

    void clickPass(GameObject go)
    {
        // Ignored during a pinch, so a two-finger gesture never selects a marker.
        if (Input.touchCount >= 2) {
            return;
        }
        for (int i = 0; i < passGos.Count; i++)
        {
            if (go == passGos[i].gameObject)
            {
                // Marker index i maps to mission i + 1, not to MapPass.missionId. centerToMission
                // also resets the zoom to 1.
                selectMission = i + 1;
                centerToMission(i + 1);
                renderSelf();
                renderSelect();
            }
        }
    }

    void renderSelectPass(int missionId)
    {
        for (int i = 0; i < passGos.Count; i++)
        {
            if (missionId == i + 1)
            {
                passGos[i].GetComponent<MapPass>().render(true);
            }
            else
            {
                passGos[i].GetComponent<MapPass>().render(false);
            }
        }
    }

    void clickCenter(GameObject go)
    {
        centerToMission(AppGame.app.data.team.placeMission); 
        renderSelectPass(AppGame.app.data.team.placeMission);
    }


    void centerFastToMission(int misionId)
    {
        // The zoom is reset to 1 first because the offset below is computed in unscaled units.
        sRC.content.localScale = new Vector3(1, 1, 1);
        var passData = getPathDataByMissionId(misionId);

        // Example: a 750 by 1334 viewport and a 100 by 100 pass rect give viewCenter (325, -617);
        // a pass anchored at (1000, -2000) then puts the content at (-675, 1383).
        Vector2 viewCenter = new Vector2((sRC.viewport.rect.width - passData.rect.width) / 2, -1 * (sRC.viewport.rect.height - passData.rect.height) / 2);
        Vector2 currentV = Vector2.zero - passData.anchoredPosition + viewCenter;
        sRC.content.anchoredPosition = currentV;
        refreshPass();

    }

    void centerToMission(int misionId)
    {
        sRC.content.localScale = new Vector3(1, 1, 1);
        var passData = getPathDataByMissionId(misionId);

        Vector2 viewCenter = new Vector2((sRC.viewport.rect.width - passData.rect.width) / 2, -1 * (sRC.viewport.rect.height - passData.rect.height) / 2);

        Vector2 currentV = Vector2.zero - passData.anchoredPosition + viewCenter;
        // Same target as centerFastToMission, but loopCenter reaches it over about 20 frames
        // instead of at once.
        StartCoroutine(loopCenter(currentV));
    }


    IEnumerator loopCenter(Vector2 pos)
    {
        float scale = 0.05f;
        float process = 0f;
        while (process < 1f)
        {
            process += scale;
            // Each frame lerps from the current position, so the motion eases out. Vector2.Lerp
            // clamps t to 1, so the last step lands exactly on pos.
            sRC.content.anchoredPosition = Vector2.Lerp(sRC.content.anchoredPosition, pos, process);
            yield return null;

        }
        refreshPass();
    }

    void render()
    {
        missionTxt.text = TableMission.getArea(AppGame.app.data.team.placeMission);
    }

    void renderPass()
    {
        for (int i = 0; i < passGos.Count; i++)
        {
            passGos[i].GetComponent<MapPass>().render(false);
        }
    }

    void clickInfoClose(GameObject go)
    {
        infoContains.SetActive(false);
    }

    void clickGo(GameObject go)
    {
        clickGoMission(selectMission);
    }

    void clickGoMission(int missionId)
    {
        // The checks run in order: range 1..maxMission, not already placed there, unlocked by
        // teamMission, then only the team leader may move. Any failure returns without sending.
        if (missionId <= 0 || missionId > TableMission.maxMission)
        {
            return;
        }

        if (AppGame.app.data.team.placeMission == missionId)
        {
            return;
        }

        if (AppGame.app.data.team.teamMission < missionId)
        {
            Tip.Show("Not met the team condition!");
            return;
        }

        if(AppGame.app.data.team.teamLeaderId != AppGame.app.data.player.playerId)
        {
            Tip.Show("You're not the captain!");
            return;
        }
        selectMission = missionId;
        // The map is closed before the request is sent; selectMission holds the chosen id, which
        // is cast to short below.
        onClickClose(null); 
        // Send
        SetPlaceMissionIn sendData = new SetPlaceMissionIn();
        sendData.MissionId = (short)selectMission;
        sendData.UseSeconds = 60;
        AppGame.app.netWork.virtualconn.Send(ProtoAuto.MissionSetPlaceMissionKey, sendData);

    }

    //显示详细信息
    void renderInfo()
    {
        // The enemy group form for the selected mission supplies the description text.
        int enemyFormId = TableEnemyGroupForm.getEnemyId(selectMission);
        infoMissionTxt.text = TableMission.getArea(selectMission);
        infoDescTxt.text = TableEnemyRole.getDesc(enemyFormId);
        infoExpTxt.text = TableMission.getPlaceExp(selectMission) + "";
        infoGoldTxt.text = TableMission.getPlaceGold(selectMission) + "";

        List<ItemData> drop = new List<ItemData>();

        //render items
        for (int i = 0; i < infoItems.Count; i++)
        {
            PackItem packItem = infoItems[i];
            if (i < drop.Count)
            {
                packItem.gameObject.SetActive(true);
                packItem.render(drop[i], drop[i].isRoll, false);
            }
            else
            {
                packItem.gameObject.SetActive(false);
            }
        }
    }


    /// <summary>
    /// Returns the direction angle from pos1 to pos2 plus 90, in degrees. Atan of the slope gives
    /// -90..90, then 90 is added on the right side and subtracted on the left. E.g. dx 1, dy 1
    /// gives 135; dx -1, dy 1 gives -135, which equals 225 = 135 + 90. When dx is 0 the result is
    /// 90 whatever dy is.
    /// </summary>
    float getAngle1(Vector2 pos1, Vector2 pos2)
    {
        float degree = 0;
        if (pos2.x - pos1.x == 0) {
            degree = 0;
        } else {
            degree = (Mathf.Rad2Deg * (Mathf.Atan((pos2.y - pos1.y) / (pos2.x - pos1.x))));
        }

        if (pos2.x - pos1.x < 0) {
            degree -= 90;
        } else {
            degree += 90;
        }

        return degree;
    }

    /// <summary>
    /// Finds a marker by its missionId and returns its parent anchor, or null when no marker
    /// carries that id.
    /// </summary>
    RectTransform getPathDataByMissionId(int missionId)
    {
        for (int i = 0; i < passGos.Count; i++)
        {
            var pass = passGos[i].GetComponent<MapPass>();
            if (pass.missionId == missionId)
            {
                return passGos[i].transform.parent as RectTransform;
            }
        }
        return null;
    }

    void renderSelf()
    {
        var selectData = getPathDataByMissionId(AppGame.app.data.team.placeMission);

        // The self marker always sits on the current place mission and shows only while another
        // mission is selected.
        self.gameObject.SetActive(selectMission != AppGame.app.data.team.placeMission);
        self.anchoredPosition = selectData.anchoredPosition;
    }

    void renderSelect()
    {
        selectExpTxt.text = TableMission.getPlaceExp(selectMission) + "";
        selectMissionTxt.text = TableMission.getArea(selectMission);
        selectGo.gameObject.SetActive(selectMission>0);                    
        // The go button appears only for an unlocked mission other than the current one; the lock
        // appears for any mission beyond teamMission.
        selectGoBtn.SetActive(AppGame.app.data.team.placeMission != selectMission && AppGame.app.data.team.teamMission >= selectMission);
        selectLockGo.SetActive(AppGame.app.data.team.teamMission<selectMission);
        
        var selectData = getPathDataByMissionId(selectMission);
        selectGo.anchoredPosition = selectData.anchoredPosition;
        if (selectMission > 0) {
            selectAni.SetTrigger ("show");
        }
    }




    void OnDestroy()
    {
        Main.MoveCamera(false);
        Main.instance.toolbar.ToolBarHudVisible = true;
    }



}
