/*
 * Builds small DICOM files in code for the movers tests: Write collects the file meta group and
 * the dataset in two memory streams through DcmBytes.ele, then hands both to DcmBytes.writeFile,
 * while TempDir gives a test its own new folder.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using static DcmBytes;

// Test data made in code: a small DICOM file (explicit VR little endian) with the tags the movers read.
static class TestDcm
{
    public static void Write(string strPath, string strPtId, string strStDate, string strStUid, string strSeUid,
                             string strInUid, string strSeDesc, string strSeTime)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(strPath));
        // The meta group (group 0002) is kept apart from the dataset, so writeFile receives them
        // as two separate streams.
        MemoryStream msMeta = new MemoryStream(), msData = new MemoryStream();
        ele(msMeta, 0x0002, 0x0001, "OB", new byte[] { 0, 1 });
        ele(msMeta, 0x0002, 0x0002, "UI", "1.2.840.10008.5.1.4.1.1.7");
        // The instance UID goes into both the meta group and the dataset (0008,0018), so the two
        // always agree.
        ele(msMeta, 0x0002, 0x0003, "UI", strInUid);
        ele(msMeta, 0x0002, 0x0010, "UI", "1.2.840.10008.1.2.1");
        ele(msData, 0x0008, 0x0016, "UI", "1.2.840.10008.5.1.4.1.1.7");
        ele(msData, 0x0008, 0x0018, "UI", strInUid);
        ele(msData, 0x0008, 0x0020, "DA", strStDate);
        ele(msData, 0x0008, 0x0021, "DA", strStDate);
        ele(msData, 0x0008, 0x0030, "TM", "101500");
        ele(msData, 0x0008, 0x0031, "TM", strSeTime);
        ele(msData, 0x0008, 0x0060, "CS", "CT");
        ele(msData, 0x0008, 0x103E, "LO", strSeDesc);
        ele(msData, 0x0010, 0x0010, "PN", "DOE^JOHN");
        ele(msData, 0x0010, 0x0020, "LO", strPtId);
        ele(msData, 0x0020, 0x000D, "UI", strStUid);
        ele(msData, 0x0020, 0x000E, "UI", strSeUid);
        ele(msData, 0x0028, 0x0002, "US", BitConverter.GetBytes((ushort)1));
        ele(msData, 0x0028, 0x0004, "CS", "MONOCHROME2");
        // Two rows by two columns of 16-bit samples, so the pixel data element below needs 2 × 2 ×
        // 2 = 8 bytes.
        ele(msData, 0x0028, 0x0010, "US", BitConverter.GetBytes((ushort)2));
        ele(msData, 0x0028, 0x0011, "US", BitConverter.GetBytes((ushort)2));
        ele(msData, 0x0028, 0x0100, "US", BitConverter.GetBytes((ushort)16));
        ele(msData, 0x0028, 0x0101, "US", BitConverter.GetBytes((ushort)12));
        ele(msData, 0x0028, 0x0102, "US", BitConverter.GetBytes((ushort)11));
        ele(msData, 0x0028, 0x0103, "US", BitConverter.GetBytes((ushort)0));
        ele(msData, 0x7FE0, 0x0010, "OW", new byte[8]);
        DcmBytes.writeFile(strPath, msMeta, msData);
    }

    public static string TempDir()
    {
        // A GUID in "N" form (32 hex digits, no hyphens) keeps the folders of concurrent tests
        // apart.
        string str = Path.Combine(Path.GetTempPath(), "movers_t_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(str);
        return str;
    }
}
