/*
 * Renames a tree of image folders from header values when Rename is clicked. btnRename_Click
 * compiles the study and series templates into m_lstCmdSt and m_lstCmdAc, and procStDir then
 * descends numDir levels to each study folder. There, procAcDir renames each subfolder that holds
 * a loadable file, using the series template. It searches deeper when no file loads, or defers to
 * procSeriesInfo when seriesinfo.txt exists, and it leaves the last header in m_df. procStDir then
 * renames and stamps the study folder from m_df. Each step returns true to abort the whole run,
 * and failing file operations ask whether to retry up to MaxTry times.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

namespace folder_renamer {

    /// <summary>
    /// Main form. It renames the study folders that lie numDir levels below the chosen folder, and
    /// the series folders inside them, using name templates filled from image headers. It also sets
    /// the folder timestamps.
    /// </summary>
    public class FormMain: Form {

        /// <summary>
        /// Designer container; Dispose releases it only when it has been created and the form is
        /// being disposed explicitly.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnRename;
        private System.Windows.Forms.Button btnFolderRef;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtBDir;
        private System.Windows.Forms.Button btnAbout;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Number of directory levels from the chosen folder down to the study folders. The
        /// designer caps it at 8, and FormMain_Load passes the saved level through withinMaxMin
        /// with the control's limits.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numDir;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox grpBSt;
        private System.Windows.Forms.RadioButton rBtnStOld;
        private System.Windows.Forms.RadioButton rBtnStCustom;
        private System.Windows.Forms.TextBox txtBSt;
        private System.Windows.Forms.GroupBox grpBAc;
        private System.Windows.Forms.TextBox txtBAc;
        private System.Windows.Forms.RadioButton rBtnAcCustom;
        private System.Windows.Forms.RadioButton rBtnAcOld;
        private System.Windows.Forms.Label lblLink1;
        private System.Windows.Forms.Label lblLink2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmBLang;
        private System.Windows.Forms.Button btnFolderOpen;
        private System.Windows.Forms.CheckBox chkBConfirm;

        // 処理の最大試行回数
        private const int MaxTry = 5;

        /// <summary>
        /// Stays false until FormMain_Load completes, so restoring the saved language index does
        /// not show the restart notice. iniVals also sets it to false at the start of every rename
        /// run.
        /// </summary>
        private bool m_isLoaded;
        /// <summary>
        /// Compiled study-folder template. btnRename_Click rebuilds it before each run, and
        /// procStDir evaluates it through calcPath.
        /// </summary>
        private List<path_scr.PathCmd> m_lstCmdSt;
        /// <summary>
        /// Compiled series-folder template, evaluated by procAcDir for each subfolder that yields a
        /// loadable file.
        /// </summary>
        private List<path_scr.PathCmd> m_lstCmdAc;
        /// <summary>
        /// Header shared between the two levels. procStDir clears it, procAcDir overwrites it with
        /// each header it uses, and procStDir names the study folder from whatever is left, so with
        /// several series the last one handled wins.
        /// </summary>
        private dcm_lib.dcmFile m_df;
        /// <summary>
        /// Culture name picked by iniVals from the saved index, or null when the system UI language
        /// is kept.
        /// </summary>
        public string strLang;

        /// <summary>
        /// Default settings instance; values assigned to it persist only after a call to Save.
        /// </summary>
        private folder_renamer.Properties.Settings appSetting = folder_renamer.Properties.Settings.Default;

        /// <summary>
        /// Releases the designer container before the base form does its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls from the resource file of the current UI culture, which is why the
        /// constructor sets that culture first. Both link labels share lblLink_Click, and each
        /// custom radio button's CheckedChanged handler enables or disables its template text box.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            btnRename = new System.Windows.Forms.Button();
            btnFolderRef = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            txtBDir = new System.Windows.Forms.TextBox();
            btnAbout = new System.Windows.Forms.Button();
            label2 = new System.Windows.Forms.Label();
            numDir = new System.Windows.Forms.NumericUpDown();
            label3 = new System.Windows.Forms.Label();
            grpBSt = new System.Windows.Forms.GroupBox();
            lblLink1 = new System.Windows.Forms.Label();
            txtBSt = new System.Windows.Forms.TextBox();
            rBtnStCustom = new System.Windows.Forms.RadioButton();
            rBtnStOld = new System.Windows.Forms.RadioButton();
            grpBAc = new System.Windows.Forms.GroupBox();
            lblLink2 = new System.Windows.Forms.Label();
            txtBAc = new System.Windows.Forms.TextBox();
            rBtnAcCustom = new System.Windows.Forms.RadioButton();
            rBtnAcOld = new System.Windows.Forms.RadioButton();
            label4 = new System.Windows.Forms.Label();
            cmBLang = new System.Windows.Forms.ComboBox();
            btnFolderOpen = new System.Windows.Forms.Button();
            chkBConfirm = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(numDir)).BeginInit();
            grpBSt.SuspendLayout();
            grpBAc.SuspendLayout();
            SuspendLayout();
            // 
            // btnRename
            // 
            resources.ApplyResources(btnRename, "btnRename");
            btnRename.Name = "btnRename";
            btnRename.UseVisualStyleBackColor = true;
            btnRename.Click += new System.EventHandler(btnRename_Click);
            // 
            // btnFolderRef
            // 
            resources.ApplyResources(btnFolderRef, "btnFolderRef");
            btnFolderRef.Name = "btnFolderRef";
            btnFolderRef.UseVisualStyleBackColor = true;
            btnFolderRef.Click += new System.EventHandler(btnFolderRef_Click);
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // txtBDir
            // 
            resources.ApplyResources(txtBDir, "txtBDir");
            txtBDir.Name = "txtBDir";
            txtBDir.TabStop = false;
            // 
            // btnAbout
            // 
            resources.ApplyResources(btnAbout, "btnAbout");
            btnAbout.Name = "btnAbout";
            btnAbout.UseVisualStyleBackColor = true;
            btnAbout.Click += new System.EventHandler(btnAbout_Click);
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // numDir
            // 
            resources.ApplyResources(numDir, "numDir");
            numDir.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            numDir.Name = "numDir";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // grpBSt
            // 
            resources.ApplyResources(grpBSt, "grpBSt");
            grpBSt.Controls.Add(lblLink1);
            grpBSt.Controls.Add(txtBSt);
            grpBSt.Controls.Add(rBtnStCustom);
            grpBSt.Controls.Add(rBtnStOld);
            grpBSt.Name = "grpBSt";
            grpBSt.TabStop = false;
            // 
            // lblLink1
            // 
            resources.ApplyResources(lblLink1, "lblLink1");
            lblLink1.Cursor = System.Windows.Forms.Cursors.Hand;
            lblLink1.ForeColor = System.Drawing.SystemColors.HotTrack;
            lblLink1.Name = "lblLink1";
            lblLink1.Click += new System.EventHandler(lblLink_Click);
            // 
            // txtBSt
            // 
            resources.ApplyResources(txtBSt, "txtBSt");
            txtBSt.Name = "txtBSt";
            // 
            // rBtnStCustom
            // 
            resources.ApplyResources(rBtnStCustom, "rBtnStCustom");
            rBtnStCustom.Name = "rBtnStCustom";
            rBtnStCustom.UseVisualStyleBackColor = true;
            rBtnStCustom.CheckedChanged += new System.EventHandler(rBtnStCustom_CheckedChanged);
            // 
            // rBtnStOld
            // 
            resources.ApplyResources(rBtnStOld, "rBtnStOld");
            rBtnStOld.Checked = true;
            rBtnStOld.Name = "rBtnStOld";
            rBtnStOld.TabStop = true;
            rBtnStOld.UseVisualStyleBackColor = true;
            // 
            // grpBAc
            // 
            resources.ApplyResources(grpBAc, "grpBAc");
            grpBAc.Controls.Add(lblLink2);
            grpBAc.Controls.Add(txtBAc);
            grpBAc.Controls.Add(rBtnAcCustom);
            grpBAc.Controls.Add(rBtnAcOld);
            grpBAc.Name = "grpBAc";
            grpBAc.TabStop = false;
            // 
            // lblLink2
            // 
            resources.ApplyResources(lblLink2, "lblLink2");
            lblLink2.Cursor = System.Windows.Forms.Cursors.Hand;
            lblLink2.ForeColor = System.Drawing.SystemColors.HotTrack;
            lblLink2.Name = "lblLink2";
            lblLink2.Click += new System.EventHandler(lblLink_Click);
            // 
            // txtBAc
            // 
            resources.ApplyResources(txtBAc, "txtBAc");
            txtBAc.Name = "txtBAc";
            // 
            // rBtnAcCustom
            // 
            resources.ApplyResources(rBtnAcCustom, "rBtnAcCustom");
            rBtnAcCustom.Name = "rBtnAcCustom";
            rBtnAcCustom.UseVisualStyleBackColor = true;
            rBtnAcCustom.CheckedChanged += new System.EventHandler(rBtnAcCustom_CheckedChanged);
            // 
            // rBtnAcOld
            // 
            resources.ApplyResources(rBtnAcOld, "rBtnAcOld");
            rBtnAcOld.Checked = true;
            rBtnAcOld.Name = "rBtnAcOld";
            rBtnAcOld.TabStop = true;
            rBtnAcOld.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // cmBLang
            // 
            resources.ApplyResources(cmBLang, "cmBLang");
            cmBLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmBLang.FormattingEnabled = true;
            cmBLang.Items.AddRange(new object[] {
                resources.GetString("cmBLang.Items"),
                resources.GetString("cmBLang.Items1"),
                resources.GetString("cmBLang.Items2")});
            cmBLang.Name = "cmBLang";
            cmBLang.SelectedIndexChanged += new System.EventHandler(cmBLang_SelectedIndexChanged);
            // 
            // btnFolderOpen
            // 
            resources.ApplyResources(btnFolderOpen, "btnFolderOpen");
            btnFolderOpen.Name = "btnFolderOpen";
            btnFolderOpen.UseVisualStyleBackColor = true;
            btnFolderOpen.Click += new System.EventHandler(btnFolderOpen_Click);
            // 
            // chkBConfirm
            // 
            resources.ApplyResources(chkBConfirm, "chkBConfirm");
            chkBConfirm.Checked = true;
            chkBConfirm.CheckState = System.Windows.Forms.CheckState.Checked;
            chkBConfirm.Name = "chkBConfirm";
            chkBConfirm.UseVisualStyleBackColor = true;
            chkBConfirm.CheckedChanged += new System.EventHandler(chkBConfirm_CheckedChanged);
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            Controls.Add(chkBConfirm);
            Controls.Add(btnFolderOpen);
            Controls.Add(cmBLang);
            Controls.Add(label4);
            Controls.Add(grpBAc);
            Controls.Add(grpBSt);
            Controls.Add(label3);
            Controls.Add(numDir);
            Controls.Add(label2);
            Controls.Add(btnAbout);
            Controls.Add(btnRename);
            Controls.Add(btnFolderRef);
            Controls.Add(label1);
            Controls.Add(txtBDir);
            Name = "FormMain";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(FormMain_FormClosing);
            Load += new System.EventHandler(FormMain_Load);
            ((System.ComponentModel.ISupportInitialize)(numDir)).EndInit();
            grpBSt.ResumeLayout(false);
            grpBSt.PerformLayout();
            grpBAc.ResumeLayout(false);
            grpBAc.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        public FormMain() {

            // インストール日時が未設定なら、以前のバージョンの設定を引き継ぐ
            if(appSetting.dtInstall < new DateTime(1900, 1, 1)) {
                // Upgrade copies the values of an earlier version's settings, when present, into
                // the current settings.
                appSetting.Upgrade();
                // それでも未設定なら、現日時をインストール日時とする
                if(appSetting.dtInstall < new DateTime(1900, 1, 1)) {
                    // The install date is assigned but not saved here; it is written by the next
                    // Save, such as the one on closing.
                    appSetting.dtInstall = System.DateTime.Now;
                }
            }
            
            // iniVals runs before InitializeComponent so the UI culture is set before the
            // resources are applied.
            iniVals();
            InitializeComponent();

        }

        /// <summary>
        /// Runs in the constructor and again at the start of every rename. A language chosen since
        /// startup therefore becomes the thread's UI culture on the next run, even though the
        /// controls keep the texts they were built with.
        /// </summary>
        void iniVals() {
            
            //アプリケーションの言語
            strLang = null;
            // iLang is the combo box index. 0 keeps the system UI language, 1 is English and 2 is
            // Japanese.
            switch (appSetting.iLang) {
            // Example: a saved index of 1 gives "en"; 0 or any unlisted value leaves strLang null
            // and the culture unchanged.
            case 1:
                strLang = "en";
                break;
            case 2:
                strLang = "ja";
                break;
            default:
                break;
            }
            //アプリケーションの言語の変更
            if (strLang != null && 0 < strLang.Length) {
                // Only the UI culture, which selects resources, is changed; number and date
                // formatting still follow CurrentCulture.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(strLang);
            }
            
            // 空のDCMファイル
            m_df = null;
            //ロード完了
            m_isLoaded = false;
            
        }
        
        /// <summary>
        /// Clears the read-only attribute, retrying up to MaxTry times while the user answers Yes.
        /// Returns true only when the user declines a retry. If the last failed try is answered
        /// Yes, it returns false and the run goes on.
        /// </summary>
        bool unlockReadonly(string strDirArg) {
            // i runs from 1 to MaxTry and is passed to the retry message together with MaxTry.
            for(int i=1; i<=MaxTry; i++) {
                try {
                    // A missing folder, or a denied attribute read or write, throws here and leads
                    // to the retry dialog.
                    System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(strDirArg);
                    if((di.Attributes & System.IO.FileAttributes.ReadOnly) != (System.IO.FileAttributes)0) {
                        // XOR flips the bit. It clears ReadOnly here only because the test above
                        // has just found it set.
                        di.Attributes ^= System.IO.FileAttributes.ReadOnly;
                    }
                }catch(Exception ex){
                    // Yes tries again; any other answer ends the whole run.
                    if(DialogResult.Yes != MessageBox.Show(this,
                        FormMain_str.unlockReadonly_Error + "\n" +
                        string.Format(FormMain_str._DIR, strDirArg) + "\n" +
                        string.Format(FormMain_str.unlockReadonly_Try, i, MaxTry) + "\n" +
                        string.Format(FormMain_str._EX_MSG, ex.Message) + "\n" +
                        ex.StackTrace,
                        FormMain_str._RENAMER_NAME,
                        MessageBoxButtons.YesNo)
                    ) {
                        return true;
                    }
                    continue;
                }
                // Reached only after a try that did not throw, so a success ends the loop at once.
                break;
            }

            return false;
        }

        /// <summary>
        /// Returns true to abort the whole run: the user answered No to the confirmation or
        /// declined a retry. Returns false when the folder was moved or needed no rename. If the
        /// last of MaxTry failed moves is answered Yes, the loop ends and false is returned too.
        /// </summary>
        bool renameFolder(string strDirArg, ref string strDirNewArg) {
            
            // Exact string comparison: paths that differ only in letter case or separators count
            // as different and go on to the move.
            if(strDirArg == strDirNewArg) {
                return false;
            }
            
            // フォルダ名の重複を解消
            string strDirNewDstArg=strDirNewArg;
            // Only a name that is already taken gets a suffix; a free target name is used as
            // computed.
            if(System.IO.Directory.Exists(strDirNewArg)) {
                // 末尾に数字を付ける
                int iFol = 2;
                // Picks the first free numeric suffix starting at 2, or the folder's own name. If
                // "CT" and "CT-2" both exist, the target becomes "CT-3", and "CT-2" stays itself.
                for(;System.IO.Directory.Exists(strDirNewArg + "-" + iFol.ToString()) && strDirArg != strDirNewArg + "-" + iFol.ToString();iFol++) { }
                // If the loop stopped because the source already has one of the suffixed names,
                // the next check finds no change and nothing moves.
                strDirNewDstArg = strDirNewArg + "-" + iFol.ToString();
            }
            // The caller goes on (times) with the name actually used.
            strDirNewArg = strDirNewDstArg;
            
            // 同じ名前のフォルダ
            if(strDirArg == strDirNewDstArg) {
                // The folder already carries its final name, so neither a confirmation nor a move
                // happens.
                return false;
            }

            // 選択確認
            if(chkBConfirm.Checked) {
                // Any answer other than Yes aborts the run before anything is moved.
                if(DialogResult.Yes != MessageBox.Show(this,
                    FormMain_str.renameFolder_Confirm + "\n" +
                    string.Format(FormMain_str._PATH_ORG, strDirArg) + "\n" +
                    string.Format(FormMain_str._PATH_NEW, strDirNewDstArg),
                    FormMain_str._RENAMER_NAME,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1)
                ) {
                    return true;
                }
            }

            // フォルダ名の変更
            for(int i=1; i<=MaxTry; i++) {
                try {
                    // Directory.Move throws if the target has appeared in the meantime or an entry
                    // inside is in use; each failure asks whether to retry.
                    System.IO.Directory.Move(strDirArg, strDirNewDstArg);
                }catch(Exception ex){
                    if(DialogResult.Yes != MessageBox.Show(this,
                        FormMain_str.renameFolder_Error + "\n" +
                        string.Format(FormMain_str._DIR, strDirArg) + "\n" +
                        string.Format(FormMain_str.unlockReadonly_Try, i, MaxTry) + "\n" +
                        string.Format(FormMain_str._EX_MSG, ex.Message) + "\n" +
                        ex.StackTrace,
                        FormMain_str._RENAMER_NAME,
                        MessageBoxButtons.YesNo)
                    ) {
                        // Declining a retry returns before the follow-up prompt, so confirmations
                        // stay on.
                        return true;
                    }
                    continue;
                }
                break;
            }
            
            // 選択確認
            if(chkBConfirm.Checked) {
                if(DialogResult.Yes != MessageBox.Show(this,
                    FormMain_str.renameFolder_ConfirmContinue,
                    FormMain_str._RENAMER_NAME,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1)
                ) {
                    // Answering No here only turns off further confirmations. Through
                    // chkBConfirm_CheckedChanged, this choice is also saved to the settings.
                    chkBConfirm.Checked = false;
                }
            }
            
            return false;
        }
        
        /// <summary>
        /// The date needs at least 8 digits as YYYYMMDD and the time at least 6 as HHMMSS.
        /// Characters after those, such as fractional seconds, are ignored. An empty or shorter
        /// string, or an out-of-range value, throws, is reported and returns true.
        /// </summary>
        bool updateTimeStamp(string strDirArg, string strDateArg, string strTimeArg) {
            
            // Example of the split: the date is read at offsets 0, 4 and 6 as year, month and day,
            // and the time at offsets 0, 2 and 4 as hour, minute and second.
            DateTime dt;
            try {
                int iYear = Convert.ToInt32(strDateArg.Substring(0,4));
                int iMonth= Convert.ToInt32(strDateArg.Substring(4,2));
                int iDay  = Convert.ToInt32(strDateArg.Substring(6,2));
                int iHour  = Convert.ToInt32(strTimeArg.Substring(0,2));
                int iMin   = Convert.ToInt32(strTimeArg.Substring(2,2));
                int iSec   = Convert.ToInt32(strTimeArg.Substring(4,2));
                // The value has an unspecified kind, so the Directory setters below treat it as
                // local time.
                dt = new System.DateTime(iYear,iMonth,iDay,iHour,iMin,iSec);
            }catch(Exception ex){
                MessageBox.Show(this,
                    FormMain_str.updateTimeStamp_ConvError + "\n" +
                    string.Format(FormMain_str._STRING, strTimeArg) + "\n" +
                    string.Format(FormMain_str._EX_MSG, ex.Message) + "\n" +
                    ex.StackTrace,
                    FormMain_str._RENAMER_NAME);
                // A conversion failure is reported once with no retry, and both callers treat the
                // true result as an abort.
                return true;
            }
            
            // Same retry scheme as unlockReadonly and renameFolder: Yes repeats both setter calls,
            // and anything else aborts.
            for(int i=1; i<=MaxTry; i++) {
                try {
                    // Write time is set before creation time; if the second call throws, a retry
                    // sets both again.
                    System.IO.Directory.SetLastWriteTime(strDirArg, dt);
                    System.IO.Directory.SetCreationTime(strDirArg, dt);
                }catch(Exception ex){
                    if(DialogResult.Yes != MessageBox.Show(this,
                        FormMain_str.updateTimeStamp_Error + "\n" +
                        string.Format(FormMain_str._DIR, strDirArg) + "\n" +
                        string.Format(FormMain_str.unlockReadonly_Try, i, MaxTry) + "\n" +
                        string.Format(FormMain_str._EX_MSG, ex.Message) + "\n" +
                        ex.StackTrace,
                        FormMain_str._RENAMER_NAME,
                        MessageBoxButtons.YesNo)
                    ) {
                        return true;
                    }
                    continue;
                }
                break;
            }
            
            return false;
        }

        /// <summary>
        /// Renames the numbered series folders under strPathArg from seriesinfo.txt, a
        /// tab-separated file whose first column is the series number and whose eighth column is
        /// the new name. Returns true to abort the run and false to go on. False is also returned
        /// when the user chose to skip the file or its remaining rows.
        /// </summary>
        bool procSeriesInfo(string strPathArg) {

            System.IO.StreamReader sr;
            try {
                // Without an explicit encoding, the reader uses UTF-8 unless the file starts with
                // a byte order mark.
                sr = new System.IO.StreamReader(strPathArg + "\\seriesinfo.txt");
            }catch(Exception ex) {
                // Yes skips this study's series file and returns false, so the run continues. No
                // returns true and aborts.
                if (DialogResult.Yes == MessageBox.Show(this,
                    FormMain_str.procSeriesInfo_ReadError + "\n" +
                    string.Format(FormMain_str._DIR, strPathArg) + "\n" +
                    string.Format(FormMain_str._EX_MSG, ex.Message) + "\n" +
                    ex.StackTrace,
                    FormMain_str._RENAMER_NAME,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1)
                ) {
                    return false;
                }
                // 全体処理中断
                return true;
            }

            try {
                string line = sr.ReadLine();
                // The first ReadLine above skips the header row. Later lines whose first column is
                // not an integer are skipped inside the loop.
                while((line=sr.ReadLine())!=null) {

                    // タブ区切りで分割
                    string[] ary = line.Split(new char[] {'\t'}, 10);

                    // 列数確認
                    if(10 <= ary.Length) {

                        // シリアル番号
                        int iSr;
                        try {
                            // Split caps the result at 10 fields, so a row reaches this point only
                            // if it has at least nine tabs, and the last field holds any
                            // remainder. Example: "7" gives 7, while a heading or an empty first
                            // field throws and skips the row.
                            iSr = Convert.ToInt32(ary[0]);
                        }catch {
                            // データフォルダ以外の見出し行による例外を無視
                            continue;
                        }

                        // 名前
                        string strName = ary[7].Trim();
                        // Slashes would turn the name into a path. A name made only of dots would
                        // be "." or "..", so it is skipped.
                        strName = strName.Replace('\\', '_').Replace('/', '_');
                        if(0 == strName.Trim('.').Length) {
                            continue;
                        }

                        // 両方の情報が揃っていたら
                        if(0 != strName.Length) {

                            // パス作成
                            string strPath;
                            // ３桁
                            strPath = strPathArg + "\\" + iSr.ToString("000");
                            // Example: series 7 is looked for as 007, then 07, then 7, and the
                            // first existing folder is renamed; a row with none of them is
                            // skipped.
                            if(!System.IO.Directory.Exists(strPath)) {
                                // ２桁
                                strPath = strPathArg + "\\" + iSr.ToString("00");
                                if(!System.IO.Directory.Exists(strPath)) {
                                    // １桁
                                    strPath = strPathArg + "\\" + iSr.ToString("0");
                                    if(!System.IO.Directory.Exists(strPath)) {
                                        continue;
                                    }
                                }
                            }

                            // シリーズ情報の名前でフォルダ名を変更
                            string strDirNew = strPathArg + "\\" + strName;
                            // True means the user refused the confirmation or a retry. Yes then
                            // returns false, which drops this file's remaining rows but lets the
                            // run continue; No aborts everything.
                            if(renameFolder(strPath, ref strDirNew)) {
                                if (DialogResult.Yes == MessageBox.Show(this,
                                    FormMain_str.procSeriesInfo_RenameFailed + "\n" +
                                    string.Format(FormMain_str._FILE, strPathArg),
                                    FormMain_str._RENAMER_NAME,
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question,
                                    MessageBoxDefaultButton.Button1)
                                ) {
                                    return false;
                                }
                                // 全体処理中断
                                return true;
                            }

                        }
                    }
                }
            }catch(Exception ex) {
                // Any other exception while reading or renaming: Yes returns false and continues
                // the run without the remaining rows, and No aborts.
                if (DialogResult.Yes == MessageBox.Show(this,
                    FormMain_str.procSeriesInfo_Error + "\n" +
                    string.Format(FormMain_str._FILE, strPathArg) + "\n" +
                    string.Format(FormMain_str._EX_MSG, ex.Message) + "\n" +
                    ex.StackTrace,
                    FormMain_str._RENAMER_NAME,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1)
                ) {
                    return false;
                }
                // 全体処理中断
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// Walks the subfolders of strDirArg depth-first. A subfolder with a loadable file is
        /// renamed from the series template and stamped with its series date and time; one without
        /// such a file is searched deeper. A seriesinfo.txt in strDirArg hands all renaming to
        /// procSeriesInfo. Each header used is stored in m_df for procStDir. Returns true to abort.
        /// </summary>
        bool procAcDir(string strDirArg) {
            
            try {
                
                // The folder list is taken once, so renaming an entry during the loop does not
                // disturb the iteration.
                foreach(string strPath in System.IO.Directory.GetDirectories(strDirArg)) {
                    
                    // 読み取り専用属性除去
                    if(unlockReadonly(strPath)) {
                        // 全体処理中断
                        return true;
                    }

                    
                    // サブディレクトリ内の正常なDCMファイルを探す
                    bool bDcmFound=false;
                    dcm_lib.dcmFile dfSeries=null;
                    // Files are tried in GetFiles order, and the first one whose loadFile returns
                    // false is used. When none loads, dfSeries still refers to the last attempt,
                    // so bDcmFound, not dfSeries, decides.
                    foreach(string strFile in System.IO.Directory.GetFiles(strPath)) {
                        dfSeries = new dcm_lib.dcmFile();
                        // 正常なDCMファイルならループ抜ける
                        if(!dfSeries.loadFile(strFile)) {
                            bDcmFound=true;
                            break;
                        }
                    }
                    
                    // seriesinfo.txtがあるなら、seriesinfo.txtを処理し、ディレクトリ階層の探索は中止
                    if(System.IO.File.Exists(strDirArg + "\\seriesinfo.txt")) {
                        // The study is still named from a header found here.
                        if(bDcmFound) { m_df = dfSeries; }
                        // procSeriesInfo returns false when the file was handled or the user chose
                        // to skip it. It has renamed the folders this loop still lists: stop here.
                        if (!procSeriesInfo(strDirArg)) {
                            break;
                        }
                        // 全体処理中断
                        return true;
                    }
                    
                    // 正常なDCMファイルが見つかったなら、ディレクトリ名を属性情報に基づいて変更
                    if(bDcmFound) {
                        
                        // データセットを取得
                        m_df = dfSeries;

                        // フォルダ名を変更
                        string strDirNew = path_scr.PathCmd.calcPath(m_lstCmdAc, "", "", "", "", dfSeries);
                        // Backslashes from header values would otherwise split the name into
                        // nested folders.
                        strDirNew = strDirNew.Replace('\\', '_');
                        // Example: strDirArg ending in Study, with the template result "T1 AX",
                        // gives the target Study\T1 AX inside the same folder.
                        strDirNew = strDirArg + System.IO.Path.DirectorySeparatorChar + strDirNew;
                        // Forces a collection and a short pause before the move, because the files
                        // of this folder were just opened by loadFile.
                        System.GC.Collect();
                        System.Threading.Thread.Sleep(100);
                        
                        // フォルダ名変更
                        if(renameFolder(strPath, ref strDirNew)) {
                            // 全体処理中断
                            return true;
                        }
                        
                        // 日時情報を取得
                        // シリーズ日付
                        string strDate = m_df.getStringAsciiPerOfTag(0x0008, 0x0021);
                        // The date falls back from series date to acquisition date to study date.
                        // If all are empty, updateTimeStamp reports a conversion error and the run
                        // aborts.
                        if("" == strDate) {
                            // or AcqDate
                            strDate = m_df.getStringAsciiPerOfTag(0x0008, 0x0022);
                        }
                        if("" == strDate) {
                            // or StudyDate
                            strDate = m_df.getStringAsciiPerOfTag(0x0008, 0x0020);
                        }
                        // シリーズ時刻
                        string strTime = m_df.getStringAsciiPerOfTag(0x0008, 0x0031);
                        if("" == strTime) {
                            // or AcqTime
                            strTime = m_df.getStringAsciiPerOfTag(0x0008, 0x0032);
                        }
                        if("" == strTime) {
                            // or StudyTime
                            strTime = m_df.getStringAsciiPerOfTag(0x0008, 0x0030);
                        }
                        
                        // フォルダのタイムスタンプ更新
                        System.GC.Collect();
                        System.Threading.Thread.Sleep(100);
                        // A false result moves on to the next subdirectory. A folder renamed from
                        // a header is not searched any deeper.
                        if(!updateTimeStamp(strDirNew, strDate, strTime)) {
                            continue;
                        }
                        
                        // 全体処理中断
                        return true;
                    }
                    
                    // 正常なDCMが見つからないなら、更に、ディレクトリ階層を探索
                    if(procAcDir(strPath)) {
                        // 全体処理中断
                        return true;
                    }
                }
            }catch(Exception ex){
                // Any exception while listing folders or loading files aborts the run after one
                // message, with no retry.
                MessageBox.Show(this,
                    FormMain_str.procAcDir_Error + "\n" +
                    string.Format(FormMain_str._DIR, strDirArg) + "\n" +
                    string.Format(FormMain_str._EX_MSG, ex.Message) + "\n" +
                    ex.StackTrace,
                    FormMain_str._RENAMER_NAME);
                // 全体処理中断
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// Finds the study folders iLevelArg levels down. For each one, it clears read-only and
        /// lets procAcDir rename the series folders. It then renames the study folder from m_df
        /// with the study template and stamps it with the study date and time. Returns true to
        /// abort.
        /// </summary>
        bool procStDir(string strDirArg, int iLevelArg) {
            
            // Each level descends one directory. At level 0, strDirArg itself is treated as the
            // study folder; at level 2, base\X\Y is. If a directory cannot be listed, the whole
            // run is aborted.
            if(0 < iLevelArg) {
                // レベルが指定されている場合、指定したレベルのディレクトリを再帰探索
                try {
                    // The list is fixed before any child is renamed, so renaming a study folder
                    // does not change which siblings are visited.
                    foreach(string strDirSub in System.IO.Directory.GetDirectories(strDirArg)) {
                        if(procStDir(strDirSub, iLevelArg-1)) {
                            // 全体処理中断
                            return true;
                        }
                    }
                    // A folder above the study level is never renamed or stamped itself.
                    return false;
                }catch(Exception ex){
                    MessageBox.Show(this,
                        FormMain_str.procStDir_GetDir_Error + "\n" +
                        string.Format(FormMain_str._DIR, strDirArg) + "\n" +
                        string.Format(FormMain_str._EX_MSG, ex.Message) + "\n" +
                        ex.StackTrace);
                    // 全体処理中断
                    return true;
                }
            }
            

            // 読み取り専用属性除去
            if(unlockReadonly(strDirArg)) {
                // 全体処理中断
                return true;
            }
            
            // データセット初期化
            m_df = null;
            
            // ディレクトリ内の属性情報を元にフォルダ名変更
            if(procAcDir(strDirArg)) {
                // 全体処理中断
                return true;
            }
            
            // 看者情報を元にフォルダ名変更、タイムスタンプ修正
            try {
                
                // 親ディレクトリを確認してフォルダ名を変更
                string strDirParent = System.IO.Directory.GetParent(strDirArg).ToString();
                strDirParent = FileSysPrinerix.MyPath.formatPath(strDirParent);

                // 読み取り専用属性除去
                if(unlockReadonly(strDirParent)) {
                    // このフォルダを中断
                    return true;
                }

                // データセットは取得できていなければならない
                if(null == m_df) {
                    // Reached when procAcDir stored no header, so the study folder keeps its name.
                    MessageBox.Show(this,
                        FormMain_str.procStDir_NoDcm + "\n" +
                        string.Format(FormMain_str._DIR, strDirArg) + "\n",
                        FormMain_str._RENAMER_NAME);
                    // このフォルダを中断
                    return true;
                }

                // Evaluated against m_df, the header of the last series procAcDir handled.
                // Backslashes are replaced next, for the same reason as in procAcDir.
                string strDirNew = path_scr.PathCmd.calcPath(m_lstCmdSt, "", "", "", m_df);
                strDirNew = strDirNew.Replace('\\', '_');
                // The new name stays in the same parent, so the study folder keeps its depth in
                // the tree.
                strDirNew = strDirParent + System.IO.Path.DirectorySeparatorChar + strDirNew;

                // As in procAcDir, a collection and a short pause come before the move, because
                // files inside were just loaded.
                System.GC.Collect();
                System.Threading.Thread.Sleep(100);

                // フォルダ名変更
                if(renameFolder(strDirArg, ref strDirNew)) {
                    // このフォルダを中断
                    return true;
                }
                
                // 日時情報を取得
                // 検査日付
                string strDate = m_df.getStringAsciiPerOfTag(0x0008, 0x0020);
                // 検査時刻
                string strTime = m_df.getStringAsciiPerOfTag(0x0008, 0x0030);
                
                // フォルダのタイムスタンプ更新
                System.GC.Collect();
                // Only the study date and time are used here, without fallbacks; an empty tag
                // gives a conversion message and an abort.
                if(updateTimeStamp(strDirNew, strDate, strTime)) {
                    // このフォルダを中断
                    return true;
                }
            
            } catch (Exception ex) {
                MessageBox.Show(this,
                    FormMain_str.procStDir_Error + "\n" +
                    string.Format(FormMain_str._DIR, strDirArg) + "\n" +
                    string.Format(FormMain_str._EX_MSG, ex.Message) + "\n" +
                    ex.StackTrace);
                // このフォルダを中断
                return true;
            }
                    
            return false;
        }

        // ------------------------------ 以下イベントハンドラ

        public static void errMsgBox(Form frmArg, Exception exArg) {
            // Shared report for unexpected exceptions in event handlers; it only shows the
            // message, so the form stays open.
            MessageBox.Show(frmArg,
                FormMain_str._PROG_ERR + "\n" +
                string.Format(FormMain_str._EX_MSG, exArg.Message) + "\n" +
                exArg.StackTrace,
                FormMain_str._RENAMER_NAME);
        }
        
        /// <summary>
        /// Restores window position, folder, level, confirmation and language. An exception leaves
        /// the remaining controls at their designer values and m_isLoaded false.
        /// </summary>
        void FormMain_Load(object sender, EventArgs e) {
            try {

                //表示位置初期化
                ui_prinerix.Wnd.setWithinScreen(this, appSetting.ptFormMain);
                
                // ディレクトリの初期表示
                txtBDir.Text = FileSysPrinerix.MyPath.strPathDirExistUp(appSetting.strDirPath, true);
                //ディレクトリ上限
                numDir.Value = misc.Share.withinMaxMin<decimal>(appSetting.iLevel, numDir.Maximum, numDir.Minimum);
                //confirm
                chkBConfirm.Checked = appSetting.isConfirm;

                //アプリケーションの言語
                int iCombo = appSetting.iLang;
                // A stored index outside the item list falls back to 0.
                if(iCombo<0 || cmBLang.Items.Count<=iCombo) {
                    iCombo = 0;
                }
                // Setting the index raises cmBLang_SelectedIndexChanged, which stores the index
                // and saves the settings again.
                cmBLang.SelectedIndex = iCombo;
                
                //ロード完了
                m_isLoaded = true;
                
            }catch(Exception ex){
                errMsgBox(this, ex);
            }
        }
        
        /// <summary>
        /// Language and confirmation are saved as soon as they change. Location, folder and level
        /// are saved only here, on closing.
        /// </summary>
        void FormMain_FormClosing(object sender, FormClosingEventArgs e) {
            try {
                //uiSetup
                appSetting.ptFormMain = Location;
                //通常フォルダ
                appSetting.strDirPath = txtBDir.Text;
                //変更階層レベル
                appSetting.iLevel = (int)numDir.Value;
                //保存
                appSetting.Save();
            }catch(Exception ex){
                // A failed save is reported, but the form still closes because the event is never
                // cancelled.
                errMsgBox(this, ex);
            }
        }

        void btnFolderRef_Click(object sender, EventArgs e) {
            try {
                var oDallog = new FolderBrowserDialog();
                oDallog.Description = FormMain_str.btnFolder_Click_DirDesc;
                oDallog.SelectedPath = FileSysPrinerix.MyPath.strPathDirExistUp(txtBDir.Text, false);
                if (DialogResult.OK != oDallog.ShowDialog(this)) {
                    // Cancel keeps the current path.
                    return;
                }
                txtBDir.Text = oDallog.SelectedPath;
            }catch(Exception ex){
                errMsgBox(this, ex);
            }
        }

        void btnFolderOpen_Click(object sender, EventArgs e) {
            try {
                
                if(txtBDir==null || txtBDir.Text==null || txtBDir.Text.Length<1) {
                    MessageBox.Show(this,
                        FormMain_str.btnFolderOpen_Click_FolderNotSet,
                        FormMain_str._RENAMER_NAME);
                    return;
                }
                string strPath = txtBDir.Text;
                // Checked here so that a missing folder gets its own message instead of reaching
                // the shell.
                if(!System.IO.Directory.Exists(strPath)) {
                    MessageBox.Show(this,
                        FormMain_str.btnFolderOpen_Click_FolderNotExist + "\n" +
                        string.Format(FormMain_str._DIR, strPath),
                        FormMain_str._RENAMER_NAME);
                    return;
                }
                
                // Starting a folder path opens that folder in the desktop shell.
                misc.Share.openShell(strPath);
                
            }catch(Exception ex){
                errMsgBox(this, ex);
            }
        }
        
        void chkBConfirm_CheckedChanged(object sender, EventArgs e) {
            // Saved at once, so the choice persists without a normal close. This also fires when
            // renameFolder clears the box.
            appSetting.isConfirm = chkBConfirm.Checked;
            appSetting.Save();
        }

        /// <summary>
        /// Validates the folder, compiles both templates and resets the shared state before calling
        /// procStDir, so nothing on disk changes unless both templates compile.
        /// </summary>
        void btnRename_Click(object sender, EventArgs e) {
            try {

                // フォルダパスを確認
                if(0==txtBDir.Text.Length) {
                    MessageBox.Show(this,
                        FormMain_str.btnRename_Click_FolderNotSet,
                        FormMain_str._RENAMER_NAME);
                    btnFolderRef.Focus();
                    return;
                }
                string strPath = txtBDir.Text;
                if(!System.IO.Directory.Exists(strPath)) {
                    MessageBox.Show(this,
                        FormMain_str.btnRename_Click_FolderNotExist + "\n" +
                        string.Format(FormMain_str._DIR, strPath) + "\n",
                        FormMain_str._RENAMER_NAME);
                    btnFolderRef.Focus();
                    return;
                }
                // フォルダパスを保存
                appSetting.strDirPath = txtBDir.Text;
                
                // コマンドリストを作成
                m_lstCmdSt = new List<path_scr.PathCmd>();
                string strCmdSt;
                if(rBtnStCustom.Checked) {
                    strCmdSt = txtBSt.Text;
                }else{
                    // Default study template, used whenever the custom option is off; txtBSt is
                    // then ignored.
                    strCmdSt = "{PTNAME} {PTID} {PTAGE} {PTSEX}";
                }
                String strErrStat;
                // analizePathCmd returns null on success and error text otherwise. Both command
                // lists are rebuilt on every run.
                if(null != (strErrStat = path_scr.PathCmd.analizePathCmd(m_lstCmdSt, strCmdSt))) {
                    MessageBox.Show(this,
                        FormMain_str.btnRename_Click_StCompileFailed + "\n" + strErrStat,
                        FormMain_str._RENAMER_NAME);
                    txtBSt.Focus();
                    return;
                }                

                // コマンドリストを作成
                m_lstCmdAc = new List<path_scr.PathCmd>();
                string strCmdAc;
                if(rBtnAcCustom.Checked) {
                    strCmdAc = txtBAc.Text;
                }else{
                    // Default series template; txtBAc is ignored by the same rule.
                    strCmdAc = "{SEDESC}";
                }
                String strErrAccu;
                if(null != (strErrAccu = path_scr.PathCmd.analizePathCmd(m_lstCmdAc, strCmdAc))) {
                    MessageBox.Show(this,
                        FormMain_str.btnRename_Click_AcCompileFailed + "\n" + strErrAccu,
                        FormMain_str._RENAMER_NAME);
                    txtBAc.Focus();
                    return;
                }                

                // グローバル・スタティック変数初期化
                iniVals();

                // フォルダ名のリネーム
                int iLevel = (int)numDir.Value;
                // true means some step was aborted. Any other outcome is reported as finished.
                if( procStDir(strPath, iLevel)) {
                    // Shown when any step returned true, whether through an error or a No answer.
                    // Folders renamed before that keep their new names.
                    MessageBox.Show(this,
                        FormMain_str.btnRename_Click_Aborted,
                        FormMain_str._RENAMER_NAME);    
                    return;
                } 
                // Also shown when some folders were skipped, because skip answers and a last
                // failed retry answered Yes both return false.
                MessageBox.Show(this,
                    FormMain_str.btnRename_Click_Finished,
                    FormMain_str._RENAMER_NAME);
            }catch(Exception ex){
                errMsgBox(this, ex);
            }
        }
        
        /// <summary>
        /// Each click creates a new About box and shows it modally over the form.
        /// </summary>
        void btnAbout_Click(object sender, EventArgs e) {
            try {
                (new AboutBoxRenamer()).ShowDialog(this);
            }catch(Exception ex){
                errMsgBox(this, ex);
            }
        }
        
        void rBtnStCustom_CheckedChanged(object sender, EventArgs e) {
            try {
                // Checking the other radio button in the group unchecks this one and raises the
                // same event, so one handler covers both directions.
                txtBSt.Enabled = (rBtnStCustom.Checked)? true: false;
            }catch(Exception ex){
                errMsgBox(this, ex);
            }
        }

        void rBtnAcCustom_CheckedChanged(object sender, EventArgs e) {
            try {
                txtBAc.Enabled = (rBtnAcCustom.Checked)? true: false;
            }catch(Exception ex){
                errMsgBox(this, ex);
            }
        }
        
        void lblLink_Click(object sender, EventArgs e) {
            // Both link labels open the same manual file.
            try {
                // The manual is expected next to the executable.
                misc.Share.openShell(Application.StartupPath + "\\" + path_scr.PathCmd.strManual);
            }catch(Exception ex){
                errMsgBox(this, ex);
            }
        }

        void cmBLang_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                //アプリケーションの言語
                appSetting.iLang = cmBLang.SelectedIndex;
            
                // Saved at once, so the choice survives even without a normal close.
                appSetting.Save();

                // Setting SelectedIndex in FormMain_Load fires this handler, and m_isLoaded keeps
                // the notice from showing then. The new language only takes effect at the next
                // start, because the culture is applied in the constructor.
                if(m_isLoaded) {
                    MessageBox.Show(this,
                        FormMain_str.cmBLang_SelectedIndexChanged_Msg,
                        FormMain_str._RENAMER_NAME);
                }
                
            } catch(Exception ex){
                errMsgBox(this, ex);
            }
        }
    }
}
