using System;
using System.IO;
using System.Net;

namespace FileSysPrinerix
{
	/// <summary>
	/// Path helpers on plain strings. Callers build paths with '\'; under Mono paths also arrive
	/// with '/' from dialogs, so both split. A folder comes back without a trailing separator, an
	/// extension with its dot, and a path without a separator has the folder "".
	/// </summary>
	public static class MyPath
	{
		private static readonly char[] m_achSep = { '\\', '/' };

		private static bool isSep( char chArg )
		{ return chArg == '\\' || chArg == '/'; }

		// "C:\", "\" and "/" keep their separator, as without it they name another place.
		private static bool isRoot( string strArg )
		{
			if ( strArg.Length == 1 ) return isSep( strArg[0] );
			return strArg.Length == 3 && strArg[1] == ':' && isSep( strArg[2] );
		}

		/// <summary>
		/// A folder path without blanks around it and without trailing separators (except a root).
		/// </summary>
		public static string formatPath( string strPathArg )
		{
			if ( strPathArg == null ) return null;
			string str = strPathArg.Trim();
			while ( 1 < str.Length && isSep( str[str.Length - 1] ) && !isRoot( str ) )
				str = str.Substring( 0, str.Length - 1 );
			return str;
		}

		/// <summary>
		/// Splits at the last separator: "a\b\c.dcm" gives "a\b" and "c.dcm"; "c.dcm" gives "" and "c.dcm".
		/// </summary>
		public static void splitPathToDirFile( string strPathArg, out string strDirArg, out string strFileArg )
		{
			if ( strPathArg == null ) throw new ArgumentNullException( "strPathArg" );
			int iSep = strPathArg.LastIndexOfAny( m_achSep );
			strDirArg = iSep < 0 ? "" : strPathArg.Substring( 0, iSep );
			strFileArg = strPathArg.Substring( iSep + 1 );
		}

		/// <summary>
		/// Splits at the last dot of the file name: "a\b.c\d.dcm" gives "a\b.c\d" and ".dcm";
		/// a name without a dot has the extension "".
		/// </summary>
		public static void splitPathToStemExt( string strPathArg, out string strStemArg, out string strExtArg )
		{
			if ( strPathArg == null ) throw new ArgumentNullException( "strPathArg" );
			int iSep = strPathArg.LastIndexOfAny( m_achSep );
			int iDot = strPathArg.LastIndexOf( '.' );
			if ( iDot <= iSep ) { strStemArg = strPathArg; strExtArg = ""; return; }
			strStemArg = strPathArg.Substring( 0, iDot );
			strExtArg = strPathArg.Substring( iDot );
		}

		public static string strPathDirFromFile( string strPathArg )
		{
			string strDir, strFile;
			splitPathToDirFile( strPathArg, out strDir, out strFile );
			return strDir;
		}

		public static string strNameFileFromPath( string strPathArg )
		{
			string strDir, strFile;
			splitPathToDirFile( strPathArg, out strDir, out strFile );
			return strFile;
		}

		// 拡張子 (".dcm"), "" without one
		public static string strExtFromFile( string strPathArg )
		{
			string strStem, strExt;
			splitPathToStemExt( strPathArg, out strStem, out strExt );
			return strExt;
		}

		/// <summary>
		/// The nearest existing folder at or above strPathArg (a start folder for folder dialogs).
		/// When none exists: "" with isEmptyIfNoneArg, otherwise the user's documents folder.
		/// </summary>
		public static string strPathDirExistUp( string strPathArg, bool isEmptyIfNoneArg )
		{
			string str = formatPath( strPathArg );
			while ( str != null && 0 < str.Length )
			{
				if ( existDirOrUncComputer( str ) ) return str;
				int iSep = str.LastIndexOfAny( m_achSep );
				if ( iSep < 0 ) break;
				// keep the root separator: "C:\a" goes up to "C:\", "/a" to "/"
				string strUp = formatPath( str.Substring( 0, iSep + 1 ) );
				if ( strUp == str ) break;
				str = strUp;
			}
			return isEmptyIfNoneArg ? "" : Environment.GetFolderPath( Environment.SpecialFolder.Personal );
		}

		/// <summary>
		/// True for an existing folder, and for a UNC computer name alone ("\\server"), which is no
		/// folder but can be opened; such a name counts when it resolves.
		/// </summary>
		public static bool existDirOrUncComputer( string strPathArg )
		{
			if ( strPathArg == null || strPathArg.Length == 0 ) return false;
			if ( Directory.Exists( strPathArg ) ) return true;
			string str = formatPath( strPathArg );
			if ( str.Length < 3 || !isSep( str[0] ) || !isSep( str[1] ) ) return false;
			string strComputer = str.Substring( 2 );
			if ( strComputer.Length == 0 || 0 <= strComputer.IndexOfAny( m_achSep ) ) return false;
			try { return 0 < Dns.GetHostAddresses( strComputer ).Length; }
			catch { return false; }
		}
	} // class MyPath
} // namespace FileSysPrinerix
