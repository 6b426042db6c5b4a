/*
 * Represents one item inside a DICOM element and its serialized byte form. When the parent
 * element's vrAct is SQ, the payload is parsed into child elements at construction. From then on,
 * the length, the data and the serialized bytes are rebuilt from those children instead of the
 * stored bytes. abyItem lays out a 4-byte start marker, a 4-byte length or all-0xFF, the data, and
 * an 8-byte end marker when the length is undefined. Byte-order conversion, tag paths, header and
 * XML text output and recursive searches are handed down to the children, and failures are
 * collected as text in m_strError.
 */
using System;
using System.Collections.Generic;
using System.IO;
using misc;
using buf_prinerix;
using System.Diagnostics;
using img_prinerix;


namespace dcm_lib
{
	public class dcmItem
    {
        #region private
        private static byte[] sm_abyItemStartBig = { 0xFF, 0xFE, 0xE0, 0x00 };
        private static byte[] sm_abyItemStartLit = { 0xFE, 0xFF, 0x00, 0xE0 };
        private static byte[] sm_abyItemUndefStartBig
            = { 0xFF, 0xFE, 0xE0, 0x00, 0xFF, 0xFF, 0xFF, 0xFF };
        private static byte[] sm_abyItemUndefStartLit
            = { 0xFE, 0xFF, 0x00, 0xE0, 0xFF, 0xFF, 0xFF, 0xFF };
        private static byte[] sm_abyItemUndefEndBig
            = { 0xFF, 0xFE, 0xE0, 0x0D, 0x00, 0x00, 0x00, 0x00 };
        private static byte[] sm_abyItemUndefEndLit
            = { 0xFE, 0xFF, 0x0D, 0xE0, 0x00, 0x00, 0x00, 0x00 };
        private static byte[] sm_abyEleUndefStartBig
            = { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFE, 0xE0, 0x00 };
        private static byte[] sm_abyEleUndefStartLit
            = { 0xFF, 0xFF, 0xFF, 0xFF, 0xFE, 0xFF, 0x00, 0xE0 };
        private static byte[] sm_abyEleUndefEndBig
            = { 0xFF, 0xFE, 0xE0, 0xDD, 0x00, 0x00, 0x00, 0x00 };
        private static byte[] sm_abyEleUndefEndLit
            = { 0xFE, 0xFF, 0xDD, 0xE0, 0x00, 0x00, 0x00, 0x00 };
        private static byte[] sm_abyFFFF = { 0xFF, 0xFF, 0xFF, 0xFF }; //0xFFFFFFFF
        #endregion
        #region static
        /// <summary>
        /// Each marker getter returns the shared static array itself, so writing into the result
        /// changes the marker for all later calls; the Big or Lit form is chosen by isBigArg.
        /// </summary>
        public static byte[] abyItemStart(bool isBigArg)
        { return isBigArg ? sm_abyItemStartBig : sm_abyItemStartLit; }
        public static bBuf bufItemStart(bool isBigArg)
        { return new bBuf(abyItemStart(isBigArg)); }
        public static bString bstrItemStart(bool isBigArg)
        { return new bString(bufItemStart(isBigArg)); }

        public static byte[] abyItemUndefStart(bool isBigArg)
        { return isBigArg ? sm_abyItemUndefStartBig : sm_abyItemUndefStartLit; }
        public static bBuf bufItemUndefStart(bool isBigArg)
        { return new bBuf(abyItemUndefStart(isBigArg)); }
        public static bString bstrItemUndefStart(bool isBigArg)
        { return new bString(bufItemUndefStart(isBigArg)); }

        public static byte[] abyItemUndefEnd(bool isBigArg)
        { return isBigArg ? sm_abyItemUndefEndBig : sm_abyItemUndefEndLit; }
        public static bBuf bufItemUndefEnd(bool isBigArg)
        { return new bBuf(abyItemUndefEnd(isBigArg)); }
        public static bString bstrItemUndefEnd(bool isBigArg)
        { return new bString(bufItemUndefEnd(isBigArg)); }

        public static byte[] abyEleUndefStart(bool isBigArg)
        { return isBigArg ? sm_abyEleUndefStartBig : sm_abyEleUndefStartLit; }
        public static bBuf bufEleUndefStart(bool isBigArg)
        { return new bBuf(abyEleUndefStart(isBigArg)); }
        public static bString bstrEleUndefStart(bool isBigArg)
        { return new bString(bufEleUndefStart(isBigArg)); }

