using System;
using System.IO;
using System.Runtime.InteropServices;

namespace misc {
    /// <summary>
    /// "Is another copy running" for the single-instance programs under Mono, where a named Mutex
    /// is not shared between processes: an exclusive flock on a file, held until the process ends.
    /// </summary>
    public class ProcLock {
        [DllImport("libc")]
        static extern int open(string strPathArg, int iFlagsArg, int iModeArg);
        [DllImport("libc")]
        static extern int flock(int iFdArg, int iOpArg);

        /// <summary>
        /// False when another process holds the lock of strDirArg\strNameArg; else true, and this
        /// process holds it until it ends (the descriptor is never closed). Outside Mono always
        /// true: there the caller's Mutex decides.
        /// </summary>
        public static bool isFirst(string strDirArg, string strNameArg) {
            if (null == Type.GetType("Mono.Runtime")) { return true; }
            // O_RDWR | O_CREAT, mode 0666; LOCK_EX | LOCK_NB
            int iFd = open(Path.Combine(strDirArg, strNameArg), 0x2 | 0x40, 438);
            return (iFd < 0 || 0 == flock(iFd, 2 | 4));
        }
    }
}
