// Stands in for the gobuf C# runtime (funny/gobuf) that the generated proto classes call.
using System.Text;

// Mission.cs imports Toe.Third.Gobuf; a namespace reaches other assemblies only through a type in it.
namespace Toe.Third.Gobuf { static class Marker { } }

namespace CsNetwork
{
	public static class Gobuf
	{
		public static int UvarintSize(ulong v) {
			var i = 1;
			for (; v >= 0x80; v >>= 7) i++;
			return i;
		}

		public static void WriteUvarint(ulong v, byte[] b, ref int n) {
			for (; v >= 0x80; v >>= 7) b[n++] = (byte)(v | 0x80);
			b[n++] = (byte)v;
		}

		public static ulong ReadUvarint(byte[] b, ref int n) {
			ulong x = 0;
			for (var s = 0; ; s += 7) {
				var c = b[n++];
				x |= (ulong)(c & 0x7f) << s;
				if (c < 0x80) return x;
			}
		}

		static ulong Zig(long v) { var ux = (ulong)v << 1; return v < 0 ? ~ux : ux; }

		public static int VarintSize(long v) { return UvarintSize(Zig(v)); }

		public static void WriteVarint(long v, byte[] b, ref int n) { WriteUvarint(Zig(v), b, ref n); }

		public static long ReadVarint(byte[] b, ref int n) {
			var ux = ReadUvarint(b, ref n);
			var x = (long)(ux >> 1);
			return (ux & 1) != 0 ? ~x : x;
		}

		public static void WriteUint16(ushort v, byte[] b, ref int n) { WriteUint64(v, b, ref n, 2); }
		public static void WriteUint32(uint v, byte[] b, ref int n) { WriteUint64(v, b, ref n, 4); }
		public static void WriteUint64(ulong v, byte[] b, ref int n) { WriteUint64(v, b, ref n, 8); }

		static void WriteUint64(ulong v, byte[] b, ref int n, int size) {
			for (var i = 0; i < size; i++, v >>= 8) b[n++] = (byte)v;
		}

		public static ushort ReadUint16(byte[] b, ref int n) { return (ushort)ReadFixed(b, ref n, 2); }
		public static uint ReadUint32(byte[] b, ref int n) { return (uint)ReadFixed(b, ref n, 4); }
		public static ulong ReadUint64(byte[] b, ref int n) { return ReadFixed(b, ref n, 8); }

		static ulong ReadFixed(byte[] b, ref int n, int size) {
			ulong v = 0;
			for (var i = size - 1; i >= 0; i--) v = v << 8 | b[n + i];
			n += size;
			return v;
		}

		public static int StringSize(string s) {
			var c = s == null ? 0 : Encoding.UTF8.GetByteCount(s);
			return UvarintSize((ulong)c) + c;
		}

		public static void WriteString(string s, byte[] b, ref int n) {
			var c = s == null ? 0 : Encoding.UTF8.GetByteCount(s);
			WriteUvarint((ulong)c, b, ref n);
			if (c > 0) n += Encoding.UTF8.GetBytes(s, 0, s.Length, b, n);
		}

		public static byte[] ReadBytes(byte[] b, ref int n) {
			var c = ReadUvarint(b, ref n);
			var r = new byte[c];
			System.Array.Copy(b, n, r, 0, (int)c);
			n += (int)c;
			return r;
		}

		public static string ReadString(byte[] b, ref int n) { return Encoding.UTF8.GetString(ReadBytes(b, ref n)); }
	}
}
