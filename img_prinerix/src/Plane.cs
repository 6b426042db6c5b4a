using System;
using System.Collections.Generic;

using buf_prinerix;

namespace img_prinerix
{
    /// <summary>
    /// 画素プレーン: one frame of pixel samples of one numeric type (TypData), iPxHei rows of
    /// iPxWid pixels of iSmpPerPx samples each, stored pixel by pixel
    /// (index = s + iSmpPerPx * (w + iPxWid * h)), with the rescale slope dRS and intercept dRI
    /// that turn a stored value v into v * dRS + dRI.
    /// [Serializable]: dcm_lib and RawFile cache planes with BinaryFormatter.
    /// </summary>
    [Serializable]
    public partial class Plane
    {
        /// <summary>
        /// 画素の型. The ten types in the order of FormRawParam's type combo; the other
        /// spellings the callers use are aliases of the same values (RawFile dt*, RawParam iUshrt,
        /// Mhd Int8...UInt64, NifAna ui8_1Ch...flo64). ui8_4Ch is one 4-byte pixel of four 8-bit
        /// channels, read as one unsigned 32-bit value.
        /// </summary>
        public enum TypData
        {
            TYP_UNS_CHAR = 0,
            TYP_SIGN_CHAR = 1,
            TYP_UNS_SHORT = 2,
            TYP_SIGN_SHORT = 3,
            TYP_UNS_LONG = 4,
            TYP_SIGN_LONG = 5,
            TYP_UNS_LONGLONG = 6,
            TYP_SIGN_LONGLONG = 7,
            TYP_FLOAT = 8,
            TYP_DOUBLE = 9,

            // RawFile
            dt8 = TYP_UNS_CHAR,
            dt16 = TYP_SIGN_SHORT,
            dt16u = TYP_UNS_SHORT,
            dt32i = TYP_SIGN_LONG,
            dt32u = TYP_UNS_LONG,
            dt64i = TYP_SIGN_LONGLONG,
            dt64u = TYP_UNS_LONGLONG,
            dt32f = TYP_FLOAT,
            dt64f = TYP_DOUBLE,
            // RawParam
            iUshrt = TYP_UNS_SHORT,
            // Mhd (MET_CHAR ... MET_ULONG_LONG)
            Int8 = TYP_SIGN_CHAR,
            UInt8 = TYP_UNS_CHAR,
            Int16 = TYP_SIGN_SHORT,
            UInt16 = TYP_UNS_SHORT,
            Int32 = TYP_SIGN_LONG,
            UInt32 = TYP_UNS_LONG,
            Int64 = TYP_SIGN_LONGLONG,
            UInt64 = TYP_UNS_LONGLONG,
            // NifAna
            ui8_1Ch = TYP_UNS_CHAR,
            ui8_4Ch = TYP_UNS_LONG,
            i16 = TYP_SIGN_SHORT,
            ui16 = TYP_UNS_SHORT,
            i32 = TYP_SIGN_LONG,
            i64 = TYP_SIGN_LONGLONG,
            flo32 = TYP_FLOAT,
            flo64 = TYP_DOUBLE,
        }

        /// <summary>3値: true, false, or not known (the codec decides).</summary>
        public enum Bool3 { tru, fls, no }

        /// <summary>Codestreams calcBstrFromPl writes through FreeImage.</summary>
        public enum TypeImg { jp2kLosslessFi, jp2kLossyFi, jpegFi }

        //= フィールド ====================================================================
        private TypData m_typ;
        /// <summary>byte[], sbyte[], ushort[], short[], uint[], int[], ulong[], long[], float[] or double[] as m_typ says.</summary>
        private Array m_ar;
        private int m_iPxWid;
        private int m_iPxHei;
        private int m_iSmpPerPx;
        private double m_dRS = 1.0;
        private double m_dRI = 0.0;
        private string m_strError;
        private bool m_isCached;

