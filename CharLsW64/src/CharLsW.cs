/*
 * Wraps the native CharLS JPEG-LS codec through P/Invoke so that managed byte and ushort arrays
 * can be decoded or encoded. To decode, set abyCmp and call decode: it reads the header into
 * m_para and then fills aui8UnCmp or aui16UnCmp. To encode, fill a sample array, describe it with
 * setPara, then call encode, which replaces abyCmp with the compressed bytes. m_para is the shared
 * state: setPara or a successful readHeader writes it, and the size properties and encode read it.
 * Each call returns true on failure and puts the reason in its out string.
 */
using System;
using System.Runtime.InteropServices;

namespace CharLsW64
{
    public class CharLsW
    {
        private const string strCharLs = "charls64";

        /// <summary>
        /// Codec parameters shared by every method, left at default values until setPara or a
        /// successful readHeader fills them.
        /// </summary>
        private JlsParameters m_para;

        private byte[] m_abyCmp;

        /// <summary>
        /// decode fills only the array that matches the sample depth, so after a decode only one of
        /// these arrays holds the new samples.
        /// </summary>
        private byte[] m_aui8UnCmp;
        private ushort[] m_aui16UnCmp;
        private uint[] m_aui32UnCmp;

        // CharLS 2.x legacy exports: size_t lengths and a trailing char* errorMessage (256 bytes).
        [DllImport(strCharLs, EntryPoint = "JpegLsReadHeader")]
        private static unsafe extern int JpegLsReadHeader(
            void* compressedData, UIntPtr uiLen, JlsParameters* para, byte* errorMessage);

        /// <summary>
        /// Both lengths are byte counts, so for 16-bit samples the buffer length is twice the
        /// sample count.
        /// </summary>
        [DllImport(strCharLs, EntryPoint = "JpegLsDecode")]
        private static unsafe extern int JpegLsDecode(
            void* uncompressedData, UIntPtr uiLenUnCmp, void* compressedData, UIntPtr uiLenCmp, JlsParameters* para, byte* errorMessage);
        [DllImport(strCharLs, EntryPoint = "JpegLsDecodeRect")]
        private static unsafe extern int JpegLsDecodeRect(
            void* uncompressedData, UIntPtr uiLenUnCmp, void* compressedData, UIntPtr uiLenCmp, JlsRect roi, JlsParameters* para, byte* errorMessage);

        /// <summary>
        /// ptrUiByteWritten receives the number of compressed bytes actually written, and encode
        /// trims its output to that count.
        /// </summary>
        [DllImport(strCharLs, EntryPoint = "JpegLsEncode")]
        private static unsafe extern int JpegLsEncode(
            void* compressedData, UIntPtr uiCmpLen, UIntPtr* ptrUiByteWritten, void* uncompressedData, UIntPtr uiUnCmpLen, JlsParameters* para, byte* errorMessage);

        public CharLsW()
        {
        }
        ~CharLsW()
        {
            Dispose();
        }
        /// <summary>
        /// Only drops the array references so they can be collected. No native memory is held
        /// between calls.
        /// </summary>
        public void Dispose()
        {
            m_abyCmp = null;

            m_aui8UnCmp = null;
            m_aui16UnCmp = null;
            m_aui32UnCmp = null;
        }

        public byte[] abyCmp
        {
            get
            {
                return m_abyCmp;
            }
            set
            {
                m_abyCmp = value;
            }
        }

        public byte[] aui8UnCmp
        {
            get
            {
                return m_aui8UnCmp;
            }
            set
            {
                m_aui8UnCmp = value;
            }
        }
        public UInt16[] aui16UnCmp
        {
            get
            {
                return m_aui16UnCmp;
            }
            set
            {
                m_aui16UnCmp = value;
            }
        }
        public UInt32[] aui32UnCmp
        {
            get
            {
                return m_aui32UnCmp;
            }
            set
            {
                m_aui32UnCmp = value;
            }
        }

        public Int32 iWidth
        {
            get
            {
                return m_para.width;
            }
        }
        public Int32 iHeight
        {
            get
            {
                return m_para.height;
            }
        }
        public Int32 iBitsPerSample
        {
            get
            {
                return m_para.bitspersample;
            }
        }
        public Int32 iBytesPerSample
        {
            get
            {
                // Rounds bits up to whole bytes: 8 bits gives (8+7)>>3 = 1, 12 bits gives 19>>3 =
                // 2 and 16 bits gives 2.
                return (m_para.bitspersample + 7) >> 3;
            }
        }
        public Int32 iBytesPerLine
        {
            get
            {
                return m_para.bytesperline;
            }
        }
        public Int32 iComponents
        {
            get
            {
                return m_para.components;
            }
        }

