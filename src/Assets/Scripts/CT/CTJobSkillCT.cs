/*
 * Holds a fixed in-memory table of rows, each linking a job id to a skill id and a required level,
 * and answers lookups over it by linear scans. getSkillList and getSkillListByIsShow turn a job id
 * into a list of row ids. Callers then pass those row ids to getNeedLevel and getSkillId to read
 * each row's level and skill. getId goes the other way, from a skill id back to a row id. Every
 * lookup throws a plain Exception carrying the searched value when nothing matches, rather than
 * returning null or an empty list. The array is static, so all callers share the same row objects,
 * and those objects have public setters.
 */
using System;
using System.Collections.Generic;

namespace RenneVo.Data{
    
	/// <summary>
	/// One row of the job-skill table; every field is a plain int with a public setter, filled by
	/// the object initializers in TableJobSkill.
	/// </summary>
	public class CTJobSkill
	{
		/// <summary>
		/// Parameterless constructor that each object initializer in the table array calls before
		/// setting the properties.
		/// </summary>
		public CTJobSkill(){}
		
		/**
		 * id Number  
		 */
		public int id{get;set;}
		/**
		 * level Number 技能需要等级 
		 */
		public int level{get;set;}
		/**
		 * job_id Number 职业id 
		 */
		public int job_id{get;set;}
		/**
		 * skill_id Number  
		 */
		public int skill_id{get;set;}
		/**
		 * is_show Number 是否默认显示 
		 */
		public int is_show{get;set;}
	}
	
