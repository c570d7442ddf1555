// Stands in for the game server's team and chat keys: teams of up to four players, applications, places, chat.
using System;
using System.Collections.Generic;
using System.Linq;
using OpType = CsNetwork.Mission.tOpType;
using JoinResult = CsNetwork.Mission.TeamJoinResult;
using ApplyResult = CsNetwork.Mission.TeamApplyResult;

namespace GameServer
{
	using CsNetwork;
	using RenneVo.Data;

	public partial class StandInServers
	{
		const int TeamSize = 4, ChatKept = 50;

		Team SoloTeam(Hero h)
		{
			var t = new Team { Id = world.NewId(), Name = h.Nick + "' team", MissionId = h.Mission, PlaceMissionId = h.Mission, LeaderPid = h.Pid };
			t.Members.Add(h);
			world.Teams.Add(t);
			h.Team = t;
			return t;
		}

		// Status 1: the team is in a battle the viewer doesn't fight in (the client then waits for its end)
		Mission.MissionTeam TeamInfo(Team t, Hero viewer = null)
		{
			var o = new Mission.MissionTeam { MissionTeamBase = new Mission.MissionTeamBase {
				Id = t.Id, Name = t.Name, MissionId = (short)t.MissionId, Status = (sbyte)(t.Battle != null && !t.Battle.Fighters.Contains(viewer) ? 1 : 0), PlaceMissionId = (short)t.PlaceMissionId,
				LeaderPid = t.LeaderPid, IsOpen = t.IsOpen, JoinType = t.JoinType, LevelLimit = t.LevelLimit, JoinLevelMin = t.JoinLevelMin, JoinLevelMax = t.JoinLevelMax } };
			o.Pids.AddRange(t.Members.Select(Member));
			return o;
		}

		// Status 1: offline
		Mission.TeamPlayer Member(Hero h)
		{
			return new Mission.TeamPlayer { RoleBaseInfo = BaseInfo(h), Status = (sbyte)(h.Session == null ? 1 : 0), FightNum = FightNum(h) };
		}

		bool LevelFits(Team t, Hero h) { return !t.LevelLimit || (h.Level >= t.JoinLevelMin && h.Level <= t.JoinLevelMax); }

		IEnumerable<Team> OpenTeams(Hero h) { return world.Teams.Where(t => t.IsOpen && t != h.Team); }

		// h leaves its team (for one of its own, unless it joins another); the others are told who left
		void Quit(Hero h, OpType op, Hero except = null)
		{
			var t = h.Team;
			t.Members.Remove(h);
			if (t.Members.Count == 0) world.Teams.Remove(t);
			else {
				if (t.LeaderPid == h.Pid) t.LeaderPid = t.Members[0].Pid;
				PushTeam(t, "Mission.NotifyTeamWhoLeave", new Mission.NotifyTeamWhoLeaveOut { Pid = h.Pid }, except);
			}
			if (op == OpType.OP_TYPE_NULL) return;
			SoloTeam(h);
			Push(h, "Mission.NotifyTeamLeaver", new Mission.NotifyTeamLeaverOut { LeaveType = op, TeamId = h.Team.Id });
		}

		void Join(Hero h, Team t, OpType op)
		{
			Quit(h, OpType.OP_TYPE_NULL);
			foreach (var other in world.Teams) other.Applies.RemoveAll(a => a.hero == h);
			PushTeam(t, "Mission.NotifyTeamNewJoinner", new Mission.NotifyTeamNewJoinnerOut { TeamPlayer = Member(h) });
			t.Members.Add(h);
			h.Team = t;
			Push(h, "Mission.NotifyTeamLeaver", new Mission.NotifyTeamLeaverOut { LeaveType = op, TeamId = t.Id });
			Push(h, "Mission.MissionTeamJoin", new Mission.MissionTeamJoinOut { IsApply = op == OpType.OP_TYPE_APPROVAL, Result = JoinResult.TEAM_JOIN_SUCCESS, NewTeamId = t.Id });
		}

		JoinResult CanJoin(Hero h, Team t)
		{
			if (t == null || t == h.Team || !t.IsOpen) return JoinResult.TEAM_JOIN_NOT_EXISTS;
			if (t.Members.Count >= TeamSize) return JoinResult.TEAM_JOIN_FULL;
			if (h.Mission < t.MissionId || !LevelFits(t, h)) return JoinResult.TEAM_JOIN_MISSION_LOW;
			return JoinResult.TEAM_JOIN_SUCCESS;
		}

		void SelfTeamInfo(Session s, Mission.SelfTeamInfoIn m)
		{
			if (s.Hero != null) Send(s, "Mission.SelfTeamInfo", new Mission.SelfTeamInfoOut { MissionTeam = TeamInfo(s.Hero.Team, s.Hero) });
		}

