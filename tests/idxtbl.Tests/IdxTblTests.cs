/*
 * Exercises idx_maker and tbl_maker on DICOM files that makeDcm builds byte by byte. The index
 * tests drive idx_maker's form as a user would: they fill the folder box, click Start and pump the
 * message loop while its timer walks the folder, then read _DCM_INF/index.txt back through
 * dcmSlice2. The tbl_maker tests pass command strings to the private handler the program's
 * hand-over uses, then run its idle handler so the commands take effect. The last test starts real
 * tbl_maker processes under mono to show that a second launch hands its commands to the first. The
 * per-instance temp folder holds all output and is deleted in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using dcm_lib;
using Xunit;
using static DcmBytes;

// One class: the tbl_maker test changes the current folder, so nothing here runs in parallel.
public class IdxTblTests : IDisposable
{
    // the programs' user.config below LocalApplicationData: keep it out of the user's folders
    static IdxTblTests() { Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "idxtbl_data_" + Guid.NewGuid().ToString("N"))); }

    /// <summary>
    /// Each test instance gets its own folder, and Dispose deletes it together with its contents.
    /// </summary>
    readonly string m_strDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "idxtbl_" + Guid.NewGuid().ToString("N"))).FullName;
    public void Dispose() { Directory.Delete(m_strDir, true); }

    // A DICOM file (preamble, explicit VR little endian) of 2x2 16-bit frames.
    static byte[] makeDcm(string strName, string strInst, int iFrames)
    {
        // A 128-byte zero preamble followed by "DICM", as DICOM files begin.
        MemoryStream ms = new MemoryStream();
        ms.Write(new byte[128], 0, 128);
        ms.Write(Encoding.ASCII.GetBytes("DICM"), 0, 4);
        // The group 0002 elements go into a separate stream first, so that their byte length is
        // known when (0002,0000) is written ahead of them.
        MemoryStream meta = new MemoryStream();
        ele(meta, 0x0002, 0x0010, "UI", txt("1.2.840.10008.1.2.1", '\0'));
        ele(ms, 0x0002, 0x0000, "UL", BitConverter.GetBytes((int)meta.Length));
        meta.WriteTo(ms);
        ele(ms, 0x0008, 0x0060, "CS", txt("CT", ' '));
        ele(ms, 0x0010, 0x0010, "PN", txt(strName, ' '));
        ele(ms, 0x0020, 0x0013, "IS", txt(strInst, ' '));
        ele(ms, 0x0020, 0x0032, "DS", txt("0\\0\\5", ' '));
        ele(ms, 0x0020, 0x0037, "DS", txt("1\\0\\0\\0\\1\\0", ' '));
        ele(ms, 0x0028, 0x0002, "US", BitConverter.GetBytes((short)1));
        ele(ms, 0x0028, 0x0004, "CS", txt("MONOCHROME2", ' '));
        // The frame count: each frame gets its own index line, so makeDcm(..., 2) yields two lines
        // for m.dcm.
        ele(ms, 0x0028, 0x0008, "IS", txt(iFrames.ToString(), ' '));
        ele(ms, 0x0028, 0x0010, "US", BitConverter.GetBytes((short)2));
        ele(ms, 0x0028, 0x0011, "US", BitConverter.GetBytes((short)2));
        ele(ms, 0x0028, 0x0030, "DS", txt("0.5\\0.5", ' '));
        ele(ms, 0x0028, 0x0100, "US", BitConverter.GetBytes((short)16));
        ele(ms, 0x0028, 0x0101, "US", BitConverter.GetBytes((short)12));
        ele(ms, 0x0028, 0x0102, "US", BitConverter.GetBytes((short)11));
        ele(ms, 0x0028, 0x0103, "US", BitConverter.GetBytes((short)0));
        // 8 bytes per frame: 2x2 pixels at 2 bytes each, so 2 frames give 16 zero bytes.
        ele(ms, 0x7FE0, 0x0010, "OW", new byte[8 * iFrames]);
        return ms.ToArray();
    }
    /// <summary>
    /// DICOM values must have even length, so odd text is padded: "7" becomes "7 ", "CT" stays as
    /// it is, and the UID is padded with a NUL.
    /// </summary>
    static byte[] txt(string s, char chPad) { if (s.Length % 2 == 1) s += chPad; return Encoding.ASCII.GetBytes(s); }

    // idx_maker's walk over strDir, as its Start button and timer run it; the message box that ends
    // the walk is closed.
    static void index(string strDir, bool isIgnorePrev)
    {
        using (idx_maker.FormMain frm = new idx_maker.FormMain())
        {
            frm.Show();
            // Controls.Find with true searches nested containers, and [0] takes the first match.
            frm.Controls.Find("txtBDir", true)[0].Text = strDir;
            ((CheckBox)frm.Controls.Find("chkBIgnorePrevIdx", true)[0]).Checked = isIgnorePrev;
            ((Button)frm.Controls.Find("btnStartS", true)[0]).PerformClick();
            // timerMain is private. It is read so the loop below can wait until the walk switches
            // the timer off.
            Timer tmrWalk = (Timer)typeof(idx_maker.FormMain).GetField("timerMain", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
            // At most 100 rounds of 100 ms, about 10 s. DoEvents lets the timer ticks run on this
            // thread, and Dialogs.answer with null closes the message box shown when the walk
            // ends.
            Dialogs.answer(() => { for (int i = 0; i < 100 && tmrWalk.Enabled; i++) { System.Threading.Thread.Sleep(100); Application.DoEvents(); } }, null);
        }
    }
    string idxPath { get { return Path.Combine(m_strDir, "_DCM_INF", "index.txt"); } }

    [Fact]
    public void DirDcm_WritesIndexOfFolder_ReadBackAsSlices()
    {
        File.WriteAllBytes(Path.Combine(m_strDir, "m.dcm"), makeDcm("DOE^ANNA", "12", 2));
        File.WriteAllBytes(Path.Combine(m_strDir, "s.dcm"), makeDcm("DOE^JOHN", "7", 1));
        File.WriteAllText(Path.Combine(m_strDir, "note.txt"), "not DICOM");

        index(m_strDir, false);

        string[] astrLine = File.ReadAllLines(idxPath);
        // Four lines: two for m.dcm's two frames, one for note.txt and one for s.dcm.
        Assert.Equal(4, astrLine.Length);
        List<dcmSlice2> lst = new List<dcmSlice2>();
        // dcmSlice2 parses one index line, with file names taken relative to m_strDir.
        foreach (string strLine in astrLine) lst.Add(new dcmSlice2(strLine, m_strDir, null));
        // Lines come sorted by file name, and both frames of m.dcm sit next to each other.
        Assert.Equal(new[] { "m.dcm", "m.dcm", "note.txt", "s.dcm" }, lst.ConvertAll(sl => sl.strFile).ToArray());
        Assert.True(lst[0].isDcm && lst[1].isDcm && lst[3].isDcm);
        // iNo is the frame number within the file, 0 and 1 for the two-frame file.
        Assert.Equal(new[] { 0, 1 }, new[] { lst[0].iNo, lst[1].iNo });
        // The non-DICOM file is still listed, flagged isNc.
        Assert.True(lst[2].isNc);
        Assert.Equal(12, lst[0].iInId);
        Assert.Equal(2, lst[3].iImgWidth);
        // dtSrc keeps the file's last-write time. It is compared through ToString, so only to that
        // text's precision.
        Assert.Equal(File.GetLastWriteTime(Path.Combine(m_strDir, "s.dcm")).ToString(), lst[3].dtSrc.ToString());
    }

    [Fact]
    public void DirDcm_KeepsLinesOfUnchangedFiles_UnlessIgnorePrev()
    {
        File.WriteAllBytes(Path.Combine(m_strDir, "s.dcm"), makeDcm("DOE^JOHN", "7", 1));
        index(m_strDir, false);
        // a mark after the line's fields shows whether the line was kept or made anew
        File.WriteAllText(idxPath, File.ReadAllText(idxPath).TrimEnd() + "\tMARK\n");
        File.WriteAllText(Path.Combine(m_strDir, "new.txt"), "added");

        // Without ignore: s.dcm is unchanged and keeps its marked line, while new.txt gets a fresh
        // line sorted before it.
        index(m_strDir, false);
        string[] astrKept = File.ReadAllLines(idxPath);
        Assert.Equal(2, astrKept.Length);
        Assert.StartsWith("new.txt\t", astrKept[0]);
        Assert.EndsWith("\tMARK", astrKept[1]);

        // With ignore, every line is rebuilt: MARK is gone, but there are still two lines.
        index(m_strDir, true);
        Assert.DoesNotContain("MARK", File.ReadAllText(idxPath));
        Assert.Equal(2, File.ReadAllLines(idxPath).Length);
    }

    // tbl_maker's form, its commands given as its IPC hand-over gives them (Program.strCmdByStr), run
    // by its idle handler; paths relative to the current folder: words starting with '/' are commands.
    void withTblMaker(Action<tbl_maker.FormMain, Func<string, string>> act)
    {
        // tbl_maker resolves file names against the current folder. The folder is switched to
        // m_strDir and restored in finally, even when an assertion throws.
        string strCwd = Environment.CurrentDirectory;
        Environment.CurrentDirectory = m_strDir;
        tbl_maker.FormMain frm = new tbl_maker.FormMain();
        try
        {
            frm.Show();
            // strCmdByStr is private and static on tbl_maker.Program, so it is found by
            // reflection.
            MethodInfo miCmd = typeof(tbl_maker.FormMain).Assembly.GetType("tbl_maker.Program")
                .GetMethod("strCmdByStr", BindingFlags.NonPublic | BindingFlags.Static);
            // The test's cmd returns the handler's reply string, then calls onIdle once so the
            // queued commands run before the test reads any result.
            act(frm, s => { string strRet = (string)miCmd.Invoke(null, new object[] { s }); frm.onIdle(null, EventArgs.Empty); return strRet; });
        }
        finally
        {
            frm.Dispose();
            Environment.CurrentDirectory = strCwd;
        }
    }

    [Fact]
    public void TblMaker_CommandString_BuildsAndSavesTable()
    {
        File.WriteAllBytes(Path.Combine(m_strDir, "a.dcm"), makeDcm("DOE^ANNA", "12", 1));
        File.WriteAllText(Path.Combine(m_strDir, "b.txt"), "not DICOM");
        withTblMaker((frm, cmd) =>
        {
            Assert.Equal("normal", cmd("\"/WNDSTATE\""));
            Assert.Equal("", cmd("\"/SAVETABLE\""));     // no file name: this batch fails, and the next one still runs
            // Words are quoted one by one. File names follow /ADDFILE, and each /ADDTAG takes a
            // group and an element in hex.
            Assert.Equal("", cmd("\"/ADDFILE\" \"a.dcm\" \"b.txt\" \"/ADDTAG\" \"0010\" \"0010\" \"/ADDTAG\" \"0020\" \"0013\" \"/SAVETABLE\" \"t.csv\""));
            Assert.Equal("", cmd("\"/SAVETABLE\" \"t.txt\""));

            // Columns are file, DICOM or non DICOM, then one per tag in the order added. CSV
            // quotes each non-empty field, and the non-DICOM file's empty tag values leave bare
            // commas.
            Assert.Equal(new[] { "\"a.dcm\",\"DICOM\",\"DOE^ANNA\",\"12\"", "\"b.txt\",\"non DICOM\",," },
                File.ReadAllLines(Path.Combine(m_strDir, "t.csv")));
            // The same table saved to .txt is tab-separated and unquoted, so the extension picks
            // the format.
            Assert.Equal(new[] { "a.dcm\tDICOM\tDOE^ANNA\t12", "b.txt\tnon DICOM\t\t" },
                File.ReadAllLines(Path.Combine(m_strDir, "t.txt")));
        });
    }

    [Fact]
    public void TblMaker_MoveUp_OrdersTheListTheSavedListAndTheTable()
    {
        File.WriteAllText(Path.Combine(m_strDir, "a.txt"), "");
        File.WriteAllText(Path.Combine(m_strDir, "b.txt"), "");
        withTblMaker((frm, cmd) =>
        {
            cmd("\"/ADDFILE\" \"b.txt\" \"a.txt\"");
            ListBox lst = (ListBox)frm.Controls.Find("lstBFiles", true)[0];
            lst.SelectedIndex = 1;      // b.txt, listed sorted after a.txt
            // The click handler is private and is invoked with a null sender. It moves the
            // selected file one place up.
            typeof(tbl_maker.FormMain).GetMethod("btnSelFUp_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { null, EventArgs.Empty });
            cmd("\"/SAVEFILELIST\" \"l.tbmfl\" \"/SAVETABLE\" \"t.txt\"");

            Assert.Equal(new[] { "b.txt", "a.txt" }, lst.Items.Cast<string>());
            // Skip(1) drops the list file's first line, which is not a file name.
            Assert.Equal(new[] { "b.txt", "a.txt" }, File.ReadAllLines(Path.Combine(m_strDir, "l.tbmfl")).Skip(1));
            // The first tab field of each table row is the file name.
            Assert.Equal(new[] { "b.txt", "a.txt" }, File.ReadAllLines(Path.Combine(m_strDir, "t.txt")).Select(str => str.Split('\t')[0]));
        });
    }

    // A second launch hands its commands to the running tbl_maker and ends, opening no window; once the
    // first copy has ended, the next launch is the first copy. Real processes, in their own temp folder.
    [Fact]
    public void TblMaker_SecondLaunchHandsOverToTheRunningCopy()
    {
        File.WriteAllText(Path.Combine(m_strDir, "a.txt"), "");
        string strTmp = Directory.CreateDirectory(Path.Combine(m_strDir, "tmp")).FullName;
        // The hand-over endpoint named by strIpcPort sits in strTmp, which launch passes as
        // TMPDIR, so both processes find the same one.
        string strSock = Path.Combine(strTmp, rem_obj.RemObjTableMaker.strIpcPort);
        // Two rounds. In the second, the copy started after the first round's /EXIT must become
        // the running copy again.
        for (int i = 0; i < 2; i++)
        {
            // Removes the previous round's endpoint, so the wait below only ends once the new copy
            // is listening.
            File.Delete(strSock);
            Process prcFirst = launch(strTmp, ""), prcSecond = null;
            try
            {
                // Waits at most 200 x 100 ms, about 20 s, for the first copy to open its endpoint.
                for (int j = 0; j < 200 && !File.Exists(strSock); j++) { System.Threading.Thread.Sleep(100); }
                // a launch before the running copy's form is open gets an error back, shown in a message box: again
                for (int j = 0; j < 5 && !(prcSecond = launch(strTmp, "/ADDFILE a.txt /SAVETABLE t" + i + ".txt /EXIT")).WaitForExit(5000); j++) { prcSecond.Kill(); }
                Assert.True(prcSecond.HasExited);
                Assert.True(prcFirst.WaitForExit(20000));      // /EXIT after the table
                Assert.StartsWith("a.txt\t", File.ReadAllText(Path.Combine(m_strDir, "t" + i + ".txt")));
            }
            finally
            {
                // Kills whatever is still running, so a failed round does not leave processes
                // behind for the next.
                foreach (Process prc in new[] { prcFirst, prcSecond }) { if (null != prc && !prc.HasExited) { prc.Kill(); } }
            }
        }
    }

    Process launch(string strTmp, string strArgs)
    {
        // Runs tbl_maker.exe from the test output folder under mono, with the given command words.
        ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tbl_maker.exe") + "\" " + strArgs);
        psi.UseShellExecute = false;
        psi.WorkingDirectory = m_strDir;
        // Both launches share this TMPDIR. HOME points into the test folder, and MONO_IOMAP asks
        // Mono to map Windows-style paths.
        psi.EnvironmentVariables["TMPDIR"] = strTmp;
        psi.EnvironmentVariables["HOME"] = m_strDir;
        psi.EnvironmentVariables["MONO_IOMAP"] = "all";
        return Process.Start(psi);
    }
}
