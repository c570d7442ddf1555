/*
 * Tests CsNetwork's framing and dispatch against a bare loopback socket acting as the server. The
 * constructor listens on a free port, connects, accepts the socket, waits until the status is
 * Connected and dials virtual connection 10. Frame builds the wire bytes by hand, so tests can
 * compare sent bytes and feed replies split or joined at will. Until pumps conn.Process while it
 * waits, and Dispose removes the handlers the tests register, since the handler list is static and
 * shared between tests.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using CsNetwork;
using Xunit;

public class NetworkTests : IDisposable
{
	/// <summary>
	/// Port 0 lets the system pick a free port, which is read back from LocalEndpoint.
	/// </summary>
	readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
	readonly CsNetwork.CsNetwork net = new CsNetwork.CsNetwork();
	readonly Socket server;
	readonly VirtualConn conn;

	public NetworkTests() {
		listener.Start();
		net.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
		server = listener.AcceptSocket();
		// A five-second receive timeout makes a missing request fail the test instead of blocking
		// it.
		server.ReceiveTimeout = 5000;
		Until(() => net.Status == NetworkStatus.Connected);
		// Dialed after Connected; id 10 matches Frame's default, so frames with any other id are
		// meant for another connection.
		conn = net.Dail(10);
	}

	public void Dispose() {
		VirtualConn.RemoveProcesslist(ProtoAuto.NotifyCoinsChangeKey);
		VirtualConn.RemoveProcesslist(ProtoAuto.PlayerInitPlayerKey);
		net.Close(null);
		server.Close();
		listener.Stop();
	}

	// uint32 LE length of the rest, uint32 LE virtual connection id, key (uvarint length + UTF-8), body.
	static byte[] Frame(string key, IProtoObject msg, int id = 10) {
		var body = new byte[msg.Size()];
		msg.Marshal(body, 0);
		var k = Encoding.UTF8.GetBytes(key);
		// The length counts the 4 id bytes, the 1 key-length byte, the key and the body: a key of
		// 11 bytes and a body of 5 give 21. The single length byte is a valid uvarint only for
		// keys under 128 bytes.
		return BitConverter.GetBytes(4 + 1 + k.Length + body.Length).Concat(BitConverter.GetBytes(id))
			.Concat(new[] { (byte)k.Length }).Concat(k).Concat(body).ToArray();
	}

	void Until(Func<bool> cond) {
		var sw = Stopwatch.StartNew();
		while (!cond()) {
			Assert.True(sw.ElapsedMilliseconds < 5000, "timed out");
			// conn is still null while the constructor waits, so nothing is pumped until Dail has
			// run.
			if (conn != null) conn.Process();
			Thread.Sleep(5);
		}
	}

	static byte[] Coins(long coins, int id = 10) {
		return Frame(ProtoAuto.NotifyCoinsChangeKey, new CsNetwork.Notify.CoinsChangeOut { Coins = coins }, id);
	}

	List<long> Pushes() {
		var got = new List<long>();
		// Every call adds another global handler for coin pushes; Dispose removes them.
		VirtualConn.AddProcesslist(ProtoAuto.NotifyCoinsChangeKey, (key, data) => got.Add(((CsNetwork.Notify.CoinsChangeOut)data).Coins));
		return got;
	}

	[Fact]
	public void ReplyGoesToTheWaitingCallbackBeforeTheGlobalHandler() {
		var got = new List<string>();
		VirtualConn.AddProcesslist(ProtoAuto.PlayerInitPlayerKey, (key, data) => got.Add("global " + ((CsNetwork.Player.InitPlayerOut)data).PlayerId));
		conn.SendAndProcess(ProtoAuto.PlayerInitPlayerKey, new CsNetwork.Player.InitPlayerIn { Nick = "n" }, (key, data) => got.Add("reply " + ((CsNetwork.Player.InitPlayerOut)data).PlayerId));
		var req = Frame(ProtoAuto.PlayerInitPlayerKey, new CsNetwork.Player.InitPlayerIn { Nick = "n" });
		var sent = new byte[req.Length];
		// Receive may return part of the data, so reading loops until the whole request is in.
		for (var n = 0; n < sent.Length; ) n += server.Receive(sent, n, sent.Length - n, SocketFlags.None);
		Assert.Equal(req, sent);
		// Two replies arrive in one send: the first must go to the waiting callback, the second,
		// with no callback left, to the global handler.
		server.Send(Frame(ProtoAuto.PlayerInitPlayerKey, new CsNetwork.Player.InitPlayerOut { PlayerId = 7 }).Concat(Frame(ProtoAuto.PlayerInitPlayerKey, new CsNetwork.Player.InitPlayerOut { PlayerId = 8 })).ToArray());
		Until(() => got.Count == 2);
		Assert.Equal(new[] { "reply 7", "global 8" }, got);
	}

	[Fact]
	public void PushReachesTheGlobalHandler() {
		var got = Pushes();
		server.Send(Coins(123));
		// This frame is for virtual connection 11, not 10.
		server.Send(Coins(5, 11));
		Until(() => got.Count == 1);
		// A further pump after a pause shows the frame for connection 11 is still not delivered.
		Thread.Sleep(50);
		conn.Process();
		Assert.Equal(new long[] { 123 }, got);
	}

	[Fact]
	public void FrameSplitAcrossReadsIsJoined() {
		var got = Pushes();
		var f = Coins(42);
		// Six bytes hold the length and half of the id, so nothing can be decoded yet.
		server.Send(f, 0, 6, SocketFlags.None);
		Thread.Sleep(50);
		conn.Process();
		Assert.Empty(got);
		server.Send(f, 6, f.Length - 6, SocketFlags.None);
		Until(() => got.Count == 1);
		Assert.Equal(42, got[0]);
	}

	[Fact]
	public void SeveralFramesInOneReadAreAllDelivered() {
		var got = Pushes();
		// Three frames in one send are all delivered, in order.
		server.Send(Coins(1).Concat(Coins(2)).Concat(Coins(3)).ToArray());
		Until(() => got.Count == 3);
		Assert.Equal(new long[] { 1, 2, 3 }, got);
	}

	[Fact]
	public void DroppedSocketClosesTheConnection() {
		server.Close();
		// Closing the server's socket must close the virtual connection and set the status to
		// Closed.
		Until(() => conn.Closed);
		Assert.Equal(NetworkStatus.Closed, net.Status);
	}
}
