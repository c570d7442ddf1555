/*
 * Two fixed-size messages, one carrying a level and experience total and one a coin total. Size
 * reports the byte count Marshal writes, Marshal writes the fields from offset n and returns the
 * advanced offset, and Unmarshal reads them back in the same order.
 */
namespace CsNetwork {
	public class Notify {
		public class RoleLevelExpChangeOut : IProtoObject {
			public short Level;
			public long Exp;
			public int Size() {
				var n = 0;
				// Level counts as 2 bytes and Exp as 8, so Size is always 10.
				n += 2;
				n += 8;
				return n;
			}
			public int Marshal(byte[] b, int n) {
				Gobuf.WriteUint16((ushort)this.Level, b, ref n);
				Gobuf.WriteUint64((ulong)this.Exp, b, ref n);
				return n;
			}
			public int Unmarshal(byte[] b, int n) {
				this.Level = (short)Gobuf.ReadUint16(b, ref n);
				this.Exp = (long)Gobuf.ReadUint64(b, ref n);
				return n;
			}
		}
		public class CoinsChangeOut : IProtoObject {
			public long Coins;
			public int Size() {
				var n = 0;
				n += 8;
				return n;
			}
			public int Marshal(byte[] b, int n) {
				Gobuf.WriteUint64((ulong)this.Coins, b, ref n);
				return n;
			}
			public int Unmarshal(byte[] b, int n) {
				this.Coins = (long)Gobuf.ReadUint64(b, ref n);
				return n;
			}
		}
	}
}
