/*
 * Shows one chat record's time and message and keeps the record in data; a record whose msg is
 * null leaves both texts unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class RecordItem : MonoBehaviour {
	public 		Text			timeTxt;
	public		Text			contentTxt;
	public		ChatContent		data;

	public void render(ChatContent data) {
		this.data = data;

		string s = string.Empty;
		s += data.msg;
		if (data.msg != null) {
			timeTxt.text = data.timeMsg;
			contentTxt.text = s;
			contentTxt.GetComponent<ContentSizeFitter> ().SetLayoutVertical ();
		}
	}
}