        //= コンストラクタ ================================================================
        /// <summary>
        /// 空のプレーン (all 0) of iDepthArg bytes a sample (1, 2, 4 or 8), signed or not, to be
        /// filled by setData.
        /// </summary>
        public Plane(bool isSignedArg, int iDepthArg, int iHeiArg, int iWidArg, int iSmpArg, double dRSArg, double dRIArg)
        {
            TypData typ;
            switch (iDepthArg) {
                case 1: typ = isSignedArg ? TypData.TYP_SIGN_CHAR : TypData.TYP_UNS_CHAR; break;
                case 2: typ = isSignedArg ? TypData.TYP_SIGN_SHORT : TypData.TYP_UNS_SHORT; break;
                case 4: typ = isSignedArg ? TypData.TYP_SIGN_LONG : TypData.TYP_UNS_LONG; break;
                case 8: typ = isSignedArg ? TypData.TYP_SIGN_LONGLONG : TypData.TYP_UNS_LONGLONG; break;
                default: throw new ArgumentOutOfRangeException("iDepthArg", "iDepthArg must be 1, 2, 4 or 8.");
            }
            init(typ, newAr(typ, (long)iHeiArg * iWidArg * iSmpArg), iHeiArg, iWidArg, iSmpArg, dRSArg, dRIArg);
        }
        /// <summary>空のプレーン of type typArg.</summary>
        public Plane(TypData typArg, int iHeiArg, int iWidArg, int iSmpArg, double dRSArg, double dRIArg)
        {
            init(typArg, newAr(typArg, (long)iHeiArg * iWidArg * iSmpArg), iHeiArg, iWidArg, iSmpArg, dRSArg, dRIArg);
        }
        // Typed arrays (pixel by pixel, row by row); the array is kept, not copied.
        public Plane(byte[] aArg, int iHeiArg, int iWidArg, int iSmpArg, double dRSArg, double dRIArg)
        { init(TypData.TYP_UNS_CHAR, aArg, iHeiArg, iWidArg, iSmpArg, dRSArg, dRIArg); }
        public Plane(sbyte[] aArg, int iHeiArg, int iWidArg, int iSmpArg, double dRSArg, double dRIArg)
        { init(TypData.TYP_SIGN_CHAR, aArg, iHeiArg, iWidArg, iSmpArg, dRSArg, dRIArg); }
        public Plane(ushort[] aArg, int iHeiArg, int iWidArg, int iSmpArg, double dRSArg, double dRIArg)
        { init(TypData.TYP_UNS_SHORT, aArg, iHeiArg, iWidArg, iSmpArg, dRSArg, dRIArg); }
        public Plane(short[] aArg, int iHeiArg, int iWidArg, int iSmpArg, double dRSArg, double dRIArg)
        { init(TypData.TYP_SIGN_SHORT, aArg, iHeiArg, iWidArg, iSmpArg, dRSArg, dRIArg); }
        public Plane(uint[] aArg, int iHeiArg, int iWidArg, int iSmpArg, double dRSArg, double dRIArg)
        { init(TypData.TYP_UNS_LONG, aArg, iHeiArg, iWidArg, iSmpArg, dRSArg, dRIArg); }
        public Plane(int[] aArg, int iHeiArg, int iWidArg, int iSmpArg, double dRSArg, double dRIArg)
        { init(TypData.TYP_SIGN_LONG, aArg, iHeiArg, iWidArg, iSmpArg, dRSArg, dRIArg); }
        public Plane(ulong[] aArg, int iHeiArg, int iWidArg, int iSmpArg, double dRSArg, double dRIArg)
        { init(TypData.TYP_UNS_LONGLONG, aArg, iHeiArg, iWidArg, iSmpArg, dRSArg, dRIArg); }
        public Plane(long[] aArg, int iHeiArg, int iWidArg, int iSmpArg, double dRSArg, double dRIArg)
        { init(TypData.TYP_SIGN_LONGLONG, aArg, iHeiArg, iWidArg, iSmpArg, dRSArg, dRIArg); }
        public Plane(float[] aArg, int iHeiArg, int iWidArg, int iSmpArg, double dRSArg, double dRIArg)
        { init(TypData.TYP_FLOAT, aArg, iHeiArg, iWidArg, iSmpArg, dRSArg, dRIArg); }
        public Plane(double[] aArg, int iHeiArg, int iWidArg, int iSmpArg, double dRSArg, double dRIArg)
        { init(TypData.TYP_DOUBLE, aArg, iHeiArg, iWidArg, iSmpArg, dRSArg, dRIArg); }

        private void init(TypData typArg, Array arArg, int iHeiArg, int iWidArg, int iSmpArg, double dRSArg, double dRIArg)
        {
            if (arArg == null) { throw new ArgumentNullException("arArg"); }
            if (iHeiArg < 0 || iWidArg < 0 || iSmpArg < 1) { throw new ArgumentOutOfRangeException("iSmpArg"); }
            if (arArg.LongLength < (long)iHeiArg * iWidArg * iSmpArg) {
                throw new ArgumentException("The array holds fewer samples than height * width * samples.", "arArg");
            }
            m_typ = typArg;
            m_ar = arArg;
            m_iPxHei = iHeiArg;
            m_iPxWid = iWidArg;
            m_iSmpPerPx = iSmpArg;
            m_dRS = dRSArg;
            m_dRI = dRIArg;
        }

