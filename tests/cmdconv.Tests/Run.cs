using System;
using System.Diagnostics;
using System.IO;

// Starts a program of the toolkit (copied beside this test assembly) as its users do:
// MONO_IOMAP=all mono <program>.exe <arguments>.
static class Run
{
    public static string Dir { get { return AppDomain.CurrentDomain.BaseDirectory; } }

    // Console output (stderr and stdout) is returned in strOut; strCwd is the folder it is started in.
    public static int Exe(string strExe, string strArgs, out string strOut, string strCwd = null)
    {
        return start(strExe, strArgs, true, null, out strOut, strCwd);
    }

    // For a launcher: its output is not taken, as the program it starts keeps the same console.
    public static int Launch(string strExe, string strArgs, string strViewerLog)
    {
        string strOut;
        return start(strExe, strArgs, false, strViewerLog, out strOut);
    }

    static int start(string strExe, string strArgs, bool isRedirect, string strViewerLog, out string strOut, string strCwd = null)
    {
        ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(Dir, strExe) + "\" " + strArgs);
        psi.UseShellExecute = false;
        psi.WorkingDirectory = strCwd;
        psi.RedirectStandardError = isRedirect;
        psi.RedirectStandardOutput = isRedirect;
        psi.EnvironmentVariables["MONO_IOMAP"] = "all";
        if (strViewerLog != null) { psi.EnvironmentVariables["DCM_VIEWER_LOG"] = strViewerLog; }
        using (Process prc = Process.Start(psi))
        {
            System.Threading.Tasks.Task<string> tErr = isRedirect ? prc.StandardError.ReadToEndAsync() : null;
            System.Threading.Tasks.Task<string> tOut = isRedirect ? prc.StandardOutput.ReadToEndAsync() : null;
            if (!prc.WaitForExit(60000)) { prc.Kill(); throw new TimeoutException(strExe + " " + strArgs); }
            strOut = isRedirect ? tErr.Result + tOut.Result : null;
            return prc.ExitCode;
        }
    }

    public static string TempDir()
    {
        string str = Path.Combine(Path.GetTempPath(), "cmdconv_t_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(str);
        return str;
    }
}
