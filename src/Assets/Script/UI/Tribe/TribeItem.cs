/*
 * Drives one box slot. render switches between the box view with its abandon button and the blank
 * view, and Update refreshes the countdown every frame while a box is held. Tapping the box opens
 * the Roll window for it. Abandoning goes through a confirmation, a local check of the box's
 * items, and then a server request; the reply removes the box from the tribe data and blanks the
 * slot.
 */
using UnityEngine;
using CsNetwork;
using UnityEngine.UI;

public class TribeItem : MonoBehaviour {

	public Text countdownTxt;

	public GameObject box;
	public GameObject blank;

	public GameObject abandonBtn;

	public Mission.BoxInfo data;
	
	public delegate void OnRefresh (Mission.BoxInfo data);
	public OnRefresh onRefresh;

	private bool locked = false;

	void Start() {
		init ();
	}

	void Update() {
		if (data != null) {
			// Seconds left until 20 minutes after AwardTime. For example, AwardTime 1000 and
			// timestamp 1500 give 1000 + 1200 − 1500 = 700.
			countdownTxt.text = DateTimeTool.GetSecondString((int)(data.AwardTime + 20*60 - DateTimeTool.GetTimeStamp(true)));
		}
	}

	public void render(Mission.BoxInfo data) {
		this.data = data;
		if (data != null) {
			box.SetActive (true);
			blank.SetActive(false);

			abandonBtn.SetActive(true);

			countdownTxt.text = DateTimeTool.GetSecondString((int)(data.AwardTime + 20*60 - DateTimeTool.GetTimeStamp(true)));
		} else {
			box.SetActive (false);
			abandonBtn.SetActive(false);

			blank.SetActive(true);
			countdownTxt.text = string.Empty;
		}
	}

	void init() {
		EventTriggerListener.Get (gameObject, false).onClick = clickBox;

		EventTriggerListener.Get (abandonBtn, false).onClick = clickAbandon;
	}

	void clickAbandon (GameObject go) {
		AppGame.app.sound.playSoundEffct ("UI/QueRen", false);
		
		if (data == null) {
			return;
		}

		Alert.Show ("Are you sure to discard this chest?", sureAbandon);
	}

	void sureAbandon (Alert.Flag flag) {
		if (flag == Alert.Flag.Sure) {
			if (locked) {
				return;
			}
			// b ends true only when every item has at least one roll with Taked set, or when Items
			// is empty. In either case the request is not sent.
			bool b = true;
			for (int i=0; i<data.Items.Count; i++) {
				bool today = false;
				for(int j=0; j<data.Items[i].Rolls.Count; j++){
					if(data.Items[i].Rolls[j].Taked){
						today = true;
						break;
					}
				}
				if(!today){
					b = false;
					break;
				}
			}

			if (b) {
				return;
			}

			// Blocks further abandon requests until abandonDataOut runs.
			locked = true;

			Mission.AbandonBoxIn inArg = new Mission.AbandonBoxIn ();
			inArg.BoxId = data.BoxId;
			
			AppGame.app.netWork.virtualconn.SendAndProcess (ProtoAuto.MissionAbandonBoxKey, inArg, abandonDataOut);
		}
	}
	
	void abandonDataOut(string key, IProtoObject data) {
		locked = false;

		// this.data is the slot's box, while the parameter named data is the server reply.
		AppGame.app.data.tribe.removeData (this.data);
		render (null);
	}
	
	void clickBox(GameObject go) {
		if (data == null) {
			Tip.Show("Challenge bosses to get more chests");
			return;
		}

		AppGame.app.sound.playSoundEffct ("UI/QueRen", false);

		GameObject roll = AppGame.app.ui.show (UIConst.UIflag.Roll);
		RollNew rollNew = roll.GetComponent<RollNew> ();
		rollNew.render (data);

		RollHandle.isTribeOpen = true;
	}
}
