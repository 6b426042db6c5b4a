/*
 * Exposes user32 SendMessage, which sends a message to a window handle and returns its result.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ui_prinerix
{
    public class Win
    {
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern IntPtr SendMessage(
            IntPtr hWnd,
            UInt32 Msg,
            IntPtr wParam,
            IntPtr lParam);
    }
}
