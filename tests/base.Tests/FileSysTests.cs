/*
 * Tests MyPath's helpers on paths that mix '\' and '/', its upward search for the nearest existing
 * folder, and ShellLink, which saves a link file and reads it back. Every test works on plain
 * strings or in the temp folder, and the link test deletes each file it makes.
 */
using System.IO;
using FileSysPrinerix;
using Xunit;

public class FileSysTests
{
    [Fact]
    public void MyPathSplitsBothSeparators()
    {
        string strDir, strFile, strStem, strExt;
        // Either separator ends the folder part, so the split falls at the last one, the '/', and
        // the dot in p1.x stays in the folder name.
        MyPath.splitPathToDirFile(@"D:\in\p1.x/a.b.dcm", out strDir, out strFile);
        Assert.Equal(@"D:\in\p1.x", strDir);
        Assert.Equal("a.b.dcm", strFile);
        // The only dot lies before the last separator, so it marks no extension: the stem keeps
        // the whole path and the extension is empty.
        MyPath.splitPathToStemExt(@"sub/p1.x\a", out strStem, out strExt);
        Assert.Equal(@"sub/p1.x\a", strStem);
        Assert.Equal("", strExt);
        Assert.Equal(".dcm", MyPath.strExtFromFile("/tmp/x/a.b.dcm"));
        Assert.Equal("", MyPath.strPathDirFromFile("a.dcm"));
        // Blanks and a trailing separator are trimmed, while a drive root keeps its '\'.
        Assert.Equal("/tmp/x", MyPath.formatPath(" /tmp/x/ "));
        Assert.Equal(@"C:\", MyPath.formatPath(@"C:\"));
    }

    [Fact]
    public void MyPathFindsNearestExistingFolder()
    {
        string strTmp = MyPath.formatPath(Path.GetTempPath());
        // Two missing levels joined with mixed separators are dropped up to the temp folder; a
        // relative path with no existing part gives the empty string.
        Assert.Equal(strTmp, MyPath.strPathDirExistUp(strTmp + "/no_such_dir\\deeper", true));
        Assert.Equal("", MyPath.strPathDirExistUp(@"no_such_rel\dir", true));
        Assert.True(MyPath.existDirOrUncComputer(strTmp));
        Assert.False(MyPath.existDirOrUncComputer(strTmp + "/no_such_dir"));
    }

    [Fact]
    public void ShellLinkSaveThenRead()
    {
        string strLnk = Path.GetTempFileName() + ".lnk";
        ShellLink slnk = new ShellLink();
        slnk.TargetPath = @"D:\archive\Study 01\患者";
        slnk.Description = "DICOM folder";
        slnk.DisplayMode = ShellLink.ShellLinkDisplayMode.efcNormalWindow;
        slnk.Save(strLnk);

        ShellLink slnkRead = new ShellLink(strLnk);
        Assert.Equal(@"D:\archive\Study 01\患者", slnkRead.TargetPath);
        Assert.Equal("DICOM folder", slnkRead.Description);
        Assert.Equal(ShellLink.ShellLinkDisplayMode.efcNormalWindow, slnkRead.DisplayMode);
        File.Delete(strLnk);

        // any other file is refused
        File.WriteAllText(strLnk, "not a link");
        Assert.Throws<InvalidDataException>(() => new ShellLink(strLnk));
        File.Delete(strLnk);
    }
}
