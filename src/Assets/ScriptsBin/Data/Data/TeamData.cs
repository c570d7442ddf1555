/*
 * Holds the current team's settings and member heroes, and derives mission progress and leader
 * details from them. The mission properties step forward through
 * RenneVo.Data.TableMission.nextMission but stay put once they equal maxMission. The leader
 * lookups scan heros for teamLeaderId, skip null slots, and fall back to the local player's own
 * level or nick when no hero matches.
 */
using static CsNetwork.Mission;

public class TeamData
{
    public long newTeamId;
    public int teamMission;
    public int placeMission;
    public long teamId;
    public int status;//1 战斗状态 0 初始化状态
    public bool joinFight;//是否已经参战
    public string teamName;
    public long teamLeaderId;
    public bool teamSetIsOpen;//队伍设置是否开放
    public bool LevelLimit;//是否开启等级限制
    public sbyte JoinType; //小队加入方式 0允许所有人加入 1需要验证 2不允许任何人加入
    public short JoinLevelMin; //允许加入的最低等级
    public short JoinLevelMax; //允许加入的最高等级

    /// <summary>
    /// May contain null slots, which every lookup here skips; it must be assigned before any
    /// lookup, since its Length is read.
    /// </summary>
    public HeroData[] heros;

    public int currentTeamMission
    {
        get
        {
            // At maxMission the current value is returned unchanged rather than asking the table
            // for a further mission.
            if (teamMission == RenneVo.Data.TableMission.maxMission)
            {
                return teamMission;
            }
            return RenneVo.Data.TableMission.nextMission(teamMission);
        }
    }

    public int nextPlaceMission
    {
        get
        {
            if (placeMission == RenneVo.Data.TableMission.maxMission)
            {
                return placeMission;
            }
            return RenneVo.Data.TableMission.nextMission(placeMission);
        }
    }

    public int leaderLevel
    {
        get
        {
            for (int i = 0; i < heros.Length; i++)
            {
                if (heros[i]!=null && heros[i].playerId == teamLeaderId)
                {
                    return heros[i].level;
                }
            }
            return AppGame.app.data.player.level;
        }
    }

    public string leaderName
    {
        get
        {
            for (int i = 0; i < heros.Length; i++)
            {
                if (heros[i] != null && heros[i].playerId == teamLeaderId)
                {
                    return heros[i].nick;
                }
            }
            return AppGame.app.data.player.nick;
        }
    }


    /// <summary>
    /// Returns the first non-null hero whose playerId equals pid, or null when none matches.
    /// </summary>
    public HeroData getHeroData(long pid)
    {
        for(int i=0;i< heros.Length; i++)
        {
            if(heros[i]!=null && heros[i].playerId == pid)
            {
                return heros[i];
            }
        }
        return null;
    }
}
