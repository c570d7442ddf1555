/*
 * Runs the role login scene. When the player already has roles it opens the start screen, with
 * role heads and a draggable model of the selected role; otherwise it opens the choose screen with
 * three preset models. Clicking a model raycasts in Update, aims the camera and waits for that
 * character's onStartOver before showing the create panel. OnCreate sends an init request, and
 * InitPlayerIn appends the new role and starts the game. The isLock, allowClickStartRole and
 * allowClickRole flags decide which input acts, and createIndex indexes roleIds, flags, roles and
 * characters in parallel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;
using CsNetwork;
using RenneVo.Data;

public class Login : MonoBehaviour
{
    public Animator startAnim;//开始界面动画
    public Button btnStart;//开始按钮
    public Text nick;//昵称
    public Image job;//职业图片
    public GameObject startRoleBox;//开始角色容器
    /// <summary>
    /// Index of the role picked on the choose screen, or -1 when none is picked; -1 makes
    /// renderCreate hide every flag and model.
    /// </summary>
    private int createIndex = -1;

    public Animator chooseAnim;//选择界面动画
    public Button btnBack0;//回到开始界面按钮
    public Camera roleCamera;//绘制角色摄像机

    public Animator cameraAnim;//摄像机拉近动画
    public Animator createAnim;//创建界面动画
    public Button btnBack1;//回到选择界面按钮
    public InputField input;//输入框
    public Button btnCreate;//选择角色后确定按钮

    public GameObject rock;//岩壁
    /// <summary>
    /// Set by OnStart and OnCreate once a request is under way; nothing in this class clears it, so
    /// the screen stays locked after that.
    /// </summary>
    bool isLock = false;//锁定界面不给点击
    bool allowClickStartRole = false;//是否允许开始界面反转

    bool allowClickRole = false;//是否运行在角色选择面板上点击角色
    public int[] roleIds;//选择界面创建角色id
    public GameObject[] flags;//选择界面创建角色旗子
    public GameObject[] roles;//选择界面角色模型
    private Character[] characters;//选择界面角色

    public GameObject chooseRoleBox;//选择角色盒子

    private Character character;//开始界面角色
    public LoginHead[] heads;//开始界面头像
    private int startIndex = 0;//开始界面顶部角色下标

    public Image cover;//选择界面覆盖层


    void Start()
    {
        // Players with at least one role land on the start screen; others go straight to choosing,
        // with the back button hidden because there is no start screen to return to.
        if (AppGame.app.data.player.roleInfos.Count > 0)
        {
            allowClickStartRole = true;
            startAnim.SetTrigger("show");
            startRoleBox.SetActive(true);
            rock.SetActive(false);
            initStart();
            renderStart();
        }
        else
        {
            initChoose();
            allowClickRole = true;
            chooseAnim.SetTrigger("show");
            chooseRoleBox.SetActive(true);
            rock.SetActive(true);
            btnBack0.gameObject.SetActive(false);
        }

        EventTriggerListener.Get(btnStart.gameObject).onClick = OnStart;
        for (int i = 0; i < heads.Length; i++)
        {
            EventTriggerListener listener = EventTriggerListener.Get(heads[i].gameObject);
            listener.onClick = OnSelectHead;
            listener.isShowClickEffect = true;
        }
        EventTriggerListener.Get(btnBack0.gameObject).onClick = OnBackToStart;
        EventTriggerListener.Get(btnBack1.gameObject).onClick = OnBackToChoose;
        EventTriggerListener.Get(btnCreate.gameObject).onClick = OnCreate;
        // The cover takes clicks and presses: down/up drive the drag rotation in FixedUpdate, and
        // a click plays the present animation unless the press turned into a drag.
        EventTriggerListener.Get(cover.gameObject).onClick = OnClickHero;
        EventTriggerListener.Get(cover.gameObject).onDown = OnPointerDown;
        EventTriggerListener.Get(cover.gameObject).onUp = OnPointerUp;

        AppGame.app.sound.playMusic("Music/Landing_Environment");
        // Reports process key 4 on entering this scene; picking a role and creating one both send
        // key 8.
        var outObj = new Player.SetProcessIn();
        outObj.Key = 4;
        AppGame.app.netWork.virtualconn.Send(ProtoAuto.PlayerSetProcessKey, outObj);
        if (AppGame.app.firstGame)
        {
            FB.LogAppEvent("InitSelectRole");            
        }
    }

    private void initStart()
    {
        // startIndex is restored from the network's last index and renderStart uses it to index
        // roleInfos, so it must be below roleInfos.Count.
        startIndex = AppGame.app.netWork.lastIndex;
        // Heads past the number of roles render null, which hides their content; clicking one of
        // them switches to the choose screen in OnSelectHead.
        for (int i = 0; i < heads.Length; i++)
        {
            if (i < AppGame.app.data.player.roleInfos.Count)
            {
                heads[i].render(AppGame.app.data.player.roleInfos[i]);
            }
            else
            {
                heads[i].render(null);
            }
        }        
    }

    private void renderStart()
    {
        heads[startIndex].select.SetActive(true);
        Player.RoleBaseInfo info = AppGame.app.data.player.roleInfos[startIndex];
        // The previous model is destroyed first, so startRoleBox holds only the currently selected
        // role.
        if (character != null)
        {
            Destroy(character.gameObject);
        }
        character = Character.CreateRole(info.RoleId, startRoleBox.transform, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
        character.animator.SetTrigger("npc_idle");
        if (info.EquipItemIds != null)
        {
            character.Refresh(info.EquipItemIds);
        }
        nick.text = info.Nick;
        // Forces a horizontal layout pass now, so the nick's size fitter matches the new text
        // straight away.
        nick.GetComponent<ContentSizeFitter>().SetLayoutHorizontal();
        // The job icon is loaded from Resources by the job that TableRole gives for the role id.
        string jobName = "UI/Common/JobIcon/" + TableRole.getJob(info.RoleId);
        Sprite src = (Sprite)Resources.Load(jobName, typeof(Sprite));
        job.sprite = src;
    }
    void initChoose()
    {
        // Creates three preset characters with role ids 4, 1 and 5 under roles[0..2], so roles
        // must have at least three entries in this order.
        characters = new Character[3];
        characters[0] = Character.CreateRole(4, roles[0].transform, "NFS_Weapon02", string.Empty, string.Empty, "NFS_Clothes02", "NFS_Bracers02", "NFS_Shoes02","NFS_Hair02");
        characters[1] = Character.CreateRole(1, roles[1].transform, "ZS_Weapon02", string.Empty, string.Empty, "ZS_Clothes02", "ZS_Bracers02", "ZS_Shoes02", "ZS_Hair02");
        characters[2] = Character.CreateRole(5, roles[2].transform, "LR_Weapon02", string.Empty, string.Empty, "LR_Clothes02", "LR_Bracers02", "LR_Shoes02", "LR_Hair02");
        // The start trigger is fired about 0.01 s later through Invoke, not in the same call that
        // created the characters.
        Invoke("startChoose", 0.01f);
    }


    void startChoose()
    {
        for (int i = 0; i < characters.Length; i++)
        {
            characters[i].animator.SetTrigger("start");
        }
    }
    void renderCreate()
    {
        for (int i = 0; i < flags.Length; i++)
        {
            flags[i].SetActive(i == createIndex);
        }
        for (int i = 0; i < roles.Length; i++)
        {
            roles[i].SetActive(i == createIndex);
        }
    }
    void Update()
    {
        if (isLock)
        {
            return;
        }
        // GetMouseButton is true on every frame the button is held, so holding counts as clicking.
        // The ray from roleCamera reaches 30 units and must hit the role object's own collider,
        // since the hit object is compared with roles[i] directly.
        if (allowClickRole && Input.GetMouseButton(0))
        {
            Vector3 mousePos = Input.mousePosition;
            RaycastHit hit;
            Ray ray = roleCamera.ScreenPointToRay(mousePos);
            if (Physics.Raycast(ray, out hit, 30))
            {
                for (int i = 0; i < roles.Length; i++)
                {
                    if (roles[i] == hit.collider.gameObject)
                    {
                        // Clicking the role that is already picked does nothing. After a new pick
                        // allowClickRole goes false, so clicks are ignored until onStartUp turns
                        // it back on.
                        if (createIndex != i)
                        {
                            createIndex = i;
                            // The create panel appears only when this character reports
                            // onStartOver; OnBackToChoose removes this subscription again.
                            characters[createIndex].onStartOver += onStartOver;
                            characters[createIndex].animator.SetTrigger("start_up");
                            // Camera triggers are named by index: aim0, aim1, aim2.
                            cameraAnim.SetTrigger("aim" + i);
                            renderCreate();
                            allowClickRole = false;
                            chooseAnim.SetTrigger("hide");
                            // Each role plays its own show sound after its own delay: index 0
                            // after 1.35 s, index 1 after 0.8 s, index 2 with no delay.
                            if (i == 0)
                            {
                                StartCoroutine(PlaySound("War/prophet___Show",1.35f));
                            }
                            else if (i == 1)
                            {
                                StartCoroutine(PlaySound("War/hunter__Show",0.8f));
                            }
                            else if (i == 2)
                            {
                                StartCoroutine(PlaySound("War/warrior_Show",0));
                            }
                            var outObj = new Player.SetProcessIn();
                            outObj.Key = 8;
                            AppGame.app.netWork.virtualconn.Send(ProtoAuto.PlayerSetProcessKey, outObj);
                            // Logs a view event carrying the picked role id from roleIds.
                            Facebook.Unity.FB.LogAppEvent("ViewRole", null, new System.Collections.Generic.Dictionary<string, object> { { "roleId", roleIds[createIndex] } });
                        }
                        break;
                    }
                }
            }
        }
    }

    private IEnumerator PlaySound(string sign,float time)
    {
        yield return new WaitForSeconds(time);
        AppGame.app.sound.playSoundEffct(sign);
    }

    /// <summary>
    /// Drag state for the start-screen model. speed is the inertial spin in degrees per
    /// FixedUpdate, addSpeed is the rate at which it decays, and change records whether the pointer
    /// moved sideways since the press.
    /// </summary>
    bool isDown = false;
    Vector3 startPos;
    Vector3 currentPos;
    Quaternion startRotation;
    float speed = 0;
    float addSpeed = 0;
    bool change = false;
    void OnPointerDown(GameObject go)
    {
        if (!allowClickStartRole)
        {
            return;
        }
        isDown = true;
        change = false;
        startPos = currentPos = Input.mousePosition;
        // The rotation at press time is kept, because while held the rotation is set absolutely
        // from this base rather than added to.
        startRotation = startRoleBox.transform.rotation;
        // Decay is 10 per second while held (it grows while the pointer rests) and 6 after
        // release, so a flick coasts longer once let go.
        addSpeed = 10f;
    }
    void OnPointerUp(GameObject go)
    {
        if (!allowClickStartRole)
        {
            return;
        }
        isDown = false;
        addSpeed = 6f;
    }
    void FixedUpdate()
    {
        if (!allowClickStartRole)
        {
            return;
        }
        // Moves speed toward zero by addSpeed × deltaTime and snaps it to 0 when it is within that
        // amount. Example: speed 0.5, addSpeed 6, deltaTime 0.02 gives add 0.12 and speed 0.38.
        if (speed != 0)
        {
            float add = addSpeed * Time.deltaTime;
            if (speed > add)
            {
                speed -= add;
            }
            else if (speed < -add)
            {
                speed += add;
            }
            else
            {
                speed = 0;
            }
        }

        if (isDown)
        {
            Vector3 mousePos = Input.mousePosition;
            if (mousePos.x != currentPos.x)
            {
                change = true;
                // The sideways move as a fraction of screen width times 20; moving 96 px left on a
                // 1920 px screen gives 1. A move against the current spin replaces speed rather
                // than adding to it, so the spin flips at once.
                float seep = (currentPos.x - mousePos.x) / Screen.width * 20;
                if (seep > 0 && speed < 0)
                {
                    speed = seep;
                }
                else if (seep < 0 && speed > 0)
                {
                    speed = seep;
                }
                else
                {
                    speed += seep;
                }
                currentPos = mousePos;
                // 400 degrees per full screen width dragged from the press point; dragging half
                // the screen left turns the model 200° from startRotation.
                float target = (startPos.x - mousePos.x) / Screen.width * 400;
                startRoleBox.transform.rotation = startRotation * Quaternion.AngleAxis(target, Vector3.up);
            }
            else
            {
                // While the pointer rests, decay grows by 5 per second, so the stored inertia
                // fades faster before release.
                addSpeed += Time.deltaTime * 5;
            }
        }
        else if (speed != 0)
        {
            // After release the model keeps turning by speed degrees each step, clamped to ±30,
            // until the decay above brings speed to zero.
            startRoleBox.transform.Rotate(Vector3.up * Mathf.Clamp(speed, -30, 30));
        }
    }

    void OnClickHero(GameObject go)
    {
        // No present animation without a start-screen model, or when this press was a drag.
        if (character == null || change)
        {
            return;
        }
        character.animator.SetTrigger("present");

    }
    void onStartOver()
    {
        createAnim.SetTrigger("show");
    }
    void OnStart(GameObject go)
    {
        if (isLock)
        {
            return;
        }
        isLock = true;
        AppGame.app.firstLogin = false;
        // Stores the chosen index as the last index for the next visit, then starts with that
        // role's info.
        AppGame.app.netWork.SetGuestLastIndex(startIndex);
        AppGame.app.StartGame(AppGame.app.data.player.roleInfos[startIndex]);
        AppGame.app.sound.playSoundEffct("UI/QueRen");
    }
    void OnSelectHead(GameObject go)
    {
        if (isLock)
        {
            return;
        }
        AppGame.app.sound.playSoundEffct("UI/main_click");
        for (int i = 0; i < heads.Length; i++)
        {
            if (heads[i].gameObject == go)
            {
                // A head that holds a role switches the model when it differs from the current
                // one; an empty head opens the choose screen and creates the preset characters
                // only on the first visit.
                if (i < AppGame.app.data.player.roleInfos.Count)
                {
                    if (i != startIndex)
                    {
                        heads[startIndex].select.SetActive(false);
                        startIndex = i;
                        renderStart();                        
                    }
                }
                else
                {
                    allowClickStartRole = false;
                    startAnim.SetTrigger("hide");
                    startRoleBox.SetActive(false);
                    rock.SetActive(true);
                    if (characters == null)
                    {
                        initChoose();
                    }
                    allowClickRole = true;
                    chooseAnim.SetTrigger("show");
                    chooseRoleBox.SetActive(true);
                }
                break;
            }
        }
    }
    void OnBackToStart(GameObject go)
    {
        if (isLock)
        {
            return;
        }
        // The choose-screen models are hidden with their box, not destroyed, so returning later
        // reuses them.
        allowClickStartRole = true;
        startAnim.SetTrigger("show");
        startRoleBox.SetActive(true);
        rock.SetActive(false);
        chooseAnim.SetTrigger("hide");
        allowClickRole = false;
        chooseRoleBox.SetActive(false);
        AppGame.app.sound.playSoundEffct("UI/QuXiao");
    }
    void OnBackToChoose(GameObject go)
    {
        if (isLock)
        {
            return;
        }
        // Expects createIndex to be valid. It swaps onStartOver for onStartUp, so the end of the
        // start_down animation returns control to the choose screen.
        characters[createIndex].onStartOver -= onStartOver;
        characters[createIndex].onStartUp += onStartUp;
        characters[createIndex].animator.SetTrigger("start_down");
        createAnim.SetTrigger("hide");
        cameraAnim.SetTrigger("back");
        // Shows every model again, because renderCreate had hidden all but the picked one.
        for (int i = 0; i < roles.Length; i++)
        {
            roles[i].SetActive(true);
        }
        AppGame.app.sound.playSoundEffct("UI/QuXiao");
    }
    void onStartUp()
    {
        // Unsubscribes itself so it runs once per back action. Resetting createIndex to -1 lets
        // the next click, even on the same role, count as a new pick.
        characters[createIndex].onStartUp -= onStartUp;
        createIndex = -1;
        allowClickRole = true;
        chooseAnim.SetTrigger("show");
    }
    void OnCreate(GameObject go)
    {
        // An empty nick is ignored, and so is a role id the player already owns; the comparison
        // uses the short form of roleIds.
        if (isLock || input.text == string.Empty)
        {
            return;
        }
        for (int i = 0; i < AppGame.app.data.player.roleInfos.Count; i++)
        {
            if (AppGame.app.data.player.roleInfos[i].RoleId == (short)roleIds[createIndex])
            {
                Tip.Show("The role has been created");
                return;
            }
        }
        // The screen is locked before the request is sent; InitPlayerIn runs when the server's
        // reply is processed.
        isLock = true;
        Player.InitPlayerIn outObj = new Player.InitPlayerIn();
        outObj.Nick = input.text;
        outObj.RoleId = (short)roleIds[createIndex];
        AppGame.app.netWork.virtualconn.SendAndProcess(ProtoAuto.PlayerInitPlayerKey, outObj, InitPlayerIn);
        AppGame.app.sound.playSoundEffct("UI/QueRen");
        var p1 = new Player.SetProcessIn();
        p1.Key = 8;
        AppGame.app.netWork.virtualconn.Send(ProtoAuto.PlayerSetProcessKey, p1);
        FB.LogAppEvent("CreateRole", null, new System.Collections.Generic.Dictionary<string, object> { { "roleId", roleIds[createIndex] } });
    }
    void InitPlayerIn(string key, IProtoObject data)
    {
        // Builds the local role record: level 1, the typed nick, the player id from the reply and
        // the picked role id.
        Player.InitPlayerOut v = (Player.InitPlayerOut)data;
        Player.RoleBaseInfo info = new Player.RoleBaseInfo();
        info.Level = 1;
        info.Nick = input.text;
        info.Pid = v.PlayerId;
        info.RoleId = (short)roleIds[createIndex];
        // The last index is set to the count before Add, which is the new role's position; with
        // two existing roles it is 2.
        AppGame.app.netWork.SetGuestLastIndex(AppGame.app.data.player.roleInfos.Count);
        AppGame.app.data.player.roleInfos.Add(info);
        AppGame.app.firstLogin = true;
        AppGame.app.StartGame(info);
    }
}
