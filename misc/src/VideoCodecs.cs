/*
 * Lists the installed video compression drivers through the Video for Windows API in MSVFW32.dll.
 * Fcc packs four characters into the 32-bit codes that API takes, and unpacks them back into text.
 * listCodecs asks ICInfo for each driver by a rising index, opens each driver it finds in the
 * requested mode, reads ICGetInfo into an ICINFO, copies the fields it keeps into an ExVCodecInf
 * and closes the handle. A driver is read only while its handle is open.
 */
using System;
using System.Runtime.InteropServices;

namespace misc {
	using System.Collections.Generic;

	/// <summary>ビデオ波形指定コード</summary>
	public class VideoCodecs {
		#region ::enum
		/// <summary>ICM_... (ｼﾞｰｱｲｴﾑ)</summary>
		public enum ICMODE : int {
			/// <summary>圧縮処理用にドライバを開く。</summary>
			ICMODE_COMPRESS = 1,

			/// <summary>展開処理用にドライバを開く。</summary>
			ICMODE_DECOMPRESS = 2,

			/// <summary>再生エンジンが使用するための展開処理関数を取得する。</summary>
			ICMODE_FASTDECOMPRESS = 3,

			/// <summary>ドライバからアプリケーションへの問い合わせに使用される情報を取得する。</summary>
			ICMODE_QUERY = 4,

			/// <summary>アプリケーションが使用する圧縮処理関数を取得する。</summary>
			ICMODE_FASTCOMPRESS = 5,

			/// <summary>ドロー機能付きビデオ圧縮ツールのアプリケーションで使用される。</summary>
			ICMODE_DRAW = 8
		}
		#endregion

		#region ::struct
		/// <summary>FourCC配列生成ヘルパ</summary>
		public class Fcc {
			/// <summary>
			/// Driver-type code passed as fccType to ICInfo when listCodecs enumerates video
			/// drivers.
			/// </summary>
			public static readonly uint ICTYPE_VIDEO = uiFccBy('v', 'i', 'd', 'c');
			public static readonly uint ICTYPE_AUDIO = uiFccBy('a', 'u', 'd', 'c');

			/// <summary>char[4] を32ビットにまとめる。</summary>
			public static uint uiFccBy(char c0, char c1, char c2, char c3) {
				// The first character goes in the lowest byte, so 'v','i','d','c' (0x76, 0x69,
				// 0x64, 0x63) packs to 0x63646976. This is the byte order in which the characters
				// sit in memory on a little-endian machine.
				return ((uint)c3 << 24) | ((uint)c2 << 16) | ((uint)c1 << 8) | (uint)c0;
			}

			/// <summary>32ビットから strFcc を得る。</summary>
			public static string strFccBy(uint uiArg) {
				// Reverses uiFccBy: each pass takes the low byte, so acFcc[0] receives c0. Only
				// the low 8 bits of each character survive the round trip.
				char[] acFcc = new char[4];
				for (int i = 3; 0 <= i; i--) {
					// 3 - i counts 0 to 3 as i counts down, so characters fill from the front.
					acFcc[3 - i] = (char)(uiArg & 255);
					uiArg >>= 8;
				}
				return new string(acFcc);
			}
		} // class

		/// <summary>ビデオコーデック情報構造体</summary>
		public struct ExVCodecInf {
			/// <summary>ICINFO.uiType</summary>
			public uint uiType;
			/// <summary>ICINFO.uiFcc</summary>
			public uint uiFcc;
			/// <summary>ICINFO.uiVer</summary>
			public uint uiVer;
			/// <summary>ICINFO.strName</summary>
			public string strName;
			/// <summary>ICINFO.strDesc</summary>
			public string strDesc;
			/// <summary>ICINFO.strDriver</summary>
			public string strDriver;
		}

		/// <summary>ビデオ圧縮ドライバ用情報構造体</summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct ICINFO {
			/// <summary>構造体のサイズ (バイト単位)</summary>
			public uint uiSize;
			/// <summary>ビデオ圧縮ドライバの種類 ( 'vidc' )</summary>
			public uint uiType;
			/// <summary>ビデオ圧縮ドライバの圧縮形式 (例 'mss1' )</summary>
			public uint uiFcc;
			/// <summary>ビデオ圧縮ドライバ機能</summary>
			public uint uiFlags;
			/// <summary>ビデオ圧縮ドライバのリリース番号</summary>
			public uint uiVer;
			/// <summary>ビデオ圧縮に適合しているバージョン番号</summary>
			public uint uiVerICM;
			/// <summary>ビデオ圧縮ドライバの短い名称</summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
			public string strName;
			/// <summary>ビデオ圧縮ドライバの長い名称</summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
			public string strDesc;
			/// <summary>ビデオ圧縮ドライバへの絶対パス</summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
			public string strDriver;
		}
		#endregion

