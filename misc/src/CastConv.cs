using System.Runtime.InteropServices;

namespace misc {
	/// <summary>配列キャスト用便利関数</summary>
	public class CastConv {

		/// <summary>signed[] の MSB を反転させて、unsigned[] にする。</summary>
		/// <param name="input">int8_t</param>
		public static void invMsb(sbyte[] input) {
			// The change happens in place, so the caller's array is modified and nothing is
			// returned. A null array throws on Length; an empty array does nothing.
			int Len = input.Length;
			for (int i = 0; i < Len; i++)
				input[i] ^= unchecked((sbyte)0x80);
		}

		/// <summary>unsigned[] の MSB を反転させて、signed[] にする。</summary>
		/// <param name="input">uint8_t</param>
		public static void invMsb(byte[] input) {
			int Len = input.Length;
			for (int i = 0; i < Len; i++)
				input[i] ^= unchecked((byte)0x80);
		}

		/// <summary>signed[] の MSB を反転させて、unsigned[] にする。</summary>
		/// <param name="input">int16_t</param>
		public static void invMsb(short[] input) {
			int Len = input.Length;
			for (int i = 0; i < Len; i++)
				input[i] ^= unchecked((short)0x8000);
		}

		/// <summary>unsigned[] の MSB を反転させて、signed[] にする。</summary>
		/// <param name="input">uint16_t</param>
		public static void invMsb(ushort[] input) {
			int Len = input.Length;
			for (int i = 0; i < Len; i++)
				input[i] ^= unchecked((ushort)0x8000);
		}

		/// <summary>signed[] の MSB を反転させて、unsigned[] にする。</summary>
		/// <param name="input">int32_t</param>
		public static void invMsb(int[] input) {
			int Len = input.Length;
			// For example, int.MinValue becomes 0 and -1 becomes 0x7FFFFFFF.
			for (int i = 0; i < Len; i++)
				input[i] ^= unchecked((int)0x80000000);
		}

		/// <summary>unsigned[] の MSB を反転させて、signed[] にする。</summary>
		/// <param name="input">uint32_t</param>
		public static void invMsb(uint[] input) {
			int Len = input.Length;
			for (int i = 0; i < Len; i++)
				input[i] ^= unchecked((uint)0x80000000);
		}

		/// <summary>signed[] -> unsigned[] にビットのまま読み替える。</summary>
		/// <param name="input">signed[]</param>
		/// <returns>unsigned[]</returns>
		public static byte[] convArray(sbyte[] input) {
			// Null gives null. Any other input, including an empty array, comes back as the same
			// object with no copy.
			if (input == null)
				return null;
			// Both fields share offset 0, so the reference written through one field is read back
			// through the other as a different element type of the same width.
			var union = new CastA8();
			union.ai8 = input;
			// The result aliases input, so writes through either array show in both. The runtime
			// type is still sbyte[].
			return union.aui8;
		}

		/// <summary>unsigned[] -> signed[] にビットのまま読み替える。</summary>
		/// <param name="input">unsigned[]</param>
		/// <returns>signed[]</returns>
		public static sbyte[] convArray(byte[] input) {
			if (input == null)
				return null;
			var union = new CastA8();
			union.aui8 = input;
			return union.ai8;
		}

		/// <summary>signed[] -> unsigned[] にビットのまま読み替える。</summary>
		/// <param name="input">signed[]</param>
		/// <returns>unsigned[]</returns>
		public static ushort[] convArray(short[] input) {
			if (input == null)
				return null;
			// The element width must match (2 bytes each), so the length and every bit pattern
			// stay as they are.
			var union = new CastA16();
			union.ai16 = input;
			return union.aui16;
		}

		/// <summary>unsigned[] -> signed[] にビットのまま読み替える。</summary>
		/// <param name="input">unsigned[]</param>
		/// <returns>signed[]</returns>
		public static short[] convArray(ushort[] input) {
			if (input == null)
				return null;
			var union = new CastA16();
			union.aui16 = input;
			return union.ai16;
		}

		/// <summary>signed[] -> unsigned[] にビットのまま読み替える。</summary>
		/// <param name="input">signed[]</param>
		/// <returns>unsigned[]</returns>
		public static uint[] convArray(int[] input) {
			if (input == null)
				return null;
			// For example, the int -1 reads back as 0xFFFFFFFF through the returned array.
			var union = new CastA32();
			union.ai32 = input;
			return union.aui32;
		}

		/// <summary>unsigned[] -> signed[] にビットのまま読み替える。</summary>
		/// <param name="input">unsigned[]</param>
		/// <returns>signed[]</returns>
		public static int[] convArray(uint[] input) {
			if (input == null)
				return null;
			var union = new CastA32();
			union.aui32 = input;
			return union.ai32;
		}

		/// <summary>bit キャスト (byte[] &lt;-&gt; sbyte[])</summary>
		[StructLayout(LayoutKind.Explicit)]
		public struct CastA8 {
			/// <summary>bit キャスト (byte[] &lt;-&gt; sbyte[])</summary>
			[FieldOffset(0)]
			public byte[] aui8;
			/// <summary>bit キャスト (byte[] &lt;-&gt; sbyte[])</summary>
			[FieldOffset(0)]
			public sbyte[] ai8;
		}
		/// <summary>bit キャスト (ushort[] &lt;-&gt; short[])</summary>
		[StructLayout(LayoutKind.Explicit)]
		public struct CastA16 {
			/// <summary>bit キャスト (ushort[] &lt;-&gt; short[])</summary>
			[FieldOffset(0)]
			public ushort[] aui16;
			/// <summary>bit キャスト (ushort[] &lt;-&gt; short[])</summary>
			[FieldOffset(0)]
			public short[] ai16;
		}
		/// <summary>bit キャスト (uint[] &lt;-&gt; int[])</summary>
		[StructLayout(LayoutKind.Explicit)]
		public struct CastA32 {
			/// <summary>bit キャスト (uint[] &lt;-&gt; int[])</summary>
			[FieldOffset(0)]
			public uint[] aui32;
			/// <summary>bit キャスト (uint[] &lt;-&gt; int[])</summary>
			[FieldOffset(0)]
			public int[] ai32;
		}
	}
}
