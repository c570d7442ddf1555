/*
 * Shows the level-up popup. Static Show opens it once at a time, hides the battlefield UI and
 * calls render, which sets the level digit sprites and builds entries for new skills and stat
 * gains. The renderItem coroutine adds those entries one by one and then calls Hide. When the
 * popup object is destroyed, OnDestroy starts guide steps chosen from EquipGuide.needGuiding and
 * the mission ids given to Show.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using RenneVo.Data;
public class LevelUp : MonoBehaviour
{
    /// <summary>
    /// Cleared each time Show actually opens the popup.
    /// </summary>
    public static bool needShow;
    public GameObject attrPrefab;
    public Transform attrContent;
    private int lastMissionId;
    private int currentMissionId;
    public List<Image> nums;
    /// <summary>
    /// A second Show before Hide is ignored, along with its mission ids.
    /// </summary>
    static bool isShowing = false;

    static public void Show(int lastMissionId = 0, int currentMissionId = 0)
    {
        if (isShowing)
        {
            return;
        }
        isShowing = true;
        needShow = false;
        GameObject go = AppGame.app.ui.show(UIConst.UIflag.LevelUp);
        go.GetComponent<LevelUp>().render(lastMissionId, currentMissionId);
        // The battlefield UI stays hidden while the popup is up; Hide shows it again, and both
        // refresh the challenge-boss button.
        BattleField.instance.ui.SetActive(false);
        Main.instance.toolbar.renderChallengeBoss();        
        AppGame.app.sound.playSoundEffct("UI/level_up");
    }
    static public void Hide()
    {
        AppGame.app.ui.hide(UIConst.UIflag.LevelUp);
        BattleField.instance.ui.SetActive(true);
        Main.instance.toolbar.renderChallengeBoss();        
        isShowing = false;
    }

    private void render(int lastMissionId, int currentMissionId)
    {
        this.lastMissionId = lastMissionId;
        this.currentMissionId = currentMissionId;
        int level = AppGame.app.data.player.level;
        int job = AppGame.app.data.player.job;

        // Each digit of the level picks the sprite NumIcon/<digit>; level 12 fills nums[0] with 1
        // and nums[1] with 2 and hides the rest, and digits beyond nums.Count are not shown.
        string levelStr = level.ToString();
        for (int i = 0; i < nums.Count; i++)
        {
            if (i < levelStr.Length)
            {
                string name = "UI/LevelUp/NumIcon/" + levelStr.Substring(i, 1);
                Sprite src = (Sprite)Resources.Load(name, typeof(Sprite));
                nums[i].sprite = src;
                nums[i].gameObject.SetActive(true);
            }
            else
            {
                nums[i].gameObject.SetActive(false);
            }
        }

        List<LevelupItemdata> attrs = new List<LevelupItemdata>();


        // New skills come first in the list as type 1 entries; stat entries keep the default type
        // 0.
        for (int i = 0; i < AppGame.app.data.skill.skills.Count; i++)
        {
            if (AppGame.app.data.skill.skills[i].isNew)
            {
                LevelupItemdata data = new LevelupItemdata();
                data.type = 1;
                data.skillId = AppGame.app.data.skill.skills[i].skillId;
                attrs.Add(data);
            }
        }


        // Each stat compares the table value at level−1 with the value at level, and only a
        // positive gain adds an entry. Health 120 to 150 shows " 120" in white and "+30" in green.
        int currentHealth = TableJobAddData.getHealth(job, level-1);
        int nextHealth = TableJobAddData.getHealth(job, level);
        if (nextHealth - currentHealth > 0)
        {
            LevelupItemdata data1 = new LevelupItemdata();
            data1.attrName = "Health";
            data1.currentAttr = "<color=#FFFFFFFF> " + currentHealth + "</color>";
            data1.nextAttr = HtmlText.Format(nextHealth - currentHealth > 0 ? "+" + (nextHealth - currentHealth) : string.Empty, (nextHealth - currentHealth) > 0 ? "42FF61FF" : "FF2500FF");
            attrs.Add(data1);
        }

        int currentAttack = TableJobAddData.getAttack(job, level-1);
        int nextAttack = TableJobAddData.getAttack(job, level);
        if (nextAttack - currentAttack > 0)
        {
            LevelupItemdata data2 = new LevelupItemdata();
            data2.attrName = "Attack";
            data2.currentAttr = "<color=#FFFFFFFF> " + currentAttack + "</color>";
            data2.nextAttr = HtmlText.Format(nextAttack - currentAttack > 0 ? "+" + (nextAttack - currentAttack) : string.Empty, (nextAttack - currentAttack) > 0 ? "42FF61FF" : "FF2500FF");
            attrs.Add(data2);
        }

        int currentDefend = TableJobAddData.getDefend(job, level - 1);
        int nextDefend = TableJobAddData.getDefend(job, level);
        if (nextDefend - currentDefend > 0)
        {
            LevelupItemdata data3 = new LevelupItemdata();
            data3.attrName = "Defend";
            data3.currentAttr = "<color=#FFFFFFFF> " + currentDefend + "</color>";
            data3.nextAttr = HtmlText.Format(nextDefend - currentDefend > 0 ? "+" + (nextDefend - currentDefend) : string.Empty, (nextDefend - currentDefend) > 0 ? "42FF61FF" : "FF2500FF");
            attrs.Add(data3);
        }

        // Speed is formatted to two decimals, so 1.5 to 1.75 shows "1.50" and "+0.25".
        float currentSpeed = TableJobAddData.getSpeed(job, level - 1);
        float nextSpeed = TableJobAddData.getSpeed(job, level);
        if (nextSpeed - currentSpeed > 0)
        {
            LevelupItemdata data4 = new LevelupItemdata();
            data4.attrName = "Speed";
            data4.currentAttr = "<color=#FFFFFFFF> " + currentSpeed.ToString("f2") + "</color>";
            data4.nextAttr = HtmlText.Format(nextSpeed - currentSpeed > 0 ? "+" + (nextSpeed - currentSpeed).ToString("f2") : string.Empty, (nextSpeed - currentSpeed) > 0 ? "42FF61FF" : "FF2500FF");
            attrs.Add(data4);
        }

        StartCoroutine(renderItem(attrs));
    }

    private IEnumerator renderItem(List<LevelupItemdata> attrs)
    {
        // One second before the first entry, 0.35 s between entries and 2 s after the last before
        // Hide; three entries take about 4 s.
        yield return new WaitForSeconds(1f);
        int count = attrs.Count;
        for (int i = 0; i < count; i++)
        {
            GameObject go = GameObject.Instantiate(attrPrefab, attrContent);
            go.GetComponent<LevelUpItem>().render(attrs[i]);
            AppGame.app.sound.playSoundEffct("UI/attr_up");
            yield return new WaitForSeconds(0.35f);
        }
        yield return new WaitForSeconds(2f);
        LevelUp.Hide();
    }



    /// <summary>
    /// Row data for LevelUpItem: type 0 uses the three attribute strings, any other type uses
    /// skillId.
    /// </summary>
    public class LevelupItemdata
    {
        public int type;
        public string attrName = string.Empty;
        public string currentAttr = string.Empty;
        public string nextAttr = string.Empty;
        public int skillId;
    }
    void OnDestroy()
    {
        // Guide steps run whenever this popup object is destroyed.
        levelUpHideHandle();
        
    }
    void levelUpHideHandle()
    {
        // The equip guide runs first and clears its own flag, so it fires only once.
        if (EquipGuide.needGuiding)
        {
            Main.instance.toolbar.mainTab.SelectIndex = 2;
            EquipGuide.nextStep1(Main.instance.toolbar.mainTab.tabs[3]);
            EquipGuide.needGuiding = false;
        }

        // Mission guides run only if the mission ids given to Show differ, which the 0, 0 defaults
        // never do; mission 5 starts the team guide and mission 8 the skill guide.
        if (lastMissionId != currentMissionId)
        {
            if (AppGame.app.data.player.mission == 5 && Main.instance != null)
            {
                Main.instance.toolbar.mainTab.SelectIndex = 2;
                TeamGuide.nextStep1(Main.instance.toolbar.teamBtn.gameObject);
            }
            if (AppGame.app.data.player.mission == 8)
            {
                Main.instance.toolbar.mainTab.SelectIndex = 2;
                SkillGuide.nextStep1(Main.instance.toolbar.mainTab.tabs[3]);
            }
        }
    }
}
