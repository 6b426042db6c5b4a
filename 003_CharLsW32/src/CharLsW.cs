using System;
using System.Runtime.InteropServices;

namespace CharLsW32
{
    public class CharLsW
    {
        /// <summary>
        /// Native library name that every import below is bound to.
        /// </summary>
        const string strCharLs = "charls32";

        #region Dll method Headers
	////Decodes the JPEG-LS header and fills in the JlsParameters structure.
        [DllImport(strCharLs)]
        unsafe private static extern int JpegLsReadHeader(
            void* compressedData,
            uint uiLen,
	        JlsParameters* para);

        ///decode single image
        [DllImport(strCharLs)]
        unsafe private static extern int JpegLsDecode(
            void* uncompressedData,
            uint uiLenUnCmp,
            void* compressedData,
	        uint uiLenCmp,
	        JlsParameters* para);

        ///decode image stripe
        [DllImport(strCharLs)]
        unsafe private static extern int JpegLsDecodeRect(
            void* uncompressedData,
	        uint uiLenUnCmp,
            void* compressedData,
	        uint uiLenCmp,
            JlsRect roi,
	        JlsParameters* para);

        ///encode single image
        [DllImport(strCharLs)]
        unsafe private static extern int JpegLsEncode(
            void* compressedData,
	        uint uiCmpLen,
            uint* ptrUiByteWritten,
            void* uncompressedData,
	        uint uiUnCmpLen,
	        JlsParameters* para);

        ///verify encode must be performed
        [DllImport(strCharLs)]
        unsafe private static extern int JpegLsVerifyEncode(
            void* uncompressedData,
	        uint uiUnCmpLen, 
            void* compressedData,
	        uint uiCmpLen);


        #endregion

        /// <summary>
        /// Filled by setPara. The size properties below read their values from it.
        /// </summary>
        private JlsParameters m_para;

        private byte[] m_abyCmp;

        private byte[] m_aui8UnCmp;
        private ushort[] m_aui16UnCmp;
        private uint[] m_aui32UnCmp;

        public byte[] abyCmp
        {
            set
            {
                m_abyCmp = value;
            }
            get
            {
                return m_abyCmp;
            }
        }

        public byte[] aui8UnCmp
        {
            set
            {
                m_aui8UnCmp = value;
            }
            get
            {
                return m_aui8UnCmp;
            }
        }

        public ushort[] aui16UnCmp
        {
            set
            {
                m_aui16UnCmp = value;
            }
            get
            {
                return m_aui16UnCmp;
            }
        }

        public UInt32[] aui32UnCmp
        {
            set
            {
                m_aui32UnCmp = value;
            }
            get
            {
                return m_aui32UnCmp;
            }
        }

        public int iWidth
        {
            get
            {
                return m_para.width;
            }
        }

        public int iHeight
        {
            get
            {
                return m_para.height;
            }
        }

        public int iBitsPerSample
        {
            get
            {
                return m_para.bitspersample;
            }
        }

        public int iBytesPerSample
        {
            get
            {
                // Rounds the bit depth up to whole bytes: 12 bits gives (12 + 7) >> 3 = 2.
                return (m_para.bitspersample + 7) >> 3;
            }
        }

        public int iBytesPerLine
        {
            get
            {
                return m_para.bytesperline;
            }
        }

        public int iComponents
        {
            get
            {
                return m_para.components;
            }
        }

        public CharLsW()
        {
            
        }

        /// <summary>
        /// The finalizer only drops the buffer references, because this class holds no native
        /// memory of its own.
        /// </summary>
        ~CharLsW()
        {
            Dispose();
        }

        public void Dispose()
        {
            this.m_abyCmp = null;
            this.m_aui8UnCmp = null;
            this.m_aui16UnCmp = null;
            this.m_aui32UnCmp = null;
        }

        /// <summary>
        /// Sample depth is given in bytes, not bits. An allowed error of 0 requests lossless
        /// coding.
        /// </summary>
        public bool setPara(int iDepArg, int iSmpArg, int iWidArg, int iStrideArg, int iHeiArg, int iErrArg)
        {
            m_para.width = iWidArg;
            m_para.height = iHeiArg;
            // iDepArg is bytes per sample, so shifting left by 3 multiplies by 8: a depth of 2
            // gives 16 bits.
            m_para.bitspersample = iDepArg << 3;
            // The stride counts samples, so 512 samples at 2 bytes per sample gives 1024 bytes per
            // line.
            m_para.bytesperline = iDepArg * iStrideArg;
            // Components are coded without interleaving, with no color transform and no BGR
            // reordering on output.
            m_para.ilv = interleavemode.ILV_NONE;
            m_para.components = iSmpArg;
            m_para.allowedlossyerror = iErrArg;
            m_para.colorTransform = 0;
            m_para.outputBgr = 0;

            return false;
        }
    }
}
