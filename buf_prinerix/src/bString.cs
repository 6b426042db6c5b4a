/*
 * Provides a window, a start index and a length, over a byte buffer of type bBuf, with
 * bounds-checked reads and writes of integers, floating-point values, text, byte arrays and
 * streams inside that window. Every constructor ends with selfCheck, and most operations call it
 * before touching the array. Offsets passed to the methods are relative to the window start and
 * are added to m_lStart to index the shared array. Several instances can view one bBuf, so a write
 * through one window shows through any other window that overlaps it. Write methods return false
 * on success, and text-parsing and stream methods append failure details to an error string that
 * is read through strError and reset by clearErrMsg.
 */
using System;
using System.IO;
using System.Text;

namespace buf_prinerix {
    public class bString {
        /// <summary>
        /// Backing buffer. It may be shared with other bString instances, so writing through this
        /// view changes what they see too.
        /// </summary>
        private bBuf m_bBuf;
        /// <summary>
        /// Absolute index in m_bBuf.abyData of the window's first byte. Every window-relative
        /// offset is added to it before indexing.
        /// </summary>
        private long m_lStart;
        /// <summary>
        /// Number of bytes in the window. selfCheck requires it to be non-negative and no larger
        /// than m_bBuf.lLen.
        /// </summary>
        private long m_lLen;

        /// <summary>
        /// Accumulated error text built by addError. It is null when nothing has been recorded
        /// since construction or since the last clearErrMsg.
        /// </summary>
        private string m_strError;
        
        /// <summary>
        /// Views the whole of an existing buffer, from index 0 for bBufArg.lLen bytes, by sharing
        /// the buffer rather than copying it.
        /// </summary>
        public bString(bBuf bBufArg){
            if (bBufArg == null) {
                throw(new ArgumentNullException("bBufArg"));
            }
            m_bBuf = bBufArg;
            m_lStart = 0;
            m_lLen = m_bBuf.lLen;
            selfCheck();
        }
        /// <summary>
        /// Views part of an existing buffer and clamps an out-of-range start or length instead of
        /// rejecting it. A start past the end moves to the last byte, and a length that reaches
        /// past the end is cut back. Example with a buffer length of 10: start 4 and length 20 give
        /// length 6; start 15 and length 3 give start 9 and length 1.
        /// </summary>
        public bString(bBuf bBufArg, long lStartArg, long lLenArg){
            if (bBufArg == null) {
                throw(new ArgumentNullException("bBufArg"));
            }
            if (lStartArg < 0) {
                throw(new ArgumentOutOfRangeException("iStartArg", global::buf_prinerix.bString_str.iStartArg_OutOfRange));
            }
            if (lLenArg < 0) {
                throw(new ArgumentOutOfRangeException("iLenArg", global::buf_prinerix.bString_str.iLenArg_OutOfRange));
            }
            m_bBuf = bBufArg;
            m_lStart = lStartArg;
            m_lLen = lLenArg;

            if (m_bBuf.lLen < m_lStart) {
                m_lStart = m_bBuf.lLen - 1;
            }
            // This runs after the start clamp, so the length is cut against the final start rather
            // than the requested one.
            if (m_bBuf.lLen < m_lStart + m_lLen) {
                m_lLen = m_bBuf.lLen - m_lStart;
            }
            selfCheck();
        }

        /// <summary>
        /// Allocates a fresh buffer of lLenArg bytes that only this view refers to, and covers all
        /// of it.
        /// </summary>
        public bString(long lLenArg) {
            if (lLenArg < 0) {
                throw (new ArgumentOutOfRangeException("iLenArg", global::buf_prinerix.bString_str.iLenArg_OutOfRange));                
            }
            m_bBuf = new bBuf(lLenArg);
            m_lStart = 0;
            m_lLen = lLenArg;
            selfCheck();
        }

        /// <summary>
        /// Copies abyDataArg into a fresh buffer of exactly lLenArg bytes. Longer input is
        /// truncated and shorter input is padded with byArg. Example: length 5, data {1,2} and pad
        /// 0xFF give {1,2,0xFF,0xFF,0xFF}.
        /// </summary>
        public bString(long lLenArg, byte[] abyDataArg, byte byArg) {
            if (abyDataArg == null) {
                throw (new ArgumentNullException("abyDataArg"));
            }
            if (lLenArg < 0) {
                throw (new ArgumentOutOfRangeException("iLenArg", global::buf_prinerix.bString_str.iLenArg_OutOfRange));
            }
            // All three fields are set before writeFromAby runs, because that call validates
            // against m_lLen and indexes m_bBuf.
            m_lStart = 0;
            m_lLen = lLenArg;
            m_bBuf = new bBuf(lLenArg);
            // Only strictly longer input is cut. Input of equal length takes the else branch,
            // where the padding loop runs zero times.
            if (abyDataArg.Length > lLenArg) {
                writeFromAby(abyDataArg, 0, lLenArg);
            }
            else {
                writeFromAby(abyDataArg);
                for (long idx=abyDataArg.Length; idx<lLenArg; idx++) {
                    // Padding writes straight to absolute indices, which match window offsets here
                    // because m_lStart is 0.
                    m_bBuf.abyData[idx] = byArg;
                }
            }
            selfCheck();

        }

        /// <summary>
        /// Performs the same truncate-or-pad copy as the byte-array overload, taking its source
        /// bytes and source length from another buffer.
        /// </summary>
        public bString(long lLenArg, bBuf bBufDataArg, byte byArg) {
            if (bBufDataArg == null) {
                throw (new ArgumentNullException("bBufDataArg"));
            }
            if (lLenArg < 0) {
                throw (new ArgumentOutOfRangeException("iLenArg", global::buf_prinerix.bString_str.iLenArg_OutOfRange));
            }
            m_lStart = 0;
            m_lLen = lLenArg;
            m_bBuf = new bBuf(lLenArg);
            if (bBufDataArg.lLen > lLenArg) {
                writeFromAby(bBufDataArg.abyData, 0, lLenArg);
            } else {
                writeFromAby(bBufDataArg.abyData);
                for (long idx=bBufDataArg.lLen; idx<lLenArg; idx++) {
                    m_bBuf.abyData[idx] = byArg;
                }
            }            
            selfCheck();
        }

        /// <summary>
        /// Builds a buffer whose length equals the string's character count by delegating to the
        /// padded-string constructor. It then adopts that temporary object's buffer and window.
        /// </summary>
        public bString(string strDataArg) {
            if (strDataArg == null) {
                throw (new ArgumentNullException("abyDataArg"));
            }
            // The length passed is the string's own length, so the space pad character is never
            // written.
            bString bstrWork = new bString(strDataArg.Length, strDataArg, ' ');
            m_bBuf = bstrWork.m_bBuf;
            m_lStart = bstrWork.m_lStart;
            m_lLen = bstrWork.m_lLen;
            selfCheck();
        }

