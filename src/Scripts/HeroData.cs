/*
 * Describes one team slot, either a real player with a server-given power or an NPC filler whose
 * power is derived from job and level.
 */
using System;
using System.Collections.Generic;
using CsNetwork;
using static CsNetwork.Role;
using RenneVo.Data;

/// <summary>
/// 队伍英雄
/// </summary>
public class HeroData
{
    public long playerId;   //玩家Id
    public int roleId;      //模型ID
    public Int32 job;	//职业
    public int level;	//等级
    public string nick;		//昵称
    public string teamName; //队伍名
    public Boolean isLeader;  //是否队长
    public SByte status; //1不在线 0在线 BattleStatus
    public List<Int16> items;  //装备列表
    int power; //战斗力

    public HeroData(Int64 playerId = 0, int roleId = 0, Int32 job = 0, int level = 1, string nick = "", SByte status = 0)
    {
        this.playerId = playerId;
        this.roleId = roleId;
        this.job = job;
        this.level = level;
        this.nick = nick;
        this.status = status;
    }

    /// <summary>
    /// 战斗力
    /// </summary>
	public int Power
    {
        get
        {
            // Real players (playerId > 0) return the stored server value; NPC slots weight table
            // stats as attack 3, health 1, defend 5, e.g. attack 10, health 50, defend 4 gives 30
            // + 50 + 20 = 100.
            if (playerId > 0)
            {
                return power;
            }

            float p = 0;

            int attack = TableJobAddData.getAttack(job, level);
            int defend = TableJobAddData.getDefend(job, level);
            int health = TableJobAddData.getHealth(job, level);

            p += attack * 3f;
            p += health * 1f;
            p += defend * 5f;
            return (int)p;
        }
        set
        {
            power = value;
        }
    }

    public void SetNpc(int index, int level)
    {
        // index picks one of three fixed NPC role ids, so it must be 0 to 2 or an
        // IndexOutOfRangeException is thrown; name and job then come from TableRole.
        this.roleId = new int[3] { 11, 12, 13 }[index];
        this.nick = TableRole.getName(this.roleId);
        this.job = TableRole.getJob(this.roleId);
        this.level = level;
    }

}
