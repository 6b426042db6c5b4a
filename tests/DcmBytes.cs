using System;
using System.IO;
using System.Text;

// Test data made in code, shared by the test projects that need a small DICOM file: elements in
// explicit VR little endian, and a file of them with preamble, "DICM" and the file meta group.
static class DcmBytes
{
    public static void ele(Stream s, int iGrp, int iEle, string strVr, string strVal)
    {
        if (strVal.Length % 2 == 1) { strVal += (strVr == "UI") ? "\0" : " "; }
        ele(s, iGrp, iEle, strVr, Encoding.ASCII.GetBytes(strVal));
    }

    public static void ele(Stream s, int iGrp, int iEle, string strVr, byte[] abyVal)
    {
        BinaryWriter bw = new BinaryWriter(s);
        bw.Write((ushort)iGrp); bw.Write((ushort)iEle); bw.Write(Encoding.ASCII.GetBytes(strVr));
        if (strVr == "OB" || strVr == "OW") { bw.Write((ushort)0); bw.Write((uint)abyVal.Length); }
        else { bw.Write((ushort)abyVal.Length); }
        bw.Write(abyVal);
        bw.Flush();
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
}
