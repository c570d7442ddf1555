/*
 * Handles server push messages and replies for team membership, chat, coins, experience, items and
 * mission progress, and writes each result into the shared client state under AppGame.app.data.
 * After init, each protocol key is bound to one handler, which casts the incoming message to its
 * matching type. Handlers then update player or team data and notify the UI, either by dispatching
 * a game event, showing a Tip, adding a toolbar chat message or re-rendering toolbar parts. Team
 * handlers branch on Main.instance.allowChangeTeam: either they mark a pending change through
 * Team.soFresh and newTeamId and re-render the challenge-boss toolbar, or they refresh the team
 * straight away.
 */
using System;
using System.Collections.Generic;
using CsNetwork;
using static CsNetwork.Mission;
using static CsNetwork.Notify;
using RenneVo.Data;
using ProtoAuto = CsNetwork.ProtoAuto;
using static CsNetwork.Chat;

public class DataHandle
{
    public DataHandle()
    {
    }

    /// <summary>
    /// Must be called before any of these messages arrive, because nothing in the constructor
    /// registers the handlers.
    /// </summary>
    public void init()
    {
        bindPatch();
    }

    /// <summary>
    /// Each key is paired with the handler whose cast matches that key's message type, so pairing a
    /// key with the wrong handler would make the cast throw when the message arrives.
    /// </summary>
    private void bindPatch()
    {
        VirtualConn.AddProcesslist(ProtoAuto.MissionNotifyTeamNewJoinnerKey, playerJionNotify);
        VirtualConn.AddProcesslist(ProtoAuto.MissionNotifyTeamWhoLeaveKey, playerLeaveNotify);
        VirtualConn.AddProcesslist(ProtoAuto.NotifyCoinsChangeKey, playerCoinsNotify);
        VirtualConn.AddProcesslist(ProtoAuto.NotifyRoleLevelExpChangeKey, playerExpNotify);
        VirtualConn.AddProcesslist(ProtoAuto.ItemNotifyItemChangeKey, playerItemNotify);
        VirtualConn.AddProcesslist(ProtoAuto.MissionMissionTeamJoinKey, jionTeamNotify);
        VirtualConn.AddProcesslist(ProtoAuto.MissionNotifyTeamLeaverKey, leaveTeamNotify);
        VirtualConn.AddProcesslist(ProtoAuto.MissionNotifyMissionFirstPassKey, notifyMissionFirstPass);
        VirtualConn.AddProcesslist(ProtoAuto.MissionChatKey, teamChatOut);
        VirtualConn.AddProcesslist(ProtoAuto.ChatChatKey, worldChatOut);
        VirtualConn.AddProcesslist(ProtoAuto.MissionSetPlaceMissionKey, setPlaceMissionOut);
    }

    /// <summary>
    /// 其他玩家进入，通知
    /// </summary>
    /// <param name="key"></param>
    /// <param name="data"></param>
    private void playerJionNotify(string key, IProtoObject data)
    {
        // Another player has joined, and their data is written over one NPC slot in the local hero
        // array.
        NotifyTeamNewJoinnerOut ret = (NotifyTeamNewJoinnerOut)data;
        TeamPlayer newHero = ret.TeamPlayer;
        int npcIndex = -1;
        int targetRoleId = 0;
        // Picks the first slot with no real player (playerId <= 0) and a positive roleId. Because
        // targetRoleId starts at 0 and the loop breaks on the first match, this is a first-match
        // search rather than a search for the largest roleId.
        for (int i = 0; i < AppGame.app.data.team.heros.Length; i++)
        {
            var h = AppGame.app.data.team.heros[i];
            if (h.playerId <= 0 && h.roleId > targetRoleId)
            {
                targetRoleId = h.roleId;
                npcIndex = i;
                break;
            }
        }
        // npcIndex is still -1 here when no slot matched the test above.
        HeroData heroData = AppGame.app.data.team.heros[npcIndex];
        heroData.roleId = newHero.RoleBaseInfo.RoleId;
        heroData.job = TableRole.getJob(newHero.RoleBaseInfo.RoleId);
        heroData.level = newHero.RoleBaseInfo.Level;
        heroData.nick = newHero.RoleBaseInfo.Nick;
        heroData.playerId = newHero.RoleBaseInfo.Pid;
        // Copies the equipment ids into a new list so heroData does not hold the message's
        // collection.
        List<short> items = new List<short>();
        for (int j = 0; j < newHero.RoleBaseInfo.EquipItemIds.Count; j++)
        {
            items.Add(newHero.RoleBaseInfo.EquipItemIds[j]);
        }
        heroData.items = items;

        Team.tipMsg = ret.TeamPlayer.RoleBaseInfo.Nick + " joined my team!";
        // When team changes are not allowed right now, the change is only recorded through soFresh
        // and the challenge-boss toolbar is redrawn. Otherwise the team table is refreshed and the
        // tip is shown at once.
        if (!Main.instance.allowChangeTeam)
        {
            AppGame.app.data.team.newTeamId = AppGame.app.data.team.teamId;
            Team.soFresh = Team.TeamSoFresh.otherJoin;
            Main.instance.toolbar.renderChallengeBoss();
        }
        else
        {
            AppGame.app.data.team.newTeamId = AppGame.app.data.team.teamId;
            TablePlayer.refreshSelfTeam();
            Tip.Show(Team.tipMsg);
        }
    }

