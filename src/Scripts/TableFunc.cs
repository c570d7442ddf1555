using CsNetwork;
using static CsNetwork.Role;
using RenneVo.Data;
using UnityEngine;


/// <summary>
/// 功能开启等级
/// </summary>
public class TableFunc
{
    public const int SkillOpen = 8;         //技能
    public const int TeamOpen = 5;          //队伍
    public const int QuestionOpen = 15;      //问答
    public const int TransferOpen = 15; //转职
}