        /// <summary>
        /// iDepArg is bytes per sample, so bitspersample is always a multiple of 8. For example,
        /// depth 2 gives 16 bits, and stride 640 at depth 2 gives bytesperline 1280. The method
        /// always returns false.
        /// </summary>
        public bool setPara(int iDepArg, int iSmpArg, int iWidArg, int iStrideArg, int iHeiArg, int iErrArg)
        {
            m_para.width = iWidArg;
            m_para.height = iHeiArg;
            m_para.bitspersample = 8 * iDepArg;
            m_para.bytesperline = iDepArg * iStrideArg;
            // Encoding therefore expects colour samples as separate planes, one whole component
            // after another.
            m_para.ilv = interleavemode.ILV_NONE;
            m_para.components = iSmpArg;
            m_para.allowedlossyerror = iErrArg;
            m_para.colorTransform = 0;
            m_para.outputBgr = 0;
            return false;
        }

        /// <summary>
        /// true when the scan read by readHeader codes each component as its own plane, so the
        /// decoded samples come plane by plane; otherwise they come pixel by pixel.
        /// </summary>
        public bool isIlvNone
        {
            get
            {
                return m_para.ilv == interleavemode.ILV_NONE;
            }
        }

        /// <summary>
        /// Reads the JPEG-LS header of abyCmp into the parameters (iWidth, iHeight,
        /// iBitsPerSample, iComponents). Returns true on failure, with the reason in strErrOut.
        /// </summary>
        public unsafe bool readHeader(out string strErrOut)
        {
            strErrOut = null;
            // An empty array is rejected here before pinning, because fixed on an empty array
            // yields a null pointer.
            if (m_abyCmp == null || m_abyCmp.Length == 0)
            {
                strErrOut = "JPEG-LS: no compressed data.";
                return true;
            }
            byte[] abyErr = new byte[256];
            // The header goes into a local struct, so m_para stays unchanged unless the read
            // succeeds at the end.
            JlsParameters para = new JlsParameters();
            int iRet;
            try
            {
                fixed (byte* pCmp = m_abyCmp)
                fixed (byte* pErr = abyErr)
                {
                    // Lengths go over as UIntPtr to match the native size_t parameters.
                    iRet = JpegLsReadHeader(pCmp, (UIntPtr)m_abyCmp.Length, &para, pErr);
                }
            }
            catch (Exception ex)
            {
                strErrOut = "JPEG-LS: " + ex.Message;
                return true;
            }
            if (iRet != 0)
            {
                strErrOut = strErrText("JpegLsReadHeader", iRet, abyErr);
                return true;
            }
            m_para = para;
            return false;
        }

