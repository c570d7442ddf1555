/*
 * Serializable target entry of an attack. It says how targets are picked and how many, the bullet
 * and receive effects, and the buffs and stunt applied. avatars holds the chosen avatars and is
 * emptied by SkillConfig.Clear.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class TargetContent {

	//values as in the skill table's JSON (TableSkill skill_config)
	public enum TargetType {
		Self = 0,
		NearEnemy = 1,
		RandomEnemy = 2,
		RandomDiffEnemy = 3,
		ForwardRank = 4,
		BackRank = 5,
		MinHealthTeam = 6,
		BackOne = 7,
		AllEnemy = 8,
		MinHealthDiffTeam = 9,
		AllTeam = 10,
		MinHealthEnemy = 11,
		Current = 12
	}

	public TargetType targetType;
	public int targetCount;
	public string bulletEffect = string.Empty;
	public string receiveEffect = string.Empty;
	public List<Avatar> avatars = new List<Avatar>();
	public List<BuffContent> buffs = new List<BuffContent>();
	public StuntContent stunts = new StuntContent();
}