    /// <summary>
    /// 退出队伍通知
    /// </summary>
    /// <param name="key"></param>
    /// <param name="data"></param>
    private void playerLeaveNotify(string key, IProtoObject data)
    {
        NotifyTeamWhoLeaveOut ret = (NotifyTeamWhoLeaveOut)data;
        // Both values are collected before the slot is replaced. The new NPC index equals the
        // number of NPC slots already present: with two NPC slots, the leaver's slot gets
        // SetNpc(2, leaderLevel). npcLevel stays 1 if no hero matches teamLeaderId.
        int npcCount = 0;
        int npcLevel = 1;
        string leavePlayonName = string.Empty;
        for (int i = 0; i < AppGame.app.data.team.heros.Length; i++)
        {
            var h = AppGame.app.data.team.heros[i];
            if (h.playerId <= 0)
                npcCount++;
            if (h.playerId == AppGame.app.data.team.teamLeaderId)
                npcLevel = h.level;
        }
        for (int i = 0; i < AppGame.app.data.team.heros.Length; i++)
        {
            var h = AppGame.app.data.team.heros[i];
            if (h.playerId == ret.Pid)
            {
                leavePlayonName = h.nick;
                // Replaces the leaver's hero with a blank HeroData, using the same constructor
                // arguments as the other blank heroes, then turns it into an NPC.
                AppGame.app.data.team.heros[i] = new HeroData(0, 0, 0, 1, string.Empty, 0);
                AppGame.app.data.team.heros[i].SetNpc(npcCount, npcLevel);
                break;
            }
        }

        // leavePlayonName stays empty if no hero has the leaving Pid, and the tip is still shown.
        Team.tipMsg = leavePlayonName + " left my team!";
        if (!Main.instance.allowChangeTeam)
        {
            AppGame.app.data.team.newTeamId = AppGame.app.data.team.teamId;
            Team.soFresh = Team.TeamSoFresh.otherLeave;
            Main.instance.toolbar.renderChallengeBoss();
        }
        else
        {
            AppGame.app.data.team.newTeamId = AppGame.app.data.team.teamId;
            TablePlayer.refreshSelfTeam();
            Tip.Show(Team.tipMsg);
        }
    }

