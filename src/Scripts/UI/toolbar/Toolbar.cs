/*
 * Drives the main in-game HUD. It shows the player's level, EXP, coins, power and current mission
 * area, switches the boss and team buttons according to mission progress and battle state, and
 * routes main-tab selections to the panels. The same component also hosts a three-channel chat
 * (world, team, record). Start runs chat setup before wiring buttons and subscribing to six game
 * events, and OnDestroy removes those same six listeners. Every chat message is stored through
 * addMsgInto, which trims old history, files the message by channel, and then either adds a row to
 * the visible panel or flags a new-message tip; selectChannel rebuilds the visible panel from that
 * stored history.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using RenneVo.Data;
using CsNetwork;
using Facebook.Unity;

public class Toolbar : MonoBehaviour{
	public Animator anim;
	public Text level;
	public Text nick;
	public Slider exp;
	public Text expTxt;
	public ToolbarIcon[] icons;
	public RectTransform npcRect;
	public Animator npcAnimator;
	public Text npcDialog;
	public Text powerTxt;
	public Text goldTxt;
	public Transform goldPoint;
	public GameObject map;
	
	public Text expMinTxt;
	public Text goldMinTxt;
	
	public Text missionTxt;
	public GameObject bossIcon;
	public GameObject placeIcon;
	
	public GameObject fullItemImg;
	public GameObject newEquipImg;
	public GameObject newBoxImg;
	
	
	/// <summary>
	/// Last main-tab index that selectFunc accepted; when tab 4 is refused, it is written back to
	/// mainTab.SelectIndex so the tab strip returns to the previous tab.
	/// </summary>
	public int selectIndex;
	public GameObject taskPreview;
	
	public Text teamStatus;
	
	public Text cameraRoleTxt;
	public GameObject changeCameraBtn;
	public GameObject setBtn;
	
	public Animator bossAppear;
	public GameObject bossAppearParent;

	public GameObject bossBtn;
	public GameObject bossSearchBtn;
	public GameObject bossFightBtn;
	/// <summary>
	/// battleIng is set by startBattle and endBattle and read by renderChallengeBoss; battleBossIng
	/// is set by renderBoss and hideBoss and decides in renderBossBtn whether the fight button or
	/// the boss button is shown.
	/// </summary>
	bool battleIng = false;
	bool battleBossIng = false;
	
	public Button teamBtn;
	public GameObject teamLockBtn;
	public Text teamLockTxt;
	
	public Button questionBtn;

    /// <summary>
    /// Invoked by onClick and onClickBigBoss without a null check, so it must be assigned before
    /// either boss button can be clicked.
    /// </summary>
    public OnBoss onBoss;
    public delegate void OnBoss();
    /// <summary>
    /// Invoked by clickHiBtn without a null check, so it must be assigned before hiBtn2 is clicked.
    /// </summary>
    public OnSayHi onSayHi;
    public delegate void OnSayHi();

	public GameObject zhucaidanHud;
	public MainTab mainTab;

	public GameObject toolBarBase;
	public GameObject toolBarMap;
	public GameObject toolBarChat;

	/**
	 *	chat 
	 */
	public bool inited = false;
	/// <summary>
	/// Set to true by selectChannel; addChatItem reads it for world-channel rows to decide whether
	/// to reset the world scrollbar value to 0 after adding a row.
	/// </summary>
	private bool isSwitching = false;
	/// <summary>
	/// The numeric values double as positions in pageChannels, channels and pageBtns: 0 is world, 1
	/// is team, 2 is record.
	/// </summary>
	public enum Channel {
		worldChannel = 0, 
		teamChannel = 1, 
		recordChannel = 2, 
	}
	public List<GameObject> channels;
    public List<GameObject> pageBtns;
	public GameObject hiBtn;
	public GameObject hiBtn2;
	public GameObject teamChatBtn;
	public GameObject worldChatBtn;
	/// <summary>
	/// Rows currently instantiated in the world, record and team panels. selectChannel destroys all
	/// three sets on every switch, and addMsgInto trims them once they reach 58 entries.
	/// </summary>
	List<GameObject> chatGos = new List<GameObject> ();
	List<GameObject> recordGos = new List<GameObject> ();
	List<GameObject> teamGos = new List<GameObject> ();
    /// <summary>
    /// Per-channel message history that outlives panel rebuilds. A channel's list is created on the
    /// first message for that channel, so the dictionary can lack keys for channels that have had
    /// no messages.
    /// </summary>
    private Dictionary<Channel, List<ChatContent>> msgDatas = new Dictionary<Channel, List<ChatContent>>();
	/// <summary>
	/// Maps a page index to a channel; nextChatPage and preChatPage move through it, clamped to
	/// 0..maxPage-1.
	/// </summary>
	private Channel[] pageChannels = { Channel.worldChannel, Channel.teamChannel, Channel.recordChannel };
    int maxPage = 3;
	public RectTransform chatContains;
	public GameObject chatItem;
    public RectTransform chatContent;
	public ChatScrollRect chatScrollRect;
	public RectTransform recordContains;
	public GameObject recordItem;
    public RectTransform recordContent;
	public ChatScrollRect recordScrollRect;
	public RectTransform teamContains;
	public GameObject teamItem;
    public RectTransform teamContent;
	public ChatScrollRect teamScrollRect;
	/// <summary>
	/// Starts at the enum default, worldChannel (0), so the first selectChannel call in initChat
	/// shows the world panel.
	/// </summary>
	Channel currentChannel;
    int currentChannelIndex;
	public GameObject viewContent;
	public InputBar inputBar;
	bool isDown;
	Vector2 mouseOffset;

	/// <summary>
	/// Chat state is built first, so a record message raised by the expChange listener registered
	/// in init lands in channel panels that are already selected.
	/// </summary>
	void Start () {
		initChat ();
		initEvent ();
		init ();
	}

	/// <summary>
	/// init ui and event
	/// </summary>
	void init(){
		// bossBtn and bossFightBtn share onClick, so both fire the onBoss delegate, stop any boss
		// guide and play the confirm sound.
		EventTriggerListener.Get(bossBtn.gameObject,true).onClick=new EventTriggerListener.VoidDelegate(onClick);
		EventTriggerListener.Get(teamBtn.gameObject,true).onClick=new EventTriggerListener.VoidDelegate(onShowTeam);
		EventTriggerListener.Get(teamLockBtn.gameObject,true).onClick=new EventTriggerListener.VoidDelegate(onClickLockTeam);
		EventTriggerListener.Get(questionBtn.gameObject,true).onClick=new EventTriggerListener.VoidDelegate(onShowQuestion);
		EventTriggerListener.Get(bossFightBtn,false).onClick = new EventTriggerListener.VoidDelegate (onClick);
		EventTriggerListener.Get(changeCameraBtn,false).onClick = new EventTriggerListener.VoidDelegate (changeTarget);
		EventTriggerListener.Get(setBtn,false).onClick = new EventTriggerListener.VoidDelegate (onSet);
		EventTriggerListener.Get(map,false).onClick = new EventTriggerListener.VoidDelegate (openMap);
	
		// These six subscriptions are removed one for one in OnDestroy; any listener added here
		// needs a matching removeListner there.
		AppGame.app.gameEvent.addListner(EventManage.EventType.coinsChange, coinsChange);
		AppGame.app.gameEvent.addListner(EventManage.EventType.expChange, expChange);
		AppGame.app.gameEvent.addListner(EventManage.EventType.transfer, transfer);
		AppGame.app.gameEvent.addListner(EventManage.EventType.itemChange, itemChange);
		AppGame.app.gameEvent.addListner(EventManage.EventType.boxChange, renderNewBoxImg);
		AppGame.app.gameEvent.addListner(EventManage.EventType.refreshFightNum, fightNumChange);
		// Called once directly so the bag-full and new-equipment badges are correct before the
		// first itemChange event arrives.
		itemChange();
		// Both are asynchronous requests; their reply callbacks refresh newBoxImg and newEquipImg
		// when the data arrives.
		initTribe ();
		initSkill ();
		renderSelf ();
        renderLevel();

		// hideBoss clears battleBossIng and calls renderBossBtn, so the boss buttons start in a
		// state that matches the flags.
		hideBoss ();
		renderTeamBtn ();
		renderQuestBtn ();
		renderMission ();
		mainTab.onSelect = selectFunc;

		// Each icon's roleIndex is its array position. camerafllowIndex is still -1 from its
		// initializer here, so every icon renders the all-heroes camera state.
		for(int i=0;i<icons.Length;i++){
			icons[i].roleIndex = i;
			icons[i].renderCamera(camerafllowIndex);
		}
		if (camerafllowIndex == -1)
		{
			cameraRoleTxt.text = "all";
		}
		else
		{
			// The number shown is one-based: follow index 0 is shown as "1st".
			cameraRoleTxt.text = (camerafllowIndex + 1) + "st";
		}
		// The lock text names the area of mission 5, the same threshold that renderTeamBtn uses to
		// unlock the team button.
		teamLockTxt.text = TableMission.getArea (5);
	}
	
	/// <summary>
	/// Exactly one of the team button and the lock button is active: the team button from mission 5
	/// on, otherwise the lock button, whose click shows an unlock tip.
	/// </summary>
	public void renderTeamBtn(){
		if (AppGame.app.data.player.mission >= 5) {
			teamBtn.gameObject.SetActive (true);
			teamLockBtn.gameObject.SetActive (false);
		} else {
			teamBtn.gameObject.SetActive (false);
			teamLockBtn.gameObject.SetActive (true);
		}
	}
	
	/// <summary>
	/// The question button is shown only while the question is unanswered and the player has
	/// reached mission 15.
	/// </summary>
	public void renderQuestBtn(){
		if (AppGame.app.data.player.questionAnswered) {
			questionBtn.gameObject.SetActive (false);
		} else {
			if(AppGame.app.data.player.mission >= 15){
				questionBtn.gameObject.SetActive (true);
			}else{
				questionBtn.gameObject.SetActive (false);
			}
		}
	}
	/**
	 * init tribe
	 */
	void initTribe(){
		// The request object is named dataOut here, but it is the TeamBoxInfoIn request;
		// initDataOut handles the reply.
		Mission.TeamBoxInfoIn dataOut = new Mission.TeamBoxInfoIn ();
		AppGame.app.netWork.virtualconn.SendAndProcess(ProtoAuto.MissionTeamBoxInfoKey, dataOut, initDataOut);
		
	}
	void initDataOut(string key, IProtoObject data){
		// The cast assumes the reply for this key is a TeamBoxInfoOut. It is stored as tribe data
		// before the box badge is re-evaluated from it.
		Mission.TeamBoxInfoOut dataOut = (Mission.TeamBoxInfoOut)data; 
		AppGame.app.data.tribe.Data = dataOut;
		renderNewBoxImg (); 
	}

	void initSkill(){
		CsNetwork.Skill.InfoIn dataOut = new CsNetwork.Skill.InfoIn ();
		AppGame.app.netWork.virtualconn.SendAndProcess(ProtoAuto.SkillInfoKey, dataOut, skillDataOut);
		
	}
	void skillDataOut(string key, IProtoObject data){
		// Skill data is initialised from the reply first, because renderNewEquip reads
		// getBetterSkill from it.
		CsNetwork.Skill.InfoOut dataOut = (CsNetwork.Skill.InfoOut)data; 
		AppGame.app.data.skill.initData(dataOut);
		renderNewEquip();
	}
	/// <summary>
	/// Callback from mainTab. Indices 0 to 3 open tribe, pack, main and role. Index 4 only shows a
	/// tip, writes the previous index back and returns before selectIndex, the tab animation and
	/// the click sound. Any other index opens nothing but is still accepted.
	/// </summary>
	void selectFunc(int currentIndex,int lastIndex){
		switch (currentIndex) {
			case 0:
			onTribe(null);
			break;
			case 1:
			onPack(null);
			break;
			case 2:
			onMain(null);
			break;
			case 3:
			onRole(null);
			break;
			case 4:
			Tip.Show("Unlock at level 60!");
			mainTab.SelectIndex = selectIndex;
			return;
			default:
				break;
		}
		selectIndex = currentIndex;

		mainTab.mainFuncsChange(currentIndex,lastIndex);
		AppGame.app.sound.playSoundEffct ("UI/main_click");
	}

	public void renderSelf(){
		renderCoins ();
	}
	void renderNewBoxImg(){
		// Shown when the tribe data reports a box that can be rolled; it is refreshed by the
		// boxChange event and after the tribe info reply.
		newBoxImg.SetActive (AppGame.app.data.tribe.hasRollBox());
	}

	void fightNumChange(){
		powerTxt.text = AppGame.app.data.player.power + "";
	}
	
	/// <summary>
	/// Only the coin label is redrawn; the positive-change branch has no body.
	/// </summary>
	void coinsChange(){
		renderCoins ();
		
		if(AppGame.app.data.player.coinsChangeNum>0){
			
		}
	}
	void transfer(){
		// Redraws the first icon from the player's own id, role, level and nick, so icons[0] is
		// treated as the local player.
		icons [0].renderIcon (AppGame.app.data.player.playerId, AppGame.app.data.player.roleId, AppGame.app.data.player.level, AppGame.app.data.player.nick);
	}
	void expChange(){
		// A positive EXP gain is logged as a timestamped line in the record channel before the
		// bar, level and team button are redrawn.
		if(AppGame.app.data.player.expChangeNum>0){
			addMsgWithTime ("Gained " + HtmlText.Format (AppGame.app.data.player.expChangeNum.ToString () + " EXP", HtmlText.Exp), ChatContent.SubType.none);
		}
		renderExp ();
        renderLevel ();
        renderTeamBtn();
	}
	void itemChange(){
		renderItemTip ();
	}
	
	
	public void renderItemTip(){
		fullItemImg.SetActive (AppGame.app.data.player.getEquipBagIsFullByType ());

		renderNewEquip ();
	}
	public void renderNewEquip()
	{
		// The badge appears when any of three conditions holds: a better equipment in the bag, a
		// better skill, or an achieved transfer.
		newEquipImg.SetActive(AppGame.app.data.player.getBetterEquipsByBag() || 
			AppGame.app.data.skill.getBetterSkill() || AppGame.app.data.player.transferIsAchieve);
	}
	void renderCoins(){
		goldTxt.text = numberToShortWithUnit(AppGame.app.data.player.coins) + "";
	}
	/// <summary>
	/// Values below 1,000,000 are returned as plain digits. Larger values go through long division,
	/// which drops the remainder before the float conversion; for example, 2,750,000 gives 2 and
	/// the text "2M".
	/// </summary>
	public static string numberToShortWithUnit(long number){
		string res = "";
        if (number < 1000000L)
        {
            return number.ToString();
        }
        
		float millions = number / 1000000L;
		if (millions > 0) {
			res += millions + "M";
		}
		return res;
	}
	void renderExp(){
		// The fill is current EXP divided by the EXP needed for the current level, both as floats;
		// for example, 150 of 600 gives 0.25.
		float exp = (float)AppGame.app.data.player.exp / (float)TableRoleLevel.getNeedExp (AppGame.app.data.player.level);
		this.exp.value = exp;
		expTxt.text = AppGame.app.data.player.exp + "/" + TableRoleLevel.getNeedExp (AppGame.app.data.player.level);
	}
    /// <summary>
    /// Also redraws the EXP bar, nick, power and the first icon's level. It runs each time
    /// ToolBarHudVisible is set, so the HUD is current whenever it is shown or hidden.
    /// </summary>
    public void renderLevel()
    {
        int lv = AppGame.app.data.player.level;
		level.text = "Lv" + lv;
		// The size fitter is applied and the parent layout is rebuilt immediately, so the label's
		// width matches the new text in this frame instead of the next layout pass.
		level.GetComponent<ContentSizeFitter> ().SetLayoutHorizontal ();
		LayoutRebuilder.ForceRebuildLayoutImmediate((RectTransform)level.transform.parent);
		
		float exp = (float)AppGame.app.data.player.exp / (float)TableRoleLevel.getNeedExp (lv);
		this.exp.value = exp;
		expTxt.text = AppGame.app.data.player.exp + "/" + TableRoleLevel.getNeedExp (AppGame.app.data.player.level);
		nick.text = AppGame.app.data.player.nick;
		nick.GetComponent<ContentSizeFitter> ().SetLayoutHorizontal ();
		LayoutRebuilder.ForceRebuildLayoutImmediate((RectTransform)nick.transform.parent);
		
		powerTxt.text = AppGame.app.data.player.power + "";
		icons [0].renderLevel (lv);
    }

	/// <summary>
	/// At most one of the three boss buttons is active. If the feature is closed, none is shown. If
	/// the next encounter is a boss, the search button is shown. If the team is at the last
	/// mission, none is shown. Otherwise the fight button is shown during a boss battle and the
	/// boss button when there is none.
	/// </summary>
	public void renderBossBtn(){
		if (Main.instance.challegeBossFuncOpen == false) {
			bossSearchBtn.gameObject.SetActive (false);
			bossFightBtn.gameObject.SetActive (false);
			bossBtn.gameObject.SetActive (false);
		} else {
			if (Main.instance.nextIsBoss == false) {
				if(AppGame.app.data.team.teamMission == TableMission.maxMission)
				{
					bossSearchBtn.gameObject.SetActive (false);
					bossFightBtn.gameObject.SetActive (false);
					bossBtn.gameObject.SetActive (false);
				}
				else
				{
					if(battleBossIng){
						bossSearchBtn.gameObject.SetActive (false);
						bossFightBtn.gameObject.SetActive (true);
						bossBtn.gameObject.SetActive (false);
					}else{
						bossSearchBtn.gameObject.SetActive (false);
						bossFightBtn.gameObject.SetActive (false);
						bossBtn.gameObject.SetActive (true);
					}
				}
			} else {
				bossSearchBtn.gameObject.SetActive (true);
				bossFightBtn.gameObject.SetActive (false);
				bossBtn.gameObject.SetActive (false);
			}
		}
	}
	
	/// <summary>
	/// startBattle and endBattle only flip battleIng and redraw; endBattle also returns the mission
	/// icon to the place state through hideBoss.
	/// </summary>
	public void startBattle(){
        battleIng = true;
		renderChallengeBoss ();
	}
	public void endBattle(){
        battleIng = false;
		renderChallengeBoss ();
		hideBoss ();
	}

	/// <summary>
	/// Swaps the place icon for the boss icon and marks a boss battle, so renderBossBtn shows the
	/// fight button.
	/// </summary>
	public void renderBoss(){
		bossIcon.SetActive (true);
		placeIcon.SetActive (false);
		battleBossIng = true;
		renderBossBtn ();
	}
	
	public void renderMission(){
			missionTxt.text = TableMission.getArea (AppGame.app.data.team.placeMission);
			goldMinTxt.text = TableMission.getPlaceGold (AppGame.app.data.team.placeMission) + "";
			expMinTxt.text = TableMission.getPlaceExp (AppGame.app.data.team.placeMission) + "";
	}
	
	public void hideBoss(){
		bossIcon.SetActive (false);
		placeIcon.SetActive (true);
		battleBossIng = false;
		renderBossBtn ();
	}
	/// <summary>
	/// Reads heros[i] for every icon, so heros needs at least icons.Length entries.
	/// </summary>
	public void renderTeam(Hero[] heros){
		for(int i=0;i<icons.Length;i++){
			icons[i].renderIcon(heros[i].pid,heros[i].roleId,heros[i].level,heros[i].nick);
		}
	}
	/// <summary>
	/// Icons beyond the length of heros are left untouched. Health is drawn as a ratio; for
	/// example, 30 of 120 gives 0.25.
	/// </summary>
	public void renderTeamHealth(Hero[] heros){
		for (int i=0; i<icons.Length; i++) {
			if(i<heros.Length){
				icons [i].renderLevel (heros[i].level);
				icons [i].renderHealth (heros[i].health / (float)heros[i].maxHealth);
				icons [i].renderPower (heros[i].realPowerRate);
			}

		}
	}
	/// <summary>
	/// Resets health only on icons that have a matching hero in the array.
	/// </summary>
	public void resetTeamHealth(Hero[] heros){
		for (int i=0; i<icons.Length; i++) {
			if(i<heros.Length){
				icons [i].resetHealth ();
			}
		}
	}

	/// <summary>
	/// Shows a random NPC tip next to the hero icon at index and echoes it into the team chat with
	/// data as the speaker. It returns early for missions whose order is 1 or less.
	/// </summary>
	public void NpcTip(int mission, int index, HeroData data){
		string msg = string.Empty;
		int order = TableMission.getOrder (mission);
		if (order <= 1) {
			return;
		}
		string[] tips = {
			"You can learn new skills at Forest10.",
			"Hurry up, there are countless treasures in Harry Volcano!",
			"There are many kinds of terrific Tyrannosaurus. The red ones can spout flames",
			"I have seen black Tyrannosauruses which are more terrific then the red ones.",
			"You can team up with other players at Forest5.",
			"Harry Volcano is the farest place I have ever been.",
			"It is said that desert and jokul are right beside Harry Volcano.",
			"You can get stronger by changing class",
			"Disposing the Right skills and the right skill priority are the keys to defeat bosses.",
			"Hey, have you ever seen a marmot with leaves in its head.",
			"There is a special class which can turn anything into a boar. Amazing! Right?",
			"I wanna become a strong guardian to protect all of you!",
			"I'd love to be a mage with many funny magics.",
			"I wanna catch a boar to be my pet!",
			"One day I will catch a Tyrannosaurus to be my pet!",
			"It's very funny to train your own pets. Powerful Pet Tamer can fight with their pets.",
			"I have seen a kind of special marmot which can fly. We must led them down before we attack them.",
			"I have seen many other kinds of these boars",
			"I am dreaming of being swift ranger.",
			"There are many other adventures just like you in the continent. You can get stronger by teaming up with them.",
			"Do you feel lonely? Why not try to contact with other players in the world channel!",
			"Hunting the monsters can get better equipments which is the best way to enhance your power."
		};
		// Random.Range with int arguments excludes the upper bound, so any of the tips can be
		// picked but the index never runs past the array.
		msg = tips [Random.Range (0, tips.Length)];
		// index selects one of four vertical positions, so it must be between 0 and 3.
		int[] posY = { 380, 272, 145, 14 };
		npcRect.anchoredPosition = new Vector2 (14, posY [index]);
		npcDialog.text = msg;
		npcAnimator.SetTrigger ("show");
		addMsg (msg, Channel.teamChannel, ChatContent.Type.chat, ChatContent.SubType.none, data);
	}
	
	/// <summary>
	/// Moves the camera, hides the HUD parts and opens the Map UI.
	/// </summary>
	void openMap(GameObject go){
		Main.MoveCamera (true);
		Main.instance.toolbar.ToolBarHudVisible = false;
		AppGame.app.ui.show (UIConst.UIflag.Map);
	}

	/// <summary>
	/// Finds the icon's position in the array and aims at that hero; it stops at the first match.
	/// </summary>
	void onSelect(ToolbarIcon icon){
		for (int i = 0; i < icons.Length; i++) {
			if (icons [i] == icon) {
				Main.AimHero (i);
				
				break;
			}
		}
	}

	void onSet(GameObject go){
		Set.Show ();
	}

	void changeTarget(GameObject go){
		AppGame.app.sound.playSoundEffct ("UI/camera_change");
		// The follow index cycles from -1 through icons.Length-1 and back; with 4 icons it goes
		// -1, 0, 1, 2, 3, -1. All icons then redraw against the new index, and -1 is shown as
		// "all".
		camerafllowIndex ++;
		if (camerafllowIndex >= icons.Length)
		{
			camerafllowIndex = -1;
		}
		for (int i=0; i<icons.Length; i++) {
			icons[i].renderCamera (camerafllowIndex);
		}
		if(camerafllowIndex == -1)
		{
			cameraRoleTxt.text = "all";
		}
		else
		{
			cameraRoleTxt.text =(camerafllowIndex+1)+"st";
		}
		Main.AimHero (camerafllowIndex,false);
	}
	/// <summary>
	/// -1 means the camera follows all heroes rather than a single one.
	/// </summary>
	int camerafllowIndex = -1;
	void onClick(GameObject go){
		onBoss ();
		if (BossGuide.isGuiding) {
			BossGuide.stopGuide();
		}
		AppGame.app.sound.playSoundEffct ("UI/QueRen");
	}

	public void onClickBigBoss(GameObject go){
		onBoss ();
	}
	
	/// <summary>
	/// Shows the warning animation and sound. Invoke finds hideBossAppear by its name string after
	/// 2 seconds, so renaming that method stops the boss music from starting.
	/// </summary>
	public void AppearBoss(){
		bossAppearParent.gameObject.SetActive (true);
		bossAppear.SetTrigger ("appear");
		AppGame.app.sound.playSoundEffct ("UI/Warning");
		Invoke ("hideBossAppear",2);
	}
	private void hideBossAppear(){
		bossAppearParent.gameObject.SetActive (false);
		AppGame.app.sound.playMusic("Music/Fight_BOSS");
	}

	/// <summary>
	/// teamSetIsOpen decides between the MyTeam view and the Team view.
	/// </summary>
	public void onShowTeam(GameObject go){
		AppGame.app.sound.playSoundEffct ("UI/QueRen");
		if(AppGame.app.data.team.teamSetIsOpen)
		{
			MyTeam.Show();
		}else{
			Team.Show ();
		}
	}

	public void onClickLockTeam(GameObject go){
		Tip.Show ("Unlock at " + TableMission.getArea(5) + "!");
	}
	
	public void onShowQuestion(GameObject go){
		Question.Show ();
	}
	
	//bag
	void onPack(GameObject go){
		TopBar.Show ();
		AppGame.app.ui.hide (UIConst.UIflag.Role);
		ToolBarHudVisible = false;
		GameObject pack = AppGame.app.ui.show (UIConst.UIflag.Pack);
		Pack packHud = pack.GetComponent<Pack> ();
		packHud.render ();
	}
	
	/// <summary>
	/// Restores the HUD, shows the Toolbar UI and hides the top bar, which the other tabs show.
	/// </summary>
	void onMain(GameObject go){
		ToolBarHudVisible = true;
		AppGame.app.ui.show (UIConst.UIflag.Toolbar);
		TopBar.Hide ();
	}
	
	void onRole(GameObject go){
		ToolBarHudVisible = false;
		TopBar.Show ();
		Role.Show ();
	}
	
	void onPet(GameObject go){
		AppGame.app.ui.show (UIConst.UIflag.Pet);
	}
	
	void onTribe(GameObject go){
		ToolBarHudVisible = false;
		TopBar.Show ();
		Tribe.Show ();
	}

	/// <summary>
	/// While the LevelUp UI is open, both the task preview and the team status are hidden and the
	/// method returns without calling renderBossBtn. Otherwise the team status is shown whenever
	/// Team.soFresh is not none, and the task preview is shown only when there is no battle and no
	/// team status.
	/// </summary>
	public void renderChallengeBoss(){
		if (AppGame.app.ui.uiGo (UIConst.UIflag.LevelUp)) {
			taskPreview.SetActive(false);
			teamStatus.transform.parent.gameObject.SetActive(false);
			return;
		}

		if (battleIng == true) {
			taskPreview.SetActive(false);
			if (Team.soFresh != Team.TeamSoFresh.none) {
				teamStatus.transform.parent.parent.gameObject.SetActive(true);
				teamStatus.text = Team.tipMsg;
			} else {
				teamStatus.transform.parent.parent.gameObject.SetActive(false);
			}
		} else {
			if (Team.soFresh != Team.TeamSoFresh.none) {
				teamStatus.transform.parent.parent.gameObject.SetActive(true);
				teamStatus.text = Team.tipMsg;
				taskPreview.SetActive(false);
			} else {
				teamStatus.transform.parent.parent.gameObject.SetActive(false);
				taskPreview.SetActive(true);
			}
		}
		renderBossBtn ();
	}
	
	/// <summary>
	/// Each MiniMap helper fetches the component from map on every call and forwards to it.
	/// </summary>
	public void refreshMiniMap(){
		MiniMap miniMap = map.GetComponent<MiniMap>();
		miniMap.refreshMission();
	}
	
	public void joinNextMissionMiniMap(int nextMission){
		MiniMap miniMap = map.GetComponent<MiniMap>();
		miniMap.joinNextMission(nextMission);
	}
	
	public void moveNextMissionCenter() {
		MiniMap miniMap = map.GetComponent<MiniMap>();
		miniMap.moveToMissionCenter();
	}

	void OnDestroy(){
		AppGame.app.gameEvent.removeListner(EventManage.EventType.coinsChange, coinsChange);
		AppGame.app.gameEvent.removeListner(EventManage.EventType.expChange, expChange);
		AppGame.app.gameEvent.removeListner(EventManage.EventType.transfer, transfer);
		AppGame.app.gameEvent.removeListner(EventManage.EventType.itemChange, itemChange);
	    AppGame.app.gameEvent.removeListner(EventManage.EventType.boxChange, renderNewBoxImg);
		AppGame.app.gameEvent.removeListner(EventManage.EventType.refreshFightNum, fightNumChange);
	}	

	/// <summary>
	/// A write-only property: setting it toggles the base, chat and map parts of the HUD together
	/// and then redraws the level block.
	/// </summary>
	public bool ToolBarHudVisible{
		set { 
			this.toolBarBase.SetActive(value); 
			this.toolBarChat.SetActive(value); 
			this.toolBarMap.SetActive(value); 
			renderLevel(); 
		}
	}
	public bool ZhucaidanHudVisible{
		set { this.zhucaidanHud.SetActive(value); }
	}

	/**
	 * chat
	 */
	void initChat () {
		hiBtn.SetActive (false);
		inputBar.Close ();
		selectChannel ();
		initTeamChatHistory ();
		initWorldChatHistory ();
	}
	/// <summary>
	/// The team and world chat buttons share clickChatBtn, which only opens the input bar; onSend
	/// later decides the target from currentChannel.
	/// </summary>
	void initEvent () {
		EventTriggerListener.Get (hiBtn2,false).onClick = clickHiBtn;
		EventTriggerListener.Get (teamChatBtn,false).onClick = clickChatBtn;
		EventTriggerListener.Get (worldChatBtn,false).onClick = clickChatBtn;
		inputBar.onSend = onSend;
		for(int i=0;i<channels.Count;i++){
			EventTriggerListener.Get(channels [i],false).onClick = clickChannelItem;
		}
        for (int i = 0; i < pageBtns.Count; i++)
        {
            EventTriggerListener.Get(pageBtns[i], false).onClick = clickPageBtn;
        }
	}
	/**
	 * init world chat history data
	 */
	void initWorldChatHistory(){
		Chat.ChatHistoryIn dataIn = new Chat.ChatHistoryIn();
		AppGame.app.netWork.virtualconn.SendAndProcess(ProtoAuto.ChatChatHistoryKey, dataIn, worldChatHistory);
	}
    /// <summary>
    /// Each history entry becomes a world-channel chat message with a subType left at its default.
    /// </summary>
    void worldChatHistory(string key, IProtoObject data)
    {
        Chat.ChatHistoryOut dataOut = (Chat.ChatHistoryOut)data;
        for (int i = 0; i < dataOut.List.Count; i++)
        {
			ChatContent item = new ChatContent();
			// Only the nick, player id and role id of this HeroData are filled from the reply; the
			// other constructor values stay fixed for every history entry.
			HeroData subHero = new HeroData (0, 0, 0, 1, "", 0);
			subHero.nick = dataOut.List [i].Nick;
			subHero.playerId = dataOut.List [i].Pid;
			subHero.roleId = dataOut.List [i].RoleId;
			item.heroData = subHero;
			item.msg = dataOut.List[i].Msg;
			item.channel = Channel.worldChannel;
			item.type = ChatContent.Type.chat;
			addChatMsg (item);
        }
    }

	void initTeamChatHistory(){
		Mission.ChatHistoryIn dataIn = new Mission.ChatHistoryIn ();
		AppGame.app.netWork.virtualconn.SendAndProcess(ProtoAuto.MissionChatHistoryKey, dataIn, teamChatHistory);
	}
	/// <summary>
	/// Mirrors worldChatHistory for the team channel, using the mission chat history reply.
	/// </summary>
	void teamChatHistory(string key, IProtoObject data)
	{
		Mission.ChatHistoryOut dataOut = (Mission.ChatHistoryOut)data;
		for (int i = 0; i < dataOut.List.Count; i++)
		{
			ChatContent item = new ChatContent();
			HeroData subHero = new HeroData (0, 0, 0, 1, "", 0);
			subHero.nick = dataOut.List [i].Nick;
			subHero.playerId = dataOut.List [i].Pid;
			subHero.roleId = dataOut.List [i].RoleId;
			item.heroData = subHero;
			item.msg = dataOut.List[i].Msg;
			item.channel = Channel.teamChannel;
			item.type = ChatContent.Type.chat;
			addChatMsg (item);
		}
	}
	
    /**
     * 下一页
     */
    public void nextChatPage()
    {
        currentChannelIndex = (currentChannelIndex >= maxPage - 1) ? currentChannelIndex : (currentChannelIndex + 1);
        if (currentChannel == pageChannels[currentChannelIndex]) return;
        currentChannel = pageChannels[currentChannelIndex];
        selectChannel();
    }

    /**
     * 上一页
     */
    public void preChatPage()
    {
        currentChannelIndex = (currentChannelIndex <= 0) ? currentChannelIndex : (currentChannelIndex - 1);
        if (currentChannel == pageChannels[currentChannelIndex]) return;
        currentChannel = pageChannels[currentChannelIndex];
        selectChannel();
    }

	/// <summary>
	/// Empty text is ignored. A team message is added locally at once, with the first team hero as
	/// the speaker, before it is sent. A world message is only sent and is not added to the chat
	/// here. Each send also logs a Facebook app event.
	/// </summary>
	void onSend (string msg) {
		if (msg == string.Empty)
			return;
		if (currentChannel == Channel.teamChannel) {
			Mission.ChatIn dataIn = new Mission.ChatIn();
			dataIn.Msg = msg;
			ChatContent addContent = new ChatContent ();
			addContent.msg = msg;
			addContent.channel = Channel.teamChannel;
			addContent.heroData = AppGame.app.data.team.heros [0];
			addContent.type = ChatContent.Type.chat;
			addChatMsg (addContent);
			AppGame.app.netWork.virtualconn.Send(ProtoAuto.MissionChatKey, dataIn);
			FB.LogAppEvent ("MissionChat");
		} else {
			Chat.ChatIn dataIn = new Chat.ChatIn();
			dataIn.Msg = msg;
			AppGame.app.netWork.virtualconn.Send(ProtoAuto.ChatChatKey, dataIn);
			FB.LogAppEvent ("WorldChat");
		}
	}

	void renderChannelBtn(){
		// Channel tabs use child "1" for the selected look and "2" otherwise, while page buttons
		// use the opposite children. Both loops index pageChannels by position, so neither list
		// can hold more than three entries.
		for (int i = 0; i < channels.Count; i++) {
            if (currentChannel == pageChannels[i])
            {
                channels[i].transform.FindChild("1").gameObject.SetActive(true);
                channels[i].transform.FindChild("2").gameObject.SetActive(false);
            }
            else {
                channels [i].transform.FindChild ("1").gameObject.SetActive (false);
                channels [i].transform.FindChild ("2").gameObject.SetActive (true);
            }
        }
        for (int i = 0; i < pageBtns.Count; i++)
        {
            if (currentChannel == pageChannels[i])
            {
                pageBtns[i].transform.FindChild("2").gameObject.SetActive(true);
                pageBtns[i].transform.FindChild("1").gameObject.SetActive(false);
            }
            else {
                pageBtns[i].transform.FindChild("2").gameObject.SetActive(false);
                pageBtns[i].transform.FindChild("1").gameObject.SetActive(true);
            }
        }
    }

	/// <summary>
	/// The record channel never gets a tip, because every iteration is skipped for it. For the
	/// other channels, showing the tip also retriggers its "Play" animation.
	/// </summary>
	void renderNewMsgTip(Channel channel, bool show){
		for (int i = 0; i < channels.Count; i++) {
			if(channel == Channel.recordChannel){
				continue;
			}
            if (channel == pageChannels[i])
            {
                Transform tip = channels[i].transform.FindChild("Tip");
                tip.gameObject.SetActive(show);
                if (show)
                {
                    tip.GetComponent<Animator>().SetTrigger("Play");
                }
            }
		}
	}

	/// <summary>
	/// The clicked object's position in channels picks the channel and page index. If go matches no
	/// entry, the defaults (record channel, index 0) are used. The method returns early when the
	/// channel is already current.
	/// </summary>
	void clickChannelItem(GameObject go){
        Channel clickChannel = Channel.recordChannel;
        int clickChannelIndex = 0;
		for (int i = 0; i < channels.Count; i++) {
			if(go == channels[i]) {
				 switch (i){
					case 0:
						clickChannel = Channel.worldChannel;
                        clickChannelIndex = 0;
						break;
                    case 1:
						clickChannel = Channel.teamChannel;
                        clickChannelIndex = 1;
						break;
                    case 2:
						clickChannel = Channel.recordChannel;
                        clickChannelIndex = 2;
						break;
					default:
                        clickChannel = Channel.teamChannel;
                        clickChannelIndex = 0;
						break;
				}
			}
		}
		if (clickChannel == currentChannel) {
			return;
		}
        currentChannel = clickChannel;
        currentChannelIndex = clickChannelIndex;
        selectChannel();
	}
	void clickHiBtn(GameObject go){
		AppGame.app.sound.playSoundEffct ("UI/QueRen");
		this.onSayHi ();
	}
	void clickChatBtn(GameObject go){
		AppGame.app.sound.playSoundEffct ("UI/QueRen");
		inputBar.Open ();
	}

    /// <summary>
    /// Like clickChannelItem, but for the page buttons, comparing against the first three entries
    /// in order.
    /// </summary>
    void clickPageBtn(GameObject go)
    {
        Channel clickChannel = Channel.recordChannel;
        int clickChannelIndex = 0;
        if (go == pageBtns[0])
        {
            clickChannel = Channel.worldChannel;
            clickChannelIndex = 0;
        }else if (go == pageBtns[1])
        {
            clickChannel = Channel.teamChannel;
            clickChannelIndex = 1;
        }else if (go == pageBtns[2])
        {
            clickChannel = Channel.recordChannel;
            clickChannelIndex = 2;
        }
        if (clickChannel == currentChannel) return;
        currentChannel = clickChannel;
        currentChannelIndex = clickChannelIndex;
        selectChannel();
    }

	/// <summary>
	/// Maps the channel to its page index and rebuilds only when the channel actually changes.
	/// </summary>
	public void switchChannel(Channel channel){
		int sIndex = 0;
		if(channel == Channel.worldChannel){
            sIndex = 0;
		}
        else if (channel == Channel.teamChannel)
        {
            sIndex = 1;
		}
        else if (channel == Channel.recordChannel)
        {
            sIndex = 2;
        }
        if (channel == currentChannel) return;
        currentChannel = channel;
        currentChannelIndex = sIndex;
        selectChannel();
    }
	
	/// <summary>
	/// Clears the new-message tip for the channel being opened and destroys the rows of all three
	/// panels. It then replays the stored messages of the current channel only, and shows just its
	/// container and its chat-input button (the record channel has none) with its scrollbar set to
	/// 0.
	/// </summary>
	void selectChannel () {
		isSwitching = true;
		renderNewMsgTip (currentChannel, false);
		clearRecordPanel ();
		clearChatPanel ();
		clearTeamPanel ();
		renderChannel ();
		renderChannelBtn ();
		if (currentChannel == Channel.recordChannel) {
			recordContains.gameObject.SetActive (true);
			chatContains.gameObject.SetActive (false);
			teamContains.gameObject.SetActive (false);
			teamChatBtn.transform.parent.gameObject.SetActive (false);
			worldChatBtn.transform.parent.gameObject.SetActive (false);
			recordScrollRect.verticalScrollbar.value = 0;
		} else if (currentChannel == Channel.teamChannel){
			recordContains.gameObject.SetActive (false);
			chatContains.gameObject.SetActive (false);
			teamContains.gameObject.SetActive (true);
			teamChatBtn.transform.parent.gameObject.SetActive (true);
			worldChatBtn.transform.parent.gameObject.SetActive (false);
			teamScrollRect.verticalScrollbar.value = 0;
		} else {
			recordContains.gameObject.SetActive (false);
			chatContains.gameObject.SetActive (true);
			teamContains.gameObject.SetActive (false);
			teamChatBtn.transform.parent.gameObject.SetActive (false);
			worldChatBtn.transform.parent.gameObject.SetActive (true);
			chatScrollRect.verticalScrollbar.value = 0;
		}
	}
	
	/// <summary>
	/// Each row's text is blanked at once, because Destroy only removes the object at the end of
	/// the frame. The list is then replaced rather than cleared.
	/// </summary>
	void clearChatPanel () {
        int chatNum = chatGos.Count;
        for (int i = 0; i < chatNum; i++)
        {
            ChatItem item = chatGos[i].GetComponent<ChatItem>();
            item.contentTxt.text = string.Empty;
            Destroy(chatGos[i]);
        }
        chatGos = new List<GameObject>();
	}
	void clearTeamPanel () {
        int chatNum = teamGos.Count;
        for (int i = 0; i < chatNum; i++)
        {
            ChatItem item = teamGos[i].GetComponent<ChatItem>();
            item.contentTxt.text = string.Empty;
            Destroy(teamGos[i]);
        }
        teamGos = new List<GameObject>();
	}
	/// <summary>
	/// Record rows are destroyed without blanking text, since they are RecordItem rows rather than
	/// ChatItem rows.
	/// </summary>
	void clearRecordPanel () {
		
        int chatNum = recordGos.Count;
        for (int i = 0; i < chatNum; i++)
        {
            Destroy(recordGos[i]);
        }
        recordGos = new List<GameObject>();
	}

	/// <summary>
	/// Only the current channel's list is replayed, in the order the messages were stored.
	/// </summary>
	void renderChannel () {
        foreach (KeyValuePair<Channel, List<ChatContent>> p in msgDatas) {
			if(p.Key ==currentChannel){
				for(int j=0;j<p.Value.Count;j++){
					addChatItem (msgDatas[p.Key] [j]);
				}
			}
		}
	}

	/// <summary>
	/// Before the message is stored, any channel list holding 58 or more messages drops its oldest
	/// 20; for example, 58 becomes 38, then the new message makes 39. Each row list is trimmed the
	/// same way, destroying its oldest 20 rows.
	/// </summary>
	public void addMsgInto (ChatContent data) {
		foreach (KeyValuePair<Channel, List<ChatContent>> p in msgDatas) {
			if(msgDatas[p.Key].Count>=58){
				for(int j=0;j<20;j++){
					msgDatas[p.Key].RemoveAt(0);
				}
			}
		}
		if (chatGos.Count >= 58) {
			for (int i = 0; i < 20; i++) {
				ChatItem item = chatGos [0].GetComponent<ChatItem> ();
				item.contentTxt.text = string.Empty;
				Destroy (chatGos [0]);
				chatGos.RemoveAt (0);
			}
		}
		if (teamGos.Count >= 58) {
			for (int i = 0; i < 20; i++) {
				ChatItem item = teamGos [0].GetComponent<ChatItem> ();
				item.contentTxt.text = string.Empty;
				Destroy (teamGos [0]);
				teamGos.RemoveAt (0);
			}
		}
		if (recordGos.Count >= 58) {
			for (int i = 0; i < 20; i++) {
				Destroy (recordGos [0]);
				recordGos.RemoveAt (0);
			}
		}
        // The channel's list is created on its first message.
        if (msgDatas.ContainsKey(data.channel))
        {
            msgDatas[data.channel].Add(data);
        }else{
            List<ChatContent> subData = new List<ChatContent>();
            subData.Add(data);
            msgDatas.Add(data.channel, subData);
        }
		// A message for the visible channel gets a row at once; a message for any other channel
		// only lights that channel's tip.
		if (data.channel == currentChannel) {
			addChatItem (data);
		} else {
			renderNewMsgTip (data.channel, true);
		}
	}

	/// <summary>
	/// Adds or updates a row in the panel of the message's channel. A message whose subType is none
	/// always gets a new row. A message with any other subType re-renders the first row already
	/// carrying that subType, or gets a new row if there is none.
	/// </summary>
	void addChatItem (ChatContent data) {
		if (data.channel == Channel.recordChannel) {
			RecordItem recordItem = getRecordItemBySubType (data.subType);
			GameObject go;
			if(recordItem == null){
				go = Instantiate (this.recordItem, recordContent);
				recordItem = go.GetComponent<RecordItem> ();
				recordItem.render (data);
				recordGos.Add (go);
			}else if(data.subType == ChatContent.SubType.none){
				go = Instantiate (this.recordItem, recordContent);
				recordItem = go.GetComponent<RecordItem> ();
				recordItem.render (data);
				recordGos.Add (go);
			}else{
				recordItem.render (data);
			}
        } else if (data.channel == Channel.worldChannel)
        {
			ChatItem chatItem = getChatItemBySubType(data.subType);
			GameObject go;
			// Only the world panel uses the switching flag, resetting its scrollbar value to 0
			// after each insert or update.
			bool mSwitching = isSwitching;
			if(chatItem == null){
				go = Instantiate (this.chatItem, chatContent);
                chatItem = go.GetComponent<ChatItem>();
				chatItem.render (data);
				chatGos.Add (go);
				if(mSwitching){
					chatScrollRect.verticalScrollbar.value = 0;
                }
            }else if(data.subType == ChatContent.SubType.none){
				go = Instantiate (this.chatItem, chatContent);
                chatItem = go.GetComponent<ChatItem>();
				chatItem.render (data);
				chatGos.Add (go);
				if(mSwitching){
					chatScrollRect.verticalScrollbar.value = 0;
                }
            }else{
                chatItem.render(data);
				if(mSwitching){
					chatScrollRect.verticalScrollbar.value = 0;
                }
            }
		}else if(data.channel == Channel.teamChannel){
			ChatItem teamItem = getTeamItemBySubType (data.subType);
			GameObject go;
			if(teamItem == null){
				go = Instantiate (this.teamItem, teamContent);
				teamItem = go.GetComponent<ChatItem> ();
				teamItem.render (data);
				teamGos.Add (go);
			}else if(data.subType == ChatContent.SubType.none){
				go = Instantiate (this.teamItem, teamContent);
				teamItem = go.GetComponent<ChatItem> ();
				teamItem.render (data);
				teamGos.Add (go);
			}else{
				teamItem.render (data);
			}
		}
		// After every insert, each of the three scroll contents is re-pivoted: content 260 or more
		// tall pivots at (1,0), bottom-anchored, and shorter content pivots at (0,1),
		// top-anchored.
		if (recordScrollRect.content.rect.height >= 260) {
			recordScrollRect.content.pivot = new Vector2 (1, 0);
		} else {
			recordScrollRect.content.pivot = new Vector2 (0, 1);
		}
		if (teamScrollRect.content.rect.height >= 260) {
			teamScrollRect.content.pivot = new Vector2 (1, 0);
		} else {
			teamScrollRect.content.pivot = new Vector2 (0, 1);
		}
		if (chatScrollRect.content.rect.height >= 260) {
			chatScrollRect.content.pivot = new Vector2 (1, 0);
		} else {
			chatScrollRect.content.pivot = new Vector2 (0, 1);
		}
	}

	/// <summary>
	/// Linear search that returns the first row whose rendered data has the given subType, or null.
	/// It reads item.data, so every row in the list must already have been rendered.
	/// </summary>
	RecordItem getRecordItemBySubType(ChatContent.SubType subType){
		int chatNum = recordGos.Count;
		for (int i = 0; i < chatNum; i++)
		{
			RecordItem item = recordGos[i].GetComponent<RecordItem>();
			if(subType == item.data.subType)
				return item;
		}
		return null;
	}
	ChatItem getChatItemBySubType(ChatContent.SubType subType){
		int chatNum = chatGos.Count;
		for (int i = 0; i < chatNum; i++)
		{
			ChatItem item = chatGos[i].GetComponent<ChatItem>();
			if(subType == item.data.subType)
				return item;
		}
		return null;
	}
	ChatItem getTeamItemBySubType(ChatContent.SubType subType){
		int chatNum = teamGos.Count;
		for (int i = 0; i < chatNum; i++)
		{
			ChatItem item = teamGos[i].GetComponent<ChatItem>();
			if(subType == item.data.subType)
				return item;
		}
		return null;
	}

	/// <summary>
	/// Empties the stored history of one channel but leaves the rows on screen. Their subType is
	/// reset to none, so the next message with that subType creates a new row instead of
	/// overwriting an old one. For any channel other than record, both the world rows and the team
	/// rows are reset.
	/// </summary>
	public void clearMsg(Channel channel){
		foreach (KeyValuePair<Channel, List<ChatContent>> p in msgDatas) {
			if(p.Key != channel)
				continue;
			msgDatas[p.Key].Clear();
		}
		if (channel != Channel.recordChannel) {
			int chatNum = chatGos.Count;
			for (int i = 0; i < chatNum; i++)
			{
				ChatItem item = chatGos[i].GetComponent<ChatItem>();
				item.data.subType = ChatContent.SubType.none;
				
			}
			chatNum = teamGos.Count;
			for (int i = 0; i < chatNum; i++)
			{
				ChatItem item = teamGos[i].GetComponent<ChatItem>();
				item.data.subType = ChatContent.SubType.none;
				
			}
		}else{
			int chatNum = recordGos.Count;
			for (int i = 0; i < chatNum; i++)
			{
				RecordItem item = recordGos[i].GetComponent<RecordItem>();
				item.data.subType = ChatContent.SubType.none;
				
			}
		}
	}

	/// <summary>
	/// Static entry point used by the history callbacks; it does nothing when Main or its toolbar
	/// does not exist yet.
	/// </summary>
	public static void addChatMsg (ChatContent data){
		if (Main.instance != null && Main.instance.toolbar != null)
			Main.instance.toolbar.addMsgInto (data);
	}
	/// <summary>
	/// Builds a message with optional type, subType and speaker and stores it through the toolbar
	/// on Main.instance. Unlike addChatMsg, it does not check that instance for null.
	/// </summary>
	public static void addMsg (string msg, Toolbar.Channel channel,ChatContent.Type chatType = ChatContent.Type.chat,
		ChatContent.SubType subType = ChatContent.SubType.none,HeroData heroData = null) {
		ChatContent data = new ChatContent ();
		data.msg = msg;
		data.channel = channel;
		data.heroData = heroData;
		data.type = chatType;
		data.subType = subType;
		Main.instance.toolbar.addMsgInto (data);
	}

	/// <summary>
	/// Always targets the record channel. The timestamp goes into timeMsg, formatted with
	/// HtmlText.Time, separately from the message text, and the message is routed through
	/// Main.instance.toolbar rather than this instance.
	/// </summary>
	public void addMsgWithTime(string msg,ChatContent.SubType subType = ChatContent.SubType.none){
		string front = DateTimeTool.GetNowSecondString () + " ";
		ChatContent data = new ChatContent ();
		data.msg = msg;
		data.channel = Channel.recordChannel;
		data.subType = subType;
		data.timeMsg = HtmlText.Format (front, HtmlText.Time);
		Main.instance.toolbar.addMsgInto (data);
	}
}
