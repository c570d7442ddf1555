/*
 * These end-to-end tests drive the team, chest, loot-roll and map screens. Alice clicks through UI
 * objects while extra Peer connections act as other players by sending mission messages and
 * waiting for the replies. The helpers at the top create those players at mission and level 5 and
 * can open their teams; the helpers at the bottom join a peer to a team and read a peer's team id.
 * Assertions check screen text, `AppGame.app.data` state and the messages the client sent, as
 * returned by `Received`. The last two tests skip the network and check `TribeData` and
 * `RollNewItem` directly.
 */
using System.Linq;
using CsNetwork;
using RenneVo.Data;
using UnityEngine;
using Xunit;

// Alice plays at mission 5 (where the team button opens) and level 5: Player(5, 5).
public class TeamTests : GameFixture
{
    // A second player whose own team is open to others (approval 1 = apply first).
    Peer OpenTeam(string nick, sbyte joinType = 0, bool levelLimit = false, short min = 1, short max = 5)
    {
        // `Mate` runs first so the peer already has mission 5 and level 5 when it opens its team.
        Peer peer = Mate(nick);
        // The defaults give a team that anyone can join directly, with no level range. Every join
        // setting goes in one request.
        peer.Send(ProtoAuto.MissionTeamSetKey, new Mission.TeamSetIn { Open = true, Name = nick + " Band", JoinType = joinType, LevelLimit = levelLimit, JoinLevelMin = min, JoinLevelMax = max });
        // Waiting for the reply makes the team exist on the server before a caller opens a team
        // list that should show it.
        peer.WaitFor<Mission.TeamSetOut>(ProtoAuto.MissionTeamSetKey);
        return peer;
    }

    Peer Mate(string nick)
    {
        Peer peer = Join(nick);
        // This gives the peer the same mission and level as Alice, so a peer shows as "Lv5" and
        // fits or misses a level range just as she does.
        servers.SetProgress(peer.pid, 5, 5);
        return peer;
    }

    // opens the player's own team to others
    static GameObject OpenMyTeam()
    {
        // `Open` clicks the named button and returns the clone expected to appear. Opening
        // `MyTeam` also opens Alice's team, which the first test asserts.
        Open("teamBtn", "Team(Clone)");
        return Open("creatBtn", "MyTeam(Clone)");
    }

    /// <summary>
    /// This returns -1 while the list is missing, so a wait such as `Rows() == 3` stays false
    /// during a rebuild instead of throwing.
    /// </summary>
    static int Rows() { GameObject c = EngineHost.Find("Team(Clone)/content"); return c == null ? -1 : c.transform.childCount; }

    /// <summary>
    /// Rows without data are skipped. `First` throws when no row has the name, which fails the
    /// test.
    /// </summary>
    static TeamItem Row(string name) { return Find("Team(Clone)/content").GetComponentsInChildren<TeamItem>().First(t => t.data != null && t.data.MissionTeamBase.Name == name); }

    [Fact]
    public void Team_list_refresh_search_and_open_my_team()
    {
        // Bob and Carol open their teams before the list is first loaded, so it shows two rows.
        // Dave opens his later and shows up only after a refresh.
        Player(5, 5);
        OpenTeam("Bob");
        OpenTeam("Carol");
        Open("teamBtn", "Team(Clone)");
        Assert.Equal(2, Rows());
        Assert.Contains("Bob Band", Screen());

        OpenTeam("Dave");
        ClickWait(Find("refreshBtn"), () => Rows() == 3);
        EngineHost.Type(Find("inputTeamName"), "carol");
        // The lowercase query "carol" still finds "Carol Band", so the search ignores case.
        ClickWait(Find("searchBtn"), () => Rows() == 1);
        Assert.Contains("Carol Band", Screen());
        Assert.DoesNotContain("Bob Band", Screen());

        GameObject myTeam = Open("creatBtn", "MyTeam(Clone)");
        Assert.True(AppGame.app.data.team.teamSetIsOpen);
        Assert.True(Received<Mission.TeamSetIn>(ProtoAuto.MissionTeamSetKey).Last().Open);
        Assert.Contains("Alice", EngineHost.Screen(myTeam));
    }

