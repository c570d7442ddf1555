/*
 * Static lookup tables for items, item second types and jobs, plus a record type for per-job
 * stats. Each table keeps a static array of records and resolves an id with a private linear scan.
 * The scan returns the first record whose id matches and throws for an unknown id; every public
 * getter calls it and returns one field, sometimes converted. Items link to the other tables
 * through second_type, which getAttrName turns into a stat label, and through a job bitmask, which
 * getJobIds decodes against the job table's ids.
 */
using System;
using System.Collections.Generic;

namespace RenneVo.Data
{
    //道具表
    public partial class TableItem
    {
        /// <summary>
        /// Runs the three helper steps in a fixed order: init0, then init1, then init2.
        /// </summary>
        public static void init()
        {
            init0();
            init1();
            init2();
        }

        /// <summary>
        /// Created with 1363 null slots; item getters read whatever these slots hold at the time of
        /// the call.
        /// </summary>
        static CTItem[] _list  = new CTItem[1363];
        
        /// <summary>
        /// Checks slots from index 0 upward and reads each slot's id until one matches. Every slot
        /// before the match must therefore hold an item, or reading id from a null slot throws. If
        /// two records share an id, the one at the lower index wins.
        /// </summary>
        private static CTItem getListItem(int id)
		{
            for (int i = 0; i < _list.Length; ++i)
			{
                CTItem special_reward= _list[i];
                if (special_reward.id == id)
                {
                    return special_reward;
                }
			}
			// An id not found in any slot ends here, so every public getter throws rather than
			// returning a default value.
			throw new Exception("error id=" + id);
		}

        public static string getName(int id)
        {
            CTItem item = getListItem(id);
            return item.name;
        }

        public static string getDesc(int id)
        {
            CTItem item = getListItem(id);
            return item.desc;
        }

        public static string getSign(int id)
        {
            CTItem item = getListItem(id);
            return item.sign;
        }

        public static string getIconSign(int id)
        {
            CTItem item = getListItem(id);
            return item.icon_sign;
        }

        public static int getType(int id)
        {
            CTItem item = getListItem(id);
            return item.item_type;
        }

		public static int getSubType(int id)
		{
			CTItem item = getListItem(id);
			return item.second_type;
		}
		public static int getQuality(int id)
		{
            CTItem item = getListItem(id);
            return item.quality;
		}

		public static int getNeedLevel(int id)
		{
            CTItem item = getListItem(id);
            return item.need_level;
		}
		/// <summary>
		/// Returns the item's job field as a long bitmask, where bit n set means job id n is
		/// included; getJobIds decodes it.
		/// </summary>
		public static long getJobKey(int id)
		{
            CTItem item = getListItem(id);
            return item.job;
		}

        public static int getPrice(int id)
        {
            CTItem item = getListItem(id);
            return item.price;
        }

        /// <summary>
        /// Turns the item's second type into a stat label. Second types 1, 2 and 7 (Weapon,
        /// Subweapon, Ring in TableItemSecondType) give "Attack Damage". Types 3 and 8 (Helm,
        /// Necklace) give "Health", and types 4, 5 and 6 (Armor, Bracers, Boots) give "Armor".
        /// </summary>
        public static string getAttrName(int id)
        {
            CTItem item = getListItem(id);
            string name = string.Empty;
            // Any second_type outside 1 to 8 matches no case and leaves the result as an empty
            // string.
            switch(item.second_type)
            {
                case 1: name = "Attack Damage"; break;
                case 2: name = "Attack Damage"; break;
                case 3: name = "Health"; break;
                case 4: name = "Armor"; break;
                case 5: name = "Armor"; break;
                case 6: name = "Armor"; break;
                case 7: name = "Attack Damage"; break;
                case 8: name = "Health"; break;
            }
            return name;
        }

