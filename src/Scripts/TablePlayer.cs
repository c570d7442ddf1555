/*
 * Sends team-related requests over the network connection and applies each reply to the shared
 * team data in AppGame. refreshFightNum asks for one player's info, and its callback copies power
 * and level into the matching team hero. refreshSelfTeam asks for the player's own team, and
 * InfoOut rebuilds the team settings and a four-slot hero array, padding it with NPCs. Both
 * callbacks end by dispatching a refresh event so listeners can redraw.
 */
using System;
using System.Collections.Generic;
using CsNetwork;
using static CsNetwork.Mission;
using static CsNetwork.Role;
using RenneVo.Data;
using UnityEngine;

public class TablePlayer
{
    /// <summary>
    /// 刷新某玩家战斗力
    /// </summary>
    /// <param name="playerId">玩家ID</param>
    public static void refreshFightNum(Int64 playerId)
    {
        OtherPlayerInfoIn cl = new OtherPlayerInfoIn();
        cl.Pid = playerId;
        AppGame.app.netWork.virtualconn.SendAndProcess(ProtoAuto.RoleOtherPlayerInfoKey, cl, teamDataOut);
    }

    static void teamDataOut(String key, IProtoObject data)
    {
        OtherPlayerInfoOut cn = (OtherPlayerInfoOut)data;

        // Updates each hero whose playerId equals the returned pid, then dispatches the event even
        // if no hero matched.
        for (int i = 0; i < AppGame.app.data.team.heros.GetLength(0); i++)
        {
            if (AppGame.app.data.team.heros[i].playerId == cn.RoleTeamBaseInfo.RoleBaseInfo.Pid)
            {
                AppGame.app.data.team.heros[i].Power = cn.FightNum;
                AppGame.app.data.team.heros[i].level = cn.RoleTeamBaseInfo.RoleBaseInfo.Level;
            }
        }
        AppGame.app.gameEvent.dispatchEvent(EventManage.EventType.refreshFightNum);
    }

    /// <summary>
    /// 请求刷新队伍
    /// </summary>
    public static void refreshSelfTeam()
    {
        // Sends only while newTeamId is positive; InfoOut clears it to 0, so repeat calls are
        // ignored until a new id is set.
        if (AppGame.app.data.team.newTeamId <= 0) return;

        SelfTeamInfoIn cl = new SelfTeamInfoIn();
        AppGame.app.netWork.virtualconn.SendAndProcess(ProtoAuto.MissionSelfTeamInfoKey, cl, InfoOut);
    }

    #region 回调处理

    /// <summary>
    /// 队伍信息响应
    /// </summary>
    static void InfoOut(string key, IProtoObject outData)
    {
        SelfTeamInfoOut cn = (SelfTeamInfoOut)outData;
        AppGame.app.data.team.teamId = cn.MissionTeam.MissionTeamBase.Id;
        AppGame.app.data.team.status = cn.MissionTeam.MissionTeamBase.Status;
        AppGame.app.data.team.joinFight = AppGame.app.data.team.status == 0;    //0队伍战斗状态
        AppGame.app.data.team.teamLeaderId = cn.MissionTeam.MissionTeamBase.LeaderPid;
        AppGame.app.data.team.teamMission = cn.MissionTeam.MissionTeamBase.MissionId;
        AppGame.app.data.team.placeMission = cn.MissionTeam.MissionTeamBase.PlaceMissionId;

        //队伍设置
        AppGame.app.data.team.teamSetIsOpen = cn.MissionTeam.MissionTeamBase.IsOpen;
        AppGame.app.data.team.JoinLevelMin = cn.MissionTeam.MissionTeamBase.JoinLevelMin;
        AppGame.app.data.team.JoinType = cn.MissionTeam.MissionTeamBase.JoinType;
        AppGame.app.data.team.JoinLevelMax = cn.MissionTeam.MissionTeamBase.JoinLevelMax;
        AppGame.app.data.team.LevelLimit = cn.MissionTeam.MissionTeamBase.LevelLimit;
        AppGame.app.data.team.teamName = cn.MissionTeam.MissionTeamBase.Name;


        //队伍成员
        HeroData[] heros = new HeroData[4];
        HeroData selfHero;
        int target = 0;     //排到第一位的索引
        int leadLevel = 1;
        // The member count must not exceed four, the array size; target stays 0 if the local
        // player is absent, and leadLevel stays 1 if the leader is not listed.
        for (int i = 0; i < cn.MissionTeam.Pids.Count; i++)
        {
            TeamPlayer player = cn.MissionTeam.Pids[i];

            if (player.RoleBaseInfo.Pid == AppGame.app.data.player.playerId)
            {
                target = i;
            }
            if (player.RoleBaseInfo.Pid == AppGame.app.data.team.teamLeaderId)
            {
                leadLevel = player.RoleBaseInfo.Level;
            }
            HeroData data = new HeroData(player.RoleBaseInfo.Pid, player.RoleBaseInfo.RoleId,
                TableRole.getJob(player.RoleBaseInfo.RoleId), player.RoleBaseInfo.Level, player.RoleBaseInfo.Nick, player.Status);
            data.Power = player.FightNum;
            heros[i] = data;

            List<Int16> items = new List<Int16>();
            for (int j = 0; j < player.RoleBaseInfo.EquipItemIds.Count; j++)
            {
                items.Add(player.RoleBaseInfo.EquipItemIds[j]);
            }
            data.items = items;
        }

        //换位
        selfHero = heros[target];
        // The swap puts the local player in slot 0 and moves the previous first member to the old
        // slot; with self at index 2 the order becomes 2, 1, 0.
        heros[target] = heros[0];
        heros[0] = selfHero;

        //补空位
        int index = 0;
        // Slots past the member count become NPCs at the leader's level; with two members, slots 2
        // and 3 get NPC indexes 0 and 1.
        for (int i = cn.MissionTeam.Pids.Count; i < 4; i++)
        {
            heros[i] = new HeroData(0, 0, 0, 1, string.Empty, 0);
            heros[i].SetNpc(index++, leadLevel);
        }
        AppGame.app.data.team.heros = heros;

        AppGame.app.data.team.newTeamId = 0;
        AppGame.app.gameEvent.dispatchEvent(EventManage.EventType.refreshTeam);

        //队伍操作提示信息
        if (Team.soFresh != Team.TeamSoFresh.none)
        {
            Tip.Show(Team.tipMsg);
        }
        // Resetting soFresh after the tip means the next refresh shows no tip unless a new team
        // operation sets it again.
        Team.soFresh = Team.TeamSoFresh.none;

        Main.instance.toolbar.renderChallengeBoss();
    }

    #endregion
}
