using System;
using System.Globalization;

namespace img_prinerix
{
    /// <summary>
    /// 名前付きの WL/WW プリセット 1 項目 (dcm_setting.WlwwSetting の要素).
    /// </summary>
    /// <remarks>
    /// Text form (ToString, read back by WlwwItem(string)): "WL,WW,caption", invariant culture,
    /// with no tab or newline, because WlwwSetting joins items with tabs and lines with newlines.
    /// The caption is the rest of the text after the second comma, so it may hold commas.
    /// </remarks>
    public class WlwwItem
    {
        //= フィールド宣言部 ==============================================================
        private Wlww m_wlww;
        private string m_strCaption;

        //= コンストラクタ ================================================================
        /// <summary>空き項目: WL 128 / WW 256 with an empty caption (FormWlwwPreset's empty slot).</summary>
        public WlwwItem() : this(128, 256, "")
        {
        }
        public WlwwItem(int iWlArg, int iWwArg, string strCaptionArg)
            : this((double)iWlArg, (double)iWwArg, strCaptionArg)
        {
        }
        public WlwwItem(double dWlArg, double dWwArg, string strCaptionArg)
        {
            m_wlww = new Wlww(dWlArg, dWwArg);
            m_strCaption = (strCaptionArg == null) ? "" : strCaptionArg;
        }
        /// <summary>
        /// ToString() の文字列から復元する。Text that does not parse gives the empty item, so a
        /// preset list keeps its slot positions.
        /// </summary>
        public WlwwItem(string strArg) : this()
        {
            if (strArg == null) { return; }
            string[] astr = strArg.Trim('\r', '\n', '\t').Split(new char[] { ',' }, 3);
            if (astr.Length < 2) { return; }
            double dWl, dWw;
            if (!double.TryParse(astr[0].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out dWl)) { return; }
            if (!double.TryParse(astr[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out dWw)) { return; }
            m_wlww = new Wlww(dWl, dWw);
            m_strCaption = (3 <= astr.Length) ? astr[2] : "";
        }

        //= プロパティ ====================================================================
        public Wlww wlww { get { return m_wlww; } }
        /// <summary>表示名 (never null).</summary>
        public string strCaption { get { return m_strCaption; } }

        //= メソッド ======================================================================
        /// <summary>値の複製 (a new Wlww, so the copy is independent).</summary>
        public WlwwItem duplicateData()
        {
            return new WlwwItem(m_wlww.dWl, m_wlww.dWw, m_strCaption);
        }

        /// <summary>"WL,WW,caption"; tabs and newlines in the caption become spaces.</summary>
        public override string ToString()
        {
            string strCap = m_strCaption.Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
            return m_wlww.dWl.ToString("R", CultureInfo.InvariantCulture) + ","
                + m_wlww.dWw.ToString("R", CultureInfo.InvariantCulture) + ","
                + strCap;
        }
    }
}
