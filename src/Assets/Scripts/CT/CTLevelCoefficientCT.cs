/*
 * Holds a fixed table of four integer coefficients per level and returns one of them for a given
 * level. Each public getter finds its row through getListItem, which scans by the level field. The
 * getter then substitutes 1 for a stored 0, so the result is never zero. A level with no row,
 * meaning anything outside 1 to 80 in this table, makes getListItem throw, and that exception
 * passes straight through the getter. The array is static and built by the static initializer, so
 * every caller reads the same row objects.
 */
using System;

namespace RenneVo.Data{
	/// <summary>
	/// One row of the coefficient table: a level and four per-stat values. The id equals the level
	/// in every row, but the lookups here key on level, not id.
	/// </summary>
	public class CTLevelCoefficient
	{
		/// <summary>
		/// Parameterless constructor that the array's object initializers call before setting each
		/// property.
		/// </summary>
		public CTLevelCoefficient(){}
		
		/**
		 * id Number  
		 */
		public int id{get;set;}
		/**
		 * level Number 等级 
		 */
		public int level{get;set;}
		/**
		 * critial_level_c Number 技能等级 
		 */
		public int critial_level_c{get;set;}
		/**
		 * dodge_level_c Number 技能等级 
		 */
		public int dodge_level_c{get;set;}
		/**
		 * hit_level_c Number 技能等级 
		 */
		public int hit_level_c{get;set;}
		/**
		 * block_level_c Number 技能等级 
		 */
		public int block_level_c{get;set;}
	}
	
