using System;
using System.IO;
using System.Text;
using img_prinerix;

// Test data made in code, shared by the test projects that need a small DICOM file: elements in
// explicit VR (implicit where the VR is null, as items are), little or big endian, and a file of them
// with preamble, "DICM" and the file meta group; and the pixel bytes a Plane gives for DICOM.
static class DcmBytes
{
    public static void ele(Stream s, int iGrp, int iEle, string strVr, string strVal, bool isBig = false)
    {
        if (strVal.Length % 2 == 1) { strVal += (strVr == "UI") ? "\0" : " "; }
        ele(s, iGrp, iEle, strVr, Encoding.ASCII.GetBytes(strVal), isBig);
    }

    public static void ele(Stream s, int iGrp, int iEle, string strVr, byte[] abyVal, bool isBig = false)
    {
        num(s, iGrp, 2, isBig); num(s, iEle, 2, isBig);
        if (strVr == null) { num(s, abyVal.Length, 4, isBig); }
        else {
            s.Write(Encoding.ASCII.GetBytes(strVr), 0, 2);
            if (strVr == "OB" || strVr == "OW") { num(s, 0, 2, isBig); num(s, abyVal.Length, 4, isBig); }
            else { num(s, abyVal.Length, 2, isBig); }
        }
        s.Write(abyVal, 0, abyVal.Length);
    }

    static void num(Stream s, long lVal, int iLen, bool isBig)
    {
        for (int i = 0; i < iLen; i++) { s.WriteByte((byte)(lVal >> (8 * (isBig ? iLen - 1 - i : i)))); }
    }

    /// <summary>Preamble, "DICM", the meta group's length element, the meta group, then the data set.</summary>
    public static void writeFile(string strPath, MemoryStream msMeta, MemoryStream msData)
    {
        using (FileStream fs = File.Create(strPath))
        {
            fs.Write(new byte[128], 0, 128);
            fs.Write(Encoding.ASCII.GetBytes("DICM"), 0, 4);
            ele(fs, 0x0002, 0x0000, "UL", BitConverter.GetBytes((uint)msMeta.Length));
            msMeta.WriteTo(fs); msData.WriteTo(fs);
        }
    }

    /// <summary>The plane's stored values as DICOM pixel data: its own rescale, little endian, pixel by pixel, in its own type or typArg.</summary>
    public static byte[] pixels(Plane pl) { return pixels(pl, pl.typData); }

    public static byte[] pixels(Plane pl, Plane.TypData typArg)
    {
        return pl.bufData(typArg, false, false, pl.iPxHei, pl.iPxWid, pl.dRI, pl.dRS).abyData;
    }
}
