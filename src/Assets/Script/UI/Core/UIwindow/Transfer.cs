/*
 * Shows the two class-change choices that follow the player's current job and performs the one the
 * player picks. Show opens the window and calls render, which fills each panel from the job tables
 * and switches it between its select button and its lock overlay. Start records the role id and
 * the equipped item ids before any change. Picking a panel runs a level and mission check, then a
 * confirmation Alert, then a server request. The reply handler rewrites the player's and the first
 * hero's role, raises the transfer and refreshRole events, and ChangeSucc passes the before and
 * after snapshots to TransferRole.
 */
using UnityEngine;
using System.Collections.Generic;
using CsNetwork;
using UnityEngine.UI;

public class Transfer : MonoBehaviour {

	public GameObject backBtn;

	public Text requreTxt;

	public Text jobNameTxt1;
	public Text jobDescTxt1;
	public Image skillIcon1;
	public Text skillNameTxt1;
	public Text skillDescTxt1;
	public GameObject select1;
	public GameObject lock1;
	public Text lockLvTxt1;
	public Text lockMissionTxt1;
	public GameObject item1;

	public Text jobNameTxt2;
	public Text jobDescTxt2;
	public Image skillIcon2;
	public Text skillNameTxt2;
	public Text skillDescTxt2;
	public GameObject select2;
	public GameObject lock2;
	public Text lockLvTxt2;
	public Text lockMissionTxt2;
	public GameObject item2;

	private int oldId;
	private List<short> oldItems;

	/// <summary>
	/// Minimum player level for either change. It also appears in the requirement text and on both
	/// lock overlays.
	/// </summary>
	public const int requirLevel = 10;
	/// <summary>
	/// Set while a transfer request waits for its reply, so a second tap cannot send another
	/// request. Only the reply handlers clear it.
	/// </summary>
	private bool locked = false;
	/// <summary>
	/// Set in OnDestroy. The click handlers return at once while it is set.
	/// </summary>
	private bool halted = false;

	public static void Show() {
		GameObject go = AppGame.app.ui.show (UIConst.UIflag.Transfer);
		Transfer transfer = go.GetComponent<Transfer> ();

		transfer.render ();
	}

	public static void Hide() {
		AppGame.app.ui.hide (UIConst.UIflag.Transfer);
	}

	void Start() {
		EventTriggerListener.Get (backBtn, false).onClick = clickBack;

		EventTriggerListener.Get (select1, false).onClick = clickSelect1;
		EventTriggerListener.Get (select2, false).onClick = clickSelect2;

		// The lock overlays share the select handlers, so tapping a locked panel still reaches the
		// level and mission checks and shows the matching tip.
		EventTriggerListener.Get (lock1, false).onClick = clickSelect1;
		EventTriggerListener.Get (lock2, false).onClick = clickSelect2;

		// Snapshot of the role and equipped items taken before any transfer. ChangeSucc pairs it
		// with the values read after the reply.
		oldId = AppGame.app.data.player.roleId;

		oldItems = AppGame.app.data.player.getEquipIdsByIsEquiped ();
	}

	void clickBack(GameObject go) {
		AppGame.app.sound.playSoundEffct ("UI/QueRen", false);
		TopBar.Show ();
		Role.Show ();
	}

	void ChangeSucc() {
		TopBar.Hide ();
		Main.instance.toolbar.ZhucaidanHudVisible = false;

		// These locals carry the pre-transfer snapshot to TransferRole, while the player data
		// already holds the new role.
		int oldId = this.oldId;
		List<short> oldItems = this.oldItems;
		int newId = AppGame.app.data.player.roleId;
		List<short> newItems = AppGame.app.data.player.getEquipIdsByIsEquiped (); 
		
		GameObject go = AppGame.app.ui.show (UIConst.UIflag.TransferRole);
		TransferRole transferRole = go.GetComponent<TransferRole> ();
		transferRole.Show (oldId, oldItems, newId, newItems);
	}

	void clickSelect1(GameObject go) {
		if (locked || halted) {
			return;
		}

		AppGame.app.sound.playSoundEffct ("UI/QueRen", false);

		// This check and the next one match the lockBool test in renderInfo1. A level below 10 or
		// a mission below 15 blocks the change.
		if(AppGame.app.data.player.level<requirLevel){
			Tip.Show ("Level is not enough!");
			return;
		}

		if(AppGame.app.data.player.mission<15) {
			Tip.Show ("Customs clearance "+RenneVo.Data.TableMission.getArea(15)+" open");
			return;
		}

		Alert.Show ("Are you sure about the transfer?", handle1);
	}