	/// <summary>
	/// Static-only lookup class with no instance members; all four getters share one linear search
	/// through getListItem.
	/// </summary>
	public class TableLevelCoefficient
	{
		/// <summary>
		/// Eighty rows covering levels 1 through 80 with no gaps. Up to level 39, values stay flat
		/// inside bands and jump at levels 5, 10, 15, 20 and so on. Crit, hit and block go 80, 180,
		/// 280 and 380, then 900 at level 20, 1400 at 25, 1900 at 30 and 2400 at 35. Dodge sits 30
		/// above them in the first four bands and 100 or 200 above afterwards.
		/// </summary>
		private static CTLevelCoefficient[] _list = new CTLevelCoefficient[]{
		new CTLevelCoefficient(){
			// From level 40, crit, hit and block rise by 100 each level: 2500 at 40, 3400 at 49,
			// 6500 at 80. Dodge holds 3000 for levels 40 to 44 and 3500 for 45 to 49. From level
			// 50 dodge stays exactly 100 above the others, giving 3600 at 50 and 6600 at 80. In
			// every row crit, hit and block are equal.
			id = 1,
			level = 1,
			critial_level_c = 80,
			dodge_level_c = 110,
			hit_level_c = 80,
			block_level_c = 80
		},
		new CTLevelCoefficient(){
			id = 2,
			level = 2,
			critial_level_c = 80,
			dodge_level_c = 110,
			hit_level_c = 80,
			block_level_c = 80
		},
		new CTLevelCoefficient(){
			id = 3,
			level = 3,
			critial_level_c = 80,
			dodge_level_c = 110,
			hit_level_c = 80,
			block_level_c = 80
		},
		new CTLevelCoefficient(){
			id = 4,
			level = 4,
			critial_level_c = 80,
			dodge_level_c = 110,
			hit_level_c = 80,
			block_level_c = 80
		},
		new CTLevelCoefficient(){
			id = 5,
			level = 5,
			critial_level_c = 180,
			dodge_level_c = 210,
			hit_level_c = 180,
			block_level_c = 180
		},
		new CTLevelCoefficient(){
			id = 6,
			level = 6,
			critial_level_c = 180,
			dodge_level_c = 210,
			hit_level_c = 180,
			block_level_c = 180
		},
		new CTLevelCoefficient(){
			id = 7,
			level = 7,
			critial_level_c = 180,
			dodge_level_c = 210,
			hit_level_c = 180,
			block_level_c = 180
		},
		new CTLevelCoefficient(){
			id = 8,
			level = 8,
			critial_level_c = 180,
			dodge_level_c = 210,
			hit_level_c = 180,
			block_level_c = 180
		},
		new CTLevelCoefficient(){
			id = 9,
			level = 9,
			critial_level_c = 180,
			dodge_level_c = 210,
			hit_level_c = 180,
			block_level_c = 180
		},
		new CTLevelCoefficient(){
			id = 10,
			level = 10,
			critial_level_c = 280,
			dodge_level_c = 310,
			hit_level_c = 280,
			block_level_c = 280
		},
		new CTLevelCoefficient(){
			id = 11,
			level = 11,
			critial_level_c = 280,
			dodge_level_c = 310,
			hit_level_c = 280,
			block_level_c = 280
		},
		new CTLevelCoefficient(){
			id = 12,
			level = 12,
			critial_level_c = 280,
			dodge_level_c = 310,
			hit_level_c = 280,
			block_level_c = 280
		},
		new CTLevelCoefficient(){
			id = 13,
			level = 13,
			critial_level_c = 280,
			dodge_level_c = 310,
			hit_level_c = 280,
			block_level_c = 280
		},
		new CTLevelCoefficient(){
			id = 14,
			level = 14,
			critial_level_c = 280,
			dodge_level_c = 310,
			hit_level_c = 280,
			block_level_c = 280
		},
		new CTLevelCoefficient(){
			id = 15,
			level = 15,
			critial_level_c = 380,
			dodge_level_c = 410,
			hit_level_c = 380,
			block_level_c = 380
		},
		new CTLevelCoefficient(){
			id = 16,
			level = 16,
			critial_level_c = 380,
			dodge_level_c = 410,
			hit_level_c = 380,
			block_level_c = 380
		},
		new CTLevelCoefficient(){
			id = 17,
			level = 17,
			critial_level_c = 380,
			dodge_level_c = 410,
			hit_level_c = 380,
			block_level_c = 380
		},
		new CTLevelCoefficient(){
			id = 18,
			level = 18,
			critial_level_c = 380,
			dodge_level_c = 410,
			hit_level_c = 380,
			block_level_c = 380
		},
		new CTLevelCoefficient(){
			id = 19,
			level = 19,
			critial_level_c = 380,
			dodge_level_c = 410,
			hit_level_c = 380,
			block_level_c = 380
		},
		new CTLevelCoefficient(){
			id = 20,
			level = 20,
			critial_level_c = 900,
			dodge_level_c = 1000,
			hit_level_c = 900,
			block_level_c = 900
		},
		new CTLevelCoefficient(){
			id = 21,
			level = 21,
			critial_level_c = 900,
			dodge_level_c = 1000,
			hit_level_c = 900,
			block_level_c = 900
		},
		new CTLevelCoefficient(){
			id = 22,
			level = 22,
			critial_level_c = 900,
			dodge_level_c = 1000,
			hit_level_c = 900,
			block_level_c = 900
		},
		new CTLevelCoefficient(){
			id = 23,
			level = 23,
			critial_level_c = 900,
			dodge_level_c = 1000,
			hit_level_c = 900,
			block_level_c = 900
		},
		new CTLevelCoefficient(){
			id = 24,
			level = 24,
			critial_level_c = 900,
			dodge_level_c = 1000,
			hit_level_c = 900,
			block_level_c = 900
		},
		new CTLevelCoefficient(){
			id = 25,
			level = 25,
			critial_level_c = 1400,
			dodge_level_c = 1600,
			hit_level_c = 1400,
			block_level_c = 1400
		},
		new CTLevelCoefficient(){
			id = 26,
			level = 26,
			critial_level_c = 1400,
			dodge_level_c = 1600,
			hit_level_c = 1400,
			block_level_c = 1400
		},
		new CTLevelCoefficient(){
			id = 27,
			level = 27,
			critial_level_c = 1400,
			dodge_level_c = 1600,
			hit_level_c = 1400,
			block_level_c = 1400
		},
		new CTLevelCoefficient(){
			id = 28,
			level = 28,
			critial_level_c = 1400,
			dodge_level_c = 1600,
			hit_level_c = 1400,
			block_level_c = 1400
		},
		new CTLevelCoefficient(){
			id = 29,
			level = 29,
			critial_level_c = 1400,
			dodge_level_c = 1600,
			hit_level_c = 1400,
			block_level_c = 1400
		},
		new CTLevelCoefficient(){
			id = 30,
			level = 30,
			critial_level_c = 1900,
			dodge_level_c = 2100,
			hit_level_c = 1900,
			block_level_c = 1900
		},
		new CTLevelCoefficient(){
			id = 31,
			level = 31,
			critial_level_c = 1900,
			dodge_level_c = 2100,
			hit_level_c = 1900,
			block_level_c = 1900
		},
		new CTLevelCoefficient(){
			id = 32,
			level = 32,
			critial_level_c = 1900,
			dodge_level_c = 2100,
			hit_level_c = 1900,
			block_level_c = 1900
		},
		new CTLevelCoefficient(){
			id = 33,
			level = 33,
			critial_level_c = 1900,
			dodge_level_c = 2100,
			hit_level_c = 1900,
			block_level_c = 1900
		},
		new CTLevelCoefficient(){
			id = 34,
			level = 34,
			critial_level_c = 1900,
			dodge_level_c = 2100,
			hit_level_c = 1900,
			block_level_c = 1900
		},
		new CTLevelCoefficient(){
			id = 35,
			level = 35,
			critial_level_c = 2400,
			dodge_level_c = 2600,
			hit_level_c = 2400,
			block_level_c = 2400
		},
		new CTLevelCoefficient(){
			id = 36,
			level = 36,
			critial_level_c = 2400,
			dodge_level_c = 2600,
			hit_level_c = 2400,
			block_level_c = 2400
		},
		new CTLevelCoefficient(){
			id = 37,
			level = 37,
			critial_level_c = 2400,
			dodge_level_c = 2600,
			hit_level_c = 2400,
			block_level_c = 2400
		},
		new CTLevelCoefficient(){
			id = 38,
			level = 38,
			critial_level_c = 2400,
			dodge_level_c = 2600,
			hit_level_c = 2400,
			block_level_c = 2400
		},
		new CTLevelCoefficient(){
			id = 39,
			level = 39,
			critial_level_c = 2400,
			dodge_level_c = 2600,
			hit_level_c = 2400,
			block_level_c = 2400
		},
		new CTLevelCoefficient(){
			id = 40,
			level = 40,
			critial_level_c = 2500,
			dodge_level_c = 3000,
			hit_level_c = 2500,
			block_level_c = 2500
		},
		new CTLevelCoefficient(){
			id = 41,
			level = 41,
			critial_level_c = 2600,
			dodge_level_c = 3000,
			hit_level_c = 2600,
			block_level_c = 2600
		},
		new CTLevelCoefficient(){
			id = 42,
			level = 42,
			critial_level_c = 2700,
			dodge_level_c = 3000,
			hit_level_c = 2700,
			block_level_c = 2700
		},
		new CTLevelCoefficient(){
			id = 43,
			level = 43,
			critial_level_c = 2800,
			dodge_level_c = 3000,
			hit_level_c = 2800,
			block_level_c = 2800
		},
		new CTLevelCoefficient(){
			id = 44,
			level = 44,
			critial_level_c = 2900,
			dodge_level_c = 3000,
			hit_level_c = 2900,
			block_level_c = 2900
		},
		new CTLevelCoefficient(){
			id = 45,
			level = 45,
			critial_level_c = 3000,
			dodge_level_c = 3500,
			hit_level_c = 3000,
			block_level_c = 3000
		},
		new CTLevelCoefficient(){
			id = 46,
			level = 46,
			critial_level_c = 3100,
			dodge_level_c = 3500,
			hit_level_c = 3100,
			block_level_c = 3100
		},
		new CTLevelCoefficient(){
			id = 47,
			level = 47,
			critial_level_c = 3200,
			dodge_level_c = 3500,
			hit_level_c = 3200,
			block_level_c = 3200
		},
		new CTLevelCoefficient(){
			id = 48,
			level = 48,
			critial_level_c = 3300,
			dodge_level_c = 3500,
			hit_level_c = 3300,
			block_level_c = 3300
		},
		new CTLevelCoefficient(){
			id = 49,
			level = 49,
			critial_level_c = 3400,
			dodge_level_c = 3500,
			hit_level_c = 3400,
			block_level_c = 3400
		},
		new CTLevelCoefficient(){
			id = 50,
			level = 50,
			critial_level_c = 3500,
			dodge_level_c = 3600,
			hit_level_c = 3500,
			block_level_c = 3500
		},
		new CTLevelCoefficient(){
			id = 51,
			level = 51,
			critial_level_c = 3600,
			dodge_level_c = 3700,
			hit_level_c = 3600,
			block_level_c = 3600
		},
		new CTLevelCoefficient(){
			id = 52,
			level = 52,
			critial_level_c = 3700,
			dodge_level_c = 3800,
			hit_level_c = 3700,
			block_level_c = 3700
		},
		new CTLevelCoefficient(){
			id = 53,
			level = 53,
			critial_level_c = 3800,
			dodge_level_c = 3900,
			hit_level_c = 3800,
			block_level_c = 3800
		},
		new CTLevelCoefficient(){
			id = 54,
			level = 54,
			critial_level_c = 3900,
			dodge_level_c = 4000,
			hit_level_c = 3900,
			block_level_c = 3900
		},
		new CTLevelCoefficient(){
			id = 55,
			level = 55,
			critial_level_c = 4000,
			dodge_level_c = 4100,
			hit_level_c = 4000,
			block_level_c = 4000
		},
		new CTLevelCoefficient(){
			id = 56,
			level = 56,
			critial_level_c = 4100,
			dodge_level_c = 4200,
			hit_level_c = 4100,
			block_level_c = 4100
		},
		new CTLevelCoefficient(){
			id = 57,
			level = 57,
			critial_level_c = 4200,
			dodge_level_c = 4300,
			hit_level_c = 4200,
			block_level_c = 4200
		},
		new CTLevelCoefficient(){
			id = 58,
			level = 58,
			critial_level_c = 4300,
			dodge_level_c = 4400,
			hit_level_c = 4300,
			block_level_c = 4300
		},
		new CTLevelCoefficient(){
			id = 59,
			level = 59,
			critial_level_c = 4400,
			dodge_level_c = 4500,
			hit_level_c = 4400,
			block_level_c = 4400
		},
		new CTLevelCoefficient(){
			id = 60,
			level = 60,
			critial_level_c = 4500,
			dodge_level_c = 4600,
			hit_level_c = 4500,
			block_level_c = 4500
		},
		new CTLevelCoefficient(){
			id = 61,
			level = 61,
			critial_level_c = 4600,
			dodge_level_c = 4700,
			hit_level_c = 4600,
			block_level_c = 4600
		},
		new CTLevelCoefficient(){
			id = 62,
			level = 62,
			critial_level_c = 4700,
			dodge_level_c = 4800,
			hit_level_c = 4700,
			block_level_c = 4700
		},
		new CTLevelCoefficient(){
			id = 63,
			level = 63,
			critial_level_c = 4800,
			dodge_level_c = 4900,
			hit_level_c = 4800,
			block_level_c = 4800
		},
		new CTLevelCoefficient(){
			id = 64,
			level = 64,
			critial_level_c = 4900,
			dodge_level_c = 5000,
			hit_level_c = 4900,
			block_level_c = 4900
		},
		new CTLevelCoefficient(){
			id = 65,
			level = 65,
			critial_level_c = 5000,
			dodge_level_c = 5100,
			hit_level_c = 5000,
			block_level_c = 5000
		},
		new CTLevelCoefficient(){
			id = 66,
			level = 66,
			critial_level_c = 5100,
			dodge_level_c = 5200,
			hit_level_c = 5100,
			block_level_c = 5100
		},
		new CTLevelCoefficient(){
			id = 67,
			level = 67,
			critial_level_c = 5200,
			dodge_level_c = 5300,
			hit_level_c = 5200,
			block_level_c = 5200
		},
		new CTLevelCoefficient(){
			id = 68,
			level = 68,
			critial_level_c = 5300,
			dodge_level_c = 5400,
			hit_level_c = 5300,
			block_level_c = 5300
		},
		new CTLevelCoefficient(){
			id = 69,
			level = 69,
			critial_level_c = 5400,
			dodge_level_c = 5500,
			hit_level_c = 5400,
			block_level_c = 5400
		},
		new CTLevelCoefficient(){
			id = 70,
			level = 70,
			critial_level_c = 5500,
			dodge_level_c = 5600,
			hit_level_c = 5500,
			block_level_c = 5500
		},
		new CTLevelCoefficient(){
			id = 71,
			level = 71,
			critial_level_c = 5600,
			dodge_level_c = 5700,
			hit_level_c = 5600,
			block_level_c = 5600
		},
		new CTLevelCoefficient(){
			id = 72,
			level = 72,
			critial_level_c = 5700,
			dodge_level_c = 5800,
			hit_level_c = 5700,
			block_level_c = 5700
		},
		new CTLevelCoefficient(){
			id = 73,
			level = 73,
			critial_level_c = 5800,
			dodge_level_c = 5900,
			hit_level_c = 5800,
			block_level_c = 5800
		},
		new CTLevelCoefficient(){
			id = 74,
			level = 74,
			critial_level_c = 5900,
			dodge_level_c = 6000,
			hit_level_c = 5900,
			block_level_c = 5900
		},
		new CTLevelCoefficient(){
			id = 75,
			level = 75,
			critial_level_c = 6000,
			dodge_level_c = 6100,
			hit_level_c = 6000,
			block_level_c = 6000
		},
		new CTLevelCoefficient(){
			id = 76,
			level = 76,
			critial_level_c = 6100,
			dodge_level_c = 6200,
			hit_level_c = 6100,
			block_level_c = 6100
		},
		new CTLevelCoefficient(){
			id = 77,
			level = 77,
			critial_level_c = 6200,
			dodge_level_c = 6300,
			hit_level_c = 6200,
			block_level_c = 6200
		},
		new CTLevelCoefficient(){
			id = 78,
			level = 78,
			critial_level_c = 6300,
			dodge_level_c = 6400,
			hit_level_c = 6300,
			block_level_c = 6300
		},
		new CTLevelCoefficient(){
			id = 79,
			level = 79,
			critial_level_c = 6400,
			dodge_level_c = 6500,
			hit_level_c = 6400,
			block_level_c = 6400
		},
		new CTLevelCoefficient(){
			id = 80,
			level = 80,
			critial_level_c = 6500,
			dodge_level_c = 6600,
			hit_level_c = 6500,
			block_level_c = 6500
		}};

