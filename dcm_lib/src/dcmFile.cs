/*
 * Loads a DICOM file into one in-memory byte buffer, splits it into a list of dcmElement records,
 * and copies selected header values (UIDs, numbering, geometry, pixel layout, rescale and window
 * values) into fields through setEleToDf. Pixel data is decoded on demand: plImgNo turns one image
 * number into a Plane by raw bit unpacking, a codec path or a .NET fallback chosen from the
 * transfer format, and caches it in memory and optionally in a hashed cache file. Edits go through
 * convEle, which applies a key/value text command to matching elements, and through overWriteTag
 * and the writePl methods, which replace tag and pixel data; saveFile then recomputes group
 * lengths and writes preamble, marker and elements. Callers take capture handles with captureDcm
 * or captureImgNo and give the returned DateTime back to the matching release method, so that
 * buffers and planes are not dropped while in use. Most methods report failure by returning true
 * and prepending a message to strError.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Binary;
using System.Linq;
using System.Security.Cryptography;

using buf_prinerix;
using img_prinerix;
using coor;

using FileSysPrinerix;
using misc;

using mime_ext;
using dcm_lib.Properties;

namespace dcm_lib{
	/// <summary>
	/// One instance serves one file for its whole life: loadFile refuses to run unless status is
	/// still unloaded, so a new dcmFile is needed for every file. Most bool methods use true for
	/// failure and false for success.
	/// </summary>
	public class dcmFile {
		/// <summary>
		/// Selects the fixed-width layout that convStr2Dt parses: date is yyyyMMdd, time is HHmmss
		/// with an optional fraction after a dot, datetime is both joined.
		/// </summary>
		public enum DateTimeType{ date,time,datetime};
		/// <summary>
		/// Files longer than this (1 MiB) get their first 134 bytes checked by checkIsDcm before
		/// the whole file is read; smaller files are read at once and checked while parsing.
		/// </summary>
		private const int I_FILE_MAX = 1048576;
		/// <summary>
		/// loadFile steps through nonexistent, unreadable, nonDicom, badDicom and goodDicom as each
		/// stage passes, so the value left shows how far loading got. badDicom means elements were
		/// parsed with errors; editing methods require goodDicom, while readers also accept
		/// badDicom.
		/// </summary>
		public enum state{
			unloaded,
			goodDicom,
			badDicom,
			nonDicom,
			unreadable,
			nonexistent
		}
		/// <summary>
		/// conventional means "DICM" was found at offset 128 after a 128-byte preamble; surpressed
		/// means the file starts directly with an element whose first two bytes read as group 2, 8
		/// or 16.
		/// </summary>
		public enum dcmType{
			unrecognizable,
			conventional,
			surpressed
		}
		/// <summary>
		/// patPos parses these names case-insensitively from the stored position string; undefined
		/// means not parsed yet, unspecified means missing, shorter than 3 characters or not a name
		/// listed here.
		/// </summary>
		public enum PatPosition{
			undefined,
			unspecified,
			FFS,
			HFS,
			FFP,
			HFP,
			HFDR,
			FFDR,
			HFDL,
			FFDL
		}
		/// <summary>
		/// Collects messages newest first through addError; null means nothing was logged since
		/// construction or the last clearErrMsg.
		/// </summary>
		private string m_strError = null;
		private state m_status = state.unloaded;
		dcmType m_dcmType = dcmType.unrecognizable;
		/// <summary>
		/// Whole file contents. m_bstr128 and the frame views built by bstrImgFrame and
		/// writePlToFrame point into its bBufData at fixed offsets.
		/// </summary>
		bString m_bstrBuf = null;
		/// <summary>
		/// The 128-byte preamble; null for files without one, and then saveFile writes neither
		/// preamble nor the "DICM" marker.
		/// </summary>
		bString m_bstr128 = null;
		private DateTime m_dtFile;
		/// <summary>
		/// True only while loadFile runs; isDcmLoaded reports false during that time and reloadDcm
		/// waits on it.
		/// </summary>
		private bool m_isDcmLoading;
		/// <summary>
		/// Outstanding handles from captureDcm; while any remain, saveMemDcm leaves the buffer
		/// alone.
		/// </summary>
		private List<DateTime> m_lstDtCaptureDcm;
		/// <summary>
		/// Top-level elements in file order. Tag lookup in convEle and insertion in overWriteTag
		/// both rely on ascending lTag order.
		/// </summary>
		List<dcmElement> m_lstElement = new List<dcmElement>();
		private string m_strPath = "";
		/// <summary>
		/// Transfer format set through setFileFmt; its isCmp, isLs, isLess and isFi flags choose
		/// the decode path in loadImgNo and the encode path in bstrImgFromPl.
		/// </summary>
		private FmtDcm m_fmtDcm;
		private bool m_isBigEndian = false;
		/// <summary>
		/// Set when the pixel element's actual VR is OW; together with big-endian it makes
		/// calcBstrImgToPlane swap bytes within each pair.
		/// </summary>
		private bool m_isImgOw = false;
		private bool m_isEncapslated = false;
		private string m_strEncoding;
		private string m_strModality = "";
		private string m_strConvKernel = "";
		/// <summary>
		/// Study, series, acquisition and instance numbers feed lOrderBy; readToStringToInt gives
		/// -1 when the text cannot be parsed.
		/// </summary>
		private int m_iStudy = 0;
		private int m_iSeries = 0;
		private int m_iAcquisition = 0;
		private int m_iInstance = 0;
		/// <summary>
		/// UIDs taken from 0020,000D, 0020,000E and 0008,0018 in setEleToDf.
		/// </summary>
		private string m_strStUid = null;
		private string m_strSeUid = null;
		private string m_strInUid = null;
		private double m_dSliceLoc = 0;
		private double m_dSliceThick = 0;
		private bool m_isSigned = true;
		/// <summary>
		/// Bit layout of a sample; m_iBitLow is not read from the file but derived in loadFile as
		/// high bit + 1 - bits stored.
		/// </summary>
		private int m_iBitAlloc = 0;
		private int m_iBitStored = 0;
		private int m_iBitHigh = 0;
		private int m_iBitLow = 0;
		/// <summary>
		/// Values of 0028,1052 and 0028,1053 (rescale intercept and slope in DICOM); loadFile
		/// forces a near-zero slope to 1.
		/// </summary>
		private double m_dRI = 0;
		private double m_dRS = 0;
		/// <summary>
		/// True when slope is within 0.001 of 1 and intercept within 0.5 of 0, so pixel values need
		/// no rescaling.
		/// </summary>
		private bool m_isRI0RS1 = false;
		private bool m_isMono1 = false;
		/// <summary>
		/// Defaults 127.5 and 255 cover an 8-bit range; loadFile puts them back whenever the file's
		/// width is almost zero.
		/// </summary>
		private double m_dWl = 127.5;
		private double m_dWw = 255;
		/// <summary>
		/// Bytes per sample; -1 until loadFile sets it for uncompressed or RLE data, or until the
		/// iDepth getter works it out for compressed formats.
		/// </summary>
		private int m_iDepth = -1;
		private int m_iSamples = 1;
		/// <summary>
		/// From 0028,0006: true when samples are stored plane by plane (all of sample 0, then all
		/// of sample 1) instead of interleaved per pixel.
		/// </summary>
		private bool m_isSmpByPlane = false;
		private int m_iImgWidth = 0;
		private int m_iImgHeight = 0;
		/// <summary>
		/// Declared frame count from 0028,0008, default 1; the iFrameCount getter may lower it once
		/// to what the pixel data can actually hold.
		/// </summary>
		private int m_iFrameCount = 1;
		/// <summary>
		/// Cache for dPx2Suv: 0 means not computed, -1 means computing failed, a positive value is
		/// the factor.
		/// </summary>
		private double m_dPx2Suv = 0;
		/// <summary>
		/// The pixel data element 7FE0,0010; null means the file has no image and every image
		/// accessor returns null or 0.
		/// </summary>
		private dcmElement m_eleImg = null;
		/// <summary>
		/// Raw item index read by bstrImg; comes from 0054,1330 or the setter, and counts item 0
		/// unlike image numbers.
		/// </summary>
		private int m_iImgNestIdx = 0;
		private bool m_isInvImgEndian = false;
		/// <summary>
		/// Changing this flag clears all decoded planes and file-cache bookkeeping so later reads
		/// decode again; setting the same value does nothing.
		/// </summary>
		public bool isInvImgEndian{
			get{ return m_isInvImgEndian; }
			set{
				if(m_isInvImgEndian==value) return;
				m_isInvImgEndian = value;
				invalidateImg();
			}
		}
		Rectangle m_rectMask = Rectangle.Empty;
		/// <summary>
		/// Image numbers are the same numbers plImgNo and bstrImgNo take, not raw item indexes.
		/// </summary>
		Dictionary<int,Plane> m_dicPlByINo = new Dictionary<int,Plane>();		//plane cached per Inumber
		/// <summary>
		/// Capture handles per image number; a key is removed once its list empties, so ContainsKey
		/// alone tells isCapturedNo whether a number is in use.
		/// </summary>
		Dictionary<int,List<DateTime>> m_dicLstDtCaptureByINo = new Dictionary<int,List<DateTime>>();
		/// <summary>
		/// Folder for cache files; null turns file caching off because strImgCachePath then returns
		/// null.
		/// </summary>
		string m_strImgCacheDir = null;
		string m_strImgCacheExt = ".cache";
		Dictionary<int,bool> m_dicIsImgCachedOnFileByINo = new Dictionary<int,bool>();	//image cached Inumber
		/// <summary>
		/// The SHA-256 kept here is the only thing restoreImgFromFile trusts; a file without a
		/// matching hash is never deserialized.
		/// </summary>
		Dictionary<int,byte[]> m_dicAbyHashImgCacheByINo = new Dictionary<int,byte[]>();	//hash of cache file content per Inumber
		DateTime m_dtLoaded;										//the time when to be loaded.
		DateTime m_dtRef = DateTime.MinValue;						//the time when to be referenced.
		/// <summary>
		/// Per-tag string caches filled lazily by the getStringXxxOfTag methods and reset to null
		/// by overWriteTag so edited values are read again.
		/// </summary>
		Dictionary<long,string> m_dicStrAsciiBsByLTag = null;
		Dictionary<long,string> m_dicStrCwPathByLTag = null;
		Dictionary<long,string> m_dicStrDispByLTag = null;

		/// <summary>
		/// Parsed from 0020,0032 as a list of decimals; null when absent.
		/// </summary>
		private double[] m_adPtTopLeft;
		/// <summary>
		/// Parsed from 0020,0037 as a list of decimals.
		/// </summary>
		private double[] m_adVxVy;
		/// <summary>
		/// From 0028,0030, reduced to exactly two values or null by setEleToDf.
		/// </summary>
		private double[] m_adSzPix = null;
		private double[] m_adOffset;
		/// <summary>
		/// Text of 0020,0020; m_strOriX and m_strOriY are split from it lazily by calcStrOriXY.
		/// </summary>
		private string m_strOrientation;
		private string m_strOriX;
		private string m_strOriY;
		private string m_strPPos;							//patient position
		/// <summary>
		/// Cached parse of m_strPPos; undefined means patPos has not run yet.
		/// </summary>
		private PatPosition m_ppos = PatPosition.undefined;	//patient position

		/// <summary>
		/// Swaps each byte pair of the current nested image in place, e.g. bytes 12 34 56 become 34
		/// 12 56; a trailing odd byte stays where it is. loadFile calls it once for good files when
		/// the flag is set.
		/// </summary>
		private void filterInvEndian(){
			if(m_isInvImgEndian==false) return;
			bString bstr = bstrImg;
			for(int i=0; i<(bstr.lLen-1); i+=2){
				byte by = bstr.abyData[bstr.lStart+i];
				bstr.abyData[bstr.lStart+i] = bstr.abyData[bstr.lStart+i+1];
				bstr.abyData[bstr.lStart+i+1] = by;
			}
		}
		/// <summary>
		/// Guard used at the top of editing methods: logs and returns true unless status is
		/// goodDicom.
		/// </summary>
		public bool checkValidity(){
			if(state.goodDicom!=m_status){
				addError(dcmFile_str.convEndian_DicomInvalid+"\n"+
					string.Format(dcmFile_str._FILE,m_strPath)+"\n"
				);
				return true;
			}
			return false;
		}
		/// <summary>
		/// Converts every element of group 3 and above to the requested byte order; groups 0 to 2
		/// keep their order. Nothing is done when the order already matches. The first element that
		/// fails stops the loop with true, after m_isBigEndian has already been set.
		/// </summary>
		public bool setEndian(bool isBigArg){
			if(checkValidity()) return true;
			if(m_isBigEndian==isBigArg) return false;
			m_isBigEndian = isBigArg;
			for(int i=0; i<m_lstElement.Count; i++){
				dcmElement ele = m_lstElement[i];
				if(2 >= ele.iTag1) continue;
				if(ele.setEndian(isBigArg)){
					addError(dcmFile_str.convEndian_InvEndianFailed+"\n"+
						string.Format(dcmFile_str._FILE,m_strPath)+
						ele.strError
					);
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Switches elements of group 3 and above between explicit and implicit VR, then updates
		/// m_fmtDcm: implicit always becomes imLit, while explicit only changes imLit to exLit and
		/// keeps any other format.
		/// </summary>
		public bool setExIm(bool isExArg){
			if(checkValidity()) return true;
			for(int i=0; i<m_lstElement.Count; i++){
				dcmElement ele = m_lstElement[i];
				if(2 >= ele.iTag1) continue;
				if(ele.setExIm(isExArg)) return true;
			}
			if(false==isExArg) m_fmtDcm = FmtDcm.imLit;
			else if(FmtDcm.imLit==m_fmtDcm) m_fmtDcm = FmtDcm.exLit;
			return false;
		}
		/// <summary>
		/// First word of strKeyArg: GRP takes a hex group, TAG a hex group and hex element, SET
		/// takes the word "private" and selects odd groups.
		/// </summary>
		private enum KeyType{ NC, GRP, TAG, SET };
		/// <summary>
		/// First word of strValArg. Each _or_add variant, and add, also inserts the element when a
		/// TAG key names a tag that is not there.
		/// </summary>
		private enum ValType{
			nc,
			del,
			emptify,
			copy,copy_or_add,
			overwrite,overwrite_or_add,add,
			lt_overwrite,
			rt_overwrite,trim_end_rt_overwrite,
			ins_lt,ins_lt_or_add,
			ins_rt,ins_rt_or_add,trim_end_ins_rt,trim_end_ins_rt_or_add,
			substring,substring_or_add,
			rsubstring,rsubstring_or_add,
			initial,initial_or_add,
			encrypt,decrypt,
			encrypt_text,decrypt_text
		};

		/// <summary>
		/// Applies one text command to every matching top-level element, e.g. key "TAG 0008 0020"
		/// with value "substring 0 8". Both strings are split on single spaces, so two spaces in a
		/// row produce an empty word that fails to parse. Any parse error returns true with a
		/// message; otherwise the list is walked once and false is returned. Requires goodDicom and
		/// a loaded buffer.
		/// </summary>
		public bool convEle(string strKeyArg, string strValArg){
			if(strKeyArg==null) throw new ArgumentNullException("strKeyArg");
			if(strValArg==null) throw new ArgumentNullException("strValArg");
			if(state.goodDicom!=m_status){
				addError(dcmFile_str.convEle_DicomInvalid+"\n"+
					string.Format(dcmFile_str._FILE,m_strPath)+"\n"
				);
				return true;
			}
			// Element bytes must be in memory before any of them can be read or rewritten.
			if(this.reloadDcm()) return true;
			//convert strKeyArg.
			string[] asKey = strKeyArg.Split(' ');
			string[] asVal = strValArg.Split(' ');

			if(asVal==null || asVal.Length<1){
				addError(
					dcmFile_str.convEle_LeftNull+"\n"+
					string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
					string.Format(dcmFile_str.VAL,strValArg)+"\n"
				);
				return true;
			}
			KeyType kt = KeyType.NC;
			try{
				// Enum.Parse ignores case, so "tag" and "TAG" both work; an unknown word throws
				// and is reported with its stack trace.
				kt = (KeyType)Enum.Parse(typeof(KeyType), asKey[0], true);
			}catch(Exception ex){
				addError(
					dcmFile_str.convEle_LeftInterpretError+"\n"+
					string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
					string.Format(dcmFile_str.VAL,strValArg)+"\n"+
					string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
					ex.StackTrace+"\n"
				);
				return true;
			}
			int iGrp = -1;
			int iTag = -1;
			long ltag = -1;
			switch(kt){
			case KeyType.GRP:
				if(asKey.Length<2){
					addError(
						dcmFile_str.convEle_LeftGrpArgInvalid+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				try{
					// Hex text, e.g. "0008" gives 8 and "7fe0" gives 32736.
					iGrp = Convert.ToInt32(asKey[1],16);
				}catch(Exception ex){
					addError(
						dcmFile_str.convEle_LeftGrpArgError+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"+
						string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
						ex.StackTrace+"\n"
					);
					return true;
				}
				break;
			case KeyType.TAG:
				if(asKey.Length<3){
					addError(
						dcmFile_str.convEle_LeftTagArgInvalid+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				try{
					iGrp = Convert.ToInt32(asKey[1],16);
				}catch(Exception ex){
					addError(
						dcmFile_str.convEle_LeftTagArg1Error+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"+
						string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
						ex.StackTrace+"\n"
					);
					return true;
				}
				try{
					iTag = Convert.ToInt32(asKey[2],16);
				}catch(Exception ex){
					addError(
						dcmFile_str.convEle_LeftTagArg2Error+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"+
						string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
						ex.StackTrace+"\n"
					);
					return true;
				}
				// Same packing as dcmElement.lTag: group 0x0008 and element 0x0020 give
				// 0x00080020.
				ltag = ((long)iGrp)<<16 | (uint)(iTag);
				break;
			case KeyType.SET:
				if(asKey.Length<2){
					addError(
						dcmFile_str.convEle_LeftSetArgInvalid+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				// Only "private" is accepted; it makes the loop below select every element whose
				// group number is odd.
				if("private"!=asKey[1].ToLower()){
					addError(
						dcmFile_str.convEle_LeftSetArg1Invalid+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				break;
			default:
				addError(
					dcmFile_str.convEle_LeftInvalid+"\n"+
					string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
					string.Format(dcmFile_str.VAL,strValArg)+"\n"
				);
				return true;
			}
			//convert strValArg.
			if(asVal==null || asVal.Length<1){
				addError(
					dcmFile_str.convEle_RightNull+"\n"+
					string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
					string.Format(dcmFile_str.VAL,strValArg)+"\n"
				);
				return true;
			}
			// Each case below checks the word count, parses hex (base 16) or decimal words,
			// requires a two-character VR that dcmEleStd accepts, and turns escaped byte text into
			// abyIns with EncDec.convBsEscStrToAby.
			ValType vt = ValType.nc;
			try{
				vt = (ValType)Enum.Parse(typeof(ValType), asVal[0], true);
			}catch(Exception ex){
				addError(
					dcmFile_str.convEle_RightInterpretError+"\n"+
					string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
					string.Format(dcmFile_str.VAL,strValArg)+"\n"+
					string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
					ex.StackTrace+"\n"
				);
				return true;
			}
			byte[] abyPut = null;
			byte[] abyDel = null;
			int iLen=0;
			int iMarker=0;
			int iIns=0;
			byte[] abyIns = null;
			string strIns = "  ";
			switch(vt){
			case ValType.nc:
			case ValType.del:
			case ValType.emptify:
			case ValType.initial:
				break;
			// copy <hex group> <hex element>: iLen and iMarker hold the source group and element
			// here, not a length and offset.
			case ValType.copy:
				if(asVal.Length<3){
					addError(
						string.Format(dcmFile_str.convEle_RightCmdInvalid,"copy",2)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				try{
					iLen = Convert.ToInt32(asVal[1],16);
				}catch(Exception ex){
					addError(
						string.Format(dcmFile_str.convEle_RightArg16Error,"copy",1)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"+
						string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
						ex.StackTrace+"\n"
					);
					return true;
				}
				try{
					iMarker = Convert.ToInt32(asVal[2],16);
				}catch(Exception ex){
					addError(
						string.Format(dcmFile_str.convEle_RightArg16Error,"copy",2)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"+
						string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
						ex.StackTrace+"\n"
					);
					return true;
				}
				break;
			// copy_or_add <hex group> <hex element> <decimal type> <VR> <bytes>: the last three
			// build a new element when no source element exists.
			case ValType.copy_or_add:
				if(asVal.Length<6){
					addError(
						string.Format(dcmFile_str.convEle_RightCmdInvalid,"copy_or_add",5)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				try{
					iLen = Convert.ToInt32(asVal[1],16);
				}catch(Exception ex){
					addError(
						string.Format(dcmFile_str.convEle_RightArg16Error,"copy_or_add",1)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"+
						string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
						ex.StackTrace+"\n"
					);
					return true;
				}
				try{
					iMarker = Convert.ToInt32(asVal[2],16);
				}catch(Exception ex){
					addError(
						string.Format(dcmFile_str.convEle_RightArg16Error, "copy_or_add", 2)+"\n"+
						string.Format(dcmFile_str.KEY, strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL, strValArg)+"\n"+
						string.Format(dcmFile_str._EX_MSG, ex.Message)+"\n"+
						ex.StackTrace+"\n"
					);
					return true;
				}
				try{
					// Decimal, not hex: iIns is the element type code handed to the dcmElement
					// constructor.
					iIns = Convert.ToInt32(asVal[3]);
				}catch(Exception ex){
					addError(
						string.Format(dcmFile_str.convEle_RightArg10Error, "copy_or_add", 3)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"+
						string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
						ex.StackTrace+"\n"
					);
					return true;
				}
				strIns = asVal[4];
				if(2!=strIns.Length){
					addError(
						string.Format(dcmFile_str.convEle_RightArgVrNot2Str,"copy_or_add",4)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				if(dcmEleStd.isInvalidVrStr(strIns)){
					addError(
						string.Format(dcmFile_str.convEle_RightArgVrInvalid,"copy_or_add",4)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				abyIns = EncDec.convBsEscStrToAby(asVal[5]);
				break;
			// overwrite <bytes>: replaces the whole value.
			case ValType.overwrite:
				if(asVal.Length<2){
					addError(
						string.Format(dcmFile_str.convEle_RightCmdInvalid,"overwrite",1)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				abyIns = EncDec.convBsEscStrToAby(asVal[1]);
				break;
			// overwrite_or_add <bytes> <type> <VR>; note the bytes come first here, unlike add.
			case ValType.overwrite_or_add:
				if(asVal.Length<4){
					addError(
						string.Format(dcmFile_str.convEle_RightCmdInvalid,"overwrite_or_add",3)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				abyIns = EncDec.convBsEscStrToAby(asVal[1]);
				try{
					iIns = Convert.ToInt32(asVal[2]);
				}catch(Exception ex){
					addError(
						string.Format(dcmFile_str.convEle_RightArg10Error,"overwrite_or_add",2)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"+
						string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
						ex.StackTrace+"\n"
					);
					return true;
				}
				strIns = asVal[3];
				if(2!=strIns.Length){
					addError(
						string.Format(dcmFile_str.convEle_RightArgVrNot2Str,"overwrite_or_add",3)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				if(dcmEleStd.isInvalidVrStr(strIns)){
					addError(
						string.Format(dcmFile_str.convEle_RightArgVrInvalid,"overwrite_or_add",3)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				break;
			// add <type> <VR> <bytes>; only creates a missing element and leaves existing ones as
			// they are.
			case ValType.add:
				if(asVal.Length<4){
					addError(
						string.Format(dcmFile_str.convEle_RightCmdInvalid,"add",3)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				try{
					iIns = Convert.ToInt32(asVal[1]);
				}catch(Exception ex){
					addError(
						string.Format(dcmFile_str.convEle_RightArg10Error,"add",1)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"+
						string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
						ex.StackTrace+"\n"
					);
					return true;
				}
				strIns = asVal[2];
				if(2!=strIns.Length){
					addError(
						string.Format(dcmFile_str.convEle_RightArgVrNot2Str,"add",2)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				if(dcmEleStd.isInvalidVrStr(strIns)){
					addError(
						string.Format(dcmFile_str.convEle_RightArgVrInvalid,"overwrite_or_add",2)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				abyIns = EncDec.convBsEscStrToAby(asVal[3]);
				break;
			// lt_overwrite <bytes>: the new bytes fill whatever lies beyond the existing value.
			case ValType.lt_overwrite:
				if(asVal.Length<2){
					addError(
						string.Format(dcmFile_str.convEle_RightCmdInvalid,"lt_overwrite",1)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				abyIns = EncDec.convBsEscStrToAby(asVal[1]);
				break;
			// Both right-aligned variants take one word; they differ only in which trailing bytes
			// are trimmed in the loop below.
			case ValType.rt_overwrite:
			case ValType.trim_end_rt_overwrite:
				if(asVal.Length<2){
					addError(
						string.Format(dcmFile_str.convEle_RightCmdInvalid,"rt_overwrite",1)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				abyIns = EncDec.convBsEscStrToAby(asVal[1]);
				break;
			// ins_lt <bytes>: the bytes are put in front of the existing value.
			case ValType.ins_lt:
				if(asVal.Length<2){
					addError(
						string.Format(dcmFile_str.convEle_RightCmdInvalid,"ins_lt",1)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				abyIns = EncDec.convBsEscStrToAby(asVal[1]);
				break;
			case ValType.ins_lt_or_add:
				if(asVal.Length<4){
					addError(
						string.Format(dcmFile_str.convEle_RightCmdInvalid,"ins_lt_or_add",3)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				abyIns = EncDec.convBsEscStrToAby(asVal[1]);
				try{
					iIns = Convert.ToInt32(asVal[2]);
				}catch(Exception ex){
					addError(
						string.Format(dcmFile_str.convEle_RightArg10Error,"ins_lt_or_add",2  )+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"+
						string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
						ex.StackTrace+"\n"
					);
					return true;
				}
				strIns = asVal[3];
				if(2!=strIns.Length){
					addError(
						string.Format(dcmFile_str.convEle_RightArgVrNot2Str,"ins_lt_or_add",3)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				if(dcmEleStd.isInvalidVrStr(strIns)){
					addError(
						string.Format(dcmFile_str.convEle_RightArgVrInvalid,"ins_lt_or_add",3)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				break;
			// ins_rt and trim_end_ins_rt take one word: the bytes appended after the existing
			// value.
			case ValType.ins_rt:
			case ValType.trim_end_ins_rt:
				if(asVal.Length<2){
					addError(
						string.Format(dcmFile_str.convEle_RightCmdInvalid,"trim_end_ins_rt",1)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				abyIns = EncDec.convBsEscStrToAby(asVal[1]);
				break;
			case ValType.ins_rt_or_add:
			case ValType.trim_end_ins_rt_or_add:
				if(asVal.Length<4){
					addError(
						string.Format(dcmFile_str.convEle_RightCmdInvalid,"trim_end_ins_rt_or_add",3)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				abyIns = EncDec.convBsEscStrToAby(asVal[1]);
				try{
					iIns = Convert.ToInt32(asVal[2]);
				}catch(Exception ex){
					addError(
						string.Format(dcmFile_str.convEle_RightArg10Error,"trim_end_ins_rt_or_add",2) + "\n"+
						string.Format(dcmFile_str.KEY,strKeyArg) + "\n"+
						string.Format(dcmFile_str.VAL,strValArg) + "\n"+
						string.Format(dcmFile_str._EX_MSG,ex.Message) + "\n"+
						ex.StackTrace + "\n"
					);
					return true;
				}
				strIns = asVal[3];
				if(2!=strIns.Length){
					addError(
						string.Format(dcmFile_str.convEle_RightArgVrNot2Str,"trim_end_ins_rt_or_add",3)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				if(dcmEleStd.isInvalidVrStr(strIns)){
					addError(
						string.Format(dcmFile_str.convEle_RightArgVrInvalid,"trim_end_ins_rt_or_add",3)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				break;
			// substring <hex start> <hex length>; both numbers are hex, so "10" means 16 bytes.
			case ValType.substring:		//0008 0020 substring 0 8	
				if(asVal.Length<3){
					addError(
						string.Format(dcmFile_str.convEle_RightCmdInvalid,"substring",2)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				try{
					iMarker = Convert.ToInt32(asVal[1],16);
				}catch(Exception ex){
					addError(
						string.Format(dcmFile_str.convEle_RightArg16Error,"substring",1)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"+
						string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
						ex.StackTrace+"\n"
					);
					return true;
				}
				try{
					iLen = Convert.ToInt32(asVal[2],16);
				}catch(Exception ex){
					addError(
						string.Format(dcmFile_str.convEle_RightArg16Error,"substring",2)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"+
						string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
						ex.StackTrace+"\n"
					);
					return true;
				}
				break;
			// substring_or_add <hex start> <hex length> <type> <VR> <bytes>.
			case ValType.substring_or_add:
				if(asVal.Length<6){
					addError(
						string.Format(dcmFile_str.convEle_RightCmdInvalid,"substring_or_add",5)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				try{
					iMarker = Convert.ToInt32(asVal[1],16);
				}catch(Exception ex){
					addError(
						string.Format(dcmFile_str.convEle_RightArg16Error,"substring_or_add",1)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"+
						string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
						ex.StackTrace+"\n"
					);
					return true;
				}
				try{
					iLen = Convert.ToInt32(asVal[2],16);
				}catch(Exception ex){
					addError(
						string.Format(dcmFile_str.convEle_RightArg16Error,"substring_or_add",2)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"+
						string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
						ex.StackTrace+"\n"
					);
					return true;
				}
				try{
					iIns = Convert.ToInt32(asVal[3]);
				}catch(Exception ex){
					addError(
						string.Format(dcmFile_str.convEle_RightArg16Error,"substring_or_add",3)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"+
						string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
						ex.StackTrace+"\n"
					);
					return true;
				}
				strIns = asVal[4];
				if(2!=strIns.Length){
					addError(
						string.Format(dcmFile_str.convEle_RightArgVrNot2Str,"substring_or_add",4)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				if(dcmEleStd.isInvalidVrStr(strIns)){
					addError(
						string.Format(dcmFile_str.convEle_RightArgVrInvalid,"substring_or_add",4)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				abyIns = EncDec.convBsEscStrToAby(asVal[5]);
				break;
			// rsubstring <hex offset from end> <hex length>.
			case ValType.rsubstring:		//0008 0020 rsubstring 0 8	
				if(asVal.Length<3){
					addError(
						string.Format(dcmFile_str.convEle_RightCmdInvalid,"rsubstring",2)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				try{
					iMarker = Convert.ToInt32(asVal[1],16);
				}catch(Exception ex){
					addError(
						string.Format(dcmFile_str.convEle_RightArg16Error,"rsubstring",1)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"+
						string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
						ex.StackTrace+"\n"
					);
					return true;
				}
				try{
					iLen = Convert.ToInt32(asVal[2],16);
				}catch(Exception ex){
					addError(
						string.Format(dcmFile_str.convEle_RightArg16Error,"rsubstring",2)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"+
						string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
						ex.StackTrace+"\n"
					);
					return true;
				}
				break;
			case ValType.rsubstring_or_add:
				if(asVal.Length<6){
					addError(
						string.Format(dcmFile_str.convEle_RightCmdInvalid,"rsubstring_or_add",5)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				try{
					iMarker = Convert.ToInt32(asVal[1],16);
				}catch(Exception ex){
					addError(
						string.Format(dcmFile_str.convEle_RightArg16Error,"rsubstring_or_add",1)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"+
						string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
						ex.StackTrace+"\n"
					);
					return true;
				}
				try{
					iLen = Convert.ToInt32(asVal[2],16);
				}catch(Exception ex){
					addError(
						string.Format(dcmFile_str.convEle_RightArg16Error,"rsubstring_or_add",2)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"+
						string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
						ex.StackTrace+"\n"
					);
					return true;
				}
				try{
					iIns = Convert.ToInt32(asVal[3]);
				}catch(Exception ex){
					addError(
						string.Format(dcmFile_str.convEle_RightArg16Error,"rsubstring_or_add",3)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"+
						string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
						ex.StackTrace+"\n"
					);
					return true;
				}
				strIns = asVal[4];
				if(2!=strIns.Length){
					addError(
						string.Format(dcmFile_str.convEle_RightArgVrNot2Str,"rsubstring_or_add",4)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				if(dcmEleStd.isInvalidVrStr(strIns)){
					addError(
						string.Format(dcmFile_str.convEle_RightArgVrInvalid,"rsubstring_or_add",4)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				abyIns = EncDec.convBsEscStrToAby(asVal[5]);
				break;
			// initial_or_add <type> <VR> <bytes>; plain initial needs no further words.
			case ValType.initial_or_add:	//0021 0010 initial_or_add 1 LO 1234567 ABCDEFG
				if(asVal.Length<4){
					addError(
						string.Format(dcmFile_str.convEle_RightCmdInvalid,"initial_or_add",3)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				try{
					iIns = Convert.ToInt32(asVal[1]);
				}catch(Exception ex){
					addError(
						string.Format(dcmFile_str.convEle_RightArg16Error,"initial_or_add",1)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"+
						string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
						ex.StackTrace+"\n"
					);
					return true;
				}
				strIns = asVal[2];
				if(2!=strIns.Length){
					addError(
						string.Format(dcmFile_str.convEle_RightArgVrNot2Str,"initial_or_add",2)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				if(dcmEleStd.isInvalidVrStr(strIns)){
					addError(
						string.Format(dcmFile_str.convEle_RightArgVrInvalid,"initial_or_add",2)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				abyIns = EncDec.convBsEscStrToAby(asVal[3]);
				break;
			// encrypt and encrypt_text hand the raw word asVal[1] to dcmElement.encrypt; abyIns
			// decoded here is not passed on.
			case ValType.encrypt:
				if(asVal.Length<2){
					addError(
						string.Format(dcmFile_str.convEle_RightCmdInvalid,"encrypt",1)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				abyIns = EncDec.convBsEscStrToAby(asVal[1]);
				break;
			case ValType.encrypt_text:
				if(asVal.Length<2){
					addError(
						string.Format(dcmFile_str.convEle_RightCmdInvalid,"encrypt_text",1)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				break;
			case ValType.decrypt:
				if(asVal.Length<2){
					addError(
						string.Format(dcmFile_str.convEle_RightCmdInvalid,"decrypt",1)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				break;
			case ValType.decrypt_text:
				if(asVal.Length<2){
					addError(
						string.Format(dcmFile_str.convEle_RightCmdInvalid,"decrypt_text",1)+"\n"+
						string.Format(dcmFile_str.KEY,strKeyArg)+"\n"+
						string.Format(dcmFile_str.VAL,strValArg)+"\n"
					);
					return true;
				}
				break;
			default:
				addError(dcmFile_str.convEle_RightInvalid+"\n");
				return true;
			}

			// ltagPrev and ltagLast hold the previous and current tag so a TAG key can tell that
			// its tag is missing: the target then falls strictly between two neighbours in
			// ascending order.
			long ltagLast = 0;
			for(int i=0; i<m_lstElement.Count; i++){
				dcmElement ele = m_lstElement[i];
				long ltagPrev = ltagLast;
				ltagLast = ele.lTag;
				// Group length elements (element 0000) are never changed by a command;
				// correctGroup recomputes them on save.
				if(0==ele.iTag2) continue;
				switch(kt){
				case KeyType.GRP:
					if(ele.iTag1!=iGrp) continue;
					break;
				case KeyType.TAG:
					if(ele.lTag!=ltag) {
						// Insertion happens only when the target lies strictly between the
						// previous and current tag, e.g. target 0x00080020 between 0x00080018 and
						// 0x00080030 goes in at i, just before 0x00080030.
						if(!(ltagPrev<ltag && ltag<ltagLast)) continue;
						//insert element immediately before target value
						if(vt==ValType.copy || vt==ValType.copy_or_add){
							// The copy takes type, VR and data from the source element; continue
							// then moves on to the original element, now at i+1, so the inserted
							// copy is not changed by the command.
							dcmElement eleMarker = findOneEleOfTagLast(iLen,iMarker,false);
							if(eleMarker!=null){
								try{
									m_lstElement.Insert(i,new dcmElement(null,null,eleMarker.isBig,iGrp,iTag,eleMarker.iType,eleMarker.strVrSafe,eleMarker.bstrData));
								}catch(Exception ex){
									addError(
										string.Format(
											dcmFile_str.convEle_TagCopyError,iLen,iMarker,iGrp,iTag
										)+"\n"+
										string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
										ex.StackTrace+"\n"
									);
									return true;
								}
								ele = m_lstElement[i];
								ltagPrev = ltagLast;
								ltagLast = ele.lTag;
								continue;
							}
						}
						// Only add and the _or_add commands create a missing element; every other
						// command leaves the list unchanged for a missing tag, and copy without a
						// source ends here as well.
						if(
							vt!=ValType.add && vt!=ValType.copy_or_add &&
							vt!=ValType.ins_lt_or_add &&
							vt!=ValType.ins_rt_or_add && vt!=ValType.trim_end_ins_rt_or_add &&
							vt!=ValType.overwrite_or_add &&
							vt!=ValType.rsubstring_or_add && vt!=ValType.substring_or_add &&
							vt!=ValType.initial_or_add 
						) continue;
						try{
							// Length is made even with the VR's padding byte, e.g. 5 bytes become
							// 6. The new element holds abyIns as it stands; as with copy, the
							// command itself is not applied to it.
							m_lstElement.Insert(i,new dcmElement(null,null,ele.isBig,iGrp,iTag,iIns,strIns,new bString(abyIns.Length+abyIns.Length%2,abyIns,byPadding(strIns))));
						}catch(Exception ex){
							addError(
								string.Format(dcmFile_str.convEle_TagAddError,iGrp,iTag)+"\n"+
								string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
								ex.StackTrace+"\n"
							);
							return true;
						}
						ele = m_lstElement[i];
						ltagPrev = ltagLast;
						ltagLast = ele.lTag;
						continue;
					}
					break;
				case KeyType.SET:
					// SET private selects odd groups, e.g. 0x0009 or 0x0029.
					if(1!=(ele.iTag1%2)) continue;
					break;
				default: continue;
				}
				// Each case ends with continue so every matching element is handled in the same
				// pass.
				switch(vt){
				case ValType.nc: continue;
				case ValType.del:
					// RemoveAt shifts the next element into slot i, so i is stepped back to visit
					// it.
					m_lstElement.RemoveAt(i);
					i--;
					continue;
				case ValType.emptify:
					ele.emptify();
					continue;
				case ValType.overwrite:
				case ValType.overwrite_or_add:
					// The padding byte comes from the element's actual VR, so UI and OB values pad
					// with 0 and others with a space.
					ele.overwrite(abyIns,byPadding(ele.strVrActSafe));
					continue;
				// When the existing value is shorter than the new bytes, its trimmed prefix is
				// kept and the rest comes from the new bytes: "AB" with "XXXXXX" gives "ABXXXX". A
				// value at least as long as the new bytes is left unchanged.
				case ValType.lt_overwrite:		//0008 0090 lt_overwrite 6
					if(ele.bstrData!=null && ele.bstrData.abyData!=null){
						if(ele.lDataLen>=abyIns.Length) continue;
						bString bstrOrg = ele.bstrData;
						byte[] abyOrg = bstrOrg.abyData;
						byte[] abyMod = new byte[abyIns.Length];
						long j;
						// j ends as the value length without trailing NUL bytes, e.g. "AB\0\0"
						// gives 2.
						for(j=bstrOrg.lLen; 0<j; j--){
							char c = (char)(abyOrg[ele.bstrData.lStart+j-1]);
							if('\0'!=c) break;
						}
						//Array.Copy(Int32 sourceIndex, Int32 destinationIndex, Int32 length)
						Array.Copy(abyOrg,bstrOrg.lStart,abyMod,0,j);
						Array.Copy(abyIns,j,abyMod,j,abyIns.Length-j);
						ele.overwrite(abyMod,byPadding(ele.strVrActSafe));
					}else ele.overwrite(abyIns,byPadding(ele.strVrActSafe));
					continue;
				// Right-aligns the trimmed existing value inside the width of the new bytes: "AB"
				// with "000000" gives "0000AB". A value whose trimmed length already reaches that
				// width is left unchanged.
				case ValType.rt_overwrite:		//0008 0090 rt_overwrite 6
					if(ele.bstrData!=null && ele.bstrData.abyData!=null){
						bString bstrOrg = ele.bstrData;
						byte[] abyOrg = bstrOrg.abyData;
						long j;
						for(j=bstrOrg.lLen; 0<j; j--){
							char c = (char)(abyOrg[ele.bstrData.lStart+j-1]);
							if('\0'!=c) break;
						}
						if(j>=abyIns.Length) continue;
						//Array.Copy(Int32 sourceIndex, Int32 destinationIndex, Int32 length)
						byte[] abyMod = new byte[abyIns.Length];
						Array.Copy(abyIns,0,abyMod,0,abyIns.Length-j);
						Array.Copy(abyOrg,bstrOrg.lStart,abyMod,abyIns.Length-j,j);
						ele.overwrite(abyMod,byPadding(ele.strVrActSafe));
					}else ele.overwrite(abyIns,byPadding(ele.strVrActSafe));
					continue;
				// Like rt_overwrite but also trims trailing spaces, tabs and newlines, so "AB  "
				// with "000000" also gives "0000AB".
				case ValType.trim_end_rt_overwrite:		//0008 0090 trim_end_rt_overwrite 6
					if(ele.bstrData!=null && ele.bstrData.abyData!=null){
						bString bstrOrg = ele.bstrData;
						byte[] abyOrg = bstrOrg.abyData;
						long j;
						for(j=bstrOrg.lLen; 0<j; j--){
							char c = (char)(abyOrg[ele.bstrData.lStart+j-1]);
							// continue inside this switch moves the for loop to the next j; the
							// break after the switch ends the scan at the first byte that is not
							// trimmed.
							switch(c){
							case '\0': continue;
							case ' ': continue;
							case '\t': continue;
							case '\n': continue;
							}
							break;
						}
						if(j>=abyIns.Length) continue;
						//Array.Copy(Int32 sourceIndex, Int32 destinationIndex, Int32 length)
						byte[] abyMod = new byte[abyIns.Length];
						Array.Copy(abyIns,0,abyMod,0,abyIns.Length-j);
						Array.Copy(abyOrg,bstrOrg.lStart,abyMod,abyIns.Length-j,j);
						ele.overwrite(abyMod,byPadding(ele.strVrActSafe));
					}else ele.overwrite(abyIns,byPadding(ele.strVrActSafe));
					continue;
				// Puts the new bytes before the trimmed existing value: "AB" with "X-" gives
				// "X-AB".
				case ValType.ins_lt:			//0008 0090 ins_lt
				case ValType.ins_lt_or_add:
					if(ele.bstrData!=null && ele.bstrData.abyData!=null){
						bString bstrOrg = ele.bstrData;
						byte[] abyOrg = bstrOrg.abyData;
						long j;
						for(j=bstrOrg.lLen; 0<j; j--){
							char c = (char)(abyOrg[ele.bstrData.lStart+j-1]);
							if('\0'!=c) break;
						}
						byte[] abyMod = new byte[abyIns.Length+j];
						//Array.Copy(Int32 sourceIndex, Int32 destinationIndex, Int32 length)
						Array.Copy(abyIns,0,abyMod,0,abyIns.Length);
						Array.Copy(abyOrg,bstrOrg.lStart,abyMod,abyIns.Length,j);
						ele.overwrite(abyMod,byPadding(ele.strVrActSafe));
					}else ele.overwrite(abyIns,byPadding(ele.strVrActSafe));
					continue;
				// Appends the new bytes after the trimmed existing value: "AB" with "-X" gives
				// "AB-X".
				case ValType.ins_rt:			//0008 0090 ins_rt
				case ValType.ins_rt_or_add:
					if(ele.bstrData!=null && ele.bstrData.abyData!=null){
						bString bstrOrg = ele.bstrData;
						byte[] abyOrg = bstrOrg.abyData;
						long j;
						for(j=bstrOrg.lLen; 0<j; j--){
							char c = (char)(abyOrg[ele.bstrData.lStart+j-1]);
							if('\0'!=c) break;
						}
						byte[] abyMod = new byte[abyIns.Length+j];
						//Array.Copy(Int32 sourceIndex, Int32 destinationIndex, Int32 length)
						Array.Copy(abyOrg,bstrOrg.lStart,abyMod,0L,j);
						Array.Copy(abyIns,0,abyMod,j,abyIns.Length);
						ele.overwrite(abyMod,byPadding(ele.strVrActSafe));
					}else ele.overwrite(abyIns,byPadding(ele.strVrActSafe));
					continue;
				// Trims trailing whitespace as well as NUL before appending, and writes the result
				// with padding byte 0 instead of the VR's padding byte.
				case ValType.trim_end_ins_rt:
				case ValType.trim_end_ins_rt_or_add:
					if(ele.bstrData!=null && ele.bstrData.abyData!=null){
						bString bstrOrg = ele.bstrData;
						byte[] abyOrg = bstrOrg.abyData;
						long j;
						for(j=bstrOrg.lLen; 0<j; j--){
							char c = (char)(abyOrg[ele.bstrData.lStart+j-1]);
							switch(c){
							case '\0': continue;
							case ' ': continue;
							case '\t': continue;
							case '\n': continue;
							}
							break;
						}
						byte[] abyMod = new byte[abyIns.Length+j];
						//Array.Copy(Int32 sourceIndex, Int32 destinationIndex, Int32 length)
						Array.Copy(abyOrg,bstrOrg.lStart,abyMod,0L,j);
						Array.Copy(abyIns,0,abyMod,j,abyIns.Length);
						ele.overwrite(abyMod,0);
					}else ele.overwrite(abyIns,byPadding(ele.strVrActSafe));
					continue;
				// Keeps iLen bytes starting at iMarker: "ABCDEFGH" with "substring 2 3" gives
				// "CDE". When start plus length exceeds the data length the value becomes empty.
				case ValType.substring:		//0008 0020 substring 0 8	
				case ValType.substring_or_add:
					if(ele.lDataLen<(iMarker+iLen)){
						abyPut = new byte[0];
					}else{
						abyPut = new byte[iLen];
						bString bstrOrg = ele.bstrData;
						for(int j=0; j<iLen; j++){
							abyPut[j] = bstrOrg.abyData[bstrOrg.lStart+iMarker+j];
						}
					}
					ele.overwrite(abyPut,byPadding(ele.strVrActSafe));
					continue;
				// Counts iMarker bytes back from the trimmed end and keeps iLen bytes from there:
				// "ABCDEFGH" with "rsubstring 4 2" starts at 8-4=4 and gives "EF". Negative
				// numbers, iMarker smaller than iLen, or iMarker past the trimmed length give an
				// empty value.
				case ValType.rsubstring:		//0008 0020 rsubstring 0 8	
				case ValType.rsubstring_or_add:
					if(iMarker<0 || iLen<0 || iMarker<iLen){
						abyPut = new byte[0];
					}else{	//copy the last iLen bytes
						abyPut = new byte[iLen];
						bString bstrOrg = ele.bstrData;
						byte[] abyOrg = ele.bstrData.abyData;
						long j;
						for(j=bstrOrg.lLen; 0<j; j--){
							char c = (char)(abyOrg[ele.bstrData.lStart+j-1]);
							if('\0'!=c) break;
						}
						if(j<iMarker){
							abyPut = new byte[0];
						}else{
							for(int h=0; h<iLen; h++){
								abyPut[h] = bstrOrg.abyData[bstrOrg.lStart+j-iMarker+h];
							}
						}
					}
					ele.overwrite(abyPut,byPadding(ele.strVrActSafe));
					continue;
				// Reduces the value to word initials: "abc def" gives "A D". NUL, tab, newline and
				// space separate words; every run of them becomes one space, so trailing
				// whitespace leaves a trailing space.
				case ValType.initial:
				case ValType.initial_or_add:
					//Convert a char to Uppercase alphabet
					if(ele.lDataLen<1){
						abyPut = new byte[0];
					}else{
						bString bstrOrg = ele.bstrData;
						byte[] abyOrg = ele.bstrData.abyData;
						// iIns, iLen and iMarker are reused as counters here; the first pass only
						// counts output bytes so the array can be sized exactly.
						iMarker = 0;	//counter of bytes of output array
						bool isIncRemBefore = true;	//increased, removed or not changed
						for(iIns=0; iIns<ele.lDataLen; iIns++){
							Boolean isIncRem = false;
							byte bTmp = abyOrg[bstrOrg.lStart+iIns];
							if(bTmp=='\0' || 9==bTmp || 10==bTmp || 32==bTmp){
								isIncRem = true;
							}
							// Starting with isIncRemBefore true treats the value as if preceded by
							// whitespace, so its first letter counts as a change.
							if(isIncRemBefore != isIncRem) iMarker++;	//not changed == false
							isIncRemBefore = isIncRem;
						}
						abyPut = new byte[iMarker];
						iMarker = 0;
						isIncRemBefore = true;
						for(iLen=0; iLen<ele.lDataLen; iLen++){
							Boolean isIncRem = false;
							byte bTmp = abyOrg[bstrOrg.lStart+iLen];
							if(bTmp=='\0' || 9==bTmp || 10==bTmp || 32==bTmp){
								isIncRem = true;
							}
							if(isIncRemBefore != isIncRem){	//true means change like increase or remove
								if(isIncRem){
									bTmp = 32;
								}else{	//char: A - Z
									if('a'<=bTmp  && bTmp<='z') bTmp -= 32;
								}
								abyPut[iMarker] = bTmp;
								iMarker++;
							}
							isIncRemBefore = isIncRem;
						}
					}
					ele.overwrite(abyPut,byPadding(ele.strVrActSafe));
					continue;
				// On failure the element's message is added to strError and the loop goes on with
				// the next element.
				case ValType.encrypt:
					if(!ele.encrypt(asVal[1],false)) continue;
					addError(dcmFile_str.convEle_EncryptFailed+"\n"+ele.strError+"\n");
					continue;
				case ValType.decrypt:
					if(!ele.decrypt(asVal[1],false)) continue;
					addError(dcmFile_str.convEle_DecryptFailed+"\n"+ele.strError+"\n");
					continue;
				case ValType.encrypt_text:
					if(!ele.encrypt(asVal[1],true)) continue;
					addError(dcmFile_str.convEle_EncryptTextFailed+"\n"+ele.strError+"\n");
					continue;
				case ValType.decrypt_text:
					if(!ele.decrypt(asVal[1],true)) continue;
					addError(dcmFile_str.convEle_DecryptTextFailed+"\n"+ele.strError+"\n");
					continue;
				}
			}
			return false;
		}
		/// <summary>
		/// yyyyMMdd text, e.g. year 7, month 3, day 9 gives "00070309".
		/// </summary>
		public static string convDt2StrDa(DateTime dtArg){
			return dtArg.Year.ToString("0000")+dtArg.Month.ToString("00")+dtArg.Day.ToString("00");
		}
		/// <summary>
		/// HHmmss followed by a dot and the milliseconds in six digits, e.g. 12:03:07 and 45 ms
		/// give "120307.000045".
		/// </summary>
		public static string convDt2StrTm(DateTime dtArg){
			return
				dtArg.Hour.ToString("00")+dtArg.Minute.ToString("00")+dtArg.Second.ToString("00")+
				"."+dtArg.Millisecond.ToString("000000");
		}
		/// <summary>
		/// Date and time parts of the two methods above joined without a separator.
		/// </summary>
		public static string convDt2StrDt(DateTime dtArg){
			return
				dtArg.Year.ToString("0000")+dtArg.Month.ToString("00")+dtArg.Day.ToString("00")+
				dtArg.Hour.ToString("00")+dtArg.Minute.ToString("00")+dtArg.Second.ToString("00")+
				"."+dtArg.Millisecond.ToString("000000");
		}
		/// <summary>
		/// Parses fixed positions and returns DateTime.MinValue for short or non-numeric text.
		/// Out-of-range fields are replaced rather than rejected: year becomes 2000, month or day
		/// 1, hour, minute, second or milliseconds 0. Time-only results all fall on one fixed day,
		/// so two of them can be subtracted.
		/// </summary>
		public static DateTime convStr2Dt(string strDtArg, DateTimeType typDtArg){
			int iY = 0;
			int iM = 0;
			int iD = 0;
			int iH = 0;
			int iN = 0;
			int iS = 0;
			int iMs = 0;
			DateTime dt =DateTime.MinValue;
			Boolean isErr = false;
			switch(typDtArg){
			case DateTimeType.date:
				if(strDtArg.Length<8) return dt;
				if(false==isErr)
					isErr|=(Int32.TryParse(strDtArg.Substring(0,4),out iY)==false);
				if(false==isErr)
					isErr|=(Int32.TryParse(strDtArg.Substring(4,2),out iM)==false);
				if(false==isErr)
					isErr|=(Int32.TryParse(strDtArg.Substring(6,2),out iD)==false);
				if(false==isErr){
					if(iY<1 || 9999<iY) iY = 2000;
					if(iM<1 || 12<iM) iM = 1;
					if(iD<1 || 31<iD) iD = 1;
					dt = new DateTime(iY,iM,iD);
				}
				break;
			case DateTimeType.time:
				if(strDtArg.Length<6) return dt;
				if(false==isErr)
					isErr|=(Int32.TryParse(strDtArg.Substring(0,2),out iH)==false);
				if(false==isErr)
					isErr|=(Int32.TryParse(strDtArg.Substring(2,2),out iN)==false);
				if(false==isErr)
					isErr|=(Int32.TryParse(strDtArg.Substring(4,2),out iS)==false);
				if(false==isErr){
					// The fraction starts at index 7 after "HHmmss." and is cut or zero-padded to
					// 3 digits: ".5" gives 500 ms and ".123456" gives 123 ms.
					String strTmp = (7<strDtArg.Length) ? strDtArg.Substring(7) : "";
					if(3<strTmp.Length){
						strTmp = strTmp.Substring(0,3);
					}else{
						while(strTmp.Length<3){
							strTmp+="0";
						}
					}
					isErr|=(Int32.TryParse(strTmp,out iMs)==false);
				}
				if(false==isErr){
					if(iH<0 || 23<iH) iH = 0;
					if(iN<0 || 59<iN) iN = 0;
					if(iS<0 || 59<iS) iS = 0;
					if(iMs<0 || 999<iMs) iMs = 0;
					dt = new DateTime(1970,1,1,iH,iN,iS,iMs);
				}
				break;
			case DateTimeType.datetime:	//"yyyy MM dd hh mm ss . ms"
				// Needs at least 16 characters: 14 digits, the dot at index 14 and one fraction
				// digit.
				if(strDtArg.Length<16) return dt;
				if(false==isErr)
					isErr|=(Int32.TryParse(strDtArg.Substring(0,4),out iY)==false);
				if(false==isErr)
					isErr|=(Int32.TryParse(strDtArg.Substring(4,2),out iM)==false);
				if(false==isErr)
					isErr|=(Int32.TryParse(strDtArg.Substring(6,2),out iD)==false);
				if(false==isErr)
					isErr|=(Int32.TryParse(strDtArg.Substring(8,2),out iH)==false);
				if(false==isErr)
					isErr|=(Int32.TryParse(strDtArg.Substring(10,2),out iN)==false);
				if(false==isErr)
					isErr|=(Int32.TryParse(strDtArg.Substring(12,2),out iS)==false);
				if(false==isErr){
					// Here the fraction is padded with spaces, not zeros, so ".5" reads as "5  "
					// and gives 5 ms.
					String strTmp = strDtArg.Substring(15);
					if(3<strTmp.Length){
						strTmp = strTmp.Substring(0,3);
					}else{
						while(strTmp.Length<3){
							strTmp+=" ";
						}
					}
					isErr|=(Int32.TryParse(strTmp,out iMs)==false);
				}
				if(false==isErr){
					if(iY<1 || 9999<iY) iY = 2000;
					if(iM<1 || 12<iM) iM = 1;
					if(iD<1 || 31<iD) iD = 1;
					if(iH<0 || 23<iH) iH = 0;
					if(iN<0 || 59<iN) iN = 0;
					if(iS<0 || 59<iS) iS = 0;
					if(iMs<0 || 999<iMs) iMs = 0;
					dt = new DateTime(iY,iM,iD,iH,iN,iS,iMs);
				}
				break;
			}
			return dt;
		}
		/// <summary>
		/// Joins a date string with a time string whose parts are optional by length: "1234" gives
		/// hour 12 and minute 34 with seconds 0. Only milliseconds are range-checked; other
		/// out-of-range values reach the DateTime constructor unchanged.
		/// </summary>
		public static DateTime convStr2Dt(string strDateArg, string strTimeArg){
			DateTime dt = DateTime.MinValue;
			Boolean isErr = false;
			if(strDateArg.Length<8) return dt;
			int iY = 0; int iM = 0; int iD = 0;
			int iH = 0; int iN = 0; int iS = 0;
			int iMs = 0;
			if(false==isErr){
				isErr|=(Int32.TryParse(strDateArg.Substring(0,4),out iY)==false);
			}
			if(false==isErr){
				isErr|=(Int32.TryParse(strDateArg.Substring(4,2),out iM)==false);
			}
			if(false==isErr){
				isErr|=(Int32.TryParse(strDateArg.Substring(6,2),out iD)==false);
			}
			if(2<=strTimeArg.Length){
				if(false==isErr){
					isErr|=(Int32.TryParse(strTimeArg.Substring(0,2),out iH)==false);
				}
			}
			if(4<=strTimeArg.Length){
				if(false==isErr){
					isErr|=(Int32.TryParse(strTimeArg.Substring(2,2),out iN)==false);
				}
			}
			if(6<=strTimeArg.Length){
				if(false==isErr){
					isErr|=(Int32.TryParse(strTimeArg.Substring(4,2),out iS)==false);
				}
			}
			if(7<=strTimeArg.Length){
				if(false==isErr){
					String strTmp = strTimeArg.Substring(7);
					if(3<strTmp.Length){
						strTmp = strTmp.Substring(0,3);
					}else{
						while(strTmp.Length<3){
							strTmp+=" ";
						}
					}
					isErr|=(Int32.TryParse(strTmp,out iMs)==false);
				}
			}
			if(false==isErr){
				if(iMs<0 || 999<iMs) iMs = 0;
				dt = new DateTime(iY,iM,iD,iH,iN,iS,iMs);
			}
			return dt;
		}
		/// <summary>
		/// Leaves status unloaded, so either loadFile or setFileName followed by a lazy reloadDcm
		/// may come next.
		/// </summary>
		public dcmFile(){
			m_strError = null;
			m_status=state.unloaded;
			m_dcmType=dcmType.unrecognizable;
			m_lstElement = new List<dcmElement>();
			m_bstrBuf = null;
			m_bstr128 = null;
			m_dtFile = new DateTime();
			m_strPath = "";
			m_isBigEndian = false;
			m_isImgOw = false;
			m_isEncapslated = false;
			m_strModality = "";
			m_strConvKernel = "";
			m_iStudy = 0;
			m_iSeries = 0;
			m_iAcquisition = 0;
			m_iInstance = 0;
			m_strStUid = null;
			m_strSeUid = null;
			m_strInUid = null;
			m_dSliceLoc = 0;
			m_dSliceThick = 0;
			m_iBitAlloc = 0;
			m_iBitStored = 0;
			m_iBitHigh = 0;
			m_iBitLow = 0;
			m_isSigned = true;
			m_dRI = 0;
			m_dRS = 0;
			m_isRI0RS1 = false;
			m_isMono1=false;
			m_dWl = 127.5;
			m_dWw = 255;
			m_iDepth = -1;
			m_iSamples = 1;
			m_isSmpByPlane = false;
			m_iImgWidth = 0;
			m_iImgHeight = 0;
			m_iFrameCount = 1;
			m_dPx2Suv = 0;
			m_isInvImgEndian = false;
			m_rectMask = Rectangle.Empty;
			m_eleImg = null;
			m_iImgNestIdx = 0;
			m_lstINestIdx = new List<int>();
			m_lstDtCaptureDcm = new List<DateTime>();
			m_dicPlByINo = new Dictionary<int,Plane>();
			m_dicLstDtCaptureByINo = new Dictionary<int,List<DateTime>>();
			m_strImgCacheDir = null;
			m_strImgCacheExt = ".cache";
			m_dicIsImgCachedOnFileByINo = new Dictionary<int,bool>();
			m_dtRef = DateTime.MinValue;
			m_dicStrDispByLTag = null;
			m_dicStrAsciiBsByLTag = null;
			m_dicStrCwPathByLTag = null;
			m_adSzPix = null;
			m_ppos = PatPosition.undefined;
		}
		~dcmFile(){
			Dispose();
		}
		public void Dispose(){
		}
		/// <summary>
		/// Deep-copies the byte buffer and rebuilds each top-level element over the new buffer at
		/// the same offsets, so the copy shares no bytes with this instance. Decoded planes,
		/// captures and file-cache state start empty in the copy. Image 0 is captured while
		/// copying. Returns null when the buffer cannot be reloaded.
		/// </summary>
		public dcmFile duplicateData(){
			if(this.reloadDcm()) return null;
			DateTime dt = this.captureImgNo(0);
			dcmFile dcm = new dcmFile();
			dcm.m_status = this.m_status;
			dcm.m_dcmType = this.m_dcmType;
			dcm.m_bstrBuf = m_bstrBuf.dupulicateData();
			dcm.m_bstr128 = new bString(dcm.m_bstrBuf.bBufData,0,128);
			dcm.m_isDcmLoading = false;
			dcm.m_lstDtCaptureDcm = new List<DateTime>();
			foreach(dcmElement eleOrg in m_lstElement){
				dcmElement ele = new dcmElement(
					null,null,
					eleOrg.isBig,
					eleOrg.iTag1,eleOrg.iTag2,eleOrg.iType,eleOrg.vr,
					new bString(dcm.m_bstrBuf.bBufData,eleOrg.bstrData.lStart,eleOrg.bstrData.lLen)
				);
				// The pixel element is found again by tag because it is a new object in the copy.
				if(0x7fe00010L==ele.lTag) dcm.m_eleImg = ele;
				dcm.m_lstElement.Add(ele);
			}
			dcm.m_strPath = m_strPath;
			dcm.m_fmtDcm = m_fmtDcm;
			dcm.m_isBigEndian = m_isBigEndian;
			dcm.m_isImgOw = m_isImgOw;
			dcm.m_strModality = m_strModality;
			dcm.m_strConvKernel = m_strConvKernel;
			dcm.m_iStudy = m_iStudy;
			dcm.m_iSeries = m_iSeries;
			dcm.m_iAcquisition = m_iAcquisition;
			dcm.m_iInstance = m_iInstance;
			dcm.m_strStUid = m_strStUid;
			dcm.m_strSeUid = m_strSeUid;
			dcm.m_strInUid = m_strInUid;
			dcm.m_dSliceLoc = m_dSliceLoc;
			dcm.m_dSliceThick = m_dSliceThick;
			dcm.m_isSigned = m_isSigned;
			dcm.m_iDepth = m_iDepth;
			dcm.m_iSamples = m_iSamples;
			dcm.m_iImgWidth = m_iImgWidth;
			dcm.m_iImgHeight = m_iImgHeight;
			dcm.m_dWl = m_dWl;
			dcm.m_dWw = m_dWw;
			dcm.m_iBitAlloc = m_iBitAlloc;
			dcm.m_iBitStored = m_iBitStored;
			dcm.m_iBitHigh = m_iBitHigh;
			dcm.m_iBitLow = m_iBitLow;
			dcm.m_dRI = m_dRI;
			dcm.m_dRS = m_dRS;
			dcm.m_isRI0RS1 = m_isRI0RS1;
			if(m_adSzPix!=null) dcm.m_adSzPix = m_adSzPix;
			dcm.m_iImgNestIdx = m_iImgNestIdx;
			dcm.m_lstINestIdx = new List<int>(m_lstINestIdx);
			dcm.m_dicPlByINo = new Dictionary<int,Plane>();
			dcm.m_dicLstDtCaptureByINo = new Dictionary<int,List<DateTime>>();
			dcm.m_strImgCacheDir = null;			//temporary file
			dcm.m_strImgCacheExt = ".cache";
			dcm.m_dicIsImgCachedOnFileByINo = new Dictionary<int,bool>();
			dcm.m_dtLoaded = m_dtLoaded;
			dcm.m_dtRef = m_dtRef;
			m_dicStrDispByLTag = null;
			m_dicStrAsciiBsByLTag = null;
			m_dicStrCwPathByLTag = null;
			if(m_adPtTopLeft!=null){
				double[] ad = new double[m_adPtTopLeft.Length];
				for(int h=0; h<m_adPtTopLeft.Length; h++) ad[h] = m_adPtTopLeft[h];
				dcm.m_adPtTopLeft = ad;
			}
			if(m_adVxVy!=null){
				double[] ad = new double[m_adVxVy.Length];
				for(int h=0; h<m_adVxVy.Length; h++) ad[h] = m_adVxVy[h];
				dcm.m_adVxVy = ad;
			}
			dcm.m_strOrientation = m_strOrientation;
			dcm.m_strOriX = m_strOriX;
			dcm.m_strOriY = m_strOriY;
			dcm.m_strPPos = m_strPPos;
			dcm.m_ppos = m_ppos;
			this.releaseImgNo(0,dt);
			return dcm;
		}
		public string strError{
			get{ return m_strError; }
		}
		public void clearErrMsg(){
			m_strError = null;
		}
		/// <summary>
		/// Prepends, so strError reads newest message first; a null message is ignored.
		/// </summary>
		private void addError(string strErrorArg){
			if(strErrorArg==null) return;
			if(m_strError==null){
				m_strError="";
			}
			m_strError = strErrorArg+"\n"+m_strError;
		}
		public state status{
			get{ return m_status; }
		}
		/// <summary>
		/// Reloads the buffer first so the returned elements have data; null when that fails.
		/// </summary>
		public List<dcmElement> lstElement{
			get{
				if(this.reloadDcm()) return null;
				return m_lstElement;
			}
		}
		public string strPath{
			get{ return m_strPath; }
		}
		public string strFile{
			get{ return MyPath.strNameFileFromPath(m_strPath); }
		}
		/// <summary>
		/// Only allowed before loading; reloadDcm later loads from this path on first use.
		/// </summary>
		public void setFileName(string strArg){
			if(state.unloaded!=m_status){
				throw new Exception("invalid call of dcmFile.setFileName()");
			}
			m_strPath = strArg;
		}
		public bool isBigEndian{ get{ return m_isBigEndian; } }
		public string strEncoding{ get{ return m_strEncoding; } }
		public string strModality{ get{ return m_strModality; } }
		public string strConvKernel{ get{ return m_strConvKernel; } }
		public int iStudy{ get{ return m_iStudy; } }
		public int iSeries{ get{ return m_iSeries; } }
		public int iAcquisition{ get{ return m_iAcquisition; } }
		public int iInstance{ get{ return m_iInstance; } }
		/// <summary>
		/// Packs study (15 bits), series (8), acquisition (8) and instance (24) into one sortable
		/// long; study 1, series 2, acquisition 0, instance 5 give 0x10200000005. Larger values are
		/// masked, so series 257 counts as 1, and -1 fills its field with ones.
		/// </summary>
		public static long lOrderBy(int iStArg,int iSeArg,int iAcArg,int iInArg){
			long l = iStArg & 0x7fff;		//from 0 to 0x7fff
			long tmp = iSeArg & 0xff;		//from 0 to 255
			l = (l<<8) | tmp;
			tmp = iAcArg & 0xff;
			l = (l<<8) | tmp;
			tmp = iInArg & 0xffffff;
			l = (l<<24) | tmp;
			return l;
		}
		public long lOrder{ get{ return lOrderBy(m_iStudy,m_iSeries,m_iAcquisition,m_iInstance); } }
		public string strStUid{ get{ return m_strStUid; } }
		public string strSeUid{ get{ return m_strSeUid; } }
		public string strInUid{ get{ return m_strInUid; } }
		public double dSliceLoc{ get{ return m_dSliceLoc; } }
		public double dSliceThick{ get{ return m_dSliceThick; } }
		/// <summary>
		/// Also reports signed whenever samples are more than one byte deep.
		/// </summary>
		public bool isSigned{ get{ return (m_isSigned || 1<m_iDepth); } }
		/// <summary>
		/// Works out depth lazily only for compressed data while m_iDepth is below 0: MPEG gives 1,
		/// JPEG-LS is measured from image 0, the isLess JPEG formats give 2, and others are
		/// measured through FreeImage. The result is kept, and a measuring error goes to strError.
		/// </summary>
		public int iDepth{
			get{
				String strErr = null;
				if(m_iDepth<0 && m_fmtDcm.isCmp){
					if(this.isMpeg){
						m_iDepth=1;
					}else if(m_fmtDcm.isLs){
						bString bstr = this.bstrImgNo(0);
						m_iDepth = Plane.calcDepthOfCharLs(bstr,m_isSigned);
					}else if(m_fmtDcm.isLess){
						//JPEG Baseline, JPEG Extended or JPEG Lossless
						m_iDepth=2;
					}else{
						bString bstr = this.bstrImgNo(0);
						m_iDepth = Plane.calcDepthOfFreeImage(bstr,out strErr);
					}
				}
				if(strErr!=null) this.addError(strErr);
				return m_iDepth;
			}
		}
		public int iSamples{ get{ return m_iSamples; } }
		public double dRI{ get{ return m_dRI; } }
		public double dRS{ get{ return m_dRS; } }
		public bool isRI0RS1{ get{ return m_isRI0RS1; } }
		public int iImgWidth{ get{ return m_iImgWidth; } }
		public int iImgHeight{ get{ return m_iImgHeight; } }
		public int iWL{ get{ return (int)m_dWl; } }
		public double dWl{ get{ return m_dWl; } }
		public int iWW{ get{ return (int)m_dWw; } }
		public double dWw{ get{ return m_dWw; } }
		public Wlww wlwwOrg{ get{ return new Wlww(m_dWl,m_dWw); } }
		public bool isMono1{ get{ return m_isMono1; } }
		public double[] adSzPix{ get{ return m_adSzPix; } }
		public double[] adOffset{ get{ return m_adOffset; } }
		public FmtDcm fmtDcm{ get{ return m_fmtDcm; } }
		public bool isCmp{ get{ return m_fmtDcm.isCmp; } }
		public bool isMpeg{
			get{
				if(FmtDcm.mpgMain==m_fmtDcm || FmtDcm.mpgHigh==m_fmtDcm) return true;
				return false;
			}
		}
		public bool isEncapsulated{ get{ return m_isEncapslated; } }
		public double dPx2Suv{	//0 not calculated yet, minus 1 invalid, else SUV factor
			get{
				// The computed factor or failure (-1) is cached, so the tag lookups below run at
				// most once per instance.
				if(0.0<m_dPx2Suv) return m_dPx2Suv;
				if(-1.0==m_dPx2Suv) return 0.0;
				string strUnwAct = this.getStringAsciiPerOfTag(0x0054,0x1001);
				if(strUnwAct!=null) strUnwAct=strUnwAct.Trim();
				// Values already stored as SUV use fixed factors; any unit other than these and
				// BQML makes the factor invalid.
				if(strUnwAct=="cSUVbw"){
					m_dPx2Suv = 0.01;
					return m_dPx2Suv;
				}else if(strUnwAct=="mSUVbw"){
					m_dPx2Suv = 0.001;
					return m_dPx2Suv;
				}else if(strUnwAct!="BQML"){
					m_dPx2Suv = -1;
					return 0;
				}
				dcmElement ele08_0032 = this.findOneEleOfTagLast(0x0008,0x0032,false);	//Acquisition Time
				if(ele08_0032==null){
					m_dPx2Suv = -1;
					return 0;
				}
				// Both times are parsed onto the same day, so an acquisition earlier in the day
				// than the injection gives a negative elapsed time and is treated as invalid.
				string strAcqTm = ele08_0032.bstrData.readToString();
				DateTime dtAcq = convStr2Dt(strAcqTm,DateTimeType.time);
				if(dtAcq==DateTime.MinValue){
					m_dPx2Suv = -1;
					return 0;
				}
				dcmElement ele10_1030 = this.findOneEleOfTagLast(0x0010,0x1030,false);	//Patient Weight
				if(ele10_1030==null){
					m_dPx2Suv = -1;
					return 0;
				}
				double dWeight = ele10_1030.bstrData.readToStringToDouble(0);
				if(dWeight<0.00001){
					m_dPx2Suv = -1;
					return 0;
				}
				// Dose, injection time and half-life are searched inside nested sequences too
				// (last argument true); acquisition time and weight only at top level.
				dcmElement ele18_1074 = this.findOneEleOfTagLast(0x0018,0x1074,true);		//Radionuclide Total Dose
				if(ele18_1074==null){
					m_dPx2Suv = -1;
					return 0;
				}
				double dDose = ele18_1074.bstrData.readToStringToDouble(0);
				if(dDose<0.00001){
					m_dPx2Suv = -1;
					return 0;
				}
				dcmElement ele18_1072 = this.findOneEleOfTagLast(0x0018,0x1072,true);	//Radiopharmaceutical Start Time
				if(ele18_1072==null){
					m_dPx2Suv = -1;
					return 0;
				}
				string strPharmTm = ele18_1072.bstrData.readToString();
				DateTime dtPhar = convStr2Dt(strPharmTm,DateTimeType.time);
				if(dtPhar==DateTime.MinValue){
					m_dPx2Suv = -1;
					return 0;
				}
				dcmElement ele18_1075 = this.findOneEleOfTagLast(0x0018,0x1075,true);	//Radionuclide Half Life
				if(ele18_1075==null){
					m_dPx2Suv = -1;
					return 0;
				}
				double dHalf = ele18_1075.bstrData.readToStringToDouble(0);
				if(dHalf<0.00001){
					m_dPx2Suv = -1;
					return 0;
				}
				TimeSpan ts = dtAcq - dtPhar;
				double dElapSec = ts.TotalSeconds;
				if(dElapSec<=0.1){
					m_dPx2Suv = -1;
					return 0;
				}
				// Factor = weight x 1000 / dose decayed over the elapsed time: weight 70, dose
				// 1e8, half-life 6000 s and 3000 s elapsed give decay 1e8 x exp(-ln2 x 0.5) =
				// 7.071e7 and factor 70000 / 7.071e7 = 9.9e-4.
				double dK = Math.Log(2d) / dHalf;
				double dDecay = dDose * Math.Exp(-1d*dK*dElapSec);
				m_dPx2Suv = dWeight * 1000.0 / dDecay;
				return m_dPx2Suv;
			}
		}
		public bool isImg{ get{ return (null!=m_eleImg); } }
		/// <summary>
		/// Pixel data held as items (encapsulated) rather than as one block.
		/// </summary>
		public bool isNest{
			get{ return (isImg && 0<m_eleImg.iCount); }
		}
		/// <summary>
		/// Uses the raw item index m_iImgNestIdx, not an image number.
		/// </summary>
		public bString bstrImg{
			get{
				return bstrImgNestOrg(m_iImgNestIdx);
			}
		}
		public bString bstrImgAll{
			get{
				if(this.isImg==false) return null;
				return m_eleImg.bstrData;
			}
		}
		/// <summary>
		/// Number of usable items for item-based data, else the frame count.
		/// </summary>
		public int iImgNoCount{
			get{
				if(isImg==false) return 0;
				if(isNest) return iImgNestCount;
				return this.iFrameCount;
			}
		}
		/// <summary>
		/// Image numbers map through m_lstINestIdx for item-based data and to frame slices
		/// otherwise.
		/// </summary>
		public bString bstrImgNo(int iNoArg){
			if(this.isImg==false) return null;
			if(isNest) return bstrImgNestOk(iNoArg);
			return bstrImgFrame(iNoArg);
		}
		/// <summary>
		/// Filled in setEleToDf with item indexes from 1 up whose data is at least 16 bytes long.
		/// </summary>
		private List<int> m_lstINestIdx = new List<int>();//iCount index excluding zero-length and index 0.
		public int iImgNestCount{
			get{
				if(null==m_lstINestIdx) return 0;
				return m_lstINestIdx.Count;
			}
		}
		public int iImgNestIdx{
			get{ return m_iImgNestIdx; }
			set{ m_iImgNestIdx = value; }
		}
		public int iNoNewByIOld(int iOldArg){	//old index: item index of the nest (index 0 and short items counted), new: number in m_lstINestIdx
			if(this.reloadDcm()) return -1;
			if(!isNest) return iOldArg;
			return m_lstINestIdx.IndexOf(iOldArg);
		}
		/// <summary>
		/// Takes an image number and converts it to a raw item index; bstrImgNestOrg takes the raw
		/// index directly.
		/// </summary>
		public bString bstrImgNestOk(int iIdxArg){
			if(null==m_lstINestIdx) return null;
			if(iIdxArg<0 || m_lstINestIdx.Count<=iIdxArg) return null;
			return bstrImgNestOrg(m_lstINestIdx[iIdxArg]);
		}
		public bString bstrImgNestOrg(int iIdxArg){
			if(this.reloadDcm()) return null;
			if(null==m_eleImg) return null;
			return m_eleImg.bstrNestData(iIdxArg);
		}
		/// <summary>
		/// Returns 0 without pixel data, with a zero frame length or unless status is goodDicom.
		/// The first call lowers the declared count to the whole frames that fit, for uncompressed
		/// data only: 512x512 pixels, 16 bits, 1 sample need 524288 bytes, so 1048576 bytes with 3
		/// declared frames give 2.
		/// </summary>
		public int iFrameCount{
			get{
				if(this.bstrImgAll==null) return 0;
				if(lLenFrame<=0) return 0;
				if(state.goodDicom!=m_status) return 0;
				if(this.m_isCheckedIFrameCount==false){
					int iFC = (int)(this.bstrImgAll.lLen/this.lLenFrame);
					if(iFC < m_iFrameCount && false==m_fmtDcm.isCmp) m_iFrameCount = iFC;
					this.m_isCheckedIFrameCount = true;
				}
				return m_iFrameCount;
			}
		}
		private bool m_isCheckedIFrameCount = false;
		private long m_lLenFrame=0;
		public long lLenFrame{
			get{
				if(state.goodDicom!=m_status) return 0;
				if(this.m_lLenFrame<=0){
					// Bits allocated x samples x width x height / 8, computed once and kept.
					m_lLenFrame=((long)m_iBitAlloc * (long)m_iSamples * m_iImgWidth * m_iImgHeight) >> 3;
				}
				return this.m_lLenFrame;
			}
		}
		/// <summary>
		/// Returns a view, not a copy, of frame n at offset n x frame length. Compressed data, or
		/// data too short for the requested frame, comes back whole.
		/// </summary>
		private bString bstrImgFrame(int iNoArg){
			if(iNoArg<0 || this.iFrameCount<=iNoArg) return null;
			if(this.reloadDcm()) return null;
			if(m_fmtDcm.isCmp) return this.bstrImgAll;
			long lLen = ((long)m_iBitAlloc * (long)m_iSamples * m_iImgWidth * m_iImgHeight) >> 3;
			if(this.bstrImgAll.lLen < lLen*(iNoArg+1)) return this.bstrImgAll;
			bString bstr = new bString(this.bstrImgAll.bBufData,this.bstrImgAll.lStart+lLen*iNoArg,lLen);
			return bstr;
		}
		public DateTime dtFile{ get{ return m_dtFile; } }
		public bool isDcmLoaded{
			get{
				if(null==this.m_bstrBuf) return false;
				if(null==this.m_bstrBuf.abyData) return false;
				if(this.m_isDcmLoading) return false;
				return true;
			}
		}
		/// <summary>
		/// Returns false at once when the buffer is present. The first call on an unloaded instance
		/// loads the file. Otherwise it waits up to about one second (101 x 10 ms) for a running
		/// load, then rereads the file only if it is not newer than m_dtFile and its length is
		/// unchanged, handing the bytes to bBufData.reload and returning its result.
		/// </summary>
		public bool reloadDcm(){
			if(isDcmLoaded) return false;
			if(null==m_strPath){
				addError(dcmFile_str.reloadDcm_NotFile);
				return true;
			}
			if(state.unloaded==this.status){
				return this.loadFile(m_strPath);
			}
			for(int i=0; m_isDcmLoading; i++){
				System.Threading.Thread.Sleep(10);
				if(100<i) break;
			}
			if(isDcmLoaded) return false;
			if(m_status!=state.goodDicom && m_status!=state.badDicom) return true;
			if(this.m_dtFile<File.GetLastWriteTime(m_strPath)){
				addError(dcmFile_str.reloadDcm_Updated);
				return true;
			}
			FileStream fs;
			try{
				fs = new FileStream(m_strPath,FileMode.Open,FileAccess.Read,FileShare.Read);
			}catch(Exception ex){
				addError(
					dcmFile_str.loadFile_FileOpenError+"\n"+
					string.Format(dcmFile_str._FILE,m_strPath)+"\n"+
					string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
					ex.StackTrace + "\n"
				);
				return true;
			}
			if(fs.Length!=m_bstrBuf.lLen){
				addError(dcmFile_str.reloadDcm_LenChanged);
				return true;
			}
			byte[] aby = new byte[m_bstrBuf.lLen];
			try{
				fs.Read(aby,0,(int)(m_bstrBuf.lLen));
				fs.Close();
			}catch(Exception ex){
				addError(
					dcmFile_str.loadFile_FileReadError+"\n"+
					string.Format(dcmFile_str._FILE,m_strPath)+"\n"+
					string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
					ex.StackTrace + "\n"
				);
				return true;
			}
			fs.Dispose();
			return m_bstrBuf.bBufData.reload(aby);
		}
		/// <summary>
		/// Asks the buffer to saveMem only when no load is running, no capture is outstanding and
		/// the caller does not want the file kept in memory; always returns false.
		/// </summary>
		public bool saveMemDcm(bool isCacheDcmOnMemArg){
			if(m_isDcmLoading) return false;
			if(this.isCapturedDcm) return false;
			if(false==isCacheDcmOnMemArg && null!=m_bstrBuf && null!=m_bstrBuf.bBufData){
				m_bstrBuf.bBufData.saveMem();
			}
			return false;
		}
		/// <summary>
		/// Returns DateTime.Now moved forward 1 ms at a time until it is unique, e.g. two calls in
		/// the same tick give t and t + 1 ms. The value is the handle for releaseDcm.
		/// </summary>
		public DateTime captureDcm(){
			if(null==m_lstDtCaptureDcm){
				throw new Exception("m_lstDtCaptureDcm is null");
			}
			DateTime dt = DateTime.Now;
			while(m_lstDtCaptureDcm.Contains(dt)) dt = dt.AddMilliseconds(1);
			m_lstDtCaptureDcm.Add(dt);
			return dt;
		}
		public bool isCapturedDcm{
			get{
				if(null==m_lstDtCaptureDcm){
					throw new Exception("m_lstDtCaptureDcm is null");
				}
				if(0<m_lstDtCaptureDcm.Count) return true;
				return false;
			}
		}
		/// <summary>
		/// Returns true when the handle is unknown or cannot be removed.
		/// </summary>
		public bool releaseDcm(DateTime dtHandleArg){
			if(null==m_lstDtCaptureDcm){
				throw new Exception("m_lstDtCaptureDcm is null");
			}
			if(false==m_lstDtCaptureDcm.Contains(dtHandleArg)) return true;
			try{
				if(m_lstDtCaptureDcm.Remove(dtHandleArg)) return false;
			}catch{}
			return true;
		}
		/// <summary>
		/// Decodes one image number into a Plane and caches it. MPEG gets a fixed placeholder
		/// image; JPEG-LS, the isLess JPEG formats and other compressed formats use their codec
		/// helpers; RLE is expanded to raw bytes and unpacked like uncompressed data. If a path
		/// yields null, the .NET decoder is tried. Any error text makes it return true and cache
		/// nothing; the buffer is captured throughout.
		/// </summary>
		public bool loadImgNo(int iNoArg){
			if(iNoArg<0) return true;
			if(m_dicPlByINo.ContainsKey(iNoArg) && null!=m_dicPlByINo[iNoArg]) return false;
			DateTime dt = this.captureDcm();
			if(this.reloadDcm()){
				this.releaseDcm(dt);
				return true;
			}
			Plane pl = null;
			bString bstr;
			string strErr = null;
			if(null==this.m_fmtDcm){
				pl = null;
			}else if(m_fmtDcm.isCmp){
				if(this.isMpeg){
					pl = new Plane(Resources.mpeg256);
				}else if(this.m_fmtDcm.isLs){
					bstr = bstrImgNo(iNoArg);
					Plane.Bool3 b3Sgn = this.m_isSigned ? Plane.Bool3.tru : Plane.Bool3.fls;
					pl = Plane.calcPlaneFromBstrImgByCharLs(bstr,b3Sgn,this.m_dRS,this.m_dRI,out strErr);
				}else if(this.m_fmtDcm.isLess){
					//JPEG has two formats with unsigned and signed
					bstr = bstrImgNo(iNoArg);
					pl = Plane.calcPlaneFromBstrImgByIjgLess(bstr,this.m_isSigned,this.m_dRS,this.m_dRI,out strErr);
				}else if(this.m_fmtDcm == FmtDcm.rle){
					bstr = this.bstrImgNo(iNoArg);
					// The RLE output is sized as one plane of raw samples, so calcBstrImgToPlane
					// can read it like uncompressed data.
					byte[] abyDec = Plane.decodeBstrInRleIntoAby(bstr,this.iLenPlane);
					bBuf bbufDec = new bBuf(abyDec);
					bString bstrDec = new bString(bbufDec);
					pl = calcBstrImgToPlane(bstrDec);
				}else{
					bstr = bstrImgNo(iNoArg);
					pl = Plane.calcPlaneFromBstrByFreeImage(bstr,this.m_isSigned,this.m_dRS,this.m_dRI,out strErr);
				}
			}else{
				bstr = bstrImgNo(iNoArg);
				pl = this.calcBstrImgToPlane(bstr);
			}
			if(null==pl){
				//calc via .NET
				bstr = bstrImgNo(iNoArg);
				string strErr2 = null;
				pl = Plane.calcPlaneFromBstrByDotNet(bstr,out strErr2);
				if(strErr2!=null) strErr = (null==strErr) ? strErr2 : strErr+strErr2;
			}
			if(strErr!=null){
				this.releaseDcm(dt);
				this.addError(strErr);
				return true;
			}
			if(m_dicPlByINo.ContainsKey(iNoArg)){
				m_dicPlByINo[iNoArg] = pl;
			}else{
				m_dicPlByINo.Add(iNoArg,pl);
			}
			this.releaseDcm(dt);
			return false;
		}
		/// <summary>
		/// Updates m_dtRef, serves a cached plane marked isCached, or decodes through loadImgNo;
		/// null on a negative number or failure.
		/// </summary>
		public Plane plImgNo(int iNoArg){
			m_dtRef = DateTime.Now;
			if(iNoArg<0) return null;
			if(m_dicPlByINo.ContainsKey(iNoArg)){
				Plane pl = m_dicPlByINo[iNoArg];
				if(null!=pl){
					pl.isCached = true;
					return pl;
				}
			}
			if(this.loadImgNo(iNoArg)) return null;
			if(!m_dicPlByINo.ContainsKey(iNoArg)) return null;
			return m_dicPlByINo[iNoArg];
		}
		/// <summary>
		/// Forgets decoded planes and cache-file bookkeeping; the cache files themselves stay on
		/// disk.
		/// </summary>
		private bool invalidateImg(){
			m_dicPlByINo.Clear();
			m_dicIsImgCachedOnFileByINo.Clear();
			m_dicAbyHashImgCacheByINo.Clear();
			return false;
		}
		public bool isImgFrameCachedOnMem(int iFrameArg){
			if(m_dicPlByINo.ContainsKey(iFrameArg) && null!=m_dicPlByINo[iFrameArg]) return true;
			return false;
		}
		/// <summary>
		/// Same handle scheme as captureDcm but per image number; saveMemImgNo keeps a captured
		/// plane in memory.
		/// </summary>
		public DateTime captureImgNo(int iNoArg){
			if(null==m_dicLstDtCaptureByINo){
				throw new Exception("m_dicLstDtCapture is null.");
			}
			DateTime dt = DateTime.Now;
			if(m_dicLstDtCaptureByINo.ContainsKey(iNoArg)){
				while(m_dicLstDtCaptureByINo[iNoArg].Contains(dt)) dt = dt.AddMilliseconds(1);
				m_dicLstDtCaptureByINo[iNoArg].Add(dt);
			}else{
				List<DateTime> lstDt = new List<DateTime>();
				lstDt.Add(dt);
				m_dicLstDtCaptureByINo.Add(iNoArg,lstDt);
			}
			return dt;
		}
		public bool isCapturedNo(int iNoArg){
			if(null==m_dicLstDtCaptureByINo){
				throw new Exception("m_dicLstDtCapture is null.");
			}
			if(m_dicLstDtCaptureByINo.ContainsKey(iNoArg)){
				return true;
			}
			return false;
		}
		/// <summary>
		/// Removes the handle and drops the number's entry when no handles remain; true when the
		/// number or handle is unknown.
		/// </summary>
		public bool releaseImgNo(int iNoArg, DateTime dtHandleArg){
			if(null==m_dicLstDtCaptureByINo){
				throw new Exception("m_dicLstDtCapture is null.");
			}
			if(m_dicLstDtCaptureByINo.ContainsKey(iNoArg)){
				if(false==m_dicLstDtCaptureByINo[iNoArg].Contains(dtHandleArg)) return true;
				try{
					if(false==m_dicLstDtCaptureByINo[iNoArg].Remove(dtHandleArg)) return true;
				}catch{
					return true;
				}
				if(0==m_dicLstDtCaptureByINo[iNoArg].Count){
					try{
						m_dicLstDtCaptureByINo.Remove(iNoArg);
					}catch{
						return true;
					}
				}
				return false;
			}
			return true;
		}
		public string strImgCacheDir{
			get{ return m_strImgCacheDir; }
			set{ m_strImgCacheDir = value; }
		}
		public string strImgCacheExt{
			get{ return m_strImgCacheExt; }
			set{ m_strImgCacheExt = value; }
		}
		public bool isImgFrameCachedOnFile(int iNoArg){
			if(m_dicIsImgCachedOnFileByINo.ContainsKey(iNoArg) && m_dicIsImgCachedOnFileByINo[iNoArg]) return true;
			return false;
		}
		/// <summary>
		/// Directory, file name, image number and extension joined, e.g. "C:\tmp", "a.dcm" and 3
		/// give "C:\tmp\a.dcm.3.cache"; null when no cache folder is set.
		/// </summary>
		private string strImgCachePath(int iNoArg){
			if(m_strImgCacheDir==null) return null;
			string strOut = m_strImgCacheDir+"\\"+this.strFile;
			strOut = strOut+"."+iNoArg.ToString();
			strOut = strOut+m_strImgCacheExt;
			return strOut;
		}
		/// <summary>
		/// Serializes an in-memory plane with BinaryFormatter, keeps the SHA-256 of those bytes in
		/// memory and writes them to the cache path, creating the folder if needed. Fails for
		/// numbers outside the frame count or planes not in memory.
		/// </summary>
		private bool cacheImgInFile(int iNoArg){
			if(iNoArg<0 || this.iFrameCount<=iNoArg) return true;
			Plane pl = m_dicPlByINo.ContainsKey(iNoArg) ? m_dicPlByINo[iNoArg] : null;
			if(pl==null) return true;
			string strPath = strImgCachePath(iNoArg);
			if(strPath==null){
				this.addError(dcmFile_str.cacheImgInFile_CachePathInvalid);
				return true;
			}
			FileStream fs;
			BinaryFormatter bf;
			try{
				if(!Directory.Exists(m_strImgCacheDir)) Directory.CreateDirectory(m_strImgCacheDir);
				byte[] abyData;
				using(MemoryStream ms = new MemoryStream()){
					bf = new BinaryFormatter();
					bf.Serialize(ms,pl);
					abyData = ms.ToArray();
				}
				byte[] abyHash;
				using(SHA256 sha = SHA256.Create()) abyHash = sha.ComputeHash(abyData);
				fs = new FileStream(strPath,FileMode.Create);
				fs.Write(abyData,0,abyData.Length);
				fs.Close();
				m_dicAbyHashImgCacheByINo[iNoArg] = abyHash;
			}catch(Exception ex){
				this.addError(
					dcmFile_str.cacheImgInFile_Error+"\n"+
					string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
					ex.StackTrace + "\n"
				);
				return true;
			}
			if(m_dicIsImgCachedOnFileByINo.ContainsKey(iNoArg)){
				m_dicIsImgCachedOnFileByINo[iNoArg] = true;
			}else{
				m_dicIsImgCachedOnFileByINo.Add(iNoArg,true);
			}
			return false;
		}
		/// <summary>
		/// Reads a cache file back only if its SHA-256 matches the hash stored when it was written;
		/// a missing file, missing hash or mismatch clears the cached flag and returns true. Throws
		/// for numbers outside the frame count.
		/// </summary>
		private bool restoreImgFromFile(int iNoArg){
			if(iNoArg<0 || this.iFrameCount<=iNoArg) throw new ArgumentOutOfRangeException("iFrameArg");
			string strPath = strImgCachePath(iNoArg);
			if(strPath==null){
				m_dicIsImgCachedOnFileByINo.Clear();
				this.addError(dcmFile_str.restoreImgFromFile_CachePathInvalid);
				return true;
			}
			if(!File.Exists(strPath)){
				if(m_dicIsImgCachedOnFileByINo.ContainsKey(iNoArg)){
					try{
						m_dicIsImgCachedOnFileByINo.Remove(iNoArg);
					}catch{}
				}
				return true;
			}
			byte[] abyHashExp = m_dicAbyHashImgCacheByINo.ContainsKey(iNoArg) ? m_dicAbyHashImgCacheByINo[iNoArg] : null;
			try{
				byte[] aby = File.ReadAllBytes(strPath);
				byte[] abyHash;
				using(SHA256 sha = SHA256.Create()) abyHash = sha.ComputeHash(aby);
				if(abyHashExp==null || !abyHash.SequenceEqual(abyHashExp)){
					if(m_dicIsImgCachedOnFileByINo.ContainsKey(iNoArg)){
						m_dicIsImgCachedOnFileByINo.Remove(iNoArg);
					}
					return true;
				}
				BinaryFormatter bf = new BinaryFormatter();
				Plane pl;
				using(MemoryStream ms = new MemoryStream(aby)) pl = (Plane)bf.Deserialize(ms);
				if(pl==null) return true;
				if(m_dicPlByINo.ContainsKey(iNoArg)){
					m_dicPlByINo[iNoArg] = pl;
				}else{
					m_dicPlByINo.Add(iNoArg,pl);
				}
			}catch(Exception ex){
				if(m_dicIsImgCachedOnFileByINo.ContainsKey(iNoArg)){
					try{
						m_dicIsImgCachedOnFileByINo.Remove(iNoArg);
					}catch{}
				}
				this.addError(
					dcmFile_str.restoreImgFromFile_Error+"\n"+
					string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
					ex.StackTrace + "\n"
				);
				return true;
			}
			return false;
		}
		/// <summary>
		/// Returns false when no cache folder is set; otherwise deletes the file and forgets its
		/// hash and flag.
		/// </summary>
		public bool delFileCache(int iNoArg){
			string strPath = strImgCachePath(iNoArg);
			if(strPath==null){
				return false;
			}
			if(File.Exists(strPath)){
				try{
					File.Delete(strPath);
				}catch{
					return true;
				}
			}
			m_dicAbyHashImgCacheByINo.Remove(iNoArg);
			if(m_dicIsImgCachedOnFileByINo.ContainsKey(iNoArg)){
				try{
					m_dicIsImgCachedOnFileByINo.Remove(iNoArg);
				}catch{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Optionally writes the plane to the file cache first; a failure there returns before
		/// anything is freed. The plane then leaves memory unless the caller keeps it there or the
		/// number is captured.
		/// </summary>
		public bool saveMemImgNo(int iNoArg, bool isImgOnFileArg, bool isImgOnMemArg){
			if(iNoArg<0) return true;
			if(isImgOnFileArg && false==isImgFrameCachedOnFile(iNoArg)){
				if(this.cacheImgInFile(iNoArg)) return true;
			}
			if(false==isImgOnMemArg && false==this.isCapturedNo(iNoArg)){
				if(m_dicPlByINo.ContainsKey(iNoArg)){
					try{
						m_dicPlByINo.Remove(iNoArg);
					}catch{
						return true;
					}
				}
			}
			return false;
		}

		public DateTime dtLoaded{ get{ return m_dtLoaded; } }
		public DateTime dtRef{ get{ return m_dtRef; } }
		public double[] adPtTopLeft{ get{ return m_adPtTopLeft; } }
		public double[] adVxVy{ get{ return m_adVxVy; } }
		/// <summary>
		/// Splits the orientation text on backslashes: "L\P" gives X "L" and Y "P"; fewer than two
		/// parts give empty strings, which the getters below keep instead of recomputing.
		/// </summary>
		private void calcStrOriXY(){
			if(this.m_strOrientation==null || this.m_strOrientation.Length<1){
				this.m_strOriX="";
				this.m_strOriY="";
				return;
			}
			char[] sep = {'\\'};
			string[] arOri = m_strOrientation.Split(sep);
			if(null==arOri || arOri.Length<2){
				this.m_strOriX="";
				this.m_strOriY="";
				return;
			}
			this.m_strOriX = arOri[0];
			this.m_strOriY = arOri[1];
		}
		public string strOrientationX{ get{ if(m_strOriX==null) this.calcStrOriXY(); return m_strOriX; } }
		public string strOrientationY{ get{ if(m_strOriY==null) this.calcStrOriXY(); return m_strOriY; } }
		/// <summary>
		/// Parses once and caches; later calls return the stored value.
		/// </summary>
		public dcmFile.PatPosition patPos{
			get{
				if(m_ppos!=PatPosition.undefined) return m_ppos;
				if(m_strPPos==null || m_strPPos.Length<3){
					m_ppos = PatPosition.unspecified;
				}else{
					try{
						m_ppos = (PatPosition)Enum.Parse(typeof(PatPosition), m_strPPos,true);
					}catch{
						m_ppos = PatPosition.unspecified;
					}
				}
				return m_ppos;
			}
		}
		/// <summary>
		/// Needs goodDicom or badDicom and a loaded buffer. Asks each top-level element in order to
		/// search for the tag, nested items included when isNestOkArg is true, and returns the
		/// first element collected.
		/// </summary>
		public dcmElement findOneEleOfTagLast(int iTag1Arg,int iTag2Arg,bool isNestOkArg){
			if(state.goodDicom!=m_status && state.badDicom!=m_status){
				this.addError(dcmFile_str.getEleOfTag_DicomInvalid+"\n"+
					string.Format(dcmFile_str._FILE,m_strPath)+"\n"
				);
				return null;
			}
			if(this.reloadDcm()) return null;
			long ltag = ((long)iTag1Arg<<16) | iTag2Arg;
			List<dcmElement> lstEleRtn = new List<dcmElement>();
			this.findAllEleWithLTagLast(ltag,isNestOkArg,true,lstEleRtn);
			if(lstEleRtn.Count<1) return null;
			return lstEleRtn[0];
		}
		/// <summary>
		/// Top-level elements only; nested sequences are not searched.
		/// </summary>
		public List<dcmElement> findAllEleOfGrp(int tag1Arg){
			if(state.goodDicom!=m_status && state.badDicom!=m_status){
				this.addError(dcmFile_str.getEleOfTag_DicomInvalid+"\n"+
					string.Format(dcmFile_str._FILE,m_strPath)+"\n"
				);
				return null;
			}
			if(this.reloadDcm()) return null;
			List<dcmElement> lstEleRtn = new List<dcmElement>();
			foreach(dcmElement ele in m_lstElement){
				if(ele==null) continue;
				if(ele.iTag1==tag1Arg) lstEleRtn.Add(ele);
			}
			return lstEleRtn;
		}
		/// <summary>
		/// Delegates to each top-level element; with isOneArg the walk stops as soon as the output
		/// list holds an element. The return value ORs the elements' results.
		/// </summary>
		private bool findAllEleWithLTagLast(long lTagArg, bool isNestOkArg, bool isOneArg, List<dcmElement> lstEleOutArg){
			if(null==lstEleOutArg) return true;
			if(null==this.m_lstElement) return true;
			bool isFoundRtn = false;
			foreach(dcmElement ele in this.m_lstElement){
				isFoundRtn |= ele.findAllEleWithLTag(lTagArg,isNestOkArg,isOneArg,lstEleOutArg);
				if(isOneArg && 0<lstEleOutArg.Count) return isFoundRtn;
			}
			return isFoundRtn;
		}
		/// <summary>
		/// Same pattern as above, matching a path of tags through nested elements.
		/// </summary>
		private bool findAllEleWithAlTagPath(long[] alTagArg, bool isOneArg, List<dcmElement> lstEleOutArg){
			if(null==alTagArg) return true;
			if(alTagArg.Length<1) return true;
			if(null==lstEleOutArg) return true;
			if(null==this.m_lstElement) return true;
			bool isFoundRtn = false;
			foreach(dcmElement ele in this.m_lstElement){
				isFoundRtn |= ele.findAllEleWithAlPath(alTagArg,false,lstEleOutArg);
				if(isOneArg && 0<lstEleOutArg.Count) return isFoundRtn;
			}
			return isFoundRtn;
		}
		public bString getBstrDataOfTag(int iTag1Arg, int iTag2Arg){
			dcmElement ele = this.findOneEleOfTagLast(iTag1Arg,iTag2Arg,false);
			if(null==ele) return null;
			return ele.bstrData;
		}
		/// <summary>
		/// One group with two element numbers, read as date and time, e.g. 0008 with 0020 and 0030.
		/// </summary>
		public DateTime getDtOfTags(int iGrpArg,int iTag1Arg,int iTag2Arg){
			string strDateArg = getStringAsciiPerOfTag(iGrpArg,iTag1Arg);
			string strTimeArg = getStringAsciiPerOfTag(iGrpArg,iTag2Arg);
			return convStr2Dt(strDateArg, strTimeArg);
		}
		public DateTime getDtOfTag(int iTag1Arg,int iTag2Arg, DateTimeType typDtArg){
			string sDt = getStringAsciiPerOfTag(iTag1Arg,iTag2Arg);
			return convStr2Dt(sDt,typDtArg);
		}
		/// <summary>
		/// Result is cached per tag until overWriteTag clears the caches; a missing tag gives ""
		/// without caching. The buffer is captured during the lookup.
		/// </summary>
		public string getStringFitOfTag(int iTag1Arg, int iTag2Arg){
			long ltag = (((long)(iTag1Arg))<<16) | ((long)(iTag2Arg));
			if(m_dicStrDispByLTag==null) m_dicStrDispByLTag = new Dictionary<long,string>();
			if(m_dicStrDispByLTag.ContainsKey(ltag)) return m_dicStrDispByLTag[ltag];
			DateTime dt = this.captureDcm();
			dcmElement ele = this.findOneEleOfTagLast(iTag1Arg,iTag2Arg,false);
			if(null==ele) return "";
			string strOut = ele.getStringFit(false);
			try{
				m_dicStrDispByLTag.Add(ltag,strOut);
			}catch{
				// Add throws when the tag is already cached, and the cached value is returned
				// instead.
				return m_dicStrDispByLTag[ltag];
			}finally{
				this.releaseDcm(dt);
			}
			return strOut;
		}
		/// <summary>
		/// Same caching as getStringFitOfTag, but a missing tag is cached as "".
		/// </summary>
		public string getStringAsciiPerOfTag(int iTag1Arg, int iTag2Arg){
			long ltag = (((long)(iTag1Arg))<<16) | ((long)(iTag2Arg));
			if(m_dicStrAsciiBsByLTag==null) m_dicStrAsciiBsByLTag = new Dictionary<long,string>();
			if(m_dicStrAsciiBsByLTag.ContainsKey(ltag)) return m_dicStrAsciiBsByLTag[ltag];
			DateTime dt = this.captureDcm();
			bString bstr = this.getBstrDataOfTag(iTag1Arg,iTag2Arg);
			string strOut = (null==bstr) ? "" : bstr.toStringAsciiPer();
			try{
				m_dicStrAsciiBsByLTag.Add(ltag,strOut);
			}catch{
				return m_dicStrAsciiBsByLTag[ltag];
			}finally{
				this.releaseDcm(dt);
			}
			return strOut;
		}
		public string getStringCwPathOfTag(int iTag1Arg, int iTag2Arg){
			long ltag = (((long)(iTag1Arg))<<16) | ((long)(iTag2Arg));
			if(m_dicStrCwPathByLTag==null) m_dicStrCwPathByLTag = new Dictionary<long,string>();
			if(m_dicStrCwPathByLTag.ContainsKey(ltag)) return m_dicStrCwPathByLTag[ltag];
			DateTime dt = this.captureDcm();
			bString bstr = this.getBstrDataOfTag(iTag1Arg,iTag2Arg);
			string strOut = (null==bstr) ? "" : bstr.toStringCwPath();
			try{
				m_dicStrCwPathByLTag.Add(ltag,strOut);
			}catch{
				return m_dicStrCwPathByLTag[ltag];
			}finally{
				this.releaseDcm(dt);
			}
			return strOut;
		}
		/// <summary>
		/// Requires exactly 128 bytes; an existing preamble is kept unless isOverwriteArg is true.
		/// </summary>
		public void set128(bString bstrArg, Boolean isOverwriteArg){
			if(null==bstrArg) throw new ArgumentNullException("bstrArg");
			if(bstrArg.lLen!=128) throw new ArgumentException(dcmFile_str.set128_bstrArgInvalid);
			if(null!=m_bstr128 && false==isOverwriteArg) return;
			m_bstr128 = bstrArg;
		}
		/// <summary>
		/// UI and OB values pad with 0x00, null VR gives 0, all others pad with a space.
		/// </summary>
		private byte byPadding(string strVrArg){
			if(strVrArg==null) return 0x0;
			if(strVrArg=="UI" || strVrArg == "OB") return 0x00;
			return 0x20;	//=' ' space
		}
		/// <summary>
		/// Clears the string caches, then gives every matching top-level element the new data. When
		/// none exists, builds one with the first VR from dcmEleStd: type 3 for implicit little
		/// endian, 2 when that VR is invalid for type 1, else 1; group 2 is always little endian.
		/// The new element goes before the first element with a larger tag.
		/// </summary>
		public bool overWriteTag(int tag1Arg, int tag2Arg, bString bstrArg){
			if(null==bstrArg) throw new ArgumentNullException("bstrArg");
			if(state.goodDicom!=m_status){
				addError(dcmFile_str.overWriteTag_DicomInvalid+"\n"+
					string.Format(dcmFile_str._FILE,m_strPath)+"\n"
				);
				return true;
			}
			m_dicStrDispByLTag = null; m_dicStrAsciiBsByLTag = null; m_dicStrCwPathByLTag = null;
			//overwrite if that already exists
			long lTg = ((long)tag1Arg<<16) | tag2Arg;
			List<dcmElement> lstEle;
			int iEle;
			int ii;	//element index
			try{
				lstEle=new List<dcmElement>();
				foreach(dcmElement ele in m_lstElement){
					if(ele.iTag1!=tag1Arg || ele.iTag2!=tag2Arg) continue;
					lstEle.Add(ele);
				}
				this.findAllEleWithLTagLast(
					(long)tag1Arg<<16 | tag2Arg,
					false,//isNestOkArg,
					false,//isOneArg,
					lstEle
				);
				if(0<lstEle.Count){
					foreach(dcmElement ele in lstEle){
						ele.bstrData = bstrArg;
					}
					return false;
				}else{	//not exist yet, so insert it
					iEle = -1;
					for(ii=0; ii<m_lstElement.Count; ii++){
						if(lTg<m_lstElement[ii].lTag){
							iEle = ii;
							break;
						}
					}
					{
						Boolean isBigEndian = ((2!=tag1Arg) && m_isBigEndian);
						dcmEleStd eleStd = dcmEleStd.getEleStdByIGrpITagAssured(tag1Arg,tag2Arg);
						dcmEleStd.VR eleVr = eleStd.vr1st;
						int iTyp;
						if(FmtDcm.imLit==this.m_fmtDcm) iTyp=3;
						else if(dcmEleStd.isInvalidVrType1(eleVr)) iTyp=2;
						else iTyp=1;
						dcmElement ele = new dcmElement(this,null,
							isBigEndian,
							tag1Arg,tag2Arg,iTyp,eleVr,bstrArg
						);
						if(null!=ele.strError && 0<ele.strError.Length){
							addError(
								string.Format(dcmFile_str.NEW_ELE_FAILED,"overWriteTag")+"\n"+
								ele.strError+"\n"
							);
							return true;
						}
						// Insert only happens when some existing element has a larger tag.
						if(0<=iEle) m_lstElement.Insert(iEle,ele);
                    }
				}
			}catch(Exception ex){
				addError(
					dcmFile_str.overWriteTag_Error+"\n"+
					string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
					ex.StackTrace+"\n"
				);
				return true;
			}
			return false;
		}
		/// <summary>
		/// Encodes a plane for the given format: uncompressed data is packed in the file's byte
		/// order and sample layout; FreeImage formats become JPEG 2000 or JPEG; JPEG-LS uses near
		/// value 0 for lsLess and 10 otherwise; the isLess formats use the IJG encoder. Returns
		/// null with a message when no path applies or encoding fails.
		/// </summary>
		public bString bstrImgFromPl(Plane plArg, FmtDcm fmtArg){
			if(null==plArg) return null;
			bString bstr = null;
			if(false==fmtArg.isCmp){
				bBuf bbuf = plArg.bufData(plArg.typData,this.m_isBigEndian,this.m_isSmpByPlane,this.m_iImgHeight,this.m_iImgWidth,this.m_dRI,this.m_dRS);
				if(null==bbuf){
					string strErr = "bstrImgFromPl(): plane.bufData() returns null.";
					if(null!=plArg.strError) strErr += "\n"+plArg.strError;
					this.addError(strErr);
					return null;
				}
				bstr = new bString(bbuf);
			}else if(fmtArg.isFi){
				string strErr = null;
				Plane.TypeImg typImg = default(Plane.TypeImg);
				if(FmtDcm.jp2kLess==fmtArg) typImg = Plane.TypeImg.jp2kLosslessFi;
				else if(FmtDcm.jp2kLossy==fmtArg) typImg = Plane.TypeImg.jp2kLossyFi;
				else if(FmtDcm.jpgEx==fmtArg || FmtDcm.jpgBase==fmtArg) typImg = Plane.TypeImg.jpegFi;
				bstr = Plane.calcBstrFromPl(plArg,typImg,out strErr);
				if(null!=strErr) this.addError(strErr);
			}else if(fmtArg.isLs){
				//Char.LS Color image may not be converted correctly.
				int iNearRes = FmtDcm.lsLess==fmtArg ? 0 : 10;
				string strErr = null;
				byte[] aby = Plane.calcAbyFromPlaneByCharLs(plArg,iNearRes,out strErr);
				if(null==aby){
					string strE = "bstrImgFromPl(): plane.calcAbyFromPlaneByCharLs() returns null.";
					if(strErr!=null) strE += "\n"+strErr;
					this.addError(strE);
					return null;
				}
				bstr = new bString(new bBuf(aby),0,aby.LongLength);
			}else if(fmtArg.isLess){
				string strErr = null;
				byte[] aby = Plane.calcAbyFromPlaneByIjgLess(plArg,out strErr);
				if(null==aby){
					string strE = "bstrImgFromPl(): plane.calcAbyFromPlaneByIjgLess() returns null.";
					if(strErr!=null) strE += "\n"+strErr;
					this.addError(strE);
					return null;
				}
				bstr = new bString(new bBuf(aby),0,aby.LongLength);
			}
			if(null==bstr){
				this.addError("Conversion image to this type is not supported");
				return null;
			}
			return bstr;
		}
		/// <summary>
		/// Writes a plane over one uncompressed frame in the existing buffer, using the data type
		/// of the frame's current plane. Returns true for compressed data, an out-of-range frame, a
		/// size mismatch or too little pixel data.
		/// </summary>
		public bool writePlToFrame(int iFrameArg, Plane plArg){
			if(m_fmtDcm.isCmp) return true;
			if(iFrameArg<0) return true;
			if(this.iFrameCount<=iFrameArg) return true;
			if(null==plArg) throw new ArgumentNullException("plArg");
			if(plArg.iPxWid!=this.m_iImgWidth) return true;
			if(plArg.iPxHei!=this.m_iImgHeight) return true;
			long lLen = ((long)m_iBitAlloc * (long)m_iSamples * m_iImgWidth * m_iImgHeight) >> 3;
			if(this.bstrImgAll.lLen < lLen*(iFrameArg+1)) return true;
			Plane plOrg = this.plImgNo(iFrameArg);
			if(null==plOrg) return true;
			bBuf bbuf = plArg.bufData(plOrg.typData,this.m_isBigEndian,this.m_isSmpByPlane,this.m_iImgHeight,this.m_iImgWidth,this.m_dRI,this.m_dRS);
			DateTime dt = this.captureDcm();
			bString bstr = new bString(this.bstrImgAll.bBufData,this.bstrImgAll.lStart+lLen*iFrameArg,lLen);
			bstr.writeFromAby(bbuf.abyData);
			this.releaseDcm(dt);
			return false;
		}
		/// <summary>
		/// Item-based data: encodes in the current format and replaces the item that the image
		/// number maps to. Otherwise multi-frame data is written in place; single-frame data first
		/// updates width, height and sample tags to the plane, then writes frame 0. On success the
		/// plane becomes the cached one for that number.
		/// </summary>
		public bool writePlToImgNo(int iNoArg, Plane plArg, out string strErrOut){
			strErrOut = null;
			bool isErr = false;
			if(this.isNest){
				bString bstr = this.bstrImgFromPl(plArg,m_fmtDcm);
				if(null==bstr){
					strErrOut = "This type of comversion is not supported.";
					return true;
				}
				isErr=this.m_eleImg.overBstrNestAt(bstr,(0<=iNoArg && iNoArg<m_lstINestIdx.Count)? m_lstINestIdx[iNoArg] : -1);	//image number to item index, as plImgNo reads it
				if(false==isErr) this.m_dicPlByINo[iNoArg] = plArg;
				return isErr;
			}
			//not Nest
			if(m_fmtDcm.isCmp) return true;
			if(1<this.iFrameCount){
				isErr=this.writePlToFrame(iNoArg,plArg);
			}else{
				if(m_iImgWidth!=plArg.iPxWid){
					m_iImgWidth = plArg.iPxWid;
					bString bstr = new bString(2);
					bstr.writeFromInt(m_iImgWidth,m_isBigEndian);
					this.overWriteTag(0x0028,0x0011,bstr);
				}
				if(m_iImgHeight!=plArg.iPxHei){
					m_iImgHeight = plArg.iPxHei;
					bString bstr = new bString(2);
					bstr.writeFromInt(m_iImgHeight,m_isBigEndian);
					this.overWriteTag(0x0028,0x0010,bstr);
				}
				//Assume iSmpPerPx is 1 or 3
				if(3<=plArg.iSmpPerPx && 3!=m_iSamples){
					m_iSamples = 3;
					bString bstr = new bString(2);
					bstr.writeFromInt(3,m_isBigEndian);
					this.overWriteTag(0x0028,0x0002,bstr);
					bstr = new bString("RGB ");
					this.overWriteTag(0x0028,0x0004,bstr);
					bstr = new bString(2);
					bstr.writeFromInt(0,m_isBigEndian);		//Pixel Representation 0x0: unsigned
					this.overWriteTag(0x0028,0x0103,bstr);
				}else if(plArg.iSmpPerPx < 3 && 1!=m_iSamples){
					m_iSamples = 1;
					bString bstr = new bString(2);
					bstr.writeFromInt(1,m_isBigEndian);
					this.overWriteTag(0x0028,0x0002,bstr);
				}
				isErr=this.writePlToFrame(0,plArg);
	 		}
			if(false==isErr){
				if(null==m_dicPlByINo) m_dicPlByINo = new Dictionary<int,Plane>();
				if(m_dicPlByINo.ContainsKey(iNoArg)){
					m_dicPlByINo[iNoArg] = plArg;
				}else{
					m_dicPlByINo.Add(iNoArg,plArg);
				}
			}
			return isErr;
		}
		/// <summary>
		/// Replaces all pixel data with the given planes. Rescale tags are updated only when every
		/// plane shares intercept and slope; samples, size and bit tags follow the first plane.
		/// Compressed output becomes explicit VR items led by an offset table; uncompressed output
		/// becomes one block. Finally the transfer syntax tag 0002,0010 and m_fmtDcm are set.
		/// </summary>
		public bool writeAplToImgAll(Plane[] aplArg, Plane.TypData typArg, FmtDcm fmtArg){
			if(null==aplArg || aplArg.Length<1 || null==aplArg[0]) throw new ArgumentNullException("plArg");
			DateTime dt = this.captureDcm();
			if(Plane.checkSameRiRs(aplArg)){
				if(m_dRI!=aplArg[0].dRI){
					m_dRI = aplArg[0].dRI;
					string strTmp = this.m_dRI.ToString();
					int iLen = strTmp.Length;
					// Text tags are padded to even length with NUL, e.g. "1.5" (3 characters)
					// becomes 4 bytes.
					if(0<(iLen&0x1)) iLen++;
					bString bstr = new bString(iLen,strTmp,'\0');
					this.overWriteTag(0x0028,0x1052,bstr);
				}
				if(m_dRS!=aplArg[0].dRS){
					m_dRS = aplArg[0].dRS;
					string strTmp = this.m_dRS.ToString();
					int iLen = strTmp.Length;
					if(0<(iLen&0x1)) iLen++;
					bString bstr = new bString(iLen,strTmp,'\0');
					this.overWriteTag(0x0028,0x1053,bstr);
				}
			}
			if(3<=aplArg[0].iSmpPerPx && 3!=this.m_iSamples){
				this.m_iSamples = 3;
				bString bstr = new bString(2);
				bstr.writeFromInt(3,m_isBigEndian);
				this.overWriteTag(0x0028,0x0002,bstr);
				bstr = new bString("RGB ");
				this.overWriteTag(0x0028,0x0004,bstr);
				bstr = new bString(2);
				bstr.writeFromInt(0,m_isBigEndian);		//Pixel Representation 0x0: unsigned
				this.overWriteTag(0x0028,0x0103,bstr);
			}else if(aplArg[0].iSmpPerPx < 3 && 1!=this.m_iSamples){
				this.m_iSamples = 1;
				bString bstr = new bString(2);
				bstr.writeFromInt(1,m_isBigEndian);
				this.overWriteTag(0x0028,0x0002,bstr);
			}
			if(m_iImgHeight!=aplArg[0].iPxHei){
				m_iImgHeight = aplArg[0].iPxHei;
				bString bstr = new bString(2);
				bstr.writeFromInt(m_iImgHeight,m_isBigEndian);
				this.overWriteTag(0x0028,0x0010,bstr);
			}
			if(m_iImgWidth!=aplArg[0].iPxWid){
				m_iImgWidth = aplArg[0].iPxWid;
				bString bstr = new bString(2);
				bstr.writeFromInt(m_iImgWidth,m_isBigEndian);
				this.overWriteTag(0x0028,0x0011,bstr);
			}
			// Bytes per sample from the data type; 2 bytes give bits allocated 16, stored 16, high
			// bit 15.
			int iDep = Plane.iDepByTyp(typArg);
			if(fmtArg.isCmp){
				if(this.setExIm(true)) return true;
				if(m_iBitAlloc!=8*iDep){
					m_iBitAlloc = 8*iDep;
					bString bstr = new bString(2);
					bstr.writeFromInt(m_iBitAlloc,m_isBigEndian);
					this.overWriteTag(0x0028,0x0100,bstr);
				}
				if(m_iBitStored!=8*iDep){
					m_iBitStored = 8*iDep;
					bString bstr = new bString(2);
					bstr = new bString(2);
					bstr.writeFromInt(m_iBitStored,m_isBigEndian);
					this.overWriteTag(0x0028,0x0101,bstr);
				}
				if(m_iBitHigh!=(8*iDep-1)){
					m_iBitHigh = 8*iDep-1;
					bString bstr = new bString(2);
					bstr.writeFromInt(m_iBitHigh,m_isBigEndian);
					this.overWriteTag(0x0028,0x0102,bstr);
				}
				// Element type codes are switched in pairs for the encapsulated form; the
				// uncompressed branch below switches them back.
				if(1==m_eleImg.iType || 2==m_eleImg.iType){
					m_eleImg.iType = 6;
				}else if(3==m_eleImg.iType){
					m_eleImg.iType = 8;
				}
				m_eleImg.vr = dcmEleStd.VR.OB;
				m_eleImg.clearNest();
				// Offset table with 4 bytes per plane: entry i is the sum of earlier item lengths
				// plus 8 each, so items of 1000 and 2000 bytes give offsets 0 and 1008.
				bBuf bbufMap = new bBuf(4*aplArg.Length);
				long ltmp = 0;
				m_eleImg.addBstrNest(new bString(bbufMap));	//Map Tag
				for(int i=0; i<aplArg.Length; i++){
					Plane plane = aplArg[i];
					bString bstr = this.bstrImgFromPl(plane,fmtArg);
					if(null==bstr){
						this.addError("Conversion image to this type is not supported");
						return true;
					}
					this.m_eleImg.addBstrNest(bstr);	//Image File Data
					bString bstrMap = new bString(bbufMap,4*i,4);
					bstrMap.writeFromLong(ltmp,fmtArg.isBig);
					ltmp += bstr.lLen+8;
				}
			}else{
				if(m_iBitAlloc!=8*iDep){
					m_iBitAlloc = 8*iDep;
					bString bstr = new bString(2);
					bstr.writeFromInt(m_iBitAlloc,m_isBigEndian);
					this.overWriteTag(0x0028,0x0100,bstr);
				}
				if(m_iBitStored!=8*iDep){
					m_iBitStored = 8*iDep;
					bString bstr = new bString(2);
					bstr = new bString(2);
					bstr.writeFromInt(m_iBitStored,m_isBigEndian);
					this.overWriteTag(0x0028,0x0101,bstr);
				}
				if(m_iBitHigh!=(8*iDep-1)){
					m_iBitHigh = 8*iDep-1;
					bString bstr = new bString(2);
					bstr.writeFromInt(m_iBitHigh,m_isBigEndian);
					this.overWriteTag(0x0028,0x0102,bstr);
				}
				string strTmp = this.iFrameCount.ToString();
				int iLen = strTmp.Length;
				// Frame count text padded to even length with NUL, e.g. "3" becomes "3\0".
				bString bstr00 = new bString(iLen+(iLen&0x1),strTmp,'\0');
				this.overWriteTag(0x0028,0x0008,bstr00);
				long lLen = ((long)m_iBitAlloc * (long)m_iSamples * m_iImgWidth * m_iImgHeight) >> 3;
				Plane.TypData typDat = aplArg[0].typData;
				bString bstrAll = new bString(lLen*aplArg.Length);
				for(int i=0; i<aplArg.Length; i++){
					Plane pl = aplArg[i];
					// Big-endian packing is used only for samples of at most two bytes and only
					// when the target format is big-endian.
					bool isBigTmp = (2>=pl.iDepth && fmtArg.isBig) ? true : false;
					bBuf bbuf = pl.bufData(typDat,isBigTmp,this.m_isSmpByPlane,m_iImgHeight,m_iImgWidth,m_dRI,m_dRS);
					bString bstr = new bString(bstrAll.bBufData,lLen*i,lLen);
					bstr.writeFromAby(bbuf.abyData);
				}
				if(5==m_eleImg.iType || 6==m_eleImg.iType){
					m_eleImg.iType = 1;
				}else if(7==m_eleImg.iType || 8==m_eleImg.iType){
					m_eleImg.iType = 3;
				}
				m_eleImg.bstrData = bstrAll;
				m_eleImg.vr = (2==aplArg[0].iDepth) ? dcmEleStd.VR.OW : dcmEleStd.VR.OB;
			}
			if(null==m_dicPlByINo) m_dicPlByINo = new Dictionary<int,Plane>();
			for(int i=0; i<aplArg.Length; i++){
				Plane pl = aplArg[i];
				if(m_dicPlByINo.ContainsKey(i)){
					m_dicPlByINo[i] = pl;
				}else{
					m_dicPlByINo.Add(i,pl);
				}
			}
			string strUid = fmtArg.strUid;
			int iUidLen = strUid.Length;
			bString bstrUid = new bString(iUidLen+(iUidLen&0x1),strUid,'\0');
			if(this.overWriteTag(0x0002,0x0010,bstrUid)){
				addError(dcmFile_str.convEndian_strEndianWriteFailed+"\n"+
					string.Format(dcmFile_str._FILE,m_strPath)
				);
				return true;
			}
			m_fmtDcm = fmtArg;
			this.releaseDcm(dt);
			return false;
		}
		/// <summary>
		/// Writes the buffer bytes exactly as held, without rebuilding from the element list.
		/// </summary>
		public bool saveOrgFile(string strFileArg){
			if(null==strFileArg) throw new ArgumentNullException("strFileArg");
			if(this.reloadDcm()) return true;
			FileStream fs;
			try{
				fs = new FileStream(strFileArg,FileMode.Create,FileAccess.Write,FileShare.None);
			}catch(Exception ex){
				addError(
					dcmFile_str.saveFile_FileOpenError+"\n"+
					string.Format(dcmFile_str._FILE,strFileArg)+"\n"+
					string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
					ex.StackTrace + "\n"
				);
				return true;
			}
			this.m_bstrBuf.readToFileStream(fs);
			fs.Flush();
			fs.Close();
			fs.Dispose();
			return false;
		}
		/// <summary>
		/// Needs goodDicom. Makes sure the list starts with element 0002,0000 (UL, 4 bytes),
		/// recomputes group lengths, writes preamble and "DICM" when a preamble exists, then
		/// serializes the element list.
		/// </summary>
		public bool saveFile(string strFileArg){
			if(null==strFileArg) throw new ArgumentNullException("strFileArg");
			if(state.goodDicom!=m_status || null==m_lstElement){
				addError(
					dcmFile_str.saveFile_DicomInvalid+"\n"+
					string.Format(dcmFile_str._FILE1,this.strPath)+"\n"+
					string.Format(dcmFile_str._FILE2,strFileArg)+"\n"
				);
				return true;
			}
			if(this.reloadDcm()) return true;
			if(0x00020000L != m_lstElement[0].lTag) m_lstElement.Insert(0,
				new dcmElement(this,null,false,2,0,2,dcmEleStd.VR.UL,new bString(4))
			);
			this.correctGroup();
			FileStream fs;
			try{
				fs = new FileStream(strFileArg,FileMode.Create,FileAccess.Write,FileShare.None);
			}catch(Exception ex){
				addError(
					dcmFile_str.saveFile_FileOpenError+"\n"+
					string.Format(dcmFile_str._FILE,strFileArg)+"\n"+
					string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
					ex.StackTrace + "\n"
				);
				return true;
			}
			if(null!=m_bstr128){
				if(m_bstr128.readToFileStream(fs)){
					this.addError(dcmFile_str.saveFile_128Failed+"\n"+
						m_bstr128.strError
					);
					return true;
				}
				byte[] aby = {0x44,0x49,0x43,0x4d};	//"DICM"
				fs.Write(aby,0,4);
			}
			if(dcmElement.convLstEleToStrm(this.m_lstElement,fs,ref this.m_strError)){
				fs.Close();
				fs.Dispose();
				return true;
			}
			fs.Close();
			return false;
		}
		/// <summary>
		/// For each group whose first element is its length element (element 0000), sums lFullLen
		/// of the elements after it and writes the total as 4 bytes in that element's byte order;
		/// e.g. two elements of 18 and 26 bytes give 44. The total is written when the next group
		/// begins.
		/// </summary>
		private void correctGroup(){
			dcmElement eleGrpLast = null;
			int tag1Last = 0;
			long lLenOfGrp = 0;
			for(int i=0; i<m_lstElement.Count; i++){
				if(tag1Last==m_lstElement[i].iTag1){
					lLenOfGrp += m_lstElement[i].lFullLen;
					continue;
				}
				if(null!=eleGrpLast){
					bString bstrGrpLen = new bString(4);
					bstrGrpLen.writeFromInt((int)lLenOfGrp,eleGrpLast.isBig);
					eleGrpLast.bstrData = bstrGrpLen;
				}
				tag1Last = m_lstElement[i].iTag1;
				lLenOfGrp = 0;
				eleGrpLast = null;
				if(0==m_lstElement[i].iTag2) eleGrpLast = m_lstElement[i];
			}
		}
		/// <summary>
		/// Text dump of preamble, elements and the collected errors; element failures set the
		/// result to true but do not stop the dump.
		/// </summary>
		public bool swHeader(StringWriter swArg){
			if(null==swArg) throw new ArgumentNullException("swArg");
			bool isErr = false;
			if(m_status!=state.goodDicom && m_status!=state.badDicom){
				addError(dcmFile_str.swHeader_DicomInvalid+"\n"+
					string.Format(dcmFile_str._FILE,m_strPath)+"\n"
				);
				return true;
			}
			if(this.reloadDcm()) return true;
			try{
				if(null!=m_bstr128){
					swArg.WriteLine(dcmFile_str.swHeader_128Begin);
					swArg.WriteLine(m_bstr128.toStringAsciiBs());
					swArg.WriteLine(dcmFile_str.swHeader_128End);
					swArg.WriteLine("DICM");
				}else{
					swArg.WriteLine(dcmFile_str.swHeader_Supressed);
				}
				swArg.WriteLine(dcmFile_str.swHeader_EleBegin);
				for(int i=0; i<m_lstElement.Count; i++){
					if(m_lstElement[i].swHeader(swArg,0)){
						addError(dcmFile_str.swHeader_EleFailed+"\n"+
							m_lstElement[i].strError+"\n"
						);
						isErr = true;
					}
				}
				swArg.WriteLine(dcmFile_str.swHeader_EleEnd);
				if(null!=m_strError){
					swArg.WriteLine(dcmFile_str.swHeader_ErrBegin);
					swArg.WriteLine(m_strError.Replace("\n","\r\n"));
					swArg.WriteLine(dcmFile_str.swHeader_ErrEnd);
				}
			}catch(Exception ex){
				addError(
					dcmFile_str.swHeader_Error+"\n"+
					string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
					ex.StackTrace+"\n"
				);
				return true;
			}
			return isErr;
		}
		/// <summary>
		/// The meta header is always labelled explicit little endian; the data-set tag opens at the
		/// first element of group 3 or above with the file's format UID and name.
		/// </summary>
		public bool swXml(StringWriter swArg){
			if(null==swArg) throw new ArgumentNullException("swArg");
			bool isErr = false;
			if(m_status!=state.goodDicom && m_status!=state.badDicom){
				addError(dcmFile_str.swHeader_DicomInvalid+"\n"+
					string.Format(dcmFile_str._FILE,m_strPath)+"\n"
				);
				return true;
			}
			if(this.reloadDcm()) return true;
			try{
				swArg.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
				swArg.WriteLine("<file-format>");
				if(null!=m_bstr128){
					swArg.WriteLine("<preamble>");
					swArg.WriteLine(m_bstr128.toStringAsciiBs());
					swArg.WriteLine("</preamble>");
				}
				swArg.Write("<meta-header xfer=\"1.2.840.10008.1.2.1\"");
				swArg.WriteLine(" name=\"LittleEndianExplicit\">");
				bool isOkToCalc = true;
				for(int i=0; i<m_lstElement.Count; i++){
					if(m_lstElement[i]!=null){
						// isOkToCalc flips once, so the meta-header closes exactly once.
						if(isOkToCalc && 2<m_lstElement[i].iTag1){
							isOkToCalc = false;
							swArg.WriteLine("</meta-header>");
							string strName = (null!=m_fmtDcm) ? m_fmtDcm.strExp : "";
							string strUid = (null!=m_fmtDcm) ? m_fmtDcm.strUid : "";
							swArg.Write("<data-set xfer=\"");
							swArg.Write(strUid);
							swArg.Write("\" name=\"");
							swArg.Write(strName);
							swArg.WriteLine("\">");
							isOkToCalc = false;
						}
						if(m_lstElement[i].swXml(swArg,0)){
							addError(dcmFile_str.swHeader_EleFailed+"\n(" +
								m_lstElement[i].iTag1.ToString("x")+","+
								m_lstElement[i].iTag2.ToString("x")+") "+
								m_lstElement[i].strError+"\n"
							);
							isErr = true;
						}
					}
				}
				swArg.WriteLine("</data-set>");
				swArg.WriteLine("</file-format>");
				if(null!=m_strError){
					swArg.WriteLine("<error>");
					swArg.WriteLine(m_strError.Replace("\n","\r\n"));
					swArg.WriteLine("</error>");
				}
			}catch(Exception ex){
				addError(
					dcmFile_str.swHeader_Error+"\n"+
					string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
					ex.StackTrace+"\n"
				);
				return true;
			}
			return isErr;
		}
		/// <summary>
		/// Returns false (valid) when the two bytes after "DICM", or the first two bytes when no
		/// marker is present, form group 2, 8 or 16 in either byte order.
		/// </summary>
		public bool checkIsDcm(byte[] aby134,string strFileArg){
			if(
				68 == aby134[128] && 			//"DICM"
				73 == aby134[129] &&
				67 == aby134[130] &&
				77 == aby134[131]
			){	//It's a conventional DICOM file. Group length must be in the top of group 2.
				if(2==aby134[132] && 0==aby134[133]) return false;	//little, explicit valid
				if(0==aby134[132] && 2==aby134[133]) return false;	//big, explicit valid
				if(8==aby134[132] && 0==aby134[133]) return false;	//little, implicit valid
				if(0==aby134[132] && 8==aby134[133]) return false;	//big, implicit valid
				if(16==aby134[132] && 0==aby134[133]) return false;	//little, group length valid
				if(0==aby134[132] && 16==aby134[133]) return false;	//big, group length valid
			}else{
				if(2==aby134[0] && 0==aby134[1]) return false;	//little, explicit valid
				if(0==aby134[0] && 2==aby134[1]) return false;	//big, explicit valid
				if(8==aby134[0] && 0==aby134[1]) return false;	//little, implicit valid
				if(0==aby134[0] && 8==aby134[1]) return false;	//big, implicit valid
				if(16==aby134[0] && 0==aby134[1]) return false;	//little, group length valid
				if(0==aby134[0] && 16==aby134[1]) return false;	//big, group length valid
			}
			return true;
		}
		/// <summary>
		/// Returns true only for a null format; nothing is converted here.
		/// </summary>
		public bool setFileFmt(bool isBigArg, FmtDcm fmtArg){
			if(null == fmtArg) return true;
			m_isBigEndian = isBigArg;
			m_fmtDcm = fmtArg;
			return false;
		}
		/// <summary>
		/// Copies values of known tags into fields; other tags are ignored and the result is always
		/// false.
		/// </summary>
		public bool setEleToDf(dcmElement eleArg){
			if(null==eleArg) return true;
			switch(eleArg.lTag){
			case 0x00080005L:
				this.m_strEncoding = eleArg.bstrData.toStringAsciiPer().Trim();
				break;
			case 0x00080018L:
				this.m_strInUid = eleArg.bstrData.toStringAsciiPer().Trim();
				break;
			case 0x00080060L:
				this.m_strModality = eleArg.bstrData.toStringAsciiPer().Trim();
				break;
			case 0x00180050L:	//Slice Thickness
				this.m_dSliceThick = eleArg.bstrData.readToStringToDouble(0);
				break;
			case 0x00181210L:	//Convolution Kernel
				this.m_strConvKernel = eleArg.bstrData.toStringAsciiPer().Trim();
				break;
			case 0x00185100L:	//Patient Position
				this.m_strPPos = eleArg.bstrData.toStringAsciiPer().Trim();
				break;
			case 0x0020000dL:
				m_strStUid = eleArg.bstrData.toStringAsciiPer().Trim();
				break;
			case 0x0020000eL:
				m_strSeUid = eleArg.bstrData.toStringAsciiPer().Trim();
				break;
			case 0x00200010L:
				this.m_iStudy = eleArg.bstrData.readToStringToInt(-1);
				break;
			case 0x00200011L:
				this.m_iSeries = eleArg.bstrData.readToStringToInt(-1);
				break;
			case 0x00200012L:	//Acquisition Number
				this.m_iAcquisition = eleArg.bstrData.readToStringToInt(-1);
				break;
			case 0x00200013L:	//Instance Number
				this.m_iInstance = eleArg.bstrData.readToStringToInt(-1);
				break;
			case 0x00200020L:	//Patient Orientation
				this.m_strOrientation = eleArg.bstrData.readToString().Trim();
				break;
			case 0x00200032L:
				this.m_adPtTopLeft = eleArg.bstrData.readToStringToADouble(null);
				break;
			case 0x00200037L:
				this.m_adVxVy = eleArg.bstrData.readToStringToADouble(null);
				break;
			case 0x00201041L:
				this.m_dSliceLoc = eleArg.bstrData.readToStringToDouble(0);
				break;
			case 0x00280002L:
				this.m_iSamples = eleArg.bstrData.readToInt(eleArg.isBig);
				break;
			case 0x00280004L:
				this.m_isMono1 = eleArg.bstrData.toStringAsciiPer().StartsWith("MONOCHROME1");
				break;
			case 0x00280006L:	//plannar configuration: 0x0 is by point and 0x1 is by plane.
				this.m_isSmpByPlane=(1==eleArg.bstrData.readToInt(eleArg.isBig));
				break;
			case 0x00280008L:
				this.m_iFrameCount = eleArg.bstrData.readToStringToInt(1);
				break;
			case 0x00280010L:
				this.m_iImgHeight = eleArg.readToInt(0);
				break;
			case 0x00280011L:
				this.m_iImgWidth = eleArg.readToInt(0);
				break;
			case 0x00280030L:
				// Fewer than two values clear the spacing; more than two keep the last two.
				double[] adSzPix = eleArg.bstrData.readToStringToADoubleInv(null);
				if(null==adSzPix || 2>adSzPix.Length){
					this.m_adSzPix=null;
				}else if(2==adSzPix.Length){
					m_adSzPix = adSzPix;
				}else{
					m_adSzPix = new double[2];
					m_adSzPix[0] = adSzPix[adSzPix.Length-2];
					m_adSzPix[1] = adSzPix[adSzPix.Length-1];
				}
				break;
			case 0x00280100L:
				this.m_iBitAlloc=eleArg.readToInt(0);
				break;
			case 0x00280101L:
				this.m_iBitStored=eleArg.readToInt(0);
				break;
			case 0x00280102L:
				this.m_iBitHigh=eleArg.readToInt(0);
				break;
			case 0x00280103L:
				this.m_isSigned=(0==eleArg.bstrData.readToInt(eleArg.isBig)? false : true);
				break;
			case 0x00281050L:
				this.m_dWl = eleArg.bstrData.readToStringToDouble(127.5);
				break;
			case 0x00281051L:
				this.m_dWw = eleArg.bstrData.readToStringToDouble(255);
				break;
			case 0x00281052L:
				this.m_dRI = eleArg.bstrData.readToStringToDouble(0);
				break;
			case 0x00281053L:
				this.m_dRS = eleArg.bstrData.readToStringToDouble(1);
				break;
			case 0x3004000cL:	//Grid Frame Offset Vector
				this.m_adOffset = eleArg.bstrData.readToStringToADouble(null);
				break;
			case 0x00420011L:	//Encapsulated Document
				this.m_isEncapslated = true;
				break;
			case 0x00541330L:	//Image Index
				this.m_iImgNestIdx = eleArg.readToInt(0);
				break;
			// Remembers the pixel element and lists usable items: item 0 and items under 16 bytes
			// are skipped, so items [table, 0 bytes, 5000 bytes, 8 bytes] give indexes [2].
			case 0x7fe00010L:
				this.m_eleImg = eleArg;
				if(0<m_eleImg.iCount){	//for mpeg encapsulated
					for(int i=0; i<m_eleImg.iCount; i++){
						if(0==i) continue;
						bString bstr = eleArg.bstrNestData(i);
						if(null==bstr || bstr.lLen<16) continue;
						this.m_lstINestIdx.Add(i);
					}
				}
				if(eleArg.vrAct == dcmEleStd.VR.OW) this.m_isImgOw = true;
				break;
			}
			return false;
		}	//setEleToDf(dcmElement eleArg)
		/// <summary>
		/// Opens, size-checks and reads the whole file, detects preamble and byte order from the
		/// first bytes, then parses elements. status records the stage reached and m_isDcmLoading
		/// is cleared on every exit. Returns false for goodDicom or badDicom.
		/// </summary>
		public bool loadFile(string strFileArg){
			if(null==strFileArg) throw new ArgumentNullException("strFileArg");
			if(state.unloaded!=this.status){	//avoid to use dcmFile once more.
				addError("reused");
				return true;
			}
			m_isDcmLoading = true;
			m_status = state.nonexistent;
			if(!File.Exists(strFileArg)){
				addError(dcmFile_str.loadFile_FileNotFound+"\n"+
					string.Format(dcmFile_str._FILE,strFileArg)+"\n"
				);
				m_isDcmLoading = false;
				return true;
			}
			m_status = state.unreadable;
			m_strPath = strFileArg;
			m_dtFile = File.GetLastWriteTime(m_strPath);
			FileStream fs;
			try{
				fs = new FileStream(strFileArg,FileMode.Open,FileAccess.Read,FileShare.Read);
			}catch(Exception ex){
				addError(
					dcmFile_str.loadFile_FileOpenError+"\n"+
					string.Format(dcmFile_str._FILE,strFileArg)+"\n"+
					string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
					ex.StackTrace + "\n"
				);
				m_isDcmLoading = false;
				return true;
			}
			// 133 bytes is the least that holds a preamble, "DICM" and one more byte.
			if(fs.Length<133){
				addError(dcmFile_str.loadFile_FileLenTooShort+"\n"+
					string.Format(dcmFile_str._FILE,strFileArg)+"\n"
				);
				m_isDcmLoading = false;
				return true;
			}
			// The whole file is read into one array, so its length is taken as an int.
			int iLen = (int)fs.Length;
			if(I_FILE_MAX<iLen){
				byte[] aby134 = new byte[134];
				try{
					fs.Read(aby134,0,134);
				}catch(Exception ex){
					addError(
						dcmFile_str.loadFile_FileReadError+"\n"+
						string.Format(dcmFile_str._FILE,strFileArg)+"\n"+
						string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
						ex.StackTrace + "\n"
					);
					m_isDcmLoading = false;
					return true;
				}
				if(checkIsDcm(aby134,strFileArg)){
					addError(dcmFile_str.loadFile_File132Invalid+"\n"+
						string.Format(dcmFile_str._FILE,strFileArg)+"\n"
					);
					m_isDcmLoading = false;
					return true;
				}
				fs.Seek(0L,SeekOrigin.Begin);
			}
			bBuf bufRd = new bBuf(iLen);
			try{
				fs.Read(bufRd.abyData,0,iLen);
				fs.Close();
				fs.Dispose();
			}catch(Exception ex){
				addError(
					dcmFile_str.loadFile_FileReadError+"\n"+
					string.Format(dcmFile_str._FILE,strFileArg)+"\n"+
					string.Format(dcmFile_str._EX_MSG,ex.Message)+"\n"+
					ex.StackTrace + "\n"
				);
				m_isDcmLoading = false;
				return true;
			}
			fs = null;
			m_bstrBuf = new bString(bufRd);
			m_status = state.nonDicom;
			try{
				byte[] abyBuf = m_bstrBuf.abyData;
				bool isBig = false;
				if(
					68 == abyBuf[128] && 			//"DICM"
					73 == abyBuf[129] &&
					67 == abyBuf[130] &&
					77 == abyBuf[131]
				){	//It's a conventional DICOM file with 128 length Preamble.
					//	Group length should be assigned at the top of group 2.
					//	If other values are assigned, it isn't a DICOM file.
					m_dcmType = dcmType.conventional;
					// Bytes (2,0), (8,0) or (16,0) after "DICM" mean little endian, (0,2), (0,8)
					// or (0,16) big endian; anything else is rejected.
					if(2==abyBuf[132] && 0==abyBuf[133]){//little
						isBig = false;
					}else if(0==abyBuf[132] && 2==abyBuf[133]){//big
						isBig = true;
					}else if(8==abyBuf[132] && 0==abyBuf[133]){//little
						isBig = false;
					}else if(0==abyBuf[132] && 8==abyBuf[133]){//big
						isBig = true;
					}else if(16==abyBuf[132] && 0==abyBuf[133]){//little
						isBig = false;
					}else if(0==abyBuf[132] && 16==abyBuf[133]){//big
						isBig = true;
					}else{
						addError(dcmFile_str.loadFile_File132Invalid+"\n"+
							string.Format(dcmFile_str._FILE,strFileArg)+"\n"
						);
						m_isDcmLoading = false;
						return true;
					}
					m_bstr128 = new bString(m_bstrBuf.bBufData,0,128);
				}else{
					// Without the marker the same byte pairs are checked at the very start of the
					// file.
					if(
						(2==abyBuf[0] || 8==abyBuf[0] || 16==abyBuf[0]) && 0==abyBuf[1]
					){	//little, Element explicit
						m_dcmType = dcmType.surpressed;
						isBig = false;
					}else if(0==abyBuf[0]){
						if(2==abyBuf[1] || 8==abyBuf[1] || 16==abyBuf[1]){
							m_dcmType = dcmType.surpressed;		//big, element explicit
							isBig = true;
						}
					}
				}
				if(dcmType.unrecognizable==m_dcmType){
					addError(dcmFile_str.loadFile_File128Invalid+"\n"+
						string.Format(dcmFile_str._FILE,strFileArg)+"\n"
					);
					m_isDcmLoading = false;
					return true;
				}
				m_status = state.badDicom;
				// Conventional files are parsed from offset 132, after the preamble and "DICM".
				bString bstrFormer = (dcmType.conventional==m_dcmType) ?
					new bString(bufRd,132,bufRd.lLen-132) : m_bstrBuf;
				bool isErrTmp = false;
				m_lstElement = dcmElement.readEleFromBstr(this,null,bstrFormer,isBig,ref m_strError, ref isErrTmp);
				if(!isErrTmp) m_status = state.goodDicom;

				// A width of almost 0 cannot be used for windowing, so both window values go back
				// to the 8-bit defaults.
				if(0.000000001 > m_dWw){
					m_dWw = 255;
					m_dWl = 127.5;
				}
				if(-0.0000001<m_dRS && m_dRS<0.0000001) m_dRS = 1;
				// High bit 11 with 12 stored bits gives 0; high bit 15 with 12 stored bits gives
				// 4.
				m_iBitLow = m_iBitHigh+1-m_iBitStored;
				m_isRI0RS1 = (0.999<m_dRS && m_dRS<1.001 && -0.5<m_dRI && m_dRI<0.5);
				if(false==m_fmtDcm.isCmp || FmtDcm.rle==m_fmtDcm){
					// 8 stored bits or fewer give 1 byte; 12 give 2; 17 give 3.
					m_iDepth = (8>=m_iBitStored) ? 1 : (int)Math.Ceiling(m_iBitStored/8.0);
				}
				if(m_status == state.goodDicom) filterInvEndian();
			} catch(Exception ex) {
				addError(ex.Message+"\n"+
					ex.StackTrace+"\n"+
					string.Format(dcmFile_str._FILE,strFileArg)+"\n"
				);
				m_isDcmLoading = false;
				return true;
			} finally {
				m_isDcmLoading = false;
			}
			this.m_dtLoaded = DateTime.Now;
			return (m_status==state.goodDicom || m_status==state.badDicom) ? false:true;
		}
		/// <summary>
		/// Same formula as lLenFrame in int arithmetic, used to size RLE output and check raw data
		/// length.
		/// </summary>
		private int iLenPlane{ get{
			return (m_iBitAlloc * m_iSamples * m_iImgWidth * m_iImgHeight) >> 3;
		} }
		/// <summary>
		/// Unpacks each sample of m_iBitAlloc bits from a little-endian bit stream, masks to the
		/// high bit, shifts down by the low bit and sign-extends when signed. With 16 allocated, 12
		/// stored, high bit 11 and signed data, bytes FF 0F give 0x0FFF, sign bit 0x800 is set, so
		/// the value is -1.
		/// </summary>
		private Plane calcBstrImgToPlane(bString bstrArg){
			if(null==bstrArg) return null;
			if(bstrArg.lLen < this.iLenPlane){
				addError(
					dcmFile_str.calcBstrImgToIntArray_LenTooShort+"\n"+
					string.Format(dcmFile_str._FILE,this.m_strPath)+"\n"
				);
				return null;
			}
			byte[] aby = bstrArg.abyData;
			long lOfs = bstrArg.lStart;
			// XOR 1 on the byte index swaps bytes within each pair, so byte 0 is read from
			// position 1 for big-endian OW data.
			int iImgOwInv = (m_isBigEndian && m_isImgOw) ? 1 : 0;
			// Shift binds looser than +, so this is 1 << (high bit + 1), minus 1: high bit 11
			// gives mask 0xFFF.
			long dDen = (1L<<m_iBitHigh+1)-1L;
			long lSgnb = 1L<<(m_iBitStored-1);
			long lNumb = (-1L)<<(m_iBitStored);
			long lNum;
			Plane pl = new Plane(m_isSigned,m_iDepth,m_iImgHeight,m_iImgWidth,m_iSamples,m_dRS,m_dRI);
			// Planar index is w + h x width + s x width x height; the interleaved branch uses
			// samples x (w + h x width) + s.
			if(this.m_isSmpByPlane){
				for(int s=0; s<m_iSamples; s++){
					for(int h=0; h<m_iImgHeight; h++){
						for(int w=0; w<m_iImgWidth; w++){
							long li = (w+h*m_iImgWidth+s*m_iImgWidth*m_iImgHeight);
							long ip = m_iBitAlloc * li;
							long iP = ip>>3;
							long ic = ip & 0x7;
							long iC = m_iBitAlloc* (li+1) -1;
							long iawC = iC>>3;
							long iabC = iC & 7;
							long lMask = (1L<<(int)(iabC+1))-1L;
							// lMask keeps only the bits up to the sample's last bit in its final
							// byte; with 12 allocated bits the second sample spans bytes 1 and 2
							// and is shifted right by 4 afterwards.
							lNum = aby[lOfs+(iawC^iImgOwInv)] & lMask;
							for(long i=iawC-1; iP<=i; i--){
								lNum = lNum<<8 | aby[lOfs+(i^iImgOwInv)];
							}
							lNum >>=(int)ic;
							lNum &= dDen;
							lNum>>=m_iBitLow;
							if(m_isSigned && 0!=(lNum & lSgnb)){
								lNum |= lNumb;
							}
							pl.setData(lNum,h,w,s);
						}
					}
				}
			}else{
				for(int h=0; h<m_iImgHeight; h++){
					for(int w=0; w<m_iImgWidth; w++){
						for(int s=0; s<m_iSamples; s++){
							long li = m_iSamples *(w+h*m_iImgWidth)+s;
							long ip = m_iBitAlloc*li;
							long iP = ip>>3;
							long ic = ip & 0x7;
							long iC = m_iBitAlloc * (li+1) -1;
							long iawC = iC>>3;
							long iabC = iC & 7;
							long lMask = (1L<<(int)(iabC+1))-1L;
							lNum = aby[lOfs+(iawC^iImgOwInv)] & lMask;
							for(long i=iawC-1; iP<=i; i--){
								lNum = lNum<<8 | aby[lOfs+(i^iImgOwInv)];
							}
							lNum >>=(int)ic;
							lNum &= dDen;
							lNum>>=m_iBitLow;
							if(m_isSigned && 0!=(lNum & lSgnb)){
								lNum |= lNumb;
							}
							pl.setData(lNum,h,w,s);
						}
					}
				}
			}
			return pl;
		}
		/// <summary>
		/// Opens the cache folder in the shell; any error is shown in a message box and returns
		/// true.
		/// </summary>
		public bool openTmpDir(Form frmArg){
			try{
				Share.openShell(m_strImgCacheDir);
			}catch(Exception ex){
				misc.Share.errMsgBox(frmArg,ex);
				return true;
			}
			return false;
		}
		/// <summary>
		/// Writes each image's bytes to the cache path of image 0 with ".mpeg" added; errors are
		/// shown in a message box.
		/// </summary>
		public bool createMpg(Form frmArg){
			try{
				for(int i=0; i<this.iImgNoCount; i++){
					bString bstr = this.bstrImgNo(i);
					if(null==bstr) continue;
					string strPath = this.strImgCachePath(0)+".mpeg";
					FileStream fs = new FileStream(strPath,FileMode.Create,FileAccess.Write);
					fs.Write(bstr.abyData,(int)bstr.lStart,(int)bstr.lLen);
					fs.Flush();
					fs.Close();
					fs.Dispose();
					fs = null;
				}
			}catch(Exception ex){
				misc.Share.errMsgBox(frmArg,ex);
				return true;
			}
			return false;
		}
		/// <summary>
		/// Takes a file extension from the MIME type in 0042,0012 and writes the document in
		/// 0042,0011 to the cache folder, as one file or one file per item. Returns true when no
		/// document element exists or writing fails.
		/// </summary>
		public bool createEncap(Form frmArg){
			try{
				if(null==this) return true;
				string strExt = "";
				dcmElement eleExt = this.findOneEleOfTagLast(0x0042,0x0012,false);
				if(null!=eleExt){
					string strMime = eleExt.getStringFit(false);
					if(null!=strMime) strMime = strMime.Trim();
					strExt = ExtByMime.strExtByMime(strMime);
					if(null==strExt || strExt.Length<1){
						strExt = "";
					}else{
						strExt = "."+strExt;
					}
				}
				dcmElement eleEnc = this.findOneEleOfTagLast(0x0042,0x0011,false);
				if(null==eleEnc) return true;
				int iEnc = eleEnc.iCount;
				if(0==iEnc){
					bString bstr = eleEnc.bstrData;
					string strPath = m_strImgCacheDir+"\\"+this.strFile+strExt;
					FileStream fs = new FileStream(strPath,FileMode.Create,FileAccess.Write);
					fs.Write(bstr.abyData,(int)bstr.lStart,(int)bstr.lLen);
					fs.Flush();
					fs.Close();
					fs.Dispose();
					fs = null;
				}else{
					for(int i=0; i<iEnc; i++){
						bString bstr = eleEnc.bstrNestData(i);
						string strPath = this.strImgCachePath(i)+strExt;
						FileStream fs = new FileStream(strPath,FileMode.Create,FileAccess.Write);
						fs.Write(bstr.abyData,(int)bstr.lStart,(int)bstr.lLen);
						fs.Flush();
						fs.Close();
						fs.Dispose();
						fs = null;
					}
				}
			}catch(Exception ex){
				misc.Share.errMsgBox(frmArg,ex);
				return true;
			}
			return false;
		}
	}
}
