/*
 * Shows a message in a read-only, multiline, unwrapped text box with scroll bars; strMsg reads and
 * writes that box directly, and OK closes the form.
 */
using System;
using System.Windows.Forms;

namespace conveyer
{
    /// <summary>
    /// conveyer の使い方・エラー表示用の小さなフォーム。strMsg の内容を表示し、OK で閉じる。
    /// </summary>
    public partial class FormMsg : Form
    {
        /// <summary>表示するメッセージ</summary>
        public string strMsg
        {
            get { return txtMsg.Text; }
            set { txtMsg.Text = value; }
        }

        public FormMsg()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
