/*
 * Renders a ChatContent into one Text. It writes the time prefix if present, then a green System
 * tag or the sender's nick (Self colour for the local player, Blue otherwise), then the message. A
 * chat line without heroData gets no name.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChatItem : MonoBehaviour {
	public		Text			contentTxt;
	public		ChatContent		data;

	public void render(ChatContent data) {
		this.data = data;

		string s = data.timeMsg == null ? string.Empty : data.timeMsg;
		if (data.type == ChatContent.Type.system) {
			s += HtmlText.Format ("[System] ", HtmlText.Green);
		} else if (data.heroData != null) {
			bool self = data.heroData.playerId == AppGame.app.data.player.playerId;
			s += HtmlText.Format (data.heroData.nick + ": ", self ? HtmlText.Self : HtmlText.Blue);
		}
		s += data.msg;
		contentTxt.text = s;
	}
}
