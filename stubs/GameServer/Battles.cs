// Stands in for the game server's battle and chest keys: fighters and seed, awards, team chests and loot rolls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
	using CsNetwork;
	using RenneVo.Data;

	public partial class StandInServers
	{
		const int BoxSeconds = 1200;

		// a battle starts when every online member has asked (or one asks again after waiting); a boss wish wins
		void StartBattle(Session s, Mission.StartBattleIn m)
		{
			var h = s.Hero;
			if (h == null) return;
			var t = h.Team;
			var again = h.Ready;
			h.Ready = true;
			h.ReadyBoss |= !m.IsPlace;
			var online = t.Members.Where(x => x.Session != null).ToList();
			var starter = online.FirstOrDefault(x => x.ReadyBoss);
			var isPlace = starter == null;
			if (!again && online.Any(x => !x.Ready)) {
				if (!m.IsPlace) PushTeam(t, "Mission.StartBattle", new Mission.StartBattleOut { IsPlace = false, Pid = h.Pid }, h);
				return;
			}
			if (t.Battle != null) EndBattle(t);
			var mission = isPlace ? t.PlaceMissionId : (t.MissionId == TableMission.maxMission ? t.MissionId : TableMission.nextMission(t.MissionId));
			t.Battle = new Battle { IsPlace = isPlace, Mission = mission, Fighters = online };
			foreach (var x in online) x.Ready = x.ReadyBoss = false;
			var o = new Mission.StartBattleOut { IsPlace = isPlace, Pid = (starter ?? h).Pid, AllReady = true, RandSeed = world.Rand.NextInt64(100000000L, 1000000000000L) };
			foreach (var x in t.Members) o.Fighters.Add(Fighter(x));
			o.Fighters.AddRange(Enemies(isPlace, mission));
			PushTeam(t, "Mission.StartBattle", o);
		}

		void BattleResult(Session s, Mission.BattleResultIn m)
		{
			var h = s.Hero;
			if (h == null) return;
			var b = h.Team.Battle;
			var o = new Mission.BattleResultOut { IsWin = m.IsWin, IsPlace = b == null || b.IsPlace };
			if (b != null && b.Fighters.Contains(h) && !b.Reported.Contains(h)) {
				b.Reported.Add(h);
				if (m.IsWin) Award(h, b, o);
			}
			Send(s, "Mission.BattleResult", o);
			if (b != null && b.Fighters.All(x => b.Reported.Contains(x) || x.Session == null)) EndBattle(h.Team);
		}

		// members who only watched get the end of the battle too
		void EndBattle(Team t)
		{
			var b = t.Battle;
			t.Battle = null;
			var o = new Mission.BattleResultOut { IsWin = b.Won, IsPlace = b.IsPlace };
			foreach (var x in t.Members.Where(x => !b.Fighters.Contains(x))) Push(x, "Mission.BattleResult", o);
		}

		void Award(Hero h, Battle b, Mission.BattleResultOut o)
		{
			var row = World.MissionRow(b.Mission);
			AddExp(h, b.IsPlace ? row.place_exp : row.boss_exp);
			AddCoins(h, b.IsPlace ? row.place_coins : row.boss_coins);
			if (b.IsPlace) {
				var rate = World.Rows<CTRoleLevel>(typeof(TableRoleLevel)).First(r => r.level == h.Level).mission_award_item_rate;
				var drop = world.Rand.Next(100) < rate && h.Items.Count(i => !i.OnBody) < BagSize ? Drop(row, 0, h.Job) : null;
				if (drop != null) {
					var item = NewItem(drop);
					h.Items.Add(item);
					ItemsChanged(h, new[] { item });
					o.AwardItems.Add(new Mission.PlayerAwardItem { Pid = h.Pid, PlayerItemId = item.Id, ItemId = item.ItemId });
				}
				return;
			}
			if (!b.Won) {
				b.Won = true;
				var t = h.Team;
				if (b.Mission > t.MissionId) t.MissionId = b.Mission;
				t.PlaceMissionId = t.MissionId;
				if (world.Passed.Add(b.Mission)) {
					var first = new Mission.NotifyMissionFirstPassOut { MissionId = (short)b.Mission, FirstTeamName = t.Name };
					foreach (var x in world.Heroes.Values) Push(x, "Mission.NotifyMissionFirstPass", first);
				}
				b.Box = NewBox(row, b.Fighters);
			}
			if (b.Mission > h.Mission) h.Mission = b.Mission;
			if (b.Box == null) return;
			o.AwardPids.AddRange(b.Box.Owners.Select(x => x.Pid));
			o.BoxInfo = Copy<Mission.BoxInfo>(b.Box.Info);
			foreach (var i in o.BoxInfo.Items) i.Rolls.Clear();
		}

		// an item of the mission's drop level, of a quality drawn from its weights
		CTItem Drop(CTMission row, int subType, int job)
		{
			var weights = new[] { row.item_quality_rand1, row.item_quality_rand2, row.item_quality_rand3, row.item_quality_rand4, row.item_quality_rand5 };
			var quality = row.item_quality;
			if (weights.Sum() > 0) {
				var r = world.Rand.Next(weights.Sum());
				for (quality = 0; r >= weights[quality]; quality++) r -= weights[quality];
			}
			var fit = World.Equipment.Where(i => i.need_level == row.item_level && (subType == 0 || i.second_type == subType) && (job == 0 || World.JobCanUse(i, job))).ToList();
			var best = fit.Where(i => i.quality == quality).ToList();
			if (best.Count == 0) best = fit;
			return best.Count == 0 ? null : best[world.Rand.Next(best.Count)];
		}

		// the boss chest: the mission's roll items and one piece of its drop, for the team that fought
		Box NewBox(CTMission row, List<Hero> owners)
		{
			var ids = new[] { row.roll_item_id1, row.roll_item_id2, row.roll_item_id3 }.Where(id => id != 0).ToList();
			var drop = Drop(row, row.item_second_type, 0);
			if (drop != null) ids.Add(drop.id);
			if (ids.Count == 0) return null;
			var info = new Mission.BoxInfo { BoxId = world.NewId(), MissionId = (short)row.id, AwardTime = Now() };
			foreach (var id in ids) {
				var item = NewItem(ItemRow(id));
				var ri = new Mission.RollItem { EquipItemInfo = new Mission.EquipItemInfo { ItemId = item.ItemId } };
				ri.EquipItemInfo.Adds.AddRange(item.Adds.Select(a => new Mission.AddAttribute { Type = a.Type, Value = a.Value }));
				ri.Rolls.AddRange(owners.Select(x => new Mission.RollResult { Pid = x.Pid, Nick = x.Nick }));
				info.Items.Add(ri);
			}
			var box = new Box { Info = info, Owners = owners.ToList() };
			world.Boxes.Add(box);
			return box;
		}

		Mission.FighterInit Fighter(Hero h)
		{
			int Add(int type) { return h.Items.Where(i => i.OnBody).SelectMany(i => i.Adds).Where(a => a.Type == type).Sum(a => a.Value); }
			int j = h.Job, l = h.Level;
			var k = h.Skills;
			return new Mission.FighterInit {
				Ftype = Mission.FightType.FIGHT_TYPE_ATTACK, RoleBaseInfo = BaseInfo(h),
				Health = TableJobAddData.getHealth(j, l) + Add(1), MaxHealth = TableJobAddData.getHealth(j, l) + Add(1),
				Attack = TableJobAddData.getAttack(j, l) + Add(2), Defend = TableJobAddData.getDefend(j, l) + Add(3),
				Energy = (short)TableJobAddData.getEnergy(j, l), Speed = (short)Math.Round(TableJobAddData.getSpeed(j, l) * 10000),
				CritialLevel = (int)TableJobAddData.getCritialLevel(j, l) + Add(5), DodgeLevel = (int)TableJobAddData.getDodgeLevel(j, l) + Add(6),
				HitLevel = (int)TableJobAddData.getHitLevel(j, l) + Add(7), BlockLevel = (int)TableJobAddData.getBlockLevel(j, l) + Add(8),
				NormalSkill = k[0], SpecialSkill1 = k[1], SpecialSkill2 = k[2], SpecialSkill3 = k[3], SpecialSkill4 = k[4],
				PassiveSkill1 = k[5], PassiveSkill2 = k[6], PassiveSkill3 = k[7] };
		}

		// the mission's group (battle type 1 place, 0 boss); missions past the table's last group meet that one
		static IEnumerable<Mission.FighterInit> Enemies(bool isPlace, int mission)
		{
			var ids = new List<int>();
			for (var p = mission; p > 0 && ids.Count == 0; p--) ids = TableEnemyGroupForm.getIds(isPlace ? 1 : 0, p);
			var roles = World.Rows<CTEnemyRole>(typeof(TableEnemyRole));
			foreach (var id in ids) {
				var e = roles.First(r => r.id == TableEnemyGroupForm.getEnemyId(id));
				yield return new Mission.FighterInit {
					Ftype = Mission.FightType.FIGHT_TYPE_DEFEND, RoleBaseInfo = new Mission.RoleBaseInfo { RoleId = (short)e.id, Nick = e.name, Level = (short)e.level },
					X = (short)TableEnemyGroupForm.getPosX(id), Y = (short)TableEnemyGroupForm.getPosY(id),
					Health = e.health, MaxHealth = e.health, Attack = e.attack, Defend = e.defend, Speed = (short)Math.Round(e.speed * 10000),
					CritialLevel = e.critial_level, DodgeLevel = e.dodge_level, HitLevel = e.hit_level, BlockLevel = e.block_level,
					NormalSkill = (short)e.normal_skill, SpecialSkill1 = (short)e.special_skill1, SpecialSkill2 = (short)e.special_skill2 };
			}
		}

		// test-only: exp for a role, pushed as a battle's is
		public void GiveExp(long pid, long exp)
		{
			lock (world) AddExp(world.Heroes[pid], exp);
		}

		IEnumerable<Box> BoxesOf(Hero h)
		{
			return world.Boxes.Where(b => b.Owners.Contains(h) && !b.Abandoned.Contains(h) && b.Info.AwardTime + BoxSeconds > Now());
		}

		void TeamBoxInfo(Session s, Mission.TeamBoxInfoIn m)
		{
			if (s.Hero == null) return;
			var o = new Mission.TeamBoxInfoOut();
			o.Boxes.AddRange(BoxesOf(s.Hero).Select(b => b.Info));
			Send(s, "Mission.TeamBoxInfo", o);
		}

		// giving up a chest gives up each item not rolled for yet
		void AbandonBox(Session s, Mission.AbandonBoxIn m)
		{
			var h = s.Hero;
			var box = h == null ? null : BoxesOf(h).FirstOrDefault(b => b.Info.BoxId == m.BoxId);
			if (box != null) {
				box.Abandoned.Add(h);
				foreach (var item in box.Info.Items) {
					var r = item.Rolls.FirstOrDefault(x => x.Pid == h.Pid);
					if (r == null || r.Roll != 0) continue;
					r.Roll = -1;
					PushRoll(box, item, r, h);
				}
			}
			if (h != null) Send(s, "Mission.AbandonBox", new Mission.AbandonBoxOut());
		}

		void Roll(Session s, Mission.RollIn m)
		{
			var h = s.Hero;
			var box = h == null ? null : BoxesOf(h).FirstOrDefault(b => b.Info.BoxId == m.BoxId);
			var item = box == null ? null : box.Info.Items.FirstOrDefault(i => i.EquipItemInfo.ItemId == m.ItemId && i.Rolls.Any(r => r.Pid == h.Pid && r.Roll == 0))
				?? box?.Info.Items.FirstOrDefault(i => i.EquipItemInfo.ItemId == m.ItemId);
			var roll = item?.Rolls.FirstOrDefault(r => r.Pid == h.Pid);
			if (roll == null) return;
			if (roll.Roll == 0) {
				roll.Roll = (short)(m.Type == Mission.RollType.ROLL_TYPE_ABANDON ? -1 : world.Rand.Next(1, 7) + world.Rand.Next(1, 7));
				PushRoll(box, item, roll, h);
			}
			Send(s, "Mission.Roll", new Mission.RollOut { BoxId = m.BoxId, ItemId = m.ItemId, Pid = h.Pid, Roll = roll.Roll });
		}

		void PushRoll(Box box, Mission.RollItem item, Mission.RollResult r, Hero except)
		{
			var o = new Mission.RollOut { BoxId = box.Info.BoxId, ItemId = item.EquipItemInfo.ItemId, Pid = r.Pid, Roll = r.Roll };
			foreach (var x in box.Owners) if (x != except) Push(x, "Mission.Roll", o);
		}

		// once everyone has rolled or given up, the highest roll takes the item
		void TakeBoxItem(Session s, Mission.TakeBoxItemIn m)
		{
			var h = s.Hero;
			var box = h == null ? null : BoxesOf(h).FirstOrDefault(b => b.Info.BoxId == m.BoxId);
			var item = box?.Info.Items.FirstOrDefault(i => i.EquipItemInfo.ItemId == m.ItemId && !i.Rolls.Any(r => r.Taked) && i.Rolls.All(r => r.Roll != 0)
				&& i.Rolls.OrderByDescending(r => r.Roll).First().Pid == h.Pid);
			if (item != null && item.Rolls.First(r => r.Pid == h.Pid).Roll > 0 && h.Items.Count(i => !i.OnBody) < BagSize) {
				item.Rolls.First(r => r.Pid == h.Pid).Taked = true;
				var got = NewItem(ItemRow(item.EquipItemInfo.ItemId));
				h.Items.Add(got);
				ItemsChanged(h, new[] { got });
			}
			if (h != null) Send(s, "Mission.TakeBoxItem", new Mission.TakeBoxItemOut());
		}
	}
}