        public static byte[] abyEleUndefEnd(bool isBigArg)
        { return isBigArg ? sm_abyEleUndefEndBig : sm_abyEleUndefEndLit; }
        public static bBuf bufEleUndefEnd(bool isBigArg)
        { return new bBuf(abyEleUndefEnd(isBigArg)); }
        public static bString bstrEleUndefEnd(bool isBigArg)
        { return new bString(bufEleUndefEnd(isBigArg)); }
        #endregion

        #region Instance
        #region 基本情報
        /// <summary>
        /// Payload as passed to the constructor; it is kept even after children are parsed, and a
        /// null value makes iLenData report 0 regardless of the children.
        /// </summary>
        private bString m_bstrData;
        private bool m_isBig;
        /// <summary>
        /// Selects the undefined-length form, with 0xFFFFFFFF in the length field and an 8-byte end
        /// marker after the data.
        /// </summary>
        private bool m_isUndefLen;
        #endregion
        #region Object参照
        private dcmFile m_df;
        private dcmElement m_eleParent;
        #endregion
        #region ネストした場合
        /// <summary>
        /// Null means the payload is kept as raw bytes and not as parsed elements.
        /// </summary>
        private List<dcmElement> m_lstEleChild; //なければnull
        #endregion // ネストした場合
        #region エラー文字列
        private string m_strError;
        #endregion // エラー文字列
        public dcmItem(dcmFile dfArg, dcmElement eleParentArg, bString bstrDataArg,
            bool isBigArg, bool isUnDefLenArg, ref string strErrRef)
        {
            m_bstrData = bstrDataArg;
            m_isBig = isBigArg;
            m_isUndefLen = isUnDefLenArg;
            m_df = dfArg;
            m_eleParent = eleParentArg;
            m_lstEleChild = null;
            // eleParentArg must not be null, because its vrAct is read here; only a parent of VR
            // SQ causes its payload to be parsed into child elements.
            if (eleParentArg.vrAct == dcmEleStd.VR.SQ)
            {
                // strErrRef is only turned from null into empty here; parse errors are written to
                // m_strError, which callers read through strError.
                if (strErrRef == null)
                { strErrRef = ""; }
                bool isEleNest = false;
                m_lstEleChild = dcmElement.readEleFromBstr(dfArg, this,
                    bstrDataArg, isBig, ref m_strError, ref isEleNest);
                // The nesting flag is recorded as an error message, but the parsed children are
                // still kept.
                if (isEleNest)
                {
                    // エラー文字列に追記
                    addError(dcmItem_str.dcmEleNest_Err);
                }
            }
        }
        /// <summary>
        /// Without children this is the stored data length; with children it is the sum of each
        /// child's lFullLen, e.g. children of 12 and 20 bytes give 32.
        /// </summary>
        public int iLenData
        {
            get
            {
                if (m_bstrData == null)
                { return 0; }
                if (m_lstEleChild == null)
                { return (int)bstrData.lLen; }
                int iRet = 0;
                foreach (dcmElement ele in m_lstEleChild)
                { iRet += (int)ele.lFullLen; }
                return iRet;
            }
        }
        public int iLenItem
        {
            get
            {
                // Adds 8 bytes for the start marker and length field, and 8 more for the end
                // marker when the length is undefined: 32 data bytes give 40, or 48.
                return m_isUndefLen ? (iLenData + 16) : (iLenData + 8);
            }
        }
        public bString bstrData
        {
            get
            {
                if (m_lstEleChild == null)
                { return m_bstrData; }
                // The bytes are concatenated from the children on every read, so edits to the
                // children show up here; errors are added to m_strError.
                return dcmElement.getBstrFromLstEle(m_lstEleChild, ref m_strError);
            }
        }
        public byte[] abyItem
        {
            get
            {
                // The buffer is sized from iLenItem, and the later steps recompute iLenData and
                // bstrData, so the children must not change while it is being built.
                byte[] abyRet = new byte[iLenItem];
                bBuf bufItem = new bBuf(abyRet);
                //---------------------------
                // 先頭
                // 0      - 3  : ヘッダ
                Array.Copy(abyItemStart(m_isBig), 0, abyRet, 0, 4);
                //---------------------------
                // サイズ
                // 4      - 7  : サイズ
                if (m_isUndefLen)
                { Array.Copy(sm_abyFFFF, 0, abyRet, 4, 4); }
                else
                {
                    bString bstrTmp = new bString(bufItem, 4, 4);
                    // The length field holds only the data length, written in the item's byte
                    // order.
                    bstrTmp.writeFromInt(iLenData, m_isBig);
                }
                //---------------------------
                // データ
                // 8 -        : 実データ
                bString bstrDataLocal = new bString(bufItem, 8, (long)iLenData);
                bstrDataLocal.writeFromBstr(bstrData);
                //---------------------------
                // 末尾
                // 8 + iLen - : 決められたヘッダ
                if (m_isUndefLen)
                {
                    // The end marker fills the last 8 bytes, which match the extra 8 bytes counted
                    // by iLenItem.
                    Array.Copy(
                        abyItemUndefEnd(m_isBig), 0, abyRet,
                        8 + iLenData,
                        8);
                }
                return abyRet;
            }
        }

