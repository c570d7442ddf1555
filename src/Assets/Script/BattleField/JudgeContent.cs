/*
 * Serializable condition: a judge type with a value, where None (0) is the default.
 */
using System;

[Serializable]
public class JudgeContent {

	public enum JudgeType {
		None = 0,
		RandomValue = 1,
		SelfHealth = 2,
		TargetHealth = 3,
		TargetWounding = 4,
		ThisTimeBlock = 5,
		ThisTimeCrit = 6,
		ThisTimeDodge = 7
	}

	public JudgeType type;
	public float value;
}
