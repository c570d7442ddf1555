/*
 * Entrance callbacks that act only while Main's current monster is special: one detaches the
 * camera and hands it to that monster, the other enables this monster, swaps its animator and ends
 * setup.
 */
using UnityEngine;

public class BaWangLongAppear : MonoBehaviour {

	public Monster monster;

	public GameObject theCamera;
	public RuntimeAnimatorController controller;

	public void ShowCamera() {
		if(Main.instance != null && Main.instance.monster != null && Main.instance.monster.isSpecial) {
			theCamera.transform.parent = null;
			Main.instance.monster.ReadyForSpecialBattle(theCamera);
		}
	}

	public void AppearEnd() {
		if(Main.instance != null && Main.instance.monster != null && Main.instance.monster.isSpecial) {
			monster.enabled = true;
			monster.anim.runtimeAnimatorController = controller;
			Main.instance.monster.ReadyForSpecialBattleEnd();
		}
	}
}
