/*
 * Builds and maintains the four-slot party of Hero objects from AppGame.app.data.team.heros, with
 * slot 0 created as the local player. CreateHeros spawns the party once. refreshTeam later matches
 * scene heroes to team entries: by playerId when it is positive, otherwise by roleId.
 * SetBattleData copies combat stats from server fighter data, and the Meeting and SayHing
 * coroutines script the meet scene with camera, animation and chat. After the party or its
 * positions change, ResetPos hands the pid-sorted avatar list to BattleField for layout. The
 * readyBattle and readyMeet flags are raised by ReadyForBattle and at the end of Meeting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using static CsNetwork.Mission;
using Facebook.Unity;
using RenneVo.Data;
using UnityEngine;

public class Characters : MonoBehaviour
{
	/// <summary>
	/// Creates one Hero per team entry in order, so entry 0 becomes the player. During a meet, the
	/// player plays MeetNPC and the others MeetPlayer; otherwise every hero starts Running.
	/// </summary>
	public void CreateHeros()
	{
		HeroData[] heros = AppGame.app.data.team.heros;
		// The array always has four slots; any slot past the team length stays null.
		this.heros = new Hero[4];
		for (int i = 0; i < heros.Length; i++)
		{
			HeroData heroData = heros[i];
			Hero hero = this.CreateHero(heroData.roleId, heroData.level, heroData.items, heroData.nick, heroData.playerId, i == 0);
			this.heros[i] = hero;
			if (i == 0)
			{
				if (Main.instance.status == Main.GameStatus.meet)
				{
					this.heros[i].MeetNPC();
				}
				else
				{
					this.heros[i].Running();
				}
			}
			else if (Main.instance.status == Main.GameStatus.meet)
			{
				this.heros[i].MeetPlayer();
			}
			else
			{
				this.heros[i].Running();
			}
		}
		if (Main.instance.status == Main.GameStatus.meet)
		{
			// These are offsets from meetPos for slots 1 to 3; element 0 is never read because the
			// loop below starts at 1.
			Vector3[] array = new Vector3[]
			{
				new Vector3(0f, 0f, 0f),
				new Vector3(-2.1f, 0f, 2f),
				new Vector3(-0.6f, 0f, 4f),
				new Vector3(1.6f, 0f, 2f)
			};
			for (int j = 1; j < this.heros.Length; j++)
			{
				this.heros[j].standyPos = Main.instance.meetPos + array[j];
				// Each hero spawns 15 units beyond its stand spot along z. For example, with
				// meetPos (0,0,100), slot 1 stands at (-2.1,0,102) and starts at (-2.1,0,117).
				this.heros[j].transform.position = this.heros[j].standyPos + new Vector3(0f, 0f, 15f);
				// This detaches the hero from the ground so ground shifts do not move it; Meeting
				// re-parents every hero to the ground later.
				this.heros[j].transform.parent = null;
			}
		}
		else
		{
			this.ResetPos(true);
		}
		Main.AimHero((Main.instance.status != Main.GameStatus.meet) ? -1 : 0, true);
		Main.instance.toolbar.renderTeam(this.heros);
	}

	/// <summary>
	/// Runs in two passes. The first pass removes heroes with no matching team entry, shows an
	/// "away team" message, and records each freed slot in order. The second pass creates a hero
	/// for each team entry with no matching scene hero, filling the freed slots first-in-first-out.
	/// </summary>
	public void refreshTeam()
	{
		HeroData[] heros = AppGame.app.data.team.heros;
		List<int> list = new List<int>();
		for (int i = 0; i < this.heros.Length; i++)
		{
			if (this.heros[i] != null)
			{
				bool flag = false;
				for (int j = 0; j < heros.Length; j++)
				{
					HeroData heroData = heros[j];
					// This is the identity rule: real players match on a positive playerId, and
					// entries with playerId <= 0 match on roleId.
					if ((heroData.playerId > 0L && heroData.playerId == this.heros[i].pid) || (heroData.playerId <= 0L && heroData.roleId == this.heros[i].roleId))
					{
						flag = true;
						break;
					}
				}
				if (!flag)
				{
					Main.instance.toolbar.addMsgWithTime(HtmlText.Format(this.heros[i].nick + " away team", "00FF2CFF"), ChatContent.SubType.none);
					this.heros[i].Away();
					this.heros[i] = null;
					list.Add(i);
				}
			}
		}
		for (int k = 0; k < heros.Length; k++)
		{
			HeroData heroData2 = heros[k];
			bool flag2 = false;
			for (int l = 0; l < this.heros.Length; l++)
			{
				if (this.heros[l] != null)
				{
					if ((heroData2.playerId > 0L && heroData2.playerId == this.heros[l].pid) || (heroData2.playerId <= 0L && heroData2.roleId == this.heros[l].roleId))
					{
						flag2 = true;
						break;
					}
				}
			}
			if (!flag2)
			{
				// Takes the earliest slot freed in the first pass.
				int num = list[0];
				list.RemoveAt(0);
				if (this.heros[num] == null || heroData2.playerId > 0L)
				{
					if (this.heros[num] != null)
					{
						this.heros[num].Away();
					}
					Hero hero = this.CreateHero(heroData2.roleId, heroData2.level, heroData2.items, heroData2.nick, heroData2.playerId, false);
					// The newcomer appears at the leader's local position; ResetPos at the end
					// moves it into formation.
					hero.transform.localPosition = this.heros[0].transform.localPosition;
					this.heros[num] = hero;
					this.heros[num].Running();
					Main.instance.toolbar.addMsgWithTime(HtmlText.Format(hero.nick + " join team", "00FF2CFF"), ChatContent.SubType.none);
				}
			}
		}
		Main.instance.toolbar.hiBtn.SetActive(true);
		Main.instance.toolbar.renderTeam(this.heros);
		Main.instance.toolbar.renderBossBtn();
		this.ResetPos(false);
	}

	/// <summary>
	/// Slot 0 takes the account's own level. Other slots update only when their pid equals a
	/// positive playerId, so heroes with pid &lt;= 0 keep their level.
	/// </summary>
	public void RefreshLevel()
	{
		this.heros[0].level = AppGame.app.data.player.level;
		foreach (HeroData heroData in AppGame.app.data.team.heros)
		{
			for (int j = 1; j < this.heros.Length; j++)
			{
				if (this.heros[j].pid == heroData.playerId && heroData.playerId > 0L)
				{
					this.heros[j].level = heroData.level;
					break;
				}
			}
		}
		Main.instance.toolbar.renderTeam(this.heros);
	}

	/// <summary>
	/// Loads the prefab "Heros/&lt;roleId&gt;" from Resources (roleId 3 gives "Heros/3"). It
	/// instantiates the prefab under Main.instance.ground and sets the identity fields on its Hero
	/// component.
	/// </summary>
	private Hero CreateHero(int roleId, int level, List<short> items, string name, long pid, bool isPlayer)
	{
		string path = "Heros/" + roleId;
		GameObject original = (GameObject)Resources.Load(path, typeof(GameObject));
		original = UnityEngine.Object.Instantiate<GameObject>(original, Main.instance.ground);
		Hero component = original.GetComponent<Hero>();
		component.isPlayer = isPlayer;
		component.pid = pid;
		component.roleId = roleId;
		component.level = level;
		component.nick = name;
		component.items = items;
		return component;
	}

	/// <summary>
	/// For each slot, finds the first fighter that matches and copies its stats onto the hero, then
	/// calls RefreshRole so they take effect.
	/// </summary>
	public void SetBattleData(List<FighterInit> fighters)
	{
		for (int i = 0; i < this.heros.Length; i++)
		{
			Hero hero = this.heros[i];
			for (int j = 0; j < fighters.Count; j++)
			{
				FighterInit fighterInit = fighters[j];
				// A hero with a positive pid matches the fighter with the same Pid. A hero with
				// pid <= 0 matches the team leader's fighter and takes that fighter's level.
				if ((hero.pid > 0L && fighterInit.RoleBaseInfo.Pid == hero.pid) || (hero.pid <= 0L && fighterInit.RoleBaseInfo.Pid == AppGame.app.data.team.teamLeaderId))
				{
					hero.level = fighterInit.RoleBaseInfo.Level;
					// For pid <= 0, health, attack, defence and speed come from TableJobAddData by
					// job and level rather than from the fighter.
					hero.health = ((hero.pid <= 0L) ? TableJobAddData.getHealth((int)hero.theJob, hero.level) : fighterInit.Health);
					hero.maxHealth = ((hero.pid <= 0L) ? TableJobAddData.getHealth((int)hero.theJob, hero.level) : fighterInit.MaxHealth);
					hero.attack = ((hero.pid <= 0L) ? TableJobAddData.getAttack((int)hero.theJob, hero.level) : fighterInit.Attack);
					hero.defend = ((hero.pid <= 0L) ? TableJobAddData.getDefend((int)hero.theJob, hero.level) : fighterInit.Defend);
					// Server speed is scaled by 10000, so a Speed of 12500 gives a waitAttackTime
					// of 1.25.
					hero.waitAttackTime = ((hero.pid <= 0L) ? TableJobAddData.getSpeed((int)hero.theJob, hero.level) : ((float)fighterInit.Speed / 10000f));
					// The base hit is 0.95 from level 15 upward and 1 below that. For example, at
					// level 20 initHit is 0.95 plus the job's hit rate.
					hero.initHit = ((hero.level >= 15) ? 0.95f : 1f) + TableJob.getHitRate((int)hero.theJob);
					hero.initCrit = TableJob.getCritRate((int)hero.theJob);
					hero.initDodge = TableJob.getDodgeRate((int)hero.theJob);
					hero.hitLevel = fighterInit.HitLevel;
					hero.dodgeLevel = fighterInit.DodgeLevel;
					hero.critLevel = fighterInit.CritialLevel;
					hero.blockLevel = fighterInit.BlockLevel;
					hero.hitRatio = TableLevelCoefficient.getHitLevelRate(hero.level);
					hero.dodgeRatio = TableLevelCoefficient.getDodgeLevelRate(hero.level);
					hero.critRatio = TableLevelCoefficient.getCritialLevelRate(hero.level);
					hero.blockRatio = TableLevelCoefficient.getBlockLevelRate(hero.level);
					hero.defendRate = TableJob.getDefendRate((int)hero.theJob);
					Hero hero2 = hero;
					int commonSkillId;
					// Heroes with pid <= 0 always use common skill 1 and have no special skills;
					// players fall back to skill 1 when NormalSkill is not positive.
					if (hero.pid <= 0L)
					{
						commonSkillId = 1;
					}
					else if (fighterInit.NormalSkill > 0)
					{
						commonSkillId = fighterInit.NormalSkill;
					}
					else
					{
						commonSkillId = 1;
					}
					hero2.commonSkillId = commonSkillId;
					Hero hero3 = hero;
					int skillId;
					if (hero.pid <= 0L)
					{
						skillId = 0;
					}
					else
					{
						skillId = fighterInit.SpecialSkill1;
					}
					hero3.skillId1 = skillId;
					Hero hero4 = hero;
					int skillId2;
					if (hero.pid <= 0L)
					{
						skillId2 = 0;
					}
					else
					{
						skillId2 = fighterInit.SpecialSkill2;
					}
					hero4.skillId2 = skillId2;
					Hero hero5 = hero;
					int skillId3;
					if (hero.pid <= 0L)
					{
						skillId3 = 0;
					}
					else
					{
						skillId3 = fighterInit.SpecialSkill3;
					}
					hero5.skillId3 = skillId3;
					Hero hero6 = hero;
					int skillId4;
					if (hero.pid <= 0L)
					{
						skillId4 = 0;
					}
					else
					{
						skillId4 = fighterInit.SpecialSkill4;
					}
					hero6.skillId4 = skillId4;
					hero.items = fighterInit.RoleBaseInfo.EquipItemIds;
					hero.RefreshRole();
					// Stops at the first matching fighter, so later fighters with the same Pid are
					// ignored.
					break;
				}
			}
		}
	}

	/// <summary>
	/// Returns the heroes ordered by pid ascending, with ties ordered by roleId. For example, (pid
	/// 0, role 5), (pid 0, role 2), (pid 9, role 1) sort as role 2, role 5, then pid 9.
	/// </summary>
	public List<Avatar> GetAvatars()
	{
		List<Avatar> list = new List<Avatar>();
		for (int i = 0; i < this.heros.Length; i++)
		{
			list.Add(this.heros[i]);
		}
		list.Sort(delegate(Avatar a0, Avatar a1)
		{
			if (a0.pid == a1.pid)
			{
				return a0.roleId - a1.roleId;
			}
			if (a0.pid > a1.pid)
			{
				return 1;
			}
			return -1;
		});
		return list;
	}

	public void ShowMonsterTip()
	{
		for (int i = 0; i < this.heros.Length; i++)
		{
			BattleField.ShowMonsterTip(this.heros[i].realHealthP);
		}
		AppGame.app.sound.playWarSoundEffect("UI/monster_warn", false);
	}

	/// <summary>
	/// Gives BattleField the sorted avatar list before asking it to lay them out; now is passed
	/// through unchanged.
	/// </summary>
	public void ResetPos(bool now)
	{
		BattleField.instance.avatars1 = this.GetAvatars();
		BattleField.ResetPos1(now);
	}

	public void ReadyForMeet()
	{
		base.StartCoroutine(this.Meeting());
	}

	/// <summary>
	/// Scripted meet cutscene: two camera shots, then a wait (polling every 0.1 s) until slots 1 to
	/// 3 all report waitPlayer. After that each companion cheers and talks in turn. readyMeet is
	/// set 18.5 s after the poll ends, so at least 22.8 s after the start.
	/// </summary>
	private IEnumerator Meeting()
	{
		this.heros[0].anim.SetTrigger("idle");
		Main.instance.follow.animP = this.heros[2].transform.position + new Vector3(0.6f, 1f, -5f);
		Main.instance.follow.cameraFOV = 50f;
		yield return new WaitForSeconds(1.8f);
		Main.instance.follow.animP = Vector3.zero;
		Main.instance.follow.animTF = this.heros[1].transform;
		Main.instance.follow.cameraFOV = 7f;
		yield return new WaitForSeconds(2.5f);
		Main.AimHero(-1, false);
		// Resets the follow fields set above before ChangeCameraNow.
		Main.instance.follow.animTF = null;
		Main.instance.follow.cameraFOV = 0f;
		Main.instance.follow.ChangeCameraNow();
		while (!this.allNpcWait())
		{
			yield return new WaitForSeconds(0.1f);
		}
		for (int i = 0; i < this.heros.Length; i++)
		{
			// Re-parents each hero to the ground, undoing the detach in CreateHeros, so later
			// ground shifts carry them again.
			this.heros[i].transform.parent = Main.instance.ground;
			this.heros[i].ReadyMeet(this.heros[0]);
			this.heros[i].SayHi();
		}
		this.ResetPos(false);
		yield return new WaitForSeconds(2f);
		Main.AimHero(1, false);
		this.heros[1].anim.SetTrigger("victory");
		yield return new WaitForSeconds(1f);
		string talk = "Hey, join us! Let's hang out together!";
		// Each chat line is attributed to the team data entry with the same index as the speaking
		// slot.
		Toolbar.addMsg(talk, Toolbar.Channel.teamChannel, ChatContent.Type.chat, ChatContent.SubType.none, AppGame.app.data.team.heros[1]);
		this.heros[1].Talk(talk);
		yield return new WaitForSeconds(2f);
		Main.AimHero(2, false);
		this.heros[2].anim.SetTrigger("victory");
		yield return new WaitForSeconds(2f);
		string talk2 = "It is said that there is mysterious treasure in the Harry Volcano.";
		Toolbar.addMsg(talk2, Toolbar.Channel.teamChannel, ChatContent.Type.chat, ChatContent.SubType.none, AppGame.app.data.team.heros[2]);
		this.heros[2].Talk(talk2);
		yield return new WaitForSeconds(2f);
		Main.AimHero(3, false);
		this.heros[3].anim.SetTrigger("victory");
		yield return new WaitForSeconds(3f);
		string talk3 = "Look! That's Harry Volcano. Let's go!";
		Toolbar.addMsg(talk3, Toolbar.Channel.teamChannel, ChatContent.Type.chat, ChatContent.SubType.none, AppGame.app.data.team.heros[3]);
		this.heros[3].Talk(talk3);
		yield return new WaitForSeconds(2f);
		Main.AimHero(-1, false);
		yield return new WaitForSeconds(0.3f);
		this.heros[1].anim.SetTrigger("npc_juqing");
		this.heros[2].anim.SetTrigger("npc_juqing");
		this.heros[3].anim.SetTrigger("npc_juqing");
		yield return new WaitForSeconds(1.2f);
		Main.instance.follow.animP = this.heros[0].transform.position + new Vector3(0f, 5f, 10f);
		Main.instance.follow.cameraFOV = 70f;
		yield return new WaitForSeconds(2.5f);
		Main.instance.follow.animP = Vector3.zero;
		Main.instance.follow.cameraFOV = 0f;
		yield return new WaitForSeconds(0.5f);
		this.readyMeet = true;
		Main.instance.toolbar.ZhucaidanHudVisible = true;
		Main.instance.toolbar.ToolBarHudVisible = true;
		Main.instance.toolbar.anim.enabled = true;
		Main.instance.toolbar.anim.SetTrigger("show");
		yield return new WaitForSeconds(1f);
		// The toolbar animator is turned on only long enough to play its show trigger, then
		// disabled again after one second.
		Main.instance.toolbar.anim.enabled = false;
		yield break;
	}

	/// <summary>
	/// Checks only slots 1 to 3; the player in slot 0 is excluded.
	/// </summary>
	private bool allNpcWait()
	{
		for (int i = 1; i < this.heros.Length; i++)
		{
			if (this.heros[i].heroStatus != Hero.HeroStatus.waitPlayer)
			{
				return false;
			}
		}
		return true;
	}

	public void SayHi()
	{
		base.StartCoroutine(this.SayHing());
		// Logs a Facebook SDK app event named "SayHi" with no value or parameters.
		FB.LogAppEvent("SayHi", null, null);
	}

	/// <summary>
	/// The player greets first and is focused for 2 s. Then the player greets again and slots 1 to
	/// 3 each wave and post a reply to team chat.
	/// </summary>
	private IEnumerator SayHing()
	{
		this.heros[0].SayHi();
		Main.AimHero(0, false);
		Toolbar.addMsg("hi everyone, let go together :)", Toolbar.Channel.teamChannel, ChatContent.Type.chat, ChatContent.SubType.none, AppGame.app.data.team.heros[0]);
		yield return new WaitForSeconds(2f);
		Main.AimHero(-1, false);
		this.heros[0].SayHi();
		this.heros[1].SayHi();
		Toolbar.addMsg("hello", Toolbar.Channel.teamChannel, ChatContent.Type.chat, ChatContent.SubType.none, AppGame.app.data.team.heros[1]);
		this.heros[2].SayHi();
		Toolbar.addMsg("welcome to brother club", Toolbar.Channel.teamChannel, ChatContent.Type.chat, ChatContent.SubType.none, AppGame.app.data.team.heros[2]);
		this.heros[3].SayHi();
		Toolbar.addMsg("come on baby", Toolbar.Channel.teamChannel, ChatContent.Type.chat, ChatContent.SubType.none, AppGame.app.data.team.heros[3]);
		yield break;
	}

	public void SetRunEffectVisible(bool visible)
	{
		for (int i = 0; i < this.heros.Length; i++)
		{
			this.heros[i].parts.EffectRun.SetActive(visible);
		}
	}

	public void ReadyForBattle()
	{
		this.readyBattle = true;
		for (int i = 0; i < this.heros.Length; i++)
		{
			if (this.heros[i] != null)
			{
				this.heros[i].Ready();
			}
		}
	}

	/// <summary>
	/// Moves the ground origin to the foremost hero's z. For heroes parented under the ground,
	/// moving the ground shifts them by num2 and the subtraction cancels it, so they keep their
	/// world position. For example, with the ground at z 10 and the front hero at 25, num2 is 15.
	/// The search starts from 0, so heroes at negative z never raise it.
	/// </summary>
	public void GoOn()
	{
		float num = 0f;
		float num2 = 0f;
		for (int i = 0; i < this.heros.Length; i++)
		{
			if (this.heros[i] != null)
			{
				if (this.heros[i].transform.position.z > num)
				{
					num = this.heros[i].transform.position.z;
				}
			}
		}
		num2 = num - Main.instance.ground.transform.position.z;
		Main.instance.ground.transform.position = new Vector3(Main.instance.ground.transform.position.x, Main.instance.ground.transform.position.y, Main.instance.ground.transform.position.z + num2);
		for (int j = 0; j < this.heros.Length; j++)
		{
			if (this.heros[j] != null)
			{
				this.heros[j].transform.position = new Vector3(this.heros[j].transform.position.x, this.heros[j].transform.position.y, this.heros[j].transform.position.z - num2);
				this.heros[j].Running();
			}
		}
		this.ResetPos(false);
	}

	/// <summary>
	/// Revives every dead hero; the resurrection sound plays once, and only if at least one hero
	/// was revived.
	/// </summary>
	public void Relive()
	{
		bool flag = false;
		for (int i = 0; i < this.heros.Length; i++)
		{
			if (this.heros[i] != null && this.heros[i].status == Avatar.Status.dead)
			{
				flag = true;
				this.heros[i].Relive();
			}
		}
		if (flag)
		{
			AppGame.app.sound.playWarSoundEffect("UI/Resurrection", false);
		}
	}

	public void Win()
	{
		for (int i = 0; i < this.heros.Length; i++)
		{
			if (this.heros[i] != null)
			{
				// Dead heroes are revived first so that every hero plays Win.
				if (this.heros[i].status == Avatar.Status.dead)
				{
					this.heros[i].Relive();
				}
				this.heros[i].Win();
			}
		}
	}

	/// <summary>
	/// Party slots: index 0 is the local player, and slots left empty by team changes are null.
	/// </summary>
	[HideInInspector]
	public Hero[] heros;

	[HideInInspector]
	public bool readyBattle;

	[HideInInspector]
	public bool readyMeet;
}
