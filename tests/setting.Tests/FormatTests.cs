/*
 * Tests dcm_lib's readers for MetaImage header/raw pairs, NIfTI, Analyze 7.5 and PNG, plus the
 * FormRawParam dialog that sizes a raw file. Each test writes its inputs into its own temporary
 * folder, which Dispose deletes, since xUnit builds a new instance for each test. The shorts and
 * header helpers build the file bytes. frame hands a RawFile and a frame number to a dcmSlice2 and
 * takes its Plane, so pixels are checked as bytes through DcmBytes.pixels. The loaders return
 * false on success and true on failure.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using dcm_lib;
using img_prinerix;
using Xunit;

// dcm_lib's other formats, each read from a file made here, through a dcmSlice2 into a Plane.
public class FormatTests : IDisposable
{
    /// <summary>
    /// The folder is created as the field is initialised, and its GUID name keeps parallel tests
    /// and runs apart.
    /// </summary>
    readonly string m_strDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "fmt_" + Guid.NewGuid().ToString("N"))).FullName;
    /// <summary>
    /// Deletes recursively, which also takes the cache subfolder that the Analyze test writes.
    /// </summary>
    public void Dispose() { Directory.Delete(m_strDir, true); }

    string write(string strName, byte[] aby) { string str = Path.Combine(m_strDir, strName); File.WriteAllBytes(str, aby); return str; }

    /// <summary>
    /// Keeps only the low 16 bits of each value. For example, 258 big endian gives 01 02, and -2
    /// little endian gives FE FF.
    /// </summary>
    static byte[] shorts(bool isBig, params int[] ai)
    {
        byte[] aby = new byte[ai.Length * 2];
        for (int i = 0; i < ai.Length; i++)
        {
            aby[2 * i + (isBig ? 1 : 0)] = (byte)ai[i];
            aby[2 * i + (isBig ? 0 : 1)] = (byte)(ai[i] >> 8);
        }
        return aby;
    }

    // a 348-byte NIfTI-1 / Analyze 7.5 header
    static byte[] header(bool isBig, short[] ai16Dim, short i16Type, short i16BitPix, float fVoxOffset, float fSlope, float fInter, string strMagic)
    {
        // The stream is made over a fixed 348-byte array, so every write lands inside it and
        // ToArray returns exactly 348 bytes, with unwritten fields left zero.
        MemoryStream ms = new MemoryStream(new byte[348]);
        BinaryWriter bw = new BinaryWriter(ms);
        // BitConverter gives machine order, so the bytes are reversed when isBig is set, which
        // gives big endian on a little-endian machine.
        Action<byte[]> put = aby => { if (isBig) Array.Reverse(aby); bw.Write(aby); };
        put(BitConverter.GetBytes(348));
        // Offset 38 is the regular flag, 40 is dim[8], 70 is datatype and 72 is bitpix. Offset 76
        // is pixdim[8], followed by vox_offset, scl_slope and scl_inter.
        ms.Position = 38; bw.Write((byte)'r');
        ms.Position = 40; foreach (short s in ai16Dim) put(BitConverter.GetBytes(s));
        ms.Position = 70; put(BitConverter.GetBytes(i16Type)); put(BitConverter.GetBytes(i16BitPix));
        ms.Position = 76; foreach (float f in new float[] { 1, 0.5f, 0.5f, 2, 1, 1, 1, 1 }) put(BitConverter.GetBytes(f));
        put(BitConverter.GetBytes(fVoxOffset)); put(BitConverter.GetBytes(fSlope)); put(BitConverter.GetBytes(fInter));
        // The magic is padded with NULs and cut to four bytes, so "n+1" is written as n, +, 1,
        // NUL.
        ms.Position = 344; bw.Write(System.Text.Encoding.ASCII.GetBytes((strMagic + "\0\0\0\0").Substring(0, 4)));
        return ms.ToArray();
    }

    static Plane frame(RawFile raw, int iNo)
    {
        dcmSlice2 slice = new dcmSlice2();
        slice.assignRawNo(raw, iNo);
        return slice.plImg;
    }

    [Fact]
    public void MhdRawPairLoads()
    {
        // DimSize 3 2 2 gives frames 3 wide and 2 high, two of them. Only the first two spacings
        // are checked as the pixel size.
        write("v.mhd", System.Text.Encoding.ASCII.GetBytes("NDims = 3\nDimSize = 3  2 2\nElementSpacing = 0.5  0.25 4\nElementType = MET_SHORT\nElementDataFile = v.raw\n"));
        string strRaw = write("v.raw", shorts(false, -5, 0, 5, 10, 15, 20, 100, 101, 102, 103, 104, 105));
        string strErr;
        RawParam rp = Mhd.loadParamFromFile(Path.Combine(m_strDir, "v.mhd"), out strErr);
        Assert.Null(strErr);
        Assert.Equal(Plane.TypData.TYP_SIGN_SHORT, rp.numType);
        Assert.Equal(new double[] { 0.5, 0.25 }, rp.adSzPix);
        RawFile raw = new RawFile(rp);
        // Twelve shorts split into two frames of six, and frame 1 holds the last six values.
        Assert.False(raw.loadFile(strRaw));
        Assert.Equal(2, raw.iFrameCount);
        Plane pl = frame(raw, 1);
        Assert.Equal(3, pl.iPxWid);
        Assert.Equal(2, pl.iPxHei);
        Assert.Equal(shorts(false, 100, 101, 102, 103, 104, 105), DcmBytes.pixels(pl));
        Assert.Equal(shorts(false, -5, 0, 5, 10, 15, 20), DcmBytes.pixels(frame(raw, 0)));
    }

    [Fact]
    public void NiftiLoadsWithOffsetAndRescale()
    {
        // The dims give one 2 by 2 frame. Datatype 4 with 16 bits is signed short, vox_offset 352
        // puts the data 4 bytes past the header, and the slope is 2 with intercept -10.
        byte[] abyHdr = header(false, new short[] { 3, 2, 2, 1, 1, 1, 1, 1 }, 4, 16, 352, 2, -10, "n+1");
        byte[] abyNii = new byte[352 + 8];
        abyHdr.CopyTo(abyNii, 0);
        shorts(false, 1, 2, 3, 4).CopyTo(abyNii, 352);
        string str = write("v.nii", abyNii);
        NifAna nif = new NifAna(true, abyNii.Length);
        // The stored values come back unchanged, while slope and intercept go to the Plane's dRS
        // and dRI rather than into the pixels.
        Assert.False(nif.loadFromFile(str));
        RawParam rp = new RawParam();
        nif.saveAsRParam(rp);
        Assert.Equal(352, rp.lOffset);
        RawFile raw = new RawFile(rp);
        raw.loadFile(str);
        Plane pl = frame(raw, 0);
        Assert.Equal(shorts(false, 1, 2, 3, 4), DcmBytes.pixels(pl));
        Assert.Equal(2, pl.dRS);
        Assert.Equal(-10, pl.dRI);
    }

    [Fact]
    public void NiftiRgb24IsThreeSamplesOf8Bits()
    {
        NifAna nif = new NifAna(true, 352 + 6);
        // Datatype 128 with 24 bits is RGB24, read as three unsigned byte samples per pixel.
        nif.loadFromAby(header(false, new short[] { 2, 2, 1, 1, 1, 1, 1, 1 }, 128, 24, 352, 0, 0, "n+1"));
        RawParam rp = new RawParam();
        nif.saveAsRParam(rp);
        Assert.Equal(Plane.TypData.TYP_UNS_CHAR, rp.numType);
        Assert.Equal(3, rp.iSamples);
        // A loader returning true means it failed.
        Assert.True(new NifAna(true, 0).loadFromFile(write("empty.nii", new byte[0])));    // an empty file fails
    }

    [Fact]
    public void AnalyzeBigEndianPairReadsTheSameAfterTheFrameIsDropped()
    {
        // The dims give 2 by 1 pixels in 2 slices. vox_offset 0 suits the separate .img file, and
        // the empty magic marks Analyze.
        string strHdr = write("a.hdr", header(true, new short[] { 4, 2, 1, 2, 1, 0, 0, 0 }, 4, 16, 0, 0, 0, ""));
        // The big-endian values are compared as little-endian bytes, so the header's byte order
        // must carry over into the swap.
        string strImg = write("a.img", shorts(true, 258, -2, 1000, 7));
        NifAna nif = new NifAna(false, 8);
        Assert.False(nif.loadFromFile(strHdr));
        Assert.True(nif.isBigEndian);
        RawParam rp = new RawParam();
        nif.saveAsRParam(rp);
        RawFile raw = new RawFile(rp);
        raw.loadFile(strImg);
        // The cache folder is set before the first frame is loaded, because dropping the frame
        // later writes into it.
        raw.strImgCacheDir = Path.Combine(m_strDir, "cache");
        Assert.Equal(shorts(false, 258, -2), DcmBytes.pixels(frame(raw, 0)));
        Assert.True(raw.isImgFrameCachedOnMem(0));
        // dropped from memory (and written to the file cache), then read from the file buffer again
        Assert.False(raw.saveMemImgFrame(0, true, false));
        Assert.True(raw.isImgFrameCachedOnFile(0));
        Assert.False(raw.isImgFrameCachedOnMem(0));
        Assert.Equal(shorts(false, 258, -2), DcmBytes.pixels(frame(raw, 0)));
        Assert.Equal(shorts(false, 1000, 7), DcmBytes.pixels(frame(raw, 1)));

        RawParam rp4 = new RawParam();      // four samples, but the sample order names three: no frame
        rp4.iWidth = 1; rp4.iHeight = 1; rp4.iSamples = 4; rp4.numType = Plane.TypData.TYP_UNS_CHAR;
        RawFile raw4 = new RawFile(rp4);
        Assert.False(raw4.loadFile(write("c.raw", new byte[] { 1, 2, 3, 4 })));
        // true here means the frame failed to load.
        Assert.True(raw4.loadImgFrame(0));
    }

    [Fact]
    public void PngLoadsThroughImgFile()
    {
        string str = Path.Combine(m_strDir, "g.png");
        using (Bitmap bmp = new Bitmap(3, 2))
        {
            for (int y = 0; y < 2; y++)
                for (int x = 0; x < 3; x++)
                    bmp.SetPixel(x, y, Color.FromArgb(40 * x + 100 * y, 40 * x + 100 * y, 40 * x + 100 * y));
            bmp.Save(str, ImageFormat.Png);
        }
        ImgFile img = new ImgFile(new ImgParam());
        Assert.False(img.loadFile(str));
        dcmSlice2 slice = new dcmSlice2();
        slice.assignImg(img);
        Plane pl = slice.plImg;
        Assert.Equal(1, pl.iSmpPerPx);
        Assert.Equal(new byte[] { 0, 40, 80, 100, 140, 180 }, DcmBytes.pixels(pl));
    }

    [Fact]
    public void FormRawParamCountsTheSlicesAndBytesLeftInTheFile()
    {
        RawParam rp = new RawParam();
        rp.iWidth = 4; rp.iHeight = 3; rp.iSlices = 2; rp.numType = Plane.TypData.TYP_SIGN_SHORT;
        // With 4 by 3 signed shorts, each slice is 24 bytes, so a 50-byte file holds 2 slices with
        // 2 bytes left.
        rp.lByLenFile = 50; rp.strFilePath = Path.Combine(m_strDir, "v.raw");
        using (FormRawParam frm = new FormRawParam())
        {
            frm.rawPram = rp;
            frm.Show();
            Application.DoEvents();
            Func<string, Control> ctl = strName => frm.Controls.Find(strName, true)[0];
            Assert.Equal("2", ctl("txtBImgSlices").Text);    // two 24-byte slices, 2 bytes left
            Assert.Equal("2", ctl("txtBRemain").Text);
            ((NumericUpDown)ctl("numImgWidth")).Value = 5;     // 30-byte slices: one fits, the two asked for need 10 more
            Assert.Equal("1", ctl("txtBImgSlices").Text);
            Assert.Equal("-10", ctl("txtBRemain").Text);
            // The slice count turns this colour when the file is too short for it.
            Assert.Equal(Color.LightSalmon, ctl("numImgSlices").BackColor);
            ((Button)ctl("btnOk")).PerformClick();
        }
        // OK writes the edited width back into the RawParam it was given.
        Assert.Equal(5, rp.iWidth);

        RawParam rp2 = new RawParam();      // no file path and no UIDs: the form names none and still recalculates
        rp2.iWidth = 5; rp2.iHeight = 3; rp2.iSlices = 2; rp2.numType = Plane.TypData.TYP_SIGN_SHORT;
        rp2.lByLenFile = 50;
        using (FormRawParam frm = new FormRawParam())
        {
            frm.rawPram = rp2;
            frm.Show();
            Application.DoEvents();
            ((NumericUpDown)frm.Controls.Find("numImgWidth", true)[0]).Value = 4;
            Assert.Equal("2", frm.Controls.Find("txtBImgSlices", true)[0].Text);
        }
    }
}
