/*
 * Edits the converter's stored settings for four locations (input folder, output folder, options
 * file and log file) and guards them with an optional password. Each location has a group of five
 * radio buttons plus a path box. A load method maps the stored integer to a radio button, and a
 * save method maps the checked button back, both through RegSetInputDirEnum. Every radio change or
 * confirmed browse sets the dirty flag, which enables the save and revert buttons and makes
 * closing ask before discarding. The password is kept only as a salted PBKDF2 hash in
 * strHassedPwd, and while one is set the four groups stay disabled until the matching password is
 * entered.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Security;
using System.Security.Cryptography;
using System.Windows.Forms;

using FileSysPrinerix;

using buf_prinerix;
using dmy_dx;

namespace dcm_conv
{
    public partial class FormSetting : Form
    {
        /// <summary>
        /// Set true by either save button and never reset after the constructor, so it stays true
        /// even if later edits are discarded or the dialog is cancelled.
        /// </summary>
        public bool isChanged = false;
        //--------------------
        private bool m_isDirty = false;    // setting was modified but not saved
        //--------------------
        private Properties.Settings appSetting = Properties.Settings.Default;
        //--------------------
        private const int PWD_SALT_SIZE = 16;
        /// <summary>
        /// Derived key length in bytes; 32 bytes give 44 Base64 characters, so a stored value is 24
        /// + 1 + 44 = 69 characters.
        /// </summary>
        private const int PWD_HASH_SIZE = 32;
        /// <summary>
        /// PBKDF2 iteration count. Stored values do not record it, so changing it makes every
        /// existing password fail isPwdMatch.
        /// </summary>
        private const int PWD_HASH_ITERATIONS = 10000;
        //--------------------

        public FormSetting()
        {
            InitializeComponent();
            this.isChanged = false;
            // Set only after InitializeComponent, because the setter touches btnSaveExit, btnSave
            // and btnClear, which are null before then.
            dirty = false;
        }

        /// <summary>
        /// The setter keeps btnSaveExit, btnSave and btnClear enabled exactly while unsaved changes
        /// exist. Every assignment rewrites all three, even when the value does not change.
        /// </summary>
        private bool dirty
        {
            get { return m_isDirty; }
            set
            {
                m_isDirty = value;
                if(m_isDirty){
                    btnSaveExit.Enabled = true;
                    btnSave.Enabled = true;
                    btnClear.Enabled = true;
                }else{
                    btnSaveExit.Enabled = false;
                    btnSave.Enabled = false;
                    btnClear.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Enables or disables the four setting groups together, which also covers every radio
        /// button, path box and browse button inside them. Returns true on failure and false on
        /// success, the same convention as the load methods.
        /// </summary>
        private bool enableSetting(bool isEnabled)
        {
            try
            {
                grpBIn.Enabled = isEnabled;
                grpBOut.Enabled = isEnabled;
                grpBOpt.Enabled = isEnabled;
                grpBLog.Enabled = isEnabled;
            }
            catch (Exception exc)
            {
                // The error text, exception message and stack trace are shown here instead of
                // being rethrown, and failure is reported by returning true.
                System.Windows.Forms.MessageBox.Show(this, FormSetting_str.enableSetting_Error + "\n" + String.Format(FormMain_str._EX_MSG, exc.Message) + "\n" + exc.StackTrace, FormMain_str._CONV_NAME);
                return true;
            }

            return false;
        }

        private void FormSetting_Load(object sender, EventArgs e)
        {
            try
            {
                // The || stops at the first loader that reports failure by returning true, so
                // later groups are not loaded.
                if (loadInFromReg() || loadOutFromReg() || loadOptFromReg() || loadLogFromReg())
                {
                    System.Windows.Forms.MessageBox.Show(this, FormSetting_str.FormSetting_Load_failed, FormMain_str._CONV_NAME);
                    dirty = false;
                    Close();
                }

                // Cleared here because the loaders check radio buttons, which fires CheckedChanged
                // and marks the form dirty even though nothing was edited.
                dirty = false;
                // An empty stored hash means no protection: the groups are editable and btnPassSet
                // offers to set a password. Otherwise the groups stay locked until btnPass_Click
                // verifies the password.
                if (appSetting.strHassedPwd == "")
                {
                    enableSetting(true);
                    btnPass.Enabled = false;
                    btnPassSet.Enabled = true;
                    btnPassSet.Text = FormSetting_str._BTN_SetProtection;
                    lblLock.Text = FormSetting_str._LBL_UnProtected;
                }
                else
                {
                    enableSetting(false);
                    btnPass.Enabled = true;
                    btnPassSet.Enabled = false;
                    btnPassSet.Text = FormSetting_str._BTN_UnsetProtection;
                    lblLock.Text = FormSetting_str._LBL_Protected;
                }
            }
            catch (Exception exc) { FormMain.errMsgBox(this, exc); }
        }

        /// <summary>
        /// Asks only when unsaved changes exist, and answering No (the default button) cancels the
        /// close. Both save handlers clear dirty first, so closing after saving does not ask.
        /// </summary>
        private void FormSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (dirty)
                {
                    if (DialogResult.No == System.Windows.Forms.MessageBox.Show(this, FormSetting_str.FormSetting_FormClosing_discarding, FormMain_str._CONV_NAME, System.Windows.Forms.MessageBoxButtons.YesNo
                                                                              , System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button2))
                        e.Cancel = true;
                }
            }
            catch (Exception exc) { FormMain.errMsgBox(this, exc); }
        }

        /// <summary>
        /// Stores all four groups into the Settings object, then sets DialogResult to close the
        /// dialog. Dirty is cleared before that, so FormSetting_FormClosing does not prompt.
        /// </summary>
        private void btnSaveExit_Click(object sender, EventArgs e)
        {
            try
            {
                saveInToReg();
                saveOutToReg();
                saveOptToReg();
                saveLogToReg();
                dirty = false;
                this.isChanged = true;
                // Closed here, after saving: Mono closes a dialog as soon as a button's
                // DialogResult is set, before the Click handler runs.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception exc) { FormMain.errMsgBox(this, exc); }
        }

        /// <summary>
        /// No work is needed here: btnExit's DialogResult of Cancel closes the dialog, and
        /// FormSetting_FormClosing handles the unsaved-changes question.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stores the same way as btnSaveExit_Click, but the dialog stays open. Clearing dirty
        /// disables the save and revert buttons until the next edit.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                saveInToReg();
                saveOutToReg();
                saveOptToReg();
                saveLogToReg();
                dirty = false;
                this.isChanged = true;
            }
            catch (Exception exc) { FormMain.errMsgBox(this, exc); }
        }

        /// <summary>
        /// Reverts the controls to the values currently held in appSetting, discarding unsaved
        /// edits. Reloading checks radio buttons, which sets dirty, so dirty is cleared last.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                loadInFromReg();
                loadOutFromReg();
                loadOptFromReg();
                loadLogFromReg();
                dirty = false;
            }
            catch (Exception exc) { FormMain.errMsgBox(this, exc); }
        }

        /// <summary>
        /// After a Yes answer, Upgrade pulls values from a previous application version's settings
        /// into the shared settings object. The controls on this form are not reloaded; the message
        /// asks for a restart instead.
        /// </summary>
        private void btnImpPrev_Click(object sender, EventArgs e)
        {
            try
            {
                if (DialogResult.Yes != System.Windows.Forms.MessageBox.Show(this, FormSetting_str.btnImpPrev_Click_ask, FormMain_str._CONV_NAME, System.Windows.Forms.MessageBoxButtons.YesNo
                                                                              , System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button2))
                    return;

                Properties.Settings.Default.Upgrade();
                System.Windows.Forms.MessageBox.Show(this, FormSetting_str.btnImpPrev_Click_restart, FormMain_str._CONV_NAME);
                
            }
            catch (Exception exc) { FormMain.errMsgBox(this, exc); }
        }

        /// <summary>
        /// Creates a fresh random salt of PWD_SALT_SIZE bytes from the cryptographic generator on
        /// each call, so setting the same password twice gives different stored strings.
        /// </summary>
        private static string strHashPwd(byte[] abyPwd)
        {
            byte[] abySalt = new byte[PWD_SALT_SIZE];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
                rng.GetBytes(abySalt);
            return strHashPwd(abyPwd, abySalt);
        }

        /// <summary>
        /// Derives PWD_HASH_SIZE bytes with PBKDF2 (Rfc2898DeriveBytes, HMAC-SHA1 by default) and
        /// returns "salt:hash", both in Base64. Base64 never contains ':', so isPwdMatch can split
        /// on it.
        /// </summary>
        private static string strHashPwd(byte[] abyPwd, byte[] abySalt)
        {
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(abyPwd, abySalt, PWD_HASH_ITERATIONS))
                return Convert.ToBase64String(abySalt) + ":" + Convert.ToBase64String(kdf.GetBytes(PWD_HASH_SIZE));
        }

        /// <summary>
        /// Rebuilds the hash from the stored salt and compares the full strings. Returns false for
        /// a null or empty stored value, a value without exactly one ':', a salt that is not
        /// Base64, or a salt under 8 bytes.
        /// </summary>
        private static bool isPwdMatch(byte[] abyPwd, string strStored)
        {
            if (string.IsNullOrEmpty(strStored))
                return false;
            string[] astrPart = strStored.Split(':');
            if (astrPart.Length != 2)
                return false;
            byte[] abySalt;
            try { abySalt = Convert.FromBase64String(astrPart[0]); }
            catch (FormatException) { return false; }
            // Rfc2898DeriveBytes throws for salts shorter than 8 bytes, so such stored values are
            // turned into a plain mismatch first.
            if (abySalt.Length < 8)
                return false;

            string strHash = strHashPwd(abyPwd, abySalt);
            // The length difference is folded into iDiff, and the loop ORs in the XOR of every
            // character pair up to the shorter length without stopping at the first mismatch. Any
            // single differing character leaves a nonzero bit, and the result is false.
            int iDiff = strHash.Length ^ strStored.Length;
            for (int i = 0; i < strHash.Length && i < strStored.Length; i++)
                iDiff |= strHash[i] ^ strStored[i];
            return iDiff == 0;
        }

        /// <summary>
        /// Unlocks the groups only for this opening of the dialog; the stored hash stays, so the
        /// next load locks them again. btnPassSet is enabled so protection can then be removed.
        /// </summary>
        private void btnPass_Click(object sender, EventArgs e)
        {
            try
            {
                // The password bytes come from bString's abyData. A stored hash only matches text
                // that converts to the same bytes.
                bString bsPwd = new bString(txtBPass.Text);
                if (!isPwdMatch(bsPwd.abyData, appSetting.strHassedPwd))
                {
                    System.Windows.Forms.MessageBox.Show(this, FormSetting_str.btnPass_Click_wrong, FormMain_str._CONV_NAME);
                    return;
                }
                enableSetting(true);
                btnPass.Enabled = false;
                btnPassSet.Enabled = true;
            }
            catch (Exception exc) { FormMain.errMsgBox(this, exc); }
        }

        /// <summary>
        /// Toggles protection depending on whether a hash is stored. The result is written at once
        /// with appSetting.Save, regardless of the dirty flag.
        /// </summary>
        private void btnPassSet_Click(object sender, EventArgs e)
        {
            try
            {
                if (appSetting.strHassedPwd == "")
                {
                    // An empty password is refused, and focus returns to the password box.
                    if (txtBPass.Text == "")
                    {
                        System.Windows.Forms.MessageBox.Show(this, FormSetting_str.btnPassSet_Click_empty, FormMain_str._CONV_NAME);
                        txtBPass.Focus();
                        return;
                    }
                    bString bsPwd = new bString(txtBPass.Text);
                    string strHash = strHashPwd(bsPwd.abyData);
                    appSetting.strHassedPwd = strHash;
                    btnPassSet.Text = FormSetting_str._BTN_UnsetProtection;
                    lblLock.Text = FormSetting_str._LBL_Protected;
                }
                else
                {
                    // Clearing the stored hash removes protection, and the password box is emptied
                    // as well.
                    appSetting.strHassedPwd = "";
                    btnPassSet.Text = FormSetting_str._BTN_SetProtection;
                    lblLock.Text = FormSetting_str._LBL_UnProtected;
                    txtBPass.Text = "";
                }
                // Save persists every current property of appSetting, including values assigned by
                // an earlier btnSave_Click.
                appSetting.Save();
            }
            catch (Exception exc) { FormMain.errMsgBox(this, exc); }
        }

        /// <summary>
        /// Shared by all five input radio buttons. CheckedChanged fires for both the button being
        /// unchecked and the one being checked, so this runs twice per switch; it reads only the
        /// current Checked states, so the outcome is the same. Empty and Previous need no path, so
        /// the box and browse button are disabled; the other choices enable them and move focus to
        /// the browse button.
        /// </summary>
        private void rBtnInChanged()
        {
            try
            {
                dirty = true;
                if (rBtnInEmpCh.Checked || rBtnInPrevCh.Checked)
                {
                    btnIn.Enabled = false;
                    txtBIn.Enabled = false;
                }
                else
                {
                    btnIn.Enabled = true;
                    txtBIn.Enabled = true;
                    btnIn.Focus();
                }
            }
            catch (Exception exc) { FormMain.errMsgBox(this, exc); }
        }

        /// <summary>
        /// Tests Previous, Below_ChoseEachTime, Below_That_Lower_Dir and Below_Fixed_Folder in that
        /// order. If none of them is checked, Empty is stored. The path text is stored whatever the
        /// choice.
        /// </summary>
        private bool saveInToReg()
        {
            int intValue = (int)RegSetInputDirEnum.Empty;
            bool isSuccessful = false;

            if (rBtnInPrevCh.Checked){
                intValue = (int)RegSetInputDirEnum.Previous;}
            else if (rBtnInBelowCh.Checked){
                intValue = (int)RegSetInputDirEnum.Below_ChoseEachTime;}
            else if (rBtnInBelowLower.Checked){
                intValue = (int)RegSetInputDirEnum.Below_That_Lower_Dir;}
            else if (rBtnInBelowFixed.Checked){
                intValue = (int)RegSetInputDirEnum.Below_Fixed_Folder;
            }

            appSetting.iInputSetting = intValue;
            appSetting.strInputDirSetting = txtBIn.Text;
            return isSuccessful;
        }

        /// <summary>
        /// Any stored value that is not one of the four named cases, including Empty or an
        /// out-of-range integer, selects the empty choice. Returns true on failure, as
        /// FormSetting_Load expects.
        /// </summary>
        private bool loadInFromReg()
        {
            int intValue = appSetting.iInputSetting;
            try
            {
                switch ((RegSetInputDirEnum)intValue)
	            {
                    case FileSysPrinerix.RegSetInputDirEnum.Previous:
                        rBtnInPrevCh.Checked = true; break;
                    case FileSysPrinerix.RegSetInputDirEnum.Below_ChoseEachTime:
                        rBtnInBelowCh.Checked = true; break;
                    case FileSysPrinerix.RegSetInputDirEnum.Below_That_Lower_Dir:
                        rBtnInBelowLower.Checked = true; break;
                    case FileSysPrinerix.RegSetInputDirEnum.Below_Fixed_Folder:
                        rBtnInBelowFixed.Checked = true; break;
                    default:
                        rBtnInEmpCh.Checked = true; break;
                }
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(this, FormSetting_str.loadInFromReg_Error + "\n" + String.Format(FormMain_str._EX_MSG, exc.Message) + "\n" + exc.StackTrace, FormMain_str._CONV_NAME);
                return true;
            }

            // Filled even when the chosen option disables the box, so a path is kept across
            // switching to Empty or Previous and back.
            txtBIn.Text = appSetting.strInputDirSetting;
            return false;
        }

        /// <summary>
        /// Each radio handler forwards to rBtnInChanged; none of them looks at which button raised
        /// the event.
        /// </summary>
        private void rBtnInEmpCh_CheckedChanged(object sender, EventArgs e)
        {
            rBtnInChanged();
        }

        private void rBtnInPrevCh_CheckedChanged(object sender, EventArgs e)
        {
            rBtnInChanged();
        }

        private void rBtnInBelowCh_CheckedChanged(object sender, EventArgs e)
        {
            rBtnInChanged();
        }

        private void rBtnInBelowLower_CheckedChanged(object sender, EventArgs e)
        {
            rBtnInChanged();
        }

        private void rBtnInBelowFixed_CheckedChanged(object sender, EventArgs e)
        {
            rBtnInChanged();
        }

        /// <summary>
        /// Starts the folder browser at the path MyPath.strPathDirExistUp derives from the current
        /// text. Cancelling leaves the text and the dirty flag untouched; only a confirmed choice
        /// marks the form dirty.
        /// </summary>
        private void btnIn_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                folderBrowserDialog.Description = FormSetting_str.btnIn_Click_desc;
                folderBrowserDialog.SelectedPath = MyPath.strPathDirExistUp(txtBIn.Text, false);
                if (DialogResult.OK != folderBrowserDialog.ShowDialog())
                    return;

                txtBIn.Text = folderBrowserDialog.SelectedPath;
                dirty = true;
            }
            catch (Exception exc) { FormMain.errMsgBox(this, exc); }
        }

        /// <summary>
        /// Same enabling rules as rBtnInChanged, applied to the output group.
        /// </summary>
        private void rBtnOutChanged()
        {
            try
            {
                dirty = true;
                if (rBtnOutEmpCh.Checked || rBtnOutPrevCh.Checked)
                {
                    btnOut.Enabled = false;
                    txtBOut.Enabled = false;
                }
                else
                {
                    btnOut.Enabled = true;
                    txtBOut.Enabled = true;
                    btnOut.Focus();
                }
            }
            catch (Exception exc) { FormMain.errMsgBox(this, exc); }
        }

        /// <summary>
        /// Uses RegSetInputDirEnum for the output folder too, so the stored integers of both groups
        /// share one meaning.
        /// </summary>
        private bool saveOutToReg()
        {
            int intValue = (int)RegSetInputDirEnum.Empty;
            bool isSuccessful = false;

            if (rBtnOutPrevCh.Checked){
                intValue = (int)RegSetInputDirEnum.Previous;}
            else if (rBtnOutBelowCh.Checked){
                intValue = (int)RegSetInputDirEnum.Below_ChoseEachTime;}
            else if (rBtnOutBelowLower.Checked){
                intValue = (int)RegSetInputDirEnum.Below_That_Lower_Dir;}
            else if (rBtnOutBelowFixed.Checked){
                intValue = (int)RegSetInputDirEnum.Below_Fixed_Folder;
            }

            appSetting.iOutputSetting = intValue;
            appSetting.strOutputDirSetting = txtBOut.Text;
            return isSuccessful;
        }

        /// <summary>
        /// Mirrors loadInFromReg for the output values; unknown integers select rBtnOutEmpCh.
        /// </summary>
        private bool loadOutFromReg()
        {
            int intValue = appSetting.iOutputSetting;
            try
            {
                switch ((RegSetInputDirEnum)intValue)
	            {
                    case FileSysPrinerix.RegSetInputDirEnum.Previous:
                        rBtnOutPrevCh.Checked = true; break;
                    case FileSysPrinerix.RegSetInputDirEnum.Below_ChoseEachTime:
                        rBtnOutBelowCh.Checked = true; break;
                    case FileSysPrinerix.RegSetInputDirEnum.Below_That_Lower_Dir:
                        rBtnOutBelowLower.Checked = true; break;
                    case FileSysPrinerix.RegSetInputDirEnum.Below_Fixed_Folder:
                        rBtnOutBelowFixed.Checked = true; break;
                    default:
                        rBtnOutEmpCh.Checked = true; break;
                }
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(this, FormSetting_str.loadOutFromReg_Error + "\n" + String.Format(FormMain_str._EX_MSG, exc.Message) + "\n" + exc.StackTrace, FormMain_str._CONV_NAME);
                return true;
            }

            txtBOut.Text = appSetting.strOutputDirSetting;
            return false;
        }

        private void rBtnOutEmpCh_CheckedChanged(object sender, EventArgs e)
        {
            rBtnOutChanged();
        }

        private void rBtnOutPrevCh_CheckedChanged(object sender, EventArgs e)
        {
            rBtnOutChanged();
        }

        private void rBtnOutBelowCh_CheckedChanged(object sender, EventArgs e)
        {
            rBtnOutChanged();
        }

        private void rBtnOutBelowLower_CheckedChanged(object sender, EventArgs e)
        {
            rBtnOutChanged();
        }

        private void rBtnOutBelowFixed_CheckedChanged(object sender, EventArgs e)
        {
            rBtnOutChanged();
        }

        /// <summary>
        /// Same as btnIn_Click, for the output folder.
        /// </summary>
        private void btnOut_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                folderBrowserDialog.Description = FormSetting_str.btnOut_Click_desc;
                folderBrowserDialog.SelectedPath = MyPath.strPathDirExistUp(txtBOut.Text, false);
                if (DialogResult.OK != folderBrowserDialog.ShowDialog())
                    return;

                txtBOut.Text = folderBrowserDialog.SelectedPath;
                dirty = true;
            }
            catch (Exception exc) { FormMain.errMsgBox(this, exc); }
        }

        /// <summary>
        /// Same enabling rules for the options group. rBtnOptBelowFixed reaches it through
        /// BtnOptBelowFixed_CheckedChanged.
        /// </summary>
        private void rBtnOptChanged()
        {
            try
            {
                dirty = true;
                if (rBtnOptEmpCh.Checked || rBtnOptPrevCh.Checked)
                {
                    btnOpt.Enabled = false;
                    txtBOpt.Enabled = false;
                }
                else
                {
                    btnOpt.Enabled = true;
                    txtBOpt.Enabled = true;
                    btnOpt.Focus();
                }
            }
            catch (Exception exc) { FormMain.errMsgBox(this, exc); }
        }

        /// <summary>
        /// Stores the option choice and the text of txtBOpt, which holds a folder or a file path
        /// depending on the dialog btnOpt_Click used.
        /// </summary>
        private bool saveOptToReg()
        {
            int intValue = (int)RegSetInputDirEnum.Empty;
            bool isSuccessful = false;

            if (rBtnOptPrevCh.Checked){
                intValue = (int)RegSetInputDirEnum.Previous;}
            else if (rBtnOptBelowCh.Checked){
                intValue = (int)RegSetInputDirEnum.Below_ChoseEachTime;}
            else if (rBtnOptBelowLower.Checked){
                intValue = (int)RegSetInputDirEnum.Below_That_Lower_Dir;}
            else if (rBtnOptBelowFixed.Checked){
                intValue = (int)RegSetInputDirEnum.Below_Fixed_Folder;
            }

            appSetting.iOptSetting = intValue;
            appSetting.strOptFileSetting = txtBOpt.Text;
            return isSuccessful;
        }

        /// <summary>
        /// Mirrors loadInFromReg for the option values; unknown integers select rBtnOptEmpCh.
        /// </summary>
        private bool loadOptFromReg()
        {
            int intValue = appSetting.iOptSetting;
            try
            {
                switch ((RegSetInputDirEnum)intValue)
                {
                    case FileSysPrinerix.RegSetInputDirEnum.Previous:
                        rBtnOptPrevCh.Checked = true; break;
                    case FileSysPrinerix.RegSetInputDirEnum.Below_ChoseEachTime:
                        rBtnOptBelowCh.Checked = true; break;
                    case FileSysPrinerix.RegSetInputDirEnum.Below_That_Lower_Dir:
                        rBtnOptBelowLower.Checked = true; break;
                    case FileSysPrinerix.RegSetInputDirEnum.Below_Fixed_Folder:
                        rBtnOptBelowFixed.Checked = true; break;
                    default:
                        rBtnOptEmpCh.Checked = true; break;
                }
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(this, FormSetting_str.loadOptFromReg_Error + "\n" + String.Format(FormMain_str._EX_MSG, exc.Message) + "\n" + exc.StackTrace, FormMain_str._CONV_NAME);
                return true;
            }

            txtBOpt.Text = appSetting.strOptFileSetting;
            return false;
        }

        private void rBtnOptEmpCh_CheckedChanged(object sender, EventArgs e)
        {
            rBtnOptChanged();
        }

        private void rBtnOptPrevCh_CheckedChanged(object sender, EventArgs e)
        {
            rBtnOptChanged();
        }

        private void rBtnOptBelowCh_CheckedChanged(object sender, EventArgs e)
        {
            rBtnOptChanged();
        }

        private void rBtnOptBelowLower_CheckedChanged(object sender, EventArgs e)
        {
            rBtnOptChanged();
        }

        private void BtnOptBelowFixed_CheckedChanged(object sender, EventArgs e)
        {
            rBtnOptChanged();
        }

        /// <summary>
        /// The dialog depends on the checked option. Below_That_Lower_Dir browses for a folder,
        /// Below_ChoseEachTime and Below_Fixed_Folder open a file dialog, and Empty or Previous
        /// open nothing, since the button is disabled for them anyway.
        /// </summary>
        private void btnOpt_Click(object sender, EventArgs e)
        {
            try
            {
                if(rBtnOptBelowLower.Checked){
                    FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                    folderBrowserDialog.Description = FormSetting_str.btnOpt_Click_desc;
                    folderBrowserDialog.SelectedPath = MyPath.strPathDirExistUp(txtBOpt.Text, false);
                    if (DialogResult.OK != folderBrowserDialog.ShowDialog())
                        return;

                    txtBOpt.Text = folderBrowserDialog.SelectedPath;
                    dirty = true;
                }else if (rBtnOptBelowCh.Checked || rBtnOptBelowFixed.Checked){
                    OpenFileDialog openFileDialog = new OpenFileDialog();
                    openFileDialog.Multiselect = true;
                    if(DialogResult.OK != openFileDialog.ShowDialog())
                        return;

                    txtBOpt.Text = openFileDialog.FileName;
                    dirty = true;
                }
            }
            catch (Exception exc) { FormMain.errMsgBox(this, exc); }
        }

        /// <summary>
        /// Same enabling rules as rBtnInChanged, applied to the log group.
        /// </summary>
        private void rBtnLogChanged()
        {
            try
            {
                dirty = true;
                if (rBtnLogEmpCh.Checked || rBtnLogPrevCh.Checked)
                {
                    btnLog.Enabled = false;
                    txtBLog.Enabled = false;
                }
                else
                {
                    btnLog.Enabled = true;
                    txtBLog.Enabled = true;
                    btnLog.Focus();
                }
            }
            catch (Exception exc) { FormMain.errMsgBox(this, exc); }
        }

        /// <summary>
        /// Besides the choice and the path, this also stores the chkBReqLog check state in
        /// isReqLog.
        /// </summary>
        private bool saveLogToReg()
        {
            int intValue = (int)RegSetInputDirEnum.Empty;
            bool isSuccessful = false;

            if (rBtnLogPrevCh.Checked){
                intValue = (int)RegSetInputDirEnum.Previous;}
            else if (rBtnLogBelowCh.Checked){
                intValue = (int)RegSetInputDirEnum.Below_ChoseEachTime;}
            else if (rBtnLogBelowLower.Checked){
                intValue = (int)RegSetInputDirEnum.Below_That_Lower_Dir;}
            else if (rBtnLogBelowFixed.Checked){
                intValue = (int)RegSetInputDirEnum.Below_Fixed_Folder;
            }

            appSetting.iLogSetting = intValue;
            appSetting.strLogFileSetting = txtBLog.Text;
            appSetting.isReqLog = chkBReqLog.Checked;
            return isSuccessful;
        }

        /// <summary>
        /// Also restores chkBReqLog. No handler is attached to that check box, so setting it does
        /// not affect dirty.
        /// </summary>
        private bool loadLogFromReg()
        {
            int intValue = appSetting.iLogSetting;
            try
            {
                switch ((RegSetInputDirEnum)intValue)
                {
                    case FileSysPrinerix.RegSetInputDirEnum.Previous:
                        rBtnLogPrevCh.Checked = true; break;
                    case FileSysPrinerix.RegSetInputDirEnum.Below_ChoseEachTime:
                        rBtnLogBelowCh.Checked = true; break;
                    case FileSysPrinerix.RegSetInputDirEnum.Below_That_Lower_Dir:
                        rBtnLogBelowLower.Checked = true; break;
                    case FileSysPrinerix.RegSetInputDirEnum.Below_Fixed_Folder:
                        rBtnLogBelowFixed.Checked = true; break;
                    default:
                        rBtnLogEmpCh.Checked = true; break;
                }
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(this, FormSetting_str.loadLogFromReg_Error + "\n" + String.Format(FormMain_str._EX_MSG, exc.Message) + "\n" + exc.StackTrace, FormMain_str._CONV_NAME);
                return true;
            }

            txtBLog.Text = appSetting.strLogFileSetting;
            chkBReqLog.Checked = appSetting.isReqLog;
            return false;
        }

        private void rBtnLogEmpCh_CheckedChanged(object sender, EventArgs e)
        {
            rBtnLogChanged();
        }

        private void rBtnLogPrevCh_CheckedChanged(object sender, EventArgs e)
        {
            rBtnLogChanged();
        }

        private void rBtnLogBelowCh_CheckedChanged(object sender, EventArgs e)
        {
            rBtnLogChanged();
        }

        private void rBtnLogBelowLower_CheckedChanged(object sender, EventArgs e)
        {
            rBtnLogChanged();
        }

        private void rBtnLogBelowFixed_CheckedChanged(object sender, EventArgs e)
        {
            rBtnLogChanged();
        }

        /// <summary>
        /// Makes the same dialog choice as btnOpt_Click, applied to the log path.
        /// </summary>
        private void btnLog_Click(object sender, EventArgs e)
        {
            try
            {
                if (rBtnLogBelowLower.Checked)
                {
                    FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                    folderBrowserDialog.Description = FormSetting_str.btnLog_Click_desc;
                    folderBrowserDialog.SelectedPath = MyPath.strPathDirExistUp(txtBLog.Text, false);
                    if (DialogResult.OK != folderBrowserDialog.ShowDialog())
                        return;

                    txtBLog.Text = folderBrowserDialog.SelectedPath;
                    dirty = true;
                }
                else if (rBtnLogBelowCh.Checked || rBtnLogBelowFixed.Checked)
                {
                    OpenFileDialog openFileDialog = new OpenFileDialog();
                    openFileDialog.Multiselect = true;
                    if (DialogResult.OK != openFileDialog.ShowDialog())
                        return;

                    txtBLog.Text = openFileDialog.FileName;
                    dirty = true;
                }
            }
            catch (Exception exc) { FormMain.errMsgBox(this, exc); }
        }

    }
}
