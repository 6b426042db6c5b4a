using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace img_prinerix
{
    /// <summary>
    /// 階調変換表 (tone curve): 65536 入力 (0..65535) それぞれの出力 (0..65535).
    /// </summary>
    /// <remarks>
    /// File form (.gamma): plain text, the 65536 outputs one a line in input order (decimal).
    /// </remarks>
    public class Gamma
    {
        /// <summary>入力・出力の段階数</summary>
        public const int I_LEN = 65536;
        /// <summary>出力の最大値</summary>
        public const int I_MAX = 65535;

        //= フィールド宣言部 ==============================================================
        private int[] m_aiGamma;

        //= コンストラクタ ================================================================
        /// <summary>恒等変換 (output = input).</summary>
        public Gamma()
        {
            m_aiGamma = new int[I_LEN];
            for (int i = 0; i < I_LEN; i++) {
                m_aiGamma[i] = i;
            }
        }
        /// <summary>
        /// べき乗曲線: output = (input/65535)^power * 65535, as dcm_lib's dcmSlice2.setDGamma.
        /// A power below 0.01 gives the identity, as setDGamma refuses it.
        /// </summary>
        public Gamma(double dPowerArg) : this()
        {
            if (dPowerArg < 0.01) { return; }
            for (int i = 0; i < I_LEN; i++) {
                int iValue = (int)(Math.Pow(i / 65535.0, dPowerArg) * 65535);
                if (I_MAX < iValue) {
                    iValue = I_MAX;
                }
                m_aiGamma[i] = iValue;
            }
            // 丸め誤差で上端が届かない場合の補正 (same as setDGamma)
            int[] aiTop = { 65535, 65534, 65532, 65528, 65520, 65504, 65472, 65408, 65280 };
            foreach (int iTop in aiTop) {
                if (m_aiGamma[iTop] < iTop) { m_aiGamma[iTop] = iTop; }
            }
        }
        /// <summary>
        /// 変換表から作る。The array is copied (up to 65536 entries, each clamped to 0..65535);
        /// entries it lacks keep the identity.
        /// </summary>
        public Gamma(int[] aiGammaArg) : this()
        {
            if (aiGammaArg == null) { return; }
            int iLen = Math.Min(I_LEN, aiGammaArg.Length);
            for (int i = 0; i < iLen; i++) {
                m_aiGamma[i] = clamp(aiGammaArg[i]);
            }
        }

        //= プロパティ ====================================================================
        /// <summary>変換表そのもの (live: writes change this Gamma).</summary>
        public int[] aiGamma { get { return m_aiGamma; } }

        //= メソッド ======================================================================
        /// <summary>
        /// 出力を iDepArg 段階 (0..iDepArg-1) に縮めた 65536 要素の表. 256 gives 8-bit outputs.
        /// Returns null outside 2..65536.
        /// </summary>
        public int[] getAiGammaByIDep(int iDepArg)
        {
            if (iDepArg < 2 || I_LEN < iDepArg) { return null; }
            long lMax = iDepArg - 1;
            int[] aiRet = new int[I_LEN];
            for (int i = 0; i < I_LEN; i++) {
                // 四捨五入で縮小
                aiRet[i] = (int)((clamp(m_aiGamma[i]) * lMax + I_MAX / 2) / I_MAX);
            }
            return aiRet;
        }

        static int clamp(int iArg)
        {
            if (iArg < 0) { return 0; }
            if (I_MAX < iArg) { return I_MAX; }
            return iArg;
        }

        //= ファイル入出力 ================================================================
        /// <summary>
        /// .gamma ファイルを読む。Returns null and sets strErrArg on failure; strErrArg is null on success.
        /// </summary>
        public static Gamma loadFromFile(string strPathArg, out string strErrArg)
        {
            strErrArg = null;
            try {
                List<int> lst = new List<int>(I_LEN);
                int iNoLine = 0;
                foreach (string strLine in File.ReadAllLines(strPathArg, Encoding.ASCII)) {
                    iNoLine++;
                    string strVal = strLine.Trim();
                    if (strVal.Length < 1) { continue; }
                    int iVal;
                    if (!int.TryParse(strVal, NumberStyles.Integer, CultureInfo.InvariantCulture, out iVal)
                        || iVal < 0 || I_MAX < iVal) {
                        strErrArg = "Invalid value at line " + iNoLine + " of gamma file: " + strPathArg;
                        return null;
                    }
                    lst.Add(iVal);
                }
                if (lst.Count != I_LEN) {
                    strErrArg = "A gamma file needs " + I_LEN + " values, found " + lst.Count + ": " + strPathArg;
                    return null;
                }
                return new Gamma(lst.ToArray());
            } catch (Exception ex) {
                strErrArg = ex.Message + "\n" + strPathArg;
                return null;
            }
        }

        /// <summary>
        /// .gamma ファイルへ書く。Returns true on failure, with strErrArg set; strErrArg is null on success.
        /// </summary>
        public bool saveAs(string strPathArg, out string strErrArg)
        {
            strErrArg = null;
            try {
                StringBuilder sb = new StringBuilder(I_LEN * 7);
                for (int i = 0; i < I_LEN; i++) {
                    // aiGamma is writable from outside: clamp, so what is written always loads.
                    sb.Append(clamp(m_aiGamma[i]).ToString(CultureInfo.InvariantCulture)).Append("\r\n");
                }
                File.WriteAllText(strPathArg, sb.ToString(), Encoding.ASCII);
            } catch (Exception ex) {
                strErrArg = ex.Message + "\n" + strPathArg;
                return true;
            }
            return false;
        }
    }
}
