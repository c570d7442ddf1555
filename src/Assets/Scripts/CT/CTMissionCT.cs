using System;

namespace RenneVo.Data{
	public class CTMission
	{
		public CTMission(){}
		
		/**
		 * id Number 关卡id 
		 */
		public int id{get;set;}
		/**
		 * area String 关卡区域 
		 */
		public string area{get;set;}
		/**
		 * order Number 第几个地图 
		 */
		public int order{get;set;}
		/**
		 * boss_exp Number bossExp 
		 */
		public int boss_exp{get;set;}
		/**
		 * boss_coins Number bossCoins 
		 */
		public int boss_coins{get;set;}
		/**
		 * item_id1 Number itemId1 
		 */
		public int item_id1{get;set;}
		/**
		 * item_id2 Number itemId2 
		 */
		public int item_id2{get;set;}
		/**
		 * enemy_type Number  
		 */
		public int enemy_type{get;set;}
		/**
		 * place_exp Number  
		 */
		public int place_exp{get;set;}
		/**
		 * place_coins Number  
		 */
		public int place_coins{get;set;}
		/**
		 * roll_item_id1 Number 
		 */
		public int roll_item_id1{get;set;}
		/**
		 * roll_item_id2 Number 
		 */
		public int roll_item_id2{get;set;}
		/**
		 * roll_item_id3 Number 
		 */
		public int roll_item_id3{get;set;}
		/**
		 * defend Number  
		 */
		public int defend{get;set;}
		/**
		 * item_level Number 装备等级系数 
		 */
		public int item_level{get;set;}
		/**
		 * item_quality Number 装备品质 
		 */
		public int item_quality{get;set;}
		/**
		 * item_second_type Number 装备二级类型 
		 */
		public int item_second_type{get;set;}
		/**
		 * item_quality_rand1 Number 装备品质随机1 
		 */
		public int item_quality_rand1{get;set;}
		/**
		 * item_quality_rand2 Number 装备品质随机2 
		 */
		public int item_quality_rand2{get;set;}
		/**
		 * item_quality_rand3 Number 装备品质随机3 
		 */
		public int item_quality_rand3{get;set;}
		/**
		 * item_quality_rand4 Number 装备品质随机4 
		 */
		public int item_quality_rand4{get;set;}
		/**
		 * item_quality_rand5 Number 装备品质随机5 
		 */
		public int item_quality_rand5{get;set;}
		/**
		 * attribute_min Number 装备品质属性x值下限 
		 */
		public int attribute_min{get;set;}
		/**
		 * attribute_max Number 装备品质属性x值上限 
		 */
		public int attribute_max{get;set;}
	}
}
