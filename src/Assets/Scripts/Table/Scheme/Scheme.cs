/*
 * Static, read-only lookup tables for survey questions and answers, character roles, role
 * attribute types and role levels, each built from a private array that is filled once by its
 * static initializer and only read afterwards. Every Table class follows one pattern: a private
 * getListItem scans its array from index 0 with a hardcoded count, returns the first row whose key
 * matches, and otherwise throws System.Exception with the key in the message; the public getters
 * just pick one field from that row. Questions and answers are joined by question id, so callers
 * go from a question's order to getQuestId and then to TableQuestionAnswer.getAnswer. CTSkill is
 * only a record shape; no code here reads it.
 */
using UnityEngine;

namespace RenneVo.Data
{
	/// <summary>
	/// One survey question row: order is the display position used for lookup, while id is the
	/// value answer rows store in question_id.
	/// </summary>
	public class CTQuestion
	{
		public int id { get;  set;}
		public int order { get;  set;}
		public string title { get;  set;}
	}
	/// <summary>
	/// Question lookup keyed by order, not by id or array index.
	/// </summary>
	public class TableQuestion
	{
		/// <summary>
		/// Linear scan by order. For example, getListItem(2) stops at index 2 and returns the row
		/// with id 3.
		/// </summary>
		private static CTQuestion getListItem(int order)
		{
			// The bound 5 must equal _list's length: a smaller bound hides the trailing rows, and
			// a larger one throws IndexOutOfRangeException before the not-found exception can be
			// reached.
			for(int i=0;i<5;i++)
			{
				var item=_list[i];
				if(item.order==order){return item;}
			}
			// Any order outside 0 to 4, negatives included, ends here, so callers must catch this
			// or pass only valid orders.
			throw new System.Exception("error order="+order);
		}
		public static string getTitle(int order)
		{
			var item=getListItem(order);
			return item.title;
		}
		/// <summary>
		/// Converts a question's position into the id that TableQuestionAnswer expects; for
		/// example, order 4 gives id 5.
		/// </summary>
		public static int getQuestId(int order)
		{
			var item=getListItem(order);
			return item.id;
		}
		/// <summary>
		/// In these rows id equals order plus one, but nothing relies on that, since every lookup
		/// matches on the stored field.
		/// </summary>
		private static CTQuestion[] _list=new CTQuestion[]{
			new CTQuestion(){id=1,order=0,title="1. What's your main impression of the game?"},
			new CTQuestion(){id=2,order=1,title="2. Which feature do you think interests you most i"},
			new CTQuestion(){id=3,order=2,title="3. Which aspect should be improved in this game?"},
			new CTQuestion(){id=4,order=3,title="4.Would you like to recommend this game to your fr"},
			new CTQuestion(){id=5,order=4,title="5. Would you be interested in playing our game aft"},
		};
	}
	/// <summary>
	/// One answer choice: question_id refers to CTQuestion.id, and order is the choice's position
	/// within that question.
	/// </summary>
	public class CTQuestionAnswer
	{
		public int id { get;  set;}
		public int question_id { get;  set;}
		public int order { get;  set;}
		public string answer { get;  set;}
	}
	public class TableQuestionAnswer
	{
		/// <summary>
		/// Matches on the pair (questionId, order); neither value alone is unique, because every
		/// question reuses orders 0 to 3.
		/// </summary>
		private static CTQuestionAnswer getListItem(int questionId,int order)
		{
			// 20 is five questions times four answers; the bound must track _list's length
			// whenever rows are added.
			for(int i=0;i<20;i++)
			{
				var item=_list[i];
				if(item.question_id==questionId && order==item.order){return item;}
			}
			throw new System.Exception("error questionId,order="+questionId+","+order);
		}
		/// <summary>
		/// For example, getAnswer(3, 1) scans to index 9 and returns the text of the row with id
		/// 10. Passing a question's order instead of its id picks the wrong question, or throws for
		/// order 0.
		/// </summary>
		public static string getAnswer(int questionId,int order)
		{
			var item=getListItem(questionId,order);
			return item.answer;
		}
		private static CTQuestionAnswer[] _list=new CTQuestionAnswer[]{
			new CTQuestionAnswer(){id=1,question_id=1,order=0,answer="Excellent! That's what I want!"},
			new CTQuestionAnswer(){id=2,question_id=1,order=1,answer="Good, But there are still many improve need to be "},
			new CTQuestionAnswer(){id=3,question_id=1,order=2,answer="Fair. Just for killing my boredom"},
			new CTQuestionAnswer(){id=4,question_id=1,order=3,answer="Poor. I don't like this game!"},
			new CTQuestionAnswer(){id=5,question_id=2,order=0,answer="Brilliant game scenes. I like the style."},
			new CTQuestionAnswer(){id=6,question_id=2,order=1,answer="Character Building. I like the feeling of getting "},
			new CTQuestionAnswer(){id=7,question_id=2,order=2,answer="Battle Strategy. Victroy by changing skills."},
			new CTQuestionAnswer(){id=8,question_id=2,order=3,answer="Teamwork. Fighting with other players."},
			new CTQuestionAnswer(){id=9,question_id=3,order=0,answer="Game Scene is not good enough"},
			new CTQuestionAnswer(){id=10,question_id=3,order=1,answer="My character is too weak and grow too slow."},
			new CTQuestionAnswer(){id=11,question_id=3,order=2,answer="The battle is too boring"},
			new CTQuestionAnswer(){id=12,question_id=3,order=3,answer="Hard to play with other players."},
			new CTQuestionAnswer(){id=13,question_id=4,order=0,answer="Yes, I would like to."},
			new CTQuestionAnswer(){id=14,question_id=4,order=1,answer="I will recommend to them after the game became bet"},
			new CTQuestionAnswer(){id=15,question_id=4,order=2,answer="Not likely. It's not worth to be recommended."},
			new CTQuestionAnswer(){id=16,question_id=4,order=3,answer="No, I don't like talking about games with friends."},
			new CTQuestionAnswer(){id=17,question_id=5,order=0,answer="Yes, I would like to."},
			new CTQuestionAnswer(){id=18,question_id=5,order=1,answer="Maybe, I am looking forward to the new contents."},
			new CTQuestionAnswer(){id=19,question_id=5,order=2,answer="Not sure. Unless It getting much better."},
			new CTQuestionAnswer(){id=20,question_id=5,order=3,answer="No, I hate this game"},
		};
	}
	/// <summary>
	/// A playable or demo role keyed by id and linked to a job by job_id; sex 0 and 1 split each
	/// job into two rows.
	/// </summary>
	public class CTRole
	{
		public int id { get; set; }
		public string name { get; set; }
		public int job_id { get; set; }
		public int sex { get; set; }
	}
	public class TableRole
	{
		/// <summary>
		/// Matches on the stored id rather than the position, because the array is not sorted by
		/// id: id 3 sits at index 0.
		/// </summary>
		private static CTRole getListItem(int id)
		{
			for(int i=0;i<25;i++)
			{
				var item=_list[i];
				if(item.id==id){return item;}
			}
			throw new System.Exception("error id="+id);
		}
		public static string getName(int id)
		{
			var item=getListItem(id);
			return item.name;
		}
		public static int getJob(int id)
		{
			var item=getListItem(id);
			return item.job_id;
		}
		/// <summary>
		/// Only sex 0 counts as male here; any other stored value, not just 1, yields false.
		/// </summary>
		public static bool isMale(int id)
		{
			var item=getListItem(id);
			return item.sex==0;
		}
		/// <summary>
		/// Reverse lookup from a (job, sex) pair to the role id. Each pair occurs once in _list, so
		/// the first match is the only match; for example, getRoleId(22, 1) reaches index 24 and
		/// returns 11. A job with no row for the requested sex, such as job 9 with sex 1, throws.
		/// </summary>
		public static int getRoleId(int jobId,int sex)
		{
			for(int i=0;i<25;i++)
			{
				var item=_list[i];
				if(item.job_id==jobId && item.sex==sex){return item.id;}
			}
			throw new System.Exception("error jobId= ,sex ="+jobId+","+sex);
		}
		/// <summary>
		/// Ids 1 to 25 each appear once, but in no particular order, which is why every lookup
		/// scans the whole array instead of indexing by id.
		/// </summary>
		private static CTRole[] _list=new CTRole[]{
			new CTRole(){id=3,name="法师男",job_id=1,sex=0},
			new CTRole(){id=4,name="法师女",job_id=1,sex=1},
			new CTRole(){id=1,name="战士男",job_id=2,sex=0},
			new CTRole(){id=2,name="战士女",job_id=2,sex=1},
			new CTRole(){id=5,name="猎人男",job_id=3,sex=0},
			new CTRole(){id=6,name="猎人女",job_id=3,sex=1},
			new CTRole(){id=8,name="演示坦克",job_id=9,sex=0},
			new CTRole(){id=7,name="演示萨满",job_id=10,sex=1},
			new CTRole(){id=9,name="演示射手",job_id=11,sex=1},
			new CTRole(){id=10,name="演示猎人",job_id=12,sex=0},
			new CTRole(){id=12,name="Brook",job_id=13,sex=0},
			new CTRole(){id=14,name="守卫男",job_id=14,sex=0},
			new CTRole(){id=15,name="守卫女",job_id=14,sex=1},
			new CTRole(){id=16,name="狂战男",job_id=15,sex=0},
			new CTRole(){id=17,name="狂战女",job_id=15,sex=1},
			new CTRole(){id=18,name="盗贼男",job_id=16,sex=0},
			new CTRole(){id=19,name="盗贼女",job_id=16,sex=1},
			new CTRole(){id=20,name="射手男",job_id=17,sex=0},
			new CTRole(){id=21,name="射手女",job_id=17,sex=1},
			new CTRole(){id=22,name="萨满男",job_id=18,sex=0},
			new CTRole(){id=23,name="萨满女",job_id=18,sex=1},
			new CTRole(){id=25,name="法师女",job_id=19,sex=1},
			new CTRole(){id=24,name="法师男",job_id=19,sex=0},
			new CTRole(){id=13,name="Chad",job_id=22,sex=0},
			new CTRole(){id=11,name="Beryl",job_id=22,sex=1},
		};
	}
	/// <summary>
	/// Attribute metadata: name is the display text, and sign repeats the matching
	/// RoleAttributeType member name.
	/// </summary>
	public class CTRoleAttributeType
	{
		public int id { get;  set;}
		public string name { get;  set;}
		public string sign { get;  set;}
	}
	public class TableRoleAttributeType
	{
		/// <summary>
		/// Lookup by id over 8 rows; any id outside 1 to 8 throws.
		/// </summary>
		private static CTRoleAttributeType getListItem(int id)
		{
			for(int i=0;i<8;i++)
			{
				var item=_list[i];
				if(item.id==id){return item;}
			}
			throw new System.Exception("error id="+id);
		}
		public static string getName(int id)
		{
			var item=getListItem(id);
			return item.name;
		}
		private static CTRoleAttributeType[] _list=new CTRoleAttributeType[]{
			new CTRoleAttributeType(){id=1,name="Health",sign="HEALTH"},
			new CTRoleAttributeType(){id=2,name="Attack",sign="ATTACK"},
			new CTRoleAttributeType(){id=3,name="Armor",sign="DEFEND"},
			new CTRoleAttributeType(){id=4,name="Speed",sign="SPEED"},
			new CTRoleAttributeType(){id=5,name="Critical",sign="CRITIAL_LEVEL"},
			new CTRoleAttributeType(){id=6,name="Dodge",sign="DODGE_LEVEL"},
			new CTRoleAttributeType(){id=7,name="Hit",sign="HIT_LEVEL"},
			new CTRoleAttributeType(){id=8,name="Blocking",sign="BLOCK_LEVEL"},
		};
		/// <summary>
		/// The enum values equal the row ids, so (int)RoleAttributeType.DEFEND is 3 and getName(3)
		/// returns "Armor". Adding an attribute means changing the enum, the array and the loop
		/// bound together.
		/// </summary>
		public enum RoleAttributeType{
			HEALTH=1,
			ATTACK=2,
			DEFEND=3,
			SPEED=4,
			CRITIAL_LEVEL=5,
			DODGE_LEVEL=6,
			HIT_LEVEL=7,
			BLOCK_LEVEL=8,
		}
	}
	/// <summary>
	/// Per-level row: level is the lookup key, need_exp is the value getNeedExp returns, and id is
	/// only a row label.
	/// </summary>
	public class CTRoleLevel
	{
		public int id { get;  set;}
		public int level { get;  set;}
		public int need_exp { get;  set;}
		public int mission_award_item_rate { get;  set;}
	}
	public class TableRoleLevel
	{
		/// <summary>
		/// Matches on level rather than id, because the ids jump from 20 to 81 at level 21.
		/// </summary>
		private static CTRoleLevel getListItem(int level)
		{
			for(int i=0;i<80;i++)
			{
				var item=_list[i];
				if(item.level==level){return item;}
			}
			throw new System.Exception("error level="+level);
		}
		/// <summary>
		/// Fixed at 80 to match the last row's level and the loop bound; getNeedExp(maxLevel + 1)
		/// throws, so callers must stop at this value.
		/// </summary>
		public static int maxLevel{get{return 80;}}
		/// <summary>
		/// For example, getNeedExp(21) scans to index 20, the row with id 81, and returns 347965.
		/// Level 0 or below throws.
		/// </summary>
		public static int getNeedExp(int level)
		{
			var item=getListItem(level);
			return item.need_exp;
		}
		/// <summary>
		/// need_exp grows with level and peaks at 1260096305 for level 80, which still fits in an
		/// int; any larger value added here would have to be checked against int.MaxValue,
		/// 2147483647.
		/// </summary>
		private static CTRoleLevel[] _list=new CTRoleLevel[]{
			new CTRoleLevel(){id=1,level=1,need_exp=9,mission_award_item_rate=50},
			new CTRoleLevel(){id=2,level=2,need_exp=18,mission_award_item_rate=50},
			new CTRoleLevel(){id=3,level=3,need_exp=27,mission_award_item_rate=50},
			new CTRoleLevel(){id=4,level=4,need_exp=36,mission_award_item_rate=50},
			new CTRoleLevel(){id=5,level=5,need_exp=371,mission_award_item_rate=50},
			new CTRoleLevel(){id=6,level=6,need_exp=692,mission_award_item_rate=30},
			new CTRoleLevel(){id=7,level=7,need_exp=823,mission_award_item_rate=30},
			new CTRoleLevel(){id=8,level=8,need_exp=955,mission_award_item_rate=30},
			new CTRoleLevel(){id=9,level=9,need_exp=1087,mission_award_item_rate=30},
			new CTRoleLevel(){id=10,level=10,need_exp=1219,mission_award_item_rate=30},
			new CTRoleLevel(){id=11,level=11,need_exp=45759,mission_award_item_rate=10},
			new CTRoleLevel(){id=12,level=12,need_exp=56294,mission_award_item_rate=10},
			new CTRoleLevel(){id=13,level=13,need_exp=68474,mission_award_item_rate=10},
			new CTRoleLevel(){id=14,level=14,need_exp=82959,mission_award_item_rate=10},
			new CTRoleLevel(){id=15,level=15,need_exp=101065,mission_award_item_rate=10},
			new CTRoleLevel(){id=16,level=16,need_exp=163777,mission_award_item_rate=8},
			new CTRoleLevel(){id=17,level=17,need_exp=181472,mission_award_item_rate=8},
			new CTRoleLevel(){id=18,level=18,need_exp=200812,mission_award_item_rate=8},
			new CTRoleLevel(){id=19,level=19,need_exp=222210,mission_award_item_rate=8},
			new CTRoleLevel(){id=20,level=20,need_exp=245666,mission_award_item_rate=8},
			new CTRoleLevel(){id=81,level=21,need_exp=347965,mission_award_item_rate=8},
			new CTRoleLevel(){id=82,level=22,need_exp=384835,mission_award_item_rate=8},
			new CTRoleLevel(){id=83,level=23,need_exp=425393,mission_award_item_rate=8},
			new CTRoleLevel(){id=84,level=24,need_exp=469637,mission_award_item_rate=8},
			new CTRoleLevel(){id=85,level=25,need_exp=518951,mission_award_item_rate=8},
			new CTRoleLevel(){id=86,level=26,need_exp=725080,mission_award_item_rate=8},
			new CTRoleLevel(){id=87,level=27,need_exp=800598,mission_award_item_rate=8},
			new CTRoleLevel(){id=88,level=28,need_exp=884281,mission_award_item_rate=8},
			new CTRoleLevel(){id=89,level=29,need_exp=976128,mission_award_item_rate=8},
			new CTRoleLevel(){id=90,level=30,need_exp=1076649,mission_award_item_rate=8},
			new CTRoleLevel(){id=91,level=31,need_exp=1489203,mission_award_item_rate=8},
			new CTRoleLevel(){id=92,level=32,need_exp=1643104,mission_award_item_rate=8},
			new CTRoleLevel(){id=93,level=33,need_exp=1812674,mission_award_item_rate=8},
			new CTRoleLevel(){id=94,level=34,need_exp=1999035,mission_award_item_rate=8},
			new CTRoleLevel(){id=95,level=35,need_exp=2205542,mission_award_item_rate=8},
			new CTRoleLevel(){id=96,level=36,need_exp=3025612,mission_award_item_rate=8},
			new CTRoleLevel(){id=97,level=37,need_exp=3337430,mission_award_item_rate=8},
			new CTRoleLevel(){id=98,level=38,need_exp=3680917,mission_award_item_rate=8},
			new CTRoleLevel(){id=99,level=39,need_exp=4059119,mission_award_item_rate=8},
			new CTRoleLevel(){id=100,level=40,need_exp=4476297,mission_award_item_rate=8},
			new CTRoleLevel(){id=101,level=41,need_exp=6252167,mission_award_item_rate=8},
			new CTRoleLevel(){id=102,level=42,need_exp=7240206,mission_award_item_rate=8},
			new CTRoleLevel(){id=103,level=43,need_exp=8383188,mission_award_item_rate=8},
			new CTRoleLevel(){id=104,level=44,need_exp=9706133,mission_award_item_rate=8},
			new CTRoleLevel(){id=105,level=45,need_exp=11238450,mission_award_item_rate=8},
			new CTRoleLevel(){id=106,level=46,need_exp=15320135,mission_award_item_rate=8},
			new CTRoleLevel(){id=107,level=47,need_exp=17736495,mission_award_item_rate=8},
			new CTRoleLevel(){id=108,level=48,need_exp=20534586,mission_award_item_rate=8},
			new CTRoleLevel(){id=109,level=49,need_exp=23773387,mission_award_item_rate=8},
			new CTRoleLevel(){id=110,level=50,need_exp=27524621,mission_award_item_rate=8},
			new CTRoleLevel(){id=111,level=51,need_exp=36605658,mission_award_item_rate=8},
			new CTRoleLevel(){id=112,level=52,need_exp=40001773,mission_award_item_rate=8},
			new CTRoleLevel(){id=113,level=53,need_exp=43714381,mission_award_item_rate=8},
			new CTRoleLevel(){id=114,level=54,need_exp=47769730,mission_award_item_rate=8},
			new CTRoleLevel(){id=115,level=55,need_exp=52201640,mission_award_item_rate=8},
			new CTRoleLevel(){id=116,level=56,need_exp=67843457,mission_award_item_rate=8},
			new CTRoleLevel(){id=117,level=57,need_exp=74137695,mission_award_item_rate=8},
			new CTRoleLevel(){id=118,level=58,need_exp=81014793,mission_award_item_rate=8},
			new CTRoleLevel(){id=119,level=59,need_exp=88530670,mission_award_item_rate=8},
			new CTRoleLevel(){id=120,level=60,need_exp=96743398,mission_award_item_rate=8},
			new CTRoleLevel(){id=121,level=61,need_exp=125259328,mission_award_item_rate=8},
			new CTRoleLevel(){id=122,level=62,need_exp=136877586,mission_award_item_rate=8},
			new CTRoleLevel(){id=123,level=63,need_exp=149574303,mission_award_item_rate=8},
			new CTRoleLevel(){id=124,level=64,need_exp=163447625,mission_award_item_rate=8},
			new CTRoleLevel(){id=125,level=65,need_exp=178607109,mission_award_item_rate=8},
			new CTRoleLevel(){id=126,level=66,need_exp=230482138,mission_award_item_rate=8},
			new CTRoleLevel(){id=127,level=67,need_exp=251856875,mission_award_item_rate=8},
			new CTRoleLevel(){id=128,level=68,need_exp=275211804,mission_award_item_rate=8},
			new CTRoleLevel(){id=129,level=69,need_exp=300734022,mission_award_item_rate=8},
			new CTRoleLevel(){id=130,level=70,need_exp=328622090,mission_award_item_rate=8},
			new CTRoleLevel(){id=131,level=71,need_exp=422802314,mission_award_item_rate=8},
			new CTRoleLevel(){id=132,level=72,need_exp=462011022,mission_award_item_rate=8},
			new CTRoleLevel(){id=133,level=73,need_exp=504855787,mission_award_item_rate=8},
			new CTRoleLevel(){id=134,level=74,need_exp=551672022,mission_award_item_rate=8},
			new CTRoleLevel(){id=135,level=75,need_exp=602830141,mission_award_item_rate=8},
			new CTRoleLevel(){id=136,level=76,need_exp=785237674,mission_award_item_rate=8},
			new CTRoleLevel(){id=137,level=77,need_exp=883797208,mission_award_item_rate=8},
			new CTRoleLevel(){id=138,level=78,need_exp=994725757,mission_award_item_rate=8},
			new CTRoleLevel(){id=139,level=79,need_exp=1119576099,mission_award_item_rate=8},
			new CTRoleLevel(){id=140,level=80,need_exp=1260096305,mission_award_item_rate=8},
		};
	}
	/// <summary>
	/// Skill record: skill_type, desc and skill_config are plain fields that nothing in this code
	/// reads or parses.
	/// </summary>
	public class CTSkill
	{
		public int id { get; set; }
		public string name { get; set; }
		public string sign { get; set; }
		public int skill_type { get; set; }
		public string desc { get; set; }
		public string skill_config { get; set; }
	}
}