        private static Array newAr(TypData typArg, long lLenArg)
        {
            switch (typArg) {
                case TypData.TYP_UNS_CHAR: return new byte[lLenArg];
                case TypData.TYP_SIGN_CHAR: return new sbyte[lLenArg];
                case TypData.TYP_UNS_SHORT: return new ushort[lLenArg];
                case TypData.TYP_SIGN_SHORT: return new short[lLenArg];
                case TypData.TYP_UNS_LONG: return new uint[lLenArg];
                case TypData.TYP_SIGN_LONG: return new int[lLenArg];
                case TypData.TYP_UNS_LONGLONG: return new ulong[lLenArg];
                case TypData.TYP_SIGN_LONGLONG: return new long[lLenArg];
                case TypData.TYP_FLOAT: return new float[lLenArg];
                default: return new double[lLenArg];
            }
        }

        /// <summary>同じ形・型・リスケールの新しいプレーン (all 0).</summary>
        private Plane newLike()
        {
            return new Plane(m_typ, m_iPxHei, m_iPxWid, m_iSmpPerPx, m_dRS, m_dRI);
        }

        //= プロパティ ====================================================================
        public int iPxWid { get { return m_iPxWid; } }
        public int iPxHei { get { return m_iPxHei; } }
        public int iSmpPerPx { get { return m_iSmpPerPx; } }
        /// <summary>Bytes a sample (1, 2, 4 or 8).</summary>
        public int iDepth { get { return iDepByTyp(m_typ); } }
        public bool isSigned { get { return isSignedTyp(m_typ); } }
        public double dRS { get { return m_dRS; } }
        public double dRI { get { return m_dRI; } }
        public TypData typData { get { return m_typ; } }
        /// <summary>null when no error happened; otherwise the errors, one a line.</summary>
        public string strError { get { return m_strError; } }
        /// <summary>Set by the owner when the plane came from its cache.</summary>
        public bool isCached { get { return m_isCached; } set { m_isCached = value; } }
        /// <summary>Samples in the plane: iPxHei * iPxWid * iSmpPerPx.</summary>
        public long lSmpLen { get { return (long)m_iPxHei * m_iPxWid * m_iSmpPerPx; } }

        private void addError(string strArg)
        {
            m_strError = (m_strError == null) ? strArg : m_strError + "\n" + strArg;
        }

        //= 型 ============================================================================
        /// <summary>Bytes a sample of typArg.</summary>
        public static int iDepByTyp(TypData typArg)
        {
            switch (typArg) {
                case TypData.TYP_UNS_CHAR:
                case TypData.TYP_SIGN_CHAR: return 1;
                case TypData.TYP_UNS_SHORT:
                case TypData.TYP_SIGN_SHORT: return 2;
                case TypData.TYP_UNS_LONG:
                case TypData.TYP_SIGN_LONG:
                case TypData.TYP_FLOAT: return 4;
                default: return 8;
            }
        }

        /// <summary>true for the signed integer types and the floating types.</summary>
        public static bool isSignedTyp(TypData typArg)
        {
            switch (typArg) {
                case TypData.TYP_UNS_CHAR:
                case TypData.TYP_UNS_SHORT:
                case TypData.TYP_UNS_LONG:
                case TypData.TYP_UNS_LONGLONG: return false;
                default: return true;
            }
        }

        /// <summary>Smallest and largest value of an integer type (the floating types give ±MaxValue).</summary>
        private static void rangeOfTyp(TypData typArg, out double dMinOut, out double dMaxOut)
        {
            switch (typArg) {
                case TypData.TYP_UNS_CHAR: dMinOut = byte.MinValue; dMaxOut = byte.MaxValue; break;
                case TypData.TYP_SIGN_CHAR: dMinOut = sbyte.MinValue; dMaxOut = sbyte.MaxValue; break;
                case TypData.TYP_UNS_SHORT: dMinOut = ushort.MinValue; dMaxOut = ushort.MaxValue; break;
                case TypData.TYP_SIGN_SHORT: dMinOut = short.MinValue; dMaxOut = short.MaxValue; break;
                case TypData.TYP_UNS_LONG: dMinOut = uint.MinValue; dMaxOut = uint.MaxValue; break;
                case TypData.TYP_SIGN_LONG: dMinOut = int.MinValue; dMaxOut = int.MaxValue; break;
                case TypData.TYP_UNS_LONGLONG: dMinOut = ulong.MinValue; dMaxOut = ulong.MaxValue; break;
                case TypData.TYP_SIGN_LONGLONG: dMinOut = long.MinValue; dMaxOut = long.MaxValue; break;
                case TypData.TYP_FLOAT: dMinOut = -float.MaxValue; dMaxOut = float.MaxValue; break;
                default: dMinOut = -double.MaxValue; dMaxOut = double.MaxValue; break;
            }
        }

