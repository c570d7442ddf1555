using UnityEngine;
using UnityEngine.UI;

public class InputBar : MonoBehaviour {
	public delegate void OnSend(string msg);
	public OnSend onSend;
	public InputField input;
	public Button sendBtn;

	void Awake () {
		EventTriggerListener.Get (sendBtn.gameObject).onClick = clickSend;
	}

	public void Open () {
		gameObject.SetActive (true);
	}

	public void Close () {
		gameObject.SetActive (false);
	}

	// Toolbar only opens the bar: sending (even an empty text) clears and closes it
	void clickSend (GameObject go) {
		string msg = input.text;
		input.text = string.Empty;
		Close ();
		if (onSend != null)
			onSend (msg);
	}
}
