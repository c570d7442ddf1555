// Stands in for the game's server and passport service: starts both on loopback and runs until killed.
using System;
using System.Collections.Generic;
using System.Threading;

namespace GameServer
{
	static class Program
	{
		static void Main(string[] args)
		{
			int gamePort = 10010, passportPort = 8083;
			for (var i = 0; i + 1 < args.Length; i++) {
				if (args[i] == "--game-port") gamePort = int.Parse(args[++i]);
				else if (args[i] == "--passport-port") passportPort = int.Parse(args[++i]);
			}
			var servers = StandInServers.Start(gamePort, passportPort);
			servers.LogReceived = true;
			Console.WriteLine("game server 127.0.0.1:" + servers.GamePort);
			Console.WriteLine("passport " + servers.PassportUrl);
			// "restart" on standard input stops and starts both servers on the same ports, state kept;
			// "progress PID MISSION LEVEL" puts a role there (as SetProgress does for the tests).
			string line;
			while ((line = Console.ReadLine()) != null) {
				var w = line.Trim().Split(' ');
				if (w.Length == 4 && w[0] == "progress") {
					try { servers.SetProgress(long.Parse(w[1]), int.Parse(w[2]), int.Parse(w[3])); }
					catch (KeyNotFoundException) { Console.WriteLine("no role with pid " + w[1]); }
				}
				if (line.Trim() != "restart") continue;
				servers.Stop();
				servers = StandInServers.Start(gamePort, passportPort);
				servers.LogReceived = true;
				Console.WriteLine("restarted");
			}
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
