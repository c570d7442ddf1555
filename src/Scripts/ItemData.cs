/*
 * Represents one owned item instance with its table id, count and flags; level and quality are
 * read from TableItem and power is summed over its bonus attributes.
 */
using System;
using System.Collections.Generic;
using static CsNetwork.Mission;
using static CsNetwork.Role;
using RenneVo.Data;

/// <summary>
/// 所有道具
/// </summary>
public class ItemData
{

    public Int64 id; //id
    public int itemId;   //种类ID
    public int num = 1;   //数量
    public bool isRoll;  //pass掉该装备
    public bool isEquiped;    //是否装备
    public List<AttributeData> adds;   //升级

    /// <summary>
    /// 等级
    /// </summary>
    public int level
    {
        get
        {
            return TableItem.getNeedLevel(itemId);
        }
    }

    /// <summary>
    /// 品质
    /// </summary>
    public int quality
    {
        get
        {
            return TableItem.getQuality(itemId);
        }
    }

    /// <summary>
    /// 战斗力
    /// </summary>
    public int power
    {
        get
        {
            int power = 0;
            // adds must be set before reading power, and an empty list gives 0; attack 10 (type 1)
            // plus defence 2 (type 3) gives 10 + 10 = 20.
            for (int i = 0; i < adds.Count; i++)
            {
                power += adds[i].power;
            }
            return power;
        }
    }
}
