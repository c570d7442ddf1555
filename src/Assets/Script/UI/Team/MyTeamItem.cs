/*
 * A row for one team slot: render fills in the name, level, power, job icon and hero icon and sets
 * the remove button and the leader mark. renderInvite and resetBlank switch between the filled and
 * invite states. The remove button passes the row's data to onKick, which MyTeam assigns.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyTeamItem : MonoBehaviour {
    public GameObject removeBtn;
    public Image heroIcon, jobIcon;
    public GameObject pet;
    public Text nameTxt, powerTxt;
    public GameObject invite, inviteDisable;
    public GameObject hasRoleGo;
    public GameObject leaderIcon;
    [HideInInspector]
    public HeroData data;

    public delegate void OnKick(HeroData data);

    public OnKick onKick;

    private void Start () {
        EventTriggerListener.Get(removeBtn).onClick = clickRemove;
        EventTriggerListener.Get(invite).onClick = clickInvite;
    }

    private void clickRemove (GameObject go) {
        // Nothing happens when no handler has been assigned.
        if(onKick != null) {
            onKick(data);
        }
    }

    private void clickInvite (GameObject go) {
        // Only writes a debug log line.
        Debug.Log("邀请");
    }

    public void render (HeroData data) {
        this.data = data;

        string name = data.nick;
        int lv = data.level;
        int power = data.Power;
        int roleId = data.roleId;
        nameTxt.text = name + " Lv" + lv;
        nameTxt.GetComponent<ContentSizeFitter>().SetLayoutHorizontal();
        nameTxt.transform.parent.GetComponent<ContentSizeFitter>().SetLayoutHorizontal();
        powerTxt.text = power + "";
        powerTxt.GetComponent<ContentSizeFitter>().SetLayoutHorizontal();
        powerTxt.transform.parent.GetComponent<ContentSizeFitter>().SetLayoutHorizontal();
        string path = "UI/Common/JobIcon/" + RenneVo.Data.TableRole.getJob(roleId);
        Sprite sprite = (Sprite)Resources.Load(path, typeof(Sprite));
        jobIcon.sprite = sprite;
        path = "UI/Common/HeroIcon/" + roleId;
        sprite = (Sprite)Resources.Load(path, typeof(Sprite));
        heroIcon.sprite = sprite;

        // The remove button shows on rows that are neither the viewer nor the leader, whatever the
        // viewer's role; MyTeam's onKick turns away non-leaders.
        removeBtn.SetActive(AppGame.app.data.player.playerId != data.playerId && data.playerId != AppGame.app.data.team.teamLeaderId);
        leaderIcon.SetActive(AppGame.app.data.team.teamLeaderId == data.playerId);
        LayoutRebuilder.ForceRebuildLayoutImmediate(nameTxt.transform.parent.parent as RectTransform);
    }

    /// <summary>
    /// Filled slots (playerId above zero) show the member view; empty ones show the active invite
    /// button.
    /// </summary>
    public void renderInvite (HeroData data) {
        if (data.playerId > 0) {
            invite.SetActive(false);
            inviteDisable.SetActive(false);
            hasRoleGo.SetActive(true);
        }
        else {
            hasRoleGo.SetActive(false);
            invite.SetActive(true);
            inviteDisable.SetActive(false);
        }
    }

    /// <summary>
    /// Unlike renderInvite for an empty slot, this also shows inviteDisable.
    /// </summary>
    public void resetBlank() {
        invite.SetActive(true);
        inviteDisable.SetActive(true);
        hasRoleGo.SetActive(false);
    }
}