		void MissionTeamInfo(Session s, Mission.MissionTeamInfoIn m)
		{
			var h = s.Hero;
			if (h == null) return;
			var o = new Mission.MissionTeamInfoOut();
			o.Teams.AddRange(OpenTeams(h).Take(20).Select(t => TeamInfo(t)));
			o.ApplyList.AddRange(world.Teams.Where(t => t.Applies.Any(a => a.hero == h)).Select(t => t.Id));
			Send(s, "Mission.MissionTeamInfo", o);
		}

		void TeamSearch(Session s, Mission.TeamSearchIn m)
		{
			var h = s.Hero;
			if (h == null) return;
			var o = new Mission.TeamSearchOut();
			var text = m.Content ?? "";
			o.Teams.AddRange(OpenTeams(h).Where(t => t.Name.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0 || t.Id.ToString() == text).Select(t => TeamInfo(t)));
			Send(s, "Mission.TeamSearch", o);
		}

		void TeamSet(Session s, Mission.TeamSetIn m)
		{
			var h = s.Hero;
			if (h == null) return;
			var t = h.Team;
			if (t.LeaderPid == h.Pid) {
				t.IsOpen = m.Open;
				if (!string.IsNullOrEmpty(m.Name)) t.Name = m.Name;
				t.LevelLimit = m.LevelLimit;
				t.JoinLevelMin = m.JoinLevelMin;
				t.JoinLevelMax = m.JoinLevelMax;
				t.JoinType = m.JoinType;
				if (!t.IsOpen) t.Applies.Clear();
			}
			Send(s, "Mission.TeamSet", new Mission.TeamSetOut());
		}

		void MissionTeamJoin(Session s, Mission.MissionTeamJoinIn m)
		{
			var h = s.Hero;
			if (h == null) return;
			var t = world.Teams.FirstOrDefault(x => x.Id == m.Id);
			var r = CanJoin(h, t);
			if (r == JoinResult.TEAM_JOIN_SUCCESS && t.JoinType != 0) r = JoinResult.TEAM_JOIN_NOT_EXISTS;
			if (r == JoinResult.TEAM_JOIN_SUCCESS) Join(h, t, OpType.OP_TYPE_JOIN);
			else Send(s, "Mission.MissionTeamJoin", new Mission.MissionTeamJoinOut { Result = r });
		}

		// the fullest open team that takes the player without approval
		void TeamFastJoin(Session s, Mission.TeamFastJoinIn m)
		{
			var h = s.Hero;
			if (h == null) return;
			var t = OpenTeams(h).Where(x => x.JoinType == 0 && CanJoin(h, x) == JoinResult.TEAM_JOIN_SUCCESS).OrderByDescending(x => x.Members.Count).FirstOrDefault();
			if (t != null) Join(h, t, OpType.OP_TYPE_FAST_JOIN);
			else Send(s, "Mission.MissionTeamJoin", new Mission.MissionTeamJoinOut { Result = JoinResult.TEAM_JOIN_NOT_EXISTS });
		}

		void TeamApply(Session s, Mission.TeamApplyIn m)
		{
			var h = s.Hero;
			if (h == null) return;
			var t = world.Teams.FirstOrDefault(x => x.Id == m.TeamId);
			var r = ApplyResult.TEAM_APPLY_SUCCESS;
			if (t == null || t == h.Team) r = ApplyResult.TEAM_APPLY_NOT_EXISTS;
			else if (!t.IsOpen) r = ApplyResult.TEAM_APPLY_NOT_OPEN;
			else if (t.Members.Count >= TeamSize) r = ApplyResult.TEAM_APPLY_TEAM_FULL;
			else if (!LevelFits(t, h)) r = ApplyResult.TEAM_APPLY_LEVEL_NOT_MATCH;
			else if (t.Applies.Any(a => a.hero == h)) r = ApplyResult.TEAM_APPLY_ALREADY_APPLY;
			else t.Applies.Add((new Mission.TeamApplyPlayer { Id = world.NewId(), Time = Now(), RoleBaseInfo = BaseInfo(h) }, h));
			Send(s, "Mission.TeamApply", new Mission.TeamApplyOut { Res = r });
		}

		void TeamApplyList(Session s, Mission.TeamApplyListIn m)
		{
			var h = s.Hero;
			if (h == null) return;
			var o = new Mission.TeamApplyListOut();
			if (h.Team.LeaderPid == h.Pid) o.List.AddRange(h.Team.Applies.Select(a => a.apply));
			Send(s, "Mission.TeamApplyList", o);
		}

