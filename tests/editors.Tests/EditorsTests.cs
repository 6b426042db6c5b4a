using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using img_prinerix;
using Xunit;

// Each editor is run through its own FormMain the way its user starts it: with a file on the
// command line, an edit in the form, and the form's Save; the file is then read back with the
// img_prinerix class. The forms read their file from Environment.GetCommandLineArgs(), so the
// tests set the process's command line through Mono's embedding API first.
public class EditorsTests
{
    [DllImport("__Internal")]
    static extern int mono_runtime_set_main_args(int argc, string[] argv);

    static readonly string sm_strDirTmp = Path.Combine(Path.GetTempPath(), "editors.Tests." + Guid.NewGuid().ToString("N"));

    static EditorsTests()
    {
        // Settings (user.config) and common_config.xml go below LocalApplicationData: keep them
        // out of the user's folders.
        Directory.CreateDirectory(sm_strDirTmp);
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(sm_strDirTmp, "data"));
    }

    static string pathTmp(string strNameArg) { return Path.Combine(sm_strDirTmp, strNameArg); }

    /// <summary>Starts the form as the program does with strPathArg as its first argument.</summary>
    static T show<T>(Func<T> ctorArg, string strPathArg) where T : Form
    {
        string[] astrArg = Environment.GetCommandLineArgs();
        mono_runtime_set_main_args(2, new string[] { astrArg[0], strPathArg });
        T frm = ctorArg();
        frm.Show();
        Application.DoEvents();
        mono_runtime_set_main_args(astrArg.Length, astrArg);
        return frm;
    }

    static T ctl<T>(Form frmArg, string strNameArg) where T : Control
    {
        return (T)frmArg.Controls.Find(strNameArg, true)[0];
    }

    [Fact]
    public void WlwwEditor_LoadsArgFile_EditsWl_SavesBack()
    {
        string strPath = pathTmp("a.wlww");
        string strErr;
        new Wlww(40, 400).saveAs(strPath, out strErr);

        wlww_editor.FormMain frm = show(() => new wlww_editor.FormMain(), strPath);
        // The loaded WW must survive the load (it is not rebuilt from the WL box).
        Assert.Equal(400m, ctl<NumericUpDown>(frm, "numWw").Value);
        ctl<NumericUpDown>(frm, "numWl").Value = 60;
        Assert.Equal(260m, ctl<NumericUpDown>(frm, "numMax").Value);
        ctl<Button>(frm, "btnSave").PerformClick();
        frm.Close();

        Wlww wlww = Wlww.loadFromFile(strPath, out strErr);
        Assert.Null(strErr);
        Assert.Equal(60.0, wlww.dWl);
        Assert.Equal(400.0, wlww.dWw);
    }

    [Fact]
    public void GammaEditor_LoadsArgFile_ConfirmsPower_SavesBack()
    {
        string strPath = pathTmp("g.gamma");
        string strErr;
        new Gamma(2.0).saveAs(strPath, out strErr);

        gamma_editor.FormMain frm = show(() => new gamma_editor.FormMain(), strPath);
        Assert.Equal(new Gamma(2.0).aiGamma[32768], frm.gamma.aiGamma[32768]);
        ctl<NumericUpDown>(frm, "numGamma").Value = 0.5m;
        ctl<Button>(frm, "btnPowConfirm").PerformClick();
        // Confirm after Discard keeps the confirmed curve.
        ctl<Button>(frm, "btnPowDiscard").PerformClick();
        ctl<Button>(frm, "btnPowConfirm").PerformClick();
        Assert.Equal(new Gamma(0.5).aiGamma[32768], frm.gamma.aiGamma[32768]);
        ctl<Button>(frm, "btnSave").PerformClick();
        frm.Close();

        Gamma gam = Gamma.loadFromFile(strPath, out strErr);
        Assert.Null(strErr);
        Assert.Equal(new Gamma(0.5).aiGamma, gam.aiGamma);
    }

    [Fact]
    public void GammaEditor_CorruptArgFile_ShowsWhy_SaveLeavesIt()
    {
        string strPath = pathTmp("bad.gamma");
        File.WriteAllText(strPath, "0\r\n1\r\nx\r\n");

        gamma_editor.FormMain frm = null;
        List<string> lstMsg = Dialogs.answer(() => { frm = show(() => new gamma_editor.FormMain(), strPath); }, null);
        Assert.Contains("Invalid value at line 3", Assert.Single(lstMsg));
        // No path is kept: Save asks for one (cancelled here) instead of writing over the file.
        Dialogs.answer(() => ctl<Button>(frm, "btnSave").PerformClick(), null);
        frm.Close();
        Assert.Equal("0\r\n1\r\nx\r\n", File.ReadAllText(strPath));
    }

    [Fact]
    public void ClutEditor_LoadsArgFile_ChangesDepthAndCell_SavesBack()
    {
        string strPath = pathTmp("c.txt");
        Assert.False(Clut.saveAcolToTxt(Clut.getAcol8Gray(), '\t', false, strPath, null));

        clut_editor.FormMain frm = show(() => new clut_editor.FormMain(), strPath);
        ctl<ComboBox>(frm, "cmbBit").SelectedIndex = 1; // 9 bit: 512 entries
        DataGridView dgv = ctl<DataGridView>(frm, "dgvMain");
        Assert.Equal(512, dgv.Rows.Count);
        dgv.Rows[1].Cells[3].Value = (byte)100; // green of entry 1
        ctl<CheckBox>(frm, "chkBOpac").Checked = true;
        // Save with no format chosen writes nothing and keeps Save for after the choice.
        Assert.Single(Dialogs.answer(() => ctl<Button>(frm, "btnSave").PerformClick(), null));
        ctl<ComboBox>(frm, "cmBFmt").SelectedIndex = 4; // text, tab separated
        ctl<Button>(frm, "btnSave").PerformClick();
        frm.Close();

        Color[] aCol = Clut.loadAcolFromFile(strPath, null);
        Assert.Equal(512, aCol.Length);
        Assert.Equal(100, aCol[1].G);
        Assert.Equal(255, aCol[511].R);
    }

    [Fact]
    public void ClutEditor_RefusesA4EntryTable_KeepsThePathOfTheLoadedOne()
    {
        string strPath = pathTmp("k.lut");
        Assert.False(Clut.saveAcol2ClutSimple(Clut.getAcol8Gray(), strPath, null));
        string strPath4 = pathTmp("4.lut");
        File.WriteAllBytes(strPath4, new byte[12]); // a Simple table of 4 entries

        clut_editor.FormMain frm = show(() => new clut_editor.FormMain(), strPath);
        List<string> lstMsg = Dialogs.answer(() => ctl<Button>(frm, "btnLoad").PerformClick(), strPath4);
        Assert.Contains("power of two", Assert.Single(lstMsg));
        Assert.Equal(strPath, ctl<TextBox>(frm, "txtBPathClut").Text);
        frm.Close();
    }

    [Fact]
    public void CommonConfigurator_SetsFolder_FallsBackToDefaultWhenMissing()
    {
        string strDir = pathTmp("clut");
        Directory.CreateDirectory(strDir);

        common_configurator.FormMain frm = show(() => new common_configurator.FormMain(), "");
        ctl<TextBox>(frm, "txtBClut").Text = strDir;
        ctl<Button>(frm, "btnClutConf").PerformClick();
        frm.Close();
        Assert.Equal(strDir, common_config.Conf.strDirClut);

        Directory.Delete(strDir);
        Assert.Equal(common_config.Conf.strDirClutDef, common_config.Conf.strDirClut);
        frm = show(() => new common_configurator.FormMain(), "");
        Assert.Equal(common_config.Conf.strDirClutDef, ctl<TextBox>(frm, "txtBClut").Text);
        frm.Close();
    }

    [Fact]
    public void WlwwEditor_KeepsLanguageAndPlaceForTheNextStart_InJapanese()
    {
        var culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
        var settings = typeof(wlww_editor.FormMain).Assembly.GetType("wlww_editor.Properties.Settings");
        var appSetting = (System.Configuration.ApplicationSettingsBase)settings.GetProperty("Default").GetValue(null);
        try
        {
            wlww_editor.FormMain frm = show(() => new wlww_editor.FormMain(), "");
            // The language combo tells the user it applies at the next start.
            Assert.Single(Dialogs.answer(() => { ctl<ComboBox>(frm, "cmBLang").SelectedIndex = 2; }, null)); // Japanese
            Assert.NotEqual("ja", System.Threading.Thread.CurrentThread.CurrentUICulture.Name); // not applied now
            frm.Location = new Point(57, 43);
            Application.DoEvents();
            frm.Close();

            appSetting.Reload(); // what was saved, not what is in memory
            Assert.Equal("ja", appSetting["strLang"]);
            Assert.Equal(new Point(57, 43), appSetting["ptFormMain"]);

            frm = show(() => new wlww_editor.FormMain(), "");
            Assert.Equal("ja", System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
            Assert.Equal(2, ctl<ComboBox>(frm, "cmBLang").SelectedIndex);
            Assert.Equal("保存", ctl<Button>(frm, "btnSave").Text);      // from bin/ja/wlww_editor.resources.dll
            Assert.Equal(new Point(57, 43), frm.Location);
            frm.Close();
        }
        finally
        {
            appSetting["strLang"] = "";
            appSetting.Save();
            System.Threading.Thread.CurrentThread.CurrentUICulture = culture;
        }
    }
}
