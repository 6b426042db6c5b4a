/*
 * Drives dcm_conv's main form in process. Each test gets a fresh temporary input folder holding
 * two DICOM files, one of them in a subfolder, plus a text file. It sets the form's controls or
 * saved settings, sends the same command strings the program accepts through Commander, and reads
 * the output back with dcmFile. Tests that change the shared saved settings set them back
 * afterwards.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using dcm_lib;

// dcm_conv: the conversion jobs through FormMain's own methods, on temporary folders.
public class DcmConvTests : IDisposable
{
    readonly string m_strDir, m_strIn, m_strOut;
    /// <summary>
    /// Not readonly because the first test replaces it; Dispose frees whichever instance is
    /// current.
    /// </summary>
    Frm m_frm = new Frm();

    public DcmConvTests()
    {
        m_strDir = TestDcm.TempDir();
        m_strIn = Path.Combine(m_strDir, "in");
        m_strOut = Path.Combine(m_strDir, "out");
        // a.dcm is dated 2024-01-10 at slice -5 and b.dcm 2024-01-20 at slice 0, so the date and
        // location filters below keep one file and drop the other.
        TestDcm.Write(Path.Combine(m_strIn, "a.dcm"), "20240110", "-5", "PID0", "Alpha^A");
        TestDcm.Write(Path.Combine(m_strIn, "sub", "b.dcm"), "20240120", "0", "PID1", "Beta^B");
        File.WriteAllText(Path.Combine(m_strIn, "notes.txt"), "not DICOM");
    }

    public void Dispose() { m_frm.Dispose(); Directory.Delete(m_strDir, true); }

    /// <summary>
    /// Sets silent mode, the base folder, the input and the output first, then any extra options,
    /// and runs /CONV last so those options apply to this conversion.
    /// </summary>
    void conv(params string[] astrExtra)
    {
        m_frm.Commander("/SILENT", "/B", m_strIn, "/A", m_strIn, "/O", m_strOut);
        if (0 < astrExtra.Length) { m_frm.Commander(astrExtra); }
        m_frm.Commander("/CONV");
    }

    static dcmFile read(string strPath)
    {
        dcmFile df = new dcmFile();
        // loadFile returns false when the file loads, as this assertion expects; the path becomes
        // the failure message.
        Assert.False(df.loadFile(strPath), strPath);
        return df;
    }

    [Fact]
    public void CommandLineConvertsFolderToDicomInAnotherSyntaxWithLog()
    {
        string strLog = Path.Combine(m_strOut, "..", "conv.log");
        // Setting iFmtDcm back to 0 right after the new form has loaded means the big endian
        // output checked later can only come from the value the form read at start.
        Frm.Set("iFmtDcm", Array.IndexOf(FmtDcm.arW, FmtDcm.exBig));     // the syntax picked before the last close
        m_frm.Dispose(); m_frm = new Frm();                             // the program starts again
        Frm.Set("iFmtDcm", 0);
        m_frm.Field<CheckBox>("chkBConvFmtDcm").Checked = true;
        conv("/L", strLog);

        // Three entries, a.dcm, sub/b.dcm and notes.txt, so the list takes the subfolder and the
        // non-DICOM file too.
        Assert.Equal(3, m_frm.Field<ListBox>("listBInputFiles").Items.Count);
        dcmFile df = read(Path.Combine(m_strOut, "sub", "b.dcm"));
        Assert.Same(FmtDcm.exBig, df.fmtDcm);
        Assert.Equal("Beta^B", df.getStringAsciiPerOfTag(0x10, 0x10).Trim());
        Assert.Equal(TestDcm.COLS, df.iImgWidth);
        Assert.True(File.Exists(Path.Combine(m_strOut, "a.dcm")));
        Assert.False(File.Exists(Path.Combine(m_strOut, "notes.txt")));   // non-DICOM copy is off
        string strLogText = File.ReadAllText(strLog);
        Assert.Contains("Converted and saved as", strLogText);
        Assert.Contains("##### DICOM Converter Ended #####", strLogText);
        // a silent run leaves out a file outside its input folder without asking
        Assert.Empty(Dialogs.answer(() => m_frm.Commander("/SILENT", "/B", m_strIn, "/A", strLog), null));
    }

    [Fact]
    public void ConvertsToImagesWithTheirExtensionsAndToXml()
    {
        m_frm.Field<CheckBox>("chkBSaveAsDcm").Checked = false;
        m_frm.Field<CheckBox>("chkBSaveAsImg").Checked = true;
        m_frm.Field<CheckBox>("chkBSaveAsXml").Checked = true;
        m_frm.Field<ComboBox>("cmbSpin").SelectedIndex = 1;             // 90 degrees
        m_frm.Field<ComboBox>("cmBConvImg").SelectedIndex = 0;          // BMP
        conv();
        // With DICOM saving off, the first run writes no DICOM file.
        Assert.False(File.Exists(Path.Combine(m_strOut, "a.dcm")));
        m_frm.Field<CheckBox>("chkBSaveAsDcm").Checked = true;          // now the image is made beside a turned DICOM
        m_frm.Field<ComboBox>("cmBConvImg").SelectedIndex = 2;          // PNG
        m_frm.Commander("/CONV");

        Assert.Equal("BM", File.ReadAllText(Path.Combine(m_strOut, "a.bmp")).Substring(0, 2));
        using (Bitmap bmp = new Bitmap(Path.Combine(m_strOut, "sub", "b.bmp")))
        using (Bitmap png = new Bitmap(Path.Combine(m_strOut, "sub", "b.png")))
        {
            // The 90 degree turn swaps the sides, so the 32 x 24 image comes out 24 wide and 32
            // high.
            Assert.Equal(TestDcm.ROWS, png.Width);
            Assert.Equal(TestDcm.COLS, png.Height);
            // b.bmp comes from the first run and b.png from the second, so equal corner pixels
            // show that both runs turned the image the same way.
            Assert.Equal(bmp.GetPixel(0, 0).ToArgb(), png.GetPixel(0, 0).ToArgb());
        }
        dcmFile df = read(Path.Combine(m_strOut, "sub", "b.dcm"));   // Rows and Columns swapped, each a 2-byte US
        Assert.Equal(2L, df.getBstrDataOfTag(0x28, 0x11).lLen);
        Assert.Equal(TestDcm.ROWS, df.iImgWidth);
        XmlDocument xd = new XmlDocument();
        xd.Load(Path.Combine(m_strOut, "a.xml"));
        Assert.Contains("Alpha^A", xd.OuterXml);
    }

    [Fact]
    public void InvertSwapsMonochromeAndKeepsRgb()
    {
        // Builds a 2 x 2 RGB file by hand: three samples per pixel, planar configuration 0 and 8
        // bits each, so the pixel data is 2 * 2 * 3 = 12 bytes.
        MemoryStream msMeta = new MemoryStream(), msData = new MemoryStream();
        DcmBytes.ele(msMeta, 0x0002, 0x0010, "UI", "1.2.840.10008.1.2.1");
        DcmBytes.ele(msData, 0x0028, 0x0002, "US", BitConverter.GetBytes((ushort)3));
        DcmBytes.ele(msData, 0x0028, 0x0004, "CS", "RGB");          // a 2 x 2 RGB file
        foreach (int[] a in new[] { new[] { 6, 0 }, new[] { 0x10, 2 }, new[] { 0x11, 2 }, new[] { 0x100, 8 }, new[] { 0x101, 8 }, new[] { 0x102, 7 }, new[] { 0x103, 0 } })
        { DcmBytes.ele(msData, 0x0028, a[0], "US", BitConverter.GetBytes((ushort)a[1])); }
        DcmBytes.ele(msData, 0x7FE0, 0x0010, "OB", new byte[12]);
        DcmBytes.writeFile(Path.Combine(m_strIn, "c.dcm"), msMeta, msData);
        m_frm.Field<CheckBox>("chkBInv").Checked = true;
        conv();
        Assert.Equal("RGB", read(Path.Combine(m_strOut, "c.dcm")).getStringAsciiPerOfTag(0x28, 0x04).Trim());
        // The MONOCHROME2 input comes back as MONOCHROME1 together with the space that pads it to
        // 12 bytes, so the value is compared untrimmed.
        Assert.Equal("MONOCHROME1 ", read(Path.Combine(m_strOut, "a.dcm")).getStringAsciiPerOfTag(0x28, 0x04));
    }

    [Fact]
    public void StudyDateFilterKeepsOrExcludesTheRange()
    {
        m_frm.Field<CheckBox>("chkBDate").Checked = true;
        // The range 15 to 31 January holds b (20 January) but not a (10 January).
        m_frm.Field<DateTimePicker>("dtPkStart").Value = new DateTime(2024, 1, 15);
        m_frm.Field<DateTimePicker>("dtPkEnd").Value = new DateTime(2024, 1, 31);
        conv();
        Assert.True(File.Exists(Path.Combine(m_strOut, "sub", "b.dcm")));
        Assert.False(File.Exists(Path.Combine(m_strOut, "a.dcm")));

        // Without this, b.dcm from the first run would still be present when the second run is
        // checked.
        Directory.Delete(m_strOut, true);
        // The range becomes an exclusion, so a, which lies outside it, is written and b is not.
        m_frm.Field<CheckBox>("chkBDateOut").Checked = true;
        m_frm.Commander("/CONV");
        Assert.True(File.Exists(Path.Combine(m_strOut, "a.dcm")));
        Assert.False(File.Exists(Path.Combine(m_strOut, "sub", "b.dcm")));
    }

    [Fact]
    public void SliceLocationFilterKeepsTheRange()
    {
        m_frm.Field<CheckBox>("chkBLoc").Checked = true;
        // a sits at -5, outside -1 to 1, and b at 0 is inside.
        m_frm.Field<NumericUpDown>("numLocStart").Value = -1;
        m_frm.Field<NumericUpDown>("numLocEnd").Value = 1;
        conv();
        Assert.True(File.Exists(Path.Combine(m_strOut, "sub", "b.dcm")));
        Assert.False(File.Exists(Path.Combine(m_strOut, "a.dcm")));
    }

    [Fact]
    public void WithoutExtensionOptionNamesStayAndExistingFilesAreReplaced()
    {
        m_frm.Field<CheckBox>("chkBExt").Checked = false;
        Directory.CreateDirectory(m_strOut);
        // A file already sitting at the output name "a" shows that the run replaces it: the
        // patient ID read back is that of a.dcm.
        File.WriteAllText(Path.Combine(m_strOut, "a"), "old");
        conv();
        Assert.Equal("PID0", read(Path.Combine(m_strOut, "a")).getStringAsciiPerOfTag(0x10, 0x20).Trim());
        Assert.False(File.Exists(Path.Combine(m_strOut, "a.dcm")));
    }

    [Fact]
    public void PathScriptAndScriptFileShapeTheOutput()
    {
        string strScript = Path.Combine(m_strIn, "..", "blank.dcmcs");
        // The script empties Patient's Name (0010,0010), and the path template puts each output in
        // a folder named after its patient ID, for example PID1/b.dcm.
        File.WriteAllText(strScript, "dcm_conv opt\nTAG 0010 0010=emptify\n");
        m_frm.Field<CheckBox>("chkBPath").Checked = true;
        m_frm.Field<TextBox>("txtBPath").Text = "{ODIR}\\{PTID}\\{FILE}";
        m_frm.Field<CheckBox>("chkBOptFile").Checked = true;
        conv("/S", strScript);
        dcmFile df = read(Path.Combine(m_strOut, "PID1", "b.dcm"));
        Assert.Equal("", df.getStringAsciiPerOfTag(0x10, 0x10).Trim('\0', ' '));
        Assert.True(File.Exists(Path.Combine(m_strOut, "PID0", "a.dcm")));
    }

    [Fact]
    public void MessageFileInMsgFolderAddsItsFiles()
    {
        IntPtr h = m_frm.form.Handle;          // the watcher reports on the window's thread
        m_frm.Call("startWatcher");
        // The command travels in the message file's name, encoded with encStrToPerEsc.
        string strMsg = misc.EncDec.encStrToPerEsc("\"/SILENT\" \"/B\" \"" + m_strIn + "\" \"/A\" \"" + m_strIn + "\"");
        File.WriteAllText(Path.Combine(dcm_conv.FormMain.strMsgDir, strMsg), "DICOM Converter Messaging\n");
        ListBox lb = m_frm.Field<ListBox>("listBInputFiles");
        // Pumps window messages for up to 100 x 100 ms, about 10 s, so the watcher's report can
        // run on this thread; the loop stops early once three files are listed.
        for (int i = 0; i < 100 && lb.Items.Count < 3; i++) { Application.DoEvents(); Thread.Sleep(100); }
        m_frm.Call("stopWatcher");
        Assert.Equal(3, lb.Items.Count);
        // Once the files are added, the message file is gone.
        Assert.False(File.Exists(Path.Combine(dcm_conv.FormMain.strMsgDir, strMsg)));
    }

    [Fact]
    public void FolderPoliciesFromTheSettingsLimitTheInputFolder()
    {
        try
        {
            Frm.Set("iInputSetting", (int)dcm_conv.IDIR_SETTING.INSIDESPC);
            Frm.Set("strInputDirSetting", m_strIn);
            // updateIDir returns true when it refuses a folder: with INSIDESPC, a folder inside
            // m_strIn is taken and one outside it is refused.
            Assert.False((bool)m_frm.Call("updateIDir", Path.Combine(m_strIn, "sub"), false));
            Assert.True((bool)m_frm.Call("updateIDir", m_strOut + "x", false));
            Frm.Set("iInputSetting", (int)dcm_conv.IDIR_SETTING.FIXEDSPC);
            // With FIXEDSPC, m_strIn itself is accepted and its subfolder is refused.
            Assert.True((bool)m_frm.Call("updateIDir", Path.Combine(m_strIn, "sub"), false));
            Assert.False((bool)m_frm.Call("updateIDir", m_strIn, false));
        }
        finally
        {
            // Settings.Default is static and shared by the tests in this process, so the policy is
            // cleared even when an assertion fails.
            Frm.Set("iInputSetting", 0);
            Frm.Set("strInputDirSetting", "");
        }
    }

    [Fact]
    public void PasswordLockDisablesTheSettingsUntilTheRightPassword()
    {
        const System.Reflection.BindingFlags BF = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
        // Reaches FormSetting's non-public controls and event handlers by reflection, calling each
        // handler with a null sender and empty event args.
        Func<dcm_conv.FormSetting, string, object> fld = (fs, n) => typeof(dcm_conv.FormSetting).GetField(n, BF).GetValue(fs);
        Action<dcm_conv.FormSetting, string> click = (fs, n) => typeof(dcm_conv.FormSetting).GetMethod(n, BF).Invoke(fs, new object[] { null, EventArgs.Empty });
        try
        {
            using (dcm_conv.FormSetting fs = new dcm_conv.FormSetting())
            {
                click(fs, "FormSetting_Load");
                ((TextBox)fld(fs, "txtBPass")).Text = "pw";
                click(fs, "btnPassSet_Click");
            }
            using (dcm_conv.FormSetting fs = new dcm_conv.FormSetting())
            {
                click(fs, "FormSetting_Load");
                // The second form loads the saved password, so its input group starts disabled
                // until btnPass_Click is given the same password.
                Assert.False(((GroupBox)fld(fs, "grpBIn")).Enabled);
                ((TextBox)fld(fs, "txtBPass")).Text = "pw";
                click(fs, "btnPass_Click");
                Assert.True(((GroupBox)fld(fs, "grpBIn")).Enabled);
            }
        }
        finally
        {
            // Clears the stored hash and saves it, so later starts of the settings form are not
            // locked.
            Frm.Set("strHassedPwd", "");
            Frm.Settings.GetType().GetMethod("Save").Invoke(Frm.Settings, null);
        }
    }

    [Fact]
    public void PreviewShowsSelectedFileWithOverlayAndFollowsWlWwBoxesAndPaging()
    {
        dmy_dx.dx dx = m_frm.Field<dmy_dx.dx>("m_dx");
        m_frm.Field<CheckBox>("chkBStudy").Checked = true;
        m_frm.Field<CheckBox>("chkBPtName").Checked = true;
        m_frm.Field<CheckBox>("chkBPtID").Checked = true;
        m_frm.Commander("/SILENT", "/B", m_strIn, "/A", Path.Combine(m_strIn, "a.dcm"), Path.Combine(m_strIn, "sub", "b.dcm"));
        ListBox lb = m_frm.Field<ListBox>("listBInputFiles");
        lb.SelectedIndex = 0;                               // the user clicks the first file

        Assert.Equal(TestDcm.COLS, dx.bmpImg.Width);
        Assert.Equal(TestDcm.ROWS, dx.bmpImg.Height);
        Assert.Contains("Study Date:20240110", dx.strTextTopLeft);
        Assert.Contains("Name: Alpha^A", dx.strTextTopLeft);
        Assert.Contains("ID: PID0", dx.strTextTopLeft);
        // the last pixel (value 867) at WL 600 / WW 1000 is mid grey; at WL 1200 / WW 100 it is black
        m_frm.Field<NumericUpDown>("numWl").Value = 600;
        m_frm.Field<NumericUpDown>("numWw").Value = 1000;
        m_frm.Call("btnRedraw_Click", null, EventArgs.Empty);
        // The last pixel, index 767, holds 100 + 767 = 867; WL 600 / WW 1000 spans 100 to 1100, so
        // a linear map puts it near (867 - 100) / 1000 * 255, about 196.
        Assert.InRange(dx.bmpImg.GetPixel(TestDcm.COLS - 1, TestDcm.ROWS - 1).R, 180, 210);
        m_frm.Field<NumericUpDown>("numWl").Value = 1200;
        m_frm.Field<NumericUpDown>("numWw").Value = 100;
        m_frm.Call("btnRedraw_Click", null, EventArgs.Empty);
        // WL 1200 / WW 100 spans 1150 to 1250, and 867 lies below that range, so the pixel shows
        // as 0.
        Assert.Equal(0, dx.bmpImg.GetPixel(TestDcm.COLS - 1, TestDcm.ROWS - 1).R);

        m_frm.Call("btnNext_MouseEnter", null, EventArgs.Empty);   // the list turns single-select under the pointer
        m_frm.Call("btnNext_Click", null, EventArgs.Empty);
        // Next moves the selection from the first file to the second, and the preview follows it.
        Assert.Equal(1, lb.SelectedIndex);
        Assert.Contains("Name: Beta^B", dx.strTextTopLeft);
        Assert.Equal(TestDcm.COLS, dx.bmpImg.Width);
    }
}
