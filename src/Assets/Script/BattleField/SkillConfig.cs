/*
 * Skill data component filled from TableSkill's JSON config by id. Clear resets the attack index
 * and gives every target a new empty avatar list.
 */
using System.Collections.Generic;
using UnityEngine;
using RenneVo.Data;

public class SkillConfig : MonoBehaviour {

	public int demandPower;
	public int attackIndex;
	public List<AttackContent> attacks = new List<AttackContent>();

	public void ToDataById(int id) {
		// FromJsonOverwrite keeps the current value of any field the JSON does not set.
		JsonUtility.FromJsonOverwrite(TableSkill.getConfig(id), this);
	}

	public void Clear() {
		attackIndex = 0;
		for(int i=0 ; i<attacks.Count ; i++) {
			for(int j=0 ; j<attacks[i].targets.Count ; j++) {
				attacks[i].targets[j].avatars = new List<Avatar>();
			}
		}
	}
}
