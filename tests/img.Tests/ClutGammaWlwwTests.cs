/*
 * Tests img_prinerix's colour tables, gamma tables and window level/width values by writing files
 * to a per-test temp folder and reading them back. Each Clut writer must round-trip a 512-entry
 * table, keeping alpha only in the formats flagged to store it. Writers must report an error for a
 * missing folder or a refused length, and an XML lut table given as bytes must be recognised.
 * Gamma and Wlww objects must save and load back equal, while a too-short file must load as null
 * with an error text.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using img_prinerix;
using Xunit;

/// <summary>img_prinerix: Clut writers read back, Gamma and Wlww files, wlwwMaxMin.</summary>
public class ClutGammaWlwwTests : IDisposable
{
    readonly string m_strDir;
    public ClutGammaWlwwTests()
    {
        m_strDir = Path.Combine(Path.GetTempPath(), "imgTests_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(m_strDir);
    }
    public void Dispose() { Directory.Delete(m_strDir, true); }

    /// <summary>A 512-entry (9-bit) table with varying opacity.</summary>
    static Color[] acolTest()
    {
        Color[] acol = new Color[512];
        for (int i = 0; i < acol.Length; i++) {
            // All four parts stay in 0..255. For example, i = 300 gives alpha 155, red 49, green
            // 150, blue 44. Alpha varies, so a format that drops it shows up.
            acol[i] = Color.FromArgb(i % 251, i / 2, i % 256, 255 - i % 200);
        }
        return acol;
    }

    /// <summary>
    /// isOpac tells whether the format keeps alpha. It is also part of the file name, so each case
    /// writes its own file.
    /// </summary>
    [Theory]
    [InlineData("simple", false)]
    [InlineData("siemens", false)]
    [InlineData("bgra", true)]
    [InlineData("csv", false)]
    [InlineData("hex", true)]
    public void ClutWriterReadsBack(string strFmt, bool isOpac)
    {
        Color[] acol = acolTest();
        // bool.ToString gives "True" or "False", so the names are like "bgraTrue.lut".
        string strPath = Path.Combine(m_strDir, strFmt + isOpac + ".lut");
        bool isErr;
        switch (strFmt) {
            case "simple": isErr = Clut.saveAcol2ClutSimple(acol, strPath, null); break;
            case "siemens": isErr = Clut.saveAcol2ClutSiemens(acol, strPath, null); break;
            case "bgra": isErr = Clut.saveAcol2ClutBGRAn(acol, strPath, null); break;
            case "csv": isErr = Clut.saveAcolToTxt(acol, ',', isOpac, strPath, null); break;
            default: isErr = Clut.saveAcolToHexTxt(acol, isOpac, strPath, null); break;
        }
        Assert.False(isErr);

        // The same loader call reads all five formats back.
        Color[] acolBack = Clut.loadAcolFromFile(strPath, null);
        Assert.NotNull(acolBack);
        // getIBit(512) is 9, since 512 = 2^9.
        Assert.Equal(9, Clut.getIBit(acolBack.Length));
        for (int i = 0; i < acol.Length; i++) {
            // Formats without alpha read back fully opaque, so the expected colour has its alpha
            // forced to 255.
            Color cExp = isOpac ? acol[i] : Color.FromArgb(255, acol[i]);
            Assert.Equal(cExp.ToArgb(), acolBack[i].ToArgb());
        }
    }

    [Fact]
    public void ClutPresetB2W2RRunsBlueWhiteRed()
    {
        // A 256-entry preset: index 0 is blue, 128 white and 255 red.
        Color[] acol = Clut.getAcol8B2W2R();
        Assert.Equal(Color.Blue.ToArgb(), acol[0].ToArgb());
        Assert.Equal(Color.White.ToArgb(), acol[128].ToArgb());
        Assert.Equal(Color.Red.ToArgb(), acol[255].ToArgb());
    }

    [Fact]
    public void ClutWriterFailsOnBadPathAndLength()
    {
        string strPath = Path.Combine(m_strDir, "no_such_dir", "x.lut");
        // Writers return true on error: here the folder does not exist.
        Assert.True(Clut.saveAcol2ClutSimple(Clut.getAcol8HotIron(), strPath, null));
        // The hex writer refuses a 300-entry table and reports it the same way.
        Assert.True(Clut.saveAcolToHexTxt(new Color[300], false, Path.Combine(m_strDir, "y.txt"), null));
    }

    [Fact]
    public void ClutXmlLutTableIsRecognised()
    {
        string strXml = "<?xml version=\"1.0\"?><luts><lutTable name=\"a\">"
            + "<color value=\"FF8000\"/><color value=\"000000\"/></lutTable></luts>";
        bool isLut;
        // isLut comes back true for the XML form. FF8000 reads as red 255, green 128, blue 0, and
        // the table length is the number of color elements.
        Color[] acol = Clut.getAcolFromAby(Encoding.ASCII.GetBytes(strXml), out isLut);
        Assert.True(isLut);
        Assert.Equal(Color.FromArgb(255, 128, 0).ToArgb(), acol[0].ToArgb());
        Assert.Equal(2, acol.Length);
    }

    [Fact]
    public void GammaPowerSavesAndLoads()
    {
        Gamma gam = new Gamma(2.0);
        // (32768/65535)^2 * 65535 = 16384.25
        Assert.Equal(16384, gam.aiGamma[32768]);
        // Scaled to 256 output levels, the top input 65535 maps to 255.
        Assert.Equal(255, gam.getAiGammaByIDep(256)[65535]);
        // Changing one entry shows that saveAs writes the whole table, and the comparison below
        // checks every entry.
        gam.aiGamma[100] = 12345;

        string strPath = Path.Combine(m_strDir, "g.gamma");
        string strErr;
        // false means success, and strErr stays null.
        Assert.False(gam.saveAs(strPath, out strErr));
        Assert.Null(strErr);
        Gamma gamBack = Gamma.loadFromFile(strPath, out strErr);
        Assert.Null(strErr);
        Assert.Equal(gam.aiGamma, gamBack.aiGamma);

        // A file of two short lines cannot make a table, so loading gives null with an error.
        File.WriteAllText(strPath, "1\r\n2\r\n");
        Assert.Null(Gamma.loadFromFile(strPath, out strErr));
        Assert.NotNull(strErr);
    }

    [Fact]
    public void WlwwMaxMinSavesAndLoads()
    {
        // Width is max minus min: 300 - (-100.5) = 400.5. Level is their midpoint: (300 - 100.5) /
        // 2 = 99.75.
        Wlww wlww = Wlww.wlwwMaxMin(300, -100.5);
        Assert.Equal(99.75, wlww.dWl);
        Assert.Equal(400.5, wlww.dWw);
        Assert.Equal(300m, wlww.decMax);
        Assert.Equal(-100.5m, wlww.decMin);
        Assert.False(wlww.isUnset);
        // A default-constructed Wlww counts as unset.
        Assert.True(new Wlww().isUnset);

        string strPath = Path.Combine(m_strDir, "w.wlww");
        string strErr;
        Assert.False(wlww.saveAs(strPath, out strErr));
        Wlww wlwwBack = Wlww.loadFromFile(strPath, out strErr);
        Assert.Null(strErr);
        Assert.Equal(wlww.dWl, wlwwBack.dWl);
        Assert.Equal(wlww.dWw, wlwwBack.dWw);

        // A file with only a WL line is refused: null plus an error text.
        File.WriteAllText(strPath, "WL=1\r\n");
        Assert.Null(Wlww.loadFromFile(strPath, out strErr));
        Assert.NotNull(strErr);
    }
}