	/// <summary>
	/// Static lookup methods over _list with no instance state. Every search scans rows in array
	/// order, so when a key repeats the first matching row wins.
	/// </summary>
	public class TableJobSkill
	{
		/// <summary>
		/// Rows are not grouped or sorted by job or level. Job 14 appears at ids 109 to 113 and
		/// again at 148, 150 and 151. Within a job the levels are mixed: id 111 at level 30 comes
		/// before id 112 at level 20. Lists built from this array keep that order.
		/// </summary>
		private static CTJobSkill[] _list = new CTJobSkill[]{
		new CTJobSkill(){
			// Row ids have gaps (1, 3, 6, 96, 101 and so on), so an id cannot serve as an array
			// index and every lookup must search by the id field.
			id = 1,
			level = 1,
			job_id = 1,
			skill_id = 141,
			is_show = 0
		},
		new CTJobSkill(){
			id = 3,
			level = 1,
			job_id = 3,
			skill_id = 101,
			is_show = 0
		},
		new CTJobSkill(){
			id = 6,
			level = 1,
			job_id = 3,
			skill_id = 102,
			is_show = 1
		},
		new CTJobSkill(){
			id = 96,
			level = 9,
			job_id = 3,
			skill_id = 103,
			is_show = 0
		},
		new CTJobSkill(){
			id = 101,
			level = 9,
			job_id = 1,
			skill_id = 114,
			is_show = 0
		},
		new CTJobSkill(){
			id = 103,
			level = 1,
			job_id = 2,
			skill_id = 101,
			is_show = 0
		},
		new CTJobSkill(){
			id = 105,
			level = 1,
			job_id = 1,
			skill_id = 113,
			is_show = 0
		},
		new CTJobSkill(){
			id = 106,
			level = 1,
			job_id = 2,
			skill_id = 127,
			is_show = 0
		},
		new CTJobSkill(){
			id = 107,
			level = 9,
			job_id = 2,
			skill_id = 128,
			is_show = 0
		},
		new CTJobSkill(){
			id = 109,
			level = 10,
			job_id = 14,
			skill_id = 129,
			is_show = 1
		},
		new CTJobSkill(){
			id = 110,
			level = 15,
			job_id = 14,
			skill_id = 130,
			is_show = 0
		},
		new CTJobSkill(){
			id = 111,
			level = 30,
			job_id = 14,
			skill_id = 131,
			is_show = 0
		},
		new CTJobSkill(){
			id = 112,
			level = 20,
			job_id = 14,
			skill_id = 150,
			is_show = 0
		},
		new CTJobSkill(){
			id = 113,
			level = 25,
			job_id = 14,
			skill_id = 133,
			is_show = 0
		},
		new CTJobSkill(){
			id = 115,
			level = 10,
			job_id = 15,
			skill_id = 134,
			is_show = 1
		},
		new CTJobSkill(){
			id = 116,
			level = 25,
			job_id = 15,
			skill_id = 135,
			is_show = 0
		},
		new CTJobSkill(){
			id = 117,
			level = 12,
			job_id = 15,
			skill_id = 136,
			is_show = 0
		},
		new CTJobSkill(){
			id = 118,
			level = 15,
			job_id = 15,
			skill_id = 137,
			is_show = 0
		},
		new CTJobSkill(){
			id = 119,
			level = 20,
			job_id = 15,
			skill_id = 138,
			is_show = 0
		},
		new CTJobSkill(){
			id = 121,
			level = 10,
			job_id = 16,
			skill_id = 104,
			is_show = 1
		},
		new CTJobSkill(){
			id = 122,
			level = 12,
			job_id = 16,
			skill_id = 105,
			is_show = 0
		},
		new CTJobSkill(){
			id = 123,
			level = 15,
			job_id = 16,
			skill_id = 106,
			is_show = 0
		},
		new CTJobSkill(){
			id = 124,
			level = 25,
			job_id = 16,
			skill_id = 107,
			is_show = 0
		},
		new CTJobSkill(){
			id = 125,
			level = 20,
			job_id = 16,
			skill_id = 154,
			is_show = 0
		},
		new CTJobSkill(){
			id = 127,
			level = 10,
			job_id = 17,
			skill_id = 109,
			is_show = 1
		},
		new CTJobSkill(){
			id = 128,
			level = 25,
			job_id = 17,
			skill_id = 110,
			is_show = 0
		},
		new CTJobSkill(){
			id = 129,
			level = 15,
			job_id = 17,
			skill_id = 111,
			is_show = 0
		},
		new CTJobSkill(){
			id = 130,
			level = 30,
			job_id = 17,
			skill_id = 112,
			is_show = 0
		},
		new CTJobSkill(){
			id = 131,
			level = 10,
			job_id = 18,
			skill_id = 120,
			is_show = 0
		},
		new CTJobSkill(){
			id = 132,
			level = 15,
			job_id = 18,
			skill_id = 123,
			is_show = 0
		},
		new CTJobSkill(){
			id = 133,
			level = 10,
			job_id = 18,
			skill_id = 121,
			is_show = 1
		},
		new CTJobSkill(){
			id = 134,
			level = 12,
			job_id = 18,
			skill_id = 122,
			is_show = 0
		},
		new CTJobSkill(){
			id = 135,
			level = 20,
			job_id = 18,
			skill_id = 152,
			is_show = 0
		},
		new CTJobSkill(){
			id = 136,
			level = 25,
			job_id = 18,
			skill_id = 124,
			is_show = 0
		},
		new CTJobSkill(){
			id = 137,
			level = 30,
			job_id = 18,
			skill_id = 125,
			is_show = 0
		},
		new CTJobSkill(){
			id = 138,
			level = 15,
			job_id = 19,
			skill_id = 117,
			is_show = 0
		},
		new CTJobSkill(){
			id = 139,
			level = 10,
			job_id = 19,
			skill_id = 115,
			is_show = 1
		},
		new CTJobSkill(){
			id = 140,
			level = 12,
			job_id = 19,
			skill_id = 116,
			is_show = 0
		},
		new CTJobSkill(){
			id = 141,
			level = 20,
			job_id = 19,
			skill_id = 151,
			is_show = 0
		},
		new CTJobSkill(){
			id = 142,
			level = 25,
			job_id = 19,
			skill_id = 118,
			is_show = 0
		},
		new CTJobSkill(){
			id = 143,
			level = 30,
			job_id = 19,
			skill_id = 119,
			is_show = 0
		},
		new CTJobSkill(){
			id = 144,
			level = 12,
			job_id = 17,
			skill_id = 139,
			is_show = 0
		},
		new CTJobSkill(){
			id = 145,
			level = 7,
			job_id = 1,
			skill_id = 142,
			is_show = 0
		},
		new CTJobSkill(){
			id = 146,
			level = 7,
			job_id = 2,
			skill_id = 142,
			is_show = 0
		},
		new CTJobSkill(){
			id = 147,
			level = 7,
			job_id = 3,
			skill_id = 142,
			is_show = 0
		},
		new CTJobSkill(){
			id = 148,
			level = 12,
			job_id = 14,
			skill_id = 153,
			is_show = 0
		},
		new CTJobSkill(){
			id = 149,
			level = 20,
			job_id = 17,
			skill_id = 108,
			is_show = 0
		},
		new CTJobSkill(){
			id = 150,
			level = 35,
			job_id = 14,
			skill_id = 155,
			is_show = 0
		},
		new CTJobSkill(){
			id = 151,
			level = 40,
			job_id = 14,
			skill_id = 156,
			is_show = 0
		},
		new CTJobSkill(){
			id = 152,
			level = 30,
			job_id = 15,
			skill_id = 157,
			is_show = 0
		},
		new CTJobSkill(){
			id = 153,
			level = 35,
			job_id = 15,
			skill_id = 158,
			is_show = 0
		},
		new CTJobSkill(){
			id = 154,
			level = 40,
			job_id = 15,
			skill_id = 159,
			is_show = 0
		},
		new CTJobSkill(){
			id = 155,
			level = 30,
			job_id = 16,
			skill_id = 160,
			is_show = 0
		},
		new CTJobSkill(){
			id = 156,
			level = 35,
			job_id = 16,
			skill_id = 161,
			is_show = 0
		},
		new CTJobSkill(){
			id = 157,
			level = 40,
			job_id = 16,
			skill_id = 162,
			is_show = 0
		},
		new CTJobSkill(){
			id = 158,
			level = 35,
			job_id = 17,
			skill_id = 163,
			is_show = 0
		},
		new CTJobSkill(){
			id = 159,
			level = 40,
			job_id = 17,
			skill_id = 164,
			is_show = 0
		},
		new CTJobSkill(){
			id = 160,
			level = 35,
			job_id = 18,
			skill_id = 167,
			is_show = 0
		},
		new CTJobSkill(){
			id = 161,
			level = 40,
			job_id = 18,
			skill_id = 168,
			is_show = 0
		},
		new CTJobSkill(){
			id = 162,
			level = 35,
			job_id = 19,
			skill_id = 165,
			is_show = 0
		},
		new CTJobSkill(){
			id = 163,
			level = 40,
			job_id = 19,
			skill_id = 166,
			is_show = 0
		}};

