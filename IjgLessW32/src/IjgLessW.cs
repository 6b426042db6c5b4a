using System;
using System.Runtime.InteropServices;        // For DllImport

namespace IjgLessW32
{
    /// <summary>
    /// C# to C++ CLI wrapper using the P/Invoke (Platform Invocation) mechanism.
    /// </summary>
    public class IjgLessW
    {
        const string strIjgLess = "IJGWin3232";
        const bool isCli = true;
        /// <summary>
        /// These values follow the libjpeg J_COLOR_SPACE numbering.
        /// </summary>
        const int JCS_UNKNOWN = 0;	/* error/unspecified */
        const int JCS_GRAYSCALE = 1;	/* monochrome */
        const int JCS_RGB = 2;	/* red/green/blue */
        const int JCS_YCbCr = 3;	/* Y/Cb/Cr (also known as YUV) */
        const int JCS_CMYK = 4;	/* C/M/Y/K */
        const int JCS_YCCK = 5;	/* Y/Cb/Cr/K */


         private int m_iColSpc;
        private int m_iComponents;
        private int m_iWidth;
        private int m_iStride;
        private int m_iHeight;
        private byte[] m_abyCmp;
        private ushort[] m_aui16UnCmp;

        /// <summary>
        /// variables for communication from and to C++
        ///   to be set before the calls of the IjgLess methods
        /// </summary>
        public bool isDllDlg;
        public string strErr;

        [DllImport(strIjgLess, EntryPoint = "IjgLessReadHeader")]
        unsafe static extern Int32 IjgLessReadHeader(void* compressedData,
        uint uiLen,
        int* pComponents,
        int* pColSpc,
        int* pWidth, int* pStride, int* pHeight,
        int uiFlag
        );

        [DllImport(strIjgLess, EntryPoint = "IjgLessReadData")]
        unsafe static extern Int32 IjgLessReadData(
        void* compressedData, uint compLen,
        void* uncompData, uint prepairedLen, uint* uncompLen,
        int uiFlag
        );


        [DllImport(strIjgLess, EntryPoint = "IjgLessWriteData")]
        unsafe static extern Int32 IjgLessWriteData(
        void* uncompressedData, uint* pui32params,
        byte* compData, uint* compLen,
        int uiFlag
        );

        public IjgLessW()
        {
            isDllDlg = false;

            m_iColSpc = 0;
            m_iComponents = 0;
            m_iWidth = 0;
            m_iStride = 0;
            m_iHeight = 0;
        }

        ~IjgLessW()
        {
        }

        public void Dispose()
        {
            // Only drops the managed references. No native resource is held between calls.
            m_abyCmp = null;
            m_aui16UnCmp = null;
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
        }	// byte[] m_abyCmp

        public ushort[] aui16UnCmp
        {
            get
            {
                return m_aui16UnCmp;
            }

            set
            {
                if (value == null)
                {
                    m_aui16UnCmp = null;
                }
                else
                {
                    int iLen = value.Length;

                    // The setter stores a copy, so later changes to the caller's array do not
                    // reach the codec. The getter returns the internal array itself.
                    m_aui16UnCmp = new ushort[iLen];

                    for (int i1 = 0; i1 < iLen; i1++)
                    {
                        m_aui16UnCmp[i1] = value[i1];
                    }
                }
            }   // set
        }	// ushort[] m_aui16UnCmp

        public int iColSpc
        {
            get
            {
                return m_iColSpc;
            }
            set
            {
                m_iColSpc = value;
            }
        }

        public int iComponents
        {
            get
            {
                return m_iComponents;
            }
            set
            {
                m_iComponents = value;
            }
        }

        public int iWidth
        {
            get
            {
                return m_iWidth;
            }
            set
            {
                m_iWidth = value;
                // Setting the width always overwrites the stride, so assign iStride after iWidth
                // when a different stride is needed.
                m_iStride = m_iWidth;
                if ((m_iWidth % 4) != 0)
                {
                    // Pads the stride up to the next multiple of 4 samples: width 10 gives stride
                    // 12, and width 8 stays 8.
                    m_iStride += 4 - (m_iWidth % 4);
                }
            }   // set
        }

        public int iStride
        {
            get
            {
                return m_iStride;
            }
            set
            {
                m_iStride = value;
            }
        }	// int iStride

