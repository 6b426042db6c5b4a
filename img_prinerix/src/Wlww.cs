using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace img_prinerix
{
    /// <summary>
    /// Window level / window width (WL/WW) の組。
    /// max = WL + WW/2, min = WL - WW/2.
    /// </summary>
    /// <remarks>
    /// File form (.wlww): plain text, one "key=value" a line, invariant culture:
    /// <code>WL=40
    /// WW=400</code>
    /// </remarks>
    public class Wlww
    {
        //= フィールド宣言部 ==============================================================
        private double m_dWl;
        private double m_dWw;
        private bool m_isUnset;

        /// <summary>Values a default-constructed (unset) Wlww reports: the 8-bit full range.</summary>
        private const double D_WL_UNSET = 127.5;
        private const double D_WW_UNSET = 255;

        //= コンストラクタ ================================================================
        /// <summary>未設定 (isUnset). Reports WL 127.5 / WW 255 until set.</summary>
        public Wlww()
        {
            m_dWl = D_WL_UNSET;
            m_dWw = D_WW_UNSET;
            m_isUnset = true;
        }
        public Wlww(double dWlArg, double dWwArg)
        {
            m_dWl = dWlArg;
            m_dWw = dWwArg;
            m_isUnset = false;
        }
        public Wlww(int iWlArg, int iWwArg) : this((double)iWlArg, (double)iWwArg)
        {
        }
        /// <summary>複製. A null argument gives an unset Wlww.</summary>
        public Wlww(Wlww wlwwArg) : this()
        {
            if (wlwwArg == null) { return; }
            m_dWl = wlwwArg.m_dWl;
            m_dWw = wlwwArg.m_dWw;
            m_isUnset = wlwwArg.m_isUnset;
        }

        /// <summary>最大値・最小値から作る: WL = (max + min)/2, WW = max - min.</summary>
        public static Wlww wlwwMaxMin(double dMaxArg, double dMinArg)
        {
            return new Wlww((dMaxArg + dMinArg) / 2.0, dMaxArg - dMinArg);
        }

        //= プロパティ ====================================================================
        /// <summary>true only for a Wlww made by Wlww() (or copied from one).</summary>
        public bool isUnset { get { return m_isUnset; } }

        public double dWl { get { return m_dWl; } }
        public double dWw { get { return m_dWw; } }
        /// <summary>整数に切り捨て (as dcmFile.iWL).</summary>
        public int iWl { get { return (int)m_dWl; } }
        public int iWw { get { return (int)m_dWw; } }

        public decimal decWl { get { return (decimal)m_dWl; } }
        public decimal decWw { get { return (decimal)m_dWw; } }
        /// <summary>WL + WW/2, computed in decimal so 127.5/255 gives exactly 255.</summary>
        public decimal decMax { get { return decWl + decWw / 2m; } }
        /// <summary>WL - WW/2.</summary>
        public decimal decMin { get { return decWl - decWw / 2m; } }

        //= ファイル入出力 ================================================================
        /// <summary>
        /// .wlww ファイルを読む。Returns null and sets strErrArg on failure; strErrArg is null on success.
        /// </summary>
        public static Wlww loadFromFile(string strPathArg, out string strErrArg)
        {
            strErrArg = null;
            try {
                double dWl = double.NaN;
                double dWw = double.NaN;
                foreach (string strLine in File.ReadAllLines(strPathArg, Encoding.ASCII)) {
                    int iEq = strLine.IndexOf('=');
                    if (iEq < 0) { continue; }
                    string strKey = strLine.Substring(0, iEq).Trim().ToUpperInvariant();
                    string strVal = strLine.Substring(iEq + 1).Trim();
                    double dVal;
                    if (!double.TryParse(strVal, NumberStyles.Float, CultureInfo.InvariantCulture, out dVal)) {
                        strErrArg = "Invalid number in WL/WW file: " + strLine + "\n" + strPathArg;
                        return null;
                    }
                    if (strKey == "WL") { dWl = dVal; }
                    else if (strKey == "WW") { dWw = dVal; }
                }
                if (double.IsNaN(dWl) || double.IsNaN(dWw)) {
                    strErrArg = "WL or WW missing in file: " + strPathArg;
                    return null;
                }
                return new Wlww(dWl, dWw);
            } catch (Exception ex) {
                strErrArg = ex.Message + "\n" + strPathArg;
                return null;
            }
        }

        /// <summary>
        /// .wlww ファイルへ書く。Returns true on failure, with strErrArg set; strErrArg is null on success.
        /// </summary>
        public bool saveAs(string strPathArg, out string strErrArg)
        {
            strErrArg = null;
            try {
                string strText = "WL=" + m_dWl.ToString("R", CultureInfo.InvariantCulture) + "\r\n"
                    + "WW=" + m_dWw.ToString("R", CultureInfo.InvariantCulture) + "\r\n";
                File.WriteAllText(strPathArg, strText, Encoding.ASCII);
            } catch (Exception ex) {
                strErrArg = ex.Message + "\n" + strPathArg;
                return true;
            }
            return false;
        }
    }
}
