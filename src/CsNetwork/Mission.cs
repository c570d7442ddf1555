/*
 * Encodes and decodes a family of message types to and from one flat byte array, using Gobuf
 * primitives for integers, strings and variable-length counts. Each message keeps the same
 * contract. Size returns its exact byte length. The caller provides a buffer with that much room
 * after the start offset. Marshal writes the fields in a fixed order and returns the offset just
 * past them, and Unmarshal reads the same fields in the same order and returns its end offset.
 * Nested messages are written inline by passing the running offset down and taking the new one
 * back, so a whole tree shares one buffer and one cursor. Lists carry a count that the shared
 * ReadCount helper checks before any element is read, and optional nested objects carry a one-byte
 * presence flag.
 */
using System;
using System.Collections.Generic;
using Toe.Third.Gobuf;
namespace CsNetwork
{
    /// <summary>
    /// Holds no state of its own; it only contains the nested message types and the ReadCount
    /// helper that their Unmarshal methods share.
    /// </summary>
    public class Mission
    {
		/// <summary>
		/// Reads a list count, advances n past it, and rejects any count larger than the bytes left
		/// after it. Every element type decoded through this helper takes at least one byte, so a
		/// larger count can never be satisfied, and rejecting it early keeps a corrupt count from
		/// sizing a huge List. Example: in a 20-byte buffer whose count ends at offset 15, 5 bytes
		/// remain, so a count of 6 throws IndexOutOfRangeException and a count of 5 passes.
		/// </summary>
		private static int ReadCount(byte[]buf, ref int n) {
			var count = Gobuf.ReadUvarint (buf, ref n);
			// The comparison is done in ulong, so a count too large for int is rejected before the
			// narrowing cast below, and that cast can never overflow.
			if (count > (ulong)(buf.Length - n)) {
				throw new IndexOutOfRangeException();
			}
			return (int)count;
		}
        /// <summary>
        /// The sbyte base type lets Marshal and Unmarshal move a value to and from a single buffer
        /// byte with a plain cast.
        /// </summary>
        public enum TeamApplyResult:sbyte
        {
            TEAM_APPLY_SUCCESS = 0, // 申请成功
			TEAM_APPLY_NOT_EXISTS = 1, // 队伍不存在
			TEAM_APPLY_NOT_OPEN = 2, // 队伍不公开
			TEAM_APPLY_TEAM_FULL = 3, // 队伍人数已满
			TEAM_APPLY_LEVEL_NOT_MATCH = 4, // 等级不达标
			TEAM_APPLY_ALREADY_APPLY = 5, // 已经申请过
        }
		/// <summary>
		/// Wire layout is Id and Time as 8-byte values, then a presence byte, then the RoleBaseInfo
		/// body when it is set. With no RoleBaseInfo the message is 8 + 8 + 1 = 17 bytes.
		/// </summary>
		public class TeamApplyPlayer:IProtoObject {
			public long Id;
			public long Time;
			public RoleBaseInfo RoleBaseInfo;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += 8; // Id
				n += 8; // Time
				// The presence flag is counted even when RoleBaseInfo is null, to match the single
				// 0 byte that Marshal writes in that case.
				n += 1;
				if(RoleBaseInfo != null){
					n += RoleBaseInfo.Size();
				}
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				// Signed fields go through an unchecked cast to ulong and are cast back on read,
				// so a negative value such as -1 survives the round trip bit for bit.
				Gobuf.WriteUint64((ulong)Id, buf, ref n);
				Gobuf.WriteUint64((ulong)Time, buf, ref n);
				if(RoleBaseInfo != null){
					buf[n] = 1;
					n += 1;
					// The nested Marshal takes the running offset and returns where it stopped, so
					// the nested length never has to be tracked here.
					n = RoleBaseInfo.Marshal(buf, n);
				}else{
					buf[n] = 0;
					n += 1;
				}
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				this.Id = (long)Gobuf.ReadUint64 (buf, ref n);
				this.Time = (long)Gobuf.ReadUint64 (buf, ref n);
				// Any non-zero flag counts as present, although Marshal only writes 1. The flag
				// byte is consumed before the nested body is read.
				if(buf[n++] != 0){
					this.RoleBaseInfo = new RoleBaseInfo();
					n = this.RoleBaseInfo.Unmarshal(buf, n);
				}else{
					// The field is cleared explicitly, so decoding into a reused instance does not
					// keep the object left over from an earlier message.
					this.RoleBaseInfo = null;
				}
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Always 1 byte: the result code.
		/// </summary>
		public class TeamApplyOut:IProtoObject {
			public TeamApplyResult Res;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += 1; // Res
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				buf[n] = (byte)Res;
				n += 1;
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				// The byte is cast to the enum without a range check, so a value that is not
				// listed in TeamApplyResult is kept as it is.
				this.Res = (TeamApplyResult)buf[n++];
				return n;
			}
			#endregion
		}
		/// <summary>
		/// A counted list of TeamApplyPlayer entries with no per-entry presence flag.
		/// </summary>
		public class TeamApplyListOut:IProtoObject {
			public List<TeamApplyPlayer> List = new List<TeamApplyPlayer>();
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				// The count prefix has a variable length, so its size is asked of Gobuf. Element
				// sizes are summed one by one because each player's nickname and equipment list
				// can differ.
				n += Gobuf.UvarintSize((ulong)List.Count);
				for (int i = 0; i < List.Count; i++) {
					n += List[i].Size(); // List[i]
				}
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				// No flag byte precedes an entry, so every element must be non-null before Size or
				// Marshal is called.
				Gobuf.WriteUvarint((ulong)List.Count, buf, ref n);
				for (int i = 0; i < List.Count; i++) {
					n = List[i].Marshal(buf, n);
				}
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				// A new list replaces any earlier contents, and its capacity is set to the count
				// that was decoded.
				List = new List<TeamApplyPlayer>(ReadCount(buf, ref n));
				// Looping up to Capacity works because the list was created with exactly that
				// capacity and the loop never adds more items than that, so Capacity stays fixed
				// while it runs. A count of 0 gives an empty list and reads nothing further.
				for (int i = 0; i < List.Capacity; i++) {
					var player = new TeamApplyPlayer();
					n = player.Unmarshal(buf, n);
					List.Add(player);
				}
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Carries no fields. Size is 0, and both codec methods return the offset unchanged, so the
		/// body of this message is empty.
		/// </summary>
		public class TeamApplyListIn:IProtoObject {
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Always 8 bytes: the team id.
		/// </summary>
		public class TeamApplyIn:IProtoObject {
			public long TeamId;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += 8; // TeamId
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				Gobuf.WriteUint64((ulong)TeamId, buf, ref n);
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				this.TeamId = (long)Gobuf.ReadUint64 (buf, ref n);
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Also one byte on the wire. It is used both by MissionTeamJoinOut.Result and by
		/// TeamApplyApprovalOut.JoinRes.
		/// </summary>
		public enum TeamJoinResult:sbyte
        {
            TEAM_JOIN_SUCCESS = 0, // 加入成功
			TEAM_JOIN_FULL = 1, // 队伍已满
			TEAM_JOIN_NOT_EXISTS = 2, // 队伍不存在
			TEAM_JOIN_MISSION_LOW = 3, // 队伍关卡太低
			TEAM_JOIN_NO_TEAM = 4, // 先创建队伍
			TEAM_JOIN_APPLY_NOT_EXISTS = 5, // 申请玩家不存在
        }
		/// <summary>
		/// In this file it reaches the wire only as NotifyTeamLeaverOut.LeaveType, as a single
		/// byte.
		/// </summary>
		public enum tOpType:sbyte
        {
            OP_TYPE_NULL = 0, // null
			OP_TYPE_JOIN = 1, // 成功加入队伍
			OP_TYPE_KICK = 2, // 队长踢人
			OP_TYPE_APPROVAL = 3, // 队长审批加队
			OP_TYPE_FAST_JOIN = 4, // 快速加入
			OP_TYPE_LEAVE = 5, // 主动离开
			OP_TYPE_AFTER_BATTLE = 6, // 关卡结束离开
        }
		/// <summary>
		/// The same count-then-elements layout as the other lists. Each BoxInfo in turn carries its
		/// own nested list of items.
		/// </summary>
		public class TeamBoxInfoOut:IProtoObject {
			public List<BoxInfo> Boxes = new List<BoxInfo>();
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += Gobuf.UvarintSize((ulong)Boxes.Count);
				for (int i = 0; i < Boxes.Count; i++) {
					n += Boxes[i].Size(); // Boxes[i]
				}
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				Gobuf.WriteUvarint((ulong)Boxes.Count, buf, ref n);
				for (int i = 0; i < Boxes.Count; i++) {
					n = Boxes[i].Marshal(buf, n);
				}
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				// ReadCount validates the count before the list is sized. Each BoxInfo then moves
				// the offset past its own item list before the next box starts.
				Boxes = new List<BoxInfo>(ReadCount(buf, ref n));
				for (int i = 0; i < Boxes.Capacity; i++) {
					var box = new BoxInfo();
					n = box.Unmarshal(buf, n);
					Boxes.Add(box);
				}
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Empty body: it encodes to zero bytes and leaves the offset unchanged.
		/// </summary>
		public class TeamBoxInfoIn:IProtoObject {
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Unlike most lists here, each chat entry has its own presence byte, so null entries are
		/// allowed and come back as null.
		/// </summary>
		public class ChatHistoryOut:IProtoObject {
			public List<ChatOut> List = new List<ChatOut>();
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += Gobuf.UvarintSize((ulong)List.Count);
				for (int i = 0; i < List.Count; i++) {
					// Each slot costs one flag byte whether or not it is null. Three chats with
					// one null cost UvarintSize(3) + 3 flag bytes + the sizes of the two non-null
					// chats.
					n += 1;
					if(List[i] != null){
						n += List[i].Size();
					}
				}
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				Gobuf.WriteUvarint((ulong)List.Count, buf, ref n);
				for (int i = 0; i < List.Count; i++) {
					if(List[i] != null){
						buf[n] = 1;
						n += 1;
						n = List[i].Marshal(buf, n);
					}else{
						buf[n] = 0;
						n += 1;
					}
				}
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				List = new List<ChatOut>(ReadCount(buf, ref n));
				for (int i = 0; i < List.Capacity; i++) {
					ChatOut chat;
					// The flag is consumed with n++ before the entry body, so the next pass of the
					// loop starts at the following flag.
					if(buf[n++] != 0){
						chat = new ChatOut();
						n = chat.Unmarshal(buf, n);
					}else{
						chat = null;
					}
					// Null entries are added as well, so positions and the list length match the
					// encoded count.
					List.Add(chat);
				}
				return n;
			}
			#endregion
		}
		public class ChatHistoryIn:IProtoObject {
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				return n;
			}
			#endregion
		}
		/// <summary>
		/// A fixed 18-byte header (8 + 2 + 8), followed by a counted list of RollItem. Each
		/// RollItem nests an optional EquipItemInfo and its own RollResult list.
		/// </summary>
		public class BoxInfo:IProtoObject {
			public long BoxId;
			public short MissionId;
			public long AwardTime;
			public List<RollItem> Items = new List<RollItem>();
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += 8; // BoxId
				n += 2; // MissionId
				n += 8; // AwardTime
				n += Gobuf.UvarintSize((ulong)Items.Count);
				for (int i = 0; i < Items.Count; i++) {
					n += Items[i].Size(); // Items[i]
				}
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				Gobuf.WriteUint64((ulong)BoxId, buf, ref n);
				// MissionId is a short. It is written as two bytes through the ushort cast and
				// read back with the matching short cast.
				Gobuf.WriteUint16((ushort)MissionId, buf, ref n);
				Gobuf.WriteUint64((ulong)AwardTime, buf, ref n);
				Gobuf.WriteUvarint((ulong)Items.Count, buf, ref n);
				for (int i = 0; i < Items.Count; i++) {
					n = Items[i].Marshal(buf, n);
				}
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				this.BoxId = (long)Gobuf.ReadUint64 (buf, ref n);
				this.MissionId = (short)Gobuf.ReadUint16 (buf, ref n);
				this.AwardTime = (long)Gobuf.ReadUint64 (buf, ref n);
				// Items is rebuilt from the decoded count. No presence byte precedes each
				// RollItem, so Marshal needs every entry to be non-null.
				Items = new List<RollItem>(ReadCount(buf, ref n));
				for (int i = 0; i < Items.Capacity; i++) {
					var item = new RollItem();
					n = item.Unmarshal(buf, n);
					Items.Add(item);
				}
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Empty body with no fields, so its Size is 0.
		/// </summary>
		public class AbandonBoxOut:IProtoObject {
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Always 8 bytes: the box id.
		/// </summary>
		public class AbandonBoxIn:IProtoObject {
			public long BoxId;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += 8; // BoxId
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				Gobuf.WriteUint64((ulong)BoxId, buf, ref n);
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				this.BoxId = (long)Gobuf.ReadUint64 (buf, ref n);
				return n;
			}
			#endregion
		}
		/// <summary>
		/// The wire order is IsPlace, Pid, AllReady, the Fighters list, then RandSeed. Size,
		/// Marshal and Unmarshal must keep this order in step.
		/// </summary>
		public class StartBattleOut:IProtoObject {
			public bool IsPlace;
			public long Pid;
			public bool AllReady;
			public List<FighterInit> Fighters = new List<FighterInit>();
			public long RandSeed;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += 1; // IsPlace
				n += 8; // Pid
				n += 1; // AllReady
				n += Gobuf.UvarintSize((ulong)Fighters.Count);
				for (int i = 0; i < Fighters.Count; i++) {
					// Each fighter slot costs a presence byte plus FighterInit.Size() when it is
					// non-null. Two fighters give 1 + 8 + 1 + UvarintSize(2) + 2 + both fighter
					// sizes + 8.
					n += 1;
					if(Fighters[i] != null){
						n += Fighters[i].Size();
					}
				}
				n += 8; // RandSeed
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				// Booleans are always written as exactly 1 or 0.
				buf[n] = IsPlace ? (byte)1 : (byte)0;
				n += 1;
				Gobuf.WriteUint64((ulong)Pid, buf, ref n);
				buf[n] = AllReady ? (byte)1 : (byte)0;
				n += 1;
				Gobuf.WriteUvarint((ulong)Fighters.Count, buf, ref n);
				for (int i = 0; i < Fighters.Count; i++) {
					if(Fighters[i] != null){
						buf[n] = 1;
						n += 1;
						n = Fighters[i].Marshal(buf, n);
					}else{
						buf[n] = 0;
						n += 1;
					}
				}
				Gobuf.WriteUint64((ulong)RandSeed, buf, ref n);
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				// Only a byte equal to 1 decodes as true, so any other value, 2 included, reads as
				// false. Presence flags differ: they treat any non-zero byte as set.
				this.IsPlace = buf[n++] == 1;
				this.Pid = (long)Gobuf.ReadUint64 (buf, ref n);
				this.AllReady = buf[n++] == 1;
				Fighters = new List<FighterInit>(ReadCount(buf, ref n));
				for (int i = 0; i < Fighters.Capacity; i++) {
					FighterInit fighter;
					if(buf[n++] != 0){
						fighter = new FighterInit();
						n = fighter.Unmarshal(buf, n);
					}else{
						fighter = null;
					}
					Fighters.Add(fighter);
				}
				// RandSeed follows the variable-length fighter list, so its position is known only
				// after every fighter has been decoded.
				this.RandSeed = (long)Gobuf.ReadUint64 (buf, ref n);
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Always 1 byte: the IsPlace flag.
		/// </summary>
		public class StartBattleIn:IProtoObject {
			public bool IsPlace;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += 1; // IsPlace
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				buf[n] = IsPlace ? (byte)1 : (byte)0;
				n += 1;
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				this.IsPlace = buf[n++] == 1;
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Sent as the single trailing byte of RollIn.
		/// </summary>
		public enum RollType:sbyte
        {
            ROLL_TYPE_NORMAL = 0, // 正常
			ROLL_TYPE_ABANDON = 1, // 放弃
        }
		/// <summary>
		/// The layout is an 8-byte Pid, the Gobuf-encoded Nick, a 2-byte Roll, then a 1/0 Taked
		/// byte. Only the string makes the size vary.
		/// </summary>
		public class RollResult:IProtoObject {
			public long Pid;
			public string Nick;
			public short Roll;
			public bool Taked;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += 8; // Pid
				// The string size comes from Gobuf, so it stays consistent with however
				// WriteString encodes the length and the characters.
				n += Gobuf.StringSize(Nick);
				n += 2; // Roll
				n += 1; // Taked
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				Gobuf.WriteUint64((ulong)Pid, buf, ref n);
				Gobuf.WriteString(Nick, buf, ref n);
				Gobuf.WriteUint16((ushort)Roll, buf, ref n);
				buf[n] = Taked ? (byte)1 : (byte)0;
				n += 1;
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				this.Pid = (long)Gobuf.ReadUint64 (buf, ref n);
				this.Nick = Gobuf.ReadString (buf, ref n);
				this.Roll = (short)Gobuf.ReadUint16 (buf, ref n);
				this.Taked = buf[n++] == 1;
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Entirely fixed width: 8 + 2 + 8 + 2 = 20 bytes whatever the values are.
		/// </summary>
		public class RollOut:IProtoObject {
			public long BoxId;
			public short ItemId;
			public long Pid;
			public short Roll;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += 8; // BoxId
				n += 2; // ItemId
				n += 8; // Pid
				n += 2; // Roll
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				Gobuf.WriteUint64((ulong)BoxId, buf, ref n);
				Gobuf.WriteUint16((ushort)ItemId, buf, ref n);
				Gobuf.WriteUint64((ulong)Pid, buf, ref n);
				Gobuf.WriteUint16((ushort)Roll, buf, ref n);
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				this.BoxId = (long)Gobuf.ReadUint64 (buf, ref n);
				this.ItemId = (short)Gobuf.ReadUint16 (buf, ref n);
				this.Pid = (long)Gobuf.ReadUint64 (buf, ref n);
				this.Roll = (short)Gobuf.ReadUint16 (buf, ref n);
				return n;
			}
			#endregion
		}
		/// <summary>
		/// An optional EquipItemInfo behind a presence byte, followed by a counted RollResult list
		/// with no per-entry flags.
		/// </summary>
		public class RollItem:IProtoObject {
			public EquipItemInfo EquipItemInfo;
			public List<RollResult> Rolls = new List<RollResult>();
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				// The flag byte is counted even when there is no equipment, to match the 0 that
				// Marshal writes.
				n += 1;
				if(EquipItemInfo != null){
					n += EquipItemInfo.Size();
				}
				n += Gobuf.UvarintSize((ulong)Rolls.Count);
				for (int i = 0; i < Rolls.Count; i++) {
					n += Rolls[i].Size(); // Rolls[i]
				}
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				if(EquipItemInfo != null){
					buf[n] = 1;
					n += 1;
					n = EquipItemInfo.Marshal(buf, n);
				}else{
					buf[n] = 0;
					n += 1;
				}
				Gobuf.WriteUvarint((ulong)Rolls.Count, buf, ref n);
				for (int i = 0; i < Rolls.Count; i++) {
					n = Rolls[i].Marshal(buf, n);
				}
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				// The presence flag comes before the Rolls count, as in Size and Marshal, so it
				// must be read first.
				if(buf[n++] != 0){
					this.EquipItemInfo = new EquipItemInfo();
					n = this.EquipItemInfo.Unmarshal(buf, n);
				}else{
					this.EquipItemInfo = null;
				}
				Rolls = new List<RollResult>(ReadCount(buf, ref n));
				for (int i = 0; i < Rolls.Capacity; i++) {
					var roll = new RollResult();
					n = roll.Unmarshal(buf, n);
					Rolls.Add(roll);
				}
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Fixed at 11 bytes: BoxId, ItemId, then the RollType byte.
		/// </summary>
		public class RollIn:IProtoObject {
			public long BoxId;
			public short ItemId;
			public RollType Type;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += 8; // BoxId
				n += 2; // ItemId
				n += 1; // Type
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				Gobuf.WriteUint64((ulong)BoxId, buf, ref n);
				Gobuf.WriteUint16((ushort)ItemId, buf, ref n);
				buf[n] = (byte)Type;
				n += 1;
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				this.BoxId = (long)Gobuf.ReadUint64 (buf, ref n);
				this.ItemId = (short)Gobuf.ReadUint16 (buf, ref n);
				// The byte is cast back to RollType without a range check, so a value that is not
				// listed is kept as it is.
				this.Type = (RollType)buf[n++];
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Written as the first byte of each FighterInit.
		/// </summary>
		public enum FightType:sbyte
        {
            FIGHT_TYPE_ATTACK = 0, // 攻击方
			FIGHT_TYPE_DEFEND = 1, // 防守方
        }
		/// <summary>
		/// A 2-byte ItemId followed by a counted list of fixed 6-byte AddAttribute entries. With
		/// three attributes that is 2 + UvarintSize(3) + 18 bytes.
		/// </summary>
		public class EquipItemInfo:IProtoObject {
			public short ItemId;
			public List<AddAttribute> Adds = new List<AddAttribute>();
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += 2; // ItemId
				n += Gobuf.UvarintSize((ulong)Adds.Count);
				for (int i = 0; i < Adds.Count; i++) {
					n += Adds[i].Size(); // Adds[i]
				}
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				Gobuf.WriteUint16((ushort)ItemId, buf, ref n);
				Gobuf.WriteUvarint((ulong)Adds.Count, buf, ref n);
				for (int i = 0; i < Adds.Count; i++) {
					n = Adds[i].Marshal(buf, n);
				}
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				this.ItemId = (short)Gobuf.ReadUint16 (buf, ref n);
				Adds = new List<AddAttribute>(ReadCount(buf, ref n));
				for (int i = 0; i < Adds.Capacity; i++) {
					var add = new AddAttribute();
					n = add.Unmarshal(buf, n);
					Adds.Add(add);
				}
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Two separate counted lists back to back: teams first, then raw 8-byte ids. The second
		/// count is read only after every team has been decoded.
		/// </summary>
		public class MissionTeamInfoOut:IProtoObject {
			public List<MissionTeam> Teams = new List<MissionTeam>();
			public List<long> ApplyList = new List<long>();
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += Gobuf.UvarintSize((ulong)Teams.Count);
				for (int i = 0; i < Teams.Count; i++) {
					n += Teams[i].Size(); // Teams[i]
				}
				// ApplyList elements are a fixed 8 bytes each with no flag, so the list size is
				// computed in one step. Two ids give UvarintSize(2) + 16.
				n += Gobuf.UvarintSize((ulong)ApplyList.Count) + ApplyList.Count * 8;
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				Gobuf.WriteUvarint((ulong)Teams.Count, buf, ref n);
				for (int i = 0; i < Teams.Count; i++) {
					n = Teams[i].Marshal(buf, n);
				}
				Gobuf.WriteUvarint((ulong)ApplyList.Count, buf, ref n);
				for (int i = 0; i < ApplyList.Count; i++) {
					Gobuf.WriteUint64((ulong)ApplyList[i], buf, ref n);
				}
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				Teams = new List<MissionTeam>(ReadCount(buf, ref n));
				for (int i = 0; i < Teams.Capacity; i++) {
					var team = new MissionTeam();
					n = team.Unmarshal(buf, n);
					Teams.Add(team);
				}
				ApplyList = new List<long>(ReadCount(buf, ref n));
				for (int i = 0; i < ApplyList.Capacity; i++) {
					var applyId = (long)Gobuf.ReadUint64 (buf, ref n);
					ApplyList.Add(applyId);
				}
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Empty body that encodes to zero bytes.
		/// </summary>
		public class MissionTeamInfoIn:IProtoObject {
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Fixed at 10 bytes: the IsApply flag, the Result byte, then NewTeamId.
		/// </summary>
		public class MissionTeamJoinOut:IProtoObject {
			public bool IsApply;
			public TeamJoinResult Result;
			public long NewTeamId;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += 1; // IsApply
				n += 1; // Result
				n += 8; // NewTeamId
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				buf[n] = IsApply ? (byte)1 : (byte)0;
				n += 1;
				buf[n] = (byte)Result;
				n += 1;
				Gobuf.WriteUint64((ulong)NewTeamId, buf, ref n);
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				this.IsApply = buf[n++] == 1;
				this.Result = (TeamJoinResult)buf[n++];
				this.NewTeamId = (long)Gobuf.ReadUint64 (buf, ref n);
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Always 8 bytes: the id.
		/// </summary>
		public class MissionTeamJoinIn:IProtoObject {
			public long Id;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += 8; // Id
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				Gobuf.WriteUint64((ulong)Id, buf, ref n);
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				this.Id = (long)Gobuf.ReadUint64 (buf, ref n);
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Empty body that encodes to zero bytes.
		/// </summary>
		public class TakeBoxItemOut:IProtoObject {
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Fixed at 10 bytes: BoxId then ItemId.
		/// </summary>
		public class TakeBoxItemIn:IProtoObject {
			public long BoxId;
			public short ItemId;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += 8; // BoxId
				n += 2; // ItemId
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				Gobuf.WriteUint64((ulong)BoxId, buf, ref n);
				Gobuf.WriteUint16((ushort)ItemId, buf, ref n);
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				this.BoxId = (long)Gobuf.ReadUint64 (buf, ref n);
				this.ItemId = (short)Gobuf.ReadUint16 (buf, ref n);
				return n;
			}
			#endregion
		}
		/// <summary>
		/// A nested record inside TeamApplyPlayer, TeamPlayer and FighterInit. Its size depends on
		/// Nick and on how many equipment ids it holds.
		/// </summary>
		public class RoleBaseInfo:IProtoObject {
			public long Pid;
			public short RoleId;
			public string Nick;
			public short Level;
			public List<short> EquipItemIds = new List<short>();
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += 8; // Pid
				n += 2; // RoleId
				n += Gobuf.StringSize(Nick);
				n += 2; // Level
				// Each equipment id is a fixed 2-byte short, so the list costs its count prefix
				// plus Count * 2. Three ids add UvarintSize(3) + 6.
				n += Gobuf.UvarintSize((ulong)EquipItemIds.Count) + EquipItemIds.Count * 2;
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				Gobuf.WriteUint64((ulong)Pid, buf, ref n);
				Gobuf.WriteUint16((ushort)RoleId, buf, ref n);
				Gobuf.WriteString(Nick, buf, ref n);
				Gobuf.WriteUint16((ushort)Level, buf, ref n);
				Gobuf.WriteUvarint((ulong)EquipItemIds.Count, buf, ref n);
				for (int i = 0; i < EquipItemIds.Count; i++) {
					Gobuf.WriteUint16((ushort)EquipItemIds[i], buf, ref n);
				}
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				this.Pid = (long)Gobuf.ReadUint64 (buf, ref n);
				this.RoleId = (short)Gobuf.ReadUint16 (buf, ref n);
				this.Nick = Gobuf.ReadString (buf, ref n);
				this.Level = (short)Gobuf.ReadUint16 (buf, ref n);
				EquipItemIds = new List<short>(ReadCount(buf, ref n));
				for (int i = 0; i < EquipItemIds.Capacity; i++) {
					var equipItemId = (short)Gobuf.ReadUint16 (buf, ref n);
					EquipItemIds.Add(equipItemId);
				}
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Always 1 byte, carrying a TeamJoinResult.
		/// </summary>
		public class TeamApplyApprovalOut:IProtoObject {
			public TeamJoinResult JoinRes;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += 1; // JoinRes
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				buf[n] = (byte)JoinRes;
				n += 1;
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				this.JoinRes = (TeamJoinResult)buf[n++];
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Fixed at 9 bytes: ApplyId, then Accpet as a 1/0 byte.
		/// </summary>
		public class TeamApplyApprovalIn:IProtoObject {
			public long ApplyId;
			public bool Accpet;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += 8; // ApplyId
				n += 1; // Accpet
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				Gobuf.WriteUint64((ulong)ApplyId, buf, ref n);
				buf[n] = Accpet ? (byte)1 : (byte)0;
				n += 1;
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				this.ApplyId = (long)Gobuf.ReadUint64 (buf, ref n);
				this.Accpet = buf[n++] == 1;
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Fixed at 18 bytes (8 + 8 + 2), so the award list in BattleResultOut grows by exactly 18
		/// bytes per entry.
		/// </summary>
		public class PlayerAwardItem:IProtoObject {
			public long Pid;
			public long PlayerItemId;
			public short ItemId;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += 8; // Pid
				n += 8; // PlayerItemId
				n += 2; // ItemId
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				Gobuf.WriteUint64((ulong)Pid, buf, ref n);
				Gobuf.WriteUint64((ulong)PlayerItemId, buf, ref n);
				Gobuf.WriteUint16((ushort)ItemId, buf, ref n);
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				this.Pid = (long)Gobuf.ReadUint64 (buf, ref n);
				this.PlayerItemId = (long)Gobuf.ReadUint64 (buf, ref n);
				this.ItemId = (short)Gobuf.ReadUint16 (buf, ref n);
				return n;
			}
			#endregion
		}
		/// <summary>
		/// The layout is an optional BoxInfo behind a presence byte, a counted list of 8-byte pids,
		/// a counted list of PlayerAwardItem, then the IsWin and IsPlace bytes.
		/// </summary>
		public class BattleResultOut:IProtoObject {
			public BoxInfo BoxInfo;
			public List<long> AwardPids = new List<long>();
			public List<PlayerAwardItem> AwardItems = new List<PlayerAwardItem>();
			public bool IsWin;
			public bool IsPlace;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += 1;
				if(BoxInfo != null){
					n += BoxInfo.Size();
				}
				// With no box, three pids and two award items, the size is 1 + UvarintSize(3) + 24
				// + UvarintSize(2) + 36 + 2.
				n += Gobuf.UvarintSize((ulong)AwardPids.Count) + AwardPids.Count * 8;
				n += Gobuf.UvarintSize((ulong)AwardItems.Count);
				for (int i = 0; i < AwardItems.Count; i++) {
					n += AwardItems[i].Size(); // AwardItems[i]
				}
				n += 1; // IsWin
				n += 1; // IsPlace
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				if(BoxInfo != null){
					buf[n] = 1;
					n += 1;
					n = BoxInfo.Marshal(buf, n);
				}else{
					buf[n] = 0;
					n += 1;
				}
				Gobuf.WriteUvarint((ulong)AwardPids.Count, buf, ref n);
				for (int i = 0; i < AwardPids.Count; i++) {
					Gobuf.WriteUint64((ulong)AwardPids[i], buf, ref n);
				}
				Gobuf.WriteUvarint((ulong)AwardItems.Count, buf, ref n);
				for (int i = 0; i < AwardItems.Count; i++) {
					n = AwardItems[i].Marshal(buf, n);
				}
				buf[n] = IsWin ? (byte)1 : (byte)0;
				n += 1;
				buf[n] = IsPlace ? (byte)1 : (byte)0;
				n += 1;
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				if(buf[n++] != 0){
					this.BoxInfo = new BoxInfo();
					n = this.BoxInfo.Unmarshal(buf, n);
				}else{
					this.BoxInfo = null;
				}
				AwardPids = new List<long>(ReadCount(buf, ref n));
				for (int i = 0; i < AwardPids.Capacity; i++) {
					var pid = (long)Gobuf.ReadUint64 (buf, ref n);
					AwardPids.Add(pid);
				}
				AwardItems = new List<PlayerAwardItem>(ReadCount(buf, ref n));
				for (int i = 0; i < AwardItems.Capacity; i++) {
					var awardItem = new PlayerAwardItem();
					n = awardItem.Unmarshal(buf, n);
					AwardItems.Add(awardItem);
				}
				// The two trailing booleans come after both variable-length lists, so they are
				// found only once every list element has been consumed.
				this.IsWin = buf[n++] == 1;
				this.IsPlace = buf[n++] == 1;
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Fixed at 5 bytes: IsWin, then UseSeconds as a 4-byte value. A negative int round-trips
		/// through the uint cast.
		/// </summary>
		public class BattleResultIn:IProtoObject {
			public bool IsWin;
			public int UseSeconds;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += 1; // IsWin
				n += 4; // UseSeconds
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				buf[n] = IsWin ? (byte)1 : (byte)0;
				n += 1;
				Gobuf.WriteUint32((uint)UseSeconds, buf, ref n);
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				this.IsWin = buf[n++] == 1;
				this.UseSeconds = (int)Gobuf.ReadUint32 (buf, ref n);
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Empty body that encodes to zero bytes.
		/// </summary>
		public class TeamSetOut:IProtoObject {
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Fields go on the wire in declaration order. All of them but Name are fixed width, so the
		/// size is 7 bytes plus StringSize(Name).
		/// </summary>
		public class TeamSetIn:IProtoObject {
			public bool Open;
			public string Name;
			public bool LevelLimit;
			public short JoinLevelMin;
			public short JoinLevelMax;
			public sbyte JoinType;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += 1; // Open
				n += Gobuf.StringSize(Name);
				n += 1; // LevelLimit
				n += 2; // JoinLevelMin
				n += 2; // JoinLevelMax
				n += 1; // JoinType
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				buf[n] = Open ? (byte)1 : (byte)0;
				n += 1;
				Gobuf.WriteString(Name, buf, ref n);
				buf[n] = LevelLimit ? (byte)1 : (byte)0;
				n += 1;
				Gobuf.WriteUint16((ushort)JoinLevelMin, buf, ref n);
				Gobuf.WriteUint16((ushort)JoinLevelMax, buf, ref n);
				buf[n] = (byte)JoinType;
				n += 1;
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				this.Open = buf[n++] == 1;
				this.Name = Gobuf.ReadString (buf, ref n);
				this.LevelLimit = buf[n++] == 1;
				this.JoinLevelMin = (short)Gobuf.ReadUint16 (buf, ref n);
				this.JoinLevelMax = (short)Gobuf.ReadUint16 (buf, ref n);
				// JoinType is an sbyte, so a stored 255 decodes as -1, which matches the unchecked
				// cast Marshal used.
				this.JoinType = (sbyte)buf[n++];
				return n;
			}
			#endregion
		}
		/// <summary>
		/// The same counted MissionTeam list layout as the Teams part of MissionTeamInfoOut, but
		/// without the apply ids.
		/// </summary>
		public class TeamSearchOut:IProtoObject {
			public List<MissionTeam> Teams = new List<MissionTeam>();
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += Gobuf.UvarintSize((ulong)Teams.Count);
				for (int i = 0; i < Teams.Count; i++) {
					n += Teams[i].Size(); // Teams[i]
				}
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				Gobuf.WriteUvarint((ulong)Teams.Count, buf, ref n);
				for (int i = 0; i < Teams.Count; i++) {
					n = Teams[i].Marshal(buf, n);
				}
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				Teams = new List<MissionTeam>(ReadCount(buf, ref n));
				for (int i = 0; i < Teams.Capacity; i++) {
					var team = new MissionTeam();
					n = team.Unmarshal(buf, n);
					Teams.Add(team);
				}
				return n;
			}
			#endregion
		}
		/// <summary>
		/// The body is a single Gobuf string, so its size is whatever StringSize reports for
		/// Content.
		/// </summary>
		public class TeamSearchIn:IProtoObject {
			public string Content;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += Gobuf.StringSize(Content);
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				Gobuf.WriteString(Content, buf, ref n);
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				this.Content = Gobuf.ReadString (buf, ref n);
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Empty body that encodes to zero bytes.
		/// </summary>
		public class TeamPlayerKickOut:IProtoObject {
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				return n;
			}
			#endregion
		}
		public class TeamPlayerKickIn:IProtoObject {
			public long Pid;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += 8; // Pid
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				Gobuf.WriteUint64((ulong)Pid, buf, ref n);
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				this.Pid = (long)Gobuf.ReadUint64 (buf, ref n);
				return n;
			}
			#endregion
		}
		/// <summary>
		/// An optional RoleBaseInfo behind a presence byte, then a 1-byte Status and a 4-byte
		/// FightNum. Without a role the message is 6 bytes.
		/// </summary>
		public class TeamPlayer:IProtoObject {
			public RoleBaseInfo RoleBaseInfo;
			public sbyte Status;
			public int FightNum;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += 1;
				if(RoleBaseInfo != null){
					n += RoleBaseInfo.Size();
				}
				n += 1; // Status
				n += 4; // FightNum
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				if(RoleBaseInfo != null){
					buf[n] = 1;
					n += 1;
					n = RoleBaseInfo.Marshal(buf, n);
				}else{
					buf[n] = 0;
					n += 1;
				}
				// Status is an sbyte stored through a byte cast. A negative value comes back
				// unchanged through the sbyte cast in Unmarshal.
				buf[n] = (byte)Status;
				n += 1;
				Gobuf.WriteUint32((uint)FightNum, buf, ref n);
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				if(buf[n++] != 0){
					this.RoleBaseInfo = new RoleBaseInfo();
					n = this.RoleBaseInfo.Unmarshal(buf, n);
				}else{
					this.RoleBaseInfo = null;
				}
				this.Status = (sbyte)buf[n++];
				this.FightNum = (int)Gobuf.ReadUint32 (buf, ref n);
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Empty body that encodes to zero bytes.
		/// </summary>
		public class TeamLeaveIn:IProtoObject {
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				return n;
			}
			#endregion
		}
		public class SetPlaceMissionOut:IProtoObject {
			public short MissionId;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += 2; // MissionId
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				Gobuf.WriteUint16((ushort)MissionId, buf, ref n);
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				this.MissionId = (short)Gobuf.ReadUint16 (buf, ref n);
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Fixed at 6 bytes: a 2-byte MissionId, then a 4-byte UseSeconds.
		/// </summary>
		public class SetPlaceMissionIn:IProtoObject {
			public short MissionId;
			public int UseSeconds;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += 2; // MissionId
				n += 4; // UseSeconds
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				Gobuf.WriteUint16((ushort)MissionId, buf, ref n);
				Gobuf.WriteUint32((uint)UseSeconds, buf, ref n);
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				this.MissionId = (short)Gobuf.ReadUint16 (buf, ref n);
				this.UseSeconds = (int)Gobuf.ReadUint32 (buf, ref n);
				return n;
			}
			#endregion
		}
		/// <summary>
		/// MissionTeam is written inline with no presence byte, so it must be set before Size or
		/// Marshal. Unmarshal always creates a new one.
		/// </summary>
		public class SelfTeamInfoOut:IProtoObject {
			public MissionTeam MissionTeam;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				// MissionTeam is dereferenced directly, so a null team makes Size throw
				// NullReferenceException.
				n += this.MissionTeam.Size();
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				n = this.MissionTeam.Marshal(buf, n);
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				this.MissionTeam = new MissionTeam();
				n = this.MissionTeam.Unmarshal(buf, n);
				return n;
			}
			#endregion
		}
		public class SelfTeamInfoIn:IProtoObject {
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Empty body that encodes to zero bytes.
		/// </summary>
		public class TeamFastJoinIn:IProtoObject {
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				return n;
			}
			#endregion
		}
		public class NotifyTeamWhoLeaveOut:IProtoObject {
			public long Pid;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += 8; // Pid
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				Gobuf.WriteUint64((ulong)Pid, buf, ref n);
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				this.Pid = (long)Gobuf.ReadUint64 (buf, ref n);
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Wraps one TeamPlayer inline with no presence byte, so TeamPlayer must be non-null when
		/// encoding. The RoleBaseInfo inside that TeamPlayer is still optional.
		/// </summary>
		public class NotifyTeamNewJoinnerOut:IProtoObject {
			public TeamPlayer TeamPlayer;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += this.TeamPlayer.Size();
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				n = this.TeamPlayer.Marshal(buf, n);
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				this.TeamPlayer = new TeamPlayer();
				n = this.TeamPlayer.Unmarshal(buf, n);
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Fixed at 9 bytes: the leave type byte, then TeamId.
		/// </summary>
		public class NotifyTeamLeaverOut:IProtoObject {
			public tOpType LeaveType;
			public long TeamId;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += 1; // LeaveType
				n += 8; // TeamId
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				buf[n] = (byte)LeaveType;
				n += 1;
				Gobuf.WriteUint64((ulong)TeamId, buf, ref n);
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				this.LeaveType = (tOpType)buf[n++];
				this.TeamId = (long)Gobuf.ReadUint64 (buf, ref n);
				return n;
			}
			#endregion
		}
		/// <summary>
		/// A 2-byte MissionId followed by one Gobuf string, so the size is 2 +
		/// StringSize(FirstTeamName).
		/// </summary>
		public class NotifyMissionFirstPassOut:IProtoObject {
			public short MissionId;
			public string FirstTeamName;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += 2; // MissionId
				n += Gobuf.StringSize(FirstTeamName);
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				Gobuf.WriteUint16((ushort)MissionId, buf, ref n);
				Gobuf.WriteString(FirstTeamName, buf, ref n);
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				this.MissionId = (short)Gobuf.ReadUint16 (buf, ref n);
				this.FirstTeamName = Gobuf.ReadString (buf, ref n);
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Two strings sit between fixed fields, giving a size of 8 + StringSize(Nick) +
		/// StringSize(Msg) + 2 + 8.
		/// </summary>
		public class ChatOut:IProtoObject {
			public long Pid;
			public string Nick;
			public string Msg;
			public short RoleId;
			public long Time;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += 8; // Pid
				n += Gobuf.StringSize(Nick);
				n += Gobuf.StringSize(Msg);
				n += 2; // RoleId
				n += 8; // Time
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				Gobuf.WriteUint64((ulong)Pid, buf, ref n);
				Gobuf.WriteString(Nick, buf, ref n);
				Gobuf.WriteString(Msg, buf, ref n);
				Gobuf.WriteUint16((ushort)RoleId, buf, ref n);
				Gobuf.WriteUint64((ulong)Time, buf, ref n);
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				this.Pid = (long)Gobuf.ReadUint64 (buf, ref n);
				this.Nick = Gobuf.ReadString (buf, ref n);
				this.Msg = Gobuf.ReadString (buf, ref n);
				this.RoleId = (short)Gobuf.ReadUint16 (buf, ref n);
				this.Time = (long)Gobuf.ReadUint64 (buf, ref n);
				return n;
			}
			#endregion
		}
		public class ChatIn:IProtoObject {
			public string Msg;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += Gobuf.StringSize(Msg);
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				Gobuf.WriteString(Msg, buf, ref n);
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				this.Msg = Gobuf.ReadString (buf, ref n);
				return n;
			}
			#endregion
		}
		/// <summary>
		/// Fixed at 6 bytes: a 2-byte Type, then a 4-byte Value.
		/// </summary>
		public class AddAttribute:IProtoObject {
			public short Type;
			public int Value;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += 2; // Type
				n += 4; // Value
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				Gobuf.WriteUint16((ushort)Type, buf, ref n);
				Gobuf.WriteUint32((uint)Value, buf, ref n);
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				this.Type = (short)Gobuf.ReadUint16 (buf, ref n);
				this.Value = (int)Gobuf.ReadUint32 (buf, ref n);
				return n;
			}
			#endregion
		}
		/// <summary>
		/// The fixed fields add up to 73 bytes. The RoleBaseInfo comes right after Ftype with no
		/// presence byte, so Size is 73 + RoleBaseInfo.Size(), and RoleBaseInfo must be non-null
		/// when encoding.
		/// </summary>
		public class FighterInit:IProtoObject {
			public FightType Ftype;
			public RoleBaseInfo RoleBaseInfo;
			public short X;
			public short Y;
			public int Health;
			public int MaxHealth;
			public short Energy;
			public int Attack;
			public int Defend;
			public short Speed;
			public int CritialLevel;
			public int DodgeLevel;
			public int HitLevel;
			public int BlockLevel;
			public int CritialLevelC;
			public int DodgeLevelC;
			public int HitLevelC;
			public int BlockLevelC;
			public short NormalSkill;
			public short SpecialSkill1;
			public short SpecialSkill2;
			public short SpecialSkill3;
			public short SpecialSkill4;
			public short PassiveSkill1;
			public short PassiveSkill2;
			public short PassiveSkill3;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += 1; // Ftype
				// Unlike the RoleBaseInfo in TeamPlayer, this one has no flag byte, so a null
				// value here throws.
				n += this.RoleBaseInfo.Size();
				n += 2; // X
				n += 2; // Y
				n += 4; // Health
				n += 4; // MaxHealth
				n += 2; // Energy
				n += 4; // Attack
				n += 4; // Defend
				n += 2; // Speed
				n += 4; // CritialLevel
				n += 4; // DodgeLevel
				n += 4; // HitLevel
				n += 4; // BlockLevel
				n += 4; // CritialLevelC
				n += 4; // DodgeLevelC
				n += 4; // HitLevelC
				n += 4; // BlockLevelC
				n += 2; // NormalSkill
				n += 2; // SpecialSkill1
				n += 2; // SpecialSkill2
				n += 2; // SpecialSkill3
				n += 2; // SpecialSkill4
				n += 2; // PassiveSkill1
				n += 2; // PassiveSkill2
				n += 2; // PassiveSkill3
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				buf[n] = (byte)Ftype;
				n += 1;
				n = this.RoleBaseInfo.Marshal(buf, n);
				// The remaining writes must follow the field order of Size and Unmarshal exactly,
				// because nothing on the wire labels the fields.
				Gobuf.WriteUint16((ushort)X, buf, ref n);
				Gobuf.WriteUint16((ushort)Y, buf, ref n);
				Gobuf.WriteUint32((uint)Health, buf, ref n);
				Gobuf.WriteUint32((uint)MaxHealth, buf, ref n);
				Gobuf.WriteUint16((ushort)Energy, buf, ref n);
				Gobuf.WriteUint32((uint)Attack, buf, ref n);
				Gobuf.WriteUint32((uint)Defend, buf, ref n);
				Gobuf.WriteUint16((ushort)Speed, buf, ref n);
				Gobuf.WriteUint32((uint)CritialLevel, buf, ref n);
				Gobuf.WriteUint32((uint)DodgeLevel, buf, ref n);
				Gobuf.WriteUint32((uint)HitLevel, buf, ref n);
				Gobuf.WriteUint32((uint)BlockLevel, buf, ref n);
				Gobuf.WriteUint32((uint)CritialLevelC, buf, ref n);
				Gobuf.WriteUint32((uint)DodgeLevelC, buf, ref n);
				Gobuf.WriteUint32((uint)HitLevelC, buf, ref n);
				Gobuf.WriteUint32((uint)BlockLevelC, buf, ref n);
				Gobuf.WriteUint16((ushort)NormalSkill, buf, ref n);
				Gobuf.WriteUint16((ushort)SpecialSkill1, buf, ref n);
				Gobuf.WriteUint16((ushort)SpecialSkill2, buf, ref n);
				Gobuf.WriteUint16((ushort)SpecialSkill3, buf, ref n);
				Gobuf.WriteUint16((ushort)SpecialSkill4, buf, ref n);
				Gobuf.WriteUint16((ushort)PassiveSkill1, buf, ref n);
				Gobuf.WriteUint16((ushort)PassiveSkill2, buf, ref n);
				Gobuf.WriteUint16((ushort)PassiveSkill3, buf, ref n);
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				this.Ftype = (FightType)buf[n++];
				// A new RoleBaseInfo is always created, because the wire form has no marker for
				// its absence.
				this.RoleBaseInfo = new RoleBaseInfo();
				n = this.RoleBaseInfo.Unmarshal(buf, n);
				this.X = (short)Gobuf.ReadUint16 (buf, ref n);
				this.Y = (short)Gobuf.ReadUint16 (buf, ref n);
				this.Health = (int)Gobuf.ReadUint32 (buf, ref n);
				this.MaxHealth = (int)Gobuf.ReadUint32 (buf, ref n);
				this.Energy = (short)Gobuf.ReadUint16 (buf, ref n);
				this.Attack = (int)Gobuf.ReadUint32 (buf, ref n);
				this.Defend = (int)Gobuf.ReadUint32 (buf, ref n);
				this.Speed = (short)Gobuf.ReadUint16 (buf, ref n);
				this.CritialLevel = (int)Gobuf.ReadUint32 (buf, ref n);
				this.DodgeLevel = (int)Gobuf.ReadUint32 (buf, ref n);
				this.HitLevel = (int)Gobuf.ReadUint32 (buf, ref n);
				this.BlockLevel = (int)Gobuf.ReadUint32 (buf, ref n);
				this.CritialLevelC = (int)Gobuf.ReadUint32 (buf, ref n);
				this.DodgeLevelC = (int)Gobuf.ReadUint32 (buf, ref n);
				this.HitLevelC = (int)Gobuf.ReadUint32 (buf, ref n);
				this.BlockLevelC = (int)Gobuf.ReadUint32 (buf, ref n);
				this.NormalSkill = (short)Gobuf.ReadUint16 (buf, ref n);
				this.SpecialSkill1 = (short)Gobuf.ReadUint16 (buf, ref n);
				this.SpecialSkill2 = (short)Gobuf.ReadUint16 (buf, ref n);
				this.SpecialSkill3 = (short)Gobuf.ReadUint16 (buf, ref n);
				this.SpecialSkill4 = (short)Gobuf.ReadUint16 (buf, ref n);
				this.PassiveSkill1 = (short)Gobuf.ReadUint16 (buf, ref n);
				this.PassiveSkill2 = (short)Gobuf.ReadUint16 (buf, ref n);
				this.PassiveSkill3 = (short)Gobuf.ReadUint16 (buf, ref n);
				return n;
			}
			#endregion
		}
		/// <summary>
		/// A required MissionTeamBase written inline, then a counted list of TeamPlayer with no
		/// per-entry flags.
		/// </summary>
		public class MissionTeam:IProtoObject {
			public MissionTeamBase MissionTeamBase;
			public List<TeamPlayer> Pids = new List<TeamPlayer>();
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += this.MissionTeamBase.Size();
				n += Gobuf.UvarintSize((ulong)Pids.Count);
				for (int i = 0; i < Pids.Count; i++) {
					n += Pids[i].Size(); // Pids[i]
				}
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				n = this.MissionTeamBase.Marshal(buf, n);
				Gobuf.WriteUvarint((ulong)Pids.Count, buf, ref n);
				for (int i = 0; i < Pids.Count; i++) {
					n = Pids[i].Marshal(buf, n);
				}
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				// The base is decoded first because its variable-length Name decides where the
				// player count begins.
				this.MissionTeamBase = new MissionTeamBase();
				n = this.MissionTeamBase.Unmarshal(buf, n);
				Pids = new List<TeamPlayer>(ReadCount(buf, ref n));
				for (int i = 0; i < Pids.Capacity; i++) {
					var player = new TeamPlayer();
					n = player.Unmarshal(buf, n);
					Pids.Add(player);
				}
				return n;
			}
			#endregion
		}
		/// <summary>
		/// The fixed fields add up to 28 bytes around the Name string (8 + 2 + 1 + 2 + 8 + 1 + 1 +
		/// 1 + 2 + 2), so Size is 28 + StringSize(Name).
		/// </summary>
		public class MissionTeamBase:IProtoObject {
			public long Id;
			public string Name;
			public short MissionId;
			public sbyte Status;
			public short PlaceMissionId;
			public long LeaderPid;
			public bool IsOpen;
			public sbyte JoinType;
			public bool LevelLimit;
			public short JoinLevelMin;
			public short JoinLevelMax;
			#region implement IProtoObject
			public int Size() {
				var n = 0;
				n += 8; // Id
				n += Gobuf.StringSize(Name);
				n += 2; // MissionId
				n += 1; // Status
				n += 2; // PlaceMissionId
				n += 8; // LeaderPid
				n += 1; // IsOpen
				n += 1; // JoinType
				n += 1; // LevelLimit
				n += 2; // JoinLevelMin
				n += 2; // JoinLevelMax
				return n;
			}
			public int Marshal(byte[]buf,int n) {
				Gobuf.WriteUint64((ulong)Id, buf, ref n);
				Gobuf.WriteString(Name, buf, ref n);
				Gobuf.WriteUint16((ushort)MissionId, buf, ref n);
				buf[n] = (byte)Status;
				n += 1;
				Gobuf.WriteUint16((ushort)PlaceMissionId, buf, ref n);
				Gobuf.WriteUint64((ulong)LeaderPid, buf, ref n);
				buf[n] = IsOpen ? (byte)1 : (byte)0;
				n += 1;
				buf[n] = (byte)JoinType;
				n += 1;
				buf[n] = LevelLimit ? (byte)1 : (byte)0;
				n += 1;
				Gobuf.WriteUint16((ushort)JoinLevelMin, buf, ref n);
				Gobuf.WriteUint16((ushort)JoinLevelMax, buf, ref n);
				return n;
			}
			public int Unmarshal(byte[]buf,int n) {
				this.Id = (long)Gobuf.ReadUint64 (buf, ref n);
				this.Name = Gobuf.ReadString (buf, ref n);
				this.MissionId = (short)Gobuf.ReadUint16 (buf, ref n);
				this.Status = (sbyte)buf[n++];
				this.PlaceMissionId = (short)Gobuf.ReadUint16 (buf, ref n);
				this.LeaderPid = (long)Gobuf.ReadUint64 (buf, ref n);
				// IsOpen and LevelLimit decode as true only for a byte of 1, while Status and
				// JoinType keep any byte as a signed value.
				this.IsOpen = buf[n++] == 1;
				this.JoinType = (sbyte)buf[n++];
				this.LevelLimit = buf[n++] == 1;
				this.JoinLevelMin = (short)Gobuf.ReadUint16 (buf, ref n);
				this.JoinLevelMax = (short)Gobuf.ReadUint16 (buf, ref n);
				return n;
			}
			#endregion
		}
	}
}
