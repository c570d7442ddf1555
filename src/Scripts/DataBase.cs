/*
 * Holds the local player's state objects for player, skills, tribe and team, and moves the team on
 * to the next mission.
 */
using RenneVo.Data;

/// <summary>
/// 个人信息状态
/// </summary>
public class DataBase
{
    /// <summary>
    /// 队伍数量
    /// </summary>
    public const int HeroCount = 4;

    /// <summary>
    /// 玩家信息
    /// </summary>
    public PlayerData player = new PlayerData();
    public SkillData skill = new SkillData();
    /// <summary>
    /// 部落
    /// </summary>
    public TribeData tribe = new TribeData();
    /// <summary>
    /// 队伍信息
    /// </summary>
    public TeamData team = new TeamData();

    //下一副本
    public void nextMission()
    {
        // Stops advancing at the table's last mission but still syncs placeMission, and raises the
        // player's furthest mission only when the new one is later by table order rather than by
        // id.
        if (TableMission.maxMission != team.teamMission)
        {
            team.teamMission = TableMission.nextMission(team.teamMission);
        }
        team.placeMission = team.teamMission;
        if (TableMission.getOrder(team.teamMission) > TableMission.getOrder(AppGame.app.data.player.mission))
        {
            AppGame.app.data.player.mission = team.teamMission;
        }
    }
}
