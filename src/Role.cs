/*
 * Drives the character panel: Show opens the panel and calls render, which builds the equipment
 * slots, spawns the hero model, dresses it in the equipped items, fills the attribute list and
 * lays out the skill and transfer buttons. Pointer events on the cover image drag-rotate the hero,
 * and FixedUpdate turns the drag speed into a spin that slows down after release. A tap without a
 * drag plays an animation trigger instead. The itemChange game event, registered in Start and
 * removed in OnDestroy, redraws only the slots, while refresh redraws attributes, slots and worn
 * gear without rebuilding the model. showAttrChange runs a coroutine that compares equipment
 * totals and hides its popup two seconds later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.UI;
using CsNetwork;
using RenneVo.Data;
using Facebook.Unity;

/// <summary>
/// 角色
/// </summary>
public class Role : MonoBehaviour
{
    /// <summary>
    /// 技能按钮
    /// </summary>
    public GameObject skillBtn;
    /// <summary>
    /// 技能未解锁按钮
    /// </summary>
    public GameObject skillLockBtn;
    /// <summary>
    /// Filled in Start with TableMission.getArea(8); renderTransferBtn swaps skillLockBtn for
    /// skillBtn once player.mission reaches 8.
    /// </summary>
    public Text skillLockTxt;
    /// <summary>
    /// Badge turned on by renderTransferBtn whenever skill.getBetterSkill() returns true.
    /// </summary>
    public GameObject newSkill;
    /// <summary>
    /// 转生按钮
    /// </summary>
    public GameObject transferBtn;
    /// <summary>
    /// Badge that follows player.transferIsAchieve, shown only when the current job has two next
    /// jobs.
    /// </summary>
    public GameObject newTransfer;
    /// <summary>
    /// 转生未解锁按钮
    /// </summary>
    public GameObject transferLockBtn;
    /// <summary>
    /// Filled in Start with TableMission.getArea(15); clickTransferLock shows the same value in its
    /// tip.
    /// </summary>
    public Text transferLockTxt;
    /// <summary>
    /// 属性值
    /// </summary>
    public List<GameObject> attrTxts;
    /// <summary>
    /// 属性变化值
    /// </summary>
    public List<GameObject> attrChangeTxts;
    /// <summary>
    /// 属性变化动画
    /// </summary>
    public Animator anmcAttrChange;
    /// <summary>
    /// 属性变化动画容器
    /// </summary>
    public GameObject anmcAttrChangeContain;

    /// <summary>
    /// 装备items
    /// </summary>
    public List<GameObject> equips;
    /// <summary>
    /// 人物容器
    /// </summary>
    public GameObject heroContain;
    /// <summary>
    /// Model created by renderHero and null until render runs; OnPointerDown reads its transform
    /// without a check, so the cover must not get input before render.
    /// </summary>
    private Character hero;
    /// <summary>
    /// 封面(人物旋转)
    /// </summary>
    public Image cover;
    /// <summary>
    /// True between pointer down and pointer up on the cover; FixedUpdate tracks the drag only
    /// while it is set.
    /// </summary>
    private bool isDown;
    /// <summary>
    /// Pointer position at the press; the drag angle is always measured from here, not built up
    /// tick by tick.
    /// </summary>
    private Vector3 startPos;
    /// <summary>
    /// Pointer position at the last FixedUpdate that saw horizontal movement, used for the per-tick
    /// speed.
    /// </summary>
    private Vector3 currentPos;
    /// <summary>
    /// Hero rotation at the press; the drag angle is applied on top of it, so repeated ticks don't
    /// compound.
    /// </summary>
    private Quaternion startRotation;
    /// <summary>
    /// Spin velocity in degrees per fixed tick, signed by drag direction; it moves toward zero each
    /// tick and drives free rotation after release.
    /// </summary>
    private float speed = 0f;
    /// <summary>
    /// Deceleration per second: 10 on press, 6 on release, growing by 5 per second while the
    /// pointer is held still.
    /// </summary>
    private float addSpeed;
    /// <summary>
    /// Set once the pointer moves horizontally during a press, so OnClickHero can ignore the click
    /// that ends a drag.
    /// </summary>
    private bool change = false;

    /// <summary>
    /// 显示角色界面
    /// </summary>
    public static void Show()
    {
        // ui.show returns the panel's GameObject; render runs at once so the buttons are laid out
        // before any guide step points at them.
        GameObject go = AppGame.app.ui.show(UIConst.UIflag.Role);
        Role role = go.GetComponent<Role>();
       

        role.render();

        // An active equipment guide ends here, and a SetProcessIn message with a fixed Key is sent
        // to the server.
        if (EquipGuide.isGuiding)
        {
            EquipGuide.stopGuide();
            CsNetwork.Player.SetProcessIn net = new CsNetwork.Player.SetProcessIn();
            net.Key = 2048;
            AppGame.app.netWork.virtualconn.Send(CsNetwork.ProtoAuto.PlayerSetProcessKey, net);
        }

        // An active skill guide moves to its next step on skillBtn, which render has just shown or
        // hidden by mission progress, and a SetProcessIn with a different fixed Key is sent.
        if (SkillGuide.isGuiding)
        {
            SkillGuide.nextStep2(role.skillBtn.gameObject);
            CsNetwork.Player.SetProcessIn net = new CsNetwork.Player.SetProcessIn();
            net.Key = 4194304;
            AppGame.app.netWork.virtualconn.Send(CsNetwork.ProtoAuto.PlayerSetProcessKey, net);
        }
    }

    public static void Hide()
    {
        AppGame.app.ui.hide(UIConst.UIflag.Role);
    }

    void Start()
    {
        // The same cover image takes click, down and up, so one press can rotate the hero and, if
        // it never moved sideways, also count as a tap. The buttons react on pointer up.
        EventTriggerListener.Get(cover.gameObject).onClick = OnClickHero;
        EventTriggerListener.Get(cover.gameObject).onDown = OnPointerDown;
        EventTriggerListener.Get(cover.gameObject).onUp = OnPointerUp;
        EventTriggerListener.Get(skillBtn).onUp = clickSkill;
        EventTriggerListener.Get(transferBtn).onUp = clickTransfer;
        EventTriggerListener.Get(skillLockBtn).onUp = clickSkillLock;
        EventTriggerListener.Get(transferLockBtn).onUp = clickTransferLock;
        // The change popup stays hidden until showAttrChange turns it on.
        anmcAttrChangeContain.SetActive(false);
      

        // Paired with removeListner in OnDestroy so a destroyed panel is not called back.
        AppGame.app.gameEvent.addListner(EventManage.EventType.itemChange, itemChange);

        skillLockTxt.text = RenneVo.Data.TableMission.getArea(8);
        transferLockTxt.text = RenneVo.Data.TableMission.getArea(15);
    }

    /// <summary>
    /// 物品改变
    /// </summary>
    private void itemChange()
    {
        // Only the equipment slots are redrawn; the attributes and the gear on the model wait for
        // refresh or render.
        renderEquips();
    }

    /// <summary>
    /// 按下人物
    /// </summary>
    /// <param name="go"></param>
    private void OnPointerDown(GameObject go)
    {
        // Resets the drag state; because currentPos starts at startPos, the first tick measures
        // both speed and angle from the press point.
        isDown = true;
        change = false;
        startPos = currentPos = Input.mousePosition;
        startRotation = hero.transform.rotation;
        // A higher deceleration while pressed makes any remaining spin die out faster under the
        // finger.
        addSpeed = 10;
        // Each press logs a RotateRole app event to Facebook with the player's roleId.
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        parameters["roleId"] = AppGame.app.data.player.roleId;
        FB.LogAppEvent("RotateRole", null, parameters);
        
    }
    /// <summary>
    /// 松开人物
    /// </summary>
    /// <param name="go"></param>
    private void OnPointerUp(GameObject go)
    {
        // Release keeps the current speed and only lowers the deceleration, so the hero coasts.
        isDown = false;
        addSpeed = 6;
    }

    void FixedUpdate()
    {
        // Decay step: speed moves toward zero by addSpeed times the fixed time step and snaps to
        // zero once it is within one step. With addSpeed 6 and a 0.02 s step, s is 0.12, so a
        // speed of 1.0 reaches zero on the ninth tick.
        if (speed != 0)
        {
            float s = addSpeed * Time.deltaTime;
            if (speed > s)
            {
                speed -= s;
            }
            else if (speed < -s)
            {
                speed += s;
            }
            else
            {
                speed = 0;
            }
        }
        if (isDown)
        {
            Vector3 temp = Input.mousePosition;
            // Only horizontal movement counts; vertical motion alone neither rotates the hero nor
            // marks a drag.
            if (temp.x != currentPos.x)
            {
                change = true;
                // Per-tick velocity is the horizontal travel as a fraction of screen width, times
                // 20: moving left by a tenth of the width gives +2.
                float  currentSpeed = (currentPos.x - temp.x) / Screen.width * 20f;
                // A change of direction replaces the stored speed instead of adding to it, so the
                // spin follows the new direction at once; moves in the same direction add up.
                if (currentSpeed > 0 && speed < 0)
                {
                    speed = currentSpeed;
                }
                else if (currentSpeed < 0 && speed > 0)
                {
                    speed = currentSpeed;
                }
                else
                {
                    speed += currentSpeed;
                }
                currentPos = temp;

                // Absolute angle from the press point: a full screen width of travel turns the
                // hero 400 degrees, and leftward travel gives positive angles about the up axis.
                float rotationY = (startPos.x - temp.x) / Screen.width * 400;
                hero.transform.rotation = startRotation * Quaternion.AngleAxis(rotationY, Vector3.up);
            }
            else
            {
                // Holding still raises the deceleration by 5 per second, so a pause before release
                // leaves little spin.
                addSpeed += Time.deltaTime * 5;
            }
        }
        else
        {
            if (speed != 0)
            {
                // Free spin after release is capped at 30 degrees per tick either way; speed
                // itself is not clamped.
                hero.transform.Rotate(Vector3.up * Mathf.Clamp(speed, -30, 30));
            }
        }
    }

    /// <summary>
    /// 点击人物
    /// </summary>
    /// <param name="go"></param>
    private void OnClickHero(GameObject go)
    {
        // Taps are ignored before the model exists and after any drag in the same press.
        if (hero == null || change)
        {
            return;
        }
        hero.animator.SetTrigger("present");
    }

    public void render()
    {
        // Order matters: initEquip resets every slot and its click handler before renderEquips
        // fills them, and renderHero must create the model before renderHeroItem dresses it.
        initEquip();
        renderHero();
        renderHeroItem();
        renderEquips();
        renderAttr();
        renderTransferBtn();
    }

    /// <summary>
    /// 转生按钮渲染
    /// </summary>
    private void renderTransferBtn()
    {
        // The job comes from the role table by roleId, and a transfer is offered only when both
        // next-job lookups return a value above zero.
        int job = TableRole.getJob(AppGame.app.data.player.roleId);
        int job1 = TableJob.getNextJob1(job);
        int job2 = TableJob.getNextJob2(job);
        // With two choices, transfer sits right at x 110 and skill left at x -123, each lock
        // button on its button's spot; otherwise all four sit centred at x 0 and the transfer pair
        // is hidden.
        if (job1 > 0 && job2 > 0 )
        {
            (transferBtn.transform as RectTransform).anchoredPosition = new Vector2(110, 182.5f);
            (skillBtn.transform as RectTransform).anchoredPosition = new Vector2(-123, 182.5f);
            (skillLockBtn.transform as RectTransform).anchoredPosition = new Vector2(-123, 182.5f);
            (transferLockBtn.transform as RectTransform).anchoredPosition = new Vector2(110, 182.5f);
            // The skill button unlocks at mission 8, the same mission whose area the lock text and
            // tip show.
            if (AppGame.app.data.player.mission >= 8)
            {
                skillBtn.SetActive(true);
                skillLockBtn.SetActive(false);
            }
            else
            {
                skillBtn.SetActive(false);
                skillLockBtn.SetActive(true);
            }
            transferBtn.SetActive(true);
            transferLockBtn.SetActive(false);
            //转生解锁新转生
            newTransfer.SetActive(AppGame.app.data.player.transferIsAchieve);
        }
        else
        {
            (transferBtn.transform as RectTransform).anchoredPosition = new Vector2(0, 182.5f);
            (skillBtn.transform as RectTransform).anchoredPosition = new Vector2(0, 182.5f);
            (skillLockBtn.transform as RectTransform).anchoredPosition = new Vector2(0, 182.5f);
            (transferLockBtn.transform as RectTransform).anchoredPosition = new Vector2(0, 182.5f);
            transferBtn.SetActive(false);
            transferLockBtn.SetActive(false);
            newTransfer.SetActive(false);
            if (AppGame.app.data.player.mission >= 8)
            {
                skillBtn.SetActive(true);
                skillLockBtn.SetActive(false);
            }
            else
            {
                skillBtn.SetActive(false);
                skillLockBtn.SetActive(true);
            }
        }
        
        //技能解锁新技能
        newSkill.SetActive(AppGame.app.data.skill.getBetterSkill());
    }

    private void initEquip()
    {
        int count = equips.Count;
        for (int i = 0; i < count; i++)
        {
            // Slot i stands for equipment subType i + 1; each is first drawn empty with item 0 and
            // uid 0 and wired to clickAdd, and renderEquips later puts the worn item in.
            EquipItem equipItem = equips[i].GetComponent<EquipItem>();
            int equipId = 0;
            equipItem.render(equipId, 1, i + 1, 0);
            equipItem.onClick = clickAdd;
        }
    }

    private void clickAdd(int itemId, long uid, int subType)
    {
        AppGame.app.sound.playSoundEffct("UI/QueRen");

        // A slot whose uid matches an owned item opens the info panel; a uid with no ItemData
        // falls through to the checks below.
        if (uid > 0)
        {
            ItemData data = AppGame.app.data.player.getItemDataByUid(uid);
            if (data != null)
            {
                GameObject p = AppGame.app.ui.show(UIConst.UIflag.ItemInfo);
                p.GetComponent<ItemInfo>().render(data, true);
                return;
            }
        }
        int count = AppGame.app.data.player.getItemCountByTypeAndSubType(ItemType.EQUIPMENT, subType);
        // An empty slot with no equipment of that subType in the inventory has nothing to pick
        // from, so only a tip is shown.
        if (itemId <= 0 && count <= 0)
        {
            Tip.Show("Challenge boss will get equipment!");
            return;
        }

        GameObject go = AppGame.app.ui.show(UIConst.UIflag.ItemChange);

        // ItemChange gets the slot's subType, current itemId and uid, with type fixed to
        // equipment; for an empty slot itemId and uid are 0.
        Hashtable data1 = new Hashtable();
        data1["subType"] = subType;
        data1["itemId"] = itemId;
        data1["type"] = ItemType.EQUIPMENT;
        data1["uid"] = uid;
        go.GetComponent<ItemChange>().renderInfo(data1);
    }

    private void renderHero()
    {
        // Builds the model for the player's roleId under heroContain and starts its npc_idle
        // animation.
        hero = Character.CreateRole(AppGame.app.data.player.roleId, heroContain.transform, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
        hero.animator.SetTrigger("npc_idle");

        // GetComponentsInChildren includes the root itself, so the whole model moves to layer 8.
        foreach (Transform child in hero.GetComponentsInChildren<Transform>())
        {
            child.gameObject.layer = 8;
        }
    }

    private void renderHeroItem()
    {
        // The ids of the worn equipment go to the model so it shows the equipped gear.
        List<short> equipIds = AppGame.app.data.player.getEquipIdsByIsEquiped();
        hero.Refresh(equipIds);
    }

    /// <summary>
    /// 渲染属性
    /// </summary>
    public void renderAttr()
    {
        int len = attrTxts.Count;
        // Base values come from the job and level table using player.job; a negative base value is
        // left out of the dictionary.
        int theJob = AppGame.app.data.player.job;
        int level = AppGame.app.data.player.level;
        int attack = TableJobAddData.getAttack(theJob, level);
        int defend = TableJobAddData.getDefend(theJob, level);
        int health = TableJobAddData.getHealth(theJob, level);
        float speed = TableJobAddData.getSpeed(theJob, level);
        float critialLevel = TableJobAddData.getCritialLevel(theJob, level);
        float dodgeLevel = TableJobAddData.getDodgeLevel(theJob, level);
        float hitLevel = TableJobAddData.getHitLevel(theJob, level);
        float blockLevel = TableJobAddData.getBlockLevel(theJob, level);
        // Keyed by the attribute type cast to int, so gear bonuses below merge into the same entry
        // as the base value.
        Dictionary<int, AttributeData> attrDatas = new Dictionary<int, AttributeData>();
        //初始化属性
        if (health >= 0)
        {
            AttributeData attr = new AttributeData();
            attr.Type = AttributeType.MAXHP;
            attr.Value = health;
            attrDatas.Add((int)attr.Type, attr);
        }
        if (attack >= 0)
        {
            AttributeData attr = new AttributeData();
            attr.Type = AttributeType.ATTACK;
            attr.Value = attack;
            attrDatas.Add((int)attr.Type, attr);
        }
        if (defend >= 0)
        {
            AttributeData attr = new AttributeData();
            attr.Type = AttributeType.DEFEND;
            attr.Value = defend;
            attrDatas.Add((int)attr.Type, attr);
        }
        if (speed >= 0)
        {
            AttributeData attr = new AttributeData();
            attr.Type = AttributeType.SPEED;
            attr.Value = speed;
            attrDatas.Add((int)attr.Type, attr);
        }
        if (hitLevel >= 0)
        {
            AttributeData attr = new AttributeData();
            attr.Type = AttributeType.ACCURACY;
            attr.Value = hitLevel;
            attrDatas.Add((int)attr.Type, attr);
        }
        if (dodgeLevel >= 0)
        {
            AttributeData attr = new AttributeData();
            attr.Type = AttributeType.NIMBLE;
            attr.Value = dodgeLevel;
            attrDatas.Add((int)attr.Type, attr);
        }
        if (critialLevel >= 0)
        {
            AttributeData attr = new AttributeData();
            attr.Type = AttributeType.CRITICAL;
            attr.Value = critialLevel;
            attrDatas.Add((int)attr.Type, attr);
        }
        if (blockLevel >= 0)
        {
            AttributeData attr = new AttributeData();
            attr.Type = AttributeType.BLOCK;
            attr.Value = blockLevel;
            attrDatas.Add((int)attr.Type, attr);
        }
        //装备属性
        List<ItemData> items = AppGame.app.data.player.items;
        // Every equipped equipment item adds each of its bonuses, and a type with no base value
        // gets a new entry. For example, base attack 50 plus an equipped item adding 12 gives 62.
        if (items != null && items.Count > 0)
        {
            for (int i = 0; i < items.Count; i++)
            {
                int type = RenneVo.Data.TableItem.getType(items[i].itemId);
                if (type == ItemType.EQUIPMENT && items[i].isEquiped == true)
                {
                    for (int j = 0; j < items[i].adds.Count; j++)
                    {
                        if (attrDatas.ContainsKey((int)items[i].adds[j].Type))
                        {
                            attrDatas[(int)items[i].adds[j].Type].Value +=
                                items[i].adds[j].Value;
                        }
                        else
                        {
                            AttributeData attr = new AttributeData();
                            attr.Type = items[i].adds[j].Type;
                            attr.Value = items[i].adds[j].Value;
                            attrDatas.Add((int)items[i].adds[j].Type, attr);
                        }
                    }
                }
            }
        }
        
        List<Hashtable> list = new List<Hashtable>();
        foreach (KeyValuePair<int, AttributeData> item in attrDatas)
        {
            // Entries whose total is negative are not shown; values become text by string
            // concatenation.
            if (item.Value.Value >= 0)
            {
                Hashtable data = new Hashtable();
                data["attrName"] = item.Value.Name;
                data["value"] = item.Value.Value + string.Empty;
                list.Add(data);
            }
        }
        // Rows fill in dictionary enumeration order; unused rows are hidden, and entries beyond
        // the row count are not shown.
        for (int i = 0; i < len; i++)
        {
            
            if (i < list.Count)
            {
                attrTxts[i].SetActive(true);
                // Each row needs child objects named AttrNameTxt and Value1.
                attrTxts[i].transform.FindChild("AttrNameTxt").GetComponent<Text>().text = list[i]["attrName"].ToString() + ":";
                attrTxts[i].transform.FindChild("Value1").GetComponent<Text>().text = list[i]["value"].ToString();
            }
            else
            {
                attrTxts[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// 渲染装备属性变化
    /// </summary>
    /// <param name="oldId"></param>
    /// <param name="newId"></param>
    public void showAttrChange(long oldId,long newId)
    {
        // The container is shown and its animation started before the coroutine fills the rows;
        // the coroutine hides it two seconds later.
        anmcAttrChangeContain.SetActive(true);
        anmcAttrChange.SetTrigger("Play");
        StartCoroutine(renderAttrChange(oldId,newId));
    }

    private IEnumerator renderAttrChange(long oldId,long newId)
    {
        int len = attrChangeTxts.Count;
        int theJob = AppGame.app.data.player.job;
        int level = AppGame.app.data.player.level;

        //旧属性
        Dictionary<int, AttributeData> attrDatas1 = new Dictionary<int, AttributeData>();
        // Old totals: every worn equipment item except newId, plus the item with oldId when the
        // first test skipped it. The comparison thus expects player items to reflect the swap
        // already, with newId worn and oldId taken off.
        List<ItemData> items = AppGame.app.data.player.items;
        if (items != null && items.Count > 0)
        {
            for (int i = 0; i < items.Count; i++)
            {
                int type = RenneVo.Data.TableItem.getType(items[i].itemId);
                if (type == ItemType.EQUIPMENT)
                {
                    if (items[i].isEquiped == true && items[i].id != newId)
                    {
                        for (int j = 0; j < items[i].adds.Count; j++)
                        {
                            if (attrDatas1.ContainsKey((int)items[i].adds[j].Type))
                            {
                                attrDatas1[(int)items[i].adds[j].Type].Value +=
                                    items[i].adds[j].Value;
                            }
                            else
                            {
                                AttributeData attr = new AttributeData();
                                attr.Type = items[i].adds[j].Type;
                                attr.Value = items[i].adds[j].Value;
                                attrDatas1.Add((int)items[i].adds[j].Type, attr);
                            }
                        }
                    }
                    else if (items[i].id == oldId)
                    {
                        for (int j = 0; j < items[i].adds.Count; j++)
                        {
                            if (attrDatas1.ContainsKey((int)items[i].adds[j].Type))
                            {
                                attrDatas1[(int)items[i].adds[j].Type].Value +=
                                    items[i].adds[j].Value;
                            }
                            else
                            {
                                AttributeData attr = new AttributeData();
                                attr.Type = items[i].adds[j].Type;
                                attr.Value = items[i].adds[j].Value;
                                attrDatas1.Add((int)items[i].adds[j].Type, attr);
                            }
                        }
                    }
                }
            }
        }

        //新属性
        Dictionary<int, AttributeData> attrDatas2 = new Dictionary<int, AttributeData>();
        // New totals: every worn equipment item, newId included.
        if (items != null && items.Count > 0)
        {
            for (int i = 0; i < items.Count; i++)
            {
                int type = RenneVo.Data.TableItem.getType(items[i].itemId);
                if (type == ItemType.EQUIPMENT)
                {
                    if (items[i].isEquiped == true)
                    {
                        for (int j = 0; j < items[i].adds.Count; j++)
                        {
                            if (attrDatas2.ContainsKey((int)items[i].adds[j].Type))
                            {
                                attrDatas2[(int)items[i].adds[j].Type].Value +=
                                    items[i].adds[j].Value;
                            }
                            else
                            {
                                AttributeData attr = new AttributeData();
                                attr.Type = items[i].adds[j].Type;
                                attr.Value = items[i].adds[j].Value;
                                attrDatas2.Add((int)items[i].adds[j].Type, attr);
                            }
                        }
                    }
                }
            }
        }

        //渲染属性
        List<string> attrStrs = new List<string>();
        // Each delta is new minus old for one attribute type, and zero deltas are skipped; old
        // attack 10 and new attack 15 give an entry of +5.
        foreach (KeyValuePair<int, AttributeData> item in attrDatas2)
        {
            if (attrDatas1.ContainsKey(item.Key))
            {
                if (item.Value.Value - attrDatas1[item.Key].Value != 0)
                {
                    attrStrs.Add(item.Value.Name + "|" + (item.Value.Value - attrDatas1[item.Key].Value));
                }
            }
            else
            {
                if (item.Value.Value != 0)
                {
                    attrStrs.Add(item.Value.Name + "|" + item.Value.Value);
                }
            }
        }

        // Types found only in the old totals show as full losses, so a lost bonus of 8 becomes -8.
        foreach (KeyValuePair<int, AttributeData> item in attrDatas1)
        {
            if (attrDatas2.ContainsKey(item.Key) == false)
            {
                if (0 - item.Value.Value != 0)
                {
                    attrStrs.Add(item.Value.Name + "|" + (0 - item.Value.Value));
                }
            }
        }

        for (int i = 0; i < len; i++)
        {

            if (i < attrStrs.Count)
            {
                attrChangeTxts[i].SetActive(true);
                // The delta is read back by splitting the name|value string and parsing the second
                // part.
                float temp = float.Parse(attrStrs[i].Split('|')[1].ToString());
                // Gains get a plus sign and the fixed colour string on both name and value, losses
                // use HtmlText.White, and a zero delta, which the lists above never hold, clears
                // the text.
                if (temp > 0)
                {
                    attrChangeTxts[i].transform.FindChild("AttrNameTxt").GetComponent<Text>().text = HtmlText.Format(attrStrs[i].Split('|')[0] + ":", "40ff60ff") +  HtmlText.Format("+" + temp, "40ff60ff");
                }
                else if (temp < 0)
                {
                    attrChangeTxts[i].transform.FindChild("AttrNameTxt").GetComponent<Text>().text = HtmlText.Format(attrStrs[i].Split('|')[0] + ":", HtmlText.White) + HtmlText.Format(string.Empty + temp, HtmlText.White);
                }
                else
                {
                    attrChangeTxts[i].transform.FindChild("AttrNameTxt").GetComponent<Text>().text = string.Empty;
                }
            }
            else
            {
                attrChangeTxts[i].SetActive(false);
            }
        }
        // Hides the popup after two seconds; another showAttrChange within that time starts a
        // second coroutine whose own timer also hides it.
        yield return new WaitForSeconds(2);
        anmcAttrChangeContain.SetActive(false);
    }

    /// <summary>
    /// 装备渲染
    /// </summary>
    private void renderEquips()
    {
        for (int i = 0; i < equips.Count; i++)
        {
            EquipItem equip = equips[i].GetComponent<EquipItem>();
            int subType = i + 1;
            // Looks up the worn item for subType i + 1; an empty slot is drawn with itemId 0 and
            // uid 0, as in initEquip.
            ItemData data = AppGame.app.data.player.getEquipBySubType(subType);
            int itemId = 0;
            long uid = 0;
            if (data != null)
            {
                itemId = data.itemId;
                uid = data.id;
            }
           
            equip.render(itemId, 1,subType , uid);
        }
    }

    /// <summary>
    /// Redraws attributes, slots and worn gear on the existing model without recreating it or
    /// touching the buttons.
    /// </summary>
    public void refresh()
    {
        renderAttr();
        renderEquips();
        renderHeroItem();
    }

    private void clickSkillLock(GameObject go)
    {
        // The tip names the area of mission 8, the same threshold renderTransferBtn uses for the
        // skill button.
        Tip.Show("Unlock at "+RenneVo.Data.TableMission.getArea(8)+" !");
    }

    private void clickTransferLock(GameObject go)
    {
        // The tip names the area of mission 15, the same value transferLockTxt shows.
        Tip.Show("Unlock at " + RenneVo.Data.TableMission.getArea(15) + " !");
    }

    private void clickSkill(GameObject go)
    {
        AppGame.app.sound.playSoundEffct("UI/QueRen");
        Skill.Show();
    }

    private void clickTransfer(GameObject go)
    {
        AppGame.app.sound.playSoundEffct("UI/QueRen");
        Transfer.Show();
    }

  
    

    void OnDestroy()
    {
        // Removes the itemChange listener added in Start.
        AppGame.app.gameEvent.removeListner(EventManage.EventType.itemChange, itemChange);
    }
}
