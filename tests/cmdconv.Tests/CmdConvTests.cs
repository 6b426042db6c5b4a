/*
 * Runs cmd_conv.exe as a separate process on DICOM files made with Dcm.Write in a fresh temporary
 * folder, then checks the files it leaves and the text it writes to the error stream. Covers each
 * /mode value with image, XML and DICOM output, /maxfrm, /script and /pathcmd, and the refusal of
 * bad options.
 */
using System;
using System.Drawing;
using System.IO;
using Xunit;

// cmd_conv.exe run as its users run it (MONO_IOMAP=all mono cmd_conv.exe ...) on temporary folders
// with Linux paths.
public class CmdConvTests
{
    /// <summary>
    /// The bitmap is read inside a using block, so it is disposed before its size is returned.
    /// </summary>
    static Size szImg(string strPath) { using (Bitmap bmp = new Bitmap(strPath)) { return bmp.Size; } }

    [Fact]
    public void DirDirExportsEveryFrameOfEachFileInItsOwnSizeWithXmlAndLog()
    {
        string strDir = Run.TempDir();
        string strIn = Path.Combine(strDir, "in"), strOut = Path.Combine(strDir, "out"), strLog = Path.Combine(strDir, "log.txt");
        Dcm.Write(Path.Combine(strIn, "a.dcm"), 64, 128, 1, "P001", "1.2.3.1");
        Dcm.Write(Path.Combine(strIn, "b.dcm"), 32, 32, 2, "P002", "1.2.3.2");
        Dcm.Write(Path.Combine(strIn, "sub", "c.dcm"), 16, 16, 1, "P003", "1.2.3.3");
        File.WriteAllText(Path.Combine(strIn, "note.txt"), "no DICOM");
        Directory.CreateDirectory(strOut);
        string strErr;
        Run.Exe("cmd_conv.exe", "/mode dir_dir /indir " + strIn + " /outdir " + strOut + " /insubdir true /fmt png xml /logfile " + strLog + " /loglevel 2", out strErr);

        // Size takes the width first, so 128 by 64 is the pair 64, 128 given to Dcm.Write in the
        // other order.
        Assert.Equal(new Size(128, 64), szImg(Path.Combine(strOut, "a.png")));
        // A file with two frames gets its frame index in each name; a one-frame file keeps its
        // plain name.
        Assert.Equal(new Size(32, 32), szImg(Path.Combine(strOut, "b.0.png")));
        Assert.True(File.Exists(Path.Combine(strOut, "b.1.png")));
        Assert.Equal(new Size(16, 16), szImg(Path.Combine(strOut, "sub", "c.png")));
        Assert.Contains("<", File.ReadAllText(Path.Combine(strOut, "sub", "c.xml")));
        // Seven fits four images plus one XML file for each of the three DICOM inputs; note.txt
        // adds only a log line.
        Assert.Equal(7, Directory.GetFiles(strOut, "*", SearchOption.AllDirectories).Length);
        string strLogText = File.ReadAllText(strLog);
        Assert.Contains("FILE: non-DICOM: " + Path.Combine(strIn, "note.txt"), strLogText);
        Assert.Contains("STATUS: process finished.", strLogText);
    }

