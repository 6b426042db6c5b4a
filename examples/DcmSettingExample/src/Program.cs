// DcmSettingExample: L6 - the four dcm_setting (014) dialogs, each opened on a setting made here;
// after OK the setting's text (what a viewer would store) is printed, after Cancel "cancelled".
// Run: xvfb-run -a mono bin/DcmSettingExample.exe [drag] [wheel] [wlww] [overlay]   (no argument: all four)
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using dcm_setting;

namespace DcmSettingExample
{
    static class Program
    {
        /// <summary>
        /// Passed to the two preset dialogs' constructors; the drag and wheel dialogs take the
        /// setting itself instead.
        /// </summary>
        const string APP = "DcmSettingExample";

        [STAThread]
        static int Main(string[] args)
        {
            // Called before any dialog is created, so every form below is drawn with visual
            // styles.
            Application.EnableVisualStyles();
            // With no arguments all four jobs run in this order; otherwise the arguments run in
            // the order given, and a repeated name opens its dialog again.
            List<string> lstJob = new List<string>(args.Length == 0 ? new[] { "drag", "wheel", "wlww", "overlay" } : args);
            foreach (string strJob in lstJob)
            {
                // Lower-casing makes job names case-insensitive, so WLWW selects the wlww case.
                switch (strJob.ToLower())
                {
                    case "drag":
                        {
                            DragSetting drag = new DragSetting();
                            Console.WriteLine("DragSetting before: " + drag);
                            // The text printed after the dialog is read back from the form's
                            // property, not from the local setting.
                            using (FormDragSetting frm = new FormDragSetting(drag))
                                print("DragSetting", frm.ShowDialog(), frm.dragSetting.ToString());
                            break;
                        }
                    case "wheel":
                        {
                            WheelSetting wheel = new WheelSetting();
                            Console.WriteLine("WheelSetting before: " + wheel);
                            using (FormWheelSetting frm = new FormWheelSetting(wheel))
                                print("WheelSetting", frm.ShowDialog(), frm.whellSetting.ToString());
                            break;
                        }
                    case "wlww":
                        {
                            WlwwSetting wlww = new WlwwSetting();
                            using (FormWlwwPreset frm = new FormWlwwPreset(APP))
                            {
                                // The setting and the current key are set after construction and
                                // before ShowDialog.
                                frm.wlwwSetting = wlww;
                                frm.strModCur = "CT";
                                print("WlwwSetting", frm.ShowDialog(), frm.wlwwSetting.ToString());
                            }
                            break;
                        }
                    case "overlay":
                        {
                            OverlaySetting overlay = new OverlaySetting();
                            using (FormOverlayPreset frm = new FormOverlayPreset(APP))
                            {
                                frm.dicLstOverlayByStr = overlay;
                                // "default" is the key OverlaySetting.addMinimum adds when it is
                                // missing, so it exists in a fresh OverlaySetting.
                                frm.strCurMod = "default";
                                print("OverlaySetting", frm.ShowDialog(), frm.dicLstOverlayByStr.ToString());
                            }
                            break;
                        }
                    // An unknown name stops the run with exit code 1: for "drag foo wheel", drag
                    // runs, then usage is printed and wheel never opens.
                    default:
                        Console.WriteLine("usage: DcmSettingExample.exe [drag] [wheel] [wlww] [overlay]");
                        return 1;
                }
            }
            // Returns 0 whether each dialog ended with OK or Cancel.
            return 0;
        }

        static void print(string strName, DialogResult dr, string strText)
        {
            // Any result other than OK, such as closing the window, is reported as cancelled; on
            // OK the overlay text "default\titem\t\n" prints as "default | item | ".
            if (dr != DialogResult.OK) { Console.WriteLine(strName + ": cancelled"); return; }
            // tabs shown as " | " so that the printed line can be read
            Console.WriteLine(strName + " after OK:\n" + strText.Replace("\t", " | ").TrimEnd('\n'));
        }
    }
}
