using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using dcm_lib;
using path_scr;
using Xunit;

public class DcmLibTests : IDisposable
{
    readonly string m_strDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dcmlib_" + Guid.NewGuid().ToString("N"))).FullName;
    public void Dispose() { Directory.Delete(m_strDir, true); }

    // A 2x2 16-bit image with the tags the jobs read, written byte by byte.
    static byte[] makeDcm(bool isEx, bool isBig, bool isPreamble, string strTs)
    {
        var ms = new MemoryStream();
        var bw = new BinaryWriter(ms);
        if (isPreamble) { bw.Write(new byte[128]); bw.Write(Encoding.ASCII.GetBytes("DICM")); }
        if (strTs != null) {
            var meta = new MemoryStream();
            writeEle(meta, 0x0002, 0x0010, "UI", str(strTs, '\0'), true, false);
            writeEle(ms, 0x0002, 0x0000, "UL", BitConverter.GetBytes((int)meta.Length), true, false);
            meta.WriteTo(ms);
        }
        Func<int, byte[]> us = v => isBig ? new byte[] { (byte)(v >> 8), (byte)v } : new byte[] { (byte)v, (byte)(v >> 8) };
        writeEle(ms, 0x0008, 0x0020, "DA", str("20240131", ' '), isEx, isBig);
        writeEle(ms, 0x0008, 0x0060, "CS", str("CT", ' '), isEx, isBig);
        writeEle(ms, 0x0010, 0x0010, "PN", str("DOE^JOHN", ' '), isEx, isBig);
        writeEle(ms, 0x0010, 0x0020, "LO", str("PID001", ' '), isEx, isBig);
        writeEle(ms, 0x0028, 0x0002, "US", us(1), isEx, isBig);
        writeEle(ms, 0x0028, 0x0004, "CS", str("MONOCHROME2", ' '), isEx, isBig);
        writeEle(ms, 0x0028, 0x0010, "US", us(2), isEx, isBig);
        writeEle(ms, 0x0028, 0x0011, "US", us(2), isEx, isBig);
        writeEle(ms, 0x0028, 0x0100, "US", us(16), isEx, isBig);
        writeEle(ms, 0x0028, 0x0101, "US", us(16), isEx, isBig);
        writeEle(ms, 0x0028, 0x0102, "US", us(15), isEx, isBig);
        writeEle(ms, 0x0028, 0x0103, "US", us(0), isEx, isBig);
        var pix = new MemoryStream();
        foreach (int v in new[] { 0, 100, 200, 300 }) pix.Write(us(v), 0, 2);
        writeEle(ms, 0x7FE0, 0x0010, "OW", pix.ToArray(), isEx, isBig);
        return ms.ToArray();
    }
    static byte[] str(string s, char pad) { if (s.Length % 2 == 1) s += pad; return Encoding.ASCII.GetBytes(s); }
    static void writeEle(Stream s, int g, int e, string vr, byte[] val, bool isEx, bool isBig)
    {
        Action<long, int> num = (v, n) => { for (int i = 0; i < n; i++) s.WriteByte((byte)(v >> (8 * (isBig ? n - 1 - i : i)))); };
        num(g, 2); num(e, 2);
        if (!isEx) num(val.Length, 4);
        else {
            s.Write(Encoding.ASCII.GetBytes(vr), 0, 2);
            if (vr == "OB" || vr == "OW" || vr == "SQ" || vr == "UN" || vr == "UT") { num(0, 2); num(val.Length, 4); }
            else num(val.Length, 2);
        }
        s.Write(val, 0, val.Length);
    }
    string tmpFile(byte[] aby)
    {
        string strPath = Path.Combine(m_strDir, Guid.NewGuid().ToString("N") + ".dcm");
        File.WriteAllBytes(strPath, aby);
        return strPath;
    }
    static dcmFile load(string strPath) { var df = new dcmFile(); df.loadFile(strPath); return df; }

