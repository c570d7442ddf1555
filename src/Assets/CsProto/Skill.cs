/*
 * Skill messages built on the same contract: Size must equal the bytes Marshal writes, and Marshal
 * and Unmarshal visit fields in one order and return the offset just past them. UseIn sends eight
 * 2-byte skill slots, and InfoOut returns the same eight slots followed by a counted list of
 * PlayerSkill records that are read and written through their own methods. UseOut and InfoIn carry
 * no data.
 */
using System.Collections.Generic;

namespace CsNetwork {
	public class Skill {
		/// <summary>
		/// Empty reply: Size is 0 and the offset passes through untouched.
		/// </summary>
		public class UseOut : IProtoObject {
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
		/// Eight 2-byte slots, 16 bytes in all. Marshal and Unmarshal visit the slots in the same
		/// order, and that order is the wire format, so changing it in only one of the two breaks
		/// decoding.
		/// </summary>
		public class UseIn : IProtoObject {
			public short NormalSkill;
			public short SpecialSkill1;
			public short SpecialSkill2;
			public short SpecialSkill3;
			public short SpecialSkill4;
			public short PassiveSkill1;
			public short PassiveSkill2;
			public short PassiveSkill3;
			public int Size() {
				var n = 0;
				n += 2;
				n += 2;
				n += 2;
				n += 2;
				n += 2;
				n += 2;
				n += 2;
				n += 2;
				return n;
			}
			public int Marshal(byte[] b, int n) {
				// Shorts are reinterpreted as ushort, so negative slot values survive the round
				// trip through the (short) casts on read.
				Gobuf.WriteUint16((ushort)this.NormalSkill, b, ref n);
				Gobuf.WriteUint16((ushort)this.SpecialSkill1, b, ref n);
				Gobuf.WriteUint16((ushort)this.SpecialSkill2, b, ref n);
				Gobuf.WriteUint16((ushort)this.SpecialSkill3, b, ref n);
				Gobuf.WriteUint16((ushort)this.SpecialSkill4, b, ref n);
				Gobuf.WriteUint16((ushort)this.PassiveSkill1, b, ref n);
				Gobuf.WriteUint16((ushort)this.PassiveSkill2, b, ref n);
				Gobuf.WriteUint16((ushort)this.PassiveSkill3, b, ref n);
				return n;
			}
			public int Unmarshal(byte[] b, int n) {
				this.NormalSkill = (short)Gobuf.ReadUint16(b, ref n);
				this.SpecialSkill1 = (short)Gobuf.ReadUint16(b, ref n);
				this.SpecialSkill2 = (short)Gobuf.ReadUint16(b, ref n);
				this.SpecialSkill3 = (short)Gobuf.ReadUint16(b, ref n);
				this.SpecialSkill4 = (short)Gobuf.ReadUint16(b, ref n);
				this.PassiveSkill1 = (short)Gobuf.ReadUint16(b, ref n);
				this.PassiveSkill2 = (short)Gobuf.ReadUint16(b, ref n);
				this.PassiveSkill3 = (short)Gobuf.ReadUint16(b, ref n);
				return n;
			}
		}
		/// <summary>
		/// Fixed 12 bytes: 8 for Id plus 2 each for SkillId and SkillLevel.
		/// </summary>
		public class PlayerSkill : IProtoObject {
			public long Id;
			public short SkillId;
			public short SkillLevel;
			public int Size() {
				var n = 0;
				n += 8;
				n += 2;
				n += 2;
				return n;
			}
			public int Marshal(byte[] b, int n) {
				Gobuf.WriteUint64((ulong)this.Id, b, ref n);
				Gobuf.WriteUint16((ushort)this.SkillId, b, ref n);
				Gobuf.WriteUint16((ushort)this.SkillLevel, b, ref n);
				return n;
			}
			public int Unmarshal(byte[] b, int n) {
				this.Id = (long)Gobuf.ReadUint64(b, ref n);
				this.SkillId = (short)Gobuf.ReadUint16(b, ref n);
				this.SkillLevel = (short)Gobuf.ReadUint16(b, ref n);
				return n;
			}
		}
		/// <summary>
		/// Size is 16 bytes of slots, plus UvarintSize(Skills.Count), plus 12 per skill. For
		/// example, 2 skills give 16 + UvarintSize(2) + 24.
		/// </summary>
		public class InfoOut : IProtoObject {
			public short NormalSkill;
			public short SpecialSkill1;
			public short SpecialSkill2;
			public short SpecialSkill3;
			public short SpecialSkill4;
			public short PassiveSkill1;
			public short PassiveSkill2;
			public short PassiveSkill3;
			public List<Skill.PlayerSkill> Skills = new List<Skill.PlayerSkill>();
			public int Size() {
				var n = 0;
				n += 2;
				n += 2;
				n += 2;
				n += 2;
				n += 2;
				n += 2;
				n += 2;
				n += 2;
				n += Gobuf.UvarintSize((ulong)this.Skills.Count);
				for(int i = 0; i < this.Skills.Count; i++) {
					// Elements are written without presence bytes, so every entry in Skills must
					// be non-null.
					n += this.Skills[i].Size();
				}
				return n;
			}
			public int Marshal(byte[] b, int n) {
				Gobuf.WriteUint16((ushort)this.NormalSkill, b, ref n);
				Gobuf.WriteUint16((ushort)this.SpecialSkill1, b, ref n);
				Gobuf.WriteUint16((ushort)this.SpecialSkill2, b, ref n);
				Gobuf.WriteUint16((ushort)this.SpecialSkill3, b, ref n);
				Gobuf.WriteUint16((ushort)this.SpecialSkill4, b, ref n);
				Gobuf.WriteUint16((ushort)this.PassiveSkill1, b, ref n);
				Gobuf.WriteUint16((ushort)this.PassiveSkill2, b, ref n);
				Gobuf.WriteUint16((ushort)this.PassiveSkill3, b, ref n);
				Gobuf.WriteUvarint((ulong)this.Skills.Count, b, ref n);
				for(int i = 0; i < this.Skills.Count; i++) {
					n = this.Skills[i].Marshal(b, n);
				}
				return n;
			}
			public int Unmarshal(byte[] b, int n) {
				this.NormalSkill = (short)Gobuf.ReadUint16(b, ref n);
				this.SpecialSkill1 = (short)Gobuf.ReadUint16(b, ref n);
				this.SpecialSkill2 = (short)Gobuf.ReadUint16(b, ref n);
				this.SpecialSkill3 = (short)Gobuf.ReadUint16(b, ref n);
				this.SpecialSkill4 = (short)Gobuf.ReadUint16(b, ref n);
				this.PassiveSkill1 = (short)Gobuf.ReadUint16(b, ref n);
				this.PassiveSkill2 = (short)Gobuf.ReadUint16(b, ref n);
				this.PassiveSkill3 = (short)Gobuf.ReadUint16(b, ref n);
				var c0 = Gobuf.ReadUvarint(b, ref n);
				// Each PlayerSkill needs 12 bytes, but the check only requires one byte per entry.
				// It still rejects counts that cannot fit and keeps the (int) cast valid, throwing
				// before any list is allocated.
				if(c0 > (ulong)(b.Length - n)) {
					throw new System.IndexOutOfRangeException();
				}
				this.Skills = new List<Skill.PlayerSkill>((int)c0);
				// Capacity equals c0 for this newly sized list, so exactly c0 skills are read,
				// each into a new PlayerSkill.
				for(int i = 0; i < this.Skills.Capacity; i++) {
					var t0 = new Skill.PlayerSkill();
					n = t0.Unmarshal(b, n);
					this.Skills.Add(t0);
				}
				return n;
			}
		}
		/// <summary>
		/// Empty request with no fields; it reads and writes nothing.
		/// </summary>
		public class InfoIn : IProtoObject {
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
