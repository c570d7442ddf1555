using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using GameServer;
using UnityEngine;

// Each test: a fresh engine, a fresh device folder and fresh stand-in servers on free ports.
public abstract class GameFixture : IDisposable
{
    protected readonly StandInServers servers = StandInServers.Start();
    protected readonly string device = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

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

    protected List<T> Received<T>(string key) where T : class
    {
        lock (servers.Received) return servers.Received.Where(r => r.key == key).Select(r => r.msg as T).ToList();
    }

    public void Dispose()
    {
        EngineHost.Reset();
        servers.Stop();
        Directory.Delete(device, true);
    }
}
