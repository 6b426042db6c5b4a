using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FileSysPrinerix;
using misc;
using path_scr;
using Xunit;

public class MoversTests
{
    static string P(params string[] astr) { return Path.Combine(astr); }

    [Fact]
    public void FileMoverCopiesTwiceThenDeletesOnlyFilteredDicom()
    {
        string strTmp = TestDcm.TempDir(), strIn = P(strTmp, "in"), strO1 = P(strTmp, "o1"), strO2 = P(strTmp, "o2");
        Directory.CreateDirectory(strO1); Directory.CreateDirectory(strO2);
        TestDcm.Write(P(strIn, "p1", "s1", "x1.dcm"), "P1", "20200102", "1.2.3", "1.2.3.4", "1.2.3.4.5", "AX", "101600");
        TestDcm.Write(P(strIn, "p1", "s1", "x2.dcm"), "P1", "20210505", "1.2.3", "1.2.3.4", "1.2.3.4.6", "AX", "101600");
        TestDcm.Write(P(strIn, "p1", "x3.txt"), "P1", "20200102", "1.2.3", "1.2.3.4", "1.2.3.4.7", "AX", "101600");
        TestDcm.Write(P(strIn, "skip.dcm"), "P1", "20200102", "1.2.3", "1.2.3.4", "1.2.3.4.8", "AX", "101600");
        File.WriteAllText(P(strIn, "p1", "s1", "notdcm.dcm"), "not DICOM");
        using (var m = new Frm<file_mover.FormMain>())
        {
            m.C<ListBox>("lstBTarget").Items.Add(strIn);
            m.C<CheckBox>("chkBDate").Checked = true;
            m.C<DateTimePicker>("dtPkStart").Value = new DateTime(2020, 1, 1);
            m.C<DateTimePicker>("dtPkEnd").Value = new DateTime(2020, 12, 31);
            m.C<CheckBox>("chkBName").Checked = true;
            m.C<TextBox>("txtBName").Text = "skip";
            m.C<CheckBox>("chkBNameOut").Checked = true;
            m.C<CheckBox>("chkBExt").Checked = true;
            m.C<TextBox>("txtBExt").Text = "dcm";
            m.C<CheckBox>("chkBCopy1").Checked = true;
            m.C<TextBox>("txtBOutDir1").Text = strO1;
            m.C<CheckBox>("chkBCopy2").Checked = true;
            m.C<TextBox>("txtBOutDir2").Text = strO2;
            m.C<RadioButton>("rBtnCustom2").Checked = true;
            m.C<TextBox>("txtBPathCmd2").Text = @"{ODIR}\{PTID}\{FILENAME}";
            m.C<CheckBox>("chkBDele2").Checked = true;
            m.C<RadioButton>("rBtnRepeat").Checked = true;

            m.Call("btnStart_Click", true);
            for (int i = 0; i < 50 && (bool)m.Get("isStarted"); i++) { m.Call("timerMain_Tick", null, EventArgs.Empty); }

            Assert.False((bool)m.Get("isStarted"));
            Assert.True(File.Exists(P(strO1, "1.2.3", "1.2.3.4", "1.2.3.4.5.dcm")));
            Assert.True(File.Exists(P(strO2, "P1", "x1.dcm")));
            Assert.Single(Directory.GetFiles(strO1, "*", SearchOption.AllDirectories));
            Assert.Single(Directory.GetFiles(strO2, "*", SearchOption.AllDirectories));
            Assert.False(File.Exists(P(strIn, "p1", "s1", "x1.dcm")));
            Assert.Equal(4, Directory.GetFiles(strIn, "*", SearchOption.AllDirectories).Length);
            Assert.Equal(new[] { 5, 2, 1 }, new[] { (int)m.Get("iScannedCount"), (int)m.Get("iDicomCount"), (int)m.Get("iProcessedCount") });
        }
        Directory.Delete(strTmp, true);
    }

