/*
 * Plays the class-change reveal. Show builds the old and new characters with their equipment, then
 * schedules two timed callbacks. At 1.35 seconds showNew shows the new role and hides the old one.
 * At 2.0 seconds showEnd plays the present trigger, shows the canvas with the job artwork and
 * wires the close button. hide restores the HUD and top bar that Transfer hid, then opens Role.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class TransferRole : MonoBehaviour {

	public GameObject canvas;
	public GameObject btnHide;

	public Image job1;
	public Image job2;

	public Transform oldRole;
	public Transform newRole;

	/// <summary>
	/// Holds the old character only until the second CreateRole. After that it holds the new
	/// character, which both timed callbacks animate.
	/// </summary>
	private Character hero;

	public void Show(int oldId, List<short> oldItems, int newId, List<short> newItems) {
		hero = Character.CreateRole (oldId, oldRole,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty);
		hero.Refresh (oldItems);
		hero.animator.SetTrigger ("npc_idle");

		foreach (Transform t in oldRole.GetComponentsInChildren<Transform>()) {
			t.gameObject.layer = 8;
		}

		hero = Character.CreateRole (newId, newRole,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty);
		hero.Refresh (newItems);

		foreach (Transform t in newRole.GetComponentsInChildren<Transform>()) {
			t.gameObject.layer = 8;
		}
		
		Invoke ("showNew", 1.35f);
		Invoke ("showEnd", 2.0f);

		CsNetwork.Player.SetProcessIn process = new CsNetwork.Player.SetProcessIn ();
		// Sends a key with only bit 36 set, once per reveal, with no reply handler.
		process.Key = 1L << 36;
		AppGame.app.netWork.virtualconn.Send (CsNetwork.ProtoAuto.PlayerSetProcessKey, process);

		AppGame.app.sound.playSoundEffct ("UI/Position_Show", false);
	}

	void showNew() {
		newRole.gameObject.SetActive (true);
		hero.animator.SetTrigger ("npc_idle");
		oldRole.gameObject.SetActive (false);
	}

	void showEnd () {
		hero.animator.SetTrigger ("present");
		canvas.SetActive (true);

		int job = RenneVo.Data.TableRole.getJob (hero.RoleId);
		string url1 = "UI/TransferRole/Job/" + (job) + "_1";
		Sprite spirte1 = (Sprite)Resources.Load (url1, typeof(Sprite));
		job1.sprite = spirte1;
		job1.SetNativeSize ();

		string url2 = "UI/TransferRole/Job/" + (job) + "_2";
		Sprite spirte2 = (Sprite)Resources.Load (url2, typeof(Sprite));
		job2.sprite = spirte2;

		// The close handler is assigned only here, after the reveal has finished.
		EventTriggerListener.Get (btnHide, false).onClick = hide;
	}

	void hide(GameObject go) {
		AppGame.app.sound.playSoundEffct ("UI/QueRen", false);
		Main.instance.toolbar.ZhucaidanHudVisible = true;
		TopBar.Show ();
		Role.Show ();
	}
}
