/*
 * Describes DICOM transfer syntaxes as a fixed set of shared instances. Each instance pairs a
 * transfer syntax UID with a display text and four flags, and is built once by the private
 * constructor, so no other instances can be created. Two arrays group them: arR lists every
 * instance and arW a five-entry subset. calcFmtFromUid maps a UID string back to an instance by
 * searching arW only. Instances are compared by reference, as strExpW does, so callers should use
 * these shared fields rather than expect equal copies.
 */
namespace dcm_lib {
    /// <summary>
    /// 実装予定であるが未完成の物も含む。
    /// </summary>
    public class FmtDcm {

        /// <summary>
        /// Each entry passes, in order: the UID, the flag read back by isCmp, the isBig flag, the
        /// display text, then the isFi, isLess and isLs flags. Only exBig sets isBig, and isCmp is
        /// false only for other, imLit, exLit and exBig.
        /// </summary>
        public static FmtDcm other = new FmtDcm(
            "1.2.840.10008.1.1", false, false, "Other", false
            , false, false);
        public static FmtDcm imLit = new FmtDcm(
            "1.2.840.10008.1.2", false, false, "Implicit VR Little Endian", false
            , false, false);
        public static FmtDcm exLit = new FmtDcm(
            "1.2.840.10008.1.2.1", false, false, "Explicit VR Little Endian", false
            , false, false);
        public static FmtDcm deflated = new FmtDcm(
            "1.2.840.10008.1.2.1.99", true, false, "Deflated Explicit VR Little Endian"
            , false, false, false);
        public static FmtDcm exBig = new FmtDcm(
            "1.2.840.10008.1.2.2", false, true, "Explicit VR Big Endian", false
            , false, false);
        /// <summary>
        /// isFi is set only for the two JPEG entries here and the four JPEG 2000 entries, .90 to
        /// .93.
        /// </summary>
        public static FmtDcm jpgBase = new FmtDcm(
            "1.2.840.10008.1.2.4.50", true, false, "JPEG Baseline", true
            , false, false);
        public static FmtDcm jpgEx = new FmtDcm(
            "1.2.840.10008.1.2.4.51", true, false, "JPEG Extended", true
            , false, false);
        /// <summary>.4.57 psp4.57.dcm を現有サンプルから取得した。DecodeWorks で描画を確認した。</summary>
        public static FmtDcm losslessNh = new FmtDcm(
            "1.2.840.10008.1.2.4.57", true, false, "JPEG Lossless, Non-Hierarchical"
            , false, true, false);
        /// <summary>.4.70</summary>
        public static FmtDcm lossless = new FmtDcm(
            "1.2.840.10008.1.2.4.70", true, false, "JPEG LossLess", false
            , true, false);
        /// <summary>
        /// isLs is set only for the two JPEG-LS entries, and isLess only for losslessNh and
        /// lossless above.
        /// </summary>
        public static FmtDcm lsLess = new FmtDcm(
            "1.2.840.10008.1.2.4.80", true, false, "JPEG-LS LossLess", false
            , false, true);
        public static FmtDcm lsLossy = new FmtDcm(
            "1.2.840.10008.1.2.4.81", true, false, "JPEG-LS Lossy", false
            , false, true);
        public static FmtDcm jp2kLess = new FmtDcm(
            "1.2.840.10008.1.2.4.90", true, false, "JPEG 2000 LossLess", true
            , false, false);
        public static FmtDcm jp2kLossy = new FmtDcm(
            "1.2.840.10008.1.2.4.91", true, false, "JPEG 2000", true
            , false, false);
        public static FmtDcm jp2kMultiLess = new FmtDcm(
            "1.2.840.10008.1.2.4.92", true, false, "JPEG 2000 Part 2 Multi-component (Lossless Only)"
            , true, false, false);
        public static FmtDcm jp2kMultiLossy = new FmtDcm(
            "1.2.840.10008.1.2.4.93", true, false, "JPEG 2000 Part 2 Multi-component"
            , true, false, false);
        public static FmtDcm jpipRef = new FmtDcm(
            "1.2.840.10008.1.2.4.94", true, false, "JPIP Referenced", false
            , false, false);
        public static FmtDcm jpipRefDef = new FmtDcm(
            "1.2.840.10008.1.2.4.95", true, false, "JPIP Referenced Deflate", false
            , false, false);
        public static FmtDcm mpgMain = new FmtDcm(
            "1.2.840.10008.1.2.4.100", true, false, "MPEG2 Main Profile", false
            , false, false);
        public static FmtDcm mpgHigh = new FmtDcm(
            "1.2.840.10008.1.2.4.101", true, false, "MPEG2 Main Profile", false
            , false, false);
        public static FmtDcm rle = new FmtDcm(
            "1.2.840.10008.1.2.5", true, false, "RLE Lossless", false
            , false, false);
        public static FmtDcm mime = new FmtDcm(
            "1.2.840.10008.1.2.6.1", true, false
            , "RFC 2557 MIME encapsulation", false, false, false);
        public static FmtDcm xml = new FmtDcm(
            "1.2.840.10008.1.2.6.2", true, false, "XML Encoding", false, false
            , false);
        public static FmtDcm storeDir = new FmtDcm(
            "1.2.840.10008.1.3.10", true, false
            , "Media Storage Directory Storage", false, false, false);

