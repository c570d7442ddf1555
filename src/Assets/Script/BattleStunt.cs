/*
 * Holds stunt entries set in the inspector and returns the first whose type matches, or null when
 * none does; each entry pairs a demand value with buffs.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleStunt : MonoBehaviour {

	public List<BattleStuntContent> contents;

	public BattleStuntContent GetContent(StuntContent.StuntType type) {
		BattleStuntContent content = null;
		for(int i=0 ; i<contents.Count ; i++) {
			if(contents[i].type == type) {
				content = contents[i];
				break;
			}
		}
		return content;
	}
}


[System.Serializable]
public class BattleStuntContent {
	public StuntContent.StuntType type;
	public int demandValue;
	public List<BuffContent> buffs;
}
