/*
 * Starts the Windows Forms app on an STA thread with visual styles enabled and runs FormMain until
 * its window closes.
 */
using System;
using System.Windows.Forms;
using ui_prinerix;
using FileSysPrinerix;
using dcm_lib;

namespace idx_maker {
    static class Program {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
