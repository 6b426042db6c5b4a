/*
 * Clut holds a copied colour table and supplies static helpers around such tables: 256-entry
 * presets built by linear interpolation between key colours, a reader that turns raw file bytes
 * into colours, writers for five file forms, and small preview bitmaps. Reading runs
 * loadAcolFromFile, then loadAbyFromFile, then getAcolFromAby, which tries XML first, then text
 * after skipping any UTF-8 BOM, then the binary forms judged by byte count. Every writer first
 * passes the table through checkAcol, then builds a byte array and hands it to writeAby. Errors go
 * through showErr, which shows a box only when an owner window is given. The only shared state is
 * the read-only key colours used by the presets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace img_prinerix
{
    /// <summary>
    /// カラールックアップテーブル (CLUT): 2^n 個の Color.
    /// </summary>
    /// <remarks>
    /// File forms written here (all read back by loadAcolFromFile / getAcolFromAby):
    /// <list type="bullet">
    /// <item>Simple (.lut): binary, planar: n red bytes, n green bytes, n blue bytes (3n bytes; 768 for 256).</item>
    /// <item>Siemens (.clut): binary: entry count n as little-endian int32, then n (R, G, B) byte triplets (4 + 3n bytes).</item>
    /// <item>BGRAn (pal1024): binary, n (B, G, R, A) byte quads, i.e. Color.ToArgb little-endian (4n bytes; 1024 for 256).</item>
    /// <item>Text: one entry a line, "R G B" or "R G B A" in decimal 0..255, separated by tab, space or comma.</item>
    /// <item>Hex text: one entry a line, "0xRRGGBB" or "0xRRGGBBAA".</item>
    /// </list>
    /// Also read: XML with lutTable elements holding color elements value="RRGGBB" (the first table).
    /// Simple, Siemens and text without opacity read back with alpha 255.
    /// Every writer returns true on failure (false:ok, true:ng); the owner window, when given, is shown the reason.
    /// </remarks>
    public class Clut
    {
        //= フィールド宣言部 ==============================================================
        private Color[] m_aCol;

        //= コンストラクタ ================================================================
        /// <summary>配色表から作る (the array is copied).</summary>
        public Clut(Color[] aColArg)
        {
            // A null table is rejected here rather than surfacing later as a null array inside
            // iLen or aCol.
            if (aColArg == null) { throw new ArgumentNullException("aColArg"); }
            // The copy keeps later changes to the caller's array out of this object, but the aCol
            // property hands out this copy itself, so edits made through aCol do change the table.
            m_aCol = (Color[])aColArg.Clone();
        }

        //= プロパティ ====================================================================
        /// <summary>配色表 (live array)</summary>
        public Color[] aCol { get { return m_aCol; } }
        /// <summary>要素数</summary>
        public int iLen { get { return m_aCol.Length; } }

        //= staticメソッド ================================================================
        #region "bit数"
        /// <summary>
        /// 要素数から bit 数: 2^n 個なら n (256 -> 8), 2 のべき乗でなければ -1.
        /// </summary>
        public static int getIBit(int iLenArg)
        {
            // Zero and negative counts are never a power of two.
            if (iLenArg < 1) { return -1; }
            int iBit = 0;
            // iBit rises until 2^iBit reaches the count, so 256 stops at 8 and 300 stops at 9,
            // where 512 != 300 gives -1.
            while ((1 << iBit) < iLenArg) {
                iBit++;
                // The loop stops before shifting into the sign bit, because 1 << 31 is negative
                // and would never compare as reaching the count.
                if (30 < iBit) { return -1; }
            }
            return ((1 << iBit) == iLenArg) ? iBit : -1;
        }
        static bool isPow2(int iArg)
        {
            // A count of 1 is accepted, since getIBit(1) returns 0.
            return 0 <= getIBit(iArg);
        }
        #endregion

        #region "プリセット (8bit, 256色)"
        /// <summary>
        /// 節点 (位置, 色) の間を線形補間して 256 色の表を作る。aiPosArg must rise from 0 to 255.
        /// </summary>
        static Color[] getAcol8ByKey(int[] aiPosArg, Color[] aColKeyArg)
        {
            Color[] aCol = new Color[256];
            int k = 0;
            for (int i = 0; i < 256; i++) {
                // The segment index k moves forward only while the next key lies strictly before
                // i. It is capped at Length - 2 so that k + 1 stays a valid index; both arrays
                // must have the same length.
                while (k < aiPosArg.Length - 2 && aiPosArg[k + 1] < i) { k++; }
                int iP0 = aiPosArg[k];
                int iP1 = aiPosArg[k + 1];
                Color c0 = aColKeyArg[k];
                Color c1 = aColKeyArg[k + 1];
                // Equal neighbouring positions would divide by zero, so t is set to 0 and c0 is
                // used. With Hot Iron, i = 159 falls in segment 127..191, giving t = 32 / 64 = 0.5
                // between red and yellow.
                double t = (iP1 == iP0) ? 0 : (double)(i - iP0) / (iP1 - iP0);
                // The three-argument FromArgb always gives alpha 255. In the Hot Iron example,
                // green is 0 + 255 × 0.5 = 127.5, which Math.Round rounds to even, giving 128.
                aCol[i] = Color.FromArgb(
                    lerp(c0.R, c1.R, t),
                    lerp(c0.G, c1.G, t),
                    lerp(c0.B, c1.B, t));
            }
            return aCol;
        }
        static int lerp(int i0, int i1, double t)
        {
            // Math.Round uses banker's rounding, so an exact .5 goes to the even neighbour.
            return (int)Math.Round(i0 + (i1 - i0) * t);
        }
        /// <summary>色を等間隔の節点として並べる (first at 0, last at 255).</summary>
        static Color[] getAcol8ByEvenKey(params Color[] aColKeyArg)
        {
            int[] aiPos = new int[aColKeyArg.Length];
            for (int i = 0; i < aiPos.Length; i++) {
                // Keys are spread evenly over 0..255, for example 0, 128, 255 for three colours,
                // or 0, 64, 128, 191, 255 for five. At least two colours are needed, or the
                // divisor is zero.
                aiPos[i] = (int)Math.Round(255.0 * i / (aiPos.Length - 1));
            }
            return getAcol8ByKey(aiPos, aColKeyArg);
        }
        /// <summary>順序を逆にした表 (Inv 版).</summary>
        static Color[] getAcolReverse(Color[] aColArg)
        {
            // The reverse is done on a copy, so the source array keeps its order.
            Color[] aCol = (Color[])aColArg.Clone();
            Array.Reverse(aCol);
            return aCol;
        }

        /// <summary>
        /// The pure black, white, primary and secondary colours shared as keys by the presets.
        /// </summary>
        static readonly Color sm_colK = Color.FromArgb(0, 0, 0);
        static readonly Color sm_colW = Color.FromArgb(255, 255, 255);
        static readonly Color sm_colR = Color.FromArgb(255, 0, 0);
        static readonly Color sm_colG = Color.FromArgb(0, 255, 0);
        static readonly Color sm_colB = Color.FromArgb(0, 0, 255);
        static readonly Color sm_colY = Color.FromArgb(255, 255, 0);
        static readonly Color sm_colC = Color.FromArgb(0, 255, 255);
        static readonly Color sm_colM = Color.FromArgb(255, 0, 255);

        /// <summary>黒→白</summary>
        public static Color[] getAcol8Gray() { return getAcol8ByEvenKey(sm_colK, sm_colW); }
        /// <summary>黒→赤</summary>
        public static Color[] getAcol8Red() { return getAcol8ByEvenKey(sm_colK, sm_colR); }
        /// <summary>黒→緑</summary>
        public static Color[] getAcol8Green() { return getAcol8ByEvenKey(sm_colK, sm_colG); }
        /// <summary>黒→青</summary>
        public static Color[] getAcol8Blue() { return getAcol8ByEvenKey(sm_colK, sm_colB); }
        /// <summary>黒→黄</summary>
        public static Color[] getAcol8Yellow() { return getAcol8ByEvenKey(sm_colK, sm_colY); }
        /// <summary>黒→シアン</summary>
        public static Color[] getAcol8Cyan() { return getAcol8ByEvenKey(sm_colK, sm_colC); }
        /// <summary>黒→マゼンタ</summary>
        public static Color[] getAcol8Magenta() { return getAcol8ByEvenKey(sm_colK, sm_colM); }

        /// <summary>Hot Iron: 黒→赤→黄→白 (red rises over the lower half, green and blue above).</summary>
        public static Color[] getAcol8HotIron()
        {
            // Keys at 127, 191 and 255 make red ramp over 0..127, green over 128..191 (reaching
            // yellow), and blue over 192..255 (reaching white).
            return getAcol8ByKey(new int[] { 0, 127, 191, 255 }, new Color[] { sm_colK, sm_colR, sm_colY, sm_colW });
        }
        /// <summary>PET: 黒→青→紫→赤→橙→黄→白</summary>
        public static Color[] getAcol8Pet()
        {
            return getAcol8ByKey(
                new int[] { 0, 48, 96, 144, 192, 224, 255 },
                new Color[] {
                    sm_colK,
                    Color.FromArgb(0, 0, 192),
                    Color.FromArgb(160, 0, 160),
                    sm_colR,
                    Color.FromArgb(255, 160, 0),
                    sm_colY,
                    sm_colW });
        }
        /// <summary>Hot Metal Blue: 黒→紺→銅→橙→白</summary>
        public static Color[] getAcol8HotMetalBlue()
        {
            return getAcol8ByKey(
                new int[] { 0, 64, 128, 192, 255 },
                new Color[] {
                    sm_colK,
                    Color.FromArgb(0, 32, 160),
                    Color.FromArgb(192, 64, 32),
                    Color.FromArgb(255, 160, 0),
                    sm_colW });
        }
        /// <summary>PET を 20 段の階段にしたもの (each step the PET colour at its middle).</summary>
        public static Color[] getAcol8Pet20Step()
        {
            Color[] aColPet = getAcol8Pet();
            Color[] aCol = new Color[256];
            for (int i = 0; i < 256; i++) {
                // i * 20 / 256 maps 0..255 onto steps 0..19, about 12.8 entries per step. For
                // example, i = 255 gives 5100 / 256 = 19.
                int iStep = i * 20 / 256;
                // Each step takes the PET colour at its centre: step 0 samples entry 128 / 20 = 6,
                // and step 19 samples (4864 + 128) / 20 = 249.
                aCol[i] = aColPet[(iStep * 256 + 128) / 20];
            }
            return aCol;
        }
        /// <summary>青→白→赤</summary>
        public static Color[] getAcol8B2W2R() { return getAcol8ByEvenKey(sm_colB, sm_colW, sm_colR); }
        /// <summary>赤→白→青</summary>
        public static Color[] getAcol8B2W2RInv() { return getAcolReverse(getAcol8B2W2R()); }
        /// <summary>
        /// 区分用: 16 段 (16 entries each) of clearly different colours, so neighbouring value
        /// ranges stand apart.
        /// </summary>
        public static Color[] getAcol8Separate()
        {
            Color[] aColBand = {
                sm_colK, Color.FromArgb(0, 0, 128), sm_colB, Color.FromArgb(128, 0, 128),
                sm_colM, Color.FromArgb(128, 0, 0), sm_colR, Color.FromArgb(128, 128, 0),
                Color.FromArgb(255, 128, 0), sm_colY, Color.FromArgb(0, 128, 0), sm_colG,
                Color.FromArgb(0, 128, 128), sm_colC, Color.FromArgb(192, 192, 192), sm_colW };
            Color[] aCol = new Color[256];
            for (int i = 0; i < 256; i++) {
                // Integer division by 16 gives band 0..15, so entries 0..15 share the first
                // colour, 16..31 the second, and so on.
                aCol[i] = aColBand[i / 16];
            }
            return aCol;
        }
        /// <summary>黒→赤→緑→シアン→白</summary>
        public static Color[] getAcol8K2R2G2C2W() { return getAcol8ByEvenKey(sm_colK, sm_colR, sm_colG, sm_colC, sm_colW); }
        /// <summary>
        /// The same ramp read from the far end, so the last key colour comes first.
        /// </summary>
        public static Color[] getAcol8K2R2G2C2WInv() { return getAcolReverse(getAcol8K2R2G2C2W()); }
        /// <summary>黒→青→シアン→緑→黄→赤→マゼンタ→白</summary>
        public static Color[] getAcol8K2B2C2G2Y2R2M2W() { return getAcol8ByEvenKey(sm_colK, sm_colB, sm_colC, sm_colG, sm_colY, sm_colR, sm_colM, sm_colW); }
        public static Color[] getAcol8K2B2C2G2Y2R2M2WInv() { return getAcolReverse(getAcol8K2B2C2G2Y2R2M2W()); }
        /// <summary>赤→黄→緑→青→マゼンタ</summary>
        public static Color[] getAcol8R2Y2G2B2M() { return getAcol8ByEvenKey(sm_colR, sm_colY, sm_colG, sm_colB, sm_colM); }
        public static Color[] getAcol8R2Y2G2B2MInv() { return getAcolReverse(getAcol8R2Y2G2B2M()); }
        /// <summary>赤→黄→緑→青</summary>
        public static Color[] getAcol8R2Y2G2B() { return getAcol8ByEvenKey(sm_colR, sm_colY, sm_colG, sm_colB); }
        public static Color[] getAcol8R2Y2G2BInv() { return getAcolReverse(getAcol8R2Y2G2B()); }
        /// <summary>赤→黄→緑</summary>
        public static Color[] getAcol8R2Y2G() { return getAcol8ByEvenKey(sm_colR, sm_colY, sm_colG); }
        public static Color[] getAcol8R2Y2GInv() { return getAcolReverse(getAcol8R2Y2G()); }
        #endregion

        #region "読込"
        /// <summary>ファイルの全バイト. null on failure (the owner, if any, is shown why).</summary>
        public static byte[] loadAbyFromFile(string strPathArg, IWin32Window ownerArg)
        {
            try {
                // Any exception, such as a missing file or denied access, is caught below and
                // turned into a null result.
                return File.ReadAllBytes(strPathArg);
            } catch (Exception ex) {
                showErr(ownerArg, ex.Message + "\n" + strPathArg);
                return null;
            }
        }
        /// <summary>ファイルから配色表を読む (any form listed on the class). null on failure.</summary>
        public static Color[] loadAcolFromFile(string strPathArg, IWin32Window ownerArg)
        {
            byte[] aby = loadAbyFromFile(strPathArg, ownerArg);
            if (aby == null) { return null; }
            bool isLut;
            // The XML flag is not needed by this caller and is dropped.
            return getAcolFromAby(aby, out isLut);
        }
        /// <summary>
        /// バイト列を解釈して配色表にする。isLutArg is true when the bytes are an XML file with
        /// lutTable elements; the first table is then returned (null if it cannot be read).
        /// Otherwise text forms are tried, then the binary forms by their size. null when nothing fits.
        /// </summary>
        public static Color[] getAcolFromAby(byte[] abyArg, out bool isLutArg)
        {
            isLutArg = false;
            if (abyArg == null || abyArg.Length < 1) { return null; }

            // -- XML (lutTable) --
            if (isXml(abyArg)) {
                string strXml = Encoding.UTF8.GetString(abyArg);
                // XML without any lutTable text falls through to the text and binary tests. It
                // then fails the text parse and is read as binary only if its size happens to fit.
                if (0 <= strXml.IndexOf("lutTable", StringComparison.Ordinal)) {
                    isLutArg = true;
                    // Once lutTable is found, the XML result is final, even when it is null; no
                    // other form is tried.
                    return getAcolFromXml(strXml);
                }
            }
            // -- テキスト --
            // (a UTF-8 BOM, as some editors write, is skipped)
            int iBom = (3 <= abyArg.Length && abyArg[0] == 0xEF && abyArg[1] == 0xBB && abyArg[2] == 0xBF) ? 3 : 0;
            byte[] abyTxt = (0 == iBom) ? abyArg : new byte[abyArg.Length - iBom];
            if (0 != iBom) { Array.Copy(abyArg, iBom, abyTxt, 0, abyTxt.Length); }
            if (isText(abyTxt)) {
                Color[] aColTxt = getAcolFromTxt(Encoding.ASCII.GetString(abyTxt));
                if (aColTxt != null) { return aColTxt; }
            }
            // -- バイナリ --
            return getAcolFromBin(abyArg);
        }
        /// <summary>
        /// The input is treated as XML when the first byte that is not a space, tab, CR or LF,
        /// after an optional UTF-8 BOM, is '&lt;'. Input made only of whitespace is not XML.
        /// </summary>
        static bool isXml(byte[] abyArg)
        {
            int i = 0;
            // UTF-8 BOM
            if (3 <= abyArg.Length && abyArg[0] == 0xEF && abyArg[1] == 0xBB && abyArg[2] == 0xBF) { i = 3; }
            for (; i < abyArg.Length; i++) {
                byte by = abyArg[i];
                if (by == ' ' || by == '\t' || by == '\r' || by == '\n') { continue; }
                return by == '<';
            }
            return false;
        }
        static bool isText(byte[] abyArg)
        {
            foreach (byte by in abyArg) {
                if (by == '\t' || by == '\r' || by == '\n') { continue; }
                // Only printable ASCII 0x20..0x7E plus tab, CR and LF count as text; any other
                // byte sends the data to the binary test.
                if (by < 0x20 || 0x7E < by) { return false; }
            }
            return true;
        }
        static Color[] getAcolFromXml(string strXmlArg)
        {
            try {
                XmlDocument xDoc = new XmlDocument();
                // Without a resolver, external DTDs and entities are not fetched while loading.
                xDoc.XmlResolver = null; // DTDロード抑制
                xDoc.LoadXml(strXmlArg);
                // Only direct children of the root element are searched, and the first lutTable
                // returns. A deeper lutTable, or one after an empty first table, is never read.
                foreach (XmlNode xn in xDoc.DocumentElement.ChildNodes) {
                    if (xn.Name != "lutTable") { continue; }
                    List<Color> lstCol = new List<Color>();
                    foreach (XmlNode xnCol in xn.ChildNodes) {
                        if (xnCol.Name != "color") { continue; }
                        int iTmp = Convert.ToInt32((xnCol as XmlElement).GetAttribute("value"), 16);
                        // The masks keep the low 24 bits as R, G and B, so "FF8000" becomes (255,
                        // 128, 0) with alpha 255.
                        lstCol.Add(Color.FromArgb((iTmp & 0xff0000) >> 16, (iTmp & 0x00ff00) >> 8, iTmp & 0x0000ff));
                    }
                    // A first lutTable with no color children gives null rather than an empty
                    // table.
                    return (0 < lstCol.Count) ? lstCol.ToArray() : null;
                }
            } catch (Exception) {
            }
            return null;
        }
        /// <summary>10進 "R G B [A]" 行 または 16進 "0xRRGGBB[AA]" 行.</summary>
        static Color[] getAcolFromTxt(string strArg)
        {
            List<Color> lstCol = new List<Color>();
            char[] acSep = { '\t', ' ', ',' };
            // Splitting on '\n' and then trimming also removes the '\r' of CRLF files, so both
            // line-ending styles read the same. Blank lines are skipped.
            foreach (string strLine0 in strArg.Split('\n')) {
                string strLine = strLine0.Trim();
                if (strLine.Length < 1) { continue; }
                string[] astr = strLine.Split(acSep, StringSplitOptions.RemoveEmptyEntries);
                // A single token is read as hex, with or without 0x, and must be exactly 6 or 8
                // digits. A lone decimal such as "255" therefore fails the whole text.
                if (astr.Length == 1) {
                    string strHex = astr[0];
                    if (strHex.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) { strHex = strHex.Substring(2); }
                    uint uiVal;
                    if ((strHex.Length != 6 && strHex.Length != 8)
                        || !uint.TryParse(strHex, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out uiVal)) {
                        return null;
                    }
                    if (strHex.Length == 6) {
                        lstCol.Add(Color.FromArgb((int)((uiVal >> 16) & 0xff), (int)((uiVal >> 8) & 0xff), (int)(uiVal & 0xff)));
                    } else {
                        // Eight digits are RRGGBBAA, so 0x11223344 gives R 0x11, G 0x22, B 0x33
                        // and alpha 0x44 from the lowest byte.
                        lstCol.Add(Color.FromArgb((int)(uiVal & 0xff), (int)((uiVal >> 24) & 0xff), (int)((uiVal >> 16) & 0xff), (int)((uiVal >> 8) & 0xff)));
                    }
                } else if (astr.Length == 3 || astr.Length == 4) {
                    int[] ai = new int[4];
                    // Alpha defaults to 255 and is overwritten only when a fourth number is
                    // present.
                    ai[3] = 255;
                    for (int i = 0; i < astr.Length; i++) {
                        if (!int.TryParse(astr[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out ai[i])
                            || ai[i] < 0 || 255 < ai[i]) {
                            // One bad line rejects the whole text, and getAcolFromAby then tries
                            // the binary forms instead.
                            return null;
                        }
                    }
                    lstCol.Add(Color.FromArgb(ai[3], ai[0], ai[1], ai[2]));
                } else {
                    return null;
                }
            }
            // Unlike the binary forms, text may hold any number of entries, and decimal and hex
            // lines may be mixed.
            return (0 < lstCol.Count) ? lstCol.ToArray() : null;
        }
        /// <summary>Siemens (header n + RGB), Simple (planar RGB), BGRAn の順に大きさで判定.</summary>
        static Color[] getAcolFromBin(byte[] abyArg)
        {
            int iLenAby = abyArg.Length;
            // -- Siemens --
            if (4 <= iLenAby) {
                // BitConverter uses the host's byte order, which on the usual little-endian
                // machines matches the int32 that saveAcol2ClutSiemens writes.
                int n = BitConverter.ToInt32(abyArg, 0);
                // The header must equal the count that the size implies. Because Siemens is tried
                // first, a 16-byte file whose first int32 is 4 reads as four Siemens entries
                // rather than four BGRA quads.
                if (0 < n && isPow2(n) && iLenAby == 4 + 3 * n) {
                    Color[] aCol = new Color[n];
                    for (int i = 0; i < n; i++) {
                        aCol[i] = Color.FromArgb(abyArg[4 + 3 * i], abyArg[4 + 3 * i + 1], abyArg[4 + 3 * i + 2]);
                    }
                    return aCol;
                }
            }
            // -- Simple --
            if (iLenAby % 3 == 0 && isPow2(iLenAby / 3)) {
                int n = iLenAby / 3;
                Color[] aCol = new Color[n];
                for (int i = 0; i < n; i++) {
                    // Planar layout: entry i takes its red from the first third of the bytes, its
                    // green from the second third and its blue from the last third.
                    aCol[i] = Color.FromArgb(abyArg[i], abyArg[n + i], abyArg[2 * n + i]);
                }
                return aCol;
            }
            // -- BGRAn --
            if (iLenAby % 4 == 0 && isPow2(iLenAby / 4)) {
                int n = iLenAby / 4;
                Color[] aCol = new Color[n];
                for (int i = 0; i < n; i++) {
                    // Each little-endian quad B, G, R, A forms one ARGB int, so alpha is kept,
                    // including fully transparent entries.
                    aCol[i] = Color.FromArgb(BitConverter.ToInt32(abyArg, 4 * i));
                }
                return aCol;
            }
            return null;
        }
        #endregion

        #region "書込 (false:ok, true:ng)"
        /// <summary>Simple: planar R[n] G[n] B[n].</summary>
        public static bool saveAcol2ClutSimple(Color[] aColArg, string strPathArg, IWin32Window ownerArg)
        {
            // checkAcol shows its own message, so only the failure flag is passed on.
            if (checkAcol(aColArg, ownerArg)) { return true; }
            int n = aColArg.Length;
            byte[] aby = new byte[3 * n];
            for (int i = 0; i < n; i++) {
                aby[i] = aColArg[i].R;
                aby[n + i] = aColArg[i].G;
                aby[2 * n + i] = aColArg[i].B;
            }
            return writeAby(aby, strPathArg, ownerArg);
        }
        /// <summary>Siemens: int32 n (little endian), then n × (R, G, B).</summary>
        public static bool saveAcol2ClutSiemens(Color[] aColArg, string strPathArg, IWin32Window ownerArg)
        {
            if (checkAcol(aColArg, ownerArg)) { return true; }
            int n = aColArg.Length;
            byte[] aby = new byte[4 + 3 * n];
            // The count goes first as 4 bytes, so 256 entries give a 772-byte file.
            BitConverter.GetBytes(n).CopyTo(aby, 0);
            for (int i = 0; i < n; i++) {
                aby[4 + 3 * i] = aColArg[i].R;
                aby[4 + 3 * i + 1] = aColArg[i].G;
                aby[4 + 3 * i + 2] = aColArg[i].B;
            }
            return writeAby(aby, strPathArg, ownerArg);
        }
        /// <summary>BGRAn: n × (B, G, R, A).</summary>
        public static bool saveAcol2ClutBGRAn(Color[] aColArg, string strPathArg, IWin32Window ownerArg)
        {
            if (checkAcol(aColArg, ownerArg)) { return true; }
            int n = aColArg.Length;
            byte[] aby = new byte[4 * n];
            for (int i = 0; i < n; i++) {
                // ToArgb as little-endian bytes stores B, G, R, A in that order, the layout the
                // BGRA reader expects.
                BitConverter.GetBytes(aColArg[i].ToArgb()).CopyTo(aby, 4 * i);
            }
            return writeAby(aby, strPathArg, ownerArg);
        }
        /// <summary>テキスト: "R{sep}G{sep}B" (+ "{sep}A" with isOpacArg) 一行一色. cSepArg: tab, space or comma.</summary>
        public static bool saveAcolToTxt(Color[] aColArg, char cSepArg, bool isOpacArg, string strPathArg, IWin32Window ownerArg)
        {
            if (checkAcol(aColArg, ownerArg)) { return true; }
            // Only these three separators are allowed, because they are the ones getAcolFromTxt
            // splits on.
            if (cSepArg != '\t' && cSepArg != ' ' && cSepArg != ',') {
                showErr(ownerArg, "Separator must be tab, space or comma.");
                return true;
            }
            StringBuilder sb = new StringBuilder(aColArg.Length * 16);
            foreach (Color col in aColArg) {
                sb.Append(col.R).Append(cSepArg).Append(col.G).Append(cSepArg).Append(col.B);
                if (isOpacArg) { sb.Append(cSepArg).Append(col.A); }
                // CRLF line ends; the reader trims the '\r' again.
                sb.Append("\r\n");
            }
            return writeAby(Encoding.ASCII.GetBytes(sb.ToString()), strPathArg, ownerArg);
        }
        /// <summary>16進テキスト: "0xRRGGBB" (isOpacArg: "0xRRGGBBAA") 一行一色.</summary>
        public static bool saveAcolToHexTxt(Color[] aColArg, bool isOpacArg, string strPathArg, IWin32Window ownerArg)
        {
            if (checkAcol(aColArg, ownerArg)) { return true; }
            StringBuilder sb = new StringBuilder(aColArg.Length * 12);
            foreach (Color col in aColArg) {
                // X02 always gives two upper-case hex digits, so each line is exactly 6 or 8
                // digits after 0x, as the reader requires.
                sb.AppendFormat("0x{0:X02}{1:X02}{2:X02}", col.R, col.G, col.B);
                if (isOpacArg) { sb.AppendFormat("{0:X02}", col.A); }
                sb.Append("\r\n");
            }
            return writeAby(Encoding.ASCII.GetBytes(sb.ToString()), strPathArg, ownerArg);
        }
        static bool checkAcol(Color[] aColArg, IWin32Window ownerArg)
        {
            // Writers accept only 2^n entries (1, 2, 4, ...), so a table read from text with
            // another count cannot be saved until it is resized.
            if (aColArg == null || !isPow2(aColArg.Length)) {
                showErr(ownerArg, "The colour table must hold 2^n entries.");
                return true;
            }
            return false;
        }
        static bool writeAby(byte[] abyArg, string strPathArg, IWin32Window ownerArg)
        {
            try {
                File.WriteAllBytes(strPathArg, abyArg);
            } catch (Exception ex) {
                showErr(ownerArg, ex.Message + "\n" + strPathArg);
                return true;
            }
            return false;
        }
        static void showErr(IWin32Window ownerArg, string strMsgArg)
        {
            // Without an owner the failure is silent, and callers see only the true or null
            // result.
            if (ownerArg == null) { return; }
            MessageBox.Show(ownerArg, strMsgArg, "CLUT");
        }
        #endregion

        #region "画像"
        /// <summary>色見本の横棒 (256 × 32): column x shows entry x·n/256.</summary>
        public static Bitmap getBmpBarFromAcol(Color[] aColArg)
        {
            if (aColArg == null || aColArg.Length < 1) { return null; }
            const int I_WID = 256, I_HEI = 32;
            Bitmap bmp = new Bitmap(I_WID, I_HEI);
            for (int x = 0; x < I_WID; x++) {
                // The long product guards the multiplication, and the index stays below Length
                // because x < 256. With 16 entries each one is 16 pixels wide; with 1024 entries
                // only every fourth entry is shown.
                Color col = aColArg[(int)((long)x * aColArg.Length / I_WID)];
                // Alpha is forced to 255 so that transparent entries still show their colour in
                // the swatch.
                col = Color.FromArgb(255, col);
                for (int y = 0; y < I_HEI; y++) {
                    bmp.SetPixel(x, y, col);
                }
            }
            return bmp;
        }
        /// <summary>
        /// アイコン (32 × 32): a diagonal ramp, the first entry at the lower left corner and the
        /// last at the upper right.
        /// </summary>
        public static Bitmap getBmpIconFromAcol(Color[] aColArg)
        {
            if (aColArg == null || aColArg.Length < 1) { return null; }
            const int I_SZ = 32;
            Bitmap bmp = new Bitmap(I_SZ, I_SZ);
            // x + (31 - y) runs from 0 at the lower left to 62 at the upper right, so dividing by
            // 62 spreads that range over indices 0..Length - 1.
            int iSpan = 2 * (I_SZ - 1);
            for (int y = 0; y < I_SZ; y++) {
                for (int x = 0; x < I_SZ; x++) {
                    // Pixels on the same anti-diagonal share one index. For 256 entries, x = 15
                    // and y = 16 give 30 × 255 / 62 = 123. A one-entry table always uses index 0.
                    int iIdx = (int)((long)(x + (I_SZ - 1 - y)) * (aColArg.Length - 1) / iSpan);
                    bmp.SetPixel(x, y, Color.FromArgb(255, aColArg[iIdx]));
                }
            }
            return bmp;
        }
        #endregion
    }
}
