/*
 * Player-related messages, each a class that converts its public fields to and from a byte array.
 * Every class keeps one contract: Size returns the exact byte count Marshal will write, Marshal
 * writes the fields in a fixed order starting at offset n and returns the offset after them, and
 * Unmarshal reads the same order and returns where it stopped. Nested messages are written inline
 * by passing the running offset to their own Marshal or Unmarshal, so a parent's bytes are its
 * children's bytes laid end to end. Optional children get a 1/0 presence byte, and lists get an
 * unsigned varint count before their elements.
 */
using System.Text;
using System.Collections.Generic;

namespace CsNetwork {
	public class Player {
		/// <summary>
		/// Has no fields: Size is 0 and Marshal and Unmarshal return n unchanged, so this message
		/// adds no bytes.
		/// </summary>
		public class TransferRoleOut : IProtoObject {
			public int Size() {
				var n = 0;
				return n;
			}
			public int Marshal(byte[] b, int n) {
				return n;
			}
			public int Unmarshal(byte[] b, int n) {
				return n;
			}
		}
		/// <summary>
		/// Always 2 bytes, holding RoleId.
		/// </summary>
		public class TransferRoleIn : IProtoObject {
			public short RoleId;
			public int Size() {
				var n = 0;
				n += 2;
				return n;
			}
			public int Marshal(byte[] b, int n) {
				// The signed short is reinterpreted as ushort, so a negative RoleId such as -1 is
				// written as 0xFFFF and the (short) cast in Unmarshal turns it back into -1.
				Gobuf.WriteUint16((ushort)this.RoleId, b, ref n);
				return n;
			}
			public int Unmarshal(byte[] b, int n) {
				this.RoleId = (short)Gobuf.ReadUint16(b, ref n);
				return n;
			}
		}
		/// <summary>
		/// Team member entry made of an optional role summary, a status byte and a 4-byte fight
		/// number. With RoleBaseInfo null it takes 6 bytes: presence 1 + Status 1 + FightNum 4.
		/// </summary>
		public class TeamPlayer : IProtoObject {
			public Player.RoleBaseInfo RoleBaseInfo;
			public sbyte Status;
			public int FightNum;
			public int Size() {
				var n = 0;
				// The presence byte is counted whether or not RoleBaseInfo is set, and the nested
				// size only when it is non-null, which matches what Marshal writes.
				n += 1;
				if(this.RoleBaseInfo != null) {
					n += this.RoleBaseInfo.Size();
				}
				n += 1;
				n += 4;
				return n;
			}
			public int Marshal(byte[] b, int n) {
				if(this.RoleBaseInfo != null) {
					// A 1 marks RoleBaseInfo as present and is followed by its bytes. A 0 on its
					// own marks it as absent.
					b[n++] = 1;
					n = this.RoleBaseInfo.Marshal(b, n);
				} else {
					b[n++] = 0;
				}
				// The sbyte is stored as its two's-complement byte, so -1 becomes 255, and the
				// (sbyte) cast on read restores -1.
				b[n++] = (byte)this.Status;
				Gobuf.WriteUint32((uint)this.FightNum, b, ref n);
				return n;
			}
			public int Unmarshal(byte[] b, int n) {
				var t0 = b[n++];
				// Any nonzero presence byte counts as present, not only 1. A new RoleBaseInfo is
				// created each time, so no earlier data survives.
				if(t0 != 0) {
					this.RoleBaseInfo = new Player.RoleBaseInfo();
					n = this.RoleBaseInfo.Unmarshal(b, n);
				} else {
					this.RoleBaseInfo = null;
				}
				this.Status = (sbyte) b[n++];
				this.FightNum = (int)Gobuf.ReadUint32(b, ref n);
				return n;
			}
		}
		/// <summary>
		/// Empty reply with no payload, like TransferRoleOut.
		/// </summary>
		public class SetProcessOut : IProtoObject {
			public int Size() {
				var n = 0;
				return n;
			}
			public int Marshal(byte[] b, int n) {
				return n;
			}
			public int Unmarshal(byte[] b, int n) {
				return n;
			}
		}
		/// <summary>
		/// Always 8 bytes, holding Key.
		/// </summary>
		public class SetProcessIn : IProtoObject {
			public long Key;
			public int Size() {
				var n = 0;
				n += 8;
				return n;
			}
			public int Marshal(byte[] b, int n) {
				Gobuf.WriteUint64((ulong)this.Key, b, ref n);
				return n;
			}
			public int Unmarshal(byte[] b, int n) {
				this.Key = (long)Gobuf.ReadUint64(b, ref n);
				return n;
			}
		}
		/// <summary>
		/// Role summary with a variable-length nickname and a list of item ids. Its layout is byte
		/// for byte the same as Role.RoleBaseInfo, but the two are separate types.
		/// </summary>
		public class RoleBaseInfo : IProtoObject {
			public long Pid;
			public short RoleId;
			public string Nick;
			public short Level;
			public List<short> EquipItemIds = new List<short>();
			public int Size() {
				var n = 0;
				n += 8;
				n += 2;
				// StringSize(Nick) has to equal the bytes WriteString writes for Nick, since Size
				// must match Marshal exactly.
				n += Gobuf.StringSize(this.Nick);
				n += 2;
				// The list costs its varint count plus 2 bytes per id. For example, 3 ids give
				// UvarintSize(3) + 6.
				n += Gobuf.UvarintSize((ulong)this.EquipItemIds.Count) + this.EquipItemIds.Count * 2;
				return n;
			}
			public int Marshal(byte[] b, int n) {
				Gobuf.WriteUint64((ulong)this.Pid, b, ref n);
				Gobuf.WriteUint16((ushort)this.RoleId, b, ref n);
				Gobuf.WriteString(this.Nick, b, ref n);
				Gobuf.WriteUint16((ushort)this.Level, b, ref n);
				Gobuf.WriteUvarint((ulong)this.EquipItemIds.Count, b, ref n);
				for(int i = 0; i < this.EquipItemIds.Count; i++) {
					Gobuf.WriteUint16((ushort)this.EquipItemIds[i], b, ref n);
				}
				return n;
			}
			public int Unmarshal(byte[] b, int n) {
				this.Pid = (long)Gobuf.ReadUint64(b, ref n);
				this.RoleId = (short)Gobuf.ReadUint16(b, ref n);
				this.Nick = Gobuf.ReadString(b, ref n);
				this.Level = (short)Gobuf.ReadUint16(b, ref n);
				var c0 = Gobuf.ReadUvarint(b, ref n);
				// A count larger than the bytes left is rejected with IndexOutOfRangeException
				// before any list is allocated. Because b.Length - n is an int, the check also
				// keeps the (int)c0 cast below in range.
				if(c0 > (ulong)(b.Length - n)) {
					throw new System.IndexOutOfRangeException();
				}
				// A list built with capacity c0 has Capacity exactly c0. The loop is bounded by
				// Capacity, so it reads exactly c0 ids; bounding it by Count would read none.
				this.EquipItemIds = new List<short>((int)c0);
				for(int i = 0; i < this.EquipItemIds.Capacity; i++) {
					var t0 = (short)Gobuf.ReadUint16(b, ref n);
					this.EquipItemIds.Add(t0);
				}
				return n;
			}
		}
		/// <summary>
		/// No payload; the offset passes through unchanged.
		/// </summary>
		public class QuestionAnswerOut : IProtoObject {
			public int Size() {
				var n = 0;
				return n;
			}
			public int Marshal(byte[] b, int n) {
				return n;
			}
			public int Unmarshal(byte[] b, int n) {
				return n;
			}
		}
		/// <summary>
		/// Five one-byte answers, 5 bytes in total. Each sbyte travels as its raw byte.
		/// </summary>
		public class QuestionAnswerIn : IProtoObject {
			public sbyte Answer1;
			public sbyte Answer2;
			public sbyte Answer3;
			public sbyte Answer4;
			public sbyte Answer5;
			public int Size() {
				var n = 0;
				n += 1;
				n += 1;
				n += 1;
				n += 1;
				n += 1;
				return n;
			}
			public int Marshal(byte[] b, int n) {
				b[n++] = (byte)this.Answer1;
				b[n++] = (byte)this.Answer2;
				b[n++] = (byte)this.Answer3;
				b[n++] = (byte)this.Answer4;
				b[n++] = (byte)this.Answer5;
				return n;
			}
			public int Unmarshal(byte[] b, int n) {
				this.Answer1 = (sbyte) b[n++];
				this.Answer2 = (sbyte) b[n++];
				this.Answer3 = (sbyte) b[n++];
				this.Answer4 = (sbyte) b[n++];
				this.Answer5 = (sbyte) b[n++];
				return n;
			}
		}
		/// <summary>
		/// Fixed 32-byte record: three 8-byte values, two 2-byte values and one 4-byte value,
		/// written in field order.
		/// </summary>
		public class PlaceInfo : IProtoObject {
			public long Seconds;
			public long Exp;
			public long Coins;
			public short LeaveLevel;
			public short LeaveMissionId;
			public int LeaveItemNum;
			public int Size() {
				var n = 0;
				n += 8;
				n += 8;
				n += 8;
				n += 2;
				n += 2;
				n += 4;
				return n;
			}
			public int Marshal(byte[] b, int n) {
				Gobuf.WriteUint64((ulong)this.Seconds, b, ref n);
				Gobuf.WriteUint64((ulong)this.Exp, b, ref n);
				Gobuf.WriteUint64((ulong)this.Coins, b, ref n);
				Gobuf.WriteUint16((ushort)this.LeaveLevel, b, ref n);
				Gobuf.WriteUint16((ushort)this.LeaveMissionId, b, ref n);
				Gobuf.WriteUint32((uint)this.LeaveItemNum, b, ref n);
				return n;
			}
			public int Unmarshal(byte[] b, int n) {
				this.Seconds = (long)Gobuf.ReadUint64(b, ref n);
				this.Exp = (long)Gobuf.ReadUint64(b, ref n);
				this.Coins = (long)Gobuf.ReadUint64(b, ref n);
				this.LeaveLevel = (short)Gobuf.ReadUint16(b, ref n);
				this.LeaveMissionId = (short)Gobuf.ReadUint16(b, ref n);
				this.LeaveItemNum = (int)Gobuf.ReadUint32(b, ref n);
				return n;
			}
		}
		/// <summary>
		/// Empty message that carries no bytes.
		/// </summary>
		public class NotifyCloseSessionOut : IProtoObject {
			public int Size() {
				var n = 0;
				return n;
			}
			public int Marshal(byte[] b, int n) {
				return n;
			}
			public int Unmarshal(byte[] b, int n) {
				return n;
			}
		}
		/// <summary>
		/// Team header taking 28 fixed bytes plus StringSize(Name): 8+2+1+2+8+1+1+1+2+2.
		/// </summary>
		public class MissionTeamBase : IProtoObject {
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
			public int Size() {
				var n = 0;
				n += 8;
				n += Gobuf.StringSize(this.Name);
				n += 2;
				n += 1;
				n += 2;
				n += 8;
				n += 1;
				n += 1;
				n += 1;
				n += 2;
				n += 2;
				return n;
			}
			public int Marshal(byte[] b, int n) {
				Gobuf.WriteUint64((ulong)this.Id, b, ref n);
				Gobuf.WriteString(this.Name, b, ref n);
				Gobuf.WriteUint16((ushort)this.MissionId, b, ref n);
				b[n++] = (byte)this.Status;
				Gobuf.WriteUint16((ushort)this.PlaceMissionId, b, ref n);
				Gobuf.WriteUint64((ulong)this.LeaderPid, b, ref n);
				// Booleans are written as exactly 1 or 0.
				b[n++] = (this.IsOpen) ? (byte)1 : (byte)0;
				b[n++] = (byte)this.JoinType;
				b[n++] = (this.LevelLimit) ? (byte)1 : (byte)0;
				Gobuf.WriteUint16((ushort)this.JoinLevelMin, b, ref n);
				Gobuf.WriteUint16((ushort)this.JoinLevelMax, b, ref n);
				return n;
			}
			public int Unmarshal(byte[] b, int n) {
				this.Id = (long)Gobuf.ReadUint64(b, ref n);
				this.Name = Gobuf.ReadString(b, ref n);
				this.MissionId = (short)Gobuf.ReadUint16(b, ref n);
				this.Status = (sbyte) b[n++];
				this.PlaceMissionId = (short)Gobuf.ReadUint16(b, ref n);
				this.LeaderPid = (long)Gobuf.ReadUint64(b, ref n);
				// The byte is compared with 1, so any other value, including 2, reads as false.
				this.IsOpen = b[n++] == 1;
				this.JoinType = (sbyte) b[n++];
				this.LevelLimit = b[n++] == 1;
				this.JoinLevelMin = (short)Gobuf.ReadUint16(b, ref n);
				this.JoinLevelMax = (short)Gobuf.ReadUint16(b, ref n);
				return n;
			}
		}
		/// <summary>
		/// Team header followed by a counted member list. Neither Size nor Marshal checks
		/// MissionTeamBase for null, so it must be set first. Members are written without presence
		/// bytes, so no entry in Pids may be null.
		/// </summary>
		public class MissionTeam : IProtoObject {
			public Player.MissionTeamBase MissionTeamBase;
			public List<Player.TeamPlayer> Pids = new List<Player.TeamPlayer>();
			public int Size() {
				var n = 0;
				n += this.MissionTeamBase.Size();
				n += Gobuf.UvarintSize((ulong)this.Pids.Count);
				for(int i = 0; i < this.Pids.Count; i++) {
					n += this.Pids[i].Size();
				}
				return n;
			}
			public int Marshal(byte[] b, int n) {
				n = this.MissionTeamBase.Marshal(b, n);
				Gobuf.WriteUvarint((ulong)this.Pids.Count, b, ref n);
				for(int i = 0; i < this.Pids.Count; i++) {
					n = this.Pids[i].Marshal(b, n);
				}
				return n;
			}
			public int Unmarshal(byte[] b, int n) {
				this.MissionTeamBase = new Player.MissionTeamBase();
				n = this.MissionTeamBase.Unmarshal(b, n);
				var c0 = Gobuf.ReadUvarint(b, ref n);
				// Each TeamPlayer needs at least 6 bytes, so this one-byte-per-entry bound is
				// loose. It still rejects counts that cannot fit and keeps the (int) cast valid.
				if(c0 > (ulong)(b.Length - n)) {
					throw new System.IndexOutOfRangeException();
				}
				this.Pids = new List<Player.TeamPlayer>((int)c0);
				// Capacity equals c0 for the list just created, so exactly c0 members are read,
				// each into a new TeamPlayer.
				for(int i = 0; i < this.Pids.Capacity; i++) {
					var t0 = new Player.TeamPlayer();
					n = t0.Unmarshal(b, n);
					this.Pids.Add(t0);
				}
				return n;
			}
		}
		/// <summary>
		/// Login result made of a status byte, an 8-byte Gpid and a role list in which any entry
		/// may be null.
		/// </summary>
		public class LoginOut : IProtoObject {
			public Player.LoginStatus Status;
			public long Gpid;
			public List<Player.RoleBaseInfo> Roles = new List<Player.RoleBaseInfo>();
			public int Size() {
				var n = 0;
				n += 1;
				n += 8;
				n += Gobuf.UvarintSize((ulong)this.Roles.Count);
				for(int i = 0; i < this.Roles.Count; i++) {
					// Each role costs a presence byte, and a null role costs only that byte. For
					// example, two roles with the second one null take 1 + Roles[0].Size() + 1
					// after the count.
					n += 1;
					if(this.Roles[i] != null) {
						n += this.Roles[i].Size();
					}
				}
				return n;
			}
			public int Marshal(byte[] b, int n) {
				b[n++] = (byte)this.Status;
				Gobuf.WriteUint64((ulong)this.Gpid, b, ref n);
				Gobuf.WriteUvarint((ulong)this.Roles.Count, b, ref n);
				for(int i = 0; i < this.Roles.Count; i++) {
					if(this.Roles[i] != null) {
						b[n++] = 1;
						n = this.Roles[i].Marshal(b, n);
					} else {
						b[n++] = 0;
					}
				}
				return n;
			}
			public int Unmarshal(byte[] b, int n) {
				// Any byte is cast into LoginStatus without checking that it names a defined
				// member.
				this.Status = (Player.LoginStatus) b[n++];
				this.Gpid = (long)Gobuf.ReadUint64(b, ref n);
				var c0 = Gobuf.ReadUvarint(b, ref n);
				if(c0 > (ulong)(b.Length - n)) {
					throw new System.IndexOutOfRangeException();
				}
				this.Roles = new List<Player.RoleBaseInfo>((int)c0);
				// Reads c0 entries. A zero presence byte adds a null element, so positions match
				// the sender's list.
				for(int i = 0; i < this.Roles.Capacity; i++) {
					Player.RoleBaseInfo t0;
					var t1 = b[n++];
					if(t1 != 0) {
						t0 = new Player.RoleBaseInfo();
						n = t0.Unmarshal(b, n);
					} else {
						t0 = null;
					}
					this.Roles.Add(t0);
				}
				return n;
			}
		}
		/// <summary>
		/// SID is written as a signed varint, so Size depends on its value through VarintSize,
		/// while UID and Time always take 8 bytes each.
		/// </summary>
		public class LoginIn : IProtoObject {
			public long UID;
			public long SID;
			public long Time;
			public string Token;
			public int Size() {
				var n = 0;
				n += 8;
				n += Gobuf.VarintSize(this.SID);
				n += 8;
				n += Gobuf.StringSize(this.Token);
				return n;
			}
			public int Marshal(byte[] b, int n) {
				Gobuf.WriteUint64((ulong)this.UID, b, ref n);
				Gobuf.WriteVarint(this.SID, b, ref n);
				Gobuf.WriteUint64((ulong)this.Time, b, ref n);
				Gobuf.WriteString(this.Token, b, ref n);
				return n;
			}
			public int Unmarshal(byte[] b, int n) {
				this.UID = (long)Gobuf.ReadUint64(b, ref n);
				this.SID = Gobuf.ReadVarint(b, ref n);
				this.Time = (long)Gobuf.ReadUint64(b, ref n);
				this.Token = Gobuf.ReadString(b, ref n);
				return n;
			}
		}
		/// <summary>
		/// Always 9 bytes: a one-byte InitStatus and an 8-byte PlayerId.
		/// </summary>
		public class InitPlayerOut : IProtoObject {
			public Player.InitStatus Status;
			public long PlayerId;
			public int Size() {
				var n = 0;
				n += 1;
				n += 8;
				return n;
			}
			public int Marshal(byte[] b, int n) {
				b[n++] = (byte)this.Status;
				Gobuf.WriteUint64((ulong)this.PlayerId, b, ref n);
				return n;
			}
			public int Unmarshal(byte[] b, int n) {
				this.Status = (Player.InitStatus) b[n++];
				this.PlayerId = (long)Gobuf.ReadUint64(b, ref n);
				return n;
			}
		}
		public class InitPlayerIn : IProtoObject {
			public string Nick;
			public short RoleId;
			public int Size() {
				var n = 0;
				n += Gobuf.StringSize(this.Nick);
				n += 2;
				return n;
			}
			public int Marshal(byte[] b, int n) {
				Gobuf.WriteString(this.Nick, b, ref n);
				Gobuf.WriteUint16((ushort)this.RoleId, b, ref n);
				return n;
			}
			public int Unmarshal(byte[] b, int n) {
				// Nick is read as bytes through ReadBytes and decoded as UTF-8, rather than
				// through ReadString.
				this.Nick = System.Text.Encoding.UTF8.GetString(Gobuf.ReadBytes(b, ref n));
				this.RoleId = (short)Gobuf.ReadUint16(b, ref n);
				return n;
			}
		}
		/// <summary>
		/// Player overview message. With PlaceInfo present, the part before MissionTeam is
		/// 2+8+8+2+1+32 = 53 bytes; without it, 21. MissionTeam's bytes follow, then 8 bytes for
		/// NewTeamId and 1 for QuestionAnswered.
		/// </summary>
		public class InfoOut : IProtoObject {
			public short Level;
			public long Exp;
			public long Coins;
			public short MissionId;
			public Player.PlaceInfo PlaceInfo;
			public Player.MissionTeam MissionTeam;
			public long NewTeamId;
			public bool QuestionAnswered;
			public int Size() {
				var n = 0;
				n += 2;
				n += 8;
				n += 8;
				n += 2;
				n += 1;
				if(this.PlaceInfo != null) {
					n += this.PlaceInfo.Size();
				}
				// MissionTeam has no presence byte and is not null-checked, so it must be set
				// before Size or Marshal.
				n += this.MissionTeam.Size();
				n += 8;
				n += 1;
				return n;
			}
			public int Marshal(byte[] b, int n) {
				Gobuf.WriteUint16((ushort)this.Level, b, ref n);
				Gobuf.WriteUint64((ulong)this.Exp, b, ref n);
				Gobuf.WriteUint64((ulong)this.Coins, b, ref n);
				Gobuf.WriteUint16((ushort)this.MissionId, b, ref n);
				if(this.PlaceInfo != null) {
					b[n++] = 1;
					n = this.PlaceInfo.Marshal(b, n);
				} else {
					b[n++] = 0;
				}
				n = this.MissionTeam.Marshal(b, n);
				Gobuf.WriteUint64((ulong)this.NewTeamId, b, ref n);
				b[n++] = (this.QuestionAnswered) ? (byte)1 : (byte)0;
				return n;
			}
			public int Unmarshal(byte[] b, int n) {
				this.Level = (short)Gobuf.ReadUint16(b, ref n);
				this.Exp = (long)Gobuf.ReadUint64(b, ref n);
				this.Coins = (long)Gobuf.ReadUint64(b, ref n);
				this.MissionId = (short)Gobuf.ReadUint16(b, ref n);
				var t0 = b[n++];
				if(t0 != 0) {
					this.PlaceInfo = new Player.PlaceInfo();
					n = this.PlaceInfo.Unmarshal(b, n);
				} else {
					this.PlaceInfo = null;
				}
				// The wire always carries MissionTeam, so a new one is created on every read.
				this.MissionTeam = new Player.MissionTeam();
				n = this.MissionTeam.Unmarshal(b, n);
				this.NewTeamId = (long)Gobuf.ReadUint64(b, ref n);
				this.QuestionAnswered = b[n++] == 1;
				return n;
			}
		}
		/// <summary>
		/// Always 2 bytes, holding RoleId.
		/// </summary>
		public class InfoIn : IProtoObject {
			public short RoleId;
			public int Size() {
				var n = 0;
				n += 2;
				return n;
			}
			public int Marshal(byte[] b, int n) {
				Gobuf.WriteUint16((ushort)this.RoleId, b, ref n);
				return n;
			}
			public int Unmarshal(byte[] b, int n) {
				this.RoleId = (short)Gobuf.ReadUint16(b, ref n);
				return n;
			}
		}
		/// <summary>
		/// Status codes sent as a single byte in InitPlayerOut and LoginOut; the sbyte base type
		/// keeps each one within a byte.
		/// </summary>
		public enum InitStatus : sbyte {
			INIT_STATUS_SUCCEED = 2,
		}
		public enum LoginStatus : sbyte {
			LOGIN_STATUS_SUCCEED = 1,
			LOGIN_STATUS_FIRST_TIME = 2,
			LOGIN_STATUS_SERVER_NOT_START = 3,
		}
	}
}
