/*
 * Represents one image slice: a single frame of a DICOM file, a frame of a raw volume, a plain
 * image file, or a placeholder line for a non-image file. It can be rebuilt from a tab-separated
 * line in several layouts, and ToString writes the "v4" layout back. Slice location, sort key,
 * pixel size and 3D orientation are taken from that line or from the source object handed to one
 * of the assign methods. Image, filter and cache calls go to whichever of m_df, m_raw or m_img is
 * set, checked in that order. Static members hold a shared gamma lookup table and the
 * neighbourhood filters that read images from several slices. Many bool-returning members return
 * true on failure and false on success.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Binary;

using coor;

using img_prinerix;

namespace dcm_lib {

	public class dcmSlice2 {
		#region ■メンバ
		#region ◇エラーメッセージ
		/// <summary>
		/// Accumulated error text, one message per line; stays null until the first addError call,
		/// and clearErrMsg resets it to null.
		/// </summary>
		private string m_strError;
		public string strError { get { return m_strError; } }
		/// <summary>
		/// Appends rather than replaces, so several failed cache operations leave all of their
		/// messages in strError.
		/// </summary>
		private void addError( string strErrorArg ) { if ( m_strError == null ) { m_strError = "";} m_strError += strErrorArg + "\n"; }
		public void clearErrMsg( ) { m_strError = null; }

		#endregion


		#region ◇階調変換関係

		/// <summary>
		/// Shared 65536-entry lookup table from a 16-bit input value to an output value; starts as
		/// the identity and is replaced by setAbyGamma or setDGamma.
		/// </summary>
		static private int[] sm_aiGamma;
		/// <summary>
		/// Cache of reduced-depth copies of sm_aiGamma keyed by the level count passed to aiGamma;
		/// setDGamma sets it to null so the copies are rebuilt from the new table.
		/// </summary>
		static Dictionary<int, int[]> sm_dicAiByI;

		//階調変換後の中間階調画像（階調変換値が変わるたびに再計算）
		private Plane m_plFilt;
		/// <summary>
		/// Set from outside through isFilteredFinal; a filter image counts as cached in memory, and
		/// can be written to the file cache, only while this is true.
		/// </summary>
		private bool m_isFiltFinal;

		#endregion
		#region ◇スライスの順序

		//基準位置（dicomパラメタ「slice_location」からとられる）
		private double m_dSliceLoc;

		//読み込み順を示すため大小関係が整列時に正しくなるよう重み付けした数値
		//x:　系列UID由来 y: 撮像回数・スライス番号由来 z: 撮像回数・スライス番号由来　f:フレーム番号由来
		//ここでは数字の décimale のN桁目をバイトN-1で表す。( N = 4, 5, 6, 7, 8,  -1, 9 )
		//0: 未設定
		private long m_lOrder;

		#endregion
		#region ◇スライスの向きと位置

		#region ○枚単位ではなく撮像単位の情報

		/// <summary>
		/// ピクセルあたり長さのXY（mmあたり画素数）
		/// </summary>
		private int m_iImgWid;
		/// <summary>
		/// Together with m_iImgWid, the image size in pixels as last known: parsed from the
		/// constructor line, then overwritten by the iImgWidth/iImgHeight getters whenever a source
		/// object is available.
		/// </summary>
		private int m_iImgHei;
		#endregion


		#region ○一枚ごとの情報
		/// <summary>
		/// ピクセルあたり長さのXY（mmあたり画素数）
		/// </summary>
		private Sz2d		m_sz2dPix;

		/// <summary>
		/// 画像の長さをそのままピクセルあたりの長さと比率で計算した視野範囲
		/// </summary>
		private Sz2d		m_sz2dFov;
		#endregion
		#region ◯座標
		/// <summary>
		/// The top-left corner comes from the constructor line or from the source's adPtTopLeft;
		/// the other three corners and the centre stay null until calc3D fills them on first use.
		/// </summary>
		private Pt3d	m_pt3dTopLeft;
		private Pt3d	m_pt3dTopRight;
		private Pt3d	m_pt3dBottomLeft;
		private Pt3d	m_pt3dBottomRight;

		private Pt3d	m_pt3dCenter;

		/// <summary>
		/// X and Y are set together by calcVxy from a six-value direction array; Z is derived from
		/// them by the ve3dZ getter and then kept.
		/// </summary>
		private Ve3d	m_ve3dX;
		private Ve3d	m_ve3dY;
		private Ve3d	m_ve3dZ;
		#endregion

		#endregion

		#region ◇データソースの情報（各スライスにDCMを保持して自由度を持たせるため）
		/// <summary>
		/// Identifiers read from a v3/v4 line; the matching getters overwrite them from the loaded
		/// source, so a slice rebuilt from text keeps its identity before its file is read.
		/// </summary>
		private string m_strStUid;
		private string m_strSeUid;
		private string m_strInUid;
		private int m_iStId;
		private int m_iSeId;
		private int m_iAcId;
		private int m_iInId;
		#endregion

		#region ◇各スライスのファイル内情報
		/// <summary>
		/// Chosen from the type text in the constructor or by the assign methods; reloadSrc,
		/// loadImg and plImg use it to open a DICOM file that has not been attached yet.
		/// </summary>
		private SrcType m_type;

		/// <summary>
		/// The getters try m_df first, then m_raw, then m_img, so if more than one is set the DICOM
		/// file wins.
		/// </summary>
		private dcmFile m_df;
		private RawFile m_raw;
		private ImgFile m_img;

		#endregion

		#region ◇ファイルへの参照
		/// <summary>
		/// Directory without a trailing backslash plus file name; strPath joins them and is also
		/// the key into m_dicDfByStrPath.
		/// </summary>
		private string m_strDir;
		private string m_strFile;

		/// <summary>
		/// Frame index inside the source file. When m_isOldNo is true the index was stored in an
		/// older numbering and is translated through iNoNewByIOld before a DICOM frame is loaded.
		/// </summary>
		private int m_iNo;
		private bool m_isOldNo;

		#endregion
		#region ■定数等

		/// <summary>
		/// Handles returned by captureFilt; while any handle is held, saveMemImg and saveMemFilt
		/// return without releasing anything.
		/// </summary>
		List<DateTime> m_lstDtCaptureFilt;//Filtキャプチャー時間（TimeStamp）
		/// <summary>
		/// Source timestamp: parsed from the second field of the constructor line, or taken from
		/// the source file's dtFile by the assign methods.
		/// </summary>
		private DateTime m_dtSrc;

		/// <summary>
		/// Extra number placed in the filter cache file name so that different filter images of the
		/// same frame get separate files.
		/// </summary>
		private int m_iCol;
		private string m_strCacheDir;
		/// <summary>
		/// Set only after cacheFiltInFile has written the file, and cleared by invalidateFilt and
		/// delFileCacheFilt.
		/// </summary>
		private bool m_isFiltCachedInFile;

		/// <summary>
		/// Counter raised only by addTimes and read through iTimes.
		/// </summary>
		private int m_iTimes;
		/// <summary>
		/// Loaded is stamped by the plFilt setter and Ref by the plFilt getter; dtRef combines them
		/// with the image times.
		/// </summary>
		private DateTime m_dtFiltLoaded;
		private DateTime m_dtFiltRef;

		/// <summary>
		/// Dictionary shared between slices and keyed by full path, so every frame of a multi-frame
		/// DICOM file reuses one dcmFile object instead of opening the file once per frame.
		/// </summary>
		private Dictionary<string,dcmFile> m_dicDfByStrPath;

		public bool isToSaveMem;

		#endregion
		#endregion

		#region ■コンストラクタ等
		#region ◇空コンストラクタ
		/// <summary>
		/// Leaves the source and geometry fields null; duplicateData builds on this and then copies
		/// fields across.
		/// </summary>
		public dcmSlice2( ) {
			m_plFilt = null;
			m_isFiltFinal = false;

			m_dSliceLoc = 0;
			m_lOrder = 0;

			m_df = null;
			m_raw = null;

			m_iNo = 0;
			m_isOldNo = false;

			m_strCacheDir = null;
			m_iCol = 0;
			m_isFiltCachedInFile = false;

			m_iTimes = 0;
			m_dtFiltLoaded = DateTime.MinValue;
			m_dtFiltRef = DateTime.MinValue;

			m_dicDfByStrPath = null;
		}
		#endregion

		#region ◇文字列からのコンストラクタ
		/// <summary>
		/// Parses one tab-separated line: field 0 is the file name, field 1 the source date, and
		/// field 2 either a version tag ("v2", "v3", "v4") or, in the oldest layout, the type text.
		/// Fields that are missing keep the defaults below, and parse failures leave the matching
		/// numeric field at 0.
		/// </summary>
		public dcmSlice2( string strArg, string strDirArg, Dictionary<string,dcmFile> dicDfByStrPathArg ) {
			if ( strArg == null ) { throw new ArgumentNullException("strArg"); }
			if ( strDirArg == null ) { throw new ArgumentNullException("strDirArg"); }

			// May be null; in that case each DICOM slice creates its own dcmFile and nothing is
			// shared.
			m_dicDfByStrPath = dicDfByStrPathArg;

			char[] achSepTab = { '\t' };
			char[] achSepComma = { ',' };

			string[] astrParams = strArg.Split( achSepTab );
			if ( astrParams == null ) {
				return;
			}

			//getter用の初期化
			m_plFilt = null;
			m_isFiltFinal = false;

			m_strDir = strDirArg;
			// Strips trailing backslashes so that strPath adds exactly one separator.
			while ( m_strDir.EndsWith( "\\" ) ) {
				m_strDir = strDirArg.Substring( 0, m_strDir.Length-1);
			}
			//ファイルへの参照
			m_strFile = 0 < astrParams.Length ? astrParams[0] : "";

			//リソースの初期化
			m_df = null;
			m_raw = null;

			//アセンブルのデフォルト引数値
			#region コード
			string strDtSrc = 1 < astrParams.Length ? astrParams[1] : "1900/01/01 00:00:00";	
			string strType = "NC";				
			string strNo = "0";

			string strSliceLoc = "0.0";			
			string strOrder = "0";

			string strImgWidth = "512";			
			string strImgHeight = "512";
			string strPixWidth = "0.5";				
			string strPixHeight = "0.5";
			string strTopLeft = "";				
			string strVIr = "";

			string strStId = "0";
			string strSeId = "0";
			string strAcId = "0";
			string strInId = "0";


			#endregion

			// v2 layout: type, frame number, location, order, width, height, pixel width, pixel
			// height, top-left, direction vectors.
			if ( 2 < astrParams.Length && astrParams[2] == "v2" ) {
				strType = 3 < astrParams.Length ? astrParams[3] : "NC";
				strNo = 4 < astrParams.Length ? astrParams[4] : "0";		m_isOldNo = true;
				strSliceLoc = 5 < astrParams.Length ? astrParams[5] : "0.0";
				strOrder = 6 < astrParams.Length ? astrParams[6] : "0";
				strImgWidth = 7 < astrParams.Length ? astrParams[7] : "512";
				strImgHeight = 8 < astrParams.Length ? astrParams[8] : "512";
				strPixWidth = 9 < astrParams.Length ? astrParams[9] : "0.5";
				strPixHeight = 10 < astrParams.Length ? astrParams[10] : "0.5";
				strTopLeft = 11 < astrParams.Length ? astrParams[11] : "";
				strVIr = 12 < astrParams.Length ? astrParams[12] : "";
			}
			else if ( 3 < astrParams.Length && astrParams[2] == "v3" ) {
				strType = 3 < astrParams.Length ? astrParams[3] : "NC";
				strNo = 4 < astrParams.Length ? astrParams[4] : "0";	m_isOldNo = true;
				strSliceLoc = 5 < astrParams.Length ? astrParams[5] : "0.0";
				strOrder = 6 < astrParams.Length ? astrParams[6] : "0";
				m_strStUid = 7 < astrParams.Length ? astrParams[7] : null;
				m_strSeUid = 8 < astrParams.Length ? astrParams[8] : null;
				m_strInUid = 9 < astrParams.Length ? astrParams[9] : null;
				strStId = 10 < astrParams.Length ? astrParams[10] : null;
				strSeId = 11 < astrParams.Length ? astrParams[11] : null;
				strAcId = 12 < astrParams.Length ? astrParams[12] : null;
				strInId = 13 < astrParams.Length ? astrParams[13] : null;
				strImgWidth = 14 < astrParams.Length ? astrParams[14] : "512";
				strImgHeight = 15 < astrParams.Length ? astrParams[15] : "512";
				strPixWidth = 16 < astrParams.Length ? astrParams[16] : "0.5";
				strPixHeight = 17 < astrParams.Length ? astrParams[17] : "0.5";
				strTopLeft = 18 < astrParams.Length ? astrParams[18] : "";
				strVIr = 19 < astrParams.Length ? astrParams[19] : "";
			}
			else if ( 3 < astrParams.Length && astrParams[2] == "v4" ) {
				strType = 3 < astrParams.Length ? astrParams[3] : "NC";
				strNo = 4 < astrParams.Length ? astrParams[4] : "0";		m_isOldNo = false;
				strSliceLoc = 5 < astrParams.Length ? astrParams[5] : "0.0";
				strOrder = 6 < astrParams.Length ? astrParams[6] : "0";
				m_strStUid = 7 < astrParams.Length ? astrParams[7] : null;
				m_strSeUid = 8 < astrParams.Length ? astrParams[8] : null;
				m_strInUid = 9 < astrParams.Length ? astrParams[9] : null;
				strStId = 10 < astrParams.Length ? astrParams[10] : null;
				strSeId = 11 < astrParams.Length ? astrParams[11] : null;
				strAcId = 12 < astrParams.Length ? astrParams[12] : null;
				strInId = 13 < astrParams.Length ? astrParams[13] : null;
				strImgWidth = 14 < astrParams.Length ? astrParams[14] : "512";
				strImgHeight = 15 < astrParams.Length ? astrParams[15] : "512";
				strPixWidth = 16 < astrParams.Length ? astrParams[16] : "0.5";
				strPixHeight = 17 < astrParams.Length ? astrParams[17] : "0.5";
				strTopLeft = 18 < astrParams.Length ? astrParams[18] : "";
				strVIr = 19 < astrParams.Length ? astrParams[19] : "";
			}
			else {
				strType = 2 < astrParams.Length ? astrParams[2] : "NC";
				strNo = 3 < astrParams.Length ? astrParams[3] : "0";		m_isOldNo = true;
				strSliceLoc = 4 < astrParams.Length ? astrParams[4] : "0.0";
				strOrder = 5 < astrParams.Length ? astrParams[5] : "0";
				strImgWidth = "512";
				strImgHeight = "512";
				strPixWidth = 6 < astrParams.Length ? astrParams[6] : "0.5";
				strPixHeight = 7 < astrParams.Length ? astrParams[7] : "0.5";
				strTopLeft = 8 < astrParams.Length ? astrParams[8] : "";
				strVIr = 9 < astrParams.Length ? astrParams[9] : "";
			}
					
			// On a failed parse TryParse sets m_dtSrc to DateTime.MinValue.
			if ( strDtSrc != null && 0 < strDtSrc.Length ) {
				DateTime.TryParse( strDtSrc, out m_dtSrc );
			}
			#region タイプ判定プロパティと初期化順
			// Only StartsWith is tested, so "DCM" followed by any suffix is read as DICOM. The
			// dcmFile is only given its path here and is not read yet.
			if ( strType.StartsWith( "DCM" ) ) {
				m_type = SrcType.dcm;
				if ( m_dicDfByStrPath != null && m_dicDfByStrPath.ContainsKey( strPath ) ) {
					m_df = m_dicDfByStrPath[strPath];
				}
				else {
					m_df = new dcmFile( );
					m_df.strImgCacheDir = m_strCacheDir;
					m_df.setFileName( strPath );
					if ( m_dicDfByStrPath != null ) {
						m_dicDfByStrPath.Add( strPath, m_df );
					}
				}
			}
			else if ( strType.StartsWith( "RAW" ) ) {
				m_type = SrcType.raw;
				m_raw = null;
			}
			else if ( strType.StartsWith( "IMG" ) ) {
				m_type = SrcType.img;
				m_raw = null;
			}
			else if ( strType.StartsWith( "NC" ) ) {
				m_type = SrcType.nc;
			}
			else {
				m_type = SrcType.unread;
			}
			#endregion
			// Negative frame numbers are clamped to 0, and unparsable text also ends as 0 because
			// TryParse writes 0 on failure.
			if ( strNo != null && 0 < strNo.Length ) {
				int.TryParse( strNo, out m_iNo );
				if ( m_iNo < 0 ) {
					m_iNo = 0;
				}
			}
			if ( strSliceLoc != null && 0 < strSliceLoc.Length ) {
				double.TryParse( strSliceLoc, out m_dSliceLoc );
			}

			#region KEY系はそのままStringで保持（ドットの位置）決められないので。
			if ( strOrder != null ) {
				long.TryParse( strOrder, out m_lOrder );
			}

			// Each UID loses a literal trailing "%00" and then surrounding whitespace, so values
			// padded that way compare equal to clean ones.
			if ( m_strStUid != null ) {
				if ( m_strStUid.EndsWith( "%00" ) ) {
					m_strStUid = m_strStUid.Substring( 0, m_strStUid.Length-3 );
				}
				m_strStUid = m_strStUid.Trim( );
			}
			if ( m_strSeUid != null ) {
				if ( m_strSeUid.EndsWith( "%00" ) ) {
					m_strSeUid = m_strSeUid.Substring( 0, m_strSeUid.Length-3 );
				}
				m_strSeUid = m_strSeUid.Trim( );
			}
			if ( m_strInUid != null ) {
				if ( m_strInUid.EndsWith( "%00" ) ) {
					m_strInUid = m_strInUid.Substring( 0, m_strInUid.Length-3 );
				}
				m_strInUid = m_strInUid.Trim( );
			}
			// A null id string leaves its field at 0; an unparsable one also gives 0.
			if ( strStId != null ) { int.TryParse( strStId, out m_iStId ); }
			if ( strSeId != null ) { int.TryParse( strSeId, out m_iSeId ); }
			if ( strAcId != null ) { int.TryParse( strAcId, out m_iAcId ); }
			if ( strInId != null ) { int.TryParse( strInId, out m_iInId ); }

			// dcmFile.lOrderBy turns the four ids into one number L. The frame number fills the
			// low 16 bits, so slices of one file sort by frame inside the group that L gives.
			long lOrder = dcmFile.lOrderBy(m_iStId,m_iSeId,m_iAcId,m_iInId);
			// Worked example: L = 5 and frame 3 give 5 * 65536 + 3 = 327683. A frame of 70000
			// keeps only 70000 & 0xffff = 4464.
			m_lOrder = ( lOrder << 16 ) | ( m_iNo & 0xffff );
		
			#endregion

			#region ダウンコンバートしたデータを使用するための数値
			bool isOk = true;
			// The size fields can be empty in layouts that omit them; in that case the current
			// field value stays.
			if ( strImgWidth != null && 0 < strImgWidth.Length ) {
				int.TryParse( strImgWidth, out m_iImgWid );
			}
			if ( strImgHeight != null && 0 < strImgHeight.Length ) {
				int.TryParse( strImgHeight, out m_iImgHei );
			}
			// The pixel size is set only if both parts parse; otherwise m_sz2dPix stays null and
			// is3dAble reports false.
			if ( strPixWidth != null && 0 < strPixWidth.Length && strPixHeight != null && 0 < strPixHeight.Length ) {
				isOk = true;
				double dPixWid = 0;
				double dPixHei = 0;
				isOk = double.TryParse( strPixWidth, out dPixWid );
				if ( isOk ) {
					isOk &= double.TryParse( strPixHeight, out dPixHei );
				}
				if ( isOk ) {
					m_sz2dPix = new Sz2d( dPixWid, dPixHei );
				}
			}

			// Needs at least three comma-separated numbers. The default empty string splits into
			// one element and is skipped, which leaves the top-left corner null.
			string[] astrParams2 = strTopLeft.Split( achSepComma );
			if ( astrParams2 != null && 3 <= astrParams2.Length ) {
				double[] adCalcTopLeft = new double[3];
				isOk = true;
				for ( int i = 0; i < 3; i++ ) {
					if ( !isOk ) { break; }
					isOk &= double.TryParse( astrParams2[i], out adCalcTopLeft[i] );
				}
				if ( isOk ) {
					m_pt3dTopLeft = new Pt3d( adCalcTopLeft );
				}
			}
			// Needs six numbers: first the row direction X, then the column direction Y, in the
			// order calcVxy expects.
			string[] astrParams3 = strVIr.Split( achSepComma );
			if ( astrParams3 != null && 6 <= astrParams3.Length ) {
				double[] adVIr = new double[6];
				isOk = true;
				for ( int i = 0; i < 6; i++ ) {
					if ( !isOk ) { break; }
					isOk &= double.TryParse( astrParams3[i], out adVIr[i] );
				}
				if ( isOk ) {
					calcVxy( adVIr );
				}
			}
			#endregion
			// Cache directory and filter-cache state always start empty; the caller sets
			// strCacheDir afterwards.
			m_strCacheDir = null;
			m_iCol = 0;
			m_isFiltCachedInFile = false;

			m_iTimes = 0;
			m_dtFiltLoaded = DateTime.MinValue;
			m_dtFiltRef = DateTime.MinValue;
		}
		#endregion
		/// <summary>
		/// Writes the v4 layout that the constructor reads back. The UID, id, size and location
		/// fields come through the public getters, so they show the source file's current values
		/// rather than the parsed ones.
		/// </summary>
		public override string ToString( ) {
			string strRet = "";
			if ( m_df != null ) {
				// Reloads an unloaded DICOM file just to read its name, so serialising a slice can
				// touch the disk.
				if ( m_df.status == dcmFile.state.unloaded ) {
					m_df.reloadDcm( );
				}
				strRet = m_df.strFile;
				strRet += "\t" + m_dtSrc.ToString( );
				strRet += "\tv4";
				strRet += "\tDCM";
				strRet += "\t" + m_iNo.ToString( );
			}
			else if ( m_raw != null ) {
				strRet = m_raw.strFile;
				strRet += "\t" + m_dtSrc.ToString( );
				strRet += "\tv4";
				strRet += "\tRAW";
				strRet += "\t" + m_iNo.ToString( );
			}
			else if ( m_img != null ) {
				strRet = m_img.strFile;
				strRet += "\t" + m_dtSrc.ToString( );
				strRet += "\tv4";
				strRet += "\tIMG";
				strRet += "\t" + m_iNo.ToString( );
			}
			else {
				// With no source object only the short NC form is written; the constructor reads
				// it with type "NC" and default geometry.
				strRet = m_strFile;
				strRet += "\t" + m_dtSrc.ToString( );
				strRet += "\tv4";
				strRet += "\tNC";
				return strRet;
			}

			// dSliceLoc already has the per-frame shift removed, so the stored location is that of
			// the file's first frame.
			strRet += "\t" + dSliceLoc.ToString( );
			strRet += "\t" + lOrder.ToString( );
			strRet += "\t" + strStUid;
			strRet += "\t" + strSeUid;
			strRet += "\t" + strInUid;
			strRet += "\t" + iStId;
			strRet += "\t" + iSeId;
			strRet += "\t" + iAcId;
			strRet += "\t" + iInId;

			strRet += "\t" + iImgWidth.ToString( );
			strRet += "\t" + iImgHeight.ToString( );

			strRet += "\t" + sz2dPix.Width.ToString( );
			strRet += "\t" + sz2dPix.Height.ToString( );

			// If no geometry is known the line ends after the pixel height, and the constructor
			// then leaves the geometry null.
			if ( m_pt3dTopLeft == null && m_ve3dX == null && m_ve3dY == null ) {
				return strRet;
			}

			strRet += "\t";
			if ( m_pt3dTopLeft != null ) {
				strRet += m_pt3dTopLeft.ToString( );
			}

			// X and Y are written as one comma-separated field of six numbers, matching the
			// six-value parse in the constructor.
			strRet += "\t";
			if ( m_ve3dX != null ) {
				double[] ad = m_ve3dX.ad3d;
				for ( int i = 0; i < 3; i++ ) {
					if ( i != 0 ) {
						strRet += "," ;
					}
					strRet += ad[i].ToString( );
				}
			}
			
			if ( m_ve3dY != null ) {
				strRet += ",";
				double[] ad = m_ve3dY.ad3d;
				for ( int i = 0; i < 3; i++ ) {
					if ( i != 0 ) {
						strRet += "," ;
					}
					strRet += ad[i].ToString( );
				}
			}

			return strRet;
		}

		/// <summary>
		/// Builds the minimal line "name, date, NC" for a non-image file; the constructor handles
		/// it in the oldest-layout branch with type "NC".
		/// </summary>
		public static string calcNonDcmString( string strArg, DateTime dtArg ) {
			string strRet = strArg;
			strRet += "\t" + dtArg.ToString( );
			strRet += "\tNC";

			return strRet;
		}


		/// <summary>
		/// slicelistは各点だけでなく（各撮像を計算に使用できるよう）サブリストの回数情報なども含んでいるので、
		/// 大元のスライスデータを取っておくためにデータを読んではならないリストに格納しておく。
		/// deepCopyでは複製リストに保持させる箇所だけ切り替える。
		/// </summary>
		/// <returns>複製したインスタンス。フィルタ状態をクリアして返す。</returns>
		public dcmSlice2 duplicateData( ) {
			// The copy starts with no filter image, no filter captures, no m_img and no shared
			// dcmFile dictionary. The source file objects and the geometry objects are shared by
			// reference, not cloned.
			dcmSlice2 w = new dcmSlice2();

			//フィルタとデータ読み込み結果を読んでおかない
			w.m_plFilt = null;
			w.m_isFiltFinal = false;

			//不変変数
			w.m_dSliceLoc = m_dSliceLoc;
			w.m_lOrder = m_lOrder;
			w.m_iImgWid = m_iImgWid;
			w.m_iImgHei = m_iImgHei;
			w.m_sz2dPix = m_sz2dPix;
			w.m_sz2dFov = m_sz2dFov;

			w.m_pt3dTopLeft = m_pt3dTopLeft;
			w.m_pt3dTopRight = m_pt3dTopRight;
			w.m_pt3dBottomRight = m_pt3dBottomRight;
			w.m_pt3dBottomLeft = m_pt3dBottomLeft;
			w.m_pt3dCenter = m_pt3dCenter;
			w.m_ve3dX = m_ve3dX;
			w.m_ve3dY = m_ve3dY;
			w.m_ve3dZ = m_ve3dZ;

			w.m_strStUid = m_strStUid;
			w.m_strSeUid = m_strSeUid;
			w.m_strInUid = m_strInUid;
			w.m_iStId = m_iStId;
			w.m_iSeId = m_iSeId;
			w.m_iAcId = m_iAcId;
			w.m_iInId = m_iInId;

			w.m_dtSrc = m_dtSrc;
			w.m_type = m_type;
			// Because m_df and m_raw are shared, loading, capturing or releasing an image through
			// the copy acts on the same cache as the original.
			w.m_df = m_df;
			w.m_raw = m_raw;

			w.m_strDir =  m_strDir;
			w.m_strFile = m_strFile;
			w.m_iNo = m_iNo;
			w.m_isOldNo = m_isOldNo;
			w.m_iCol = m_iCol;
			w.m_strCacheDir = m_strCacheDir;
			w.m_isFiltCachedInFile = m_isFiltCachedInFile;

			w.m_iTimes = m_iTimes;
			w.m_dtFiltLoaded = m_dtFiltLoaded;
			w.m_dtFiltRef = m_dtFiltRef;

			return w;
		}


		#endregion


		#region ■プロパティ

		/// <summary>
		/// Only m_df and m_raw are checked, so a slice that has only an ImgFile also reports true.
		/// </summary>
		public bool isUnread {
			get {
				if ( m_df == null && m_raw == null ) { return true; }
				if ( m_df != null && m_df.status == dcmFile.state.unloaded ) { return true; }
				return false;
			}
		}
		public bool isDcm {
			get { return m_type == SrcType.dcm; }
		}
		public bool isNc {
			get { return m_type == SrcType.nc; }
		}
		public string strFile {
			get {
				if ( m_df != null ) { return m_df.strFile; }
				else if ( m_raw != null ) { return m_raw.strFile; }
				else if ( m_img != null ) { return m_img.strFile; }
				return m_strFile;
			}
		}
		/// <summary>
		/// Source file name, a comma, then the frame number, e.g. "IM1,3"; this yields a different
		/// key for each frame of one file.
		/// </summary>
		public string strFileFrame {
			get {
				string strRet = "";
				if ( m_df != null ) { strRet = m_df.strFile;}
				else if ( m_raw != null ) { strRet = m_raw.strFile; }
				else if ( m_img != null ) { strRet = m_img.strFile; }
				strRet += "," + m_iNo.ToString( );
				return strRet;
			}
		}
		/// <summary>
		/// Built from the directory and the name parsed from the line, not from the source object's
		/// name.
		/// </summary>
		public string strPath {
			get { return m_strDir + "\\" + m_strFile; }
		}
		public DateTime dtSrc {
			get { return m_dtSrc; }
		}

		public dcmFile df { get { return m_df; } }
		public RawFile raw { get { return m_raw; } }

		public bool assignDfNo( dcmFile dfArg ) { return assignDfNo( dfArg, 0 ); }
		/// <summary>
		/// Attaches a DICOM file and pulls location, orientation, pixel size, top-left, timestamp
		/// and order from it. Returns false in every path shown.
		/// </summary>
		public bool assignDfNo( dcmFile dfArg, int iFrameArg ) {
			//初期値
			if ( dfArg == null ) { throw new ArgumentNullException( "dfArg" ); }
			
			m_type = SrcType.dcm;

			// If the same file object is passed again, the frame number is kept and iFrameArg is
			// ignored.
			if ( m_df != dfArg ) {
				m_df = dfArg;
				m_iNo = iFrameArg;
			}
			
			m_dtSrc = m_df.dtFile;
			// The file is reloaded before its tag values are read, because an unloaded file may
			// not hold current values.
			if ( m_df.status == dcmFile.state.unloaded ) {
				m_df.reloadDcm( );
			}

			m_dSliceLoc = m_df.dSliceLoc;
			// A null or short adVxVy leaves the earlier direction vectors unchanged.
			calcVxy(m_df.adVxVy);

			double[] adSzPix = m_df.adSzPix;
			// Missing pixel spacing falls back to 1 x 1, so geometry is then measured in pixels.
			if ( adSzPix != null && 2 <= adSzPix.Length ) {
				m_sz2dPix = new Sz2d( adSzPix );
			}
			else {
				m_sz2dPix = new Sz2d( 1, 1 );
			}

			m_pt3dTopLeft = new Pt3d( m_df.adPtTopLeft );
			// For later frames the top-left corner moves along the slice normal by dShiftZ, so
			// each frame gets its own plane.
			if ( 0 < m_iNo ) {
				m_pt3dTopLeft += ve3dShiftZ;
			}

			// Same layout as in the constructor, with the file's own lOrder in the high bits and
			// the frame number in the low 16 bits.
			m_lOrder = ( m_df.lOrder << 16 ) | ( m_iNo & 0xffff );

			return false;
		}
		/// <summary>
		/// Same as assignDfNo for a raw volume, with these differences: the slice location is fixed
		/// at 0, the pixel size array must have exactly two entries, and the sort key is the frame
		/// number alone.
		/// </summary>
		public bool assignRawNo( RawFile rawArg, int iFrameArg ) {
			//初期値
			if ( rawArg == null ) { throw new ArgumentNullException( "rawArg" ); }
			
			m_type = SrcType.raw;

			if ( m_raw != rawArg ) {
				m_raw = rawArg;
				m_iNo = iFrameArg;
			}
			
			m_dtSrc = m_raw.dtFile;
			m_dSliceLoc = 0;
			calcVxy(m_raw.adVxVy);

			if ( m_raw.adSzPix != null && 2 == m_raw.adSzPix.Length ) {
				m_sz2dPix = new Sz2d( m_raw.adSzPix );
			}
			else {
				m_sz2dPix = new Sz2d( 1, 1 );
			}

			m_pt3dTopLeft = new Pt3d( m_raw.adPtTopLeft );
			if ( 0 < m_iNo ) {
				m_pt3dTopLeft += ve3dShiftZ;
			}

			m_lOrder = m_iNo;

			return false;
		}
		/// <summary>
		/// Unlike the other assign methods, the frame number stays as it is, the top-left corner
		/// gets no per-frame shift, and the sort key is 0.
		/// </summary>
		public bool assignImg( ImgFile imgArg ) {
			//初期値
			if ( imgArg == null ) { throw new ArgumentNullException( "imgArg" ); }
			
			m_type = SrcType.img;

			m_img = imgArg;
			
			m_dtSrc = m_img.dtFile;
			m_dSliceLoc = 0;
			calcVxy(m_img.adVxVy);

			if ( m_img.adSzPix != null && 2 == m_img.adSzPix.Length ) {
				m_sz2dPix = new Sz2d( m_img.adSzPix );
			}
			else {
				m_sz2dPix = new Sz2d( 1, 1 );
			}

			m_pt3dTopLeft = new Pt3d( m_img.adPtTopLeft );

			m_lOrder = 0;

			return false;
		}


		public int iNo { get { return m_iNo; } }

		/// <summary>
		/// Defaults to signed when no source is attached.
		/// </summary>
		public bool isSigned {
			get {
				if ( m_df != null ) { return m_df.isSigned; }
				else if ( m_raw != null ) { return m_raw.isSigned; }
				if ( m_img == null) { return true; }
				return m_img.isSigned;
			}
		}
		/// <summary>
		/// With no DICOM file, the rescale intercept 0 and slope 1 leave values unchanged.
		/// </summary>
		public double dRI {
			get { return m_df != null ? m_df.dRI : 0; }
		}
		public double dRS {
			get { return m_df != null ? m_df.dRS : 1; }
		}

		public bool isRI0RS1 {
			get { return m_df == null ? true : m_df.isRI0RS1; }
		}

		/// <summary>
		/// Null for image-file and placeholder slices.
		/// </summary>
		public Wlww wlwwOrg {
			get {
				if ( m_df != null ) { return m_df.wlwwOrg; }
				else if ( m_raw != null ) { return m_raw.wlwwOrg; }
				return null;
			}
		}

		public bool isMono1 {
			get {
				if ( m_df != null ) { return m_df.isMono1; }
				else if ( m_raw != null ) { return m_raw.isMono1; }
				if ( m_img == null) { return false; }
				return m_img.isMono1;
			}
		}

		/// <summary>
		/// Refreshes the stored UID from a DICOM file only once it has been read, whether good or
		/// bad; raw and image files always refresh it.
		/// </summary>
		public string strStUid {
			get {
				if ( m_df != null && ( m_df.status == dcmFile.state.goodDicom || m_df.status == dcmFile.state.badDicom  ) ) {
					m_strStUid = m_df.strStUid;
				}
				else if ( m_raw != null ) { m_strStUid = m_raw.strStUid; }
				else if ( m_img != null ) { m_strStUid = m_img.strStUid; }
				return m_strStUid;
			}
		}
		public string strSeUid {
			get {
				if ( m_df != null && ( m_df.status == dcmFile.state.goodDicom || m_df.status == dcmFile.state.badDicom  ) ) {
					m_strSeUid = m_df.strSeUid;
				}
				else if ( m_raw != null ) { m_strSeUid = m_raw.strSeUid; }
				else if ( m_img != null ) { m_strSeUid = m_img.strSeUid; }
				return m_strSeUid;
			}
		}
		/// <summary>
		/// Only a DICOM file can refresh this UID; raw and image slices keep the parsed value.
		/// </summary>
		public string strInUid {
			get {
				if ( m_df != null && ( m_df.status == dcmFile.state.goodDicom || m_df.status == dcmFile.state.badDicom  ) ) {
					m_strInUid = m_df.strInUid;
				}
				return m_strInUid;
			}
		}
		public int iStId {
			get {
				if ( m_df != null && ( m_df.status == dcmFile.state.goodDicom || m_df.status == dcmFile.state.badDicom  ) ) {
					m_iStId = m_df.iStudy;
				}
				return m_iStId;
			}
		}
		public int iSeId {
			get {
				if ( m_df != null && ( m_df.status == dcmFile.state.goodDicom || m_df.status == dcmFile.state.badDicom  ) ) {
					m_iSeId = m_df.iSeries;
				}
				return m_iSeId;
			}
		}
		public int iAcId {
			get {
				if ( m_df != null && ( m_df.status == dcmFile.state.goodDicom || m_df.status == dcmFile.state.badDicom  ) ) {
					m_iAcId = m_df.iAcquisition;
				}
				return m_iAcId;
			}
		}
		public int iInId {
			get {
				if ( m_df != null && ( m_df.status == dcmFile.state.goodDicom || m_df.status == dcmFile.state.badDicom ) ) {
					m_iInId = m_df.iInstance;
				}
				return m_iInId;
			}
		}

		/// <summary>
		/// 画像のファイルから読んだ一次元あたりピクセル数。Dicomは読んでからでないと現在値ではないことが多いので読んだ後に
		/// </summary>
		public int iImgWidth {
			// Refreshes the stored width from a read DICOM file or from a raw or image source;
			// otherwise the parsed value or default is returned.
			get {
				if ( m_df != null && ( m_df.status == dcmFile.state.goodDicom || m_df.status == dcmFile.state.badDicom  ) ) {
					m_iImgWid = m_df.iImgWidth;
				}
				else if ( m_raw != null ) { m_iImgWid = m_raw.iImgWidth; }
				else if ( m_img != null ) { m_iImgWid = m_img.iImgWidth; }
				return m_iImgWid;
			}
		}
		/// <summary>
		/// 画像のファイルから読んだ一次元あたりピクセル数。Dicomは読んでからでないと現在値ではないことが多いので読んだ後に
		/// </summary>
		public int iImgWidthSub1 {
			// Index of the last column; calc3D uses it because the span from the first to the last
			// pixel is width minus one steps. The same holds for iImgHeightSub1.
			get { return iImgWidth-1; }
		}
		/// <summary>
		/// 画像のファイルから読んだ一次元あたりピクセル数。Dicomは読んでからでないと現在値ではないことが多いので読んだ後に
		/// </summary>
		public int iImgHeight {
			get {
				if ( m_df != null && ( m_df.status == dcmFile.state.goodDicom || m_df.status == dcmFile.state.badDicom  ) ) {
					m_iImgHei = m_df.iImgHeight;
				}
				else if ( m_raw != null ) { m_iImgHei = m_raw.iImgHeight; }
				else if ( m_img != null ) { m_iImgHei = m_img.iImgHeight; }
				return m_iImgHei;
			}
		}

		/// <summary>
		/// 画像のファイルから読んだ一次元あたりピクセル数。Dicomは読んでからでないと現在値ではないことが多いので読んだ後に
		/// </summary>
		public int iImgHeightSub1 {
			get { return iImgHeight-1; }
		}


		/// <summary>
		/// Each read goes through both getters, so it may refresh the stored size.
		/// </summary>
		public Size szImg {
			get {
				return new Size( iImgWidth, iImgHeight );
			}
		}

		public bool isSrcLoaded {
			get {
				if ( m_df != null ) { return m_df.isDcmLoaded; }
				if ( m_raw != null ) { return m_raw.isRawLoaded; }
				return false;
			}
		}
		/// <summary>
		/// Reloads an attached source and returns its result. A DICOM slice built from text gets
		/// its file from the shared dictionary or from a new dcmFile registered there, and that
		/// path returns false.
		/// </summary>
		public bool reloadSrc( ) {
			if ( m_df != null ) { return m_df.reloadDcm( ); }
			if ( m_raw != null ) { return m_raw.reloadRaw( ); }
			if ( m_type == SrcType.dcm ) {
				if ( m_dicDfByStrPath != null && m_dicDfByStrPath.ContainsKey( strPath ) ) {
					m_df = m_dicDfByStrPath[strPath];
					m_df.reloadDcm( );
				}
				else {
					m_df = new dcmFile( );
					m_df.strImgCacheDir = m_strCacheDir;
					m_df.loadFile( strPath );
					if ( m_dicDfByStrPath != null ) {
						m_dicDfByStrPath.Add( strPath, m_df );
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Only the false case does anything: the source is told to release its data.
		/// </summary>
		public void saveMemSrc( bool isSrcOnMemArg ) {
			if ( m_df != null && isSrcOnMemArg == false ) { m_df.saveMemDcm( false ); return; }
			if ( m_raw != null && isSrcOnMemArg == false) { m_raw.saveMemRaw( ); return; }
		}

		/// <summary>
		/// Loads the pixel data of this frame. A DICOM frame number is first translated if it was
		/// stored in old numbering, and a negative result is clamped to 0.
		/// </summary>
		public void loadImg( ) {
			if ( m_df != null ) {
				int iNewNo = m_isOldNo ? m_df.iNoNewByIOld( m_iNo ) : m_iNo;
				if ( iNewNo < 0 ) { iNewNo = 0; }
				m_df.loadImgNo( iNewNo );
				return;
			}
			if ( m_raw != null ) {
				m_raw.loadImgFrame( m_iNo );
				return;
			}
			if ( m_type == SrcType.dcm ) {
				if ( m_dicDfByStrPath != null && m_dicDfByStrPath.ContainsKey( strPath ) ) {
					m_df = m_dicDfByStrPath[strPath];
				}
				else {
					m_df = new dcmFile( );
					m_df.strImgCacheDir = m_strCacheDir;
					m_df.loadFile( strPath );
					if ( m_dicDfByStrPath != null ) {
						m_dicDfByStrPath.Add( strPath, m_df );
					}
				}
				int iNewNo = m_isOldNo ? m_df.iNoNewByIOld( m_iNo ) : m_iNo;
				if ( iNewNo < 0 ) { iNewNo = 0; }
				m_df.loadImgNo( iNewNo );
				return;
			}
		}
		/// <summary>
		/// Returns the pixel plane for this frame. A DICOM slice with no file attached yet also
		/// opens or shares the file and calls assignDfNo, so the first read refreshes geometry,
		/// location and order.
		/// </summary>
		public Plane plImg {
			get {
				if ( m_df != null ) {
					int iNewNo = m_isOldNo ? m_df.iNoNewByIOld( m_iNo ) : m_iNo;
					if ( iNewNo < 0 ) { iNewNo = 0; }
					return m_df.plImgNo( iNewNo );
				}
				if ( m_raw != null ) {
					return m_raw.plImgFrame( m_iNo );
				}
				if ( m_img != null ) {
					return m_img.plImg;
				}
				if ( m_type == SrcType.dcm ) {
					if ( m_dicDfByStrPath != null && m_dicDfByStrPath.ContainsKey( strPath ) ) {
						m_df = m_dicDfByStrPath[strPath];
					}
					else {
						m_df = new dcmFile( );
						m_df.strImgCacheDir = m_strCacheDir;
						m_df.loadFile( strPath );
						if ( m_dicDfByStrPath != null ) {
							m_dicDfByStrPath.Add( strPath, m_df );
						}
					}
					int iNewNo = m_isOldNo ? m_df.iNoNewByIOld( m_iNo ) : m_iNo;
					if ( iNewNo < 0 ) { iNewNo = 0; }
					// m_df already holds this file when assignDfNo runs, so m_iNo stays the same;
					// the translated number is used only for loading and reading.
					assignDfNo( m_df, iNewNo );
					m_df.loadImgNo( iNewNo );
					return m_df.plImgNo( iNewNo );
				}
				return null;
			}
		}
		/// <summary>
		/// Returns a handle that must be passed to releaseImg; the source keeps the frame cached
		/// while it is captured. Image and placeholder slices return DateTime.MinValue.
		/// </summary>
		public DateTime captureImg( ) {
			DateTime dtRet = DateTime.MinValue;
			switch ( m_type ) {
				case SrcType.dcm:
					if ( m_df != null ) { dtRet = m_df.captureImgNo( m_iNo ); }
					break;
				case SrcType.raw:
					if ( m_raw != null ) { dtRet = m_raw.captureImgFrame( m_iNo ); }
					break;
			}
			return dtRet;
		}
		public bool isCaptureImg {
			get {
				switch ( m_type ) {
					case SrcType.dcm:
						if ( m_df != null ) { return m_df.isCapturedNo( m_iNo ); }
						break;
					case SrcType.raw:
						if ( m_raw != null ) { return m_raw.isCapturedFrame( m_iNo ); }
						break;
				}
				return false;
			}
		}
		/// <summary>
		/// Returns true when there is nothing to release; otherwise the source's result for that
		/// handle.
		/// </summary>
		public bool releaseImg( DateTime dtHandleArg ) {
			switch ( m_type ) {
				case SrcType.dcm:
					if ( m_df != null ) { return m_df.releaseImgNo( m_iNo, dtHandleArg ); }
					break;
				case SrcType.raw:
					if ( m_raw != null ) { return m_raw.releaseImgFrame( m_iNo, dtHandleArg ); }
					break;
			}
			return true;
		}


		/// <summary>
		/// An ImgFile slice always reports its image as held in memory.
		/// </summary>
		public bool isImgCachedOnMem {
			get {
				if ( m_df != null ) { return m_df.isImgFrameCachedOnMem( m_iNo ); }
				if ( m_raw != null ) { return m_raw.isImgFrameCachedOnMem( m_iNo ); }
				if ( m_img != null ) { return true; }
				return false;
			}
		}
		public bool isImgCachedOnFile {
			get {
				if ( m_df != null ) { return m_df.isImgFrameCachedOnFile( m_iNo ); }
				if ( m_raw != null ) { return m_raw.isImgFrameCachedOnFile( m_iNo ); }
				return false;
			}
		}
		/// <summary>
		/// Returns true when there is no file cache to delete.
		/// </summary>
		public bool delFileCacheImg( ) {
			if ( m_df != null ) { return m_df.delFileCache( m_iNo ); }
			if ( m_raw != null ) { return m_raw.delFileCache( m_iNo ); }
			return true;
		}
		public void saveMemImg( bool isImgOnFileArg, bool isImgOnMemArg ) {
			// This checks the filter handles from captureFilt, not the image captures held in the
			// source.
			if ( m_lstDtCaptureFilt != null && 0 < m_lstDtCaptureFilt.Count ) { return; } //キャプチャーで画像保持している
			if ( m_df != null ) { m_df.saveMemImgNo( m_iNo, isImgOnFileArg, isImgOnMemArg ); return; }
			if ( m_raw != null ) { m_raw.saveMemImgFrame( m_iNo, isImgOnFileArg, isImgOnMemArg ); return; }
		}

		/// <summary>
		/// Reading stamps the reference time used by dtRef. Setting stamps the load time (MinValue
		/// when cleared) and resets the reference time, which marks the new filter image as not yet
		/// read.
		/// </summary>
		public Plane plFilt {
			get {
				m_dtFiltRef = DateTime.Now;
				return m_plFilt;
			}
			set {
				if ( value == null ) {
					m_dtFiltLoaded = DateTime.MinValue;
				}
				else {
					m_dtFiltLoaded = DateTime.Now;
				}
				m_dtFiltRef = DateTime.MinValue;
				m_plFilt = value;
			}
		}
		public bool isFilteredFinal { set { m_isFiltFinal = value; } }
		/// <summary>
		/// Does not delete the cache file, but clears the flag, so isFiltCachedOnFile reports false
		/// afterwards.
		/// </summary>
		public void invalidateFilt( ) { m_plFilt = null; m_isFiltCachedInFile = false; }
		/// <summary>
		/// A filter image that is present but not marked final does not count as cached.
		/// </summary>
		public bool isFiltCachedOnMem { get { return m_plFilt != null && m_isFiltFinal; } }

		/// <summary>
		/// Handles are timestamps made unique per slice: if the current time is already held, it is
		/// moved forward 1 ms until unused, e.g. two calls in the same tick give T and T+1 ms.
		/// </summary>
		public DateTime captureFilt( ) {
			if ( m_lstDtCaptureFilt == null ) { m_lstDtCaptureFilt = new List<DateTime>( ); }
			DateTime dtRet = DateTime.Now;
			while ( m_lstDtCaptureFilt.Contains( dtRet ) ) { dtRet = dtRet.AddMilliseconds( 1 ); }
			m_lstDtCaptureFilt.Add( dtRet );
			return dtRet;
		}
		public bool isCapturedFilt( ) {
			if ( m_lstDtCaptureFilt == null ) { return false; }
			if ( 0 < m_lstDtCaptureFilt.Count ) { return true; }
			return false;
		}
		/// <summary>
		/// Returns false when no capture list exists yet or the handle was removed, and true when
		/// the handle is not held.
		/// </summary>
		public bool releaseFilt( DateTime dtHandleArg ) {
			if ( m_lstDtCaptureFilt == null ) { return false; }
			if ( m_lstDtCaptureFilt.Contains( dtHandleArg ) == false ) { return true; }
			try {
				if ( m_lstDtCaptureFilt.Remove( dtHandleArg ) == false ) { return true; }
			}
			catch {
				return true;
			}
			return false;
		}


		/// <summary>
		/// A new directory is passed on to the attached DICOM or raw source so that its image cache
		/// uses the same place.
		/// </summary>
		public string strCacheDir { get { return m_strCacheDir; }
			set {
				m_strCacheDir = value;
				if ( m_df != null ) { m_df.strImgCacheDir = m_strCacheDir; return; }
				if ( m_raw != null ) { m_raw.strImgCacheDir = m_strCacheDir; return; }

			}
		}
		public int iCol { get { return m_iCol; } set { m_iCol = value; } }
		/// <summary>
		/// Builds directory, file name, frame and column joined with dots, ending in ".filt.cache";
		/// e.g. directory "cache", file "IM1", frame 2, column 0 give "cache\IM1.2.0.filt.cache".
		/// Negative frame or column numbers are left out.
		/// </summary>
		public string strCachePath {
			get {
				if ( m_strCacheDir == null ) { return null; }
				if ( strFile == null ) { return null; }
				string strRet = m_strCacheDir + "\\" + strFile;
				if ( 0 <= m_iNo ) { strRet += "." + m_iNo.ToString( ); }
				if ( 0 <= m_iCol ) { strRet += "." + m_iCol.ToString( ); }
				strRet += ".filt.cache";
				return strRet;
			}
		}
		/// <summary>
		/// Needs both the flag from a successful write and the file still present on disk.
		/// </summary>
		public bool isFiltCachedOnFile {
			get {
				if ( m_isFiltCachedInFile == false ) { return false; }
				string strCachePathTmp = strCachePath;
				if ( strCachePathTmp == null ) { return false; }
				if ( System.IO.File.Exists( strCachePathTmp ) == false ) { return false; }
				return true;
			}
		}
		/// <summary>
		/// Writes the final filter image with BinaryFormatter. Returns false on success and also
		/// when there is nothing to write (no image, or not final); returns true and records an
		/// error when the path is missing or writing fails.
		/// </summary>
		private bool cacheFiltInFile( ) {
			if ( m_plFilt == null ) { return false; }
			if ( m_isFiltFinal == false ) { return false; }
			if ( strCacheDir == null || strCachePath == null ) { addError( dcmSlice_str.cacheFiltInFile_CachePath_Invalid ); return true; }

			try {
				if ( System.IO.Directory.Exists( strCacheDir ) == false ) {
					System.IO.Directory.CreateDirectory( strCacheDir );
				}

				System.IO.FileStream fsTmp = new System.IO.FileStream( strCachePath, System.IO.FileMode.Create );
				BinaryFormatter fomTmp = new BinaryFormatter();
				fomTmp.Serialize( fsTmp, m_plFilt );
				fsTmp.Close( );
			}
			catch ( Exception exTmp ) {
				addError( dcmSlice_str.cacheFiltInFile_Error + "\n"
					+ string.Format( dcmSlice_str._EX_MSG, exTmp.Message ) + "\n" + exTmp.StackTrace + "\n" );
				return true;
			}
			// Set only after a successful write, so a failed write leaves isFiltCachedOnFile
			// false.
			m_isFiltCachedInFile = true;

			return false;
		}
		/// <summary>
		/// Reads the filter image back from strCachePath. Returns true when the file is missing,
		/// the stored value is null or reading fails, and false after m_plFilt has been replaced.
		/// </summary>
		public bool restoreFiltFromFile( ) {
			if ( System.IO.File.Exists( strCachePath ) == false ) { return true;}
			try {
				System.IO.FileStream fsTmp = new System.IO.FileStream( strCachePath, System.IO.FileMode.Open );
				BinaryFormatter fomTmp = new BinaryFormatter();
				Plane plTmp = (Plane)fomTmp.Deserialize( fsTmp );
				fsTmp.Close( );
				if ( plTmp == null ) { return true; }
				m_plFilt = plTmp;
			}
			catch ( Exception exTmp ) {
				addError( dcmSlice_str.restoreFiltFromFile_Error + "\n"
					+ string.Format( dcmSlice_str._EX_MSG, exTmp.Message ) + "\n" + exTmp.StackTrace + "\n" );
				return true;
			}
			return false;
		}
		/// <summary>
		/// Returns false once the file is gone or was never there, and true if deleting throws.
		/// </summary>
		public bool delFileCacheFilt( ) {
			try {
				if ( System.IO.File.Exists( strCachePath ) ) {
					System.IO.File.Delete( strCachePath );
				}
				m_isFiltCachedInFile = false;
				return false;
			}
			catch { }
			return true;
		}

		/// <summary>
		/// Does nothing while filter handles are held. Otherwise the image is written to the file
		/// cache first if asked and not yet there, then dropped from memory if it is not to be
		/// kept, so a dropped image can be restored later.
		/// </summary>
		public void saveMemFilt( bool isFiltOnFileArg, bool isFiltOnMemArg ) {
			if ( m_lstDtCaptureFilt != null && 0 < m_lstDtCaptureFilt.Count ) { return; } //キャプチャーで画像保持している
			if ( isFiltOnFileArg && isFiltCachedOnFile == false ) { cacheFiltInFile( ); }
			if ( isFiltOnMemArg == false ) { m_plFilt = null; m_dtFiltLoaded = DateTime.MinValue; m_dtFiltRef = DateTime.MinValue; }
		}

		/// <summary>
		/// Assembler 用の計算的なデータのプロパティ　外部でどうにかできる物では無いので、プロパティとしてここで取りまとめ
		/// イメージの現在値・・・
		/// </summary>
		public long lOrder { get { return m_lOrder; } }

		/// <summary>
		/// カテゴリ別のスライスループで、ベクトルの傾きが同じにならなかった時にベクトルが逆傾きの時にスライス番号が逆順になってしまうので。
		/// 逆傾きの時に位置を逆にしてしまうと画像自体が上下反転してしまう。
		/// </summary>
		private double dShiftZ {
			// Distance of this frame from frame 0 along the stack; 0 for frame 0, for out-of-range
			// frames and for image-file slices.
			get {
				if ( m_iNo < 0 ) { return 0; }
				if ( m_df != null ) {
					if ( m_df.iFrameCount <= m_iNo ) { return 0; }
					if ( m_df.adOffset == null ) { return 0; }
					// Uses per-frame offsets relative to the first frame, e.g. offsets {0, 2.5, 5}
					// give 5 for frame 2.
					return m_df.adOffset[m_iNo] - m_df.adOffset[0];
				}
				else if ( m_raw != null ) {
					if ( m_raw.iFrameCount <= m_iNo ) { return 0; }
					// Raw volumes repeat every iImgSlices frames, e.g. 10 slices at 2.0 mm give
					// frame 13 a shift of 3 * 2.0 = 6.
					int iNoTmp = m_iNo%m_raw.iImgSlices;

					return m_raw.dInterval*iNoTmp;
				}
				return 0;
			}
		}

		/// <summary>
		/// The stored location belongs to the file, so the frame shift is subtracted to give each
		/// frame its own location; the mm-based slice selection compares against this value.
		/// </summary>
		public double dSliceLoc { get { return m_dSliceLoc - dShiftZ; } }

		public double dSliceThick {
			get {
				if ( m_df == null ) { return 0; }
				return m_df.dSliceThick;
			}
		}

		/// <summary>
		/// A DICOM file gives a depth only when its status is goodDicom, not badDicom.
		/// </summary>
		public int iDepth {
			get {
				if ( m_df != null && m_df.status == dcmFile.state.goodDicom ) { return m_df.iDepth; }
				if ( m_raw != null ) { return m_raw.iDepth; }
				if ( m_img != null ) { return m_img.plImg.iDepth; }
				return 0;
			}
		}

		#region ビュワーで使用するための3D用のプロパティ
		/// <summary>
		/// ピクセルあたり長さのmmサイズ
		/// </summary>
		public Sz2d sz2dPix { get { return m_sz2dPix; } }

		/// <summary>
		/// 画像の長さをそのままピクセルあたりの長さと比率で計算した視野範囲。この初期値はまちがっている、、そのための情報がない
		/// ファイルのFOV情報にしていた時なのだが。
		/// </summary>
		public Sz2d	sz2dFov {
			// Computed once from pixel size times image size, e.g. 0.5 mm * 512 = 256 mm, and then
			// kept.
			get {
				if ( m_sz2dFov == null ) {
					m_sz2dFov = new Sz2d( m_sz2dPix.Width * iImgWidth, m_sz2dPix.Height * iImgHeight );
				}
				return m_sz2dFov;
			}
		}

		/// <summary>
		/// 3D属性を使用できるか否かへの参照
		/// </summary>
		public bool	is3dAble {
			// All later 3D calculations return empty points or do nothing when any of these four
			// values is missing.
			get {
				return m_pt3dTopLeft != null && m_ve3dX != null && m_ve3dY != null && null != m_sz2dPix;
			}
		}

		/// <summary>
		/// 画素同士の向きのベクトルをセットする。
		/// </summary>
		private void calcVxy( double[] adArg ) {
			// Arrays shorter than six values leave both vectors unchanged.
			if ( adArg == null || adArg.Length < 6 ) { return; }
			double[] adX = new double[3];
			System.Array.Copy( adArg, 0, adX, 0, 3 );
			m_ve3dX = new Ve3d( adX );
			double[] adY = new double[3];
			System.Array.Copy( adArg, 3, adY, 0, 3 );
			m_ve3dY = new Ve3d( adY );
		}

		/// <summary>
		/// 二次元的に計算した値から三次元的な値を求める。
		/// </summary>
		private void calc3D( ) {
			// Builds the other corners from the top-left by stepping along X and Y; does nothing
			// unless is3dAble.
			if ( is3dAble == false ) { return; }
			// Example: 512 columns at 0.5 mm give 0.5 * 511 = 255.5 mm from the top-left to the
			// top-right pixel centre.
			double dPixWidth = m_sz2dPix.Width * iImgWidthSub1;
			Ve3d ve3dWid = m_ve3dX * dPixWidth;
			ve3dWid.ad3d.ToString( );
			double dPixHeight = m_sz2dPix.Height * iImgHeightSub1;
			Ve3d ve3dHei = m_ve3dY * dPixHeight;
			ve3dHei.ad3d.ToString( );

			m_pt3dTopRight = m_pt3dTopLeft + ve3dWid;
			m_pt3dBottomLeft = m_pt3dTopLeft + ve3dHei;
			m_pt3dBottomRight = m_pt3dTopRight + ve3dHei;
			// Weighting both ends by 0.5 gives the midpoint of the diagonal.
			m_pt3dCenter = Pt3d.calcPt3dInDivi( m_pt3dTopLeft, 0.5, m_pt3dBottomRight, 0.5 );
		}
		/// <summary>
		/// Moves the top-left of a frame along the normal; a zero vector when no normal can be
		/// formed.
		/// </summary>
		public Ve3d ve3dShiftZ {
			get {
				if ( ve3dZ != null ) { return ve3dZ * dShiftZ; }
				else { return new Ve3d( ); }
			}
		}
		public Pt3d pt3dTopLeft { get { return m_pt3dTopLeft; } }
		public Pt3d pt3dTopRight {
			get {
				// The corner getters calculate on first use; because calc3D sets all of them
				// together, one call fills every corner.
				if ( m_pt3dTopRight == null ) { calc3D( ); }
				return m_pt3dTopRight;
			}
		}
		public Pt3d pt3dBottomLeft {
			get {
				if ( m_pt3dBottomLeft == null ) { calc3D( ); }
				return m_pt3dBottomLeft;
			}
		}
		public Pt3d pt3dBottomRight {
			get {
				if ( m_pt3dBottomRight == null ) { calc3D( ); }
				return m_pt3dBottomRight;
			}
		}
		public Pt3d pt3dCenter {
			get {
				if ( m_pt3dCenter == null ) { calc3D( ); }
				return m_pt3dCenter;
			}
		}
		/// <summary>
		/// Point 16 pixels along X on the top row, in 3D; pt3dCornerLT is the point 16 pixels down
		/// the left column.
		/// </summary>
		public Pt3d pt3dCornerTL {
			get {
				return getPt3dOf( new Pt2d( 16, 0 ) );
			}
		}
		public Pt3d pt3dCornerLT {
			get {
				return getPt3dOf( new Pt2d( 0, 16 ) );
			}
		}
		/// <summary>
		/// x行のx方向の画素の向きのベクトルは、dicomには横のピクセル数と列方向の移動ベクトル（対して直角を向く）が
		/// </summary>
		public Ve3d ve3dX { get { return m_ve3dX; } }
		/// <summary>
		/// y行のx方向の画素の向きのベクトルは、dicomには横のピクセル数と列方向の移動ベクトル（対して直角を向く）が
		/// </summary>
		public Ve3d ve3dY { get { return m_ve3dY; } }
		public Ve3d ve3dZ {
			get {
				if ( m_ve3dZ != null ) { return m_ve3dZ; }
				if ( m_ve3dX == null || m_ve3dY == null ) { return null; }
				// Combines X and Y with the Ve3d | operator, normalises the result and keeps it,
				// so later changes to X or Y do not refresh it.
				m_ve3dZ = ( m_ve3dX | m_ve3dY ).ve3dUnit( );
				return m_ve3dZ;
			}
		}

		/// <summary>
		/// 画像がまだ無い時に考えられる3D位置
		/// </summary>
		/// <param name="pt2dArg"></param>
		/// <returns></returns>
		public Pt3d getPt3dOf( Pt2d pt2dArg ) {
			// Maps a pixel position to 3D: top-left plus X scaled by column * pixel width plus Y
			// scaled by row * pixel height, e.g. (16, 0) at 0.5 mm moves 8 mm along X.
			if ( is3dAble == false ) { return new Pt3d( ); }
			Ve3d ve3dXPix =ve3dX * ( m_sz2dPix.Width * pt2dArg.dX );
			Ve3d ve3dYPix =ve3dY * ( m_sz2dPix.Height * pt2dArg.dY );
			return m_pt3dTopLeft + ve3dXPix + ve3dYPix;
		}
		/// <summary>
		/// Reverse of getPt3dOf: the offset from the top-left is combined with each axis through
		/// the &amp; operator and divided by the pixel size; with unit axes, 10 mm along X at 0.5
		/// mm gives column 20.
		/// </summary>
		public Pt2d proj3dIntoPt2d( Pt3d pt3dArg ) {
			if ( pt3dArg.isEmpty ) { return new Pt2d( ); }
			if ( is3dAble == false ) { return new Pt2d( ); }
			if ( m_ve3dX == null || m_ve3dY == null ) { calc3D( ); }

			Ve3d ve3dTopLeftToPt = pt3dArg - pt3dTopLeft;
			double dWidFromTL = ve3dTopLeftToPt & ve3dX;
			dWidFromTL /= m_sz2dPix.Width;
			double dHeiFromTL = ve3dTopLeftToPt & ve3dY;
			dHeiFromTL /= m_sz2dPix.Height;
			return new Pt2d( dWidFromTL, dHeiFromTL );
		}

		/// <summary>
		/// 枚数によって絶対値が無限大に上がってくPt2dと違って枚数が増えても距離が変わらないので判別しやすい
		/// </summary>
		/// <param name="pt3dArg"></param>
		/// <returns></returns>
		public double dDistFromPt3d( Pt3d pt3dArg ) {
			// Signed distance of a point from this slice's plane along the normal: the point's &
			// value minus that of the top-left corner. -32768.0 means no normal is available.
			if ( ve3dZ == null ) { return -32768.0; }
			Ve3d ve3djigen0 = ve3dZ.ve3dUnit( );
			Ve3d ve3dZero2Pt = pt3dArg - new Pt3d( 0.0, 0.0, 0.0 );
			Ve3d ve3dZero2Org = pt3dTopLeft - new Pt3d( 0.0, 0.0, 0.0 );
			double dInnerOrg = ve3dZero2Org & ve3djigen0;
			if ( dInnerOrg == -32768.0 ) { return -32768.0; }
			double dInner = ve3dZero2Pt & ve3djigen0;
			if ( dInner == -32768.0 ) { return -32768.0; }

			// e.g. a plane through z = 10 with normal (0,0,1) and a point at z = 12.5 give 2.5.
			return dInner - dInnerOrg;
		}
		/// <summary>
		/// 参照DCMのデータとDICOMアボカドの座標変換を計算する。アボカドの3次元マトリクス座標をすべて指定し、Pt2dの配列を返す。
		/// </summary>
		/// <param name="pt3dTLArg"></param>
		/// <param name="pt3dTRArg"></param>
		/// <param name="pt3dBRArg"></param>
		/// <param name="pt3dBLArg"></param>
		/// <param name="pt3dCTLArg"></param>
		/// <param name="pt3dCLTArg"></param>
		/// <returns></returns>
		public Pt2d[] apt2dProjAndIntSec( Pt3d pt3dTLArg, Pt3d pt3dTRArg, Pt3d pt3dBRArg, Pt3d pt3dBLArg, Pt3d pt3dCTLArg, Pt3d pt3dCLTArg ) {
			// Cuts another quadrilateral, given by its four 3D corners in order TL, TR, BR, BL,
			// with this slice's plane and returns everything in this slice's pixel coordinates.
			// Null if any input point is null.
			if ( pt3dTLArg == null || pt3dTRArg == null || pt3dBRArg == null || pt3dBLArg == null ) { return null; }
			if ( pt3dCTLArg == null || pt3dCLTArg == null ) { return null; }

			List<Pt2d> lstProjectedItr = new List<Pt2d>( );
			double dDistTL = dDistFromPt3d( pt3dTLArg );
			// A corner counts as lying on the plane when it is within 1 mm (squared distance below
			// 1.0); these corners are collected as crossing points directly.
			bool isOnTL = dDistTL*dDistTL < 1.0 ;
			Pt2d pt2dTL = proj3dIntoPt2d( pt3dTLArg );
			if ( isOnTL ) { lstProjectedItr.Add( pt2dTL ); }
			double dDistTR = dDistFromPt3d( pt3dTRArg );
			bool isOnTR = dDistTR*dDistTR < 1.0;
			Pt2d pt2dTR = proj3dIntoPt2d( pt3dTRArg );
			if ( isOnTR ) { lstProjectedItr.Add( pt2dTR ); }
			double dDistBR = dDistFromPt3d( pt3dBRArg );
			bool isOnBR = dDistBR*dDistBR < 1.0;
			Pt2d pt2dBR = proj3dIntoPt2d( pt3dBRArg );
			if ( isOnBR ) { lstProjectedItr.Add( pt2dBR ); }
			double dDistBL = dDistFromPt3d( pt3dBLArg );
			bool isOnBL = dDistBL*dDistBL < 1.0 ;
			Pt2d pt2dBL = proj3dIntoPt2d( pt3dBLArg );
			if ( isOnBL ) { lstProjectedItr.Add( pt2dBL ); }
			Pt2d pt2dCTL = proj3dIntoPt2d( pt3dCTLArg );
			Pt2d pt2dCLT = proj3dIntoPt2d( pt3dCLTArg );

			Pt2d pt2dItrTR = new Pt2d( );
			// An edge crosses the plane when its end corners lie on opposite sides and the product
			// of their distances is below -1, with neither end on the plane; a default Pt2d,
			// tested by isEmpty, marks an edge without a crossing.
			if ( ( dDistTL * dDistTR ) < -1.0 && !isOnTL && !isOnTR ) {
				// Each end is weighted by the other end's distance, which places the point where
				// the distance passes zero: dTL = -2 and dTR = 3 put it two fifths of the way from
				// TL to TR.
				pt2dItrTR = Pt2d.calcPt2dInDivi(  pt2dTL, -dDistTR , pt2dTR, dDistTL );
				lstProjectedItr.Add( pt2dItrTR );
			}
			Pt2d pt2dItrBR = new Pt2d( );
			if ( ( dDistTR * dDistBR ) < -1.0 && !isOnTR && !isOnBR ) {
				pt2dItrBR = Pt2d.calcPt2dInDivi( pt2dTR, -dDistBR , pt2dBR, dDistTR );
				lstProjectedItr.Add( pt2dItrBR );
			}
			Pt2d pt2dItrBL = new Pt2d( );
			if ( ( dDistBR * dDistBL ) < -1.0 && !isOnBR && !isOnBL ) {
				pt2dItrBL = Pt2d.calcPt2dInDivi(  pt2dBR, -dDistBL , pt2dBL, dDistBR );
				lstProjectedItr.Add( pt2dItrBL );
			}
			Pt2d pt2dItrTL = new Pt2d( );
			if ( ( dDistBL * dDistTL ) < -1.0 && !isOnBL && !isOnTL ) {
				pt2dItrTL = Pt2d.calcPt2dInDivi( pt2dBL, -dDistTL , pt2dTL, dDistBL );
				lstProjectedItr.Add( pt2dItrTL );
			}


			// Builds a closed ring in corner order with each crossing inserted between its two
			// corners, plus a parallel list of distances in which on-plane corners and crossings
			// count as 0.
			List<Pt2d> lstSortedPt2d = new List<Pt2d>( );
			List<double> lstAdfDist = new List<double>( );
			lstSortedPt2d.Add( pt2dTL );
			if ( isOnTL ) { lstAdfDist.Add( 0.0 ); }
			else { lstAdfDist.Add( dDistTL ); }
			if ( !pt2dItrTR.isEmpty ) {
				lstSortedPt2d.Add( pt2dItrTR );
				lstAdfDist.Add( 0.0 );
			}
			lstSortedPt2d.Add( pt2dTR );
			if ( isOnTR ) { lstAdfDist.Add( 0.0 ); }
			else { lstAdfDist.Add( dDistTR ); }
			if ( !pt2dItrBR.isEmpty ) {
				lstSortedPt2d.Add( pt2dItrBR );
				lstAdfDist.Add( 0.0 );
			}
			lstSortedPt2d.Add( pt2dBR );
			if ( isOnBR ) { lstAdfDist.Add( 0.0 ); }
			else { lstAdfDist.Add( dDistBR ); }
			if ( !pt2dItrBL.isEmpty ) {
				lstSortedPt2d.Add( pt2dItrBL );
				lstAdfDist.Add( 0.0 );
			}
			lstSortedPt2d.Add( pt2dBL );
			if ( isOnBL ) { lstAdfDist.Add( 0.0 ); }
			else { lstAdfDist.Add( dDistBL ); }
			if ( !pt2dItrTL.isEmpty ) {
				lstSortedPt2d.Add( pt2dItrTL );
				lstAdfDist.Add( 0.0 );
			}
			// Counts corners on each side; only iPlusCount is used to pick the output list below.
			int iMinusCount = 0;
			int iPlusCount = 0;
			foreach ( double d in lstAdfDist ) {
				if ( d < 0 ) {
					iMinusCount++;
				}
				else if ( 0 < d ) {
					iPlusCount++;
				}
			}

			//スライス面と交差しない
			List<Pt2d> lstSplitedPt2dTL = new List<Pt2d>( );
			List<Pt2d> lstSplitedPt2dBR = new List<Pt2d>( );
			// Fewer than two crossings: the plane does not split the shape, so the whole closed
			// ring goes to the TL list if any corner is on the positive side, else to the BR list.
			if ( lstProjectedItr.Count < 2 ) {
				Pt2d ptTmp = lstSortedPt2d[0];
				lstSortedPt2d.Add( ptTmp );
				if ( 0 < iPlusCount ) {
					foreach ( Pt2d pt in lstSortedPt2d ) {
						lstSplitedPt2dTL.Add( pt );
					}
				}
				else {
					foreach ( Pt2d pt in lstSortedPt2d ) {
						lstSplitedPt2dBR.Add( pt );
					}
				}
			}
				//スライス面と交差するが、ピクセルが無い面　例としては　スライス厚を厚く上げて　スライス同士の面が　ベクトルで突き出た狭間を　エリア指定ポイントしたとき
			else if ( lstProjectedItr.Count < 3 ) {

				// Exactly two crossings: rotate the ring right until it starts with a 0 followed
				// by a positive distance. Example: distances TL -2, TR 3, BR 4, BL -1 give ring
				// TL, X1, TR, BR, X2, BL, which rotates to X1, TR, BR, X2, BL, TL.
				for ( int iPlusCnt = 0; iPlusCnt < ( lstSortedPt2d.Count+2 ); iPlusCnt++ ) {
					if ( lstAdfDist[0] == 0.0 && 0.0 < lstAdfDist[1] ) {
						break;
					}
					double dLastDist = lstAdfDist[lstAdfDist.Count-1];
					lstAdfDist.RemoveAt( lstAdfDist.Count-1 );
					lstAdfDist.Insert( 0, dLastDist );
					Pt2d ptLast = lstSortedPt2d[lstSortedPt2d.Count-1];
					lstSortedPt2d.RemoveAt( lstSortedPt2d.Count-1 );
					lstSortedPt2d.Insert( 0, ptLast );
				}
				// After the ring is closed, the TL list takes the start, then points up to and
				// including the next point at distance zero or below (X1, TR, BR, X2 in the
				// example); the BR list takes the rest from that point (X2, BL, TL, X1).
				Pt2d ptTmp = lstSortedPt2d[0];
				lstSortedPt2d.Add( ptTmp );
				lstSplitedPt2dTL.Add( lstSortedPt2d[0] );
				lstSplitedPt2dTL.Add( lstSortedPt2d[1] );
				int iNext = 1;
				while ( true ) {
					iNext++;
					lstSplitedPt2dTL.Add( lstSortedPt2d[iNext] );
					if ( lstAdfDist[iNext] <= 0.0 ) {
						break;
					}
				}
				for ( ; iNext < lstSortedPt2d.Count; iNext++ ) {
					lstSplitedPt2dBR.Add( lstSortedPt2d[iNext] );
				}
			}
				//スライス面と交差し、ピクセルの枠取りが出来る面
			else {
				// Three or more crossings: the ring corners are added after the crossings, and
				// both side lists stay empty.
				foreach ( Pt2d pt2dTmp in lstSortedPt2d ) {
					lstProjectedItr.Add( pt2dTmp );
				}
			}

			// Result layout: BR-side points, an empty Pt2d, crossing points, an empty Pt2d,
			// TL-side points, an empty Pt2d, then the two reference points; callers split the
			// array at the empty entries.
			List<Pt2d> lstRet = new List<Pt2d>( );

			foreach ( Pt2d pt2dTmpBR in lstSplitedPt2dBR ) {
				lstRet.Add( pt2dTmpBR );
			}
			lstRet.Add( new Pt2d( ) );

			foreach ( Pt2d pt2dTmpItr in lstProjectedItr ) {
				lstRet.Add( pt2dTmpItr );
			}
			lstRet.Add( new Pt2d( ) );

			foreach ( Pt2d pt2dTmpTL in lstSplitedPt2dTL ) {
				lstRet.Add( pt2dTmpTL );
			}

			lstRet.Add( new Pt2d( ) );
			lstRet.Add( pt2dCTL );
			lstRet.Add( pt2dCLT );
			return lstRet.ToArray( );
		}


		#endregion ビュワーで使用するための3D用のプロパティ

		#region ◇デバッグ用
		public int iTimes {
			get {
				return m_iTimes;
			}
		}
		public void addTimes( ) {
			m_iTimes++;
		}
		public DateTime dtImgLoaded {
			get {
				if ( m_df != null ) { return m_df.dtLoaded; }
				if ( m_raw != null ) { return m_raw.dtLoaded; }
				if ( m_img != null ) { return m_img.dtLoaded; }
				return DateTime.MinValue;
			}
		}
		public DateTime dtImgRef {
			get {
				if ( m_df != null ) { return m_df.dtRef; }
				if ( m_raw != null ) { return m_raw.dtRef; }
				if ( m_img != null ) { return m_img.dtRef; }
				return DateTime.MinValue;
			}
		}
		public DateTime dtFiltLoaded { get { return m_dtFiltLoaded; } }
		public DateTime dtFiltRef { get { return m_dtFiltRef; } }
		/// <summary>
		/// Latest reference time of the image and the filter. Returns MinValue when a filter image
		/// is loaded but has not been read since it was set.
		/// </summary>
		public DateTime dtRef {
			get {
				DateTime dtRet = DateTime.MinValue;
				if ( DateTime.MinValue < dtImgLoaded ) { dtRet = dtImgRef; }
				if ( DateTime.MinValue < m_dtFiltLoaded ) {
					if ( DateTime.MinValue == m_dtFiltRef ) { return DateTime.MinValue; }
					if ( dtRet < m_dtFiltRef ) { dtRet = m_dtFiltRef; }
				}
				return dtRet;
			}
		}

		#endregion デバッグ用

		#endregion

		#region ■staticメソッド

		#region ◇階調変換用
		/// <summary>
		/// Starts with the identity table, so values pass through unchanged until a gamma is set.
		/// </summary>
		static dcmSlice2( ) {
			sm_aiGamma = new int[65536];
			for ( int i = 0; i < 65536; i++ ) {
				sm_aiGamma[i] = i;
			}
		}
		/// <summary>
		/// Copies 65536 bytes into the table, so the outputs range from 0 to 255. Returns true when
		/// the array is rejected; unlike setDGamma, it leaves the cached reduced tables in place.
		/// </summary>
		public static bool setAbyGamma( byte[] abyGammaArg ) {
			if ( abyGammaArg == null || abyGammaArg.Length < 65535 ) {
				return true;
			}
			Array.Copy( abyGammaArg, 0, sm_aiGamma, 0, 65536 );
			return false;
		}
		/// <summary>
		/// Fills the table with 65535 * (i/65535)^gamma, truncated. Gammas below 0.01 are rejected
		/// with true.
		/// </summary>
		public static bool setDGamma( double dGammaArg ) {
			if ( dGammaArg < 0.01 ) { return true; }
			for ( int i = 0; i < 65536; i++ ) {
				// Example: gamma 2 and i = 32768 give about 16384.25, stored as 16384.
				int iValue = (int)( Math.Pow( i/ 65535.0, dGammaArg ) * 65535);
				if ( 65535 < iValue ) {
					iValue = 65535;
				}
				sm_aiGamma[i] = iValue;
			}
			// Each index here is 65536 - 2^k; raising it to at least itself makes the top input
			// reach full scale after aiGamma shifts by k bits, e.g. 65280 >> 8 = 255 for 256
			// levels.
			if ( sm_aiGamma[65535] < 65535 ) { sm_aiGamma[65535] = 65535; }
			if ( sm_aiGamma[65534] < 65534 ) { sm_aiGamma[65534] = 65534; }
			if ( sm_aiGamma[65532] < 65532 ) { sm_aiGamma[65532] = 65532; }
			if ( sm_aiGamma[65528] < 65528 ) { sm_aiGamma[65528] = 65528; }
			if ( sm_aiGamma[65520] < 65520 ) { sm_aiGamma[65520] = 65520; }
			if ( sm_aiGamma[65504] < 65504 ) { sm_aiGamma[65504] = 65504; }
			if ( sm_aiGamma[65472] < 65472 ) { sm_aiGamma[65472] = 65472; }
			if ( sm_aiGamma[65408] < 65408 ) { sm_aiGamma[65408] = 65408; }
			if ( sm_aiGamma[65280] < 65280 ) { sm_aiGamma[65280] = 65280; }

			// Reduced tables built from the old curve are discarded so that aiGamma rebuilds them.
			sm_dicAiByI = null;
			return false;
		}
		/// <summary>
		/// Returns the gamma table reduced to a power-of-two level count, or null outside 2 to
		/// 65536; each result is built once and cached.
		/// </summary>
		public static int[] aiGamma( int iArg ) {
			if ( iArg < 2 || 65536 < iArg ) { return null;}


			if ( sm_dicAiByI == null ) { sm_dicAiByI = new Dictionary<int,int[]>( ); }
			if ( sm_dicAiByI.ContainsKey( iArg ) ) { return sm_dicAiByI[iArg]; }
			int iSoukeiRi = 65536;
			int iCut = 0;
			// Halves from 65536 until the value is at most iArg, counting the shifts: 4096 gives
			// shift 4 and mask 4095, while 1000 rounds down to 512 levels, with shift 7 and mask
			// 511.
			while ( iArg < iSoukeiRi ) {
				iSoukeiRi = iSoukeiRi/ 2 ;
				iCut++;
			}
			iSoukeiRi--;

			int[] aiMini = new int[65536];
			for ( int i =0; i < 65536; i++ ) {
				aiMini[i] = ( iSoukeiRi & ( sm_aiGamma[i] >> iCut ) );
			}
			sm_dicAiByI.Add( iArg, aiMini );
			return aiMini;


			}

		#endregion

		#region ◇述語メソッド用

		/// <summary>
		/// Keeps the slices whose frame-corrected location lies within half of dZArg of dLocArg,
		/// plus 0.01 mm tolerance: location 10 and dZ 5 keep 7.49 to 12.51. Null entries are
		/// skipped.
		/// </summary>
		public static List<dcmSlice2> selectLstSliceByMm( double dLocArg, List<dcmSlice2> lstSliceArg, double dZArg ) {
			if ( lstSliceArg == null ) { throw new ArgumentNullException( "lstSliceArg" ); }
			double dLocAdd = dLocArg + dZArg/ 2.0 + 0.01;
			double dLocSub = dLocArg - dZArg/ 2.0 - 0.01;
			List<dcmSlice2> lstRet = new List<dcmSlice2>( );
			foreach ( dcmSlice2 slTmp in lstSliceArg ) {
				if ( slTmp == null ) { continue; }
				if ( slTmp.dSliceLoc < dLocSub || dLocAdd < slTmp.dSliceLoc ) { continue; }
				lstRet.Add( slTmp );
			}
			return lstRet;
		}

		/// <summary>
		/// Takes (iConvArg-1)/2 neighbours on each side of sliceArg and repeats the end slices
		/// beyond the list ends: iConvArg 5 at index 1 of 10 gives indices 0, 0, 1, 2, 3. An even
		/// count rounds down (4 gives 3 slices), and a slice not found gives an empty list.
		/// </summary>
		public static List<dcmSlice2> selectLstSliceByIdx( dcmSlice2 sliceArg, List<dcmSlice2> lstSliceArg, int iConvArg ) {
			if ( sliceArg == null ) { throw new ArgumentNullException( "sliceArg" ); }
			if ( lstSliceArg == null ) { throw new ArgumentNullException( "lstSliceArg" ); }

			List<dcmSlice2> lstRet = new List<dcmSlice2>( );
			// Uses Equals, which for this class is reference identity unless overridden, so
			// sliceArg must be the very object stored in the list.
			int iThisIdx = lstSliceArg.FindIndex( sliceArg.Equals );
			if ( iThisIdx < 0 ) { return lstRet; }
			int iStart = iThisIdx-(iConvArg-1)/2;
			int iEnd = iThisIdx+(iConvArg-1)/2;
			int iCnt = lstSliceArg.Count;
			for ( int iSub = iStart; iSub <= iEnd; iSub++ ) {
				if ( iSub < 0 ) {
					lstRet.Add( lstSliceArg[0] );
				}
				else if ( iSub < iCnt ) {
					lstRet.Add( lstSliceArg[iSub] );
				}
				else {
					lstRet.Add( lstSliceArg[iCnt-1] );
				}
			}
			return lstRet;
		}

		/// <summary>
		/// Returns true when the rescale intercept or slope differs among the non-null slices
		/// compared, starting from index 1, and false otherwise.
		/// </summary>
		public static bool checkSameRiRs( List<dcmSlice2> lstSliceArg ) {
			if ( lstSliceArg == null ) { throw new ArgumentNullException( "lstSliceArg" ); }
			bool isFirst = true; 
			bool isChangeRiRs = false;
			double dRI = 0;
			double dRS = 1;
			for ( int i = 1; i < lstSliceArg.Count; i++ ) {
				if ( lstSliceArg[i] == null ) { continue; }
				if ( isFirst ) {
					isFirst = false;
					dRI = lstSliceArg[i].dRI;
					dRS = lstSliceArg[i].dRS;
				}
				else if ( dRI != lstSliceArg[i].dRI || dRS != lstSliceArg[i].dRS ) {
					isChangeRiRs = true;
					break;
				}
			}
			return isChangeRiRs;
		}

		#endregion

		#region ◇ビューワ用
		public static img_prinerix.Plane calcMask( dcmSlice2 sliceArg , Rectangle rectMaskArg ) {
			if ( sliceArg == null ) { return null; }
			return Plane.calcMask( sliceArg.plImg, rectMaskArg );
		}
		#endregion ビューワ用

		#region ◇ソリッドフィルタ用

		/// <summary>
		/// 平滑化フィルター（減光処理） (2ビットシフト)
		/// </summary>
		public static img_prinerix.Plane calcPlaneSharp2( dcmSlice2 sliceArg, double dSharpArg ) {
			//初期値
			if ( sliceArg == null ) { throw new ArgumentNullException( "sliceArg" ); }

			// 参照画像の取得と準備。画像読み込み判定
			Plane pl1 = sliceArg.plImg;
			// Null when the slice has no image to load.
			if ( null == pl1 ) { return null; }

			// 平滑化フィルター（減光処理） (2ビットシフト)
			return Plane.calcPlaneSharp2( pl1, dSharpArg );
		}

		//アベレージ filt 平均
		public static img_prinerix.Plane calcCubeAve( dcmSlice2 sliceArg, List<dcmSlice2> lstSliceArg, bool isMmArg, double dXArg, double dYArg, double dZArg ) {
			//初期値
			if ( sliceArg == null ) { throw new ArgumentNullException( "sliceArg" ); }
			if ( lstSliceArg == null ) { throw new ArgumentNullException( "lstSliceArg" ); }
			if ( dXArg < 0.0 ) { throw new ArgumentOutOfRangeException( "dXArg", "dXArg MUST be 0 or larger." ); }
			if ( dYArg < 0.0 ) { throw new ArgumentOutOfRangeException( "dYArg", "dYArg MUST be 0 or larger." ); }
			if ( dZArg < 0.0 ) { throw new ArgumentOutOfRangeException( "dZArg", "dZArg MUST be 0 or larger." ); }


			// スライスリストの取得
			List<dcmSlice2> lstSlice = null;
			if ( dZArg < 0.0 ) {
				lstSlice = lstSliceArg;
			}
			else {
				// dZArg is the depth in mm when isMmArg is set, and otherwise a slice count passed
				// to selectLstSliceByIdx. No matching slices gives null.
				lstSlice = isMmArg ? selectLstSliceByMm( sliceArg.dSliceLoc, lstSliceArg, dZArg ) : selectLstSliceByIdx( sliceArg, lstSliceArg, (int)dZArg );
			}
			if ( lstSlice == null || lstSlice.Count < 1 ) { return null; }

			// 参照画像リストの取得準備
			Plane[] aplSrcList = new Plane[lstSlice.Count];


			// Each image is captured only while it is read, so the source can drop the frame from
			// its cache again afterwards; the Plane references remain in the array.
			for ( int i = 0; i < lstSlice.Count; i++ ) {
				DateTime dtHandle = lstSlice[i].captureImg( );
				aplSrcList[i] = lstSlice[i].plImg;
				lstSlice[i].releaseImg( dtHandle );
			}

			// 平滑化
			int iCubeX = isMmArg ? (int)( ( dXArg/ 2.0 )/ sliceArg.sz2dPix.Width ) : (int)( dXArg- 1 ) / 2;
			// Half-kernel in pixels: in mm mode, 3 mm at 0.5 mm pixels gives (3/2)/0.5 = 3; in
			// count mode the cast comes before the division, so 5 gives 2 and 0 gives 0.
			int iCubeY = isMmArg ? (int)( ( dYArg/ 2.0 )/ sliceArg.sz2dPix.Height ) : (int)( dYArg- 1 ) / 2;
			return Plane.calcCubeAve( aplSrcList, iCubeX, iCubeY );
		}
		//シャープ sharp
		public static img_prinerix.Plane calcCubeSharp( dcmSlice2 sliceArg, List<dcmSlice2> lstSliceArg, bool isMmArg,
			double dXArg, double dYArg, double dZArg, double dSharpArg ) {
			//初期値
			if ( sliceArg == null ) { throw new ArgumentNullException( "sliceArg" ); }
			if ( lstSliceArg == null ) { throw new ArgumentNullException( "lstSliceArg" ); }
			if ( dXArg < 0.0 ) { throw new ArgumentOutOfRangeException( "dXArg", "dXArg MUST be 0 or larger." ); }
			if ( dYArg < 0.0 ) { throw new ArgumentOutOfRangeException( "dYArg", "dYArg MUST be 0 or larger." ); }
			if ( dZArg < 0.0 ) { throw new ArgumentOutOfRangeException( "dZArg", "dZArg MUST be 0 or larger." ); }


			// スライスリストの取得
			List<dcmSlice2> lstSlice = null;
			if ( dZArg < 0.0 ) {
				lstSlice = lstSliceArg;
			}
			else {
				lstSlice = isMmArg ? selectLstSliceByMm( sliceArg.dSliceLoc, lstSliceArg, dZArg ) : selectLstSliceByIdx( sliceArg, lstSliceArg, (int)dZArg );
			}
			if ( lstSlice == null || lstSlice.Count < 1 ) { return null; }

			// 参照画像リストの取得準備
			Plane[] aplSrcList = new Plane[lstSlice.Count];
			for ( int i = 0; i < lstSlice.Count; i++ ) {
				DateTime dtHandle = lstSlice[i].captureImg( );
				aplSrcList[i] = lstSlice[i].plImg;
				lstSlice[i].releaseImg( dtHandle );
			}

			// 画像の取得と準備。画像読み込み判定
			DateTime dt = sliceArg.captureImg( );
			Plane pl1 = sliceArg.plImg;
			sliceArg.releaseImg( dt );

			int iParX = isMmArg ? (int)( ( dXArg/ 2.0 )/ sliceArg.sz2dPix.Width ) : (int)( dXArg- 1 ) / 2;
			int iParY = isMmArg ? (int)( ( dYArg/ 2.0 )/ sliceArg.sz2dPix.Height ) : (int)( dYArg- 1 ) / 2;
			return Plane.calcCubeSharp( pl1, aplSrcList, iParX, iParY, dSharpArg );


		}
		//ミディアン　medi　am
		public static img_prinerix.Plane calcCubeMed( dcmSlice2 sliceArg, List<dcmSlice2> lstSliceArg, bool isMmArg, double dXArg, double dYArg, double dZArg ) {
			//初期値
			if ( sliceArg == null ) { throw new ArgumentNullException( "sliceArg" ); }
			if ( lstSliceArg == null ) { throw new ArgumentNullException( "lstSliceArg" ); }
			if ( dXArg < 0.0 ) { throw new ArgumentOutOfRangeException( "dXArg", "dXArg MUST be 0 or larger." ); }
			if ( dYArg < 0.0 ) { throw new ArgumentOutOfRangeException( "dYArg", "dYArg MUST be 0 or larger." ); }
			if ( dZArg < 0.0 ) { throw new ArgumentOutOfRangeException( "dZArg", "dZArg MUST be 0 or larger." ); }


			// スライスリストの取得
			List<dcmSlice2> lstSlice = null;
			if ( dZArg < 0.0 ) {
				lstSlice = lstSliceArg;
			}
			else {
				lstSlice = isMmArg ? selectLstSliceByMm( sliceArg.dSliceLoc, lstSliceArg, dZArg ) : selectLstSliceByIdx( sliceArg, lstSliceArg, (int)dZArg );
			}
			if ( lstSlice == null || lstSlice.Count < 1 ) { return null; }

			// 参照画像リストの取得準備 
			Plane[] aplSrcList = new Plane[lstSlice.Count];
			for ( int i =0; i < lstSlice.Count; i++ ) {
				DateTime dtHandle = lstSlice[i].captureImg( );
				aplSrcList[i] = lstSlice[i].plImg;
				lstSlice[i].releaseImg( dtHandle );
			}

			// Same slice selection, image reads and kernel sizes as calcCubeAve, passed to the
			// median filter.
			int iParX = isMmArg ? (int)( ( dXArg/ 2.0 )/ sliceArg.sz2dPix.Width ) : (int)( dXArg- 1 ) / 2;
			int iParY = isMmArg ? (int)( ( dYArg/ 2.0 )/ sliceArg.sz2dPix.Height ) : (int)( dYArg- 1 ) / 2;
			return Plane.calcCubeMed( aplSrcList, iParX, iParY );
		}
		//ダイヤレート dilate
		public static img_prinerix.Plane calcCubeDilate( dcmSlice2 sliceArg, List<dcmSlice2> lstSliceArg, bool isMmArg, double dXArg, double dYArg, double dZArg ) {
			if ( sliceArg == null ) { throw new ArgumentNullException( "sliceArg" ); }
			if ( lstSliceArg == null ) { throw new ArgumentNullException( "lstSliceArg" ); }
			if ( dXArg < 0.0 ) { throw new ArgumentOutOfRangeException( "dXArg", "dXArg MUST be 0 or larger." ); }
			if ( dYArg < 0.0 ) { throw new ArgumentOutOfRangeException( "dYArg", "dYArg MUST be 0 or larger." ); }
			if ( dZArg < 0.0 ) { throw new ArgumentOutOfRangeException( "dZArg", "dZArg MUST be 0 or larger." ); }


			// スライスリストの取得  ダイヤレートは拡大：他の画像の、以下のスライスにおける同じX,Y座標の3x3画素数が、中央が0の時に0以外含んでいたら、中央も0以外にする。
			List<dcmSlice2> lstSlice = null;
			if ( dZArg < 0.0 ) {
				lstSlice = lstSliceArg;
			}
			else {
				lstSlice = isMmArg ? selectLstSliceByMm( sliceArg.dSliceLoc, lstSliceArg, dZArg ) : selectLstSliceByIdx( sliceArg, lstSliceArg, (int)dZArg );
			}
			if ( lstSlice == null || lstSlice.Count < 1 ) { return null; }

			// 参照画像リストの取得準備
			Plane[] aplSrcList = new Plane[lstSlice.Count];
			for ( int i = 0; i < lstSlice.Count; i++ ) {
				DateTime dtHandle = lstSlice[i].captureImg( );
				aplSrcList[i] = lstSlice[i].plImg;
				lstSlice[i].releaseImg( dtHandle );
			}

			// Same slice selection, image reads and kernel sizes as calcCubeAve, passed to the
			// dilate filter.
			int iParX = isMmArg ? (int)( ( dXArg/ 2.0 )/ sliceArg.sz2dPix.Width ) : (int)( dXArg- 1 ) / 2;
			int iParY = isMmArg ? (int)( ( dYArg/ 2.0 )/ sliceArg.sz2dPix.Height ) : (int)( dYArg- 1 ) / 2;
			return Plane.calcCubeDilate( aplSrcList, iParX, iParY );

		}
		//エロード erode
		public static img_prinerix.Plane calcCubeErode( dcmSlice2 sliceArg, List<dcmSlice2> lstSliceArg, bool isMmArg, double dXArg, double dYArg, double dZArg ) {
			if ( sliceArg == null ) { throw new ArgumentNullException( "sliceArg" ); }
			if ( lstSliceArg == null ) { throw new ArgumentNullException( "lstSliceArg" ); }
			if ( dXArg < 0.0 ) { throw new ArgumentOutOfRangeException( "dXArg", "dXArg MUST be 0 or larger." ); }
			if ( dYArg < 0.0 ) { throw new ArgumentOutOfRangeException( "dYArg", "dYArg MUST be 0 or larger." ); }
			if ( dZArg < 0.0 ) { throw new ArgumentOutOfRangeException( "dZArg", "dZArg MUST be 0 or larger." ); }

			//スライスリストの取得－－　	エロードは圧縮：他の画像の、以下のスライスにおける同じX,Y座標が、中央が1の時に1を含んでいなかったら、中央は0にする。
			List<dcmSlice2> lstSlice = null;
			if ( dZArg < 0.0 ) {
				lstSlice = lstSliceArg;
			}
			else {
				lstSlice = isMmArg ? selectLstSliceByMm( sliceArg.dSliceLoc, lstSliceArg, dZArg ) : selectLstSliceByIdx( sliceArg, lstSliceArg, (int)dZArg );
			}
			if ( lstSlice == null || lstSlice.Count < 1 ) { return null; }

			// 参照画像リストの取得準備 
			Plane[] aplSrcList = new Plane[lstSlice.Count];
			for ( int i = 0; i < lstSlice.Count; i++ ) {
				DateTime dtHandle = lstSlice[i].captureImg( );
				aplSrcList[i] = lstSlice[i].plImg;
				lstSlice[i].releaseImg( dtHandle );
			}

			// Same slice selection, image reads and kernel sizes as calcCubeAve, passed to the
			// erode filter.
			int iParX = isMmArg ? (int)( ( dXArg/ 2.0 )/ sliceArg.sz2dPix.Width ) : (int)( dXArg- 1 ) / 2;
			int iParY = isMmArg ? (int)( ( dYArg/ 2.0 )/ sliceArg.sz2dPix.Height ) : (int)( dYArg- 1 ) / 2;
			return Plane.calcCubeErode( aplSrcList, iParX, iParY );
		}

		/// <summary>
		/// ハイスピード　メディアン　high speed median
		/// </summary>
		public static img_prinerix.Plane calcCubeHSMedian( dcmSlice2 sliceArg, List<dcmSlice2> lstSliceArg, bool isMmArg, double dXArg, double dYArg, double dZArg ) {
			//初期値
			if ( sliceArg == null ) { throw new ArgumentNullException( "sliceArg" ); }
			if ( lstSliceArg == null ) { throw new ArgumentNullException( "lstSliceArg" ); }
			if ( dXArg < 0.0 ) { throw new ArgumentOutOfRangeException( "dXArg", "dXArg MUST be 0 or larger." ); }
			if ( dYArg < 0.0 ) { throw new ArgumentOutOfRangeException( "dYArg", "dYArg MUST be 0 or larger." ); }
			if ( dZArg < 0.0 ) { throw new ArgumentOutOfRangeException( "dZArg", "dZArg MUST be 0 or larger." ); }

			// スライスリストの取得
			List<dcmSlice2> lstSlice = null;
			if ( dZArg < 0.0 ) {
				lstSlice = lstSliceArg;
			}
			else {
				lstSlice = isMmArg ? selectLstSliceByMm( sliceArg.dSliceLoc, lstSliceArg, dZArg ) : selectLstSliceByIdx( sliceArg, lstSliceArg, (int)dZArg );
			}
			if ( lstSlice == null || lstSlice.Count < 1 ) { return null; }

			// 参照画像リストの取得準備
			Plane[] aplSrcList = new Plane[lstSlice.Count];
			for ( int i = 0; i < lstSlice.Count; i++ ) {
				DateTime dtHandle = lstSlice[i].captureImg( );
				aplSrcList[i] = lstSlice[i].plImg;
				lstSlice[i].releaseImg( dtHandle );
			}

			// Same slice selection, image reads and kernel sizes as calcCubeAve, passed to the
			// high-speed median filter.
			int iCubeX = isMmArg ? (int)( ( dXArg/ 2.0 )/ sliceArg.sz2dPix.Width ) : (int)( dXArg- 1 ) / 2;
			int iCubeY = isMmArg ? (int)( ( dYArg/ 2.0 )/ sliceArg.sz2dPix.Height ) : (int)( dYArg- 1 ) / 2;
			return Plane.calcCubeHSMedian( aplSrcList, iCubeX, iCubeY );
		}


		#endregion
		#endregion
		/// <summary>
		/// unread is the fallback for type text the constructor does not recognise; nc marks a
		/// non-image placeholder line.
		/// </summary>
		private enum SrcType { unread, dcm, raw, img, nc };
	}
}
