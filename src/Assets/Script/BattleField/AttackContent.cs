/*
 * Serializable data for one attack of a skill: the animation it plays, a judge condition, the
 * effect it releases and its target entries.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class AttackContent {

	public enum AnimationType {
		Common = 0,
		Skill1 = 1,
		Skill2 = 2,
		Skill3 = 3
	}

	public AnimationType animation;
	public JudgeContent judge = new JudgeContent();
	public string releaseEffect = string.Empty;
	public List<TargetContent> targets = new List<TargetContent>();
}