    [Fact]
    public void FileMoverSettingsComeBackFromIniAndDcmm()
    {
        string strTmp = TestDcm.TempDir();
        using (var a = new Frm<file_mover.FormMain>())
        using (var b = new Frm<file_mover.FormMain>())
        using (var c = new Frm<file_mover.FormMain>())
        {
            a.C<ListBox>("lstBTarget").Items.AddRange(new object[] { "/data/a", "/data/b c" });
            a.C<CheckBox>("chkBDate").Checked = true;
            a.C<DateTimePicker>("dtPkStart").Value = new DateTime(2019, 3, 4);
            a.C<TextBox>("txtBExt").Text = "dcm \\NC";
            a.C<CheckBox>("chkBDele1").Checked = true;
            a.C<RadioButton>("rBtnCustom1").Checked = true;
            a.C<TextBox>("txtBPathCmd1").Text = @"{ODIR}\{PTID}={STDATE}";
            a.C<RadioButton>("rBtnRepeat").Checked = true;
            a.C<NumericUpDown>("numRepeat").Value = 7;
            a.C<CheckBox>("chkBAddExt2").Checked = false;

            // the autosave that a resumed run reads
            a.Call("saveFormToIni");
            ((IniFile)a.Get("m_ini")).saveFile(P(strTmp, "a.ini"));
            b.C<ListBox>("lstBTarget").Items.Clear();
            b.Set("m_ini", new IniFile(P(strTmp, "a.ini")));
            b.Call("loadFormFromIni");
            // a .dcmm as btnSave_Click writes it, read as the command line reads it
            using (StreamWriter sw = new StreamWriter(P(strTmp, "a.dcmm")))
            {
                sw.WriteLine(file_mover.FormMain.STR_DCMM_LINE1);
                foreach (string str in new[] { "tabPTarget", "tabPFilter", "tabPProcess1", "rBtnDefault1", "rBtnCustom1", "tabPProcess2",
                                               "rBtnDefault2", "rBtnCustom2", "tabPError", "chkBConfirm", "chkBTip" })
                { EncDec.saveCtrlToFs(a.C<Control>(str), sw); }
            }
            Assert.False((bool)c.Call("loadSetting", P(strTmp, "a.dcmm"), false));

            Assert.Equal(new object[] { "/data/a", "/data/b c" }, b.C<ListBox>("lstBTarget").Items.Cast<object>().ToArray());
            foreach (var x in new[] { b, c })
            {
                Assert.True(x.C<CheckBox>("chkBDate").Checked);
                Assert.Equal(new DateTime(2019, 3, 4), x.C<DateTimePicker>("dtPkStart").Value.Date);
                Assert.Equal("dcm \\NC", x.C<TextBox>("txtBExt").Text);
                Assert.True(x.C<CheckBox>("chkBDele1").Checked);
                Assert.True(x.C<RadioButton>("rBtnCustom1").Checked);
                Assert.Equal(@"{ODIR}\{PTID}={STDATE}", x.C<TextBox>("txtBPathCmd1").Text);
                Assert.True(x.C<RadioButton>("rBtnRepeat").Checked);
                Assert.Equal(7m, x.C<NumericUpDown>("numRepeat").Value);
                Assert.False(x.C<CheckBox>("chkBAddExt2").Checked);
            }
        }
        Directory.Delete(strTmp, true);
    }

    [Fact]
    public void FolderRenamerSuffixesClashAndSetsTimesOnRenamedFolders()
    {
        string strTmp = TestDcm.TempDir(), strSt = P(strTmp, "ST");
        TestDcm.Write(P(strSt, "se1", "a.dcm"), "P1", "20200102", "1.2.3", "1.2.3.4", "1.2.3.4.5", "AXIAL", "101600");
        TestDcm.Write(P(strSt, "se2", "b.dcm"), "P1", "20200102", "1.2.3", "1.2.3.9", "1.2.3.9.5", "AXIAL", "111700");
        using (var m = new Frm<folder_renamer.FormMain>())
        {
            m.C<CheckBox>("chkBConfirm").Checked = false;
            var lstSt = new List<PathCmd>(); var lstAc = new List<PathCmd>();
            Assert.Null(PathCmd.analizePathCmd(lstSt, "{PTID}_{STDATE}"));
            Assert.Null(PathCmd.analizePathCmd(lstAc, "{SEDESC}"));
            m.Set("m_lstCmdSt", lstSt); m.Set("m_lstCmdAc", lstAc);

            Assert.False((bool)m.Call("procStDir", strTmp, 1));

            string strStNew = P(strTmp, "P1_20200102");
            Assert.Equal(new[] { strStNew }, Directory.GetDirectories(strTmp));
            Assert.Equal(new DateTime(2020, 1, 2, 10, 15, 0), Directory.GetLastWriteTime(strStNew));
            string[] astr = Directory.GetDirectories(strStNew).Select(Path.GetFileName).OrderBy(s => s).ToArray();
            Assert.Equal(new[] { "AXIAL", "AXIAL-2" }, astr);
            foreach (string str in astr)
            {
                bool isA = File.Exists(P(strStNew, str, "a.dcm"));
                Assert.Equal(new DateTime(2020, 1, 2, isA ? 10 : 11, isA ? 16 : 17, 0), Directory.GetLastWriteTime(P(strStNew, str)));
            }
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
            m.C<TextBox>("txtBOrgBase").Text = strIn;
            m.C<NumericUpDown>("numLevel").Value = 2;
            m.C<TextBox>("txtBOutDir").Text = strOut;
            m.C<TextBox>("txtBPathCmd").Text = @"{ODIR}\{PTID}\{STDATE}";
            m.C<CheckBox>("chkBLnk").Checked = true;
            m.C<CheckBox>("chkBDcmvf").Checked = true;

            m.Call("btnStart_Click", false);

            foreach (string[] astr in new[] { new[] { "P1", "20200102", "ST1" }, new[] { "P2", "20210505", "ST2" } })
            {
                string strStudy = P(strIn, astr[0], astr[2]), strBase = P(strOut, astr[0], astr[1]);
                Assert.Equal(strStudy, new ShellLink(strBase + ".lnk").TargetPath);
                Assert.Equal(new[] { "# DICOM file/folder list file", strStudy }, File.ReadAllLines(strBase + ".dcmvf"));
            }
            Assert.Equal(4, Directory.GetFiles(strOut, "*", SearchOption.AllDirectories).Length);
        }
        Directory.Delete(strTmp, true);
    }
}
