using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using buf_prinerix;
using img_prinerix;
using Xunit;

/// <summary>
/// img_prinerix.Plane through the calls dcm_lib, dcm_conv and cmd_conv make: DICOM pixel data
/// out (bufData), display bitmaps (calcBmpFromPlane), lossless JPEG encoded and decoded back (the
/// other codecs: dcmlib.Tests' CodecDcmTests), corrupt codestreams.
/// </summary>
public class PlaneTests
{
    const int W = 48, H = 40;

    /// <summary>A bString viewing the bytes inside a larger buffer, as dcm_lib's bstrImgNo hands them over.</summary>
    static bString bstrView(byte[] abyArg)
    {
        byte[] aby = new byte[abyArg.Length + 16];
        Array.Copy(abyArg, 0, aby, 8, abyArg.Length);
        return new bString(new bBuf(aby), 8, abyArg.Length);
    }

    /// <summary>CT-like signed 16-bit plane: a ramp across 0 with noise.</summary>
    static Plane planeCt()
    {
        Random r = new Random(7);
        short[] a = new short[W * H];
        for (int i = 0; i < a.Length; i++) { a[i] = (short)(-1000 + 50 * (i % W) + 7 * (i / W) + r.Next(30)); }
        return new Plane(a, H, W, 1, 1.0, -1024.0);
    }

    static Plane planeRgb()
    {
        byte[] a = new byte[W * H * 3];
        for (int i = 0; i < W * H; i++) {
            a[3 * i] = (byte)(5 * (i % W));
            a[3 * i + 1] = (byte)(6 * (i / W));
            a[3 * i + 2] = (byte)(2 * (i % W + i / W));
        }
        return new Plane(a, H, W, 3, 1.0, 0.0);
    }

    [Fact]
    public void BufData_RoundTrip_ByteOrderLayoutRescaleAndCache()
    {
        Plane pl = new Plane(new short[] { -1000, -1, 0, 1, 1000, 32767 }, 2, 3, 1, 1.0, -1024.0);

        // big endian, same type and rescale: the bytes read back into a typed array give the same plane
        byte[] aby = pl.bufData(pl.typData, true, false, 2, 3, -1024.0, 1.0).abyData;
        short[] aBack = new short[6];
        for (int i = 0; i < 6; i++) { aBack[i] = (short)(aby[2 * i] << 8 | aby[2 * i + 1]); }
        Assert.Equal(DcmBytes.pixels(pl), DcmBytes.pixels(new Plane(aBack, 2, 3, 1, 1.0, -1024.0)));

        // another type and intercept: stored values follow the rescale (v - 1024 = u - 2048)
        byte[] abyU = pl.bufData(Plane.TypData.TYP_UNS_SHORT, false, false, 2, 3, -2048.0, 1.0).abyData;
        Assert.Equal(24, BitConverter.ToUInt16(abyU, 0));
        Assert.Equal(33791, BitConverter.ToUInt16(abyU, 10));

        // colour by plane (Planar Configuration 1)
        Plane plCol = new Plane(new byte[] { 1, 2, 3, 4, 5, 6 }, 1, 2, 3, 1.0, 0.0);
        Assert.Equal(new byte[] { 1, 4, 2, 5, 3, 6 }, plCol.bufData(plCol.typData, false, true, 1, 2, 0.0, 1.0).abyData);

        // the BinaryFormatter cache keeps the plane
        Plane plCached;
        using (MemoryStream ms = new MemoryStream()) {
            new BinaryFormatter().Serialize(ms, pl);
            ms.Position = 0;
            plCached = (Plane)new BinaryFormatter().Deserialize(ms);
        }
        Assert.Equal(aby, plCached.bufData(plCached.typData, true, false, 2, 3, plCached.dRI, plCached.dRS).abyData);
    }

