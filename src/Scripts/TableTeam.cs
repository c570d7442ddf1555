using CsNetwork;
using static CsNetwork.Role;
using RenneVo.Data;
using UnityEngine;


/// <summary>
/// 队伍
/// </summary>
public class TableTeam
{			

    public const int typeJion = 1;  //有人加入
    public const int typeLeave = 2; //有人离开


}
