/*
 * Panel listing applications to the player's team. render takes the application list and creates
 * one TeamApplyItem per entry, copying each applicant's base info into a HeroData. It shows the
 * blank placeholder when the list is empty. Closing hides the panel and reopens MyTeam.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using CsNetwork;
using System.Collections;
using static CsNetwork.Mission;

public class TeamApplyList : MonoBehaviour
{
    public GameObject closeBtn;
    public Transform content;
    public GameObject itemPrefab;
    public GameObject blank;

    /// <summary>
    /// Rows are appended on each render; nothing here removes earlier ones.
    /// </summary>
    [HideInInspector]
    public List<GameObject> items;
    List<TeamApplyPlayer> data;
    // Use this for initialization
    void Start()
    {
        init();
    }

    void init()
    {
        EventTriggerListener.Get(closeBtn).onClick = clickClose;
    }

    void clickClose(GameObject go)
    {
        AppGame.app.sound.playSoundEffct("UI/QueRen");
        AppGame.app.ui.hide(UIConst.UIflag.TeamApplyList);
        MyTeam.Show();
    }

    public void render(Hashtable data)
    {
    }

    public void render(List<TeamApplyPlayer> data)
    {
        this.data = data;
        renderList();
    }


    void renderList()
    {
        int length = data.Count;
        for (int i = 0; i < length; i++)
        {
            GameObject item = Instantiate(itemPrefab, content);
            // The constructor arguments are placeholders. The fields TeamApplyItem.render reads
            // (nick, level, roleId) are filled from the application.
            HeroData hData = new HeroData(0, 0, 0, 1, string.Empty, 0);
            hData.playerId = data[i].RoleBaseInfo.Pid;
            hData.nick = data[i].RoleBaseInfo.Nick;
            hData.roleId = data[i].RoleBaseInfo.RoleId;
            hData.job = RenneVo.Data.TableRole.getJob(hData.roleId);
            hData.level = data[i].RoleBaseInfo.Level;
            // The application's own Id is passed, not the player id, so the approval refers to
            // this application.
            item.GetComponent<TeamApplyItem>().render(hData, data[i].Id);
            items.Add(item);
        }
        // A list of length 0 shows the blank placeholder; any other length hides it.
        if (length == 0)
        {
            blank.SetActive(true);
        }
        else
        {
            blank.SetActive(false);
        }
    }
}
