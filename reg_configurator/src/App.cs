/*
 * Holds the fixed set of companion programs that file types open with, each pairing an executable
 * file name with a display name and producing the shell command line written into registry open
 * commands. The static constructor builds one shared instance per program on first use of the
 * class. File types keep references to these instances to get their command line and to name the
 * program in their menu text.
 */
using System;
using System.Windows.Forms;

// ---------------------------------------------------------
// reg_configurator  .app
//   アプリ設定クラス
// ---------------------------------------------------------
namespace reg_configurator
{
    /// <summary>
    /// アプリ設定クラス
    /// </summary>
    public class App
    {
        //--------
        // field
        //--------

        /// <summary>
        /// exe名。
        /// </summary>
        private string m_strFileName;

        /// <summary>
        /// 表記名。
        /// </summary>
        private string m_strCommonName;

        /// <summary>
        /// 起動コマンド。
        /// </summary>
        private string m_strCmdLine;


        //--------
        // const
        //--------
        #region APP要素

        public static App appView;
        /// <summary>
        /// These shared instances are assigned by the static constructor below before any of them
        /// can be read.
        /// </summary>
        public static App appWlww;
        public static App appGam;
        public static App appClut;
        public static App appCombi;
        public static App appConv;
        public static App appTbm;
        public static App appMv;
        public static App appSh;

        #endregion

        //--------
        // ctor
        //--------
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="strFileNameArg">exe名。</param>
        /// <param name="strCommonNameArg">表記名。</param>
        public App(string strFileNameArg, string strCommonNameArg)
        {
            // The command-line override stays null here, so the strCmdLine getter derives the
            // default command until a caller sets one.
            m_strFileName = strFileNameArg;
            m_strCommonName = strCommonNameArg;
        }

        #endregion

        //--------
        // prop
        //--------
        #region プロパティ

        /// <summary>
        /// exe名。
        /// </summary>
        public string strFileName
        {
            get { return m_strFileName; }
        }

        /// <summary>
        /// 表記名。
        /// </summary>
        public string strCommonName
        {
            get { return m_strCommonName; }
        }

        /// <summary>
        /// 起動コマンド。nullだったらデフォルト。
        /// </summary>
        public string strCmdLine
        {
            get
            {
                // A non-null override set through the setter wins. Otherwise the command is built
                // from the folder the running executable started from, quoted so that a path with
                // spaces stays one argument, then %1 for the file being opened. For example, with
                // startup folder D and file dcm_viewer.exe the result is the quoted
                // D\dcm_viewer.exe, a space and %1.
                if(m_strCmdLine != null)
                {
                    return m_strCmdLine;
                }

                // 起動[space]%1 だとShift押しとかkeydownで問題出た
                return "\"" + System.Windows.Forms.Application.StartupPath + "\\" + m_strFileName + "\" %1";
            }

            // Setting null brings back the derived default command.
            set { m_strCmdLine = value; }
        }
        #endregion

        //--------
        // static
        //--------
        #region static

        static App()
        {
            // Each program gets exactly one shared instance, so a command-line override set on it
            // applies to every file type that uses that program.
            appView = new App("dcm_viewer.exe", "DICOM Viewer");
            appWlww = new App("wlww_editor.exe", "WL/WW Editor");
            appGam = new App("gamma_editor.exe", "Gamma Editor");
            appClut = new App("clut_editor.exe", "CLUT Editor");
            appCombi = new App("combi_editor.exe", "Combi Editor");
            appConv = new App("dcm_conv.exe", "DICOM Converter");
            appTbm = new App("tbl_maker.exe", "Table Maker");
            appMv = new App("file_mover.exe", "File Mover");
            appSh = new App("shortcut_maker.exe", "Shortcut Maker");
        }

        #endregion
    }
}
