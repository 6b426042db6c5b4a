/*
 * Describes each registry file type, the class key that extensions point to, with its key name,
 * optional earlier name, description, icon, shell verb and program. It checks, creates and deletes
 * that key under HKEY_CLASSES_ROOT. The static constructor builds one shared instance per type,
 * each tied to an App program, and collects them in aFtAll, while Ext instances add themselves to
 * a type's lstExt when the extension table is built. Ext.reg calls reg after pointing an extension
 * at the type, Ext.deleAll calls dele for each entry of aFtAll, and the methods return true on
 * failure.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Diagnostics;

// ---------------------------------------------------------
// reg_configurator  .ft
//   ファイル種別と名前の対応表
// ---------------------------------------------------------
namespace reg_configurator
{
    /// <summary>
    /// ファイル種別クラス。レジストリのOpenキー名を持つ。
    /// </summary>
    public class FileType
    {
        //--------
        // field
        //--------

        /// <summary>
        /// このファイルタイプの名前。
        /// </summary>
        private string m_strName;

        /// <summary>
        /// 過去の呼び名。
        /// </summary>
        public string strNameOld;

        /// <summary>
        /// このファイルタイプの説明文。
        /// </summary>
        public string strDesc;

        /// <summary>
        /// アイコンのマルチリソースファイルのパス。
        /// </summary>
        public string strPathIcon;

        /// <summary>
        /// アイコン切り出し番号。
        /// </summary>
        public int iIdxIcon;

        /// <summary>
        /// shell verb.nullならverb不使用。
        /// </summary>
        public string strVerb;

        /// <summary>
        /// shell verb desc.
        /// </summary>
        public string strVerbDesc;

        /// <summary>
        /// 対応アプリ。
        /// </summary>
        public App app;

        /// <summary>
        /// 拡張子。
        /// </summary>
        public List<Ext> lstExt;

        //--------
        // const
        //--------
        #region ファイル種別

        // 拡張子セット
        public static FileType ftDicom;

        /// <summary>
        /// Shared instances assigned in the static constructor; each holds the key name written as
        /// an extension's default value.
        /// </summary>
        public static FileType ftMhd;
        public static FileType ftRaw;
        public static FileType ftNifti;
        public static FileType ftAnaHdr;
        public static FileType ftAnaImg;

        public static FileType ftLess;
        public static FileType ftLs;
        public static FileType ftJp2k;
        public static FileType ftJpeg;
        public static FileType ftBitmap;
        public static FileType ftGif;
        public static FileType ftPng;
        public static FileType ftTiff;

        public static FileType ftVwFileDirList;
        public static FileType ftVwLog;
        public static FileType ftVwCapA;
        public static FileType ftVwCapC;

        public static FileType ftWlww;
        public static FileType ftGamma;
        public static FileType ftClut;
        public static FileType ftCombi;

        public static FileType ftCnvIn;
        public static FileType ftCnvCnv;
        public static FileType ftCnvScr;

        public static FileType ftTbmFl;
        public static FileType ftTbmTl;

        public static FileType ftMove;
        public static FileType ftShort;

        // 拡張子セット終わり

        public static FileType[] aFtAll;

        #endregion

        //--------
        // ctor
        //--------
        #region コンストラクタ

        /// <summary>
		/// FtOをコンストラクトする。
		/// </summary>
		/// <param name="strNameArg">タイプ名称</param>
		/// <param name="strDescArg">説明文</param>
		/// <param name="appArg">対応アプリ</param>
        public FileType(string strNameArg, string strDescArg, App appArg)
        {
            // Only the name is required, since it is the registry key. Description and program may
            // be null, and a null program leaves the type without a shell verb.
            if (strNameArg == null)
            {
                throw new ArgumentNullException("strNameArg");
            }

            m_strName = strNameArg;
            strDesc = strDescArg;
            app = appArg;

            // iniVerb reads app, so the program must be stored before this call.
            iniVerb();

            // Starts empty; Ext constructors append to it.
            lstExt = new List<Ext>();
        }

        /// <summary>
        /// FtOをコンストラクトする。
        /// </summary>
        /// <param name="strNameArg">タイプ名称</param>
        /// <param name="strDescArg">説明文</param>
        /// <param name="appArg">対応アプリ</param>
        /// <param name="strOldArg">過去の呼び名</param>
        public FileType(string strNameArg, string strDescArg, App appArg, string strOldArg)
        {
            // Same as the three-argument form, plus the earlier key name that Ext still treats as
            // registered and that reg deletes.
            if (strNameArg == null)
            {
                throw new ArgumentNullException("strNameArg");
            }

            m_strName = strNameArg;
            strDesc = strDescArg;
            app = appArg;
            strNameOld = strOldArg;

            iniVerb();

            lstExt = new List<Ext>();
        }

        /// <summary>
        /// verbの初期化。
        /// </summary>
        private void iniVerb()
        {
            // Without a program there is no command to run, so strVerb stays null and reg writes
            // no shell key.
            if (app == null)
            {
                return;
            }

            // Each type with a program gets the plain open verb, so reg writes shell\open\command
            // for it.
            strVerb = "open";
            // The menu text comes from a localized format string filled with the program's display
            // name.
            strVerbDesc = string.Format(FileType_str._OPEN_WITH, app.strCommonName);
        }

        #endregion

        //--------
        // prop
        //--------
        #region プロパティ

        /// <summary>
        /// このファイルタイプの名前。
        /// </summary>
        public string strName
        {
            get { return m_strName; }
        }

        #endregion

        //--------
        // method
        //--------
        #region レジストリ登録/解除

        /// <summary>
		/// このファイル種別がレジストリに登録されているか。
		/// </summary>
		/// <param name="isRegOut">登録されていればTRUE。</param>
		/// <param name="strMsgOut">エラー時のメッセージ。</param>
		/// <returns>エラーならTRUE。</returns>
        public bool isReged(out bool isRegOut, out string strMsgOut)
        {
            isRegOut = false;
            strMsgOut = null;

            try
            {
                // Registered means only that the type key exists; its description, verb and
                // command are not checked.
                RegistryKey rkTypA = Registry.ClassesRoot.OpenSubKey(m_strName);
                if (rkTypA != null)
                {
                    // Registration alway exist.
                    isRegOut = true;
                    rkTypA.Close();
                }
            }
            catch (Exception e)
            {
                strMsgOut = "reg_configurator.Ext.isReged()\n" + e.Message + "\n" + e.StackTrace;
                return true;
            }

            return false;
        }

        /// <summary>
		/// ファイル種別ftをレジストリに登録する。
		/// </summary>
		/// <param name="strMsgOut">エラー時のメッセージ。</param>
		/// <returns>エラーならTRUE。</returns>
        public bool reg(out string strMsgOut)
        {
            strMsgOut = null;

            try
            {
                // PRINERIX.hdrキー
                RegistryKey rkTyp = Registry.ClassesRoot.CreateSubKey(m_strName);
                // The type key's default value is the description text for files of this type.
                rkTyp.SetValue("", strDesc);

                // shell成してverb
                if (strVerb != null)
                {
                    // For the open verb this builds the type's shell\open key holding the menu
                    // text, then its command subkey holding the program's command line.
                    rkTyp = rkTyp.CreateSubKey("shell\\" + strVerb);
                    rkTyp.SetValue("", strVerbDesc);

                    rkTyp = rkTyp.CreateSubKey("command");
                    // strCmdLine comes from the shared App instance, so any override set there is
                    // written here.
                    rkTyp.SetValue("", app.strCmdLine);
                    rkTyp.Close();
                }

                // rkTyp終了
                rkTyp.Close();

                // DefaultIcon
                if (strPathIcon != null)
                {
                    // The icon reference uses the path,index form, so path P with index 2 gives
                    // "P,2".
                    RegistryKey rkDicon = Registry.ClassesRoot.CreateSubKey(m_strName + "\\DefaultIcon");
                    rkDicon.SetValue("", strPathIcon + "," + iIdxIcon.ToString());
                    rkDicon.Close();
                }

                // 旧Openキーがあったら、削除
                if (strNameOld != null)
                {
                    // Removes the key under the previous name, if there is one.
                    Registry.ClassesRoot.DeleteSubKeyTree(strNameOld, false);
                }
            }
            catch (Exception e)
            {
                // Also reached if deleting the earlier-name key fails; the false argument above
                // covers only that key being absent.
                strMsgOut = "reg_configurator.FileType.dele()\n" + e.Message + "\n" + e.StackTrace;
                return true;
            }

            return false;
        }

        /// <summary>
		/// ファイル種別ftをレジストリから削除する。
		/// </summary>
		/// <param name="strMsgOut">エラー時のメッセージ。</param>
		/// <returns>エラーならTRUE。</returns>
        public bool dele(out string strMsgOut)
        {
            strMsgOut = null;

            try
            {
                // Deletes the type key and everything under it, including the shell verb and icon.
                // A type that was never registered makes this throw and return true.
                Registry.ClassesRoot.DeleteSubKeyTree(m_strName);
            }
            catch (Exception e)
            {
                strMsgOut = "reg_configurator.FileType.dele()\n" + e.Message + "\n" + e.StackTrace;
                return true;
            }

            return false;
        }

        #endregion

        //--------
        // static
        //--------
        #region static

        static FileType()
        {
            // DICOM files keep their earlier name as strNameOld, so Ext treats extensions still
            // pointing at it as registered, and reg deletes that key.
            ftDicom = new FileType("PRINERIX.Dicom", FileType_str.dicom, App.appView, "DICOM");

            // These image and volume formats all open in the viewer program.
            ftMhd = new FileType("PRINERIX.Mhd", FileType_str.mhd, App.appView);
            ftRaw = new FileType("PRINERIX,Raw", FileType_str.raw, App.appView);
            ftNifti = new FileType("PRINERIX.Nifti", FileType_str.nifti, App.appView);
            ftAnaHdr = new FileType("PRINERIX.Analyze.hdr", FileType_str.hdr, App.appView);
            ftAnaImg = new FileType("PRINERIX.Analyze.img", FileType_str.img, App.appView);

            ftLess = new FileType("PRINERIX.Lossless_JPEG", FileType_str.less, App.appView);
            ftLs = new FileType("PRINERIX.Jpeg-LS", FileType_str.ls, App.appView);
            ftJp2k = new FileType("PRINERIX.Jpeg2K", FileType_str.jp2k, App.appView);
            ftJpeg = new FileType("PRINERIX.Jpeg", FileType_str.jpeg, App.appView);
            ftBitmap = new FileType("PRINERIX.Bitmap", FileType_str.bimap, App.appView);
            ftGif = new FileType("PRINERIX.Gif", FileType_str.gif, App.appView);
            ftPng = new FileType("PRINERIX.Png", FileType_str.png, App.appView);
            ftTiff = new FileType("PRINERIX.Tiff", FileType_str.tiff, App.appView);

            // The viewer's own list, log and capture files also have earlier names, which reg
            // replaces.
            ftVwFileDirList = new FileType("PRINERIX.Vw.FileDirL", FileType_str.dcmvf, App.appView, "DICOM_FILE_FOLDER_LIST");
            ftVwLog = new FileType("PRINERIX.Vw.Log", FileType_str.dcmvl, App.appView, "DICOM_VIEWER_LOG");
            ftVwCapA = new FileType("PRINERIX.Vw.CapA", FileType_str.dcmva, App.appView, "DICOM_VIEWER_CAPTUREALL");
            ftVwCapC = new FileType("PRINERIX.Vw.CapC", FileType_str.dcmvc, App.appView, "DICOM_VIEWER_CAPTURE");

            // Each settings editor has its own program, so its open command starts that program
            // instead of the viewer.
            ftWlww = new FileType("PRINERIX.Wlww", FileType_str.wlww, App.appWlww);
            ftGamma = new FileType("PRINERIX.Gamma", FileType_str.gamma, App.appGam);
            ftClut = new FileType("PRINERIX.Clut", FileType_str.clut, App.appClut);
            ftCombi = new FileType("PRINERIX.Combi", FileType_str.combi, App.appCombi);
            
            ftCnvIn = new FileType("PRINERIX.Cnv.In", FileType_str.dcmci, App.appConv, "DICOM_CONV_INPUT_SETTING");
            ftCnvCnv = new FileType("PRINERIX.Cnv.Cnv", FileType_str.dcmcc, App.appConv, "DICOM_CONV_CONV_SETTING");
            ftCnvScr = new FileType("PRINERIX.Cnv.Scr", FileType_str.dcmcs, App.appConv, "DICOM_CONV_CONV_SCRIPT");

            ftTbmFl = new FileType("PRINERIX.Tbm.FileL", FileType_str.tbmfl, App.appTbm);
            ftTbmTl = new FileType("PRINERIX.Tbm.TagL", FileType_str.tbmtl, App.appTbm);

            // None of the extensions created in Ext's static constructor points to these two
            // types; deleAll still removes them through aFtAll.
            ftMove = new FileType("PRINERIX.Mv.Cnf", FileType_str.dcmmm, App.appMv, "FILE_MOVER_SETTING_FILE");
            ftShort = new FileType("PRINERIX.Sh.Cnf", FileType_str.dcmsh, App.appSh, "SHORTCUT_MAKER_SETTING_FILE");

            // deleAll walks this array, so a type not listed here is never removed.
            aFtAll = new FileType[]
            {
                // dcm_viewer
                ftDicom,
                ftMhd,
                ftRaw,
                ftNifti,
                ftAnaHdr,
                ftAnaImg,

                ftLess,
                ftLs,
                ftJp2k,
                ftJpeg,
                ftBitmap,
                ftGif,
                ftPng,
                ftTiff,

                ftVwFileDirList,
                ftVwLog,
                ftVwCapA,
                ftVwCapC,

                // editor
                ftWlww,
                ftGamma,
                ftClut,
                ftCombi,

                // converter
                ftCnvIn,
                ftCnvCnv,
                ftCnvScr,

                // table maker
                ftTbmFl,
                ftTbmTl,

                // mover
                ftMove,

                // shortcut
                ftShort
            };
        }

        #endregion
    }
}
