/*
 * Keeps string settings in a dictionary and moves them to and from a text file of key=value lines.
 * loadFile adds parsed pairs to what is already held, and saveFile writes every held pair back.
 * writeString and the read methods work on the dictionary in between. The file methods return true
 * on failure and false on success, and append a message with the exception text and stack trace to
 * the error string, which keeps growing until clearError empties it.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace misc {
	public class IniFile {
		
		string									m_strError;
		Dictionary<string,string>				m_dic;
		
		public IniFile() {
			m_strError	= "";
			m_dic		= new Dictionary<string, string>();
		}

		/// <summary>
		/// The result of loadFile is dropped here, so a caller learns of a failed load only through
		/// strError.
		/// </summary>
		public IniFile( string strPathArg ) {
			m_strError	= "";
			m_dic		= new Dictionary<string, string>();
			loadFile( strPathArg );
		}
	
		public
		//======================================
		string
		strError {
			get {
				return this.m_strError;
			}
		}
	
		public
		//======================================
		void
		clearError() {
			this.m_strError = "";
		}

		
		public
		//======================================
		bool
		saveFile( string strPathArg ) {
			
			System.IO.StreamWriter	sw;

			//ファイルを開く
			try {
				sw = new System.IO.StreamWriter( strPathArg );
			} catch ( Exception ex ) {
				this.m_strError +=
				    "Error at saveFile()" + "\n" +
				    "on opening file: " + strPathArg + "\n" +
				    "for write" + "\n" +
				    ex.Message + "\n" +
				    ex.StackTrace + "\n";
				return true;
			}
			
			try {
				
				// Lines come out in the dictionary's enumeration order, and a value holding '='
				// survives a round trip because loadFile splits only at the first '='.
				foreach ( string strK in this.m_dic.Keys ) {
				
					sw.WriteLine( strK + "=" + this.m_dic[ strK ] );
				
				}
			
			} catch ( Exception ex ) {
				this.m_strError +=
				     "Error at saveFile()" + "\n" +
				     "on writting a setting: " + strPathArg + "\n" +
				     ex.Message + "\n" +
				     ex.StackTrace + "\n";
				return true;
			}

			sw.Flush();
			sw.Close();
			sw.Dispose();

			return false;
		}

		public
		//======================================
		bool
		loadFile( string strPathArg ) {
			
			//引数チェック
			if ( strPathArg == null || strPathArg.Length < 1 ) {
				// A null or empty path fails without adding any error text.
				return true;
			}

			System.IO.StreamReader	sr;
			
			//ファイルを開く
			try {
				sr = new System.IO.StreamReader( strPathArg );
			} catch ( Exception ex ) {
				this.m_strError +=
				    "Error at loadFile()" + "\n" +
				    "on opening file: " + strPathArg + "\n" +
				    "for read" + "\n" +
				    ex.Message + "\n" +
				    ex.StackTrace + "\n";
				return true;
			}
			
			string strL;

			string strK;
			string strV;

			char[]	cSp = new char[1]{ '=' };
			const int	knOpt				= 2;
			string[]	strSplitted;

			int nSpl;
			{
				
				try {
				
					while ( ( strL = sr.ReadLine() ) != null ) {
				
						if ( strL.Length < 1 || strL.Trim().StartsWith("#") ) {
							continue;
						}
						
						// A limit of two cuts only at the first '=', so "a = b=c" gives key "a"
						// and value "b=c"; a line with no '=' yields one piece and is skipped.
						strSplitted	= strL.Split( cSp, knOpt );
						nSpl		= strSplitted.Length;
						
						if ( nSpl >= knOpt ) {
							// Both the key and the value are trimmed, so "k = v" stores key "k".
							strK = strSplitted[ 0 ].Trim();
							strV = strSplitted[ 1 ].Trim();
						} else {
							continue;
						}
						
						// Add never replaces, and the dictionary is not cleared between loads, so
						// a key already held makes Add throw; the catch below then ends the load
						// with true and keeps the pairs added before it.
						this.m_dic.Add( strK, strV );
					}
				
				} catch ( Exception ex ) {
					this.m_strError +=
					     "Error at loadFile()" + "\n" +
					     "on reading file: " + strPathArg + "\n" +
					     ex.Message + "\n" +
					     ex.StackTrace + "\n";
					return true;
				}
			}


			try {
				sr.Close();
				sr.Dispose();
			} catch ( Exception ex ) {
				this.m_strError +=
				    "Error at loadFile()" + "\n" +
				    "on closing file: " + strPathArg + "\n" +
				    "for read" + "\n" +
				    ex.Message + "\n" +
				    ex.StackTrace + "\n";
				return true;
			}

			return false;
		}
		
		public
		//======================================
		bool
		writeString( string strNameArg, string strValArg ) {
			// Returns true when an existing value was replaced and false when the key was new.
			if ( this.m_dic.ContainsKey( strNameArg ) ) {
				this.m_dic[ strNameArg ] = strValArg;
				return true;
			} else {
				this.m_dic.Add( strNameArg, strValArg );
				return false;
			}
		}
		
		public 
		//======================================
		string
		readString( string strNameArg, string strDefaultArg ) {
			
			if ( !this.m_dic.ContainsKey( strNameArg ) ) {
				return strDefaultArg;
			}

			return this.m_dic[ strNameArg ];

		}
		
		public
		//======================================
		int
		readInt( string strNameArg, int iDefaultArg ) {
			string	strCont;
			int		iReturn;
			
			// An absent key and a present but empty value both come back as "", so both yield the
			// default.
			strCont = readString( strNameArg, "" );
			
			if ( strCont.Length < 1 ) {
				return iDefaultArg;
			}
			
			try {
				// Text that is not a whole Int32, such as "12.5" or a number beyond its range,
				// also gives the default.
				iReturn = Convert.ToInt32( strCont );
			} catch {
				return iDefaultArg;
			}

			return iReturn;
		}
		
		public
		double
		readDouble( string strNameArg, double dDefaultArg ) {
			string	strCont;
			double	dReturn;
			
			strCont = readString( strNameArg, "" );
			
			if ( strCont.Length < 1 ) {
				return dDefaultArg;
			}
			
			try {
				dReturn = Convert.ToDouble( strCont );
			} catch {
				return dDefaultArg;
			}

			return dReturn;


		}
		
		public
		//======================================
		bool
		readBool( string strNameArg, bool isDefaultArg ) {
			string	strCont;
			bool	blnReturn;
			
			strCont = readString( strNameArg, "" );
			
			if ( strCont.Length < 1 ) {
				return isDefaultArg;
			}
			
			try {
				// Convert.ToBoolean takes only "true" or "false" in any letter case, so "1" or
				// "yes" give the default.
				blnReturn = Convert.ToBoolean( strCont );
			} catch {
				return isDefaultArg;
			}

			return blnReturn;


		}

	}



}