        /// <summary>
        /// Stores each char of strDataArg as one byte holding its low 8 bits, then truncates or
        /// pads with chArg to reach lLenArg bytes. Characters above U+00FF therefore lose their
        /// high byte.
        /// </summary>
        public bString(long lLenArg, string strDataArg, char chArg) {
            if (strDataArg == null) {
                throw (new ArgumentNullException("abyDataArg"));
            }
            if (lLenArg < 0) {
                throw (new ArgumentOutOfRangeException("iLenArg", global::buf_prinerix.bString_str.iLenArg_OutOfRange));
            }
            m_lStart = 0;
            m_lLen = lLenArg;
            m_bBuf = new bBuf(lLenArg);
            // When the lengths are equal this branch is taken, so a string that exactly fills the
            // buffer gets no padding.
            if (lLenArg <= strDataArg.Length) {
                writeFromString(strDataArg, 0, lLenArg);
            } else {
                writeFromString(strDataArg);
                for (long idx=strDataArg.Length; idx<lLenArg; idx++) {
                    m_bBuf.abyData[idx] = (byte)chArg;
                }
            }
            selfCheck();
        }

        /// <summary>
        /// Returns a second view on the same buffer and window. Writes through either view are
        /// visible through both.
        /// </summary>
        public bString dupulicateRef() {
            return new bString(m_bBuf, m_lStart, m_lLen);
        }

        /// <summary>
        /// Returns an independent copy. A fresh buffer of m_lLen bytes is filled from this window,
        /// starting at its index 0, so later writes to either copy do not affect the other.
        /// </summary>
        public bString dupulicateData() {
            bString bstrNew;
            bstrNew = new bString(m_lLen);
            bstrNew.writeFromBstr(this);
            return bstrNew;
        }

        /// <summary>
        /// Exposes the backing buffer itself, which lets callers reach bytes outside this window.
        /// </summary>
        public bBuf bBufData {
            get {
                if (this == null) {
                    return null;
                }
                return m_bBuf;
            }
        }

        /// <summary>
        /// Returns the whole backing array. Index it with lStart added, not from 0.
        /// </summary>
        public byte[] abyData {
            get {
                if (this == null) {
                    return null;
                }
                if (m_bBuf == null) {
                    return null;
                }
                return m_bBuf.abyData;
            }
        }

        /// <summary>
        /// Gives the total length of the backing buffer, not of this window. It is 0 when there is
        /// no buffer or no array.
        /// </summary>
        public long lMax {
            get {
                if (this == null) {
                    return 0;
                }
                if (m_bBuf == null) {
                    return 0;
                }
                if (m_bBuf.abyData == null) {
                    return 0;
                }
                return m_bBuf.lLen;
            }
        }

        /// <summary>
        /// Absolute index of the window within abyData. Callers holding abyData need it to find the
        /// window's first byte.
        /// </summary>
        public long lStart {
            get {
                if (this == null) {
                    return 0;
                }
                if (m_bBuf == null) {
                    return 0;
                }
                if (m_bBuf.abyData == null) {
                    return 0;
                }
                return m_lStart;
            }
        }

        /// <summary>
        /// Window length in bytes, which most read and write overloads use as their default length.
        /// </summary>
        public long lLen {
            get {
                return m_lLen;
            }
        }

        public string strError {
            get {
                return m_strError;
            }
        }

        /// <summary>
        /// Resets the accumulated error text. addError only appends, so call this before an
        /// operation when only that operation's messages are wanted.
        /// </summary>
        public void clearErrMsg() {
            m_strError = null;
        }

        /// <summary>
        /// Validates the state that the other methods rely on: a buffer and array exist, start and
        /// length are non-negative, and the length does not exceed the buffer length. A violation
        /// throws a plain Exception rather than returning a flag.
        /// </summary>
        private void selfCheck() { 
            if (m_bBuf == null || m_bBuf.abyData == null) {
                throw new Exception(global::buf_prinerix.bString_str.selfCheck_m_abyDataNull);
            }
            if (m_lStart < 0) {
                throw new Exception(global::buf_prinerix.bString_str.selfCheck_m_iStart);
            }
            if (m_lLen < 0) {
                throw new Exception(global::buf_prinerix.bString_str.selfCheck_m_iLen);
            }
            if (m_lLen > m_bBuf.lLen) {
                throw (new Exception(global::buf_prinerix.bString_str.selfCheck_m_iLenTooLong));
            }
        }

        /// <summary>
        /// Sets every byte of the window to zero.
        /// </summary>
        public bool fill() {
            return fill(0);
        }

        /// <summary>
        /// Sets every byte of the window to byArg and leaves bytes outside the window untouched.
        /// Always returns false.
        /// </summary>
        public bool fill(byte byArg) {
            selfCheck();
            for (long idx=0; idx<this.lLen; idx++) {
                m_bBuf.abyData[m_lStart + idx] = byArg;
            }
            return false;
        }

        /// <summary>
        /// Reads one byte at a window-relative index from 0 to lLen - 1, and throws
        /// ArgumentOutOfRangeException for any other index.
        /// </summary>
        public byte getByAt(long lArg) {
            selfCheck();
            if (lArg < 0 || m_lLen <= lArg)
                throw new ArgumentOutOfRangeException("iArg", "iArg MUST be 0 to (LEN - 1)");
            return m_bBuf.abyData[m_lStart + lArg];
        }

        /// <summary>
        /// Writes one byte at a window-relative index, with the same range rule as getByAt, and
        /// returns false.
        /// </summary>
        public bool setByAt(byte byArg, long lArg) {
            selfCheck();
            if (lArg < 0 || m_lLen <= lArg)
                throw new ArgumentOutOfRangeException("iArg", "iArg MUST be 0 to (LEN - 1)");
            m_bBuf.abyData[m_lStart + lArg] = byArg;
            return false;
        }

        /// <summary>
        /// Writes the integer across the whole window.
        /// </summary>
        public bool writeFromInt(int iDataArg, bool isBigArg) {
            return writeFromInt(iDataArg, 0, m_lLen, isBigArg);
        }
        /// <summary>
        /// Stores the low lLenArg bytes of iDataArg at the window offset, most significant byte
        /// first when isBigArg is true. Each pass takes the low 8 bits and then shifts right
        /// arithmetically, so any bytes beyond the value's width become sign bytes (0xFF for a
        /// negative value). Example: 0x1234 with length 2 gives {0x12,0x34} big-endian and
        /// {0x34,0x12} little-endian.
        /// </summary>
        public bool writeFromInt(int iDataArg, long lOffsetArg, long lLenArg, bool isBigArg) {
            if (lOffsetArg < 0) {
                throw new ArgumentOutOfRangeException("iStartArg", global::buf_prinerix.bString_str.iOffsetArg_OutOfRange);
            }
            if (lLenArg < 0) {
                throw new ArgumentOutOfRangeException("iLenArg", global::buf_prinerix.bString_str.iLenArg_OutOfRange);
            }
            selfCheck();
            // The range is checked against the window length, not the buffer length, so the write
            // cannot land past the window's end.
            if (lOffsetArg + lLenArg > m_lLen) {
                throw new Exception(global::buf_prinerix.bString_str.m_iLen_TooShort);
            }
            if (isBigArg) {
                // The big-endian loop fills from the last byte backward, so the least significant
                // byte lands at the highest address.
                for (long idx = lLenArg - 1; idx >= 0; idx--) {
                    m_bBuf.abyData[m_lStart + lOffsetArg + idx] = (byte)(iDataArg & 0xFF);
                    iDataArg >>= 8;
                }
            }
            else {
                for (long idx = 0; idx < lLenArg; idx++) {
                    m_bBuf.abyData[m_lStart + lOffsetArg + idx] = (byte)(iDataArg & 0xFF);
                    iDataArg >>= 8;
                }
            }
            return false;
        }

