/*
 * Serializable buff entry used by targets and stunts. It holds the buff's kind, a judge condition,
 * a time and a random time, and a value with the expression it is based on.
 */
using System;

[Serializable]
public class BuffContent {

	//values as in the skill table's JSON (TableSkill skill_config)
	public enum BuffType {
		Hurt = 0,
		Treat = 1,
		Shield = 2,
		Power = 3,
		Dizziness = 4,
		Sneer = 5,
		Defend = 6,
		Attack = 7,
		HurtRatio = 8,
		LoopHurt = 9,
		LoopTreat = 10,
		Spurt = 11,
		BeatBack = 12,
		ChangePig = 13,
		Wound = 14,
		Bane = 15,
		Sigil = 16,
		Speed = 17,
		ExtraHurt = 18,
		Wounding = 19
	}

	public enum ExpressionType {
		BaseAttack = 0,
		BaseValue = 1,
		SelfAttack = 2,
		SelfHealth = 3,
		TargetAttack = 4,
		TargetHealth = 5,
		SelfDefend = 6,
		TargetDefend = 7,
		ThisTimeHurt = 8
	}

	public JudgeContent judge = new JudgeContent();
	public BuffType buff;
	public float time;
	public float randomTime;
	public ExpressionType expression;
	public float value;

	//percent buffs, read through BuffData.GetFloatValue
	public static bool IsFloatType(BuffType type) {
		return type == BuffType.HurtRatio || type == BuffType.Speed;
	}

	/// <summary>
	/// Defend and HurtRatio get their own display names; every other type shows its enum name, so
	/// Sneer shows "Sneer".
	/// </summary>
	public static string GetBuffName(BuffType type) {
		switch(type) {
		case BuffType.Defend:
			return "Armor";
		case BuffType.HurtRatio:
			return "Damage taken";
		default:
			return type.ToString();
		}
	}
}
