/*
 * Makes the test input in code. TestDcm writes, element by element through DcmBytes, a 32 x 24 CT
 * file with 12 stored bits whose date, slice location, patient ID and name are set per call. Frm
 * wraps dcm_conv's FormMain, runs its load handler, forwards commands to commander and reaches the
 * program's saved settings by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using static DcmBytes;

// Test data made in code: a small 16-bit MONOCHROME2 DICOM file (explicit VR little endian).
static class TestDcm
{
    public const int COLS = 32, ROWS = 24;

    public static void Write(string strPath, string strDate, string strLoc, string strPtId, string strName)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(strPath));
        byte[] abyPix = new byte[COLS * ROWS * 2];
        // Pixel i holds 100 + i % 1000; with 768 pixels the values run from 100 to 867, within 12
        // bits.
        for (int i = 0; i < COLS * ROWS; i++) { BitConverter.GetBytes((ushort)(100 + i % 1000)).CopyTo(abyPix, i * 2); }
        MemoryStream msMeta = new MemoryStream(), msData = new MemoryStream();
        ele(msMeta, 0x0002, 0x0001, "OB", new byte[] { 0, 1 });
        ele(msMeta, 0x0002, 0x0002, "UI", "1.2.840.10008.5.1.4.1.1.2");
        // The instance UID is built from the lengths of the ID and the location: PID0 with -5
        // gives 1.2.3.4.4.2 and PID1 with 0 gives 1.2.3.4.4.1, so the two files made in the test
        // constructor differ.
        ele(msMeta, 0x0002, 0x0003, "UI", "1.2.3.4." + strPtId.Length + "." + strLoc.Length);
        ele(msMeta, 0x0002, 0x0010, "UI", "1.2.840.10008.1.2.1");
        ele(msData, 0x0008, 0x0016, "UI", "1.2.840.10008.5.1.4.1.1.2");
        ele(msData, 0x0008, 0x0018, "UI", "1.2.3.4." + strPtId.Length + "." + strLoc.Length);
        ele(msData, 0x0008, 0x0020, "DA", strDate);
        ele(msData, 0x0008, 0x0060, "CS", "CT");
        ele(msData, 0x0010, 0x0010, "PN", strName);
        ele(msData, 0x0010, 0x0020, "LO", strPtId);
        ele(msData, 0x0020, 0x000D, "UI", "1.2.3.4.5");
        ele(msData, 0x0020, 0x000E, "UI", "1.2.3.4.6");
        ele(msData, 0x0020, 0x0013, "IS", "1");
        ele(msData, 0x0020, 0x1041, "DS", strLoc);
        ele(msData, 0x0028, 0x0002, "US", BitConverter.GetBytes((ushort)1));
        ele(msData, 0x0028, 0x0004, "CS", "MONOCHROME2");
        ele(msData, 0x0028, 0x0010, "US", BitConverter.GetBytes((ushort)ROWS));
        ele(msData, 0x0028, 0x0011, "US", BitConverter.GetBytes((ushort)COLS));
        ele(msData, 0x0028, 0x0100, "US", BitConverter.GetBytes((ushort)16));
        ele(msData, 0x0028, 0x0101, "US", BitConverter.GetBytes((ushort)12));
        ele(msData, 0x0028, 0x0102, "US", BitConverter.GetBytes((ushort)11));
        ele(msData, 0x0028, 0x0103, "US", BitConverter.GetBytes((ushort)0));
        ele(msData, 0x0028, 0x1050, "DS", "600");
        ele(msData, 0x0028, 0x1051, "DS", "1000");
        ele(msData, 0x7FE0, 0x0010, "OW", abyPix);
        DcmBytes.writeFile(strPath, msMeta, msData);
    }

    public static string TempDir()
    {
        string str = Path.Combine(Path.GetTempPath(), "dcmconv_t_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(str);
        return str;
    }
}

// dcm_conv's FormMain as the program runs it: constructed and loaded.
class Frm : Frm<dcm_conv.FormMain>
{
    public Frm()
    {
        Call("FormMain_Load", null, EventArgs.Empty);
        // chkBOverWrite is unchecked on every new form, so each test starts with it off whatever
        // the load set.
        Field<CheckBox>("chkBOverWrite").Checked = false;
    }
    /// <summary>
    /// The argument array is wrapped in object[] so it reaches commander as a single string[]; a
    /// string[] passed straight to an object[] parameter would be taken as the argument list
    /// itself.
    /// </summary>
    public void Commander(params string[] astrArg) { Call("commander", new object[] { astrArg }); }

    public static object Settings
    {
        get { return typeof(dcm_conv.FormMain).Assembly.GetType("dcm_conv.Properties.Settings").GetProperty("Default").GetValue(null); }
    }
    /// <summary>
    /// Changes only the in-memory Settings.Default; the value reaches disk only after Save, which
    /// the password test calls.
    /// </summary>
    public static void Set(string strName, object objVal) { Settings.GetType().GetProperty(strName).SetValue(Settings, objVal); }
}
