// The scenes, which Unity would load from scene assets: one short builder per scene name that
// creates only the root objects the code needs, with the inspector values its jobs need.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the server addresses that Program's options overwrite and registers one builder per scene
/// name. The builders read these fields only when a scene is built, so the options just need
/// setting before the first LoadScene.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The scene Program loads when no --scene option is given.
    /// </summary>
    public const string Start = "Start";
    public static string passportUrl = "http://127.0.0.1:8083";
    public static string gameHost = "127.0.0.1";
    public static int gamePort = 10010;

    public static void Register()
    {
        // Prefab data is registered together with the scenes, so it is in place before any scene
        // builds.
        Prefabs.Register();
        EngineHost.RegisterScene("CsNetworkDemo", () =>
        {
            CsNetworkDemo demo = new GameObject("CsNetworkDemo").AddComponent<CsNetworkDemo>();
            demo.host = gameHost;
            demo.port = gamePort;
        });
        EngineHost.RegisterScene("PassportDemo", () =>
        {
            new GameObject("PassportDemo").AddComponent<PassportDemo>().api_domain = passportUrl;
        });
        EngineHost.RegisterScene(Start, () =>
        {
            // AppGame.Start looks up this UIManage with FindObjectOfType, so the Start scene must
            // create both objects.
            new GameObject("UI").AddComponent<UIManage>();
            new GameObject("AppGame").AddComponent<AppGame>().passportUrl = passportUrl;
        });
        EngineHost.RegisterScene("Login", () =>
        {
            // The root is built inactive and only activated after its fields are set, so Login's
            // Awake runs with roleIds already filled in.
            GameObject root = new GameObject("Login");
            root.SetActive(false);
            // Three role ids, matching the three entries of Login's roles, flags and heads arrays
            // registered in Prefabs.
            root.AddComponent<Login>().roleIds = new int[] { 4, 1, 5 };
            root.SetActive(true);
        });
        EngineHost.RegisterScene("Loading", () => new GameObject("Loading").AddComponent<Loading>());
        EngineHost.RegisterScene("Main", () =>
        {
            GameObject root = new GameObject("Main");
            root.SetActive(false);
            Main main = root.AddComponent<Main>();
            main.speed = 4;
            main.waitForCreateT = 3;
            main.meetPos = new Vector3(0, 0, 20);
            main.createMonsterDis = 12;
            // The follow part gets a reference back to its Main before the root is activated.
            main.follow.main = main;
            root.SetActive(true);
            GameObject field = new GameObject("BattleField");
            field.SetActive(false);
            // The battle field gets one stunt content for each StuntType other than Common.
            field.AddComponent<BattleField>().stunt.contents = new List<BattleStuntContent>
            {
                Stunt(StuntContent.StuntType.Wound), Stunt(StuntContent.StuntType.Bane), Stunt(StuntContent.StuntType.Sigil)
            };
            field.SetActive(true);
        });
    }

    /// <summary>
    /// Builds a stunt content of the given type with a demand value of 3 and an empty buff list.
    /// </summary>
    static BattleStuntContent Stunt(StuntContent.StuntType type)
    {
        BattleStuntContent content = new BattleStuntContent();
        content.type = type;
        content.demandValue = 3;
        content.buffs = new List<BuffContent>();
        return content;
    }
}
