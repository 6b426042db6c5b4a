/*
 * Edits one Wlww value through four linked NumericUpDown boxes: Wl and Ww, and Max and Min.
 * Changing Wl or Ww builds a new Wlww from that pair, and changing Max or Min builds one through
 * Wlww.wlwwMaxMin. All four boxes are then rewritten from the new object, with m_isUpdating raised
 * so the rewrite does not trigger another rebuild. The parameterless constructor gives a
 * standalone editor with Save, Save As and Exit, which also opens a file named on the command
 * line. The Wlww constructor gives a dialog with Apply, Cancel and OK, and Apply hands the values
 * to the deVoidAppWlww callback. Language, font, window position and size are kept in the
 * application settings and saved as soon as they change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using img_prinerix;

namespace wlww_editor
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// The value being edited. Edits, Load and Reset in this form assign a new object here
        /// rather than changing the existing one. The public wlww property exposes it.
        /// </summary>
        private Wlww m_wlww;
        public Wlww wlww { get { return m_wlww; } set { m_wlww = value; } }

        /// <summary>
        /// The value that Reset returns to. It is set from the constructor argument or from the
        /// command-line file. btnLoad leaves it alone, so Reset after Load goes back to the earlier
        /// value.
        /// </summary>
        private Wlww m_wlwwReserved;

        /// <summary>
        /// Stays false until FormMain_Load finishes, so Move, Resize and language events raised
        /// during setup neither save settings nor show messages.
        /// </summary>
        private bool m_isLoaded;
        /// <summary>
        /// True only for the Wlww constructor. It picks the dialog button layout and skips window
        /// placement and command-line loading.
        /// </summary>
        private bool m_isDlg;
        /// <summary>
        /// Raised while code writes the numeric boxes, so their ValueChanged handlers return at
        /// once instead of rebuilding m_wlww.
        /// </summary>
        private bool m_isUpdating;
        /// <summary>
        /// Called by Apply with a Wlww built from the Wl and Ww boxes. While it is null, Apply does
        /// nothing.
        /// </summary>
        private Action<Wlww> m_deVoidAppWlww;
        public Action<Wlww> deVoidAppWlww { get { return m_deVoidAppWlww; } set { m_deVoidAppWlww = value; } }

        /// <summary>
        /// A shared settings object. Every change made through this form is followed by Save().
        /// </summary>
        private Properties.Settings appSetting = wlww_editor.Properties
            .Settings.Default;

        /// <summary>
        /// Setup shared by both constructors. The culture must be set before InitializeComponent,
        /// and the controls must exist before updateFormWithWlww writes them.
        /// </summary>
        private void ini()
        {
            //----
            // アップグレードの必要があればしたもの
            DateTime dtInstall = appSetting.dtInstall;
            // A dtInstall earlier than 1900 is taken as unset. Upgrade() then pulls values from
            // earlier saved settings, and if the date is still unset it is stamped with the
            // current time.
            if (dtInstall < new System.DateTime(1900, 1, 1))
            {
                appSetting.Upgrade();
                if (appSetting.dtInstall < new System.DateTime(1900, 1, 1))
                { appSetting.dtInstall = DateTime.Now; }
            }
            //----
            // 言語選択を反映したもの
            string strLang = appSetting.strLang;
            // Set before InitializeComponent because ComponentResourceManager picks localized
            // resources by CurrentUICulture. A null or empty setting keeps the default culture.
            if ((strLang != null) && (0 < strLang.Length))
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture
                    = new System.Globalization.CultureInfo(strLang);
            }
            //----
            m_isLoaded = false;
            //----
            if (m_wlww == null) { m_wlww = new Wlww(); }
            // These null checks keep a value passed to the Wlww constructor and only fill in
            // defaults when none was given.
            if (m_wlwwReserved == null) { m_wlwwReserved = new Wlww(); }
            //----
            // Windows Form Designer 生成コード
            //----
            InitializeComponent();
            //----
            updateFormWithWlww(m_wlww);
            //----
        }

        public FormMain()
        {
            ini();
        }
        /// <summary>
        /// Dialog mode. The same object becomes both the current value and the reserved value.
        /// Edits assign new objects to m_wlww, so the reserved reference keeps the original values
        /// for Reset. m_isDlg is set after ini() but before Load fires, so the Load handler and
        /// onResized see dialog mode.
        /// </summary>
        public FormMain(Wlww wlwwArg)
        {
            m_wlww = wlwwArg;
            m_wlwwReserved = wlwwArg;
            ini();
            m_isDlg = true;
        }

        /// <summary>
        /// Writes m_wlww into the four boxes, creating a default Wlww first if it is null.
        /// </summary>
        private void loadValToForm()
        {
            if (m_wlww == null) { m_wlww = new Wlww(); }

            m_isUpdating = true;
            // Each value passes through misc.Share.withinMaxMin with the box's own limits, because
            // NumericUpDown.Value throws when given a number outside Minimum..Maximum.
            numWl.Value = misc.Share.withinMaxMin(m_wlww.decWl
                , numWl.Maximum, numWl.Minimum);
            numWw.Value = misc.Share.withinMaxMin(m_wlww.decWw
                , numWw.Maximum, numWw.Minimum);
            numMax.Value = misc.Share.withinMaxMin(m_wlww.decMax
                , numMax.Maximum, numMax.Minimum);
            numMin.Value = misc.Share.withinMaxMin(m_wlww.decMin
                , numMin.Maximum, numMin.Minimum);
            m_isUpdating = false;
        }

        /// <summary>
        /// Point sizes stepped through by Ctrl plus mouse wheel. The list must stay in ascending
        /// order for the search loops in FormMain_MouseWheel.
        /// </summary>
        private float[] afSizeFont = new float[]
        { 6f, 7f, 8f, 9f, 10f, 11f, 12f, 14f, 16f, 18f, 20f, 22f, 24f, 26f
            , 28f, 36f, 48f, 72f };

        /// <summary>
        /// Same work as loadValToForm but for any given Wlww; a null argument leaves the boxes
        /// unchanged.
        /// </summary>
        private void updateFormWithWlww(Wlww wlwwArg)
        {
            if (wlwwArg == null) { return; }
            m_isUpdating = true;
            //----
            numWl.Value = misc.Share.withinMaxMin(wlwwArg.decWl
                , numWl.Maximum, numWl.Minimum);
            numWw.Value = misc.Share.withinMaxMin(wlwwArg.decWw
                , numWw.Maximum, numWw.Minimum);
            numMax.Value = misc.Share.withinMaxMin(wlwwArg.decMax
                , numMax.Maximum, numMax.Minimum);
            numMin.Value = misc.Share.withinMaxMin(wlwwArg.decMin
                , numMin.Maximum, numMin.Minimum);
            //----
            m_isUpdating = false;
        }

        /// <summary>
        /// Rebuilds the value from Wl and Ww, then rewrites all four boxes so Max and Min match the
        /// new pair.
        /// </summary>
        private void updateWlwwWithFormWlWw()
        {
            m_wlww = new Wlww((double)numWl.Value, (double)numWw.Value);
            updateFormWithWlww(m_wlww);
        }
        /// <summary>
        /// Rebuilds the value from Max and Min (passed in that order), then rewrites all four boxes
        /// so Wl and Ww match.
        /// </summary>
        private void updateWlwwWithFormMaxMin()
        {
            m_wlww = Wlww.wlwwMaxMin((double)numMax.Value, (double)numMin.Value);

            updateFormWithWlww(m_wlww);
        }

        /// <summary>
        /// Lays the form out on a grid of six equal columns of width w. For example, a 600 px
        /// client width gives w = 100: the dialog buttons sit at 0, 100 … 500, and the standalone
        /// buttons fill columns 0–3 and 5, leaving column 4 empty. Integer division drops any
        /// leftover pixels at the right.
        /// </summary>
        private void onResized()
        {
            int w = (this.ClientSize.Width / 6);
            //----
            if (m_isDlg)
            {
                btnLoad.Left = 0; btnLoad.Width = w; btnLoad.Visible = true;

                btnSaveAs.Left = w; btnSaveAs.Width = w; btnSaveAs.Visible = true;

                btnApply.Left = w * 2; btnApply.Width = w; btnApply.Visible = true;

                btnReset.Left = w * 3; btnReset.Width = w; btnReset.Visible = true;

                btnCancel.Left = w * 4; btnCancel.Width = w; btnCancel.Visible = true;

                btnOk.Left = w * 5; btnOk.Width = w; btnOk.Visible = true;

                btnExit.Visible = false;

                btnSave.Visible = false;
            }
            else
            {
                btnLoad.Left = 0; btnLoad.Width = w; btnLoad.Visible = true;

                btnSave.Left = w; btnSave.Width = w; btnSave.Visible = true;

                btnSaveAs.Left = w * 2; btnSaveAs.Width = w; btnSaveAs.Visible = true;

                btnReset.Left = w * 3; btnReset.Width = w; btnReset.Visible = true;

                btnExit.Left = w * 5; btnExit.Width = w; btnExit.Visible = true;

                btnCancel.Visible = false;

                btnOk.Visible = false;

                btnApply.Visible = false;
            }
            //----
            txtBMsg.Width = ClientSize.Width;
            //----
            numWl.Left = w;
            // Each label ends 3 px to the left of its numeric box. This uses the label's current
            // width, so fonts should be set before this runs.
            lblWl.Left = numWl.Left - 3 - lblWl.Width;

            numWw.Left = w;
            lblWw.Left = numWw.Left - 3 - lblWw.Width;

            numMax.Left = w;
            lblMax.Left = numMax.Left - 3 - lblMax.Width;

            numMin.Left = w;
            lblMin.Left = numMin.Left - 3 - lblMin.Width;
            //----
            numWl.Width = w;
            numWw.Width = w;
            numMax.Width = w;
            numMin.Width = w;
            //----
            lblDecimal.Left = w * 3;
            numPlace.Left = lblDecimal.Left;
            numPlace.Width = w;
            //----
            lblLang.Left = w * 4;
            cmBLang.Left = lblLang.Left;
            // The combo runs from column 4 to 8 px short of the right edge; with 600 px it sits at
            // 400 with width 192.
            cmBLang.Width = ClientSize.Width - 8 - cmBLang.Left;
            //----
            btnFont.Width = w;
            // These four buttons share the same right-aligned column. setFont stacks them
            // vertically.
            btnFont.Left = ClientSize.Width - 8 - btnFont.Width;
            //----
            btnAbout.Width = w;
            btnAbout.Left = ClientSize.Width - 8 - btnAbout.Width;
            //----
            btnCommConf.Width = w;
            btnCommConf.Left = ClientSize.Width - 8 - btnCommConf.Width;
            //----
            btnRegConf.Width = w;
            btnRegConf.Left = ClientSize.Width - 8 - btnRegConf.Width;
        }
        
        //=====
        // Form Event
        //=====
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Load order matters. Window placement and language index come first, then the font,
            // then the command-line file, then the box values and layout. m_isLoaded is set last.
            try
            {
                //----
                // ウインドウ位置指定 
                //----
                if (!m_isDlg)
                {
                    // Only standalone mode restores the window. It passes the saved location and
                    // size and a fixed 569×201 size to ui_prinerix.Wnd.setWithinScreen.
                    ui_prinerix.Wnd.setWithinScreen(this, appSetting.ptFormMain
                        , appSetting.szFormMain, new Size(569, 201));
                }
                //----
                int iIxLang = 0;
                // This mapping ("en" to 1, "ja" to 2, anything else to 0) must match the item
                // order in cmBLang and the reverse switch in cmBLang_SelectedIndexChanged. Setting
                // SelectedIndex here raises that event, but m_isLoaded is still false, so nothing
                // is saved.
                switch (appSetting.strLang)
                {
                    case "en":
                        iIxLang = 1;
                        break;
                    case "ja":
                        iIxLang = 2;
                        break;
                    default:
                        iIxLang = 0;
                        break;
                }
                // Falls back to the first item if the combo holds fewer items than the mapped
                // index.
                if ((iIxLang < 0) || (cmBLang.Items.Count <= iIxLang)) { iIxLang = 0; }
                cmBLang.SelectedIndex = iIxLang;
                //----
                setFont(appSetting.fontAll);
                //----
                // 引数ファイルを開く
                //----
                if (!m_isDlg)
                {
                    string strArgPath = null;
                    // Element 0 of GetCommandLineArgs is the program itself, so the first file
                    // argument is at index 1.
                    string[] aStrArg = System.Environment.GetCommandLineArgs();
                    if ((aStrArg != null) && (1 < aStrArg.Length))
                    { strArgPath = aStrArg[1]; }
                    //----
                    Wlww wlww = null;
                    //----
                    if ((strArgPath != null) && (0 < strArgPath.Length)
                        && System.IO.File.Exists(strArgPath))
                    {
                        String strMsg;
                        // A non-null message is shown to the user. A null result leaves the
                        // current value in place.
                        wlww = Wlww.loadFromFile(strArgPath, out strMsg);
                        if (strMsg != null)
                        { MessageBox.Show(this, strMsg, this.Text); }
                    }
                    //----
                    if (wlww != null)
                    {
                        txtBMsg.Text = strArgPath;
                        m_wlww = wlww;
                        // The reserved value is also set, so Reset returns to the file's values.
                        m_wlwwReserved = wlww;
                    }
                }
                //----
                loadValToForm();
                //----
                onResized();
                //----
                m_isLoaded = true;
                //----
            }
            catch (Exception err) { misc.Share.errMsgBox(this, err); }
        }

        private void FormMain_Move(object sender, EventArgs e)
        {
            try
            {
                // Skips moves during construction and loading, so initial placement does not
                // overwrite the saved location.
                if (!m_isLoaded) { return; }
                //----
                appSetting.ptFormMain = Location;
                appSetting.Save();
            }
            catch (Exception err) { misc.Share.errMsgBox(this, err); }
        }

        private void FormMain_Resize(object sender, EventArgs e)
        {
            try
            {
                // onResized runs here only after loading, because FormMain_Load calls it itself.
                if (!m_isLoaded) { return; }
                //----
                appSetting.szFormMain = Size;
                appSetting.Save();
                onResized();
            }
            catch (Exception err) { misc.Share.errMsgBox(this, err); }
        }

        /// <summary>
        /// Blocks a second wheel event from starting while one is still being handled. The finally
        /// block always clears it.
        /// </summary>
        private bool m_isCtrlWheel = false;
        private void FormMain_MouseWheel(object sender, MouseEventArgs e)
        {
            // Plain wheel turns are ignored; only Ctrl plus wheel changes the font.
            if ((Control.ModifierKeys & Keys.Control) != Keys.Control) { return; }
            if (m_isCtrlWheel) { return; }
            try
            {
                m_isCtrlWheel = true;
                //----
                Font fontNow = appSetting.fontAll;
                float fSizeNow = fontNow.SizeInPoints;
                float fSizeNext = 0f;
                // Scrolling up picks the first listed size above the current one, e.g. 9.75 gives
                // 10, and 72 or more stays at 72. Scrolling down picks the largest size below it,
                // e.g. 9.75 gives 9, and 6 or less stays at 6. The list has no zero, so 0f safely
                // means "none found".
                if (0 < e.Delta)
                {
                    //----
                    // bigger one size
                    //----
                    for (int i= 0; i < afSizeFont.Length; i++)
                    {
                        if (fSizeNow < afSizeFont[i]) { fSizeNext = afSizeFont[i]; break; }
                    }
                    //----
                    if (fSizeNext == 0f) { fSizeNext = afSizeFont[afSizeFont.Length - 1]; }
                    //----
                }
                else
                {
                    //----
                    // smaller one size
                    //----
                    for (int j = afSizeFont.Length - 1; 0 <= j; j--)
                    {
                        if (afSizeFont[j] < fSizeNow) { fSizeNext = afSizeFont[j]; break; }
                    }
                    //----
                    if (fSizeNext == 0f) { fSizeNext = afSizeFont[0]; }
                    //----
                }
                // Keeps the current family and style and changes only the size.
                Font fontNext = new Font(fontNow.FontFamily, fSizeNext, fontNow.Style);
                //----
                appSetting.fontAll = fontNext;
                appSetting.Save();
                setFont(fontNext);
                //----
                onResized();
                //----
            }
            catch (Exception err) { misc.Share.errMsgBox(this, err); }
            finally { m_isCtrlWheel = false; }
        }

        /// <summary>
        /// The dialog opens in common_config.Conf.strDirWlww, with the last file path preset when
        /// there is one.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            try
            {
                //----
                OpenFileDialog ofd = new OpenFileDialog();
                //----
                ofd.InitialDirectory
                    = common_config.Conf.strDirWlww;
                //----
                if (0 < txtBMsg.Text.Length) { ofd.FileName = txtBMsg.Text; }
                //----
                if (DialogResult.OK != ofd.ShowDialog(this))
                { ofd.Dispose(); return; }
                //----
                string fileName = ofd.FileName;
                //----
                ofd.Dispose(); ofd = null;
                //----
                string strMsg = null;
                // A message is shown if one is returned. The boxes are reloaded even when no Wlww
                // came back, which simply redraws the current value.
                Wlww wlww = Wlww.loadFromFile(fileName, out strMsg);
                if (strMsg != null) { MessageBox.Show(this, strMsg, this.Text); }
                //----
                if (wlww != null) 
                {
                    //----
                    txtBMsg.Text = fileName;
                    // Only the current value changes here; Reset still returns to the reserved
                    // value.
                    m_wlww = wlww;
                }
                //----
                loadValToForm();
                //----
            }
            catch (Exception err) { misc.Share.errMsgBox(this, err); }
        }
        
        /// <summary>
        /// Returns true when nothing was written: dialog cancelled, no value, or an error message
        /// from saveAs. It returns false only after a save with no message. The Save and Save As
        /// handlers ignore the result.
        /// </summary>
        private bool saveWlww(bool isDlgArg)
        {
            //----
            string fileName = txtBMsg.Text;
            // Save with no file path yet falls back to the Save As dialog.
            if (isDlgArg || fileName.Length < 1) 
            {
                //----
                SaveFileDialog sfd = new SaveFileDialog();
                //----
                sfd.InitialDirectory
                    = common_config.Conf.strDirWlww;
                //----
                sfd.FileName = txtBMsg.Text;
                //----
                if (DialogResult.OK != sfd.ShowDialog(this))
                { sfd.Dispose(); return true; }
                //----
                fileName = sfd.FileName;
            }
            //----
            if (m_wlww == null) { return true; }
            //----
            string strMsg = null;
            // saveAs reports problems through strMsg rather than by throwing here.
            m_wlww.saveAs(fileName, out strMsg);
            if (strMsg != null)
            {
                MessageBox.Show(this, strMsg, this.Text); 
                return true;
            }
            //----
            return false;
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                saveWlww(false);
            }
            catch (Exception err) { misc.Share.errMsgBox(this, err); }
        }
        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            try
            {
                saveWlww(true);
            }
            catch (Exception err) { misc.Share.errMsgBox(this, err); }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Sends a new Wlww built from the Wl and Ww boxes, not m_wlww itself.
                if (m_deVoidAppWlww!= null) 
                { m_deVoidAppWlww(new Wlww((double)numWl.Value, (double)numWw.Value)); }
            }
            catch (Exception err) { misc.Share.errMsgBox(this, err); }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                // The reserved value is shared rather than copied. Later edits replace m_wlww, so
                // the reserved value stays as it was.
                m_wlww = m_wlwwReserved;
                if (m_wlww == null) { m_wlww = new Wlww(); }
                loadValToForm();
            }
            catch (Exception err) { misc.Share.errMsgBox(this, err); }
        }

        /// <summary>
        /// The designer gives this button DialogResult.Cancel, which becomes the form's result when
        /// it is shown modally. Close() ends the form in either mode.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception err) { misc.Share.errMsgBox(this, err); }
        }

        /// <summary>
        /// The designer gives this button DialogResult.OK; the wlww property then holds the edited
        /// value.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception err) { misc.Share.errMsgBox(this, err); }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception err) { misc.Share.errMsgBox(this, err); }
        }

        /// <summary>
        /// Sets the decimals and step of all four boxes together. For example, 2 places gives an
        /// Increment of 0.1^2 = 0.01, and 0 places gives 1. The designer limits the value to 0..9.
        /// </summary>
        private void numPlace_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int iPlace = (int)numPlace.Value;
                numWl.DecimalPlaces = iPlace;
                numWw.DecimalPlaces = iPlace;
                //----
                numMax.DecimalPlaces = iPlace;
                numMin.DecimalPlaces = iPlace;
                //----
                decimal decIncrement = (decimal)(Math.Pow(0.1, iPlace));
                numWl.Increment = decIncrement;
                numWw.Increment = decIncrement;
                //----
                numMax.Increment = decIncrement;
                numMin.Increment = decIncrement;
                //----
            }
            catch (Exception err) { misc.Share.errMsgBox(this, err); }
        }

        private void numWl_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignores changes made by the form's own rewrite of the boxes; user edits rebuild
                // the value.
                if (m_isUpdating) { return; }
                //----
                updateWlwwWithFormWlWw();
                //----
            }
            catch (Exception err) { misc.Share.errMsgBox(this, err); }
        }

        private void numWw_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isUpdating) { return; }
                //----
                updateWlwwWithFormWlWw();
                //----
            }
            catch (Exception err) { misc.Share.errMsgBox(this, err); }
        }

        private void numMax_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Same guard as the Wl handler, but the rebuild goes through Max and Min.
                if (m_isUpdating) { return; }
                //----
                updateWlwwWithFormMaxMin();
                //----
            }
            catch (Exception err) { misc.Share.errMsgBox(this, err); }
        }

        private void numMin_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isUpdating) { return; }
                //----
                updateWlwwWithFormMaxMin();
                //----
            }
            catch (Exception err) { misc.Share.errMsgBox(this, err); }
        }

        /// <summary>
        /// Changes are acted on only after loading. The choice is saved and ini() applies it at the
        /// next construction, after the user is told through the resource message. Index 0 stores
        /// an empty string, which keeps the default culture.
        /// </summary>
        private void cmBLang_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isLoaded)
                {
                    MessageBox.Show(this, FormMain_str.cmBLang_SelectedIndexChanged_Msg, this.Text);
                    //----
                    switch (cmBLang.SelectedIndex)
                    {
                        case 1:
                            appSetting.strLang = "en";
                            break;
                        case 2:
                            appSetting.strLang = "ja";
                            break;
                        default:
                            appSetting.strLang = "";
                            break;
                    }
                    appSetting.Save();
                }
            }
            catch (Exception err) { misc.Share.errMsgBox(this, err); }
        }

        /// <summary>
        /// Applies one font to every control and recomputes heights and vertical positions. A null
        /// font is ignored. Each Top is taken from the Bottom of the control above, so the
        /// assignments must stay in this order.
        /// </summary>
        private void setFont(Font fontArg)
        {
            if (fontArg == null) { return; }
            //----
            btnLoad.Font = fontArg;
            btnSave.Font = fontArg;
            btnSaveAs.Font = fontArg;
            btnApply.Font = fontArg;
            btnReset.Font = fontArg;
            btnCancel.Font = fontArg;
            btnOk.Font = fontArg;
            btnExit.Font = fontArg;
            //----
            int iButtonHeight = (int)(fontArg.SizeInPoints * 2.0);
            if (iButtonHeight < 24) { iButtonHeight = 24; }
            //----
            btnLoad.Height = iButtonHeight;
            btnSave.Height = iButtonHeight;
            btnSaveAs.Height = iButtonHeight;
            btnApply.Height = iButtonHeight;
            btnReset.Height = iButtonHeight;
            btnCancel.Height = iButtonHeight;
            btnOk.Height = iButtonHeight;
            btnExit.Height = iButtonHeight;
            //----
            txtBMsg.Font = fontArg;
            txtBMsg.Top = btnLoad.Bottom + 1;
            //----
            lblWlww.Font = fontArg;
            lblWlww.Top = txtBMsg.Bottom + 3;
            //----
            lblLang.Font = fontArg;
            lblLang.Top = lblWlww.Top;
            //----
            numWl.Font = fontArg;
            numWl.Top = lblWlww.Bottom + 3;
            cmBLang.Font = fontArg;
            cmBLang.Top = numWl.Top;
            //----
            lblWl.Font = fontArg;
            // Labels sit 3 px lower than their numeric box to line up with its text.
            lblWl.Top = numWl.Top + 3;
            //----
            numWw.Font = fontArg;
            numWw.Top = numWl.Bottom + 3;
            //----
            lblWw.Font = fontArg;
            lblWw.Top = numWw.Top + 3;
            //----
            numMax.Font = fontArg;
            numMax.Top = numWw.Bottom + 3;
            //----
            lblMax.Font = fontArg;
            lblMax.Top = numMax.Top + 3;
            //----
            numMin.Font = fontArg;
            numMin.Top = numMax.Bottom + 3;
            //----
            lblMin.Font = fontArg;
            lblMin.Top = numMin.Top + 3;
            //----
            lblDecimal.Font = fontArg;
            // The decimal-places label lines up with the Ww row in the middle column.
            lblDecimal.Top = lblWw.Top;
            
            numPlace.Font = fontArg;
            numPlace.Top = lblDecimal.Bottom + 3;
            //----
            btnFont.Font = fontArg;
            btnFont.Height = iButtonHeight;
            // The right-hand buttons are stacked 6 px apart below the language combo.
            btnFont.Top = cmBLang.Bottom + 6;
            //----
            btnAbout.Font = fontArg;
            btnAbout.Height = iButtonHeight;
            btnAbout.Top = btnFont.Bottom + 6;
            //----
            btnCommConf.Font = fontArg;
            btnCommConf.Height = iButtonHeight;
            btnCommConf.Top = btnAbout.Bottom + 6;
            //----
            btnRegConf.Font = fontArg;
            btnRegConf.Height = iButtonHeight;
            btnRegConf.Top = btnCommConf.Bottom + 6;
        }
        private void btnFont_Click(object sender, EventArgs e)
        {
            try
            {
                //----
                FontDialog fontDialog = new FontDialog();
                // The dialog starts from the saved font. A chosen font is applied, saved and
                // followed by a layout pass.
                fontDialog.Font = appSetting.fontAll;
                //----
                if (DialogResult.OK != fontDialog.ShowDialog(this))
                { fontDialog.Dispose(); return; }
                //----
                Font fontModi = fontDialog.Font;
                fontDialog.Dispose();
                //----
                if (fontModi == null) { return; }
                //----
                setFont(fontModi);
                //----
                appSetting.fontAll = fontModi;
                appSetting.Save();
                //----
                onResized();
                //----
            }
            catch (Exception err) { misc.Share.errMsgBox(this, err); }
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            try
            {
                // Shown modally with this form as its owner.
                FormAbout formAbout = new FormAbout();
                formAbout.ShowDialog(this);
            }
            catch (Exception err) { misc.Share.errMsgBox(this, err); }
        }

        private void btnCommConf_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts the program from the application folder. If it cannot be started, the
                // exception is reported through errMsgBox.
                Process.Start(System.IO.Path.Combine(Application.StartupPath, "common_configurator.exe"));
            }
            catch (Exception err) { misc.Share.errMsgBox(this, err); }
        }

        private void btnRegConf_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(System.IO.Path.Combine(Application.StartupPath, "reg_configurator.exe"));
            }
            catch (Exception err) { misc.Share.errMsgBox(this, err); }
        }
    }
}
