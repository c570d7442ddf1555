// The scenes, which Unity would load from scene assets: one short builder per scene name that
// creates only the root objects the code needs, with the inspector values its jobs need.
using UnityEngine;

public static class Scenes
{
    public const string Start = "CsNetworkDemo";
    public static string passportUrl = "http://127.0.0.1:8083";
    public static string gameHost = "127.0.0.1";
    public static int gamePort = 10010;

    public static void Register()
    {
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
    }
}