        /// <summary>
        /// Decodes abyCmp into aui8UnCmp (up to 8 bits per sample) or aui16UnCmp (9 to 16 bits),
        /// iWidth * iHeight * iComponents samples, laid out as isIlvNone says. Returns true on
        /// failure, with the reason in strErrOut.
        /// </summary>
        public unsafe bool decode(out string strErrOut)
        {
            // Each decode re-reads the header, so m_para always describes the current abyCmp.
            if (readHeader(out strErrOut))
            {
                return true;
            }
            int iBy = iBytesPerSample;
            // The product is computed in long so large dimensions cannot overflow. The
            // int.MaxValue / 2 limit keeps the 16-bit byte count, 2 * lSmp, within int range. For
            // example, 4096 x 4096 x 3 gives 50,331,648 samples, which passes.
            long lSmp = (long)m_para.width * m_para.height * m_para.components;
            // Only 1 or 2 bytes per sample, that is 1 to 16 bits, are supported.
            if (lSmp <= 0 || int.MaxValue / 2 < lSmp || iBy < 1 || 2 < iBy)
            {
                strErrOut = "JPEG-LS: unsupported image " + m_para.width + "x" + m_para.height + "x"
                    + m_para.components + ", " + m_para.bitspersample + " bits.";
                return true;
            }
            byte[] abyErr = new byte[256];
            // A stride of 0 lets the codec use the natural line length.
            JlsParameters para = m_para;
            // The stride is cleared on a copy, so m_para keeps the value read from the header.
            para.bytesperline = 0;
            int iRet;
            try
            {
                fixed (byte* pCmp = m_abyCmp)
                fixed (byte* pErr = abyErr)
                {
                    if (iBy == 1)
                    {
                        // The output is sized to exactly width * height * components samples,
                        // which assumes the natural, unpadded line length requested above.
                        m_aui8UnCmp = new byte[lSmp];
                        fixed (byte* pUn = m_aui8UnCmp)
                        {
                            iRet = JpegLsDecode(pUn, (UIntPtr)lSmp, pCmp, (UIntPtr)m_abyCmp.Length, &para, pErr);
                        }
                    }
                    else
                    {
                        m_aui16UnCmp = new ushort[lSmp];
                        fixed (ushort* pUn = m_aui16UnCmp)
                        {
                            // The buffer length passed is in bytes, so it is twice the ushort
                            // count.
                            iRet = JpegLsDecode(pUn, (UIntPtr)(2 * lSmp), pCmp, (UIntPtr)m_abyCmp.Length, &para, pErr);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                strErrOut = "JPEG-LS: " + ex.Message;
                return true;
            }
            if (iRet != 0)
            {
                // Both arrays are cleared on a codec error so that partially decoded data cannot
                // be read as a result.
                m_aui8UnCmp = null;
                m_aui16UnCmp = null;
                strErrOut = strErrText("JpegLsDecode", iRet, abyErr);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Encodes aui8UnCmp (depth 1) or aui16UnCmp (depth 2), as setPara described them, into
        /// abyCmp. Colour samples come plane by plane (ILV_NONE). Returns true on failure, with the
        /// reason in strErrOut.
        /// </summary>
        public unsafe bool encode(out string strErrOut)
        {
            strErrOut = null;
            int iBy = iBytesPerSample;
            // bytesperline already includes the depth, so this is a byte count. For example,
            // stride 640, depth 2, height 480 and 3 components give 1280 * 480 * 3 = 1,843,200
            // bytes.
            long lLenUnCmp = (long)m_para.bytesperline * m_para.height * m_para.components;
            if ((iBy == 1 && (m_aui8UnCmp == null || m_aui8UnCmp.LongLength < lLenUnCmp))
                || (iBy == 2 && (m_aui16UnCmp == null || 2 * m_aui16UnCmp.LongLength < lLenUnCmp))
                || iBy < 1 || 2 < iBy || lLenUnCmp <= 0)
            {
                strErrOut = "JPEG-LS: no pixel data of " + m_para.bitspersample + " bits to encode.";
                return true;
            }
            // Room for the worst case: JPEG-LS output can be a little larger than its input.
            byte[] abyOut = new byte[lLenUnCmp + lLenUnCmp / 2 + 1024];
            byte[] abyErr = new byte[256];
            // A struct copy is passed, so anything the codec writes to the parameters leaves
            // m_para as setPara set it.
            JlsParameters para = m_para;
            UIntPtr uiWritten = UIntPtr.Zero;
            int iRet;
            try
            {
                fixed (byte* pOut = abyOut)
                fixed (byte* pErr = abyErr)
                {
                    if (iBy == 1)
                    {
                        fixed (byte* pUn = m_aui8UnCmp)
                        {
                            iRet = JpegLsEncode(pOut, (UIntPtr)abyOut.Length, &uiWritten, pUn, (UIntPtr)lLenUnCmp, &para, pErr);
                        }
                    }
                    else
                    {
                        fixed (ushort* pUn = m_aui16UnCmp)
                        {
                            iRet = JpegLsEncode(pOut, (UIntPtr)abyOut.Length, &uiWritten, pUn, (UIntPtr)lLenUnCmp, &para, pErr);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                strErrOut = "JPEG-LS: " + ex.Message;
                return true;
            }
            if (iRet != 0)
            {
                strErrOut = strErrText("JpegLsEncode", iRet, abyErr);
                return true;
            }
            // The output is trimmed to the count the codec reported, so abyCmp holds no unused
            // buffer tail.
            m_abyCmp = new byte[(long)uiWritten.ToUInt64()];
            Array.Copy(abyOut, m_abyCmp, m_abyCmp.LongLength);
            return false;
        }

        /// <summary>
        /// "JpegLsX: error N: text" from a CharLS result code and its error message buffer.
        /// </summary>
        private static string strErrText(string strCallArg, int iRetArg, byte[] abyErrArg)
        {
            // The codec writes a NUL-terminated C string, so the text ends at the first zero byte.
            // Without one, the whole 256-byte buffer is used.
            int iLen = Array.IndexOf(abyErrArg, (byte)0);
            if (iLen < 0)
            {
                iLen = abyErrArg.Length;
            }
            string strMsg = System.Text.Encoding.ASCII.GetString(abyErrArg, 0, iLen);
            // An empty message ends the text with a period instead, for example "JPEG-LS:
            // JpegLsDecode error 5."
            return "JPEG-LS: " + strCallArg + " error " + iRetArg + (strMsg.Length > 0 ? ": " + strMsg : ".");
        }

    }
}
