/*
 * Checks dcm_lib's reading, editing and writing of DICOM files with makeDcm, which writes one 2x2
 * 16-bit image with any VR and byte order, with or without a preamble and meta group. The tests
 * load that file, read tags and pixels, apply convEle rules and overWriteTag, save and reload it,
 * dump it as text and XML, build paths from it with PathCmd, and check the status given for a
 * non-DICOM and a missing file. dcm_lib calls return false on success and true on failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using dcm_lib;
using path_scr;
using Xunit;

public class DcmLibTests : IDisposable
{
    /// <summary>
    /// A fresh folder per test instance, deleted with its files by Dispose.
    /// </summary>
    readonly string m_strDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dcmlib_" + Guid.NewGuid().ToString("N"))).FullName;
    public void Dispose() { Directory.Delete(m_strDir, true); }

    // A 2x2 16-bit image with the tags the jobs read; preamble and meta group unless strTs is null.
    string makeDcm(bool isEx, bool isBig, string strTs)
    {
        var ms = new MemoryStream();
        // Both lambdas write into ms and drop the VR when isEx is false, since implicit VR
        // elements carry none.
        Action<int, int, string, string> str = (g, e, vr, val) => DcmBytes.ele(ms, g, e, isEx ? vr : null, val, isBig);
        Action<int, int, int> us = (g, e, v) => DcmBytes.ele(ms, g, e, isEx ? "US" : null, bytes(v, isBig), isBig);
        str(0x0008, 0x0020, "DA", "20240131");
        str(0x0008, 0x0060, "CS", "CT");
        str(0x0010, 0x0010, "PN", "DOE^JOHN");
        str(0x0010, 0x0020, "LO", "PID001");
        us(0x0028, 0x0002, 1);
        str(0x0028, 0x0004, "CS", "MONOCHROME2");
        us(0x0028, 0x0010, 2);
        us(0x0028, 0x0011, 2);
        us(0x0028, 0x0100, 16);
        us(0x0028, 0x0101, 16);
        us(0x0028, 0x0102, 15);
        us(0x0028, 0x0103, 0);
        var pix = new MemoryStream();
        // The four samples are 0, 100, 200 and 300 in the chosen byte order; the fourth is read
        // back at byte offset 6.
        foreach (int v in new[] { 0, 100, 200, 300 }) pix.Write(bytes(v, isBig), 0, 2);
        DcmBytes.ele(ms, 0x7FE0, 0x0010, isEx ? "OW" : null, pix.ToArray(), isBig);
        string strPath = tmpFile(ms.ToArray());
        // With strTs null only the bare data set is written, with no preamble and no meta group.
        if (strTs != null) {
            var meta = new MemoryStream();
            DcmBytes.ele(meta, 0x0002, 0x0010, "UI", strTs);
            DcmBytes.writeFile(strPath, meta, ms);
        }
        return strPath;
    }
    /// <summary>
    /// A value in two bytes: 300 (0x012C) is 01 2C in big-endian and 2C 01 in little-endian.
    /// </summary>
    static byte[] bytes(int v, bool isBig) { return isBig ? new byte[] { (byte)(v >> 8), (byte)v } : new byte[] { (byte)v, (byte)(v >> 8) }; }
    string tmpFile(byte[] aby)
    {
        string strPath = Path.Combine(m_strDir, Guid.NewGuid().ToString("N") + ".dcm");
        File.WriteAllBytes(strPath, aby);
        return strPath;
    }
    /// <summary>
    /// The return of loadFile is ignored here, so a test sees a failed load through status.
    /// </summary>
    static dcmFile load(string strPath) { var df = new dcmFile(); df.loadFile(strPath); return df; }

    [Theory]
    [InlineData(true, false, "1.2.840.10008.1.2.1")]   // explicit little endian, preamble and meta
    [InlineData(false, false, "1.2.840.10008.1.2")]    // implicit little endian, preamble and meta
    [InlineData(true, true, "1.2.840.10008.1.2.2")]    // explicit big endian
    [InlineData(false, false, null)]                   // implicit, no preamble, no meta
    public void LoadsEachEncodingAndDecodesFrame0(bool isEx, bool isBig, string strTs)
    {
        dcmFile df = load(makeDcm(isEx, isBig, strTs));
        Assert.Equal(dcmFile.state.goodDicom, df.status);
        Assert.Equal("PID001", df.getStringAsciiPerOfTag(0x0010, 0x0020).Trim());
        Assert.Equal(2, df.iImgWidth);
        img_prinerix.Plane pl = df.plImgNo(0);
        Assert.NotNull(pl);
        Assert.Equal(300, BitConverter.ToUInt16(DcmBytes.pixels(pl), 6));
    }

    [Fact]
    public void EditSaveReload()
    {
        dcmFile df = load(makeDcm(true, false, "1.2.840.10008.1.2.1"));
        Assert.False(df.convEle("TAG 0010 0010", "overwrite SMITH^JANE"));
        Assert.False(df.convEle("TAG 0008 0050", "add 2 SH ACC9"));          // not in the file: added before (0008,0060)
        Assert.False(df.convEle("TAG 0008 0020", "substring 0 4"));
        Assert.False(df.convEle("TAG 0010 0020", "encrypt Abcdefgh12345678"));           // binary encryption and back
        // After encryption the stored bytes no longer read as the original ID; decrypting with the
        // same key brings it back, as the reload checks.
        Assert.NotEqual("PID001", df.getBstrDataOfTag(0x0010, 0x0020).toStringAsciiPer().Trim());
        Assert.False(df.convEle("TAG 0010 0020", "decrypt Abcdefgh12345678"));
        // A true return means the rule failed and was not applied, so the ID keeps its value.
        Assert.True(df.convEle("TAG 0010 0020", "substring_or_add 0 zz 1 LO X"));   // a bad hex length stops the rule
        Assert.False(df.overWriteTag(0x0008, 0x0070, new buf_prinerix.bString("ACM")));   // odd length, padded to even
        // An empty file only reserves a unique path for saveFile.
        string strOut = tmpFile(new byte[0]);
        Assert.False(df.saveFile(strOut));

        dcmFile df2 = load(strOut);
        Assert.Equal(dcmFile.state.goodDicom, df2.status);
        Assert.Equal("SMITH^JANE", df2.getStringAsciiPerOfTag(0x0010, 0x0010).Trim());
        Assert.Equal("ACC9", df2.getStringAsciiPerOfTag(0x0008, 0x0050).Trim());
        Assert.Equal("2024", df2.getStringAsciiPerOfTag(0x0008, 0x0020).Trim());
        Assert.Equal("PID001", df2.getStringAsciiPerOfTag(0x0010, 0x0020).Trim());
        // The three bytes "ACM" are stored with a trailing zero to make an even length of 4.
        Assert.Equal(new byte[] { 0x41, 0x43, 0x4D, 0 }, df2.getBstrDataOfTag(0x0008, 0x0070).dupulicateData().abyData);
    }

    [Fact]
    public void EmptyElementBeforeTrailingPaddingIsRead()
    {
        var ms = new MemoryStream();
        DcmBytes.ele(ms, 0x0008, 0x0060, "CS", "CT");
        DcmBytes.ele(ms, 0x0010, 0x0020, "LO", "PID001");
        DcmBytes.ele(ms, 0x0020, 0x4000, "LT", "");                   // empty, then a tag of group FFFC
        DcmBytes.ele(ms, 0xFFFC, 0xFFFC, "OB", new byte[4]);          // Data Set Trailing Padding
        var meta = new MemoryStream();
        DcmBytes.ele(meta, 0x0002, 0x0010, "UI", "1.2.840.10008.1.2.1");
        string strPath = tmpFile(new byte[0]);
        DcmBytes.writeFile(strPath, meta, ms);
        dcmFile df = load(strPath);
        Assert.Equal(dcmFile.state.goodDicom, df.status);
        // The empty element before the padding tag is still read, and so is the padding element
        // after it.
        Assert.NotNull(df.findOneEleOfTagLast(0x0020, 0x4000, false));
        Assert.NotNull(df.findOneEleOfTagLast(0xFFFC, 0xFFFC, false));
    }

    [Fact]
    public void HeaderDumpNamesTagsFromDictionary()
    {
        dcmFile df = load(makeDcm(true, false, "1.2.840.10008.1.2.1"));
        var sw = new StringWriter();
        Assert.False(df.swHeader(sw));
        Assert.Contains("Patient's Name", sw.ToString());
        Assert.Contains("DOE^JOHN", sw.ToString());
        var swX = new StringWriter();
        Assert.False(df.swXml(swX));
        Assert.Contains("name=\"Study Date\">20240131", swX.ToString());
        // The dictionary loaded without an error message.
        Assert.Null(dcmEleStd.staStrError);
        // Group 6002 has no entry of its own; it is found through the masked 60XX entry.
        Assert.Equal("Overlay Data", dcmEleStd.getEleStdByIGrpITag(0x6002, 0x3000).strExp);   // masked entry 60XX
    }

    [Fact]
    public void PathScriptWithFallbackAndStringOperation()
    {
        dcmFile df = load(makeDcm(true, false, "1.2.840.10008.1.2.1"));
        var lst = new List<PathCmd>();
        Assert.Null(PathCmd.analizePathCmd(lst, @"{ODIR}\{PTID}\{STDATE|SUBSTRING 0 4}\{PTAGE}_{FILE}"));
        // The backslashes are kept as written; STDATE is cut to its first four characters, and
        // PTAGE, with no age tag in the file, gives NO_AGE.
        Assert.Equal(@"/tmp/out\PID001\2024\NO_AGE_a.dcm", PathCmd.calcPath(lst, "/tmp/out", "", "a.dcm", df));
        // An unbalanced or nested brace is refused with an error string naming the position.
        Assert.Contains("@pos=3", PathCmd.analizePathCmd(null, "{a{b}}"));
        // an empty pair adds nothing; RSUBSTRING longer than its offset from the end takes the fallback
        lst.Clear();
        Assert.Null(PathCmd.analizePathCmd(lst, "{}{PTID|RSUBSTRING 3 4 X}"));
        Assert.Equal("X", PathCmd.calcPath(lst, "/tmp/out", "", "a.dcm", df));
    }

    [Fact]
    public void NonDicomAndMissingFiles()
    {
        // A file of 300 'x' bytes is read without failing but is marked nonDicom.
        dcmFile dfNon = load(tmpFile(Encoding.ASCII.GetBytes(new string('x', 300))));
        Assert.Equal(dcmFile.state.nonDicom, dfNon.status);
        dcmFile dfMissing = new dcmFile();
        // A missing file makes loadFile return true, with status nonexistent and a reason in
        // strError.
        Assert.True(dfMissing.loadFile(Path.Combine(m_strDir, "no_such_file.dcm")));
        Assert.Equal(dcmFile.state.nonexistent, dfMissing.status);
        Assert.Contains("not found", dfMissing.strError);
    }
}