    /// <summary>
    /// 加入队伍返回
    /// </summary>
    /// <param name="key"></param>
    /// <param name="data"></param>
    private void jionTeamNotify(string key, IProtoObject data)
    {
        // Reply to this client's own join attempt.
        MissionTeamJoinOut ret = (MissionTeamJoinOut)data;
        if (ret.Result == TeamJoinResult.TEAM_JOIN_SUCCESS)
        {
            // The Team UI is hidden only on success.
            AppGame.app.ui.hide(UIConst.UIflag.Team);
            Team.tipMsg = "I joined the team!";
            if (!Main.instance.allowChangeTeam)
            {
                // Only this branch takes the id from the reply. The other branch copies the
                // current teamId.
                AppGame.app.data.team.newTeamId = ret.NewTeamId;
                Team.soFresh = Team.TeamSoFresh.selfJoin;
                Main.instance.toolbar.renderChallengeBoss();
            }
            else
            {
                AppGame.app.data.team.newTeamId = AppGame.app.data.team.teamId;
                TablePlayer.refreshSelfTeam();
            }
            return;
        }
        // Failure tips and the status reset happen only when the reply is not for an application.
        // A result that matches none of the listed codes shows no tip.
        if (!ret.IsApply)
        {
            AppGame.app.data.player.status = 0;
            if (ret.Result == TeamJoinResult.TEAM_JOIN_FULL)
                Tip.Show("The team is full!");
            if (ret.Result == TeamJoinResult.TEAM_JOIN_APPLY_NOT_EXISTS)
                Tip.Show("The apply not exists!");
            if (ret.Result == TeamJoinResult.TEAM_JOIN_NO_TEAM)
                Tip.Show("The team not exists!");
            if (ret.Result == TeamJoinResult.TEAM_JOIN_MISSION_LOW)
                Tip.Show("Insufficient conditions");
            if (ret.Result == TeamJoinResult.TEAM_JOIN_NOT_EXISTS)
                Tip.Show("The team not exists!");
        }


    }

    /// <summary>
    /// 离开队伍返回
    /// </summary>
    /// <param name="key"></param>
    /// <param name="data"></param>
    private void leaveTeamNotify(string key, IProtoObject data)
    {
        // The three join-type values only set the tip text and return, so kick, leave and any
        // other value go on to the team reset below.
        NotifyTeamLeaverOut ret = (NotifyTeamLeaverOut)data;
        if (ret.LeaveType == tOpType.OP_TYPE_KICK)
        {
            Team.tipMsg = "You're being moved out of the team!";
        }
        else if (ret.LeaveType == tOpType.OP_TYPE_LEAVE)
        {
            Team.tipMsg = "I left the team!";
        }
        else if (ret.LeaveType == tOpType.OP_TYPE_JOIN)
        {
            Team.tipMsg = "I joined the team!";
            return;
        }
        else if (ret.LeaveType == tOpType.OP_TYPE_FAST_JOIN)
        {
            Team.tipMsg = "I joined the team!";
            return;
        }
        else if (ret.LeaveType == tOpType.OP_TYPE_APPROVAL)
        {
            Team.tipMsg = "I joined the team!";
            return;
        }

        if (!Main.instance.allowChangeTeam)
        {
            // Deferred path: only the team id from the message is stored, and the full rebuild
            // below does not run.
            AppGame.app.data.team.newTeamId = ret.TeamId;
            Team.soFresh = Team.TeamSoFresh.selfLeave;
            Main.instance.toolbar.renderChallengeBoss();
        }
        else
        {            
            // Builds a fresh solo team from the player's own data: own mission, self as leader,
            // closed settings, join level 1 to 1, and a name made from the nick.
            AppGame.app.data.team.teamId = ret.TeamId;
            AppGame.app.data.team.teamMission = AppGame.app.data.player.mission;
            AppGame.app.data.team.placeMission = AppGame.app.data.player.mission;
            AppGame.app.data.team.teamLeaderId = AppGame.app.data.player.playerId;
            AppGame.app.data.team.teamSetIsOpen = false;
            AppGame.app.data.team.JoinLevelMin = 1;
            AppGame.app.data.team.JoinLevelMax = 1;
            AppGame.app.data.team.LevelLimit = false;
            AppGame.app.data.team.JoinType = 0;
            AppGame.app.data.team.teamName = AppGame.app.data.player.nick + "' team";
            // The array always has four slots. Slot 0 is the player, and slots 1 to 3 become NPCs
            // with indexes 0, 1, 2 at the player's level.
            AppGame.app.data.team.heros = new HeroData[4];
            AppGame.app.data.team.heros[0] = new HeroData(AppGame.app.data.player.playerId,
            AppGame.app.data.player.roleId, TableRole.getJob(AppGame.app.data.player.roleId), AppGame.app.data.player.level, AppGame.app.data.player.nick, 0);
            int npcCount = 0;
            for (int i = 1; i < 4; i++)
            {
                AppGame.app.data.team.heros[i] = new HeroData(0, 0, 0, 1, string.Empty, 0);
                AppGame.app.data.team.heros[i].SetNpc(npcCount++, AppGame.app.data.player.level);
            }

            Tip.Show(Team.tipMsg);
            AppGame.app.gameEvent.dispatchEvent(EventManage.EventType.refreshTeam);
        }
    }

