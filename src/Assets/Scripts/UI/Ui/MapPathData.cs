/*
 * A minimap that keeps a road sign on the team's route. MapPathData tags each route anchor with an
 * ordinal index and a mission id, and MiniMap looks anchors up by either key. MiniMap places the
 * sign between the current and next place missions and scrolls the content so the sign stays at a
 * fixed spot. It creates MiniMapPass markers only for anchors inside a visible window and destroys
 * the rest. joinNextMission walks the sign anchor by anchor toward a new mission, turning roadIcon
 * toward each anchor ahead.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using RenneVo.Data;

public class MapPathData : MonoBehaviour
{
    /// <summary>
    /// Route order, set by MiniMap.initPass; moveNext and the midpoint logic step through anchors
    /// by this value.
    /// </summary>
    public int index;
    public int missionId;

    public RectTransform rect {
        get
        {
            return transform as RectTransform;
        }
    }
    /// <summary>
    /// The MiniMapPass object made for this anchor while it is inside the visible window, or null
    /// after refreshPass destroys it.
    /// </summary>
    public GameObject instance;
}

public class MiniMap : MonoBehaviour
{
    public static bool isJustAttackBossSucced = false;
    public int currentMission = 1;
    public int nextMission = 1;

    public List<RectTransform> passs;
    List<GameObject> passGos;
    public GameObject passPrefab;
    public RectTransform content;



    public RectTransform viewport; 
    /// <summary>
    /// Lookups search this list, but the index and missionId they compare are written by initPass
    /// onto the components under passs. Entries here see those values when they are the same
    /// components.
    /// </summary>
    public List<MapPathData> paths;
    public RectTransform roadSign;
    public RectTransform roadIcon;

    // Use this for initialization
    void Start()
    {
        // initPass must assign the keys before moveMissionCenter looks up anchors by mission id.
        currentMission = AppGame.app.data.team.placeMission;
        initPass();
        moveMissionCenter();
        refreshPass(content.anchoredPosition);
    }

    void initPass()
    {
        passGos = new List<GameObject>();
        List<int> ids = TableMission.getMissionIds();

        for (int i = 0; i < passs.Count; i++)
        { 
            var mapPathData = passs[i].GetComponent<MapPathData>();
            mapPathData.index = i;
            // ids[i] is paired with the i-th anchor, so passs cannot hold more entries than
            // TableMission has mission ids.
            mapPathData.missionId = ids[i];
        }
    }

    void refreshPass(Vector2 currentContentPos)
    {
        List<int> ids = TableMission.getMissionIds();

        for (int i = 0; i < passs.Count; i++)
        {
            RectTransform pass = passs[i];
            MapPathData mapPathData = passs[i].GetComponent<MapPathData>();
         
            // Visibility window in content-relative units: x 33..433, y -449..69. An anchor inside
            // gets a MiniMapPass, created once and re-rendered later; an anchor outside has its
            // marker destroyed. E.g. an anchor at (300, -500) with content at (-100, 300) sits at
            // (200, -200) and is kept.
            if (pass.anchoredPosition.x + currentContentPos.x >= 33 && pass.anchoredPosition.x + currentContentPos.x <= 433
                && pass.anchoredPosition.y + currentContentPos.y <= 69 && pass.anchoredPosition.y + currentContentPos.y >= -449)
            {
                MiniMapPass mapPass = null; 
                if (mapPathData.instance == null)
                {
                    GameObject passGo = Instantiate(passPrefab, passs[i]);
                    mapPass = passGo.GetComponent<MiniMapPass>();
                    mapPass.missionId = ids[i];
                    mapPass.render();
                    passGos.Add(passGo);
                    mapPathData.instance = passGo;
                }
                else
                {
                    mapPass = mapPathData.instance.GetComponent<MiniMapPass>();
                    mapPass.render();
                }
            }
            else
            {
                if (mapPathData.instance != null)
                {
                    passGos.Remove(mapPathData.instance);
                    Destroy(mapPathData.instance);
                    mapPathData.instance = null;
                }
            }

        }
    }

    public void refreshMission()
    {
        // Reads the place mission again and snaps the sign and the view with no animation.
        currentMission = AppGame.app.data.team.placeMission; 
        moveMissionCenter();
    }

    public void joinNextMission(int nextMission)
    {
        this.nextMission = nextMission;
        // StartCoroutine runs moveNext up to its first yield at once, so moveNext reads the old
        // currentMission before the next line overwrites it.
        StartCoroutine(moveNext());
        currentMission = nextMission;
    }

    public void moveToMissionCenter()
    {
        var currentData = getPathDataByMissionId(currentMission);
        var nextData = getPathDataByMissionId(AppGame.app.data.team.nextPlaceMission);
        // Half the index gap, truncated toward zero: current index 2 and next index 7 give 5 / 2 =
        // 2, so the sign heads for index 4. A gap of -1, 0 or 1 gives 0, and the sign goes to the
        // midpoint of the two anchors instead.
        var middo = nextData.index - currentData.index;
        middo /= 2;
        if (middo != 0)
        {


            var middoData = getPathDataByIndex(currentData.index + middo);
            var degree = 0f;
            degree = (getAngle1(roadSign.position, middoData.rect.position));
            // With getAngle1's +90 this makes the icon angle the direction angle plus 240; e.g. a
            // target straight to the right (0°) gives 90 + 150 = 240.
            degree += 150;
            roadIcon.localEulerAngles = new Vector3(0, 0, degree);
            StartCoroutine(loopCenter(middoData.rect.anchoredPosition));
        }
        else
        {


            var degree = 0f;
            degree = (getAngle1(roadSign.position, nextData.rect.position));
            degree += 150;
            roadIcon.localEulerAngles = new Vector3(0, 0, degree);
            StartCoroutine(loopCenter(Vector2.Lerp(currentData.rect.anchoredPosition, nextData.rect.anchoredPosition, 0.5f)));
        }   

    }

    IEnumerator loopCenter(Vector2 pos)
    {
        float scale = 0.02f;
        float process = 0f;
        // Unlike Map.loopCenter, this lerps from a fixed startPos, so the motion is linear and
        // takes about 50 frames at 0.02 per frame.
        var startPos = roadSign.anchoredPosition;
        while (process < 1f)
        {

            process += scale;
            roadSign.anchoredPosition = Vector2.Lerp(startPos, pos, process); 

            Vector2 center = new Vector2(190, -200);
            Vector2 worldP = Vector2.zero - roadSign.anchoredPosition + center;
            // The content is set to (190, -200) minus the sign's position, so sign position plus
            // content offset stays at (190, -200); e.g. a sign at (500, -900) puts the content at
            // (-310, 700).
            content.anchoredPosition = worldP;
            yield return null;

        }
        // Markers are refreshed only after the move ends, so anchors scrolled into view during it
        // appear afterwards.
        refreshPass(content.anchoredPosition);
    }

    void moveMissionCenter()
    {
         



        var currentData = getPathDataByMissionId(currentMission); 
        var nextData = getPathDataByMissionId(AppGame.app.data.team.nextPlaceMission);
        var middo = nextData.index - currentData.index;
        middo /= 2;
        // Putting the sign on the current anchor first means the angles below are measured from
        // that anchor; moveToMissionCenter instead measures from wherever the sign already is.
        roadSign.anchoredPosition = currentData.rect.anchoredPosition;
        if (middo != 0)
        {
            var middoData = getPathDataByIndex(currentData.index + middo);
            //鹰眼
            var degree = 0f;
            degree = (getAngle1(roadSign.position, middoData.rect.position));
            degree += 150;
            roadIcon.localEulerAngles = new Vector3(0, 0, degree);
            roadSign.anchoredPosition = middoData.rect.anchoredPosition;
        }
        else
        {
            var degree = 0f;
            degree = (getAngle1(roadSign.position, nextData.rect.position));
            degree += 150;
            roadIcon.localEulerAngles = new Vector3(0, 0, degree);
            roadSign.anchoredPosition = Vector2.Lerp(currentData.rect.anchoredPosition, nextData.rect.anchoredPosition, 0.5f);

        }   


              // Same content placement as loopCenter, applied at once, with markers refreshed for
              // the new offset.
              Vector2 center = new Vector2(190, -200);
            Vector2 worldP = Vector2.zero - roadSign.anchoredPosition + center;
            content.anchoredPosition = worldP;
            refreshPass(worldP);
    }

    IEnumerator moveNext()
    {
        var currentData = getPathDataByMissionId(currentMission);
        var nextData = getPathDataByMissionId(nextMission);

        float scale = 0.02f;
        float process = 0f;
        bool isGo = true;

        // Walks the anchors by index from the current one. The sign starts 20% of the way to the
        // next anchor and travels one segment at a time, each taking about 50 frames.
        int index = currentData.index;
        index++;
        var data1 = getPathDataByIndex(index);
        roadSign.anchoredPosition = Vector2.Lerp(currentData.rect.anchoredPosition, data1.rect.anchoredPosition, 0.2f);



        Vector2 pos = data1.rect.anchoredPosition;
        //先设置角度

        var degree = 0f;
        degree = (getAngle1(roadSign.position, data1.rect.position));
        degree += 150;
        roadIcon.localEulerAngles = new Vector3(0, 0, degree);




        Vector2 center = new Vector2(190, -200);
        Vector2 worldP = Vector2.zero - roadSign.anchoredPosition + center;
        content.anchoredPosition = worldP;
        refreshPass(worldP);

        var startPos = roadSign.anchoredPosition; 
        while (isGo)
        {
            process += scale;
            roadSign.anchoredPosition = Vector2.Lerp(startPos, pos, process); 
            content.anchoredPosition = Vector2.zero - roadSign.anchoredPosition + center;

            // Markers are refreshed on every frame of the walk, so the visible window follows the
            // sign.
            refreshPass(content.anchoredPosition);
            yield return null;
            // Checked after the yield. When a segment ends, the walk stops if the anchor just
            // reached has an index at or beyond the target's; otherwise the next anchor by index
            // becomes the target and the icon turns toward it. Past the last anchor the lookup
            // returns null and no new target is set.
            if (process >= 1f)
            {
                if (index >= nextData.index)
                {
                    isGo = false;
                }
                index++;
                MapPathData data = getPathDataByIndex(index);
                startPos = roadSign.anchoredPosition; 
                if (data != null)
                {
                    pos = data.rect.anchoredPosition;
                    degree = (getAngle1(roadSign.position, data.rect.position));
                    degree += 150;
                    roadIcon.localEulerAngles = new Vector3(0, 0, degree);
                    process = 0;
                }
               
            }
        }
    }

    /// <summary>
    /// Same angle rule as Map.getAngle1, using x and y only: the direction angle plus 90, or 90
    /// when dx is 0.
    /// </summary>
    float getAngle1(Vector3 pos1, Vector3 pos2)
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
    /// Linear search of paths by mission id; returns null when none matches.
    /// </summary>
    MapPathData getPathDataByMissionId(int missionId)
    {
        for (int i = 0; i < paths.Count; i++)
        {
            if (paths[i].missionId == missionId)
            {
                return paths[i];
            }
        }
        return null;
    }


    /// <summary>
    /// Linear search of paths by route index; returns null past either end, which moveNext uses to
    /// stop retargeting.
    /// </summary>
    MapPathData getPathDataByIndex(int index)
    {
        for (int i = 0; i < paths.Count; i++)
        {
            if (paths[i].index == index)
            {
                return paths[i];
            }
        }
        return null;
    }

}