    [Fact]
    public void FileDirWritesDicomAfterScriptWithoutImageFormat()
    {
        string strDir = Run.TempDir();
        string strIn = Path.Combine(strDir, "a.dcm"), strOut = Path.Combine(strDir, "out"), strScr = Path.Combine(strDir, "s.dcmcs");
        Dcm.Write(strIn, 8, 8, 1, "P001", "1.2.3.1");
        File.WriteAllText(strScr, "TAG 0010 0010=overwrite Anon\n");
        Directory.CreateDirectory(strOut);
        string strErr;
        Run.Exe("cmd_conv.exe", "/mode file_dir /infile " + strIn + " /outdir " + strOut + " /fmt dcm /script " + strScr, out strErr);

        // With only dcm in /fmt, one DICOM file is written and no image.
        Assert.Equal(new[] { Path.Combine(strOut, "a.dcm") }, Directory.GetFiles(strOut));
        string strBytes = System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(Path.Combine(strOut, "a.dcm")));
        Assert.Contains("Anon", strBytes);
        // The value the script overwrote must not survive anywhere in the file.
        Assert.DoesNotContain("Doe^John", strBytes);
    }

    [Fact]
    public void FileFileMaxFrmLetsThatManyFramesThrough()
    {
        string strDir = Run.TempDir();
        Dcm.Write(Path.Combine(strDir, "m.dcm"), 8, 8, 3, "P001", "1.2.3.1");
        string strErr;
        // The three-frame input with /maxfrm 2 should give frames 0 and 1 only, each named from
        // the /outfile stem with its index and the jpg extension.
        Run.Exe("cmd_conv.exe", "/mode file_file /infile " + Path.Combine(strDir, "m.dcm") + " /outfile " + Path.Combine(strDir, "x.dcm") + " /fmt jpg /maxfrm 2", out strErr);

        Assert.True(File.Exists(Path.Combine(strDir, "x.0.jpg")));
        Assert.True(File.Exists(Path.Combine(strDir, "x.1.jpg")));
        Assert.False(File.Exists(Path.Combine(strDir, "x.2.jpg")));
    }

    [Fact]
    public void DirFileDirWithRelativeFoldersPlacesOutputByPathCommand()
    {
        string strDir = Run.TempDir();
        Dcm.Write(Path.Combine(strDir, "in", "a.dcm"), 8, 8, 1, "P07", "1.2.3.1");   // written "P07 ", with DICOM's pad space
        Directory.CreateDirectory(Path.Combine(strDir, "out"));
        string strErr;
        // The last argument makes strDir the working directory, so the relative in, out and a.dcm
        // resolve under it.
        Run.Exe("cmd_conv.exe", "/mode dirfile_dir /indir in /infile a.dcm /outdir out /fmt png /pathcmd '{ODIR}\\{TAG 0010 0020}\\{FILENAME}.dcm'", out strErr, strDir);

        // The folder is P07 without the pad space, taken from tag 0010 0020 through the path
        // command.
        Assert.True(File.Exists(Path.Combine(strDir, "out", "P07", "a.png")));
    }

    [Fact]
    public void BadOptionsPrintUsageAndConvertNothing()
    {
        string strDir = Run.TempDir();
        Dcm.Write(Path.Combine(strDir, "a.dcm"), 8, 8, 1, "P001", "1.2.3.1");
        string strErr;
        Run.Exe("cmd_conv.exe", "/mode file_file /infile " + Path.Combine(strDir, "a.dcm") + " /outfile " + Path.Combine(strDir, "x.dcm")
            + " /fmt png bogus /imgw 0 /pathcmd {ODIR}", out strErr);

        // One command line with several faults gives a message for each of them, followed by the
        // usage text.
        Assert.Contains("Failed to interpret the argument for /fmt.", strErr);
        Assert.Contains("The argument for imgw MUST be larger than 0.", strErr);
        Assert.Contains("/pathcmd a_path_cmd and /mode file_file cannot be specified together.", strErr);
        Assert.Contains("Usage: {/mode file_file|file_dir|dirfile_dir|dir_dir}", strErr);
        // Only the input file is left in the folder, so nothing was converted.
        Assert.Single(Directory.GetFiles(strDir));

        Directory.CreateDirectory(Path.Combine(strDir, "out"));   // DICOM output without the script it names
        Run.Exe("cmd_conv.exe", "/mode file_dir /infile " + Path.Combine(strDir, "a.dcm") + " /outdir " + Path.Combine(strDir, "out")
            + " /fmt dcm /script " + Path.Combine(strDir, "none.dcmcs"), out strErr);
        // The missing script is caught before conversion, so the output folder stays empty.
        Assert.Contains("The script file does not exist", strErr);
        Assert.Empty(Directory.GetFiles(Path.Combine(strDir, "out")));
    }
}