        //= 画素アクセス ==================================================================
        /// <summary>Stored value of sample index lArg.</summary>
        internal double getD(long lArg)
        {
            switch (m_typ) {
                case TypData.TYP_UNS_CHAR: return ((byte[])m_ar)[lArg];
                case TypData.TYP_SIGN_CHAR: return ((sbyte[])m_ar)[lArg];
                case TypData.TYP_UNS_SHORT: return ((ushort[])m_ar)[lArg];
                case TypData.TYP_SIGN_SHORT: return ((short[])m_ar)[lArg];
                case TypData.TYP_UNS_LONG: return ((uint[])m_ar)[lArg];
                case TypData.TYP_SIGN_LONG: return ((int[])m_ar)[lArg];
                case TypData.TYP_UNS_LONGLONG: return ((ulong[])m_ar)[lArg];
                case TypData.TYP_SIGN_LONGLONG: return ((long[])m_ar)[lArg];
                case TypData.TYP_FLOAT: return ((float[])m_ar)[lArg];
                default: return ((double[])m_ar)[lArg];
            }
        }

        /// <summary>Stores dArg at sample index lArg: integer types round it and clip it to their range.</summary>
        internal void setD(long lArg, double dArg)
        {
            if (m_typ != TypData.TYP_FLOAT && m_typ != TypData.TYP_DOUBLE) {
                double dMin, dMax;
                rangeOfTyp(m_typ, out dMin, out dMax);
                dArg = Math.Round(dArg, MidpointRounding.AwayFromZero);
                if (double.IsNaN(dArg)) { dArg = 0; }
                if (dArg < dMin) { dArg = dMin; }
                if (dArg > dMax) { dArg = dMax; }
            }
            switch (m_typ) {
                case TypData.TYP_UNS_CHAR: ((byte[])m_ar)[lArg] = (byte)dArg; break;
                case TypData.TYP_SIGN_CHAR: ((sbyte[])m_ar)[lArg] = (sbyte)dArg; break;
                case TypData.TYP_UNS_SHORT: ((ushort[])m_ar)[lArg] = (ushort)dArg; break;
                case TypData.TYP_SIGN_SHORT: ((short[])m_ar)[lArg] = (short)dArg; break;
                case TypData.TYP_UNS_LONG: ((uint[])m_ar)[lArg] = (uint)dArg; break;
                case TypData.TYP_SIGN_LONG: ((int[])m_ar)[lArg] = (int)dArg; break;
                case TypData.TYP_UNS_LONGLONG: ((ulong[])m_ar)[lArg] = (dArg >= 18446744073709551615.0) ? ulong.MaxValue : (ulong)dArg; break;
                case TypData.TYP_SIGN_LONGLONG: ((long[])m_ar)[lArg] = (dArg >= 9223372036854775807.0) ? long.MaxValue : (long)dArg; break;
                case TypData.TYP_FLOAT: ((float[])m_ar)[lArg] = (float)dArg; break;
                default: ((double[])m_ar)[lArg] = dArg; break;
            }
        }

        /// <summary>
        /// 画素値を設定: sample iSArg of pixel (iWArg, iHArg) to lArg, cast to the plane's type
        /// (the caller has already brought it into the type's range).
        /// </summary>
        public void setData(long lArg, int iHArg, int iWArg, int iSArg)
        {
            long li = iSArg + m_iSmpPerPx * (iWArg + (long)m_iPxWid * iHArg);
            unchecked {
                switch (m_typ) {
                    case TypData.TYP_UNS_CHAR: ((byte[])m_ar)[li] = (byte)lArg; break;
                    case TypData.TYP_SIGN_CHAR: ((sbyte[])m_ar)[li] = (sbyte)lArg; break;
                    case TypData.TYP_UNS_SHORT: ((ushort[])m_ar)[li] = (ushort)lArg; break;
                    case TypData.TYP_SIGN_SHORT: ((short[])m_ar)[li] = (short)lArg; break;
                    case TypData.TYP_UNS_LONG: ((uint[])m_ar)[li] = (uint)lArg; break;
                    case TypData.TYP_SIGN_LONG: ((int[])m_ar)[li] = (int)lArg; break;
                    case TypData.TYP_UNS_LONGLONG: ((ulong[])m_ar)[li] = (ulong)lArg; break;
                    case TypData.TYP_SIGN_LONGLONG: ((long[])m_ar)[li] = lArg; break;
                    case TypData.TYP_FLOAT: ((float[])m_ar)[li] = lArg; break;
                    default: ((double[])m_ar)[li] = lArg; break;
                }
            }
        }