		void TeamApplyApproval(Session s, Mission.TeamApplyApprovalIn m)
		{
			var h = s.Hero;
			if (h == null) return;
			var t = h.Team;
			var apply = t.LeaderPid == h.Pid ? t.Applies.FirstOrDefault(a => a.apply.Id == m.ApplyId) : default;
			var r = JoinResult.TEAM_JOIN_APPLY_NOT_EXISTS;
			if (apply.hero != null) {
				t.Applies.Remove(apply);
				r = !m.Accpet || apply.hero.Team == t ? JoinResult.TEAM_JOIN_SUCCESS
					: t.Members.Count >= TeamSize ? JoinResult.TEAM_JOIN_FULL
					: apply.hero.Mission < t.MissionId ? JoinResult.TEAM_JOIN_MISSION_LOW : JoinResult.TEAM_JOIN_SUCCESS;
				if (m.Accpet && r == JoinResult.TEAM_JOIN_SUCCESS && apply.hero.Team != t) Join(apply.hero, t, OpType.OP_TYPE_APPROVAL);
			}
			Send(s, "Mission.TeamApplyApproval", new Mission.TeamApplyApprovalOut { JoinRes = r });
		}

		void TeamLeave(Session s, Mission.TeamLeaveIn m)
		{
			if (s.Hero != null && s.Hero.Team.Members.Count > 1) Quit(s.Hero, OpType.OP_TYPE_LEAVE);
		}

		void TeamPlayerKick(Session s, Mission.TeamPlayerKickIn m)
		{
			var h = s.Hero;
			if (h == null) return;
			var target = h.Team.Members.FirstOrDefault(x => x.Pid == m.Pid);
			if (h.Team.LeaderPid == h.Pid && target != null && target != h) Quit(target, OpType.OP_TYPE_KICK, h);
			Send(s, "Mission.TeamPlayerKick", new Mission.TeamPlayerKickOut());
		}

		// the leader moves the team to a place it has reached
		void SetPlaceMission(Session s, Mission.SetPlaceMissionIn m)
		{
			var h = s.Hero;
			if (h == null || h.Team.LeaderPid != h.Pid || m.MissionId > h.Team.MissionId || !TableMission.getMissionIds().Contains(m.MissionId)) return;
			h.Team.PlaceMissionId = m.MissionId;
			PushTeam(h.Team, "Mission.SetPlaceMission", new Mission.SetPlaceMissionOut { MissionId = m.MissionId });
		}

		void WorldChat(Session s, Chat.ChatIn m)
		{
			var h = s.Hero;
			if (h == null || string.IsNullOrEmpty(m.Msg)) return;
			var o = new Chat.ChatOut { Pid = h.Pid, Nick = h.Nick, RoleId = (short)h.RoleId, Level = (short)h.Level, Time = Now(), Msg = m.Msg };
			Keep(world.Chat, o);
			foreach (var x in world.Heroes.Values) Push(x, "Chat.Chat", o);
		}

		void WorldChatHistory(Session s, Chat.ChatHistoryIn m)
		{
			var o = new Chat.ChatHistoryOut();
			o.List.AddRange(world.Chat);
			Send(s, "Chat.ChatHistory", o);
		}

		void TeamChat(Session s, Mission.ChatIn m)
		{
			var h = s.Hero;
			if (h == null || string.IsNullOrEmpty(m.Msg)) return;
			var o = new Mission.ChatOut { Pid = h.Pid, Nick = h.Nick, Msg = m.Msg, RoleId = (short)h.RoleId, Time = Now() };
			Keep(h.Team.Chat, o);
			PushTeam(h.Team, "Mission.Chat", o, h);
		}

		void TeamChatHistory(Session s, Mission.ChatHistoryIn m)
		{
			if (s.Hero == null) return;
			var o = new Mission.ChatHistoryOut();
			o.List.AddRange(s.Hero.Team.Chat);
			Send(s, "Mission.ChatHistory", o);
		}

		// test-only: a role (and the team it leads) at that mission and level
		public void SetProgress(long pid, int mission, int level)
		{
			lock (world) {
				var h = world.Heroes[pid];
				h.Mission = mission;
				h.Level = level;
				if (h.Team.LeaderPid == pid) h.Team.MissionId = h.Team.PlaceMissionId = mission;
			}
		}

		// test-only: the chest a boss win at that mission gives the player's team
		public long GiveBox(long pid, int mission)
		{
			lock (world) return NewBox(World.MissionRow(mission), world.Heroes[pid].Team.Members).Info.BoxId;
		}

		static void Keep<T>(List<T> list, T item)
		{
			list.Add(item);
			if (list.Count > ChatKept) list.RemoveAt(0);
		}
	}
}
