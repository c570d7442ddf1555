// Stands in for the passport service: guest accounts over HTTP (helper/now, guest/create, guest/login).
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace GameServer
{
	public partial class StandInServers
	{
		void ServeHttp(Socket sock)
		{
			using (sock) {
				var head = new StringBuilder();
				var b = new byte[1];
				while (!head.ToString().EndsWith("\r\n\r\n") && ReadFull(sock, b, 1)) head.Append((char)b[0]);
				var lines = head.ToString().Split("\r\n");
				var target = lines[0].Split(' ').Length > 1 ? lines[0].Split(' ')[1] : "";
				var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
				foreach (var l in lines) {
					var c = l.IndexOf(':');
					if (c > 0) headers[l.Substring(0, c).Trim()] = l.Substring(c + 1).Trim();
				}
				var q = target.IndexOf('?');
				var path = q < 0 ? target : target.Substring(0, q);
				var query = q < 0 ? "" : Uri.UnescapeDataString(target.Substring(q + 1));
				string body;
				int status;
				lock (world) status = Passport(path, query, headers, out body);
				var bytes = Encoding.UTF8.GetBytes(body);
				var reply = "HTTP/1.1 " + status + (status == 200 ? " OK" : " Error") + "\r\nContent-Type: application/json\r\nContent-Length: " + bytes.Length + "\r\nConnection: close\r\n\r\n";
				try {
					sock.Send(Encoding.ASCII.GetBytes(reply));
					sock.Send(bytes);
					sock.Shutdown(SocketShutdown.Both);
				} catch (Exception) { }
			}
		}

		int Passport(string path, string query, Dictionary<string, string> headers, out string body)
		{
			var fastway = "127.0.0.1:" + GamePort;
			body = "{}";
			if (path == "/1.0/helper/now") {
				body = "{\"time\":" + Now() + "}";
				return 200;
			}
			if (path == "/1.0/guest/create") {
				var a = world.AccountOf(world.NewUid());
				a.Key = Guid.NewGuid().ToString("N");
				NewSession(a);
				body = "{\"uid\":" + a.Uid + ",\"key\":\"" + a.Key + "\",\"sid\":" + a.Sid + ",\"fastway\":\"" + fastway + "\",\"token\":\"" + a.Token + "\",\"time\":" + Now() + "}";
				return 200;
			}
			if (path == "/1.0/guest/login") {
				Account a = null;
				string t, sign;
				try {
					var uid = JsonDocument.Parse(query).RootElement.GetProperty("uid").GetInt64();
					world.Accounts.TryGetValue(uid, out a);
				} catch (Exception) { }
				headers.TryGetValue("t", out t);
				headers.TryGetValue("s", out sign);
				if (a == null || a.Key == null || sign != Sign(a.Key + t + path + query)) {
					body = "{\"error\":\"signature does not match\"}";
					return 403;
				}
				NewSession(a);
				body = "{\"sid\":" + a.Sid + ",\"fastway\":\"" + fastway + "\",\"token\":\"" + a.Token + "\",\"time\":" + Now() + "}";
				return 200;
			}
			return 404;
		}

		void NewSession(Account a)
		{
			a.Sid = (int)world.NewId();
			a.Token = Guid.NewGuid().ToString("N");
		}

		static string Sign(string s)
		{
			using (var sha = SHA256.Create()) return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(s)));
		}
	}
}
