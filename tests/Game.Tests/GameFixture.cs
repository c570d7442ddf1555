using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using GameServer;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Each test: a fresh engine, a fresh device folder and fresh stand-in servers on free ports; the
// scenes are the example host's, and the game starts from AppGame as the host starts it.
public abstract class GameFixture : IDisposable
{
    protected StandInServers servers = StandInServers.Start();
    protected readonly string device = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
    readonly List<Peer> peers = new List<Peer>();

    protected GameFixture()
    {
        Directory.CreateDirectory(device);
        EngineHost.persistentDataPath = device;
        EngineHost.Reset();
        Scenes.passportUrl = servers.PassportUrl;
        Scenes.gameHost = "127.0.0.1";
        Scenes.gamePort = servers.GamePort;
        Scenes.Register();
    }

    protected static GameObject Find(string path)
    {
        GameObject go = EngineHost.Find(path);
        Assert.True(go != null, "no active " + path);
        return go;
    }

    // Runs the loop until the condition holds, at most that many simulated seconds; ten times faster
    // than real time, so that the servers' answers arrive as they would.
    protected static void Until(Func<bool> condition, float seconds = 30)
    {
        for (float t = 0; !condition(); t += EngineHost.frameTime)
        {
            Assert.True(t < seconds, "timed out");
            EngineHost.Advance(EngineHost.frameTime);
            Thread.Sleep(3);
        }
    }

    // The start: AppGame signs in and shows the Login screen.
    protected Login Start()
    {
        SceneManager.LoadScene(Scenes.Start);
        Until(() => UnityEngine.Object.FindObjectOfType<Login>() != null);
        EngineHost.Advance(0.5f);
        return UnityEngine.Object.FindObjectOfType<Login>();
    }

    // Taps a preview model (0, 1, 2 = roleId 4, 1, 5), types the nick and clicks create.
    protected static void Pick(int model, string nick)
    {
        EngineHost.Tap(Find("roles" + model));
        EngineHost.Advance(0.2f);
        EngineHost.Type(Find("input"), nick);
        EngineHost.Click(Find("btnCreate"));
    }

    // Creates a role and waits for the Main scene.
    protected Main CreateRole(int model, string nick)
    {
        Pick(model, nick);
        return InMain();
    }

    protected static Main InMain()
    {
        Until(() => UnityEngine.Object.FindObjectOfType<Main>() != null && AppGame.app.isEnter);
        EngineHost.Advance(0.5f);
        return UnityEngine.Object.FindObjectOfType<Main>();
    }

    // A new player in the Main scene.
    protected Main NewGame(string nick = "Alice", int model = 1)
    {
        Start();
        return CreateRole(model, nick);
    }

    // The same role entered again from the Login screen.
    protected Main Again()
    {
        EngineHost.Reset();
        Start();
        EngineHost.Click(Find("btnStart"));
        return InMain();
    }

    // A new player at that mission and level, entered again.
    protected Main Player(int mission, int level)
    {
        NewGame();
        servers.SetProgress(Me.playerId, mission, level);
        return Again();
    }

    protected static PlayerData Me { get { return AppGame.app.data.player; } }

    protected static string Screen(string path = "UI") { return EngineHost.Screen(Find(path)); }

    protected static string Text(string path) { return Find(path).GetComponent<UnityEngine.UI.Text>().text; }

    protected static GameObject Open(string button, string screen, bool up = false)
    {
        if (up) EngineHost.Up(Find(button)); else EngineHost.Click(Find(button));
        Until(() => EngineHost.Find(screen) != null);
        EngineHost.Advance(0.3f);
        return Find(screen);
    }

    protected static void ClickWait(GameObject button, Func<bool> done)
    {
        EngineHost.Click(button);
        Until(done);
        EngineHost.Advance(0.3f);
    }

    protected Peer Join(string nick, short roleId = 1)
    {
        Peer peer = Peer.Join(servers, nick, roleId);
        peers.Add(peer);
        return peer;
    }

    protected List<T> Received<T>(string key) where T : class
    {
        lock (servers.Received) return servers.Received.Where(r => r.key == key).Select(r => r.msg as T).ToList();
    }

    public void Dispose()
    {
        EngineHost.Reset();
        foreach (Peer peer in peers) peer.Dispose();
        servers.Stop();
        Directory.Delete(device, true);
    }
}
