using System;
using System.IO;
using System.Text;

namespace FileSysPrinerix
{
	/// <summary>
	/// A Windows shortcut (.lnk), read and written in the Shell Link format itself: the 76-byte
	/// header, the link target ID list (skipped), the link info with the local base path (or the
	/// network share and path suffix), and the description string. A link written here holds the
	/// target only in its link info; the text is stored both as ANSI and as Unicode.
	/// </summary>
	public class ShellLink
	{
		public enum ShellLinkDisplayMode
		{
			efcNormalWindow = 1,		// SW_SHOWNORMAL
			efcMaximizedWindow = 3,		// SW_SHOWMAXIMIZED
			efcMinimizedWindow = 7,		// SW_SHOWMINNOACTIVE
		}

		// LinkFlags
		private const uint HAS_ID_LIST = 0x01, HAS_LINK_INFO = 0x02, HAS_NAME = 0x04, IS_UNICODE = 0x80;
		private static readonly byte[] m_abyClsid =
			{ 0x01, 0x14, 0x02, 0x00, 0x00, 0x00, 0x00, 0x00, 0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46 };

		private string m_strTargetPath = "";
		private string m_strDescription = "";
		private ShellLinkDisplayMode m_displayMode = ShellLinkDisplayMode.efcNormalWindow;

		public ShellLink() { }

		/// <summary>Reads the shortcut file strLnkPathArg.</summary>
		public ShellLink( string strLnkPathArg )
		{
			if ( strLnkPathArg == null ) throw new ArgumentNullException( "strLnkPathArg" );
			load( File.ReadAllBytes( strLnkPathArg ) );
		}

		public string TargetPath
		{
			get { return m_strTargetPath; }
			set { m_strTargetPath = value == null ? "" : value; }
		}
		public string Description
		{
			get { return m_strDescription; }
			set { m_strDescription = value == null ? "" : value; }
		}
		public ShellLinkDisplayMode DisplayMode
		{
			get { return m_displayMode; }
			set { m_displayMode = value; }
		}

		//------------------------------------------------------------
		// 読込
		private void load( byte[] abyArg )
		{
			if ( abyArg.Length < 0x4C || BitConverter.ToUInt32( abyArg, 0 ) != 0x4C )
				throw new InvalidDataException( "not a shell link file" );
			for ( int ii = 0; ii < 16; ii ++ )
				if ( abyArg[4 + ii] != m_abyClsid[ii] ) throw new InvalidDataException( "not a shell link file" );
			uint uFlags = BitConverter.ToUInt32( abyArg, 0x14 );
			m_displayMode = ( ShellLinkDisplayMode )BitConverter.ToUInt32( abyArg, 0x3C );
			int iPos = 0x4C;
			// LinkTargetIDList: skipped, the link info names the target
			if ( ( uFlags & HAS_ID_LIST ) != 0 )
				iPos += 2 + BitConverter.ToUInt16( abyArg, iPos );
			if ( ( uFlags & HAS_LINK_INFO ) != 0 )
			{
				m_strTargetPath = readLinkInfo( abyArg, iPos );
				iPos += ( int )BitConverter.ToUInt32( abyArg, iPos );
			}
			// StringData: NAME_STRING comes first
			if ( ( uFlags & HAS_NAME ) != 0 )
			{
				int iCount = BitConverter.ToUInt16( abyArg, iPos );
				m_strDescription = ( uFlags & IS_UNICODE ) != 0
					? Encoding.Unicode.GetString( abyArg, iPos + 2, iCount * 2 )
					: Encoding.Default.GetString( abyArg, iPos + 2, iCount );
			}
		}

