using System;
using System.Linq;
using CsNetwork;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class BattleScratch : GameFixture
{
    readonly ITestOutputHelper output;
    public BattleScratch(ITestOutputHelper o) { output = o; }
    [Theory]
    [InlineData(6, 2)]
    [InlineData(7, 3)]
    [InlineData(6, 3)]
    public void Scratch(int m, int l)
    {
        NewGame();
        servers.SetProgress(AppGame.app.data.player.playerId, m, l);
        EngineHost.Reset(); Start(); EngineHost.Click(Find("btnStart")); Main main = InMain();
        IProtoObject start = null;
        var handler = (CsNetwork.VirtualConn.ProcessDelegate)Delegate.CreateDelegate(typeof(CsNetwork.VirtualConn.ProcessDelegate), main, "StartBattleOut");
        CsNetwork.VirtualConn.AddProcesslist(ProtoAuto.MissionStartBattleKey, (k, d) => handler(k, start = start ?? d));
        EngineHost.Click(Find("bossBtn"));
        output.WriteLine(m + "/" + l + " " + Outcome(main));
        foreach (long add in new long[] { 0, 1, 1, 1, 1, 1, 1, 1, 1 }) {
            Until(() => main.status == Main.GameStatus.forward);
            ((Mission.StartBattleOut)start).RandSeed += add;
            handler(ProtoAuto.MissionStartBattleKey, start);
            output.WriteLine(add + " " + Outcome(main));
        }
    }
    string Outcome(Main main)
    {
        Until(() => main.status == Main.GameStatus.battle, 60);
        Until(() => main.status == Main.GameStatus.next, 120);
        return main.monster.isBoss + " " + BattleField.instance.loopFrame + ":" + string.Join(",", main.monster.monsters.Concat<Avatar>(main.character.heros).Select(a => a.health));
    }
}
