/*
 * Lists the team boxes the server reports. Show requests the box info; the reply stores it in the
 * tribe data, opens the window and renders it. Each slot in boxs gets the box at the same index,
 * or null if there is none. The window re-renders on the boxChange event, which it subscribes to
 * in Start and unsubscribes from in OnDestroy.
 */
using UnityEngine;
using CsNetwork;
using System.Collections.Generic;

public class Tribe : MonoBehaviour {

	public List<GameObject> boxs;

	private Mission.TeamBoxInfoOut data;

	public static void Show() {
		Mission.TeamBoxInfoIn inArg = new Mission.TeamBoxInfoIn ();
		AppGame.app.netWork.virtualconn.SendAndProcess (ProtoAuto.MissionTeamBoxInfoKey, inArg, initDataOut);
	}

	static VirtualConn.ProcessDelegate dq;

	static void initDataOut(string key, IProtoObject data) {
		Mission.TeamBoxInfoOut outArg = (Mission.TeamBoxInfoOut)data;

		AppGame.app.data.tribe.Data = outArg;

		GameObject go = AppGame.app.ui.show (UIConst.UIflag.Tribe);
		Tribe tribe = go.GetComponent<Tribe> ();
		tribe.render ();
	}

	public static void Hide() {
		AppGame.app.ui.hide (UIConst.UIflag.Tribe);
	}

	void Start() {
		AppGame.app.gameEvent.addListner (EventManage.EventType.boxChange, boxRefresh);
	}

	void boxRefresh () {
		render ();
	}

	public void render() {
		data = AppGame.app.data.tribe.Data;
		// Slots beyond the server's box count are rendered blank. Boxes beyond the number of slots
		// are not shown.
		for (int x = 0; x < boxs.Count; x++) {
			if (x < data.Boxes.Count) {
				boxs[x].GetComponent<TribeItem>().render(data.Boxes[x]);
				boxs[x].GetComponent<TribeItem>().onRefresh = removeData;
			} else {
				boxs[x].GetComponent<TribeItem>().render(null);
			}
		}
	}

	public void removeData(Mission.BoxInfo data) {
		render ();
	}

	void OnDestroy () {
		AppGame.app.gameEvent.removeListner (EventManage.EventType.boxChange, boxRefresh);
	}
}
