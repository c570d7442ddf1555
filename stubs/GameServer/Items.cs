// Stands in for the game server's bag and skill keys: bag, sale, wearing, skill loadout.
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
	using CsNetwork;
	using RenneVo.Data;

	public partial class StandInServers
	{
		const int BagSize = 30;

		void ItemInfo(Session s, Item.InfoIn m)
		{
			if (s.Hero == null) return;
			var o = new Item.InfoOut { EquipBagNum = BagSize };
			o.Items.AddRange(s.Hero.Items);
			Send(s, "Item.Info", o);
		}

		void Sell(Session s, Item.SellIn m)
		{
			var h = s.Hero;
			if (h == null) return;
			var sold = h.Items.Where(i => !i.OnBody && m.Ids.Contains(i.Id)).ToList();
			if (sold.Count > 0) {
				AddCoins(h, sold.Sum(i => (long)TableItem.getPrice(i.ItemId) * i.Num));
				foreach (var i in sold) {
					h.Items.Remove(i);
					i.Num = 0;
				}
				ItemsChanged(h, sold);
			}
			Send(s, "Item.Sell", new Item.SellOut());
		}

		void Wear(Session s, Item.WearIn m)
		{
			var h = s.Hero;
			var item = h == null ? null : h.Items.FirstOrDefault(i => i.Id == m.Id);
			if (item != null && !item.OnBody && World.JobCanUse(ItemRow(item.ItemId), h.Job) && TableItem.getNeedLevel(item.ItemId) <= h.Level) {
				var sub = TableItem.getSubType(item.ItemId);
				var changed = h.Items.Where(i => i.OnBody && TableItem.getSubType(i.ItemId) == sub).ToList();
				foreach (var i in changed) i.OnBody = false;
				item.OnBody = true;
				changed.Add(item);
				ItemsChanged(h, changed);
			}
			if (h != null) Send(s, "Item.Wear", new Item.WearOut());
		}

		void SkillInfo(Session s, Skill.InfoIn m)
		{
			var h = s.Hero;
			if (h == null) return;
			var k = h.Skills;
			var o = new Skill.InfoOut { NormalSkill = k[0], SpecialSkill1 = k[1], SpecialSkill2 = k[2], SpecialSkill3 = k[3], SpecialSkill4 = k[4], PassiveSkill1 = k[5], PassiveSkill2 = k[6], PassiveSkill3 = k[7] };
			foreach (var id in Learned(h)) o.Skills.Add(new Skill.PlayerSkill { Id = TableJobSkill.getId(id), SkillId = (short)id, SkillLevel = 1 });
			Send(s, "Skill.Info", o);
		}

		void SkillUse(Session s, Skill.UseIn m)
		{
			if (s.Hero == null) return;
			s.Hero.Skills = new[] { m.NormalSkill, m.SpecialSkill1, m.SpecialSkill2, m.SpecialSkill3, m.SpecialSkill4, m.PassiveSkill1, m.PassiveSkill2, m.PassiveSkill3 };
			Send(s, "Skill.Use", new Skill.UseOut());
		}

		// the skill ids the role's job line has learned by its level (a transferred job keeps its first job's skills)
		static List<int> Learned(Hero h)
		{
			var jobs = TableJob.getJobIds().Where(j => j == h.Job || TableJob.getNextJob1(j) == h.Job || TableJob.getNextJob2(j) == h.Job);
			return World.Rows<CTJobSkill>(typeof(TableJobSkill)).Where(r => jobs.Contains(r.job_id) && r.level <= h.Level)
				.Select(r => r.skill_id).Distinct().ToList();
		}

		// test-only: an item put in the role's bag and pushed, as a drop would be
		public void GiveItem(long pid, int itemId)
		{
			lock (world) {
				var h = world.Heroes[pid];
				var i = NewItem(ItemRow(itemId));
				h.Items.Add(i);
				ItemsChanged(h, new[] { i });
			}
		}

		static CTItem ItemRow(int itemId) { return World.Rows<CTItem>(typeof(TableItem)).First(i => i.id == itemId); }

		Item.PlayerItem NewItem(CTItem row, bool onBody = false)
		{
			var i = new Item.PlayerItem { Id = world.NewId(), ItemId = (short)row.id, Num = 1, OnBody = onBody };
			if (row.add_type1 != 0) i.Adds.Add(new Item.AddAttribute { Type = (short)row.add_type1, Value = row.add_value1 });
			if (row.add_type2 != 0) i.Adds.Add(new Item.AddAttribute { Type = (short)row.add_type2, Value = row.add_value2 });
			return i;
		}

		void ItemsChanged(Hero h, IEnumerable<Item.PlayerItem> items)
		{
			var o = new Item.NotifyItemChangeOut();
			foreach (var i in items)
				o.Items.Add(new Item.NotifyItemChangeOutItems { PlayerItemId = i.Id, ItemId = i.ItemId, Num = i.Num, OnBody = i.OnBody, Adds = i.Adds });
			Push(h, "Item.NotifyItemChange", o);
		}
	}
}
