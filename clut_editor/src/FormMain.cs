/*
 * Runs the main window of an editor for colour look-up tables held as a Color array, whose length
 * the bit-depth combo ties to 256 × 2^n entries with n from 0 to 8. Presets, file loads, sampled
 * images, inversion and resampling all pass a new array to updateAcol, which sets the bit depth
 * and redraws the bar, icon and grid; single-cell grid edits flow back through convDgv2Acol
 * instead. The flags m_isReady, m_isChanging and isChangingCmbBit stop event handlers from acting
 * while the form or grid is being filled. Constructing with a table puts the form in dialog mode,
 * which swaps the visible bottom buttons and enables Cancel and OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using img_prinerix;                  // Clut
using ui_prinerix;                   // Wnd
using misc;                     // Share
using FileSysPrinerix;               // MyPath
using System.Xml;               // XmlDocument, XmlNode, XmlNodeList, XmlElement
using System.IO;                // File
using System.Globalization;     // CultureInfo


namespace clut_editor
{
    public partial class FormMain : Form
    {
        //= プロパティー宣言部 ============================================================
        private Properties.Settings appSetting = Properties.Settings.Default;//!<アプリケーション設定内容へアクセスするインターフェイス

        /// <summary>
        /// フォントサイズ配列
        /// </summary>
        private float[] afSizeFont = new float[] {
            6.0f,
            7.0f,
            8.0f,
            9.0f,
            10.0f,
            11.0f,
            12.0f,
            14.0f,
            16.0f,
            18.0f,
            20.0f,
            22.0f,
            24.0f,
            26.0f,
            28.0f,
            36.0f,
            48.0f,
            72.0f,
        };
        //= フィールド宣言部 ==============================================================
        private XmlDocument m_xDoc;
        /// <summary>
        /// The table being edited. updateAcol replaces it, grid edits and pastes write into it in
        /// place, and getClut, the save routines and Apply read it.
        /// </summary>
        private Color[] m_aCol;
        /// <summary>
        /// The table Reset restores. It is set from a constructor argument or from the command-line
        /// file; otherwise it stays null, which leaves Reset disabled.
        /// </summary>
        private Color[] m_aColReserve;
        /// <summary>
        /// False until FormMain_Load finishes. The Move, Resize, cell-change and language handlers
        /// check it, so events raised while the form is being filled neither save settings nor
        /// rewrite the table.
        /// </summary>
        private bool m_isReady;
        /// <summary>
        /// True while the code itself writes grid cells (convAcol2Dgv, convDgv2Acol, cellsPaste).
        /// During that time dgvMain_CellValueChanged ignores those writes instead of feeding them
        /// back into m_aCol one by one.
        /// </summary>
        private bool m_isChanging;
        /// <summary>
        /// Callback that Apply runs with a Clut built from the current table. It must be assigned
        /// before the form loads, because FormMain_Load enables Apply only when it is non-null.
        /// </summary>
        public System.Action<Clut> deleVoidClutApply;
        /// <summary>
        /// True when the form is built from a Color array or a Clut. It selects the dialog button
        /// set in onResized, and FormMain_Load then skips the saved window placement and the
        /// command-line file.
        /// </summary>
        private bool m_isDlg;
        /// <summary>
        /// Path of the file given on the command line; the isTaint setter enables Save only while
        /// this is non-null. loadClut and the save dialog keep their paths in txtBPathClut instead.
        /// </summary>
        private string m_strPathFile;

        /// <summary>
        /// Read and written through isTaint, whose setter also updates btnSave.
        /// </summary>
        private bool m_isTaint; //!< dirty flag

        /// <summary>
        /// Set while FormMain_MouseWheel applies a new font size; a Ctrl+wheel event arriving in
        /// that time returns at once.
        /// </summary>
        private bool m_isCtrlWheel; // trueの場合wheelスクロールが有効
        /// <summary>
        /// The iBit setter raises this around its own change to cmbBit.SelectedIndex, so
        /// cmbBit_SelectedIndexChanged does not resample the table the caller is installing.
        /// </summary>
        private bool isChangingCmbBit;
        //= プロパティ定義部 ==============================================================
        //= メソッド宣言部 ================================================================
        #region "メソッド宣言部(constructor)"
        /// <summary>
        /// コンストラクター
        /// </summary>
        public FormMain()
        {
            // Standalone mode: no table is passed, so FormMain_Load reads one from the first
            // command-line argument or falls back to Clut.getAcol8Gray.
            ini();
        }
        public FormMain(Color[] aColArg)
        {
            // ini must run first: it picks the UI culture and calls InitializeComponent, and it
            // resets m_isDlg to false, so this constructor has to set dialog mode after ini
            // returns.
            ini();
            // A null array leaves m_aCol null, so FormMain_Load falls back to the gray table, yet
            // the form still opens in dialog mode.
            if( null != aColArg ) {
                // Element-by-element copy of the Color structs. Grid edits write into m_aCol in
                // place, and copying keeps those edits out of the caller's array, which is kept as
                // the Reset source.
                m_aCol = new Color[(int)aColArg.Length];
                for(int i = 0; i < aColArg.Length; i++ ) {
                    m_aCol[i] = aColArg[i];
                }
            }
            m_aColReserve = aColArg;
            m_isDlg = true;
        }
        public FormMain(Clut clutArg)
        {
            // The working table gets iLen entries taken from aCol, and aCol itself becomes the
            // Reset source.
            ini();
            if(null != clutArg ) {
                m_aCol = new Color[(int)clutArg.iLen];
                for( int i = 0; i < m_aCol.Length; i++ ) {
                    m_aCol[i] = clutArg.aCol[i];
                }
                m_aColReserve = clutArg.aCol;
            }
            m_isDlg = true;
        }
        #endregion

        #region "メソッド宣言部(一般メソッド)"
        /// <summary>
        /// Shared setup for every constructor. The culture must be set before InitializeComponent,
        /// because the designer's ApplyResources calls read the current UI culture when they fill
        /// texts and layout from resources.
        /// </summary>
        private void ini()
        {
            // 設定プロパティーがアップグレードされていない
            DateTime dtLimit = new DateTime(1900, 1, 1);
            // A dtInstall earlier than 1900 is taken to mean the settings were never filled in.
            // Upgrade is called on them, and if the date is still unset it is stamped with the
            // current time, so the check passes next time.
            if( appSetting.dtInstall < dtLimit ) {
                appSetting.Upgrade();
                if( appSetting.dtInstall < dtLimit ) {
                    appSetting.dtInstall = DateTime.Now;
                }
            }
            string sCultureName = "";
            // iLang follows cmBLang's index: 1 forces English, 2 forces Japanese, and 0 or any
            // other value keeps the system culture, because an empty name skips the assignment
            // below.
            switch(appSetting.iLang) {
                case 1:
                    sCultureName = "en"; // 英語
                    break;
                case 2:
                    sCultureName = "ja"; // 日本語
                    break;
                default:
                    // 既定値は初期化しない＝システム既定の言語
                    break;
            }
            if(null != sCultureName && 0 < sCultureName.Length ) {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(sCultureName);
            }
            // These resets run before InitializeComponent. Constructors that need dialog mode set
            // m_isDlg after ini returns.
            m_isReady = false;
            m_isChanging = false;
            m_isDlg = false;
            m_strPathFile = null;
            InitializeComponent();


        }
        /// <summary>
        /// メッセージ表示内容
        /// </summary>
        public string strMsg {
            // Text of the read-only message box above the tabs; FormMain_Load puts the
            // command-line file path there.
            get {
                return txtBMsg.Text;
            }
            set {
                txtBMsg.Text = value;
            }
        }
        /// <summary>
        /// 配色表入力データ変更状態
        /// </summary>
        bool isTaint {
            get {
                return m_isTaint;
            }
            set {
                m_isTaint = value;
                // Save stays disabled without a command-line path, even when the table has
                // changed; Save As and the buttons on the CLUT tab do not depend on this flag.
                btnSave.Enabled = !(null == m_strPathFile) && m_isTaint;
            }
        }
        public Clut getClut() // フォームで編集されたClutを取得
        {
            // Builds a Clut from the working array m_aCol as it stands, including edits that have
            // not been saved.
            return new Clut(m_aCol);
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            try {
                // Only the standalone window restores its saved location and size.
                if(!m_isDlg ) {
                    Wnd.setWithinScreen(this, appSetting.ptFormMain, appSetting.szFormMain, new Size(509,564));
                }
                // A stored language index outside the combo's range is clamped to 0. Setting
                // SelectedIndex raises cmBLang_SelectedIndexChanged, which saves iLang again;
                // m_isReady is still false, so no restart message appears.
                int i = appSetting.iLang;
                if( i < 0 || cmBLang.Items.Count <= i ) {
                    i = 0;
                }
                cmBLang.SelectedIndex = i;
                // setFont lays out every page from the saved font before the first resize pass
                // below reads control positions.
                setFont(appSetting.fontAll);
                // A second placement pass runs after setFont has changed control sizes, this time
                // with a 320×320 size argument.
                if(!m_isDlg ) {
                    Wnd.setWithinScreen(this, appSetting.ptFormMain, appSetting.szFormMain, new Size(320, 320));
                }
                txtBFolderClut.Text = appSetting.strDirSpecified;
                // Setting rbtnSpecified raises its CheckedChanged handler, which enables the
                // folder box and writes the flag back to settings.
                if( appSetting.isDirSpecified ) {
                    rbtnSpecified.Checked = true;
                } else {
                    rbtnPrev.Checked = true;
                }

                //----
                dgvMain.Rows.Clear();
                // Both are emptied so that binding the DataTable in convAcol2Dgv generates its own
                // six columns at indices 0 to 5, which that method, convDgv2Acol and cellsPaste
                // address by number.
                dgvMain.Columns.Clear();
                // Cell input the typed columns cannot store, such as text or a number above 255 in
                // a byte column, is reported by dgvMain_DataError instead of raising an exception.
                dgvMain.DataError += new DataGridViewDataErrorEventHandler(dgvMain_DataError);

                // 引数処理部
                string[] aArg = null;
                if( !m_isDlg ) {
                    string sPathClut = null;
                    // Element 0 is the program itself, so the first user argument is at index 1.
                    aArg = Environment.GetCommandLineArgs();
                    if( null != aArg && 1 < aArg.Length ) {
                        sPathClut = aArg[1];
                    }

                    Color[] acolMain = null;
                    // The path is stored as soon as the file exists, whether or not
                    // loadAcolFromFile returns a table.
                    if( null != sPathClut && 0 < sPathClut.Length && File.Exists(sPathClut) ) {
                        acolMain = Clut.loadAcolFromFile(sPathClut, this);
                        m_strPathFile = sPathClut;
                        txtBPathClut.Text = sPathClut;
                        strMsg = m_strPathFile;
                    }
                    // A table that was read successfully also becomes the Reset source.
                    if( null != acolMain ) {
                        m_aCol = acolMain;
                        m_aColReserve = acolMain;
                    }
                }
                // This covers a standalone start without a readable file, and dialog mode when the
                // table passed in was null.
                if( null == m_aCol ) {
                    m_aCol = Clut.getAcol8Gray();
                }
                // updateAcol sets iBit from the length, fills the grid and draws the bar and icon.
                // It also marks the table changed, which the isTaint = false below undoes.
                updateAcol(m_aCol);
                tabDataResize();
                tabPresetResize();
                // initializeCmbFmt selects the placeholder format, which disables both CLUT save
                // buttons until a format is chosen.
                initializeCmbFmt();
                tabClutResize();
                tabSettingResize();

                // Button availability by mode: Cancel and OK only in a dialog, Exit only
                // standalone, Reset only with a reserve table, Apply only with a callback.
                btnCancel.Enabled = m_isDlg;
                btnReset.Enabled = ! (null == m_aColReserve);
                btnApply.Enabled = !(null == deleVoidClutApply);

                isTaint = false;

                btnOk.Enabled = m_isDlg;
                btnExit.Enabled = !m_isDlg;

                // onResized places the bottom buttons for the current mode and sizes the tab
                // control to the client area.
                onResized();


                // From here on, moves and resizes are saved and grid edits reach the table.
                m_isReady = true;
            } catch (Exception ex) {
                Share.errMsgBox(null, ex);
            }
        }
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any failure is swallowed, so saving settings can never stop the window from closing.
            try {
                // The folder of the current CLUT path becomes strDirPrev. The load and save
                // dialogs start there when the specified-folder option is off and no existing file
                // is selected. A missing folder leaves the old value.
                string sPathClut = txtBPathClut.Text;
                string sDirClut = MyPath.strPathDirFromFile(sPathClut);
                if (Directory.Exists(sDirClut)) {
                    appSetting.strDirPrev = sDirClut;
                }
                appSetting.ptFormMain = Location;
                appSetting.szFormMain = Size;
                appSetting.Save();
            } catch {
            }
        }
        private void FormMain_Move(object sender, EventArgs e)
        {
            try {
                // Once loaded, the location is saved on every move; placement done during
                // FormMain_Load is not saved back here.
                if(! m_isReady ) {
                    return;
                }
                appSetting.ptFormMain = Location;
                appSetting.Save();
            } catch {
            }

        }
        private void onResized()
        {
            int w;
            // The client width is split into six equal slots with integer division, so 600 px
            // gives 100 px slots. Dialog mode fills all six with Load, Save As, Apply, Reset,
            // Cancel and OK. Standalone mode shows Load, Save, Save As, Reset and Exit and leaves
            // the fifth slot empty.
            w = ClientSize.Width / 6;
            if (m_isDlg) {
                btnLoad.Left = 0;
                btnLoad.Width = w;
                btnLoad.Visible = true;

                btnSaveAs.Left = w;
                btnSaveAs.Width = w;
                btnSaveAs.Visible = true;

                btnApply.Left = w * 2;
                btnApply.Width = w;
                btnApply.Visible = true;

                btnReset.Left = w * 3;
                btnReset.Width = w;
                btnReset.Visible = true;

                btnCancel.Left = w * 4;
                btnCancel.Width = w;
                btnCancel.Visible = true;

                btnOk.Left = w * 5;
                btnOk.Width = w;
                btnOk.Visible = true;

                btnExit.Visible = false;
                btnSave.Visible = false;
            } else {
                btnLoad.Left = 0;
                btnLoad.Width = w;
                btnLoad.Visible = true;

                btnSave.Left = w;
                btnSave.Width = w;
                btnSave.Visible = true;

                btnSaveAs.Left = w * 2;
                btnSaveAs.Width = w;
                btnSaveAs.Visible = true;

                btnReset.Left = w * 3;
                btnReset.Width = w;
                btnReset.Visible = true;

                btnExit.Left = w * 5;
                btnExit.Width = w;
                btnExit.Visible = true;

                btnCancel.Visible = false;
                btnOk.Visible = false;
                btnApply.Visible = false;
            }
            // The message box and tab control take the full width, and the tabs take all the
            // height below the top that setFont gave them under the message box.
            txtBMsg.Width = ClientSize.Width;
            tabCMain.Height = ClientSize.Height - tabCMain.Top;
            tabCMain.Width = ClientSize.Width;
        }
        private void FormMain_Resize(object sender, EventArgs e)
        {
            try {
                // Ignored until FormMain_Load has finished, so resizes made while the form is
                // being built do not overwrite the saved size.
                if (!m_isReady) {
                    return;
                }
                onResized();
                appSetting.szFormMain = Size;
                appSetting.Save();
            } catch (Exception ex) {
                Share.errMsgBox(null, ex);
            }
        }

        private void FormMain_MouseWheel(object sender, MouseEventArgs e)
        {
            // Only Ctrl+wheel changes the font; a plain wheel does nothing here.
            if( Keys.Control != (Control.ModifierKeys & Keys.Control) ) {
                return;
            }
            // Re-entry guard. setFont and onResized below change many controls, and a wheel event
            // that arrives in the meantime is dropped.
            if( m_isCtrlWheel ) return;

            try {
                try {
                    // OnMouseEventの再実行防止
                    m_isCtrlWheel = true;

                    // フォントサイズ取得
                    Font fontSaved = appSetting.fontAll;
                    float fSize = fontSaved.SizeInPoints;
                    // フォントサイズの決定
                    float fTmp = 0;
                    // Wheel up picks the first table size strictly larger than the current one,
                    // and wheel down the last one strictly smaller, so sizes between entries snap
                    // onto the table: 9.5 pt goes up to 10 or down to 9. When there is no larger
                    // entry (at 72 pt) or no smaller one (at 6 pt), fTmp stays 0 and the end of
                    // the table is used, so the size stays at that limit.
                    if( 0 < e.Delta ) {
                        for( int i = 0; i < afSizeFont.Length; i++ ) {
                            if(fSize < afSizeFont[i] ) {
                                fTmp = afSizeFont[i];
                                break;
                            }
                        }
                        if( 0 == fTmp ) {
                            fTmp = afSizeFont[afSizeFont.Length - 1];
                        }
                    } else {
                        for( int i = afSizeFont.Length - 1; 0 <= i; i-- ) {
                            if( afSizeFont[i] < fSize ){
                                fTmp = afSizeFont[i];
                                break;
                            }
                        }
                        if( 0 == fTmp ) {
                            fTmp = afSizeFont[0];
                        }
                    }
                    // フォントサイズを格納
                    Font fontNew = new Font(fontSaved.FontFamily, fTmp, fontSaved.Style);
                    // The font is saved before setFont runs, so an exception during layout still
                    // leaves the new size stored.
                    appSetting.fontAll = fontNew;
                    appSetting.Save();
                    setFont(fontNew);
                    // リサイズ
                    onResized();
                } catch (Exception ex) {
                    Share.errMsgBox(this, ex);
                }
            } finally {
                // Cleared in finally, so an error inside cannot leave Ctrl+wheel blocked for good.
                m_isCtrlWheel = false;
            }
        }

        #endregion


        #region "メソッド宣言部(event処理部)"
        private void tabData_Resize(object sender, EventArgs e)
        {
            // Each page's resize handler swallows layout errors, so a failed repositioning keeps
            // the previous layout instead of showing an error for every resize step.
            try{
                tabDataResize();
            } catch {
            }
        }
        private void tabPreset_Resize(object sender, EventArgs e)
        {
            try{
                tabPresetResize();
            } catch {
            }
        }
        private void tabClut_Resize(object sender, EventArgs e)
        {
            try{
                tabClutResize();
            } catch {
            }
        }
        private void tabImage_Resize(object sender, EventArgs e)
        {
            try{
                tabImageResize();
            } catch {
            }
        }
        private void tabSetting_Resize(object sender, EventArgs e)
        {
            try{
                tabSettingResize();
            } catch {
            }

        }
        /// <summary>
        /// データを更新し、関連表示を同じデータになるよう更新
        /// </summary>
        /// <param name="acolArg">新しい配色表</param>
        /// <returns>false:ok, true:ng</returns>
        private bool updateAcol(Color[] acolArg)
        {
            #region "引数処理部"
            // Null is rejected with a message. The method returns true on any rejection and false
            // once the table is installed.
            if( null == acolArg ) {
                MessageBox.Show(this, FormMain_str.updateAcol_acolArgNull, FormMain_str._CLUT_NAME);
                return true;
            }
            // Accepted lengths are those for which Clut.getIBit yields 8 through 16, matching the
            // nine cmbBit entries.
            int iBitLocal = Clut.getIBit(acolArg.Length);
            if( 8 > iBitLocal || 16 < iBitLocal ) {
                MessageBox.Show(this, FormMain_str.updateAcol_acolLenNot2Pow, FormMain_str._CLUT_NAME);
                return true;
            }
            // iBit is set before m_aCol changes. Its setter moves cmbBit and recomputes iLenCol,
            // which convAcol2Dgv then uses as the row count.
            iBit = iBitLocal;
            #endregion
            // The caller's array is stored as it is, so later grid edits write into that same
            // array.
            m_aCol = acolArg;
            convData2Bar();
            convData2Icon();
            convAcol2Dgv();
            // Every replacement counts as an unsaved change, presets and loads included;
            // FormMain_Load and a successful save clear the flag again.
            isTaint = true;
            return false;
        }
        private void tabDataResize()
        {
            int rw;
            // The page is split into six slots after a 6 px margin, and each control is 6 px
            // narrower than its share: a 500 px page gives (494 / 6) - 6 = 76 px. Copy, Paste and
            // Invert chain left to right 6 px apart. The bit combo starts in the fifth slot at (76
            // + 6) × 4 = 328 px, with its two labels against either side.
            rw = (tabData.ClientSize.Width - 6) / 6 - 6;
            btnDgvCopy.Width = rw;
            btnDgvPaste.Left = btnDgvCopy.Right + 6;
            btnDgvPaste.Width = rw;
            btnDgvInvert.Left = btnDgvPaste.Right + 6;
            btnDgvInvert.Width = rw;

            cmbBit.Width = rw;
            cmbBit.Left = (rw + 6) * 4;
            lblDataInput.Left = cmbBit.Left - 3 - lblDataInput.Width;
            lblDataBit.Left = cmbBit.Right + 3;
            // The grid fills the rest of the page below the top that setFont gave it.
            dgvMain.Size = new Size(tabData.ClientSize.Width, tabData.ClientSize.Height - dgvMain.Top);
        }

        private void convAcol2Dgv()
        {
            // Rebuilds the grid from m_aCol through a new DataTable. m_isChanging is held for the
            // whole rebuild, so cell events raised by binding and styling are not taken as user
            // edits.
            m_isChanging = true;
            dgvMain.SuspendLayout();

            // Typed columns let the grid check input: Red, Green, Blue and Opacity are byte
            // columns, so entries outside 0–255 fail conversion and reach dgvMain_DataError.
            DataTable dt = new DataTable();
            dt.Columns.Add("Val", typeof(int));
            dt.Columns.Add("Color", typeof(string));
            dt.Columns.Add("Red", typeof(byte));
            dt.Columns.Add("Green", typeof(byte));
            dt.Columns.Add("Blue", typeof(byte));
            dt.Columns.Add("Opacity", typeof(byte));

            // The row count comes from iLenCol, which updateAcol sets from the array's length
            // before calling here.
            for(int i = 0; i < iLenCol; i++ ) {
                // The Color column shows RRGGBB in hex without alpha; R=255, G=128, B=0 gives
                // 0xFF8000.
                object[] aValue = new object[] {
                    i,
                    string.Format("0x{0:X02}{1:X02}{2:X02}", m_aCol[i].R,m_aCol[i].G,m_aCol[i].B),
                    m_aCol[i].R,
                    m_aCol[i].G,
                    m_aCol[i].B,
                    m_aCol[i].A,
                };
                dt.Rows.Add(aValue);
            }

            // Binding generates the columns in DataTable order, so the indices below are Val 0,
            // Color 1, Red 2, Green 3, Blue 4 and Opacity 5.
            dgvMain.DataSource = dt;

            dgvMain.Columns[0].ReadOnly = true;
            dgvMain.Columns[0].HeaderText = FormMain_str._COL_Val;

            dgvMain.Columns[1].ReadOnly = true;
            dgvMain.Columns[1].HeaderText = FormMain_str._COL_Color;
            
            dgvMain.Columns[2].ReadOnly = false;
            dgvMain.Columns[2].HeaderText = FormMain_str._COL_Red;
            
            dgvMain.Columns[3].ReadOnly = false;
            dgvMain.Columns[3].HeaderText = FormMain_str._COL_Green;
            
            dgvMain.Columns[4].ReadOnly = false;
            dgvMain.Columns[4].HeaderText = FormMain_str._COL_Blue;

            dgvMain.Columns[5].ReadOnly = false;
            dgvMain.Columns[5].HeaderText = FormMain_str._COL_Opac;

            for (int i = 0; i < iLenCol; i++) {
                // Each Color cell is painted with its own entry. The text colour compares R+G+B
                // with 384, about half the maximum of 765: (100,100,100) sums to 300 and gets
                // white text, (200,200,0) sums to 400 and gets black.
                dgvMain.Rows[i].Cells[1].Style.BackColor = m_aCol[i];
                // 暗い色には白文字、明るい色には黒文字
                dgvMain.Rows[i].Cells[1].Style.ForeColor = (m_aCol[i].R + m_aCol[i].G + m_aCol[i].B < 384) ? Color.White : Color.Black;
            }


            // Column widths are fitted to the rows currently on screen rather than to all rows.
            dgvMain.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);

            dgvMain.ResumeLayout();
            m_isChanging = false;
         }
        /// <summary>
        /// Writes grid values back into m_aCol. A valid event row updates only that entry. A null
        /// event, or a row outside the table such as a header's -1, re-reads every row, which is
        /// how cellsPaste commits a whole paste. The method returns false in every case.
        /// </summary>
        private bool convDgv2Acol(DataGridViewCellEventArgs e)
        {
            bool isSuccess = true;
            int iRowEventLocal = 0;

            if (null == e) {
                isSuccess = false;
            }
            if (isSuccess) {
                iRowEventLocal = e.RowIndex;
                if (0 > iRowEventLocal || (int)m_aCol.Length <= iRowEventLocal) {
                    isSuccess = false;
                }
            }

            // -- panel表示に対応 --
            m_isChanging = true;
            if (isSuccess) {
                // Opacity in column 5 becomes alpha; each cell's stored value is converted to int
                // before building the colour.
                m_aCol[iRowEventLocal] = Color.FromArgb(
                    Convert.ToInt32(dgvMain.Rows[iRowEventLocal].Cells[5].Value),
                    Convert.ToInt32(dgvMain.Rows[iRowEventLocal].Cells[2].Value),
                    Convert.ToInt32(dgvMain.Rows[iRowEventLocal].Cells[3].Value),
                    Convert.ToInt32(dgvMain.Rows[iRowEventLocal].Cells[4].Value)
                    );
                // Rewriting the Color cell raises CellValueChanged again; m_isChanging, set above,
                // makes that handler return.
                dgvMain.Rows[iRowEventLocal].Cells[1].Style.BackColor = m_aCol[iRowEventLocal];
                dgvMain.Rows[iRowEventLocal].Cells[1].Value = string.Format("0x{0:X02}{1:X02}{2:X02}", m_aCol[iRowEventLocal].R, m_aCol[iRowEventLocal].G, m_aCol[iRowEventLocal].B);
            } else {
                // The full re-read covers iLenCol rows, the same count convAcol2Dgv used to build
                // the grid.
                for(int i = 0; i < iLenCol; i++ ) {
                    m_aCol[i] = Color.FromArgb(
                         Convert.ToInt32(dgvMain.Rows[i].Cells[5].Value),
                        Convert.ToInt32(dgvMain.Rows[i].Cells[2].Value),
                        Convert.ToInt32(dgvMain.Rows[i].Cells[3].Value),
                        Convert.ToInt32(dgvMain.Rows[i].Cells[4].Value)
                        );
                    dgvMain.Rows[i].Cells[1].Style.BackColor = m_aCol[i];
                    dgvMain.Rows[i].Cells[1].Value = string.Format("0x{0:X02}{1:X02}{2:X02}", m_aCol[i].R, m_aCol[i].G, m_aCol[i].B);
                }
            }
            m_isChanging = false;
            // The bar and icon are redrawn from the updated table, and the table is marked
            // changed.
            convData2Bar();
            convData2Icon();
            isTaint = true;
            return false;
        }

        private void cellsCopy()
        {
            // Puts the selected cells on the clipboard in the formats
            // DataGridView.GetClipboardContent builds for them.
            Clipboard.SetDataObject(dgvMain.GetClipboardContent());
        }
        private DataGridViewCell getTopLeftCellOf(DataGridViewSelectedCellCollection cellsArg)
        {
            // Picks the cell with the smallest row index and breaks ties by the smallest column
            // index; from (5,3), (4,4) and (4,2) it returns (4,2). The collection must hold at
            // least one cell, which cellsPaste checks first.
            DataGridViewCell dgcRet = cellsArg[0];
            for (int i = 1; i < cellsArg.Count; i++) {
                if (cellsArg[i].RowIndex < dgcRet.RowIndex) {
                    dgcRet = cellsArg[i];
                } else if (cellsArg[i].RowIndex == dgcRet.RowIndex) {
                    if (cellsArg[i].ColumnIndex < dgcRet.ColumnIndex) {
                        dgcRet = cellsArg[i];
                    }
                }
            }
            return dgcRet;
        }
        private bool isContained(DataGridViewSelectedCellCollection cellsArg,int iRowArg,int iColArg)
        {
            // Linear scan of the selection for the cell at the given row and column; cellsPaste
            // uses it to limit a paste to the selected cells.
            foreach (DataGridViewCell dgc in cellsArg) {
                if( dgc.RowIndex == iRowArg && dgc.ColumnIndex == iColArg ) {
                    return true;
                }
            }
            return false;
        }

        private void cellsPaste()
        {
            #region "受け渡し用変数"
            int iRowBase = 0;
            int iColBase = 0;
            #endregion
            #region "前提条件チェック"
            // A paste is anchored at the top-left selected cell. With exactly one cell selected,
            // the clipboard block is written outward from it; with several selected, only
            // clipboard positions that land on selected cells are written.
            DataGridViewSelectedCellCollection cellsSelecLocal = dgvMain.SelectedCells;
            if (cellsSelecLocal.Count < 1) {
                // 貼付対象セルが無い
                MessageBox.Show(this, FormMain_str.pasteCells_NotSelected, FormMain_str._CLUT_NAME);
                return;
            }
            // 貼り付け可能なのは色成分の列のみ
            DataGridViewCell dgcLocal = getTopLeftCellOf(cellsSelecLocal);
            iColBase = dgcLocal.ColumnIndex;
            iRowBase = dgcLocal.RowIndex;
            // Only the colour component columns 2 to 5 take pasted values; an anchor in Val or
            // Color silently does nothing.
            if( 2 > iColBase || 5 < iColBase ) {
                return;
            }
            // クリップボードからテキスト列を呼出
            string sTmpCB = Clipboard.GetText();
            if (string.IsNullOrEmpty(sTmpCB))
            {
                // ペーストデータが無い場合
                return;
            }
            // スプレッドシートまたはエクセルの改行処理
            sTmpCB = sTmpCB.Replace("\r\n", "\n");
            // Line endings from other programs are unified: CRLF and a lone CR both become LF, and
            // trailing newlines are dropped so a final line break does not count as an extra row.
            sTmpCB = sTmpCB.Replace('\r', '\n').TrimEnd('\n');
            string[] asCB = sTmpCB.Split('\n');

            #endregion

            #region "張り付け処理"
            try {
                m_isChanging = true; // 変更表示抑制開始
                foreach (string sCB in asCB) {
                    // Clipboard rows past the end of the table are ignored.
                    if (iRowBase < 0 || dgvMain.Rows.Count <= iRowBase) break;
                    string[] asCol = sCB.Split('\t');
                    for (int j = 0; j < asCol.Length && iColBase + j <= 5; j++) {
                        // すべて選択またはペースト先が選択対象にある場合
                        if ((1 >= cellsSelecLocal.Count || isContained(cellsSelecLocal, iRowBase, iColBase + j)) && asCol[j] != null && asCol[j].Length >= 1) {
                            byte byTmpVal;
                            try {
                                // Convert.ToByte rejects text that is not a whole number from 0 to
                                // 255, such as 256 or a decimal. The first such field ends the
                                // paste with a message, and the finally block still commits the
                                // cells already written.
                                byTmpVal = Convert.ToByte(asCol[j]);
                            } catch (Exception ex) {
                                MessageBox.Show(this, FormMain_str.pasteCells_PasteFailed + "\nCell: (" + iRowBase + "," + (iColBase + j) + ")\nData: " + asCol[j] + "\nReason: " + ex.Message + "\n" + ex.StackTrace, FormMain_str._CLUT_NAME);
                                return;
                            }
                            // Writing the cell raises CellValueChanged, which returns because
                            // m_isChanging is set; the whole paste is committed at once
                            // afterwards.
                            dgvMain.Rows[iRowBase].Cells[iColBase + j].Value = byTmpVal;
                        }
                    }
                    iRowBase++;
                }
            } catch (Exception ex) {
                MessageBox.Show(this, ex.Message + "\n" + ex.StackTrace, FormMain_str._CLUT_NAME);
            } finally {
                // Cleared before convDgv2Acol, which sets and clears the flag itself; the null
                // argument makes it re-read every row.
                m_isChanging = false;
                convDgv2Acol(null);
            }
            #endregion
        }

        private void invertCells()
        {
            // Builds a reversed copy in which entry i takes entry iLenCol - 1 - i, so with 256
            // entries the new entry 0 is the old entry 255. The copy is installed through
            // updateAcol so the grid, bar and icon all follow.
            Color[] aColNew = new Color[iLenCol];
            for (int i = 0; i < iLenCol; i++) {
                aColNew[i] = m_aCol[iLenCol - i - 1];
            }
            updateAcol(aColNew);
        }

        #endregion

        // ダイアログ処理部

        /// <summary>
        /// 配色表表示のキー押下で処理
        /// </summary>
        /// <param name="sender">dgvMainのイベント経路</param>
        /// <param name="e">イベントパラメータ</param>
        private void dgvMain_KeyDown(object sender, KeyEventArgs e) // キーが押されたとき.
        {
            try {
                #region "イベント処理"
                // Only Ctrl+C and Ctrl+V are handled here, and exceptions that escape them are
                // swallowed.
                if (!e.Control) {
                    return;
                }

                switch (e.KeyCode) {
                    case Keys.C: // コピー
                        cellsCopy();
                        break;
                    case Keys.V: // 貼付
                        cellsPaste();
                        break;
                }
                #endregion
            } catch {
            }
        }

        /// <summary>
        /// 配色表表示のセル変更時処理
        /// </summary>
        /// <param name="sender">dgvMainのイベント経路</param>
        /// <param name="e">変更されたセルの情報</param>
        private void dgvMain_CellValueChanged(object sender, DataGridViewCellEventArgs e) // セルの値が変更されたときに発生するイベント.
        {
            try {
                #region "抑止処理"
                // Writes made by the code itself are ignored; see m_isChanging.
                if( m_isChanging ) {
                    return;
                }
                #endregion

                #region "イベント処理"
                // Cell changes made before FormMain_Load completes are not copied into the table.
                if (!m_isReady) {
                    return;
                }
                // Only the changed row, taken from e's row index, is read back.
                convDgv2Acol(e);
                #endregion
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void dgvMain_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            string sMsgLocal;
            // Reports the cell position, the value the cell currently holds and the conversion
            // error.
            sMsgLocal = "Row:"
                + e.RowIndex
                + ", Column:"
                + e.ColumnIndex
                + "\nValue: "
                + dgvMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Value
                + "\n"
                + e.Exception.Message;
            MessageBox.Show(this, sMsgLocal, FormMain_str._CLUT_NAME);

            // CancelEdit restores the value held before editing, the cell is selected again, and
            // ThrowException false stops the grid from raising the error as an exception.
            dgvMain.CancelEdit();
            dgvMain.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
            e.ThrowException = false;
        }
        private void conMenuDgv_Opening(object sender, CancelEventArgs e)
        {
            try {
                // Copy is offered only when cells are selected, and Paste only when the clipboard
                // holds text; cellsPaste still checks the anchor column itself.
                menuDgvCopy.Enabled = (0 == dgvMain.SelectedCells.Count) ? false : true;
                menuDvgPaste.Enabled = Clipboard.ContainsText();
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void btnDgvCopy_Click(object sender, EventArgs e)
        {
            try {
                cellsCopy();
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void btnDgvPaste_Click(object sender, EventArgs e)
        {
            try {
                cellsPaste();
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void btnDgvInvert_Click(object sender, EventArgs e)
        {
            try {
                invertCells();
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        /// <summary>
        /// cmbBit選択方式
        /// </summary>
        /// <remarks>updateIbit()を使う</remarks>
        private int iBit {
            // Moves cmbBit to index value - 8, so bit depth 10 selects index 2, and recomputes
            // m_iBit and m_iLenCol. A value outside 8 to 8 + item count - 1 only shows a message
            // and changes nothing.
            set {
                int iIndex = value - 8;
                if (0 > iIndex || cmbBit.Items.Count <= iIndex) {
                    MessageBox.Show(this, FormMain_str.iBit_set_OutOfScope, FormMain_str._CLUT_NAME);
                    return;
                }
                // The flag stops cmbBit_SelectedIndexChanged from resampling. updateIbit is called
                // directly instead, because the event does not fire when the index stays the same.
                isChangingCmbBit = true;
                cmbBit.SelectedIndex = iIndex;
                isChangingCmbBit = false;
                updateIbit();
            }
            get {
                return m_iBit;
            }
        }
        /// <summary>
        /// Bit depth from 8 to 16, derived from cmbBit by updateIbit.
        /// </summary>
        int m_iBit;
        /// <summary>
        /// Entry count 256 × 2^(m_iBit - 8), also set by updateIbit.
        /// </summary>
        int m_iLenCol;

        /// <summary>
        /// Color[]の想定LUT階調数
        /// </summary>
        private int iLenCol {
            // Read-only here; only updateIbit changes the backing field.
            get {
                return m_iLenCol;
            }
        }

        private void updateIbit()
        {
            // Both values come from the combo index: index 2 gives bit depth 10 and 256 doubled
            // twice, 1024 entries; index 8 gives 16 and 65536 entries.
            m_iBit = 8 + cmbBit.SelectedIndex;
            m_iLenCol = 256;
            for (int i = 0; i < cmbBit.SelectedIndex; i++) {
                m_iLenCol *= 2;
            }
        }
        private void cmbBit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try {
                // Set when the iBit setter moves the combo to match a table it is installing, so
                // nothing is resampled.
                if( isChangingCmbBit ) {
                    // 初期化中なのでデータは読み込み済み
                    return;
                }
                // The user picked a new depth. iLenCol becomes the new length, while m_aCol still
                // has the old one.
                updateIbit();
                // 列挙LUTを作成する
                Color[] aColMagnify = new Color[iLenCol];
                for( int i = 0; i < aColMagnify.Length; i++ ) {
                    // Each new entry maps to position i × old length / new length in the old
                    // table. From 256 to 512, entry 1 maps to 0.5 and entry 2 to 1.0; from 512 to
                    // 256, entry 3 maps to 6.0. With both lengths powers of two, decimal holds
                    // these positions exactly.
                    decimal fCoef = (decimal)i * m_aCol.Length / aColMagnify.Length; // 何列目の値を読み込むか
                    decimal fFloor = Math.Floor(fCoef);                         // 読み込む値
                    decimal fTmp = fFloor + 1;
                    // A whole-number position copies the entry directly. A fraction past the last
                    // entry, such as 255.5 when growing from 256 to 512, also copies, because the
                    // cast truncates it to the last index, 255.
                    if( fFloor == fCoef || m_aCol.Length <= fTmp ) {
                        aColMagnify[i] = m_aCol[(int)fCoef];                    // 列挙LUTを作成する
                    } else {
                        Color colLow = m_aCol[(int)fFloor];
                        Color colHigh = m_aCol[(int)fTmp];
                        // Linear blend in which each neighbour is weighted by the distance to the
                        // other one. At 0.25 between low (0,0,0) and high (100,200,40), diffLow is
                        // 0.25 and diffHigh 0.75, giving (25,50,10); the casts to int truncate.
                        decimal fDiffLow = fCoef - fFloor;
                        decimal fDiffHigh = fTmp - fCoef;
                        int iA = (int)(colLow.A * fDiffHigh + colHigh.A * fDiffLow);
                        int iR = (int)(colLow.R * fDiffHigh + colHigh.R * fDiffLow);
                        int iG = (int)(colLow.G * fDiffHigh + colHigh.G * fDiffLow);
                        int iB = (int)(colLow.B * fDiffHigh + colHigh.B * fDiffLow);
                        aColMagnify[i] = Color.FromArgb(iA, iR, iG, iB);
                    }
                }
                // updateAcol sets iBit to the depth already selected, so the combo event does not
                // run again, and it refreshes the grid, bar and icon.
                updateAcol(aColMagnify);                                        // フォームを更新する
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void menuDgvCopy_Click(object sender, EventArgs e)
        {
            try {
                cellsCopy();
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void menuDgvPaste_Click(object sender, EventArgs e)
        {
            try {
                cellsPaste();
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void menuDgvInvert_Click(object sender, EventArgs e)
        {
            try {
                invertCells();
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void tabPresetResize()
        {
            #region "サイズ調整"
            int w1,w2;
            // Two columns on the preset page. Left-column buttons keep their designer Left and get
            // width w2; right-column ones start at w1. A 406 px page gives w1 = 200 + 6 = 206 and
            // w2 = 200 - 6 = 194.
            w1 = (tabPreset.ClientSize.Width - 6) / 2 + 6;
            w2 = (tabPreset.ClientSize.Width - 6) / 2 - 6;
            btnGray.Width = w2;
            btnRed.Width = w2;
            btnGreen.Width = w2;
            btnBlue.Width = w2;
            btnYellow.Width = w2;
            btnCyan.Width = w2;
            btnMagenta.Width = w2;
            btnB2W2R.Width = w2;
            btnB2W2RInv.Width = w2;
            btnSeparate.Width = w2;

            lblDicom.Left = w1;
            btnHotIron.Width = w2;
            btnHotIron.Left = w1;
            btnPet.Width = w2;
            btnPet.Left = w1;
            btnHotMetalBlue.Width = w2;
            btnHotMetalBlue.Left = w1;
            btnPet20Step.Width = w2;
            btnPet20Step.Left = w1;

            lblRainbow.Left = w1;
            btnR2G2B2M.Width = w2;
            btnR2G2B2M.Left = w1;
            btnR2G2B2MInv.Width = w2;
            btnR2G2B2MInv.Left = w1;
            btnR2G2B.Width = w2;
            btnR2G2B.Left = w1;
            btnR2G2BInv.Width = w2;
            btnR2G2BInv.Left = w1;
            btnR2G.Width = w2;
            btnR2G.Left = w1;
            btnR2GInv.Width = w2;
            btnR2GInv.Left = w1;

            lblKRW.Left = w1;
            btnK2R2Y2G2C2W.Width = w2;
            btnK2R2Y2G2C2W.Left = w1;
            btnK2R2Y2G2C2WInv.Width = w2;
            btnK2R2Y2G2C2WInv.Left = w1;

            btnK2B2C2G2Y2R2M2W.Width = w2;
            btnK2B2C2G2Y2R2M2W.Left = w1;
            btnK2B2C2G2Y2R2M2WInv.Width = w2;
            btnK2B2C2G2Y2R2M2WInv.Left = w1;
            #endregion
        }
        #region "単色が選べる場合"
        private void btnGray_Click(object sender, EventArgs e)
        {
            try {
                // Each preset button passes a table built by Clut to updateAcol. It replaces the
                // current table, takes the bit depth from the preset's length and marks the table
                // changed.
                updateAcol(Clut.getAcol8Gray());
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void btnRed_Click(object sender, EventArgs e)
        {
            try {
                updateAcol(Clut.getAcol8Red());
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void btnGreen_Click(object sender, EventArgs e)
        {
            try {
                updateAcol(Clut.getAcol8Green());
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void btnBlue_Click(object sender, EventArgs e)
        {
            try {
                updateAcol(Clut.getAcol8Blue());
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void btnYellow_Click(object sender, EventArgs e)
        {
            try {
                updateAcol(Clut.getAcol8Yellow());
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void btnCyan_Click(object sender, EventArgs e)
        {
            try {
                updateAcol(Clut.getAcol8Cyan());
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void btnMagenta_Click(object sender, EventArgs e)
        {
            try {
                updateAcol(Clut.getAcol8Magenta());
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }
        #endregion
        #region "医療用途"
        private void btnHotIron_Click(object sender, EventArgs e)
        {
            try {
                // The medical presets follow the same route, each asking Clut for its own table.
                updateAcol(Clut.getAcol8HotIron());
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void btnPet_Click(object sender, EventArgs e)
        {
            try {
                updateAcol(Clut.getAcol8Pet());
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void btnHotMetalBlue_Click(object sender, EventArgs e)
        {
            try {
                updateAcol(Clut.getAcol8HotMetalBlue());
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void btnPet20Step_Click(object sender, EventArgs e)
        {
            try {
                updateAcol(Clut.getAcol8Pet20Step());
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }
        #endregion
        #region "グラデーション表現"
        private void btnB2W2R_Click(object sender, EventArgs e)
        {
            try {
                updateAcol(Clut.getAcol8B2W2R());
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void btnB2W2RInv_Click(object sender, EventArgs e)
        {
            try {
                updateAcol(Clut.getAcol8B2W2RInv());
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }
        private void btnSeparate_Click(object sender, EventArgs e)
        {
            try {
                updateAcol(Clut.getAcol8Separate());
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }
        #endregion
        #region "カラフル表示"
        /// <summary>
        /// InitializeComponent wires btnK2R2Y2G2C2W to this handler; its table comes from
        /// Clut.getAcol8K2R2G2C2W.
        /// </summary>
        private void btnK2R2Y2G2B2M2W_Click(object sender, EventArgs e)
        {
            try {
                updateAcol(Clut.getAcol8K2R2G2C2W());
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void btnK2R2Y2G2C2WInv_Click(object sender, EventArgs e)
        {
            try {
                updateAcol(Clut.getAcol8K2R2G2C2WInv());
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void btnK2B2C2G2Y2R2M2W_Click(object sender, EventArgs e)
        {
            try {
                updateAcol(Clut.getAcol8K2B2C2G2Y2R2M2W());
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void btnK2B2C2G2Y2R2M2WInv_Click(object sender, EventArgs e)
        {
            try {
                updateAcol(Clut.getAcol8K2B2C2G2Y2R2M2WInv());
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        /// <summary>
        /// InitializeComponent wires btnR2G2B2M to this handler, and btnR2G2B2MInv to the one
        /// below.
        /// </summary>
        private void btnR2Y2G2B2M_Click(object sender, EventArgs e)
        {
            try {
                updateAcol(Clut.getAcol8R2Y2G2B2M());
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void btnR2Y2G2B2MInv_Click(object sender, EventArgs e)
        {
            try {
                updateAcol(Clut.getAcol8R2Y2G2B2MInv());
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        /// <summary>
        /// InitializeComponent wires btnR2G2B and btnR2G2BInv to this handler and the one below.
        /// </summary>
        private void btnR2Y2G2B_Click(object sender, EventArgs e)
        {
            try {
                updateAcol(Clut.getAcol8R2Y2G2B());
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void btnR2Y2G2BInv_Click(object sender, EventArgs e)
        {
            try {
                updateAcol(Clut.getAcol8R2Y2G2BInv());
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        /// <summary>
        /// InitializeComponent wires btnR2G to this handler and btnR2GInv to btnR2Y2GInv_Click.
        /// </summary>
        private void btnR2y2G_Click(object sender, EventArgs e)
        {
            try {
                updateAcol(Clut.getAcol8R2Y2G());
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void btnR2Y2GInv_Click(object sender, EventArgs e)
        {
            try {
                updateAcol(Clut.getAcol8R2Y2GInv());
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }
        #endregion


        private void tabClutResize()
        {
            int rw;
            #region "幅パラメータ"
            // The outer controls take the page width less 16 px. The controls inside the two
            // groups are then sized from the load group's client width less 16 px; both groups
            // have just been given the same width.
            rw = tabClut.ClientSize.Width - 16;
            txtBPathClut.Width = rw;
            btnClutLoad.Width = rw;
            grpBLoad.Width = rw;
            grpBSave.Width = rw;
            rw = grpBLoad.ClientSize.Width - 16;
            btnClutLoad.Width = rw;
            cmBLut.Width = rw;

            txtBExpFmt.Width = rw;
            cmBFmt.Width = rw;
            btnClutSave.Width = rw;
            btnClutSaveAs.Width = rw;
            #endregion
        }

        /// <summary>
        /// 書込先pathの読み込み準備状態を判定する
        /// </summary>
        /// <returns>true:未設定, false:正常</returns>
        private bool checkPath()
        {
            // 未設定
            if(1 > txtBPathClut.Text.Length) {
                // An empty path counts as not set.
                return true;
            }
            // フォルダが未作成の場合も含む
            string sDirClut = MyPath.strPathDirFromFile(txtBPathClut.Text);
            // The file itself need not exist, only the folder MyPath.strPathDirFromFile derives
            // from it. A missing folder also returns true, so saveClut asks for a new location.
            if( Directory.Exists(sDirClut) ) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 書き込み名＆フォルダを取得開始
        /// </summary>
        /// <returns>false:ok, true ng</returns>
        private bool saveDlgClut(FmtClut fmtArg)
        {
            // The start folder is the common config's CLUT folder. An existing current file
            // overrides it; otherwise the specified folder does when that option is on and the
            // folder exists; otherwise the previous folder does if it exists.
            SaveFileDialog sfd = new SaveFileDialog();

            // -- フォルダを確定 --
            sfd.InitialDirectory = common_config.Conf.strDirClut;

            if( File.Exists(txtBPathClut.Text)) {
                sfd.FileName = txtBPathClut.Text;
            } else if( rbtnSpecified.Checked ) {
                if( Directory.Exists(txtBFolderClut.Text) ) {
                    sfd.InitialDirectory = txtBFolderClut.Text;
                }
            } else if( Directory.Exists(appSetting.strDirPrev) ) {
                sfd.InitialDirectory = appSetting.strDirPrev;
            }

            // -- フィルター処理 --
            sfd.Filter = FormMain_str._Filter_lut
                    + FormMain_str._Filter_clut
                    + FormMain_str._Filter_txt
                    + FormMain_str._Filter_csv
                    + FormMain_str._Filter_All;
            // FilterIndex is 1-based and counts the filters in the order they were joined. simple
            // maps to 1, siemens to 2 and csv to 4; every other format, including tab, space, hex
            // and pal1024, maps to 3.
            int iFilterIndex = 0;
            switch( fmtArg ) {
                case FmtClut.simple:
                    iFilterIndex = 1;
                    break;
                case FmtClut.siemens:
                    iFilterIndex = 2;
                    break;
                case FmtClut.csv:
                    iFilterIndex = 4;
                    break;
                default:
                    iFilterIndex = 3;
                    break;
            }
            sfd.FilterIndex = iFilterIndex;


            // Cancel returns true and leaves txtBPathClut unchanged. OK stores the chosen name,
            // which saveClut then writes to.
            if (DialogResult.OK != sfd.ShowDialog(this)) {
                sfd.Dispose();
                return true;
            }
            txtBPathClut.Text = sfd.FileName; // pathを格納
            return false;
        }
        /// <summary>
        /// CLUTの書き込み本体
        /// </summary>
        private void saveClut(bool isMustDlgArg, FmtClut fmtArg)
        {
            // Loops until a write succeeds or the user gives up. The dialog opens first when
            // requested (Save As), whenever checkPath finds no usable folder, and after a failed
            // write the user chose to retry. Example: Save with an empty path fails checkPath and
            // sets isRedoing, so the next pass opens the dialog.
            bool isRedoing = isMustDlgArg;
            // -- 上書き保存が成功するまで続ける --
            while (true) {
                // 書込先pathが未設定 または 書込先pathの所属フォルダが読み込み不能 または 必ずダイアログを表示
                if (isRedoing) {
                    // Cancelling the dialog ends the save with a message; nothing is written and
                    // the dirty flag stays set.
                    if (saveDlgClut(fmtArg)) {
                        MessageBox.Show(this, FormMain_str.saveClut_PathNotSpecified, FormMain_str._CLUT_NAME);
                        return;
                    }
                }
                if( checkPath() ) {
                    // path不正
                    isRedoing = true;
                } else {
                    // Each writer returns true on error. The format picks the writer, and the
                    // three delimited text formats share saveAcolToTxt with a tab, space or comma
                    // separator and the chkBOpac setting.
                    bool isError = true;
                    // CLUTの保存ルーチン
                    switch( fmtArg ) {
                        case FmtClut.siemens:
                            isError = Clut.saveAcol2ClutSiemens(m_aCol, txtBPathClut.Text, this);
                            break;
                        case FmtClut.simple:
                            isError = Clut.saveAcol2ClutSimple(m_aCol, txtBPathClut.Text, this);
                            break;
                        case FmtClut.pal1024:
                            isError = Clut.saveAcol2ClutBGRAn(m_aCol, txtBPathClut.Text, this);
                            break;
                        case FmtClut.tab:
                            isError = Clut.saveAcolToTxt(m_aCol, '\t', chkBOpac.Checked, txtBPathClut.Text, this);
                            break;
                        case FmtClut.space:
                            isError = Clut.saveAcolToTxt(m_aCol, ' ',chkBOpac.Checked, txtBPathClut.Text, this);
                            break;
                        case FmtClut.csv:
                            isError = Clut.saveAcolToTxt(m_aCol, ',',chkBOpac.Checked, txtBPathClut.Text, this);
                            break;
                        case FmtClut.hex:
                            isError = Clut.saveAcolToHexTxt(m_aCol, chkBOpac.Checked, txtBPathClut.Text, this);
                            break;
                    }
                    if( ! isError) {
                        // 書込に成功した場合
                        isTaint = false;
                        break;
                    }
                    // 書込に失敗し、再度行うかをユーザに確認する
                    if(DialogResult.No == MessageBox.Show(this, FormMain_str.saveClut_ErrRetry, FormMain_str._CLUT_NAME, MessageBoxButtons.YesNo)) {
                        return;
                    }
                    // Yes reopens the save dialog on the next pass, so another location can be
                    // chosen.
                    isRedoing = true;
                }
            }
        }

        /// <summary>
        /// CLUTファイルを選択して読み込む
        /// </summary>
        private void loadClut()
        {
            // Picks a file, reads its bytes and lets Clut.getAcolFromAby interpret them. When
            // isLut reports XML content, the method only lists its named tables in cmBLut and
            // waits for a choice; any other recognised content replaces the table directly.
            OpenFileDialog ofd = new OpenFileDialog();

            // The start folder follows the same order of choices as saveDlgClut.
            ofd.InitialDirectory = common_config.Conf.strDirClut;
            ofd.Filter = FormMain_str._Filter_CLUT_All
                    + FormMain_str._Filter_All;
            // フォルダを確定
            if (File.Exists(txtBPathClut.Text)) {
                ofd.FileName = txtBPathClut.Text;
            } else if (rbtnSpecified.Checked) {
                if (Directory.Exists(txtBFolderClut.Text)) {
                    ofd.InitialDirectory = txtBFolderClut.Text;
                }
            } else if (Directory.Exists(appSetting.strDirPrev)) {
                ofd.InitialDirectory = appSetting.strDirPrev;
            }
            if (DialogResult.OK != ofd.ShowDialog(this)) {
                ofd.Dispose();
                return;
            }

            // -- 読み込み可能か確認  --
            string sPathClut = ofd.FileName;
            if (!File.Exists(sPathClut)) {
                MessageBox.Show(this, FormMain_str.btnClutLoad_Click_FileNotFound + "\n" + sPathClut, FormMain_str._CLUT_NAME);
                return;
            }
            // -- CLUT読み込み --
            byte[] abyClut =  Clut.loadAbyFromFile(sPathClut, this);
            // A null byte array means the read failed, and the table is left unchanged.
            if( null == abyClut ) {
                MessageBox.Show(this, FormMain_str.btnClutLoad_Click_LoadFailed + "\n" + sPathClut, FormMain_str._CLUT_NAME);
                return;
            }

            // -- ロード成功、解釈処理 --
            bool isLut;
            Color[] aCol = Clut.getAcolFromAby(abyClut, out isLut);

            // -- XMLだった --
            if (isLut) {
                try {
                    m_xDoc = new XmlDocument();
                    // The bytes are decoded as ASCII before parsing.
                    string strExml = Encoding.ASCII.GetString(abyClut);
                    // With no resolver, LoadXml does not fetch external DTDs or entities.
                    m_xDoc.XmlResolver = null; // DTDロード抑制
                    m_xDoc.LoadXml(strExml);
                    cmBLut.Enabled = true;
                    lblCmbLut.Visible = true;
                    // Clearing the items resets the selection to -1. getAcolByIdxXml treats -1 as
                    // no table, so no old table is applied.
                    cmBLut.Items.Clear();

                    XmlNode xnRoot = m_xDoc.DocumentElement as XmlNode;
                    // Only direct children named lutTable are listed, in document order; the combo
                    // index is later used as the position among those children.
                    foreach (XmlNode xn in xnRoot.ChildNodes) {
                        if(xn.Name == "lutTable") {
                            XmlElement xeThis = xn as XmlElement;
                            cmBLut.Items.Add(xeThis.GetAttribute("name"));
                        }
                    }
                    // The path is kept, but m_aCol does not change until a table is picked in
                    // cmBLut.
                    txtBPathClut.Text = sPathClut; // pathを格納
                    return;
                } catch (Exception ex) {
                    // A parse failure is reported, and control falls through to the non-XML branch
                    // with whatever colours getAcolFromAby returned.
                    MessageBox.Show(this, ex.Message + "\n" + ex.StackTrace, FormMain_str._CLUT_NAME);
                }
            }

            // -- XMLじゃない --
            if( null != aCol ) {
                // updateAcol refuses lengths it cannot map to a bit depth; then the path and XML
                // state stay as they were. An accepted table counts as changed.
                if (updateAcol(aCol)) {
                    return;
                }
                txtBPathClut.Text = sPathClut; // pathを格納
                // A plain table replaces any earlier XML document and disables the table chooser.
                m_xDoc = null;
                cmBLut.Items.Clear();
                cmBLut.Enabled = false;
                lblCmbLut.Visible = false;
                MessageBox.Show(this, FormMain_str.ClutLoadSuccess, FormMain_str._CLUT_NAME);
                return;
            }

            // 解釈失敗
            MessageBox.Show(this, FormMain_str.btnClutLoad_Click_InterpretFailed + "\n" + sPathClut, FormMain_str._CLUT_NAME);
        }
        private void btnClutLoad_Click(object sender, EventArgs e)
        {
            try {
                loadClut();
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private Color[] getAcolByIdxXml(int iArg)
        {
            // Returns null when no XML is loaded or no entry is selected, for example index -1
            // after the items are cleared.
            if (null == m_xDoc) { return null; } // XMLが読み込まれていない場合
            if (0 > iArg) { return null; }       // XML表示されていない場合

            try {
                XmlNode xnRoot = m_xDoc.DocumentElement as XmlNode;
                XmlNodeList xnl = xnRoot.SelectNodes("lutTable");
                // The index counts the lutTable children only, as loadClut lists them in cmBLut.
                if (xnl.Count <= iArg) { return null; }
                XmlNode xnTmp = xnl[iArg];
                List<Color> lstCol = new List<Color>();

                foreach (XmlNode xn in xnTmp.ChildNodes) {
                    if (xn.Name != "color") { // データ部以外はスキップ
                        continue;
                    }
                    // Each colour's value attribute is parsed as hex RRGGBB: FF8000 gives R 255, G
                    // 128, B 0. Bits above the low 24 are masked off, and the three-argument
                    // FromArgb gives every entry alpha 255. Text that is not hex throws and is
                    // reported by the catch below.
                    string sTmp = (xn as XmlElement).GetAttribute("value");
                    int iTmp;
                    iTmp = Convert.ToInt32(sTmp, 16);
                    lstCol.Add(Color.FromArgb((iTmp & 0xff0000) >> 16, (iTmp & 0x00ff00) >> 8, iTmp & 0x0000ff));
                }
                // Only lengths that Clut.getIBit rates at 8 bits or more are returned; any other
                // length yields null, and the selection changes nothing.
                if (8 <= Clut.getIBit(lstCol.Count)) {
                    return lstCol.ToArray();
                }
            } catch (Exception ex) {
                MessageBox.Show(this, ex.Message + "\n" + ex.StackTrace, FormMain_str._CLUT_NAME);
                return null;
            }
            return null;
        }

        /// <summary>
        /// cmBLut選択方式
        /// </summary>
        /// <remarks>cmBLutを使う</remarks>
        private void cmBLut_SelectedIndexChanged(object sender, EventArgs e)
        {
            try {
                // Fetches the chosen table, installs it through updateAcol and then shows the load
                // message.
                Color[] aColTmp = getAcolByIdxXml(cmBLut.SelectedIndex);
                if (null == aColTmp) {
                    return;
                }
                updateAcol(aColTmp);
                MessageBox.Show(this, FormMain_str.ClutLoadSuccess, FormMain_str._CLUT_NAME);
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }
        /// <summary>
        /// saveClut()用のformatを表す列挙体
        /// </summary>
        public enum FmtClut {
            /// <summary>
            /// The values are not in cmBFmt's order: saveClut(bool) maps combo index 5 to space and
            /// 6 to csv by name. Reordering either list means updating that switch and
            /// cmBFmt_SelectedIndexChanged together.
            /// </summary>
            simple,
            siemens,
            pal1024,
            tab,
            csv,
            space,
            hex
        };
        private void initializeCmbFmt()
        {
            // 動的パラメータ
            cmBFmt.Items.Clear();
            // Index 0 is the placeholder entry; indices 1 to 7 must stay in the order the two
            // switches on cmBFmt.SelectedIndex expect.
            cmBFmt.Items.Add(FormMain_str._Fmt_Null);
            cmBFmt.Items.Add(FormMain_str._Fmt_Simple);
            cmBFmt.Items.Add(FormMain_str._Fmt_Siemens);
            cmBFmt.Items.Add(FormMain_str._Fmt_Struct);
            cmBFmt.Items.Add(FormMain_str._Fmt_Tab);
            cmBFmt.Items.Add(FormMain_str._Fmt_Spc);
            cmBFmt.Items.Add(FormMain_str._Fmt_Csv);
            cmBFmt.Items.Add(FormMain_str._Fmt_Hex);
            // Selecting index 0 raises cmBFmt_SelectedIndexChanged, which shows the placeholder
            // description and disables both save buttons.
            cmBFmt.SelectedIndex = 0;
        }
        private void cmBFmt_SelectedIndexChanged(object sender, EventArgs e)
        {
            try{
                // Shows the description of the chosen format in the read-only box; index 0, or -1
                // with nothing selected, disables saving.
                bool isExportable = true;
                switch(cmBFmt.SelectedIndex) {
                    case 1:
                        txtBExpFmt.Text = FormMain_str._Exp_Simple;
                        break;
                    case 2:
                        txtBExpFmt.Text = FormMain_str._Exp_Siemens;
                        break;
                    case 3:
                        txtBExpFmt.Text = FormMain_str._Exp_Struct;
                        break;
                    case 4:
                        txtBExpFmt.Text = FormMain_str._Exp_Tab;
                        break;
                    case 5:
                        txtBExpFmt.Text = FormMain_str._Exp_Spc;
                        break;
                    case 6:
                        txtBExpFmt.Text = FormMain_str._Exp_Csv;
                        break;
                    case 7:
                        txtBExpFmt.Text = FormMain_str._Exp_Hex;
                        break;
                    default:
                        txtBExpFmt.Text = FormMain_str._Exp_Null;
                        isExportable = false;
                        break;
                }
                btnClutSave.Enabled = isExportable;
                btnClutSaveAs.Enabled = isExportable;
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }

        }
        private void saveClut(bool isDlgArg)
        {
            // Turns the combo index into a FmtClut. isDlgArg true forces the save dialog (Save
            // As); false reuses txtBPathClut when its folder exists.
            switch (cmBFmt.SelectedIndex) {
                case 1: // データSimple
                    saveClut(isDlgArg, FmtClut.simple);
                    break;
                case 2: // "Siemens":
                    saveClut(isDlgArg, FmtClut.siemens);
                    break;
                case 3: // "pal1024":
                    saveClut(isDlgArg, FmtClut.pal1024);
                    break;
                case 4:
                    saveClut(isDlgArg, FmtClut.tab);
                    break;
                case 5:
                    saveClut(isDlgArg, FmtClut.space);
                    break;
                case 6:
                    saveClut(isDlgArg, FmtClut.csv);
                    break;
                case 7:
                    saveClut(isDlgArg, FmtClut.hex);
                    break;
                default:
                    MessageBox.Show(this, FormMain_str._Exp_Null, FormMain_str._CLUT_NAME);
                    break;
            }

        }

        private void btnClutSave_Click(object sender, EventArgs e)
        {
            try {
                saveClut(false);
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void btnClutSaveAs_Click(object sender, EventArgs e)
        {
            try {
                saveClut(true);
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void tabImageResize()
        {

            int w1,w2;
            #region "幅パラメータ"
            // The group boxes take the page width less 12 px. w2 is half the group client width
            // left after a 258 px middle band, so a 600 px client gives w2 = 171. The pictures sit
            // at w2 with labels ending 3 px before it, and the buttons start 6 px past the band,
            // each w2 - 12 wide.
            w1 = tabImage.ClientSize.Width - 12;
            grpBBar.Width = w1;
            grpBImg.Width = w1;
            w2 = (grpBBar.ClientSize.Width - 258) / 2;
            lblBar.Left = w2 - 3 - lblBar.Width;
            lblIcon.Left = w2 - 3 - lblIcon.Width;
            pictBar.Left = w2;
            pictIcon.Left = w2;
            btnSaveBar.Width = w2 - 12;
            btnSaveBar.Left = w2 + 258 + 6;
            btnSaveIcon.Width = w2 - 12;
            btnSaveIcon.Left = btnSaveBar.Left;

            lbl0_0.Left = w2 - 3 - lbl0_0.Width;
            btnImgBarY.Width = w2 - 12;
            lbl0_255.Left = w2 - 3 - lbl0_255.Width;
            btnImgBarX.Left = w2;
            pictImg.Left = w2;
            lbl255_0.Left = w2 + 258 + 3;
            btnImgRef.Width = w2 - 12;
            btnImgRef.Left = btnSaveBar.Left;
            btnImgCopy.Width = w2 - 12;
            btnImgCopy.Left = btnSaveBar.Left;
            btnImgPaste.Width = w2 - 12;
            btnImgPaste.Left = btnSaveBar.Left;
            #endregion
        }
        private bool convData2Bar()
        {
            try {
                // Tables under 256 entries return true without drawing, and so does any exception
                // after its message. Otherwise the result is false, even when Clut returns no
                // bitmap and the old image stays.
                if (null == m_aCol || 256 > m_aCol.Length) {
                    // 配列が8bitに満たない場合
                    return true;
                }
                Bitmap bmp = Clut.getBmpBarFromAcol(m_aCol);
                if (null != bmp) {
                    pictBar.Image = bmp;
                }
            } catch (Exception ex) {
                MessageBox.Show(this, ex.Message + "\n" + ex.StackTrace);
                return true;
            }
            return false;
        }
        private bool convData2Icon()
        {
            try{
                // Same rules as convData2Bar, drawing the icon preview instead.
                if(null == m_aCol || 256 > m_aCol.Length) {
                    // 配列が8bitに満たない場合
                    return true;
                }
                Bitmap bmp = Clut.getBmpIconFromAcol(m_aCol);
                if( null != bmp ) {
                    pictIcon.Image = bmp;
                }
            } catch (Exception ex) {
                MessageBox.Show(this, ex.Message + "\n" + ex.StackTrace);
                return true;
            }
            return false;
        }
        private void imgCopy()
        {
            // Nothing is copied when no image is shown.
            if(null == pictImg.Image ) {
                return;
            }
            Clipboard.SetImage(pictImg.Image);
        }
        private void imgPaste()
        {
            // Clipboard.GetImage returns null when the clipboard holds no image, which clears the
            // picture.
            pictImg.Image = Clipboard.GetImage();
        }
        private void tabImage_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) // キーが押されたとき.
        {
            try {
                #region "チェックイン"
                // Ctrl+C and Ctrl+V on the image page copy and paste the sample image.
                if (!e.Control) {
                    return;
                }
                #endregion
                #region "イベント処理"
                switch (e.KeyCode) {
                    case Keys.C: // コピー
                        imgCopy();
                        break;
                    case Keys.V: // 貼付
                        imgPaste();
                        break;
                }
                #endregion

            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        /// <summary>
        /// 画像表示-色見本bmp出力
        /// </summary>
        private void btnSaveBar_Click(object sender, EventArgs e)
        {
            try {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = FormMain_str._Filter_bmp + FormMain_str._Filter_All;

                if (DialogResult.OK != sfd.ShowDialog(this)) {
                    sfd.Dispose();
                    return;
                }
                // Writes the bar preview to the chosen name in BMP format.
                pictBar.Image.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        /// <summary>
        /// 画像表示-アイコン出力
        /// </summary>
        private void btnSaveIcon_Click(object sender, EventArgs e)
        {
            try {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = FormMain_str._Filter_ico + FormMain_str._Filter_All;

                if (DialogResult.OK != sfd.ShowDialog(this)) {
                    sfd.Dispose();
                    return;
                }
                pictIcon.Image.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Icon);
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        /// <summary>
        /// 画像表示-画像参照
        /// </summary>
        private void btnImgRef_Click(object sender, EventArgs e)
        {
            try {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = FormMain_str._Filter_bmp + FormMain_str._Filter_jpg + FormMain_str._Filter_All;

                if (DialogResult.OK != ofd.ShowDialog(this)) {
                    ofd.Dispose();
                    return;
                }
                // The chosen file is loaded into a new Bitmap and shown as the sample image the
                // two sampling buttons read.
                pictImg.Image = new Bitmap(ofd.FileName);
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        /// <summary>
        /// 画像表示-画像コピー
        /// </summary>
        private void btnImgCopy_Click(object sender, EventArgs e)
        {
            try {
                imgCopy();
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        /// <summary>
        /// 画像表示-画像ペースト
        /// </summary>
        private void btnImgPaste_Click(object sender, EventArgs e)
        {
            try {
                imgPaste();
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void conMenuImg_Opening(object sender, CancelEventArgs e)
        {
            try {
                // Copy needs an image on screen, and Paste needs an image on the clipboard.
                menuImgCopy.Enabled = (null == pictImg.Image) ? false : true;
                menuImgPaste.Enabled = Clipboard.ContainsImage();
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void menuImgCopy_Click(object sender, EventArgs e)
        {
            try {
                imgCopy();
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void menuImgPaste_Click(object sender, EventArgs e)
        {
            try {
                imgPaste();
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        /// <summary>
        /// x軸右へ表示値増加方向への変換
        /// </summary>
        private void btnImgBarX_Click(object sender, EventArgs e)
        {
            try {
                if (null == pictImg.Image) { return; }
                // Samples the top row of a copy of the image into a 256-entry table, where entry i
                // is pixel (i, 0). Past the right edge the last column repeats, so a 100 px wide
                // image fills entries 99 to 255 with pixel (99, 0). GetPixel keeps each pixel's
                // alpha, which becomes Opacity.
                Bitmap bmpImgLocal = new Bitmap(pictImg.Image);

                // 0-255の色見本を作る
                int j;
                Color[] aColTmp = new Color[256];
                for (int i = 0; i < 256; i++) {
                    j = i;
                    if( bmpImgLocal.Width <= j ) {
                        j = bmpImgLocal.Width - 1;
                    }
                    aColTmp[i] = bmpImgLocal.GetPixel(j, 0); // i列目の右へ
                }
                // updateAcol installs the 256 entries and redraws the grid, bar and icon.
                updateAcol(aColTmp); // 色見本を画面に表示する
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        /// <summary>
        /// y軸下へ表示値増加方向への変換
        /// </summary>
        private void btnImgBarY_Click(object sender, EventArgs e)
        {
            try {
                if(null == pictImg.Image ) { return; }
                // Same as btnImgBarX, but down the left column: entry i is pixel (0, i), clamped
                // to the last row for images shorter than 256 px.
                Bitmap bmpImgLocal = new Bitmap(pictImg.Image);

                // 0-255の色見本を作る
                int j;
                Color[] aColTmp = new Color[256];
                for( int i = 0; i < 256; i++ ) {
                    j = i;
                    if( bmpImgLocal.Height <= j ) {
                        j = bmpImgLocal.Height - 1;
                    }
                    aColTmp[i] = bmpImgLocal.GetPixel(0, j); // i行目の下へ
                }
                updateAcol(aColTmp); // 色見本を画面に表示する
            } catch(Exception ex ) {
                Share.errMsgBox(this, ex);
            }
        }

        private void tabSettingResize()
        {
            #region "幅パラメータ"
            int w;
            // Full-width controls get the page width less 16 px. The folder browse button takes a
            // third of that and is right-aligned 8 px from the page edge: a 416 px page gives w =
            // 400 and a 133 px button at left 275.
            w = tabSetting.ClientSize.Width - 16;
            cmBLang.Width = w;
            btnFont.Width = w;
            btnAbout.Width = w;
            txtBFolderClut.Width = w;
            btnRefFolder.Width = w / 3;
            btnRefFolder.Left = tabSetting.ClientSize.Width - 8 - btnRefFolder.Width;
            btnCommConf.Width = w;
            btnRegConf.Width = w;
            #endregion
        }
        /// <summary>
        /// Applies one font to the form's controls and rebuilds the vertical layout from the
        /// resulting heights. Only tops and heights are set here; widths and lefts are left to
        /// onResized and the per-page resize methods. Each Top reads the Bottom of a control placed
        /// earlier, so the statements must stay in this order.
        /// </summary>
        void setFont(Font fontArg)
        {
            // フォーム上に存在する個別フォント設定項目すべてに反映
            if( null == fontArg ) {
                // A null font leaves everything as it is.
                return;
            }
            txtBMsg.Font = fontArg;
            #region "有効サイズパラメータ"
            // ボタンの高さをパラメータとして次に使う
            int h = (int)(txtBMsg.Height * 1.25);
            #endregion
            // Buttons are 1.25 times the height of the message box under the new font, truncated:
            // a 20 px box gives 25 px buttons.
            btnLoad.Font = fontArg;
            btnLoad.Height = h;
            btnSave.Font = fontArg;
            btnSave.Height = h;
            btnSaveAs.Font = fontArg;
            btnSaveAs.Height = h;
            btnApply.Font = fontArg;
            btnApply.Height = h;
            btnReset.Font = fontArg;
            btnReset.Height = h;
            btnCancel.Font = fontArg;
            btnCancel.Height = h;
            btnOk.Font = fontArg;
            btnOk.Height = h;
            btnExit.Font = fontArg;
            btnExit.Height = h;

            // The message box sits under the top button row, and the tabs start 3 px under it and
            // take the remaining client height.
            txtBMsg.Top = btnLoad.Bottom;

            tabCMain.Font = fontArg;
            tabCMain.Top = txtBMsg.Bottom + 3;
            tabCMain.Height = ClientSize.Height - tabCMain.Top;

            btnDgvCopy.Font = fontArg;
            btnDgvCopy.Height = h;
            btnDgvPaste.Font = fontArg;
            btnDgvPaste.Height = h;
            btnDgvInvert.Font = fontArg;
            btnDgvInvert.Height = h;
            lblDataInput.Font = fontArg;
            cmbBit.Font = fontArg;
            lblDataBit.Font = fontArg;
            dgvMain.Font = fontArg;
            dgvMain.Top = btnDgvCopy.Bottom + 6; // dgvMainHeightを先に準備することを想定

            lblPresetTop.Font = fontArg;
            lblSingle.Font = fontArg;
            // Preset page: the groups stack in two columns, and several tops are tied to buttons
            // in the other column (rainbow to Cyan, gradation to the R2G2B buttons) so rows line
            // up across the page. Each group label sits just above its first button.
            lblSingle.Top = lblPresetTop.Bottom + 6;
            btnGray.Font = fontArg;
            btnGray.Height = h;
            btnGray.Top = lblSingle.Bottom + 3;
            btnRed.Font = fontArg;
            btnRed.Height = h;
            btnRed.Top = btnGray.Bottom + 6;
            btnGreen.Font = fontArg;
            btnGreen.Height = h;
            btnGreen.Top = btnRed.Bottom + 6;
            btnBlue.Font = fontArg;
            btnBlue.Height = h;
            btnBlue.Top = btnGreen.Bottom + 6;
            btnYellow.Font = fontArg;
            btnYellow.Height = h;
            btnYellow.Top = btnBlue.Bottom + 6;
            btnCyan.Font = fontArg;
            btnCyan.Height = h;
            btnCyan.Top = btnYellow.Bottom + 6;
            btnMagenta.Font = fontArg;
            btnMagenta.Height = h;
            btnMagenta.Top = btnCyan.Bottom + 6;

            lblDicom.Font = fontArg;
            lblDicom.Top = lblSingle.Top;
            btnHotIron.Font = fontArg;
            btnHotIron.Height = h;
            btnHotIron.Top = lblDicom.Bottom + 3;
            btnPet.Font = fontArg;
            btnPet.Height = h;
            btnPet.Top = btnHotIron.Bottom + 6;
            btnHotMetalBlue.Font = fontArg;
            btnHotMetalBlue.Height = h;
            btnHotMetalBlue.Top = btnPet.Bottom + 6;
            btnPet20Step.Font = fontArg;
            btnPet20Step.Height = h;
            btnPet20Step.Top = btnHotMetalBlue.Bottom + 6;

            lblRainbow.Font = fontArg;
            lblRainbow.Top = btnCyan.Top - 3 - lblRainbow.Height;
            btnR2G2B2M.Font = fontArg;
            btnR2G2B2M.Height = h;
            btnR2G2B2M.Top = btnCyan.Top;
            btnR2G2B2MInv.Font = fontArg;
            btnR2G2B2MInv.Height = h;
            btnR2G2B2MInv.Top = btnMagenta.Top;
            btnR2G2B.Font = fontArg;
            btnR2G2B.Height = h;
            btnR2G2B.Top = btnR2G2B2MInv.Bottom + 6;
            btnR2G2BInv.Font = fontArg;
            btnR2G2BInv.Height = h;
            btnR2G2BInv.Top = btnR2G2B.Bottom + 6;
            btnR2G.Font = fontArg;
            btnR2G.Height = h;
            btnR2G.Top = btnR2G2BInv.Bottom + 6;
            btnR2GInv.Font = fontArg;
            btnR2GInv.Height = h;
            btnR2GInv.Top = btnR2G.Bottom + 6;
            
            lblGradation.Font = fontArg;
            lblGradation.Top = btnR2G2BInv.Top - 3 - lblGradation.Height;
            btnB2W2R.Font = fontArg;
            btnB2W2R.Height = h;
            btnB2W2R.Top = btnR2G2BInv.Top;
            btnB2W2RInv.Font = fontArg;
            btnB2W2RInv.Height = h;
            btnB2W2RInv.Top = btnR2G.Top;

            lblSeparate.Font = fontArg;
            lblSeparate.Top = btnR2GInv.Bottom + 3 - lblSeparate.Height;
            btnSeparate.Font = fontArg;
            btnSeparate.Height = h;
            btnSeparate.Top = btnR2GInv.Bottom + 6;
            lblKRW.Font = fontArg;
            lblKRW.Top = btnSeparate.Bottom + 3 - lblKRW.Height;
            btnK2R2Y2G2C2W.Font = fontArg;
            btnK2R2Y2G2C2W.Height = h;
            btnK2R2Y2G2C2W.Top = btnSeparate.Bottom + 6;
            btnK2R2Y2G2C2WInv.Font = fontArg;
            btnK2R2Y2G2C2WInv.Height = h;
            btnK2R2Y2G2C2WInv.Top = btnK2R2Y2G2C2W.Bottom + 6;
            btnK2B2C2G2Y2R2M2W.Font = fontArg;
            btnK2B2C2G2Y2R2M2W.Height = h;
            btnK2B2C2G2Y2R2M2W.Top = btnK2R2Y2G2C2WInv.Bottom + 6;
            btnK2B2C2G2Y2R2M2WInv.Font = fontArg;
            btnK2B2C2G2Y2R2M2WInv.Height = h;
            btnK2B2C2G2Y2R2M2WInv.Top = btnK2B2C2G2Y2R2M2W.Bottom + 6;

            lblClut.Font = fontArg;
            txtBPathClut.Font = fontArg;
            txtBPathClut.Top = lblClut.Bottom + 3;

            grpBLoad.Font = fontArg;
            grpBLoad.Top = txtBPathClut.Bottom + 6;
            btnClutLoad.Font = fontArg;
            btnClutLoad.Height = h;
            // Inside group boxes the first control is placed txtBMsg.Height below the group's top.
            btnClutLoad.Top = txtBMsg.Height;
            lblCmbLut.Font = fontArg;
            lblCmbLut.Top = btnClutLoad.Bottom + 3;
            cmBLut.Font = fontArg;
            cmBLut.Top = lblCmbLut.Bottom + 3;
            // groupbox.heightは常にClientSizeより大きい
            grpBLoad.Height += cmBLut.Bottom + 6 - grpBLoad.ClientSize.Height;

            grpBSave.Font = fontArg;
            grpBSave.Top = grpBLoad.Bottom + 6;
            lblExpFormat.Font = fontArg;
            // Chained assignment: both the format label and btnClutLoad get txtBMsg.Height as
            // their top.
            lblExpFormat.Top = btnClutLoad.Top = txtBMsg.Height;
            txtBExpFmt.Font = fontArg;
            txtBExpFmt.Top = lblExpFormat.Bottom + 3;
            lblCmbFormat.Font = fontArg;
            lblCmbFormat.Top = txtBExpFmt.Bottom + 3;
            cmBFmt.Font = fontArg;
            cmBFmt.Top = lblCmbFormat.Bottom + 3;

            chkBOpac.Font = fontArg;
            chkBOpac.Top = cmBFmt.Bottom + 6;

            btnClutSave.Font = fontArg;
            btnClutSave.Height = h;
            btnClutSave.Top = chkBOpac.Bottom + 6;
            btnClutSaveAs.Font = fontArg;
            btnClutSaveAs.Height = h;
            btnClutSaveAs.Top = btnClutSave.Bottom + 6;
            // The height changes by the gap between the last control's bottom plus 6 px and the
            // current client height, so the frame grows or shrinks to fit: a 150 px client with a
            // last bottom of 170 gives Height += 26.
            grpBSave.Height += btnClutSaveAs.Bottom + 6 - grpBSave.ClientSize.Height;

            grpBBar.Font = fontArg;
            btnSaveBar.Font = fontArg;
            btnSaveBar.Height = h;
            btnSaveBar.Top = txtBMsg.Height;
            lblBar.Font = fontArg;
            lblBar.Top = btnSaveBar.Top;
            pictBar.Top = btnSaveBar.Top;
            btnSaveIcon.Font = fontArg;
            btnSaveIcon.Height = h;
            btnSaveIcon.Top = btnSaveBar.Bottom + 6;
            lblIcon.Font = fontArg;
            lblIcon.Top = btnSaveIcon.Top;
            pictIcon.Top = btnSaveIcon.Top;
            // The bar group is fitted the same way, 6 px below the icon button.
            grpBBar.Height += btnSaveIcon.Bottom + 6  - grpBBar.ClientSize.Height;

            grpBImg.Font = fontArg;
            grpBImg.Top = grpBBar.Bottom + 6;
            btnImgBarX.Font = fontArg;
            // The horizontal sampling button is two button heights tall. The 0,0 and 0,255 labels
            // line up with its bottom edge, and the picture and the vertical button start 6 px
            // below it.
            btnImgBarX.Height = h * 2;
            btnImgBarX.Top = txtBMsg.Height;
            lbl0_0.Font = fontArg;
            lbl0_0.Top = btnImgBarX.Bottom - lbl0_0.Height;
            lbl0_255.Font = fontArg;
            lbl0_255.Top = btnImgBarX.Bottom - lbl0_255.Height;
            btnImgBarY.Font = fontArg;
            btnImgBarY.Top = btnImgBarX.Bottom + 6;
            pictImg.Top = btnImgBarY.Top;
            btnImgRef.Font = fontArg;
            btnImgRef.Height = h;
            btnImgRef.Top = pictImg.Top;
            btnImgCopy.Font = fontArg;
            btnImgCopy.Height = h;
            btnImgCopy.Top = btnImgRef.Bottom + 6;
            btnImgPaste.Font = fontArg;
            btnImgPaste.Height = h;
            btnImgPaste.Top = btnImgCopy.Bottom + 6;
            lbl255_0.Font = fontArg;
            lbl255_0.Top = btnImgBarY.Bottom + 3;
            // The image group ends 3 px below the 255,0 label.
            grpBImg.Height += lbl255_0.Bottom + 3 - grpBImg.ClientSize.Height;
            
            lblLang.Font = fontArg;
            cmBLang.Font = fontArg;
            cmBLang.Top = lblLang.Bottom + 3;
            btnFont.Font = fontArg;
            btnFont.Height = h;
            btnFont.Top = cmBLang.Bottom + 6;
            btnAbout.Font = fontArg;
            btnAbout.Height = h;
            btnAbout.Top = btnFont.Bottom + 6;
            
            lblDirClutIni.Font = fontArg;
            // Settings page stack: language, font and about, then the folder options 12 px lower.
            // The browse button sits just above the folder text box, so it is placed from that
            // box's top.
            lblDirClutIni.Top = btnAbout.Bottom + 12;
            rbtnPrev.Font = fontArg;
            rbtnPrev.Top = lblDirClutIni.Bottom + 3;
            rbtnSpecified.Font = fontArg;
            rbtnSpecified.Top = rbtnPrev.Bottom + 6;
            txtBFolderClut.Font = fontArg;
            txtBFolderClut.Top = rbtnSpecified.Bottom + 6;
            btnRefFolder.Font = fontArg;
            btnRefFolder.Height = h;
            btnRefFolder.Top = txtBFolderClut.Top - 6 - btnRefFolder.Height;
            btnCommConf.Font = fontArg;
            btnCommConf.Height = h;
            btnCommConf.Top = txtBFolderClut.Bottom + 6;
            btnRegConf.Font = fontArg;
            btnRegConf.Height = h;
            btnRegConf.Top = btnCommConf.Bottom + 6;
        }

        private void rbtnSpecified_CheckedChanged(object sender, EventArgs e)
        {
            try {
                // The folder box and browse button are usable only with the specified-folder
                // option. The choice is saved at once and read by the load and save dialogs
                // through rbtnSpecified.Checked.
                txtBFolderClut.Enabled = rbtnSpecified.Checked;
                btnRefFolder.Enabled = rbtnSpecified.Checked;
                appSetting.isDirSpecified = rbtnSpecified.Checked;
                appSetting.Save();
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void btnRefFolder_Click(object sender, EventArgs e)
        {
            try {
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                // The dialog starts from the current folder text only if that folder exists.
                if (Directory.Exists(txtBFolderClut.Text)) {
                    fbd.SelectedPath = MyPath.strPathDirExistUp(txtBFolderClut.Text, false);
                }
                if (DialogResult.OK != fbd.ShowDialog(this)) {
                    fbd.Dispose();
                    return;
                }
                // The folder is stored in settings without calling Save here;
                // FormMain_FormClosing, or an earlier settings save in this form, writes it.
                appSetting.strDirSpecified = fbd.SelectedPath;
                txtBFolderClut.Text = fbd.SelectedPath;
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void cmBLang_SelectedIndexChanged(object sender, EventArgs e)
        {
            try {
                // Stores the index that ini reads at the next start; this form keeps its current
                // language. The message appears only once the form is ready, not for the selection
                // made during load.
                appSetting.iLang = cmBLang.SelectedIndex;
                appSetting.Save();
                // 変更情報
                if (m_isReady) {
                    MessageBox.Show(this, FormMain_str.cmBLang_SelectedIndexChanged_Msg, FormMain_str._CLUT_NAME);
                }
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }

        }

        private void btnFont_Click(object sender, EventArgs e)
        {
            try{
                // The dialog starts from the saved font. On OK the new font is applied, saved, and
                // the bottom button row is laid out again.
                FontDialog fd = new FontDialog();
                fd.Font = appSetting.fontAll;
                if(DialogResult.OK != fd.ShowDialog(this)) {
                    fd.Dispose();
                    return;
                }
                Font fontTmp = fd.Font;
                fd.Dispose();
                if(null == fontTmp) {
                    return;
                }
                setFont(fontTmp);
                appSetting.fontAll = fontTmp;
                appSetting.Save();
                onResized();
            } catch(Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            try {
                FormAbout fa = new FormAbout();
                fa.ShowDialog(this);
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try {
                // InitializeComponent gives this button DialogResult.Cancel, so a caller using
                // ShowDialog gets Cancel.
                Close();
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            try {
                // Restores a fresh copy of the reserve table, so later edits leave the reserve
                // untouched, then rebuilds the grid and clears the dirty flag.
                if (null == m_aColReserve) {
                    return;
                }
                m_aCol = new Color[m_aColReserve.Length];
                Array.Copy(m_aColReserve, m_aCol, m_aColReserve.Length);
                convAcol2Dgv();
                isTaint = false;
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }
        private void btnApply_Click(object sender, EventArgs e)
        {
            try {
                // Passes the current table to the callback without closing the form.
                if( null != deleVoidClutApply) {
                    deleVoidClutApply(new Clut(m_aCol));
                }
            } catch(Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            try {
                // Index 2 is tabClut, the third page added in InitializeComponent, so the path and
                // format controls used below are in view.
                tabCMain.SelectedIndex = 2; // tabClut
                loadClut();
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }
        private void btnSave_Click(object sender, EventArgs e) // 上書き保存処理
        {
            try {
                // Saves with the format chosen in cmBFmt; with the placeholder format it only
                // shows a message.
                tabCMain.SelectedIndex = 2; // tabClut
                saveClut(false);
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            try {
                // Always asks for a file name before writing.
                tabCMain.SelectedIndex = 2; // tabClut
                saveClut(true);
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try {
                // InitializeComponent gives this button DialogResult.OK, which becomes the form's
                // result when it is shown modally.
                Close();
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            try {
                // Closing runs FormMain_FormClosing, which stores the folder, location and size.
                Close();
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void btnCommConf_Click(object sender, EventArgs e)
        {
            try {
                // Starts an executable from the application's startup folder; a failure to start
                // it is reported through errMsgBox.
                System.Diagnostics.Process.Start(System.IO.Path.Combine(Application.StartupPath, "common_configurator.exe"));
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }

        private void btnRegConf_Click(object sender, EventArgs e)
        {
            try {
                System.Diagnostics.Process.Start(System.IO.Path.Combine(Application.StartupPath, "reg_configurator.exe"));
            } catch (Exception ex) {
                Share.errMsgBox(this, ex);
            }
        }
    }
}
