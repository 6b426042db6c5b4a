using System;
using System.Runtime.InteropServices;

namespace CharLsW64
{
    /// <summary>
    /// Holds one compressed buffer, 8-, 16- or 32-bit pixel buffers and the parameters passed to
    /// the native JPEG-LS calls.
    /// </summary>
    public class CharLsW
    {
        private const string strCharLs = "charls64";

        private JlsParameters m_para;

        private byte[] m_abyCmp;

        private byte[] m_aui8UnCmp;
        private ushort[] m_aui16UnCmp;
        private uint[] m_aui32UnCmp;

        [DllImport(strCharLs, EntryPoint = "JpegLsReadHeader")]
        private static unsafe extern int JpegLsReadHeader(
            void* compressedData, uint uiLen, JlsParameters* para);

        [DllImport(strCharLs, EntryPoint = "JpegLsDecode")]
        private static unsafe extern int JpegLsDecode(
            void* uncompressedData, uint uiLenUnCmp, void* compressedData, uint uiLenCmp, JlsParameters* para);
        [DllImport(strCharLs, EntryPoint = "JpegLsDecodeRect")]
        private static unsafe extern int JpegLsDecodeRect(
            void* uncompressedData, uint uiLenUnCmp, void* compressedData, uint uiLenCmp, JlsRect roi, JlsParameters* para);

        [DllImport(strCharLs, EntryPoint = "JpegLsEncode")]
        private static unsafe extern int JpegLsEncode(
            void* compressedData, uint uiCmpLen, uint* ptrUiByteWritten, void* uncompressedData, uint uiUnCmpLen, JlsParameters* para);

        [DllImport(strCharLs, EntryPoint = "JpegLsVerifyEncode")]
        private static unsafe extern int JpegLsVerifyEncode(
            void* uncompressedData, uint uiUnCmpLen, void* compressedData, uint uiCmpLen);

        public CharLsW()
        {
        }
        ~CharLsW()
        {
            Dispose();
        }
        /// <summary>
        /// Only drops references to the managed buffers; the parameters are kept.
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
                // Rounds up to whole bytes, so 12 bits per sample needs (12 + 7) >> 3 = 2 bytes.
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

        public bool setPara(int iDepArg, int iSmpArg, int iWidArg, int iStrideArg, int iHeiArg, int iErrArg)
        {
            m_para.width = iWidArg;
            m_para.height = iHeiArg;
            // iDepArg is a depth in bytes, so 2 gives 16 bits per sample.
            m_para.bitspersample = 8 * iDepArg;
            // iStrideArg counts samples, so a stride of 512 at depth 2 gives 1024 bytes per line.
            m_para.bytesperline = iDepArg * iStrideArg;
            // ILV_NONE codes each component as its own plane rather than interleaving samples.
            m_para.ilv = interleavemode.ILV_NONE;
            m_para.components = iSmpArg;
            // In JPEG-LS this is the NEAR bound; 0 means lossless, and a larger value lets each
            // sample differ by at most that much.
            m_para.allowedlossyerror = iErrArg;
            m_para.colorTransform = 0;
            m_para.outputBgr = 0;
            return false;
        }

    }
}
