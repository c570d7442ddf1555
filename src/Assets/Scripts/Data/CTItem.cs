/*
 * Holds one item's values as settable properties with no logic or validation of its own, so other
 * code fills and reads it after construction.
 */
namespace RenneVo.Data
{
    public class CTItem 
    {
        /// <summary>
        /// The empty constructor leaves every int property at 0 and every string property null
        /// until something assigns them.
        /// </summary>
        public CTItem()
        {}

        public int id{get;set;}
        public string name{get;set;}
        public string sign{get;set;}
        public int item_type{get;set;}
        public int second_type {get;set;}
        public string desc{get;set;}
        public int need_level{get;set;}
        public int quality{get;set;}
        public int job {get;set;}
        public int price{get;set;}
        public string icon_sign{get;set;}
        public int add_type1{get;set;}
        public int add_value1{get;set;}
        public int add_type2{get;set;}
        public int add_value2{get;set;}
    }   
}
