// Prefab data of the team screens, chests, loot rolls and the maps.
using System.Linq;
using RenneVo.Data;
using UnityEngine;

public static partial class Prefabs
{
    static partial void RegisterTeam()
    {
        int missions = TableMission.getMissionIds().Count;
        EngineHost.RegisterArrayCount("RollHandle", "rollAs", 6);
        EngineHost.RegisterArrayCount("RollHandle", "rollBs", 6);
        EngineHost.RegisterArrayCount("RollHandle", "nums", 2);
        EngineHost.RegisterArrayCount("Map", "passs", missions);
        EngineHost.RegisterArrayCount("MiniMap", "passs", missions);
        EngineHost.RegisterArrayCount("MiniMap", "paths", 0);
        // the roll rows hide the winner's name through its own frame
        EngineHost.RegisterPrefab("UI/Roll/Roll", g =>
        {
            foreach (RollNewItem row in g.GetComponent<RollNew>().rollItems) Nest(row.collectNameTxt.transform, row.transform, "collected");
        });
    }

    // the toolbar's mini map: one anchor per mission, and the paths it looks up are those anchors
    static void FillMiniMap(GameObject map)
    {
        MiniMap mini = map.AddComponent<MiniMap>();
        mini.paths = mini.passs.Select(p => p.GetComponent<MapPathData>()).ToList();
        foreach (MapPathData path in mini.paths) path.instance = null;
    }
}