		/// <summary>
		/// Returns, in job table order, the ids of jobs whose bit is set in key. For example, key
		/// 16388 is (1&lt;&lt;2)|(1&lt;&lt;14), so the result is [2, 14]. Bits that match no job id
		/// in the table are ignored.
		/// </summary>
		static public List<int> getJobIds(long key)
		{
            List<int> list = TableJob.getJobIds();
			List<int> ret = new List<int>();
			for (int i = 0; i < list.Count; i++)
			{
				// The shift is done in int and then widened for the & with the long key. This
				// works for the job ids in the table, whose largest is 22. A job is included only
				// when its single bit is set in key.
				bool isInJob = ((1 << list[i]) & key) == ((1 << list[i]));
				if (isInJob)
				{
					ret.Add(list[i]);
				}
			}
			return ret;
		}
    }
	
	/// <summary>
	/// One item second-type record. In the table below, every entry has parent_id 1.
	/// </summary>
	public class CTItemSecondType
	{
		//属性---start---
		public System.Int32 id {get;set;}
		public System.Int32 parent_id {get;set;}
		public System.String name {get;set;}
		public System.String sign {get;set;}
		//属性---end---
	}
	//道具记录
	public class TableItemSecondType
	{
		
		/// <summary>
		/// Holds eight entries with ids 1 to 8. getAttrName in TableItem depends on this id order
		/// when it maps second types to labels.
		/// </summary>
		static CTItemSecondType[] _list = new CTItemSecondType[]{
new CTItemSecondType(){id=1, parent_id=1, name="Weapon", sign="WEAPON"},
new CTItemSecondType(){id=2, parent_id=1, name="Subweapon", sign="SUBWEAPON"},
new CTItemSecondType(){id=3, parent_id=1, name="Helm", sign="HEAD"},
new CTItemSecondType(){id=4, parent_id=1, name="Armor", sign="CLOTHES"},
new CTItemSecondType(){id=5, parent_id=1, name="Bracers", sign="SHOULDER"},
new CTItemSecondType(){id=6, parent_id=1, name="Boots", sign="FEET"},
new CTItemSecondType(){id=7, parent_id=1, name="Ring", sign="RING"},
new CTItemSecondType(){id=8, parent_id=1, name="Necklace", sign="NECKLACE"},

		};
		
		/// <summary>
		/// Uses the same first-match linear scan as the item table and throws for an unknown id.
		/// </summary>
		private static CTItemSecondType getListItem(int id)
		{
            for (int i = 0; i < _list.Length; ++i)
			{
                CTItemSecondType special_reward= _list[i];
                if (special_reward.id == id)
                {
                    return special_reward;
                }
			}
			throw new Exception("error id=" + id);
		}

        public static string getName(int id)
        {
            CTItemSecondType item = getListItem(id);
            return item.name;
        }

	}
	