        public int iHeight
        {
            get
            {
                return m_iHeight;
            }
            set
            {
                m_iHeight = value;
            }
        }	// int iHeight

        /// <summary>
        /// The method IjgLessReadHeader calls the DLLImport IjgLessReadHeader
        /// and returns true if Skip activated , otherwise false.
        /// If the value of component is not 0 the method returns false and the 
        /// values  m_iComponents, m_iStride, m_iWidth, m_iHeight and m_ColSpc are set
        /// according the values from the header of the compressed data
        /// </summary>
        /// <returns></returns>
        unsafe public bool IjgLessReadHeader()
        {
            if (m_abyCmp == null)
            {
                return true;		// Skip
            }

            try
            {
                fixed (byte* pabyCmp = m_abyCmp)
                {
                    uint compLen = (uint)m_abyCmp.Length;

                    // The fields are pinned inside this object so the native call can write the
                    // header values straight into them.
                    fixed (int* pComponents = &m_iComponents, pColSpc = &m_iColSpc,
                        pWidth = &m_iWidth, pStride = &m_iStride, pHeight = &m_iHeight)
                    {
                        int flag = 0;

                        IjgLessReadHeader(pabyCmp, compLen,
                        pComponents, pColSpc,
                        pWidth, pStride, pHeight, flag
                        );

                        // A component count of 0 after the call means the header could not be
                        // used. The other fields may still hold what the native side wrote.
                        if (m_iComponents == 0)
                        {
                            return true;
                        }
                    }	// fixed
                }     // fixed (byte* ...)}
            }	// try

            catch (Exception e)
            {
                // strErr is only written when an exception is caught, so a skip without an
                // exception leaves the previous text.
                strErr = e.Message + "\n" + e.StackTrace;

                return true;
            }	// catch

            return false;
        }	// public bool IjgLessReadHeader()

        /// <summary>
        /// The method IjgLessReadData calls the DLLImport IjgLessReadData
        /// and returns true if Skip activated , otherwise false.
        /// If the return value false the array m_aui16UnCmp is set values
        /// according the image data
        /// </summary>
        /// <returns></returns>
        unsafe public bool IjgLessReadData()
        {
            if (m_abyCmp == null)
            {
                return true;			// Skip
            }

            uint näxt;

            try
            {
                fixed (byte* pabyCmp = m_abyCmp)
                {
                    uint compLen = (uint)m_abyCmp.LongLength;

                    long sampleCount = SampleCount();

                    // A zero or failed sample count means there is no buffer to decode into, so
                    // the call is skipped.
                    if (sampleCount <= 0)
                    {
                        return true;
                    }

                    uint spaceLen = (uint)sampleCount;

                    m_aui16UnCmp = new ushort[spaceLen];
                    fixed (ushort* pui16UnCmp = m_aui16UnCmp)
                    {
                        // The native side receives the buffer size in bytes, which is 2 per 16-bit
                        // sample.
                        uint uiLen1 = 2 * spaceLen;
                        uint uncompLen;
                        // isDllDlg only affects decoding. The header and encode calls always pass
                        // 0.
                        int flag = (isDllDlg) ? 1 : 0;

                        // The native return code is not used for the decision. A positive output
                        // length alone counts as success.
                        näxt = (uint)IjgLessReadData(pabyCmp, compLen,
                        pui16UnCmp, uiLen1, &uncompLen,
                        flag
                        );
                        if (0 < uncompLen)
                        {
                            return false;
                        }
                    }   // fixed (ushort* pui16co)}

                    // If the first decode produced nothing, the sizes are read again from the
                    // compressed header and the decode is retried once with a buffer sized from
                    // them.
                    this.IjgLessReadHeader();

                    sampleCount = SampleCount();

                    if (sampleCount < 1)
                    {
                        return true;
                    }

                    spaceLen = (uint)sampleCount;

                    m_aui16UnCmp = new ushort[spaceLen];
                    fixed (ushort* pui16UnCmp = m_aui16UnCmp)
                    {
                        uint uiLen1 = 2 * spaceLen;
                        uint uncompLen;
                        int flag = (isDllDlg) ? 1 : 0;

                        näxt = (uint)IjgLessReadData(pabyCmp, compLen,
                        pui16UnCmp, uiLen1, &uncompLen,
                        flag
                        );
                        if (0 < uncompLen)
                        {
                            return false;
                        }
                    }   // fixed (ushort* pui16co)}
                    return true;
                }   // (byte* pabyCmp)
            }	// try

            catch (Exception e)
            {
                strErr = e.Message + "\n" + e.StackTrace;

                return true;
            }	// catch
        }   // unsafe public bool IjgLessReadData()

