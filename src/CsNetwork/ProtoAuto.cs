/*
 * Maps each wire key to the message class that decodes it. The constants are the key texts carried
 * in frames, and NewOut, called by CsNetwork's reader for each incoming frame, returns a fresh,
 * empty Out object of that key's class for Unmarshal to fill. A key with no case, including any
 * unknown text, yields null; the frame is still queued with null data, so a handler for such a key
 * receives null.
 */
namespace CsNetwork
{
	public static class ProtoAuto
	{
		/// <summary>
		/// Keys are compared as exact, case-sensitive strings in NewOut, so changing one text stops
		/// frames that carry the old text from being decoded.
		/// </summary>
		public const string PlayerLoginKey = "Player.Login";
		public const string PlayerInitPlayerKey = "Player.InitPlayer";
		public const string PlayerInfoKey = "Player.Info";
		public const string PlayerSetProcessKey = "Player.SetProcess";
		public const string PlayerQuestionAnswerKey = "Player.QuestionAnswer";
		public const string PlayerTransferRoleKey = "Player.TransferRole";
		public const string RoleOtherPlayerInfoKey = "Role.OtherPlayerInfo";
		public const string SkillInfoKey = "Skill.Info";
		public const string SkillUseKey = "Skill.Use";
		public const string NotifyCoinsChangeKey = "Notify.CoinsChange";
		public const string NotifyRoleLevelExpChangeKey = "Notify.RoleLevelExpChange";
		public const string ItemInfoKey = "Item.Info";
		public const string ItemWearKey = "Item.Wear";
		public const string ItemSellKey = "Item.Sell";
		public const string ItemNotifyItemChangeKey = "Item.NotifyItemChange";
		public const string ChatChatKey = "Chat.Chat";
		public const string ChatChatHistoryKey = "Chat.ChatHistory";
		public const string MissionChatKey = "Mission.Chat";
		public const string MissionChatHistoryKey = "Mission.ChatHistory";
		public const string MissionTeamBoxInfoKey = "Mission.TeamBoxInfo";
		public const string MissionAbandonBoxKey = "Mission.AbandonBox";
		public const string MissionTakeBoxItemKey = "Mission.TakeBoxItem";
		public const string MissionRollKey = "Mission.Roll";
		public const string MissionStartBattleKey = "Mission.StartBattle";
		public const string MissionBattleResultKey = "Mission.BattleResult";
		public const string MissionMissionTeamInfoKey = "Mission.MissionTeamInfo";
		public const string MissionMissionTeamJoinKey = "Mission.MissionTeamJoin";
		public const string MissionSelfTeamInfoKey = "Mission.SelfTeamInfo";
		public const string MissionSetPlaceMissionKey = "Mission.SetPlaceMission";
		public const string MissionTeamApplyKey = "Mission.TeamApply";
		public const string MissionTeamApplyListKey = "Mission.TeamApplyList";
		public const string MissionTeamApplyApprovalKey = "Mission.TeamApplyApproval";
		/// <summary>
		/// Mission.TeamFastJoin and Mission.TeamLeave have no case in NewOut, so frames with these
		/// keys are delivered with null data.
		/// </summary>
		public const string MissionTeamFastJoinKey = "Mission.TeamFastJoin";
		public const string MissionTeamLeaveKey = "Mission.TeamLeave";
		public const string MissionTeamPlayerKickKey = "Mission.TeamPlayerKick";
		public const string MissionTeamSearchKey = "Mission.TeamSearch";
		public const string MissionTeamSetKey = "Mission.TeamSet";
		public const string MissionNotifyTeamNewJoinnerKey = "Mission.NotifyTeamNewJoinner";
		public const string MissionNotifyTeamWhoLeaveKey = "Mission.NotifyTeamWhoLeave";
		public const string MissionNotifyTeamLeaverKey = "Mission.NotifyTeamLeaver";
		public const string MissionNotifyMissionFirstPassKey = "Mission.NotifyMissionFirstPass";

		// The reply or push class of a key; null when the key has none.
		public static IProtoObject NewOut(string key) {
			// A switch on strings compares them ordinally, so "item.info" falls to the default and
			// returns null.
			switch (key) {
				case PlayerLoginKey: return new Player.LoginOut();
				case PlayerInitPlayerKey: return new Player.InitPlayerOut();
				case PlayerInfoKey: return new Player.InfoOut();
				case PlayerSetProcessKey: return new Player.SetProcessOut();
				case PlayerQuestionAnswerKey: return new Player.QuestionAnswerOut();
				case PlayerTransferRoleKey: return new Player.TransferRoleOut();
				case RoleOtherPlayerInfoKey: return new Role.OtherPlayerInfoOut();
				case SkillInfoKey: return new Skill.InfoOut();
				case SkillUseKey: return new Skill.UseOut();
				case NotifyCoinsChangeKey: return new Notify.CoinsChangeOut();
				case NotifyRoleLevelExpChangeKey: return new Notify.RoleLevelExpChangeOut();
				case ItemInfoKey: return new Item.InfoOut();
				case ItemWearKey: return new Item.WearOut();
				case ItemSellKey: return new Item.SellOut();
				case ItemNotifyItemChangeKey: return new Item.NotifyItemChangeOut();
				case ChatChatKey: return new Chat.ChatOut();
				case ChatChatHistoryKey: return new Chat.ChatHistoryOut();
				case MissionChatKey: return new Mission.ChatOut();
				case MissionChatHistoryKey: return new Mission.ChatHistoryOut();
				case MissionTeamBoxInfoKey: return new Mission.TeamBoxInfoOut();
				case MissionAbandonBoxKey: return new Mission.AbandonBoxOut();
				case MissionTakeBoxItemKey: return new Mission.TakeBoxItemOut();
				case MissionRollKey: return new Mission.RollOut();
				case MissionStartBattleKey: return new Mission.StartBattleOut();
				case MissionBattleResultKey: return new Mission.BattleResultOut();
				case MissionMissionTeamInfoKey: return new Mission.MissionTeamInfoOut();
				case MissionMissionTeamJoinKey: return new Mission.MissionTeamJoinOut();
				case MissionSelfTeamInfoKey: return new Mission.SelfTeamInfoOut();
				case MissionSetPlaceMissionKey: return new Mission.SetPlaceMissionOut();
				case MissionTeamApplyKey: return new Mission.TeamApplyOut();
				case MissionTeamApplyListKey: return new Mission.TeamApplyListOut();
				case MissionTeamApplyApprovalKey: return new Mission.TeamApplyApprovalOut();
				case MissionTeamPlayerKickKey: return new Mission.TeamPlayerKickOut();
				case MissionTeamSearchKey: return new Mission.TeamSearchOut();
				case MissionTeamSetKey: return new Mission.TeamSetOut();
				case MissionNotifyTeamNewJoinnerKey: return new Mission.NotifyTeamNewJoinnerOut();
				case MissionNotifyTeamWhoLeaveKey: return new Mission.NotifyTeamWhoLeaveOut();
				case MissionNotifyTeamLeaverKey: return new Mission.NotifyTeamLeaverOut();
				case MissionNotifyMissionFirstPassKey: return new Mission.NotifyMissionFirstPassOut();
				default: return null;
			}
		}
	}
}