        public bool writeFromUint(uint iDataArg, bool isBigArg) {
            return writeFromUint(iDataArg, 0, m_lLen, isBigArg);
        }
        /// <summary>
        /// Unsigned variant of writeFromInt. Shifting a uint brings in zero bits, so any extra
        /// leading bytes are 0x00.
        /// </summary>
        public bool writeFromUint(uint iDataArg, long lOffsetArg, long lLenArg, bool isBigArg)
        {
            if (lOffsetArg < 0) {
                throw new ArgumentOutOfRangeException("iStartArg", global::buf_prinerix.bString_str.iOffsetArg_OutOfRange);
            }
            if (lLenArg < 0) {
                throw new ArgumentOutOfRangeException("iLenArg", global::buf_prinerix.bString_str.iLenArg_OutOfRange);
            }
            selfCheck();
            if (lOffsetArg + lLenArg > m_lLen) {
                throw new Exception(global::buf_prinerix.bString_str.m_iLen_TooShort);
            }
            if (isBigArg) {
                for (long idx = lLenArg - 1; idx >= 0; idx--) {
                    m_bBuf.abyData[m_lStart + lOffsetArg + idx] = (byte)(iDataArg & 0xFF);
                    iDataArg >>= 8;
                }
            } else {
                for (long idx = 0; idx < lLenArg; idx++) {
                    m_bBuf.abyData[m_lStart + lOffsetArg + idx] = (byte)(iDataArg & 0xFF);
                    iDataArg >>= 8;
                }
            }
            return false;
        }

        public bool writeFromLong(long lDataArg, bool isBigArg)
        {
            return writeFromLong(lDataArg, 0, m_lLen, isBigArg);
        }
        /// <summary>
        /// Same byte layout as writeFromInt, applied to the up to 8 bytes of a long, with sign
        /// bytes for negative values.
        /// </summary>
        public bool writeFromLong(long lDataArg, long lOffsetArg, long lLenArg, bool isBigArg) {
            if (lOffsetArg < 0) {
                throw new ArgumentOutOfRangeException("iStartArg", global::buf_prinerix.bString_str.iOffsetArg_OutOfRange);
            }
            if (lLenArg < 0) {
                throw new ArgumentOutOfRangeException("iLenArg", global::buf_prinerix.bString_str.iLenArg_OutOfRange);
            }
            selfCheck();
            if (lOffsetArg + lLenArg > m_lLen) {
                throw new Exception(global::buf_prinerix.bString_str.m_iLen_TooShort);
            }
            if (isBigArg) {
                for (long idx = lLenArg - 1; idx >= 0; idx--) {
                    m_bBuf.abyData[m_lStart + lOffsetArg + idx] = (byte)(lDataArg & 0xFF);
                    lDataArg >>= 8;
                }
            } else {
                for (long idx = 0; idx < lLenArg; idx++) {
                    m_bBuf.abyData[m_lStart + lOffsetArg + idx] = (byte)(lDataArg & 0xFF);
                    lDataArg >>= 8;
                }
            }
            return false;
        }

