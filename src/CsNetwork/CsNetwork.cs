/*
 * Runs one TCP link on a background thread and splits it into virtual connections by id. Every
 * exit from the thread goes through Shut, which marks the link and each dialed connection closed.
 * Outgoing frames are built whole and written under a lock. Incoming frames are cut from a growing
 * buffer, decoded by key and queued on the matching VirtualConn.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;

namespace CsNetwork
{
	// One TCP connection to the game server, carrying virtual connections. Frame: uint32 LE length of the rest,
	// uint32 LE virtual connection id, the key as a gobuf string, the message's Marshal bytes.
	public class CsNetwork
	{
		TcpClient client;
		NetworkStream stream;
		volatile NetworkStatus status;
		readonly object writeLock = new object();
		readonly Dictionary<int, VirtualConn> conns = new Dictionary<int, VirtualConn>();

		public NetworkStatus Status { get { return status; } }

		public void Connect(string host, int port) {
			status = NetworkStatus.Connecting;
			new Thread(() => {
				try {
					client = new TcpClient();
					client.NoDelay = true;
					client.Connect(host, port);
					stream = client.GetStream();
					status = NetworkStatus.Connected;
					ReadLoop();
				} catch (Exception) {
				}
				Shut();
			}) { IsBackground = true }.Start();
		}

		public VirtualConn Dail(int remoteId) {
			lock (conns) {
				var c = new VirtualConn(this, remoteId);
				conns[remoteId] = c;
				// A connection dialed after the link has closed starts out closed, and dialing an
				// id that already exists replaces the earlier entry.
				c.closed = status == NetworkStatus.Closed;
				return c;
			}
		}

		public void Close(object reason) {
			Shut();
		}

		void Shut() {
			status = NetworkStatus.Closed;
			if (client != null) client.Close();
			lock (conns) foreach (var c in conns.Values) c.closed = true;
		}

		internal void Write(int id, string key, IProtoObject msg) {
			// size counts everything after the length word: 4 bytes of id, the key, then the
			// message; the array adds 4 bytes for the length word itself.
			var size = 4 + Gobuf.StringSize(key) + msg.Size();
			var b = new byte[4 + size];
			var n = 0;
			Gobuf.WriteUint32((uint)size, b, ref n);
			Gobuf.WriteUint32((uint)id, b, ref n);
			Gobuf.WriteString(key, b, ref n);
			msg.Marshal(b, n);
			try {
				lock (writeLock) stream.Write(b, 0, b.Length);
			} catch (Exception) {
				Shut();
			}
		}

		void ReadLoop() {
			var buf = new byte[4096];
			var len = 0;
			for (;;) {
				if (len == buf.Length) Array.Resize(ref buf, buf.Length * 2);
				var r = stream.Read(buf, len, buf.Length - len);
				if (r <= 0) return;
				len += r;
				var n = 0;
				while (len - n >= 4) {
					var m = n;
					var size = (int)Gobuf.ReadUint32(buf, ref m);
					// A frame that is not yet fully read stops the scan; its bytes are shifted to
					// the front of the buffer below and completed by later reads, and the buffer
					// doubles in size whenever it fills up.
					if (len - m < size) break;
					var frame = new byte[size];
					Buffer.BlockCopy(buf, m, frame, 0, size);
					Receive(frame);
					n = m + size;
				}
				Buffer.BlockCopy(buf, n, buf, 0, len - n);
				len -= n;
			}
		}

		void Receive(byte[] frame) {
			var n = 0;
			var id = (int)Gobuf.ReadUint32(frame, ref n);
			var key = Gobuf.ReadString(frame, ref n);
			var msg = ProtoAuto.NewOut(key);
			if (msg != null) msg.Unmarshal(frame, n);
			VirtualConn c;
			lock (conns) conns.TryGetValue(id, out c);
			if (c != null) c.Enqueue(key, msg);
		}
	}
}
