/*
 * One row in the list of applications to join the player's team, with an approve button.
 * TeamApplyList calls render with the applicant's hero data and application id. A click sends an
 * approval with Accpet set to true, and on success callBack swaps the button for the processed
 * label.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using CsNetwork;
using static CsNetwork.Mission;

public class TeamApplyItem : MonoBehaviour
{
    public GameObject checkBtn;
    public Image heroIcon;
    public Image jobIcon;
    public GameObject pet;
    public Text nameTxt;
    public Text powerTxt;
    public Text ProcessedTxt;
   
    /// <summary>
    /// Application id from render, sent as ApplyId when approving.
    /// </summary>
    long applyId;

    /// <summary>
    /// Blocks repeated clicks until callBack runs.
    /// </summary>
    bool locked = false;

    // Use this for initialization
    void Start()
    {
        EventTriggerListener.Get(checkBtn).onClick = clickCheck;
    }

    void clickCheck(GameObject go)
    {
        AppGame.app.sound.playSoundEffct("UI/QueRen");
        // Approval is refused while the local player's own status is 1 or 2.
        if (locked) return;
        else if (AppGame.app.data.player.status == 1)
        {
            Tip.Show("leaving");
            return;
        }
        else if (AppGame.app.data.player.status == 2)
        {
            Tip.Show("joining");
            return;
        }
        locked = true;
        TeamApplyApprovalIn send = new TeamApplyApprovalIn();
        send.ApplyId = applyId;
        send.Accpet = true;
        AppGame.app.netWork.virtualconn.SendAndProcess(ProtoAuto.MissionTeamApplyApprovalKey, send, callBack);

    }

    void callBack(string key, IProtoObject data)
    {
        locked = false;
        TeamApplyApprovalOut backData = data as TeamApplyApprovalOut;
        // Results other than success or a missing application only unlock, with no message.
        if (backData.JoinRes == TeamJoinResult.TEAM_JOIN_SUCCESS)
        {
            ProcessedTxt.gameObject.SetActive(true);
            checkBtn.SetActive(false);
        }
        else if (backData.JoinRes == TeamJoinResult.TEAM_JOIN_APPLY_NOT_EXISTS)
        {
            Tip.Show("The apply not exists!");
        }


    }


    public void render(HeroData data, long applyId)
    {
        this.applyId = applyId;
        string heroName = data.nick;
        int level = data.level;
        // Power is always displayed as 0.
        int power = 0;
        int roleId = data.roleId;

        nameTxt.text = heroName + " Lv" + level;
        // The size fitters on each label and its parent are refreshed at once so the labels fit
        // the new text, and the whole row is rebuilt at the end.
        nameTxt.GetComponent<ContentSizeFitter>().SetLayoutHorizontal();
        nameTxt.transform.parent.GetComponent<ContentSizeFitter>().SetLayoutHorizontal();

        powerTxt.text = power + string.Empty;
        powerTxt.GetComponent<ContentSizeFitter>().SetLayoutHorizontal();
        powerTxt.transform.parent.GetComponent<ContentSizeFitter>().SetLayoutHorizontal();

        string path = "UI/Common/JobIcon/" + RenneVo.Data.TableRole.getJob(roleId);
        Sprite sprite = Resources.Load(path, typeof(Sprite)) as Sprite;
        jobIcon.sprite = sprite;

        path = "UI/Common/HeroIcon/" + roleId;
        sprite = Resources.Load(path, typeof(Sprite)) as Sprite;
        heroIcon.sprite = sprite;
        // Each render resets the row: the processed label is hidden and the button is shown.
        ProcessedTxt.gameObject.SetActive(false);
        checkBtn.SetActive(true);
        LayoutRebuilder.ForceRebuildLayoutImmediate(nameTxt.transform.parent.parent as RectTransform);
    }
}
