// STAND-IN, not the real program: dcm_viewer.exe, the toolkit's DICOM viewer, is not in this
// repository. This plain stand-in lets its callers (conveyer, pacs_client) run here:
//  - it appends the command line it got (each argument in double quotes, one line per start) to the
//    file named by $DCM_VIEWER_LOG, or dcm_viewer.log in the temp folder;
//  - the first copy shows a small window and serves rem_obj.RemObjViewer on the IPC port
//    rem_obj.RemObjViewer.strIpcPort (URL rem_obj.RemObjViewer.strIpcUrl), answering
//    "/WNDSTATE" with "normal", "max", "min" or "none" (window not shown);
//  - a later copy (the first holds the lock file <IPC port>.lock in the temp folder) hands its
//    arguments to the running copy over that port and ends;
//  - /Maximize, /Normalize, /Minimize set the window state, /Exit and /ExitApp end it; any other
//    argument (a file or folder to view) is only shown in the window.
using System;
using System.Collections;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Windows.Forms;
using rem_obj;

namespace dcm_viewer
{
    static class Program
    {
        [System.Runtime.InteropServices.DllImport("libc")] static extern int open(string strPath, int iFlags, int iMode);
        [System.Runtime.InteropServices.DllImport("libc")] static extern IntPtr write(int iFd, byte[] aby, IntPtr iCount);
        [System.Runtime.InteropServices.DllImport("libc")] static extern int close(int iFd);

        static Form sm_form;
        static Label sm_lbl;

        [STAThread]
        static void Main(string[] args)
        {
            string strLog = Environment.GetEnvironmentVariable("DCM_VIEWER_LOG");
            if (string.IsNullOrEmpty(strLog)) { strLog = Path.Combine(Path.GetTempPath(), "dcm_viewer.log"); }
            string strLine = "";
            foreach (string strArg in args) { strLine += (strLine.Length < 1 ? "" : " ") + "\"" + strArg + "\""; }
            // One write to a file opened O_APPEND, so that the lines of copies started at the same moment
            // all reach the log (under Mono File.AppendAllText seeks to the end and then writes).
            byte[] abyLine = System.Text.Encoding.UTF8.GetBytes(strLine + "\n");
            int iFd = open(strLog, 0x1 | 0x40 | 0x400, 438);    // O_WRONLY | O_CREAT | O_APPEND, 0666
            write(iFd, abyLine, (IntPtr)abyLine.Length);
            close(iFd);

            // The first copy holds a lock file beside the IPC socket (Mono lets a later server take over the
            // socket, so the port can't tell): a later copy hands its arguments over once the first serves.
            if (!misc.ProcLock.isFirst(Path.GetTempPath(), RemObjViewer.strIpcPort + ".lock"))
            {
                ChannelServices.RegisterChannel(new IpcClientChannel(), false);
                for (int i = 0; i < 50 && !handOver(args); i++) { System.Threading.Thread.Sleep(100); }
                return;
            }

            Hashtable props = new Hashtable();
            props["portName"] = RemObjViewer.strIpcPort;
            ChannelServices.RegisterChannel(new IpcServerChannel(props, null), false);
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(RemObjViewer), RemObjViewer.strIpcObj, WellKnownObjectMode.Singleton);

            sm_form = new Form();
            sm_form.Text = "dcm_viewer (stand-in)";
            sm_form.ClientSize = new System.Drawing.Size(480, 160);
            sm_lbl = new Label();
            sm_lbl.Dock = DockStyle.Fill;
            sm_lbl.Text = strLine;
            sm_form.Controls.Add(sm_lbl);
            sm_form.Shown += (s, e) => { RemObjViewer.sm_deleStrByStrCmd = strCmd; foreach (string strArg in args) { doCmd(strArg); } };
            Application.Run(sm_form);
        }

        // Hands the arguments to the copy serving the port; false when none answers.
        static bool handOver(string[] args)
        {
            try
            {
                RemObjViewer obj = (RemObjViewer)Activator.GetObject(typeof(RemObjViewer), RemObjViewer.strIpcUrl);
                obj.strByStr("/WNDSTATE");
                foreach (string strArg in args) { obj.strByStr(strArg); }
                return true;
            }
            catch { return false; }
        }

        // RemObjViewer's callback; runs on a remoting thread, so the window is reached through Invoke.
        static string strCmd(string strArg)
        {
            return (string)sm_form.Invoke((Func<string>)(() => doCmd(strArg)));
        }

        static string doCmd(string strArg)
        {
            switch (strArg.Trim())
            {
                case "/WNDSTATE":
                    if (!sm_form.Visible) return "none";
                    if (sm_form.WindowState == FormWindowState.Maximized) return "max";
                    if (sm_form.WindowState == FormWindowState.Minimized) return "min";
                    return "normal";
                case "/Maximize": sm_form.WindowState = FormWindowState.Maximized; break;
                case "/Normalize": sm_form.WindowState = FormWindowState.Normal; break;
                case "/Minimize": sm_form.WindowState = FormWindowState.Minimized; break;
                case "/Exit":
                case "/ExitApp": sm_form.Close(); break;
                default: sm_lbl.Text = strArg; break;
            }
            return "";
        }
    }
}
