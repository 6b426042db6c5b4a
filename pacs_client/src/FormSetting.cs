/*
 * Loads the saved folders and layouts into the controls when the dialog is built, lets each browse
 * button replace its text box through a folder picker, and on OK writes the trimmed values back
 * and closes the dialog. Exceptions from browsing or saving are shown by misc.Share.errMsgBox and
 * leave the dialog open.
 */
using System;
using System.Windows.Forms;

namespace pacs_client
{
    /// <summary>
    /// 設定ダイアログ。The two archive folders and their layouts that FormMain.search reads: by
    /// patient ID (iIdPath 1: folder\ID, 2: folder\first two ID characters\ID) and by study date
    /// (iDatePath 1: folder\yyyyMMdd, 2: folder\yyyy\MM\dd). OK saves them; FormMain.checkSetting
    /// reads them back.
    /// </summary>
    public partial class FormSetting : Form
    {
        private Properties.Settings appSetting = Properties.Settings.Default;

        public FormSetting()
        {
            InitializeComponent();

            txtBIdDir.Text = appSetting.strIdDir;
            // Any stored layout other than 2, including 0 or an unexpected number, shows as layout
            // 1, and exactly one button of each pair ends up checked.
            rdBIdPath2.Checked = (2 == appSetting.iIdPath);
            rdBIdPath1.Checked = !rdBIdPath2.Checked;
            txtBDateDir.Text = appSetting.strDateDir;
            rdBDatePath2.Checked = (2 == appSetting.iDatePath);
            rdBDatePath1.Checked = !rdBDatePath2.Checked;
        }

        private void browse(TextBox txtBArg)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            // The picker opens at the current text, and that text is replaced only when the user
            // confirms with OK.
            fbd.SelectedPath = txtBArg.Text;
            if (DialogResult.OK == fbd.ShowDialog(this)) { txtBArg.Text = fbd.SelectedPath; }
            fbd.Dispose();
        }

        private void btnIdDir_Click(object sender, EventArgs e)
        {
            try
            {
                browse(txtBIdDir);
            }
            catch (Exception ex)
            {
                misc.Share.errMsgBox(this, ex);
            }
        }

        private void btnDateDir_Click(object sender, EventArgs e)
        {
            try
            {
                browse(txtBDateDir);
            }
            catch (Exception ex)
            {
                misc.Share.errMsgBox(this, ex);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                appSetting.strIdDir = txtBIdDir.Text.Trim();
                // Only 1 or 2 is ever stored, whatever value was loaded.
                appSetting.iIdPath = rdBIdPath2.Checked ? 2 : 1;
                appSetting.strDateDir = txtBDateDir.Text.Trim();
                appSetting.iDatePath = rdBDatePath2.Checked ? 2 : 1;
                appSetting.Save();

                // Setting DialogResult closes the modal dialog; if Save throws, this line is
                // skipped, so the dialog stays open after the error is shown.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                misc.Share.errMsgBox(this, ex);
            }
        }
    }
}
