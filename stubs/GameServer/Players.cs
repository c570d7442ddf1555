// Stands in for the game server's player keys: login, role creation, role info, process, survey, job transfer.
using System.Linq;

namespace GameServer
{
	using CsNetwork;
	using RenneVo.Data;

	public partial class StandInServers
	{
		void Login(Session s, Player.LoginIn m)
		{
			Leave(s);
			s.Account = world.AccountOf(m.UID);
			var o = new Player.LoginOut { Gpid = m.UID };
			o.Status = s.Account.Roles.Count == 0 ? Player.LoginStatus.LOGIN_STATUS_FIRST_TIME : Player.LoginStatus.LOGIN_STATUS_SUCCEED;
			foreach (var h in s.Account.Roles) o.Roles.Add(Copy<Player.RoleBaseInfo>(BaseInfo(h)));
			Send(s, "Player.Login", o);
		}

		void InitPlayer(Session s, Player.InitPlayerIn m)
		{
			if (s.Account == null) return;
			var roleId = m.RoleId != 0 ? m.RoleId : TableRole.getRoleId((int)TableJob.Job.Fighter, 0);
			var h = new Hero { Pid = world.NewId(), Account = s.Account, RoleId = roleId, Job = TableRole.getJob(roleId), Nick = m.Nick ?? "" };
			foreach (var item in World.Equipment.Where(i => i.need_level == 1 && i.quality == 0 && World.JobCanUse(i, h.Job)))
				h.Items.Add(NewItem(item, true));
			var learned = Learned(h);
			h.Skills[0] = (short)learned.FirstOrDefault(id => TableSkill.getSkillType(id) == TableSkillEnum.NormalType);
			h.Skills[1] = (short)learned.FirstOrDefault(id => TableSkill.getSkillType(id) == TableSkillEnum.SpecialType);
			s.Account.Roles.Add(h);
			world.Heroes[h.Pid] = h;
			SoloTeam(h);
			Enter(s, h);
			Send(s, "Player.InitPlayer", new Player.InitPlayerOut { Status = Player.InitStatus.INIT_STATUS_SUCCEED, PlayerId = h.Pid });
		}

		void Info(Session s, Player.InfoIn m)
		{
			if (s.Account == null || s.Account.Roles.Count == 0) return;
			var h = s.Account.Roles.FirstOrDefault(r => r.RoleId == m.RoleId) ?? s.Account.Roles[0];
			var place = new Player.PlaceInfo { LeaveLevel = (short)h.LeftLevel, LeaveMissionId = (short)h.LeftMission, LeaveItemNum = h.LeftItems };
			if (h.Session == null && h.LeftAt > 0) place.Seconds = Now() - h.LeftAt;
			if (place.Seconds >= 180) {
				// the team kept fighting at its place while the player was away: one battle every 20 s
				var battles = place.Seconds / 20;
				place.Exp = battles * TableMission.getPlaceExp(h.Team.PlaceMissionId);
				place.Coins = battles * TableMission.getPlaceGold(h.Team.PlaceMissionId);
				AddExp(h, place.Exp, false);
				h.Coins += place.Coins;
			}
			Enter(s, h);
			Send(s, "Player.Info", new Player.InfoOut {
				Level = (short)h.Level, Exp = h.Exp, Coins = h.Coins, MissionId = (short)h.Mission, PlaceInfo = place,
				MissionTeam = Copy<Player.MissionTeam>(TeamInfo(h.Team, h)), QuestionAnswered = h.QuestionAnswered });
		}

		void SetProcess(Session s, Player.SetProcessIn m)
		{
			if (s.Hero == null) return;
			s.Hero.Process |= m.Key;
			Send(s, "Player.SetProcess", new Player.SetProcessOut());
		}

		void QuestionAnswer(Session s, Player.QuestionAnswerIn m)
		{
			if (s.Hero == null) return;
			s.Hero.Answers = new[] { m.Answer1, m.Answer2, m.Answer3, m.Answer4, m.Answer5 };
			s.Hero.QuestionAnswered = true;
			Send(s, "Player.QuestionAnswer", new Player.QuestionAnswerOut());
		}

