/*
 * Walks a chosen root directory tree one directory per timer tick, handing each directory to
 * DirDcm and showing approximate progress. The walk position is m_lstStrDir, the names below
 * m_strDirRoot, with two parallel lists of sibling counts and indices per level used for the
 * progress bar. findNextDir advances this position in sorted depth-first order and skips folders
 * named _DCM_INF. timerMain calls processOneDir, which processes getStrCurPath() and then moves
 * on, while the isStarted and isPaused properties switch the timer and the controls. Each new
 * position is kept in the strCurDir setting, and FormMain_Shown rebuilds the lists from it to
 * offer a resume after a restart.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ui_prinerix;
using misc;
using FileSysPrinerix;
using dcm_lib;

namespace idx_maker {
    public partial class FormMain : Form {
        /// ctor
        public FormMain() { //{{{
            // .NET frame work 2.0 のバグ対策 {{{
            DateTime dtInstall = appSetting.dtInstall;
            // dtInstall defaults to 1753-01-01 in the settings, so any value before 1900 counts as
            // unset: Upgrade pulls values from an earlier settings version, and if that still
            // gives none, the current time is stored.
            DateTime CnvDateMin = new DateTime(1900, 1, 1);
            if (dtInstall < CnvDateMin) {
                /// 古い設定から値を拾う
                appSetting.Upgrade();
                /// それでもおかしいときは...
                if (appSetting.dtInstall < CnvDateMin) {
                    appSetting.dtInstall = DateTime.Now;
                }
            }
            // }}}
            // 応急処置 {{{
            string strLang = "";
            // Only 1 (en) and 2 (ja) force a culture; 0 or any other value leaves strLang empty
            // and the UI culture unchanged.
            switch (appSetting.iLang) {
                case 1: strLang = "en"; break;
                case 2: strLang = "ja"; break;
            }
            if (strLang != null && 0 < strLang.Length) {
                // This runs before InitializeComponent because the resource manager there loads
                // control texts for the current UI culture, so a new cmBLang choice only shows at
                // the next launch.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(strLang);
            }
            // }}}

            m_lstStrDir = new List<string>();
            // findNextDir and FormMain_Shown keep these two lists at one entry per level alongside
            // m_lstStrDir.
            m_lstIProgAll = new List<int>();
            m_lstIProgCur = new List<int>();
            InitializeComponent();
            // Stays false until FormMain_Load finishes, so the SelectedIndexChanged raised when
            // Load sets cmBLang neither shows the message nor saves.
            m_isLoaded = false;
        } // FormMain() }}}

        /// 設定情報
        private Properties.Settings appSetting = Properties.Settings.Default;

        /// 初期化完了フラグ
        private bool m_isLoaded;
        /// 処理中フラグ
        private bool m_isProcessing;
        /// 開始フラグ
        private bool m_isStarted;
        /// 中止フラグ
        private bool m_isPaused;
        /// ルートディレクトリ
        private string m_strDirRoot;
        /// ソートされたディレクトリ群
        private List<string> m_lstStrDir;
        /// 進度制御用: 全ディレクトリ数
        private List<int> m_lstIProgAll;
        /// 進度制御用: 現在位置探査済みディレクトリ数
        private List<int> m_lstIProgCur;

        /// common common {{{
        private void errMsg(Exception exArg) { //{{{
            // Shows the message in the localized error format, followed by the stack trace.
            MessageBox.Show(this, string.Format(FormMain_str._ERR, exArg.Message)
                    + "\n" + exArg.StackTrace);
        } // errMsg() }}}
        private void updateStatusText(string strArg) { //{{{
            if (strArg == null) {
                txtBStatus.Text = "";
            } else {
                txtBStatus.Text = strArg;
            }
            // Repaints at once, because the walk runs on the UI thread and the box would otherwise
            // wait until the handler returns.
            txtBStatus.Refresh();
        } // updateStatusText() }}}
        /// モード管理他 mode maintenance etc... {{{
        /// 開始モード
        private bool isStarted {
            get { return m_isStarted; }
            set {
                m_isStarted = value;
                // Besides the flag, this sets the Start/Stop caption, enables Pause only while
                // running, and locks the path and option controls so they cannot change mid-walk.
                btnStartS.Text = (m_isStarted) ? FormMain_str._BTN_STOP : FormMain_str._BTN_START;
                btnPauseR.Enabled = m_isStarted;
                txtBDir.Enabled = !m_isStarted;
                btnRef.Enabled = !m_isStarted;
                chkBSub.Enabled = !m_isStarted;
                chkBIgnorePrevIdx.Enabled = !m_isStarted;
                // m_isPaused is not reset here, so stopping while paused and starting again leaves
                // the timer off until Resume is clicked.
                timerMain.Enabled = m_isStarted && !m_isPaused;
            }
        }
        /// 中止モード
        private bool isPaused {
            get { return m_isPaused; }
            set {
                m_isPaused = value;
                btnPauseR.Text = (m_isPaused) ? FormMain_str._BTN_RESUME : FormMain_str._BTN_PAUSE;
                timerMain.Enabled = m_isStarted && !m_isPaused;
            }
        }
        /// }}}
        /// }}} common common

        /// 現在パスを組み立て
        private string getStrCurPath() { //{{{
            // Joins the root and each level name with a single backslash, trimming a trailing one
            // first; for example root "C:\data\" with ["a","b"] gives "C:\data\a\b". An empty list
            // gives the root itself, which is why the first tick after Start processes the root.
            string strRetVal = m_strDirRoot;
            for (int i = 0; i < m_lstStrDir.Count; i++) {
                strRetVal = strRetVal.TrimEnd('\\') + "\\" + m_lstStrDir[i];
            }

            return strRetVal;
        } // getStrCurPath() }}}

        /// サブディレクトリ一覧
        /// <summary>
        /// Directory.GetDirectories with each entry written as the given parent, '\' and the name,
        /// the form getStrCurPath builds; Mono joins them with '/', which the walk's comparisons
        /// would not match.
        /// </summary>
        private static string[] getDirs(string strParentArg) { //{{{
            string[] strDir = System.IO.Directory.GetDirectories(strParentArg);
            for (int i = 0; i < strDir.Length; i++) {
                strDir[i] = strParentArg.TrimEnd('\\') + "\\" + System.IO.Path.GetFileName(strDir[i]);
            }
            return strDir;
        } // getDirs() }}}

        /// 次のディレクトリに行く
        private bool findNextDir() { //{{{
            // Returns true when the walk is over and false after moving on: first into the current
            // directory's first sorted child, otherwise to the next sibling, climbing a level each
            // time a level runs out.
            bool isOk = false;
            string strCurPath = getStrCurPath();

            // 存在チェック {{{
            if (!System.IO.Directory.Exists(strCurPath)) {
                MessageBox.Show(this, FormMain_str.findNextDir_RemovedMsg
                        + "\n" + FormMain_str._DIR + strCurPath);
                updateStatusText(FormMain_str.findNextDir_RemovedStatus + strCurPath);
                // Clearing and saving strCurDir drops the resume point, so FormMain_Shown offers
                // no resume for a walk that has ended.
                appSetting.strCurDir = "";
                appSetting.Save();
                return true; // 終了
            }
            // }}}
            // サブ無し {{{
            if (!chkBSub.Checked) {
                // With subdirectories off, only the root is processed and the walk ends after it.
                prog.Value = prog.Maximum;
                MessageBox.Show(this, FormMain_str.findNextDir_FinishedMsg);
                updateStatusText(FormMain_str.findNextDir_FinishedStatus);
                appSetting.strCurDir = "";
                appSetting.Save();
                return true; // 終了
            }
            // }}}
            string[] strDir = getDirs(strCurPath);
            if (strDir != null && 0 < strDir.Length) {
                // Sorting fixes the visit order, and so the stored resume point, whatever order
                // the file system returns.
                Array.Sort(strDir);
                foreach(string strDd in strDir) { //substr after parent
                    // Strips the parent path and its separator to leave the bare name; this works
                    // because getDirs builds every entry from the same parent string.
                    string strDi = strDd.Substring(strCurPath.TrimEnd('\\').Length+1); // 単なるディレクトリ名
                    if ("_DCM_INF" == strDi) continue;
                    isOk = true;
                    m_lstStrDir.Add(strDi);
                    break;
                }
                if (isOk) {
                    // This level starts at 0 of all entries, and the count includes any _DCM_INF
                    // folder.
                    m_lstIProgAll.Add(strDir.Length);
                    m_lstIProgCur.Add(0);
                    prog.Value = iCurProgress(prog.Maximum);
                    appSetting.strCurDir = getStrCurPath();
                    return false;
                }
            }
            // There is no child to enter, so the loop looks for the next sibling of the deepest
            // level and, if that level is exhausted, pops it and tries the level above.
            while (true) {
                string strParent = m_strDirRoot;
                // The parent is the root plus every level but the last; with one level it is the
                // root.
                for (int i = 0; i < m_lstStrDir.Count - 1; i++) {
                    strParent = strParent.TrimEnd('\\') + "\\" + m_lstStrDir[i];
                }
                strDir = getDirs(strParent);
                Array.Sort(strDir);
                strCurPath = getStrCurPath();
                for (int i = 0; i < strDir.Length; i++) {
                    if (strDir[i].EndsWith("\\_DCM_INF")) continue;
                    // The first sorted sibling that compares greater than the current full path
                    // becomes the next position, replacing the last level and its progress index.
                    if (string.Compare(strCurPath, strDir[i]) < 0) {
                        m_lstStrDir.RemoveAt(m_lstStrDir.Count - 1);
                        m_lstStrDir.Add(strDir[i].Substring(strParent.TrimEnd('\\').Length + 1));
                        m_lstIProgAll.RemoveAt(m_lstIProgAll.Count - 1);
                        m_lstIProgAll.Add(strDir.Length);
                        m_lstIProgCur.RemoveAt(m_lstIProgCur.Count - 1);
                        m_lstIProgCur.Add(i);
                        prog.Value = iCurProgress(prog.Maximum);
                        appSetting.strCurDir = getStrCurPath();
                        return false;
                    }
                }

                // 上に戻って、先に進める - 終了判定も
                if (m_lstStrDir.Count <= 1) {
                    prog.Value = prog.Maximum;
                    MessageBox.Show(this, FormMain_str.findNextDir_FinishedAllMsg);
                    updateStatusText(FormMain_str.findNextDir_FinishedAllStatus);
                    appSetting.strCurDir = "";
                    return true; // 終了
                }
                m_lstStrDir.RemoveAt(m_lstStrDir.Count - 1);
                m_lstIProgAll.RemoveAt(m_lstIProgAll.Count - 1);
                m_lstIProgCur.RemoveAt(m_lstIProgCur.Count - 1);
            }
        } // findNextDir() }}}

        /// 大体のパーセント値を戻す
        private int iCurProgress(int iMaxArg) { //{{{
            // Folds the levels from deepest to shallowest, each step adding the deeper fraction to
            // this level's index and dividing by its count. For example, counts [4,3] and indices
            // [1,2] give (2/3+1)/4 ≈ 0.417, so 41 for a maximum of 100; empty lists give 0.
            double dRetVal = 0.0f;

            for (int i = m_lstIProgAll.Count - 1; 0 <= i; i--) {
                dRetVal = (dRetVal + m_lstIProgCur[i]) / m_lstIProgAll[i];
            }

            return (int)(dRetVal * iMaxArg);
        } // iCurProgress() }}}

        /// メッセージ表示 // {{{
        public void MsgDlg(string strMsgArg) {
            MessageBox.Show(this, "Error:" + strMsgArg);
        }
        /// <summary>
        /// Like MsgDlg, but also stops the walk.
        /// </summary>
        public void MsgDlgLast(string strMsgArg) {
            MessageBox.Show(this, "Error:" + strMsgArg);
            isStarted = false;
        } // }}}

        /// Main. 1ディレクトリ分のインデックスを作る // {{{
        private void processOneDir() {
            bool isDirErr = false;

            try {
                // MessageBox.Show inside this method runs a modal loop during which timerMain can
                // tick again, and this flag makes such a nested call return at once.
                if (this.m_isProcessing) return;
                this.m_isProcessing = true;

                // インデックス作成
                string strDir = getStrCurPath();
                // The first try has no finally, so the flag is cleared by hand on this early
                // return.
                if (strDir.EndsWith(@"\_DCM_INF")) { this.m_isProcessing = false; return; }
                updateStatusText(FormMain_str.processOneDir_ProcessingDirStatus + strDir);
                DirDcm dirTmp = new DirDcm();
                dirTmp.strDirPath = strDir;
                // The checkbox is read for each directory, and it cannot change during a walk
                // because isStarted disables it.
                dirTmp.isIgnorePrevIdx = chkBIgnorePrevIdx.Checked;
                // ちょっと最適化
                dirTmp.isCacheImgOnFile = false;
                dirTmp.isCacheImgOnMem = false;
                dirTmp.isCacheSrcOnMem = false;
                dirTmp.loadDirLite();
                dirTmp.close();
            } catch (Exception ex) {
                this.errMsg(ex);
                isDirErr = true;
            }
            try {
                if (isDirErr) {
                    DialogResult dr = MessageBox.Show(this, FormMain_str.processOneDir_ErrMsg
                            , FormMain_str._ERR_TITLE
                            , MessageBoxButtons.AbortRetryIgnore
                            , MessageBoxIcon.Question
                            , MessageBoxDefaultButton.Button1);
                    // Abort stops the walk, Retry returns without advancing so the next tick
                    // processes the same directory again, and Ignore falls through to move on.
                    switch (dr) {
                        case DialogResult.Abort: isStarted = false; return;
                        case DialogResult.Ignore: break;
                        case DialogResult.Retry: return;
                    }
                }

                // 次ディレクトリ検索
                if (this.findNextDir()) {
                    isStarted = false;
                }

                GC.Collect();

            }
            catch (Exception ex) {
                this.errMsg(ex);
            } finally {
                this.m_isProcessing = false;
            }
        } // }}}

        /// イベントハンドラ event handlers {{{
        /// main to... // {{{
        private void timerMain_Tick(object sender, EventArgs e) {
            this.processOneDir();
        } // }}}
        /// 初! loaded {{{
        private void FormMain_Load(object sender, EventArgs e) {
            try {
                Wnd.setWithinScreen(this, appSetting.ptFormMain);
                txtBDir.Text = appSetting.strDirRoot;
                chkBSub.Checked = appSetting.isSub;
                chkBIgnorePrevIdx.Checked = appSetting.isIgnorePrev;
                // 応急処置 {{{
                int iLangTmp = appSetting.iLang;
                // A stored index outside the item range falls back to 0, so setting SelectedIndex
                // cannot throw.
                if (iLangTmp < 0 || cmBLang.Items.Count <= iLangTmp) iLangTmp = 0;
                cmBLang.SelectedIndex = iLangTmp;
                // }}}
                this.m_isLoaded = true;
            } catch (Exception exSav) {
            }
        } // }}}
        /// 最! closing {{{
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e) {
            try {
                // Save also writes the last strCurDir that findNextDir assigned, and that value is
                // what FormMain_Shown offers to resume.
                appSetting.ptFormMain = this.Location;
                appSetting.strDirRoot = txtBDir.Text;
                appSetting.isSub = chkBSub.Checked;
                appSetting.isIgnorePrev = chkBIgnorePrevIdx.Checked;
                appSetting.Save();
            } catch (Exception exSav) {
            }
        } // }}}
        /// leloaded, recover {{{
        private void FormMain_Shown(object sender, EventArgs e) {
            string strCur = appSetting.strCurDir;
            // An empty strCurDir means there is no unfinished walk.
            if (strCur.Length < 1) return;

            bool isError = false;
            this.m_strDirRoot = txtBDir.Text;
            if (this.m_strDirRoot.Length < 1 || !System.IO.Directory.Exists(this.m_strDirRoot)) isError = true;
            if (strCur.Length < 1 || !System.IO.Directory.Exists(strCur)) isError = true;
            // The saved directory must lie under the root, compared without case; the Substring
            // below depends on this.
            if (!strCur.StartsWith(this.m_strDirRoot.TrimEnd('\\') + "\\", StringComparison.OrdinalIgnoreCase)) isError = true;

            if (isError) {
                appSetting.strCurDir = "";
                return;
            }

            if (DialogResult.Yes != MessageBox.Show(this, FormMain_str.FormMain_Shown_Resume1
                    + "\n" + FormMain_str.FormMain_Shown_Resume2, FormMain_str._APP_TITLE, MessageBoxButtons.YesNo)) {
                appSetting.strCurDir = "";
                return;
            }

            // For example, root "C:\data" and saved "C:\data\a\b" leave "a\b", which splits into
            // "a" and "b".
            strCur = strCur.Substring(this.m_strDirRoot.TrimEnd('\\').Length+1);
            char[] chDiv = { '\\' };
            string[] strDv = strCur.Split(chDiv);
            bool isErrd = false;
            // Each segment is pushed and its index among the sorted siblings recorded, rebuilding
            // the lists findNextDir would have; the match uses exact, case-sensitive string
            // equality.
            foreach (string strDv1 in strDv) {
                isErrd = false;
                string strParent = getStrCurPath();
                string[] strDir = getDirs(strParent);
                Array.Sort(strDir);
                this.m_lstStrDir.Add(strDv1);
                string strCurPath = getStrCurPath();
                for (int i = 0; i < strDir.Length; i++) {
                    if (strDir[i] == strCurPath) {
                        m_lstIProgAll.Add(strDir.Length);
                        m_lstIProgCur.Add(i);
                        isErrd = true;
                        break;
                    }
                }
                // When a segment is not found the walk is not started, and btnStartS_Click clears
                // the partly filled lists before any new walk.
                if (!isErrd) {
                    MessageBox.Show(this, FormMain_str.FormMain_Shown_ResumeFailed, FormMain_str._ERR_TITLE);
                    return;
                }
            }
            // Starting the timer makes the next tick process the saved directory itself, the one
            // findNextDir last moved to.
            isStarted = true;
        } // }}}
        /// じゃあ btnOpen_Click {{{
        private void btnOpen_Click(object sender, EventArgs e) {
            try {
                string strFld = this.txtBDir.Text;
                if (strFld == null || strFld.Length < 1) {
                    MessageBox.Show(this, FormMain_str._DIR_NotSpecified);
                    this.txtBDir.Focus();
                    return;
                }
                Share.openShell(strFld);
            } catch (Exception ex) {
                this.errMsg(ex);
            }
        } // }}}
        // btnRef_Click {{{
        private void btnRef_Click(object sender, EventArgs e) {
            try {
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                fbd.SelectedPath = MyPath.strPathDirExistUp(this.txtBDir.Text, false);
                if (DialogResult.OK != fbd.ShowDialog(this)) {
                    fbd.Dispose();
                    return;
                }

                this.txtBDir.Text = fbd.SelectedPath;

            } catch (Exception ex) {
                this.errMsg(ex);
            }
        } // }}}
        // btnStartS_Click {{{
        private void btnStartS_Click(object sender, EventArgs e) {
            try {
                // A click while running only stops the walk; the position lists stay until the
                // next start clears them.
                if (isStarted) {
                    isStarted = false;
                    return;
                }

                this.m_strDirRoot = this.txtBDir.Text;
                if (!System.IO.Directory.Exists(this.m_strDirRoot)) {
                    MessageBox.Show(this, FormMain_str._DIR_NotExist);
                    this.txtBDir.Focus();
                    return;
                }

                // Clearing the lists makes the new walk begin at the root.
                this.m_lstStrDir.Clear();
                this.m_lstIProgAll.Clear();
                this.m_lstIProgCur.Clear();

                isStarted = true;
                appSetting.Save();

            } catch (Exception ex) {
                this.errMsg(ex);
            }
        } // }}}
        // btnPauseR_Click {{{
        private void btnPauseR_Click(object sender, EventArgs e) {
            try {
                isPaused = !isPaused;
            } catch (Exception ex) {
                this.errMsg(ex);
            }
        } // }}}
        // btnExit_Click {{{
        private void btnExit_Click(object sender, EventArgs e) {
            try {
                // This is true when the click arrives during processOneDir, such as while one of
                // its dialogs is open, and then the walk is stopped instead of the form closing.
                if (this.m_isProcessing) {
                    MessageBox.Show(this, FormMain_str.btnExit_Click_Processing);
                    isStarted = false;
                    return;
                }
                Close();
            } catch (Exception ex) {
                this.errMsg(ex);
            }
        } // }}}
        /// cmBLang_SelectedIndexChanged {{{
        private void cmBLang_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                // Only after Load does a change save the new index, which takes effect at the next
                // launch because the culture is applied in the constructor.
                if (m_isLoaded) {
                    MessageBox.Show(this, FormMain_str.cmBLang_SelectedIndexChanged_Msg, FormMain_str._ERR_TITLE);
                    appSetting.iLang = cmBLang.SelectedIndex;
                    appSetting.Save();
                }
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        } // }}}
        /// イベントハンドラ event handlers }}}
    }
}