		private static string readLinkInfo( byte[] abyArg, int iInfoArg )
		{
			uint uHeaderSize = BitConverter.ToUInt32( abyArg, iInfoArg + 4 );
			uint uInfoFlags = BitConverter.ToUInt32( abyArg, iInfoArg + 8 );
			int iLocal = ( int )BitConverter.ToUInt32( abyArg, iInfoArg + 0x10 );
			int iNet = ( int )BitConverter.ToUInt32( abyArg, iInfoArg + 0x14 );
			int iSuffix = ( int )BitConverter.ToUInt32( abyArg, iInfoArg + 0x18 );
			// the Unicode offsets follow in a header of 0x24 or more; 0 means "not present"
			int iLocalUni = 0x24 <= uHeaderSize ? ( int )BitConverter.ToUInt32( abyArg, iInfoArg + 0x1C ) : 0;
			int iSuffixUni = 0x24 <= uHeaderSize ? ( int )BitConverter.ToUInt32( abyArg, iInfoArg + 0x20 ) : 0;
			string strSuffix = iSuffixUni != 0
				? strUniAt( abyArg, iInfoArg + iSuffixUni )
				: strAnsiAt( abyArg, iInfoArg + iSuffix );
			if ( ( uInfoFlags & 0x01 ) != 0 )
			{	// VolumeIDAndLocalBasePath
				string strBase = iLocalUni != 0
					? strUniAt( abyArg, iInfoArg + iLocalUni )
					: strAnsiAt( abyArg, iInfoArg + iLocal );
				return strBase + strSuffix;
			}
			if ( ( uInfoFlags & 0x02 ) != 0 )
			{	// CommonNetworkRelativeLinkAndPathSuffix: share name + "\" + suffix
				int iLink = iInfoArg + iNet;
				int iNetName = ( int )BitConverter.ToUInt32( abyArg, iLink + 8 );
				string strNet = 0x14 < iNetName
					? strUniAt( abyArg, iLink + ( int )BitConverter.ToUInt32( abyArg, iLink + 0x14 ) )
					: strAnsiAt( abyArg, iLink + iNetName );
				return strSuffix.Length == 0 ? strNet : strNet + "\\" + strSuffix;
			}
			return "";
		}

		private static string strAnsiAt( byte[] abyArg, int iPosArg )
		{
			int iEnd = iPosArg;
			while ( abyArg[iEnd] != 0 ) iEnd ++;
			return Encoding.Default.GetString( abyArg, iPosArg, iEnd - iPosArg );
		}

		private static string strUniAt( byte[] abyArg, int iPosArg )
		{
			int iEnd = iPosArg;
			while ( abyArg[iEnd] != 0 || abyArg[iEnd + 1] != 0 ) iEnd += 2;
			return Encoding.Unicode.GetString( abyArg, iPosArg, iEnd - iPosArg );
		}

		//------------------------------------------------------------
		// 保存
		public void Save( string strLnkPathArg )
		{
			if ( strLnkPathArg == null ) throw new ArgumentNullException( "strLnkPathArg" );
			MemoryStream ms = new MemoryStream();
			BinaryWriter bw = new BinaryWriter( ms );
			// ShellLinkHeader
			bw.Write( ( uint )0x4C );
			bw.Write( m_abyClsid );
			bw.Write( HAS_LINK_INFO | HAS_NAME | IS_UNICODE );
			bw.Write( ( uint )( Directory.Exists( m_strTargetPath ) ? 0x10 : 0x20 ) );	// FILE_ATTRIBUTE_DIRECTORY / ARCHIVE
			bw.Write( new byte[24] );			// creation, access, write times
			bw.Write( ( uint )0 );				// file size
			bw.Write( ( int )0 );				// icon index
			bw.Write( ( uint )m_displayMode );
			bw.Write( new byte[12] );			// hot key, reserved
			// LinkInfo: header 0x24, VolumeID, LocalBasePath (ANSI), suffix "", then both in Unicode
			byte[] abyAnsi = Encoding.Default.GetBytes( m_strTargetPath + "\0" );
			byte[] abyUni = Encoding.Unicode.GetBytes( m_strTargetPath + "\0" );
			byte[] abyVolume = { 0x11, 0, 0, 0, 3, 0, 0, 0, 0, 0, 0, 0, 0x10, 0, 0, 0, 0 };	// DRIVE_FIXED, no label
			int iVolume = 0x24;
			int iLocal = iVolume + abyVolume.Length;
			int iSuffix = iLocal + abyAnsi.Length;
			int iLocalUni = iSuffix + 1;
			int iSuffixUni = iLocalUni + abyUni.Length;
			int iSize = iSuffixUni + 2;
			bw.Write( ( uint )iSize );
			bw.Write( ( uint )0x24 );
			bw.Write( ( uint )0x01 );			// VolumeIDAndLocalBasePath
			bw.Write( ( uint )iVolume );
			bw.Write( ( uint )iLocal );
			bw.Write( ( uint )0 );				// no network link
			bw.Write( ( uint )iSuffix );
			bw.Write( ( uint )iLocalUni );
			bw.Write( ( uint )iSuffixUni );
			bw.Write( abyVolume );
			bw.Write( abyAnsi );
			bw.Write( ( byte )0 );
			bw.Write( abyUni );
			bw.Write( ( ushort )0 );
			// StringData NAME_STRING
			bw.Write( ( ushort )m_strDescription.Length );
			bw.Write( Encoding.Unicode.GetBytes( m_strDescription ) );
			// ExtraData terminal block
			bw.Write( ( uint )0 );
			bw.Flush();
			File.WriteAllBytes( strLnkPathArg, ms.ToArray() );
		}
	} // class ShellLink
} // namespace FileSysPrinerix
