/*
 * Builds small DICOM files in a per-instance temp folder, re-encodes them in a chosen transfer
 * syntax through dcmFile and decodes them again. makeDcm writes the meta group and image tags, and
 * its callback writes the pixel data. abyFrame fills that data from the px formula, and maxDiff
 * compares a decoded plane with the same formula. The dcm_lib calls return false on success, so a
 * success is checked with Assert.False. Dispose deletes the folder with all files the tests wrote.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using dcm_lib;
using img_prinerix;
using Xunit;

// Compressed transfer syntaxes through dcm_lib: written as dcm_conv writes them, read back; RLE read.
public class CodecDcmTests : IDisposable
{
    /// <summary>
    /// Each test instance gets its own folder named by a fresh GUID, so tests running in parallel
    /// never share out.dcm.
    /// </summary>
    readonly string m_strDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dcmcodec_" + Guid.NewGuid().ToString("N"))).FullName;
    public void Dispose() { Directory.Delete(m_strDir, true); }

    const int N = 64;   // JPEG 2000 needs a few resolution levels
    /// <summary>
    /// The sample value at row h, column w, kept inside the stored bits: for 8 bits the largest is
    /// 2*63+63 = 189, and for 12 bits 40*63+20*63+1 = 3781, below 4096.
    /// </summary>
    static int px(int h, int w, int iBits) { return iBits == 8 ? 2 * w + h : 40 * w + 20 * h + 1; }

    static byte[] us(int v) { return BitConverter.GetBytes((ushort)v); }

    // Meta, image tags; pixel data written by pixArg (implicit VR unless the syntax is explicit).
    string makeDcm(string strTs, bool isEx, int iBits, int iFrames, Action<Stream> pixArg)
    {
        var meta = new MemoryStream();
        DcmBytes.ele(meta, 0x0002, 0x0010, "UI", strTs);
        var ms = new MemoryStream();
        // In implicit VR the element carries no VR, so a null is passed instead.
        Func<string, string> vr = strVr => isEx ? strVr : null;
        DcmBytes.ele(ms, 0x0010, 0x0020, vr("LO"), "PID001");
        DcmBytes.ele(ms, 0x0028, 0x0002, vr("US"), us(1));
        DcmBytes.ele(ms, 0x0028, 0x0004, vr("CS"), "MONOCHROME2");
        if (1 < iFrames) DcmBytes.ele(ms, 0x0028, 0x0008, vr("IS"), iFrames.ToString());
        DcmBytes.ele(ms, 0x0028, 0x0010, vr("US"), us(N));
        DcmBytes.ele(ms, 0x0028, 0x0011, vr("US"), us(N));
        DcmBytes.ele(ms, 0x0028, 0x0100, vr("US"), us(iBits == 8 ? 8 : 16));
        DcmBytes.ele(ms, 0x0028, 0x0101, vr("US"), us(iBits));
        DcmBytes.ele(ms, 0x0028, 0x0102, vr("US"), us(iBits - 1));
        DcmBytes.ele(ms, 0x0028, 0x0103, vr("US"), us(0));
        pixArg(ms);
        string strPath = Path.Combine(m_strDir, Guid.NewGuid().ToString("N") + ".dcm");
        DcmBytes.writeFile(strPath, meta, ms);
        return strPath;
    }
    static byte[] abyFrame(int iBits, int f)
    {
        int iBy = iBits == 8 ? 1 : 2;
        var aby = new byte[N * N * iBy];
        // Each sample is written low byte first; the frame number f is added to every sample so
        // that frames differ, and frame 1 of pixel (0,0) at 8 bits is 0+1 = 1.
        for (int i = 0; i < N * N; i++) { int v = px(i / N, i % N, iBits) + f; aby[iBy * i] = (byte)v; if (iBy == 2) aby[2 * i + 1] = (byte)(v >> 8); }
        return aby;
    }
    static dcmFile load(string strPath) { var df = new dcmFile(); Assert.False(df.loadFile(strPath), strPath); return df; }
    static int maxDiff(Plane pl, int iBits, int f)
    {
        byte[] aby = DcmBytes.pixels(pl);
        int iMax = 0;
        // A plane of N*N bytes holds one byte per sample; any other length is read as two-byte
        // samples at offset 2*i.
        for (int i = 0; i < N * N; i++) iMax = Math.Max(iMax, Math.Abs((aby.Length == N * N ? aby[i] : BitConverter.ToUInt16(aby, 2 * i)) - (px(i / N, i % N, iBits) + f)));
        return iMax;
    }

    [Theory]
    [InlineData("lsLess", 12, 0)]
    [InlineData("lsLess", 8, 0)]
    [InlineData("lossless", 12, 0)]
    [InlineData("losslessNh", 8, 0)]
    [InlineData("jpgBase", 8, 1)]
    [InlineData("jp2kLess", 12, 0)]
    [InlineData("jp2kLossy", 8, 12)]
    [InlineData("exLit", 12, 0)]        // uncompressed, implicit to explicit VR
    public void WritesSyntaxAsDcmConvAndReadsBack(string strFmt, int iBits, int iBound)
    {
        // Looks up the FmtDcm static field whose name is strFmt, so each InlineData name must
        // match a field name exactly.
        FmtDcm fmt = (FmtDcm)typeof(FmtDcm).GetField(strFmt).GetValue(null);
        string strIn = makeDcm("1.2.840.10008.1.2", false, iBits, 1, s => DcmBytes.ele(s, 0x7FE0, 0x0010, null, abyFrame(iBits, 0)));
        dcmFile df = load(strIn);
        Plane pl = df.plImgNo(0);
        // dcm_conv's sequence (dcm_conv FormMain.Convert.cs): endian, explicit VR for the uncompressed explicit syntaxes, write
        Assert.False(df.setEndian(fmt.isBig));
        // Only the uncompressed explicit syntax needs the switch from implicit to explicit VR; the
        // compressed ones are written with explicit VR by writeAplToImgAll.
        if (fmt == FmtDcm.exLit) Assert.False(df.setExIm(true));
        Assert.False(df.writeAplToImgAll(new[] { pl }, pl.typData, fmt), df.strError);
        string strOut = Path.Combine(m_strDir, "out.dcm");
        Assert.False(df.saveFile(strOut));

        byte[] aby = File.ReadAllBytes(strOut);
        string strBytes = BitConverter.ToString(aby);
        // Group and element are little-endian, then "US", a length of 2 and the value 0x40 = 64.
        Assert.Contains("28-00-10-00-55-53-02-00-40-00", strBytes);            // (0028,0010) US 64: explicit VR
        if (fmt.isCmp) {
            // Pixel data as OB with two reserved bytes, a length of FFFFFFFF (undefined) and then
            // an item tag.
            Assert.Contains("E0-7F-10-00-4F-42-00-00-FF-FF-FF-FF-FE-FF-00-E0", strBytes);   // OB, undefined length, items
            Assert.EndsWith("FE-FF-DD-E0-00-00-00-00", strBytes);               // sequence delimiter
            Assert.Contains(iBits == 8 ? "28-00-01-01-55-53-02-00-08-00" : "28-00-01-01-55-53-02-00-10-00", strBytes);  // Bits Stored
        }
        dcmFile df2 = load(strOut);
        Assert.Same(fmt, df2.fmtDcm);
        Assert.Equal(1, df2.iFrameCount);
        Plane pl2 = df2.plImgNo(0);
        Assert.True(null != pl2, df2.strError);
        // iBound is the largest allowed error: 0 for the lossless syntaxes, 1 for baseline JPEG
        // and 12 for lossy JPEG 2000.
        Assert.InRange(maxDiff(pl2, iBits, 0), 0, iBound);
    }

    [Fact]
    public void FrameReplacedInAReadCompressedFileIsSaved()
    {
        // dcm_conv's mask / rotate / mirror of one frame in the file's own syntax, on a JPEG-LS file read from disk
        string strLs = Path.Combine(m_strDir, "ls.dcm"), strOut = Path.Combine(m_strDir, "out.dcm");
        dcmFile df = load(makeDcm("1.2.840.10008.1.2", false, 8, 1, s => DcmBytes.ele(s, 0x7FE0, 0x0010, null, abyFrame(8, 0))));
        Plane pl = df.plImgNo(0);
        // Writes a JPEG-LS file that is then read back from disk, so the frame replaced next
        // belongs to a file that was loaded compressed.
        Assert.False(df.writeAplToImgAll(new[] { pl }, pl.typData, FmtDcm.lsLess));
        Assert.False(df.saveFile(strLs));
        Plane pl1 = load(makeDcm("1.2.840.10008.1.2", false, 8, 1, s => DcmBytes.ele(s, 0x7FE0, 0x0010, null, abyFrame(8, 1)))).plImgNo(0);
        dcmFile df2 = load(strLs);
        Assert.NotNull(df2.plImgNo(0));
        string strErr;
        // Frame 0 is replaced with the f = 1 pixels; maxDiff of 0 against f = 1 then shows the new
        // frame, not the old one, was saved, encoded without loss.
        Assert.False(df2.writePlToImgNo(0, pl1, out strErr), strErr);
        Assert.False(df2.saveFile(strOut));
        Assert.Equal(0, maxDiff(load(strOut).plImgNo(0), 8, 1));
        dcmElement ele = df2.findOneEleOfTagLast(0x7FE0, 0x0010, false);   // removing an item and clearing them succeed
        Assert.False(ele.removeNestAt(0));
        Assert.False(ele.clearNest());
    }

    [Fact]
    public void JpegBaselineRefuses16BitSamples()
    {
        dcmFile df = load(makeDcm("1.2.840.10008.1.2", false, 12, 1, s => DcmBytes.ele(s, 0x7FE0, 0x0010, null, abyFrame(12, 0))));
        Plane pl = df.plImgNo(0);
        // A true return means failure, and the reason is left in strError.
        Assert.True(df.writeAplToImgAll(new[] { pl }, pl.typData, FmtDcm.jpgBase));
        Assert.Contains("8 bits only", df.strError);
    }

    // PS3.5 Annex G: byte planes (most significant first), each PackBits coded, after a 64-byte header.
    static byte[] rleFrame(byte[] abyRaw)
    {
        // One segment per byte plane: for b = 0 the high byte (abyRaw[2i+1]) is taken, for b = 1
        // the low byte.
        var aseg = new List<byte>[2];
        for (int b = 0; b < 2; b++) {
            var lst = aseg[b] = new List<byte>();
            var a = new byte[abyRaw.Length / 2];
            for (int i = 0; i < a.Length; i++) a[i] = abyRaw[2 * i + 1 - b];
            for (int i = 0; i < a.Length;) {
                int r = 1;
                while (i + r < a.Length && r < 128 && a[i + r] == a[i]) r++;
                if (2 <= r) { lst.Add((byte)(1 - r)); lst.Add(a[i]); i += r; continue; }
                int n = 1;
                while (i + n < a.Length && n < 128 && !(i + n + 1 < a.Length && a[i + n] == a[i + n + 1])) n++;
                lst.Add((byte)(n - 1));
                for (int k = 0; k < n; k++) lst.Add(a[i + k]);
                i += n;
            }
            // Each segment is padded to an even length.
            if (lst.Count % 2 == 1) lst.Add(0);
        }
        var ms = new MemoryStream();
        var hdr = new int[16];
        // The header holds 16 four-byte integers: the segment count 2, then the offset of each
        // segment from the frame start; the first follows the 64-byte header.
        hdr[0] = 2; hdr[1] = 64; hdr[2] = 64 + aseg[0].Count;
        foreach (int v in hdr) ms.Write(BitConverter.GetBytes(v), 0, 4);
        ms.Write(aseg[0].ToArray(), 0, aseg[0].Count);
        ms.Write(aseg[1].ToArray(), 0, aseg[1].Count);
        return ms.ToArray();
    }

    [Fact]
    public void ReadsRleFrames()
    {
        string strPath = makeDcm("1.2.840.10008.1.2.5", true, 12, 2, s => {
            // Pixel data tag, OB, two reserved bytes and an undefined length, written by hand
            // because the value is a run of items.
            s.Write(new byte[] { 0xE0, 0x7F, 0x10, 0x00, 0x4F, 0x42, 0, 0, 0xFF, 0xFF, 0xFF, 0xFF }, 0, 12);
            // An empty first item stands for the basic offset table, so frames start at the second
            // item.
            DcmBytes.ele(s, 0xFFFE, 0xE000, null, new byte[0]);
            for (int f = 0; f < 2; f++) DcmBytes.ele(s, 0xFFFE, 0xE000, null, rleFrame(abyFrame(12, f)));
            // The sequence delimitation item closes the pixel data.
            DcmBytes.ele(s, 0xFFFE, 0xE0DD, null, new byte[0]);
        });
        dcmFile df = load(strPath);
        Assert.Same(FmtDcm.rle, df.fmtDcm);
        Assert.Equal(2, df.iDepth);
        Assert.Equal(2, df.iFrameCount);
        for (int f = 0; f < 2; f++) {
            Plane pl = df.plImgNo(f);
            Assert.True(null != pl, df.strError);
            Assert.Equal(0, maxDiff(pl, 12, f));
        }
    }
}
