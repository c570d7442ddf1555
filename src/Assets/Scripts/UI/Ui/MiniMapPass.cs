/*
 * Minimap marker set up by render from team state: self shows only on the current place mission,
 * open shows once teamMission has reached missionId, and noOpen shows otherwise. rect exposes the
 * transform as a RectTransform.
 */
using UnityEngine;
using RenneVo;
using RenneVo.Data;
using static CsNetwork.Mission;
using CsNetwork;
using static CsNetwork.Player; 

public class MiniMapPass : MonoBehaviour
{
    public GameObject open;
    public GameObject noOpen;
    public GameObject self; 
    public int missionId;
    public int index;


    public void render(bool selected = false)
    {
        self.SetActive(AppGame.app.data.team.placeMission == missionId);
        open.SetActive(AppGame.app.data.team.teamMission >= missionId);
        noOpen.SetActive(AppGame.app.data.team.teamMission < missionId);
    }

    public RectTransform rect {
        get
        {
            return transform as RectTransform;
        }
    }
}