		/// <summary>
		/// Returns the shared row instance whose id matches, so changing its properties changes the
		/// table for every caller; throws when no row has that id.
		/// </summary>
		private static CTJobSkill getListItem(int id)
		{
			CTJobSkill item;
			for(int i=0;i<_list.Length;i++)
			{
				item = _list[i];
				if(item.id == id)
				{
					return item;
				}
			}
			// Reached only after every row was checked; the message carries the id that was not
			// found.
			throw new Exception("error id="+id);
		}

		/// <summary>
		/// Collects the row ids for one job, not its skill ids, in array order. For example, job 3
		/// yields [3, 6, 96, 147], which getSkillId maps to skills 101, 102, 103 and 142. A job
		/// with no rows throws instead of returning an empty list, so callers must pass a job that
		/// is present in the table.
		/// </summary>
		public static List<int> getSkillList(int job)
		{
			List<int> list = new List<int>();
			CTJobSkill item;
			for(int i=0;i<_list.Length;i++)
			{
				item = _list[i];
				if(item.job_id == job)
				{
					// The row id is stored so that each entry can be fed straight into
					// getNeedLevel or getSkillId.
					list.Add(item.id);
				}
			}
			if(list.Count <=0)
			{
				throw new Exception("error job="+job);
			}
			return list;
		}

		/// <summary>
		/// Runs the same scan as getSkillList but also requires is_show to be 1 when isShow is true
		/// and 0 when it is false. It throws when the filtered list is empty. That happens for job
		/// 1 with isShow true, since all of job 1's rows have is_show 0, while job 3 with true
		/// gives [6]. The message names only the flag, not the job.
		/// </summary>
		public static List<int> getSkillListByIsShow(int job,bool isShow)
		{
			List<int> list = new List<int>();
			CTJobSkill item;
			for(int i=0;i<_list.Length;i++)
			{
				item = _list[i];
				if(item.job_id == job)
				{
				 // Turns the bool into the stored int before comparing; a row whose is_show is
				 // neither 0 nor 1 matches neither choice.
				 if(item.is_show == (isShow?1:0)){
					list.Add(item.id);
				 }
				}
			}
			if(list.Count <=0)
			{
				throw new Exception("error isShow="+isShow);
			}
			return list;
		}

		/// <summary>
		/// Reverse lookup from skill id to row id, returning the first row in array order
		/// regardless of job. Skill 142 belongs to rows 145, 146 and 147, yet always yields 145.
		/// Skill 101 yields 3 even though row 103 has it too.
		/// </summary>
		public static int getId(int skillId)
		{
			for(int i=0;i<_list.Length;i++)
			{
				CTJobSkill item = _list[i];
				if(item.skill_id == skillId)
				{
					return item.id;
				}
			}
			throw new Exception("error skillId= "+skillId);

		}

		/// <summary>
		/// Reads the required level stored for a row id, e.g. 96 gives 9 and 151 gives 40; an id
		/// not in the table, such as 2, throws.
		/// </summary>
		public static int getNeedLevel(int id)
		{
			for(int i=0;i<_list.Length;i++)
			{
				CTJobSkill item = _list[i];
				if(item.id == id)
				{
					return item.level;
				}
			}
			throw new Exception("error id= "+id);

		}

		/// <summary>
		/// Reads the skill id for a row id, the step that turns the entries returned by
		/// getSkillList into skill ids; e.g. 112 gives 150. Unknown ids throw with the id in the
		/// message.
		/// </summary>
		public static int getSkillId(int id)
		{
			for(int i=0;i<_list.Length;i++)
			{
				CTJobSkill item = _list[i];
				if(item.id == id)
				{
					return item.skill_id;
				}
			}
			throw new Exception("error id= "+id);

		}
	}
}