		#region ::DLL
		/// <summary>ビデオ圧縮ドライバからアプリケーションへの問い合わせに使用される情報を得る。</summary>
		public static class ICBase {
			/// <summary>ビデオ圧縮ドライバが組み込まれているかを判断する。</summary>
			/// <param name="fccType">ビデオ圧縮ドライバの種類 ( 'vidc' )</param>
			/// <param name="fccHandler">ドライバの圧縮形式 (圧縮方法 'cvid')</param>
			/// <param name="icinfo">ICINFO構造体</param>
			/// <returns>ドライバが存在し、読み込まれていればtrue</returns>
			[DllImport("MSVFW32.dll", CharSet = CharSet.Ansi)]
			public static extern bool ICInfo(uint fccType, uint fccHandler, ref ICINFO icinfo);

			/// <summary>ビデオ圧縮ドライバを開く。</summary>
			/// <param name="fccType">ビデオ圧縮ドライバの種類 ( 'vidc' )</param>
			/// <param name="fccHandler">ドライバの圧縮形式</param>
			/// <param name="wMode">開くモード</param>
			/// <returns>ビデオ圧縮ドライバのインスタンスハンドル。</returns>
			[DllImport("MSVFW32.dll", CharSet = CharSet.Ansi)]
			public static extern IntPtr ICOpen(uint fccType, uint fccHandler, ICMODE wMode);

			/// <summary>ビデオ圧縮処理を終了する。</summary>
			/// <param name="hic">使用中のビデオ圧縮処理ハンドル</param>
			[DllImport("MSVFW32.dll", CharSet = CharSet.Ansi)]
			public static extern int ICClose(IntPtr hic);

			/// <summary>ビデオ圧縮ドライバについての情報を得る。</summary>
			/// <param name="hic">ビデオ圧縮ドライバのハンドル</param>
			/// <param name="icinfo">ICINFO構造体</param>
			/// <param name="cb">ICINFO構造体のサイズ</param>
			[DllImport("MSVFW32.dll", CharSet = CharSet.Ansi)]
			public static extern int ICGetInfo(IntPtr hic, ref ICINFO icinfo, int cb);
		} // class ICBase
		#endregion

		#region ::func
		/// <summary>ビデオ圧縮ドライバを列挙する。</summary>
		/// <param name="icModeArg">開くモード</param>
		/// <returns>コーデック情報一覧</returns>
		public List<ExVCodecInf> listCodecs(ICMODE icModeArg) {
			int n = 0;
			ExVCodecInf exvcodecinfo = new ExVCodecInf();

			List<ExVCodecInf> lExInf = new List<ExVCodecInf>();
			// No upper bound; the loop ends only when ICInfo returns false. The counter i is
			// passed as the handler argument, so each pass asks for the next driver by position.
			for (uint i = 0;; i++) {
				ICINFO icinfo = new ICINFO();
				if (!ICBase.ICInfo(Fcc.ICTYPE_VIDEO, i, ref icinfo))
					break;

				// Opens the driver with the type and FourCC that ICInfo reported, in the caller's
				// mode. A driver that cannot be opened in that mode returns IntPtr.Zero and is
				// left out of the list, but enumeration goes on.
				IntPtr hic = ICBase.ICOpen(icinfo.uiType, icinfo.uiFcc, icModeArg);
				if (hic!=IntPtr.Zero) {
					ICINFO iciinfo2 = new ICINFO();
					// The size argument is the marshalled size of ICINFO, which holds Unicode
					// fixed-length strings of 16, 128 and 128 characters.
					ICBase.ICGetInfo(hic, ref iciinfo2, Marshal.SizeOf(icinfo));

					// exvcodecinfo is reused on every pass. Because it is a struct, Add stores a
					// copy, so the entries already added don't change when the next driver
					// overwrites these fields.
					exvcodecinfo.uiType = iciinfo2.uiType;
					exvcodecinfo.uiFcc = iciinfo2.uiFcc;
					exvcodecinfo.uiVer = iciinfo2.uiVer;
					exvcodecinfo.strName = iciinfo2.strName;
					exvcodecinfo.strDesc = iciinfo2.strDesc;
					exvcodecinfo.strDriver = iciinfo2.strDriver;
					lExInf.Add(exvcodecinfo);

					// Closed only after its fields have been copied out.
					ICBase.ICClose(hic);
				}

				n++;
			}

			return lExInf;
		}
		#endregion
	}
}