        /// <summary>
        /// The method IjgLessWriteData calls the DLLImport IjgLessWriteData
        /// and returns true if Skip activated , otherwise false.
        /// If the return value false, the array m_abyCmp is filled with the compressed
        /// data of image
        /// </summary>
        /// <returns></returns>
        unsafe public bool IjgLessWriteData()
        {
            if (m_aui16UnCmp == null)
            {
                return true;			// Skip
            }

            try
            {
                long sampleCount = SampleCount();
                // Refuses a sample array shorter than components * stride * height, so the encoder
                // is never handed fewer samples than the sizes describe.
                if (sampleCount < 0 || sampleCount > m_aui16UnCmp.Length)
                {
                    return true;
                }

                fixed (ushort* pui16uncmp = m_aui16UnCmp)
                {
                    // Allows 2 bytes per sample plus 512 bytes of headroom. For 360 samples this
                    // is 1232 bytes.
                    int buffersize = 2 * (int)sampleCount + 512;
                    byte[] abycom = new byte[buffersize];
                    fixed (byte* pabydata = abycom)
                    {

                        uint params1 = (uint)m_iComponents;
                        int component = JCS_UNKNOWN;
                        // Only 1 and 3 components are mapped to a colour space. Any other count is
                        // passed as JCS_UNKNOWN.
                        if (1 == params1)
                        {
                            component = JCS_GRAYSCALE;
                        }
                        else if (3 == params1)
                        {
                            component = JCS_RGB;
                        }

                        uint at4compi32RGB = (uint)m_iWidth;
                        uint at8compi32Stride = (uint)m_iStride;
                        uint at12compi32Height = (uint)m_iHeight;
                        uint at16compi32Buffersize = (uint)buffersize;
                        // The native side reads these by position: components, colour space,
                        // width, stride, height, buffer size.
                        uint[] aui32params = { (uint)m_iComponents, (uint)component,
                        at4compi32RGB, at8compi32Stride, at12compi32Height, at16compi32Buffersize 
                        };
                        fixed (uint* pui32params = aui32params)
                        {

                            uint uiCompLen;
                            uint* pui32uiCompLen = &uiCompLen;

                            int flag = 0;

                            IjgLessWriteData(pui16uncmp, pui32params,
                                pabydata, pui32uiCompLen, flag);

                            if (0 < uiCompLen)
                            {
                                int länge = (int)uiCompLen;
                                // The stored length is rounded up to an even count. For 1001
                                // compressed bytes the array has 1002, and the extra byte stays 0.
                                if ((länge % 2) != 0)
                                {
                                    länge += 1;
                                }
                                m_abyCmp = new byte[länge];
                                Array.Copy(abycom, m_abyCmp, uiCompLen);
                                return false;
                            }
                        }	// fixed uint* pui32params
                    }   //  byte* pabydata
                }   // ushort* pui16uncmp
                return true;
            }	// try

            catch (Exception e)
            {
                strErr = e.Message + "\n" + e.StackTrace;

                return true;
            }	// catch
        }   // unsafe public bool IjgLessWriteData()

        /// <summary>
        /// Number of 16-bit samples for the current components, stride and height,
        /// or -1 if a value is negative or the size does not fit the buffers.
        /// </summary>
        private long SampleCount()
        {
            if (m_iComponents < 0 || m_iStride < 0 || m_iHeight < 0)
            {
                return -1;
            }
            // The int limit is checked twice so the long product cannot grow unbounded before the
            // final test.
            long count = (long)m_iComponents * m_iStride;
            if (count > int.MaxValue)
            {
                return -1;
            }
            count *= m_iHeight;
            // Keeps the byte size 2 * count + 512 used by IjgLessWriteData within int. For
            // example, 3 components, stride 12 and height 10 give 360 samples.
            if (count > (int.MaxValue - 512) / 2)
            {
                return -1;
            }
            return count;
        }

    }		// public class IjgLessW
}
