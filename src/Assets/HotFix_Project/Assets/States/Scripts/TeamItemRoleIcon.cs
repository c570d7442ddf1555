/*
 * Draws one member slot in a team row. The job and hero icons are loaded from Resources by job and
 * role id, then the level and name are set. The leader's name gets one colour and the local
 * player's name another.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using static CsNetwork.Mission;
using RenneVo.Data;

public class TeamItemRoleIcon : MonoBehaviour
{
    public Image roleIcon;
    public Image jobIcon;
    public Text levelTxt;
    /// <summary>
    /// 团队队员名字
    /// </summary>
    public Text nameTxt;

    public void render(TeamPlayer pid, bool isLeader)
    {

        // A null player hides the parents of the icons and the name. The next non-null render
        // shows them again.
        bool have = pid != null;
        if (!have)
        {
            roleIcon.transform.parent.gameObject.SetActive(false);
            jobIcon.transform.parent.gameObject.SetActive(false);
            nameTxt.transform.parent.gameObject.SetActive(false);
            return;
        }
        roleIcon.transform.parent.gameObject.SetActive(true);
        jobIcon.transform.parent.gameObject.SetActive(true);
        nameTxt.transform.parent.gameObject.SetActive(true);
        int job = TableRole.getJob(pid.RoleBaseInfo.RoleId);
        int level = pid.RoleBaseInfo.Level;
        string path = "UI/Common/JobIcon/" + job;
        Sprite sprite = Resources.Load(path, typeof(Sprite)) as Sprite;
        jobIcon.sprite = sprite;

        path = "UI/Common/HeroIcon/" + pid.RoleBaseInfo.RoleId;
        sprite = Resources.Load(path, typeof(Sprite)) as Sprite;
        roleIcon.sprite = sprite;

        levelTxt.text = "lv." + level;

        // The leader colour wins when the leader is also the local player. Everyone else gets the
        // plain nick.
        if (isLeader)
        {
            nameTxt.text = HtmlText.Format(pid.RoleBaseInfo.Nick, "0567DAFF", 20);
        }
        else if (pid.RoleBaseInfo.Pid == AppGame.app.data.player.playerId)
        {
            nameTxt.text = HtmlText.Format(pid.RoleBaseInfo.Nick, "FFFA54FF", 20);
        }
        else
        {
            nameTxt.text = pid.RoleBaseInfo.Nick;
        }
    }
}