        public bool writeFromUlong(ulong lDataArg, bool isBigArg) {
            return writeFromUlong(lDataArg, 0, m_lLen, isBigArg);
        }
        /// <summary>
        /// Unsigned 8-byte variant, in which any extra leading bytes are 0x00.
        /// </summary>
        public bool writeFromUlong(ulong lDataArg, long lOffsetArg, long lLenArg, bool isBigArg) {
            if (lOffsetArg < 0) {
                throw new ArgumentOutOfRangeException("iStartArg", global::buf_prinerix.bString_str.iOffsetArg_OutOfRange);
            }
            if (lLenArg < 0) {
                throw new ArgumentOutOfRangeException("iLenArg", global::buf_prinerix.bString_str.iLenArg_OutOfRange);
            }
            selfCheck();
            if (lOffsetArg + lLenArg > m_lLen) {
                throw new Exception(global::buf_prinerix.bString_str.m_iLen_TooShort);
            }
            if (isBigArg) {
                for (long idx = lLenArg - 1; idx >= 0; idx--) {
                    m_bBuf.abyData[m_lStart + lOffsetArg + idx] = (byte)(lDataArg & 0xFF);
                    lDataArg >>= 8;
                }
            } else {
                for (long idx = 0; idx < lLenArg; idx++) {
                    m_bBuf.abyData[m_lStart + lOffsetArg + idx] = (byte)(lDataArg & 0xFF);
                    lDataArg >>= 8;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the whole window as one integer.
        /// </summary>
        public int readToInt(bool isBigArg) {
            return readToInt(0, m_lLen, isBigArg);
        }
        /// <summary>
        /// Assembles lLenArg bytes into an int by shifting the result left 8 bits and ORing in each
        /// byte. It walks forward for big-endian and backward for little-endian. Bytes are not
        /// sign-extended, so {0xFF,0xFE} big-endian reads as 65534, not -2. With more than 4 bytes,
        /// only the last four processed survive the shifts.
        /// </summary>
        public int readToInt(long lOffsetArg, long lLenArg, bool isBigArg) {
            if (lOffsetArg < 0) {
                throw new ArgumentOutOfRangeException("iStartArg", global::buf_prinerix.bString_str.iOffsetArg_OutOfRange);
            }
            if (lLenArg < 0) {
                throw new ArgumentOutOfRangeException("iLenArg", global::buf_prinerix.bString_str.iLenArg_OutOfRange);
            }
            selfCheck();
            if (lOffsetArg + lLenArg > m_lLen) {
                throw new Exception(global::buf_prinerix.bString_str.m_iLen_TooShort);
            }
            int iRet = 0;
            if (isBigArg) {
                for (long idx = 0; idx < lLenArg; idx++) {
                    // Shift binds tighter than bitwise OR, so this evaluates as (iRet << 8) |
                    // byte.
                    iRet = iRet << 8 | m_bBuf.abyData[m_lStart + lOffsetArg + idx];
                }
            }
            else {
                for (long idx = lLenArg - 1; idx >= 0; idx--) {
                    iRet = iRet << 8 | m_bBuf.abyData[m_lStart + lOffsetArg + idx];
                }
            }
            return iRet;
        }

        // readToUint
        public uint readToUint(bool isBigArg) {
            return readToUint(0, m_lLen, isBigArg);
        }
        /// <summary>
        /// Unsigned form of readToInt. For example, four 0xFF bytes read as 4294967295.
        /// </summary>
        public uint readToUint(long lOffsetArg, long lLenArg, bool isBigArg) {
            if (lOffsetArg < 0) {
                throw new ArgumentOutOfRangeException("iStartArg", global::buf_prinerix.bString_str.iOffsetArg_OutOfRange);
            }
            if (lLenArg < 0) {
                throw new ArgumentOutOfRangeException("iLenArg", global::buf_prinerix.bString_str.iLenArg_OutOfRange);
            }
            selfCheck();
            if (lOffsetArg + lLenArg > m_lLen) {
                throw new Exception(global::buf_prinerix.bString_str.m_iLen_TooShort);
            }
            uint iRet = 0;
            if (isBigArg) {
                for (long idx = 0; idx < lLenArg; idx++) {
                    iRet = iRet << 8 | m_bBuf.abyData[m_lStart + lOffsetArg + idx];
                }
            }
            else {
                for (long idx = lLenArg - 1; idx >= 0; idx--) {
                    iRet = iRet << 8 | m_bBuf.abyData[m_lStart + lOffsetArg + idx];
                }
            }
            return iRet;
        }

        // readToLong
        public long readToLong(bool isBigArg) {
            return readToLong(0, m_lLen, isBigArg);
        }
        /// <summary>
        /// Eight-byte form. A field shorter than 8 bytes is zero-extended, so writeFromLong(-1, 0,
        /// 2) followed by readToLong(0, 2) returns 65535.
        /// </summary>
        public long readToLong(long lOffsetArg, long lLenArg, bool isBigArg) {
            if (lOffsetArg < 0) {
                throw new ArgumentOutOfRangeException("iStartArg", global::buf_prinerix.bString_str.iOffsetArg_OutOfRange);
            }
            if (lLenArg < 0) {
                throw new ArgumentOutOfRangeException("iLenArg", global::buf_prinerix.bString_str.iLenArg_OutOfRange);
            }
            selfCheck();
            if (lOffsetArg + lLenArg > m_lLen) {
                throw new Exception(global::buf_prinerix.bString_str.m_iLen_TooShort);
            }
            long lRet = 0;
            if (isBigArg) {
                for (long idx = 0; idx < lLenArg; idx++) {
                    lRet = lRet << 8 | m_bBuf.abyData[m_lStart + lOffsetArg + idx];
                }
            }
            else {
                for (long idx = lLenArg - 1; idx >= 0; idx--) {
                    lRet = lRet << 8 | m_bBuf.abyData[m_lStart + lOffsetArg + idx];
                }
            }
            return lRet;
        }

        // readToUlong
        public ulong readToUlong(bool isBigArg) {
            return readToUlong(0, m_lLen, isBigArg);
        }
        /// <summary>
        /// Unsigned 8-byte form, with the same assembly order as readToInt.
        /// </summary>
        public ulong readToUlong(long lOffsetArg, long lLenArg, bool isBigArg) {
            if (lOffsetArg < 0) {
                throw new ArgumentOutOfRangeException("iStartArg", global::buf_prinerix.bString_str.iOffsetArg_OutOfRange);
            }
            if (lLenArg < 0) {
                throw new ArgumentOutOfRangeException("iLenArg", global::buf_prinerix.bString_str.iLenArg_OutOfRange);
            }
            selfCheck();
            if (lOffsetArg + lLenArg > m_lLen) {
                throw new Exception(global::buf_prinerix.bString_str.m_iLen_TooShort);
            }
            ulong lRet = 0;
            if (isBigArg) {
                for (long idx = 0; idx < lLenArg; idx++) {
                    lRet = lRet << 8 | m_bBuf.abyData[m_lStart + lOffsetArg + idx];
                }
            }
            else {
                for (long idx = lLenArg - 1; idx >= 0; idx--) {
                    lRet = lRet << 8 | m_bBuf.abyData[m_lStart + lOffsetArg + idx];
                }
            }
            return lRet;
        }

        /// <summary>
        /// Writes the 4-byte float at the start of the window.
        /// </summary>
        public bool writeFromFloat(float fDataArg) {
            return writeFromFloat(fDataArg, 0, 4);
        }
        public bool writeFromFloat(float fDataArg, long lOffsetArg) {
            return writeFromFloat(fDataArg, lOffsetArg, 4);
        }
        /// <summary>
        /// Copies the 4 bytes produced by BitConverter.GetBytes to the window offset. They are in
        /// the machine's byte order, as reported by BitConverter.IsLittleEndian, not in a chosen
        /// endianness, and invEndian(4) can swap them afterwards. Returns true if conversion throws
        /// or yields other than 4 bytes, and false on success.
        /// </summary>
        public bool writeFromFloat(float fDataArg, long lOffsetArg, long lLenArg) {
            if (lOffsetArg < 0) {
                throw new ArgumentOutOfRangeException("iStartArg", global::buf_prinerix.bString_str.iOffsetArg_OutOfRange);
            }
            if (lLenArg < 0) {
                throw new ArgumentOutOfRangeException("iLenArg", global::buf_prinerix.bString_str.iLenArg_OutOfRange);
            }
            selfCheck();
            if (lOffsetArg + lLenArg > m_lLen) {
                throw new Exception(global::buf_prinerix.bString_str.m_iLen_TooShort);
            }
            byte[] byData;
            try {
                byData = BitConverter.GetBytes(fDataArg);
            }
            catch {
                return true;
            }
            if (byData == null || 4 != byData.Length) {
                return true;
            }
            Array.Copy(byData, 0, m_bBuf.abyData, m_lStart + lOffsetArg, 4);
            return false;
        }

        public bool writeFromDouble(double dDataArg) {
            return writeFromDouble(dDataArg, 0, 8);
        }
        public bool writeFromDouble(double dDataArg, long lOffsetArg) {
            return writeFromDouble(dDataArg, lOffsetArg, 8);
        }
        /// <summary>
        /// Double counterpart of writeFromFloat, copying 8 bytes in machine byte order and
        /// returning true if the conversion fails.
        /// </summary>
        public bool writeFromDouble(double dDataArg, long lOffsetArg, long lLenArg) {
            if (lOffsetArg < 0) {
                throw new ArgumentOutOfRangeException("iStartArg", global::buf_prinerix.bString_str.iOffsetArg_OutOfRange);
            }
            if (lLenArg < 0) {
                throw new ArgumentOutOfRangeException("iLenArg", global::buf_prinerix.bString_str.iLenArg_OutOfRange);
            }
            selfCheck();
            if (lOffsetArg + lLenArg > m_lLen) {
                throw new Exception(global::buf_prinerix.bString_str.m_iLen_TooShort);
            }
            byte[] byData;
            try {
                byData = BitConverter.GetBytes(dDataArg);
            }
            catch {
                return true;
            }
            if (byData == null || 8 != byData.Length) {
                return true;
            }
            Array.Copy(byData, 0, m_bBuf.abyData, m_lStart + lOffsetArg, 8);
            return false;
        }


        /// <summary>
        /// Reads a float from the first 4 bytes of the window.
        /// </summary>
        public float readToFloat() {
            return readToFloat(0, 4);
        }
        public float readToFloat(long lOffsetArg) {
            return readToFloat(lOffsetArg, 4);
        }
        /// <summary>
        /// Accepts only a length of exactly 4 and decodes with BitConverter in machine byte order
        /// at the absolute index. Any exception during conversion is swallowed, and 0 is returned
        /// with no error recorded.
        /// </summary>
        public float readToFloat(long lOffsetArg, long lLenArg) {
            if (lOffsetArg < 0) {
                throw new ArgumentOutOfRangeException("iStartArg", global::buf_prinerix.bString_str.iOffsetArg_OutOfRange);
            }
            if (lLenArg != 4) {
                throw new ArgumentOutOfRangeException("iLenArg", global::buf_prinerix.bString_str.iLenArg_OutOfRange);
            }
            selfCheck();
            if (lOffsetArg + lLenArg > m_lLen) {
                throw new Exception(global::buf_prinerix.bString_str.m_iLen_TooShort);
            }
            float fRet = 0;
            try {
                // The absolute index is narrowed to int because BitConverter.ToSingle takes an int
                // start index.
                fRet = BitConverter.ToSingle(m_bBuf.abyData, (int)(m_lStart + lOffsetArg));
            }
            catch {
            }
            return fRet;
        }

        public double readToDouble() {
            return readToDouble(0, 8);
        }
        public double readToDouble(long lOffsetArg) {
            return readToDouble(lOffsetArg, 8);
        }
        /// <summary>
        /// Double counterpart of readToFloat. It requires a length of exactly 8, and a conversion
        /// exception yields 0 with no error recorded.
        /// </summary>
        public double readToDouble(long lOffsetArg, long lLenArg) {
            if (lOffsetArg < 0) {
                throw new ArgumentOutOfRangeException("iStartArg", global::buf_prinerix.bString_str.iOffsetArg_OutOfRange);
            }
            if (lLenArg != 8) {
                throw new ArgumentOutOfRangeException("iLenArg", global::buf_prinerix.bString_str.iLenArg_OutOfRange);
            }
            selfCheck();
            if (lOffsetArg + lLenArg > m_lLen) {
                throw new Exception(global::buf_prinerix.bString_str.m_iLen_TooShort);
            }
            double dRet = 0;
            try {
                dRet = BitConverter.ToDouble(m_bBuf.abyData, (int)(m_lStart + lOffsetArg));
            }
            catch {
            }
            return dRet;
        }


        // writeFromString
        public bool writeFromString(string strDataArg) {
            // Writes every character of the string at the start of the window, so the window must
            // be at least as long as the string.
            return writeFromString(strDataArg, 0, strDataArg.Length);
        }
        /// <summary>
        /// Stores the first lLenArg characters, one byte each holding the low 8 bits, starting at
        /// the window offset. The string must hold at least lLenArg characters and the range must
        /// fit in the window, or an Exception is thrown before anything is written.
        /// </summary>
        public bool writeFromString(string strDataArg, long lOffsetArg, long lLenArg) {
            if (strDataArg == null) {
                throw new ArgumentNullException("strDataArg");
            }
            if (lOffsetArg < 0) {
                throw new ArgumentOutOfRangeException("iStartArg", global::buf_prinerix.bString_str.iOffsetArg_OutOfRange);
            }
            if (lLenArg < 0) {
                throw new ArgumentOutOfRangeException("iLenArg", global::buf_prinerix.bString_str.iLenArg_OutOfRange);
            }
            selfCheck();
            if (lOffsetArg + lLenArg > m_lLen) {
                throw new Exception(global::buf_prinerix.bString_str.m_iLen_TooShort);
            }
            if (strDataArg.Length < lLenArg) {
                throw new Exception(global::buf_prinerix.bString_str.strDataArg_TooShort);
            }
            for (long idx = 0; idx < lLenArg; idx++) {
                m_bBuf.abyData[m_lStart + lOffsetArg + idx] = (byte)strDataArg[(int)idx];
            }
            return false;
        }

        /// <summary>
        /// Returns the whole window as text.
        /// </summary>
        public string readToString() {
            return readToString(0, m_lLen);
        }
        /// <summary>
        /// Maps each byte to the char with the same code, 0 to 255, with no encoding lookup. Zero
        /// bytes are kept inside the result rather than ending it.
        /// </summary>
        public string readToString(long lOffsetArg, long lLenArg) {
            if (lOffsetArg < 0) {
                throw new ArgumentOutOfRangeException("iStartArg", global::buf_prinerix.bString_str.iOffsetArg_OutOfRange);
            }
            if (lLenArg < 0) {
                throw new ArgumentOutOfRangeException("iLenArg", global::buf_prinerix.bString_str.iLenArg_OutOfRange);
            }
            selfCheck();
            if (lOffsetArg + lLenArg > m_lLen) {
                throw new Exception(global::buf_prinerix.bString_str.m_iLen_TooShort);
            }
            char[] charData = new char[lLenArg];
            for (long idx = 0; idx < lLenArg; idx++) {
                charData[idx] = (char)m_bBuf.abyData[m_lStart + lOffsetArg + idx];
            }
            return new string(charData, 0, (int)lLenArg);
        }

        /// <summary>
        /// Parses the window as an integer and returns -1 when parsing fails.
        /// </summary>
        public int readToStringToInt() {
            return readToStringToInt(0, m_lLen, -1);
        }
        public int readToStringToInt(int iDefaultArg) {
            return readToStringToInt(0, m_lLen, iDefaultArg);
        }
        /// <summary>
        /// Converts the range to text, keeps only what precedes the first backslash, trims it and
        /// parses it with Convert.ToInt32. On failure it appends the text and exception details to
        /// the error string and returns iDefaultArg. Example: the bytes of "  42\x" give 42.
        /// </summary>
        public int readToStringToInt(long lOffsetArg, long lLenArg, int iDefaultArg) {
            string strData = readToString(lOffsetArg, lLenArg);
            // An empty range returns the default here only if an earlier error is already
            // recorded. Otherwise the empty text reaches Convert.ToInt32, which throws
            // FormatException, and the catch path returns the default.
            if (strData.Length == 0 && m_strError != null) {
                addError(global::buf_prinerix.bString_str.readToStringToInt_readToStringFailed + "\n");
                return iDefaultArg;
            }
            string strData2 = strData;
            // A backslash at index 0 is not treated as a separator, because IndexOf then returns 0
            // and the test needs a value above 0.
            if (0 < strData.IndexOf('\\')) {
                strData2 = strData.Substring(0, strData.IndexOf('\\'));
            }
            strData2 = strData2.Trim();
            int iRet;
            try {
                iRet = Convert.ToInt32(strData2.Trim());
            }
            catch (Exception ex) {
                addError(global::buf_prinerix.bString_str.readToStringToInt_ToInt32Error + "\n" +
                    string.Format(global::buf_prinerix.bString_str._STRING, strData) + "\n" +
                    string.Format(global::buf_prinerix.bString_str._EX_MSG, ex.Message) + "\n" +
                    ex.StackTrace);
                return iDefaultArg;
            }
            return iRet;
        }

        /// <summary>
        /// Parses the window as a double and returns 0 when parsing fails.
        /// </summary>
        public double readToStringToDouble() {
            return readToStringToDouble(0, m_lLen, 0);
        }
        public double readToStringToDouble(double dDefaultArg) {
            return readToStringToDouble(0, m_lLen, dDefaultArg);
        }
        public double readToStringToDouble(long lOffsetArg, long lLenArg, double dDefaultArg) {
            string strData = readToString(lOffsetArg, lLenArg);
            if (strData.Length == 0 && m_strError != null) {
                addError(global::buf_prinerix.bString_str.readToStringToDouble_readToStringFailed + "\n");
                return dDefaultArg;
            }
            string strData2 = strData;
            if (0 < strData.IndexOf('\\')) {
                strData2 = strData.Substring(0, strData.IndexOf('\\'));
            }
            strData2 = strData2.Trim();
            double dRet;
            try {
                dRet = Convert.ToDouble(strData2.Trim());
            }
            catch (Exception ex) {
                addError(global::buf_prinerix.bString_str.readToStringToDouble_ToDoubleError + "\n" +
                    string.Format(global::buf_prinerix.bString_str._STRING, strData) + "\n" +
                    string.Format(global::buf_prinerix.bString_str._EX_MSG, ex.Message) + "\n" +
                     ex.StackTrace);
                return dDefaultArg;
            }
            return dRet;
        }

        // readToStringToADoubleInv
        public double[] readToStringToADoubleInv(double[] adArg) {
            // Parses the backslash-separated list and reverses its order, passing a null result
            // through. When parsing fails the result is the caller's own adArg, so that array is
            // reversed in place.
            double[] adRet = readToStringToADouble(adArg);
            if (adRet == null) {
                return null;
            }
            Array.Reverse(adRet);
            return adRet;
        }
        /// <summary>
        /// Parses the whole window as a backslash-separated list of doubles.
        /// </summary>
        public double[] readToStringToADouble(double[] adArg) {
            return readToStringToADouble(0, m_lLen, adArg);
        }
        /// <summary>
        /// Splits the text on every backslash and parses each trimmed piece as a double, counting
        /// an empty piece as 0, so the result has one entry per piece. Example: the text 1.5\\ 2,
        /// with two backslashes, gives {1.5, 0, 2}. On any parse failure the partial list is
        /// discarded, an error is appended and adArg is returned unchanged.
        /// </summary>
        public double[] readToStringToADouble(long lOffsetArg, long lLenArg, double[] adArg) {
            string strData = readToString(lOffsetArg, lLenArg);
            if (strData.Length == 0 && m_strError != null) {
                addError(global::buf_prinerix.bString_str.readToStringToADouble_readToStringFailed + "\n");
                return adArg;
            }
            char[] achMark = { '\\' };
            string[] aStrData = strData.Split(achMark);
            if (aStrData == null || aStrData.Length < 1) {
                addError(global::buf_prinerix.bString_str.readToStringToADouble_StringFormatInvalid + "\n");
                return adArg;
            }
            System.Collections.Generic.List<double> listdDst = new System.Collections.Generic.List<double>();
            for (int idx = 0; idx < aStrData.Length; idx++) {
                try {
                    string strBuf = aStrData[idx].Trim();
                    if (strBuf == null || strBuf.Length < 1) {
                        listdDst.Add(0);
                    } else {
                        listdDst.Add(Convert.ToDouble(strBuf));
                    }
                }
                catch (Exception ex) {
                    addError(global::buf_prinerix.bString_str.readToStringToADouble_ToDoubleError + "\n" +
                        string.Format(global::buf_prinerix.bString_str._STRING, strData) + "\n" +
                        string.Format(global::buf_prinerix.bString_str._EX_MSG, ex.Message) + "\n" +
                        ex.StackTrace);
                    return adArg;
                }
            }
            // Copies the list into an array of exactly the parsed count for the return value.
            double[] adDst = new double[listdDst.Count];
            listdDst.CopyTo(adDst);
            return adDst;
        }

        /// <summary>
        /// Copies the window into a new byte array wrapped in a fresh bBuf, which shares nothing
        /// with this buffer.
        /// </summary>
        public bBuf readToBbuf() {
            byte[] abyRet = new byte[m_lLen];
            Array.Copy(m_bBuf.abyData, m_lStart, abyRet, 0, m_lLen);
            return new bBuf(abyRet);
        }

        /// <summary>
        /// Copies all of bstrArg's window to the start of this window.
        /// </summary>
        public bool writeFromBstr(bString bstrArg) {
            return writeFromBstr(bstrArg, 0, bstrArg.m_lLen);
        }
        /// <summary>
        /// Copies lLenArg bytes from the start of bstrArg's window to lOffsetArg in this window,
        /// one byte at a time in ascending order. If both views share a buffer and the target
        /// starts after the source inside the same range, bytes already written are read again as
        /// source.
        /// </summary>
        public bool writeFromBstr(bString bstrArg, long lOffsetArg, long lLenArg) {
            if (bstrArg == null) {
                throw new ArgumentNullException("bstrArg");
            }
            bstrArg.selfCheck();
            if (lOffsetArg < 0) {
                throw new ArgumentOutOfRangeException("iOffsetArg", global::buf_prinerix.bString_str.iOffsetArg_OutOfRange);
            }
            if (lLenArg < 0) {
                throw new ArgumentOutOfRangeException("iLenArg", global::buf_prinerix.bString_str.iLenArg_OutOfRange);
            }
            selfCheck();
            if (lOffsetArg + lLenArg > m_lLen) {
                throw new Exception(global::buf_prinerix.bString_str.m_iLen_TooShort);
            }
            if (lLenArg > bstrArg.lLen) {
                throw new Exception(global::buf_prinerix.bString_str.bstrArg_TooShort);
            }
            for (long idx = 0; idx < lLenArg; idx++) {
                m_bBuf.abyData[m_lStart + lOffsetArg + idx] = bstrArg.abyData[bstrArg.m_lStart + idx];
            }
            return false;
        }

        // writeFromBstr
        public bool writeFromBstr(bString bstrArg, long lOffsetSrcArg, long lOffsetDstArg, long lLenArg) {
            // Copies lLenArg bytes from offset lOffsetSrcArg in bstrArg's window to offset
            // lOffsetDstArg in this window. Before copying it checks that each range ends within
            // its own window.
            if (bstrArg == null) {
                throw new ArgumentNullException("bstrArg");
            }
            bstrArg.selfCheck();
            if (lOffsetSrcArg < 0) {
                throw new ArgumentOutOfRangeException("iOffsetSrcArg", global::buf_prinerix.bString_str.iOffsetArg_OutOfRange);
            }
            if (lLenArg < 0) {
                throw new ArgumentOutOfRangeException("iLenArg", global::buf_prinerix.bString_str.iLenArg_OutOfRange);
            }
            selfCheck();
            if (lOffsetDstArg + lLenArg > m_lLen) {
                throw new Exception(global::buf_prinerix.bString_str.m_iLen_TooShort);
            }
            if (lOffsetSrcArg + lLenArg > bstrArg.lLen) {
                throw new Exception(global::buf_prinerix.bString_str.iLenArg_OutOfRange);
            }
            if (lLenArg > bstrArg.lLen) {
                throw new Exception(global::buf_prinerix.bString_str.bstrArg_TooShort);
            }
            for (long idx = 0; idx < lLenArg; idx++) {
                m_bBuf.abyData[m_lStart + lOffsetDstArg + idx] = bstrArg.abyData[bstrArg.m_lStart + lOffsetSrcArg + idx];
            }
            return false;
        }

        /// <summary>
        /// Copies the whole array to the start of the window.
        /// </summary>
        public bool writeFromAby(byte[] abyArg) {
            return writeFromAby(abyArg, 0, abyArg.Length);
        }
        /// <summary>
        /// Copies the first lLenArg bytes of abyArg, always starting from its index 0, to the
        /// window offset. The array must hold at least that many bytes.
        /// </summary>
        public bool writeFromAby(byte[] abyArg, long lOffsetArg, long lLenArg) {
            if (abyArg == null) {
                throw new ArgumentNullException("abyArg");
            }
            if (lOffsetArg < 0) {
                throw new ArgumentOutOfRangeException("iOffsetArg", global::buf_prinerix.bString_str.iOffsetArg_OutOfRange);
            }
            if (lLenArg < 0) {
                throw new ArgumentOutOfRangeException("iLenArg", global::buf_prinerix.bString_str.iLenArg_OutOfRange);
            }
            selfCheck();
            if (lOffsetArg + lLenArg > m_lLen) {
                throw new Exception(global::buf_prinerix.bString_str.m_iLen_TooShort);
            }
            if (lLenArg > abyArg.Length) {
                throw new Exception(global::buf_prinerix.bString_str.abyArg_TooShort);
            }
            for (long idx = 0; idx < lLenArg; idx++) {
                m_bBuf.abyData[m_lStart + lOffsetArg + idx] = abyArg[idx];
            }
            return false;
        }

        /// <summary>
        /// Fills a window range with bytes read from fsArg at its current position, which advances
        /// the stream. On failure it appends the exception text, plus the file name for a
        /// FileStream, and returns true. Bytes read before the failure stay in the buffer.
        /// </summary>
        public bool writeFromFileStream(System.IO.Stream fsArg, long lOffsetArg, long lLenArg){
            if (fsArg == null) {
                throw (new ArgumentNullException("fsArg"));
            }
            if (lOffsetArg < 0) {
                throw new ArgumentOutOfRangeException("iOffsetArg", global::buf_prinerix.bString_str.iOffsetArg_OutOfRange);
            }
            if (lLenArg < 0) {
                throw new ArgumentOutOfRangeException("iLenArg", global::buf_prinerix.bString_str.iLenArg_OutOfRange);
            }
            selfCheck();
            if (lOffsetArg + lLenArg > m_lLen) {
                throw new Exception(global::buf_prinerix.bString_str.m_iLen_TooShort);
            }

            try {
                // The absolute offset and length are cast to int for Stream.Read. Reading repeats
                // until the range is filled, and an early end of stream is reported as a failure.
                int iDone = 0;
                while (iDone < (int)lLenArg) {
                    int iRead = fsArg.Read(m_bBuf.abyData, (int)(this.lStart + lOffsetArg) + iDone, (int)lLenArg - iDone);
                    if (iRead <= 0) {
                        throw new EndOfStreamException();
                    }
                    iDone += iRead;
                }
            }
            catch(Exception ex) {
                string strError = global::buf_prinerix.bString_str.readToFileStream_Error + "\n";
                if (fsArg is FileStream) {
                    strError += string.Format(global::buf_prinerix.bString_str._FILE, ((FileStream)fsArg).Name) + "\n";
                }
                strError += string.Format(global::buf_prinerix.bString_str._EX_MSG, ex.Message) + "\n";
                strError += ex.StackTrace + "\n";
                addError(strError);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes the whole window to fsArg.
        /// </summary>
        public bool readToFileStream(System.IO.Stream fsArg) {
            return readToFileStream(fsArg, 0, m_lLen);
        }
        /// <summary>
        /// Writes the window range to fsArg at its current position in one Stream.Write call. An
        /// exception becomes an appended error message and a true return; success returns false.
        /// </summary>
        public bool readToFileStream(System.IO.Stream fsArg, long lOffsetArg, long lLenArg) {
            if (fsArg == null) {
                throw (new ArgumentNullException("fsArg"));
            }
            if (lOffsetArg < 0) {
                throw new ArgumentOutOfRangeException("iOffsetArg", global::buf_prinerix.bString_str.iOffsetArg_OutOfRange);
            }
            if (lLenArg < 0) {
                throw new ArgumentOutOfRangeException("iLenArg", global::buf_prinerix.bString_str.iLenArg_OutOfRange);
            }
            selfCheck();
            if (lOffsetArg + lLenArg > m_lLen) {
                throw new Exception(global::buf_prinerix.bString_str.m_iLen_TooShort);
            }

            try {
                fsArg.Write(m_bBuf.abyData, (int)(this.lStart + lOffsetArg), (int)lLenArg);
            }
            catch (Exception ex) {
                string strError = global::buf_prinerix.bString_str.readToFileStream_Error + "\n";
                if (fsArg is FileStream) {
                    strError += string.Format(global::buf_prinerix.bString_str._FILE, ((FileStream)fsArg).Name) + "\n";
                }
                strError += string.Format(global::buf_prinerix.bString_str._EX_MSG, ex.Message) + "\n";
                strError += ex.StackTrace + "\n";
                addError(strError);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the first window-relative index, at or after lStartArg, where bstrArg's window
        /// bytes match, or -1 when there is none. lEndArg limits the candidate start only when it
        /// is greater than lStartArg. Example: in the window "abcabc", the pattern "bc" from start
        /// 2 gives 4, while an end of 3 gives -1. An empty pattern matches at lStartArg.
        /// </summary>
        public long searchBstr(long lStartArg, long lEndArg, bString bstrArg) {
            if (lStartArg < 0) {
                throw new ArgumentOutOfRangeException("iStartArg", global::buf_prinerix.bString_str.iStartArg_OutOfRange);
            }
            if (bstrArg == null) {
                throw new ArgumentNullException("bstrArg");
            }
            bstrArg.selfCheck();
            selfCheck();
            // Throws when the pattern cannot fit between lStartArg and the end of the window,
            // instead of returning -1.
            if (m_lLen < lStartArg + bstrArg.lLen) {
                throw new Exception(global::buf_prinerix.bString_str.m_iLen_TooShort);
            }
            for (long idx = lStartArg; idx + bstrArg.lLen <= m_lLen; idx++) {
                // The limit is inclusive, so a match starting exactly at lEndArg is still
                // returned.
                if (lStartArg < lEndArg && lEndArg < idx) {
                    return -1;
                }
                bool bIsFit = true;
                for (long idx2 = 0; idx2 < bstrArg.lLen; idx2++) {
                    if (m_bBuf.abyData[m_lStart + idx + idx2] != bstrArg.abyData[bstrArg.lStart + idx2]) {
                        bIsFit = false;
                        break;
                    }
                }
                if (bIsFit) {
                    return idx;
                }
            }

            return -1;
        }

        /// <summary>
        /// Reverses the byte order inside each consecutive block of iBlockArg bytes across the
        /// window. For example, block size 4 turns {1,2,3,4,5,6,7,8} into {4,3,2,1,8,7,6,5}. An
        /// empty window or a block size of 1 or less is left alone with a false return. A window
        /// length that is not a multiple of the block size appends an error, changes nothing and
        /// returns true.
        /// </summary>
        public bool invEndian(int iBlockArg) {
            selfCheck();
            if (m_lLen == 0) {
                return false;
            }
            if (iBlockArg <= 1) {
                return false;
            }
            if (m_lLen % iBlockArg != 0) {
                addError(global::buf_prinerix.bString_str.invEndian_iLenNotMultiple + "\n");
                return true;
            }
            for (long idxHead = 0; idxHead < m_lLen; idxHead += iBlockArg) {
                // Swapping the first half of the block with its mirrored second half reverses it,
                // and the middle byte of an odd-sized block stays in place.
                for (int idxFob = 0; idxFob < iBlockArg / 2; idxFob++) {
                    byte byWork;
                    byWork = m_bBuf.abyData[m_lStart + idxHead + idxFob];
                    m_bBuf.abyData[m_lStart + idxHead + idxFob]
                        = m_bBuf.abyData[m_lStart + idxHead + iBlockArg - idxFob - 1];
                    m_bBuf.abyData[m_lStart + idxHead + iBlockArg - idxFob - 1]
                        = byWork;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the form produced by toStringCwPath, with file-name characters escaped.
        /// </summary>
        public override string ToString() {
            return toStringCwPath();
        }

        /// <summary>
        /// Renders each byte outside printable ASCII 32 to 126 as a backslash followed by two
        /// uppercase hex digits, and doubles each backslash. Example: the bytes {0x41, 0x0A, 0x5C}
        /// give A\0A\\. The output array allows three chars per byte, the longest any single byte
        /// can expand to.
        /// </summary>
        public string toStringAsciiBs() {
            selfCheck();

            long lOffsetWork = 0;
            char[] aByOut = new char[m_lLen * 3];
            for (long idx = 0; idx < m_lLen; idx++) {
                // abyData is the whole backing array, so the absolute index m_lStart + idx is
                // needed here.
                char chWork = (char)abyData[m_lStart + idx];
                if (chWork < 32 || 126 < chWork) {
                    // コントロール文字なので hex表記
                    char chL = (char)(chWork % 16);
                    // Splits the byte into its high and low nibbles, each from 0 to 15, for ch16.
                    char chH = (char)((chWork - chL) / 16);
                    aByOut[lOffsetWork++] = '\\';
                    aByOut[lOffsetWork++] = ch16(chH);
                    aByOut[lOffsetWork++] = ch16(chL);
                }
                else if (chWork == '\\') {
                    aByOut[lOffsetWork++] = '\\';
                    aByOut[lOffsetWork++] = '\\';
                }
                else {
                    aByOut[lOffsetWork++] = chWork;
                }
            }
            return new string(aByOut, 0, (int)lOffsetWork);
        }
        /// <summary>
        /// Uses the same hex escaping as toStringAsciiBs, but with a percent sign and with
        /// backslashes left as they are. One trailing %00 is then removed, so the bytes {0x61,0x00}
        /// give "a".
        /// </summary>
        public string toStringAsciiPer() {
            selfCheck();

            long lOffsetWork = 0;
            char[] aByOut = new char[m_lLen * 3]; // 最悪、URLで変更の必要がある文字は3倍になる
            for (long idx = 0; idx < m_lLen; idx++) {
                char chWork = (char)abyData[m_lStart + idx];
                if (chWork < 32 || 126 < chWork) {  // 半角英数ではないときはエンコード
                    char chL = (char)(chWork % 16);
                    char chH = (char)((chWork - chL) / 16);
                    aByOut[lOffsetWork++] = '%';
                    aByOut[lOffsetWork++] = ch16(chH);
                    aByOut[lOffsetWork++] = ch16(chL);
                }
                else {
                    aByOut[lOffsetWork++] = chWork;
                }
            }
            string strWork = new string(aByOut, 0, (int)lOffsetWork);
            // Only one %00 is cut, so a window ending in two zero bytes still shows the first of
            // them.
            if (strWork.EndsWith("%00")) {
                strWork = strWork.Substring(0, strWork.Length - 3);
            }
            return strWork;
        }

        /// <summary>
        /// Turns each byte into the char with the same code and replaces every character that
        /// Path.GetInvalidFileNameChars reports with % and its uppercase two-digit hex code. For
        /// example, "a/b" becomes "a%2Fb". It then drops one trailing %00. The set of replaced
        /// characters depends on the platform.
        /// </summary>
        public string toStringCwPath() {
            char[] achWork = new char[m_lLen];
            Array.Copy(m_bBuf.abyData, m_lStart, achWork, 0, m_lLen);
            string strWork = new string(achWork);
            char[] achPath = Path.GetInvalidFileNameChars();
            foreach (char chPath in achPath) {
                if (0 <= strWork.IndexOf(chPath)) {
                    string strFrom = new string(chPath, 1);
                    string strTo = string.Format("%{0:X2}", (int)chPath);
                    strWork = strWork.Replace(strFrom, strTo);
                }
            }
            if (strWork.EndsWith("%00")) {
                strWork = strWork.Substring(0, strWork.Length - 3);
            }
            return strWork;
        }

        /// <summary>
        /// Decodes the window with the named encoding obtained through Encoding.GetEncoding. It
        /// returns null when the name is null, when there is no buffer or array, or when the
        /// encoding lookup or decoding throws.
        /// </summary>
        public string toStringWithEncoding(string strEncodingArg) {
            // 参考：http://msdn.microsoft.com/ja-jp/library/system.text.encoding.getencoding.aspx
            if (strEncodingArg == null) {
                return null;
            }
            try {
                if (this.m_bBuf == null) {
                    return null;
                }
                if (this.m_bBuf.abyData == null) {
                    return null;
                }
                return Encoding.GetEncoding(strEncodingArg).GetString(this.m_bBuf.abyData, (int)this.m_lStart, (int)this.m_lLen);
            }
            catch {
                return null;
            }
        }

        /// <summary>
        /// Maps a nibble from 0 to 15 to its uppercase hex digit, for example 11 to 'B'. Inputs
        /// above 15 continue past 'F'.
        /// </summary>
        private char ch16(char chArg) {
            if (chArg < 10) {
                return (char)((int)'0' + (int)chArg);
            }
            return (char)((int)'A' + (int)chArg - 10);
        }
        /// <summary>
        /// Appends to the error text rather than replacing it, so messages from several failed
        /// calls accumulate until clearErrMsg. Callers end each message with a newline to keep the
        /// messages apart.
        /// </summary>
        private void addError(string strErrorArg) {
            if (strErrorArg == null) {
                throw new ArgumentNullException("strErrorArg");
            }
            if (m_strError == null) {
                m_strError = strErrorArg;
            } else {
                m_strError += strErrorArg;
            }
        }
    }
}