        /// <summary>
        /// Static fields initialise in textual order, so both arrays must stay below every instance
        /// they list; if moved above them they would hold null entries. arW holds the three
        /// uncompressed syntaxes plus lsLess and jp2kLess.
        /// </summary>
        public static readonly FmtDcm[] arW = new FmtDcm[]
                { imLit, exLit, exBig, lsLess, jp2kLess };
        /// <summary>
        /// Holds all 23 instances declared above, although xml comes before mime here, unlike the
        /// declaration order.
        /// </summary>
        public static readonly FmtDcm[] arR = new FmtDcm[] {
                other, imLit, exLit, deflated, exBig
                , jpgBase, jpgEx, losslessNh, lossless, lsLess, lsLossy, jp2kLess, jp2kLossy, jp2kMultiLess, jp2kMultiLossy
                , jpipRef, jpipRefDef, mpgMain, mpgHigh, rle, xml, mime, storeDir
        };

        /// <summary>
        /// Linear search with ordinal string equality over arW only. "1.2.840.10008.1.2.1" yields
        /// exLit, but a UID present only in arR, such as rle's, yields null, and so does a null
        /// argument, so callers must check the result.
        /// </summary>
        public static FmtDcm calcFmtFromUid(string strUidArg) {
            foreach (FmtDcm fmtAtm in arW) {
                if (fmtAtm.strUid == strUidArg) {
                    return fmtAtm;
                }
            }
            return null;
        }

        private string m_strUid;
        private bool m_isCmp;
        private bool m_isBig;
        private string m_strExp;
        private bool m_isFi;
        private bool m_isLess;
        private bool m_isLs;

        /// <summary>
        /// Stores the arguments unchanged; a null display text is allowed, and strExp and strExpW
        /// turn it into an empty string.
        /// </summary>
        private FmtDcm(string strUidArg, bool isCmpArg, bool isBigArg
                , string strExpArg, bool isFiArg, bool isLessArg, bool isLsArg) {
            m_strUid = strUidArg;
            m_isCmp = isCmpArg;
            m_isBig = isBigArg;
            m_strExp = strExpArg;
            m_isFi = isFiArg;
            m_isLess = isLessArg;
            m_isLs = isLsArg;
        }

        public string strUid {
            get { return m_strUid; }
        }
        /// <summary>
        /// Every flag is fixed at construction and has no setter, so the shared instances cannot be
        /// altered through these properties.
        /// </summary>
        public bool isCmp {
            get { return m_isCmp; }
        }
        public bool isBig {
            get { return m_isBig; }
        }
        /// <summary>
        /// Never returns null, and ToString relies on that.
        /// </summary>
        public string strExp {
            get {
                if (null == m_strExp) {
                    return "";
                } else {
                    return m_strExp;
                }
            }
        }
        public override string ToString() {
            return strExp;
        }
        /// <summary>
        /// Same text as strExp, but with " (Experimental)" appended for every instance except
        /// imLit, exLit and exBig. For example, lsLess yields "JPEG-LS LossLess (Experimental)".
        /// </summary>
        public string strExpW {
            get {
                string strExpThis;
                // 正規の追記方法によれば、新しい先祖やら、新しい子孫やら絶対出る。
                if (null == m_strExp) {
                    strExpThis = "";
                } else {
                    strExpThis = m_strExp;
                }
                // These are reference comparisons, so only these three shared objects escape the
                // suffix.
                if (this != imLit && this != exLit && this != exBig) {
                    strExpThis = strExpThis + " (Experimental)";
                }
                return strExpThis;
            }
        }
        /// <summary>
        /// Method form of strExpW, for callers that want the suffixed text in place of ToString.
        /// </summary>
        public string toStringW() {
            return strExpW;
        }

        public bool isFi {
            get { return m_isFi; }
        }

        public bool isLess {
            get { return m_isLess; }
        }

        public bool isLs {
            get { return m_isLs; }
        }
    }
}
