/*
 * Drives the in-game HUD end to end: the status bar, the world, team and record chat channels, the
 * bottom tabs, the camera and greeting buttons, the player card, the survey, the settings, the
 * offline reward, the level-up splash and which screens may stay open together. Each test starts
 * with NewGame, finds UI objects by name with Find, Text and Screen, and polls with Until for
 * anything that arrives through server pushes. Again re-enters the game, so state kept by the
 * server or the cache file can be checked afterwards. Peers from Join act as a second player
 * speaking the protocol directly, and Received lists requests that reached the servers from any
 * client.
 */
using System.IO;
using System.Linq;
using CsNetwork;
using RenneVo.Data;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HudTests : GameFixture
{
    /// <summary>
    /// Read on every use, so it always points at the toolbar held by the current Main instance,
    /// including after Again.
    /// </summary>
    static Toolbar Hud { get { return Main.instance.toolbar; } }
    /// <summary>
    /// Counts non-overlapping occurrences as split pieces minus one: "x ready? y ready?" split on
    /// "ready?" gives 3 pieces, so 2; text without the part gives 0.
    /// </summary>
    static int Count(string text, string part) { return text.Split(part).Length - 1; }

    /// <summary>
    /// Opens the channel through its button, types into the shared input bar and sends, then
    /// advances half a second so the send and any echo are processed before the caller checks.
    /// </summary>
    static void Say(string chatBtn, string msg)
    {
        EngineHost.Click(Find(chatBtn));
        EngineHost.Type(Find("inputBar/input"), msg);
        EngineHost.Click(Find("inputBar/sendBtn"));
        EngineHost.Advance(0.5f);
    }

    [Fact]
    public void The_status_shows_level_nick_exp_power_gold_and_place_and_follows_the_pushes()
    {
        NewGame();
        // A fresh character shows level 1, the nick Alice, 0 of 9 exp, the power held in the
        // player data and no gold.
        Assert.Equal(("Lv1", "Alice", "0/9", Me.power + "", "0"), (Text("level"), Text("nick"), Text("expTxt"), Text("powerTxt"), Text("goldTxt")));
        Assert.Equal(TableMission.getArea(AppGame.app.data.team.placeMission), Text("missionTxt"));
        // Battles run on their own; the test waits for rewards to raise both coins and level, then
        // checks that the texts followed the pushed values and the exp table.
        Until(() => Me.coins > 0 && Me.level > 1, 120);
        Assert.Equal(("Lv" + Me.level, Me.exp + "/" + TableRoleLevel.getNeedExp(Me.level), Me.coins + ""), (Text("level"), Text("expTxt"), Text("goldTxt")));
    }

    [Fact]
    public void World_chat_shows_the_history_and_reaches_every_player_but_an_empty_message_is_not_sent()
    {
        // Bob speaks before the game has logged in, so his line can only reach the screen through
        // the history sent on entry.
        Peer bob = Join("Bob");
        bob.Send(ProtoAuto.ChatChatKey, new Chat.ChatIn { Msg = "anyone here?" });
        bob.WaitFor<Chat.ChatOut>(ProtoAuto.ChatChatKey);
        NewGame();
        // The nick sits inside a colour tag that closes before the message text, which is why the
        // match includes "</color>".
        Until(() => Screen("chatContent").Contains("Bob: </color>anyone here?"));
        // The empty message is tried first; the two-entry list checked below shows it never
        // reached the server.
        Say("worldChatBtn", "");
        Say("worldChatBtn", "hi Bob");
        // Bob receives the push carrying the game's player id, which proves the message went
        // through the server.
        Assert.Equal(Me.playerId, bob.WaitFor<Chat.ChatOut>(ProtoAuto.ChatChatKey, m => m.Msg == "hi Bob").Pid);
        Assert.Equal(new[] { "anyone here?", "hi Bob" }, Received<Chat.ChatIn>(ProtoAuto.ChatChatKey).Select(m => m.Msg));
        Until(() => Screen("chatContent").Contains("Alice: </color>hi Bob"));
    }

    [Fact]
    public void Team_chat_is_shown_at_once_reaches_the_teammates_and_comes_back_as_history()
    {
        NewGame();
        Peer bob = InBobsTeam();
        EngineHost.Click(Find("channels1"));
        Say("teamChatBtn", "ready?");
        // Checked without waiting: the own message is on screen at once, before any reply comes
        // back.
        Assert.Equal(1, Count(Screen("teamContent"), "ready?"));
        bob.WaitFor<Mission.ChatOut>(ProtoAuto.MissionChatKey, m => m.Msg == "ready?");
        bob.Send(ProtoAuto.MissionChatKey, new Mission.ChatIn { Msg = "go!" });
        Until(() => Screen("teamContent").Contains("Bob: </color>go!"));
        // Still exactly one copy after Bob's reply, so the server's echo of the own message does
        // not add a second line.
        Assert.Equal(1, Count(Screen("teamContent"), "ready?"));
        // After re-entering, the team tab must be opened again; both lines return from the history
        // alone.
        Again();
        EngineHost.Click(Find("channels1"));
        Until(() => Screen("teamContent").Contains("ready?") && Screen("teamContent").Contains("go!"));
    }

    [Fact]
    public void The_record_channel_logs_the_countdown_in_place_the_victory_and_the_exp_gained()
    {
        NewGame();
        EngineHost.Click(Find("channels2"));
        Until(() => Screen("recordContent").Contains("Searching enemies"));
        // The countdown text is captured here and compared after 1.2 seconds: it must have changed
        // while "Searching enemies" still appears only once, so the same line was rewritten.
        string first = Screen("recordContent");
        EngineHost.Advance(1.2f);
        Assert.NotEqual(first, Screen("recordContent"));
        Assert.Equal(1, Count(Screen("recordContent"), "Searching enemies"));
        Until(() => Screen("recordContent").Contains("Victory!") && Screen("recordContent").Contains("Gained "), 120);
    }

    [Fact]
    public void A_countdown_line_is_updated_in_place_until_the_channel_is_cleared()
    {
        NewGame();
        EngineHost.Click(Find("channels2"));
        // Clearing first fixes a baseline child count for the record list.
        Hud.clearMsg(Toolbar.Channel.recordChannel);
        int lines = Find("recordContent").transform.childCount;
        Hud.addMsgWithTime("wait 3", ChatContent.SubType.recordCountdown);
        Hud.addMsgWithTime("wait 2", ChatContent.SubType.recordCountdown);
        // Two countdown messages add one row only: the second rewrote the first.
        Assert.Equal(lines + 1, Find("recordContent").transform.childCount);
        Assert.Contains("wait 2", Screen("recordContent"));
        Hud.clearMsg(Toolbar.Channel.recordChannel);
        Hud.addMsgWithTime("wait 9", ChatContent.SubType.recordCountdown);
        // Rising to the baseline plus two shows that, after a clear, the next countdown gets its
        // own row rather than rewriting the one from before the clear.
        Assert.Equal(lines + 2, Find("recordContent").transform.childCount);
    }

    [Fact]
    public void A_chat_list_of_58_lines_drops_its_oldest_20()
    {
        NewGame();
        for (int i = 0; i < 60; i++) Toolbar.addMsg("line " + i, Toolbar.Channel.worldChannel);
        EngineHost.Advance(0.1f);
        string chat = Screen("chatContent");
        Assert.DoesNotContain("line 18\"", chat);
        Assert.Contains("line 19\"", chat);
        Assert.Equal(41, Count(chat, "line "));
    }

    [Fact]
    public void The_bottom_tabs_open_tribe_pack_main_and_role_and_the_locked_tab_only_tips()
    {
        NewGame();
        (string tab, string page)[] pages = { ("tabs0", "Tribe(Clone)"), ("tabs1", "Pack(Clone)"), ("tabs3", "Role(Clone)") };
        foreach (var (tab, page) in pages)
        {
            EngineHost.Click(Find(tab));
            Until(() => EngineHost.Find(page) != null);
            Assert.NotNull(EngineHost.Find("TopBar(Clone)"));
            Assert.Null(EngineHost.Find("toolBarBase"));
        }
        // The main tab closes the page and its top bar and brings the toolbar base back.
        EngineHost.Click(Find("tabs2"));
        EngineHost.Advance(0.5f);
        Assert.Null(EngineHost.Find("Role(Clone)"));
        Assert.Null(EngineHost.Find("TopBar(Clone)"));
        Assert.NotNull(EngineHost.Find("toolBarBase"));
        // The locked tab only shows a tip; the selection stays on the main tab (index 2) and the
        // toolbar base stays.
        EngineHost.Click(Find("tabs4"));
        EngineHost.Advance(0.5f);
        Assert.Contains("Unlock at level 60!", Screen("Tip(Clone)"));
        Assert.Equal(2, Hud.mainTab.SelectIndex);
        Assert.NotNull(EngineHost.Find("toolBarBase"));
    }

    [Fact]
    public void The_camera_button_cycles_the_heroes_and_say_hi_greets_the_team()
    {
        NewGame();
        Until(() => EngineHost.Find("changeCameraBtn") != null, 60);
        // Each click moves the label one step: the four heroes in turn, then "all".
        foreach (string label in new[] { "1st", "2st", "3st", "4st", "all" })
        {
            EngineHost.Click(Find("changeCameraBtn"));
            Assert.Equal(label, Text("cameraRoleTxt"));
        }
        // While "all" is selected the first slot has no camera marker; one more click wraps back
        // to the first hero and the marker returns.
        Assert.Null(EngineHost.Find("icons0/cameraIcon"));
        EngineHost.Click(Find("changeCameraBtn"));
        Assert.NotNull(EngineHost.Find("icons0/cameraIcon"));
        InBobsTeam();
        EngineHost.Click(Find("channels1"));
        // The greeting button only appears once the team channel is selected and the player is in
        // a team.
        Until(() => EngineHost.Find("hiBtn/hiBtn2") != null);
        EngineHost.Click(Find("hiBtn/hiBtn2"));
        EngineHost.Advance(2.5f);
        // After 2.5 seconds the greeting button is gone, the greeting is on the team channel and
        // the team's fourth hero has answered.
        Assert.Null(EngineHost.Find("hiBtn"));
        string team = Screen("teamContent");
        Assert.Contains("hi everyone", team);
        Assert.Contains(AppGame.app.data.team.heros[3].nick + ": </color>come on baby", team);
    }

    [Fact]
    public void The_player_card_shows_self_an_npc_and_another_player_from_the_server()
    {
        NewGame();
        Peer bob = InBobsTeam();
        // Bob's icon comes with a later push, so the card test waits for it before searching the
        // icons.
        Until(() => Hud.icons.Any(i => i.pid == bob.pid));
        // The first icon with a player id of zero or less is used as the non-player hero.
        int npc = System.Array.FindIndex(Hud.icons, i => i.pid <= 0);
        foreach (var (pid, nick) in new[] { (Me.playerId, "Alice"), (0, Hud.icons[npc].nick.text), (bob.pid, "Bob") })
        {
            // Real players are looked up by their id, the non-player hero by the index found
            // above.
            EngineHost.Click(Find("icons" + (pid > 0 ? System.Array.FindIndex(Hud.icons, i => i.pid == pid) : npc) + "/heroIcon"));
            Until(() => EngineHost.Find("PlayerInfo(Clone)") != null);
            Assert.Contains(">" + nick + "</color>", Text("PlayerInfo(Clone)/nameTxt"));
            // Only Bob's job is checked; it must come from the job of role 1.
            if (pid == bob.pid) Assert.Equal(TableJob.getName(TableRole.getJob(1)), Text("PlayerInfo(Clone)/jobTxt"));
            EngineHost.Click(Find("PlayerInfo(Clone)/cover"));
            EngineHost.Advance(0.1f);
        }
        // Exactly one player-info request was sent, and it was for Bob, so the own card and the
        // non-player card were filled without asking the server.
        Assert.Equal(bob.pid, Received<CsNetwork.Role.OtherPlayerInfoIn>(ProtoAuto.RoleOtherPlayerInfoKey).Single().Pid);
    }

    [Fact]
    public void The_survey_sends_five_answers_and_its_button_goes_away()
    {
        NewGame();
        // Mission 15 at level 5 is set on the server; Again lets the game load it, after which the
        // survey button is shown.
        servers.SetProgress(Me.playerId, 15, 5);
        Again();
        EngineHost.Click(Find("questionBtn"));
        EngineHost.Advance(0.1f);
        for (int i = 0; i < 5; i++)
        {
            Assert.Equal((i + 1) + "/5", Text("answerProgressTxt"));
            // Answers cycle through 0, 1, 2, 3, 0 by i % 4, which is the array expected in the
            // request below.
            EngineHost.Click(Find("answers" + (i % 4)));
            EngineHost.Click(Find("nextBtn"));
        }
        Assert.NotNull(EngineHost.Find("complete"));
        Until(() => Received<Player.QuestionAnswerIn>(ProtoAuto.PlayerQuestionAnswerKey).Any());
        Player.QuestionAnswerIn sent = Received<Player.QuestionAnswerIn>(ProtoAuto.PlayerQuestionAnswerKey).Single();
        Assert.Equal(new sbyte[] { 0, 1, 2, 3, 0 }, new[] { sent.Answer1, sent.Answer2, sent.Answer3, sent.Answer4, sent.Answer5 });
        Assert.Null(EngineHost.Find("questionBtn"));
        Again();
        // The button stays gone after re-entering, so the answered state is kept beyond the
        // session.
        Assert.Null(EngineHost.Find("questionBtn"));
    }

    [Fact]
    public void Settings_are_kept_in_the_cache_file_applied_and_read_back_and_logout_returns_to_login()
    {
        NewGame();
        EngineHost.Click(Find("setBtn"));
        EngineHost.Advance(0.1f);
        // A press and release on each control switches it off; music and sounds are toggled
        // separately.
        EngineHost.Down(Find("Set(Clone)/music"));
        EngineHost.Up(Find("Set(Clone)/music"));
        EngineHost.Down(Find("Set(Clone)/sounds"));
        EngineHost.Up(Find("Set(Clone)/sounds"));
        EngineHost.Advance(1);
        Assert.Equal(0, Find("Set(Clone)/music").GetComponent<Slider>().value);
        Assert.False(AppGame.app.GetComponent<AudioSource>().isPlaying);
        // The setting is stored as JSON in the cache file in the device folder, which is what
        // Again reads back.
        Assert.Contains("\"musicEnabled\":false", File.ReadAllText(Path.Combine(device, "_cache_data.txt")));
        Again();
        Assert.False(AppGame.app.cacheData.musicEnabled || AppGame.app.cacheData.soundEffctEnabled);
        EngineHost.Click(Find("setBtn"));
        EngineHost.Advance(0.1f);
        Assert.Equal(0, Find("Set(Clone)/sounds").GetComponent<Slider>().value);
        // Logging out leaves the main scene: the login button reappears, the toolbar is destroyed
        // and isEnter is false.
        EngineHost.Click(Find("Set(Clone)/loginOutBtn"));
        Until(() => EngineHost.Find("Login/btnStart") != null);
        Assert.Null(EngineHost.Find("Toolbar(Clone)"));
        Assert.False(AppGame.app.isEnter);
    }

    [Fact]
    public void Coming_back_after_three_minutes_shows_what_the_team_won_meanwhile()
    {
        NewGame();
        // Reset ends the running game so the server sees the player leave.
        EngineHost.Reset();
        System.Threading.Thread.Sleep(300); // the server sees the player leave, then three minutes and more pass
        // The server clock is moved forward by 200 so the absence counts as longer than three
        // minutes.
        servers.ClockOffset = 200;
        Start();
        EngineHost.Click(Find("btnStart"));
        InMain();
        // The offline panel shows zero items, 10 battles and the exp held in the player's offline
        // data.
        Assert.Equal("x" + 0, Text("Offline(Clone)/itemNumTxt"));
        Assert.Equal(("10", "+" + Me.offline.exp), (Text("battleNumTxt"), Text("Offline(Clone)/expTxt")));
        EngineHost.Click(Find("Offline(Clone)/collectBtn"));
        EngineHost.Advance(0.1f);
        Assert.Null(EngineHost.Find("Offline(Clone)"));
        // Collecting closes the panel and clears the offline data.
        Assert.Null(Me.offline);
    }

    [Fact]
    public void Crossing_a_level_shows_the_level_up_splash_with_the_attribute_rows()
    {
        NewGame();
        Until(() => EngineHost.Find("LevelUp(Clone)") != null, 120);
        Assert.Equal("Lv" + Me.level, Text("Toolbar(Clone)/level"));
        string rows = "";
        // While the attribute list exists the lambda stores its screen text and returns false, so
        // polling goes on for up to 10 and keeps the last capture; once the list is gone it
        // returns true. If the list never appears, rows stays empty and the check below fails.
        Until(() => EngineHost.Find("attrContent") is GameObject c ? (rows = EngineHost.Screen(c)) == null : true, 10);
        Assert.True(rows.Contains("Health") && rows.Contains("Attack"), rows);
    }

    [Fact]
    public void Screens_close_the_others_unless_they_coexist_or_stand_alone()
    {
        NewGame();
        UIManage ui = AppGame.app.ui;
        ui.show(UIConst.UIflag.Pack);
        ui.show(UIConst.UIflag.ItemInfo);
        ui.show(UIConst.UIflag.Tip);
        EngineHost.Advance(0.1f);
        // Pack, ItemInfo and Tip all stay open together, and the toolbar stays with them.
        Assert.True(ui.uiGo(UIConst.UIflag.Pack) && ui.uiGo(UIConst.UIflag.ItemInfo) && ui.uiGo(UIConst.UIflag.Toolbar));
        ui.show(UIConst.UIflag.Set);
        EngineHost.Advance(0.1f);
        // Opening Set closes Pack but leaves the toolbar and ItemInfo open.
        Assert.False(ui.uiGo(UIConst.UIflag.Pack));
        Assert.True(ui.uiGo(UIConst.UIflag.Toolbar) && ui.uiGo(UIConst.UIflag.ItemInfo) && ui.uiGo(UIConst.UIflag.Set));
    }

    // the player (mission 5, entered again) joins Bob's open team
    Peer InBobsTeam()
    {
        // Mission 5 at level 5 for both players, so the team's level range 1 to 5 admits the
        // game's player.
        servers.SetProgress(Me.playerId, 5, 5);
        Peer bob = Join("Bob");
        servers.SetProgress(bob.pid, 5, 5);
        bob.Send(ProtoAuto.MissionTeamSetKey, new Mission.TeamSetIn { Open = true, Name = "Bob Band", JoinLevelMin = 1, JoinLevelMax = 5 });
        bob.WaitFor<Mission.TeamSetOut>(ProtoAuto.MissionTeamSetKey);
        bob.Send(ProtoAuto.MissionSelfTeamInfoKey, new Mission.SelfTeamInfoIn());
        long team = bob.WaitFor<Mission.SelfTeamInfoOut>(ProtoAuto.MissionSelfTeamInfoKey).MissionTeam.MissionTeamBase.Id;
        // Re-entering lets the game pick up its new progress before it asks to join.
        Again();
        // The join request goes straight through the game's own virtual connection instead of the
        // UI, and the game waits until Bob shows up among its team's heroes.
        AppGame.app.netWork.virtualconn.Send(ProtoAuto.MissionMissionTeamJoinKey, new Mission.MissionTeamJoinIn { Id = team });
        Until(() => AppGame.app.data.team.heros.Any(h => h.playerId == bob.pid));
        return bob;
    }
}