		void TransferRole(Session s, Player.TransferRoleIn m)
		{
			var h = s.Hero;
			if (h == null) return;
			Send(s, "Player.TransferRole", new Player.TransferRoleOut());
			var job = TableRole.getJob(m.RoleId);
			if (h.Level < 10 || h.Mission < 15 || (job != TableJob.getNextJob1(h.Job) && job != TableJob.getNextJob2(h.Job))) return;
			h.RoleId = m.RoleId;
			h.Job = job;
			var off = h.Items.Where(i => i.OnBody && !World.JobCanUse(ItemRow(i.ItemId), job)).ToList();
			foreach (var i in off) i.OnBody = false;
			if (off.Count > 0) ItemsChanged(h, off);
		}

		void OtherPlayerInfo(Session s, Role.OtherPlayerInfoIn m)
		{
			Hero h;
			var o = new Role.OtherPlayerInfoOut();
			if (world.Heroes.TryGetValue(m.Pid, out h)) {
				o.RoleTeamBaseInfo = new Role.RoleTeamBaseInfo { TeamName = h.Team.Name, IsLeader = h.Team.LeaderPid == h.Pid, RoleBaseInfo = Copy<Role.RoleBaseInfo>(BaseInfo(h)) };
				o.FightNum = FightNum(h);
			}
			Send(s, "Role.OtherPlayerInfo", o);
		}

		// the session now plays h; a session that played it before loses it
		void Enter(Session s, Hero h)
		{
			if (LogReceived) System.Console.WriteLine("role " + h.Nick + " pid " + h.Pid);
			if (s.Hero != h) Leave(s);
			if (h.Session != null && h.Session != s) h.Session.Hero = null;
			h.Session = s;
			s.Hero = h;
			h.LeftAt = 0;
		}

		void Leave(Session s)
		{
			var h = s.Hero;
			s.Hero = null;
			if (h == null || h.Session != s) return;
			h.Session = null;
			h.Ready = h.ReadyBoss = false;
			h.LeftAt = Now();
			h.LeftLevel = h.Level;
			h.LeftMission = h.Team.PlaceMissionId;
			h.LeftItems = h.Items.Count(i => !i.OnBody);
		}

		Mission.RoleBaseInfo BaseInfo(Hero h)
		{
			var b = new Mission.RoleBaseInfo { Pid = h.Pid, RoleId = (short)h.RoleId, Nick = h.Nick, Level = (short)h.Level };
			b.EquipItemIds.AddRange(h.Items.Where(i => i.OnBody).Select(i => i.ItemId));
			return b;
		}

		// the power the client shows: health x1, attack x3, defence x5 (the game's AttributeData.power), from the job's level and the worn items
		static int FightNum(Hero h)
		{
			var p = TableJobAddData.getHealth(h.Job, h.Level) + TableJobAddData.getAttack(h.Job, h.Level) * 3 + TableJobAddData.getDefend(h.Job, h.Level) * 5;
			foreach (var a in h.Items.Where(i => i.OnBody).SelectMany(i => i.Adds))
				p += new AttributeData { Type = a.Type, Value = a.Value }.power;
			return p;
		}

		// exp within the level, as the client counts it; pushed with the level
		void AddExp(Hero h, long exp, bool push = true)
		{
			h.Exp += exp;
			while (h.Level < TableRoleLevel.maxLevel && h.Exp >= TableRoleLevel.getNeedExp(h.Level)) {
				h.Exp -= TableRoleLevel.getNeedExp(h.Level);
				h.Level++;
			}
			if (push) Push(h, "Notify.RoleLevelExpChange", new Notify.RoleLevelExpChangeOut { Level = (short)h.Level, Exp = h.Exp });
		}

		void AddCoins(Hero h, long coins)
		{
			h.Coins += coins;
			Push(h, "Notify.CoinsChange", new Notify.CoinsChangeOut { Coins = h.Coins });
		}
	}
}
