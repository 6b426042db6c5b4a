using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Xunit;

// conveyer.exe: starts dcm_viewer.exe (here the stand-in, which writes the arguments it got to
// $DCM_VIEWER_LOG) beside itself, quoting each argument; window commands only reach a running viewer.
public class ConveyerTests
{
    static string readLog(string strLog, int iLines)
    {
        for (int i = 0; i < 100; i++)
        {
            if (File.Exists(strLog) && iLines <= File.ReadAllLines(strLog).Length) { break; }
            Thread.Sleep(100);
        }
        return File.Exists(strLog) ? File.ReadAllText(strLog) : "";
    }

    static List<int> idsViewer(string strName = "dcm_viewer")
    {
        return new List<System.Diagnostics.Process>(rem_obj.RemObjProc.aprcByName(strName)).ConvertAll(p => p.Id);
    }

    [Fact]
    public void ViewerStartsWithQuotedArgumentsAndTakesExitWhileRunning()
    {
        string strDir = Run.TempDir();
        string strLog = Path.Combine(strDir, "viewer.log");
        List<int> lstBefore = idsViewer();
        // "a b" keeps its blank, an empty argument stays, an argument already in quotes is not quoted twice
        Run.Launch("conveyer.exe", "dcm_viewer 'a b' '' '\"c d\"' x.dcm", strLog);
        Assert.Equal("\"a b\" \"\" \"c d\" \"x.dcm\"\n", readLog(strLog, 1));

        // a window command goes to the running viewer (asked over IPC first)
        Thread.Sleep(2000);
        List<int> lstStarted = idsViewer().FindAll(i => !lstBefore.Contains(i));
        Assert.Single(lstStarted);
        Run.Launch("conveyer.exe", "dcm_viewer /Exit", strLog);
        Assert.EndsWith("\"/Exit\"\n", readLog(strLog, 2));
        for (int i = 0; i < 100 && idsViewer().Contains(lstStarted[0]); i++) { Thread.Sleep(100); }
        Assert.DoesNotContain(lstStarted[0], idsViewer());
    }

    [Fact]
    public void WindowCommandsWithoutRunningProgramStartNothing()
    {
        string strDir = Run.TempDir();
        string strLog = Path.Combine(strDir, "viewer.log");
        List<int> lstPacs = idsViewer("pacs_client");
        // conveyer runs to its end (exit code 0, no error form) and starts neither program
        Assert.Equal(0, Run.Launch("conveyer.exe", "dcm_viewer /Maximize /Top", strLog));
        Assert.Equal(0, Run.Launch("conveyer.exe", "pacs_client /Search /OpenAll", strLog));
        Thread.Sleep(1000);
        Assert.False(File.Exists(strLog));
        Assert.Empty(idsViewer("pacs_client").FindAll(i => !lstPacs.Contains(i)));
    }
}
