/*
 * Mission marker on the map: render shows open when teamMission has reached missionId and noOpen
 * otherwise, so exactly one of the two is active.
 */
using UnityEngine;
using RenneVo;
using RenneVo.Data;
using static CsNetwork.Mission;
using CsNetwork;
using static CsNetwork.Player;

public class MapPass : MonoBehaviour
{
    public GameObject open;
    public GameObject noOpen;
    public RectTransform scan;
    public int missionId;
    public int index; 
    public OnClickGo onClickGo;
    public Canvas selectCanvas;

    public delegate void OnClickGo(int missionId);

    void FixedUpdate()
    {
    }

    public void render(bool selected = false)
    {
        open.SetActive(AppGame.app.data.team.teamMission >= missionId);
        noOpen.SetActive(AppGame.app.data.team.teamMission < missionId);
    }



}
