/*
 * Runs the converter as a single instance. The first process to get the named mutex (and, under
 * Mono, the process lock) shows FormMain. Any later process instead writes its command-line
 * arguments into the name of a file in FormMain.strMsgDir and exits. That file holds only a fixed
 * marker line.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using misc;

namespace dcm_conv
{
    static class Program
    {
        /// <summary>
        /// Kept in a static field so the mutex object stays referenced for as long as Main runs the
        /// form.
        /// </summary>
        private static System.Threading.Mutex m_mutex;
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            m_mutex = new System.Threading.Mutex(false,
                                                 "DICOM Converter | TELSAVEX DICOM Tools");
            // A zero timeout only tests the mutex without waiting, so a second copy fails at once
            // and goes on to forward its arguments instead of running. Under Mono, where the mutex
            // is not shared between processes, a lock file beside the Msg folder tells.
            if (!m_mutex.WaitOne(0, false) ||
                !ProcLock.isFirst(Path.GetDirectoryName(FormMain.strMsgDir), "DICOM Converter | TELSAVEX DICOM Tools"))
            {
                string[] aCmds = System.Environment.GetCommandLineArgs();
                string sCmds = "";

                // Entry 0 is the program path, so only later entries are joined. Each one is
                // quoted unless it already starts with a quote. For example, [exe, C:\x, "y"]
                // gives "C:\x" "y".
                if (2 <= aCmds.Length)
                {
                    int iLoop;
                    for (iLoop = 1; iLoop < aCmds.Length; iLoop++)
                    {
                        if (1 < iLoop) { sCmds += " "; }
                        if (aCmds[iLoop].StartsWith("\"")) { sCmds += aCmds[iLoop]; }
                        else { sCmds += "\"" + aCmds[iLoop] + "\""; }
                    }
                }
                string sMsg;
                // With no arguments, the message file is named with the literal %NC.
                if (sCmds.Length < 1) { sMsg = "%NC"; }
                else { sMsg = misc.EncDec.encStrToPerEsc(sCmds); }

                StreamWriter swNew;
                string sFullPath = FormMain.strMsgDir + "\\" + sMsg;
                try
                {
                    // An older message file with the same name is deleted first, so the marker is
                    // written into a new file.
                    if (File.Exists(sFullPath))
                    {
                        File.Delete(sFullPath);
                        Thread.Sleep(1);
                    }
                    swNew = new StreamWriter(sFullPath);
                    swNew.WriteLine("DICOM Converter Messaging");
                    swNew.Flush();
                    swNew.Close();
                    swNew.Dispose();
                }
                catch (Exception ex)
                {
                    // Any failure is only reported to the user, and this process still returns
                    // without showing a form.
                    string sErrMsg = "Failed to send a command.\nCannot open file:" +
                                     sFullPath + "\nError: " + ex.Message +
                                     "\n" + ex.StackTrace;
                    System.Windows.Forms.MessageBox.Show(sErrMsg, "DICOM Converter");
                }

                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