		/// <summary>
		/// Returns the shared row instance whose level field equals the argument. Searching by the
		/// field, rather than indexing at level minus one, keeps results right even if rows are
		/// reordered or a level is skipped. A level with no row, such as 0 or 81, throws with the
		/// level in the message.
		/// </summary>
		private static CTLevelCoefficient getListItem(int level)
		{
			CTLevelCoefficient item;
			// Linear scan on every call; level 80 is the last row, so it needs the full pass of 80
			// comparisons.
			for(int i=0;i<_list.Length;i++)
			{
				item = _list[i];
				// If two rows ever shared a level, the earlier one in the array would be returned.
				if(item.level == level)
				{
					return item;
				}
			}
			// The level is never clamped, so a value above the top row fails here rather than
			// falling back to the level 80 coefficients.
			throw new Exception("error level="+level);
		}

		/// <summary>
		/// Returns critial_level_c for the level, e.g. 12 gives 280 and 47 gives 3200.
		/// </summary>
		public static int getCritialLevelRate(int level)
		{
			// Throws for a missing level before the zero check below runs, so that check never
			// sees a null item.
			CTLevelCoefficient item = getListItem(level);
			// A stored 0 becomes 1, so the result is never zero. No current row stores 0, so with
			// the present data the stored value is returned unchanged.
			return item.critial_level_c == 0 ? 1 : item.critial_level_c;
		}