    /// <summary>
    /// 金币兑换变化
    /// </summary>
    /// <param name="key"></param>
    /// <param name="data"></param>
    private void playerCoinsNotify(string key, IProtoObject data)
    {
        CoinsChangeOut p = (CoinsChangeOut)data;
        // The delta is taken before coins is overwritten. For example, 100 held and 150 received
        // gives coinsChangeNum 50.
        AppGame.app.data.player.coinsChangeNum = p.Coins - AppGame.app.data.player.coins;
        AppGame.app.data.player.coins = p.Coins;
        AppGame.app.gameEvent.dispatchEvent(EventManage.EventType.coinsChange);
    }

    /// <summary>
    /// 经验等级变化
    /// </summary>
    /// <param name="key"></param>
    /// <param name="data"></param>
    private void playerExpNotify(string key, IProtoObject data)
    {
        RoleLevelExpChangeOut ret = (RoleLevelExpChangeOut)data;
        long num = 0;
        // A stored level of 0 skips the level-up sum and uses a plain exp difference.
        if (AppGame.app.data.player.level > 0 && AppGame.app.data.player.level != ret.Level)
        {
            // Sums the exp needed to fill each level passed, minus the exp already held in the
            // starting level, then adds the new exp. For example, level 3 with exp 50,
            // getNeedExp(3)=100 and getNeedExp(4)=200, and a new level 5 with exp 30:
            // (100-50)+200+30 = 280.
            int levelStep = ret.Level - AppGame.app.data.player.level;
            for (int i = 0; i < levelStep; i++)
            {
                num += TableRoleLevel.getNeedExp(AppGame.app.data.player.level + i) - (i == 0 ? AppGame.app.data.player.exp : 0);
            }
            num += ret.Exp;
            AppGame.app.data.player.level = ret.Level;
            //第一个英雄为自己，替换等级
            if (AppGame.app.data.team.heros != null && AppGame.app.data.team.heros[0] != null)
            {
                AppGame.app.data.team.heros[0].level = ret.Level;
            }
            AppGame.app.gameEvent.dispatchEvent(EventManage.EventType.levelChange);

            TablePlayer.refreshFightNum(AppGame.app.data.player.playerId);
        }
        else
            num = ret.Exp - AppGame.app.data.player.exp;
        AppGame.app.data.player.expChangeNum = num;
        AppGame.app.data.player.exp = ret.Exp;
        AppGame.app.gameEvent.dispatchEvent(EventManage.EventType.expChange);
    }