        /// <summary>
        /// An item adds no tag of its own, so its path is its parent's path, and it is empty when
        /// there is no parent.
        /// </summary>
        public List<long> lstLTagPath()
        {
            if (m_eleParent == null) { return new List<long>(); }
            return m_eleParent.lstLTagPath();
        }
        public string strTagPath()
        {
            if (m_eleParent == null) { return ""; }
            return m_eleParent.strTagPath();
        }
        /// <summary>
        /// Stops at the first child that returns true and returns true; later children are not
        /// processed; returns false when there are no children.
        /// </summary>
        public bool setExIm(bool isExArg)
        {
            if (m_lstEleChild == null) { return false; }
            foreach (dcmElement ele in m_lstEleChild)
            {
                if (ele.setExIm(isExArg)) { return true; }
            }
            return false;
        }
        public bool isBig { get { return m_isBig; } }
        /// <summary>
        /// Returns true on failure and false on success or when the order already matches. Raw
        /// bytes are swapped in blocks of iBlockSizeArg; children convert themselves. On failure
        /// m_isBig is left unchanged, even if some children were already converted.
        /// </summary>
        private bool setEndian(int iBlockSizeArg, bool isBigArg)
        {
            if (m_isBig == isBigArg) { return false; }
            if (m_lstEleChild == null)
            {
                if (m_bstrData.invEndian(iBlockSizeArg))
                {
                    //エラー
                    addError(
                        "setEndian",
                        m_bstrData.strError);
                    return true;
                }
            }
            else
            {
                foreach (dcmElement ele in m_lstEleChild)
                {
                    if (ele.setEndian(isBigArg))
                    {
                        //エラー
                        addError(ele.strError);
                        return true;
                    }
                }
            }
            m_isBig = isBigArg;
            return false;
        }
        public bool setEndian(bool isBigArg)
        {
            if (m_isBig == isBigArg) { return false; }
            // Without a parent the block size defaults to 1; otherwise it comes from the parent's
            // VR.
            int iBlockSize = 1;
            if (m_eleParent != null)
            { iBlockSize = dcmEleStd.getBlockSize(m_eleParent.vrAct); }
            return setEndian(iBlockSize, isBigArg);
        }
        #region IO
        #region ヘッダ
        // 出力
        public bool swHeader(StringWriter swArg, int iNestArg)
        {
            if (swArg == null)
            { throw new ArgumentNullException("swArg"); }
            bool isErr = false;
            try
            {
                //--------------------------
                // ネスト用インデント
                string strIndentNest = "";
                // Four spaces per nesting level.
                for (int i = 0; i < iNestArg; ++i)
                { strIndentNest += @"    "; }
                //--------------------------
                // Item開始タグの出力
                swArg.Write(strIndentNest);
                swArg.WriteLine(dcmFile_str.swHeader_EleBegin);
                //--------------------------
                // 子エレメント
                if (m_lstEleChild != null)
                {
                    for (int i = 0; i < m_lstEleChild.Count; ++i)
                    {
                        // ダメだった場合
                        if (m_lstEleChild[i].swHeader(swArg, iNestArg))
                        {
                            // ファイル自体のエラーに追記
                            addError(
                                dcmFile_str.swHeader_EleFailed +
                                "\n" + m_lstEleChild[i].strError + "\n");
                            isErr = true;
                        }
                    }
                }
                swArg.Write(strIndentNest);
                swArg.WriteLine(dcmFile_str.swHeader_EleEnd);
            }
            catch (Exception exc)
            {
                addError(
                    dcmElement_str.swHeader_Error + "\n" +
                    string.Format(dcmElement_str._EX_MSG, exc.Message) + "\n" +
                    exc.StackTrace + "\n");
                isErr = true;
            }
            return isErr;
        }
        #endregion

