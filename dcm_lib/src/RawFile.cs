/*
 * Reads a headerless raw image file into memory, using the dimensions, sample type, byte order and
 * axis flags from a RawParam, and decodes single frames from it on demand into Plane objects.
 * loadFile reads the whole file and derives the frame count and leftover bytes. loadImgFrame then
 * decodes a frame from that buffer and keeps the result in a per-frame array. Timestamp handles
 * taken on the raw buffer or on a frame stop saveMemRaw and saveMemImgFrame from dropping data
 * that a caller is still using, and a decoded frame can also be serialized to a cache directory.
 * Most methods return true on failure and false on success, and failure text accumulates in
 * strError.
 */
namespace dcm_lib
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using buf_prinerix;
    using coor;
    using FileSysPrinerix;
    using img_prinerix;
    using misc;
    using mime_ext;

    /// <summary>
    /// Holds one raw file's bytes, its decoded frames and the capture bookkeeping. A RawParam must
    /// be supplied at construction because every size and offset is derived from it.
    /// </summary>
    public class RawFile
    {
        /// <summary>
        /// Accumulated failure text. addError appends to it and only clearErrMsg resets it, so
        /// messages from several failed calls pile up in order.
        /// </summary>
        private string m_strError;
        private RawParam m_param;
        /// <summary>
        /// Becomes true only after a successful loadFile, and loadImgFrame refuses to decode until
        /// then.
        /// </summary>
        private bool m_isOnceRead = false;
        /// <summary>
        /// Samples in one frame (samples × width × height), which is also the length of each
        /// decoded frame array.
        /// </summary>
        private long m_lSmpLenFrame;
        /// <summary>
        /// Bytes in one frame on disk. This is the divisor that loadFile uses to count whole
        /// frames.
        /// </summary>
        private long m_lBySizeFrame;
        /// <summary>
        /// Stays -1 until a load succeeds. It bounds every frame index and sizes the lazily created
        /// per-frame arrays.
        /// </summary>
        private int m_iFrameCount = -1;
        /// <summary>
        /// Bytes left over after the last whole frame, or -1 before a load.
        /// </summary>
        private long m_lRemainder = -1;
        private string m_strPath;
        private DateTime m_dtFile;
        private bBuf m_bufAll;
        /// <summary>
        /// Outstanding handles on the raw buffer. While it holds any entry, saveMemRaw leaves the
        /// buffer alone.
        /// </summary>
        private List<DateTime> m_lstDtCaptureRaw = new List<DateTime> ();
        /// <summary>
        /// One list of handles per frame, created on the first captureImgFrame with the frame count
        /// as its length.
        /// </summary>
        private List<DateTime>[] m_aLstDtCaptureFrame;
        private DateTime m_dtLoaded = DateTime.MinValue;
        private DateTime m_dtRef = DateTime.MinValue;
        /// <summary>
        /// Decoded frames by frame index. A null entry means the frame is not decoded or its memory
        /// copy has been dropped.
        /// </summary>
        private Plane[] m_aplImgFrame;
        /// <summary>
        /// While this is null, strImgCachePath yields null and file caching is effectively off.
        /// </summary>
        private string m_strImgCacheDir = null;
        private string m_strImgCacheExt = ".cache";
        /// <summary>
        /// Per-frame flags that are set only after a frame has been serialized without error.
        /// </summary>
        private bool[] m_aisImgFrameCachedOnFile;

        public RawFile (RawParam rawParamArg)
        {
            ini (rawParamArg);
        }

        private void ini (RawParam rawParamArg)
        {
            // Resets the per-load state and recomputes the frame sizes from the new parameters.
            // Decoded frames and capture lists are not touched here.
            m_param = rawParamArg;
            m_isOnceRead = false;
            m_lSmpLenFrame = m_param.iSamples * m_param.iWidth * m_param.iHeight;
            // For example, 512 × 512 single-sample pixels at a depth of 2 bytes give 262,144
            // samples and 524,288 bytes per frame.
            m_lBySizeFrame = Plane.iDepByTyp (m_param.numType) * m_lSmpLenFrame;
            m_iFrameCount = -1;
            m_lRemainder = -1;

            m_strImgCacheExt = ".cache";

            m_lstDtCaptureRaw = new List<DateTime> ();

            m_dtLoaded = DateTime.MinValue;
            m_dtRef = DateTime.MinValue;
        }

        public string strError { get { return m_strError; } }
        public void clearErrMsg () { m_strError = null; }
        private void addError (string strErrorArg)
        {
            // A null message throws instead of being appended, so every appended line carries
            // text.
            if (strErrorArg == null) { throw new ArgumentNullException ("strErrorArg"); }

            if (m_strError == null) { m_strError = ""; }
            m_strError = m_strError + strErrorArg + "\n"; 
        }

        public string strPath { get { return m_strPath; } }
        public string strFile { get { return MyPath.strNameFileFromPath (m_strPath); } }
        public bool isOnceRead { get { return m_isOnceRead; } }
        public bool isInvX { get { return m_param.isInvX; } }
        public bool isInvY { get { return m_param.isInvY; } }
        public bool isInvZ { get { return m_param.isInvZ; } }
        public bool isSigned { get { return Plane.isSignedTyp (m_param.numType); } }
        public int iDepth { get { return Plane.iDepByTyp (m_param.numType); } }
        public int iSamples { get { return m_param.iSamples; } }
        public int iImgWidth { get { return m_param.iWidth; } }
        public int iImgHeight { get { return m_param.iHeight; } }
        public int iFrameCount { get { return m_iFrameCount; } }
        public long lRemainder { get { return m_lRemainder; } }
        public int iImgSlices { get { return m_param.iSlices; } }
        public int iImgPhases { get { return m_param.iPhases; } }
        /// <summary>
        /// Any value that is not exactly a two-element array is ignored, and the previous pixel
        /// size stays in place.
        /// </summary>
        public double[] adSzPix { get { return m_param.adSzPix; } set { if (value!=null && 2==value.Length) m_param.adSzPix=value; } }
        public double[] adVxVy { get { return m_param.adVxVy; } }
        public double dInterval { get { return m_param.dInterval; } }
        public double[] adPtTopLeft { get { return m_param.adTopLeft; } }
        public bool isMono1 { get { return m_param.isMono1; } set { m_param.isMono1=value; } }
        public Wlww wlwwOrg { get { return m_param.wlwwDefault; } }
        public string strModality { get { return m_param.strMod; } }
        /// <summary>
        /// When no study UID is set, the current time text is generated and stored, so later reads
        /// return the same value.
        /// </summary>
        public string strStUid { get { return m_param.strStUid!=null?m_param.strStUid:(m_param.strStUid=DateTime.Now.ToString ()); } }
        public string strSeUid { get { return m_param.strSeUid!=null?m_param.strSeUid:(m_param.strSeUid=DateTime.Now.ToString ()); } }
        public DateTime dtFile { get { return m_dtFile; } }
        public DateTime dtLoaded { get { return m_dtLoaded; } }
        public DateTime dtRef { get { return m_dtRef; } }

        /// <summary>
        /// This is false both when nothing has been read and when the buffer object exists but its
        /// data array is null. loadImgFrame uses it to decide whether to read the file again.
        /// </summary>
        public bool isRawLoaded
        {
            get
            {
                if (m_bufAll==null) { return false; }
                else if (m_bufAll.abyData==null) { return false; }
                else { return true; }
            }
        }

        /// <summary>
        /// Reads the entire file into a single buffer and then derives the frame count. Failures
        /// add a message and return true without throwing, apart from a null path.
        /// </summary>
        public bool loadFile (string strFileArg)
        {
            if (strFileArg == null) { throw new ArgumentNullException ("strFileArg"); }

            if (!File.Exists (strFileArg))
            {
                addError (dcmFile_str.loadFile_FileNotFound + "\n" + string.Format (dcmFile_str._FILE, strFileArg) + "\n");
                return true;
            }

            // The path and timestamp are stored before the open attempt, so a later open or read
            // failure still leaves them pointing at this file.
            m_strPath = strFileArg;

            m_dtFile = File.GetLastWriteTime (m_strPath);

            FileStream mime;
            int iSize;
            try
            {
                mime = new FileStream (strFileArg, FileMode.Open, FileAccess.Read, FileShare.Read);
            }
            catch (Exception exc)
            {
                addError (dcmFile_str.loadFile_FileOpenError
                        + "\n" + string.Format (dcmFile_str._FILE, strFileArg)
                        + "\n" + string.Format (dcmFile_str._EX_MSG, exc.Message)
                        + "\n" + exc.StackTrace
                        + "\n");
                return true;
            }
            try
            {
                iSize = (int)mime.Length;
                byte[] abyAll = new byte[iSize];
                mime.Read (abyAll, 0, iSize);
                mime.Close ();
                mime.Dispose (); mime = null;

                m_bufAll = new bBuf (abyAll);
            }
            catch (Exception exc)
            {
                addError (dcmFile_str.loadFile_FileReadError
                        + "\n" + string.Format (dcmFile_str._FILE, strFileArg)
                        + "\n" + string.Format (dcmFile_str._EX_MSG, exc.Message)
                        + "\n" + exc.StackTrace
                        + "\n");
                return true;
            }

            m_isOnceRead = true;
            m_dtLoaded = DateTime.Now;

            // Example: a buffer length of 1,048,700 with an offset of 100 and 524,288-byte frames
            // gives 1,048,600 / 524,288 ≈ 2.00005. That floors to 2 frames with 24 remainder
            // bytes.
            double dFC = (double)(m_bufAll.lLen - m_param.lOffset) / (double)m_lBySizeFrame;
            m_iFrameCount = (int)Math.Floor (dFC);
            m_lRemainder = m_bufAll.lLen - m_param.lOffset - (m_lBySizeFrame * m_iFrameCount);

            return false;
        }

        /// <summary>
        /// Reads the stored path again, for when the buffer's data has been released after the
        /// first load.
        /// </summary>
        public bool reloadRaw ()
        {
            return loadFile (m_strPath);
        }

        /// <summary>
        /// A handle is the current time, pushed forward 1 ms at a time until it is not already in
        /// the list. Each holder therefore gets a distinct key to pass back to releaseRaw.
        /// </summary>
        public DateTime captureRaw ()
        {
            if (m_lstDtCaptureRaw == null) { throw new Exception ("m_lstDtCaptureRaw is null"); }

            DateTime dtHandle = DateTime.Now;
            while (m_lstDtCaptureRaw.Contains (dtHandle)) { dtHandle = dtHandle.AddMilliseconds (1.0); }
            m_lstDtCaptureRaw.Add (dtHandle);
            return dtHandle;
        }

        /// <summary>
        /// 生のファイル自体がキャプチャされているか
        /// </summary>
        public bool isCapturedRaw
        {
            get
            {
                if (m_lstDtCaptureRaw==null) { throw new Exception ("m_lstDtCaptureRaw is null"); }

                if (0<m_lstDtCaptureRaw.Count) { return true; }
                return false;
            }
        }

        /// <summary>
        /// Returns false only when the handle was found and removed. An unknown handle returns
        /// true.
        /// </summary>
        public bool releaseRaw (DateTime dtHandleArg)
        {
            if (m_lstDtCaptureRaw==null) { throw new Exception ("m_lstDtCaptureRaw is null"); }
            if (!m_lstDtCaptureRaw.Contains (dtHandleArg)) { return true; }

            try
            {
                if (m_lstDtCaptureRaw.Remove (dtHandleArg)) { return false; }
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// Does nothing while any raw handle is outstanding, so the buffer cannot be released
        /// during a decode that captured it.
        /// </summary>
        public void saveMemRaw ()
        {
            if (isCapturedRaw) { return; }
            m_bufAll.saveMem ();
        }

        /// <summary>
        /// Validates one sample coordinate and maps it to a byte offset in the file buffer and a
        /// sample index in the decoded frame array. It returns true, with both outputs set to -1,
        /// on any invalid input or out-of-range result.
        /// </summary>
        private bool getLPos (int[] aiSmpArg, int iSArg, int iXArg, int iYArg, int iZArg, out long lByPosSrcOut, out long lSmpPosDstOut)
        {
            lByPosSrcOut = -1;
            lSmpPosDstOut = -1;

            if (m_param==null) { return true; }
            if (aiSmpArg==null) { return true; }
            if (aiSmpArg.Length < m_param.iSamples) { return true; }
            if (m_param.iSamples < 1) { return true; }
            if (m_param.iSamples <= iSArg) { return true; }
            if (m_param.iWidth < 1) { return true; }
            if (m_param.iWidth <= iXArg) { return true; }
            if (m_param.iHeight < 1) { return true; }
            if (m_param.iHeight <= iYArg) { return true; }
            if (m_iFrameCount <= iZArg) { return true; }

            // The sample-order array picks which stored sample feeds output sample iSArg within a
            // pixel.
            int iSSrc = aiSmpArg[iSArg];
            // An inverted axis reads from the opposite end. With width 4 and isInvX, x = 2 reads
            // source column 4 - 2 - 1 = 1.
            int iXSrc = m_param.isInvX ? m_param.iWidth - iXArg - 1 : iXArg;
            int iYSrc = m_param.isInvY ? m_param.iHeight - iYArg - 1 : iYArg;
            int iZSrc = m_param.isInvZ ? m_iFrameCount - iZArg - 1 : iZArg;

            // Example: 3 samples, width 4, depth 2, offset 0, order {0,1,2}, no inversion, s=1,
            // x=2, y=1, z=0. This gives 2 × (1 + 3×2 + 12×1 + 0) = 38.
            lByPosSrcOut = m_param.lOffset + Plane.iDepByTyp (m_param.numType) * (iSSrc + m_param.iSamples * iXSrc + (m_param.iSamples * m_param.iWidth) * iYSrc + m_lSmpLenFrame * iZSrc);
            if (lByPosSrcOut< 0 || m_bufAll.lLen <= lByPosSrcOut)
            {
                lByPosSrcOut = -1;
                lSmpPosDstOut = -1;
                return true;
            }

            // The destination ignores both the frame index and the inversion flags, so every
            // decoded frame is laid out from the top-left, pixel by pixel. The same example gives
            // 1 + 6 + 12 = 19.
            lSmpPosDstOut = iSArg + m_param.iSamples * iXArg + (m_param.iSamples * m_param.iWidth) * iYArg;
            if (lSmpPosDstOut<0 || m_lSmpLenFrame <= lSmpPosDstOut)
            {
                lByPosSrcOut = -1;
                lSmpPosDstOut = -1;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Decodes one frame into m_aplImgFrame and returns false at once if the frame is already
        /// decoded. Every exit after the capture releases the handle.
        /// </summary>
        public bool loadImgFrame (int iFrameArg)
        {
            if (iFrameArg<0) { return true; }
            if (m_iFrameCount <= iFrameArg) { return true; }
            if (!isOnceRead) { return true; }

            if (m_aplImgFrame!=null && iFrameArg<m_aplImgFrame.Length && m_aplImgFrame[iFrameArg]!=null) { return false; }
            // The buffer is captured before any reload so that saveMemRaw cannot release it while
            // samples are being copied.
            DateTime dtHandle = captureRaw ();

            if (!isRawLoaded) { reloadRaw (); }
            if (m_bufAll==null) { releaseRaw (dtHandle); return true; }
            if (m_bufAll.abyData==null) { releaseRaw (dtHandle); return true; }

            Plane pl = null;
            long lPosSrc, lPosDst;
            bool isErr = false;
            // For example, an order of {2,1,0} writes the third stored sample of each pixel first,
            // which reverses the sample order in the decoded frame.
            int[] aiSmpOrd = m_param.aiSmpOrdCol;
            switch (m_param.numType)
            {
                case Plane.TypData.dt8:
                    byte[] aby = new byte[m_lSmpLenFrame];
                    // The break only leaves the sample loop. The !isErr checks on the x and y
                    // loops stop the rest of the frame once getLPos fails.
                    for (int y=0; y<m_param.iHeight && !isErr; ++y)
                    for (int x=0; x<m_param.iWidth && !isErr; ++x)
                    for (int s=0; s<m_param.iSamples; ++s)
                    {
                        if (getLPos (aiSmpOrd,s,x,y,iFrameArg, out lPosSrc, out lPosDst)) { isErr=true; break; }
                        aby[lPosDst] = m_bufAll.abyData[lPosSrc];
                    }
                    pl=new Plane (aby, m_param.iHeight, m_param.iWidth, m_param.iSamples, m_param.dRs,m_param.dRi);
                    break;
                case Plane.TypData.dt16:
                    short[] asht = new short[m_lSmpLenFrame];
                    for (int y=0; y<m_param.iHeight && !isErr; ++y)
                    for (int x=0; x<m_param.iWidth && !isErr; ++x)
                    for (int s=0; s<m_param.iSamples; ++s)
                    {
                        if (getLPos (aiSmpOrd,s,x,y,iFrameArg, out lPosSrc, out lPosDst)) { isErr=true; break; }
                        // The bytes are reversed in place in the shared buffer so that
                        // BitConverter, which reads in machine byte order, gets a little-endian
                        // value on the usual platforms. They are reversed back afterwards so the
                        // buffer stays in file order for later decodes.
                        if (m_param.isBigEndian) { Array.Reverse (m_bufAll.abyData, (int)lPosSrc, 2); }
                        asht[lPosDst] = BitConverter.ToInt16 (m_bufAll.abyData, (int)lPosSrc);
                        if (m_param.isBigEndian) { Array.Reverse (m_bufAll.abyData, (int)lPosSrc, 2); }
                    }
                    pl=new Plane (asht, m_param.iHeight, m_param.iWidth, m_param.iSamples, m_param.dRs,m_param.dRi);
                    break;
                case Plane.TypData.dt16u:
                    ushort[] ausht = new ushort[m_lSmpLenFrame];
                    for (int y=0; y<m_param.iHeight && !isErr; ++y)
                    for (int x=0; x<m_param.iWidth && !isErr; ++x)
                    for (int s=0; s<m_param.iSamples; ++s)
                    {
                        if (getLPos (aiSmpOrd,s,x,y,iFrameArg, out lPosSrc, out lPosDst)) { isErr=true; break; }
                        if (m_param.isBigEndian) { Array.Reverse (m_bufAll.abyData, (int)lPosSrc, 2); }
                        ausht[lPosDst] = BitConverter.ToUInt16 (m_bufAll.abyData, (int)lPosSrc);
                        if (m_param.isBigEndian) { Array.Reverse (m_bufAll.abyData, (int)lPosSrc, 2); }
                    }
                    pl=new Plane (ausht, m_param.iHeight, m_param.iWidth, m_param.iSamples, m_param.dRs,m_param.dRi);
                    break;
                case Plane.TypData.dt32i:
                    int[] a32i = new int[m_lSmpLenFrame];
                    for (int y=0; y<m_param.iHeight && !isErr; ++y)
                    for (int x=0; x<m_param.iWidth && !isErr; ++x)
                    for (int s=0; s<m_param.iSamples; ++s)
                    {
                        if (getLPos (aiSmpOrd,s,x,y,iFrameArg, out lPosSrc, out lPosDst)) { isErr=true; break; }
                        if (m_param.isBigEndian) { Array.Reverse (m_bufAll.abyData, (int)lPosSrc, 4); }
                        a32i[lPosDst] = BitConverter.ToInt32 (m_bufAll.abyData, (int)lPosSrc);
                        if (m_param.isBigEndian) { Array.Reverse (m_bufAll.abyData, (int)lPosSrc, 4); }
                    }
                    pl=new Plane (a32i, m_param.iHeight, m_param.iWidth, m_param.iSamples, m_param.dRs,m_param.dRi);
                    break;
                case Plane.TypData.dt32u:
                    uint[] a32u = new uint[m_lSmpLenFrame];
                    for (int y=0; y<m_param.iHeight && !isErr; ++y)
                    for (int x=0; x<m_param.iWidth && !isErr; ++x)
                    for (int s=0; s<m_param.iSamples; ++s)
                    {
                        if (getLPos (aiSmpOrd,s,x,y,iFrameArg, out lPosSrc, out lPosDst)) { isErr=true; break; }
                        if (m_param.isBigEndian) { Array.Reverse (m_bufAll.abyData, (int)lPosSrc, 4); }
                        a32u[lPosDst] = BitConverter.ToUInt32 (m_bufAll.abyData, (int)lPosSrc);
                        if (m_param.isBigEndian) { Array.Reverse (m_bufAll.abyData, (int)lPosSrc, 4); }
                    }
                    pl=new Plane (a32u, m_param.iHeight, m_param.iWidth, m_param.iSamples, m_param.dRs,m_param.dRi);
                    break;
                case Plane.TypData.dt64i:
                    long[] a64i = new long[m_lSmpLenFrame];
                    for (int y=0; y<m_param.iHeight && !isErr; ++y)
                    for (int x=0; x<m_param.iWidth && !isErr; ++x)
                    for (int s=0; s<m_param.iSamples; ++s)
                    {
                        if (getLPos (aiSmpOrd,s,x,y,iFrameArg, out lPosSrc, out lPosDst)) { isErr=true; break; }
                        if (m_param.isBigEndian) { Array.Reverse (m_bufAll.abyData, (int)lPosSrc, 8); }
                        a64i[lPosDst] = BitConverter.ToInt64 (m_bufAll.abyData, (int)lPosSrc);
                        if (m_param.isBigEndian) { Array.Reverse (m_bufAll.abyData, (int)lPosSrc, 8); }
                    }
                    pl=new Plane (a64i, m_param.iHeight, m_param.iWidth, m_param.iSamples, m_param.dRs,m_param.dRi);
                    break;
                case Plane.TypData.dt64u:
                    ulong[] a64u = new ulong[m_lSmpLenFrame];
                    for (int y=0; y<m_param.iHeight && !isErr; ++y)
                    for (int x=0; x<m_param.iWidth && !isErr; ++x)
                    for (int s=0; s<m_param.iSamples; ++s)
                    {
                        if (getLPos (aiSmpOrd,s,x,y,iFrameArg, out lPosSrc, out lPosDst)) { isErr=true; break; }
                        if (m_param.isBigEndian) { Array.Reverse (m_bufAll.abyData, (int)lPosSrc, 8); }
                        a64u[lPosDst] = BitConverter.ToUInt64 (m_bufAll.abyData, (int)lPosSrc);
                        if (m_param.isBigEndian) { Array.Reverse (m_bufAll.abyData, (int)lPosSrc, 8); }
                    }
                    pl=new Plane (a64u, m_param.iHeight, m_param.iWidth, m_param.iSamples, m_param.dRs,m_param.dRi);
                    break;
                case Plane.TypData.dt32f:
                    float[] af = new float[m_lSmpLenFrame];
                    for (int y=0; y<m_param.iHeight && !isErr; ++y)
                    for (int x=0; x<m_param.iWidth && !isErr; ++x)
                    for (int s=0; s<m_param.iSamples; ++s)
                    {
                        if (getLPos (aiSmpOrd,s,x,y,iFrameArg, out lPosSrc, out lPosDst)) { isErr=true; break; }
                        if (m_param.isBigEndian) { Array.Reverse (m_bufAll.abyData, (int)lPosSrc, 4); }
                        af[lPosDst] = BitConverter.ToSingle (m_bufAll.abyData, (int)lPosSrc);
                        if (m_param.isBigEndian) { Array.Reverse (m_bufAll.abyData, (int)lPosSrc, 4); }
                    }
                    pl=new Plane (af, m_param.iHeight, m_param.iWidth, m_param.iSamples, m_param.dRs,m_param.dRi);
                    break;
                case Plane.TypData.dt64f:
                    double[] ad = new double[m_lSmpLenFrame];
                    for (int y=0; y<m_param.iHeight && !isErr; ++y)
                    for (int x=0; x<m_param.iWidth && !isErr; ++x)
                    for (int s=0; s<m_param.iSamples; ++s)
                    {
                        if (getLPos (aiSmpOrd,s,x,y,iFrameArg, out lPosSrc, out lPosDst)) { isErr=true; break; }
                        if (m_param.isBigEndian) { Array.Reverse (m_bufAll.abyData, (int)lPosSrc, 8); }
                        ad[lPosDst] = BitConverter.ToDouble (m_bufAll.abyData, (int)lPosSrc);
                        if (m_param.isBigEndian) { Array.Reverse (m_bufAll.abyData, (int)lPosSrc, 8); }
                    }
                    pl=new Plane (ad, m_param.iHeight, m_param.iWidth, m_param.iSamples, m_param.dRs,m_param.dRi);
                    break;
            }
            // The handle is released before the error check, so a failed decode still frees the
            // raw buffer.
            releaseRaw (dtHandle);
            if (pl==null || isErr) { return true; }
            // The frame array is created on the first successful decode, sized to the frame count,
            // and later decodes fill it in.
            if (m_aplImgFrame==null) { m_aplImgFrame = new Plane[m_iFrameCount]; }
            m_aplImgFrame[iFrameArg] = pl;
            return false;
        }

        /// <summary>
        /// Records the reference time on every call. A frame that is already in memory gets
        /// isCached set and is returned directly. Otherwise the frame is decoded, and null is
        /// returned if decoding fails.
        /// </summary>
        public Plane plImgFrame (int iFrameArg)
        {
            m_dtRef = DateTime.Now;
            if (m_aplImgFrame!=null && iFrameArg<m_aplImgFrame.Length)
            {
                Plane pl = m_aplImgFrame[iFrameArg];
                if (pl!=null)
                {
                    pl.isCached = true;
                    return pl;
                }
            }
            if (loadImgFrame (iFrameArg)) { return null; }
            return m_aplImgFrame[iFrameArg];
        }

        public bool isImgFrameCachedOnMem (int iFrameArg)
        {
            if (m_aplImgFrame==null) { return false; }
            if (m_aplImgFrame.Length<=iFrameArg) { return false; }
            return m_aplImgFrame[iFrameArg]!=null;
        }

        /// <summary>
        /// Gives a unique per-frame handle, built the same way as captureRaw. DateTime.MinValue
        /// means no handle was issued, either because no file is loaded or because the index is out
        /// of range.
        /// </summary>
        public DateTime captureImgFrame (int iFrameArg)
        {
            DateTime dtOut = DateTime.Now;
            if (0<m_iFrameCount)
            {
                if (iFrameArg<0 || m_iFrameCount<=iFrameArg) { return DateTime.MinValue; }
                if (m_aLstDtCaptureFrame==null) { m_aLstDtCaptureFrame = new List<DateTime>[m_iFrameCount]; }
                if (m_aLstDtCaptureFrame[iFrameArg]==null) { m_aLstDtCaptureFrame[iFrameArg]=new List<DateTime> (); }

                while (m_aLstDtCaptureFrame[iFrameArg].Contains (dtOut)) { dtOut = dtOut.AddMilliseconds (1.0); }
                m_aLstDtCaptureFrame[iFrameArg].Add (dtOut);
            }
            else
            {
                return DateTime.MinValue;
            }
            return dtOut;
        }

        /// <summary>
        /// A negative frame index is reported as captured. A valid index counts as captured while
        /// its handle list has any entry.
        /// </summary>
        public bool isCapturedFrame (int iFrameArg)
        {
            if (0<=iFrameArg)
            {
                if (m_aLstDtCaptureFrame==null) { return false; }
                if (m_aLstDtCaptureFrame.Length<=iFrameArg) { return false; }
                if (m_aLstDtCaptureFrame[iFrameArg]==null) { return false; }
                if (0<m_aLstDtCaptureFrame[iFrameArg].Count) { return true; }
            }
            else
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false only when the handle was present in that frame's list and was removed.
        /// Every other case returns true.
        /// </summary>
        public bool releaseImgFrame (int iFrameArg, DateTime dtHandleArg)
        {
            if (iFrameArg<0) { return true; }
            if (m_aLstDtCaptureFrame==null) { return true; }
            if (m_aLstDtCaptureFrame.Length<=iFrameArg) { return true; }
            if (m_aLstDtCaptureFrame[iFrameArg]==null) { return true; }
            if (!m_aLstDtCaptureFrame[iFrameArg].Contains (dtHandleArg)) { return true; }

            try
            {
                if (!m_aLstDtCaptureFrame[iFrameArg].Remove (dtHandleArg)) { return true; }
            }
            catch { return true; }
            return false;
        }

        public string strImgCacheDir { get { return m_strImgCacheDir; } set { m_strImgCacheDir=value; } }
        public string strImgCacheExt { get { return m_strImgCacheExt; } set { m_strImgCacheExt=value; } }
        /// <summary>
        /// This is true only when the frame's serialization earlier finished without error and no
        /// later restore or delete cleared the flag.
        /// </summary>
        public bool isImgFrameCachedOnFile (int iFrameArg)
        {
            if (m_aisImgFrameCachedOnFile==null) { return false; }
            if (m_aisImgFrameCachedOnFile.Length<=iFrameArg) { return false; }
            if (!m_aisImgFrameCachedOnFile[iFrameArg]) { return false; }
            return true;
        }

        /// <summary>
        /// Example: directory "cache", file "a.raw", frame 3 and extension ".cache" give
        /// "cache\a.raw.3.cache". A negative frame leaves out the number.
        /// </summary>
        private string strImgCachePath (int iFrameArg)
        {
            if (m_strImgCacheDir==null) { return null; }
            string strOut = m_strImgCacheDir + "\\" + strFile;
            if (0<=iFrameArg) { strOut += "."+iFrameArg.ToString (); }
            strOut += m_strImgCacheExt;
            return strOut;
        }

        /// <summary>
        /// Serializes the in-memory copy of a decoded frame to its cache path. FileMode.Create
        /// overwrites any earlier cache file. The on-file flag is set only after the write
        /// completes.
        /// </summary>
        private bool cacheImgInFile (int iFrameArg)
        {
            Plane pl;
            if (0<m_iFrameCount)
            {
                if (iFrameArg<0 || m_iFrameCount<=iFrameArg) { return true; }
                if (m_aplImgFrame==null) { return true; }
                if (m_aplImgFrame.Length<=iFrameArg) { return true; }
                pl = m_aplImgFrame[iFrameArg];
            }
            else
            {
                return true;
            }

            if (pl==null) { return true; }

            string strImgCacheFile = strImgCachePath (iFrameArg);
            if (strImgCacheFile==null)
            {
                addError (dcmFile_str.cacheImgInFile_CachePathInvalid);
                return true;
            }
            try
            {
                // The cache directory is created on first use, so only the directory string has to
                // be set beforehand.
                if (!Directory.Exists (strImgCacheDir)) { Directory.CreateDirectory (m_strImgCacheDir); }
                var fs = new FileStream (strImgCacheFile, FileMode.Create);
                var bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                bf.Serialize(fs, pl);
                fs.Close ();
            }
            catch (Exception exc)
            {
                addError (dcmFile_str.cacheImgInFile_Error
                        + "\n" + string.Format (dcmFile_str._EX_MSG, exc.Message)
                        + "\n" + exc.StackTrace
                        + "\n");
                return true;
            }
            if (m_aisImgFrameCachedOnFile==null) { m_aisImgFrameCachedOnFile=new bool[m_iFrameCount]; }
            m_aisImgFrameCachedOnFile[iFrameArg] = true;
            return false;
        }

        /// <summary>
        /// Loads a serialized frame back into m_aplImgFrame. A missing file or a failed read clears
        /// that frame's on-file flag, and a null cache path clears every flag.
        /// </summary>
        private bool restoreImgFromFile (int iFrameArg)
        {
            // An index at or beyond the frame count throws instead of returning true, unlike the
            // other frame methods.
            if (m_iFrameCount<=iFrameArg) { throw new ArgumentOutOfRangeException ("iFrameArg"); }
            string strImgCacheFile = strImgCachePath (iFrameArg);
            if (strImgCacheFile==null)
            {
                m_aisImgFrameCachedOnFile = null;
                addError (dcmFile_str.restoreImgFromFile_CachePathInvalid);
                return true;
            }

            if (!File.Exists (strImgCacheFile))
            {
                if (m_aisImgFrameCachedOnFile!=null && iFrameArg<m_aisImgFrameCachedOnFile.Length) { m_aisImgFrameCachedOnFile[iFrameArg]=false; }
                return true;
            }
            try
            {
                var fs = new FileStream(strImgCacheFile, FileMode.Open);
                var bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                Plane pl = (Plane)bf.Deserialize(fs);
                fs.Close ();

                if (pl==null) { return true; }
                if (iFrameArg<0) { return true; }
                if (m_aplImgFrame==null) { m_aplImgFrame = new Plane[m_iFrameCount]; }
                m_aplImgFrame[iFrameArg]=pl;
            }
            catch (Exception exc)
            {
                if (m_aisImgFrameCachedOnFile!=null && iFrameArg<m_aisImgFrameCachedOnFile.Length) { m_aisImgFrameCachedOnFile[iFrameArg]=false; }
                addError (dcmFile_str.restoreImgFromFile_Error
                        + "\n" + string.Format (dcmFile_str._EX_MSG, exc.Message)
                        + "\n" + exc.StackTrace
                        + "\n");
                return true;
            }
            return false;
        }

        /// <summary>
        /// When caching is off, nothing is deleted and the method returns false. It returns true
        /// only when the delete itself throws, and in that case the flag is left unchanged.
        /// </summary>
        public bool delFileCache (int iFrameArg)
        {
            string strImgCacheFile = strImgCachePath (iFrameArg);
            if (strImgCacheFile==null) { return false; }

            if (File.Exists (strImgCacheFile))
            {
                try
                {
                    File.Delete (strImgCacheFile);
                }
                catch { return true; }
            }

            if (m_aisImgFrameCachedOnFile!=null && iFrameArg<m_aisImgFrameCachedOnFile.Length) { m_aisImgFrameCachedOnFile[iFrameArg]=false; }
            return false;
        }

        /// <summary>
        /// Can write the frame to the file cache first, and a failed write returns true before
        /// memory is touched. The memory copy is dropped only when isImgOnMemArg is false and the
        /// frame has no outstanding handle. That is the only path that returns false.
        /// </summary>
        public bool saveMemImgFrame (int iFrameArg, bool isImgOnFileArg, bool isImgOnMemArg)
        {
            if (m_aplImgFrame==null) { return true; }
            if (m_aplImgFrame.Length<=iFrameArg) { return true; }

            if (isImgOnFileArg && !isImgFrameCachedOnFile (iFrameArg))
            {
                if (cacheImgInFile (iFrameArg)) { return true; }
            }

            if (!isImgOnMemArg)
            {
                if (!isCapturedFrame (iFrameArg))
                {
                    m_aplImgFrame[iFrameArg]=null;
                    return false;
                }
            }
            return true;
        }
    }
}
