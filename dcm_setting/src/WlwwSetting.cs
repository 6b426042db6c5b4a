/*
 * Keeps named lists of WlwwItem presets, keyed by a string such as "CT" or "default", and converts
 * them to and from text with one line per key. Every public constructor ends by calling
 * addMinimum, so the two built-in keys are present whenever the parsed text lacked them.
 * duplicateData copies the lists without that step, and dic exposes the live dictionary for
 * in-place edits.
 */
using System;
using System.Collections.Generic;

namespace dcm_setting
{
    public class WlwwSetting
    {
        /// <summary>
        /// Maps each key to its items in the order they were read or added; a key may map to an
        /// empty list.
        /// </summary>
        private Dictionary<string, List<img_prinerix.WlwwItem>> m_dicLstItemByStr;

        public WlwwSetting()
        {
            m_dicLstItemByStr = new Dictionary<string, List<img_prinerix.WlwwItem>>();
            addMinimum();
        }

        /// <summary>
        /// Used by duplicateData. Skipping addMinimum keeps the copy's dictionary empty, since
        /// adding "CT" or "default" first would make the copying Add throw on the same key.
        /// </summary>
        private WlwwSetting(bool isAddMinimumArg)
        {
            m_dicLstItemByStr = new Dictionary<string, List<img_prinerix.WlwwItem>>();

            if (isAddMinimumArg){ addMinimum();}
        }

        /// <summary>
        /// Each line is a key followed by tab-separated items, and each item is passed as text to
        /// the WlwwItem constructor. Blank lines, lines with a blank key and blank item fields are
        /// skipped, and when a key appears twice only its first line is kept. For example, a line
        /// "CT" with two item fields and one empty field gives CT two items, and addMinimum then
        /// adds only the default list.
        /// </summary>
        public WlwwSetting(string strArg)
        {
            if (strArg == null) { throw new ArgumentNullException("strArg"); }
            m_dicLstItemByStr = new Dictionary<string, List<img_prinerix.WlwwItem>>();

            // タブと改行で文字列を分割し，項目毎に
            char[] cL = { '\n' };
            char[] cC = { '\t' };
            string[] sLt = strArg.Split(cL);
            foreach (string sL in sLt)
            {
                // 空行は無視
                if (1 <= sL.Trim().Length)
                {
                    // 同一行のタブ区切り項目
                    string[] sCt = sL.Split(cC);
                    if (1 <= sCt.Length)
                    {
                        string strDicKeyCur = sCt[0].Trim();
                        if (1 <= strDicKeyCur.Length)
                        {

                            List<img_prinerix.WlwwItem> lsTmp = new List<img_prinerix.WlwwItem>();
                            for (int iS = 1; iS < sCt.Length; iS++)
                            {
                                if (1 <= sCt[iS].Trim().Length)
                                {
                                    img_prinerix.WlwwItem the = new img_prinerix.WlwwItem(sCt[iS]);
                                    if (the != null) { lsTmp.Add(the); }
                                }
                            }
                            if (!m_dicLstItemByStr.ContainsKey(strDicKeyCur))
                            {
                                m_dicLstItemByStr.Add(strDicKeyCur, lsTmp);
                            }
                        }
                    }
                }
            }

            // 足りないデフォルトWLWWの補完
            addMinimum();
        }

        /// <summary>
        /// Builds a new list for each key and fills it with each item's duplicateData, so adding or
        /// removing items in the copy leaves this instance untouched.
        /// </summary>
        public WlwwSetting duplicateData()
        {
            WlwwSetting theRet = new WlwwSetting(false);

            foreach (string key in m_dicLstItemByStr.Keys)
            {
                List<img_prinerix.WlwwItem> lsItemSrc = m_dicLstItemByStr[key];
                List<img_prinerix.WlwwItem> lsItemDup = new List<img_prinerix.WlwwItem>();
                foreach (img_prinerix.WlwwItem ie in lsItemSrc)
                {
                    lsItemDup.Add(ie.duplicateData());
                }
                theRet.m_dicLstItemByStr.Add(key, lsItemDup);
            }

            return theRet;
        }


