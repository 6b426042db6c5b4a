/*
 * Parses and writes overlay preset text, one preset per line: a key, then tab-separated items,
 * each built by OverlayItem's string constructor. Parsing trims fields, skips blank lines and
 * lines whose key is empty, and ignores empty item fields. When a key repeats, the first line
 * wins, and addMinimum then makes sure a "default" preset exists. ToString writes the dictionary
 * back in enumeration order. The dic property returns the live dictionary, so callers' edits show
 * up in ToString.
 */
using System;
using System.Collections.Generic;

namespace dcm_setting
{
    /// <summary>
    /// Holds overlay presets: lists of OverlayItem grouped by a string key (the preset name that
    /// FormOverlayPreset edits); a "default" list is added when missing.
    /// Text form, as WlwwSetting: one line a preset, "key\titem\titem...\t\n", each item as
    /// OverlayItem.ToString writes it ("dcmTag,0010,0010", "filename", ...).
    /// </summary>
    public class OverlaySetting
    {
        private Dictionary<string, List<OverlayItem>> m_dicLstItemByStr;

        public OverlaySetting()
        {
            m_dicLstItemByStr = new Dictionary<string, List<OverlayItem>>();
            addMinimum();
        }

        public OverlaySetting(string strArg)
        {
            // A null string throws, while an empty string yields only the "default" preset.
            if (strArg == null) { throw new ArgumentNullException("strArg"); }
            m_dicLstItemByStr = new Dictionary<string, List<OverlayItem>>();

            // タブと改行で文字列を分割し，項目毎に
            char[] cL = { '\n' };
            char[] cC = { '\t' };
            // Only '\n' splits lines; the '\r' of CRLF text is removed by the Trim calls. For
            // example, "ct\tfilename\t\r" gives key "ct" and one item, because the last field
            // trims to empty.
            foreach (string sL in strArg.Split(cL))
            {
                // 空行は無視
                if (sL.Trim().Length < 1) { continue; }
                string[] sCt = sL.Split(cC);
                string strDicKeyCur = sCt[0].Trim();
                // A line that starts with a tab has an empty key and is dropped.
                if (strDicKeyCur.Length < 1) { continue; }

                List<OverlayItem> lsTmp = new List<OverlayItem>();
                for (int iS = 1; iS < sCt.Length; iS++)
                {
                    if (1 <= sCt[iS].Trim().Length)
                    {
                        lsTmp.Add(new OverlayItem(sCt[iS].Trim()));
                    }
                }
                // 同じキーは最初の行を採用
                if (!m_dicLstItemByStr.ContainsKey(strDicKeyCur))
                {
                    // A key with no item fields is still stored, with an empty list.
                    m_dicLstItemByStr.Add(strDicKeyCur, lsTmp);
                }
            }

            // 足りないデフォルトの補完
            addMinimum();
        }

        public Dictionary<string, List<OverlayItem>> dic
        {
            get
            {
                return m_dicLstItemByStr;
            }
        }

        public override string ToString()
        {
            string theRet = "";

            foreach (string strKey in m_dicLstItemByStr.Keys)
            {
                // The constructor never stores blank keys, so this only skips keys that callers
                // add through dic.
                if (1 <= strKey.Trim().Length)
                {
                    // Each key and item is followed by a tab, then the line ends with "\n", which
                    // is the shape the string constructor reads back.
                    theRet = theRet + strKey + "\t";
                    foreach (OverlayItem ie in m_dicLstItemByStr[strKey])
                    {
                        theRet = theRet + ie.ToString() + "\t";
                    }
                    theRet = theRet + "\n";
                }
            }

            return theRet;
        }

        public void addMinimum()
        {
            // Only a missing key is filled, so an existing "default", even an empty one, is left
            // as it is.
            if (!m_dicLstItemByStr.ContainsKey("default"))
            {
                List<OverlayItem> lsItem = new List<OverlayItem>();
                lsItem.Add(new OverlayItem(0x0010, 0x0020)); // Patient ID
                lsItem.Add(new OverlayItem(0x0010, 0x0010)); // Patient's Name
                lsItem.Add(new OverlayItem(0x0008, 0x0020)); // Study Date
                lsItem.Add(OverlayItem.sliceNoLoc);
                lsItem.Add(OverlayItem.wlwwMag);

                m_dicLstItemByStr.Add("default", lsItem);
            }
        }
    }
}
