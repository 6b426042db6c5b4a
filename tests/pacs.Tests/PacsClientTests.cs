using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// pacs_client's FormMain searches a folder archive made here: study folders of DICOM files, .dcmvf
// lists and .lnk shortcuts (FileSysPrinerix.ShellLink). The searches are given as the program's
// command-line switches (commander, the path of its own command line and of a hand-over over IPC).
public class PacsClientTests
{
    static readonly string sm_strRoot = Path.Combine(Path.GetTempPath(), "pacs.Tests." + Guid.NewGuid().ToString("N"));

    static PacsClientTests()
    {
        // user.config below LocalApplicationData: keep it out of the user's folders
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(sm_strRoot, "data"));
        Environment.SetEnvironmentVariable("DCM_VIEWER_LOG", Path.Combine(sm_strRoot, "viewer.log"));
        study("A", "P1", "20240115", "100000", "ACC1");
        study("B", "P1", "20240120", "090000", "ACC2");
        study("C", "P1", "20240301", "140000", "ACC3");
        study("D", "P2", "20240115", "113000", "ACC4");
        // by ID, layout 1: <dir>\<ID>; a.lnk is left out as a.dcmvf of the same name lists the study
        list(P("id", "P1", "a.dcmvf"), "# P1", P("st", "A"), P("st", "C", "IM1.dcm"));
        link(P("id", "P1", "a.lnk"), P("st", "A"));
        link(P("id", "P1", "sub", "b.lnk"), P("st", "B"));
        link(P("id", "P2", "d.lnk"), P("st", "D"));
        // by date, layout 1: <dir>\yyyyMMdd; layout 2 for both: <dir>\P1\P1 and <dir>\yyyy\MM\dd
        list(P("date", "20240115", "x.dcmvf"), P("st", "A"), P("st", "D"));
        list(P("id2", "P1", "P1", "x.dcmvf"), P("st", "B"), P("st", "A"));
        list(P("date2", "2024", "01", "15", "x.dcmvf"), P("st", "D"));
    }

    static string P(params string[] astr) { return Path.Combine(sm_strRoot, Path.Combine(astr)); }

    static void list(string strPath, params string[] astrLine)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(strPath));
        File.WriteAllLines(strPath, astrLine);
    }

    static void link(string strPath, string strTarget)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(strPath));
        FileSysPrinerix.ShellLink sl = new FileSysPrinerix.ShellLink();
        sl.TargetPath = strTarget;
        sl.Save(strPath);
    }

    // ------- a DICOM file (explicit VR little endian) with the header fields the list shows
    static void el(BinaryWriter bw, int g, int e, string vr, byte[] val) { DcmBytes.ele(bw.BaseStream, g, e, vr, val); }
    static byte[] s(string str) { if (str.Length % 2 == 1) { str += "\0"; } return Encoding.ASCII.GetBytes(str); }

    static void study(string strName, string strPtId, string strDate, string strTime, string strAccn)
    {
        string strPath = P("st", strName, "IM1.dcm");
        Directory.CreateDirectory(Path.GetDirectoryName(strPath));
        using (BinaryWriter bw = new BinaryWriter(File.Create(strPath)))
        {
            bw.Write(new byte[128]); bw.Write(Encoding.ASCII.GetBytes("DICM"));
            byte[] abyTs = s("1.2.840.10008.1.2.1");
            el(bw, 2, 0, "UL", BitConverter.GetBytes((uint)(8 + abyTs.Length)));
            el(bw, 2, 0x10, "UI", abyTs);
            el(bw, 8, 0x20, "DA", s(strDate));
            el(bw, 8, 0x30, "TM", s(strTime));
            el(bw, 8, 0x50, "SH", s(strAccn));
            el(bw, 8, 0x60, "CS", s("CT"));
            el(bw, 0x10, 0x10, "PN", s("Doe^" + strName));
            el(bw, 0x10, 0x20, "LO", s(strPtId));
            el(bw, 0x18, 0x15, "CS", s("CHEST"));
            el(bw, 0x28, 0x10, "US", BitConverter.GetBytes((ushort)1));
            el(bw, 0x28, 0x11, "US", BitConverter.GetBytes((ushort)1));
            el(bw, 0x28, 0x100, "US", BitConverter.GetBytes((ushort)16));
            el(bw, 0x7fe0, 0x10, "OW", new byte[2]);
        }
    }

    // ------- the program's form, reached as its command line and IPC hand-over reach it
    static object setting(string strName, object objValue)
    {
        Type tSet = typeof(pacs_client.FormMain).Assembly.GetType("pacs_client.Properties.Settings");
        object objSet = tSet.GetProperty("Default").GetValue(null);
        tSet.GetProperty(strName).SetValue(objSet, objValue);
        return objSet;
    }

    static Frm<pacs_client.FormMain> open(string strIdDir, int iIdPath, string strDateDir, int iDatePath)
    {
        setting("dtInstall", DateTime.Now);     // not a first start: no Upgrade over these values
        setting("strIdDir", strIdDir); setting("iIdPath", iIdPath);
        setting("strDateDir", strDateDir); setting("iDatePath", iDatePath);
        Frm<pacs_client.FormMain> frm = new Frm<pacs_client.FormMain>();
        frm.form.Show();
        Application.DoEvents();
        return frm;
    }

    /// <summary>Runs the switches and returns the study folder (or file) names listed, in grid order.</summary>
    static string[] search(Frm<pacs_client.FormMain> frm, params string[] astrArg)
    {
        frm.Call("commander", new object[] { astrArg });
        return frm.Field<DataGridView>("gvMain").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
            .Select(r => r.Cells[6].Value.ToString().Substring(P("st").Length + 1)).ToArray();
    }

    [Fact]
    public void SearchListsTheStudiesOfEachFilter()
    {
        using (Frm<pacs_client.FormMain> frm = open(P("id"), 1, P("date"), 1))
        {
            // by ID: .dcmvf lines (a folder, a file), a shortcut in a subfolder, no study twice; by date order
            Assert.Equal(new[] { "A", "B", Path.Combine("C", "IM1.dcm") }, search(frm, "/PTID", "P1", "/Search"));
            Assert.Equal(new[] { "A", "B" }, search(frm, "/PTID", "P1", "/STDATE", "2024-01-10", "/STDATESPAN", "2024-01-31", "/Search"));
            Assert.Equal(new[] { "B" }, search(frm, "/PTID", "P1", "/STDATE", "2024-01-20", "/Search"));
            Assert.Equal(new[] { Path.Combine("C", "IM1.dcm") }, search(frm, "/PTID", "P1", "/ACCN", "ACC3", "/Search"));
            Assert.Equal(new[] { "D" }, search(frm, "/PTID", "P2", "/Search"));
            // by date alone: the day's folder
            Assert.Equal(new[] { "A", "D" }, search(frm, "/STDATE", "2024-01-15", "/Search"));
            Assert.Equal(new[] { "D" }, search(frm, "/STDATE", "2024-01-15", "/ACCN", "ACC4", "/Search"));
        }
    }

    [Fact]
    public void SecondLayoutsNestTheFolders()
    {
        using (Frm<pacs_client.FormMain> frm = open(P("id2"), 2, P("date2"), 2))
        {
            Assert.Equal(new[] { "A", "B" }, search(frm, "/PTID", "P1", "/Search"));
            Assert.Equal(new[] { "D" }, search(frm, "/STDATE", "2024-01-15", "/Search"));
        }
    }

    [Fact]
    public void StudiesAreListedInDateOrderInAnyCulture()
    {
        System.Globalization.CultureInfo ci = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");   // day first: 01/03/2024 for C
        try
        {
            using (Frm<pacs_client.FormMain> frm = open(P("id"), 1, P("date"), 1))
            {
                Assert.Equal(new[] { "A", "B", Path.Combine("C", "IM1.dcm") }, search(frm, "/PTID", "P1", "/Search"));
            }
        }
        finally { Thread.CurrentThread.CurrentCulture = ci; }
    }

    static bool viewerServes()
    {
        try { ChannelServices.RegisterChannel(new IpcClientChannel(), false); } catch { }  // once per test host
        try { return "normal" == ((rem_obj.RemObjViewer)Activator.GetObject(typeof(rem_obj.RemObjViewer), rem_obj.RemObjViewer.strIpcUrl)).strByStr("/WNDSTATE"); }
        catch { return false; }
    }

    // the viewer answers its window state over IPC; /VP_Exit then ends it
    static void endViewer(Frm<pacs_client.FormMain> frm)
    {
        for (int i = 0; i < 100 && !viewerServes(); i++) { Thread.Sleep(100); }
        frm.Call("commander", new object[] { new[] { "/VP_Exit" } });
        for (int i = 0; i < 100 && 0 < rem_obj.RemObjProc.aprcByName("dcm_viewer").Length; i++) { Thread.Sleep(100); }
    }

    [Fact]
    public void OpenStartsTheViewerWithTheSelectedRowAndExitEndsIt()
    {
        string strLog = Environment.GetEnvironmentVariable("DCM_VIEWER_LOG");
        // one list, read in its order B, A: the grid shows them by date, A first
        using (Frm<pacs_client.FormMain> frm = open(P("id2"), 2, P("date2"), 2))
        {
            // the viewer is started beside the program; here that is beside the tests, not the test host
            typeof(pacs_client.FormMain).GetField("strViewerPath").SetValue(frm.form, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dcm_viewer.exe"));
            search(frm, "/PTID", "P1", "/Search");
            DataGridView gv = frm.Field<DataGridView>("gvMain");
            gv.ClearSelection();
            gv.Rows[0].Selected = true;     // a row picked by its header
            frm.Call("openSelected", false);
            for (int i = 0; i < 100 && !File.Exists(strLog); i++) { Thread.Sleep(100); }
            Assert.Equal("\"" + P("st", "A") + "\"", File.ReadAllText(strLog).Trim());

            endViewer(frm);
            Assert.Empty(rem_obj.RemObjProc.aprcByName("dcm_viewer"));
            Assert.EndsWith("\"/Exit\"", File.ReadAllText(strLog).Trim());
        }
    }

    [Fact]
    public void OpenAllStartsTheViewerForEachStudy()
    {
        string strLog = P("all.log");
        Environment.SetEnvironmentVariable("DCM_VIEWER_LOG", strLog);
        try
        {
            using (Frm<pacs_client.FormMain> frm = open(P("id"), 1, P("date"), 1))
            {
                typeof(pacs_client.FormMain).GetField("strViewerPath").SetValue(frm.form, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dcm_viewer.exe"));
                search(frm, "/PTID", "P1", "/Search");
                // Open All twice: six copies of the viewer start at the same moment, each one's line reaches the log
                frm.Call("commander", new object[] { new[] { "/OpenAll", "/OpenAll" } });
                for (int i = 0; i < 100 && (!File.Exists(strLog) || File.ReadAllLines(strLog).Length < 6); i++) { Thread.Sleep(100); }
                // the five later copies hand over to the first and end; none may be left to serve after /Exit
                for (int i = 0; i < 100 && 1 < rem_obj.RemObjProc.aprcByName("dcm_viewer").Length; i++) { Thread.Sleep(100); }
                endViewer(frm);
                string[] astr = { "A", "A", "B", "B", Path.Combine("C", "IM1.dcm"), Path.Combine("C", "IM1.dcm") };
                Assert.Equal(astr.Select(str => "\"" + P("st", str) + "\""), File.ReadAllLines(strLog).Take(6).OrderBy(str => str));
            }
        }
        finally { Environment.SetEnvironmentVariable("DCM_VIEWER_LOG", P("viewer.log")); }
    }
}
