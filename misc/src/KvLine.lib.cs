/*
 * Reads a text file of key=value lines into this list, one entry per line, together with that
 * line's number. If strFirst is set, the file's first line must begin with it after trimming, or
 * the load fails before the list is touched. loadFile returns true on failure and leaves a message
 * in strError.
 */
using System;
using System.Collections.Generic;

namespace misc {
	public class KvLineList : List<KvLine> {

		string m_strError;
		string m_strFirst;

		public KvLineList()
		{
		}

		public KvLineList( string strFile )
		{
			loadFile( strFile );
		}

		public
		string
		strError {
			get {
				return this.m_strError;
			}
		}

		public
		string
		strFirst {
			get {
				return this.m_strFirst;
			}
			set {
				this.m_strFirst = value;
			}
		}

		public
		//.........................................................................
		bool
		loadFile( string strFile )
		{
			System.IO.StreamReader	sr;
			


			try {
				//ファイル読み込みストリームを準備
				sr		= new System.IO.StreamReader( strFile );
			}catch ( Exception ex ) {
				//エラー処理
																							    m_strError	= KvLineList_str.loadFile_FileOpenError + "\n" +
																							                   string.Format( KvLineList_str._FILE		, strFile		) + "\n" + 
																							                   string.Format( KvLineList_str._EX_MSG	, ex.Message	) + "\n" + 
																							                   ex.StackTrace;
				return true;


			}



			{//ファイルを一行ずつ読み込む		

				int		iCount;

				
				string	strL;


				string	strKey;
				string	strParam;
				
				iCount		= 0;
				


				

				// The header line is counted too, so the stored numbers stay the file's own line
				// numbers, starting at 1.
				if ( this.m_strFirst != null ) {
					//1行読み出し
					try {
						strL	= sr.ReadLine();
					
					}catch ( Exception ex ) {
						//エラー処理
						m_strError	= KvLineList_str.loadFile_FileReadError + "\n" +
						               string.Format( KvLineList_str._FILE	, strFile	) + "\n" + 
						               string.Format( KvLineList_str._EX_MSG, ex.Message	) + "\n" +
						               ex.StackTrace;
						return true;
					}
					iCount++;

					if ( strL == null ) {
						this.m_strError	= KvLineList_str.loadFile_FileEmpty + "\n" + string.Format( KvLineList_str._FILE, strFile );
						sr.Dispose();
						return true;
					}
					strL	= strL.Trim();
					if ( strL.Length < ( this.m_strFirst.Length ) || strL.Substring( 0, this.m_strFirst.Length ) != this.m_strFirst ) {
						m_strError = KvLineList_str.loadFile_FileLine1NotMatch + "\n" + string.Format( KvLineList_str._FILE, strFile );
						sr.Dispose();
						return true;
					}
				}

				// The list is cleared only after the header check, so a file that fails that check
				// leaves the earlier contents in place.
				this.Clear();

				
				while ( !sr.EndOfStream ) {

					try {
						strL	= sr.ReadLine();
					
					}catch ( Exception ex ) {
						//エラー処理
						m_strError	= KvLineList_str.loadFile_FileReadError + "\n" +
						               string.Format( KvLineList_str._FILE, strFile ) + "\n" + 
						               string.Format( KvLineList_str._EX_MSG, ex.Message ) + "\n" +
						               ex.StackTrace;
						return true;
					}
					iCount++;

					//ラインがない＝EOF
					if ( strL == null ) {
						break;
					}

					int n	= strL.IndexOf( '=' );

					// The '#' test looks at the raw first character, so an indented "  # a=b" is
					// still read as a pair with key "# a". An empty line never reaches the index
					// because IndexOf gives -1 and the && stops there.
					if ( n != -1 && '#' != strL[0] ) {
						
						strKey		= strL.Substring( 0, n ).Trim();
						// A line ending in '=' gets an empty value: for "a=", n is 1 and the
						// length 2 is not above n + 1.
						if ( strL.Length <= ( n + 1 ) ) {
							strParam	= "";
						} else {
							strParam	= strL.Substring( ( n + 1 ), strL.Length - n - 1 ).Trim();
						}

						// Repeated keys are all kept, in file order, since this is a list.
						this.Add( new KvLine( iCount, strKey, strParam ) );

					}

				}//ファイルを一行ずつ読み込む		


			}


			sr.Dispose();


			return false;

		}

	}




}