    [Fact]
    public void Joining_an_open_team_one_with_a_level_range_or_the_fast_way_and_the_refusals()
    {
        Player(5, 5);
        // Three more players join Full's team, which the client then reports as full. Carol's team
        // admits levels 1 to 3 only, which leaves out Alice at level 5.
        Peer bob = OpenTeam("Bob"), full = OpenTeam("Full");
        OpenTeam("Carol", 0, true, 1, 3);
        foreach (string nick in new[] { "F1", "F2", "F3" }) JoinTeam(Mate(nick), full);
        Peer gone = OpenTeam("Gone");
        Open("teamBtn", "Team(Clone)");

        // Both refusals are asserted right after the click, with no wait.
        EngineHost.Click(Row("Full Band").jionBtn);
        Assert.Contains("The team is full.", Screen());
        EngineHost.Click(Row("Carol Band").jionNeedBtn);
        Assert.Contains("Insufficient level!", Screen());
        // This dismisses the level message before the next click.
        EngineHost.Click(Find("sureBtn"));
        // Gone closes its team after the list has loaded. The row is now stale, so the join
        // reaches the server, which answers that the team does not exist.
        gone.Send(ProtoAuto.MissionTeamSetKey, new Mission.TeamSetIn { Open = false });
        gone.WaitFor<Mission.TeamSetOut>(ProtoAuto.MissionTeamSetKey);
        ClickWait(Row("Gone Band").jionBtn, () => Screen().Contains("The team not exists!"));

        long bobTeam = TeamOf(bob);
        // A successful join replaces Alice's team id with Bob's and fills `heros` with his team.
        ClickWait(Row("Bob Band").jionBtn, () => AppGame.app.data.team.teamId == bobTeam);
        Assert.Contains(AppGame.app.data.team.heros, h => h.playerId == bob.pid);
        // Dave's team opens after Alice has joined Bob. Every other listed team is then full,
        // level-limited, closed or already hers, so the fast join is expected to reach Dave's
        // team.
        long daveTeam = TeamOf(OpenTeam("Dave"));
        // Inside a team, the team button opens `MyTeam`, so `teamListBtn` returns to the list.
        Open("teamBtn", "MyTeam(Clone)");
        Open("teamListBtn", "Team(Clone)");
        ClickWait(Find("fastJoinBtn"), () => AppGame.app.data.team.teamId == daveTeam);
    }

    [Fact]
    public void Applying_to_a_team_that_needs_approval_and_approving_an_applicant()
    {
        Player(5, 5);
        OpenTeam("Bob", 1);
        Open("teamBtn", "Team(Clone)");
        // Applying only marks the row; Alice does not join. After the refresh, the row still shows
        // as applied with its button hidden, and only one apply message was sent.
        ClickWait(Row("Bob Band").applyBtn, () => Row("Bob Band").appliedTxt.activeSelf);
        ClickWait(Find("refreshBtn"), () => Rows() == 1);
        Assert.True(Row("Bob Band").appliedTxt.activeSelf);
        Assert.False(Row("Bob Band").applyBtn.activeSelf);
        Assert.Single(Received<Mission.TeamApplyIn>(ProtoAuto.MissionTeamApplyKey));

        // Alice now opens her own team, so `teamId` below is hers and Carol applies to it.
        Open("creatBtn", "MyTeam(Clone)");
        Peer carol = Mate("Carol");
        carol.Send(ProtoAuto.MissionTeamApplyKey, new Mission.TeamApplyIn { TeamId = AppGame.app.data.team.teamId });
        Assert.Equal(Mission.TeamApplyResult.TEAM_APPLY_SUCCESS, carol.WaitFor<Mission.TeamApplyOut>(ProtoAuto.MissionTeamApplyKey).Res);
        GameObject list = Open("applyListBtn", "TeamApplyList(Clone)");
        Assert.Contains("Carol Lv5", EngineHost.Screen(list));
        // Approving adds Carol to `heros`, marks the request as processed and sends Carol a join
        // reply flagged as coming from an application.
        ClickWait(Find("checkBtn"), () => AppGame.app.data.team.heros.Any(h => h.playerId == carol.pid));
        Assert.True(Find("ProcessedTxt").activeSelf);
        Assert.True(carol.WaitFor<Mission.MissionTeamJoinOut>(ProtoAuto.MissionMissionTeamJoinKey).IsApply);
    }