    [Fact]
    public void CalcBmpFromPlane_WindowSpinMirrorInvert()
    {
        // rescaled values 2v - 100: -100, 0, 100 / 100, 100, -100; window WL 0 WW 200 -> 0, 128, 255
        Plane pl = new Plane(new ushort[] { 0, 50, 100, 100, 100, 0 }, 2, 3, 1, 2.0, -100.0);
        string strErr;
        Bitmap bmp = Plane.calcBmpFromPlane(pl, 0, false, false, new Wlww(0.0, 200.0), out strErr);
        Assert.Null(strErr);
        Assert.Equal(new byte[] { 0, 128, 255 }, new[] { bmp.GetPixel(0, 0).R, bmp.GetPixel(1, 0).G, bmp.GetPixel(2, 0).B });

        // 90 degrees clockwise: 2 wide, 3 high; column 0 is the old bottom row
        bmp = Plane.calcBmpFromPlane(pl, 1, false, false, new Wlww(0.0, 200.0), out strErr);
        Assert.Equal(new Size(2, 3), bmp.Size);
        Assert.Equal(new byte[] { 255, 0, 255, 128, 0, 255 },
            new[] { bmp.GetPixel(0, 0).R, bmp.GetPixel(1, 0).R, bmp.GetPixel(0, 1).R, bmp.GetPixel(1, 1).R, bmp.GetPixel(0, 2).R, bmp.GetPixel(1, 2).R });

        // then mirrored left-right and inverted
        bmp = Plane.calcBmpFromPlane(pl, 1, true, true, new Wlww(0.0, 200.0), out strErr);
        Assert.Equal(new byte[] { 255, 0, 127, 0, 0, 255 },
            new[] { bmp.GetPixel(0, 0).R, bmp.GetPixel(1, 0).R, bmp.GetPixel(0, 1).R, bmp.GetPixel(1, 1).R, bmp.GetPixel(0, 2).R, bmp.GetPixel(1, 2).R });

        // a colour plane stays colour
        bmp = Plane.calcBmpFromPlane(new Plane(new byte[] { 10, 20, 30 }, 1, 1, 3, 1.0, 0.0), 0, false, false, new Wlww(127.5, 255.0), out strErr);
        Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), bmp.GetPixel(0, 0).ToArgb());
    }

    [Fact]
    public void LosslessJpeg_IjgStandIn_SignedAndColourEqual()
    {
        string strErr;
        foreach (Plane pl in new[] { planeCt(), planeRgb() }) {
            byte[] aby = Plane.calcAbyFromPlaneByIjgLess(pl, out strErr);
            Assert.True(aby != null, strErr);
            Plane plDec = Plane.calcPlaneFromBstrImgByIjgLess(bstrView(aby), pl.isSigned, pl.dRS, pl.dRI, out strErr);
            Assert.True(plDec != null, strErr);
            Assert.Equal(DcmBytes.pixels(pl), DcmBytes.pixels(plDec, pl.typData));
        }
    }

    [Fact]
    public void CorruptCodestreams_GiveErrorTextNotCrash()
    {
        // (A broken JPEG-LS stream gives "JPEG-LS: JpegLsDecode error 5: ..." the same way, but
        // CharLS reports it through a C++ exception that costs seconds inside the test host.)
        string strErr;
        byte[] abyIjg = Plane.calcAbyFromPlaneByIjgLess(planeCt(), out strErr);
        for (int i = 40; i < abyIjg.Length; i += 5) { abyIjg[i] ^= 0x5A; }
        Assert.Null(Plane.calcPlaneFromBstrImgByIjgLess(bstrView(abyIjg), true, 1.0, 0.0, out strErr));
        Assert.Contains("Lossless JPEG", strErr);

        Assert.Null(Plane.calcPlaneFromBstrByFreeImage(bstrView(new byte[] { 0xFF, 0x4F, 0xFF, 0x51, 1, 2, 3, 4 }), false, 1.0, 0.0, out strErr));
        Assert.Contains("FreeImage", strErr);

        Assert.Empty(Plane.decodeBstrInRleIntoAby(bstrView(new byte[64]), 16));
    }
}
