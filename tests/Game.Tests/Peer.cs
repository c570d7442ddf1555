/*
 * Join creates a guest through the passport's HTTP API, connects to the game port, starts a
 * background reader and then runs login, init player and player info in order, each waiting for
 * its reply. Send writes whole frames with the guest's session id. The reader thread appends
 * decoded messages to received, and WaitFor searches that list and removes what it returns, so the
 * same reply is never matched twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.Json;
using System.Threading;
using CsNetwork;
using GameServer;

// A second player beside the game: a guest who speaks the wire protocol directly on its own socket
// (the game's VirtualConn handlers are static, so a second game can't run in the same process).
public class Peer : IDisposable
{
    /// <summary>
    /// conn is the guest's session id, written into every frame; received is shared by the reader
    /// thread and the waiting callers and is only touched under its lock.
    /// </summary>
    readonly TcpClient tcp = new TcpClient();
    NetworkStream stream;
    uint conn;
    public readonly List<(string key, IProtoObject msg)> received = new List<(string key, IProtoObject msg)>();
    public long pid;

    public static Peer Join(StandInServers servers, string nick, short roleId)
    {
        JsonElement guest = JsonDocument.Parse(new HttpClient().GetStringAsync(servers.PassportUrl + "/1.0/guest/create").Result).RootElement;
        Peer peer = new Peer();
        peer.conn = (uint)guest.GetProperty("sid").GetInt32();
        peer.tcp.Connect("127.0.0.1", servers.GamePort);
        peer.stream = peer.tcp.GetStream();
        // The reader starts before the first send so no reply can be missed.
        new Thread(peer.Read) { IsBackground = true }.Start();
        peer.Send(ProtoAuto.PlayerLoginKey, new Player.LoginIn { UID = guest.GetProperty("uid").GetInt32(), SID = peer.conn, Token = guest.GetProperty("token").GetString() });
        peer.WaitFor<Player.LoginOut>(ProtoAuto.PlayerLoginKey);
        peer.Send(ProtoAuto.PlayerInitPlayerKey, new Player.InitPlayerIn { Nick = nick, RoleId = roleId });
        // The player id comes from the init reply and is what tests compare with ids in pushes.
        peer.pid = peer.WaitFor<Player.InitPlayerOut>(ProtoAuto.PlayerInitPlayerKey).PlayerId;
        peer.Send(ProtoAuto.PlayerInfoKey, new Player.InfoIn { RoleId = roleId });
        peer.WaitFor<Player.InfoOut>(ProtoAuto.PlayerInfoKey);
        return peer;
    }

    public void Send(string key, IProtoObject msg)
    {
        // 8 bytes for the length prefix and the session id, then the key and the body.
        byte[] b = new byte[8 + Gobuf.StringSize(key) + msg.Size()];
        int n = 0;
        // The length excludes its own 4 bytes.
        Gobuf.WriteUint32((uint)(b.Length - 4), b, ref n);
        Gobuf.WriteUint32(conn, b, ref n);
        Gobuf.WriteString(key, b, ref n);
        msg.Marshal(b, n);
        stream.Write(b, 0, b.Length);
    }

    // The first message of that key (and match) that arrives within five seconds; it is taken off the list.
    public T WaitFor<T>(string key, Func<T, bool> match = null) where T : class, IProtoObject
    {
        for (DateTime end = DateTime.Now.AddSeconds(5); DateTime.Now < end; Thread.Sleep(5))
        {
            lock (received)
            {
                int i = received.FindIndex(r => r.key == key && r.msg is T t && (match == null || match(t)));
                // continue runs the loop's Thread.Sleep(5) only after the lock is released, so the
                // reader can add messages between tries.
                if (i < 0) continue;
                T found = (T)received[i].msg;
                received.RemoveAt(i);
                return found;
            }
        }
        // Five seconds without a match fails the caller with the key in the message.
        throw new TimeoutException("no " + key);
    }

    void Read()
    {
        try
        {
            byte[] head = new byte[4];
            while (true)
            {
                ReadFull(head);
                int n = 0;
                // The buffer is sized from the length prefix; the first 4 bytes in it are the
                // session id.
                byte[] b = new byte[Gobuf.ReadUint32(head, ref n)];
                ReadFull(b);
                // Skips the session id to reach the key.
                n = 4;
                string key = Gobuf.ReadString(b, ref n);
                // For a key without a known message type the entry is still stored with a null
                // message, which WaitFor's type test never matches.
                IProtoObject msg = ProtoAuto.NewOut(key);
                msg?.Unmarshal(b, n);
                // Kept in arrival order, so WaitFor returns the earliest match.
                lock (received) received.Add((key, msg));
            }
        }
        catch (Exception)
        {
        }
    }

    void ReadFull(byte[] b)
    {
        // Loops over partial reads; a read of zero bytes means the peer closed and throws.
        for (int n = 0, r; n < b.Length; n += r)
            if ((r = stream.Read(b, n, b.Length - n)) <= 0) throw new SocketException();
    }

    public void Dispose()
    {
        // Closing the client also ends the reader thread through its failed read.
        tcp.Close();
    }
}