    [Fact]
    public void My_team_shows_its_members_the_leader_kicks_one_then_leaves_and_closes_the_own_team()
    {
        Player(5, 5);
        GameObject screen = OpenMyTeam();
        long team = AppGame.app.data.team.teamId;
        Peer bob = Mate("Bob"), carol = Mate("Carol");
        // Both joins go out without waiting for replies. `Until` polls the member screen until
        // both names appear.
        bob.Send(ProtoAuto.MissionMissionTeamJoinKey, new Mission.MissionTeamJoinIn { Id = team });
        carol.Send(ProtoAuto.MissionMissionTeamJoinKey, new Mission.MissionTeamJoinIn { Id = team });
        Until(() => EngineHost.Screen(screen).Contains("Bob Lv5") && EngineHost.Screen(screen).Contains("Carol Lv5"));

        MyTeamItem bobItem = screen.GetComponent<MyTeam>().items.Select(i => i.GetComponent<MyTeamItem>()).First(i => i.data.playerId == bob.pid);
        ClickWait(bobItem.removeBtn, () => !EngineHost.Screen(screen).Contains("Bob Lv5"));
        // The kicked player gets a leave notice of the kick type.
        bob.WaitFor<Mission.NotifyTeamLeaverOut>(ProtoAuto.MissionNotifyTeamLeaverKey, l => l.LeaveType == Mission.tOpType.OP_TYPE_KICK);
        // Slots with `playerId` 0 are not players, so this counts Alice and Carol.
        Assert.Equal(2, AppGame.app.data.team.heros.Count(h => h.playerId > 0));

        // The first quit only takes Alice out of the shared team. Her team id changes, Carol is
        // told that Alice left, and Alice is alone in a new team.
        EngineHost.Click(Find("quitBtn"));
        Until(() => AppGame.app.data.team.teamId != team);
        carol.WaitFor<Mission.NotifyTeamWhoLeaveOut>(ProtoAuto.MissionNotifyTeamWhoLeaveKey, w => w.Pid == AppGame.app.data.player.playerId);
        Assert.Equal(1, AppGame.app.data.team.heros.Count(h => h.playerId > 0));

        OpenMyTeam();
        // Quitting her own team again closes `MyTeam` and sends a set request with `Open` false.
        ClickWait(Find("quitBtn"), () => EngineHost.Find("MyTeam(Clone)") == null);
        Assert.False(AppGame.app.data.team.teamSetIsOpen);
        Assert.False(Received<Mission.TeamSetIn>(ProtoAuto.MissionTeamSetKey).Last().Open);
    }

