/*
 * Runs the main scene's run-and-fight loop as a singleton MonoBehaviour. FixedUpdate moves the
 * ground through the GameStatus states, scrolling the world and counting down timers. A battle
 * starts only through the server: StartBattle sends a request, and StartBattleOut, once AllReady,
 * calls BattleMonster, which splits fighters into defenders and attackers and hands off to Find or
 * FindBoss. When BattleField reports a side dead, WaitNext enters next and reports the result, and
 * BattleResultOut then advances the mission, updates the toolbar and sends progress keys. Awake
 * registers network handlers and game events that OnDestroy removes, and the static helpers expose
 * camera aiming to other classes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using RenneVo.Data;
using CsNetwork;
using static CsNetwork.Mission;
using static CsNetwork.Player;
using Facebook.Unity;

/// <summary>
/// Awake overwrites the static instance, so the static helpers below act on the most recently
/// awakened Main.
/// </summary>
public class Main : MonoBehaviour
{
    /// <summary>
    /// A round normally runs forward, find, waitBattle, battle, next and back to forward; meet is
    /// entered only from Start on first login, and reconnect or BattleMonster can leave any later
    /// state early.
    /// </summary>
    public enum GameStatus
    {
        meet,
        forward,
        find,
        waitBattle,
        battle,
        next
    }

    /// <summary>
    /// Set in Awake; AimHero, MoveCamera, GetAimPos and the other static helpers dereference it
    /// without a null check, so they need a live Main.
    /// </summary>
    public static Main instance;

    [HideInInspector]
    public GameStatus status;
    [HideInInspector]
    public bool readyMeet = false;
    [HideInInspector]
    public bool heroNearGroup = false;
    [HideInInspector]
    public bool monsterNearGroup = false;

    /// <summary>
    /// Ground scroll speed per second; every moving state multiplies it by Time.deltaTime each
    /// FixedUpdate.
    /// </summary>
    public int speed;
    /// <summary>
    /// Countdown in seconds to the next place-battle request; Forward reloads it from
    /// waitForCreateT.
    /// </summary>
    private float waitForCreate = 0f;
    public float waitForCreateT;
    /// <summary>
    /// Whole-second part of waitForCreate last shown in chat, so the "Searching enemies" tip is
    /// added only when it changes, e.g. from 4.x to 3.x.
    /// </summary>
    private int lastCreateTip;
    public Vector3 meetPos;
    public float createMonsterDis;
    /// <summary>
    /// Seconds left in the next state before Forward runs; WaitNext sets it to 2, or to 3 when any
    /// hero is dead.
    /// </summary>
    private float waitForNext;
    /// <summary>
    /// Seconds left in the next state before monsters vanish and heroes revive; WaitNext sets it to
    /// 2.
    /// </summary>
    private float waitForRelive;
    /// <summary>
    /// Half-second pause in waitBattle, set by WaitBattle, before Battle starts.
    /// </summary>
    private float waitBattleTime;
    /// <summary>
    /// True while a StartBattle request waits for an AllReady reply; it keeps the forward state
    /// from sending another request until AllReady arrives or limitBattleTime passes.
    /// </summary>
    private bool waitForBattle;
    private float limitBattleTime;
    /// <summary>
    /// Last eight decimal digits of the server seed, handed to BattleField so the battle runs on
    /// the seed the server chose.
    /// </summary>
    private int randomSeed;
    /// <summary>
    /// Pid of whoever opened the current battle attempt, 0 when none; cleared on any win, and on a
    /// loss only when the local player opened it.
    /// </summary>
    private long firstPlayerId = 0;
    [HideInInspector]
    public bool nextIsBoss = false;
    /// <summary>
    /// Marks a role refresh that arrived outside the forward state; Forward replays refreshRole
    /// when it is set.
    /// </summary>
    private bool changeRole = false;

    public Characters character;
    public Monsters monster;
    public Transform ground;
    public CameraFollow follow;
    public GameObject mainLight;

    /// <summary>
    /// Result of the previous battle; a new attempt after a loss logs the "ChallengeAgain" app
    /// event.
    /// </summary>
    private bool lastBattleWin = true;
    [HideInInspector]
    public Toolbar toolbar;
    [HideInInspector]
    public int aimIndex;
    [HideInInspector]
    public bool cameraOut;   //相机是否远离战场
    [HideInInspector]
    public bool outLight;    //是否关闭光照
    [HideInInspector]
    public bool challegeBossFuncOpen;
    /// <summary>
    /// Losses since the last boss win; at two the DefeatedTip panel opens and the count restarts,
    /// unless the equipment guide takes that loss.
    /// </summary>
    private int chanllegeBossDefeatedNumm = 0;

    /// <summary>
    /// Looping run sound; destroyed on arrival at a meet point or battle position, and muted while
    /// the camera is out.
    /// </summary>
    private AudioSource runAudio;

    /// <summary>
    /// isShow stops the sign's show trigger from firing every frame; haveNextMission allows only
    /// one sign at a time.
    /// </summary>
    private bool isShow = false;
    private bool haveNextMission = false;
    private GameObject missionSign;
    public GameObject missionSignPrefab;
    void Awake()
    {
        instance = this;
        challegeBossFuncOpen = !AppGame.app.firstLogin;
        aimIndex = -1;
        cameraOut = false;
        // The toolbar is created here, before Start, so Start and the event handlers can use it.
        GameObject toolbarObj = AppGame.app.ui.show(UIConst.UIflag.Toolbar);
        toolbar = toolbarObj.GetComponent<Toolbar>();
        toolbar.onBoss = onBoss;
        toolbar.onSayHi = onSayHi;
        toolbar.renderBossBtn();
        // Server replies for battle start and battle result go to the handlers below; OnDestroy
        // removes both keys.
        VirtualConn.AddProcesslist(ProtoAuto.MissionStartBattleKey, StartBattleOut);
        VirtualConn.AddProcesslist(ProtoAuto.MissionBattleResultKey, BattleResultOut);
        AppGame.app.gameEvent.addListner(EventManage.EventType.expChange, expChange);
        AppGame.app.gameEvent.addListner(EventManage.EventType.levelChange, levelChange);
        AppGame.app.gameEvent.addListner(EventManage.EventType.refreshRole, refreshRole);
        AppGame.app.gameEvent.addListner(EventManage.EventType.refreshTeam, refreshTeam);
        AppGame.app.gameEvent.addListner(EventManage.EventType.reconnect, reconnect);

        // Tells the server the player has reached the main scene.
        SetProcessIn setProcessIn = new SetProcessIn();
        setProcessIn.Key = (long)(ESetProcessKey.PROCESS_KEY_MAIN);
        AppGame.app.netWork.virtualconn.Send(ProtoAuto.PlayerSetProcessKey, setProcessIn);
    }
    void Start()
    {
        // A first login plays the meet walk-in; otherwise the run starts straight in the forward
        // state.
        if (AppGame.app.firstLogin)
        {
            Meet();
        }
        else
        {
            Forward();
        }
        character.CreateHeros();
        toolbar.renderTeamHealth(character.heros);
        // The offline popup opens only when offlineTime is at least 60 * 3 = 180.
        if (AppGame.app.data.player.offline != null
            && AppGame.app.data.player.offline.offlineTime >= 60 * 3)
        {
            Offline.Show();
        }
        // A player who joined during a team battle waits: the forward state returns before
        // requesting battles, and BattleResultOut only syncs mission progress until joinFight is
        // true again.
        if (!AppGame.app.data.team.joinFight)
        {
            toolbar.addMsgWithTime("Wait team battle end...", ChatContent.SubType.none);
        }
    }
    /// <summary>
    /// Runs on the reconnect event: tears down any encounter in progress, restarts the run in
    /// forward and re-renders the toolbar from current data.
    /// </summary>
    private void reconnect()
    {
        // The battle is ended before its monsters are sent away, so BattleField stops driving
        // avatars that are leaving.
        if (this.status == GameStatus.battle)
        {
            BattleField.EndBattle();
        }
        if (this.status == GameStatus.find //未出现要战斗的怪即断线了
            || this.status == GameStatus.waitBattle
            || this.status == GameStatus.battle)
        {
            monster.away();
        }
        // After a battle the monsters are made to disappear rather than leave.
        if (this.status == GameStatus.next)
        {
            monster.disAppear();
        }
        Forward();

        character.RefreshLevel();
        character.refreshTeam();
        AppGame.app.ui.clossAll();
        toolbar.renderBossBtn();
        toolbar.renderSelf();
        toolbar.renderMission();
        toolbar.renderTeamBtn();
        toolbar.renderQuestBtn();
        toolbar.renderChallengeBoss();
        toolbar.renderTeam(character.heros);
        toolbar.resetTeamHealth(character.heros);
        toolbar.mainTab.SelectIndex = 2;
        // Same 180 threshold as Start, so a long disconnect also shows the offline popup.
        if (AppGame.app.data.player.offline != null
            && AppGame.app.data.player.offline.offlineTime >= 60 * 3)
        {
            Offline.Show();
        }
    }

    /// <summary>
    /// Sets the hero the camera follows; with now true it also calls ChangeCameraNow on the follow
    /// camera.
    /// </summary>
    public static void AimHero(int index, bool now = false)
    {
        instance.aimIndex = index;
        if (now)
        {
            instance.follow.ChangeCameraNow();
        }
    }

    /// <summary>
    /// Moves the camera 100 units along x, away from the battlefield or back to 0, and hides the
    /// main light, battle UI and run sound while it is out.
    /// </summary>
    public static void MoveCamera(bool outCamera)
    {
        instance.cameraOut = outCamera;
        instance.mainLight.SetActive(!outCamera);
        BattleField.instance.ui.SetActive(!outCamera);
        if (instance.runAudio != null)
        {
            instance.runAudio.volume = outCamera ? 0 : 1;
        }
        instance.follow.transform.position = new Vector3(outCamera ? 100 : 0,
                                                        instance.follow.transform.position.y,
                                                        instance.follow.transform.position.z);
        //相机回来时决定不一定能看到下一个对手，所以刷新一下
        if (!outCamera)
        {
            // A process key is sent only when the camera returns.
            SetProcessIn setProcessIn = new SetProcessIn();
            setProcessIn.Key = 8192L;
            AppGame.app.netWork.virtualconn.Send(ProtoAuto.PlayerSetProcessKey, setProcessIn);
        }
    }
    /// <summary>
    /// Switches the main light and battle UI without moving the camera.
    /// </summary>
    public static void MoveLight(bool outLight)
    {
        instance.outLight = outLight;
        instance.mainLight.SetActive(!outLight);
        BattleField.instance.ui.SetActive(!outLight);
    }
    /// <summary>
    /// Returns the point the camera should look at, shifted 100 units in x while the camera is out
    /// so it stays beside the moved camera.
    /// </summary>
    public static Vector3 GetAimPos()
    {
        if (instance.aimIndex != -1
            && instance.character.heros[instance.aimIndex] == null)
        {
            instance.aimIndex = -1;
        }
        // Only x is shifted, matching the x move in MoveCamera.
        Vector3 outPos = instance.cameraOut ? new Vector3(100f, 0f, 0f) : Vector3.zero;
        if (instance.aimIndex == -1)
        {
            // Group view: the search starts at ground z + 100 and keeps the hero with the smallest
            // z. Example: heroes at z 10 and 12 give (0, 1, 9).
            Vector3 newPos = instance.ground.position + new Vector3(0f, 0f, 100f);
            for (int i = 0; i < instance.character.heros.Length; i++)
            {
                Hero hero = instance.character.heros[i];
                if (hero != null)
                {
                    if (hero.transform.position.z < newPos.z)
                    {
                        newPos = hero.transform.position;
                    }
                }
            }
            return new Vector3(0f, 1f, newPos.z - 1f) + outPos;
        }
        else
        {
            return instance.character.heros[instance.aimIndex].transform.position + outPos;
        }
    }
    /// <summary>
    /// Returns a yaw from the aimed hero's local x. HALF is 1.5 times BattleField.IntervalH, so a
    /// hero at x = HALF gives -10, one at -HALF gives 10, one at 0 gives 0, and the group view
    /// always gives 0.
    /// </summary>
    public static float GetAimRY()
    {
        if (instance.aimIndex != -1
            && instance.character.heros[instance.aimIndex] == null)
        {
            instance.aimIndex = -1;
        }
        if (instance.aimIndex == -1)
        {
            return 0f;
        }
        Hero hero = instance.character.heros[instance.aimIndex];
        float HALF = 3f * BattleField.IntervalH * 0.5f;
        float scale = hero.transform.localPosition.x / HALF;
        return scale * -10f;
    }
    /// <summary>
    /// In group view every avatar shows its health bar; otherwise only the aimed hero does.
    /// </summary>
    public static bool ShowBlood(Avatar avatar)
    {
        if (instance.aimIndex == -1)
        {
            return true;
        }
        return instance.character.heros[instance.aimIndex] == avatar;
    }

    /// <summary>
    /// Marks a request in flight with a 20-second limit; if no AllReady reply comes in time, the
    /// forward state clears waitForBattle and may send again.
    /// </summary>
    private void StartBattle(bool isPlace)
    {
        waitForBattle = true;
        limitBattleTime = Time.time + 20f;
        StartBattleIn process = new StartBattleIn();
        process.IsPlace = isPlace;
        AppGame.app.netWork.virtualconn.Send(ProtoAuto.MissionStartBattleKey, process);
    }
    /// <summary>
    /// Handles every start-battle reply, whether this client or a teammate sent the request.
    /// </summary>
    private void StartBattleOut(string key, IProtoObject data)
    {
        StartBattleOut output = (StartBattleOut)data;
        if (!AppGame.app.data.team.joinFight)
        {
            //response after escape the team battle
            return;
        }
        // A boss request names its sender in chat; nick stays empty when Pid is not one of the
        // team's heroes.
        if (!output.IsPlace)
        {
            string nick = string.Empty;
            for (int i = 0; i < AppGame.app.data.team.heros.Length; i++)
            {
                if (AppGame.app.data.team.heros[i].playerId == output.Pid)
                {
                    nick = AppGame.app.data.team.heros[i].nick;
                    break;
                }
            }
            toolbar.addMsgWithTime(HtmlText.Format(nick + " challenge boss", "00FF2CFF"), ChatContent.SubType.none);
        }
        // Team status goes to 1 here, to 2 once everyone is ready, and back to 0 in
        // BattleResultOut; allowChangeTeam is true only at 0.
        AppGame.app.data.team.status = 1;
        if (firstPlayerId == 0) //第一次开启战斗
        {
            firstPlayerId = output.Pid;
            if (!this.lastBattleWin)//上一场战斗是输的情况下，再进行战斗
            {
                FB.LogAppEvent("ChallengeAgain");
            }
        }
        if (output.AllReady)
        {
            waitForBattle = false;
            string longStr = output.RandSeed.ToString();
            // The seed's last eight decimal digits become the int seed, e.g. 123456789012 gives
            // 56789012. Substring needs at least eight characters, and eight digits always fit in
            // an int.
            randomSeed = int.Parse(longStr.Substring(longStr.Length - 8, 8));
            BattleMonster(output.IsPlace, output.Fighters);
            AppGame.app.data.team.status = 2;
        }
        else if (output.Pid != AppGame.app.data.player.playerId && !waitForBattle && !output.IsPlace)
        {
            nextIsBoss = true;
            toolbar.renderChallengeBoss();
        }
    }
    /// <summary>
    /// Reports the outcome together with the battle's loop time as UseSeconds.
    /// </summary>
    private void BattleResultIn(bool isWin, int second)
    {
        BattleResultIn process = new BattleResultIn();
        process.IsWin = isWin;
        process.UseSeconds = second;
        AppGame.app.netWork.virtualconn.Send(ProtoAuto.MissionBattleResultKey, process);
    }
    /// <summary>
    /// Handles the server's verdict on a battle. A win advances the mission or the place, updates
    /// the toolbar and sends progress keys; a loss only updates counters and guides.
    /// </summary>
    private void BattleResultOut(string key, IProtoObject data)
    {
        //不管这场战斗输赢，都退出状态
        AppGame.app.data.team.status = 0;

        BattleResultOut output = (BattleResultOut)data;
        Main.instance.toolbar.clearMsg(Toolbar.Channel.recordChannel);
        // A player who sat out the battle only rejoins, and on a boss win (IsPlace false) moves to
        // the next mission; no rewards, guides or counters are touched.
        if (!AppGame.app.data.team.joinFight)
        {
            AppGame.app.data.team.joinFight = true;
            if (output.IsWin)
            {
                if (!output.IsPlace)
                {
                    AppGame.app.data.nextMission();
                    toolbar.renderMission();
                }
            }
            return;
        }
        challegeBossFuncOpen = true;
        toolbar.renderBossBtn();
        // During a first login the boss guide starts on the boss button until BossGuide records it
        // as guided.
        if (AppGame.app.firstLogin && !BossGuide.isGuided)
        {
            Main.instance.toolbar.mainTab.SelectIndex = 2;
            BossGuide.nextStep1(Main.instance.toolbar.bossBtn.gameObject);
        }
        lastBattleWin = output.IsWin;
        if (!output.IsWin)
        {
            // No victory panel follows a loss, so a level-up waiting on it is no longer held back.
            Victory.waitingShow = false;
            chanllegeBossDefeatedNumm++;
            // The equipment guide takes priority; a loss that shows it does not also open the
            // defeat tip, though the loss is still counted.
            if (EquipGuide.needGuiding)
            {
                Main.instance.toolbar.mainTab.SelectIndex = 2;
                EquipGuide.nextStep1(Main.instance.toolbar.mainTab.tabs[3]);
                EquipGuide.needGuiding = false;
            }
            else if (chanllegeBossDefeatedNumm >= 2)
            {
                chanllegeBossDefeatedNumm = 0;
                AppGame.app.ui.show(UIConst.UIflag.DefeatedTip);
            }

            // The fail event and the reset happen only when the local player opened this attempt;
            // a teammate's failed attempt keeps firstPlayerId.
            if (firstPlayerId == AppGame.app.data.player.playerId)
            {
                FB.LogAppEvent("ChallengeFail");
                firstPlayerId = 0;
            }
            return;
        }
        firstPlayerId = 0;
        if (!output.IsPlace)
        {
            // The beaten mission is read before nextMission advances it, so the box rolls and the
            // victory panel refer to the mission just won.
            int lastMission = AppGame.app.data.team.teamMission;
            AppGame.app.data.nextMission();
            toolbar.renderMission();

            toolbar.renderQuestBtn();
            toolbar.renderTeamBtn();
            chanllegeBossDefeatedNumm = 0;
            handleTribeBoxData(lastMission, output);
            createNextMissionText();
            // With the camera away, the victory panel is skipped and only the minimap is
            // refreshed.
            if (!instance.cameraOut)
            {
                showVictory(lastMission, output);
                toolbar.joinNextMissionMiniMap(AppGame.app.data.team.placeMission);
            }
            else
            {
                if (EquipGuide.needGuiding)
                {
                    Main.instance.toolbar.mainTab.SelectIndex = 2;
                    EquipGuide.nextStep1(Main.instance.toolbar.mainTab.tabs[3]);
                    EquipGuide.needGuiding = false;
                }
                toolbar.refreshMiniMap();
            }
            // Orders 1 to 19 of the new mission each map to their own progress key sent to the
            // server.
            int order = TableMission.getOrder(AppGame.app.data.team.teamMission);
            if (order <= 20)
            {
                SetProcessIn setProcessIn = new SetProcessIn();
                switch (order)
                {
                    case 1: setProcessIn.Key = (long)ESetProcessKey.PROCESS_KEY_GO_BOSS1; break;
                    case 2: setProcessIn.Key = (long)ESetProcessKey.PROCESS_KEY_GO_MISSION2; break;
                    case 3: setProcessIn.Key = (long)ESetProcessKey.PROCESS_KEY_GO_MISSION3; break;
                    case 4: setProcessIn.Key = (long)ESetProcessKey.PROCESS_KEY_GO_BOSS4; break;
                    case 5: setProcessIn.Key = (long)ESetProcessKey.PROCESS_KEY_GO_BOSS5; break;
                    case 6: setProcessIn.Key = (long)ESetProcessKey.PROCESS_KEY_GO_BOSS6; break;
                    case 7: setProcessIn.Key = (long)ESetProcessKey.PROCESS_KEY_GO_BOSS7; break;
                    case 8: setProcessIn.Key = (long)ESetProcessKey.PROCESS_KEY_GO_BOSS8; break;
                    case 9: setProcessIn.Key = (long)ESetProcessKey.PROCESS_KEY_GO_MISSION9; break;
                    case 10: setProcessIn.Key = (long)ESetProcessKey.PROCESS_KEY_GO_BOSS10; break;
                    case 11: setProcessIn.Key = (long)ESetProcessKey.PROCESS_KEY_GO_MISSION11; break;
                    case 12: setProcessIn.Key = (long)ESetProcessKey.PROCESS_KEY_GO_MISSION12; break;
                    case 13: setProcessIn.Key = (long)ESetProcessKey.PROCESS_KEY_GO_MISSION13; break;
                    case 14: setProcessIn.Key = (long)ESetProcessKey.PROCESS_KEY_GO_MISSION14; break;
                    case 15: setProcessIn.Key = (long)ESetProcessKey.PROCESS_KEY_GO_RE_MISSION10; break;
                    case 16: setProcessIn.Key = (long)ESetProcessKey.PROCESS_KEY_GO_RE_MISSION11; break;
                    case 17: setProcessIn.Key = (long)ESetProcessKey.PROCESS_KEY_GO_RE_MISSION12; break;
                    case 18: setProcessIn.Key = (long)ESetProcessKey.PROCESS_KEY_GO_RE_MISSION13; break;
                    case 19: setProcessIn.Key = (long)ESetProcessKey.PROCESS_KEY_GO_RE_MISSION14; break;
                }
                AppGame.app.netWork.virtualconn.Send(ProtoAuto.PlayerSetProcessKey, setProcessIn);
            }
        }
        else
        {
            //是否挑战Boss成功
            if (MiniMap.isJustAttackBossSucced)
            {
                toolbar.moveNextMissionCenter();
                MiniMap.isJustAttackBossSucced = false;
            }
            // Same equipment-guide step as after a boss win with the camera out.
            if (EquipGuide.needGuiding)
            {
                Main.instance.toolbar.mainTab.SelectIndex = 2;
                EquipGuide.nextStep1(Main.instance.toolbar.mainTab.tabs[3]);
                EquipGuide.needGuiding = false;
            }
            // Places whose mission order is 0 send the free-boss progress key.
            if (TableMission.getOrder(AppGame.app.data.team.placeMission) == 0)
            {
                SetProcessIn setProcessIn = new SetProcessIn();
                setProcessIn.Key = (long)(ESetProcessKey.PROCESS_KEY_GO_FREEBOSS);
                AppGame.app.netWork.virtualconn.Send(ProtoAuto.PlayerSetProcessKey, setProcessIn);
            }
        }
    }

    private void showVictory(int rollMission, BattleResultOut result)
    {
        Victory.Show(rollMission, result);
    }
    /// <summary>
    /// Adds one roll entry (Roll 0, not taken) per award pid to every box item, filling Nick when
    /// the pid is a teammate; e.g. two items and three pids add three entries to each item.
    /// </summary>
    private void handleTribeBoxData(int lastMissionId, BattleResultOut result)
    {
        // A result without box info leaves tribe data unchanged.
        if (result.BoxInfo == null)
        {
            return;
        }
        bool joinBox = false;
        for (int i = 0; i < result.BoxInfo.Items.Count; i++)
        {
            for (int ii = 0; ii < result.AwardPids.Count; ii++)
            {
                CsNetwork.Mission.RollResult roll = new CsNetwork.Mission.RollResult();
                roll.Pid = result.AwardPids[ii];
                roll.Roll = 0;
                roll.Taked = false;
                for (int iii = 0; iii < AppGame.app.data.team.heros.GetLength(0); iii++)
                {
                    if (result.AwardPids[ii] == AppGame.app.data.team.heros[iii].playerId)
                    {
                        roll.Nick = AppGame.app.data.team.heros[iii].nick;
                        joinBox = true;
                        break;
                    }
                }
                result.BoxInfo.Items[i].Rolls.Add(roll);
            }
        }
        // The box is stored and boxChange dispatched only if at least one award pid matched a
        // teammate.
        if (joinBox)
        {
            AppGame.app.data.tribe.addData(result.BoxInfo);
            AppGame.app.gameEvent.dispatchEvent(EventManage.EventType.boxChange);
        }
    }
    public bool allowChangeTeam
    {
        get { return AppGame.app.data.team.status == 0; }
    }

    /// <summary>
    /// Shows the experience gained, using the first hero's realHurtP.
    /// </summary>
    private void expChange()
    {
        BattleField.ShowExpUp(AppGame.app.data.player.expChangeNum, character.heros[0].realHurtP);
    }
    /// <summary>
    /// Level-up effects run only while the camera is on the battlefield.
    /// </summary>
    private void levelChange()
    {
        if (!instance.cameraOut)
        {
            AppGame.app.sound.playWarSoundEffect("UI/Resurrection", false);
            AppGame.app.data.skill.refreshNewSkill();
            instance.toolbar.renderNewEquip();
            //等待天赋面板建立好，避免“]未将对象引用到对象实例]”的问题
            if (Main.instance.status == Main.GameStatus.waitBattle ||
                Main.instance.status == Main.GameStatus.battle ||
                Main.instance.status == Main.GameStatus.find ||
                Victory.waitingShow)
            {
                // During an encounter or while a victory panel is pending, the level-up panel is
                // flagged for later instead of shown.
                LevelUp.needShow = true;
            }
            else
            {
                LevelUp.Show(0, 0);
            }
        }
    }
    /// <summary>
    /// Boss button handler: setting nextIsBoss makes the next forward FixedUpdate request a boss
    /// battle.
    /// </summary>
    private void onBoss()
    {
        nextIsBoss = true;
        toolbar.renderChallengeBoss();
        toolbar.renderBossBtn();
        // Missions of order 1 and 2 also report a challenge progress key.
        if (TableMission.getOrder(AppGame.app.data.team.currentTeamMission) == 1)
        {
            SetProcessIn setProcessIn = new SetProcessIn();
            setProcessIn.Key = (long)(ESetProcessKey.PROCESS_KEY_GO_CHALLENGE1);
            AppGame.app.netWork.virtualconn.Send(ProtoAuto.PlayerSetProcessKey, setProcessIn);
        }
        else if (TableMission.getOrder(AppGame.app.data.team.currentTeamMission) == 2)
        {
            SetProcessIn setProcessIn = new SetProcessIn();
            setProcessIn.Key = (long)(ESetProcessKey.PROCESS_KEY_GO_CHALLENGE2);
            AppGame.app.netWork.virtualconn.Send(ProtoAuto.PlayerSetProcessKey, setProcessIn);
        }
    }
    private void onSayHi()
    {
        character.SayHi();
        toolbar.hiBtn.SetActive(false);
    }
    /// <summary>
    /// heros[0] takes the local player's equipped items; a changed roleId uses the transfer
    /// refresh, otherwise a plain refresh.
    /// </summary>
    private void refreshRole()
    {
        if (status == GameStatus.forward)
        {
            character.heros[0].items = AppGame.app.data.player.getEquipIdsByIsEquiped();
            if (AppGame.app.data.player.roleId != character.heros[0].roleId)
            {
                character.heros[0].RefreshRoleForTransfer();
            }
            else
            {
                character.heros[0].RefreshRole();
            }
            changeRole = false;
        }
        else
        {
            // Outside forward the refresh waits until Forward runs it.
            changeRole = true;
        }
    }

    private void refreshTeam()
    {
        character.refreshTeam();
        toolbar.renderMission();
        // Repeats the waiting notice when a team change leaves the player out of the current
        // fight.
        if (!AppGame.app.data.team.joinFight)
        {
            toolbar.addMsgWithTime("Wait team battle end...", ChatContent.SubType.none);
        }
    }

    private void FixedUpdate()
    {
        // The mission sign shows once it is 20 units or less ahead of the ground and is hidden and
        // destroyed once within 5.
        if (missionSign != null)
        {
            if (missionSign.transform.position.z - ground.position.z <= 20f)
            {
                if (!isShow)
                {
                    showNextMissionText();
                }
            }
        }
        if (missionSign != null)
        {
            if (missionSign.transform.position.z - ground.position.z <= 5f)
            {
                hideNextMissionText();
            }
        }
        switch (status)
        {
            case GameStatus.meet:
                // Walks until one step would cover the remaining distance to meetPos; e.g. speed 5
                // at deltaTime 0.02 gives a 0.1 step, so the walk ends within 0.1 of meetPos.
                if (!readyMeet)
                {
                    float dis = speed * Time.deltaTime;
                    float per = dis / (meetPos - ground.position).magnitude;
                    if (per < 1)
                    {
                        ground.position += Vector3.forward * Time.deltaTime * (float)speed;
                    }
                    else
                    {
                        if (runAudio != null)
                        {
                            AppGame.app.sound.DestoryAudio(runAudio);
                        }
                        // Arrival stops the run sound and lets the characters play their meet,
                        // then readyMeet holds the state until they finish.
                        character.ReadyForMeet();
                        readyMeet = true;
                    }
                }
                else
                {
                    if (character.readyMeet)
                    {
                        Forward();
                    }
                }
                break;
            case GameStatus.forward:
                // The world wraps: once ground z passes 100, ground, camera and mission sign all
                // move back 100 together, so the view does not jump; the run effect is hidden
                // during the move.
                ground.position += Vector3.forward * Time.deltaTime * (float)speed;
                Vector3 offset = new Vector3(0f, 0f, 100f);
                if (ground.position.z > offset.z)
                {
                    character.SetRunEffectVisible(false);
                    ground.position -= offset;
                    follow.transform.position -= offset;
                    character.SetRunEffectVisible(true);
                    if (missionSign != null)
                    {
                        missionSign.transform.position -= offset;
                    }
                }
                // The check comes after scrolling, so a waiting player keeps running but never
                // requests a battle.
                if (!AppGame.app.data.team.joinFight)
                {
                    return;
                }
                if (waitForBattle)
                {
                    // Clears a request that got no AllReady reply within 20 seconds, so a new one
                    // can be sent.
                    if (limitBattleTime > 0 && Time.time > limitBattleTime)
                    {
                        waitForBattle = false;
                        limitBattleTime = 0;
                    }
                }
                else
                {
                    // A boss request is sent every non-waiting frame while nextIsBoss is set, with
                    // waitForBattle blocking repeats.
                    if (nextIsBoss)
                    {
                        StartBattle(false);
                    }
                    else
                    {
                        waitForCreate -= Time.deltaTime;
                        if (waitForCreate <= 0)
                        {
                            StartBattle(true);
                        }
                        else
                        {
                            int tip = (int)waitForCreate;
                            if (tip != lastCreateTip)
                            {
                                lastCreateTip = tip;
                                toolbar.addMsgWithTime("Searching enemies..." + HtmlText.Format(tip.ToString(), "f8bb65ff"), ChatContent.SubType.recordCountdown);
                            }
                        }
                    }
                }
                break;
            case GameStatus.find:
                // The ground walks to the monsters' battle position. While ground z is at least
                // 0.1 past the target, it keeps moving and wrapping by 100 until it comes back
                // below the target.
                if (!heroNearGroup)
                {
                    Vector3 toGround = new Vector3(monster.battlePos.x, ground.position.y, monster.battlePos.z);
                    float groundOffset = ground.position.z - toGround.z;
                    if (groundOffset >= 0.1f)
                    {
                        ground.position += Vector3.forward * Time.deltaTime * (float)speed;
                        Vector3 moveOffset = new Vector3(0f, 0f, 100f);
                        if (ground.position.z > moveOffset.z)
                        {
                            character.SetRunEffectVisible(false);
                            ground.position -= moveOffset;
                            follow.transform.position -= moveOffset;
                            character.SetRunEffectVisible(true);
                            if (missionSign != null)
                            {
                                missionSign.transform.position -= moveOffset;
                            }
                        }
                    }
                    else
                    {
                        float dis = speed * Time.deltaTime;
                        float per = dis / (toGround - ground.position).magnitude;
                        // Snaps onto the target once one step covers at least 98% of the remaining
                        // distance, then readies the heroes and stops the run sound.
                        if (per >= 0.98f)
                        {
                            heroNearGroup = true;
                            ground.position = toGround;
                            character.ReadyForBattle();
                            if (runAudio != null)
                            {
                                AppGame.app.sound.DestoryAudio(runAudio);
                            }
                            // Non-special bosses start the boss music on arrival; special bosses
                            // get it earlier in WaitBattle.
                            if (monster.isBoss && !monster.isSpecial && !instance.cameraOut)
                            {
                                AppGame.app.sound.playMusic("Music/Fight_BOSS");
                            }
                        }
                        else
                        {
                            ground.position += Vector3.forward * Time.deltaTime * (float)speed;
                        }
                    }
                }

                // Monsters are readied only after the heroes arrive and every monster is standing
                // by, and only once per encounter.
                if (heroNearGroup
                    && !monsterNearGroup
                    && monster.allStandby())
                {
                    monster.ReadyForBattle();
                    monsterNearGroup = true;
                }
                if (monster.readyBattle && character.readyBattle)
                {
                    WaitBattle();
                }
                break;
            case GameStatus.waitBattle:
                waitBattleTime -= Time.deltaTime;
                if (waitBattleTime <= 0)
                {
                    // Special monsters finish their special entry before the fight starts.
                    if (monster.isSpecial)
                    {
                        monster.ReadyForSpecialBattleEnd();
                    }
                    Battle();
                }
                break;
            case GameStatus.battle:
                BattleField.Loop();
                toolbar.renderTeamHealth(character.heros);
                // Defeat is checked first, so if both sides are dead in one frame the battle
                // counts as lost. WaitNext sets status to next before its first yield, so the
                // battle is not ended twice.
                if (BattleField.allDead(true))
                {
                    monster.win();
                    StartCoroutine(WaitNext(false));
                    toolbar.addMsgWithTime("You are defeated.", ChatContent.SubType.none);
                }
                else if (BattleField.allDead(false))
                {
                    character.Win();
                    StartCoroutine(WaitNext(true));
                    toolbar.addMsgWithTime("Victory!", ChatContent.SubType.none);
                }
                break;
            case GameStatus.next:
                // Monsters vanish and heroes revive after 2 seconds; forward resumes after 2 or 3
                // seconds and the team is refreshed.
                if (waitForRelive > 0)
                {
                    waitForRelive -= Time.deltaTime;
                    if (waitForRelive <= 0)
                    {
                        monster.disAppear();
                        character.Relive();
                    }
                }
                if (waitForNext > 0)
                {
                    waitForNext -= Time.deltaTime;
                    if (waitForNext <= 0)
                    {
                        Forward();
                        TablePlayer.refreshSelfTeam();
                    }
                }
                break;
        }
    }

    /// <summary>
    /// First-login walk-in: hides the camera button and HUD, posts a welcome line and starts the
    /// run sound.
    /// </summary>
    private void Meet()
    {
        status = GameStatus.meet;
        toolbar.changeCameraBtn.gameObject.SetActive(false);
        instance.toolbar.ZhucaidanHudVisible = false;
        instance.toolbar.ToolBarHudVisible = false;
        Toolbar.addMsg("welcome to breath of the wild", Toolbar.Channel.worldChannel, ChatContent.Type.system, ChatContent.SubType.none, null);
        runAudio = AppGame.app.sound.playWarSoundEffect("War/Run", true);
    }
    private void Forward()
    {
        status = GameStatus.forward;
        // Restarts the place-battle countdown and sends the characters running again.
        waitForCreate = waitForCreateT;
        character.GoOn();
        toolbar.changeCameraBtn.gameObject.SetActive(true);
        toolbar.resetTeamHealth(character.heros);

        runAudio = AppGame.app.sound.playWarSoundEffect("War/Run", true);
        // Applies a role change deferred while outside forward.
        if (changeRole)
        {
            refreshRole();
        }
        {
            //处理队伍的自然招募
            List<HeroData> emptyHerosData = new List<HeroData>();
            List<int> emptyHerosPos = new List<int>();
            for (int i = 0; i < character.heros.Length; i++)
            {
                // Slots with pid 0 or below count as empty; one is picked at random for an NPC
                // tip, e.g. empty slots 1 and 3 each have a half chance.
                if (character.heros[i].pid <= 0)
                {
                    emptyHerosPos.Add(i);
                    HeroData hd = new HeroData(0, 0, 0, 1, string.Empty, 0);
                    hd.roleId = character.heros[i].roleId;
                    hd.nick = character.heros[i].nick;
                    emptyHerosData.Add(hd);
                }
            }
            if (emptyHerosPos.Count > 0)
            {
                int index = Random.Range(0, emptyHerosPos.Count);
                toolbar.NpcTip(AppGame.app.data.team.placeMission, emptyHerosPos[index], emptyHerosData[index]);
            }
        }
    }
    private void WaitBattle()
    {
        status = GameStatus.waitBattle;
        // Gives a half-second pause between both sides being ready and the fight starting.
        waitBattleTime = 0.5f;
        //在Toolbar出示提示
        toolbar.addMsgWithTime(HtmlText.Format(monster.GetEnemyName(), HtmlText.Enemy) + " emerged", ChatContent.SubType.none);
        if (monster.isBoss && monster.isSpecial && !instance.cameraOut)
        {
            AppGame.app.sound.playMusic("Music/Fight_BOSS");
        }
    }
    /// <summary>
    /// Hands both sides to BattleField, monsters as avatars0 and heroes as avatars1, with the
    /// server seed and the mission's defence value, then starts the fight loop.
    /// </summary>
    private void Battle()
    {
        status = GameStatus.battle;
        List<Avatar> heros = character.GetAvatars();
        List<Avatar> monsters = new List<Avatar>();
        for (int i = 0; i < monster.monsters.Length; i++)
        {
            monsters.Add(monster.monsters[i]);
        }
        BattleField.instance.missionDefend = TableMission.getDefend(monster.mission);
        BattleField.instance.avatars0 = monsters;
        BattleField.instance.avatars1 = heros;
        BattleField.instance.seed = randomSeed;
        BattleField.StartBattle();
        toolbar.startBattle();
    }
    /// <summary>
    /// Ends the battle and schedules revive and forward. A loss is reported at once; a win only
    /// after the wait.
    /// </summary>
    private IEnumerator WaitNext(bool isWin)
    {
        //doInterval 超时的情况下在BattleResultOut做相应处理
        if (!isWin)
        {
            BattleResultIn(false, BattleField.instance.loopTime);
        }
        AppGame.app.sound.stopMusic();
        if (monster.isBoss && isWin)
        {
            AppGame.app.sound.playSoundEffct("War/victory", false);
        }
        status = GameStatus.next;
        toolbar.endBattle();
        BattleField.EndBattle();
        float wait = 2f;
        // Living heroes play their win; any dead hero stretches the wait to 3 seconds.
        for (int i = 0; i < character.heros.Length; i++)
        {
            if (character.heros[i].status == Avatar.Status.dead)
            {
                wait = 3f;
            }
            else
            {
                character.heros[i].Win();
            }
        }
        waitForRelive = 2f;
        waitForNext = wait;

        if (isWin)
        {
            yield return new WaitForSeconds(wait);
            BattleResultIn(true, BattleField.instance.loopTime);
        }

        yield return null;
    }

    /// <summary>
    /// Spawns one sign for the next place 20 units ahead of the ground; haveNextMission blocks a
    /// second sign until the current one is hidden.
    /// </summary>
    private void createNextMissionText()
    {
        if (haveNextMission)
        {
            return;
        }
        haveNextMission = true;
        missionSign = Instantiate(missionSignPrefab) as GameObject;
        missionSign.transform.localScale = new Vector3(0.025f, 0.025f, 0.025f);
        Transform Panel = missionSign.transform.FindChild("Panel");
        Transform Txt = Panel.transform.FindChild("Txt");
        // The three texts all show the area of the current placeMission.
        Txt.FindChild("Text1").GetComponent<Text>().text = TableMission.getArea(AppGame.app.data.team.placeMission) + "";
        Txt.FindChild("Text2").GetComponent<Text>().text = TableMission.getArea(AppGame.app.data.team.placeMission) + "";
        Txt.FindChild("Text3").GetComponent<Text>().text = TableMission.getArea(AppGame.app.data.team.placeMission) + "";

        missionSign.transform.position = new Vector3(missionSign.transform.position.x,
                                                    missionSign.transform.position.y,
                                                    Main.instance.ground.position.z + 20);
    }
    /// <summary>
    /// isShow keeps the show trigger from firing again while the sign stays within 20 units.
    /// </summary>
    private void showNextMissionText()
    {
        if (missionSign)
        {
            isShow = true;
            Transform Panel = missionSign.transform.FindChild("Panel");
            Animator anim = Panel.GetComponent<Animator>();
            anim.SetTrigger("show");
        }
    }
    private void hideNextMissionText()
    {
        if (missionSign != null)
        {
            Transform Panel = missionSign.transform.FindChild("Panel");
            Animator anim = Panel.GetComponent<Animator>();
            anim.SetTrigger("hide");
            // Destruction waits 0.6 seconds so the hide animation can play; the flags are cleared
            // at once so a later win can make a new sign.
            Destroy(missionSign, 0.6f);
        }
        isShow = false;
        haveNextMission = false;
        missionSign = null;
    }

    /// <summary>
    /// Ends whatever encounter is in progress, as reconnect does, then splits fighters into
    /// defenders and the rest and starts the approach.
    /// </summary>
    private void BattleMonster(bool isPlace, List<FighterInit> fighters)
    {
        //强制终止进行战斗
        if (status == GameStatus.battle)
        {
            BattleField.EndBattle();
        }
        if ((status == GameStatus.find //未出现要战斗的怪即断线了
            || status == GameStatus.waitBattle
            || status == GameStatus.battle)
            )
        {
            monster.away();
        }
        if (status == GameStatus.next)
        {
            monster.disAppear();
        }
        // Characters still in a fight or its aftermath are sent running again before the new
        // approach.
        if (status == GameStatus.waitBattle
            || status == GameStatus.battle
            || status == GameStatus.next)
        {
            character.GoOn();
        }
        List<FighterInit> fighter0s = new List<FighterInit>();
        List<FighterInit> fighter1s = new List<FighterInit>();
        for (int i = 0; i < fighters.Count; i++)
        {
            // Defenders become the monsters (fighter0s); every other type joins the heroes
            // (fighter1s).
            if (fighters[i].Ftype == FightType.FIGHT_TYPE_DEFEND)
            {
                fighter0s.Add(fighters[i]);
            }
            else
            {
                fighter1s.Add(fighters[i]);
            }
        }
        if (isPlace)
        {
            Find(fighter0s, fighter1s);
        }
        else
        {
            FindBoss(fighter0s, fighter1s);
        }
    }
    /// <summary>
    /// Starts the approach to a place battle, built from placeMission.
    /// </summary>
    private void Find(List<FighterInit> fighter0s, List<FighterInit> fighter1s)
    {
        status = GameStatus.find;
        heroNearGroup = false;
        monsterNearGroup = false;
        character.readyBattle = false;
        monster.readyBattle = false;

        ShowMonsterTip();
        character.SetBattleData(fighter1s);
        monster.CreateMonster(AppGame.app.data.team.placeMission, false, false, fighter0s);
        //消除竖框
        if (TableMission.getOrder(AppGame.app.data.team.placeMission) == 0)
        {
            SetProcessIn setProcessIn = new SetProcessIn();
            setProcessIn.Key = (long)(ESetProcessKey.PROCESS_KEY_GO_BOSS);
            AppGame.app.netWork.virtualconn.Send(ProtoAuto.PlayerSetProcessKey, setProcessIn);
        }
    }
    /// <summary>
    /// Starts the approach to a boss battle, built from currentTeamMission; Victory.waitingShow
    /// holds back level-up panels until the result arrives.
    /// </summary>
    private void FindBoss(List<FighterInit> fighter0s, List<FighterInit> fighter1s)
    {
        status = GameStatus.find;
        heroNearGroup = false;
        monsterNearGroup = false;
        character.readyBattle = false;
        monster.readyBattle = false;

        Victory.waitingShow = true;
        AppGame.app.ui.hide(UIConst.UIflag.Team);
        nextIsBoss = false;
        bool isJustOpenFirstBoss = false; //是否刚刚打开第一个场景boss进行战斗
        if (TableMission.getOrder(AppGame.app.data.team.currentTeamMission) == 1)
        {
            isJustOpenFirstBoss = true;
        }
        character.SetBattleData(fighter1s);
        monster.CreateMonster(AppGame.app.data.team.currentTeamMission, true, isJustOpenFirstBoss, fighter0s);
        toolbar.renderBoss();
        toolbar.renderBossBtn();
        // For the first boss (order 1), heroes are repositioned and the tip is delayed 0.6 seconds
        // instead of the usual boss entrance.
        if (!isJustOpenFirstBoss)
        {
            toolbar.AppearBoss();
            ShowMonsterTip();
        }
        else
        {
            character.ResetPos(true);
            // Invoke calls the method by its name string, so renaming ShowMonsterTip silently
            // stops this tip.
            Invoke("ShowMonsterTip", 0.6f);
        }
    }


    /// <summary>
    /// Wraps character.ShowMonsterTip so it can be called through Invoke by name.
    /// </summary>
    private void ShowMonsterTip()
    {
        character.ShowMonsterTip();
    }

    /// <summary>
    /// Removes the handlers registered in Awake so no network reply or game event reaches a
    /// destroyed Main, and frees the run sound.
    /// </summary>
    private void OnDestroy()
    {
        VirtualConn.RemoveProcesslist(ProtoAuto.MissionStartBattleKey);
        VirtualConn.RemoveProcesslist(ProtoAuto.MissionBattleResultKey);
        AppGame.app.gameEvent.removeListner(EventManage.EventType.expChange, expChange);
        AppGame.app.gameEvent.removeListner(EventManage.EventType.levelChange, levelChange);
        AppGame.app.gameEvent.removeListner(EventManage.EventType.refreshRole, refreshRole);
        AppGame.app.gameEvent.removeListner(EventManage.EventType.refreshTeam, refreshTeam);
        AppGame.app.gameEvent.removeListner(EventManage.EventType.reconnect, reconnect);
        if (runAudio != null)
        {
            AppGame.app.sound.DestoryAudio(runAudio);
        }
    }
}
