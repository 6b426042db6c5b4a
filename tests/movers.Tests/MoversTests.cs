/*
 * Drives file_mover, folder_renamer and shortcut_maker through their forms with the Frm<T> helper,
 * which reads private fields and calls private handlers by name, on DICOM trees that TestDcm.Write
 * builds in fresh temp folders. The file_mover tests cover one filtered copy-and-delete pass run
 * by calling its timer tick directly, settings written by Save and read by loadSetting, and
 * finishing an interrupted run in a real process started under mono with the autosaved ini.
 * folder_renamer must rename study and series folders from a template, set folder times and leave
 * the tree alone when run again. shortcut_maker must write one .lnk and one .dcmvf per study.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FileSysPrinerix;
using Xunit;

public class MoversTests
{
    /// <summary>
    /// Shorthand for Path.Combine.
    /// </summary>
    static string P(params string[] astr) { return Path.Combine(astr); }

    [Fact]
    public void FileMoverCopiesTwiceThenDeletesOnlyFilteredDicom()
    {
        string strTmp = TestDcm.TempDir(), strIn = P(strTmp, "in"), strO1 = P(strTmp, "o1"), strO2 = P(strTmp, "o2");
        Directory.CreateDirectory(strO1); Directory.CreateDirectory(strO2);
        // The first value shows up through {PTID} and the second is checked against the date
        // range. The first copy's default layout nests folders named by the third and fourth
        // values and names the file by the fifth.
        TestDcm.Write(P(strIn, "p1", "s1", "x1.dcm"), "P1", "20200102", "1.2.3", "1.2.3.4", "1.2.3.4.5", "AX", "101600");
        TestDcm.Write(P(strIn, "p1", "s1", "x2.dcm"), "P1", "20210505", "1.2.3", "1.2.3.4", "1.2.3.4.6", "AX", "101600");
        // Of the five files, x2 falls outside 2020, x3.txt fails the extension filter, skip.dcm is
        // excluded by name and notdcm.dcm is not DICOM, so only x1 is processed.
        TestDcm.Write(P(strIn, "p1", "x3.txt"), "P1", "20200102", "1.2.3", "1.2.3.4", "1.2.3.4.7", "AX", "101600");
        TestDcm.Write(P(strIn, "skip.dcm"), "P1", "20200102", "1.2.3", "1.2.3.4", "1.2.3.4.8", "AX", "101600");
        File.WriteAllText(P(strIn, "p1", "s1", "notdcm.dcm"), "not DICOM");
        using (var m = new Frm<file_mover.FormMain>())
        {
            m.Field<ListBox>("lstBTarget").Items.Add(strIn);
            m.Field<CheckBox>("chkBDate").Checked = true;
            m.Field<DateTimePicker>("dtPkStart").Value = new DateTime(2020, 1, 1);
            m.Field<DateTimePicker>("dtPkEnd").Value = new DateTime(2020, 12, 31);
            m.Field<CheckBox>("chkBName").Checked = true;
            m.Field<TextBox>("txtBName").Text = "skip";
            // With chkBNameOut, files matching the name "skip" are left out rather than kept.
            m.Field<CheckBox>("chkBNameOut").Checked = true;
            m.Field<CheckBox>("chkBExt").Checked = true;
            m.Field<TextBox>("txtBExt").Text = "dcm";
            m.Field<CheckBox>("chkBCopy1").Checked = true;
            m.Field<TextBox>("txtBOutDir1").Text = strO1;
            m.Field<CheckBox>("chkBCopy2").Checked = true;
            m.Field<TextBox>("txtBOutDir2").Text = strO2;
            m.Field<RadioButton>("rBtnCustom2").Checked = true;
            // For x1 this gives strO2/P1/x1.dcm, with the backslashes becoming folder separators.
            m.Field<TextBox>("txtBPathCmd2").Text = @"{ODIR}\{PTID}\{FILENAME}";
            // Deletion is tied to the second copy, and only x1 is copied, so only x1 leaves the
            // source.
            m.Field<CheckBox>("chkBDele2").Checked = true;
            m.Field<RadioButton>("rBtnRepeat").Checked = true;

            m.Call("btnStart_Click", true);
            // The timer is ticked by hand, at most 50 times, until isStarted turns false, so no
            // message loop is needed.
            for (int i = 0; i < 50 && (bool)m.Get("isStarted"); i++) { m.Call("timerMain_Tick", null, EventArgs.Empty); }

            Assert.False((bool)m.Get("isStarted"));
            Assert.True(File.Exists(P(strO1, "1.2.3", "1.2.3.4", "1.2.3.4.5.dcm")));
            Assert.True(File.Exists(P(strO2, "P1", "x1.dcm")));
            Assert.Single(Directory.GetFiles(strO1, "*", SearchOption.AllDirectories));
            Assert.Single(Directory.GetFiles(strO2, "*", SearchOption.AllDirectories));
            Assert.False(File.Exists(P(strIn, "p1", "s1", "x1.dcm")));
            // Five files were there, and x1 is gone.
            Assert.Equal(4, Directory.GetFiles(strIn, "*", SearchOption.AllDirectories).Length);
            // Five files seen. Only x1 and x2 pass the name and extension filters and read as
            // DICOM, and only x1 lies inside the date range.
            Assert.Equal(new[] { 5, 2, 1 }, new[] { (int)m.Get("iScannedCount"), (int)m.Get("iDicomCount"), (int)m.Get("iProcessedCount") });
        }
        Directory.Delete(strTmp, true);
    }

    [Fact]
    public void FileMoverSettingsComeBackFromItsSavedDcmm()
    {
        string strTmp = TestDcm.TempDir();
        // Form a saves the settings and form c, untouched until then, loads them.
        using (var a = new Frm<file_mover.FormMain>())
        using (var c = new Frm<file_mover.FormMain>())
        {
            a.Field<CheckBox>("chkBDate").Checked = true;
            a.Field<DateTimePicker>("dtPkStart").Value = new DateTime(2019, 3, 4);
            a.Field<TextBox>("txtBExt").Text = "dcm \\NC";
            a.Field<CheckBox>("chkBDele1").Checked = true;
            a.Field<RadioButton>("rBtnCustom1").Checked = true;
            a.Field<TextBox>("txtBPathCmd1").Text = @"{ODIR}\{PTID}={STDATE}";
            a.Field<RadioButton>("rBtnRepeat").Checked = true;
            a.Field<NumericUpDown>("numRepeat").Value = 7;
            // A box turned off must come back off, not at its default.
            a.Field<CheckBox>("chkBAddExt2").Checked = false;

            // the Save button writes it, the command line reads it
            Dialogs.answer(() => a.Call("btnSave_Click", null, EventArgs.Empty), P(strTmp, "a.dcmm"));
            // false means the load succeeded.
            Assert.False((bool)c.Call("loadSetting", P(strTmp, "a.dcmm"), false));

            Assert.True(c.Field<CheckBox>("chkBDate").Checked);
            // .Date compares only the day, whatever time of day the picker holds.
            Assert.Equal(new DateTime(2019, 3, 4), c.Field<DateTimePicker>("dtPkStart").Value.Date);
            Assert.Equal("dcm \\NC", c.Field<TextBox>("txtBExt").Text);
            Assert.True(c.Field<CheckBox>("chkBDele1").Checked);
            Assert.True(c.Field<RadioButton>("rBtnCustom1").Checked);
            Assert.Equal(@"{ODIR}\{PTID}={STDATE}", c.Field<TextBox>("txtBPathCmd1").Text);
            Assert.True(c.Field<RadioButton>("rBtnRepeat").Checked);
            Assert.Equal(7m, c.Field<NumericUpDown>("numRepeat").Value);
            Assert.False(c.Field<CheckBox>("chkBAddExt2").Checked);
        }
        Directory.Delete(strTmp, true);
    }

    [Fact]
    public void FileMoverResumesAnInterruptedMoveAtItsNextStart()
    {
        string strTmp = TestDcm.TempDir(), strIn = P(strTmp, "in"), strOut = P(strTmp, "out"), strIni = P(strTmp, "run.ini");
        Directory.CreateDirectory(strOut);
        // i / 2 puts x0 and x1 in s0 and x2 and x3 in s1. The last UID differs per file, so the
        // four outputs do not collide.
        for (int i = 0; i < 4; i++) { TestDcm.Write(P(strIn, "s" + i / 2, "x" + i + ".dcm"), "P1", "20200102", "1.2.3", "1.2.3.4", "1.2.3.4." + i, "AX", "101600"); }
        using (var m = new Frm<file_mover.FormMain>())
        {
            m.Field<ListBox>("lstBTarget").Items.Add(strIn);
            m.Field<CheckBox>("chkBCopy1").Checked = true;
            m.Field<TextBox>("txtBOutDir1").Text = strOut;
            m.Field<CheckBox>("chkBDele1").Checked = true;
            m.Call("btnStart_Click", true);
            // A single tick. The check after the form closes shows three of the four files still
            // in the source.
            m.Call("timerMain_Tick", null, EventArgs.Empty);
            // closed while it runs: its autosave, which the next start hands to a new file_mover.exe
            m.Call("FormMain_FormClosing", null, null);
            // m_strPathIni is where the closing form autosaved its state. It is moved to a known
            // path and handed to the new process.
            File.Move((string)m.Get("m_strPathIni"), strIni);
        }
        Assert.Equal(3, Directory.GetFiles(strIn, "*", SearchOption.AllDirectories).Length);

        var psi = new System.Diagnostics.ProcessStartInfo("mono", "\"" + P(AppDomain.CurrentDomain.BaseDirectory, "file_mover.exe") + "\" \"" + strIni + "\"");
        psi.UseShellExecute = false;
        using (var prc = System.Diagnostics.Process.Start(psi))
        {
            // Polls for up to 20 s until all four files are in strOut, then kills the process,
            // since only its output is checked.
            for (int i = 0; i < 200 && Directory.GetFiles(strOut, "*", SearchOption.AllDirectories).Length < 4; i++) { System.Threading.Thread.Sleep(100); }
            prc.Kill();
        }
        Assert.Empty(Directory.GetFiles(strIn, "*", SearchOption.AllDirectories));
        Assert.Equal(4, Directory.GetFiles(strOut, "*", SearchOption.AllDirectories).Length);
        Directory.Delete(strTmp, true);
    }

    [Fact]
    public void FolderRenamerSuffixesClashSetsTimesAndChangesNothingWhenRunAgain()
    {
        string strTmp = TestDcm.TempDir(), strSt = P(strTmp, "ST");
        // Both series share the description AXIAL, and their times differ: 101600 and 111700.
        TestDcm.Write(P(strSt, "se1", "a.dcm"), "P1", "20200102", "1.2.3", "1.2.3.4", "1.2.3.4.5", "AXIAL", "101600");
        TestDcm.Write(P(strSt, "se2", "b.dcm"), "P1", "20200102", "1.2.3", "1.2.3.9", "1.2.3.9.5", "AXIAL", "111700");
        using (var m = new Frm<folder_renamer.FormMain>())
        {
            m.Field<CheckBox>("chkBConfirm").Checked = false;
            m.Field<TextBox>("txtBDir").Text = strTmp;
            m.Field<NumericUpDown>("numDir").Value = 1;
            m.Field<RadioButton>("rBtnStCustom").Checked = true;
            m.Field<TextBox>("txtBSt").Text = "{PTID}_{STDATE}";

            // Dialogs.answer with null closes the message box that follows the rename.
            Dialogs.answer(() => m.Call("btnRename_Click", null, EventArgs.Empty), null);

            string strStNew = P(strTmp, "P1_20200102");
            Assert.Equal(new[] { strStNew }, Directory.GetDirectories(strTmp));
            Assert.Equal(new DateTime(2020, 1, 2, 10, 15, 0), Directory.GetLastWriteTime(strStNew));
            string[] astr = Directory.GetDirectories(strStNew).Select(Path.GetFileName).OrderBy(s => s).ToArray();
            // Both series would be named AXIAL, so the second gets "-2" appended.
            Assert.Equal(new[] { "AXIAL", "AXIAL-2" }, astr);
            foreach (string str in astr)
            {
                bool isA = File.Exists(P(strStNew, str, "a.dcm"));
                // Each series folder takes its file's time, 101600 giving 10:16:00 and 111700
                // giving 11:17:00.
                Assert.Equal(new DateTime(2020, 1, 2, isA ? 10 : 11, isA ? 16 : 17, 0), Directory.GetLastWriteTime(P(strStNew, str)));
            }

            // pressed again on the same tree: every folder has its name already
            Dialogs.answer(() => m.Call("btnRename_Click", null, EventArgs.Empty), null);
            Assert.Equal(new[] { strStNew }, Directory.GetDirectories(strTmp));
            Assert.Equal(astr, Directory.GetDirectories(strStNew).Select(Path.GetFileName).OrderBy(s => s).ToArray());
        }
        Directory.Delete(strTmp, true);
    }

    [Fact]
    public void ShortcutMakerWritesLnkAndDcmvfPerStudy()
    {
        string strTmp = TestDcm.TempDir(), strIn = P(strTmp, "in"), strOut = P(strTmp, "out");
        TestDcm.Write(P(strIn, "P1", "ST1", "se", "a.dcm"), "P1", "20200102", "1.2.3", "1.2.3.4", "1.2.3.4.5", "AX", "101600");
        TestDcm.Write(P(strIn, "P2", "ST2", "se", "b.dcm"), "P2", "20210505", "1.2.7", "1.2.7.4", "1.2.7.4.5", "AX", "101600");
        using (var m = new Frm<shortcut_maker.FormMain>())
        {
            m.Field<TextBox>("txtBOrgBase").Text = strIn;
            // Studies sit two levels below the base, as in/P1/ST1.
            m.Field<NumericUpDown>("numLevel").Value = 2;
            m.Field<TextBox>("txtBOutDir").Text = strOut;
            m.Field<TextBox>("txtBPathCmd").Text = @"{ODIR}\{PTID}\{STDATE}";
            m.Field<CheckBox>("chkBLnk").Checked = true;
            m.Field<CheckBox>("chkBDcmvf").Checked = true;

            m.Call("btnStart_Click", false);

            foreach (string[] astr in new[] { new[] { "P1", "20200102", "ST1" }, new[] { "P2", "20210505", "ST2" } })
            {
                string strStudy = P(strIn, astr[0], astr[2]), strBase = P(strOut, astr[0], astr[1]);
                // ShellLink reads back the shortcut's target, which must be the original study
                // folder.
                Assert.Equal(strStudy, new ShellLink(strBase + ".lnk").TargetPath);
                // The .dcmvf holds a header line, then the study folder's path.
                Assert.Equal(new[] { "# DICOM file/folder list file", strStudy }, File.ReadAllLines(strBase + ".dcmvf"));
            }
            // Two studies, each with one .lnk and one .dcmvf.
            Assert.Equal(4, Directory.GetFiles(strOut, "*", SearchOption.AllDirectories).Length);
        }
        Directory.Delete(strTmp, true);
    }
}
