// Prefab data that the assets would hold: the counts of the arrays the code indexes.
using UnityEngine;

public static partial class Prefabs
{
    public static void Register()
    {
        EngineHost.RegisterArrayCount("Login", "roles", 3);
        EngineHost.RegisterArrayCount("Login", "flags", 3);
        EngineHost.RegisterArrayCount("Login", "heads", 3);
        EngineHost.RegisterArrayCount("BattleField", "avatars0", 0);
        EngineHost.RegisterArrayCount("BattleField", "avatars1", 0);
        RegisterBattle();
        RegisterHud();
        RegisterItems();
        RegisterTeam();
    }

    static partial void RegisterBattle();
    static partial void RegisterHud();
    static partial void RegisterItems();
    static partial void RegisterTeam();
}
