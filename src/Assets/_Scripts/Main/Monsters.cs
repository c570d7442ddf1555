/*
 * Spawns and drives the enemy group of one battle. CreateMonster loads each enemy prefab, copies
 * the server's fighter stats onto it and places it in the table formation ahead of the ground,
 * storing it in the Monster array that every later call walks. ReadyForBattle, win, away and
 * disAppear act on each non-null entry; away and disAppear end with Clear, which empties the
 * array, drops the ready flag and destroys any special camera. ReadyForSpecialBattleEnd re-enables
 * the monsters once the special camera is done.
 */
using System.Collections.Generic;
using CsNetwork;
using RenneVo.Data;
using UnityEngine;

public class Monsters : MonoBehaviour
{
	public void CreateMonster(int mission, bool isBoss, bool isJustOpenFirstBoss, List<Mission.FighterInit> fighters)
	{
		this.mission = mission;
		this.isBoss = isBoss;
		this.isSpecial = isBoss && isJustOpenFirstBoss;
		Transform ground = Main.instance.ground;
		// The spawn z wraps once past 100; for example, a ground z of 95 plus a distance of 20
		// gives 115, which becomes 15.
		float z = ground.position.z + Main.instance.createMonsterDis;
		if (z > 100f)
		{
			z -= 100f;
		}
		this.battlePos = new Vector3(ground.position.x, ground.position.y, z);
		//阵型: battle_type 0 为boss, 1 为野怪; 格子 = 半个横向间距
		List<int> ids = TableEnemyGroupForm.getIds(isBoss ? 0 : 1, mission);
		// Only as many monsters as both the formation and the server list cover are created; extra
		// entries on either side are ignored.
		int count = Mathf.Min(ids.Count, fighters.Count);
		// Formation x and y are counted in half horizontal intervals, so a row with x = 2 and y =
		// 1 lands 2 × unit sideways and IntervalV/2 + unit ahead of battlePos.
		float unit = BattleField.IntervalH * 0.5f;
		this.monsters = new Monster[count];
		for (int i = 0; i < count; i++)
		{
			Monster monster = this.CreateMonster(TableEnemyGroupForm.getEnemyId(ids[i]), fighters[i]);
			Vector3 pos = this.battlePos + new Vector3((float)TableEnemyGroupForm.getPosX(ids[i]) * unit, 0f, BattleField.IntervalV * 0.5f + (float)TableEnemyGroupForm.getPosY(ids[i]) * unit);
			monster.Appear(pos, this.isSpecial);
			this.monsters[i] = monster;
		}
	}

	private Monster CreateMonster(int enemyId, Mission.FighterInit fighterInit)
	{
		string path = "Monsters/" + TableEnemyRole.getSign(enemyId);
		GameObject original = (GameObject)Resources.Load(path, typeof(GameObject));
		original = UnityEngine.Object.Instantiate<GameObject>(original, base.transform);
		Monster component = original.GetComponent<Monster>();
		int level = TableEnemyRole.getLevel(enemyId);
		component.isHero = false;
		component.isBoss = this.isBoss;
		component.roleId = enemyId;
		component.nick = TableEnemyRole.getName(enemyId);
		component.health = fighterInit.Health;
		component.maxHealth = fighterInit.MaxHealth;
		component.attack = fighterInit.Attack;
		component.defend = fighterInit.Defend;
		// Speed is divided by 10000; for example, 15000 gives a wait time of 1.5.
		component.waitAttackTime = (float)fighterInit.Speed / 10000f;
		component.hitLevel = fighterInit.HitLevel;
		component.dodgeLevel = fighterInit.DodgeLevel;
		component.critLevel = fighterInit.CritialLevel;
		component.blockLevel = fighterInit.BlockLevel;
		component.hitRatio = TableLevelCoefficient.getHitLevelRate(level);
		component.dodgeRatio = TableLevelCoefficient.getDodgeLevelRate(level);
		component.critRatio = TableLevelCoefficient.getCritialLevelRate(level);
		component.blockRatio = TableLevelCoefficient.getBlockLevelRate(level);
		// A normal skill of zero or less falls back to skill id 1.
		component.commonSkillId = (fighterInit.NormalSkill > 0) ? fighterInit.NormalSkill : 1;
		component.skillId1 = fighterInit.SpecialSkill1;
		component.skillId2 = fighterInit.SpecialSkill2;
		component.skillId3 = fighterInit.SpecialSkill3;
		component.skillId4 = fighterInit.SpecialSkill4;
		return component;
	}

	/// <summary>
	/// Null entries count as standing by, so an empty group is always reported as ready.
	/// </summary>
	public bool allStandby()
	{
		for (int i = 0; i < this.monsters.Length; i++)
		{
			if (this.monsters[i] != null && !this.monsters[i].standby)
			{
				return false;
			}
		}
		return true;
	}

	public void ReadyForBattle()
	{
		for (int i = 0; i < this.monsters.Length; i++)
		{
			if (this.monsters[i] != null)
			{
				this.monsters[i].Ready();
			}
		}
		this.readyBattle = true;
	}

	//霸王龙出场动画的镜头
	public void ReadyForSpecialBattle(GameObject camera)
	{
		this.specialCamera = camera;
		this.specialCamera.SetActive(true);
	}

	public void ReadyForSpecialBattleEnd()
	{
		if (this.specialCamera != null)
		{
			UnityEngine.Object.Destroy(this.specialCamera);
			this.specialCamera = null;
		}
		for (int i = 0; i < this.monsters.Length; i++)
		{
			if (this.monsters[i] != null)
			{
				this.monsters[i].enabled = true;
			}
		}
	}

	public void win()
	{
		for (int i = 0; i < this.monsters.Length; i++)
		{
			if (this.monsters[i] != null && this.monsters[i].status != Avatar.Status.dead)
			{
				this.monsters[i].Win();
			}
		}
	}

	public void away()
	{
		for (int i = 0; i < this.monsters.Length; i++)
		{
			if (this.monsters[i] != null)
			{
				this.monsters[i].Away();
			}
		}
		this.Clear();
	}

	public void disAppear()
	{
		for (int i = 0; i < this.monsters.Length; i++)
		{
			if (this.monsters[i] != null)
			{
				UnityEngine.Object.Destroy(this.monsters[i].gameObject);
			}
		}
		this.Clear();
	}

	private void Clear()
	{
		this.monsters = new Monster[0];
		this.readyBattle = false;
		this.ReadyForSpecialBattleEnd();
	}

	public string GetEnemyName()
	{
		// Names the group after its first monster; after Clear, the empty array gives an empty
		// string.
		if (this.monsters.Length == 0)
		{
			return string.Empty;
		}
		return this.monsters[0].nick;
	}

	[HideInInspector]
	public Monster[] monsters = new Monster[0];

	[HideInInspector]
	public Vector3 battlePos;

	[HideInInspector]
	public bool isBoss;

	[HideInInspector]
	public bool isSpecial;

	[HideInInspector]
	public int mission;

	[HideInInspector]
	public bool readyBattle;

	private GameObject specialCamera;
}
