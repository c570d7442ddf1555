// Stands in for the game server's storage: accounts, roles, teams, chests and chat, kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace GameServer
{
	using CsNetwork;
	using RenneVo.Data;

	class Account
	{
		public long Uid;
		public string Key, Token;
		public int Sid;
		public List<Hero> Roles = new List<Hero>();
	}

	class Hero
	{
		public long Pid, Exp, Coins, Process, LeftAt;
		public Account Account;
		public int RoleId, Job, Level = 1, Mission = 1, LeftLevel, LeftMission, LeftItems;
		public string Nick;
		public bool QuestionAnswered;
		public sbyte[] Answers;
		public List<Item.PlayerItem> Items = new List<Item.PlayerItem>();
		public short[] Skills = new short[8];
		public Team Team;
		public Session Session;
		public bool Ready, ReadyBoss;
	}

	class Team
	{
		public long Id, LeaderPid;
		public string Name;
		public int MissionId, PlaceMissionId;
		public bool IsOpen, LevelLimit;
		public sbyte JoinType;
		public short JoinLevelMin = 1, JoinLevelMax = 1;
		public List<Hero> Members = new List<Hero>();
		public List<(Mission.TeamApplyPlayer apply, Hero hero)> Applies = new List<(Mission.TeamApplyPlayer, Hero)>();
		public List<Mission.ChatOut> Chat = new List<Mission.ChatOut>();
		public Battle Battle;
	}

	class Battle
	{
		public bool IsPlace;
		public int Mission;
		public List<Hero> Fighters, Reported = new List<Hero>();
		public Box Box;
		public bool Won;
	}

	class Box
	{
		public Mission.BoxInfo Info;
		public List<Hero> Owners;
		public List<Hero> Abandoned = new List<Hero>();
	}

	class World
	{
		public Dictionary<long, Account> Accounts = new Dictionary<long, Account>();
		public Dictionary<long, Hero> Heroes = new Dictionary<long, Hero>();
		public List<Team> Teams = new List<Team>();
		public List<Box> Boxes = new List<Box>();
		public List<Chat.ChatOut> Chat = new List<Chat.ChatOut>();
		public HashSet<int> Passed = new HashSet<int>();
		public Random Rand = new Random();
		long nextId = 1000, nextUid = 1;

		public long NewId() { return nextId++; }
		public long NewUid() { return nextUid++; }

		public Account AccountOf(long uid)
		{
			Account a;
			if (!Accounts.TryGetValue(uid, out a)) Accounts[uid] = a = new Account { Uid = uid };
			if (uid >= nextUid) nextUid = uid + 1;
			return a;
		}

		static World() { TableItem.init(); }

		// the game's generated tables keep their rows private; the stand-in reads them whole
		public static T[] Rows<T>(Type table)
		{
			return (T[])table.GetField("_list", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		}

		public static CTMission MissionRow(int id) { return Rows<CTMission>(typeof(TableMission)).First(m => m.id == id); }

		public static bool JobCanUse(CTItem item, int job) { return (item.job & (1L << job)) != 0; }

		public static IEnumerable<CTItem> Equipment { get { return Rows<CTItem>(typeof(TableItem)).Where(i => i.item_type == 1); } }
	}
}
