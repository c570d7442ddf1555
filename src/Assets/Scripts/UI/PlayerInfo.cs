/*
 * Shows a player profile panel for one of the local team's heroes or for another player fetched
 * from the server. Show picks the data source: local team data by role when no id is given, the
 * first local hero for the player's own id, and otherwise a server request whose reply handler
 * teamDataOut builds a HeroData. Every path ends in render. Show turns the scene light on and
 * OnDestroy turns it off.
 */
using UnityEngine;
using UnityEngine.UI;
using CsNetwork;
using static CsNetwork.Player;

public class PlayerInfo : MonoBehaviour {
	public 	GameObject		changeBtn;
	public 	GameObject		giftBtn;
	public 	GameObject		chatBtn;
	public 	GameObject		myTeamBtn;
	public 	GameObject		accentionBtn;

	public 	Text			fansTxt;
	public 	Text			addressTxt;
	public 	Text			gonghuiTxt;

	public 	GameObject		heroContain;
			Character		hero;

	public 	GameObject		infoContain;
	public 	Image			heroIcon;
	public 	GameObject		leaderIcon;
	public 	Text			teamNameTxt;
	public 	Text			jobTxt;
	public 	Image			jobIcon;
	public 	Text			powerTxt;
	public 	Text			nameTxt;

	public	GameObject		cover;

	/// <summary>
	/// With pid &lt;= 0 the panel appears only if some local team hero has a matching roleId;
	/// otherwise nothing is shown, although MoveLight(true) has already run.
	/// </summary>
	public static void Show(long pid = 0, int roleId = 1) {
		Main.MoveLight (true);

		if (pid <= 0) {
			for (int i = 0; i < AppGame.app.data.team.heros.GetLength(0); i++) {
				if (AppGame.app.data.team.heros [i].roleId == roleId) {
					GameObject targetPanel = AppGame.app.ui.show (UIConst.UIflag.PlayerInfo);
					PlayerInfo playerInfo = targetPanel.GetComponent<PlayerInfo> ();
					playerInfo.render (AppGame.app.data.team.heros [i]);
					break;
				}
			}
		} else {
			// The player's own id never goes to the server; heros[0] of the local team is rendered
			// instead.
			if (pid == AppGame.app.data.player.playerId) {
				GameObject targetPanel = AppGame.app.ui.show (UIConst.UIflag.PlayerInfo);
				PlayerInfo playerInfo = targetPanel.GetComponent<PlayerInfo> ();
				playerInfo.render (AppGame.app.data.team.heros [0]);
				return;
			}

			CsNetwork.Role.OtherPlayerInfoIn send = new CsNetwork.Role.OtherPlayerInfoIn ();
			send.Pid = pid;
			// The panel appears only once the reply arrives and teamDataOut runs.
			AppGame.app.netWork.virtualconn.SendAndProcess (CsNetwork.ProtoAuto.RoleOtherPlayerInfoKey, send, teamDataOut);
		}
	}

	public static void Hide() {
		AppGame.app.ui.hide (UIConst.UIflag.PlayerInfo);
	}

	private static void teamDataOut(string key, IProtoObject data) {
		CsNetwork.Role.OtherPlayerInfoOut net = (CsNetwork.Role.OtherPlayerInfoOut)data;
		// Every field that render reads is overwritten below from the reply, so the constructor
		// arguments never reach the display.
		HeroData heroData = new HeroData (0, 0, 0, 1, string.Empty, 0);
		heroData.level = net.RoleTeamBaseInfo.RoleBaseInfo.Level;
		heroData.nick = net.RoleTeamBaseInfo.RoleBaseInfo.Nick;
		heroData.playerId = net.RoleTeamBaseInfo.RoleBaseInfo.Pid;
		heroData.roleId = net.RoleTeamBaseInfo.RoleBaseInfo.RoleId;
		heroData.job = RenneVo.Data.TableRole.getJob (net.RoleTeamBaseInfo.RoleBaseInfo.RoleId);
		heroData.Power = net.FightNum;
		heroData.teamName = net.RoleTeamBaseInfo.TeamName;
		heroData.isLeader = net.RoleTeamBaseInfo.IsLeader;
		heroData.items = net.RoleTeamBaseInfo.RoleBaseInfo.EquipItemIds;

		GameObject targetPanel = AppGame.app.ui.show (UIConst.UIflag.PlayerInfo);
		PlayerInfo playerInfo = targetPanel.GetComponent<PlayerInfo> ();
		playerInfo.render (heroData);
	}

