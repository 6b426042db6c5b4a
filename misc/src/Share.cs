using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace misc {
    /// <summary>Utility methods and sharing resources.</summary>
    public class Share {
        public static void errMsgBox(Form frmArg, Exception exArg) {
            MessageBox.Show(frmArg,
                Share_str._PROG_ERR + "\n" +
                string.Format(Share_str._EX_MSG, exArg.Message) + "\n" +
                exArg.StackTrace,
                Share_str._ERROR + " | " + (null == frmArg ? "" : frmArg.Text));
        }

        /// <summary>Summarize the error strings.</summary>
        public static void sumStrErr(ref string strErrSumArg, string strErrNewArg) {
            // Appends a new message to the running sum and makes sure a newline separates them. A
            // null new message leaves the sum unchanged.
            if (null == strErrNewArg) {
                return;
            }
            if (null == strErrSumArg) {
                strErrSumArg = strErrNewArg;
                return;
            }
            if (!strErrSumArg.EndsWith("\n")) {
                strErrSumArg += "\n";
            }
            strErrSumArg += strErrNewArg;
        }

        /// <summary>Read Dictionary (key and value pair) from the file specified with absolute path.</summary>
        /// <param name="strPathArg">Path of the file.</param>
        /// <return>Dictionary object.</return>
        public static Dictionary<string, string> getDic(string strPathArg) {
            // Returns null for a null path or a missing file, and an empty or partial dictionary
            // if reading fails.
            if (null == strPathArg) { return null; }
            if (!File.Exists(strPathArg)) { return null; }
            char[] arrDlm = new char[] { '\t' }; // As the delimiter, TAB character only

            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (File.Exists(strPathArg)) {
                try {
                    using (StreamReader sr = new StreamReader(strPathArg)) {
                        string aStr;
                        while ((aStr = sr.ReadLine()) != null) {
                            // Lines starting with '#' are comments. Lines with no tab are skipped,
                            // and only the first tab splits, so values may contain tabs.
                            if (aStr.StartsWith("#")) {
                                continue;
                            }
                            string[] arrTmp = aStr.Split(arrDlm, 2);
                            if (null == arrTmp || arrTmp.Length != 2) {
                                continue;
                            }
                            // A duplicate key throws, the catch ends the reading, and the pairs
                            // read so far are returned.
                            dic.Add(arrTmp[0].Trim(), arrTmp[1].Trim());
                        }
                    }
                } catch {
                }
            }
            return dic;
        }

        /// <summary>
        /// Hands a file or folder to the desktop shell, as Process.Start(path) does (Explorer on Windows).
        /// Mono's Process.Start(path) never reaches its desktop opener, so there xdg-open is started by name.
        /// </summary>
        public static Process openShell(string strPathArg) {
            if (null == Type.GetType("Mono.Runtime")) { return Process.Start(strPathArg); }
            return Process.Start("xdg-open", "\"" + strPathArg.Replace('\\', Path.DirectorySeparatorChar) + "\"");
        }

        /// <summary>Execute an executable on Elevated Authority.</summary>
        /// <param name="strPathExeArg">Executable's absolute path to run.</param>
        /// <param name="strArgsArg">Arguments of executable.</param>
        /// <param name="frmParentArg">Parent form to show dialog.</param>
        /// <param name="isWaitExitArg">Whether to wait.</param>
        /// <param name="isDlgArg">Whether to show a dialog on exit-code is not 0.</param>
        /// <param name="isElevatedArg">Whether to run as an elevated executable.</param>
        /// <return>Whether the executable has exit with exit-code of 0.</return>
        public static bool RunElevated(string strPathExeArg, string strArgsArg, Form frmParentArg,
                bool isWaitExitArg, bool isDlgArg, bool isElevatedArg) {
            if (!File.Exists(strPathExeArg)) {
                return false;
            }

            ProcessStartInfo startInfo = new ProcessStartInfo();
            // The "runas" verb and the error dialog take effect only with UseShellExecute set to
            // true.
            startInfo.UseShellExecute = true;
            startInfo.FileName = strPathExeArg;
            startInfo.Arguments = strArgsArg;
            if (isElevatedArg) {
                startInfo.Verb = "runas";
            }
            if (null != frmParentArg) {
                startInfo.ErrorDialog = true;
                startInfo.ErrorDialogParentHandle = frmParentArg.Handle;
            }

            Process p;
            try {
                // Cancelling the elevation prompt raises Win32Exception and returns false.
                p = Process.Start(startInfo);
                if (isWaitExitArg) {
                    p.WaitForExit(); // default INFINITE
                }
                // Without waiting, the exit code is not checked and true is returned once the
                // process has started.
                if (isWaitExitArg && 0 != p.ExitCode) {
                    if (isDlgArg) {
                        Form frmOwner = frmParentArg;
                        MessageBox.Show(frmOwner, "Error: exitcode=" + p.ExitCode + "\n" +
                            "Path=" + strPathExeArg + "\n" +
                            "Arguments=" + strArgsArg, "Error");
                    }
                    return false;
                }
            } catch (System.ComponentModel.Win32Exception) {
                return false;
            }
            return true;
        }

        /// <summary>Within Max and Min.</summary>
        /// <param name="tValArg">Value.</param>
        /// <param name="tMaxArg">Maximum value.</param>
        /// <param name="tMinArg">Minimum value.</param>
        /// <return>Value.</return>
        public static T withinMaxMin<T>(T tValArg, T tMaxArg, T tMinArg) where T : IComparable<T> {
            // Max below min throws. Equal bounds are allowed and pin the result to that value.
            if (0 > tMaxArg.CompareTo(tMinArg)) {
                throw new ArgumentOutOfRangeException("tMaxArg < tMinArg");
            }
            T tRet = tValArg;
            if (0 < tRet.CompareTo(tMaxArg)) {
                tRet = tMaxArg;
            } else if (0 > tRet.CompareTo(tMinArg)) {
                tRet = tMinArg;
            }
            return tRet;
        }

        /// <summary>Calc Max and Min in array.</summary>
        /// <param name="arrArg">comparable array fine for generic.</param>
        /// <param name="maxOut">Maximum value in array.</param>
        /// <param name="minOut">Minimum value in array.</param>
        public static void calcMaxMinInArray<T>(T[] arrArg, out T maxOut, out T minOut)
            where T : IComparable<T> {
            if (null == arrArg) {
                throw new ArgumentNullException("arrArg");
            }
            if (1 > arrArg.Length) {
                throw new Exception("arrArg.Length < 1");
            }
            maxOut = arrArg[0];
            minOut = arrArg[0];
            // Starting at 0 just compares the first element with itself. Ties keep the earliest
            // element.
            for (int i = 0; i < arrArg.Length; i++) {
                T tTmp = arrArg[i];
                if (0 < tTmp.CompareTo(maxOut)) { maxOut = tTmp; }
                if (0 > tTmp.CompareTo(minOut)) { minOut = tTmp; }
            }
        }

        /// <summary>Calc Max and Min in list.</summary>
        /// <param name="lstArg">comparable list fine for generic.</param>
        /// <param name="maxOut">Maximum value in list.</param>
        /// <param name="minOut">Minimum value in list.</param>
        public static void calcMaxMinInArray<T>(List<T> lstArg, out T maxOut, out T minOut)
            where T : IComparable<T> {
            if (null == lstArg) {
                // Wrong parameter name in the message: this overload takes lstArg.
                throw new ArgumentNullException("arrArg");
            }
            if (1 > lstArg.Count) {
                throw new Exception("arrArg.Length < 1");
            }
            maxOut = lstArg[0];
            minOut = lstArg[0];
            for (int i = 0; i < lstArg.Count; i++) {
                T tTmp = lstArg[i];
                if (0 < tTmp.CompareTo(maxOut)) { maxOut = tTmp; }
                if (0 > tTmp.CompareTo(minOut)) { minOut = tTmp; }
            }
        }

        public static T calcMaxInList<T>(List<T> lstArg)
            where T : IComparable<T> {
            if (null == lstArg) {
                throw new ArgumentNullException("lstArg");
            }
            if (1 > lstArg.Count) {
                throw new Exception("lstArg.Count < 1");
            }
            T tRet = lstArg[0];
            for (int i = 0; i < lstArg.Count; i++) {
                T tTmp = lstArg[i];
                if (0 < tTmp.CompareTo(tRet)) { tRet = tTmp; }
            }
            return tRet;
        }
        public static T calcMinInList<T>(List<T> lstArg)
            where T : IComparable<T> {
            if (null == lstArg) {
                throw new ArgumentNullException("lstArg");
            }
            if (1 > lstArg.Count) {
                throw new Exception("lstArg.Count < 1");
            }
            T tRet = lstArg[0];
            for (int i = 0; i < lstArg.Count; i++) {
                T tTmp = lstArg[i];
                if (0 > tTmp.CompareTo(tRet)) { tRet = tTmp; }
            }
            return tRet;
        }
    }
}
