/*
 * Runs one fight-scene character. Start builds the role model and then adds a parts prefab; the
 * shadow is always shown and the circle only when isPlayer. heroStatus chooses how FixedUpdate
 * moves the hero toward standyPos, which ResetPos sets. MeetPlayer, MeetNPC, Running, Away and Win
 * change the status and fire animator triggers. SayHi and Talk share one coroutine slot, so a new
 * bubble replaces the one already showing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Hero : Avatar 
{
	//对手遇见玩家的状态
	public enum HeroStatus
	{
		meetPlayer,//遇见玩家
		waitPlayer,//停止，等待玩家
		meetNPC,//遇见NPC
		forward,//向前奔跑
		away,//远去
		battle,//战斗中
		win,//胜利
	}
	//遇见状态枚举
	[HideInInspector]
	public HeroStatus heroStatus;
	[HideInInspector]
	public bool isPlayer;
	/// <summary>
	/// Created by CreateRole and destroyed and rebuilt by RefreshRoleForTransfer.
	/// </summary>
	private Character character;
	public GameObject HeroParts;
	[HideInInspector]
	public HeroParts parts;
	//表情协程
	private Coroutine emojiC;
	//初始化完毕
	[HideInInspector]
	public bool createEnd = false;

	//站位
	[HideInInspector]
	public Vector3 standyPos;
	//等级
	public int level;
	//装备
	public List<Int16> items;

	private void Start()
	{
		// The model is built before the parts prefab exists, so nothing in CreateRole may touch
		// parts.
		CreateRole ();
		var go = Instantiate (HeroParts, transform);
		parts = go.GetComponent<HeroParts> ();
		if (isPlayer)
		{
			parts.Circle.SetActive (true);
		}
		parts.Shadow.SetActive (true);
	}


	private void CreateRole()
	{
		character = Character.CreateRole (roleId, transform, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

		anim = character.animator;
		// The first animation follows the status set before Start; battle and win fire no trigger
		// here.
		switch (heroStatus)
		{
		case HeroStatus.waitPlayer:
			anim.SetTrigger ("idle");
			break;
		case HeroStatus.meetPlayer:
		case HeroStatus.meetNPC:
		case HeroStatus.forward:
		case HeroStatus.away:
			anim.SetTrigger ("run");
			break;
		}
		createEnd = true;
		RefreshRole ();
	}

	public void RefreshRoleForTransfer()
	{
		// Takes the player's current roleId. heroStatus is kept, so the rebuilt model gets the
		// matching trigger again.
		roleId = AppGame.app.data.player.roleId;
		Destroy (character.gameObject);
		character = null;
		anim = null;
		CreateRole ();
	}

	public void RefreshRole()
	{
		// Returns early if the model does not exist yet, such as before Start has run.
		if(character == null)
		{
			return;
		}
		character.Refresh (items);
	}

	private void FixedUpdate()
	{
		switch (heroStatus) {
		case HeroStatus.meetPlayer:
			// Lerp by s / distance moves exactly s units along the line each step. At 2 units per
			// second with a step of 0.02, s is 0.04; at a distance of 4 the factor is 0.01, so the
			// hero moves 0.04. Within 0.1 it snaps to the spot and switches to waitPlayer.
			if ((transform.position - standyPos).magnitude > 0.1f) {
				float s = 2f * Time.deltaTime;
				transform.position = Vector3.Lerp(transform.position, standyPos, s / (standyPos - transform.position).magnitude);
			} else {
				transform.position = standyPos;
				heroStatus = HeroStatus.waitPlayer;
			}
			break;
		case HeroStatus.meetNPC:
			break;
		case HeroStatus.forward:
			// Works in local space at 1 unit per second. The hero stays in forward after snapping,
			// so it keeps holding standyPos relative to its parent.
			if ((transform.localPosition - standyPos).magnitude > 0.1f) {
				float s = 1f * Time.deltaTime;
				transform.localPosition = Vector3.Lerp(transform.localPosition, standyPos, s / (standyPos - transform.localPosition).magnitude);
			} else {
				transform.localPosition = standyPos;
			}
			break;
		case HeroStatus.away:
			break;
		case HeroStatus.battle:
			break;
		}
	}

	//与玩家相遇
	public void MeetPlayer()
	{
		heroStatus = HeroStatus.meetPlayer;
		if (anim)
		{
			anim.speed = 1;
			anim.SetTrigger ("run");
		}
		// Turns to face world -Z.
		this.transform.rotation = Quaternion.LookRotation (Vector3.back);
	}
	//与npc相遇
	public void MeetNPC()
	{
		heroStatus = HeroStatus.meetNPC;
		if (anim)
		{
			anim.speed = 1;
			anim.SetTrigger ("run");
		}
		this.transform.rotation = Quaternion.LookRotation (Vector3.forward);
	}
	//准备相遇
	public void ReadyMeet(Hero h)
	{
		// Other heroes turn toward h and play npc_idle, while h itself plays idle.
		if(this != h)
		{
			anim.SetTrigger ("npc_idle");
			this.transform.rotation = Quaternion.LookRotation (h.transform.position - this.transform.position);
		}
		else
		{
			anim.SetTrigger ("idle");
		}
	}

	//一起奔跑
	public void Running()
	{
		heroStatus = HeroStatus.forward;
		if (anim)
		{
			// A random speed between 1.0 and 1.2 keeps runners from moving in step.
			anim.speed = UnityEngine.Random.Range(1.0f,1.2f);
			anim.SetTrigger ("run");
		}
		this.transform.rotation = Quaternion.LookRotation (Vector3.forward);
	}

	public void Away()
	{
		heroStatus = HeroStatus.away;
		if (anim)
		{
			anim.SetTrigger ("run");
		}
		// Detaching stops the hero from moving with its old parent; it is destroyed 2 seconds
		// later.
		transform.parent = null;
		GameObject.Destroy (gameObject, 2f);
	}

	public void Ready()
	{
		if (anim)
		{
			anim.SetTrigger ("idle");
		}
	}

	public override void ResetPos(Vector3 pos,bool now)
	{
		// Stores the target so the FixedUpdate movement heads toward it.
		standyPos = pos;
		base.ResetPos (pos,now);
	}

	public override void StartBattle(bool isAtk)
	{
		if(anim)
		{
			anim.speed = 1;
		}
		heroStatus = HeroStatus.battle;
		base.StartBattle (isAtk);

	}

	public void SayHi()
	{
		// emojiC is non-null only while a bubble shows, because each coroutine clears it at the
		// end. Stopping the coroutine skips its cleanup, so the leftover instance is destroyed
		// here.
		if (emojiC != null)
		{
			StopCoroutine (emojiC);
			foreach (Transform child in parts.Emoji.transform)
			{
				Destroy (child.gameObject);
			}
		}
		emojiC = StartCoroutine(ShowEmoji("Hi", 2f));
	}

	private IEnumerator ShowEmoji(string emoji,float time)
	{
		parts.Emoji.SetActive (true);
		// The prefab is chosen by name under War/Emoji in Resources.
		string emojiPath = "War/Emoji/" + emoji;
		GameObject go = (GameObject)Resources.Load (emojiPath, typeof(GameObject));
		go = Instantiate (go, parts.Emoji.transform) as GameObject;

		yield return new WaitForSeconds (time);

		Destroy (go);
		parts.Emoji.SetActive (false);

		emojiC = null;
	}

	public void Talk(string talk)
	{
		if (emojiC != null)
		{
			StopCoroutine (emojiC);
			foreach (Transform child in parts.Emoji.transform)
			{
				Destroy (child.gameObject);
			}
		}
		emojiC = StartCoroutine(ShowTalk(talk, 2f));
	}

	private IEnumerator ShowTalk(string talk,float time)
	{
		parts.Emoji.SetActive (true);
		string emojiPath = "War/Emoji/talk";
		GameObject go = (GameObject)Resources.Load (emojiPath, typeof(GameObject));
		go = Instantiate (go, parts.Emoji.transform) as GameObject;
		// The talk prefab must have a Text in its children to hold the line.
		go.GetComponentInChildren<Text> ().text = talk;

		yield return new WaitForSeconds (time);

		Destroy (go);
		parts.Emoji.SetActive (false);

		emojiC = null;
	}

	public void Win()
	{
		heroStatus = HeroStatus.win;
		// Buffs are cleared before the victory trigger fires.
		ClearBuff ();
		if (anim)
		{
			anim.SetTrigger ("victory");
		}
	}
}
