/*
 * Holds skill type and slot constants and maps a slot to its label and unlock level. Type 0
 * selects the four active slots, and any other type selects the four passive slots.
 */
using System;
using CsNetwork;
using static CsNetwork.Role;
using RenneVo.Data;
using UnityEngine;

/// <summary>
/// 技能指向类型
/// </summary>
public class TableSkillEnum
{

    public const int NormalType = 1;    //普通
    public const int SpecialType = 2;   //特别
    public const int PassiveType = 3;   //被动
    /// <summary>
    /// Slot kinds passed as the type argument below: 0 means active, and any other value is treated
    /// as passive.
    /// </summary>
    public const int SpecialSkill = 0;  //主动技能槽
    public const int PassiveSkill = 1;  //被动技能槽

    /// <summary>
    /// 获取技能簿子名称
    /// </summary>
    /// <param name="type">类型大类</param>
    /// <param name="index">Index.</param>
    public static string getLabelName(int type, int index)
    {
        // An index outside 0 to 3 falls through to the default "1st" label, whichever type is
        // given.
        if (type == 0)
        {
            switch (index)
            {
                case 0:
                    return "1st";
                case 1:
                    return "2nd";
                case 2:
                    return "3rd";
                case 3:
                    return "4th";
            }
        }
        else
        {
            switch (index)
            {
                case 0:
                    return "Passive1";
                case 1:
                    return "Passive2";
                case 2:
                    return "Passive3";
                case 3:
                    return "Passive4";
            }
        }

        return "1st";
    }

    /// <summary>
    /// 技能开放等级
    /// </summary>
    public static int getNeedUnLockLevel(int type, int index)
    {
        // Active slots 0 to 3 unlock at levels 1, 7, 12 and 15, and passive slots at 50, 55, 60
        // and 65; type 1 with index 2 gives 60, while an index outside 0 to 3 returns 0.
        int lv = 0;
        if (type == 0)
        {
            switch (index)
            {
                case 0:
                    lv = 1;
                    break;
                case 1:
                    lv = 7;
                    break;
                case 2:
                    lv = 12;
                    break;
                case 3:
                    lv = 15;
                    break;
            }
        }
        else
        {
            switch (index)
            {
                case 0:
                    lv = 50;
                    break;
                case 1:
                    lv = 55;
                    break;
                case 2:
                    lv = 60;
                    break;
                case 3:
                    lv = 65;
                    break;
            }
        }

        return lv;
    }
}
