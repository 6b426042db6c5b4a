using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using FileSysPrinerix;

namespace dcm_lib {

	/// <summary>
	/// フォルダ単位のインデックス。
	/// The index of one folder, kept in its subfolder _DCM_INF (also the image cache folder of its
	/// slices): one line per frame of each DICOM file (dcmSlice2.ToString, read back by the dcmSlice2
	/// line constructor) and one line per other file (dcmSlice2.calcNonDcmString), in file name order.
	/// Lines of files unchanged since the last index (same name and time stamp) are kept unless
	/// isIgnorePrevIdx; the others are read anew. The members are those idx_maker uses.
	/// </summary>
	public class DirDcm {
		#region ■定数
		/// <summary>インデックス・キャッシュ用サブフォルダ</summary>
		public const string STR_INF_DIR = "_DCM_INF";
		/// <summary>インデックスファイル</summary>
		public const string STR_IDX_FILE = "index.txt";
		#endregion

		#region ■メンバ
		private string m_strDirPath;

		private bool m_isIgnorePrevIdx;
		private bool m_isCacheImgOnFile;
		private bool m_isCacheImgOnMem;
		private bool m_isCacheSrcOnMem;

		//インデックスの行
		private List<string> m_lstStrIdx;
		private bool m_isIdxToSave;
		//今回読んだスライス
		private List<dcmSlice2> m_lstSlice;
		#endregion

		#region ■コンストラクタ
		/// <summary>
		/// Caches default to on, as for a viewer; idx_maker turns them off.
		/// </summary>
		public DirDcm( ) {
			m_strDirPath = null;
			m_isIgnorePrevIdx = false;
			m_isCacheImgOnFile = true;
			m_isCacheImgOnMem = true;
			m_isCacheSrcOnMem = true;
			m_lstStrIdx = new List<string>( );
			m_isIdxToSave = false;
			m_lstSlice = new List<dcmSlice2>( );
		}
		#endregion

		#region ■プロパティ
		public string strDirPath {
			get { return m_strDirPath; }
			set { m_strDirPath = MyPath.formatPath( value ); }
		}
		/// <summary>前回のインデックスを使わず作り直す</summary>
		public bool isIgnorePrevIdx { get { return m_isIgnorePrevIdx; } set { m_isIgnorePrevIdx = value; } }
		/// <summary>読んだ画像をキャッシュフォルダに残す</summary>
		public bool isCacheImgOnFile { get { return m_isCacheImgOnFile; } set { m_isCacheImgOnFile = value; } }
		/// <summary>読んだ画像をメモリに残す</summary>
		public bool isCacheImgOnMem { get { return m_isCacheImgOnMem; } set { m_isCacheImgOnMem = value; } }
		/// <summary>読んだファイルの中身をメモリに残す</summary>
		public bool isCacheSrcOnMem { get { return m_isCacheSrcOnMem; } set { m_isCacheSrcOnMem = value; } }

		public string strCacheDir { get { return Path.Combine( m_strDirPath, STR_INF_DIR ); } }
		public string strIdxPath { get { return Path.Combine( strCacheDir, STR_IDX_FILE ); } }
		#endregion

