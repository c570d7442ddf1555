/*
 * Fills slots 1000 through 1362 of the shared static TableItem._list with CTItem records, one
 * object initializer per slot, as one part of the partial TableItem class. Most rows come in runs
 * of 24 that hold a name prefix and a job value fixed and step through eight second_type codes at
 * quality 0, 1 and 2, while need_level rises from 40 to 45 to 50. Eleven rings with job -1 and a
 * second bonus pair end the method. Every row's id is its slot plus 511, and for each slot up to
 * 1351 the price is the slot minus one. Code that reads these slots sees the records only after
 * init2 has run.
 */
using UnityEngine;

namespace RenneVo.Data
{
	public partial class TableItem
	{
		/// <summary>
		/// Writes 363 slots in one straight pass with no branching or reads, each slot once. Every
		/// assignment builds a new CTItem, so rows with equal field values are still separate
		/// instances, and a second call would replace each slot with a fresh object holding the
		/// same values.
		/// </summary>
		private static void init2()
		{
			// Slot 1000 gets id 1511, the slot-plus-511 offset that every row in init2 keeps, and
			// price 999, the slot minus one, which holds through slot 1351. As a ring (second_type
			// 7) it uses add_type1 2, the same code the weapon and left-hand rows use.
			TableItem._list[1000] = new CTItem
			{
				id = 1511,
				name = "East Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 40,
				quality = 2,
				job = 131072,
				price = 999,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 706,
				add_type2 = 0,
				add_value2 = 0
			};
			// Clothes, shoes and bracers take add_type1 3 in every run here, weapons, left-hand
			// items and rings take 2, and hair and amulets take 1. For clothes, sign and icon_sign
			// are the same string.
			TableItem._list[1001] = new CTItem
			{
				id = 1512,
				name = "East Clothes",
				sign = "LR_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 40,
				quality = 0,
				job = 131072,
				price = 1000,
				icon_sign = "LR_Clothes03",
				add_type1 = 3,
				add_value1 = 256,
				add_type2 = 0,
				add_value2 = 0
			};
			// Matches slot 1001 in name, sign, job and level, and differs only in quality, price,
			// id and add_value1, so the name alone cannot single out one of the three rows. 349 is
			// about 1.36 times the quality-0 value 256.
			TableItem._list[1002] = new CTItem
			{
				id = 1513,
				name = "East Clothes",
				sign = "LR_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 40,
				quality = 1,
				job = 131072,
				price = 1001,
				icon_sign = "LR_Clothes03",
				add_type1 = 3,
				add_value1 = 349,
				add_type2 = 0,
				add_value2 = 0
			};
			// Quality 2 lifts the bonus to 465, about 1.82 times 256. Multipliers near 1.36 and
			// 1.82 over the quality-0 value recur in almost every three-row group of the method.
			TableItem._list[1003] = new CTItem
			{
				id = 1514,
				name = "East Clothes",
				sign = "LR_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 40,
				quality = 2,
				job = 131072,
				price = 1002,
				icon_sign = "LR_Clothes03",
				add_type1 = 3,
				add_value1 = 465,
				add_type2 = 0,
				add_value2 = 0
			};
			// Shoes (second_type 6) also keep sign equal to icon_sign. 85 at quality 0 is 13 below
			// the 98 that the level-45 East shoes carry in slot 1124.
			TableItem._list[1004] = new CTItem
			{
				id = 1515,
				name = "East Shoes",
				sign = "LR_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 40,
				quality = 0,
				job = 131072,
				price = 1003,
				icon_sign = "LR_Shoes03",
				add_type1 = 3,
				add_value1 = 85,
				add_type2 = 0,
				add_value2 = 0
			};
			// 116 is 85 times about 1.36, rounded. The quality-1 bracers in slot 1008 repeat
			// exactly this figure.
			TableItem._list[1005] = new CTItem
			{
				id = 1516,
				name = "East Shoes",
				sign = "LR_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 40,
				quality = 1,
				job = 131072,
				price = 1004,
				icon_sign = "LR_Shoes03",
				add_type1 = 3,
				add_value1 = 116,
				add_type2 = 0,
				add_value2 = 0
			};
			// 155 closes the shoe ladder 85, 116, 155, and the East bracers below reuse the same
			// three numbers in the same quality order.
			TableItem._list[1006] = new CTItem
			{
				id = 1517,
				name = "East Shoes",
				sign = "LR_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 40,
				quality = 2,
				job = 131072,
				price = 1005,
				icon_sign = "LR_Shoes03",
				add_type1 = 3,
				add_value1 = 155,
				add_type2 = 0,
				add_value2 = 0
			};
			// Bracers (second_type 5) match the shoes row for row in every run here, so changing
			// one ladder without the other breaks a pairing the whole table keeps.
			TableItem._list[1007] = new CTItem
			{
				id = 1518,
				name = "East Bracers",
				sign = "LR_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 40,
				quality = 0,
				job = 131072,
				price = 1006,
				icon_sign = "LR_Bracers03",
				add_type1 = 3,
				add_value1 = 85,
				add_type2 = 0,
				add_value2 = 0
			};
			// Quality-1 bracers at 116, equal to slot 1005; price 1007 and id 1519 still follow
			// the slot-minus-one and slot-plus-511 rules.
			TableItem._list[1008] = new CTItem
			{
				id = 1519,
				name = "East Bracers",
				sign = "LR_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 40,
				quality = 1,
				job = 131072,
				price = 1007,
				icon_sign = "LR_Bracers03",
				add_type1 = 3,
				add_value1 = 116,
				add_type2 = 0,
				add_value2 = 0
			};
			// Quality-2 bracers at 155, equal to slot 1006, which ends the body-gear rows for job
			// 131072 at level 40.
			TableItem._list[1009] = new CTItem
			{
				id = 1520,
				name = "East Bracers",
				sign = "LR_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 40,
				quality = 2,
				job = 131072,
				price = 1008,
				icon_sign = "LR_Bracers03",
				add_type1 = 3,
				add_value1 = 155,
				add_type2 = 0,
				add_value2 = 0
			};
			// Unlike clothes, shoes and bracers, hair rows give icon_sign a different string from
			// sign (LR_Hair03 against LR_Headdress03). add_type1 here is 1, with 3862 at quality
			// 0.
			TableItem._list[1010] = new CTItem
			{
				id = 1521,
				name = "East Hair",
				sign = "LR_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 40,
				quality = 0,
				job = 131072,
				price = 1009,
				icon_sign = "LR_Headdress03",
				add_type1 = 1,
				add_value1 = 3862,
				add_type2 = 0,
				add_value2 = 0
			};
			// 5266 divided by 3862 is about 1.364, the usual quality-1 step.
			TableItem._list[1011] = new CTItem
			{
				id = 1522,
				name = "East Hair",
				sign = "LR_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 40,
				quality = 1,
				job = 131072,
				price = 1010,
				icon_sign = "LR_Headdress03",
				add_type1 = 1,
				add_value1 = 5266,
				add_type2 = 0,
				add_value2 = 0
			};
			// 7019 divided by 3862 is about 1.817, the usual quality-2 step.
			TableItem._list[1012] = new CTItem
			{
				id = 1523,
				name = "East Hair",
				sign = "LR_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 40,
				quality = 2,
				job = 131072,
				price = 1011,
				icon_sign = "LR_Headdress03",
				add_type1 = 1,
				add_value1 = 7019,
				add_type2 = 0,
				add_value2 = 0
			};
			// Amulets (second_type 8) have an empty sign and the shared icon_sign "Amulet", and
			// like hair they use add_type1 1; 2575 at quality 0 sits below the 3862 hair value of
			// the same run.
			TableItem._list[1013] = new CTItem
			{
				id = 1524,
				name = "East Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 40,
				quality = 0,
				job = 131072,
				price = 1012,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 2575,
				add_type2 = 0,
				add_value2 = 0
			};
			// 3513 is 2575 times about 1.364.
			TableItem._list[1014] = new CTItem
			{
				id = 1525,
				name = "East Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 40,
				quality = 1,
				job = 131072,
				price = 1013,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 3513,
				add_type2 = 0,
				add_value2 = 0
			};
			// Last row for job 131072 at level 40: 4684 is about 1.82 times 2575. The next slot
			// switches to job 524288 and opens a full run of 24.
			TableItem._list[1015] = new CTItem
			{
				id = 1526,
				name = "East Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 40,
				quality = 2,
				job = 131072,
				price = 1014,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 4684,
				add_type2 = 0,
				add_value2 = 0
			};
			// A full run of 24 begins: job 524288 (two to the nineteenth), need_level 40, weapon
			// first. Weapon rows use different strings for sign and icon_sign. add_value1 is 1295
			// at quality 0.
			TableItem._list[1016] = new CTItem
			{
				id = 1527,
				name = "South Weapon",
				sign = "FS_FaZhang",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 40,
				quality = 0,
				job = 524288,
				price = 1015,
				icon_sign = "FS_Wand01",
				add_type1 = 2,
				add_value1 = 1295,
				add_type2 = 0,
				add_value2 = 0
			};
			// 1768 is 1295 times about 1.365. The job-262144 weapon in slot 1041 repeats this
			// exact value.
			TableItem._list[1017] = new CTItem
			{
				id = 1528,
				name = "South Weapon",
				sign = "FS_FaZhang",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 40,
				quality = 1,
				job = 524288,
				price = 1016,
				icon_sign = "FS_Wand01",
				add_type1 = 2,
				add_value1 = 1768,
				add_type2 = 0,
				add_value2 = 0
			};
			// 2358 is 1295 times about 1.82, and price 1017 confirms the slot-minus-one rule at
			// slot 1018.
			TableItem._list[1018] = new CTItem
			{
				id = 1529,
				name = "South Weapon",
				sign = "FS_FaZhang",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 40,
				quality = 2,
				job = 524288,
				price = 1017,
				icon_sign = "FS_Wand01",
				add_type1 = 2,
				add_value1 = 2358,
				add_type2 = 0,
				add_value2 = 0
			};
			// Left-hand rows (second_type 2) for this job have an empty sign and borrow the "RING"
			// icon, with add_type1 2 and 543 at quality 0.
			TableItem._list[1019] = new CTItem
			{
				id = 1530,
				name = "South Left",
				sign = string.Empty,
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 40,
				quality = 0,
				job = 524288,
				price = 1018,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 543,
				add_type2 = 0,
				add_value2 = 0
			};
			// 745 is 543 times about 1.37.
			TableItem._list[1020] = new CTItem
			{
				id = 1531,
				name = "South Left",
				sign = string.Empty,
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 40,
				quality = 1,
				job = 524288,
				price = 1019,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 745,
				add_type2 = 0,
				add_value2 = 0
			};
			// 993 is 543 times about 1.83.
			TableItem._list[1021] = new CTItem
			{
				id = 1532,
				name = "South Left",
				sign = string.Empty,
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 40,
				quality = 2,
				job = 524288,
				price = 1020,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 993,
				add_type2 = 0,
				add_value2 = 0
			};
			// Rings (second_type 7) sit below the left-hand items of the same run: 326 against 543
			// at quality 0.
			TableItem._list[1022] = new CTItem
			{
				id = 1533,
				name = "South Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 40,
				quality = 0,
				job = 524288,
				price = 1021,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 326,
				add_type2 = 0,
				add_value2 = 0
			};
			// 450 is 326 times about 1.38; smaller bases make the rounded ratio drift above 1.365.
			TableItem._list[1023] = new CTItem
			{
				id = 1534,
				name = "South Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 40,
				quality = 1,
				job = 524288,
				price = 1022,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 450,
				add_type2 = 0,
				add_value2 = 0
			};
			// 597 is 326 times about 1.83.
			TableItem._list[1024] = new CTItem
			{
				id = 1535,
				name = "South Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 40,
				quality = 2,
				job = 524288,
				price = 1023,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 597,
				add_type2 = 0,
				add_value2 = 0
			};
			// Clothes for job 524288 carry the NFS_ prefix in both sign and icon_sign. 202 at
			// quality 0 becomes 231 at level 45 (slot 1169) and 261 at level 50 (slot 1313).
			TableItem._list[1025] = new CTItem
			{
				id = 1536,
				name = "South Clothes",
				sign = "NFS_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 40,
				quality = 0,
				job = 524288,
				price = 1024,
				icon_sign = "NFS_Clothes03",
				add_type1 = 3,
				add_value1 = 202,
				add_type2 = 0,
				add_value2 = 0
			};
			// 279 is 202 times about 1.38.
			TableItem._list[1026] = new CTItem
			{
				id = 1537,
				name = "South Clothes",
				sign = "NFS_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 40,
				quality = 1,
				job = 524288,
				price = 1025,
				icon_sign = "NFS_Clothes03",
				add_type1 = 3,
				add_value1 = 279,
				add_type2 = 0,
				add_value2 = 0
			};
			// 372 is 202 times about 1.84.
			TableItem._list[1027] = new CTItem
			{
				id = 1538,
				name = "South Clothes",
				sign = "NFS_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 40,
				quality = 2,
				job = 524288,
				price = 1026,
				icon_sign = "NFS_Clothes03",
				add_type1 = 3,
				add_value1 = 372,
				add_type2 = 0,
				add_value2 = 0
			};
			// Shoes at 70. With a base this small, rounding pushes the ratios up: 101 is about
			// 1.44 times 70.
			TableItem._list[1028] = new CTItem
			{
				id = 1539,
				name = "South Shoes",
				sign = "NFS_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 40,
				quality = 0,
				job = 524288,
				price = 1027,
				icon_sign = "NFS_Shoes03",
				add_type1 = 3,
				add_value1 = 70,
				add_type2 = 0,
				add_value2 = 0
			};
			// Quality-1 shoes at 101, the value the bracers in slot 1032 repeat.
			TableItem._list[1029] = new CTItem
			{
				id = 1540,
				name = "South Shoes",
				sign = "NFS_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 40,
				quality = 1,
				job = 524288,
				price = 1028,
				icon_sign = "NFS_Shoes03",
				add_type1 = 3,
				add_value1 = 101,
				add_type2 = 0,
				add_value2 = 0
			};
			// 132 is about 1.89 times 70, above the usual 1.82 because rounding weighs more on
			// small numbers.
			TableItem._list[1030] = new CTItem
			{
				id = 1541,
				name = "South Shoes",
				sign = "NFS_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 40,
				quality = 2,
				job = 524288,
				price = 1029,
				icon_sign = "NFS_Shoes03",
				add_type1 = 3,
				add_value1 = 132,
				add_type2 = 0,
				add_value2 = 0
			};
			// Bracers at 70, matching the shoes three slots earlier as every run does.
			TableItem._list[1031] = new CTItem
			{
				id = 1542,
				name = "South Bracers",
				sign = "NFS_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 40,
				quality = 0,
				job = 524288,
				price = 1030,
				icon_sign = "NFS_Bracers03",
				add_type1 = 3,
				add_value1 = 70,
				add_type2 = 0,
				add_value2 = 0
			};
			// Quality-1 bracers at 101, equal to slot 1029.
			TableItem._list[1032] = new CTItem
			{
				id = 1543,
				name = "South Bracers",
				sign = "NFS_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 40,
				quality = 1,
				job = 524288,
				price = 1031,
				icon_sign = "NFS_Bracers03",
				add_type1 = 3,
				add_value1 = 101,
				add_type2 = 0,
				add_value2 = 0
			};
			// Quality-2 bracers at 132, equal to slot 1030, which ends the body gear for job
			// 524288 at level 40.
			TableItem._list[1033] = new CTItem
			{
				id = 1544,
				name = "South Bracers",
				sign = "NFS_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 40,
				quality = 2,
				job = 524288,
				price = 1032,
				icon_sign = "NFS_Bracers03",
				add_type1 = 3,
				add_value1 = 132,
				add_type2 = 0,
				add_value2 = 0
			};
			// Hair for job 524288 uses NFS_Hair03 as sign and NFS_Headdress03 as icon_sign, with
			// 3475 at quality 0.
			TableItem._list[1034] = new CTItem
			{
				id = 1545,
				name = "South Hair",
				sign = "NFS_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 40,
				quality = 0,
				job = 524288,
				price = 1033,
				icon_sign = "NFS_Headdress03",
				add_type1 = 1,
				add_value1 = 3475,
				add_type2 = 0,
				add_value2 = 0
			};
			// 4739 is 3475 times about 1.364.
			TableItem._list[1035] = new CTItem
			{
				id = 1546,
				name = "South Hair",
				sign = "NFS_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 40,
				quality = 1,
				job = 524288,
				price = 1034,
				icon_sign = "NFS_Headdress03",
				add_type1 = 1,
				add_value1 = 4739,
				add_type2 = 0,
				add_value2 = 0
			};
			// 6321 is 3475 times about 1.819.
			TableItem._list[1036] = new CTItem
			{
				id = 1547,
				name = "South Hair",
				sign = "NFS_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 40,
				quality = 2,
				job = 524288,
				price = 1035,
				icon_sign = "NFS_Headdress03",
				add_type1 = 1,
				add_value1 = 6321,
				add_type2 = 0,
				add_value2 = 0
			};
			// Amulet at 2319, below the 3475 hair bonus of the same run and quality.
			TableItem._list[1037] = new CTItem
			{
				id = 1548,
				name = "South Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 40,
				quality = 0,
				job = 524288,
				price = 1036,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 2319,
				add_type2 = 0,
				add_value2 = 0
			};
			// 3164 is 2319 times about 1.364.
			TableItem._list[1038] = new CTItem
			{
				id = 1549,
				name = "South Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 40,
				quality = 1,
				job = 524288,
				price = 1037,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 3164,
				add_type2 = 0,
				add_value2 = 0
			};
			// 4219 is 2319 times about 1.819; last row for job 524288 at level 40.
			TableItem._list[1039] = new CTItem
			{
				id = 1550,
				name = "South Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 40,
				quality = 2,
				job = 524288,
				price = 1038,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 4219,
				add_type2 = 0,
				add_value2 = 0
			};
			// Job 262144 (two to the eighteenth) opens a level-40 run whose add_value1 figures
			// copy the job-524288 run slot for slot (1040 matches 1016, 1041 matches 1017, and so
			// on). Only the weapon's sign and icon_sign differ; SM_ShouGu and SM_Drum01 replace
			// the FS_ strings.
			TableItem._list[1040] = new CTItem
			{
				id = 1551,
				name = "South Weapon",
				sign = "SM_ShouGu",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 40,
				quality = 0,
				job = 262144,
				price = 1039,
				icon_sign = "SM_Drum01",
				add_type1 = 2,
				add_value1 = 1295,
				add_type2 = 0,
				add_value2 = 0
			};
			// 1768, equal to slot 1017, so both South jobs get the same quality-1 weapon bonus at
			// level 40.
			TableItem._list[1041] = new CTItem
			{
				id = 1552,
				name = "South Weapon",
				sign = "SM_ShouGu",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 40,
				quality = 1,
				job = 262144,
				price = 1040,
				icon_sign = "SM_Drum01",
				add_type1 = 2,
				add_value1 = 1768,
				add_type2 = 0,
				add_value2 = 0
			};
			// 2358, equal to slot 1018.
			TableItem._list[1042] = new CTItem
			{
				id = 1553,
				name = "South Weapon",
				sign = "SM_ShouGu",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 40,
				quality = 2,
				job = 262144,
				price = 1041,
				icon_sign = "SM_Drum01",
				add_type1 = 2,
				add_value1 = 2358,
				add_type2 = 0,
				add_value2 = 0
			};
			// This left-hand row matches slot 1019 in every field except job, id and price,
			// including the empty sign and RING icon.
			TableItem._list[1043] = new CTItem
			{
				id = 1554,
				name = "South Left",
				sign = string.Empty,
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 40,
				quality = 0,
				job = 262144,
				price = 1042,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 543,
				add_type2 = 0,
				add_value2 = 0
			};
			// 745, equal to slot 1020.
			TableItem._list[1044] = new CTItem
			{
				id = 1555,
				name = "South Left",
				sign = string.Empty,
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 40,
				quality = 1,
				job = 262144,
				price = 1043,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 745,
				add_type2 = 0,
				add_value2 = 0
			};
			// 993, equal to slot 1021.
			TableItem._list[1045] = new CTItem
			{
				id = 1556,
				name = "South Left",
				sign = string.Empty,
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 40,
				quality = 2,
				job = 262144,
				price = 1044,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 993,
				add_type2 = 0,
				add_value2 = 0
			};
			// Ring at 326, equal to slot 1022. "South Ring" names rows for both jobs, so even name
			// plus quality leaves two candidate rows at this level.
			TableItem._list[1046] = new CTItem
			{
				id = 1557,
				name = "South Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 40,
				quality = 0,
				job = 262144,
				price = 1045,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 326,
				add_type2 = 0,
				add_value2 = 0
			};
			// 450, equal to slot 1023.
			TableItem._list[1047] = new CTItem
			{
				id = 1558,
				name = "South Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 40,
				quality = 1,
				job = 262144,
				price = 1046,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 450,
				add_type2 = 0,
				add_value2 = 0
			};
			// 597, equal to slot 1024.
			TableItem._list[1048] = new CTItem
			{
				id = 1559,
				name = "South Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 40,
				quality = 2,
				job = 262144,
				price = 1047,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 597,
				add_type2 = 0,
				add_value2 = 0
			};
			// Both South jobs share the NFS_Clothes03 strings; 202 equals slot 1025.
			TableItem._list[1049] = new CTItem
			{
				id = 1560,
				name = "South Clothes",
				sign = "NFS_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 40,
				quality = 0,
				job = 262144,
				price = 1048,
				icon_sign = "NFS_Clothes03",
				add_type1 = 3,
				add_value1 = 202,
				add_type2 = 0,
				add_value2 = 0
			};
			// 279, equal to slot 1026.
			TableItem._list[1050] = new CTItem
			{
				id = 1561,
				name = "South Clothes",
				sign = "NFS_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 40,
				quality = 1,
				job = 262144,
				price = 1049,
				icon_sign = "NFS_Clothes03",
				add_type1 = 3,
				add_value1 = 279,
				add_type2 = 0,
				add_value2 = 0
			};
			// 372, equal to slot 1027.
			TableItem._list[1051] = new CTItem
			{
				id = 1562,
				name = "South Clothes",
				sign = "NFS_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 40,
				quality = 2,
				job = 262144,
				price = 1050,
				icon_sign = "NFS_Clothes03",
				add_type1 = 3,
				add_value1 = 372,
				add_type2 = 0,
				add_value2 = 0
			};
			// Shoes at 70, equal to slot 1028.
			TableItem._list[1052] = new CTItem
			{
				id = 1563,
				name = "South Shoes",
				sign = "NFS_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 40,
				quality = 0,
				job = 262144,
				price = 1051,
				icon_sign = "NFS_Shoes03",
				add_type1 = 3,
				add_value1 = 70,
				add_type2 = 0,
				add_value2 = 0
			};
			// 101, equal to slot 1029.
			TableItem._list[1053] = new CTItem
			{
				id = 1564,
				name = "South Shoes",
				sign = "NFS_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 40,
				quality = 1,
				job = 262144,
				price = 1052,
				icon_sign = "NFS_Shoes03",
				add_type1 = 3,
				add_value1 = 101,
				add_type2 = 0,
				add_value2 = 0
			};
			// 132, equal to slot 1030.
			TableItem._list[1054] = new CTItem
			{
				id = 1565,
				name = "South Shoes",
				sign = "NFS_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 40,
				quality = 2,
				job = 262144,
				price = 1053,
				icon_sign = "NFS_Shoes03",
				add_type1 = 3,
				add_value1 = 132,
				add_type2 = 0,
				add_value2 = 0
			};
			// Bracers at 70, equal to slot 1031 and to the shoes in slot 1052.
			TableItem._list[1055] = new CTItem
			{
				id = 1566,
				name = "South Bracers",
				sign = "NFS_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 40,
				quality = 0,
				job = 262144,
				price = 1054,
				icon_sign = "NFS_Bracers03",
				add_type1 = 3,
				add_value1 = 70,
				add_type2 = 0,
				add_value2 = 0
			};
			// 101, equal to slot 1032.
			TableItem._list[1056] = new CTItem
			{
				id = 1567,
				name = "South Bracers",
				sign = "NFS_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 40,
				quality = 1,
				job = 262144,
				price = 1055,
				icon_sign = "NFS_Bracers03",
				add_type1 = 3,
				add_value1 = 101,
				add_type2 = 0,
				add_value2 = 0
			};
			// 132, equal to slot 1033.
			TableItem._list[1057] = new CTItem
			{
				id = 1568,
				name = "South Bracers",
				sign = "NFS_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 40,
				quality = 2,
				job = 262144,
				price = 1056,
				icon_sign = "NFS_Bracers03",
				add_type1 = 3,
				add_value1 = 132,
				add_type2 = 0,
				add_value2 = 0
			};
			// Hair at 3475 with the same NFS_ sign and icon strings as slot 1034.
			TableItem._list[1058] = new CTItem
			{
				id = 1569,
				name = "South Hair",
				sign = "NFS_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 40,
				quality = 0,
				job = 262144,
				price = 1057,
				icon_sign = "NFS_Headdress03",
				add_type1 = 1,
				add_value1 = 3475,
				add_type2 = 0,
				add_value2 = 0
			};
			// 4739, equal to slot 1035.
			TableItem._list[1059] = new CTItem
			{
				id = 1570,
				name = "South Hair",
				sign = "NFS_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 40,
				quality = 1,
				job = 262144,
				price = 1058,
				icon_sign = "NFS_Headdress03",
				add_type1 = 1,
				add_value1 = 4739,
				add_type2 = 0,
				add_value2 = 0
			};
			// 6321, equal to slot 1036.
			TableItem._list[1060] = new CTItem
			{
				id = 1571,
				name = "South Hair",
				sign = "NFS_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 40,
				quality = 2,
				job = 262144,
				price = 1059,
				icon_sign = "NFS_Headdress03",
				add_type1 = 1,
				add_value1 = 6321,
				add_type2 = 0,
				add_value2 = 0
			};
			// Amulet at 2319, equal to slot 1037.
			TableItem._list[1061] = new CTItem
			{
				id = 1572,
				name = "South Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 40,
				quality = 0,
				job = 262144,
				price = 1060,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 2319,
				add_type2 = 0,
				add_value2 = 0
			};
			// 3164, equal to slot 1038.
			TableItem._list[1062] = new CTItem
			{
				id = 1573,
				name = "South Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 40,
				quality = 1,
				job = 262144,
				price = 1061,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 3164,
				add_type2 = 0,
				add_value2 = 0
			};
			// 4219 closes the level-40 rows; price 1062 and id 1574 follow from slot 1063.
			TableItem._list[1063] = new CTItem
			{
				id = 1574,
				name = "South Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 40,
				quality = 2,
				job = 262144,
				price = 1062,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 4219,
				add_type2 = 0,
				add_value2 = 0
			};
			// need_level rises to 45 with job 16384 (two to the fourteenth). The weapon uses sign
			// SW_DanShouChui with icon DW_Hammer01, and its 1486 at quality 0 is 191 above the
			// level-40 South weapon's 1295.
			TableItem._list[1064] = new CTItem
			{
				id = 1575,
				name = "North Weapon",
				sign = "SW_DanShouChui",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 16384,
				price = 1063,
				icon_sign = "DW_Hammer01",
				add_type1 = 2,
				add_value1 = 1486,
				add_type2 = 0,
				add_value2 = 0
			};
			// 2029 is 1486 times about 1.365. The level-45 South weapons in slots 1161 and 1185
			// carry the same number.
			TableItem._list[1065] = new CTItem
			{
				id = 1576,
				name = "North Weapon",
				sign = "SW_DanShouChui",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 16384,
				price = 1064,
				icon_sign = "DW_Hammer01",
				add_type1 = 2,
				add_value1 = 2029,
				add_type2 = 0,
				add_value2 = 0
			};
			// 2706 is 1486 times about 1.82.
			TableItem._list[1066] = new CTItem
			{
				id = 1577,
				name = "North Weapon",
				sign = "SW_DanShouChui",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 16384,
				price = 1065,
				icon_sign = "DW_Hammer01",
				add_type1 = 2,
				add_value1 = 2706,
				add_type2 = 0,
				add_value2 = 0
			};
			// Unlike the South left-hand rows, this job's left-hand item has its own sign SW_Dun
			// and icon DW_Shield01. 623 at quality 0 is shared by the level-45 South left-hand
			// rows in slots 1163 and 1187.
			TableItem._list[1067] = new CTItem
			{
				id = 1578,
				name = "North Left",
				sign = "SW_Dun",
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 16384,
				price = 1066,
				icon_sign = "DW_Shield01",
				add_type1 = 2,
				add_value1 = 623,
				add_type2 = 0,
				add_value2 = 0
			};
			// 854 is 623 times about 1.37.
			TableItem._list[1068] = new CTItem
			{
				id = 1579,
				name = "North Left",
				sign = "SW_Dun",
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 16384,
				price = 1067,
				icon_sign = "DW_Shield01",
				add_type1 = 2,
				add_value1 = 854,
				add_type2 = 0,
				add_value2 = 0
			};
			// 1139 is 623 times about 1.83.
			TableItem._list[1069] = new CTItem
			{
				id = 1580,
				name = "North Left",
				sign = "SW_Dun",
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 16384,
				price = 1068,
				icon_sign = "DW_Shield01",
				add_type1 = 2,
				add_value1 = 1139,
				add_type2 = 0,
				add_value2 = 0
			};
			// Ring at 374. The level-45 South rings in slots 1166 and 1190 reuse this figure and
			// the two above it.
			TableItem._list[1070] = new CTItem
			{
				id = 1581,
				name = "North Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 16384,
				price = 1069,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 374,
				add_type2 = 0,
				add_value2 = 0
			};
			// 516 is 374 times about 1.38.
			TableItem._list[1071] = new CTItem
			{
				id = 1582,
				name = "North Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 16384,
				price = 1070,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 516,
				add_type2 = 0,
				add_value2 = 0
			};
			// 685 is 374 times about 1.83.
			TableItem._list[1072] = new CTItem
			{
				id = 1583,
				name = "North Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 16384,
				price = 1071,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 685,
				add_type2 = 0,
				add_value2 = 0
			};
			// Clothes for job 16384 use ZS_ strings, and 525 is more than twice the 231 that the
			// South clothes carry at the same level.
			TableItem._list[1073] = new CTItem
			{
				id = 1584,
				name = "North Clothes",
				sign = "ZS_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 16384,
				price = 1072,
				icon_sign = "ZS_Clothes03",
				add_type1 = 3,
				add_value1 = 525,
				add_type2 = 0,
				add_value2 = 0
			};
			// 721 is 525 times about 1.37.
			TableItem._list[1074] = new CTItem
			{
				id = 1585,
				name = "North Clothes",
				sign = "ZS_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 16384,
				price = 1073,
				icon_sign = "ZS_Clothes03",
				add_type1 = 3,
				add_value1 = 721,
				add_type2 = 0,
				add_value2 = 0
			};
			// 961 is 525 times about 1.83.
			TableItem._list[1075] = new CTItem
			{
				id = 1586,
				name = "North Clothes",
				sign = "ZS_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 16384,
				price = 1074,
				icon_sign = "ZS_Clothes03",
				add_type1 = 3,
				add_value1 = 961,
				add_type2 = 0,
				add_value2 = 0
			};
			// Shoes at 178, which the bracers three slots later match.
			TableItem._list[1076] = new CTItem
			{
				id = 1587,
				name = "North Shoes",
				sign = "ZS_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 16384,
				price = 1075,
				icon_sign = "ZS_Shoes03",
				add_type1 = 3,
				add_value1 = 178,
				add_type2 = 0,
				add_value2 = 0
			};
			// 249 is 178 times about 1.40.
			TableItem._list[1077] = new CTItem
			{
				id = 1588,
				name = "North Shoes",
				sign = "ZS_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 16384,
				price = 1076,
				icon_sign = "ZS_Shoes03",
				add_type1 = 3,
				add_value1 = 249,
				add_type2 = 0,
				add_value2 = 0
			};
			// 329 is 178 times about 1.85.
			TableItem._list[1078] = new CTItem
			{
				id = 1589,
				name = "North Shoes",
				sign = "ZS_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 16384,
				price = 1077,
				icon_sign = "ZS_Shoes03",
				add_type1 = 3,
				add_value1 = 329,
				add_type2 = 0,
				add_value2 = 0
			};
			// Bracers at 178, paired with slot 1076 by the shoes-equal-bracers pattern.
			TableItem._list[1079] = new CTItem
			{
				id = 1590,
				name = "North Bracers",
				sign = "ZS_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 16384,
				price = 1078,
				icon_sign = "ZS_Bracers03",
				add_type1 = 3,
				add_value1 = 178,
				add_type2 = 0,
				add_value2 = 0
			};
			// 249, equal to slot 1077.
			TableItem._list[1080] = new CTItem
			{
				id = 1591,
				name = "North Bracers",
				sign = "ZS_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 16384,
				price = 1079,
				icon_sign = "ZS_Bracers03",
				add_type1 = 3,
				add_value1 = 249,
				add_type2 = 0,
				add_value2 = 0
			};
			// 329, equal to slot 1078.
			TableItem._list[1081] = new CTItem
			{
				id = 1592,
				name = "North Bracers",
				sign = "ZS_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 16384,
				price = 1080,
				icon_sign = "ZS_Bracers03",
				add_type1 = 3,
				add_value1 = 329,
				add_type2 = 0,
				add_value2 = 0
			};
			// Hair for job 16384 at 6648, the highest quality-0 hair value among the level-45 runs
			// (the others are 5758, 4877, 4432 and 3987).
			TableItem._list[1082] = new CTItem
			{
				id = 1593,
				name = "North Hair",
				sign = "ZS_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 16384,
				price = 1081,
				icon_sign = "ZS_Headdress03",
				add_type1 = 1,
				add_value1 = 6648,
				add_type2 = 0,
				add_value2 = 0
			};
			// 9069 is 6648 times about 1.364.
			TableItem._list[1083] = new CTItem
			{
				id = 1594,
				name = "North Hair",
				sign = "ZS_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 16384,
				price = 1082,
				icon_sign = "ZS_Headdress03",
				add_type1 = 1,
				add_value1 = 9069,
				add_type2 = 0,
				add_value2 = 0
			};
			// 12095 is 6648 times about 1.819.
			TableItem._list[1084] = new CTItem
			{
				id = 1595,
				name = "North Hair",
				sign = "ZS_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 16384,
				price = 1083,
				icon_sign = "ZS_Headdress03",
				add_type1 = 1,
				add_value1 = 12095,
				add_type2 = 0,
				add_value2 = 0
			};
			// Amulet at 7102. In this run the amulet exceeds the hair, the reverse of the South
			// runs, where the level-45 amulet's 2661 sits below the hair's 3987.
			TableItem._list[1085] = new CTItem
			{
				id = 1596,
				name = "North Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 16384,
				price = 1084,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 7102,
				add_type2 = 0,
				add_value2 = 0
			};
			// 9692 is 7102 times about 1.365.
			TableItem._list[1086] = new CTItem
			{
				id = 1597,
				name = "North Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 16384,
				price = 1085,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 9692,
				add_type2 = 0,
				add_value2 = 0
			};
			// 12914 is 7102 times about 1.818; last row for job 16384 at level 45.
			TableItem._list[1087] = new CTItem
			{
				id = 1598,
				name = "North Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 16384,
				price = 1086,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 12914,
				add_type2 = 0,
				add_value2 = 0
			};
			// Job 32768 shares the North names and ZS_ body strings with job 16384 but has its own
			// weapon strings (ZS2_JuChui, KZ_Mace01) and a higher weapon bonus, 1780 against 1486.
			TableItem._list[1088] = new CTItem
			{
				id = 1599,
				name = "North Weapon",
				sign = "ZS2_JuChui",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 32768,
				price = 1087,
				icon_sign = "KZ_Mace01",
				add_type1 = 2,
				add_value1 = 1780,
				add_type2 = 0,
				add_value2 = 0
			};
			// 2430 is 1780 times about 1.365.
			TableItem._list[1089] = new CTItem
			{
				id = 1600,
				name = "North Weapon",
				sign = "ZS2_JuChui",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 32768,
				price = 1088,
				icon_sign = "KZ_Mace01",
				add_type1 = 2,
				add_value1 = 2430,
				add_type2 = 0,
				add_value2 = 0
			};
			// 3240 is 1780 times about 1.82.
			TableItem._list[1090] = new CTItem
			{
				id = 1601,
				name = "North Weapon",
				sign = "ZS2_JuChui",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 32768,
				price = 1089,
				icon_sign = "KZ_Mace01",
				add_type1 = 2,
				add_value1 = 3240,
				add_type2 = 0,
				add_value2 = 0
			};
			// The left-hand item for job 32768 uses the empty sign and RING icon. Its 739 equals
			// add_value1 of the Ice Ring in slot 1361.
			TableItem._list[1091] = new CTItem
			{
				id = 1602,
				name = "North Left",
				sign = string.Empty,
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 32768,
				price = 1090,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 739,
				add_type2 = 0,
				add_value2 = 0
			};
			// 1015 is 739 times about 1.37. The East left-hand item in slot 1140 carries the same
			// value.
			TableItem._list[1092] = new CTItem
			{
				id = 1603,
				name = "North Left",
				sign = string.Empty,
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 32768,
				price = 1091,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 1015,
				add_type2 = 0,
				add_value2 = 0
			};
			// 1344 is 739 times about 1.82.
			TableItem._list[1093] = new CTItem
			{
				id = 1604,
				name = "North Left",
				sign = string.Empty,
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 32768,
				price = 1092,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 1344,
				add_type2 = 0,
				add_value2 = 0
			};
			// Ring at 445. The job-131072 East ring in slot 1142 repeats this quality-0 value.
			TableItem._list[1094] = new CTItem
			{
				id = 1605,
				name = "North Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 32768,
				price = 1093,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 445,
				add_type2 = 0,
				add_value2 = 0
			};
			// 614 is 445 times about 1.38.
			TableItem._list[1095] = new CTItem
			{
				id = 1606,
				name = "North Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 32768,
				price = 1094,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 614,
				add_type2 = 0,
				add_value2 = 0
			};
			// 810 is 445 times about 1.82.
			TableItem._list[1096] = new CTItem
			{
				id = 1607,
				name = "North Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 32768,
				price = 1095,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 810,
				add_type2 = 0,
				add_value2 = 0
			};
			// Same ZS_Clothes03 strings as slot 1073 but 454 instead of 525, so sign and icon_sign
			// do not settle the bonus; job does.
			TableItem._list[1097] = new CTItem
			{
				id = 1608,
				name = "North Clothes",
				sign = "ZS_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 32768,
				price = 1096,
				icon_sign = "ZS_Clothes03",
				add_type1 = 3,
				add_value1 = 454,
				add_type2 = 0,
				add_value2 = 0
			};
			// 623 is 454 times about 1.37.
			TableItem._list[1098] = new CTItem
			{
				id = 1609,
				name = "North Clothes",
				sign = "ZS_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 32768,
				price = 1097,
				icon_sign = "ZS_Clothes03",
				add_type1 = 3,
				add_value1 = 623,
				add_type2 = 0,
				add_value2 = 0
			};
			// 828 is 454 times about 1.82.
			TableItem._list[1099] = new CTItem
			{
				id = 1610,
				name = "North Clothes",
				sign = "ZS_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 32768,
				price = 1098,
				icon_sign = "ZS_Clothes03",
				add_type1 = 3,
				add_value1 = 828,
				add_type2 = 0,
				add_value2 = 0
			};
			// Shoes at 151, 27 below job 16384's 178 at the same level.
			TableItem._list[1100] = new CTItem
			{
				id = 1611,
				name = "North Shoes",
				sign = "ZS_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 32768,
				price = 1099,
				icon_sign = "ZS_Shoes03",
				add_type1 = 3,
				add_value1 = 151,
				add_type2 = 0,
				add_value2 = 0
			};
			// 214 is 151 times about 1.42.
			TableItem._list[1101] = new CTItem
			{
				id = 1612,
				name = "North Shoes",
				sign = "ZS_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 32768,
				price = 1100,
				icon_sign = "ZS_Shoes03",
				add_type1 = 3,
				add_value1 = 214,
				add_type2 = 0,
				add_value2 = 0
			};
			// 276 is 151 times about 1.83.
			TableItem._list[1102] = new CTItem
			{
				id = 1613,
				name = "North Shoes",
				sign = "ZS_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 32768,
				price = 1101,
				icon_sign = "ZS_Shoes03",
				add_type1 = 3,
				add_value1 = 276,
				add_type2 = 0,
				add_value2 = 0
			};
			// Bracers at 151, paired with slot 1100.
			TableItem._list[1103] = new CTItem
			{
				id = 1614,
				name = "North Bracers",
				sign = "ZS_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 32768,
				price = 1102,
				icon_sign = "ZS_Bracers03",
				add_type1 = 3,
				add_value1 = 151,
				add_type2 = 0,
				add_value2 = 0
			};
			// 214, equal to slot 1101.
			TableItem._list[1104] = new CTItem
			{
				id = 1615,
				name = "North Bracers",
				sign = "ZS_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 32768,
				price = 1103,
				icon_sign = "ZS_Bracers03",
				add_type1 = 3,
				add_value1 = 214,
				add_type2 = 0,
				add_value2 = 0
			};
			// 276, equal to slot 1102.
			TableItem._list[1105] = new CTItem
			{
				id = 1616,
				name = "North Bracers",
				sign = "ZS_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 32768,
				price = 1104,
				icon_sign = "ZS_Bracers03",
				add_type1 = 3,
				add_value1 = 276,
				add_type2 = 0,
				add_value2 = 0
			};
			// Hair at 5758, 890 below job 16384's 6648 at the same level.
			TableItem._list[1106] = new CTItem
			{
				id = 1617,
				name = "North Hair",
				sign = "ZS_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 32768,
				price = 1105,
				icon_sign = "ZS_Headdress03",
				add_type1 = 1,
				add_value1 = 5758,
				add_type2 = 0,
				add_value2 = 0
			};
			// 7859 is 5758 times about 1.365.
			TableItem._list[1107] = new CTItem
			{
				id = 1618,
				name = "North Hair",
				sign = "ZS_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 32768,
				price = 1106,
				icon_sign = "ZS_Headdress03",
				add_type1 = 1,
				add_value1 = 7859,
				add_type2 = 0,
				add_value2 = 0
			};
			// 10475 is 5758 times about 1.819.
			TableItem._list[1108] = new CTItem
			{
				id = 1619,
				name = "North Hair",
				sign = "ZS_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 32768,
				price = 1107,
				icon_sign = "ZS_Headdress03",
				add_type1 = 1,
				add_value1 = 10475,
				add_type2 = 0,
				add_value2 = 0
			};
			// Amulet at 3845, a little over half of job 16384's 7102.
			TableItem._list[1109] = new CTItem
			{
				id = 1620,
				name = "North Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 32768,
				price = 1108,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 3845,
				add_type2 = 0,
				add_value2 = 0
			};
			// 5251 is 3845 times about 1.366.
			TableItem._list[1110] = new CTItem
			{
				id = 1621,
				name = "North Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 32768,
				price = 1109,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 5251,
				add_type2 = 0,
				add_value2 = 0
			};
			// 6995 is 3845 times about 1.819; last row for job 32768 at level 45.
			TableItem._list[1111] = new CTItem
			{
				id = 1622,
				name = "North Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 32768,
				price = 1110,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 6995,
				add_type2 = 0,
				add_value2 = 0
			};
			// Job 65536 (two to the sixteenth) opens an East run at level 45 with weapon sign
			// DZ_R_BiShou and icon DZ_Knife01, 1335 at quality 0. Quality steps in this run sit
			// slightly lower, near 1.36 and 1.81.
			TableItem._list[1112] = new CTItem
			{
				id = 1623,
				name = "East Weapon",
				sign = "DZ_R_BiShou",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 65536,
				price = 1111,
				icon_sign = "DZ_Knife01",
				add_type1 = 2,
				add_value1 = 1335,
				add_type2 = 0,
				add_value2 = 0
			};
			// 1816 is 1335 times about 1.360.
			TableItem._list[1113] = new CTItem
			{
				id = 1624,
				name = "East Weapon",
				sign = "DZ_R_BiShou",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 65536,
				price = 1112,
				icon_sign = "DZ_Knife01",
				add_type1 = 2,
				add_value1 = 1816,
				add_type2 = 0,
				add_value2 = 0
			};
			// 2421 is 1335 times about 1.813.
			TableItem._list[1114] = new CTItem
			{
				id = 1625,
				name = "East Weapon",
				sign = "DZ_R_BiShou",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 65536,
				price = 1113,
				icon_sign = "DZ_Knife01",
				add_type1 = 2,
				add_value1 = 2421,
				add_type2 = 0,
				add_value2 = 0
			};
			// The left-hand sign DZ_L_BiShou pairs with the right-hand DZ_R_BiShou and shares its
			// DZ_Knife01 icon, with 561 at quality 0.
			TableItem._list[1115] = new CTItem
			{
				id = 1626,
				name = "East Left",
				sign = "DZ_L_BiShou",
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 65536,
				price = 1114,
				icon_sign = "DZ_Knife01",
				add_type1 = 2,
				add_value1 = 561,
				add_type2 = 0,
				add_value2 = 0
			};
			// 757 is 561 times about 1.35.
			TableItem._list[1116] = new CTItem
			{
				id = 1627,
				name = "East Left",
				sign = "DZ_L_BiShou",
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 65536,
				price = 1115,
				icon_sign = "DZ_Knife01",
				add_type1 = 2,
				add_value1 = 757,
				add_type2 = 0,
				add_value2 = 0
			};
			// 1006 is 561 times about 1.79.
			TableItem._list[1117] = new CTItem
			{
				id = 1628,
				name = "East Left",
				sign = "DZ_L_BiShou",
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 65536,
				price = 1116,
				icon_sign = "DZ_Knife01",
				add_type1 = 2,
				add_value1 = 1006,
				add_type2 = 0,
				add_value2 = 0
			};
			// Ring at 338, 107 below job 131072's 445 at the same level.
			TableItem._list[1118] = new CTItem
			{
				id = 1629,
				name = "East Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 65536,
				price = 1117,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 338,
				add_type2 = 0,
				add_value2 = 0
			};
			// 454 is 338 times about 1.34.
			TableItem._list[1119] = new CTItem
			{
				id = 1630,
				name = "East Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 65536,
				price = 1118,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 454,
				add_type2 = 0,
				add_value2 = 0
			};
			// 605 is 338 times about 1.79.
			TableItem._list[1120] = new CTItem
			{
				id = 1631,
				name = "East Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 65536,
				price = 1119,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 605,
				add_type2 = 0,
				add_value2 = 0
			};
			// Both East jobs use LR_ strings and, at level 45, the same clothes ladder 294, 401,
			// 534 (see slots 1145 to 1147). 294 is 38 above level 40's 256.
			TableItem._list[1121] = new CTItem
			{
				id = 1632,
				name = "East Clothes",
				sign = "LR_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 65536,
				price = 1120,
				icon_sign = "LR_Clothes03",
				add_type1 = 3,
				add_value1 = 294,
				add_type2 = 0,
				add_value2 = 0
			};
			// 401 is 294 times about 1.36.
			TableItem._list[1122] = new CTItem
			{
				id = 1633,
				name = "East Clothes",
				sign = "LR_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 65536,
				price = 1121,
				icon_sign = "LR_Clothes03",
				add_type1 = 3,
				add_value1 = 401,
				add_type2 = 0,
				add_value2 = 0
			};
			// 534 is 294 times about 1.82.
			TableItem._list[1123] = new CTItem
			{
				id = 1634,
				name = "East Clothes",
				sign = "LR_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 65536,
				price = 1122,
				icon_sign = "LR_Clothes03",
				add_type1 = 3,
				add_value1 = 534,
				add_type2 = 0,
				add_value2 = 0
			};
			// Shoes at 98: 13 above the level-40 East 85 and 13 below the level-50 East 111.
			TableItem._list[1124] = new CTItem
			{
				id = 1635,
				name = "East Shoes",
				sign = "LR_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 65536,
				price = 1123,
				icon_sign = "LR_Shoes03",
				add_type1 = 3,
				add_value1 = 98,
				add_type2 = 0,
				add_value2 = 0
			};
			// 134 is 98 times about 1.37.
			TableItem._list[1125] = new CTItem
			{
				id = 1636,
				name = "East Shoes",
				sign = "LR_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 65536,
				price = 1124,
				icon_sign = "LR_Shoes03",
				add_type1 = 3,
				add_value1 = 134,
				add_type2 = 0,
				add_value2 = 0
			};
			// 178 is 98 times about 1.82.
			TableItem._list[1126] = new CTItem
			{
				id = 1637,
				name = "East Shoes",
				sign = "LR_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 65536,
				price = 1125,
				icon_sign = "LR_Shoes03",
				add_type1 = 3,
				add_value1 = 178,
				add_type2 = 0,
				add_value2 = 0
			};
			// Bracers at 98, paired with slot 1124.
			TableItem._list[1127] = new CTItem
			{
				id = 1638,
				name = "East Bracers",
				sign = "LR_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 65536,
				price = 1126,
				icon_sign = "LR_Bracers03",
				add_type1 = 3,
				add_value1 = 98,
				add_type2 = 0,
				add_value2 = 0
			};
			// 134, equal to slot 1125.
			TableItem._list[1128] = new CTItem
			{
				id = 1639,
				name = "East Bracers",
				sign = "LR_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 65536,
				price = 1127,
				icon_sign = "LR_Bracers03",
				add_type1 = 3,
				add_value1 = 134,
				add_type2 = 0,
				add_value2 = 0
			};
			// 178, equal to slot 1126.
			TableItem._list[1129] = new CTItem
			{
				id = 1640,
				name = "East Bracers",
				sign = "LR_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 65536,
				price = 1128,
				icon_sign = "LR_Bracers03",
				add_type1 = 3,
				add_value1 = 178,
				add_type2 = 0,
				add_value2 = 0
			};
			// Hair at 4877, 445 above job 131072's 4432 at the same level.
			TableItem._list[1130] = new CTItem
			{
				id = 1641,
				name = "East Hair",
				sign = "LR_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 65536,
				price = 1129,
				icon_sign = "LR_Headdress03",
				add_type1 = 1,
				add_value1 = 4877,
				add_type2 = 0,
				add_value2 = 0
			};
			// 6648 is 4877 times about 1.363. The number equals the quality-0 hair of job 16384 in
			// slot 1082.
			TableItem._list[1131] = new CTItem
			{
				id = 1642,
				name = "East Hair",
				sign = "LR_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 65536,
				price = 1130,
				icon_sign = "LR_Headdress03",
				add_type1 = 1,
				add_value1 = 6648,
				add_type2 = 0,
				add_value2 = 0
			};
			// 8856 is 4877 times about 1.816.
			TableItem._list[1132] = new CTItem
			{
				id = 1643,
				name = "East Hair",
				sign = "LR_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 65536,
				price = 1131,
				icon_sign = "LR_Headdress03",
				add_type1 = 1,
				add_value1 = 8856,
				add_type2 = 0,
				add_value2 = 0
			};
			// Amulet at 3249.
			TableItem._list[1133] = new CTItem
			{
				id = 1644,
				name = "East Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 65536,
				price = 1132,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 3249,
				add_type2 = 0,
				add_value2 = 0
			};
			// 4432 is 3249 times about 1.364, the same figure as job 131072's quality-0 hair in
			// slot 1154.
			TableItem._list[1134] = new CTItem
			{
				id = 1645,
				name = "East Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 65536,
				price = 1133,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 4432,
				add_type2 = 0,
				add_value2 = 0
			};
			// 5910 is 3249 times about 1.819; last row for job 65536 at level 45.
			TableItem._list[1135] = new CTItem
			{
				id = 1646,
				name = "East Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 65536,
				price = 1134,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 5910,
				add_type2 = 0,
				add_value2 = 0
			};
			// Job 131072 reuses the East names with weapon strings SS_Gong and SS_Bow01. Its 1780
			// equals the quality-0 mace of job 32768 in slot 1088.
			TableItem._list[1136] = new CTItem
			{
				id = 1647,
				name = "East Weapon",
				sign = "SS_Gong",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 131072,
				price = 1135,
				icon_sign = "SS_Bow01",
				add_type1 = 2,
				add_value1 = 1780,
				add_type2 = 0,
				add_value2 = 0
			};
			// 2421 is 1780 times about 1.36, while the mace in slot 1089 has 2430, so equal
			// quality-0 values do not guarantee equal upper rows.
			TableItem._list[1137] = new CTItem
			{
				id = 1648,
				name = "East Weapon",
				sign = "SS_Gong",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 131072,
				price = 1136,
				icon_sign = "SS_Bow01",
				add_type1 = 2,
				add_value1 = 2421,
				add_type2 = 0,
				add_value2 = 0
			};
			// 3222 is 1780 times about 1.81, against the mace's 3240.
			TableItem._list[1138] = new CTItem
			{
				id = 1649,
				name = "East Weapon",
				sign = "SS_Gong",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 131072,
				price = 1137,
				icon_sign = "SS_Bow01",
				add_type1 = 2,
				add_value1 = 3222,
				add_type2 = 0,
				add_value2 = 0
			};
			// The left-hand sign SS_JianDai pairs with icon SS_Arrow01. Its 739 equals job 32768's
			// quality-0 left-hand item in slot 1091.
			TableItem._list[1139] = new CTItem
			{
				id = 1650,
				name = "East Left",
				sign = "SS_JianDai",
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 131072,
				price = 1138,
				icon_sign = "SS_Arrow01",
				add_type1 = 2,
				add_value1 = 739,
				add_type2 = 0,
				add_value2 = 0
			};
			// 1015, equal to slot 1092.
			TableItem._list[1140] = new CTItem
			{
				id = 1651,
				name = "East Left",
				sign = "SS_JianDai",
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 131072,
				price = 1139,
				icon_sign = "SS_Arrow01",
				add_type1 = 2,
				add_value1 = 1015,
				add_type2 = 0,
				add_value2 = 0
			};
			// 1344, equal to slot 1093.
			TableItem._list[1141] = new CTItem
			{
				id = 1652,
				name = "East Left",
				sign = "SS_JianDai",
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 131072,
				price = 1140,
				icon_sign = "SS_Arrow01",
				add_type1 = 2,
				add_value1 = 1344,
				add_type2 = 0,
				add_value2 = 0
			};
			// Ring at 445, equal to job 32768's quality-0 ring in slot 1094.
			TableItem._list[1142] = new CTItem
			{
				id = 1653,
				name = "East Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 131072,
				price = 1141,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 445,
				add_type2 = 0,
				add_value2 = 0
			};
			// 605, not the 614 of job 32768's quality-1 ring, so the two rings diverge above
			// quality 0.
			TableItem._list[1143] = new CTItem
			{
				id = 1654,
				name = "East Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 131072,
				price = 1142,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 605,
				add_type2 = 0,
				add_value2 = 0
			};
			// 810, equal again to the job-32768 value in slot 1096.
			TableItem._list[1144] = new CTItem
			{
				id = 1655,
				name = "East Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 131072,
				price = 1143,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 810,
				add_type2 = 0,
				add_value2 = 0
			};
			// Clothes at 294, equal to slot 1121, so both East jobs share this ladder at level 45.
			TableItem._list[1145] = new CTItem
			{
				id = 1656,
				name = "East Clothes",
				sign = "LR_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 131072,
				price = 1144,
				icon_sign = "LR_Clothes03",
				add_type1 = 3,
				add_value1 = 294,
				add_type2 = 0,
				add_value2 = 0
			};
			// 401, equal to slot 1122.
			TableItem._list[1146] = new CTItem
			{
				id = 1657,
				name = "East Clothes",
				sign = "LR_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 131072,
				price = 1145,
				icon_sign = "LR_Clothes03",
				add_type1 = 3,
				add_value1 = 401,
				add_type2 = 0,
				add_value2 = 0
			};
			// 534, equal to slot 1123.
			TableItem._list[1147] = new CTItem
			{
				id = 1658,
				name = "East Clothes",
				sign = "LR_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 131072,
				price = 1146,
				icon_sign = "LR_Clothes03",
				add_type1 = 3,
				add_value1 = 534,
				add_type2 = 0,
				add_value2 = 0
			};
			// Shoes at 98, equal to slot 1124.
			TableItem._list[1148] = new CTItem
			{
				id = 1659,
				name = "East Shoes",
				sign = "LR_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 131072,
				price = 1147,
				icon_sign = "LR_Shoes03",
				add_type1 = 3,
				add_value1 = 98,
				add_type2 = 0,
				add_value2 = 0
			};
			// 134, equal to slot 1125.
			TableItem._list[1149] = new CTItem
			{
				id = 1660,
				name = "East Shoes",
				sign = "LR_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 131072,
				price = 1148,
				icon_sign = "LR_Shoes03",
				add_type1 = 3,
				add_value1 = 134,
				add_type2 = 0,
				add_value2 = 0
			};
			// 178, equal to slot 1126.
			TableItem._list[1150] = new CTItem
			{
				id = 1661,
				name = "East Shoes",
				sign = "LR_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 131072,
				price = 1149,
				icon_sign = "LR_Shoes03",
				add_type1 = 3,
				add_value1 = 178,
				add_type2 = 0,
				add_value2 = 0
			};
			// Bracers at 98, equal to slot 1127.
			TableItem._list[1151] = new CTItem
			{
				id = 1662,
				name = "East Bracers",
				sign = "LR_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 131072,
				price = 1150,
				icon_sign = "LR_Bracers03",
				add_type1 = 3,
				add_value1 = 98,
				add_type2 = 0,
				add_value2 = 0
			};
			// 134, equal to slot 1128.
			TableItem._list[1152] = new CTItem
			{
				id = 1663,
				name = "East Bracers",
				sign = "LR_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 131072,
				price = 1151,
				icon_sign = "LR_Bracers03",
				add_type1 = 3,
				add_value1 = 134,
				add_type2 = 0,
				add_value2 = 0
			};
			// 178, equal to slot 1129.
			TableItem._list[1153] = new CTItem
			{
				id = 1664,
				name = "East Bracers",
				sign = "LR_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 131072,
				price = 1152,
				icon_sign = "LR_Bracers03",
				add_type1 = 3,
				add_value1 = 178,
				add_type2 = 0,
				add_value2 = 0
			};
			// Hair at 4432, below job 65536's 4877; here the two East jobs part ways again.
			TableItem._list[1154] = new CTItem
			{
				id = 1665,
				name = "East Hair",
				sign = "LR_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 131072,
				price = 1153,
				icon_sign = "LR_Headdress03",
				add_type1 = 1,
				add_value1 = 4432,
				add_type2 = 0,
				add_value2 = 0
			};
			// 6043 is 4432 times about 1.364.
			TableItem._list[1155] = new CTItem
			{
				id = 1666,
				name = "East Hair",
				sign = "LR_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 131072,
				price = 1154,
				icon_sign = "LR_Headdress03",
				add_type1 = 1,
				add_value1 = 6043,
				add_type2 = 0,
				add_value2 = 0
			};
			// 8055 is 4432 times about 1.817.
			TableItem._list[1156] = new CTItem
			{
				id = 1667,
				name = "East Hair",
				sign = "LR_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 131072,
				price = 1155,
				icon_sign = "LR_Headdress03",
				add_type1 = 1,
				add_value1 = 8055,
				add_type2 = 0,
				add_value2 = 0
			};
			// Amulet at 2955.
			TableItem._list[1157] = new CTItem
			{
				id = 1668,
				name = "East Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 131072,
				price = 1156,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 2955,
				add_type2 = 0,
				add_value2 = 0
			};
			// 4032 is 2955 times about 1.364.
			TableItem._list[1158] = new CTItem
			{
				id = 1669,
				name = "East Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 131072,
				price = 1157,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 4032,
				add_type2 = 0,
				add_value2 = 0
			};
			// 5376 is 2955 times about 1.819; last row for job 131072 at level 45.
			TableItem._list[1159] = new CTItem
			{
				id = 1670,
				name = "East Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 131072,
				price = 1158,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 5376,
				add_type2 = 0,
				add_value2 = 0
			};
			// Job 524288 at level 45. The weapon's 1486 equals job 16384's weapon in slot 1064 and
			// sits 191 above this job's level-40 value of 1295.
			TableItem._list[1160] = new CTItem
			{
				id = 1671,
				name = "South Weapon",
				sign = "FS_FaZhang",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 524288,
				price = 1159,
				icon_sign = "FS_Wand01",
				add_type1 = 2,
				add_value1 = 1486,
				add_type2 = 0,
				add_value2 = 0
			};
			// 2029, equal to slot 1065.
			TableItem._list[1161] = new CTItem
			{
				id = 1672,
				name = "South Weapon",
				sign = "FS_FaZhang",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 524288,
				price = 1160,
				icon_sign = "FS_Wand01",
				add_type1 = 2,
				add_value1 = 2029,
				add_type2 = 0,
				add_value2 = 0
			};
			// 2706, equal to slot 1066.
			TableItem._list[1162] = new CTItem
			{
				id = 1673,
				name = "South Weapon",
				sign = "FS_FaZhang",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 524288,
				price = 1161,
				icon_sign = "FS_Wand01",
				add_type1 = 2,
				add_value1 = 2706,
				add_type2 = 0,
				add_value2 = 0
			};
			// Left-hand at 623, equal to job 16384's SW_Dun row in slot 1067, though here the sign
			// is empty and the icon is RING.
			TableItem._list[1163] = new CTItem
			{
				id = 1674,
				name = "South Left",
				sign = string.Empty,
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 524288,
				price = 1162,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 623,
				add_type2 = 0,
				add_value2 = 0
			};
			// 854, equal to slot 1068.
			TableItem._list[1164] = new CTItem
			{
				id = 1675,
				name = "South Left",
				sign = string.Empty,
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 524288,
				price = 1163,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 854,
				add_type2 = 0,
				add_value2 = 0
			};
			// 1139, equal to slot 1069.
			TableItem._list[1165] = new CTItem
			{
				id = 1676,
				name = "South Left",
				sign = string.Empty,
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 524288,
				price = 1164,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 1139,
				add_type2 = 0,
				add_value2 = 0
			};
			// Ring at 374, equal to job 16384's ring in slot 1070.
			TableItem._list[1166] = new CTItem
			{
				id = 1677,
				name = "South Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 524288,
				price = 1165,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 374,
				add_type2 = 0,
				add_value2 = 0
			};
			// 516, equal to slot 1071.
			TableItem._list[1167] = new CTItem
			{
				id = 1678,
				name = "South Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 524288,
				price = 1166,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 516,
				add_type2 = 0,
				add_value2 = 0
			};
			// 685, equal to slot 1072.
			TableItem._list[1168] = new CTItem
			{
				id = 1679,
				name = "South Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 524288,
				price = 1167,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 685,
				add_type2 = 0,
				add_value2 = 0
			};
			// Clothes at 231, 29 above level 40's 202 and less than half of job 16384's 525 at
			// this level.
			TableItem._list[1169] = new CTItem
			{
				id = 1680,
				name = "South Clothes",
				sign = "NFS_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 524288,
				price = 1168,
				icon_sign = "NFS_Clothes03",
				add_type1 = 3,
				add_value1 = 231,
				add_type2 = 0,
				add_value2 = 0
			};
			// 320 is 231 times about 1.39.
			TableItem._list[1170] = new CTItem
			{
				id = 1681,
				name = "South Clothes",
				sign = "NFS_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 524288,
				price = 1169,
				icon_sign = "NFS_Clothes03",
				add_type1 = 3,
				add_value1 = 320,
				add_type2 = 0,
				add_value2 = 0
			};
			// 427 is 231 times about 1.85.
			TableItem._list[1171] = new CTItem
			{
				id = 1682,
				name = "South Clothes",
				sign = "NFS_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 524288,
				price = 1170,
				icon_sign = "NFS_Clothes03",
				add_type1 = 3,
				add_value1 = 427,
				add_type2 = 0,
				add_value2 = 0
			};
			// Shoes at 80, 10 above the level-40 South shoes.
			TableItem._list[1172] = new CTItem
			{
				id = 1683,
				name = "South Shoes",
				sign = "NFS_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 524288,
				price = 1171,
				icon_sign = "NFS_Shoes03",
				add_type1 = 3,
				add_value1 = 80,
				add_type2 = 0,
				add_value2 = 0
			};
			// 116 is 80 times 1.45, a large ratio from rounding on a small base.
			TableItem._list[1173] = new CTItem
			{
				id = 1684,
				name = "South Shoes",
				sign = "NFS_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 524288,
				price = 1172,
				icon_sign = "NFS_Shoes03",
				add_type1 = 3,
				add_value1 = 116,
				add_type2 = 0,
				add_value2 = 0
			};
			// 151 is 80 times about 1.89.
			TableItem._list[1174] = new CTItem
			{
				id = 1685,
				name = "South Shoes",
				sign = "NFS_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 524288,
				price = 1173,
				icon_sign = "NFS_Shoes03",
				add_type1 = 3,
				add_value1 = 151,
				add_type2 = 0,
				add_value2 = 0
			};
			// Bracers at 80, paired with slot 1172.
			TableItem._list[1175] = new CTItem
			{
				id = 1686,
				name = "South Bracers",
				sign = "NFS_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 524288,
				price = 1174,
				icon_sign = "NFS_Bracers03",
				add_type1 = 3,
				add_value1 = 80,
				add_type2 = 0,
				add_value2 = 0
			};
			// 116, equal to slot 1173.
			TableItem._list[1176] = new CTItem
			{
				id = 1687,
				name = "South Bracers",
				sign = "NFS_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 524288,
				price = 1175,
				icon_sign = "NFS_Bracers03",
				add_type1 = 3,
				add_value1 = 116,
				add_type2 = 0,
				add_value2 = 0
			};
			// 151, equal to slot 1174.
			TableItem._list[1177] = new CTItem
			{
				id = 1688,
				name = "South Bracers",
				sign = "NFS_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 524288,
				price = 1176,
				icon_sign = "NFS_Bracers03",
				add_type1 = 3,
				add_value1 = 151,
				add_type2 = 0,
				add_value2 = 0
			};
			// Hair at 3987, 512 above level 40's 3475.
			TableItem._list[1178] = new CTItem
			{
				id = 1689,
				name = "South Hair",
				sign = "NFS_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 524288,
				price = 1177,
				icon_sign = "NFS_Headdress03",
				add_type1 = 1,
				add_value1 = 3987,
				add_type2 = 0,
				add_value2 = 0
			};
			// 5438 is 3987 times about 1.364.
			TableItem._list[1179] = new CTItem
			{
				id = 1690,
				name = "South Hair",
				sign = "NFS_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 524288,
				price = 1178,
				icon_sign = "NFS_Headdress03",
				add_type1 = 1,
				add_value1 = 5438,
				add_type2 = 0,
				add_value2 = 0
			};
			// 7254 is 3987 times about 1.819.
			TableItem._list[1180] = new CTItem
			{
				id = 1691,
				name = "South Hair",
				sign = "NFS_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 524288,
				price = 1179,
				icon_sign = "NFS_Headdress03",
				add_type1 = 1,
				add_value1 = 7254,
				add_type2 = 0,
				add_value2 = 0
			};
			// Amulet at 2661, 342 above level 40's 2319.
			TableItem._list[1181] = new CTItem
			{
				id = 1692,
				name = "South Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 524288,
				price = 1180,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 2661,
				add_type2 = 0,
				add_value2 = 0
			};
			// 3631 is 2661 times about 1.365.
			TableItem._list[1182] = new CTItem
			{
				id = 1693,
				name = "South Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 524288,
				price = 1181,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 3631,
				add_type2 = 0,
				add_value2 = 0
			};
			// 4842 is 2661 times about 1.820; last row for job 524288 at level 45.
			TableItem._list[1183] = new CTItem
			{
				id = 1694,
				name = "South Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 524288,
				price = 1182,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 4842,
				add_type2 = 0,
				add_value2 = 0
			};
			// Job 262144 at level 45 mirrors job 524288 row for row: slot 1184 matches slot 1160
			// in everything but job, id, price, sign and icon_sign.
			TableItem._list[1184] = new CTItem
			{
				id = 1695,
				name = "South Weapon",
				sign = "SM_ShouGu",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 262144,
				price = 1183,
				icon_sign = "SM_Drum01",
				add_type1 = 2,
				add_value1 = 1486,
				add_type2 = 0,
				add_value2 = 0
			};
			// 2029, equal to slot 1161.
			TableItem._list[1185] = new CTItem
			{
				id = 1696,
				name = "South Weapon",
				sign = "SM_ShouGu",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 262144,
				price = 1184,
				icon_sign = "SM_Drum01",
				add_type1 = 2,
				add_value1 = 2029,
				add_type2 = 0,
				add_value2 = 0
			};
			// 2706, equal to slot 1162.
			TableItem._list[1186] = new CTItem
			{
				id = 1697,
				name = "South Weapon",
				sign = "SM_ShouGu",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 262144,
				price = 1185,
				icon_sign = "SM_Drum01",
				add_type1 = 2,
				add_value1 = 2706,
				add_type2 = 0,
				add_value2 = 0
			};
			// Left-hand at 623 with empty sign, matching slot 1163.
			TableItem._list[1187] = new CTItem
			{
				id = 1698,
				name = "South Left",
				sign = string.Empty,
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 262144,
				price = 1186,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 623,
				add_type2 = 0,
				add_value2 = 0
			};
			// 854, equal to slot 1164.
			TableItem._list[1188] = new CTItem
			{
				id = 1699,
				name = "South Left",
				sign = string.Empty,
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 262144,
				price = 1187,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 854,
				add_type2 = 0,
				add_value2 = 0
			};
			// 1139, equal to slot 1165; id 1700 is slot 1189 plus 511.
			TableItem._list[1189] = new CTItem
			{
				id = 1700,
				name = "South Left",
				sign = string.Empty,
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 262144,
				price = 1188,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 1139,
				add_type2 = 0,
				add_value2 = 0
			};
			// Ring at 374, matching slot 1166.
			TableItem._list[1190] = new CTItem
			{
				id = 1701,
				name = "South Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 262144,
				price = 1189,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 374,
				add_type2 = 0,
				add_value2 = 0
			};
			// 516, equal to slot 1167.
			TableItem._list[1191] = new CTItem
			{
				id = 1702,
				name = "South Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 262144,
				price = 1190,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 516,
				add_type2 = 0,
				add_value2 = 0
			};
			// 685, equal to slot 1168.
			TableItem._list[1192] = new CTItem
			{
				id = 1703,
				name = "South Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 262144,
				price = 1191,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 685,
				add_type2 = 0,
				add_value2 = 0
			};
			// Clothes at 231, matching slot 1169.
			TableItem._list[1193] = new CTItem
			{
				id = 1704,
				name = "South Clothes",
				sign = "NFS_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 262144,
				price = 1192,
				icon_sign = "NFS_Clothes03",
				add_type1 = 3,
				add_value1 = 231,
				add_type2 = 0,
				add_value2 = 0
			};
			// 320, equal to slot 1170.
			TableItem._list[1194] = new CTItem
			{
				id = 1705,
				name = "South Clothes",
				sign = "NFS_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 262144,
				price = 1193,
				icon_sign = "NFS_Clothes03",
				add_type1 = 3,
				add_value1 = 320,
				add_type2 = 0,
				add_value2 = 0
			};
			// 427, equal to slot 1171.
			TableItem._list[1195] = new CTItem
			{
				id = 1706,
				name = "South Clothes",
				sign = "NFS_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 262144,
				price = 1194,
				icon_sign = "NFS_Clothes03",
				add_type1 = 3,
				add_value1 = 427,
				add_type2 = 0,
				add_value2 = 0
			};
			// Shoes at 80, matching slot 1172.
			TableItem._list[1196] = new CTItem
			{
				id = 1707,
				name = "South Shoes",
				sign = "NFS_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 262144,
				price = 1195,
				icon_sign = "NFS_Shoes03",
				add_type1 = 3,
				add_value1 = 80,
				add_type2 = 0,
				add_value2 = 0
			};
			// 116, equal to slot 1173.
			TableItem._list[1197] = new CTItem
			{
				id = 1708,
				name = "South Shoes",
				sign = "NFS_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 262144,
				price = 1196,
				icon_sign = "NFS_Shoes03",
				add_type1 = 3,
				add_value1 = 116,
				add_type2 = 0,
				add_value2 = 0
			};
			// 151, equal to slot 1174.
			TableItem._list[1198] = new CTItem
			{
				id = 1709,
				name = "South Shoes",
				sign = "NFS_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 262144,
				price = 1197,
				icon_sign = "NFS_Shoes03",
				add_type1 = 3,
				add_value1 = 151,
				add_type2 = 0,
				add_value2 = 0
			};
			// Bracers at 80, matching slot 1175.
			TableItem._list[1199] = new CTItem
			{
				id = 1710,
				name = "South Bracers",
				sign = "NFS_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 262144,
				price = 1198,
				icon_sign = "NFS_Bracers03",
				add_type1 = 3,
				add_value1 = 80,
				add_type2 = 0,
				add_value2 = 0
			};
			// 116, equal to slot 1176; price 1199 is slot 1200 minus one.
			TableItem._list[1200] = new CTItem
			{
				id = 1711,
				name = "South Bracers",
				sign = "NFS_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 262144,
				price = 1199,
				icon_sign = "NFS_Bracers03",
				add_type1 = 3,
				add_value1 = 116,
				add_type2 = 0,
				add_value2 = 0
			};
			// 151, equal to slot 1177.
			TableItem._list[1201] = new CTItem
			{
				id = 1712,
				name = "South Bracers",
				sign = "NFS_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 262144,
				price = 1200,
				icon_sign = "NFS_Bracers03",
				add_type1 = 3,
				add_value1 = 151,
				add_type2 = 0,
				add_value2 = 0
			};
			// Hair at 3987, matching slot 1178.
			TableItem._list[1202] = new CTItem
			{
				id = 1713,
				name = "South Hair",
				sign = "NFS_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 262144,
				price = 1201,
				icon_sign = "NFS_Headdress03",
				add_type1 = 1,
				add_value1 = 3987,
				add_type2 = 0,
				add_value2 = 0
			};
			// 5438, equal to slot 1179.
			TableItem._list[1203] = new CTItem
			{
				id = 1714,
				name = "South Hair",
				sign = "NFS_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 262144,
				price = 1202,
				icon_sign = "NFS_Headdress03",
				add_type1 = 1,
				add_value1 = 5438,
				add_type2 = 0,
				add_value2 = 0
			};
			// 7254, equal to slot 1180.
			TableItem._list[1204] = new CTItem
			{
				id = 1715,
				name = "South Hair",
				sign = "NFS_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 262144,
				price = 1203,
				icon_sign = "NFS_Headdress03",
				add_type1 = 1,
				add_value1 = 7254,
				add_type2 = 0,
				add_value2 = 0
			};
			// Amulet at 2661, matching slot 1181.
			TableItem._list[1205] = new CTItem
			{
				id = 1716,
				name = "South Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 45,
				quality = 0,
				job = 262144,
				price = 1204,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 2661,
				add_type2 = 0,
				add_value2 = 0
			};
			// 3631, equal to slot 1182.
			TableItem._list[1206] = new CTItem
			{
				id = 1717,
				name = "South Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 45,
				quality = 1,
				job = 262144,
				price = 1205,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 3631,
				add_type2 = 0,
				add_value2 = 0
			};
			// 4842 closes the level-45 rows; the next slot starts level 50 with job 16384.
			TableItem._list[1207] = new CTItem
			{
				id = 1718,
				name = "South Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 45,
				quality = 2,
				job = 262144,
				price = 1206,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 4842,
				add_type2 = 0,
				add_value2 = 0
			};
			// need_level 50 for job 16384. The weapon's 1678 is 192 above its level-45 value of
			// 1486, about a 13 percent rise.
			TableItem._list[1208] = new CTItem
			{
				id = 1719,
				name = "North Weapon",
				sign = "SW_DanShouChui",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 16384,
				price = 1207,
				icon_sign = "DW_Hammer01",
				add_type1 = 2,
				add_value1 = 1678,
				add_type2 = 0,
				add_value2 = 0
			};
			// 2291 is 1678 times about 1.365.
			TableItem._list[1209] = new CTItem
			{
				id = 1720,
				name = "North Weapon",
				sign = "SW_DanShouChui",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 16384,
				price = 1208,
				icon_sign = "DW_Hammer01",
				add_type1 = 2,
				add_value1 = 2291,
				add_type2 = 0,
				add_value2 = 0
			};
			// 3055 is 1678 times about 1.82.
			TableItem._list[1210] = new CTItem
			{
				id = 1721,
				name = "North Weapon",
				sign = "SW_DanShouChui",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 16384,
				price = 1209,
				icon_sign = "DW_Hammer01",
				add_type1 = 2,
				add_value1 = 3055,
				add_type2 = 0,
				add_value2 = 0
			};
			// Shield row at 704, 81 above the level-45 value of 623 in slot 1067.
			TableItem._list[1211] = new CTItem
			{
				id = 1722,
				name = "North Left",
				sign = "SW_Dun",
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 16384,
				price = 1210,
				icon_sign = "DW_Shield01",
				add_type1 = 2,
				add_value1 = 704,
				add_type2 = 0,
				add_value2 = 0
			};
			// 965 is 704 times about 1.37.
			TableItem._list[1212] = new CTItem
			{
				id = 1723,
				name = "North Left",
				sign = "SW_Dun",
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 16384,
				price = 1211,
				icon_sign = "DW_Shield01",
				add_type1 = 2,
				add_value1 = 965,
				add_type2 = 0,
				add_value2 = 0
			};
			// 1286 is 704 times about 1.83.
			TableItem._list[1213] = new CTItem
			{
				id = 1724,
				name = "North Left",
				sign = "SW_Dun",
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 16384,
				price = 1212,
				icon_sign = "DW_Shield01",
				add_type1 = 2,
				add_value1 = 1286,
				add_type2 = 0,
				add_value2 = 0
			};
			// Ring at 422, 48 above the level-45 value of 374.
			TableItem._list[1214] = new CTItem
			{
				id = 1725,
				name = "North Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 16384,
				price = 1213,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 422,
				add_type2 = 0,
				add_value2 = 0
			};
			// 583 is 422 times about 1.38.
			TableItem._list[1215] = new CTItem
			{
				id = 1726,
				name = "North Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 16384,
				price = 1214,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 583,
				add_type2 = 0,
				add_value2 = 0
			};
			// 774 is 422 times about 1.83.
			TableItem._list[1216] = new CTItem
			{
				id = 1727,
				name = "North Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 16384,
				price = 1215,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 774,
				add_type2 = 0,
				add_value2 = 0
			};
			// Clothes at 593, 68 above the level-45 value of 525.
			TableItem._list[1217] = new CTItem
			{
				id = 1728,
				name = "North Clothes",
				sign = "ZS_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 16384,
				price = 1216,
				icon_sign = "ZS_Clothes03",
				add_type1 = 3,
				add_value1 = 593,
				add_type2 = 0,
				add_value2 = 0
			};
			// 814 is 593 times about 1.37.
			TableItem._list[1218] = new CTItem
			{
				id = 1729,
				name = "North Clothes",
				sign = "ZS_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 16384,
				price = 1217,
				icon_sign = "ZS_Clothes03",
				add_type1 = 3,
				add_value1 = 814,
				add_type2 = 0,
				add_value2 = 0
			};
			// 1085 is 593 times about 1.83.
			TableItem._list[1219] = new CTItem
			{
				id = 1730,
				name = "North Clothes",
				sign = "ZS_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 16384,
				price = 1218,
				icon_sign = "ZS_Clothes03",
				add_type1 = 3,
				add_value1 = 1085,
				add_type2 = 0,
				add_value2 = 0
			};
			// Shoes at 201, 23 above the level-45 value of 178.
			TableItem._list[1220] = new CTItem
			{
				id = 1731,
				name = "North Shoes",
				sign = "ZS_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 16384,
				price = 1219,
				icon_sign = "ZS_Shoes03",
				add_type1 = 3,
				add_value1 = 201,
				add_type2 = 0,
				add_value2 = 0
			};
			// 281 is 201 times about 1.40.
			TableItem._list[1221] = new CTItem
			{
				id = 1732,
				name = "North Shoes",
				sign = "ZS_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 16384,
				price = 1220,
				icon_sign = "ZS_Shoes03",
				add_type1 = 3,
				add_value1 = 281,
				add_type2 = 0,
				add_value2 = 0
			};
			// 372 is 201 times about 1.85.
			TableItem._list[1222] = new CTItem
			{
				id = 1733,
				name = "North Shoes",
				sign = "ZS_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 16384,
				price = 1221,
				icon_sign = "ZS_Shoes03",
				add_type1 = 3,
				add_value1 = 372,
				add_type2 = 0,
				add_value2 = 0
			};
			// Bracers at 201, paired with slot 1220.
			TableItem._list[1223] = new CTItem
			{
				id = 1734,
				name = "North Bracers",
				sign = "ZS_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 16384,
				price = 1222,
				icon_sign = "ZS_Bracers03",
				add_type1 = 3,
				add_value1 = 201,
				add_type2 = 0,
				add_value2 = 0
			};
			// 281, equal to slot 1221.
			TableItem._list[1224] = new CTItem
			{
				id = 1735,
				name = "North Bracers",
				sign = "ZS_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 16384,
				price = 1223,
				icon_sign = "ZS_Bracers03",
				add_type1 = 3,
				add_value1 = 281,
				add_type2 = 0,
				add_value2 = 0
			};
			// 372, equal to slot 1222.
			TableItem._list[1225] = new CTItem
			{
				id = 1736,
				name = "North Bracers",
				sign = "ZS_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 16384,
				price = 1224,
				icon_sign = "ZS_Bracers03",
				add_type1 = 3,
				add_value1 = 372,
				add_type2 = 0,
				add_value2 = 0
			};
			// Hair at 7507, 859 above the level-45 value of 6648.
			TableItem._list[1226] = new CTItem
			{
				id = 1737,
				name = "North Hair",
				sign = "ZS_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 16384,
				price = 1225,
				icon_sign = "ZS_Headdress03",
				add_type1 = 1,
				add_value1 = 7507,
				add_type2 = 0,
				add_value2 = 0
			};
			// 10241 is 7507 times about 1.364.
			TableItem._list[1227] = new CTItem
			{
				id = 1738,
				name = "North Hair",
				sign = "ZS_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 16384,
				price = 1226,
				icon_sign = "ZS_Headdress03",
				add_type1 = 1,
				add_value1 = 10241,
				add_type2 = 0,
				add_value2 = 0
			};
			// 13658 is 7507 times about 1.819, the largest hair value in init2.
			TableItem._list[1228] = new CTItem
			{
				id = 1739,
				name = "North Hair",
				sign = "ZS_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 16384,
				price = 1227,
				icon_sign = "ZS_Headdress03",
				add_type1 = 1,
				add_value1 = 13658,
				add_type2 = 0,
				add_value2 = 0
			};
			// Amulet at 8020, 918 above the level-45 value of 7102.
			TableItem._list[1229] = new CTItem
			{
				id = 1740,
				name = "North Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 16384,
				price = 1228,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 8020,
				add_type2 = 0,
				add_value2 = 0
			};
			// 10944 is 8020 times about 1.365.
			TableItem._list[1230] = new CTItem
			{
				id = 1741,
				name = "North Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 16384,
				price = 1229,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 10944,
				add_type2 = 0,
				add_value2 = 0
			};
			// 14583 is 8020 times about 1.818 and is the largest add_value1 written by init2.
			TableItem._list[1231] = new CTItem
			{
				id = 1742,
				name = "North Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 16384,
				price = 1230,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 14583,
				add_type2 = 0,
				add_value2 = 0
			};
			// Job 32768 at level 50. The mace's 2010 is 230 above its level-45 value of 1780.
			TableItem._list[1232] = new CTItem
			{
				id = 1743,
				name = "North Weapon",
				sign = "ZS2_JuChui",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 32768,
				price = 1231,
				icon_sign = "KZ_Mace01",
				add_type1 = 2,
				add_value1 = 2010,
				add_type2 = 0,
				add_value2 = 0
			};
			// 2744 is 2010 times about 1.365.
			TableItem._list[1233] = new CTItem
			{
				id = 1744,
				name = "North Weapon",
				sign = "ZS2_JuChui",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 32768,
				price = 1232,
				icon_sign = "KZ_Mace01",
				add_type1 = 2,
				add_value1 = 2744,
				add_type2 = 0,
				add_value2 = 0
			};
			// 3658 is 2010 times about 1.82.
			TableItem._list[1234] = new CTItem
			{
				id = 1745,
				name = "North Weapon",
				sign = "ZS2_JuChui",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 32768,
				price = 1233,
				icon_sign = "KZ_Mace01",
				add_type1 = 2,
				add_value1 = 3658,
				add_type2 = 0,
				add_value2 = 0
			};
			// Left-hand at 834, 95 above level 45's 739, and equal to the Wind Ring's add_value1
			// in slot 1362.
			TableItem._list[1235] = new CTItem
			{
				id = 1746,
				name = "North Left",
				sign = string.Empty,
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 32768,
				price = 1234,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 834,
				add_type2 = 0,
				add_value2 = 0
			};
			// 1146 is 834 times about 1.37.
			TableItem._list[1236] = new CTItem
			{
				id = 1747,
				name = "North Left",
				sign = string.Empty,
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 32768,
				price = 1235,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 1146,
				add_type2 = 0,
				add_value2 = 0
			};
			// 1518 is 834 times about 1.82.
			TableItem._list[1237] = new CTItem
			{
				id = 1748,
				name = "North Left",
				sign = string.Empty,
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 32768,
				price = 1236,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 1518,
				add_type2 = 0,
				add_value2 = 0
			};
			// Ring at 503, 58 above the level-45 value of 445.
			TableItem._list[1238] = new CTItem
			{
				id = 1749,
				name = "North Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 32768,
				price = 1237,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 503,
				add_type2 = 0,
				add_value2 = 0
			};
			// 693 is 503 times about 1.38.
			TableItem._list[1239] = new CTItem
			{
				id = 1750,
				name = "North Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 32768,
				price = 1238,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 693,
				add_type2 = 0,
				add_value2 = 0
			};
			// 915 is 503 times about 1.82.
			TableItem._list[1240] = new CTItem
			{
				id = 1751,
				name = "North Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 32768,
				price = 1239,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 915,
				add_type2 = 0,
				add_value2 = 0
			};
			// Clothes at 513, 59 above the level-45 value of 454 and 80 below job 16384's 593.
			TableItem._list[1241] = new CTItem
			{
				id = 1752,
				name = "North Clothes",
				sign = "ZS_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 32768,
				price = 1240,
				icon_sign = "ZS_Clothes03",
				add_type1 = 3,
				add_value1 = 513,
				add_type2 = 0,
				add_value2 = 0
			};
			// 704 is 513 times about 1.37.
			TableItem._list[1242] = new CTItem
			{
				id = 1753,
				name = "North Clothes",
				sign = "ZS_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 32768,
				price = 1241,
				icon_sign = "ZS_Clothes03",
				add_type1 = 3,
				add_value1 = 704,
				add_type2 = 0,
				add_value2 = 0
			};
			// 935 is 513 times about 1.82.
			TableItem._list[1243] = new CTItem
			{
				id = 1754,
				name = "North Clothes",
				sign = "ZS_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 32768,
				price = 1242,
				icon_sign = "ZS_Clothes03",
				add_type1 = 3,
				add_value1 = 935,
				add_type2 = 0,
				add_value2 = 0
			};
			// Shoes at 171, 20 above the level-45 value of 151.
			TableItem._list[1244] = new CTItem
			{
				id = 1755,
				name = "North Shoes",
				sign = "ZS_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 32768,
				price = 1243,
				icon_sign = "ZS_Shoes03",
				add_type1 = 3,
				add_value1 = 171,
				add_type2 = 0,
				add_value2 = 0
			};
			// 241 is 171 times about 1.41.
			TableItem._list[1245] = new CTItem
			{
				id = 1756,
				name = "North Shoes",
				sign = "ZS_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 32768,
				price = 1244,
				icon_sign = "ZS_Shoes03",
				add_type1 = 3,
				add_value1 = 241,
				add_type2 = 0,
				add_value2 = 0
			};
			// 312 is 171 times about 1.82.
			TableItem._list[1246] = new CTItem
			{
				id = 1757,
				name = "North Shoes",
				sign = "ZS_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 32768,
				price = 1245,
				icon_sign = "ZS_Shoes03",
				add_type1 = 3,
				add_value1 = 312,
				add_type2 = 0,
				add_value2 = 0
			};
			// Bracers at 171, paired with slot 1244.
			TableItem._list[1247] = new CTItem
			{
				id = 1758,
				name = "North Bracers",
				sign = "ZS_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 32768,
				price = 1246,
				icon_sign = "ZS_Bracers03",
				add_type1 = 3,
				add_value1 = 171,
				add_type2 = 0,
				add_value2 = 0
			};
			// 241, equal to slot 1245.
			TableItem._list[1248] = new CTItem
			{
				id = 1759,
				name = "North Bracers",
				sign = "ZS_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 32768,
				price = 1247,
				icon_sign = "ZS_Bracers03",
				add_type1 = 3,
				add_value1 = 241,
				add_type2 = 0,
				add_value2 = 0
			};
			// 312, equal to slot 1246.
			TableItem._list[1249] = new CTItem
			{
				id = 1760,
				name = "North Bracers",
				sign = "ZS_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 32768,
				price = 1248,
				icon_sign = "ZS_Bracers03",
				add_type1 = 3,
				add_value1 = 312,
				add_type2 = 0,
				add_value2 = 0
			};
			// Hair at 6502, 744 above the level-45 value of 5758.
			TableItem._list[1250] = new CTItem
			{
				id = 1761,
				name = "North Hair",
				sign = "ZS_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 32768,
				price = 1249,
				icon_sign = "ZS_Headdress03",
				add_type1 = 1,
				add_value1 = 6502,
				add_type2 = 0,
				add_value2 = 0
			};
			// 8874 is 6502 times about 1.365.
			TableItem._list[1251] = new CTItem
			{
				id = 1762,
				name = "North Hair",
				sign = "ZS_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 32768,
				price = 1250,
				icon_sign = "ZS_Headdress03",
				add_type1 = 1,
				add_value1 = 8874,
				add_type2 = 0,
				add_value2 = 0
			};
			// 11829 is 6502 times about 1.819.
			TableItem._list[1252] = new CTItem
			{
				id = 1763,
				name = "North Hair",
				sign = "ZS_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 32768,
				price = 1251,
				icon_sign = "ZS_Headdress03",
				add_type1 = 1,
				add_value1 = 11829,
				add_type2 = 0,
				add_value2 = 0
			};
			// Amulet at 4342, 497 above the level-45 value of 3845.
			TableItem._list[1253] = new CTItem
			{
				id = 1764,
				name = "North Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 32768,
				price = 1252,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 4342,
				add_type2 = 0,
				add_value2 = 0
			};
			// 5930 is 4342 times about 1.366.
			TableItem._list[1254] = new CTItem
			{
				id = 1765,
				name = "North Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 32768,
				price = 1253,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 5930,
				add_type2 = 0,
				add_value2 = 0
			};
			// 7899 is 4342 times about 1.819; last row for job 32768.
			TableItem._list[1255] = new CTItem
			{
				id = 1766,
				name = "North Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 32768,
				price = 1254,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 7899,
				add_type2 = 0,
				add_value2 = 0
			};
			// Job 65536 at level 50. The weapon's 1508 is 173 above the level-45 value of 1335.
			TableItem._list[1256] = new CTItem
			{
				id = 1767,
				name = "East Weapon",
				sign = "DZ_R_BiShou",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 65536,
				price = 1255,
				icon_sign = "DZ_Knife01",
				add_type1 = 2,
				add_value1 = 1508,
				add_type2 = 0,
				add_value2 = 0
			};
			// 2050 is 1508 times about 1.36.
			TableItem._list[1257] = new CTItem
			{
				id = 1768,
				name = "East Weapon",
				sign = "DZ_R_BiShou",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 65536,
				price = 1256,
				icon_sign = "DZ_Knife01",
				add_type1 = 2,
				add_value1 = 2050,
				add_type2 = 0,
				add_value2 = 0
			};
			// 2734 is 1508 times about 1.81.
			TableItem._list[1258] = new CTItem
			{
				id = 1769,
				name = "East Weapon",
				sign = "DZ_R_BiShou",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 65536,
				price = 1257,
				icon_sign = "DZ_Knife01",
				add_type1 = 2,
				add_value1 = 2734,
				add_type2 = 0,
				add_value2 = 0
			};
			// Left-hand at 633, 72 above the level-45 value of 561.
			TableItem._list[1259] = new CTItem
			{
				id = 1770,
				name = "East Left",
				sign = "DZ_L_BiShou",
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 65536,
				price = 1258,
				icon_sign = "DZ_Knife01",
				add_type1 = 2,
				add_value1 = 633,
				add_type2 = 0,
				add_value2 = 0
			};
			// 854 is 633 times about 1.35.
			TableItem._list[1260] = new CTItem
			{
				id = 1771,
				name = "East Left",
				sign = "DZ_L_BiShou",
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 65536,
				price = 1259,
				icon_sign = "DZ_Knife01",
				add_type1 = 2,
				add_value1 = 854,
				add_type2 = 0,
				add_value2 = 0
			};
			// 1136 is 633 times about 1.79.
			TableItem._list[1261] = new CTItem
			{
				id = 1772,
				name = "East Left",
				sign = "DZ_L_BiShou",
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 65536,
				price = 1260,
				icon_sign = "DZ_Knife01",
				add_type1 = 2,
				add_value1 = 1136,
				add_type2 = 0,
				add_value2 = 0
			};
			// Ring at 382, 44 above the level-45 value of 338.
			TableItem._list[1262] = new CTItem
			{
				id = 1773,
				name = "East Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 65536,
				price = 1261,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 382,
				add_type2 = 0,
				add_value2 = 0
			};
			// 513 is 382 times about 1.34.
			TableItem._list[1263] = new CTItem
			{
				id = 1774,
				name = "East Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 65536,
				price = 1262,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 513,
				add_type2 = 0,
				add_value2 = 0
			};
			// 683 is 382 times about 1.79.
			TableItem._list[1264] = new CTItem
			{
				id = 1775,
				name = "East Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 65536,
				price = 1263,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 683,
				add_type2 = 0,
				add_value2 = 0
			};
			// Clothes at 332, again 38 above the previous level, the same step as 256 to 294.
			TableItem._list[1265] = new CTItem
			{
				id = 1776,
				name = "East Clothes",
				sign = "LR_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 65536,
				price = 1264,
				icon_sign = "LR_Clothes03",
				add_type1 = 3,
				add_value1 = 332,
				add_type2 = 0,
				add_value2 = 0
			};
			// 452 is 332 times about 1.36.
			TableItem._list[1266] = new CTItem
			{
				id = 1777,
				name = "East Clothes",
				sign = "LR_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 65536,
				price = 1265,
				icon_sign = "LR_Clothes03",
				add_type1 = 3,
				add_value1 = 452,
				add_type2 = 0,
				add_value2 = 0
			};
			// 603 is 332 times about 1.82.
			TableItem._list[1267] = new CTItem
			{
				id = 1778,
				name = "East Clothes",
				sign = "LR_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 65536,
				price = 1266,
				icon_sign = "LR_Clothes03",
				add_type1 = 3,
				add_value1 = 603,
				add_type2 = 0,
				add_value2 = 0
			};
			// Shoes at 111, completing the East shoe series 85, 98, 111 in steps of 13.
			TableItem._list[1268] = new CTItem
			{
				id = 1779,
				name = "East Shoes",
				sign = "LR_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 65536,
				price = 1267,
				icon_sign = "LR_Shoes03",
				add_type1 = 3,
				add_value1 = 111,
				add_type2 = 0,
				add_value2 = 0
			};
			// 151 is 111 times about 1.36.
			TableItem._list[1269] = new CTItem
			{
				id = 1780,
				name = "East Shoes",
				sign = "LR_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 65536,
				price = 1268,
				icon_sign = "LR_Shoes03",
				add_type1 = 3,
				add_value1 = 151,
				add_type2 = 0,
				add_value2 = 0
			};
			// 201 is 111 times about 1.81.
			TableItem._list[1270] = new CTItem
			{
				id = 1781,
				name = "East Shoes",
				sign = "LR_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 65536,
				price = 1269,
				icon_sign = "LR_Shoes03",
				add_type1 = 3,
				add_value1 = 201,
				add_type2 = 0,
				add_value2 = 0
			};
			// Bracers at 111, paired with slot 1268.
			TableItem._list[1271] = new CTItem
			{
				id = 1782,
				name = "East Bracers",
				sign = "LR_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 65536,
				price = 1270,
				icon_sign = "LR_Bracers03",
				add_type1 = 3,
				add_value1 = 111,
				add_type2 = 0,
				add_value2 = 0
			};
			// 151, equal to slot 1269.
			TableItem._list[1272] = new CTItem
			{
				id = 1783,
				name = "East Bracers",
				sign = "LR_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 65536,
				price = 1271,
				icon_sign = "LR_Bracers03",
				add_type1 = 3,
				add_value1 = 151,
				add_type2 = 0,
				add_value2 = 0
			};
			// 201, equal to slot 1270.
			TableItem._list[1273] = new CTItem
			{
				id = 1784,
				name = "East Bracers",
				sign = "LR_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 65536,
				price = 1272,
				icon_sign = "LR_Bracers03",
				add_type1 = 3,
				add_value1 = 201,
				add_type2 = 0,
				add_value2 = 0
			};
			// Hair at 5507, 630 above the level-45 value of 4877.
			TableItem._list[1274] = new CTItem
			{
				id = 1785,
				name = "East Hair",
				sign = "LR_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 65536,
				price = 1273,
				icon_sign = "LR_Headdress03",
				add_type1 = 1,
				add_value1 = 5507,
				add_type2 = 0,
				add_value2 = 0
			};
			// 7507 is 5507 times about 1.363 and equals job 16384's quality-0 hair in slot 1226.
			TableItem._list[1275] = new CTItem
			{
				id = 1786,
				name = "East Hair",
				sign = "LR_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 65536,
				price = 1274,
				icon_sign = "LR_Headdress03",
				add_type1 = 1,
				add_value1 = 7507,
				add_type2 = 0,
				add_value2 = 0
			};
			// 10000 is 5507 times about 1.816.
			TableItem._list[1276] = new CTItem
			{
				id = 1787,
				name = "East Hair",
				sign = "LR_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 65536,
				price = 1275,
				icon_sign = "LR_Headdress03",
				add_type1 = 1,
				add_value1 = 10000,
				add_type2 = 0,
				add_value2 = 0
			};
			// Amulet at 3668, 419 above the level-45 value of 3249.
			TableItem._list[1277] = new CTItem
			{
				id = 1788,
				name = "East Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 65536,
				price = 1276,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 3668,
				add_type2 = 0,
				add_value2 = 0
			};
			// 5005 is 3668 times about 1.364.
			TableItem._list[1278] = new CTItem
			{
				id = 1789,
				name = "East Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 65536,
				price = 1277,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 5005,
				add_type2 = 0,
				add_value2 = 0
			};
			// 6673 is 3668 times about 1.819; last row for job 65536.
			TableItem._list[1279] = new CTItem
			{
				id = 1790,
				name = "East Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 65536,
				price = 1278,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 6673,
				add_type2 = 0,
				add_value2 = 0
			};
			// Job 131072 at level 50. The bow's 2010 equals job 32768's mace in slot 1232, 230
			// above the level-45 bow.
			TableItem._list[1280] = new CTItem
			{
				id = 1791,
				name = "East Weapon",
				sign = "SS_Gong",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 131072,
				price = 1279,
				icon_sign = "SS_Bow01",
				add_type1 = 2,
				add_value1 = 2010,
				add_type2 = 0,
				add_value2 = 0
			};
			// 2734, 10 below the mace's 2744 in slot 1233, the same kind of split seen at level
			// 45.
			TableItem._list[1281] = new CTItem
			{
				id = 1792,
				name = "East Weapon",
				sign = "SS_Gong",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 131072,
				price = 1280,
				icon_sign = "SS_Bow01",
				add_type1 = 2,
				add_value1 = 2734,
				add_type2 = 0,
				add_value2 = 0
			};
			// 3638, against the mace's 3658.
			TableItem._list[1282] = new CTItem
			{
				id = 1793,
				name = "East Weapon",
				sign = "SS_Gong",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 131072,
				price = 1281,
				icon_sign = "SS_Bow01",
				add_type1 = 2,
				add_value1 = 3638,
				add_type2 = 0,
				add_value2 = 0
			};
			// Left-hand at 834, equal to slot 1235 and to the Wind Ring's add_value1.
			TableItem._list[1283] = new CTItem
			{
				id = 1794,
				name = "East Left",
				sign = "SS_JianDai",
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 131072,
				price = 1282,
				icon_sign = "SS_Arrow01",
				add_type1 = 2,
				add_value1 = 834,
				add_type2 = 0,
				add_value2 = 0
			};
			// 1146, equal to slot 1236.
			TableItem._list[1284] = new CTItem
			{
				id = 1795,
				name = "East Left",
				sign = "SS_JianDai",
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 131072,
				price = 1283,
				icon_sign = "SS_Arrow01",
				add_type1 = 2,
				add_value1 = 1146,
				add_type2 = 0,
				add_value2 = 0
			};
			// 1518, equal to slot 1237.
			TableItem._list[1285] = new CTItem
			{
				id = 1796,
				name = "East Left",
				sign = "SS_JianDai",
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 131072,
				price = 1284,
				icon_sign = "SS_Arrow01",
				add_type1 = 2,
				add_value1 = 1518,
				add_type2 = 0,
				add_value2 = 0
			};
			// Ring at 503, equal to job 32768's ring in slot 1238.
			TableItem._list[1286] = new CTItem
			{
				id = 1797,
				name = "East Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 131072,
				price = 1285,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 503,
				add_type2 = 0,
				add_value2 = 0
			};
			// 683 rather than the 693 of slot 1239, so the quality-1 rings diverge again.
			TableItem._list[1287] = new CTItem
			{
				id = 1798,
				name = "East Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 131072,
				price = 1286,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 683,
				add_type2 = 0,
				add_value2 = 0
			};
			// 915, equal to slot 1240.
			TableItem._list[1288] = new CTItem
			{
				id = 1799,
				name = "East Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 131072,
				price = 1287,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 915,
				add_type2 = 0,
				add_value2 = 0
			};
			// Clothes at 332, shared with job 65536 in slot 1265.
			TableItem._list[1289] = new CTItem
			{
				id = 1800,
				name = "East Clothes",
				sign = "LR_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 131072,
				price = 1288,
				icon_sign = "LR_Clothes03",
				add_type1 = 3,
				add_value1 = 332,
				add_type2 = 0,
				add_value2 = 0
			};
			// 452, equal to slot 1266.
			TableItem._list[1290] = new CTItem
			{
				id = 1801,
				name = "East Clothes",
				sign = "LR_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 131072,
				price = 1289,
				icon_sign = "LR_Clothes03",
				add_type1 = 3,
				add_value1 = 452,
				add_type2 = 0,
				add_value2 = 0
			};
			// 603, equal to slot 1267.
			TableItem._list[1291] = new CTItem
			{
				id = 1802,
				name = "East Clothes",
				sign = "LR_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 131072,
				price = 1290,
				icon_sign = "LR_Clothes03",
				add_type1 = 3,
				add_value1 = 603,
				add_type2 = 0,
				add_value2 = 0
			};
			// Shoes at 111, equal to slot 1268.
			TableItem._list[1292] = new CTItem
			{
				id = 1803,
				name = "East Shoes",
				sign = "LR_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 131072,
				price = 1291,
				icon_sign = "LR_Shoes03",
				add_type1 = 3,
				add_value1 = 111,
				add_type2 = 0,
				add_value2 = 0
			};
			// 151, equal to slot 1269.
			TableItem._list[1293] = new CTItem
			{
				id = 1804,
				name = "East Shoes",
				sign = "LR_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 131072,
				price = 1292,
				icon_sign = "LR_Shoes03",
				add_type1 = 3,
				add_value1 = 151,
				add_type2 = 0,
				add_value2 = 0
			};
			// 201, equal to slot 1270.
			TableItem._list[1294] = new CTItem
			{
				id = 1805,
				name = "East Shoes",
				sign = "LR_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 131072,
				price = 1293,
				icon_sign = "LR_Shoes03",
				add_type1 = 3,
				add_value1 = 201,
				add_type2 = 0,
				add_value2 = 0
			};
			// Bracers at 111, equal to slot 1271.
			TableItem._list[1295] = new CTItem
			{
				id = 1806,
				name = "East Bracers",
				sign = "LR_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 131072,
				price = 1294,
				icon_sign = "LR_Bracers03",
				add_type1 = 3,
				add_value1 = 111,
				add_type2 = 0,
				add_value2 = 0
			};
			// 151, equal to slot 1272.
			TableItem._list[1296] = new CTItem
			{
				id = 1807,
				name = "East Bracers",
				sign = "LR_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 131072,
				price = 1295,
				icon_sign = "LR_Bracers03",
				add_type1 = 3,
				add_value1 = 151,
				add_type2 = 0,
				add_value2 = 0
			};
			// 201, equal to slot 1273.
			TableItem._list[1297] = new CTItem
			{
				id = 1808,
				name = "East Bracers",
				sign = "LR_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 131072,
				price = 1296,
				icon_sign = "LR_Bracers03",
				add_type1 = 3,
				add_value1 = 201,
				add_type2 = 0,
				add_value2 = 0
			};
			// Hair at 5005, 573 above the level-45 value of 4432 and equal to job 65536's
			// quality-1 amulet in slot 1278.
			TableItem._list[1298] = new CTItem
			{
				id = 1809,
				name = "East Hair",
				sign = "LR_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 131072,
				price = 1297,
				icon_sign = "LR_Headdress03",
				add_type1 = 1,
				add_value1 = 5005,
				add_type2 = 0,
				add_value2 = 0
			};
			// 6824 is 5005 times about 1.363.
			TableItem._list[1299] = new CTItem
			{
				id = 1810,
				name = "East Hair",
				sign = "LR_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 131072,
				price = 1298,
				icon_sign = "LR_Headdress03",
				add_type1 = 1,
				add_value1 = 6824,
				add_type2 = 0,
				add_value2 = 0
			};
			// 9095 is 5005 times about 1.817.
			TableItem._list[1300] = new CTItem
			{
				id = 1811,
				name = "East Hair",
				sign = "LR_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 131072,
				price = 1299,
				icon_sign = "LR_Headdress03",
				add_type1 = 1,
				add_value1 = 9095,
				add_type2 = 0,
				add_value2 = 0
			};
			// Amulet at 3337, 382 above the level-45 value of 2955.
			TableItem._list[1301] = new CTItem
			{
				id = 1812,
				name = "East Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 131072,
				price = 1300,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 3337,
				add_type2 = 0,
				add_value2 = 0
			};
			// 4553 is 3337 times about 1.364.
			TableItem._list[1302] = new CTItem
			{
				id = 1813,
				name = "East Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 131072,
				price = 1301,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 4553,
				add_type2 = 0,
				add_value2 = 0
			};
			// 6070 is 3337 times about 1.819; last row for job 131072.
			TableItem._list[1303] = new CTItem
			{
				id = 1814,
				name = "East Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 131072,
				price = 1302,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 6070,
				add_type2 = 0,
				add_value2 = 0
			};
			// Job 524288 at level 50. The weapon's 1678 equals job 16384's in slot 1208 and is 192
			// above level 45, the same step as the North weapon.
			TableItem._list[1304] = new CTItem
			{
				id = 1815,
				name = "South Weapon",
				sign = "FS_FaZhang",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 524288,
				price = 1303,
				icon_sign = "FS_Wand01",
				add_type1 = 2,
				add_value1 = 1678,
				add_type2 = 0,
				add_value2 = 0
			};
			// 2291, equal to slot 1209.
			TableItem._list[1305] = new CTItem
			{
				id = 1816,
				name = "South Weapon",
				sign = "FS_FaZhang",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 524288,
				price = 1304,
				icon_sign = "FS_Wand01",
				add_type1 = 2,
				add_value1 = 2291,
				add_type2 = 0,
				add_value2 = 0
			};
			// 3055, equal to slot 1210.
			TableItem._list[1306] = new CTItem
			{
				id = 1817,
				name = "South Weapon",
				sign = "FS_FaZhang",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 524288,
				price = 1305,
				icon_sign = "FS_Wand01",
				add_type1 = 2,
				add_value1 = 3055,
				add_type2 = 0,
				add_value2 = 0
			};
			// Left-hand at 704, equal to the shield row in slot 1211, with an empty sign as
			// before.
			TableItem._list[1307] = new CTItem
			{
				id = 1818,
				name = "South Left",
				sign = string.Empty,
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 524288,
				price = 1306,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 704,
				add_type2 = 0,
				add_value2 = 0
			};
			// 965, equal to slot 1212.
			TableItem._list[1308] = new CTItem
			{
				id = 1819,
				name = "South Left",
				sign = string.Empty,
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 524288,
				price = 1307,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 965,
				add_type2 = 0,
				add_value2 = 0
			};
			// 1286, equal to slot 1213.
			TableItem._list[1309] = new CTItem
			{
				id = 1820,
				name = "South Left",
				sign = string.Empty,
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 524288,
				price = 1308,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 1286,
				add_type2 = 0,
				add_value2 = 0
			};
			// Ring at 422, equal to slot 1214.
			TableItem._list[1310] = new CTItem
			{
				id = 1821,
				name = "South Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 524288,
				price = 1309,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 422,
				add_type2 = 0,
				add_value2 = 0
			};
			// 583, equal to slot 1215.
			TableItem._list[1311] = new CTItem
			{
				id = 1822,
				name = "South Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 524288,
				price = 1310,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 583,
				add_type2 = 0,
				add_value2 = 0
			};
			// 774, equal to slot 1216.
			TableItem._list[1312] = new CTItem
			{
				id = 1823,
				name = "South Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 524288,
				price = 1311,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 774,
				add_type2 = 0,
				add_value2 = 0
			};
			// Clothes at 261, 30 above level 45's 231, giving 202, 231, 261 across the three
			// levels.
			TableItem._list[1313] = new CTItem
			{
				id = 1824,
				name = "South Clothes",
				sign = "NFS_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 524288,
				price = 1312,
				icon_sign = "NFS_Clothes03",
				add_type1 = 3,
				add_value1 = 261,
				add_type2 = 0,
				add_value2 = 0
			};
			// 362 is 261 times about 1.39.
			TableItem._list[1314] = new CTItem
			{
				id = 1825,
				name = "South Clothes",
				sign = "NFS_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 524288,
				price = 1313,
				icon_sign = "NFS_Clothes03",
				add_type1 = 3,
				add_value1 = 362,
				add_type2 = 0,
				add_value2 = 0
			};
			// 482 is 261 times about 1.85.
			TableItem._list[1315] = new CTItem
			{
				id = 1826,
				name = "South Clothes",
				sign = "NFS_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 524288,
				price = 1314,
				icon_sign = "NFS_Clothes03",
				add_type1 = 3,
				add_value1 = 482,
				add_type2 = 0,
				add_value2 = 0
			};
			// Shoes at 90, completing 70, 80, 90 in steps of 10.
			TableItem._list[1316] = new CTItem
			{
				id = 1827,
				name = "South Shoes",
				sign = "NFS_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 524288,
				price = 1315,
				icon_sign = "NFS_Shoes03",
				add_type1 = 3,
				add_value1 = 90,
				add_type2 = 0,
				add_value2 = 0
			};
			// 131 is 90 times about 1.46.
			TableItem._list[1317] = new CTItem
			{
				id = 1828,
				name = "South Shoes",
				sign = "NFS_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 524288,
				price = 1316,
				icon_sign = "NFS_Shoes03",
				add_type1 = 3,
				add_value1 = 131,
				add_type2 = 0,
				add_value2 = 0
			};
			// 171 is 90 times 1.9, the widest quality-2 ratio in the runs, again from rounding on
			// a small base.
			TableItem._list[1318] = new CTItem
			{
				id = 1829,
				name = "South Shoes",
				sign = "NFS_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 524288,
				price = 1317,
				icon_sign = "NFS_Shoes03",
				add_type1 = 3,
				add_value1 = 171,
				add_type2 = 0,
				add_value2 = 0
			};
			// Bracers at 90, paired with slot 1316.
			TableItem._list[1319] = new CTItem
			{
				id = 1830,
				name = "South Bracers",
				sign = "NFS_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 524288,
				price = 1318,
				icon_sign = "NFS_Bracers03",
				add_type1 = 3,
				add_value1 = 90,
				add_type2 = 0,
				add_value2 = 0
			};
			// 131, equal to slot 1317.
			TableItem._list[1320] = new CTItem
			{
				id = 1831,
				name = "South Bracers",
				sign = "NFS_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 524288,
				price = 1319,
				icon_sign = "NFS_Bracers03",
				add_type1 = 3,
				add_value1 = 131,
				add_type2 = 0,
				add_value2 = 0
			};
			// 171, equal to slot 1318.
			TableItem._list[1321] = new CTItem
			{
				id = 1832,
				name = "South Bracers",
				sign = "NFS_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 524288,
				price = 1320,
				icon_sign = "NFS_Bracers03",
				add_type1 = 3,
				add_value1 = 171,
				add_type2 = 0,
				add_value2 = 0
			};
			// Hair at 4502, 515 above level 45's 3987.
			TableItem._list[1322] = new CTItem
			{
				id = 1833,
				name = "South Hair",
				sign = "NFS_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 524288,
				price = 1321,
				icon_sign = "NFS_Headdress03",
				add_type1 = 1,
				add_value1 = 4502,
				add_type2 = 0,
				add_value2 = 0
			};
			// 6141 is 4502 times about 1.364.
			TableItem._list[1323] = new CTItem
			{
				id = 1834,
				name = "South Hair",
				sign = "NFS_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 524288,
				price = 1322,
				icon_sign = "NFS_Headdress03",
				add_type1 = 1,
				add_value1 = 6141,
				add_type2 = 0,
				add_value2 = 0
			};
			// 8191 is 4502 times about 1.819.
			TableItem._list[1324] = new CTItem
			{
				id = 1835,
				name = "South Hair",
				sign = "NFS_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 524288,
				price = 1323,
				icon_sign = "NFS_Headdress03",
				add_type1 = 1,
				add_value1 = 8191,
				add_type2 = 0,
				add_value2 = 0
			};
			// Amulet at 3005, 344 above level 45's 2661.
			TableItem._list[1325] = new CTItem
			{
				id = 1836,
				name = "South Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 524288,
				price = 1324,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 3005,
				add_type2 = 0,
				add_value2 = 0
			};
			// 4100 is 3005 times about 1.364.
			TableItem._list[1326] = new CTItem
			{
				id = 1837,
				name = "South Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 524288,
				price = 1325,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 4100,
				add_type2 = 0,
				add_value2 = 0
			};
			// 5467 is 3005 times about 1.819; last row for job 524288.
			TableItem._list[1327] = new CTItem
			{
				id = 1838,
				name = "South Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 524288,
				price = 1326,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 5467,
				add_type2 = 0,
				add_value2 = 0
			};
			// Job 262144 at level 50 copies job 524288 again, so slot 1328 matches slot 1304 apart
			// from job, id, price and the SM_ weapon strings.
			TableItem._list[1328] = new CTItem
			{
				id = 1839,
				name = "South Weapon",
				sign = "SM_ShouGu",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 262144,
				price = 1327,
				icon_sign = "SM_Drum01",
				add_type1 = 2,
				add_value1 = 1678,
				add_type2 = 0,
				add_value2 = 0
			};
			// 2291, equal to slot 1305.
			TableItem._list[1329] = new CTItem
			{
				id = 1840,
				name = "South Weapon",
				sign = "SM_ShouGu",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 262144,
				price = 1328,
				icon_sign = "SM_Drum01",
				add_type1 = 2,
				add_value1 = 2291,
				add_type2 = 0,
				add_value2 = 0
			};
			// 3055, equal to slot 1306.
			TableItem._list[1330] = new CTItem
			{
				id = 1841,
				name = "South Weapon",
				sign = "SM_ShouGu",
				item_type = 1,
				second_type = 1,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 262144,
				price = 1329,
				icon_sign = "SM_Drum01",
				add_type1 = 2,
				add_value1 = 3055,
				add_type2 = 0,
				add_value2 = 0
			};
			// Left-hand at 704, matching slot 1307.
			TableItem._list[1331] = new CTItem
			{
				id = 1842,
				name = "South Left",
				sign = string.Empty,
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 262144,
				price = 1330,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 704,
				add_type2 = 0,
				add_value2 = 0
			};
			// 965, equal to slot 1308.
			TableItem._list[1332] = new CTItem
			{
				id = 1843,
				name = "South Left",
				sign = string.Empty,
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 262144,
				price = 1331,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 965,
				add_type2 = 0,
				add_value2 = 0
			};
			// 1286, equal to slot 1309.
			TableItem._list[1333] = new CTItem
			{
				id = 1844,
				name = "South Left",
				sign = string.Empty,
				item_type = 1,
				second_type = 2,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 262144,
				price = 1332,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 1286,
				add_type2 = 0,
				add_value2 = 0
			};
			// Ring at 422, matching slot 1310.
			TableItem._list[1334] = new CTItem
			{
				id = 1845,
				name = "South Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 262144,
				price = 1333,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 422,
				add_type2 = 0,
				add_value2 = 0
			};
			// 583, equal to slot 1311.
			TableItem._list[1335] = new CTItem
			{
				id = 1846,
				name = "South Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 262144,
				price = 1334,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 583,
				add_type2 = 0,
				add_value2 = 0
			};
			// 774, equal to slot 1312.
			TableItem._list[1336] = new CTItem
			{
				id = 1847,
				name = "South Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 262144,
				price = 1335,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 774,
				add_type2 = 0,
				add_value2 = 0
			};
			// Clothes at 261, matching slot 1313.
			TableItem._list[1337] = new CTItem
			{
				id = 1848,
				name = "South Clothes",
				sign = "NFS_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 262144,
				price = 1336,
				icon_sign = "NFS_Clothes03",
				add_type1 = 3,
				add_value1 = 261,
				add_type2 = 0,
				add_value2 = 0
			};
			// 362, equal to slot 1314.
			TableItem._list[1338] = new CTItem
			{
				id = 1849,
				name = "South Clothes",
				sign = "NFS_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 262144,
				price = 1337,
				icon_sign = "NFS_Clothes03",
				add_type1 = 3,
				add_value1 = 362,
				add_type2 = 0,
				add_value2 = 0
			};
			// 482, equal to slot 1315.
			TableItem._list[1339] = new CTItem
			{
				id = 1850,
				name = "South Clothes",
				sign = "NFS_Clothes03",
				item_type = 1,
				second_type = 4,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 262144,
				price = 1338,
				icon_sign = "NFS_Clothes03",
				add_type1 = 3,
				add_value1 = 482,
				add_type2 = 0,
				add_value2 = 0
			};
			// Shoes at 90, matching slot 1316.
			TableItem._list[1340] = new CTItem
			{
				id = 1851,
				name = "South Shoes",
				sign = "NFS_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 262144,
				price = 1339,
				icon_sign = "NFS_Shoes03",
				add_type1 = 3,
				add_value1 = 90,
				add_type2 = 0,
				add_value2 = 0
			};
			// 131, equal to slot 1317.
			TableItem._list[1341] = new CTItem
			{
				id = 1852,
				name = "South Shoes",
				sign = "NFS_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 262144,
				price = 1340,
				icon_sign = "NFS_Shoes03",
				add_type1 = 3,
				add_value1 = 131,
				add_type2 = 0,
				add_value2 = 0
			};
			// 171, equal to slot 1318.
			TableItem._list[1342] = new CTItem
			{
				id = 1853,
				name = "South Shoes",
				sign = "NFS_Shoes03",
				item_type = 1,
				second_type = 6,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 262144,
				price = 1341,
				icon_sign = "NFS_Shoes03",
				add_type1 = 3,
				add_value1 = 171,
				add_type2 = 0,
				add_value2 = 0
			};
			// Bracers at 90, matching slot 1319.
			TableItem._list[1343] = new CTItem
			{
				id = 1854,
				name = "South Bracers",
				sign = "NFS_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 262144,
				price = 1342,
				icon_sign = "NFS_Bracers03",
				add_type1 = 3,
				add_value1 = 90,
				add_type2 = 0,
				add_value2 = 0
			};
			// 131, equal to slot 1320.
			TableItem._list[1344] = new CTItem
			{
				id = 1855,
				name = "South Bracers",
				sign = "NFS_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 262144,
				price = 1343,
				icon_sign = "NFS_Bracers03",
				add_type1 = 3,
				add_value1 = 131,
				add_type2 = 0,
				add_value2 = 0
			};
			// 171, equal to slot 1321.
			TableItem._list[1345] = new CTItem
			{
				id = 1856,
				name = "South Bracers",
				sign = "NFS_Bracers03",
				item_type = 1,
				second_type = 5,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 262144,
				price = 1344,
				icon_sign = "NFS_Bracers03",
				add_type1 = 3,
				add_value1 = 171,
				add_type2 = 0,
				add_value2 = 0
			};
			// Hair at 4502, matching slot 1322.
			TableItem._list[1346] = new CTItem
			{
				id = 1857,
				name = "South Hair",
				sign = "NFS_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 262144,
				price = 1345,
				icon_sign = "NFS_Headdress03",
				add_type1 = 1,
				add_value1 = 4502,
				add_type2 = 0,
				add_value2 = 0
			};
			// 6141, equal to slot 1323.
			TableItem._list[1347] = new CTItem
			{
				id = 1858,
				name = "South Hair",
				sign = "NFS_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 262144,
				price = 1346,
				icon_sign = "NFS_Headdress03",
				add_type1 = 1,
				add_value1 = 6141,
				add_type2 = 0,
				add_value2 = 0
			};
			// 8191, equal to slot 1324.
			TableItem._list[1348] = new CTItem
			{
				id = 1859,
				name = "South Hair",
				sign = "NFS_Hair03",
				item_type = 1,
				second_type = 3,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 262144,
				price = 1347,
				icon_sign = "NFS_Headdress03",
				add_type1 = 1,
				add_value1 = 8191,
				add_type2 = 0,
				add_value2 = 0
			};
			// Amulet at 3005, matching slot 1325.
			TableItem._list[1349] = new CTItem
			{
				id = 1860,
				name = "South Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 50,
				quality = 0,
				job = 262144,
				price = 1348,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 3005,
				add_type2 = 0,
				add_value2 = 0
			};
			// 4100, equal to slot 1326.
			TableItem._list[1350] = new CTItem
			{
				id = 1861,
				name = "South Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 50,
				quality = 1,
				job = 262144,
				price = 1349,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 4100,
				add_type2 = 0,
				add_value2 = 0
			};
			// Last run row: 5467 equals slot 1327, and price 1350 is the final value that follows
			// the slot-minus-one rule.
			TableItem._list[1351] = new CTItem
			{
				id = 1862,
				name = "South Amulet",
				sign = string.Empty,
				item_type = 1,
				second_type = 8,
				desc = string.Empty,
				need_level = 50,
				quality = 2,
				job = 262144,
				price = 1350,
				icon_sign = "Amulet",
				add_type1 = 1,
				add_value1 = 5467,
				add_type2 = 0,
				add_value2 = 0
			};
			// From slot 1352 the runs stop. Eleven rings follow with job -1 (every bit set in
			// two's complement, so it overlaps each single-bit job value above), a fixed price of
			// 500 instead of the slot minus one, and a filled second pair with add_type2 5.
			// "Wodden Ring" needs level 1 and adds 27 and 6.
			TableItem._list[1352] = new CTItem
			{
				id = 1863,
				name = "Wodden Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 1,
				quality = 1,
				job = -1,
				price = 500,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 27,
				add_type2 = 5,
				add_value2 = 6
			};
			// need_level 5 at quality 2, adding 66 and 14. Ids keep the plus-511 rule: slot 1353
			// gives 1864.
			TableItem._list[1353] = new CTItem
			{
				id = 1864,
				name = "Iron Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 5,
				quality = 2,
				job = -1,
				price = 500,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 66,
				add_type2 = 5,
				add_value2 = 14
			};
			// Quality stays 3 from here to the end, while need_level climbs by 5 per ring: level
			// 10 adds 83 and 21.
			TableItem._list[1354] = new CTItem
			{
				id = 1865,
				name = "Bronze Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 10,
				quality = 3,
				job = -1,
				price = 500,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 83,
				add_type2 = 5,
				add_value2 = 21
			};
			// Level 15 adds 167 and 29. Up to here add_value1 grows unevenly: 27, 66, 83, 167.
			TableItem._list[1355] = new CTItem
			{
				id = 1866,
				name = "Silver Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 15,
				quality = 3,
				job = -1,
				price = 500,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 167,
				add_type2 = 5,
				add_value2 = 29
			};
			// Level 20 adds 264 and 68. From this ring on, add_value1 rises by exactly 95 per
			// ring: 264, 359, 454, 549, 644, 739, 834.
			TableItem._list[1356] = new CTItem
			{
				id = 1867,
				name = "Golden Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 20,
				quality = 3,
				job = -1,
				price = 500,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 264,
				add_type2 = 5,
				add_value2 = 68
			};
			// Level 25: 359 is 264 plus 95, and add_value2 105 is 68 plus 37.
			TableItem._list[1357] = new CTItem
			{
				id = 1868,
				name = "Diamond Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 25,
				quality = 3,
				job = -1,
				price = 500,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 359,
				add_type2 = 5,
				add_value2 = 105
			};
			// Level 30: 454 is 359 plus 95, and add_value2 143 is 105 plus 38. From 68 on, the
			// second bonus alternates steps of 37 and 38.
			TableItem._list[1358] = new CTItem
			{
				id = 1869,
				name = "Sky Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 30,
				quality = 3,
				job = -1,
				price = 500,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 454,
				add_type2 = 5,
				add_value2 = 143
			};
			// Level 35: 549 and 180, which is 143 plus 37.
			TableItem._list[1359] = new CTItem
			{
				id = 1870,
				name = "Earth Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 35,
				quality = 3,
				job = -1,
				price = 500,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 549,
				add_type2 = 5,
				add_value2 = 180
			};
			// Level 40: 644 and 218, which is 180 plus 38.
			TableItem._list[1360] = new CTItem
			{
				id = 1871,
				name = "Fire Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 40,
				quality = 3,
				job = -1,
				price = 500,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 644,
				add_type2 = 5,
				add_value2 = 218
			};
			// Level 45: 739 and 255. 739 also appears as the quality-0 left-hand value for jobs
			// 32768 and 131072 at this level (slots 1091 and 1139).
			TableItem._list[1361] = new CTItem
			{
				id = 1872,
				name = "Ice Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 45,
				quality = 3,
				job = -1,
				price = 500,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 739,
				add_type2 = 5,
				add_value2 = 255
			};
			// Final write of init2 at slot 1362, id 1873: level 50 with 834 and 293. 834 matches
			// the level-50 quality-0 left-hand rows in slots 1235 and 1283.
			TableItem._list[1362] = new CTItem
			{
				id = 1873,
				name = "Wind Ring",
				sign = string.Empty,
				item_type = 1,
				second_type = 7,
				desc = string.Empty,
				need_level = 50,
				quality = 3,
				job = -1,
				price = 500,
				icon_sign = "RING",
				add_type1 = 2,
				add_value1 = 834,
				add_type2 = 5,
				add_value2 = 293
			};
		}
	}
}
