using CsNetwork;
using static CsNetwork.Role;
using RenneVo.Data;
using UnityEngine;


/// <summary>
/// 道具大类型
/// </summary>
public class TableItemType
{			
	public const int Equip = 1;		//武器、头、身、首饰1、首饰2
	public const int Gem = 2;		//增益效果类
	public const int Item = 3;		//升级用消耗品
	public const int Fashion = 4;		//换装（装备到身上可影响外形）

    public const int EquipBagMaxCount = 30;   //默认装备背包最大值
    public const int EquipSubTypeMin = 1;     //装备部位最小值
    public const int EquipSubTypeMax = 8;     //装备部位最大值
    public const int ExpId = 231;   //经验物品Id
    public const int GoldId = 232;   //金币物品id
}