	void handle1(Alert.Flag flag) {
		if (flag == Alert.Flag.Sure) {
			CsNetwork.Player.TransferRoleIn inArg = new CsNetwork.Player.TransferRoleIn ();

			// The target role keeps the sex of the current role. Sex is 0 for male and 1
			// otherwise, and it is passed with the next job to getRoleId.
			int roleId = AppGame.app.data.player.roleId;

			int sex = RenneVo.Data.TableRole.isMale (roleId) ? 0 : 1;
			int job = RenneVo.Data.TableRole.getJob (roleId);
			int newJob = RenneVo.Data.TableJob.getNextJob1 (job);

			inArg.RoleId = (short)RenneVo.Data.TableRole.getRoleId (newJob, sex);

			// Set before sending; handleBack1 clears it.
			locked = true;
			AppGame.app.netWork.virtualconn.SendAndProcess (ProtoAuto.PlayerTransferRoleKey, inArg, handleBack1);
		}
	}

	void handleBack1(string key, IProtoObject data){
		// player.roleId still holds the old role here, so deriving the next job from it gives the
		// same target that handle1 sent.
		int roleId = AppGame.app.data.player.roleId;
		int sex = RenneVo.Data.TableRole.isMale (roleId) ? 0 : 1;
		int job = RenneVo.Data.TableRole.getJob (roleId);
		int newJob = RenneVo.Data.TableJob.getNextJob1 (job);
		
		AppGame.app.data.player.roleId = RenneVo.Data.TableRole.getRoleId (newJob, sex);
		AppGame.app.data.player.job = RenneVo.Data.TableRole.getJob (AppGame.app.data.player.roleId);

		// Keeps the first team hero's role in step with the player's role.
		AppGame.app.data.team.heros[0].roleId = RenneVo.Data.TableRole.getRoleId (newJob, sex);

		AppGame.app.gameEvent.dispatchEvent (EventManage.EventType.transfer);
		AppGame.app.gameEvent.dispatchEvent (EventManage.EventType.refreshRole);
		
		// Runs after roleId and job are updated, so equipment is checked against the new job.
		AppGame.app.data.player.checkEquipCanUse ();

		locked = false;

		// ChangeSucc reads the updated roleId and equipment, so it has to come after the updates
		// above.
		ChangeSucc ();
	}

	void clickSelect2 (GameObject go) {
		if (locked || halted) {
			return;
		}

		AppGame.app.sound.playSoundEffct ("UI/QueRen", false);

		if(AppGame.app.data.player.level<requirLevel){
			Tip.Show ("Level is not enough!");
			return;
		}
		
		if(AppGame.app.data.player.mission<15) {
			Tip.Show ("Customs clearance "+RenneVo.Data.TableMission.getArea(15)+" open");
			return;
		}

		Alert.Show ("Are you sure about the transfer?", handle2);
	}

	void handle2(Alert.Flag flag) {
		if (flag == Alert.Flag.Sure) {
			CsNetwork.Player.TransferRoleIn inArg = new CsNetwork.Player.TransferRoleIn ();

			int roleId = AppGame.app.data.player.roleId;

			int sex = RenneVo.Data.TableRole.isMale (roleId) ? 0 : 1;
			int job = RenneVo.Data.TableRole.getJob (roleId);
			int newJob = RenneVo.Data.TableJob.getNextJob2 (job);
			
			inArg.RoleId = (short)RenneVo.Data.TableRole.getRoleId (newJob, sex);

			locked = true;
			AppGame.app.netWork.virtualconn.SendAndProcess (ProtoAuto.PlayerTransferRoleKey, inArg, handleBack2);
		}
	}

	/// <summary>
	/// Same steps as handleBack1, but using the second job branch from getNextJob2.
	/// </summary>
	void handleBack2(string key, IProtoObject data){
		int roleId = AppGame.app.data.player.roleId;
		int sex = RenneVo.Data.TableRole.isMale (roleId) ? 0 : 1;
		int job = RenneVo.Data.TableRole.getJob (roleId);
		int newJob = RenneVo.Data.TableJob.getNextJob2 (job);
		
		AppGame.app.data.player.roleId = RenneVo.Data.TableRole.getRoleId (newJob, sex);
		AppGame.app.data.player.job = RenneVo.Data.TableRole.getJob (AppGame.app.data.player.roleId);

		AppGame.app.data.team.heros[0].roleId = RenneVo.Data.TableRole.getRoleId (newJob, sex);
		
		AppGame.app.gameEvent.dispatchEvent (EventManage.EventType.transfer);
		AppGame.app.gameEvent.dispatchEvent (EventManage.EventType.refreshRole);
		
		AppGame.app.data.player.checkEquipCanUse ();

		locked = false;
		ChangeSucc ();
	}

	public void render() {
		renderInfo1 ();
		renderInfo2 ();
		renderRequire ();
	}

	void renderRequire(){
		requreTxt.text = HtmlText.Format ("Require Lv", "525252dd") + HtmlText.Format (requirLevel + string.Empty, "ff7200dd");
	}

