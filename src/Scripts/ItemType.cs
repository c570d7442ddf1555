/// <summary>
/// 道具类型(TableItem.item_type)
/// </summary>
public class ItemType
{
    public const int EQUIP = TableItemType.Equip;        //装备
    public const int EQUIPMENT = TableItemType.Equip;    //装备
}
