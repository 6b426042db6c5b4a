/*
 * Builds an in-memory DICOM data dictionary from a tab-separated text file that sits next to the
 * assembly, and offers lookups by group and element number along with helpers for Value
 * Representation (VR) codes. The static constructor loads every entry into a list, which keeps
 * file order, and into a dictionary keyed by the packed 32-bit tag; a load failure is recorded in
 * staStrError instead of being thrown. getEleStdByIGrpITag tries the dictionary first and then
 * scans the list for masked ranges. getEleStdByIGrpITagAssured wraps that lookup so callers always
 * get an entry back.
 */
namespace dcm_lib
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Collections.Generic;

    
    // DICOM標準規定ファイルに対応.
    public class dcmEleStd
    {
        // 各種エラー文のための文字列 ============
        static private string sm_strError; // 初期化時のエラー

        static dcmEleStd()
        // static初期化
        {
            try{
                // CodeBase is a URI, so it is turned into a local path before taking its
                // directory; the tag file is expected in the same folder as the assembly.
                Uri cur = new Uri(Assembly.GetExecutingAssembly().CodeBase);
                string sDir = Path.GetDirectoryName( cur.LocalPath );
                string sFName = Path.Combine( sDir, "tag_list3.txt");
                StreamReader sr = new StreamReader( sFName );

                sm_lstEleStd = new List< dcmEleStd >();
                sm_dicEleStdByLtag = new Dictionary< long, dcmEleStd >();

                string sLine;
                for(;;){
                    sLine = sr.ReadLine();
                    if( sLine == null ) break;

                    // A line is used only if it holds '='. Because this test runs first, the line
                    // is known to be non-empty when the '#' check below reads sLine[0].
                    int iEqPos = sLine.IndexOf( '=' );
                    if( -1 == iEqPos ) continue;
                    if( '#' == sLine[0] ) continue;

                    string sTags, sOther;

                    sTags = sLine.Substring( 0, iEqPos ).Trim();
                    // Text after '=' may be absent, for example "0010\t0010=", in which case the
                    // description side becomes the empty string.
                    if( sLine.Length > iEqPos+1 ){
                        sOther = sLine.Substring( iEqPos+1, sLine.Length-iEqPos-1 ).Trim();
                    } else {
                        sOther = "";
                    }

                    char[] acDelim = { '\t' };
                    string[] asTagsDel = sTags.Split( acDelim );
                    // The key side must hold a group and an element separated by a tab; lines with
                    // fewer fields are skipped.
                    if( asTagsDel.Length < 2 ) continue;

                    string sTag1, sTag2;
                    sTag1 = asTagsDel[0].Trim().ToUpper();
                    sTag2 = asTagsDel[1].Trim().ToUpper();

                    // Both parts are upper-cased first, so a lowercase 'x' in the file also marks
                    // a masked range.
                    bool isMask = (0 <= sTag1.IndexOf( 'X' )) ||
                                  (0 <= sTag2.IndexOf( 'X' ));
                    string sLo1 = sTag1, sLo2 = sTag2;
                    // The lower bound of a mask replaces X with 0. For example, group "60XX" gives
                    // 0x6000 here, and the block below gives 0x60FF as the upper bound.
                    if( isMask ){
                        sLo1 = sTag1.Replace('X', '0');
                        sLo2 = sTag2.Replace('X', '0');
                    }

                    int iGrp1, iTag1;
                    try{
                        iGrp1 = Convert.ToInt32( sLo1, 16 );
                        iTag1 = Convert.ToInt32( sLo2, 16 );
                    }
                    catch{
                        // A part that does not parse as hex skips the whole line.
                        continue;
                    }

                    // Packs group and element into one key, for example (0x0010,0x0010) becomes
                    // 0x00100010. Masked entries are keyed by their lower bound.
                    long lTag = (((long)iGrp1) << 16) | (iTag1 & 0xffff);

                    // For unmasked entries both maxima stay 0, which the lookup reads as "exact
                    // match only". A masked entry whose other part has no X gets a max equal to
                    // its min for that part.
                    int iGrp2 = 0, iTag2 = 0;
                    if( isMask ){
                        string sHi1 = sTag1.Replace('X', 'F');
                        string sHi2 = sTag2.Replace('X', 'F');
                        try{
                            iGrp2 = Convert.ToInt32( sHi1, 16 );
                            iTag2 = Convert.ToInt32( sHi2, 16 );
                        }
                        catch{
                            continue;
                        }
                    }

                    asTagsDel = sOther.Split( acDelim );

                    string sExp, sVr, sVMs;

                    // Missing fields on the value side become empty strings, and one trailing
                    // period is dropped from the description.
                    sExp = (asTagsDel.Length>=1)?asTagsDel[0]:"";
                    if( sExp.EndsWith( "." ) ){
                        sExp = sExp.Substring( 0, sExp.Length-1 );
                    }

                    sVr = (asTagsDel.Length>=2)?asTagsDel[1]:"";

                    sVMs = (asTagsDel.Length>=3)?asTagsDel[2]:"";

                    // The retired flag comes only from a fourth field whose trimmed text starts
                    // with "RET".
                    bool bRetired = (asTagsDel.Length>=4)?(asTagsDel[3].Trim().StartsWith( "RET" )):false;

                    dcmEleStd ees = new dcmEleStd( iGrp1, iGrp2, sTag1,
                                                   iTag1, iTag2, sTag2,
                                                   isMask, sExp, sVr, sVMs,
                                                   bRetired );
                    sm_lstEleStd.Add( ees );

                    // Dictionary.Add throws on a duplicate key. That exception ends loading
                    // through the catch below, leaving only the entries read before it.
                    sm_dicEleStdByLtag.Add( lTag, ees );
                }
                sr.Close();
                sr.Dispose();
            }
            catch ( Exception ex ) {
                // Only this path sets sm_strError, so it stays null after a successful load.
                sm_strError = dcmEleStd_str.staticCtor_Error + "\n" +
                          string.Format( dcmEleStd_str._EX_MSG, ex.Message) + "\n" +
                          ex.StackTrace;
            }
        }
        static public string staStrError{
            get { return sm_strError; }
        }

        static private List< dcmEleStd > sm_lstEleStd = null;
        static private Dictionary< long, dcmEleStd > sm_dicEleStdByLtag = null;
        /// <summary>
        /// Relies on the collections built by the static constructor. The exact-key hit handles
        /// unmasked tags and masked tags equal to their lower bound. Otherwise the list is scanned
        /// in file order and the first range match wins. For example, (0x6010,0x3000) misses the
        /// key but matches an entry loaded as 60XX,3000, since 0x6000 ≤ 0x6010 ≤ 0x60FF and the
        /// element range is 0x3000..0x3000. Returns null when nothing matches.
        /// </summary>
        static public dcmEleStd getEleStdByIGrpITag( int iGrpArg, int iTagArg ){
            long lTag = (((long)iGrpArg) << 16) | (iTagArg & 0xffff);
            if( sm_dicEleStdByLtag.ContainsKey( lTag ) ){
                return sm_dicEleStdByLtag[lTag];
            }

            for( int i3=0; i3<sm_lstEleStd.Count; i3++ ){
                dcmEleStd ee3 = sm_lstEleStd[i3];
                if(ee3.iGrpMax==0){
                    if( ee3.iGrp != iGrpArg ) continue;
                }
                else{
                    if( iGrpArg < ee3.iGrp ) continue;
                    else if( ee3.iGrpMax < iGrpArg ) continue;
                }

                if(ee3.iTagMax==0){
                    if( ee3.iTag != iTagArg ) continue;
                }
                else{
                    if( iTagArg < ee3.iTag ) continue;
                    else if( ee3.iTagMax < iTagArg ) continue;
                }

                return ee3;
            }
            return null;
        }
        /// <summary>
        /// Never returns null. Element 0 is checked before the odd-group test, so (0x0009,0x0000)
        /// yields the group-length entry rather than the private one. The fallback entries come
        /// from the short constructor, so their strGrp and strTag are null and their maxima are 0.
        /// </summary>
        static public dcmEleStd getEleStdByIGrpITagAssured( int iGrpArg, int iTagArg ){
            if( 0 == iTagArg ) return new dcmEleStd( iGrpArg, iTagArg, false,
                                                     dcmElement_str.GRP_LEN_TAG, "UL", "1", false);

            // A negative odd group gives a remainder of -1 and does not take this branch.
            if( 1 == iGrpArg % 2 ) return new dcmEleStd( iGrpArg, iTagArg, false,
                                                           dcmElement_str.PRIVATE_TAG, "", "", false);

            dcmEleStd ees = getEleStdByIGrpITag( iGrpArg, iTagArg );
            if( ees != null ) return ees;

            return new dcmEleStd( iGrpArg, iTagArg, false,
                                  dcmElement_str.UNDEFINED_TAG, "", "", false);
        }
        /// <summary>
        /// Compares only iGrp, which is the lower bound of a masked entry, so a masked range is
        /// included only when the argument equals that bound. Returns entries in file order, or an
        /// empty array when none match.
        /// </summary>
        static public dcmEleStd[] getAEleStdByIGrp( int iGrpArg ){
            List< dcmEleStd > lstLst = new List< dcmEleStd >();

            foreach( dcmEleStd ees in sm_lstEleStd ){
                if( ees != null )
                {
                    if( ees.iGrp == iGrpArg ){
                        lstLst.Add( ees );
                    }
                }
            }
            return lstLst.ToArray();
        }

        // vr  Value Representation-----
        public enum VR{ // どの番号がどいつであるかに意味あり.
            /// <summary>
            /// The first three members are not real VRs; isInvalidVr treats exactly these as
            /// invalid.
            /// </summary>
            undefined = 0,
            error,
            empty,
            AE, // 1-16 
            AS, // 4文字目: "Y","W","M","D"
            AT,
            CS,
            DA, // {8}-10 YYYYMMDD
            DS, // 1-16 " - 0123456789+eE."
            DT, // 1-26. yyyymmddhhmmss.xxxxxx {&ZZZZ)
            FL, // 4
            FD, // 8
            IS, // 1-12. " 0123456789-."
            LO, // 1-64
            LT, // 1-10240. 制御復帰改行以外<FFFF.
            OB,
            OF, // VML = 2^32-2
            OW,
            PN, // 1-64.
            SH, // 1-16
            SL,
            SQ,
            SS,
            ST, // 1-1024
            TM, // 1-16. hhmmss.xxxxxx
            UI, // 1~64. 
            UL,
            UN, // VML = 2^32-2
            US,
            UT,
        };

        /// <summary>
        /// Packs the two characters into one int for the switch, for example "AE" gives
        /// 0x41&lt;&lt;8|0x45 = 0x4145. Matching is case-sensitive, so "ae" gives VR.error, as does
        /// any length other than 2 or any unknown pair. Null or empty gives VR.empty.
        /// </summary>
        static public VR getVrByStr( string strVrArg ){
            if( null==strVrArg || 0==strVrArg.Length ){
                return VR.empty;
            }
            else if( 2 != strVrArg.Length ){
                return VR.error;
            }

            int iVr = (strVrArg[0] << 8) | strVrArg[1];
            switch( iVr ){
            case 'A'<<8|'E': return VR.AE; // {16): 
            case 'A'<<8|'S': return VR.AS; // "998Y"
            case 'A'<<8|'T': return VR.AT;
            case 'C'<<8|'S': return VR.CS; // {16): 
            case 'D'<<8|'A': return VR.DA; // {8}-10 YYYYMMDD
            case 'D'<<8|'S': return VR.DS; // {16): " 0123456789.-eE"
            case 'D'<<8|'T': return VR.DT; // 1-26. yyyymmddhhmmss.xxxxxx {&ZZZZ}
            case 'F'<<8|'L': return VR.FL; // {4}-4: hex
            case 'F'<<8|'D': return VR.FD; // {8}-8: hex
            case 'I'<<8|'S': return VR.IS; // {1-12): " 0123456789-."
            case 'L'<<8|'O': return VR.LO; // {64): 
            case 'L'<<8|'T': return VR.LT; // {10240}-10240 制御{復帰, 改行}以外<FFFF
            case 'O'<<8|'B': return VR.OB; // VML={2^32-2)
            case 'O'<<8|'F': return VR.OF; // VML={2^32-2)
            case 'O'<<8|'W': return VR.OW;
            case 'P'<<8|'N': return VR.PN; // {64): 
            case 'S'<<8|'H': return VR.SH; // {16): 
            case 'S'<<8|'L': return VR.SL;
            case 'S'<<8|'Q': return VR.SQ;
            case 'S'<<8|'S': return VR.SS;
            case 'S'<<8|'T': return VR.ST; // {1024}-1024: 制御{復帰, 改行}以外<FFFF
            case 'T'<<8|'M': return VR.TM; // {16}-16: hhmmss.xxxxxx
            case 'U'<<8|'I': return VR.UI; // {64): numbers and '.',
            case 'U'<<8|'L': return VR.UL;
            case 'U'<<8|'N': return VR.UN;
            case 'U'<<8|'S': return VR.US;
            case 'U'<<8|'T': return VR.UT;
            default: return VR.error;
            }
        }

        /// <summary>
        /// undefined, error and empty all map to "--".
        /// </summary>
        static public string getStrByVr( VR vrArg ){
            switch( vrArg ){
            case VR.empty: return "--";
            case VR.AE: return "AE"; case VR.AS: return "AS"; case VR.AT: return "AT";
            case VR.CS: return "CS"; case VR.DA: return "DA"; case VR.DS: return "DS";
            case VR.DT: return "DT"; case VR.FL: return "FL"; case VR.FD: return "FD";
            case VR.IS: return "IS"; case VR.LO: return "LO"; case VR.LT: return "LT";
            case VR.OB: return "OB"; case VR.OF: return "OF"; case VR.OW: return "OW";
            case VR.PN: return "PN"; case VR.SH: return "SH"; case VR.SL: return "SL";
            case VR.SQ: return "SQ"; case VR.SS: return "SS"; case VR.ST: return "ST";
            case VR.TM: return "TM"; case VR.UI: return "UI"; case VR.UL: return "UL";
            case VR.UN: return "UN"; case VR.US: return "US"; case VR.UT: return "UT";
            default: return "--";
            }
        }
        /// <summary>
        /// Null throws, but an empty string becomes VR.empty and so counts as invalid.
        /// </summary>
        static public bool isInvalidVrStr( string strVrArg ){
            if( null == strVrArg ) throw new ArgumentNullException( "strVrArg" );

            VR vr = getVrByStr( strVrArg );
            return isInvalidVr( vr );
        }
        static public bool isInvalidVrType1Str( string strVrArg ){
            if( null == strVrArg ) throw new ArgumentNullException( "strVrArg" );
            VR vr = getVrByStr( strVrArg );
            return isInvalidVrType1( vr );
        }
        /// <summary>
        /// Returns false only for OB, OF, OW, SQ, UN and UT. Every other value, including
        /// undefined, error and empty, gives true.
        /// </summary>
        static public bool isInvalidVrType1( VR vrArg ){
            switch( vrArg ){
            case VR.OB: case VR.OF: case VR.OW: case VR.SQ: case VR.UN: case VR.UT:
                return false;
            default:
                return true;
            }
        }
        /// <summary>
        /// True for the 15 character-string VRs listed; AT and all binary VRs give false.
        /// </summary>
        static public bool isStrByVr( VR vrArg ){
            switch( vrArg ){
            case VR.AE: case VR.AS: case VR.CS: case VR.DA: case VR.DS: case VR.DT: case VR.IS:
            case VR.LO: case VR.LT: case VR.PN: case VR.SH: case VR.ST: case VR.TM: case VR.UI:
            case VR.UT:
                return true;
            default:
                return false;
            }
        }
        static public bool isInvalidVr( VR vrArg ){
            switch( vrArg ){
            case VR.undefined: case VR.error: case VR.empty:
                return true;
            default:
                return false;
            }
        }
        /// <summary>
        /// Gives the byte width of one value unit for binary VRs: 8 for FD, 4 for the 32-bit types
        /// and 2 for the 16-bit types. Everything else, including OB, UN and all string VRs, counts
        /// as 1.
        /// </summary>
        static public int getBlockSize( VR vrArg ){
            switch( vrArg ){
            case VR.FD:
                return 8;
            case VR.FL: case VR.SL: case VR.UL: case VR.OF:
                return 4;
            case VR.AT: case VR.US: case VR.SS: case VR.OW:
                return 2;
            default:
                return 1;
            }            
        }
        /// <summary>
        /// Returns the same value as getBlockSize for every VR.
        /// </summary>
        static public int getInvBlockSize( VR vrArg ){
            switch( vrArg ){
            case VR.FD:
                return 8;
            case VR.FL: case VR.SL: case VR.UL: case VR.OF:
                return 4;
            case VR.AT: case VR.US: case VR.SS: case VR.OW:
                return 2;
            default:
                return 1;
            }            
        }

        // constructor-----
        public dcmEleStd( int iGrpArg, int iGrpMaxArg, string strGrpArg, int iTagArg, int iTagMaxArg, string strTagArg, bool isMaskArg, string strExpArg, string strVrsArg, string strVmsArg, bool isRetiredArg ){
            // Used by the static constructor with the parsed bounds and the upper-cased hex text,
            // X kept.
            m_iGrp = iGrpArg; m_iGrpMax = iGrpMaxArg; m_strGrp = strGrpArg;
            m_iTag = iTagArg; m_iTagMax = iTagMaxArg; m_strTag = strTagArg;
            m_isMask = isMaskArg;
            m_strExp = strExpArg;
            // The VR field may list alternatives separated by '/', so "US/SS" becomes [US, SS]. An
            // unknown piece is kept as VR.error, and an empty field leaves m_avr null.
            if( null==strVrsArg || 1>strVrsArg.Length ){
                m_avr = null;
            }
            else {
                List< VR > lstVr = new List< VR >();
                char[] acDelim = { '/' };
                foreach( string sVr in strVrsArg.Split( acDelim ) ){
                    lstVr.Add( getVrByStr( sVr ) );
                }
                m_avr = lstVr.ToArray();
            }
            m_strVms = strVmsArg;
            m_isRetired = isRetiredArg;
        }
        /// <summary>
        /// Leaves both maxima at 0 and strGrp and strTag null, so strShort on such an entry formats
        /// as "(,)". The VR text is split on tab here instead of '/'.
        /// </summary>
        public dcmEleStd( int iGrpArg, int iTagArg, bool isMaskArg, string strExpArg, string strVrsArg, string strVmsArg, bool isRetiredArg ){
            m_iGrp = iGrpArg;
            m_iTag = iTagArg;
            m_isMask = isMaskArg;
            m_strExp = strExpArg;
            if( null==strVrsArg || 1>strVrsArg.Length ){
                m_avr = null;
            }
            else {
                List< VR > lstVr = new List< VR >();
                char[] acDelim = { '\t' };
                foreach( string sVr in strVrsArg.Split( acDelim ) ){
                    lstVr.Add( getVrByStr( sVr ) );
                }
                m_avr = lstVr.ToArray();
            }
            m_strVms = strVmsArg;
            m_isRetired = isRetiredArg;
        }
        // member-----
        //
        private int m_iGrp; // Element--
        /// <summary>
        /// Upper bound of a masked group range; 0 means the group must match exactly.
        /// </summary>
        private int m_iGrpMax;
        /// <summary>
        /// Group as upper-cased hex text from the file, with any X kept, as used by strShort and
        /// ToString.
        /// </summary>
        private string m_strGrp;
        //
        private int m_iTag; // Tag--
        /// <summary>
        /// Upper bound of a masked element range; 0 means the element must match exactly.
        /// </summary>
        private int m_iTagMax;
        private string m_strTag;

        private bool m_isMask;

        // name-----
        private string m_strExp; // (strName, strKeyword)

        // vr-----
        private VR[] m_avr;
        private string m_strVms; // Value Multiplicity
        private bool m_isRetired; // Retiredなら

        // property-----
        // Element-----
        public int iGrp { get{ return m_iGrp; } }
        public int iGrpMax { get{ return m_iGrpMax; } }
        public string strGrp { get{ return m_strGrp; } }
        // Tag-----
        public int iTag { get{ return m_iTag; } }
        public int iTagMax { get{ return m_iTagMax; } }
        public string strTag { get{ return m_strTag; } }

        public string strShort { get{ return string.Format( "({0},{1})", m_strGrp, m_strTag ); } }

        public bool isMask { get{ return m_isMask; } }

        // name------
        public string strExp { get{ return m_strExp; } }

        // vr-----
        public VR[] avr { get{ return m_avr; } }
        /// <summary>
        /// Joins all VRs with '/', for example [US, SS] gives "US/SS"; with no VRs the result is
        /// "--".
        /// </summary>
        public string strAvr {
            get {
                if( null==m_avr || 1>m_avr.Length ) return "--";
                string sAvr = getStrByVr( m_avr[0] );
                for( int i2=1; i2<m_avr.Length; i2++ ){
                    sAvr += "/" + getStrByVr( m_avr[i2] );
                }
                return sAvr;
            }
        }
        /// <summary>
        /// Returns VR.empty when no VR was given, so strVr1st then returns "--".
        /// </summary>
        public VR vr1st {
            get {
                if( null==m_avr || 1>m_avr.Length ) return VR.empty;
                return m_avr[0];
            }
        }
        public string strVr1st {
            get {
                return getStrByVr( vr1st );
            }
        }

        public string strVms { get {return m_strVms; } }

        /// <summary>
        /// Gives the bracketed group and element text followed by a space and the description.
        /// </summary>
        public override string ToString(){
            return string.Format( "({0},{1}) {2}", m_strGrp, m_strTag, m_strExp );
        }
        /// <summary>
        /// Same text as the strShort property.
        /// </summary>
        public string toShortString(){
            return string.Format( "({0},{1})", m_strGrp, m_strTag );
        }
    }
}