    private void playerItemNotify(string key, IProtoObject data)
    {
        CsNetwork.Item.NotifyItemChangeOut ret = (CsNetwork.Item.NotifyItemChangeOut)data;
        List<ItemData> itemList = AppGame.app.data.player.items;
        // The first items received into an empty bag switch on the equip guide.
        if (itemList.Count <= 0 && ret.Items.Count > 0)
            EquipGuide.needGuiding = true;
        for (int i = 0; i < ret.Items.Count; i++)
        {
            bool isExist = false;
            // j holds the count taken at loop start, and len is the index. A RemoveAt is followed
            // straight away by a break, so the index never runs past the shrunken list.
            for (int j = itemList.Count, len = 0; len < j; len++)
            {
                if (ret.Items[i].PlayerItemId == itemList[len].id)
                {
                    // A count of zero means the item is gone, so it is removed instead of kept
                    // with num 0.
                    if (ret.Items[i].Num == 0)
                    {
                        itemList.RemoveAt(len);
                    }
                    else
                    {
                        itemList[len].num = ret.Items[i].Num;
                    }
                    isExist = true;
                    break;
                }
            }
            // Unknown items are added only when their count is positive, so a zero count for an
            // item not held is ignored.
            if (!isExist && ret.Items[i].Num > 0)
            {
                ItemData itemData = new ItemData();
                itemList.Add(itemData);
                itemData.itemId = ret.Items[i].ItemId;
                itemData.num = ret.Items[i].Num;
                itemData.isEquiped = ret.Items[i].OnBody;
                itemData.id = ret.Items[i].PlayerItemId;
                // Copies each added attribute into a new AttributeData so the item keeps its own
                // list.
                List<AttributeData> attrs = new List<AttributeData>();
                for (int k = 0; k < ret.Items[i].Adds.Count; k++)
                {
                    AttributeData atttrib = new AttributeData();
                    atttrib.Type = ret.Items[i].Adds[k].Type;
                    atttrib.Value = ret.Items[i].Adds[k].Value;
                    attrs.Add(atttrib);
                }
                itemData.adds = attrs;
            }
        }
        AppGame.app.gameEvent.dispatchEvent(EventManage.EventType.itemChange);
    }

    private void notifyMissionFirstPass(string key, IProtoObject data)
    {
        NotifyMissionFirstPassOut pass = (NotifyMissionFirstPassOut)data;
        // Announces a team's first clear of a mission area as a system message on the world
        // channel.
        string msg = "The " + pass.FirstTeamName + " pass the " + TableMission.getArea(pass.MissionId) + "!";
        Toolbar.addMsg(msg, Toolbar.Channel.worldChannel, ChatContent.Type.system, ChatContent.SubType.none, null);
    }

    /// <summary>
    /// 队伍聊天
    /// </summary>
    /// <param name="key"></param>
    /// <param name="data"></param>
    private void teamChatOut(string key, IProtoObject data)
    {
        CsNetwork.Mission.ChatOut ret = (CsNetwork.Mission.ChatOut)data;
        // A blank HeroData carries only the sender's nick, pid and roleId for display. Its other
        // fields keep the blank values.
        HeroData heroData = new HeroData(0, 0, 0, 1, string.Empty, 0);
        heroData.nick = ret.Nick;
        heroData.playerId = ret.Pid;
        heroData.roleId = ret.RoleId;
        Toolbar.addChatMsg(new ChatContent()
        {
            msg = ret.Msg,
            channel = Toolbar.Channel.teamChannel,
            heroData = heroData,
            type = ChatContent.Type.chat
        });
    }

    /// <summary>
    /// 世界聊天
    /// </summary>
    /// <param name="key"></param>
    /// <param name="data"></param>
    private void worldChatOut(string key, IProtoObject data)
    {
        CsNetwork.Chat.ChatOut ret = (CsNetwork.Chat.ChatOut)data;
        ChatContent chatContent = new ChatContent();
        // Built the same way as team chat, but sent to the world channel from the Chat protocol's
        // message type.
        HeroData heroData = new HeroData(0, 0, 0, 1, string.Empty, 0);
        heroData.nick = ret.Nick;
        heroData.playerId = ret.Pid;
        heroData.roleId = ret.RoleId;
        chatContent.heroData = heroData;
        chatContent.msg = ret.Msg;
        chatContent.channel = Toolbar.Channel.worldChannel;
        chatContent.type = ChatContent.Type.chat;
        Toolbar.addChatMsg(chatContent);
    }

    private void setPlaceMissionOut(string key, IProtoObject data)
    {
        // Stores the team's new place mission and redraws the mission display and mini-map so both
        // show it.
        SetPlaceMissionOut ret = (SetPlaceMissionOut)data;
        Tip.Show("Switch the copy location!");
        AppGame.app.data.team.placeMission = ret.MissionId;
        Main.instance.toolbar.renderMission();
        Main.instance.toolbar.refreshMiniMap();
    }
}
