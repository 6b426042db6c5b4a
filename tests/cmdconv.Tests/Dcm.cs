/*
 * Builds a small DICOM Part 10 file for tests. The group 2 meta elements are written to a memory
 * stream first so that their byte count is known. The file then gets the 128-byte preamble,
 * "DICM", the meta group length, the meta bytes and the dataset, with the pixel data last.
 */
using System;
using System.IO;
using System.Text;

// Writes a small DICOM file (explicit VR little endian, 12-bit MONOCHROME2 CT) for the tests.
static class Dcm
{
    static void el(BinaryWriter bw, int g, int e, string vr, byte[] val) { DcmBytes.ele(bw.BaseStream, g, e, vr, val); }
    /// <summary>
    /// Pads odd-length text to the even length DICOM values need: UIDs take NUL and other text a
    /// space, so the 25-character SOP class UID becomes 26 bytes and "MONOCHROME2" becomes
    /// "MONOCHROME2 ".
    /// </summary>
    static byte[] s(string str, char chPad = ' ') { if (str.Length % 2 == 1) { str += chPad; } return Encoding.ASCII.GetBytes(str); }
    static byte[] us(int i) { return BitConverter.GetBytes((ushort)i); }

    public static void Write(string strPath, int iRows, int iCols, int iFrames, string strPtId, string strUid)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(strPath));
        MemoryStream msMeta = new MemoryStream();
        BinaryWriter bwM = new BinaryWriter(msMeta);
        el(bwM, 2, 1, "OB", new byte[] { 0, 1 });
        el(bwM, 2, 2, "UI", s("1.2.840.10008.5.1.4.1.1.2", '\0'));
        el(bwM, 2, 3, "UI", s(strUid, '\0'));
        el(bwM, 2, 0x10, "UI", s("1.2.840.10008.1.2.1", '\0'));
        using (BinaryWriter bw = new BinaryWriter(File.Create(strPath)))
        {
            bw.Write(new byte[128]); bw.Write(Encoding.ASCII.GetBytes("DICM"));
            // The meta group length must equal the byte count of the group 2 elements that follow
            // it, which is why they were built in msMeta first.
            el(bw, 2, 0, "UL", BitConverter.GetBytes((uint)msMeta.Length));
            bw.Write(msMeta.ToArray());
            el(bw, 8, 0x16, "UI", s("1.2.840.10008.5.1.4.1.1.2", '\0'));
            el(bw, 8, 0x18, "UI", s(strUid, '\0'));
            el(bw, 8, 0x60, "CS", s("CT"));
            el(bw, 0x10, 0x10, "PN", s("Doe^John"));
            el(bw, 0x10, 0x20, "LO", s(strPtId));
            el(bw, 0x28, 2, "US", us(1));
            el(bw, 0x28, 4, "CS", s("MONOCHROME2"));
            // Number of Frames is written only for multi-frame files.
            if (1 < iFrames) { el(bw, 0x28, 8, "IS", s(iFrames.ToString())); }
            el(bw, 0x28, 0x10, "US", us(iRows));
            el(bw, 0x28, 0x11, "US", us(iCols));
            el(bw, 0x28, 0x100, "US", us(16));
            el(bw, 0x28, 0x101, "US", us(12));
            el(bw, 0x28, 0x102, "US", us(11));
            el(bw, 0x28, 0x103, "US", us(0));
            el(bw, 0x28, 0x1050, "DS", s("1000"));
            el(bw, 0x28, 0x1051, "DS", s("2000"));
            byte[] abyPx = new byte[iFrames * iRows * iCols * 2];
            // Each stored value is (i % 16) * 256 + (i * 7 & 0xFF), at most 4095, so it fits the
            // 12 stored bits; for example, i = 3 gives 3 * 256 + 21 = 789.
            for (int i = 0; i < abyPx.Length / 2; i++) { abyPx[2 * i] = (byte)(i * 7); abyPx[2 * i + 1] = (byte)(i % 16); }
            el(bw, 0x7fe0, 0x10, "OW", abyPx);
        }
    }
}