        /// <summary>
        /// Returns the dictionary itself, not a copy.
        /// </summary>
        public Dictionary<string, List<img_prinerix.WlwwItem>> dic
        {
            get
            {
                return m_dicLstItemByStr;
            }
        }

        /// <summary>
        /// Each line ends with a tab before the newline, and the parser ignores that empty field,
        /// so the output reads back with the same keys. Keys that are blank after trimming can only
        /// arrive through dic, and they are skipped here.
        /// </summary>
        public override string ToString()
        {
            string theRet = "";

            foreach (string strKey in m_dicLstItemByStr.Keys)
            {
                if (1 <= strKey.Trim().Length)
                {
                    theRet = theRet + strKey + "\t";
                    List<img_prinerix.WlwwItem> lsItem = m_dicLstItemByStr[strKey];
                    foreach (img_prinerix.WlwwItem ie in lsItem)
                    {
                        theRet = theRet + ie.ToString() + "\t";
                    }
                    theRet = theRet + "\n";
                }
            }

            return theRet;
        }

        /// <summary>
        /// Adds the built-in CT and default lists only for keys that are absent, so an existing
        /// list, even an empty one, is never replaced or extended. Calling it again after a key is
        /// removed through dic restores that key.
        /// </summary>
        public void addMinimum()
        {
            List<img_prinerix.WlwwItem> lsItem;

            if (!m_dicLstItemByStr.ContainsKey("CT"))
            {
                lsItem = new List<img_prinerix.WlwwItem>();
                lsItem.Add(new img_prinerix.WlwwItem(35, 150, WlwwSetting_str.Wlww_BrainWide)); // Brain Wide
                lsItem.Add(new img_prinerix.WlwwItem(35, 60, WlwwSetting_str.Wlww_BrainNarrow)); // Brain Narrow
                lsItem.Add(new img_prinerix.WlwwItem(-600, 1500, WlwwSetting_str.Wlww_LungWide)); // Lung Wide
                lsItem.Add(new img_prinerix.WlwwItem(-700, 1000, WlwwSetting_str.Wlww_LungNarrow)); // Lung Narow
                lsItem.Add(new img_prinerix.WlwwItem(35, 350, WlwwSetting_str.Wlww_SoftWide)); // Soft Wide
                lsItem.Add(new img_prinerix.WlwwItem(0, 250, WlwwSetting_str.Wlww_SoftNarrow)); // Soft Narrow
                lsItem.Add(new img_prinerix.WlwwItem(0, 500, WlwwSetting_str.Wlww_Air)); // Air
                lsItem.Add(new img_prinerix.WlwwItem(500, 2500, WlwwSetting_str.Wlww_BoneWide)); // Bone Wide
                lsItem.Add(new img_prinerix.WlwwItem(350, 1500, WlwwSetting_str.Wlww_BoneNarrow)); // Bone Narowe

                m_dicLstItemByStr.Add("CT", lsItem);
            }
            if (!m_dicLstItemByStr.ContainsKey("default"))
            {
                lsItem = new List<img_prinerix.WlwwItem>();
                // In each entry below, the first value is half the second. The second doubles from
                // 512 at 9bit up to 65536 at 16bit, while 8bit uses 255.
                lsItem.Add(new img_prinerix.WlwwItem(127.5, 255, "8bit"));
                lsItem.Add(new img_prinerix.WlwwItem(256, 512, "9bit"));
                lsItem.Add(new img_prinerix.WlwwItem(512, 1024, "10bit"));
                lsItem.Add(new img_prinerix.WlwwItem(1024, 2048, "11bit"));
                lsItem.Add(new img_prinerix.WlwwItem(2048, 4096, "12bit"));
                lsItem.Add(new img_prinerix.WlwwItem(4096, 8192, "13bit"));
                lsItem.Add(new img_prinerix.WlwwItem(8192, 16384, "14bit"));
                lsItem.Add(new img_prinerix.WlwwItem(16384, 32768, "15bit"));
                lsItem.Add(new img_prinerix.WlwwItem(32768, 65536, "16bit"));

                m_dicLstItemByStr.Add("default", lsItem);
            }
        }
    }
}