		#region ■読込・保存
		/// <summary>
		/// Makes the index lines of the folder's files without loading images, and writes the
		/// index when it differs from the one found. Throws when the folder cannot be read or the
		/// index cannot be read or written.
		/// </summary>
		public bool loadDirLite( ) {
			if ( m_strDirPath == null ) { throw new ArgumentNullException( "strDirPath" ); }

			string[] astrPath = Directory.GetFiles( m_strDirPath );
			Array.Sort( astrPath );

			//前回のインデックス
			List<string> lstStrPrev = m_isIgnorePrevIdx ? null : readIdx( );
			Dictionary<string,List<string>> dicLstStrByFile = new Dictionary<string,List<string>>( );
			Dictionary<string,DateTime> dicDtByFile = new Dictionary<string,DateTime>( );
			if ( lstStrPrev != null ) {
				foreach ( string strLine in lstStrPrev ) {
					dcmSlice2 sliceTmp = new dcmSlice2( strLine, m_strDirPath, null );
					string strFile = sliceTmp.strFile;
					if ( !dicLstStrByFile.ContainsKey( strFile ) ) {
						dicLstStrByFile.Add( strFile, new List<string>( ) );
						dicDtByFile.Add( strFile, sliceTmp.dtSrc );
					}
					dicLstStrByFile[strFile].Add( strLine );
				}
			}

			m_lstStrIdx = new List<string>( );
			foreach ( string strPath in astrPath ) {
				string strFile = MyPath.strNameFileFromPath( strPath );
				DateTime dtFile = File.GetLastWriteTime( strPath );
				//変わっていないファイルは前回の行のまま（行の時刻は秒まで）
				if ( dicLstStrByFile.ContainsKey( strFile ) && dicDtByFile[strFile].ToString( ) == dtFile.ToString( ) ) {
					m_lstStrIdx.AddRange( dicLstStrByFile[strFile] );
					continue;
				}
				addFile( strPath, strFile, dtFile );
			}

			m_isIdxToSave = lstStrPrev == null || !lstStrPrev.SequenceEqual( m_lstStrIdx );
			return saveIdx( );
		}

		/// <summary>
		/// One DICOM file gives a slice per frame; a file that is not DICOM, or has no frame, one
		/// non-DICOM line.
		/// </summary>
		private void addFile( string strPathArg, string strFileArg, DateTime dtFileArg ) {
			dcmFile df = new dcmFile( );
			if ( df.loadFile( strPathArg ) || df.iFrameCount < 1 ) {
				m_lstStrIdx.Add( dcmSlice2.calcNonDcmString( strFileArg, dtFileArg ) );
				return;
			}
			for ( int i = 0; i < df.iFrameCount; i++ ) {
				dcmSlice2 slice = new dcmSlice2( );
				slice.assignDfNo( df, i );
				slice.strCacheDir = strCacheDir;
				m_lstStrIdx.Add( slice.ToString( ) );
				slice.saveMemImg( m_isCacheImgOnFile, m_isCacheImgOnMem );
				m_lstSlice.Add( slice );
			}
			df.saveMemDcm( m_isCacheSrcOnMem );
		}

		/// <summary>前回のインデックスの行、無ければnull</summary>
		private List<string> readIdx( ) {
			if ( !File.Exists( strIdxPath ) ) { return null; }
			List<string> lstStrRet = new List<string>( );
			try {
				foreach ( string strLine in File.ReadAllLines( strIdxPath ) ) {
					if ( 0 < strLine.Length ) { lstStrRet.Add( strLine ); }
				}
			}
			catch ( Exception ex ) {
				throw new IOException( DirDcm_str.strCacheDir_CreateFailed + "\n" + string.Format( DirDcm_str._EX_MSG, ex.Message ), ex );
			}
			return lstStrRet;
		}

		/// <summary>インデックスを書く（変わった時だけ）</summary>
		private bool saveIdx( ) {
			if ( !m_isIdxToSave ) { return false; }
			try {
				if ( !Directory.Exists( strCacheDir ) ) { Directory.CreateDirectory( strCacheDir ); }
				File.WriteAllLines( strIdxPath, m_lstStrIdx.ToArray( ) );
			}
			catch ( Exception ex ) {
				throw new IOException( DirDcm_str.strCacheDir_CreateFailed + "\n" + string.Format( DirDcm_str._EX_MSG, ex.Message ), ex );
			}
			m_isIdxToSave = false;
			return false;
		}

		/// <summary>
		/// Writes an index not yet written and lets go of the slices' sources and images (image
		/// caches on file stay when isCacheImgOnFile).
		/// </summary>
		public bool close( ) {
			bool isErr = saveIdx( );
			foreach ( dcmSlice2 slice in m_lstSlice ) {
				slice.saveMemImg( m_isCacheImgOnFile, false );
				slice.saveMemSrc( false );
			}
			m_lstSlice.Clear( );
			m_lstStrIdx.Clear( );
			return isErr;
		}
		#endregion
	}
}
