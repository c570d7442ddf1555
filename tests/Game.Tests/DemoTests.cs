/*
 * Loads the two network demo scenes and runs the engine loop until the expected log lines or
 * server requests appear, checking what each demo sends and how it handles a rejected login.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class DemoTests : GameFixture
{
    [Fact]
    public void CsNetworkDemo_creates_the_player_the_first_time_then_asks_for_its_info()
    {
        SceneManager.LoadScene("CsNetworkDemo");
        Assert.True(EngineHost.RunUntil(() => EngineHost.log.Any(l => l.StartsWith("OnInitOut")), 10));
        Assert.Contains(EngineHost.log, l => l.Contains("INIT_STATUS_SUCCEED"));
        Assert.Equal("abc乱码来了", Received<CsNetwork.Player.InitPlayerIn>("Player.InitPlayer").Single().Nick);

        // The second load talks to the same servers, and the test expects InitPlayer to stay at
        // one request, with only an Info request added.
        EngineHost.Reset();
        SceneManager.LoadScene("CsNetworkDemo");
        Assert.True(EngineHost.RunUntil(() => Received<CsNetwork.Player.InfoIn>("Player.Info").Any(), 10));
        Assert.Single(Received<CsNetwork.Player.InitPlayerIn>("Player.InitPlayer"));
    }

    [Fact]
    public void PassportDemo_gets_the_time_creates_a_guest_and_logs_in_with_its_key_only()
    {
        SceneManager.LoadScene("PassportDemo");
        Assert.True(EngineHost.RunUntil(() => EngineHost.log.Any(l => l.StartsWith("time is ")), 10));
        EngineHost.PressGui("GuestCreate");
        Assert.True(EngineHost.RunUntil(() => EngineHost.log.Any(l => l.StartsWith("OnGuestCreate")), 10));
        EngineHost.PressGui("GuestLogin");
        Assert.True(EngineHost.RunUntil(() => EngineHost.log.Any(l => l.StartsWith("OnGuestLogin")), 10));

        PassportDemo demo = EngineHost.Find("PassportDemo").GetComponent<PassportDemo>();
        // A guest key the passport server does not know must give a 403 in the log and no further
        // OnGuestLogin line.
        typeof(PassportDemo).GetField("guestKey", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(demo, "wrong");
        int logins = EngineHost.log.Count(l => l.StartsWith("OnGuestLogin"));
        EngineHost.PressGui("GuestLogin");
        Assert.True(EngineHost.RunUntil(() => EngineHost.log.Any(l => l.Contains("guest/login") && l.Contains("403")), 10));
        Assert.Equal(logins, EngineHost.log.Count(l => l.StartsWith("OnGuestLogin")));
    }
}