	//职业表
	public class CTJob
	{
		//属性---start---
		public System.Int32 id {get;set;}
		public System.String name {get;set;}
		public System.String sign {get;set;}
		public float defend_rate {get;set;}
		/// <summary>
		/// Holds the job id this job can move on to, and next_job2 holds a second one. In the
		/// table, only ids 1, 2 and 3 have non-zero values; they point to 18/19, 14/15 and 16/17.
		/// Every other entry uses 0.
		/// </summary>
		public Int32 next_job1 {get;set;}
		public Int32 next_job2 {get;set;}
		public System.String desc {get;set;}
		/// <summary>
		/// Stored as a whole-number percentage, like hit_rate and dodge_rate. The getters scale it
		/// to a fraction.
		/// </summary>
		public int critial_rate {get;set;}
		public int hit_rate {get;set;}
		public int dodge_rate {get;set;}
		public Int32 item_id1 {get;set;}
		public Int32 item_id2 {get;set;}
		//属性---end---
	}
	//职业记录
	public class TableJob
	{
		/// <summary>
		/// The values match the ids in the job table below, so an enum value cast to int can be
		/// passed to the getters.
		/// </summary>
		public enum Job
        {
			Mage = 1,
			Fighter = 2,
			Hunter = 3,
			TempTank = 9,
			TempSaman = 10,
			TempArcher = 11,
			TempHunter = 12,
			NPC = 13,
            Guardian = 14,
			Berserker = 15,
			Assasin = 16,
			Ranger = 17,
			Shaman = 18,
			Element = 19,
            NPC2 = 22,
        }
		/// <summary>
		/// Ids are not contiguous, with gaps at 4 to 8, 20 and 21. Look entries up by id with
		/// getListItem, never by index.
		/// </summary>
		static CTJob[] _list = new CTJob[]{
			new CTJob(){ id = 1, name = "Prophet", sign = "Mage", defend_rate = 1f, next_job1 = 18, next_job2 = 19, desc = string.Empty, critial_rate = 0, hit_rate = 50, dodge_rate = 0, item_id1 = 0, item_id2 = 0},
			new CTJob(){ id = 2, name = "Fighter", sign = "Fighter", defend_rate = 1f, next_job1 = 14, next_job2 = 15, desc = string.Empty, critial_rate = 0, hit_rate = 0, dodge_rate = 0, item_id1 = 0, item_id2 = 0},
			new CTJob(){ id = 3, name = "Hunter", sign = "Hunter", defend_rate = 1f, next_job1 = 16, next_job2 = 17, desc = string.Empty, critial_rate = 0, hit_rate = 0, dodge_rate = 0, item_id1 = 0, item_id2 = 0},
			new CTJob(){ id = 9, name = "演示坦克", sign = "TempTank", defend_rate = 1f, next_job1 = 0, next_job2 = 0, desc = string.Empty, critial_rate = 0, hit_rate = 0, dodge_rate = 0, item_id1 = 0, item_id2 = 0},
			new CTJob(){ id = 10, name = "演示萨满", sign = "TempSaman", defend_rate = 1f, next_job1 = 0, next_job2 = 0, desc = string.Empty, critial_rate = 0, hit_rate = 0, dodge_rate = 0, item_id1 = 0, item_id2 = 0},
			new CTJob(){ id = 11, name = "演示射手", sign = "TempArcher", defend_rate = 1f, next_job1 = 0, next_job2 = 0, desc = string.Empty, critial_rate = 0, hit_rate = 0, dodge_rate = 0, item_id1 = 0, item_id2 = 0},
			new CTJob(){ id = 12, name = "演示猎人", sign = "TempHunter", defend_rate = 1f, next_job1 = 0, next_job2 = 0, desc = string.Empty, critial_rate = 0, hit_rate = 0, dodge_rate = 0, item_id1 = 0, item_id2 = 0},
			new CTJob(){ id = 13, name = "Barbarian", sign = "NPC", defend_rate = 1f, next_job1 = 0, next_job2 = 0, desc = string.Empty, critial_rate = 0, hit_rate = 0, dodge_rate = 0, item_id1 = 0, item_id2 = 0},
			new CTJob(){ id = 14, name = "Guardian", sign = "Guardian", defend_rate = 1f, next_job1 = 0, next_job2 = 0, desc = "Guardian is well equipped with a giant shield and hammer. With his massive armor, he can protect his teammates from danger.", critial_rate = 0, hit_rate = 0, dodge_rate = 0, item_id1 = 567, item_id2 = 570},
			new CTJob(){ id = 15, name = "Berserker", sign = "Berserker", defend_rate = 1f, next_job1 = 0, next_job2 = 0, desc = "Berserker is a massive, heavily-armed worrior with a giant mace. He is good at fighting with single enemies.", critial_rate = 0, hit_rate = 0, dodge_rate = 0, item_id1 = 591, item_id2 = 594},
			new CTJob(){ id = 16, name = "Rogue", sign = "Assasin", defend_rate = 1f, next_job1 = 0, next_job2 = 0, desc = "Rogue can easily dodge the attacks from enemies and kills them with his two poison knives.", critial_rate = 10, hit_rate = 0, dodge_rate = 5, item_id1 = 615, item_id2 = 618},
			new CTJob(){ id = 17, name = "Archer", sign = "Ranger", defend_rate = 1f, next_job1 = 0, next_job2 = 0, desc = "Archer uses arrow as his weapon. He can attack his enemies in a long distance.", critial_rate = 5, hit_rate = 0, dodge_rate = 0, item_id1 = 639, item_id2 = 642},
			new CTJob(){ id = 18, name = "Shaman", sign = "Shaman", defend_rate = 1f, next_job1 = 0, next_job2 = 0, desc = "Shaman can heal allies and summon totems by the sound of her drum. She is very popular among the teammates.", critial_rate = 0, hit_rate = 50, dodge_rate = 0, item_id1 = 687, item_id2 = 690},
			new CTJob(){ id = 19, name = "Mage", sign = "Element", defend_rate = 1f, next_job1 = 0, next_job2 = 0, desc = "Mage is an arcane class with the ability of using magics and control the elements.", critial_rate = 0, hit_rate = 50, dodge_rate = 0, item_id1 = 663, item_id2 = 666},
			new CTJob(){ id = 22, name = "Barbarian", sign = "NPC2", defend_rate = 1f, next_job1 = 0, next_job2 = 0, desc = string.Empty, critial_rate = 0, hit_rate = 0, dodge_rate = 0, item_id1 = 0, item_id2 = 0},
		};

