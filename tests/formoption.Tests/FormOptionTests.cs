/*
 * Runs dcm_conv's header options dialog through the main form that owns it, reaching private
 * controls by reflection, and checks three paths. Options saved by the main form's Save command
 * come back through loadCFile into a second main form, even with a blank line added to the file.
 * loadOpt reports a control it cannot find and still applies the lines after it. A conversion
 * started with command words and with the dialog switched on blanks patient names, shifts dates
 * and replaces UIDs. The second and third tests call saveValFromForm to copy control values into
 * the option fields before these are read.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using dcm_lib;
using dcm_conv;

// dcm_conv's header options dialog FormOption as FormMain joins it.
public class FormOptionTests : IDisposable
{
    /// <summary>
    /// xUnit makes a new instance for each test, so every test gets its own temp folder and its own
    /// main form, which Dispose releases.
    /// </summary>
    readonly string m_strDir = TestDcm.TempDir();
    readonly Frm m_frm = new Frm();

    public void Dispose() { m_frm.Dispose(); }

    /// <summary>
    /// Reads the main form's private m_FrmOpt, so the test edits the same dialog object that the
    /// main form saves and converts with, not a separate copy.
    /// </summary>
    static FormOption opt(Frm frm) { return frm.Field<FormOption>("m_FrmOpt"); }
    static T Field<T>(FormOption fo, string strName)
    {
        // Reads a non-public instance field of FormOption by name. A misspelled name makes
        // GetField return null, and the test then fails with a NullReferenceException rather than
        // an assertion.
        return (T)typeof(FormOption).GetField(strName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fo);
    }

    [Fact]
    public void OptionsSavedInTheConversionFileAreLoadedBack()
    {
        FormOption fo = opt(m_frm);
        // Combo indexes are set from enum values, so these lines rely on each combo's item order
        // matching DateType, IdType and UidType.
        Field<ComboBox>(fo, "cmBDate").SelectedIndex = (int)FormOption.DateType.indivi;
        Field<CheckBox>(fo, "chkBStDate").Checked = true;
        Field<DateTimePicker>(fo, "dtPkStDate").Value = new DateTime(2001, 2, 3);
        Field<CheckBox>(fo, "chkBStId").Checked = true;
        Field<ComboBox>(fo, "cmBStId").SelectedIndex = (int)FormOption.IdType.subtract;
        Field<NumericUpDown>(fo, "numStId").Value = 500;
        Field<CheckBox>(fo, "chkBInUidS").Checked = true;
        Field<ComboBox>(fo, "cmBInUidS").SelectedIndex = (int)FormOption.UidType.replace;
        Field<TextBox>(fo, "txtBInUidS").Text = "1.2.3=4";
        Field<CheckBox>(fo, "chkBName").Checked = true;
        Field<TextBox>(fo, "txtBName").Text = "ANON";
        // numLocEnd belongs to the main form, not the dialog, so the saved conversion file must
        // carry main-form settings alongside the dialog's.
        m_frm.Field<NumericUpDown>("numLocEnd").Value = 12.5m;
        string strFile = Path.Combine(m_strDir, "opt.dcmcc");
        Dialogs.answer(() => m_frm.Call("btnCSave_Click", null, EventArgs.Empty), strFile);   // Save... and its file dialog
        string strSaved = File.ReadAllText(strFile);
        // IndexOf('\n') + 1 is where the second line starts, so the empty line lands right after
        // the first line, and loading must skip it.
        File.WriteAllText(strFile, strSaved.Insert(strSaved.IndexOf('\n') + 1, "\n"));   // a blank line, as an editor may leave

        using (Frm frm2 = new Frm())
        {
            // false means the load met no error, the same convention as dcmFile.loadFile below.
            Assert.Equal(false, frm2.Call("loadCFile", strFile, false));
            Assert.Equal(12.5m, frm2.Field<NumericUpDown>("numLocEnd").Value);
            FormOption fo2 = opt(frm2);
            Assert.Equal(FormOption.DateType.indivi, fo2.typeDate);
            Assert.True(fo2.isStDate);
            Assert.Equal(new DateTime(2001, 2, 3), fo2.dtStDate);
            Assert.True(fo2.isStId);
            Assert.Equal(FormOption.IdType.subtract, fo2.typeStId);
            Assert.Equal(500, fo2.iStId);
            Assert.Equal(FormOption.UidType.replace, fo2.typeInUidS);
            Assert.Equal("1.2.3=4", fo2.strInUidS);
            Assert.True(fo2.isName);
            Assert.Equal("ANON", fo2.strName);
            // chkBStUid was never ticked on the first form, so the loaded dialog must not report
            // it on.
            Assert.False(fo2.isStUid);
        }
    }

    [Fact]
    public void LoadOptReportsUnknownControlsAndLoadsTheRest()
    {
        FormOption fo = opt(m_frm);
        // A "# BEGIN:" header, then one line for a control that does not exist and one for a real
        // control.
        using (StreamReader sr = new StreamReader(new MemoryStream(System.Text.Encoding.ASCII.GetBytes(
            "# BEGIN: x\nchkBNoSuch=True\nnumDateShiftAll=12\n"))))
        {
            // loadOpt returns error text naming the unknown control instead of throwing.
            string strErr = fo.loadOpt(sr);
            Assert.Contains("chkBNoSuch", strErr);
        }
        // The value 12 can reach iDateShiftAll only if the line after the unknown one was still
        // loaded into its control.
        fo.saveValFromForm();
        Assert.Equal(12, fo.iDateShiftAll);
    }

    [Fact]
    public void ConversionBlanksShiftsDatesAndRegeneratesUidsConsistently()
    {
        string strIn = Path.Combine(m_strDir, "in"), strOut = Path.Combine(m_strDir, "out");
        TestDcm.Write(Path.Combine(strIn, "a.dcm"), "20240110", "-5", "PID0", "Alpha^A");
        TestDcm.Write(Path.Combine(strIn, "b.dcm"), "20240131", "0", "PID1", "Beta^B");
        FormOption fo = opt(m_frm);
        // The assertions below show the effect: patient name (0010,0010) becomes empty while
        // patient ID (0010,0020) is kept.
        Field<CheckBox>(fo, "chkBDeleVrPn").Checked = true;
        Field<ComboBox>(fo, "cmBDate").SelectedIndex = (int)FormOption.DateType.shiftAll;
        Field<NumericUpDown>(fo, "numDateShiftAll").Value = 30;
        Field<CheckBox>(fo, "chkBStUid").Checked = true;
        Field<CheckBox>(fo, "chkBSeUid").Checked = true;
        Field<CheckBox>(fo, "chkBInUid").Checked = true;
        fo.saveValFromForm();
        // This box on the main form makes the conversion use the dialog's options.
        m_frm.Field<CheckBox>("chkBOptDlg").Checked = true;
        // Silent mode and the folders are given as command words, and /CONV is sent in a second
        // call to run the conversion.
        m_frm.Commander("/SILENT", "/B", strIn, "/A", strIn, "/O", strOut);
        m_frm.Commander("/CONV");

        dcmFile dfA = new dcmFile(), dfB = new dcmFile();
        Assert.False(dfA.loadFile(Path.Combine(strOut, "a.dcm")));
        Assert.False(dfB.loadFile(Path.Combine(strOut, "b.dcm")));
        Assert.Equal("", dfA.getStringAsciiPerOfTag(0x10, 0x10).Trim());
        Assert.Equal("PID0", dfA.getStringAsciiPerOfTag(0x10, 0x20).Trim());
        // A shift of 30 days: 2024-01-10 becomes 2024-02-09, and 2024-01-31 becomes 2024-03-01,
        // because February 2024 has 29 days.
        Assert.Equal("20240209", dfA.getStringAsciiPerOfTag(0x08, 0x20));
        Assert.Equal("20240301", dfB.getStringAsciiPerOfTag(0x08, 0x20));
        // Study (0020,000D) and series (0020,000E) UIDs are new and equal in both files, while
        // instance UIDs (0008,0018) differ. The prefix component before the last number differs by
        // kind: 2 for study, 3 for series, 4 for instance.
        Assert.StartsWith("1.2.826.0.1.3680043.8.582.1.2.", dfA.getStringAsciiPerOfTag(0x20, 0x0D));
        Assert.Equal(dfA.getStringAsciiPerOfTag(0x20, 0x0D), dfB.getStringAsciiPerOfTag(0x20, 0x0D));
        Assert.StartsWith("1.2.826.0.1.3680043.8.582.1.3.", dfA.getStringAsciiPerOfTag(0x20, 0x0E));
        Assert.Equal(dfA.getStringAsciiPerOfTag(0x20, 0x0E), dfB.getStringAsciiPerOfTag(0x20, 0x0E));
        Assert.StartsWith("1.2.826.0.1.3680043.8.582.1.4.", dfA.getStringAsciiPerOfTag(0x08, 0x18));
        Assert.NotEqual(dfA.getStringAsciiPerOfTag(0x08, 0x18), dfB.getStringAsciiPerOfTag(0x08, 0x18));
    }
}
