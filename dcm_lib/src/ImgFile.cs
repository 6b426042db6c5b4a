/*
 * Loads an image file from disk into a Plane and keeps the DICOM-related parameters, file path and
 * timestamps that go with it. loadFile reads the whole file into memory and picks an ordered list
 * of decoders, first from the leading bytes and otherwise from the file extension. It then tries
 * each decoder in turn until one yields a non-null Plane. Every failure appends a message to
 * strError, which builds up across calls until clearErrMsg is called. loadFile returns true on
 * failure and false on success. The ImgParam passed to the constructor backs the parameter
 * properties, and plImg and the size properties only have values after a successful decode.
 */
using System;

using FileSysPrinerix;          // class FileSysPrinerix.MyPath

using buf_prinerix;

using img_prinerix;              // class img_prinerix.Plane
using System.Collections.Generic;     // class List

namespace dcm_lib
    {
    public class ImgFile {

        #region プライベートフィールド変数

        // エラー時のメッセージ．
        private string m_strError;

        // DICOM画像データのパラメータ
        private ImgParam m_param;
        #region プロパティ

        /// <summary>
        /// Returns 0 while no Plane is held, that is, before any successful decode or after a load
        /// in which every decoder failed.
        /// </summary>
        public int iImgWidth
                {
                    get { if (m_plImg != null) {
                            return m_plImg.iPxWid;
                            }
                        else {
                            return 0;
                            }
                        }
                }
        public int iImgHeight
                {
                    get { if (m_plImg != null) {
                            return m_plImg.iPxHei;
                            }
                        else {
                            return 0;
                            }
                        }
                }

        public bool isMono1
                {
                    get { return m_param.isMono1; }
                    set {
                        m_param.isMono1 = value;
                        }
                }

        /// <summary>
        /// Reads and writes go straight to the ImgParam given at construction, so changes are seen
        /// by anyone else holding that object.
        /// </summary>
        public double[] adSzPix
                {
                    get { return m_param.adSzPix; }
                    // Any value that is null or not exactly two elements long is silently ignored
                    // and the old value stays. The array is stored by reference, so later changes
                    // by the caller show through.
                    set {
                        if ((value != null) && (value.Length == 2)) {
                            m_param.adSzPix = value;
                            }
                        }
                 }
        public double[] adVxVy
                {
                    get { return m_param.adVxVy; }
                }
        public double[] adPtTopLeft
                {
                    get { return m_param.adTopLeft; }
                }
        public string strPath
                {
                    get { return m_strPath; }
                }
        public string strFile
                {
                    get { return FileSysPrinerix.MyPath.strNameFileFromPath(m_strPath); }
                }
        public string strStUid
                {
                    // On first read a null UID is filled with the current local time as text,
                    // formatted by the current culture. That value is written into m_param, so
                    // later reads return the same string.
                    get {
                        if (m_param.strStUid == null) {
                            m_param.strStUid = DateTime.Now.ToString();
                            }
                        return m_param.strStUid;
                        }
                }
        public string strSeUid
                {
                    // Works the same way as strStUid: a null value is filled once with
                    // DateTime.Now text and then kept.
                    get {
                        if (m_param.strSeUid == null) {
                            m_param.strSeUid = DateTime.Now.ToString();
                            }
                        return m_param.strSeUid;
                        }
                }
        // private
        private bool m_isOnceRead;   // 画像ファイルを一度もロードしていないかどうか．

        /// <summary>
        /// Becomes true as soon as the file bytes are in memory, before any decoder runs. It
        /// therefore stays true even when every decoder then fails.
        /// </summary>
        public bool isOnceRead
                {
                    get { return m_isOnceRead; }
                }
        public bool isSigned
                {
                    get { return m_param.isSigned; }
                }

        #endregion プロパティ
        // コンストラクタ

        private void ini(ImgParam imgParamArg)
                {
                // DateTime.MinValue marks a timestamp that has not been set yet. Path, file time
                // and plane keep their default values until loadFile sets them.
                m_param = imgParamArg;
                m_dtLoaded = DateTime.MinValue;
                m_dtRef = DateTime.MinValue;

                m_isOnceRead = false;
                }

        public ImgFile(ImgParam imgParamArg)
                {
                ini(imgParamArg);
                }

        /// <summary>
        /// Set by loadFile only once the file is known to exist, and before it is opened. A later
        /// open or read failure leaves it pointing at that file.
        /// </summary>
        private string m_strPath;
        private DateTime m_dtFile;

        private DateTime m_dtLoaded;
        private DateTime m_dtRef;

        /// <summary>
        /// Null until a decoder succeeds. Reset to null when a decoder throws.
        /// </summary>
        private Plane m_plImg;   // 画像．

        #endregion プライベートフィールド変数
        #region behavior

        public string strError {
                get { return m_strError; }
                }

        /// <summary>
        /// loadFile never clears old messages itself, so call this before a load if only that
        /// load's errors are wanted.
        /// </summary>
        public void clearErrMsg()
                {
                m_strError = null;
                }

        /// <summary>
        /// Separates messages with a blank line. Adding "A" to an empty error gives "A", and then
        /// adding "B" gives "A\n\nB". A null argument throws instead of being appended.
        /// </summary>
        private void addError(string strErrorArg)
                {
                if (strErrorArg == null) {
                    throw new ArgumentNullException("strErrorArg");
                    }

                if (m_strError == null) {
                    m_strError = "";
                    }
                else {
                    m_strError += "\n\n";
                    }
                m_strError += strErrorArg;
                }

        public DateTime dtFile
                {
                get {
                    return m_dtFile;
                    }
                }

        public DateTime dtLoaded { // 画像としてのロード時刻．
                get {
                    return m_dtLoaded;
                    }
                }

        public DateTime dtRef {
                get {
                    return m_dtRef;
                    }
                }

        #region static method

        /// <summary>
        /// Names the decoding routes that loadFile can try. Any value without its own switch case,
        /// such as undefined, falls to the System.Drawing branch.
        /// </summary>
        public enum DecImg {
            dotnet,
            charls,
            ijglossless,
            freeimg,
            aforge,
            undefined,
            }

        /// <summary>
        /// The file must exist and be readable. Reading the whole file happens before decoding
        /// starts.
        /// </summary>
        public bool loadFile(string strFileArg)
                {
                if (strFileArg == null) {
                    throw new ArgumentNullException("strFileArg");
                    }
                // Returns early without touching the path, timestamps or the current plane, so a
                // plane from an earlier load is still returned by plImg.
                if (!System.IO.File.Exists(strFileArg)) {
                    // エラーメッセージ
                    addError(dcmFile_str.loadFile_FileNotFound + "\n"
                            + string.Format(dcmFile_str._FILE, strFileArg) + "\n");
                    return true;
                    }
                m_strPath = strFileArg;
                // The last-write time is recorded before the open, so it is kept even if the open
                // then fails.
                m_dtFile = System.IO.File.GetLastWriteTime(m_strPath);
                System.IO.FileStream fsImg;
                try {
                    // FileShare.Read lets other readers open the file at the same time. The open
                    // fails if another handle is already writing to it.
                    fsImg = new System.IO.FileStream(strFileArg, System.IO.FileMode.Open,
                            System.IO.FileAccess.Read, System.IO.FileShare.Read);
                    }
                catch (Exception e) {
                    // エラーメッセージ
                    addError(dcmFile_str.loadFile_FileOpenError + "\n"
                            + string.Format(dcmFile_str._FILE, strFileArg) + "\n"
                            + string.Format(dcmFile_str._EX_MSG, e.Message) + "\n"
                            + e.StackTrace + "\n");
                    return true;
                    }
                byte[] adBuf;
                int lenBuf;
                try {
                    // The whole file is read into one array sized from the stream length, using a
                    // single Read call. The decoders work only on this array.
                    lenBuf = (int)fsImg.Length;
                    adBuf = new byte[lenBuf];
                    fsImg.Read(adBuf, 0, lenBuf);
                    fsImg.Close();
                    fsImg.Dispose();
                    fsImg = null;
                    }
                catch (Exception e) {
                    // エラーメッセージ
                    addError(dcmFile_str.loadFile_FileReadError + "\n"
                            + string.Format(dcmFile_str._FILE, strFileArg) + "\n"
                            + string.Format(dcmFile_str._EX_MSG, e.Message) + "\n"
                            + e.StackTrace + "\n");
                    return true;
                    }
                if (adBuf == null) {
                    return true;
                    }

                // m_dtLoaded is the time the bytes were read, not the time a decode succeeded.
                m_isOnceRead = true;
                m_dtLoaded = DateTime.Now;

                // image を読み込む．コンストラクタ system.drawing.Image.FromFile() は遅いらしい．

                bBuf bImg = new bBuf(adBuf);
                // Wraps the whole buffer, from offset 0 for its full length, for the library
                // decoders. The System.Drawing branch reads adBuf directly.
                bString cBuf = new bString(bImg, 0, bImg.lLen);
                string strErrMsg = null;

                DecImg[] adImgDec;
                // Signature check on the leading bytes. At least 10 bytes are needed because
                // indices up to 9 are read. When the check matches, the extension is never looked
                // at.
                if ((10 <= adBuf.Length) && (adBuf[0] == 0xFF) && (adBuf[1] == 0xD8) && (adBuf[2] == 0xFF)) {
                    if ((adBuf[3] == 0xE0) && (adBuf[6] == 0x4A) && (adBuf[7] == 0x46)
                             && (adBuf[8] == 0x49) && (adBuf[9] == 0x46)) {
                        adImgDec = new DecImg[2] {
                            DecImg.dotnet,
                            DecImg.freeimg,
                            };
                        }
                    else if ((adBuf[3] == 0xC3) && (adBuf[4] == 0x00) && (adBuf[5] == 0x0B) && (adBuf[6] == 0x10)) {
                        // Same order as for .ljpg and .ljpeg files, so this byte pattern is
                        // handled like an ijglossless file.
                        adImgDec = new DecImg[4] {
                            DecImg.ijglossless,
                            DecImg.dotnet,
                            DecImg.freeimg,
                            DecImg.charls,
                            };
                        }
                    else if ((adBuf[3] == 0xF7) && (adBuf[4] == 0x00)) {
                        // Same order as for the .jpegls, .jpls and .jls extensions, with charls
                        // tried first.
                        adImgDec = new DecImg[4] {
                            DecImg.charls,
                            DecImg.dotnet,
                            DecImg.freeimg,
                            DecImg.ijglossless,
                            };
                        }
                    else {
                        adImgDec = new DecImg[2] {
                            DecImg.dotnet,
                            DecImg.freeimg,
                            };
                        }
                    }

                else {
                    // Only reached when the leading bytes do not match. ToLower follows the
                    // current culture.
                    string strExt = FileSysPrinerix.MyPath.strExtFromFile(strFileArg).ToLower();
                    if (strExt == ".ljpg" || strExt == ".ljpeg") {
                        adImgDec = new DecImg[4] {
                            DecImg.ijglossless,
                            DecImg.dotnet,
                            DecImg.freeimg,
                            DecImg.charls,
                            };
                        }
                    else if (strExt == ".jpegls" || strExt == ".jpls" || strExt == ".jls") {
                        adImgDec = new DecImg[4] {
                            DecImg.charls,
                            DecImg.dotnet,
                            DecImg.freeimg,
                            DecImg.ijglossless,
                            };
                        }
                    else if (strExt == ".jp2" || strExt == ".j2c" || strExt == ".j2k" ||
                            strExt == ".jpf" || strExt == ".jpm" || strExt == ".jpx" || strExt == ".mj2") {
                        // These extensions start with freeimg, and ijglossless is never tried for
                        // them.
                        adImgDec = new DecImg[3] {
                            DecImg.freeimg,
                            DecImg.dotnet,
                            DecImg.charls,
                            };
                        }
                    else {
                        // Fallback order for any other file. ijglossless is not in it.
                        adImgDec = new DecImg[3] {
                            DecImg.dotnet,
                            DecImg.freeimg,
                            DecImg.charls,
                            };
                        }
                    }

                // Copied into a List so decoders can be taken from the front one at a time.
                List<DecImg> lsImgDec = new List<DecImg>(adImgDec);

                // Each pass takes the first remaining decoder. The loop ends when a decoder gives
                // a non-null plane or when the list is empty.
                while (0 < lsImgDec.Count) {
                    DecImg decm = lsImgDec[0];
                    lsImgDec.RemoveAt(0);

                    try {
                        switch (decm) {
                            case DecImg.charls:
                                {
                                // A message from the decoder is recorded even if a plane is
                                // returned too, and a non-null plane is still accepted.
                                m_plImg = Plane.calcPlaneFromBstrImgByCharLs(cBuf,
                                        Plane.Bool3.no, 1.0, 0.0, out strErrMsg);
                                if (strErrMsg != null) {
                                    addError(strErrMsg);
                                    }
                                break;
                                }
                            case DecImg.freeimg:
                                {
                                m_plImg = Plane.calcPlaneFromBstrByFreeImage(cBuf, false, 1.0, 0.0, out strErrMsg);
                                if (strErrMsg != null) {
                                    addError(strErrMsg);
                                    }
                                break;
                                }
                            case DecImg.ijglossless:
                                {
                                m_plImg = Plane.calcPlaneFromBstrImgByIjgLess(cBuf, false, 1.0, 0.0, out strErrMsg);
                                if (strErrMsg != null) {
                                    addError(strErrMsg);
                                    }
                                break;
                                }
                            // Handles DecImg.dotnet and any value without its own case.
                            default: // DecImg.dotnet その他の可能性．
                                {
                                System.IO.MemoryStream ms = new System.IO.MemoryStream(adBuf);
                                // On failure this constructor throws rather than returning null.
                                // The catch below records the error, and decoders later in the
                                // list are still tried.
                                System.Drawing.Bitmap img = new System.Drawing.Bitmap(ms);
                                // The GDI+ Bitmap is turned into a Plane, and no error message is
                                // added on this path.
                                m_plImg = new Plane(img); 
                                break;
                                }
                            } // switch

                        // This break is inside the try and not inside the switch, so it leaves the
                        // while loop and keeps the successful plane.
                        if (m_plImg != null) {
                            break;
                            }
                        }
                    catch (System.Exception e) {
                        // エラーメッセージ
                        addError(dcmFile_str.loadFile_FileReadError + "\n"
                                + string.Format(dcmFile_str._FILE, strFileArg) + "\n"
                                + string.Format(dcmFile_str._EX_MSG, e.Message) + "\n"
                                + e.StackTrace + "\n");
                        // An exception from any decoder is recorded, and the next decoder in the
                        // list is tried.
                        m_plImg = null;
                        }
                    }  // while (0 < lsImgDec.Count)

                // This is reached when every decoder returned null or threw. By then each decoder's message
                // has been collected in strError.
                if (m_plImg == null) {
                        // Failure leaves m_plImg null, so iImgWidth and iImgHeight return 0.
                        return true;
                    }

                return false;
                }

        /// <summary>
        /// Returns the plane from the last load. It is null if that load decoded nothing, and it is
        /// the earlier plane if that load stopped because the file was missing.
        /// </summary>
        public Plane plImg
                {
                get {
                    return m_plImg;
                    }
                }
        #endregion static method
        #endregion behavior
        // end of class ImgFile
        }
    }
