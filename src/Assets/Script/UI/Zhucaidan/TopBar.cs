/*
 * Shows the player's identity and resources at the top of the screen, read from the player data.
 * Show opens the bar and calls render. After Start, the exp, transfer and coins events re-run the
 * full render, while the fight-number event updates only the power text. OnDestroy removes the
 * same four listeners.
 */
using UnityEngine;
using UnityEngine.UI;
using CsNetwork;

public class TopBar : MonoBehaviour {

	public Text nameTxt;
	public Text powerTxt;
	public Text levelTxt;
	public Slider expSlider;
	public Text expTxt;
	public Text coinsTxt;
	public Text goldTxt;
	public GameObject addCoinsBtn;
	public GameObject addGoldBtn;

	public Image heroIcon;
	public Image jobIcon;

	public static void Show() {
		GameObject go  = AppGame.app.ui.show (UIConst.UIflag.TopBar);
		TopBar topBar = go.GetComponent<TopBar> ();
		topBar.render ();
	}

	public static void Hide() {
		AppGame.app.ui.hide (UIConst.UIflag.TopBar);
	}

	void Start() {
		AppGame.app.gameEvent.addListner (EventManage.EventType.expChange, expChange);
		// A transfer changes the role and job, so a full render reloads both icons.
		AppGame.app.gameEvent.addListner (EventManage.EventType.transfer, expChange);
		AppGame.app.gameEvent.addListner (EventManage.EventType.coinsChange, expChange);
		AppGame.app.gameEvent.addListner (EventManage.EventType.refreshFightNum, fightNumChange);
	}
	
	void fightNumChange()
	{
		powerTxt.text = AppGame.app.data.player.power + string.Empty;
	}

	void expChange() {
		render ();
	}

	public void render() {
		string jobIconUrl = "UI/Common/JobIcon/" + RenneVo.Data.TableRole.getJob (AppGame.app.data.player.roleId);
		Sprite jobIconSprite = (Sprite)Resources.Load (jobIconUrl, typeof(Sprite));
		jobIcon.sprite = jobIconSprite;

		string heroIconUrl = "UI/Common/HeroIcon/" + AppGame.app.data.player.roleId;
		Sprite heroIconSprite = (Sprite)Resources.Load (heroIconUrl, typeof(Sprite));
		heroIcon.sprite = heroIconSprite;

		levelTxt.text = "Lv" + AppGame.app.data.player.level;
		// Applies the size fitter right away so the width matches the new text.
		levelTxt.GetComponent<ContentSizeFitter> ().SetLayoutHorizontal ();

		nameTxt.text = AppGame.app.data.player.nick;
		nameTxt.GetComponent<ContentSizeFitter> ().SetLayoutHorizontal ();

		powerTxt.text = AppGame.app.data.player.power + string.Empty;
		// Exp is shown against the requirement of the current level. For example, 150 of 600 gives
		// the text 150/600 and a slider value of 0.25.
		expTxt.text = AppGame.app.data.player.exp + "/" + RenneVo.Data.TableRoleLevel.getNeedExp (AppGame.app.data.player.level);
		expSlider.value = ((float)AppGame.app.data.player.exp) / ((float)RenneVo.Data.TableRoleLevel.getNeedExp (AppGame.app.data.player.level));

		goldTxt.text = "0";
		coinsTxt.text = numberToShortWithUnit(AppGame.app.data.player.coins) + string.Empty;
	}

	/// <summary>
	/// Values below 1,000,000 print in full. Larger values print whole millions followed by M,
	/// because the division is integer: 999,999 gives 999999, and 2,500,000 gives 2M.
	/// </summary>
	public static string numberToShortWithUnit(long number) {
		string txt = string.Empty;

		if (number < 1000000) {
			return number.ToString ();
		}

		float tmp = number / 1000000;
		
		if (tmp > 0) {
			txt += tmp +  "M";
		}

		return txt;
	}

	void OnDestroy () {
		AppGame.app.gameEvent.removeListner (EventManage.EventType.expChange, expChange);
		AppGame.app.gameEvent.removeListner (EventManage.EventType.transfer, expChange);
		AppGame.app.gameEvent.removeListner (EventManage.EventType.coinsChange, expChange);
		AppGame.app.gameEvent.removeListner (EventManage.EventType.refreshFightNum, fightNumChange);
	}

}
