/*
 * Runs a fixed-step battle between two avatar lists through a static singleton set in Awake.
 * StartBattle lays out the avatars1 side, fills a 100-entry table from the seed, adds health bars
 * and starts every avatar. Each Loop call then steps avatars, bullets and health bars by 0.02,
 * until EndBattle destroys the bars and bullets and drops both lists. Between those calls, static
 * helpers choose targets, test judge conditions, size buff values, check reach and spawn
 * short-lived floating text on the UI. Random draws rotate through the table, so one seed and one
 * order of draws give the same battle.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleField : MonoBehaviour {

	/// <summary>
	/// Row spacing along z; ResetPos1 places rows this far apart, and the rank searches treat
	/// enemies closer than this in z as one row.
	/// </summary>
	public static float IntervalV = 1.8f;
	/// <summary>
	/// Column spacing along x used by ResetPos1, giving four columns centred on x = 0.
	/// </summary>
	public static float IntervalH = 1.2f;
	/// <summary>
	/// Set in Awake; every static method reads through it, so none may run before this component
	/// wakes.
	/// </summary>
	public static BattleField instance;

	/// <summary>
	/// The two sides; EndBattle sets both to null, so they must be assigned again before the next
	/// StartBattle.
	/// </summary>
	public List<Avatar> avatars0;
	public List<Avatar> avatars1;
	[HideInInspector]
	public List<HealthUI> healthUIs;
	[HideInInspector]
	public List<Bullet> bullets;
	/// <summary>
	/// Added to the target's defence in the BaseAttack reduction of Expression; a larger value
	/// makes defence cut less damage.
	/// </summary>
	public int missionDefend;
	/// <summary>
	/// Seeds Unity's global generator in StartBattle, which fixes every value in randomDatas.
	/// </summary>
	public int seed;
	/// <summary>
	/// Pool of 100 values that RandomValue hands out in rotation.
	/// </summary>
	[HideInInspector]
	public float[] randomDatas;
	public BattleStunt stunt;
	/// <summary>
	/// Gate for Loop; set by StartBattle and cleared by EndBattle.
	/// </summary>
	[HideInInspector]
	public bool isStart;
	/// <summary>
	/// Count of Loop steps since StartBattle.
	/// </summary>
	[HideInInspector]
	public int loopFrame;
	/// <summary>
	/// Elapsed whole seconds at 0.02 per step, truncated: 149 steps give 2.98, read as 2.
	/// </summary>
	public int loopTime { get { return (int)(loopFrame * 0.02f); } }
	public GameObject ui;
	public BattleUI battleUI;
	/// <summary>
	/// Range rule used by AllowRefect: no limit, full distance, or z distance only.
	/// </summary>
	public enum FindStatus {
		UnMove,
		Near,
		Far
	}
	/// <summary>
	/// The numeric value doubles as the row index in ResetPos1: Forward 0, Middle 1, Back 2.
	/// </summary>
	public enum StandStaus {
		Forward,
		Middle,
		Back
	}

	/// <summary>
	/// Creates the lists that ShowHealthUI and AddBullet append to.
	/// </summary>
	void Awake () {
		instance = this;
		healthUIs = new List<HealthUI>();
		bullets = new List<Bullet>();
	}

	/// <summary>
	/// Order matters: positions are set first, then the random table is built, then each avatar
	/// gets its health bar before StartBattle runs on it; avatars0 start with false and avatars1
	/// with true.
	/// </summary>
	public static void StartBattle() {
		BattleField.ResetPos1(true);

		instance.isStart = true;
		instance.loopFrame = 0;
		// Reseeding right before filling the table makes its 100 values depend only on seed,
		// whatever used Unity's generator earlier.
		UnityEngine.Random.InitState(instance.seed);
		instance.randomDatas = new float[100];
		for(int i=0 ; i<instance.randomDatas.Length ; i++) {
			instance.randomDatas[i] = UnityEngine.Random.value;
		}
		for(int i=0 ; i<instance.avatars0.Count ; i++) {
			ShowHealthUI(instance.avatars0[i]);
			instance.avatars0[i].StartBattle(false);
		}
		for(int i=0 ; i<instance.avatars1.Count ; i++) {
			ShowHealthUI(instance.avatars1[i]);
			instance.avatars1[i].StartBattle(true);
		}
	}
	
	/// <summary>
	/// Advances by a fixed 0.02 rather than frame time, so results depend on call count only; does
	/// nothing before StartBattle or after EndBattle.
	/// </summary>
	public static void Loop () {
		if(!instance.isStart) return;
		float scan = 0.02f;
		instance.loopFrame ++;
		for(int i=0 ; i<instance.avatars0.Count ; i++) {
			instance.avatars0[i].Loop(scan);
		}
		for(int i=0 ; i<instance.avatars1.Count ; i++) {
			instance.avatars1[i].Loop(scan);
		}
		// Bullets and health bars that Unity has destroyed stay in the lists and compare equal to
		// null, hence the checks.
		for(int i=0 ; i<instance.bullets.Count ; i++) {
			if(instance.bullets[i] != null) instance.bullets[i].Loop(scan);
		}
		for(int i=0 ; i<instance.healthUIs.Count ; i++) {
			if(instance.healthUIs[i] != null) instance.healthUIs[i].Loop();
		}
	}

	/// <summary>
	/// Destroys every registered health bar and bullet, empties both lists and drops the avatar
	/// lists; Loop stops at once because isStart is cleared.
	/// </summary>
	public static void EndBattle() {
        for (int i = 0; i < instance.healthUIs.Count; i++)
        {
            if (instance.healthUIs[i] != null) Destroy(instance.healthUIs[i].gameObject);
        }
        instance.healthUIs.Clear();
        for (int i = 0; i < instance.bullets.Count; i++)
        {
            if (instance.bullets[i] != null) Destroy(instance.bullets[i].gameObject);
        }
        instance.bullets.Clear();
		instance.isStart = false;
		instance.avatars0 = null;
		instance.avatars1 = null;
	}

	/// <summary>
	/// Lays out avatars1 in three passes, front row first, then back, then middle, with k counting
	/// placed avatars across all passes to pick a column from values. x is -1.8 + column * 1.2 and
	/// z is -(0.5 + row) * 1.8; the first front avatar takes column 1, giving x = -0.6, z = -0.9,
	/// and any back avatar has z = -4.5. Only four slots exist, so a fifth avatar in avatars1 would
	/// index past values. avatars0 is not moved here.
	/// </summary>
	public static void ResetPos1(bool now) {
		int k = 0;
		// Column for each placement in turn; columns 1 and 2 are the centre pair, so the first two
		// placed fill the middle.
		int[] values = new int[4]{1,2,0,3};
		for(int i = 0 ; i<instance.avatars1.Count ; i++) {
			Avatar avatar = instance.avatars1[i];
			if(avatar.standy != StandStaus.Forward) continue;
			int y = (int)avatar.standy;
			int xMax = 4;
			Vector3 pos = new Vector3((xMax-1)*IntervalH*-0.5f + values[k]*IntervalH, 0, -(0.5f+y)*IntervalV);
			avatar.ResetPos(pos, now);
			k ++;
		}
		for(int i = 0 ; i<instance.avatars1.Count ; i++) {
			Avatar avatar = instance.avatars1[i];
			if(avatar.standy != StandStaus.Back) continue;
			int y = (int)avatar.standy;
			int xMax = 4;
			Vector3 pos = new Vector3((xMax-1)*IntervalH*-0.5f + values[k]*IntervalH, 0, -(0.5f+y)*IntervalV);
			avatar.ResetPos(pos, now);
			k ++;
		}
		for(int i = 0 ; i<instance.avatars1.Count ; i++) {
			Avatar avatar = instance.avatars1[i];
			// Middle-row avatars are placed last and take whichever columns are left.
			if(avatar.standy != StandStaus.Middle) continue;
			int y = (int)avatar.standy;
			int xMax = 4;
			Vector3 pos = new Vector3((xMax-1)*IntervalH*-0.5f + values[k]*IntervalH, 0, -(0.5f+y)*IntervalV);
			avatar.ResetPos(pos, now);
			k ++;
		}
	}

	/// <summary>
	/// Returns the first entry and rotates the table left by one, moving it to the end, so draws
	/// repeat with a period of 100 and each call walks the whole table. Requires StartBattle to
	/// have filled the table.
	/// </summary>
	public static float RandomValue() {
		float ret = instance.randomDatas[0];
		for(int i=0 ; i<instance.randomDatas.Length-1 ; i++) {
			instance.randomDatas[i] = instance.randomDatas[i+1];
		}
		instance.randomDatas[instance.randomDatas.Length-1] = ret;
		return ret;
	}
	/// <summary>
	/// Scales a draw to the span and truncates toward zero: min 0, max 3 and a draw of 0.72 give
	/// 2.16, returned as 2.
	/// </summary>
	public static int RandomRang(int min, int max) {
		int ret = (int)(BattleField.RandomValue()*(max-min)) + min;
		return ret;
	}
	/// <summary>
	/// Float version with no truncation: min 1, max 2 and a draw of 0.25 give 1.25.
	/// </summary>
	public static float RandomRang(float min, float max) {
		float ret = BattleField.RandomValue()*(max-min) + min;
		return ret;
	}

	/// <summary>
	/// True for any avatar not found in avatars0, including one in neither list.
	/// </summary>
	public static bool AvatarIsAtk(Avatar avatar) {
		if(instance.avatars0.IndexOf(avatar) != -1) return false;
		else return true;
	}

	/// <summary>
	/// Health judges compare against a fraction of max health: value 0.3 passes while health is
	/// under 30% of max. The ThisTime judges require the flag when value is 1 or more and its
	/// absence otherwise. RandomValue consumes a table entry, shifting later draws. Types not
	/// listed pass.
	/// </summary>
	public static bool PassJudge(JudgeContent content, Avatar avatar, Avatar target, bool isDodge, bool isBlock, bool isCrit) {
		switch(content.type){
		case JudgeContent.JudgeType.None:
			return true;
		case JudgeContent.JudgeType.RandomValue:
			return RandomValue() < content.value;
		case JudgeContent.JudgeType.SelfHealth:
			return avatar.health < content.value * avatar.maxHealth;
		case JudgeContent.JudgeType.TargetHealth:
			// Without a target this judge fails rather than passes.
			if(target == null) return false;
			return target.health < content.value * target.maxHealth;
		case JudgeContent.JudgeType.TargetWounding:
			return target.wounding;
		case JudgeContent.JudgeType.ThisTimeBlock:
			return content.value >= 1 ? isBlock : !isBlock;
		case JudgeContent.JudgeType.ThisTimeCrit:
			return content.value >= 1 ? isCrit : !isCrit;
		case JudgeContent.JudgeType.ThisTimeDodge:
			return content.value >= 1 ? isDodge : !isDodge;
		}
		return true;
	}

	/// <summary>
	/// Overwrites the avatars of each target of the attack at attackIndex with a fresh search, so
	/// they reflect the field at this moment.
	/// </summary>
	public static void SearchSkillAvatar (Avatar avatar, SkillConfig config) {
		AttackContent attack = config.attacks[config.attackIndex];
		for(int i=0 ; i<attack.targets.Count ; i++) {
			attack.targets[i].avatars = SearchAvatars(avatar, attack.targets[i].targetType, attack.targets[i].targetCount);
		}
	}

	/// <summary>
	/// The caller's team is avatars0 when it is listed there, otherwise avatars1. Both sides are
	/// filtered to living, non-null avatars, excluded ones are removed, and the switch picks by
	/// type. Single-pick types repeat their pick count times; the rank and all-member types ignore
	/// count. Types not handled return an empty list.
	/// </summary>
	public static List<Avatar> SearchAvatars(Avatar avatar, TargetContent.TargetType type, int count, List<Avatar> exclude = null) {
		List<Avatar> ret = new List<Avatar>();
		bool isAtk = instance.avatars0.IndexOf(avatar) != -1;
		List<Avatar> teamAvatars = isAtk ? instance.avatars0 : instance.avatars1;
		List<Avatar> enemyAvatars = isAtk ? instance.avatars1 : instance.avatars0;

		//检查死亡
		List<Avatar> teamAvatarsAlive = new List<Avatar>();
		for(int i=0 ; i<teamAvatars.Count ; i++) {
			if(teamAvatars[i] != null && teamAvatars[i].health > 0) {
				teamAvatarsAlive.Add(teamAvatars[i]);
			}
		}
		List<Avatar> enemyAvatarsAlive = new List<Avatar>();
		for(int i=0 ; i<enemyAvatars.Count ; i++) {
			if(enemyAvatars[i] != null && enemyAvatars[i].health > 0) {
				enemyAvatarsAlive.Add(enemyAvatars[i]);
			}
		}

		//排除已击中的目标
		if(exclude != null) {
			// Removes only the first match of each excluded avatar from each side.
			for(int i=0 ; i<exclude.Count ; i++) {
				for(int j=0 ; j<teamAvatarsAlive.Count ; j++) {
					if(teamAvatarsAlive[j] == exclude[i]) {
						teamAvatarsAlive.RemoveAt(j);
					break;
					}
				}
				for(int j=0 ; j<enemyAvatarsAlive.Count ; j++) {
					if(enemyAvatarsAlive[j] == exclude[i]) {
						enemyAvatarsAlive.RemoveAt(j);
					break;
					}
				}
			}
		}

		//捕捉目标
		switch(type){
		case TargetContent.TargetType.Self://自己
			for(int i=0 ; i<count ; i++) {
				ret.Add(avatar);
			}
			break;
		case TargetContent.TargetType.NearEnemy://最近的人
			// Enemies 999 or more units away are never chosen here.
			float min = 999;
			Avatar findEnemy = null;
			// Stops at the first taunting enemy in list order, even if a closer non-taunting enemy
			// was already picked.
			for(int i=0 ; i<enemyAvatarsAlive.Count ; i++) {
				if(enemyAvatarsAlive[i].sneer) {//有嘲讽值优先选择有嘲讽值的目标
					findEnemy = enemyAvatarsAlive[i];
					break;
				}
				if((enemyAvatarsAlive[i].transform.position - avatar.transform.position).magnitude < min) {
					min = (enemyAvatarsAlive[i].transform.position - avatar.transform.position).magnitude;
					findEnemy = enemyAvatarsAlive[i];
				}
			}
			if(findEnemy != null) {
				for(int i=0 ; i<count ; i++) {
					ret.Add(findEnemy);
				}
			}
			break;
		case TargetContent.TargetType.RandomEnemy://随机敌方n人
			// The same enemy may be picked more than once, and a living taunting enemy takes every
			// pick.
			for(int i=0 ; i<count ; i++) {
				if(enemyAvatarsAlive.Count == 0) break;
				int j = -1;
				for(int c=0 ; c<enemyAvatarsAlive.Count ; c++) {
					if(enemyAvatarsAlive[c].sneer) {
						j = c;
						break;
					}
				}
				if(j == -1) j = BattleField.RandomRang(0, enemyAvatarsAlive.Count);
				ret.Add(enemyAvatarsAlive[j]);
			}
			break;
		case TargetContent.TargetType.RandomDiffEnemy://随机敌方n人(不重复)
			// Each pick is removed from the pool, so the first pick goes to a taunting enemy if
			// there is one, later picks are random among the rest, and fewer than count come back
			// when enemies run out.
			for(int i=0 ; i<count ; i++) {
				if(enemyAvatarsAlive.Count == 0) break;
				int j = -1;
				for(int c=0 ; c<enemyAvatarsAlive.Count ; c++) {
					if(enemyAvatarsAlive[c].sneer) {
						j = c;
						break;
					}
				}
				if(j == -1) j = BattleField.RandomRang(0, enemyAvatarsAlive.Count);
				ret.Add(enemyAvatarsAlive[j]);
				enemyAvatarsAlive.RemoveAt(j);
			}
			break;
		case TargetContent.TargetType.ForwardRank://本单元及本单元一排内全部敌方目标
			// Finds the nearest enemy, then takes every enemy whose z lies within IntervalV of it;
			// rows laid out at z -0.9 and -2.7 differ by exactly IntervalV and so count as
			// different rows. Taunt and count are ignored.
			float min1_1 = 999;
			Avatar find1_1 = null;
			for(int i=0 ; i<enemyAvatarsAlive.Count ; i++) {
				if((enemyAvatarsAlive[i].transform.position - avatar.transform.position).magnitude < min1_1) {
					min1_1 = (enemyAvatarsAlive[i].transform.position - avatar.transform.position).magnitude;
					find1_1 = enemyAvatarsAlive[i];
				}
			}
			if(find1_1 != null) {
				for(int i=0 ; i<enemyAvatarsAlive.Count ; i++) {
					float dis = Mathf.Abs(enemyAvatarsAlive[i].transform.position.z - find1_1.transform.position.z);
					if(dis < BattleField.IntervalV) {
						ret.Add(enemyAvatarsAlive[i]);
					}
				}
			}
			break;
		case TargetContent.TargetType.BackRank://最远离的一方的一排目标
			// Same row test as ForwardRank, but anchored on the farthest enemy; starting at -1
			// lets any distance win.
			float max1_1 = -1;
			Avatar find1_2 = null;
			for(int i=0 ; i<enemyAvatarsAlive.Count ; i++) {
				if((enemyAvatarsAlive[i].transform.position - avatar.transform.position).magnitude > max1_1) {
					max1_1 = (enemyAvatarsAlive[i].transform.position - avatar.transform.position).magnitude;
					find1_2 = enemyAvatarsAlive[i];
				}
			}
			if(find1_2 != null) {
				for(int i=0 ; i<enemyAvatarsAlive.Count ; i++) {
					float dis = Mathf.Abs(enemyAvatarsAlive[i].transform.position.z - find1_2.transform.position.z);
					if(dis < BattleField.IntervalV) {
						ret.Add(enemyAvatarsAlive[i]);
					}
				}
			}
			break;
		case TargetContent.TargetType.BackOne://离自己最远的一名敌方目标
			// Farthest enemy, repeated count times; taunt is ignored.
			float max2 = -1;
			Avatar find2 = null;
			for(int i=0 ; i<enemyAvatarsAlive.Count ; i++) {
				if((enemyAvatarsAlive[i].transform.position - avatar.transform.position).magnitude > max2) {
					max2 = (enemyAvatarsAlive[i].transform.position - avatar.transform.position).magnitude;
					find2 = enemyAvatarsAlive[i];
				}
			}
			if(find2 != null) {
				for(int i=0 ; i<count ; i++) {
					ret.Add(find2);
				}
			}
			break;
		case TargetContent.TargetType.MinHealthTeam://己方血量最少一名目标
			// Starts at 2 so any health ratio up to 1 beats it; ties keep the earlier avatar. A
			// 30/100 avatar (0.3) is chosen over an 80/200 one (0.4).
			float min3 = 2;
			int find3_l = -1;
			for(int i=0 ; i<teamAvatarsAlive.Count ; i++) {
				float healthP = (float)teamAvatarsAlive[i].health / teamAvatarsAlive[i].maxHealth;
				if(healthP < min3) {
					min3 = healthP;
					find3_l = i;
				}
			}
			if(find3_l != -1) {
				for(int i=0 ; i<count ; i++) {
					ret.Add(teamAvatarsAlive[find3_l]);
				}
			}
			break;
		case TargetContent.TargetType.MinHealthEnemy://敌方血量最少一名目标
			// Same lowest-ratio rule applied to the enemy side.
			float min3_1 = 2;
			int find3_1 = -1;
			for(int i=0 ; i<enemyAvatarsAlive.Count ; i++) {
				float healthP = (float)enemyAvatarsAlive[i].health / enemyAvatarsAlive[i].maxHealth;
				if(healthP < min3_1) {
					min3_1 = healthP;
					find3_1 = i;
				}
			}
			if(find3_1 != -1) {
				for(int i=0 ; i<count ; i++) {
					ret.Add(enemyAvatarsAlive[find3_1]);
				}
			}
			break;
		case TargetContent.TargetType.AllEnemy://敌方全体目标
			for(int i=0 ; i<enemyAvatarsAlive.Count ; i++) {
				ret.Add(enemyAvatarsAlive[i]);
			}
			break;
		case TargetContent.TargetType.MinHealthDiffTeam://己方血量最少n(以内)名目标(不重复)
			// Takes the lowest ratio and removes it, count times: ratios 0.9, 0.3, 0.5 with count
			// 2 give 0.3 then 0.5; fewer come back if the team runs out.
			for(int j=0 ; j<count ; j++) {
				if(teamAvatarsAlive.Count == 0) break;
				float min4 = 2;
				int find4 = -1;
				for(int i=0 ; i<teamAvatarsAlive.Count ; i++) {
					float healthP = (float)teamAvatarsAlive[i].health / teamAvatarsAlive[i].maxHealth;
					if(healthP < min4) {
						min4 = healthP;
						find4 = i;
					}
				}
				ret.Add(teamAvatarsAlive[find4]);
				teamAvatarsAlive.RemoveAt(find4);
			}
			break;
		case TargetContent.TargetType.AllTeam://己方全体目标
			for(int i=0 ; i<teamAvatarsAlive.Count ; i++) {
				ret.Add(teamAvatarsAlive[i]);
			}
			break;
		case TargetContent.TargetType.Current://自身的指代
			// Reuses the first avatar stored on the common skill's first target, so that list must
			// have been filled by an earlier search; returns nothing while it is empty.
			if(avatar.commonSkill.attacks[0].targets[0].avatars.Count > 0) {
				for(int i=0 ; i<count ; i++) {
					ret.Add(avatar.commonSkill.attacks[0].targets[0].avatars[0]);
				}
			}
			break;
		}
		
		return ret;
	}

	/// <summary>
	/// Float-type buffs return value as a whole percentage scaled by ratio, so value 0.25 and ratio
	/// 1 give 25. Otherwise the chosen stat is multiplied by value and ratio and rounded up.
	/// BaseAttack also scales attack by 1 - defence / (missionDefend + defence): attack 200, value
	/// 1, defence 100, missionDefend 300 give 200 * 0.75 = 150. Unhandled expressions give 0.
	/// </summary>
	public static int Expression(BuffContent buff, Avatar atk, Avatar def, int hurt, float ratio) {
		int ret = 0;
		if(BuffContent.IsFloatType(buff.buff)) {
			ret = Mathf.CeilToInt(buff.value * ratio * 100);
			return ret;
		}
		switch(buff.expression) {
		case BuffContent.ExpressionType.BaseAttack:
			ret = Mathf.CeilToInt(atk.realAttack * buff.value * (1-(float)def.realDefend / (instance.missionDefend + def.realDefend)) * ratio);
			break;
		case BuffContent.ExpressionType.BaseValue:
			ret = Mathf.CeilToInt(buff.value * ratio);
			break;
		case BuffContent.ExpressionType.SelfAttack:
			ret = Mathf.CeilToInt(atk.realAttack * buff.value * ratio);
			break;
		case BuffContent.ExpressionType.SelfHealth:
			ret = Mathf.CeilToInt(atk.maxHealth * buff.value * ratio);
			break;
		case BuffContent.ExpressionType.TargetAttack:
			ret = Mathf.CeilToInt(def.realAttack * buff.value * ratio);
			break;
		case BuffContent.ExpressionType.TargetHealth:
			ret = Mathf.CeilToInt(def.maxHealth * buff.value * ratio);
			break;
		case BuffContent.ExpressionType.SelfDefend:
			ret = Mathf.CeilToInt(atk.realDefend * buff.value * ratio);
			break;
		case BuffContent.ExpressionType.TargetDefend:
			ret = Mathf.CeilToInt(def.realDefend * buff.value * ratio);
			break;
		case BuffContent.ExpressionType.ThisTimeHurt:
			ret = Mathf.CeilToInt(hurt * buff.value * ratio);
			break;
		}
		return ret;
	}

	/// <summary>
	/// Tests whether h1 lies within h0's reach, using h0's range and find mode and h1's size.
	/// </summary>
	public static bool AllowRefect(Avatar h0, Avatar h1) {//h0接受h1造成的效果
		return AllowRefect(h0.transform.position, h0.attackDis, h0.find, h1.transform.position, h1.standySize);
	}

	/// <summary>
	/// UnMove always allows; Near compares straight-line distance and Far only the z gap with dis +
	/// size. With dis 2 and size 0.5, a z gap of 2.4 passes Far however far apart the two are in x.
	/// An unknown mode refuses.
	/// </summary>
	public static bool AllowRefect(Vector3 pos0, float dis, FindStatus find, Vector3 pos1, float size) {
		switch(find) {
		case BattleField.FindStatus.UnMove:
			return true;
		case BattleField.FindStatus.Near:
			if((pos1 - pos0).magnitude > (dis + size)) return false;
			return true;
		case BattleField.FindStatus.Far:
			if(Mathf.Abs(pos1.z - pos0.z) > (dis + size)) return false;
			return true;
		}
		return false;
	}

	/// <summary>
	/// attack true checks avatars1 and false checks avatars0; null entries count as dead and an
	/// empty list counts as all dead.
	/// </summary>
	public static bool allDead(bool attack) {
		List<Avatar> list = attack ? instance.avatars1 : instance.avatars0;
		for(int i=0 ; i<list.Count ; i++) {
			if(list[i] != null && list[i].health > 0) return false;
		}
		return true;
	}

	/// <summary>
	/// Dropped when no Main exists.
	/// </summary>
	public static void addMsgWithTime (string msg) {
		if(Main.instance != null) {
			Main.instance.toolbar.addMsgWithTime(msg, ChatContent.SubType.none);
		}
	}

	/// <summary>
	/// Links the new bar to the avatar and records it so Loop updates it and EndBattle destroys it;
	/// the bar is placed from the avatar's realHealthP point.
	/// </summary>
	public static void ShowHealthUI(Avatar avatar) {
		GameObject go = GameObject.Instantiate(instance.battleUI.healthUI);
		HealthUI ui = go.GetComponent<HealthUI>();
		ui.showHealth(avatar);
		avatar.healthUI = ui;
		instance.healthUIs.Add(ui);
		ShowUiEffect(go, avatar.realHealthP);
	}

	/// <summary>
	/// Without Main, blood is always shown.
	/// </summary>
	public static bool ShowBlood(Avatar avatar) {
		if(Main.instance != null) {
			return Main.ShowBlood(avatar);
		}
		return true;
	}

	/// <summary>
	/// The local player's own avatar gets the Self colour on either side; otherwise avatars0
	/// members get Enemy and everyone else Team.
	/// </summary>
	public static string GetColor (Avatar avatar) {
		bool isAtk = instance.avatars0.IndexOf(avatar) != -1;
		if(AppGame.app != null && avatar.pid == AppGame.app.data.player.playerId) {
			return HtmlText.Self;
		}
		return isAtk ? HtmlText.Enemy : HtmlText.Team;
	}

	/// <summary>
	/// Registered bullets are stepped by Loop and destroyed by EndBattle.
	/// </summary>
	public static void AddBullet(Bullet bullet) {
		instance.bullets.Add(bullet);
	}

	/// <summary>
	/// The miss popup removes itself after one second.
	/// </summary>
	public static void Dodge(Vector3 p) {
		GameObject go = GameObject.Instantiate(instance.battleUI.miss);
		GameObject.DestroyObject(go, 1);
		ShowUiEffect(go, p);
	}

	public static void Block(Vector3 p) {
		GameObject go = GameObject.Instantiate(instance.battleUI.block);
		GameObject.DestroyObject(go, 1);
		ShowUiEffect(go, p);
	}

	/// <summary>
	/// Hero hits use the hero prefabs; other hits pick skill or normal prefabs, each with a crit
	/// variant.
	/// </summary>
	public static void Hurt(int hurt, Vector3 p, bool hero, bool useSkill, bool isCrit) {
		GameObject go0 = null;
		if(hero) {
			if(isCrit) go0 = instance.battleUI.HeroCritic;
			else go0 = instance.battleUI.HeroHurt;
		}
		else {
			if(useSkill) {
				if(isCrit) go0 = instance.battleUI.SkillCritic;
				else go0 = instance.battleUI.EnemyHurt2;
			}
			else {
				if(isCrit) go0 = instance.battleUI.EnemyCritic;
				else go0 = instance.battleUI.EnemyHurt;
			}
		}
		GameObject go = GameObject.Instantiate(go0);
		UnityEngine.UI.Text text = go.GetComponentInChildren<UnityEngine.UI.Text>();
		text.text = string.Empty + hurt;
		GameObject.DestroyObject(go, 1);
		ShowUiEffect(go, p);
	}

	/// <summary>
	/// Skill names stay for two seconds, twice as long as damage numbers.
	/// </summary>
	public static void PlaySkillTxt(string name, Vector3 p) {
		GameObject go = GameObject.Instantiate(instance.battleUI.skillTxt);
		UnityEngine.UI.Text text = go.GetComponentInChildren<UnityEngine.UI.Text>();
		text.text = name;
		GameObject.DestroyObject(go, 2);
		ShowUiEffect(go, p);
	}

	/// <summary>
	/// Shield damage reuses the ordinary hurt prefabs with a Shield- prefix.
	/// </summary>
	public static void Hurt2(int hurt, Vector3 p, bool hero) {
		GameObject go = GameObject.Instantiate(hero ? instance.battleUI.HeroHurt : instance.battleUI.EnemyHurt);
		UnityEngine.UI.Text text = go.GetComponentInChildren<UnityEngine.UI.Text>();
		text.text = "Shield-" +hurt;
		GameObject.DestroyObject(go, 1);
		ShowUiEffect(go, p);
	}

	public static void Treat(int hurt, Vector3 p, bool hero) {
		GameObject go = GameObject.Instantiate(instance.battleUI.HeroTreat);
		UnityEngine.UI.Text text = go.GetComponentInChildren<UnityEngine.UI.Text>();
		text.text = string.Empty + hurt;
		GameObject.DestroyObject(go, 1);
		ShowUiEffect(go, p);
	}

	/// <summary>
	/// Shield gain reuses the heal prefab.
	/// </summary>
	public static void Treat2(int hurt, Vector3 p) {
		GameObject go = GameObject.Instantiate(instance.battleUI.HeroTreat);
		UnityEngine.UI.Text text = go.GetComponentInChildren<UnityEngine.UI.Text>();
		text.text = "Shield+" + hurt;
		GameObject.DestroyObject(go, 1);
		ShowUiEffect(go, p);
	}

	/// <summary>
	/// Positive values use the heal prefab with a plus sign; zero and negative use the hurt prefab,
	/// the minus coming from the number itself. A float buff of 15 shows as the buff name followed
	/// by +15%.
	/// </summary>
	public static void ShowBuff(BuffContent.BuffType type, int value, Vector3 p) {
		string name = BuffContent.GetBuffName(type);
		GameObject go1 = value > 0 ? instance.battleUI.HeroTreat : instance.battleUI.HeroHurt;
		string content = name + (value > 0 ? "+" : string.Empty) + value + (BuffContent.IsFloatType(type) ? "%" : string.Empty);
		GameObject go = GameObject.Instantiate(go1);
		UnityEngine.UI.Text text = go.GetComponentInChildren<UnityEngine.UI.Text>();
		text.text = content;
		GameObject.DestroyObject(go, 1);
		ShowUiEffect(go, p);
	}

	public static void ShowExpUp(long exp, Vector3 p) {
		GameObject go = GameObject.Instantiate(instance.battleUI.ExpUp);
		UnityEngine.UI.Text text = go.GetComponentInChildren<UnityEngine.UI.Text>();
		text.text = "exp+" + exp;
		GameObject.DestroyObject(go, 1);
		ShowUiEffect(go, p);
	}

	public static void ShowMonsterTip(Vector3 p) {
		GameObject go = GameObject.Instantiate(instance.battleUI.MonsterTip);
		GameObject.DestroyObject(go, 2);
		ShowUiEffect(go, p);
	}

	/// <summary>
	/// Moves the effect under ui, then projects the world point to screen pixels through the main
	/// camera and sets them directly as its anchored position.
	/// </summary>
	public static void ShowUiEffect(GameObject effect, Vector3 p) {
		p = Camera.main.WorldToScreenPoint(p);
		effect.transform.parent = instance.ui.transform;
		RectTransform t = effect.transform as RectTransform;
		t.anchoredPosition = new Vector2(p.x, p.y);
	}

	/// <summary>
	/// Silent when no AppGame exists.
	/// </summary>
	public static void playSoundEffct (string sign, bool isLoop = false) {
		if(AppGame.app != null) {
			AppGame.app.sound.playWarSoundEffect(sign, isLoop);
		}
	}
}
