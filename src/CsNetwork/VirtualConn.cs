using System.Collections.Generic;

namespace CsNetwork
{
	public class VirtualConn
	{
		public delegate void ProcessDelegate(string key, IProtoObject data);

		static readonly Dictionary<string, ProcessDelegate> processlist = new Dictionary<string, ProcessDelegate>();

		readonly CsNetwork net;
		readonly int id;
		readonly Queue<KeyValuePair<string, IProtoObject>> incoming = new Queue<KeyValuePair<string, IProtoObject>>();
		readonly Dictionary<string, Queue<ProcessDelegate>> waiting = new Dictionary<string, Queue<ProcessDelegate>>();
		internal volatile bool closed;

		internal VirtualConn(CsNetwork net, int id) {
			this.net = net;
			this.id = id;
		}

		public bool Closed { get { return closed; } }

		public static void AddProcesslist(string key, ProcessDelegate handler) {
			processlist[key] = handler;
		}

		public static void RemoveProcesslist(string key) {
			processlist.Remove(key);
		}

		public void Send(string key, IProtoObject msg) {
			net.Write(id, key, msg);
		}

		// The reply goes to onReply; replies of one key answer the calls in the order they were made.
		public void SendAndProcess(string key, IProtoObject msg, ProcessDelegate onReply) {
			Queue<ProcessDelegate> q;
			if (!waiting.TryGetValue(key, out q)) waiting[key] = q = new Queue<ProcessDelegate>();
			q.Enqueue(onReply);
			Send(key, msg);
		}

		internal void Enqueue(string key, IProtoObject msg) {
			lock (incoming) incoming.Enqueue(new KeyValuePair<string, IProtoObject>(key, msg));
		}

		// Called every frame on the main thread: a frame goes to the oldest waiting callback of its key, else to the key's global handler.
		public void Process() {
			for (;;) {
				KeyValuePair<string, IProtoObject> f;
				lock (incoming) {
					if (incoming.Count == 0) return;
					f = incoming.Dequeue();
				}
				Queue<ProcessDelegate> q;
				ProcessDelegate h;
				if (waiting.TryGetValue(f.Key, out q) && q.Count > 0) h = q.Dequeue();
				else if (!processlist.TryGetValue(f.Key, out h)) continue;
				h(f.Key, f.Value);
			}
		}
	}
}