        //= DICOM 画素データへ ============================================================
        /// <summary>
        /// 画素データ (DICOM byte order and layout): every sample as typArg, in big-endian order
        /// if isBigArg, plane by plane (all of sample 0, then sample 1 ...) if isSmpByPlaneArg
        /// (Planar Configuration 1) else pixel by pixel, iHeiArg rows of iWidArg pixels (pixels
        /// outside the plane are 0). Values are brought from this plane's rescale to
        /// dRIArg/dRSArg: (v * dRS + dRI - dRIArg) / dRSArg, rounded and clipped for integer
        /// types. Returns null on failure (strError says why).
        /// </summary>
        public bBuf bufData(TypData typArg, bool isBigArg, bool isSmpByPlaneArg, int iHeiArg, int iWidArg, double dRIArg, double dRSArg)
        {
            if (iHeiArg < 0 || iWidArg < 0) {
                addError("bufData(): negative size " + iWidArg + "x" + iHeiArg + ".");
                return null;
            }
            if (dRSArg == 0.0 || double.IsNaN(dRSArg)) { dRSArg = 1.0; }
            int iDep = iDepByTyp(typArg);
            int iSmp = m_iSmpPerPx;
            long lOutLen = (long)iHeiArg * iWidArg * iSmp * iDep;
            if (int.MaxValue < lOutLen) {
                addError("bufData(): image too large.");
                return null;
            }
            // この型・このリスケールでの値の配列
            Plane plConv = this;
            if (typArg != m_typ || dRIArg != m_dRI || dRSArg != m_dRS) {
                plConv = new Plane(typArg, m_iPxHei, m_iPxWid, iSmp, dRSArg, dRIArg);
                long lLen = lSmpLen;
                for (long i = 0; i < lLen; i++) {
                    plConv.setD(i, (getD(i) * m_dRS + m_dRI - dRIArg) / dRSArg);
                }
            }
            byte[] abySrc = new byte[lSmpLen * iDep];
            Buffer.BlockCopy(plConv.m_ar, 0, abySrc, 0, abySrc.Length);
            byte[] abyOut = new byte[lOutLen];
            bool isSwap = (isBigArg == BitConverter.IsLittleEndian);
            int iHMax = Math.Min(iHeiArg, m_iPxHei);
            int iWMax = Math.Min(iWidArg, m_iPxWid);
            for (int h = 0; h < iHMax; h++) {
                for (int w = 0; w < iWMax; w++) {
                    for (int s = 0; s < iSmp; s++) {
                        long lSrc = iDep * (s + iSmp * (w + (long)m_iPxWid * h));
                        long lDst = iDep * (isSmpByPlaneArg
                            ? (w + (long)iWidArg * h + (long)iWidArg * iHeiArg * s)
                            : (s + iSmp * (w + (long)iWidArg * h)));
                        for (int b = 0; b < iDep; b++) {
                            abyOut[lDst + b] = abySrc[lSrc + (isSwap ? iDep - 1 - b : b)];
                        }
                    }
                }
            }
            return new bBuf(abyOut);
        }

        /// <summary>true if every plane (nulls skipped) has the same rescale intercept and slope.</summary>
        public static bool checkSameRiRs(Plane[] aplArg)
        {
            if (aplArg == null) { return false; }
            Plane pl0 = null;
            foreach (Plane pl in aplArg) {
                if (pl == null) { continue; }
                if (pl0 == null) { pl0 = pl; continue; }
                if (pl.m_dRI != pl0.m_dRI || pl.m_dRS != pl0.m_dRS) { return false; }
            }
            return pl0 != null;
        }

        /// <summary>Bytes of a bString (its own range of the shared buffer), or null.</summary>
        private static byte[] abyFromBstr(bString bstrArg)
        {
            if (bstrArg == null || bstrArg.abyData == null || bstrArg.lLen <= 0) { return null; }
            byte[] aby = new byte[bstrArg.lLen];
            Array.Copy(bstrArg.abyData, bstrArg.lStart, aby, 0, bstrArg.lLen);
            return aby;
        }
    }
}
