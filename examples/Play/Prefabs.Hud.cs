// Prefab data of the HUD (Toolbar and its parts).
using UnityEngine;

public static partial class Prefabs
{
    static partial void RegisterHud()
    {
        EngineHost.RegisterArrayCount("Toolbar", "channels", 3);
        EngineHost.RegisterArrayCount("Toolbar", "pageBtns", 3);
        EngineHost.RegisterArrayCount("ToolbarIcon", "heads", 25);
        EngineHost.RegisterArrayCount("ToolbarIcon", "jobs", 23);
        EngineHost.RegisterArrayCount("MainTab", "tabs", 5);
        EngineHost.RegisterArrayCount("MainTab", "lines", 5);
    }
}