    [Theory]
    [InlineData(true, false, true, "1.2.840.10008.1.2.1")]   // explicit little endian, preamble and meta
    [InlineData(false, false, true, "1.2.840.10008.1.2")]    // implicit little endian, preamble and meta
    [InlineData(true, true, true, "1.2.840.10008.1.2.2")]    // explicit big endian
    [InlineData(false, false, false, null)]                  // implicit, no preamble, no meta
    public void LoadsEachEncodingAndDecodesFrame0(bool isEx, bool isBig, bool isPreamble, string strTs)
    {
        dcmFile df = load(tmpFile(makeDcm(isEx, isBig, isPreamble, strTs)));
        Assert.Equal(dcmFile.state.goodDicom, df.status);
        Assert.Equal("PID001", df.getStringAsciiPerOfTag(0x0010, 0x0020).Trim());
        Assert.Equal(2, df.iImgWidth);
        img_prinerix.Plane pl = df.plImgNo(0);
        Assert.NotNull(pl);
        Assert.Equal(300, pl.getData(1, 1, 0));
    }

    [Fact]
    public void EditSaveReload()
    {
        dcmFile df = load(tmpFile(makeDcm(true, false, true, "1.2.840.10008.1.2.1")));
        Assert.False(df.convEle("TAG 0010 0010", "overwrite SMITH^JANE"));
        Assert.False(df.convEle("TAG 0008 0050", "add 2 SH ACC9"));          // not in the file: added before (0008,0060)
        Assert.False(df.convEle("TAG 0008 0020", "substring 0 4"));
        Assert.False(df.convEle("TAG 0010 0020", "encrypt Abcdefgh12345678"));           // binary encryption and back
        Assert.NotEqual("PID001", df.getBstrDataOfTag(0x0010, 0x0020).toStringAsciiPer().Trim());
        Assert.False(df.convEle("TAG 0010 0020", "decrypt Abcdefgh12345678"));
        Assert.True(df.convEle("TAG 0010 0020", "substring_or_add 0 zz 1 LO X"));   // a bad hex length stops the rule
        string strOut = tmpFile(new byte[0]);
        Assert.False(df.saveFile(strOut));

        dcmFile df2 = load(strOut);
        Assert.Equal(dcmFile.state.goodDicom, df2.status);
        Assert.Equal("SMITH^JANE", df2.getStringAsciiPerOfTag(0x0010, 0x0010).Trim());
        Assert.Equal("ACC9", df2.getStringAsciiPerOfTag(0x0008, 0x0050).Trim());
        Assert.Equal("2024", df2.getStringAsciiPerOfTag(0x0008, 0x0020).Trim());
        Assert.Equal("PID001", df2.getStringAsciiPerOfTag(0x0010, 0x0020).Trim());
    }

    [Fact]
    public void HeaderDumpNamesTagsFromDictionary()
    {
        dcmFile df = load(tmpFile(makeDcm(true, false, true, "1.2.840.10008.1.2.1")));
        var sw = new StringWriter();
        Assert.False(df.swHeader(sw));
        Assert.Contains("Patient's Name", sw.ToString());
        Assert.Contains("DOE^JOHN", sw.ToString());
        var swX = new StringWriter();
        Assert.False(df.swXml(swX));
        Assert.Contains("name=\"Study Date\">20240131", swX.ToString());
        Assert.Null(dcmEleStd.staStrError);
        Assert.Equal("Overlay Data", dcmEleStd.getEleStdByIGrpITag(0x6002, 0x3000).strExp);   // masked entry 60XX
    }

    [Fact]
    public void PathScriptWithFallbackAndStringOperation()
    {
        dcmFile df = load(tmpFile(makeDcm(true, false, true, "1.2.840.10008.1.2.1")));
        var lst = new List<PathCmd>();
        Assert.Null(PathCmd.analizePathCmd(lst, @"{ODIR}\{PTID}\{STDATE|SUBSTRING 0 4}\{PTAGE}_{FILE}"));
        Assert.Equal(@"/tmp/out\PID001\2024\NO_AGE_a.dcm", PathCmd.calcPath(lst, "/tmp/out", "", "a.dcm", df));
        Assert.Contains("@pos=3", PathCmd.analizePathCmd(null, "{a{b}}"));
    }

    [Fact]
    public void NonDicomAndMissingFiles()
    {
        dcmFile dfNon = load(tmpFile(Encoding.ASCII.GetBytes(new string('x', 300))));
        Assert.Equal(dcmFile.state.nonDicom, dfNon.status);
        dcmFile dfMissing = new dcmFile();
        Assert.True(dfMissing.loadFile(Path.Combine(m_strDir, "no_such_file.dcm")));
        Assert.Equal(dcmFile.state.nonexistent, dfMissing.status);
        Assert.Contains("not found", dfMissing.strError);
    }
}
