// Stands in for the game's server (TCP frames of proto messages) and passport service (HTTP), loopback only.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GameServer
{
	// imported inside the namespace, so CsNetwork.Skill and CsNetwork.Role win over the game's global Skill and Role
	using CsNetwork;

	class Session
	{
		public Conn Conn;
		public uint Id;
		public Account Account;
		public Hero Hero;
	}

	class Conn
	{
		public Socket Socket;
		public Dictionary<uint, Session> Sessions = new Dictionary<uint, Session>();
	}

	public partial class StandInServers
	{
		// the state of a game port outlives Stop, so Stop + Start on the same ports is a server restart
		static readonly Dictionary<int, World> kept = new Dictionary<int, World>();

		public bool LogReceived;
		public List<(string key, IProtoObject msg)> Received = new List<(string key, IProtoObject msg)>();
		public int GamePort { get; private set; }
		public int PassportPort { get; private set; }
		public string PassportUrl { get { return "http://127.0.0.1:" + PassportPort; } }
		// seconds added to the server's clock, so a test can be away for minutes at once
		public long ClockOffset;

		World world;
		TcpListener game, passport;
		readonly List<Conn> conns = new List<Conn>();
		readonly Dictionary<string, (Func<IProtoObject> make, Action<Session, IProtoObject> run)> handlers =
			new Dictionary<string, (Func<IProtoObject>, Action<Session, IProtoObject>)>();

		public static StandInServers Start(int gamePort = 0, int passportPort = 0)
		{
			var s = new StandInServers();
			s.game = Listen(gamePort);
			s.passport = Listen(passportPort);
			s.GamePort = ((IPEndPoint)s.game.LocalEndpoint).Port;
			s.PassportPort = ((IPEndPoint)s.passport.LocalEndpoint).Port;
			lock (kept) {
				if (!kept.TryGetValue(s.GamePort, out s.world)) kept[s.GamePort] = s.world = new World();
			}
			s.Register();
			Run(() => s.Accept(s.game, sock => s.Serve(sock)));
			Run(() => s.Accept(s.passport, sock => s.ServeHttp(sock)));
			return s;
		}

		public void Stop()
		{
			game.Stop();
			passport.Stop();
			Conn[] all;
			lock (conns) all = conns.ToArray();
			foreach (var c in all) Drop(c);
		}

		static TcpListener Listen(int port)
		{
			var l = new TcpListener(IPAddress.Loopback, port);
			l.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
			l.Start();
			return l;
		}

		static void Run(ThreadStart f) { new Thread(f) { IsBackground = true }.Start(); }

		void Accept(TcpListener l, Action<Socket> serve)
		{
			while (true) {
				Socket sock;
				try { sock = l.AcceptSocket(); } catch (Exception) { return; }
				Run(() => serve(sock));
			}
		}

		long Now() { return DateTimeOffset.UtcNow.ToUnixTimeSeconds() + ClockOffset; }

		static bool ReadFull(Socket s, byte[] b, int count)
		{
			for (var n = 0; n < count; ) {
				int r;
				try { r = s.Receive(b, n, count - n, SocketFlags.None); } catch (Exception) { return false; }
				if (r <= 0) return false;
				n += r;
			}
			return true;
		}

		void Serve(Socket sock)
		{
			var conn = new Conn { Socket = sock };
			lock (conns) conns.Add(conn);
			var head = new byte[4];
			while (ReadFull(sock, head, 4)) {
				var n = 0;
				var body = new byte[Gobuf.ReadUint32(head, ref n)];
				if (!ReadFull(sock, body, body.Length)) break;
				n = 0;
				var id = Gobuf.ReadUint32(body, ref n);
				var key = Gobuf.ReadString(body, ref n);
				Handle(conn, id, key, body, n);
			}
			Drop(conn);
		}

		void Handle(Conn conn, uint id, string key, byte[] body, int n)
		{
			(Func<IProtoObject> make, Action<Session, IProtoObject> run) h;
			if (!handlers.TryGetValue(key, out h)) {
				Console.WriteLine("stand-in server: no handler for " + key);
				return;
			}
			var msg = h.make();
			msg.Unmarshal(body, n);
			lock (Received) Received.Add((key, msg));
			if (LogReceived) Console.WriteLine("received " + key + " on " + id);
			lock (world) {
				Session s;
				if (!conn.Sessions.TryGetValue(id, out s)) conn.Sessions[id] = s = new Session { Conn = conn, Id = id };
				try { h.run(s, msg); } catch (Exception e) { Console.WriteLine("stand-in server: " + key + ": " + e); }
			}
		}

		void Drop(Conn conn)
		{
			lock (conns) if (!conns.Remove(conn)) return;
			try { conn.Socket.Shutdown(SocketShutdown.Both); } catch (Exception) { }
			conn.Socket.Close();
			lock (world) {
				foreach (var s in conn.Sessions.Values) Leave(s);
			}
		}

		void Send(Session s, string key, IProtoObject msg)
		{
			var b = new byte[8 + Gobuf.StringSize(key) + msg.Size()];
			var n = 0;
			Gobuf.WriteUint32((uint)(b.Length - 4), b, ref n);
			Gobuf.WriteUint32(s.Id, b, ref n);
			Gobuf.WriteString(key, b, ref n);
			msg.Marshal(b, n);
			lock (s.Conn) {
				try { s.Conn.Socket.Send(b); } catch (Exception) { }
			}
		}

		void Push(Hero h, string key, IProtoObject msg)
		{
			if (h.Session != null) Send(h.Session, key, msg);
		}

		void PushTeam(Team t, string key, IProtoObject msg, Hero except = null)
		{
			foreach (var h in t.Members.ToList()) if (h != except) Push(h, key, msg);
		}

		void On<T>(string key, Action<Session, T> run) where T : IProtoObject, new()
		{
			handlers[key] = (() => new T(), (s, m) => run(s, (T)m));
		}

		// the same wire layout under another outer class (Player.RoleBaseInfo and Mission.RoleBaseInfo, ...)
		static T Copy<T>(IProtoObject from) where T : IProtoObject, new()
		{
			var b = new byte[from.Size()];
			from.Marshal(b, 0);
			var to = new T();
			to.Unmarshal(b, 0);
			return to;
		}

		void Register()
		{
			On<Player.LoginIn>("Player.Login", Login);
			On<Player.InitPlayerIn>("Player.InitPlayer", InitPlayer);
			On<Player.InfoIn>("Player.Info", Info);
			On<Player.SetProcessIn>("Player.SetProcess", SetProcess);
			On<Player.QuestionAnswerIn>("Player.QuestionAnswer", QuestionAnswer);
			On<Player.TransferRoleIn>("Player.TransferRole", TransferRole);
			On<Role.OtherPlayerInfoIn>("Role.OtherPlayerInfo", OtherPlayerInfo);
			On<Item.InfoIn>("Item.Info", ItemInfo);
			On<Item.SellIn>("Item.Sell", Sell);
			On<Item.WearIn>("Item.Wear", Wear);
			On<Skill.InfoIn>("Skill.Info", SkillInfo);
			On<Skill.UseIn>("Skill.Use", SkillUse);
			On<Chat.ChatIn>("Chat.Chat", WorldChat);
			On<Chat.ChatHistoryIn>("Chat.ChatHistory", WorldChatHistory);
			On<Mission.ChatIn>("Mission.Chat", TeamChat);
			On<Mission.ChatHistoryIn>("Mission.ChatHistory", TeamChatHistory);
			On<Mission.StartBattleIn>("Mission.StartBattle", StartBattle);
			On<Mission.BattleResultIn>("Mission.BattleResult", BattleResult);
			On<Mission.TeamBoxInfoIn>("Mission.TeamBoxInfo", TeamBoxInfo);
			On<Mission.AbandonBoxIn>("Mission.AbandonBox", AbandonBox);
			On<Mission.RollIn>("Mission.Roll", Roll);
			On<Mission.TakeBoxItemIn>("Mission.TakeBoxItem", TakeBoxItem);
			On<Mission.SelfTeamInfoIn>("Mission.SelfTeamInfo", SelfTeamInfo);
			On<Mission.MissionTeamInfoIn>("Mission.MissionTeamInfo", MissionTeamInfo);
			On<Mission.TeamSearchIn>("Mission.TeamSearch", TeamSearch);
			On<Mission.TeamSetIn>("Mission.TeamSet", TeamSet);
			On<Mission.MissionTeamJoinIn>("Mission.MissionTeamJoin", MissionTeamJoin);
			On<Mission.TeamFastJoinIn>("Mission.TeamFastJoin", TeamFastJoin);
			On<Mission.TeamApplyIn>("Mission.TeamApply", TeamApply);
			On<Mission.TeamApplyListIn>("Mission.TeamApplyList", TeamApplyList);
			On<Mission.TeamApplyApprovalIn>("Mission.TeamApplyApproval", TeamApplyApproval);
			On<Mission.TeamLeaveIn>("Mission.TeamLeave", TeamLeave);
			On<Mission.TeamPlayerKickIn>("Mission.TeamPlayerKick", TeamPlayerKick);
			On<Mission.SetPlaceMissionIn>("Mission.SetPlaceMission", SetPlaceMission);
		}
	}
}
