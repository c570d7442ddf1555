/*
 * Role-related messages that follow the same contract: Size gives the exact count Marshal writes,
 * and Marshal and Unmarshal visit fields in one fixed order and return the advanced offset.
 * RoleTeamBaseInfo embeds a RoleBaseInfo inline with no presence byte. OtherPlayerInfoOut wraps an
 * optional RoleTeamBaseInfo behind a presence byte, so reading that reply descends three levels
 * while passing a single offset along.
 */
using System.Collections.Generic;

namespace CsNetwork {
	public class Role {
		/// <summary>
		/// RoleBaseInfo is written with no presence byte and is not null-checked, so it must be set
		/// before Size or Marshal. Size is StringSize(TeamName) + 1 + RoleBaseInfo.Size().
		/// </summary>
		public class RoleTeamBaseInfo : IProtoObject {
			public string TeamName;
			public bool IsLeader;
			public Role.RoleBaseInfo RoleBaseInfo;
			public int Size() {
				var n = 0;
				n += Gobuf.StringSize(this.TeamName);
				n += 1;
				n += this.RoleBaseInfo.Size();
				return n;
			}
			public int Marshal(byte[] b, int n) {
				Gobuf.WriteString(this.TeamName, b, ref n);
				b[n++] = (this.IsLeader) ? (byte)1 : (byte)0;
				n = this.RoleBaseInfo.Marshal(b, n);
				return n;
			}
			public int Unmarshal(byte[] b, int n) {
				this.TeamName = Gobuf.ReadString(b, ref n);
				// IsLeader is true only when the byte is exactly 1.
				this.IsLeader = b[n++] == 1;
				this.RoleBaseInfo = new Role.RoleBaseInfo();
				n = this.RoleBaseInfo.Unmarshal(b, n);
				return n;
			}
		}
		/// <summary>
		/// Same layout as Player.RoleBaseInfo but a distinct type, so a value of one cannot be
		/// assigned to the other.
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
				n += Gobuf.StringSize(this.Nick);
				n += 2;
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
				// A count above the remaining bytes is rejected before the list is allocated,
				// which also keeps the (int) cast in range.
				if(c0 > (ulong)(b.Length - n)) {
					throw new System.IndexOutOfRangeException();
				}
				this.EquipItemIds = new List<short>((int)c0);
				// Capacity equals c0 for the list just created, so the loop reads exactly c0 ids.
				for(int i = 0; i < this.EquipItemIds.Capacity; i++) {
					var t0 = (short)Gobuf.ReadUint16(b, ref n);
					this.EquipItemIds.Add(t0);
				}
				return n;
			}
		}
		/// <summary>
		/// With RoleTeamBaseInfo null, this message is 5 bytes: a 0 presence byte and the 4-byte
		/// FightNum.
		/// </summary>
		public class OtherPlayerInfoOut : IProtoObject {
			public Role.RoleTeamBaseInfo RoleTeamBaseInfo;
			public int FightNum;
			public int Size() {
				var n = 0;
				n += 1;
				if(this.RoleTeamBaseInfo != null) {
					n += this.RoleTeamBaseInfo.Size();
				}
				n += 4;
				return n;
			}
			public int Marshal(byte[] b, int n) {
				if(this.RoleTeamBaseInfo != null) {
					b[n++] = 1;
					n = this.RoleTeamBaseInfo.Marshal(b, n);
				} else {
					b[n++] = 0;
				}
				Gobuf.WriteUint32((uint)this.FightNum, b, ref n);
				return n;
			}
			public int Unmarshal(byte[] b, int n) {
				// Any nonzero presence byte leads to reading a new RoleTeamBaseInfo; a zero byte
				// leaves the field null.
				var t0 = b[n++];
				if(t0 != 0) {
					this.RoleTeamBaseInfo = new Role.RoleTeamBaseInfo();
					n = this.RoleTeamBaseInfo.Unmarshal(b, n);
				} else {
					this.RoleTeamBaseInfo = null;
				}
				this.FightNum = (int)Gobuf.ReadUint32(b, ref n);
				return n;
			}
		}
		public class OtherPlayerInfoIn : IProtoObject {
			public long Pid;
			public int Size() {
				var n = 0;
				n += 8;
				return n;
			}
			public int Marshal(byte[] b, int n) {
				Gobuf.WriteUint64((ulong)this.Pid, b, ref n);
				return n;
			}
			public int Unmarshal(byte[] b, int n) {
				this.Pid = (long)Gobuf.ReadUint64(b, ref n);
				return n;
			}
		}
		/// <summary>
		/// Always 4 bytes; FightNum is stored as a uint, and the int cast on read restores negative
		/// values.
		/// </summary>
		public class GetFightNumOut : IProtoObject {
			public int FightNum;
			public int Size() {
				var n = 0;
				n += 4;
				return n;
			}
			public int Marshal(byte[] b, int n) {
				Gobuf.WriteUint32((uint)this.FightNum, b, ref n);
				return n;
			}
			public int Unmarshal(byte[] b, int n) {
				this.FightNum = (int)Gobuf.ReadUint32(b, ref n);
				return n;
			}
		}
		/// <summary>
		/// Empty request with zero bytes; the offsets are returned unchanged.
		/// </summary>
		public class GetFightNumIn : IProtoObject {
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
	}
}
