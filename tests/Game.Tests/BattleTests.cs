using System;
using System.Linq;
using System.Reflection;
using CsNetwork;
using RenneVo.Data;
using UnityEngine;
using Xunit;

public class BattleTests : GameFixture
{
    // the splash and Victory flags are static, as in Unity: a new run starts without them
    public BattleTests()
    {
        Victory.waitingShow = LevelUp.needShow = false;
        // isShowing is private, so it is cleared through reflection.
        typeof(LevelUp).GetField("isShowing", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
    }

    int Results() { return Received<Mission.BattleResultIn>(ProtoAuto.MissionBattleResultKey).Count; }

    // a battle fought to its end: one side is all dead, the other not
    static bool Fight(Main main)
    {
        // Up to 60 simulated seconds for the battle to begin, then 120 for it to reach next.
        Until(() => main.status == Main.GameStatus.battle, 60);
        Until(() => main.status == Main.GameStatus.next, 120);
        bool won = main.monster.monsters.All(m => m.health <= 0);
        // Exactly one side must be all dead: a battle where both or neither are wiped out fails
        // here.
        Assert.NotEqual(won, main.character.heros.All(h => h.health <= 0));
        return won;
    }

    [Fact]
    public void A_new_role_meets_its_team_then_fights_place_battles_for_exp_and_coins()
    {
        Main main = NewGame();
        Assert.Equal(Main.GameStatus.meet, main.status);
        Until(() => main.status == Main.GameStatus.forward, 60);
        EngineHost.Click(Find("channels2"));
        Until(() => EngineHost.Screen(Find("recordContent")).Contains("Searching enemies..."));
        Until(() => main.status == Main.GameStatus.find);
        Assert.True(Received<Mission.StartBattleIn>(ProtoAuto.MissionStartBattleKey).Single().IsPlace);
        Assert.Equal(TableEnemyGroupForm.getIds(1, 1).Count, main.monster.monsters.Length);
        Assert.True(Fight(main));
        Until(() => Results() == 1 && Me.coins > 0 && Me.exp > 0);
        // Exp and coins must equal the place rewards for mission 1 exactly, so the first result
        // was counted once.
        Assert.Equal((TableMission.getPlaceExp(1), TableMission.getPlaceGold(1)), (Me.exp, Me.coins));
        Assert.Equal(Me.coins.ToString(), Text("Toolbar(Clone)/goldTxt"));
        // A second start request shows the next place battle begins by itself, while teamMission
        // stays at 1.
        Until(() => Received<Mission.StartBattleIn>(ProtoAuto.MissionStartBattleKey).Count == 2);
        Assert.Equal(1, AppGame.app.data.team.teamMission);
    }

    [Fact]
    public void A_later_login_runs_forward_at_once()
    {
        NewGame();
        Main main = Again();
        Assert.Equal(Main.GameStatus.forward, main.status);
        Assert.True(Fight(main));
    }

    [Fact]
    public void A_boss_win_moves_the_team_on_shows_victory_and_adds_a_chest()
    {
        Main main = NewGame();
        Until(() => Results() == 1 && EngineHost.Find("bossBtn") != null, 90);
        EngineHost.Click(Find("bossBtn"));
        Until(() => main.monster.isBoss && main.status == Main.GameStatus.find, 60);
        Assert.True(Fight(main));
        Until(() => EngineHost.Find("Victory(Clone)") != null);
        EngineHost.Advance(0.5f);
        Assert.Equal(2, AppGame.app.data.team.teamMission);
        Assert.Equal("Forest2", Text("Victory(Clone)/missionTxt"));
        Assert.Equal("+" + TableMission.getBossExp(2), Text("Victory(Clone)/expTxt"));
        Assert.Single(AppGame.app.data.tribe.Data.Boxes);
        EngineHost.Click(Find("Victory(Clone)/closeBtn"));
        EngineHost.Advance(0.1f);
        Assert.False(Victory.waitingShow);
    }

    [Fact]
    public void Boss_losses_keep_the_mission_and_the_second_shows_the_defeated_tip()
    {
        Main main = Player(9, 1);
        for (int i = 1; i <= 2; i++)
        {
            Assert.Null(EngineHost.Find("DefeatedTip(Clone)"));
            EngineHost.Click(Find("bossBtn"));
            Assert.False(Fight(main));
            Until(() => Results() == i);
            Assert.False(Received<Mission.StartBattleIn>(ProtoAuto.MissionStartBattleKey).Last().IsPlace);
        }
        Until(() => EngineHost.Find("DefeatedTip(Clone)") != null);
        Assert.Equal(9, AppGame.app.data.team.teamMission);
        // no Victory holds a level's splash back after a loss
        servers.GiveExp(Me.playerId, TableRoleLevel.getNeedExp(1));
        Until(() => EngineHost.Find("LevelUp(Clone)") != null);
    }

    [Fact]
    public void Exp_crossing_a_level_raises_it_and_the_splash_shows_its_rows()
    {
        Main main = NewGame();
        Until(() => main.status == Main.GameStatus.forward, 60);
        servers.GiveExp(Me.playerId, TableRoleLevel.getNeedExp(1) - 1);
        Until(() => Me.level == 2, 60);
        Until(() => EngineHost.Find("LevelUp(Clone)/attrContent") != null && Find("LevelUp(Clone)/attrContent").transform.childCount >= 3);
        string splash = EngineHost.Screen(Find("LevelUp(Clone)"));
        Assert.Contains("Health", splash);
        // The attack row shows the job table's attack at level 2 minus that at level 1.
        Assert.Contains("+" + (TableJobAddData.getAttack(Me.job, 2) - TableJobAddData.getAttack(Me.job, 1)), splash);
        Assert.Equal("Lv2", Text("Toolbar(Clone)/level"));
        Until(() => EngineHost.Find("LevelUp(Clone)") == null);
    }

    [Fact]
    public void An_exp_push_across_several_levels_counts_all_the_exp_gained()
    {
        NewGame();
        servers.GiveExp(Me.playerId, 3);
        Until(() => Me.exp == 3);
        // The first push of 3 plus need(1) - 3 fills level 1 exactly, need(2) fills level 2, and 5
        // is left. With need(1) = 10 and need(2) = 20, gain is 32 and 3 + 32 = 10 + 20 + 5, so the
        // role reaches level 3 with exp 5, and expChangeNum must hold the whole 32.
        long gain = TableRoleLevel.getNeedExp(1) - 3 + TableRoleLevel.getNeedExp(2) + 5;
        servers.GiveExp(Me.playerId, gain);
        Until(() => Me.level == 3);
        Assert.Equal((5L, gain), (Me.exp, Me.expChangeNum));
    }

    [Fact]
    public void The_same_fighters_and_seed_give_the_same_battle()
    {
        // a boss too strong to beat, whose skill picks a random target: a long battle that the seed steers
        Main main = Player(6, 2);
        IProtoObject start = null;
        var handler = (VirtualConn.ProcessDelegate)Delegate.CreateDelegate(typeof(VirtualConn.ProcessDelegate), main, "StartBattleOut");
        // Every start-battle message still reaches main's StartBattleOut, but start keeps only the
        // first one.
        VirtualConn.AddProcesslist(ProtoAuto.MissionStartBattleKey, (k, d) => handler(k, start = start ?? d));
        EngineHost.Click(Find("bossBtn"));
        string first = Outcome(main);
        Until(() => main.status == Main.GameStatus.forward);
        // Replays the first battle's start message, so the second battle starts from the same
        // fighters and seed.
        handler(ProtoAuto.MissionStartBattleKey, start);
        Assert.Equal(first, Outcome(main));
    }

    static string Outcome(Main main)
    {
        Assert.False(Fight(main));
        // Frame count at the end plus each monster's then each hero's health, such as 840:900,0,0;
        // two battles match only if all of these are equal.
        return BattleField.instance.loopFrame + ":" + string.Join(",", main.monster.monsters.Concat<Avatar>(main.character.heros).Select(a => a.health));
    }
}