        #region xml
        // 出力
        public bool swXml(StringWriter swArg, int iNestArg)
        {
            if (swArg == null)
            { throw new ArgumentNullException("swArg"); }
            bool isErr = false;
            try
            {
                //--------------------------
                // ネスト用インデント
                string strIndentNest = "";
                for (int i = 0; i < iNestArg; ++i)
                { strIndentNest += @"    "; }
                // Two extra spaces place the item tag inside its parent's element, e.g. iNestArg 1
                // gives 6 spaces.
                strIndentNest += @"  ";
                //--------------------------
                // Item開始タグの出力
                swArg.Write(strIndentNest);
                // The len attribute is the data length only, without markers.
                swArg.WriteLine(string.Format(@"<item len=""{0}"">", iLenData));
                //--------------------------
                // 子エレメント
                if (m_lstEleChild != null)
                {
                    for (int i = 0; i < m_lstEleChild.Count; ++i)
                    {
                        // ダメだった場合
                        if (m_lstEleChild[i].swXml(swArg, iNestArg + 1))
                        {
                            // ファイル自体のエラーに追記
                            addError(
                                dcmFile_str.swHeader_EleFailed +
                                "\n" + m_lstEleChild[i].strError + "\n");
                            isErr = true;
                        }
                    }
                }
                swArg.Write(strIndentNest);
                swArg.WriteLine(@"</item>");
            }
            catch (Exception exc)
            {
                addError(
                    dcmElement_str.swHeader_Error + "\n" +
                    string.Format(dcmElement_str._EX_MSG, exc.Message) + "\n" +
                    exc.StackTrace + "\n");
                isErr = true;
            }
            return isErr;
        }
        #endregion
        #endregion

        #region 再帰検索
        public bool findAllEleWithAlPath(
            long[] alTagArg,
            bool isOneArg, List<dcmElement> lstEleOutArg)
        {
            // Invalid arguments or no children return true, so true does not only mean a match was
            // found.
            if (alTagArg == null) { return true; }
            if (alTagArg.Length < 1) { return true; }
            if (lstEleOutArg == null) { return true; }
            if (m_lstEleChild == null) { return true; }
            bool isOne = false;

            foreach (dcmElement ele in m_lstEleChild)
            {
                isOne = isOne | ele.findAllEleWithAlPath(
                    alTagArg,
                    isOneArg, lstEleOutArg);
                // With isOneArg, the search stops as soon as the output list is non-empty,
                // including when it already held entries before this call.
                if (isOneArg && 0 < lstEleOutArg.Count)
                { return isOne; }
            }
            return isOne;
        }
        /// <summary>
        /// Same stopping and return rules as findAllEleWithAlPath, but each child is searched for a
        /// single tag.
        /// </summary>
        public bool findAllEleWithLPath(
            long lTagArg,
            bool isOneArg, List<dcmElement> lstEleOutArg)
        {
            if (lstEleOutArg == null) { return true; }
            if (m_lstEleChild == null) { return true; }
            bool isOne = false;

            foreach (dcmElement ele in m_lstEleChild)
            {
                isOne = isOne | ele.findAllEleWithLTag(
                    lTagArg, true,
                    isOneArg, lstEleOutArg);
                if (isOneArg && 0 < lstEleOutArg.Count)
                { return isOne; }
            }
            return isOne;
        }
        /// <summary>
        /// Null arguments throw; null children are skipped, and matches are appended to lstEleArg
        /// by the children.
        /// </summary>
        public void findAllEleWithDele(
            Predicate<dcmElement> deleIsByEleArg, List<dcmElement> lstEleArg)
        {
            if (deleIsByEleArg == null)
            { throw new ArgumentNullException("deleIsByEleArg"); }
            if (lstEleArg == null)
            { throw new ArgumentNullException("lstEleArg"); }

            if (m_lstEleChild == null) { return; }
            foreach (dcmElement ele in m_lstEleChild)
            {
                if (ele == null) { continue; }
                ele.findAllEleWithDele(deleIsByEleArg, lstEleArg);
            }
        }
        #endregion

        #region プロパティ
        public string strError { get { return m_strError; } }
        #endregion

        #region private
        private void addError(string strErrorArg)
        {
            if (strErrorArg == null)
            { throw new ArgumentNullException("strErrorArg"); }
            // Messages accumulate, each ending with a newline, starting from an empty string when
            // nothing was recorded yet.
            if (m_strError == null) { m_strError = ""; }
            m_strError = m_strError + strErrorArg + "\n";
        }
        private void addError(string strFuncArg, string strErrorArg)
        {
            if (strFuncArg == null)
            { throw new ArgumentNullException("strFuncArg"); }
            if (strErrorArg == null)
            { throw new ArgumentNullException("strErrorArg"); }
            // Prefixes the message with the method name, as "name: message".
            addError(strFuncArg + ": " + strErrorArg);
        }
        #endregion
        #endregion
    }
}