    [Fact]
    public void Team_settings_save_the_level_range_the_approval_and_a_name_of_four_to_twenty_characters()
    {
        Player(5, 5);
        OpenMyTeam();
        TeamSetting setting = Open("settingBtn", "TeamSetting(Clone)").GetComponent<TeamSetting>();
        // The name field starts from the default team name.
        Assert.Equal("Alice'Team", setting.inputName.text);
        EngineHost.Type(setting.inputName.gameObject, "Abc");
        EngineHost.Click(setting.modifyBtn);
        // "Abc" has three characters, under the minimum of four, so nothing is sent. The single
        // set request is the one sent when `MyTeam` opened.
        Assert.Contains("Must be 4 to 20 characters!", Screen());
        Assert.Single(Received<Mission.TeamSetIn>(ProtoAuto.MissionTeamSetKey));

        EngineHost.Click(setting.levelLimitEnable.gameObject);
        EngineHost.Type(setting.minDropdown.gameObject, "Level 5");
        EngineHost.Type(setting.maxDropdown.gameObject, "Level 15");
        // Clicking `need` switches on approval, which is sent as `JoinType` 1.
        EngineHost.Click(setting.need.gameObject);
        EngineHost.Type(setting.inputName.gameObject, "Alice Squad");
        ClickWait(setting.modifyBtn, () => EngineHost.Find("TeamSetting(Clone)") == null);
        Mission.TeamSetIn sent = Received<Mission.TeamSetIn>(ProtoAuto.MissionTeamSetKey).Last();
        Assert.Equal(("Alice Squad", 5, 15, 1, true), (sent.Name, sent.JoinLevelMin, sent.JoinLevelMax, sent.JoinType, sent.LevelLimit));
        Assert.Contains("Lv5-15", EngineHost.Screen(Find("MyTeam(Clone)")));
        setting = Open("settingBtn", "TeamSetting(Clone)").GetComponent<TeamSetting>();
        // Reopening the settings reads the saved range and name back into the controls.
        Assert.Equal((1, "Level 15", "Alice Squad"), (setting.minDropdown.value, setting.maxDropdown.options[setting.maxDropdown.value].text, setting.inputName.text));
        Peer bob = Mate("Bob");
        bob.Send(ProtoAuto.MissionTeamSearchKey, new Mission.TeamSearchIn { Content = "Squad" });
        // Bob finds the renamed team by searching "Squad". Its `JoinType` of 1 shows the server
        // stored the approval setting.
        Assert.Equal(1, bob.WaitFor<Mission.TeamSearchOut>(ProtoAuto.MissionTeamSearchKey).Teams.Single().MissionTeamBase.JoinType);
    }

    [Fact]
    public void A_member_joining_refreshes_the_team_after_the_battle_it_fights()
    {
        Player(5, 5);
        OpenMyTeam();
        EngineHost.Click(Find("closeBtn"));
        // The test waits for this status before counting the self-team-info requests sent so far.
        Until(() => AppGame.app.data.team.status == 2);
        int asked = Received<Mission.SelfTeamInfoIn>(ProtoAuto.MissionSelfTeamInfoKey).Count;
        Peer bob = Mate("Bob");
        bob.Send(ProtoAuto.MissionMissionTeamJoinKey, new Mission.MissionTeamJoinIn { Id = AppGame.app.data.team.teamId });
        Until(() => Team.soFresh == Team.TeamSoFresh.otherJoin);
        Assert.Equal("Bob joined my team!", Find("teamStatus").GetComponent<UnityEngine.UI.Text>().text);
        // While `soFresh` is `otherJoin`, only the status text changes and no new info request is
        // sent.
        Assert.Equal(asked, Received<Mission.SelfTeamInfoIn>(ProtoAuto.MissionSelfTeamInfoKey).Count);

        // The deferred refresh ends with `soFresh` reset and `newTeamId` cleared. It sends exactly
        // one more info request, which puts Bob in slot 1.
        Until(() => Team.soFresh == Team.TeamSoFresh.none && AppGame.app.data.team.newTeamId == 0);
        Assert.Equal(0, AppGame.app.data.team.status);
        Assert.Equal(asked + 1, Received<Mission.SelfTeamInfoIn>(ProtoAuto.MissionSelfTeamInfoKey).Count);
        Assert.Equal(bob.pid, AppGame.app.data.team.heros[1].playerId);
    }

