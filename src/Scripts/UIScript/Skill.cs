/*
 * Runs the skill screen. Show asks the server for skill info, and the reply handler opens the
 * view, loads the reply into the shared skill data and calls render. Big tab index 0 works on the
 * four SpecialSkill slots, and any other index works on the three PassiveSkill slots. The small
 * tab picks one slot, and render then redraws the slot row, the list of skills of the matching
 * type and the red-dot markers. Equipping or removing a skill from a list item edits the slot
 * fields in AppGame.app.data.skill and re-renders, and OnDestroy is the only place that sends
 * those slot values to the server.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using RenneVo.Data;

public class Skill : MonoBehaviour {


    public GameObject backBtn;

    /// <summary>
    /// Big tab: index 0 selects the SpecialSkill slots, and every other index selects the
    /// PassiveSkill slots.
    /// </summary>
    public TabController tabBig;
    /// <summary>
    /// Red-dot markers on the two big tabs, refreshed by renderBigNew on every render.
    /// </summary>
    public GameObject activeNew;
    public GameObject passiveNew;
    public TabController tabSmall;
    /// <summary>
    /// selecBigIndex and selecSmallIndex together name the slot that equip, remove and isEquiped
    /// act on.
    /// </summary>
    public int selecBigIndex;
    public int selecSmallIndex;

    public GameObject skillItemPrefab;
    public Transform skillContent;
    /// <summary>
    /// List rows created by renderList; each render destroys them and builds them again.
    /// </summary>
    [HideInInspector]
    public List<GameObject> items;

    /// <summary>
    /// Slot widgets in slot order, so element i shows slot i of the selected big tab.
    /// </summary>
    public List<GameObject> equipSkills;

    /// <summary>
    /// Only the passive tab (selecBigIndex 1) shows this placeholder, and only when the list is
    /// empty.
    /// </summary>
    public GameObject empty;

    /// <summary>
    /// Skill type that renderList keeps: 2 after picking big tab 0, 3 after picking any other big
    /// tab with a small index of 0 to 2. Until selectBig or selectSmall assigns it, it holds the
    /// int default of 0.
    /// </summary>
    private int currentType;

    /// <summary>
    /// Makes init run once, so the tab and back-button handlers are set a single time.
    /// </summary>
    private bool inited;

    /// <summary>
    /// The view opens only after the server replies, so skillDataOut always has fresh data before
    /// it renders.
    /// </summary>
    public static void Show() {
        AppGame.app.sound.playSoundEffct("UI/QueRen");
        AppGame.app.netWork.virtualconn.SendAndProcess(CsNetwork.ProtoAuto.SkillInfoKey, new CsNetwork.Skill.InfoIn(), skillDataOut);
        Dictionary<string, object> eventValues = new Dictionary<string, object>();
        eventValues["PlayerId"] = AppGame.app.data.player.playerId;
        Facebook.Unity.FB.LogAppEvent("OpenTeam", null, eventValues);
    }

    private static void skillDataOut(string key, CsNetwork.IProtoObject data) {

        // The UI is shown first, the data is loaded next and render comes last, so render reads
        // the skill data from this reply.
        var uiObj = AppGame.app.ui.show(UIConst.UIflag.Skill);
        AppGame.app.data.skill.initData((CsNetwork.Skill.InfoOut)data);
        uiObj.GetComponent<Skill>().render();
    }

    public static void Hide() {
        AppGame.app.ui.hide(UIConst.UIflag.Skill);
    }

    void init() {
        tabBig.onSelect = selectBig;
        tabSmall.onSelect = selectSmall;
        EventTriggerListener.Get(backBtn).onClick = clickBack;
    }

    public void render(Hashtable data) {
        
    }

    /// <summary>
    /// The slot row and the list both read selecBigIndex, selecSmallIndex and currentType, so the
    /// selection handlers set these before they call render.
    /// </summary>
    public void render() {
        if(!inited) {
            inited = true;
            init();
        }

        renderEquipSkill();
        renderList();
        renderBigNew();
    }

    private void renderBigNew() {
        // A tab shows its marker if any of its small indices 0 to 3 reports a new skill.
        activeNew.SetActive(haveNewSkill(0, 0) || haveNewSkill(0, 1) || haveNewSkill(0, 2)|| haveNewSkill(0, 3));
        passiveNew.SetActive(haveNewSkill(1, 0) || haveNewSkill(1, 1) || haveNewSkill(1, 2) || haveNewSkill(1, 3));
    }

    /// <summary>
    /// Reports true when the slot for (bigIndex, smallIndex) is unlocked and empty (value 0 or
    /// below), the player has at least mission 8, and the player owns at least one skill of the
    /// slot's type. Example: bigIndex 1, smallIndex 2 maps to type 3 and the PassiveSkill3 slot; if
    /// PassiveSkill3 is 0 and one owned skill has type 3, the result is true.
    /// </summary>
    public bool haveNewSkill(int bigIndex, int smallIndex) {
        int skillType = -1;
        
        // A slot whose unlock level is above the player's level never shows a marker.
        if (TableSkillEnum.getNeedUnLockLevel(bigIndex, smallIndex) > AppGame.app.data.player.level) {
            return false;
        }

        // Maps the slot to a skill type: big 0 with small 0 gives 1, big 0 with any other small
        // gives 2, and any other big gives 3.
        if (bigIndex == 0) {
            if(smallIndex == 0) {
                skillType = 1;
            }
            else {
                skillType = 2;
            }
        }
        else {
            skillType = 3;
        }
        List<skill.Skilldata> skills = AppGame.app.data.skill.skills;
        if(skills == null || AppGame.app.data.player.mission < 8) {
            return false;
        }
        bool flag = false;
        // The first owned skill of the matching type decides the result. Skills of other types are
        // skipped, and the loop returns false when none match.
        for (int i = 0; i < skills.Count; i++) {
            int type = TableSkill.getSkillType(skills[i].skillId);
            if(type != skillType) {
                continue;
            }

            switch (type) {
                case 1:
                    flag = AppGame.app.data.skill.NormalSkill <= 0;
                    if (flag)
                        return true;
                    break;
                case 2:
                    if(smallIndex == 1) {
                        flag = AppGame.app.data.skill.SpecialSkill1 <= 0;
                    }else if(smallIndex == 2) {
                        flag = AppGame.app.data.skill.SpecialSkill2 <= 0;
                    }else if(smallIndex == 3) {
                        flag = AppGame.app.data.skill.SpecialSkill3 <= 0;
                    }
                    else {
                        flag = AppGame.app.data.skill.SpecialSkill4 <= 0;
                    }
                    if (flag)
                        return true;
                    break;
                case 3:
                    if (smallIndex == 0) {
                        flag = AppGame.app.data.skill.PassiveSkill1 <= 0;
                    } else if (smallIndex == 1) {
                        flag = AppGame.app.data.skill.PassiveSkill2 <= 0;
                    }
                    else {
                        flag = AppGame.app.data.skill.PassiveSkill3 <= 0;
                    }
                    if (flag)
                        return true;
                    break;
            }
        }
        return false;
    }

    /// <summary>
    /// When the big tab changes, the small tab resets to slot 0, so the next equip acts on the
    /// first slot of the new tab. Picking the same big tab again keeps the current slot.
    /// </summary>
    void selectBig(int currentIndex, int lastIndex) {
        if(lastIndex != currentIndex) {
            selecSmallIndex = 0;
            tabSmall.SelectIndex = 0;
        }
        selecBigIndex = currentIndex;

        // Every small index of big tab 0 maps to type 2. On the other tab, indices 0 to 2 map to
        // type 3, and index 3 or any other value leaves currentType as it was.
        if (selecBigIndex == 0) {
            switch (selecSmallIndex) {
                case 0:
                    currentType = 2;
                    break;
                case 1:
                    currentType = 2;
                    break;
                case 2:
                    currentType = 2;
                    break;
                case 3:
                    currentType = 2;
                    break;
                default:
                    break;
            }
        }
        else {
            switch (selecSmallIndex) {
                case 0:
                    currentType = 3;
                    break;
                case 1:
                    currentType = 3;
                    break;
                case 2:
                    currentType = 3;
                    break;
                case 3:
                default:
                    break;
            }
        }

        render();
    }

    /// <summary>
    /// Slot 0 can always be picked. Any other slot whose unlock level is above the player's level
    /// shows a tip, and the tab is set back to the previous selecSmallIndex without a re-render.
    /// </summary>
    void selectSmall(int currentIndex, int lastIndex) {
        if(currentIndex != 0 && TableSkillEnum.getNeedUnLockLevel(selecBigIndex, currentIndex) > AppGame.app.data.player.level) {
            Tip.Show("Not open");
            tabSmall.SelectIndex = selecSmallIndex;
            return;
        }
        selecSmallIndex = currentIndex;

        // Uses the same type mapping as selectBig, so the list keeps matching the current big tab.
        if (selecBigIndex == 0) {
            switch (selecSmallIndex) {
                case 0:
                    currentType = 2;
                    break;
                case 1:
                    currentType = 2;
                    break;
                case 2:
                    currentType = 2;
                    break;
                case 3:
                    currentType = 2;
                    break;
                default:
                    break;
            }
        }
        else {
            switch (selecSmallIndex) {
                case 0:
                    currentType = 3;
                    break;
                case 1:
                    currentType = 3;
                    break;
                case 2:
                    currentType = 3;
                    break;
                case 3:
                default:
                    break;
            }
        }

        render();
    }

    /// <summary>
    /// Collects the slot values of the current big tab, four special or three passive, in slot
    /// order, so index i lines up with equipSkills[i].
    /// </summary>
    void renderEquipSkill() {
        List<int> datas = new List<int>();
        if(selecBigIndex == 0) {
            datas.Add(AppGame.app.data.skill.SpecialSkill1);
            datas.Add(AppGame.app.data.skill.SpecialSkill2);
            datas.Add(AppGame.app.data.skill.SpecialSkill3);
            datas.Add(AppGame.app.data.skill.SpecialSkill4);
        }
        else {
            datas.Add(AppGame.app.data.skill.PassiveSkill1);
            datas.Add(AppGame.app.data.skill.PassiveSkill2);
            datas.Add(AppGame.app.data.skill.PassiveSkill3);
        }

        // Each slot widget needs children named Icon, Lock, kong, New and SkillTypeTxt, and Lock
        // needs a child named text. FindChild or GetComponent would fail on a missing one.
        for(int i = 0; i < equipSkills.Count; i++) {
            Image icon = equipSkills[i].transform.FindChild("Icon").GetComponent<Image>();
            Transform lockTran = equipSkills[i].transform.FindChild("Lock");
            Transform kongTran = equipSkills[i].transform.FindChild("kong");
            Transform newTran = equipSkills[i].transform.FindChild("New");
            Text typeTxt = equipSkills[i].transform.FindChild("SkillTypeTxt").GetComponent<Text>();
            Text needLvTxt = lockTran.FindChild("text").GetComponent<Text>();
            bool have = false;
            if (i < datas.Count) {
                // A value above 0 is a skill id, and the icon sprite comes from Resources at
                // UI/Skill/SkillIcon/ followed by the skill's sign.
                if(datas[i] > 0) {
                    int skillId = datas[i];
                    string imgPath = "UI/Skill/SkillIcon/" + TableSkill.getSign(skillId);
                    Sprite sprite = (Sprite)Resources.Load(imgPath, typeof(Sprite));
                    icon.sprite = sprite;
                    icon.gameObject.SetActive(true);
                    kongTran.gameObject.SetActive(false);
                    have = true;
                }
                else {
                    icon.gameObject.SetActive(false);
                    kongTran.gameObject.SetActive(true);
                    have = false;
                }
            }
            else {
                icon.gameObject.SetActive(false);
                kongTran.gameObject.SetActive(false);
                lockTran.gameObject.SetActive(true);
            }

            typeTxt.text = TableSkillEnum.getLabelName(selecBigIndex, i);
            needLvTxt.text = TableSkillEnum.getNeedUnLockLevel(selecBigIndex, i) + "";
            // Lock and kong end up decided here for every widget: Lock shows when the unlock level
            // is above the player's level, and kong shows when the slot is unlocked and empty.
            // This overrides what the branches above set for these two.
            bool locked = TableSkillEnum.getNeedUnLockLevel(selecBigIndex, i) > AppGame.app.data.player.level;
            lockTran.gameObject.SetActive(locked);
            kongTran.gameObject.SetActive(!locked && !have);

            newTran.gameObject.SetActive(haveNewSkill(selecBigIndex, i));
        }
    }

    /// <summary>
    /// The old rows are destroyed first so rows don't pile up under skillContent between renders.
    /// </summary>
    void renderList() {
        if (items != null) {
            for (int i = 0; i < items.Count; i++) {
                DestroyImmediate(items[i]);
            }
        }
        items = new List<GameObject>();
        List<int> skillIds = TableJobSkill.getSkillList(AppGame.app.data.player.job);
        List<skill.Skilldata> datas = new List<skill.Skilldata>();
        // Owned skills of currentType come first. They are marked have, with needLevel 1, and
        // isBeEquiped is true when the skill sits in the selected slot.
        for(int i = 0; i < AppGame.app.data.skill.skills.Count; i++) {
            int type = TableSkill.getSkillType(AppGame.app.data.skill.skills[i].skillId);
            if (type != currentType) {
                continue;
            }
            skill.Skilldata skilldata = new skill.Skilldata();
            skilldata.id = AppGame.app.data.skill.skills[i].id;
            skilldata.level = AppGame.app.data.skill.skills[i].level;
            skilldata.have = true;
            skilldata.skillId = AppGame.app.data.skill.skills[i].skillId;
            skilldata.isBeEquiped = isEquiped(skilldata.skillId);
            skilldata.needLevel = 1;
            skilldata.isEquiped = AppGame.app.data.skill.skills[i].isEquiped;
            datas.Add(skilldata);
        }

        // Job skills of currentType that the player doesn't own are added next, with have false,
        // level 1, id set to the skill id and needLevel taken from the job table.
        for(int i = 0; i < skillIds.Count; i++) {
            int skillId = TableJobSkill.getSkillId(skillIds[i]);
            int needLevel = TableJobSkill.getNeedLevel(skillIds[i]);
            int type = TableSkill.getSkillType(skillId);
            if (type != currentType) {
                continue;
            }
            bool have = false;
            for (int j = 0; j < AppGame.app.data.skill.skills.Count; j++) {
                if (skillId == AppGame.app.data.skill.skills[j].skillId) {
                    have = true;
                }
            }
            if (!have) {
                skill.Skilldata skilldata = new skill.Skilldata();
                skilldata.id = skillId;
                skilldata.level = 1;
                skilldata.have = have;
                skilldata.skillId = skillId;
                skilldata.isEquiped = false;
                skilldata.isBeEquiped = isEquiped(skilldata.skillId);
                skilldata.needLevel = needLevel;
                datas.Add(skilldata);
            }
        }

        // Sort order is owned first, then the one in the selected slot, then isEquiped false
        // before true, then lower needLevel. Example: owned A in this slot, owned B equipped
        // elsewhere, owned C free, unowned D at level 10 and unowned E at level 5 give A, C, B, E,
        // D.
        datas = datas.OrderByDescending(item => item.have).ThenByDescending(item => item.isBeEquiped).ThenBy(item => item.isEquiped).ThenBy(item => item.needLevel).ToList();

        for (int i = 0; i < datas.Count;i++ ) {
            GameObject go = Instantiate(skillItemPrefab, skillContent) as GameObject;
            SkillItem script = go.GetComponent<SkillItem>();
            script.render(datas[i]);
            // Each row reports back through onEquip and onDischarge, which change the slot data
            // and re-render this view.
            script.onEquip = onEquip;
            script.onDischarge = onDischarge;
            items.Add(go);
        }

        if(selecBigIndex == 1) {
            empty.SetActive(items.Count <= 0);
        }
        else {
            empty.SetActive(false);
        }

        // Runs after the rows exist, because the guide step points at the first row's change
        // button.
        delayCheckGuide();
    }

    /// <summary>
    /// While the skill guide runs, the first row's change button goes to step 3. With no rows,
    /// nothing happens.
    /// </summary>
    private void delayCheckGuide() {
        if(SkillGuide.isGuiding) {
            for(int i = 0; i < items.Count; i++) {
                if (i == 0) {
                    SkillGuide.nextStep3(items[i].GetComponent<SkillItem>().changeBtn.gameObject);
                    break;
                }
            }
        }
    }

    public void onEquip(skill.Skilldata skill) {
        // Equipping during the guide ends it and sends the player-progress key once. Skills
        // equipped after that don't send it.
        if (SkillGuide.isGuiding) {
            SkillGuide.stopGuide();

            CsNetwork.Player.SetProcessIn processIn = new CsNetwork.Player.SetProcessIn();
            processIn.Key = 1<< 23;
            AppGame.app.netWork.virtualconn.Send(CsNetwork.ProtoAuto.PlayerSetProcessKey, processIn);
        }
        Tip.Show("Skill switch success!");
        // Puts the chosen skill into the selected slot. If another slot of the same tab already
        // holds it, that slot gets the selected slot's old value, so the two values swap. Example:
        // Special1 is 101 and Special2 is 205; equipping 205 in slot 0 leaves Special1 205 and
        // Special2 101.
        if (selecBigIndex == 0) {
            switch (selecSmallIndex) {
                case 0:
                    if (AppGame.app.data.skill.SpecialSkill2 == skill.skillId) {
                        AppGame.app.data.skill.SpecialSkill2 = AppGame.app.data.skill.SpecialSkill1;
                    }
                    if (AppGame.app.data.skill.SpecialSkill3 == skill.skillId) {
                        AppGame.app.data.skill.SpecialSkill3 = AppGame.app.data.skill.SpecialSkill1;
                    }
                    if (AppGame.app.data.skill.SpecialSkill4 == skill.skillId) {
                        AppGame.app.data.skill.SpecialSkill4 = AppGame.app.data.skill.SpecialSkill1;
                    }
                    // Slot fields take a short, so a skill id is cast before it is stored.
                    AppGame.app.data.skill.SpecialSkill1 = (short)skill.skillId;
                    break;
                case 1:
                    if (AppGame.app.data.skill.SpecialSkill1 == skill.skillId) {
                        AppGame.app.data.skill.SpecialSkill1 = AppGame.app.data.skill.SpecialSkill2;
                    }
                    if (AppGame.app.data.skill.SpecialSkill3 == skill.skillId) {
                        AppGame.app.data.skill.SpecialSkill3 = AppGame.app.data.skill.SpecialSkill2;
                    }
                    if (AppGame.app.data.skill.SpecialSkill4 == skill.skillId) {
                        AppGame.app.data.skill.SpecialSkill4 = AppGame.app.data.skill.SpecialSkill2;
                    }
                    AppGame.app.data.skill.SpecialSkill2 = (short)skill.skillId;
                    break;
                case 2:
                    if (AppGame.app.data.skill.SpecialSkill1 == skill.skillId) {
                        AppGame.app.data.skill.SpecialSkill1 = AppGame.app.data.skill.SpecialSkill3;
                    }
                    if (AppGame.app.data.skill.SpecialSkill2 == skill.skillId) {
                        AppGame.app.data.skill.SpecialSkill2 = AppGame.app.data.skill.SpecialSkill3;
                    }
                    if (AppGame.app.data.skill.SpecialSkill4 == skill.skillId) {
                        AppGame.app.data.skill.SpecialSkill4 = AppGame.app.data.skill.SpecialSkill3;
                    }
                    AppGame.app.data.skill.SpecialSkill3 = (short)skill.skillId;
                    break;
                case 3:
                    if (AppGame.app.data.skill.SpecialSkill1 == skill.skillId) {
                        AppGame.app.data.skill.SpecialSkill1 = AppGame.app.data.skill.SpecialSkill4;
                    }
                    if (AppGame.app.data.skill.SpecialSkill2 == skill.skillId) {
                        AppGame.app.data.skill.SpecialSkill2 = AppGame.app.data.skill.SpecialSkill4;
                    }
                    if (AppGame.app.data.skill.SpecialSkill3 == skill.skillId) {
                        AppGame.app.data.skill.SpecialSkill3 = AppGame.app.data.skill.SpecialSkill4;
                    }
                    AppGame.app.data.skill.SpecialSkill4 = (short)skill.skillId;
                    break;
                default:
                    break;
            }
        }
        else {
            switch (selecSmallIndex) {
                case 0:
                    if (AppGame.app.data.skill.PassiveSkill2 == skill.skillId) {
                        AppGame.app.data.skill.PassiveSkill2 = AppGame.app.data.skill.PassiveSkill1;
                    }
                    if (AppGame.app.data.skill.PassiveSkill3 == skill.skillId) {
                        AppGame.app.data.skill.PassiveSkill3 = AppGame.app.data.skill.PassiveSkill1;
                    }
                    AppGame.app.data.skill.PassiveSkill1 = (short)skill.skillId;
                    break;
                case 1:
                    if (AppGame.app.data.skill.PassiveSkill1 == skill.skillId) {
                        AppGame.app.data.skill.PassiveSkill1 = AppGame.app.data.skill.PassiveSkill2;
                    }
                    if (AppGame.app.data.skill.PassiveSkill3 == skill.skillId) {
                        AppGame.app.data.skill.PassiveSkill3 = AppGame.app.data.skill.PassiveSkill2;
                    }
                    AppGame.app.data.skill.PassiveSkill2 = (short)skill.skillId;
                    break;
                case 2:
                    if (AppGame.app.data.skill.PassiveSkill1 == skill.skillId) {
                        AppGame.app.data.skill.PassiveSkill1 = AppGame.app.data.skill.PassiveSkill3;
                    }
                    if (AppGame.app.data.skill.PassiveSkill2 == skill.skillId) {
                        AppGame.app.data.skill.PassiveSkill2 = AppGame.app.data.skill.PassiveSkill3;
                    }
                    AppGame.app.data.skill.PassiveSkill3 = (short)skill.skillId;
                    break;
                case 3:
                    break;
                default:
                    break;
            }
            // The ChangeSkill analytics event is logged only for the passive tab, with the small
            // index as SkillIndex.
            Dictionary<string, object> eventValues = new Dictionary<string, object>();
            eventValues["PlayerId"] = AppGame.app.data.player.playerId;
            eventValues["SkillIndex"] = selecSmallIndex;
            Facebook.Unity.FB.LogAppEvent("ChangeSkill", null, eventValues);
        }

        // The owned skill's equipped flag is set before render, so the list sort sees it.
        AppGame.app.data.skill.setIsEquiped(skill.skillId, true);

        render();
    }

    /// <summary>
    /// Clears the selected slot to 0, the value that renderEquipSkill and haveNewSkill treat as
    /// empty. Passive index 3 has no slot and changes nothing, but the skill is still flagged
    /// unequipped.
    /// </summary>
    private void onDischarge(skill.Skilldata skill) {
        Tip.Show("Skills removed successfully!");
        if (selecBigIndex == 0) {
            switch (selecSmallIndex) {
                case 0:
                    AppGame.app.data.skill.SpecialSkill1 = 0;
                    break;
                case 1:
                    AppGame.app.data.skill.SpecialSkill2 = 0;
                    break;
                case 2:
                    AppGame.app.data.skill.SpecialSkill3 = 0;
                    break;
                case 3:
                    AppGame.app.data.skill.SpecialSkill4 = 0;
                    break;
                default:
                    break;
            }
        }
        else {
            switch (selecSmallIndex) {
                case 0:
                    AppGame.app.data.skill.PassiveSkill1 = 0;
                    break;
                case 1:
                    AppGame.app.data.skill.PassiveSkill2 = 0;
                    break;
                case 2:
                    AppGame.app.data.skill.PassiveSkill3 = 0;
                    break;
                case 3:
                    break;
                default:
                    break;
            }
        }
        AppGame.app.data.skill.setIsEquiped(skill.skillId, false);
        render();
    }

    private void equipOut(string key, CsNetwork.IProtoObject data) {
        
    }

    /// <summary>
    /// Tells whether skillId is the value in the slot picked by the current big and small tab.
    /// Passive index 3, or any index outside the cases, gives false.
    /// </summary>
    private bool isEquiped(int skillId) {
        if (selecBigIndex == 0) {
            switch (selecSmallIndex) {
                case 0:
                    return skillId == AppGame.app.data.skill.SpecialSkill1;
                case 1:
                    return skillId == AppGame.app.data.skill.SpecialSkill2;
                case 2:
                    return skillId == AppGame.app.data.skill.SpecialSkill3;
                case 3:
                    return skillId == AppGame.app.data.skill.SpecialSkill4;
                default:
                    break;
            }
        }
        else {
            switch (selecSmallIndex) {
                case 0:
                    return skillId == AppGame.app.data.skill.PassiveSkill1;
                case 1:
                    return skillId == AppGame.app.data.skill.PassiveSkill2;
                case 2:
                    return skillId == AppGame.app.data.skill.PassiveSkill3;
                case 3:
                    return false;
                default:
                    break;
            }
        }

        return false;
    }

    /// <summary>
    /// Plays the cancel sound and then runs hide.
    /// </summary>
    void clickBack(GameObject go) {
        AppGame.app.sound.playSoundEffct("UI/QuXiao");
        hide();
    }

    /// <summary>
    /// Sends the normal slot and all seven tab slots in one SkillUse request, so slot changes made
    /// in this view reach the server only when the component is destroyed. The reply goes to
    /// equipOut, which ignores it.
    /// </summary>
    void OnDestroy() {
        CsNetwork.Skill.UseIn skillUseIn = new CsNetwork.Skill.UseIn();
        skillUseIn.NormalSkill = AppGame.app.data.skill.NormalSkill;
        skillUseIn.SpecialSkill1 = AppGame.app.data.skill.SpecialSkill1;
        skillUseIn.SpecialSkill2 = AppGame.app.data.skill.SpecialSkill2;
        skillUseIn.SpecialSkill3 = AppGame.app.data.skill.SpecialSkill3;
        skillUseIn.SpecialSkill4 = AppGame.app.data.skill.SpecialSkill4;
        skillUseIn.PassiveSkill1 = AppGame.app.data.skill.PassiveSkill1;
        skillUseIn.PassiveSkill2 = AppGame.app.data.skill.PassiveSkill2;
        skillUseIn.PassiveSkill3 = AppGame.app.data.skill.PassiveSkill3;
        Debug.Log("CsNetwork.Skill.UseIn ");
        AppGame.app.netWork.virtualconn.SendAndProcess(CsNetwork.ProtoAuto.SkillUseKey, skillUseIn, equipOut);//修改技能

        // New-skill flags are cleared after the slots are sent, and the toolbar then redraws its
        // new-equip marker from the cleared data.
        AppGame.app.data.skill.clearNewSkill();
        Main.instance.toolbar.renderNewEquip();
    }

    /// <summary>
    /// Shows the top bar and the role view.
    /// </summary>
    public void hide() {
        TopBar.Show();
        Role.Show();
    }
}