	private void Start () {
		EventTriggerListener.Get (myTeamBtn).onClick = clickMyTeam;
		EventTriggerListener.Get (accentionBtn).onClick = clickAccention;
		EventTriggerListener.Get (changeBtn).onClick = clickChange;
		EventTriggerListener.Get (cover).onClick = clickClose;
		EventTriggerListener.Get (giftBtn).onClick = clickAccention;
		EventTriggerListener.Get (chatBtn).onClick = clickAccention;

		heroContain.SetActive (false);
		infoContain.SetActive (true);
		changeBtn.SetActive (false);
	}

	public void render(HeroData data) {
		// Name and level share one text at different sizes, e.g. the nick at 50 and " Lv12" at 28.
		nameTxt.text = HtmlText.Format (data.nick, HtmlText.Black, 50) + HtmlText.Format (" Lv" + data.level, HtmlText.Black, 28);
		string assetPath = "UI/Common/JobIcon/" + RenneVo.Data.TableRole.getJob (data.roleId);
		// Resources.Load returns null when no sprite exists at the path, which leaves the Image
		// without a sprite.
		Sprite sprite = (Sprite)Resources.Load (assetPath, typeof(Sprite));
		jobIcon.sprite = sprite;

		assetPath = "UI/Common/HeroIcon/" + data.roleId;
		sprite = (Sprite)Resources.Load (assetPath, typeof(Sprite));
		heroIcon.sprite = sprite;

		string[] serverNames = {
			"Shanghai China",
			"Xiamen China",
			"Guiyang China",
			"Quanzhou China",
			"Kuala Lumpur Malaysia",
			"Jakarta Indonesia",
			"Manila Philippines"
		};
		// Fans and location come from the player id: for playerId 1005, fans are 1005 % 200 + 2 =
		// 7 and the location index is 1005 % 7 = 4, the fifth entry. Ids of zero or less get fixed
		// values.
		if (data.playerId > 0) {
			fansTxt.text = "Fans:" + (data.playerId % 200 + 2) + string.Empty;
			addressTxt.text = "From:" + serverNames [data.playerId % serverNames.GetLength (0)] + string.Empty;
		} else {
			fansTxt.text = "Fans:0" + string.Empty;
			addressTxt.text = "From:Xiamen China";
		}
		// Resizes the texts to their new content right away.
		fansTxt.GetComponent<ContentSizeFitter> ().SetLayoutHorizontal ();
		addressTxt.GetComponent<ContentSizeFitter> ().SetLayoutHorizontal ();

		powerTxt.text = data.Power + string.Empty;

		teamNameTxt.text = data.teamName;

		jobTxt.text = RenneVo.Data.TableJob.getName(RenneVo.Data.TableRole.getJob (data.roleId));

		leaderIcon.SetActive (data.isLeader);

		// The team button appears only on the player's own profile, and only once mission reaches
		// 5.
		myTeamBtn.SetActive (data.playerId == AppGame.app.data.player.playerId && AppGame.app.data.player.mission >= 5);

		renderHero (data);
	}

	private void clickClose(GameObject go) {
		AppGame.app.ui.hide (UIConst.UIflag.PlayerInfo);
	}

	private void clickMyTeam(GameObject go) {
		Hide ();
		MyTeam.Show ();
	}

	private void clickAccention(GameObject go) {
		Tip.Show ("Coming soon!");
	}

	private void clickGift(GameObject go) {
		Tip.Show ("Coming soon!");
	}

	private void clickChat(GameObject go) {
		Tip.Show ("Coming soon!");
	}

	private void clickChange(GameObject go) {
		heroContain.SetActive (!heroContain.activeSelf);
		infoContain.SetActive (!infoContain.activeSelf);
	}

	private void renderHero(HeroData data) {
		// Heroes without a positive player id get no model, so heroContain stays empty.
		if (data.playerId <= 0) {
			return;
		}

		hero = Character.CreateRole(data.roleId, heroContain.transform, data.items);
		hero.animator.SetTrigger ("idle");
	}

	private void OnDestroy() {
		// Pairs with MoveLight(true) in Show; the check skips the call once Main is gone, for
		// example while the scene is being torn down.
		if (Main.instance) {
			Main.MoveLight (false);
		}
	}
}