    [Fact]
    public void A_member_leaving_is_replaced_by_an_npc_of_the_leaders_level()
    {
        Player(5, 5);
        OpenMyTeam();
        Peer bob = Mate("Bob"), carol = Mate("Carol");
        JoinTeam(bob, AppGame.app.data.team.teamId);
        JoinTeam(carol, AppGame.app.data.team.teamId);
        Until(() => AppGame.app.data.team.heros.Count(h => h.playerId > 0) == 3);

        bob.Send(ProtoAuto.MissionTeamLeaveKey, new Mission.TeamLeaveIn());
        Until(() => !AppGame.app.data.team.heros.Any(h => h.playerId == bob.pid));
        // Empty slots are filled with NPCs, which have `playerId` 0.
        HeroData[] npcs = AppGame.app.data.team.heros.Where(h => h.playerId == 0).ToArray();
        // Exactly two different role ids between 11 and 13 appear among the NPCs, and each NPC is
        // at level 5, Alice's level as leader.
        Assert.Equal(2, npcs.Select(h => h.roleId).Distinct().Count(r => r >= 11 && r <= 13));
        Assert.All(npcs, h => Assert.Equal(5, h.level));
        Assert.Contains(AppGame.app.data.team.heros, h => h.playerId == carol.pid);
    }

    [Fact]
    public void Team_chests_are_listed_with_their_countdown_and_one_is_abandoned()
    {
        Player(5, 5);
        long first = servers.GiveBox(AppGame.app.data.player.playerId, 5);
        servers.GiveBox(AppGame.app.data.player.playerId, 5);
        EngineHost.Click(Find("tabs0"));
        // The list is ready once the second chest slot has a chest. The short `Advance` then lets
        // the countdown text update.
        Until(() => EngineHost.Find("Tribe(Clone)/boxs1/box") != null);
        EngineHost.Advance(0.2f);
        // A fresh chest counts down from 20:00, so only the first ten seconds of that count are
        // accepted.
        Assert.Matches("^(20:00|19:5[0-9])$", Find("boxs0/countdownTxt").GetComponent<UnityEngine.UI.Text>().text);
        // Only two chests were given, so the third slot is blank.
        Assert.NotNull(Find("boxs2/blank"));

        EngineHost.Click(Find("boxs0/abandonBtn"));
        EngineHost.Click(Find("sureBtn"));
        Until(() => EngineHost.Find("Tribe(Clone)/boxs0/box") == null);
        // The abandon request names the first chest, and one chest stays in the tribe data.
        Assert.Equal(first, Received<Mission.AbandonBoxIn>(ProtoAuto.MissionAbandonBoxKey).Single().BoxId);
        Assert.Single(AppGame.app.data.tribe.Data.Boxes);
    }

