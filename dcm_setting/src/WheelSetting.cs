/*
 * Holds which wheel action applies for each of the four Shift/Ctrl combinations, and converts the
 * four choices to and from one tab-separated line. Defaults from ini are set first, so a string
 * that is null, short or partly invalid leaves the remaining choices at their earlier values.
 */
using System;

namespace dcm_setting
{
    public class WheelSetting
    {
        // Enum
        public enum WheelMode
        {
            ImgSlice,ImgSlice8,ImgSlice16,
            ImgMag5,ImgFusion5,Non
        }

        // フィールド
        // C0S0 無変調
        // C0S1 Shift押下
        // C1S0 Ctrl押下
        // C1S1 Shift Ctrl押下
        public WheelMode modC0S0;
        public WheelMode modC0S1;
        public WheelMode modC1S0;
        public WheelMode modC1S1;

        // コンストラクタ
        public WheelSetting()
        {
            ini();
        }
        public WheelSetting(string strArg)
        {
            ini();
            loadFromStr(strArg);
        }

        /// <summary>
        /// Defaults are ImgSlice for the plain wheel, ImgSlice8 with Shift, ImgMag5 with Ctrl and
        /// ImgFusion5 with Shift+Ctrl.
        /// </summary>
        private void ini()
        {
            modC0S0 = WheelMode.ImgSlice;
            modC0S1 = WheelMode.ImgSlice8;
            modC1S0 = WheelMode.ImgMag5;
            modC1S1 = WheelMode.ImgFusion5;
        }

        /// <summary>
        /// Shift selects the S1 fields and Ctrl selects the C1 fields; for example, Shift without
        /// Ctrl returns modC0S1.
        /// </summary>
        public WheelMode getModByModifier(bool isShiftArg, bool isCtrlArg)
        {
            if (isShiftArg)
            {
                if (isCtrlArg)
                {
                    return modC1S1;
                }
                else
                {
                    return modC0S1;
                }
            }
            else
            {
                if (isCtrlArg)
                {
                    return modC1S0;
                }
                else
                {
                    return modC0S0;
                }
            }
        }

        /// <summary>
        /// Fields are assigned in order, and the first name that Enum.Parse rejects ends parsing
        /// through the catch. For example, "ImgSlice16\tBad" sets modC0S0 and leaves the other
        /// three unchanged. Parts past the fourth are ignored.
        /// </summary>
        public void loadFromStr(string strArg)
        {
            if (strArg == null) { return; }
            try
            {
                char[] c = { '\t' };
                string[] sLt = strArg.Split(c);

                if (1 <= sLt.Length)
                {
                    modC0S0 = (WheelMode)Enum.Parse(typeof(WheelMode), sLt[0]);
                }
                if (2 <= sLt.Length)
                {
                    modC0S1 = (WheelMode)Enum.Parse(typeof(WheelMode), sLt[1]);
                }
                if (3 <= sLt.Length)
                {
                    modC1S0 = (WheelMode)Enum.Parse(typeof(WheelMode), sLt[2]);
                }
                if (4 <= sLt.Length)
                {
                    modC1S1 = (WheelMode)Enum.Parse(typeof(WheelMode), sLt[3]);
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes the fields in the same order that loadFromStr reads them.
        /// </summary>
        public override string ToString()
        {
            return modC0S0.ToString() + "\t" + modC0S1.ToString() + "\t" + modC1S0.ToString() + "\t" + modC1S1.ToString();
        }
    }
}