	/// <summary>
	/// Fills the first panel with the job that getNextJob1 gives for the current job. The panel
	/// gets the job's name and description, the first skill marked for display with its icon, and a
	/// model from UI/Transfer/Job/&lt;job id&gt;. The shown-skill list must not be empty, because
	/// index 0 is read.
	/// </summary>
	void renderInfo1() {

		int roleId = AppGame.app.data.player.roleId;
		int job = RenneVo.Data.TableRole.getJob (roleId);

			int newJob = RenneVo.Data.TableJob.getNextJob1 (job);

			List<int> newShow = RenneVo.Data.TableJobSkill.getSkillListByIsShow (newJob, true);
			int skillId = RenneVo.Data.TableJobSkill.getSkillId (newShow [0]);

			// True when either requirement fails. It hides the select button and shows the lock
			// overlay.
			bool lockBool = AppGame.app.data.player.level<requirLevel || AppGame.app.data.player.mission<15;
			
			jobNameTxt1.text = RenneVo.Data.TableJob.getName (newJob);
			jobDescTxt1.text = RenneVo.Data.TableJob.getDesc (newJob);
			skillNameTxt1.text = HtmlText.Format ("Learned:\n", "525252ff") + HtmlText.Format (RenneVo.Data.TableSkill.getName (skillId), "ff7200ff");
			skillDescTxt1.text = RenneVo.Data.TableSkill.getDesc (skillId);
			
			string skillIconUrl = "UI/Skill/SkillIcon/" + RenneVo.Data.TableSkill.getSign (skillId);
			Sprite skillIconSprite = (Sprite)Resources.Load (skillIconUrl, typeof(Sprite));
			
			skillIcon1.sprite = skillIconSprite;
		
			string jobUrl = "UI/Transfer/Job/" + newJob;
			GameObject jobModle = (GameObject)Resources.Load (jobUrl, typeof(GameObject));
			GameObject jobGo = GameObject.Instantiate (jobModle, item2.transform)as GameObject;

			jobGo.transform.localPosition = jobModle.transform.localPosition;
			jobGo.transform.localRotation = jobModle.transform.localRotation;
			
			select1.SetActive (!lockBool);
			lock1.SetActive (lockBool);
			lockLvTxt1.text = requirLevel + string.Empty;
			lockMissionTxt1.text = RenneVo.Data.TableMission.getArea (15) + string.Empty;
			
			// GetComponentsInChildren includes the container itself, so the container and every
			// model part under it are moved to layer 8.
			foreach (Transform t in item2.GetComponentsInChildren<Transform>()) {
				t.gameObject.layer = 8;
			}
	}

	/// <summary>
	/// Same as renderInfo1, but for the second panel and using getNextJob2.
	/// </summary>
	void renderInfo2() {
		int roleId = AppGame.app.data.player.roleId;
		int job = RenneVo.Data.TableRole.getJob (roleId);

			int newJob = RenneVo.Data.TableJob.getNextJob2 (job);

			List<int> newShow = RenneVo.Data.TableJobSkill.getSkillListByIsShow (newJob, true);
			int skillId = RenneVo.Data.TableJobSkill.getSkillId (newShow [0]);

			bool lockBool = AppGame.app.data.player.level<requirLevel || AppGame.app.data.player.mission<15;
			
			jobNameTxt2.text = RenneVo.Data.TableJob.getName (newJob);
			jobDescTxt2.text = RenneVo.Data.TableJob.getDesc (newJob);
			skillNameTxt2.text = HtmlText.Format ("Learned:\n", "525252ff") + HtmlText.Format (RenneVo.Data.TableSkill.getName (skillId), "ff7200ff");
			skillDescTxt2.text = RenneVo.Data.TableSkill.getDesc (skillId);
			
			string skillIconUrl = "UI/Skill/SkillIcon/" + RenneVo.Data.TableSkill.getSign (skillId);
			Sprite skillIconSprite = (Sprite)Resources.Load (skillIconUrl, typeof(Sprite));
			
			skillIcon2.sprite = skillIconSprite;
		
			string jobUrl = "UI/Transfer/Job/" + newJob;
			GameObject jobModle = (GameObject)Resources.Load (jobUrl, typeof(GameObject));
			GameObject jobGo = GameObject.Instantiate (jobModle, item1.transform)as GameObject;

			jobGo.transform.localPosition = jobModle.transform.localPosition;
			jobGo.transform.localRotation = jobModle.transform.localRotation;
			
			select2.SetActive (!lockBool);
			lock2.SetActive (lockBool);
			lockLvTxt2.text = requirLevel + string.Empty;
			lockMissionTxt2.text = RenneVo.Data.TableMission.getArea (15) + string.Empty;
			
			foreach (Transform t in item1.GetComponentsInChildren<Transform>()) {
				t.gameObject.layer = 8;
			}
	}

	void OnDestroy () {
		halted = true;
	}
}