    [Fact]
    public void Loot_roll_dice_give_up_collect_and_the_teammates_rolls()
    {
        Player(5, 5);
        OpenMyTeam();
        Peer bob = Mate("Bob");
        JoinTeam(bob, AppGame.app.data.team.teamId);
        Until(() => AppGame.app.data.team.heros[1].playerId == bob.pid);
        long box = servers.GiveBox(AppGame.app.data.player.playerId, 15);
        EngineHost.Click(Find("tabs0"));
        Until(() => EngineHost.Find("Tribe(Clone)/boxs0/box") != null);
        EngineHost.Advance(0.2f);
        // Clicking the chest slot opens the roll window for that chest. Its items supply the ids
        // used below.
        RollNew roll = Open("boxs0", "Roll(Clone)").GetComponent<RollNew>();
        short[] items = roll.data.Items.Select(i => i.EquipItemInfo.ItemId).ToArray();

        // Bob's roll is pushed while Alice's give-up is on its way: the row records both
        bob.Send(ProtoAuto.MissionRollKey, new Mission.RollIn { BoxId = box, ItemId = items[0] });
        // Each 300 ms pause keeps the order: Bob's roll reaches the server first, then Alice's
        // give-up.
        System.Threading.Thread.Sleep(300);
        EngineHost.Click(roll.rollItems[0].giveupBtn);
        System.Threading.Thread.Sleep(300);
        Until(() => roll.rollItems[0].waitingTxt.gameObject.activeSelf);
        short bobRoll = bob.WaitFor<Mission.RollOut>(ProtoAuto.MissionRollKey).Roll;
        // Each item holds one roll entry per member. Alice's give-up is stored as -1, next to
        // Bob's real roll.
        Assert.Equal(new[] { -1, bobRoll }, roll.data.Items[0].Rolls.Select(r => (int)r.Roll));
        Assert.Contains("Bob:<color=#FF7200FF>" + bobRoll, EngineHost.Screen(roll.rollItems[0].gameObject));

        bob.Send(ProtoAuto.MissionRollKey, new Mission.RollIn { BoxId = box, ItemId = items[1], Type = Mission.RollType.ROLL_TYPE_ABANDON });
        // Bob gives up on the second item, so his entry becomes -1 and any roll by Alice wins.
        Until(() => roll.data.Items[1].Rolls[1].Roll == -1);
        EngineHost.Click(roll.rollItems[1].rollBtn);
        Until(() => EngineHost.Find("RollHandle(Clone)") != null);
        Assert.Equal(roll.data.Items[1].Rolls[0].Roll, Find("RollHandle(Clone)").GetComponent<RollHandle>().roll);
        // The dice window shows the roll stored for Alice, which must be between 2 and 12.
        Assert.InRange(Find("RollHandle(Clone)").GetComponent<RollHandle>().roll, 2, 12);
        // The roll window is rebuilt after the dice, so it is found again here.
        Until(() => EngineHost.Find("Roll(Clone)") != null, 15);
        EngineHost.Advance(0.2f);
        roll = Find("Roll(Clone)").GetComponent<RollNew>();
        int had = AppGame.app.data.player.items.Count;
        // Collecting adds one item to Alice, the second item of the chest, and the row then shows
        // her as the collector.
        ClickWait(roll.rollItems[1].collectBtn, () => AppGame.app.data.player.items.Count == had + 1);
        Assert.Contains("Alice\nCollected", EngineHost.Screen(roll.rollItems[1].gameObject));
        Assert.Equal(items[1], AppGame.app.data.player.items.Last().itemId);
    }

    [Fact]
    public void The_leader_moves_the_team_to_an_unlocked_place_on_the_world_map_and_the_mini_map_follows()
    {
        Player(5, 5);
        GameObject map = Open("map", "Map(Clone)");
        // The place in `passs5` does not meet the team condition, so it cannot be selected.
        EngineHost.Click(Find("passs5/passPrefab(Clone)"));
        EngineHost.Click(Find("selectLockGo"));
        Assert.Contains("Not met the team condition!", Screen());
        // The place in `passs2` is mission 3 and shows that area's name on the map.
        EngineHost.Click(Find("passs2/passPrefab(Clone)"));
        Assert.Contains(TableMission.getArea(3), EngineHost.Screen(map));
        EngineHost.Click(Find("selectGoBtn"));
        Until(() => AppGame.app.data.team.placeMission == 3);
        Assert.Contains("Switch the copy location!", Screen());
        Assert.Equal(TableMission.getArea(3), Find("Toolbar(Clone)/missionTxt").GetComponent<UnityEngine.UI.Text>().text);
        // After three seconds, the mini map moves the player's marker to the new place and shows
        // none on `passs4`.
        EngineHost.Advance(3);
        Assert.True(Find("map/passs2/passPrefab(Clone)/self").activeSelf);
        Assert.Null(EngineHost.Find("map/passs4/passPrefab(Clone)/self"));

        Peer bob = OpenTeam("Bob");
        Open("teamBtn", "Team(Clone)");
        // Joining Bob's team makes him the leader, so Alice may no longer move the team.
        ClickWait(Row("Bob Band").jionBtn, () => AppGame.app.data.team.teamLeaderId == bob.pid);
        Open("map", "Map(Clone)");
        EngineHost.Click(Find("passs2/passPrefab(Clone)"));
        EngineHost.Click(Find("selectGoBtn"));
        Assert.Contains("You're not the captain!", Screen());
        // The refused move sends nothing, so only the first move request was sent.
        Assert.Single(Received<Mission.SetPlaceMissionIn>(ProtoAuto.MissionSetPlaceMissionKey));
    }