		/// <summary>
		/// Same lookup and zero fallback, applied to dodge_level_c. This is the only column that
		/// differs from the other three: level 40 gives 3000 here against 2500 from the other
		/// getters, and level 1 gives 110 against 80.
		/// </summary>
		public static int getDodgeLevelRate(int level)
		{
			CTLevelCoefficient item = getListItem(level);
			return item.dodge_level_c == 0 ? 1 : item.dodge_level_c;
		}

		/// <summary>
		/// Same lookup and zero fallback, applied to hit_level_c. With the current rows it returns
		/// exactly what getCritialLevelRate returns at every level, e.g. 25 gives 1400 from both.
		/// </summary>
		public static int getHitLevelRate(int level)
		{
			CTLevelCoefficient item = getListItem(level);
			return item.hit_level_c == 0 ? 1 : item.hit_level_c;
		}

		/// <summary>
		/// Same lookup and zero fallback, applied to block_level_c, again equal to the crit and hit
		/// values in every row; e.g. 80 gives 6500. As with the other getters, an unknown level
		/// throws from getListItem before the zero check is reached.
		/// </summary>
		public static int getBlockLevelRate(int level)
		{
			CTLevelCoefficient item = getListItem(level);
			return item.block_level_c == 0 ? 1 : item.block_level_c;
		}
	}
}