		/// <summary>
		/// The number of records in the job table, which getJobIds uses as its loop bound.
		/// </summary>
		public static int JobCount
		{
			get
			{
				return _list.Length;
			}
		}
		
		private static CTJob getListItem(int id)
		{
            for (int i = 0; i < _list.Length; ++i)
			{
                CTJob special_reward= _list[i];
                if (special_reward.id == id)
                {
                    return special_reward;
                }
			}
			throw new Exception("error id=" + id);
		}
		
        public static string getName(int id)
        {
            CTJob item = getListItem(id);
            return item.name;
        }
        public static string getSign(int id)
        {
            CTJob item = getListItem(id);
            return item.sign;
        }
        public static float getDefendRate(int id)
        {
            CTJob item = getListItem(id);
            return item.defend_rate;
        }
        /// <summary>
        /// Turns the stored percentage into a fraction. For example, Rogue (id 16) has critial_rate
        /// 10, so this returns 10 * 0.01f = 0.1f.
        /// </summary>
        public static float getCritRate(int id)
        {
            CTJob item = getListItem(id);
            return item.critial_rate * 0.01f;
        }
        public static float getHitRate(int id)
        {
            CTJob item = getListItem(id);
            return item.hit_rate * 0.01f;
        }
        public static float getDodgeRate(int id)
        {
            CTJob item = getListItem(id);
            return item.dodge_rate * 0.01f;
        }
        public static string getDesc(int id)
        {
            CTJob item = getListItem(id);
            return item.desc;
        }

        /// <summary>
        /// Returns 0 for jobs that have no next job in the table.
        /// </summary>
        public static int getNextJob1(int id)
        {
            CTJob item = getListItem(id);
            return item.next_job1;
        }

        public static int getNextJob2(int id)
        {
            CTJob item = getListItem(id);
            return item.next_job2;
        }

        /// <summary>
        /// Copies the job ids in array order: 1, 2, 3, 9, 10, … 19, 22. TableItem.getJobIds tests
        /// item bitmasks against this list.
        /// </summary>
        static public List<int> getJobIds()
        {
            List<int> list = new List<int>();
            for(int i = 0; i < JobCount; i++)
            {
                list.Add(_list[i].id);
            }
            return list;
        }
	}
	
	//职业人物属性表
	public class CTJobAddData
	{
		//属性---start---
		public System.Int32 id {get;set;}
		/// <summary>
		/// Each row is keyed by its own id and tagged with a job id and a level, so one job can
		/// have several rows.
		/// </summary>
		public System.Int32 job_id {get;set;}
		public System.Int32 level {get;set;}
		public System.Int32 health {get;set;}
		public System.Int32 energy {get;set;}
		public System.Int32 attack {get;set;}
		public System.Int32 defend {get;set;}
		public float speed {get;set;}
		public System.Int32 critial_level {get;set;}
		public System.Int32 dodge_level {get;set;}
		public System.Int32 hit_level {get;set;}
		public System.Int32 block_level {get;set;}
		//属性---end---
	}
}