    [Fact]
    public void Chests_are_dropped_once_their_twenty_minutes_are_over()
    {
        long now = DateTimeTool.GetTimeStamp(true);
        Mission.TeamBoxInfoOut boxes = new Mission.TeamBoxInfoOut();
        // Each `BoxId` equals the chest's age in seconds, which makes the expected ids easy to
        // read.
        boxes.Boxes.AddRange(new[] { 1200, 1199, 30 }.Select(age => new Mission.BoxInfo { BoxId = age, AwardTime = now - age }));
        TribeData tribe = new TribeData { Data = boxes };
        // Assigning `Data` drops the chest that is exactly 1200 seconds (twenty minutes) old and
        // keeps those aged 1199 and 30.
        Assert.Equal(new long[] { 1199, 30 }, tribe.Data.Boxes.Select(b => b.BoxId));
    }

    [Fact]
    public void The_highest_roll_collects_once_everyone_has_rolled_or_given_up()
    {
        NewGame();
        PlayerData me = AppGame.app.data.player;
        Mission.RollItem item = new Mission.RollItem { EquipItemInfo = new Mission.EquipItemInfo { ItemId = (short)me.items[0].itemId } };
        item.Rolls.Add(new Mission.RollResult { Pid = me.playerId, Nick = me.nick, Roll = 7 });
        item.Rolls.Add(new Mission.RollResult { Pid = me.playerId + 1, Nick = "Bob" });
        Mission.BoxInfo box = new Mission.BoxInfo { BoxId = 1, AwardTime = DateTimeTool.GetTimeStamp(true) };
        box.Items.Add(item);
        RollNewItem row = new GameObject("row").AddComponent<RollNewItem>();
        // Each call changes only Bob's roll on the same item, renders the same row again and
        // reports whether collecting is offered.
        bool Collects(short bob) { item.Rolls[1].Roll = bob; row.render(item, box); return row.collectBtn.activeSelf; }
        // A roll of 0 means Bob has not rolled yet, so Alice must wait.
        Assert.False(Collects(0));
        Assert.True(row.waitingTxt.gameObject.activeSelf);
        // Bob's 8 beats Alice's 7. His 6 or a give-up (-1) lets her collect, and so does a tie at
        // 7.
        Assert.False(Collects(8));
        Assert.True(Collects(6));
        Assert.True(Collects(-1));
        Assert.True(Collects(7));
    }

    /// <summary>
    /// This overload asks the leader's peer for its team id first.
    /// </summary>
    static void JoinTeam(Peer peer, Peer leader) { JoinTeam(peer, TeamOf(leader)); }

    static void JoinTeam(Peer peer, long team)
    {
        peer.Send(ProtoAuto.MissionMissionTeamJoinKey, new Mission.MissionTeamJoinIn { Id = team });
        // Asserting success makes a failed join stop the test during setup.
        Assert.Equal(Mission.TeamJoinResult.TEAM_JOIN_SUCCESS, peer.WaitFor<Mission.MissionTeamJoinOut>(ProtoAuto.MissionMissionTeamJoinKey).Result);
    }

    static long TeamOf(Peer peer)
    {
        // The self-team-info reply carries the id of the peer's current team.
        peer.Send(ProtoAuto.MissionSelfTeamInfoKey, new Mission.SelfTeamInfoIn());
        return peer.WaitFor<Mission.SelfTeamInfoOut>(ProtoAuto.MissionSelfTeamInfoKey).MissionTeam.MissionTeamBase.Id;
    }
}
