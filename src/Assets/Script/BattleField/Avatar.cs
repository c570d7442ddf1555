/*
 * Drives one battle unit as a timed state machine. StartBattle resets stats and loads the common
 * attack and up to four rotating skills into the skills array. Loop is then called with an
 * elapsed-time step. Each call counts down the cooldown and buff timers, then either fires the
 * ready skill once power covers its cost, or searches for a target, approaches it, waits out the
 * cooldown and plays the common attack. When an attack animation ends, RefectSkill rolls hit,
 * block and crit for every target. It then launches a Bullet or applies damage at once through
 * Hurt, followed by buffs and stacked stunt effects. The buffs list is the shared state: shields,
 * stat changes, stuns and periodic effects are read back through the computed properties. Awake
 * must run before StartBattle, since it creates that list and the skills array.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using RenneVo.Data;

/// <summary>
/// 角色
/// </summary>
public class Avatar : MonoBehaviour
{
    /// <summary>
    /// Flow: wait moves to near or refect once a target is found. Near moves to refect when in
    /// range. Refect moves to refecting when the cooldown ends. Refecting returns to refect after
    /// the last attack step. Dead returns to wait only through Relive, and Break forces wait.
    /// </summary>
    public enum Status
    {
        wait,  // 等待
        near,  // 靠近
        refect, // 反击准备
        refecting, // 正在reflect
        dead,	// 死亡
    }
	/// <summary>
	/// Holds the unit's own animator, captured in StartBattle, so beChange() can put it back after
	/// a ChangePig buff has redirected anim to the pig model.
	/// </summary>
	private Animator avatarAnim;
	/// <summary>
	/// Renderers of the unit's own meshes. They are disabled while the pig model is shown and
	/// enabled again when that buff ends.
	/// </summary>
	private SkinnedMeshRenderer[] smrs;

    /// <summary>
    /// 动画
    /// </summary>
    public Animator anim;

    /// <summary>
    /// 伤害生成点
    /// </summary>
    public Vector3 bulletPoint;
    /// <summary>
    /// Fallback bullet prefab. RefectHurt uses it when the skill target gives no bullet and its
    /// bullet name is not the literal "null".
    /// </summary>
    public GameObject bulletEffect;
    /// <summary>
    /// 被击点
    /// </summary>
    public Vector3 hurtPoint;
    /// <summary>
    /// Fallback receive effect, taken from the attacker in RefectHurt when the skill target has no
    /// receive effect of its own.
    /// </summary>
    public GameObject hurtEffect;
    /// <summary>
    /// 血UI
	/// </summary>
	[HideInInspector]
    public HealthUI healthUI;
    /// <summary>
    /// 气泡UI
    /// </summary>
    public Vector3 healthPoint;

    /// <summary>
    /// 角色状态
    /// </summary>
	[HideInInspector]
	public Status status;
    /// <summary>
    /// 驻扎状态
    /// </summary>
    public BattleField.StandStaus standy;
    /// <summary>
    /// When this is Far, the approach in the near state moves only along z and keeps the current x
    /// and y.
    /// </summary>
    public BattleField.FindStatus find;
    /// <summary>
    /// 攻击距离
    /// </summary>
    public float attackDis;
    /// <summary>
    /// 活动范围
    /// </summary>
    public float standySize;
    /// <summary>
    /// 允许复活
    /// </summary>
    public bool allowRelive;
    /// <summary>
    /// 等待复活时间
    /// </summary>
    public float waitReliveTime;
    /// <summary>
    /// Countdown in the dead state. Dead() sets it from waitReliveTime, and Relive runs when it
    /// reaches zero, if allowRelive is set.
    /// </summary>
    private float reliveTime;
    /// <summary>
    /// Time left in the current attack animation. The refecting state counts it down and resolves
    /// the hit through RefectSkill when it is no longer positive.
    /// </summary>
    private float attackActionTime;

    /// <summary>
    /// 攻击动作时间
    /// </summary>
    public float waitAttackActionTime;
    /// <summary>
    /// 使用技能1动作时间
    /// </summary>
    public float waitSkillActionTime;
    /// <summary>
    /// 使用技能2动作时间
    /// </summary>
    public float waitSkill2ActionTime;
    /// <summary>
    /// 使用技能3动作时间
    /// </summary>
    public float waitSkill3ActionTime;
    /// <summary>
    /// 掉落时间
    /// </summary>
    public float waitDropTime;

    /// <summary>
    /// An empty string plays nothing. dropAudio plays waitDropTime seconds after death.
    /// </summary>
    public string deadAudio;
	public string dropAudio;
	/// <summary>
	/// One clip is picked at random for each attack step resolved. An empty array plays no sound.
	/// </summary>
	public string[] attackAudios;
    /// <summary>
    /// 角色无心信息
    /// </summary>
    [HideInInspector]
    public long pid;
    /// <summary>
    /// 是否为主角色
    /// </summary>
    public bool isHero;
	[HideInInspector]
	public bool isBoss;
    /// <summary>
    /// 角色ID（职业ID）
    /// </summary>
	[HideInInspector]
	public int roleId;
    /// <summary>
    /// 角色 昵称
    /// </summary>
	[HideInInspector]
	public string nick;
    /// <summary>
    /// 性别 职业
    /// </summary>
	public TableJob.Job theJob;

    /// <summary>
    /// 当前生命
    /// </summary>
	[HideInInspector]
	public int health;
    /// <summary>
    /// 最大生命
    /// </summary>
	public int maxHealth;
    /// <summary>
    /// 当前能量
    /// </summary>
	[HideInInspector]
	public int power;
    /// <summary>
    /// 当前被灼烧
    /// </summary>
	[HideInInspector]
	public int wound;
    /// <summary>
    /// 当前被诅咒
    /// </summary>
    [HideInInspector]
    public int bane;
    /// <summary>
    /// 当前被烙印
    /// </summary>
    [HideInInspector]
    public int sigil;

    /// <summary>
    /// 攻击
    /// </summary>
    public int attack;
    /// <summary>
    /// 防御
    /// </summary>
    public int defend;
    /// <summary>
    /// 伤害系数
    /// </summary>
    public float defendRate;
    /// <summary>
    /// 初命
    /// </summary>
    public float initHit;
    /// <summary>
    /// 初暴
    /// </summary>
    public float initCrit;
    /// <summary>
    /// 初闪
    /// </summary>
    public float initDodge;
    /// <summary>
    /// 命中等级
    /// </summary>
    public int hitLevel;
    /// <summary>
    /// 躲闪等级
    /// </summary>
    public int dodgeLevel;
    /// <summary>
    /// 暴击等级
    /// </summary>
    public int critLevel;
    /// <summary>
    /// 格挡等级
    /// </summary>
    public int blockLevel;
    /// <summary>
    /// 命中系数
    /// </summary>
    public int hitRatio;
    /// <summary>
    /// 躲闪系数
    /// </summary>
    public int dodgeRatio;
    /// <summary>
    /// 暴击系数
    /// </summary>
    public int critRatio;
    /// <summary>
    /// 格挡系数
    /// </summary>
    public int blockRatio;

    /// <summary>
    /// 普通攻击技能
    /// </summary>
	public SkillConfig commonSkill;
    /// <summary>
    /// 即将被使用技能
    /// </summary>
    private SkillConfig readySkill;
    /// <summary>
    /// 被锁定的技能
    /// </summary>
    private SkillConfig lockSkill;
    /// <summary>
    /// 技能1
    /// </summary>
    public SkillConfig skill1;
    /// <summary>
    /// 技能2
    /// </summary>
    public SkillConfig skill2;
    /// <summary>
    /// 技能3
    /// </summary>
    public SkillConfig skill3;
    /// <summary>
    /// Fourth rotating skill, stored in slot 4 of skills. It takes part in readySkill rotation like
    /// skills 1 to 3.
    /// </summary>
    public SkillConfig skill4;
    /// <summary>
    /// Slot 0 holds the common attack and slots 1 to 4 hold skills 1 to 4. StartBattle sets a slot
    /// to null when its id is not positive.
    /// </summary>
    private SkillConfig[] skills;

    /// <summary>
    /// 攻击准备时间
    /// </summary>
	public float waitAttackTime;
    /// <summary>
    /// Shared cooldown, reduced on every Loop call. After a full skill sequence it is set to
    /// realAttackTime. Both the charged skill and the common attack wait until it is zero or below.
    /// </summary>
    private float attackTime;

    /// <summary>
    /// 普攻配置ID
    /// </summary>
	[HideInInspector]
	public int commonSkillId;
    /// <summary>
    /// 技能配置ID1
    /// </summary>
	[HideInInspector]
	public int skillId1;
    /// <summary>
    /// 技能配置ID2
    /// </summary>
	[HideInInspector]
	public int skillId2;
    /// <summary>
    /// 技能配置ID3
    /// </summary>
	[HideInInspector]
	public int skillId3;
    /// <summary>
    /// 技能配置ID4
    /// </summary>
	[HideInInspector]
	public int skillId4;

    /// <summary>
    /// 加攻响应数据
    /// </summary>
    [HideInInspector]
    public List<BuffData> buffs;

    /// <summary>
    /// 需求查找新目标
    /// </summary>
    private bool demandSearch;

	/// <summary>
	/// Creates five SkillConfig components ahead of time, so StartBattle only has to load data into
	/// them.
	/// </summary>
	private void Awake()
	{
        skills = new SkillConfig[5];
        for (int i = 0; i < 5; i++)
        {
            skills[i] = this.gameObject.AddComponent<SkillConfig>();
        }
        // Must exist before StartBattle, whose first step is ClearBuff.
        buffs = new List<BuffData>();
    }

    /// <summary>
    /// STM 实时战斗生成数据
    /// </summary>
    /// <param name="isAtk"></param>
    public virtual void StartBattle(bool isAtk)
    {
        // Ends any buffs left over from an earlier battle and destroys their effects before stats
        // are reset.
        ClearBuff();
        demandSearch = false;
        status = Status.wait;
        attackTime = 0;
        power = 0;
        wound = 0;
        bane = 0;
        // Health starts full, power, wound and bane start at zero, and the cooldown starts at
        // zero, so the first attack is not delayed.
        health = maxHealth;

        // Saves the original animator before any ChangePig buff can replace anim.
        avatarAnim = anim;
        smrs = GetComponentsInChildren<SkinnedMeshRenderer>();
        // Attacking-side units face 0 degrees about Y and defending-side units face 180 degrees.
        transform.localEulerAngles = new Vector3(0, isAtk ? 0 : 180, 0);

		//普通攻击
		if (commonSkillId > 0) {
			// A slot may be null after an earlier battle had no skill there, so the component is
			// created again before loading.
			if(skills[0] == null)
			{
				skills[0] = this.gameObject.AddComponent<SkillConfig>();
			}
			// ToDataById loads the configuration, and Clear is called before the skill is used.
			// Loop repeats Clear before every cast.
			skills[0].ToDataById(commonSkillId);
			commonSkill = skills[0];
            commonSkill.Clear();
        } else {
            // With no common skill id, slot 0 is set to null.
            skills[0] = null;
        }
		//技能1
		if (skillId1 > 0) {
			if (skills [1] == null) {
				skills [1] = this.gameObject.AddComponent<SkillConfig> ();
			}
			skills[1].ToDataById(skillId1);
			skill1 = skills [1];
			skill1.Clear ();
		} else {
            skills[1] = null;
        }
        //技能2
        if (skillId2 > 0) {
			if (skills [2] == null) {
				skills [2] = this.gameObject.AddComponent<SkillConfig> ();
			}
			skills[2].ToDataById(skillId2);
			skill2 = skills [2];
			skill2.Clear ();
		} else {
            skills[2] = null;
        }
        //技能3
        if (skillId3 > 0) {
			if (skills [3] == null) {
				skills [3] = this.gameObject.AddComponent<SkillConfig> ();
			}
			skills[3].ToDataById(skillId3);
			skill3 = skills[3];
			skill3.Clear ();
		} else {
            skills[3] = null;
        }
		//技能4
		if (skillId4 > 0) {
			if (skills [4] == null) {
				skills [4] = this.gameObject.AddComponent<SkillConfig> ();
			}
			skills[4].ToDataById(skillId4);
			skill4 = skills [4];
			skill4.Clear ();
		} else {
            skills[4] = null;
        }
        // The first charged skill is the lowest configured one. For example, with only skillId2
        // and skillId4 set, readySkill becomes skill2.
        lockSkill = null;
        if (skill1 != null)
        {
            readySkill = skill1;
        }
        else if (skill2 != null)
        {
            readySkill = skill2;
        }
        else if (skill3 != null)
        {
            readySkill = skill3;
        }
		else if(skill4 != null)
		{
			readySkill = skill4;
		}
        else
        {
            readySkill = null;
        }
        // Units with no charged skill never fill a power bar, so it is hidden.
        if (readySkill == null)
        {
            healthUI.power.gameObject.SetActive(false);
        }
        anim.SetTrigger("idle");
        // Power was just reset, so the bar shows empty.
        RenderPower();
    }

    /// <summary>
    /// RFT 同步逻辑循环
    /// </summary>
    /// <param name="scan"></param>
    public void Loop(float scan)
    {
        // The cooldown and buff timers keep running while the unit is stunned or turned into a
        // pig. The stun only blocks actions.
        attackTime -= scan;
        CheckBuff(scan);

        // The dizziness property is true for both Dizziness and ChangePig buffs. While either is
        // present, nothing below runs.
        if (dizziness)
        {
            return;
        }
        //强制技
        if (status != Status.refecting && status != Status.dead && (readySkill != null && power >= readySkill.demandPower && attackTime <= 0))
        {
            // The charged skill interrupts every state except refecting and dead once power
            // reaches demandPower and the cooldown has ended. It goes straight to refecting, so
            // its first hit resolves after attackActionTime in the refecting branch.
            status = Status.refecting;

            lockSkill = readySkill;
            lockSkill.Clear();
            // The cost is paid when the skill starts. For example, power 120 with demandPower 100
            // leaves 20. If Break interrupts the cast later, that power is not refunded.
            power -= readySkill.demandPower;
            RenderPower();
            // The trigger name and the wait time both come from the animation type of the current
            // attack step.
            anim.SetTrigger(GetAnimationByType(lockSkill.attacks[lockSkill.attackIndex].animation));
            attackActionTime = GetTimeByType(lockSkill.attacks[lockSkill.attackIndex].animation);
            // Fills the target lists of the locked skill. The unit turns only toward a first
            // target that is not itself, so self-targeted skills keep the current facing.
            BattleField.SearchSkillAvatar(this, lockSkill);
            if (lockSkill.attacks[lockSkill.attackIndex].targets[0].avatars.Count > 0 &&
              lockSkill.attacks[lockSkill.attackIndex].targets[0].avatars[0] != this)
            {
                transform.rotation = Quaternion.LookRotation(
                    lockSkill.attacks[lockSkill.attackIndex].targets[0].avatars[0].transform.position - transform.position);
            }

            //释放
            if (lockSkill.attacks[lockSkill.attackIndex].releaseEffect != "")
            {
                // Release effects load from Resources under the skill's name. A missing prefab is
                // skipped without an error.
                string path = "War/Skill/Release/" + lockSkill.attacks[lockSkill.attackIndex].releaseEffect;
                GameObject obj = (GameObject)Resources.Load(path, typeof(GameObject));
                if (obj != null)
                {
                    PlayEffect(obj, 5f);
                }
            }

            // 飘字
            string name = "skill";
            // readySkill has not changed yet and still equals lockSkill here. Its table name
            // becomes the floating text, with "skill" used when no slot matches.
            if (readySkill == skill1 && skillId1 > 0)
            {
                name = TableSkill.getName(skillId1);
            }
            else if (readySkill == skill2 && skillId2 > 0)
            {
                name = TableSkill.getName(skillId2);
            }
            else if (readySkill == skill3 && skillId3 > 0)
            {
                name = TableSkill.getName(skillId3);
            }
            else if (readySkill == skill4 && skillId4 > 0)
            {
                name = TableSkill.getName(skillId4);
            }
            // The text appears at the health bubble point above the unit.
            BattleField.PlaySkillTxt(name, realHealthP);
            // Leaving here skips the common-attack state machine for this tick.
            return;
        }

        // Targets come from the first target group of the common skill's current attack step. The
        // wait state searches again before using them.
        List<Avatar> avatars = commonSkill.attacks[commonSkill.attackIndex].targets[0].avatars;
        switch (status)
        {
            // The wait state clears any pending re-search request and looks for targets again.
            // With no target found, the unit stays in wait.
            case Status.wait:
                demandSearch = false;
                commonSkill.Clear();
                BattleField.SearchSkillAvatar(this, commonSkill);
                avatars = commonSkill.attacks[commonSkill.attackIndex].targets[0].avatars;
                if (avatars.Count > 0)
                {
                    // A target already in range skips the approach.
                    if (BattleField.AllowRefect(this, avatars[0]))
                    {
                        status = Status.refect;
                    }
                    else
                    {
                        status = Status.near;
                        anim.SetTrigger("run");
                    }
                }
                break;
            case Status.near:
                // The unit returns to wait when a re-search was requested, for example by a taunt
                // or after healing, or when the target is gone or dead.
                if (demandSearch || avatars.Count == 0 || avatars[0] == null || avatars[0].health <= 0)
                {
                    anim.SetTrigger("idle");
                    status = Status.wait;
                }
                else
                {
                    // The step is 4 units per second of scan. Lerp with t = step / distance moves
                    // exactly that far. For example, scan 0.5 gives 2 units. At distance 8 that is
                    // t = 0.25, and at distance 1 t becomes 2, which Lerp clamps onto the target.
                    float value = 4 * scan;
                    Vector3 toP = avatars[0].transform.position;
                    // Far units, and units whose z gap to the target exceeds IntervalV, move only
                    // along z.
                    if(find == BattleField.FindStatus.Far || Mathf.Abs(toP.z - transform.position.z) > BattleField.IntervalV)
                    {
                        toP = new Vector3(transform.position.x, transform.position.y, toP.z);
                    }
                    transform.position = Vector3.Lerp(transform.position, toP,
                     value / (toP - transform.position).magnitude);
                    // Once in range, the unit stops, switches to idle and faces the actual target
                    // rather than the movement point.
                    if (BattleField.AllowRefect(this, avatars[0]))
                    {
                        status = Status.refect;
                        anim.SetTrigger("idle");
                        transform.rotation = Quaternion.LookRotation(
                            avatars[0].transform.position - transform.position);
                    }
                    else
                    {
                        // While still moving, the unit faces the point it is moving toward.
                        transform.rotation = Quaternion.LookRotation(toP - transform.position);
                    }
                }
                break;
            case Status.refect:
                // Uses the same checks as the near state. It returns to wait without an animation
                // trigger.
                if (demandSearch || avatars.Count == 0 || avatars[0] == null || avatars[0].health <= 0)
                {
                    status = Status.wait;
                }
                else if (!BattleField.AllowRefect(this, avatars[0])
                && commonSkill.attackIndex == 0)
                {
                    // The unit chases a target that left range only before the combo starts
                    // (attackIndex 0). A later step of the common skill is not abandoned because
                    // of range.
                    status = Status.near;
                    anim.SetTrigger("run");
                }
                else
                {
                    // In range but still on cooldown, the unit does nothing this tick.
                    if (attackTime > 0)
                    {
                        return;
                    }
                    // Starts the common attack the same way as the charged skill, but with no
                    // power cost and no floating text.
                    status = Status.refecting;

                    lockSkill = commonSkill;
                    lockSkill.Clear();
                    anim.SetTrigger(GetAnimationByType(lockSkill.attacks[lockSkill.attackIndex].animation));
                    attackActionTime = GetTimeByType(lockSkill.attacks[lockSkill.attackIndex].animation);
                    BattleField.SearchSkillAvatar(this, lockSkill);
                    avatars = lockSkill.attacks[lockSkill.attackIndex].targets[0].avatars;
                    if (avatars.Count > 0 && avatars[0] != this)
                    {
                        transform.rotation = Quaternion.LookRotation(
                            avatars[0].transform.position - transform.position);
                    }

                    //释放
                    if (lockSkill.attacks[lockSkill.attackIndex].releaseEffect != "")
                    {
                        string path = "War/Skill/Release/" + lockSkill.attacks[lockSkill.attackIndex].releaseEffect;
                        GameObject obj = (GameObject)Resources.Load(path, typeof(GameObject));
                        if (obj != null)
                        {
                            PlayEffect(obj, 5f);
                        }
                    }
                }
                break;
            case Status.refecting:
                // When the animation time runs out, RefectSkill resolves this step. It may then
                // start the next step and reset this timer.
                attackActionTime -= scan;
                if (attackActionTime > 0)
                {
                    return;
                }
                RefectSkill();
                break;
            case Status.dead:
                // A dead unit with allowRelive unset stays dead.
                if (allowRelive)
                {
                    reliveTime -= scan;
                    if (reliveTime <= 0)
                    {
                        Relive();
                    }
                }
                break;
        }
    }

    /// <summary>
    /// 释放技能
    /// </summary>
    private void RefectSkill()
    {
        // Any skill other than the common attack adds 1 to the hit threshold below.
        bool isDukang = lockSkill != commonSkill;
        AttackContent content = lockSkill.attacks[lockSkill.attackIndex];
        if (attackAudios.Length > 0)
        {
            BattleField.playSoundEffct(attackAudios[UnityEngine.Random.Range(0, attackAudios.Length)], false);
        }
        // judgeAvatar is the first target that went through the damage path. block and crit become
        // true if any target blocked or was critically hit. All three feed PassJudge when the next
        // attack step is decided.
        Avatar judgeAvatar = null;
        // Despite the name, hit becomes true when a target was missed. It is later passed on as
        // the dodge flag.
        bool hit = false;
        bool block = false;
        bool crit = false;
        int realHurt = 0;
        for (int i = 0; i < content.targets.Count; i++)
        {
            // Each target group has its own bullet. An empty name or "null" loads nothing. Only
            // "null" also stops RefectHurt from falling back to the attacker's bulletEffect.
            GameObject buttle = null;
            string buttleName = content.targets[i].bulletEffect;
            if (buttleName != "" && buttleName != "null")
            {
                string buttlePath = "War/Skill/Bullet/" + content.targets[i].bulletEffect;
                buttle = (GameObject)Resources.Load(buttlePath, typeof(GameObject));
            }

            GameObject receive = null;
            string receiveName = content.targets[i].receiveEffect;
            if (receiveName != "")
            {
                string receivePath = "War/Skill/Receive/" + content.targets[i].receiveEffect;
                receive = (GameObject)Resources.Load(receivePath, typeof(GameObject));
            }

            // Every avatar in the group gets the same bullet, receive effect, buffs and stunt.
            for (int j = 0; j < content.targets[i].avatars.Count; j++)
            {
                Avatar avatar = content.targets[i].avatars[j];

                if (avatar == null)
                {
                    continue;
                }
                //选取具有伤害的buff作为当前效果
                bool findHurt = false;
                BuffContent buffHurt = null;
                for (int k = 0; k < content.targets[i].buffs.Count; k++)
                {
                    BuffContent buff = content.targets[i].buffs[k];
                    if (buff.buff == BuffContent.BuffType.Hurt)
                    {
                        findHurt = true;
                        buffHurt = buff;
                        break;
                    }
                }

                if (findHurt)
                {
                    bool isHit = true;
                    bool isBlock = false;
                    bool isCrit = false;
                    //命中躲闪
                    float hitValue = (float)hitLevel / (float)avatar.hitRatio;
                    float dodgeValue = (float)avatar.dodgeLevel / (float)dodgeRatio + avatar.initDodge;
                    // hitValue is the attacker's hitLevel divided by the target's hitRatio.
                    // dodgeValue is the target's dodgeLevel divided by the attacker's dodgeRatio,
                    // plus the target's initDodge. For example, initHit 0.9, hitValue 0.2 and
                    // dodgeValue 0.35 give a threshold of 0.75 for the common attack and 1.75 for
                    // a skill. The floor is 0.1.
                    float hitRatio = Mathf.Max(0.1f,
                        initHit + (isDukang ? 1 : 0) + hitValue - dodgeValue);
                    float randomValue = BattleField.RandomValue();
                    isHit = randomValue < hitRatio;
                    // Block, crit and damage are resolved inside RefectHurt, which returns the
                    // outcome through the out flags.
                    RefectHurt(buffHurt, this, avatar,
                        buttle, buttleName, receive, receiveName,
                        content.targets[i].buffs, content.targets[i].stunts,
                        isDukang, isHit, out isBlock, out isCrit, out realHurt);

                    if (!isHit)
                    {
                        hit = true;
                    }

                    if (judgeAvatar == null)
                    {
                        judgeAvatar = avatar;
                    }
                    if (isBlock)
                    {
                        block = true;
                    }
                    if (isCrit)
                    {
                        crit = true;
                    }
                }
                else
                {
                    if (receive != null)
                    {
                        avatar.PlayEffect(receive, 3);
                    }
                    //目前只有BUFF需求清除，STUNT则不需要
                    RefectBuffs(content.targets[i].buffs, this, avatar, null, "null", null, "", hit, block, crit, realHurt, 1);
                    RefectStunt(content.targets[i].stunts, this, avatar, null, "null", null, "", hit, block, crit, realHurt);
                }
            }
        }

        // The next step starts only if one remains and this step's judge passes for the gathered
        // outcome. Otherwise the whole sequence ends.
        if (lockSkill.attackIndex < lockSkill.attacks.Count - 1
            && BattleField.PassJudge(lockSkill.attacks[lockSkill.attackIndex].judge,
            this, judgeAvatar, hit, block, crit))
        {
            // The status stays refecting, and the new action time below restarts the countdown for
            // the next step.
            lockSkill.attackIndex += 1;
            // Idle is triggered before the next attack trigger so the attack animation plays again
            // from the start.
            anim.SetTrigger("idle");
            anim.SetTrigger(GetAnimationByType(lockSkill.attacks[lockSkill.attackIndex].animation));

            //释放
            if (lockSkill.attacks[lockSkill.attackIndex].releaseEffect != "")
            {
                string path = "War/Skill/Release/" + lockSkill.attacks[lockSkill.attackIndex].releaseEffect;
                GameObject obj = (GameObject)Resources.Load(path, typeof(GameObject));
                if (obj != null)
                {
                    PlayEffect(obj, 5f);
                }
            }

            attackActionTime = GetTimeByType(lockSkill.attacks[lockSkill.attackIndex].animation);
            BattleField.SearchSkillAvatar(this, lockSkill);
            List<Avatar> avatars = lockSkill.attacks[lockSkill.attackIndex].targets[0].avatars;
            if (avatars.Count > 0 && avatars[0] != this)
            {
                transform.rotation = Quaternion.LookRotation(
                    avatars[0].transform.position - transform.position);
            }
        }
        else
        {
            // The cooldown uses realAttackTime, so Speed buffs shorten it. The unit goes back to
            // refect with the same target.
            attackTime = realAttackTime;
            status = Status.refect;
            // After a charged skill, readySkill moves to the next configured skill in the cycle 1,
            // 2, 3, 4 and back to 1. With only skill1 and skill3, they alternate. With a single
            // skill, or after the common attack, readySkill stays the same.
            if (lockSkill == skill1)
            {
                if (skill2 != null)
                {
                    readySkill = skill2;
                }
                else if (skill3 != null)
                {
                    readySkill = skill3;
                }
                else if(skill4 != null)
                {
                    readySkill = skill4;
                }
            }
            else if (lockSkill == skill2)
            {
                if (skill3 != null)
                {
                    readySkill = skill3;
                }
                else if (skill4 != null)
                {
                    readySkill = skill4;
                }
                else if (skill1 != null)
                {
                    readySkill = skill1;
                }
            }
            else if (lockSkill == skill3)
            {
                if (skill4 != null)
                {
                    readySkill = skill4;
                }
                else if (skill1 != null)
                {
                    readySkill = skill1;
                }
                else if (skill2 != null)
                {
                    readySkill = skill2;
                }
            }
            else if (lockSkill == skill4)
            {
                if (skill1 != null)
                {
                    readySkill = skill1;
                }
                else if (skill2 != null)
                {
                    readySkill = skill2;
                }
                else if (skill3 != null)
                {
                    readySkill = skill3;
                }
            }
            // The next skill may cost a different amount, so the bar fill is recalculated.
            RenderPower();
        }
    }

    /// <summary>
    /// 检索反击伤害
    /// </summary>
    private static void RefectHurt(BuffContent buff, Avatar atk, Avatar def,
        GameObject skillButtle, string buttleName, GameObject skillReceive, string receiveName,
        List<BuffContent> buffs, StuntContent stunt, bool useSkill, bool isHit,
        out bool isBlock, out bool isCrit, out int realHurt)
    {
        // Base damage comes from BattleField.Expression, scaled by the target's hurtRatio. The
        // block chance is the attacker's blockLevel divided by the target's blockRatio. A blocked
        // hit is multiplied by 0.8 and rounded up. Otherwise a crit, at critLevel / critRatio +
        // initCrit, multiplies by 1.2 and rounds up. For example, 7 becomes 6 when blocked or 9 on
        // a crit. Block and crit never happen together.
        int hurt = BattleField.Expression(buff, atk, def, 0, def.hurtRatio);

        float blockValue = (float)atk.blockLevel / (float)def.blockRatio;
        float blockValue2 = BattleField.RandomValue();
        isBlock = blockValue2 < blockValue;
        isCrit = false;
        if (!isBlock)
        {
            float critValue = (float)atk.critLevel / (float)def.critRatio + atk.initCrit;
            float critValue2 = BattleField.RandomValue();
            isCrit = critValue2 < critValue;
            if (isCrit)
            {
                hurt = Mathf.CeilToInt(hurt * 1.2f);
            }

        }
        else
        {
            hurt = Mathf.CeilToInt(hurt * 0.8f);
        }

        realHurt = hurt;

        //特殊处理，特殊处理BOSS，boss没有命令，默认用被攻击的特效
        if (skillReceive == null)
        {
            if (atk.hurtEffect != null)
            {
                skillReceive = atk.hurtEffect;
            }
            else
            {
                if (!def.isHero)
                {
                    skillReceive = BattleField.instance.battleUI.MonsterBeaten;
                }
                else
                {
                    skillReceive = BattleField.instance.battleUI.HeroBeaten;
                }
            }
        }
        // The literal "null" bullet name means the hit is instant, so no fallback bullet is used.
        if (skillButtle == null && buttleName != "null")
        {
            skillButtle = atk.bulletEffect;
        }
        if (skillButtle != null)
        {
            // The projectile starts at the attacker's bullet point and aims at the target's hurt
            // point. The rolled outcome, buffs and stunt go with it, and it is registered with
            // BattleField.
            GameObject buttle = Instantiate(skillButtle);
            buttle.transform.position = atk.realBulletP;
            Bullet bullet = buttle.GetComponent<Bullet>();
            bullet.bullet = skillButtle;
            bullet.receive = skillReceive;
            bullet.receiveName = receiveName;
            bullet.bulletName = buttleName;
            bullet.Shoot(def.realHurtP, atk, def, realHurt, useSkill, isHit, isBlock, isCrit, buffs, stunt);
            BattleField.AddBullet(bullet);
        }
        else
        {
            // Without any bullet, damage, buffs and stunt are applied at once through the public
            // overload.
            RefectHurt(atk, def, skillButtle, buttleName, skillReceive, receiveName, buffs, stunt,
                useSkill, isHit, isBlock, isCrit, realHurt);
        }
    }

    /// <summary>
    /// 检索连击伤害
    /// </summary>
    private static void RefectSpurt(BuffContent buff, Avatar atk, Avatar def,
        GameObject skillButtle, string bulletName, GameObject skillReceive, string receiveName, int realHurt)
    {
        List<Avatar> avatars = new List<Avatar>();
        avatars.Add(def);
        avatars = BattleField.SearchAvatars(atk, TargetContent.TargetType.RandomDiffEnemy, 1, avatars);

        // Spurt damage is calculated from the realHurt of the hit that triggered it. It then gets
        // its own block and crit rolls with the same formulas as RefectHurt.
        int hurt = BattleField.Expression(buff, atk, def, realHurt, def.hurtRatio);
        float blockValue = (float)atk.blockLevel / (float)def.blockRatio;
        float blockValue2 = BattleField.RandomValue();
        bool isBlock = blockValue2 < blockValue;
        bool isCrit = false;
        if (!isBlock)
        {
            float critValue = (float)atk.critLevel / (float)def.critRatio + atk.initCrit;
            float critValue2 = BattleField.RandomValue();
            isCrit = critValue2 < critValue;
            if (isCrit)
            {
                hurt = Mathf.CeilToInt(hurt * 1.2f);
            }

        }
        else
        {
            hurt = Mathf.CeilToInt(hurt * 0.8f);
        }

        realHurt = hurt;
        if (skillButtle != null && bulletName != "null")
        {
            GameObject buttle = Instantiate(skillButtle);
            buttle.transform.position = atk.realBulletP;
            Bullet bullet = buttle.GetComponent<Bullet>();
            bullet.bullet = skillButtle;
            bullet.receive = skillReceive;
            // A spurt always counts as a hit, and it carries no buffs or stunt, so it cannot
            // trigger further buffs.
            bullet.Shoot(def.realHurtP, atk, def, realHurt, false, true, isBlock, isCrit, null, null);
            BattleField.AddBullet(bullet);
        }
        else
        {
            RefectHurt(atk, def, skillButtle, bulletName, skillReceive, receiveName, null, null,
                false, true, isBlock, isCrit, realHurt);
        }
    }


    /// <summary>
    /// 反击伤害
    /// </summary>
    /// <param name="atk"></param>
    /// <param name="def"></param>
    /// <param name="skillButtle"></param>
    /// <param name="skillReceive"></param>
    /// <param name="buffs"></param>
    /// <param name="stunt"></param>
    /// <param name="useSkill"></param>
    public static void RefectHurt(Avatar atk, Avatar def, GameObject skillButtle, string bulletName, GameObject skillReceive, string receiveName,
       List<BuffContent> buffs, StuntContent stunt, bool useSkill, bool isHit, bool isBlock, bool isCrit, int realHurt)
    {
        //减少伤害
        def.Hurt(realHurt, atk, skillReceive, receiveName, useSkill, isHit, isBlock, isCrit);

        //buff计算
        RefectBuffs(buffs, atk, def, skillButtle, bulletName, skillReceive, receiveName, !isHit, isBlock, isCrit, realHurt, 1);
        // Buffs run before the stunt. Wound, bane or sigil stacks added by this hit's buffs
        // therefore count toward the stunt's threshold. isHit is inverted here into the dodge flag
        // that PassJudge expects.
        RefectStunt(stunt, atk, def, skillButtle, bulletName, skillReceive, receiveName, !isHit, isBlock, isCrit, realHurt);
    }

    /// <summary>
    /// Applies each buff whose judge passes. Spurt and ExtraHurt are handled here. Hurt entries are
    /// skipped because that damage was already dealt, and every other type goes to RefectBuff. A
    /// null list does nothing, and ratio scales the Expression value.
    /// </summary>
    private static void RefectBuffs(List<BuffContent> buffs, Avatar atk, Avatar def, GameObject skillButtle, string bulletName, GameObject skillReceive, string receiveName,
        bool isDodge, bool isBlock, bool isCrit, int realHurt, float ratio)
    {
        if (buffs == null)
        {
            return;
        }
        for (int i = 0; i < buffs.Count; i++)
        {
            BuffContent buff = buffs[i];
            if (!BattleField.PassJudge(buff.judge, atk, def, isDodge, isBlock, isCrit))
            {
                continue;
            }
            if (buff.buff == BuffContent.BuffType.Spurt)
            {
                RefectSpurt(buff, atk, def, skillButtle, bulletName, skillReceive, receiveName, realHurt);
            }
            else if (buff.buff == BuffContent.BuffType.ExtraHurt)
            {
                // Extra damage counts as a hit only if the triggering attack was not dodged. It
                // shows no receive effect.
                def.Hurt(BattleField.Expression(buff, atk, def, realHurt, ratio), atk, null, receiveName, false, !isDodge, isBlock, isCrit);
            }
            else if (buff.buff != BuffContent.BuffType.Hurt)
            {
                RefectBuff(buff, atk, def, realHurt, ratio);
            }
        }
    }

    /// <summary>
    /// Creates a BuffData lasting time plus a random extra. lastRefectTime starts one second above
    /// time, so CheckBuff fires the first periodic tick on the very next update. Each type then
    /// takes its effect here, stored or immediate.
    /// </summary>
    private static void RefectBuff(BuffContent buff, Avatar atk, Avatar def, int realHurt, float ratio)
    {
        int value = BattleField.Expression(buff, atk, def, realHurt, ratio);
        BuffData data = new BuffData();
        data.type = buff.buff;
        data.time = buff.time + BattleField.RandomRang(0, buff.randomTime);
        data.lastRefectTime = data.time + 1;
        data.value = value;
        data.target = def;
        data.release = atk;
        switch (buff.buff)
        {
            case BuffContent.BuffType.Treat:
                // Healing is applied at once rather than stored. The healer is flagged to look for
                // new targets, so a near or refect state drops back to wait and searches again.
                atk.demandSearch = true;
                def.Treat(value, atk);
                break;
            // The shield is stored as a buff and absorbed later in Hurt. Its amount is shown with
            // the heal-style text.
            case BuffContent.BuffType.Shield:
                def.AddBuff(data);
                if (BattleField.ShowBlood(def) || BattleField.ShowBlood(atk))
                {
                    BattleField.Treat2(value, def.realHurtP);
                }
                break;
            case BuffContent.BuffType.Power:
                // Power can be reduced by a negative value but never goes below zero.
                def.power = Mathf.Max(0, def.power + value);
                def.RenderPower();
                break;
            case BuffContent.BuffType.Wound:
                // While a Wounding buff is active on the target, no new wound stacks can be added.
                if (def.wounding)
                {
                    return;
                }
                // Wound stacks have no upper limit, while bane and sigil are clamped to 0 to 10.
                // After each increase, the battle-wide stunt for that type is checked and may use
                // up stacks.
                def.wound = Mathf.Max(0, def.wound + value);
                def.healthUI.renderStunt(StuntContent.StuntType.Wound);
                RefectStunt(StuntContent.StuntType.Wound, atk, def, realHurt);
                break;
            case BuffContent.BuffType.Bane:
                def.bane = Mathf.Clamp(def.bane + value, 0, 10);
                def.healthUI.renderStunt(StuntContent.StuntType.Bane);
                RefectStunt(StuntContent.StuntType.Bane, atk, def, realHurt);
                break;
            case BuffContent.BuffType.Sigil:
                def.sigil = Mathf.Clamp(def.sigil + value, 0, 10);
                def.healthUI.renderStunt(StuntContent.StuntType.Sigil);
                RefectStunt(StuntContent.StuntType.Sigil, atk, def, realHurt);
                break;
            // Both interrupt the current action and then set the dizziness property, so Loop skips
            // actions until the buff ends.
            case BuffContent.BuffType.Dizziness:
			case BuffContent.BuffType.ChangePig:
                def.Break();
                def.AddBuff(data);
                break;
            case BuffContent.BuffType.Sneer:
                // Every enemy of the taunting unit drops its current target and searches again.
                def.Sneer();
                def.AddBuff(data);
                break;
            case BuffContent.BuffType.BeatBack:
                // Interrupts the current action and pushes the target along z by the calculated
                // value.
                def.Break();
                def.BeatBack(value);
                break;
            // Stored only. realDefend, realAttack, hurtRatio and realAttackTime read these values
            // back while the buff lasts.
            case BuffContent.BuffType.Defend:
            case BuffContent.BuffType.Attack:
            case BuffContent.BuffType.HurtRatio:
            case BuffContent.BuffType.Speed:
                def.AddBuff(data);
                BattleField.ShowBuff(buff.buff, value, def.realHurtP);
                break;
            case BuffContent.BuffType.LoopHurt:
            case BuffContent.BuffType.LoopTreat:
            case BuffContent.BuffType.Wounding:
                // LoopHurt and LoopTreat are applied once per second by CheckBuff. Wounding blocks
                // new wound stacks.
                def.AddBuff(data);
                break;
        }
    }

    /// <summary>
    /// Fires a skill's stunt with its single buff. The demand is used as both the stack cost and
    /// the unit, so the scaling ratio is 1. A null or Common stunt does nothing.
    /// </summary>
    private static void RefectStunt(StuntContent content, Avatar atk, Avatar def, GameObject skillButtle, string bulletName, GameObject skillReceive, string receiveName,
       bool isDodge, bool isBlock, bool isCrit, int realHurt)
    {
        if (content == null || content.type == StuntContent.StuntType.Common)
        {
            return;
        }
        List<BuffContent> buffs = new List<BuffContent>();
        buffs.Add(content.buff);
        RefectStunt(content.type, content.demandValue, content.demandValue, buffs, atk, def, skillButtle, bulletName, skillReceive, receiveName, isDodge, isBlock, isCrit, realHurt);
    }

    /// <summary>
    /// Looks up the battle-wide stunt for the type and fires it with neutral flags and no bullet or
    /// receive effect. Nothing happens if none is configured.
    /// </summary>
    private static void RefectStunt(StuntContent.StuntType type, Avatar atk, Avatar def, int realHurt)
    {
        BattleStuntContent stunt = BattleField.instance.stunt.GetContent(type);
        if (stunt == null)
        {
            return;
        }
        RefectStunt(type, stunt.demandValue, stunt.demandValue, stunt.buffs, atk, def, null, "null", null, "", false, false, false, realHurt);
    }
    /// <summary>
    /// For Wound, Bane and Sigil, nothing happens unless the target has at least value stacks. When
    /// it does, value stacks are used up and the buffs run. For example, 7 wound stacks with a
    /// demand of 5 leave 2. Other types skip the check. Buffs that add stacks can start this check
    /// again.
    /// </summary>
    private static void RefectStunt(StuntContent.StuntType type, int value, int unitValue, List<BuffContent> buffs, Avatar atk, Avatar def, GameObject skillButtle, string bulletName, GameObject skillReceive, string receiveName,
       bool isDodge, bool isBlock, bool isCrit, int realHurt)
    {

        switch (type)
        {
            case StuntContent.StuntType.Wound:
                if (def.wound < value)
                {
                    return;
                }
                def.wound -= value;
                break;
            case StuntContent.StuntType.Bane:
                if (def.bane < value)
                {
                    return;
                }
                def.bane -= value;
                break;
            case StuntContent.StuntType.Sigil:
                if (def.sigil < value)
                {
                    return;
                }
                def.sigil -= value;
                break;
        }
        RefectBuffs(buffs, atk, def, skillButtle, bulletName, skillReceive, receiveName, isDodge, isBlock, isCrit, realHurt, (float)value / unitValue);
        def.healthUI.renderStunt(type);
    }

	/// <summary>
	/// Runs backwards so that RemoveAt does not skip the next entry. Periodic buffs tick once per
	/// second of elapsed time. For example, time 3 with steps of 0.5 ticks at 2.5 and at 1.0, then
	/// the buff is removed at 0.
	/// </summary>
	private void CheckBuff(float scan)
    {
        for (int i = buffs.Count - 1; i >= 0; i--)
        {
            buffs[i].time -= scan;
            if (buffs[i].time < buffs[i].lastRefectTime - 1)
            {
                buffs[i].lastRefectTime = buffs[i].time;
                switch (buffs[i].type)
                {
                    case BuffContent.BuffType.LoopHurt:
                        // Periodic damage skips the hit roll but is still absorbed by shields
                        // inside Hurt.
                        buffs[i].target.Hurt(buffs[i].value, buffs[i].release, null, "", true, true, false, false);
                        break;
                    case BuffContent.BuffType.LoopTreat:
                        buffs[i].target.Treat(buffs[i].value, buffs[i].release);
                        break;
                }
            }
            if (buffs[i].time <= 0)
            {
                // The buff's effect must end before it is removed, which also restores the model
                // after ChangePig.
                ClearBuff(buffs[i]);
                buffs.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Ends every buff and empties the list. Dead and StartBattle call it.
    /// </summary>
    public void ClearBuff()
    {
        for (int i = 0; i < buffs.Count; i++)
        {
            ClearBuff(buffs[i]);
        }
        buffs.Clear();
    }

    /// <summary>
    /// Ending a ChangePig buff restores the original animator and meshes. Any attached effect
    /// object is destroyed.
    /// </summary>
    private void ClearBuff(BuffData buff)
    {
        if (buff.type == BuffContent.BuffType.ChangePig)
        {
            beChange();
        }

        if (buff.effect != null)
        {
            Destroy(buff.effect);
        }
    }

    /// <summary>
    /// Marks the unit dead, starts the revive countdown, hides the health bar, clears buffs and
    /// plays the death animation and sounds.
    /// </summary>
    private void Dead()
    {
        status = Status.dead;
        reliveTime = waitReliveTime;
        healthUI.gameObject.SetActive(false);
        commonSkill.Clear();
        ClearBuff();
        anim.SetTrigger("die");
        if (deadAudio != "")
        {
            BattleField.playSoundEffct(deadAudio, false);
        }
        if (dropAudio != "")
        {
            // Invoke finds the method by name, so renaming playDropAudio would silently stop the
            // drop sound.
            Invoke("playDropAudio", waitDropTime);
        }
    }
	/// <summary>
	/// Called only through Invoke from Dead.
	/// </summary>
	private void playDropAudio()
	{
		BattleField.playSoundEffct(dropAudio, false);
	}
  
    /// <summary>
    /// Restores health and clears power, wound, bane and target requests, then returns to wait.
    /// Buffs were already cleared in Dead. The health bar is refreshed only if one is attached.
    /// </summary>
    public void Relive()
    {
        health = maxHealth;
        power = 0;
        wound = 0;
        bane = 0;
        demandSearch = false;
        status = Status.wait;
        anim.SetTrigger("idle");

        if (healthUI != null)
        {
            healthUI.gameObject.SetActive(true);
            healthUI.renderHealth(1);
            RenderPower();
        }
        PlayReliveEffect();
    }
    /// <summary>
    /// Plays the revive effect from a fixed Resources path for three seconds.
    /// </summary>
    private void PlayReliveEffect()
    {
        string path = "War/Skill/Receive/fuhuo";
        GameObject obj = (GameObject)Resources.Load(path, typeof(GameObject));
        PlayEffect(obj, 3);
    }
    /// <summary>
    /// 重置位置
    /// </summary>
    /// <param name="pos"></param>
    public virtual void ResetPos(Vector3 pos,bool now)
    {
        // In this class the position changes only when now is true. With false, the call does
        // nothing here.
        if (now)
        {
            transform.localPosition = pos;
        }
    }

    /// <summary>
    /// 加攻
    /// </summary>
    /// <param name="buff"></param>
    public void AddBuff(BuffData buff)
    {
        // Dead units take no buffs.
        if (health <= 0)
        {
            return;
        }
        // A buff of the same type replaces the existing one, with new value and duration, and
        // keeps its effect object. Buffs never stack, so the summing properties see at most one
        // entry per type added here.
        for (int i = 0; i < buffs.Count; i++)
        {
            if (buffs[i].type == buff.type)
            {
                buff.effect = buffs[i].effect;
                buffs[i] = buff;
                return;
            }
        }

        //特效
        switch (buff.type)
        {
            // The stun effect hangs at the health point. Its scale is inverted to cancel the
            // unit's own scale.
            case BuffContent.BuffType.Dizziness:
                {
                    string path = "War/Skill/Buff/yun";
                    GameObject buff2 = (GameObject)Resources.Load(path, typeof(GameObject));
                    buff2 = Instantiate<GameObject>(buff2, transform);
                    buff2.transform.position = realHealthP;
                    buff2.transform.localScale =
                        new Vector3(1 / transform.localScale.x, 1 / transform.localScale.y, 1 / transform.localScale.z);
                    buff.effect = buff2;
                }
                break;
            // The pig model is attached as a child, and beChange then sends animation triggers to
            // it and hides the unit's own meshes.
            case BuffContent.BuffType.ChangePig:
                {
                    string path = "War/Skill/Buff/pig";
                    GameObject buff2 = (GameObject)Resources.Load(path, typeof(GameObject));
                    buff2 = Instantiate<GameObject>(buff2, transform);
                    buff2.transform.localScale =
                        new Vector3(1 / transform.localScale.x, 1 / transform.localScale.y, 1 / transform.localScale.z);
                    buff.effect = buff2;
                    beChange(buff2);
                }
                break;
            // Wounding plays a one-shot effect for three seconds and does not keep it on the buff.
            case BuffContent.BuffType.Wounding:
                {
                    string path = "War/Skill/Buff/pojia";
                    GameObject buff2 = (GameObject)Resources.Load(path, typeof(GameObject));
                    PlayEffect(buff2, realHurtP, 3);
                    
                }
                break;
        }
        buffs.Add(buff);
    }

    /// <summary>
    /// Reverses beChange(GameObject): triggers go back to the original animator and the meshes show
    /// again.
    /// </summary>
    private void beChange()
    {
        anim = avatarAnim;
        for (int i = 0; i < smrs.Length; i++)
        {
            smrs[i].enabled = true; 
        }
    }
    /// <summary>
    /// From now on, every anim.SetTrigger in this class goes to the pig model's animator.
    /// </summary>
    void beChange(GameObject go)
    {
        anim = go.GetComponentInChildren<Animator>();
        for (int i = 0; i < smrs.Length; i++) 
        {
            smrs[i].enabled = false; 
        }
    }

    /// <summary>
    /// 播放特效
    /// </summary>
    /// <param name="effect"></param>
    public void PlayEffect(GameObject effect, float time = 3)
    {
        // Prefabs placed above y = 0 appear at the hurt point, and the others at the unit's feet.
        PlayEffect(effect, effect.transform.position.y > 0 ? realHurtP : transform.position, time);
    }
    /// <summary>
    /// 播放特效
    /// </summary>
    /// <param name="effect"></param>
    public void PlayEffect(GameObject effect, Vector3 pos, float time = 3)
    {
        // The effect is parented to the unit and given the prefab's rotation. Its scale is
        // inverted so it keeps the prefab's size whatever the unit's scale is. It is destroyed
        // after time seconds.
        GameObject eff = Instantiate(effect, transform);
        eff.transform.localRotation = effect.transform.localRotation;
        eff.transform.position = pos;
        eff.transform.localScale =
            new Vector3(1 / transform.localScale.x, 1 / transform.localScale.y, 1 / transform.localScale.z);
        Destroy(eff, time);
    }

    public void Sneer()
    {
        // Every enemy of this unit is marked to search again on its next state check.
        List<Avatar> avatars = BattleField.SearchAvatars(this, TargetContent.TargetType.AllEnemy, 1, null);
        for (int i = 0; i < avatars.Count; i++)
        {
            avatars[i].demandSearch = true;
        }
    }

    public void BeatBack(float value)
    {
        // The push goes along z, toward negative z for attacking-side units. For example, value 2
        // moves an attacker from z 5 to z 3.
        transform.position = new Vector3(transform.position.x, transform.position.y,
            transform.position.z + (BattleField.AvatarIsAtk(this) ? -value : value));
    }

    /// <summary>
    /// Cancels the locked skill and returns to wait, so a charged skill in progress is lost along
    /// with the power spent on it. Idle is triggered only when an attack animation was playing.
    /// </summary>
    public void Break()
    {
        if (health <= 0)
        {
            return;
        }
        lockSkill = null;
        if (status == Status.refecting)
        {
            anim.SetTrigger("idle");
        }
        status = Status.wait;
    }

    public void Hurt(int hurt, Avatar atk, GameObject hurtEffect = null, string hurtEffectName = "", 
        bool useSkill = false, bool isHit = true,
        bool isBlock = false, bool isCrit = false)
    {
        if (health <= 0)
        {
            return;
        }
        // A miss shows dodge text and deals nothing.
        if (!isHit)
        {
            BattleField.Dodge(realHurtP);
            return;
        }
        // A block only shows text here. The 0.8 reduction was already applied by the caller.
        if (isBlock)
        {
            BattleField.Block(realHurtP);
        }
        int realHurt;
        int shield = this.shield;
        // A damage value of zero or less skips the shields and is subtracted as it is.
        if (hurt <= 0)
        {
            realHurt = hurt;
            if (BattleField.ShowBlood(this) || BattleField.ShowBlood(atk))
            {
                BattleField.Hurt(realHurt, realHurtP, isHero, useSkill, isCrit);
            }

        }
        else if (shield >= hurt)
        {
            ReduceShield(hurt);
            shield -= hurt;
            realHurt = 0;
            if (BattleField.ShowBlood(this) || BattleField.ShowBlood(atk))
            {
                BattleField.Hurt2(hurt, realHurtP, isHero);
            }
        }
        else if (shield > 0)
        {
            ReduceShield(shield);
            realHurt = hurt - shield;
            if (BattleField.ShowBlood(this) || BattleField.ShowBlood(atk))
            {
                BattleField.Hurt2(shield, realHurtP, isHero);
                BattleField.Hurt(realHurt, realHurtP, isHero, useSkill, isCrit);
            }
            shield = 0;
        }
        else
        {
            realHurt = hurt;
            if (BattleField.ShowBlood(this) || BattleField.ShowBlood(atk))
            {
                BattleField.Hurt(realHurt, realHurtP, isHero, useSkill, isCrit);
            }
        }
        health -= realHurt;
        // The battle log reports the damage before shield absorption.
        BattleField.addMsgWithTime(
            HtmlText.Format(atk.nick, BattleField.GetColor(atk))
            + HtmlText.Format(" dealt ", HtmlText.Other) + HtmlText.Format(hurt.ToString(), HtmlText.Hurt) + HtmlText.Format(" damage to ", HtmlText.Other)
            + HtmlText.Format(nick, BattleField.GetColor(this)));
        healthUI.renderHealth((float)health / maxHealth);
        // The health check at the top makes sure Dead runs only once per death.
        if (health <= 0)
        {
            Dead();
        }

        // The hit effect plays even when this blow was fatal.
        if (hurtEffect != null)
        {
            PlayEffect(hurtEffect, 3);
        }
    }

    /// <summary>
    /// Ignored for dead units. Health is capped at maxHealth, but the floating text shows the full
    /// h, not the amount actually restored.
    /// </summary>
    public void Treat(int h, Avatar atk)
    {
        if (health <= 0)
        {
            return;
        }
        health = Mathf.Min(maxHealth, health + h);
        if (BattleField.ShowBlood(this) || BattleField.ShowBlood(atk))
        {
            BattleField.Treat(h, realHurtP,true);
        }
        healthUI.renderHealth((float)health / maxHealth);
    }

    /// <summary>
    /// The fill is power divided by demandPower. For example, 50 of 100 gives 0.5. It goes above 1
    /// if power overshoots the cost.
    /// </summary>
    public void RenderPower()
    {
        if (readySkill == null)
        {
            healthUI.renderPower(0);
        }
        else
        {
            healthUI.renderPower((float)power / readySkill.demandPower);
        }
    }

    /// <summary>
    /// Offsets are rotated by the unit's rotation and added to its position, so the bullet, hurt
    /// and health points turn with the facing.
    /// </summary>
    public Vector3 realBulletP
    {
        get
        {
            return transform.position + transform.localRotation * bulletPoint;
        }
    }
    public Vector3 realHurtP
    {
        get
        {
            return transform.position + transform.localRotation * hurtPoint;
        }
    }

    public Vector3 realHealthP
    {
        get
        {
            return transform.position + transform.localRotation * healthPoint;
        }
    }

    /// <summary>
    /// Unknown animation types fall back to the common attack time.
    /// </summary>
    private float GetTimeByType(AttackContent.AnimationType type)
    {
        switch (type)
        {
            case AttackContent.AnimationType.Common:
                return waitAttackActionTime;
            case AttackContent.AnimationType.Skill1:
                return waitSkillActionTime;
            case AttackContent.AnimationType.Skill2:
                return waitSkill2ActionTime;
            case AttackContent.AnimationType.Skill3:
                return waitSkill3ActionTime;
            default:
                return waitAttackActionTime;
        }
    }
    /// <summary>
    /// These strings must match the trigger names in the Animator.
    /// </summary>
    private string GetAnimationByType(AttackContent.AnimationType type)
    {
        switch (type)
        {
            case AttackContent.AnimationType.Common:
                return "attack";
            case AttackContent.AnimationType.Skill1:
                return "skill";
            case AttackContent.AnimationType.Skill2:
                return "skill2";
            case AttackContent.AnimationType.Skill3:
                return "skill3";
            default:
                return "attack";
        }
    }
    /// <summary>
    /// The same ratio RenderPower shows, and 0 when there is no charged skill.
    /// </summary>
    public float realPowerRate
    {
        get
        {
            if (readySkill == null)
            {
                return 0;
            }
            return (float)power / readySkill.demandPower;
        }
    }

    /// <summary>
    /// Adds the value of any Attack buffs to the base attack.
    /// </summary>
    public int realAttack
    {
        get
        {
            int realAttack2 = 0;
            for (int i = 0; i < buffs.Count; i++)
            {
                if (buffs[i].type == BuffContent.BuffType.Attack)
                {
                    realAttack2 += buffs[i].value;
                }
            }
            return attack + realAttack2;
        }
    }
    public int realDefend
    {
        get
        {
            int realDefend2 = 0;
            for (int i = 0; i < buffs.Count; i++)
            {
                if (buffs[i].type == BuffContent.BuffType.Defend)
                {
                    realDefend2 += buffs[i].value;
                }
            }
            return defend + realDefend2;
        }
    }
    /// <summary>
    /// Speed buffs shorten the cooldown. For example, waitAttackTime 2 with a Speed value of 0.5
    /// gives 1.5. The result is not clamped.
    /// </summary>
    public float realAttackTime
    {
        get
        {
            float realAttackTime2 = 0;
            for (int i = 0; i < buffs.Count; i++)
            {
                if (buffs[i].type == BuffContent.BuffType.Speed)
                {
                    realAttackTime2 -= buffs[i].GetFloatValue();
                }
            }
            return waitAttackTime + realAttackTime2;
        }
    }
    /// <summary>
    /// Starts at 1 and adds each HurtRatio value, so 0.2 gives 1.2. RefectHurt passes the target's
    /// value to Expression.
    /// </summary>
    public float hurtRatio
    {
        get
        {
            float hurtRatio2 = 1;
            for (int i = 0; i < buffs.Count; i++)
            {
                if (buffs[i].type == BuffContent.BuffType.HurtRatio)
                {
                    hurtRatio2 += buffs[i].GetFloatValue();
                }
            }
            return hurtRatio2;
        }
    }

    public bool sneer
    {
        get
        {
            for (int i = 0; i < buffs.Count; i++)
            {
                if (buffs[i].type == BuffContent.BuffType.Sneer)
                {
                    return true;
                }
            }
            return false;
        }
    }
    /// <summary>
    /// Both a stun and the pig transformation count as disabled.
    /// </summary>
    public bool dizziness
    {
        get
        {
            for (int i = 0; i < buffs.Count; i++)
            {
                if (buffs[i].type == BuffContent.BuffType.Dizziness ||
                    buffs[i].type == BuffContent.BuffType.ChangePig)
                {
                    return true;
                }
            }
            return false;
        }
    }
    public bool wounding
    {
        get
        {
            for (int i = 0; i < buffs.Count; i++)
            {
                if (buffs[i].type == BuffContent.BuffType.Wounding)
                {
                    return true;
                }
            }
            return false;
        }
    }
    /// <summary>
    /// Remaining time of the Wounding buff, or 0 when there is none.
    /// </summary>
    public float woundEndTime
    {
        get
        {
            for (int i = 0; i < buffs.Count; i++)
            {
                if (buffs[i].type == BuffContent.BuffType.Wounding)
                {
                    return buffs[i].time;
                }
            }
            return 0;
        }
    }

    /// <summary>
    /// Total shield across Shield buffs. Hurt compares incoming damage against it.
    /// </summary>
    public int shield
    {
        get
        {
            int shield = 0;
            for (int i = 0; i < buffs.Count; i++)
            {
                BuffData buff = buffs[i];
                if (buff.type == BuffContent.BuffType.Shield)
                {
                    shield += buff.value;
                }
            }
            return shield;
        }
    }

    /// <summary>
    /// Uses up Shield buffs in list order. A fully used buff is removed and the index stepped back
    /// so the next entry is not skipped. A partly used one just loses value. For example, shields
    /// of 10 and 25 reduced by 20 leave a single 15.
    /// </summary>
    public void ReduceShield(int value)
    {
        for (int i = 0; i < buffs.Count; i++)
        {
            BuffData buff = buffs[i];
            if (buff.type == BuffContent.BuffType.Shield)
            {
                if (value >= buff.value)
                {
                    value -= buff.value;
                    ClearBuff(buff);
                    buffs.RemoveAt(i);
                    i--;
                }
                else
                {
                    buff.value -= value;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Editor-only markers: red for the hurt point, blue for the health point, green for the bullet
    /// point, and a grey square of standySize around the unit.
    /// </summary>
    private void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.red;
        Gizmos.DrawSphere(realHurtP, 0.05f);

        Gizmos.color = Color.blue;
        Gizmos.DrawSphere(realHealthP, 0.05f);

        Gizmos.color = Color.green;
        Gizmos.DrawSphere(realBulletP, 0.05f);

        Gizmos.color = Color.gray;
        Gizmos.DrawCube(transform.position, new Vector3(standySize, 0.01f, standySize));
    }
}
