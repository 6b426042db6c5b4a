/*
 * Describes one entry of an image overlay: either a DICOM element chosen by group and element
 * number, or one of five fixed kinds of information. An entry can be built from an enum value,
 * from a group/element pair, or from the comma-separated text that ToString writes, so it survives
 * a round trip through text. strExp turns an entry into display text, and isSameVal compares
 * entries by what they show rather than by reference.
 */
using System;

namespace dcm_setting
{
    /// <summary>
    /// オーバーレイ表示の内容を保持
    /// </summary>
    public class OverlayItem
    {
        /// <summary>
        /// dcmTag means the entry is defined by m_iGrp and m_iTag; for the other values, strExp,
        /// ToString and isSameVal ignore those numbers.
        /// </summary>
        public enum TypeItem
        {
            dcmTag, colExp,
            sliceNoLoc,filename,wlwwMag,fovImgSz
        }

        /// <summary>
        /// Each of these static properties builds a new instance on every access, with group and
        /// tag left at 0.
        /// </summary>
        public static OverlayItem colExp
        {
            get
            {
                return new OverlayItem(TypeItem.colExp);
            }
        }
        public static OverlayItem sliceNoLoc
        {
            get
            {
                return new OverlayItem(TypeItem.sliceNoLoc);
            }
        }
        public static OverlayItem filename
        {
            get
            {
                return new OverlayItem(TypeItem.filename);
            }
        }
        public static OverlayItem wlwwMag
        {
            get
            {
                return new OverlayItem(TypeItem.wlwwMag);
            }
        }
        public static OverlayItem fovImgSz
        {
            get
            {
                return new OverlayItem(TypeItem.fovImgSz);
            }
        }

        private TypeItem m_typeItem;
        private int m_iGrp;
        private int m_iTag;

        public OverlayItem()
        {
            m_typeItem = TypeItem.dcmTag;
            m_iGrp = 0;
            m_iTag = 0;
        }
        public OverlayItem(TypeItem typeArg)
        {
            m_typeItem = typeArg;
            m_iGrp = 0;
            m_iTag = 0;
        }
        public OverlayItem(int iGrpArg, int iTagArg)
        {
            m_typeItem = TypeItem.dcmTag;
            m_iGrp = iGrpArg;
            m_iTag = iTagArg;
        }

        /// <summary>
        /// Parses text of the form type,group,element with the numbers in hexadecimal, as ToString
        /// writes it. Any part that is missing or fails to parse falls back to dcmTag or 0 without
        /// throwing. Example: "dcmTag,0010,0020" gives group 0x10 and element 0x20, while
        /// "filename" gives filename with 0 and 0.
        /// </summary>
        public OverlayItem(string strArg)
        {
            if (strArg == null) { throw new ArgumentNullException("strArg"); }
            char[] c = { ',' };
            string[] sLt = strArg.Split(c);

            m_typeItem = TypeItem.dcmTag;
            if (1 <= sLt.Length)
            {
                string strTmp = sLt[0];
                try
                {
                    // Enum.Parse is case-sensitive here, so "Filename" fails and the type stays
                    // dcmTag.
                    m_typeItem = (TypeItem)Enum.Parse(typeof(TypeItem), strTmp);
                }
                catch { }
            }

            m_iGrp = 0;
            if (2 <= sLt.Length)
            {
                string strTmp = sLt[1];
                try
                {
                    m_iGrp = Convert.ToInt32(strTmp, 16);
                }
                catch { }
            }

            m_iTag = 0;
            if (3 <= sLt.Length)
            {
                string strTmp = sLt[2];
                try
                {
                    m_iTag = Convert.ToInt32(strTmp, 16);
                }
                catch { }
            }

        }

        public OverlayItem duplicateData()
        {
            // The parameterless constructor only supplies a blank object, and all three fields are
            // then copied over it.
            OverlayItem theRet = new OverlayItem();

            theRet.m_typeItem = m_typeItem;
            theRet.m_iGrp = m_iGrp;
            theRet.m_iTag = m_iTag;

            return theRet;
        }


        public TypeItem type
        {
            get
            {
                return m_typeItem;
            }
        }
        public int iGrp
        {
            get
            {
                return m_iGrp;
            }
        }
        public int iTag
        {
            get
            {
                return m_iTag;
            }
        }

        public string strExp
        {
            get
            {
                switch (m_typeItem)
                {
                    case TypeItem.colExp:
                        return OverlayItem_str.colExp;
                    case TypeItem.filename:
                        return OverlayItem_str.filename;
                    case TypeItem.fovImgSz:
                        return OverlayItem_str.fovImgSz;
                    case TypeItem.sliceNoLoc:
                        return OverlayItem_str.sliceNoLoc;
                    case TypeItem.wlwwMag:
                        return OverlayItem_str.wlwwMag;
                    default:
                        // A dcmTag entry shows its numbers as four uppercase hex digits. For
                        // example, group 0x10 and element 0x20 give "(0010,0020) " followed by the
                        // strExp of the element that the dcm_lib lookup returns.
                        return string.Format("({0:X4},{1:X4}) {2}", m_iGrp, m_iTag, dcm_lib.dcmEleStd.getEleStdByIGrpITagAssured(m_iGrp, m_iTag).strExp);
                }
            }
        }

        public override string ToString()
        {
            string theRet = m_typeItem.ToString();
            // Group and element are written only for dcmTag, so nonzero numbers on another type
            // are dropped from the text.
            if (m_typeItem == TypeItem.dcmTag)
            {
                theRet = theRet + "," + m_iGrp.ToString("X4") + "," + m_iTag.ToString("X4");
            }
            return theRet;
        }

        public bool isSameVal(OverlayItem arg)
        {
            // A dcmTag argument matches only another dcmTag with the same group and element.
            // Otherwise the types alone decide, so two filename entries match whatever numbers
            // they hold.
            if (arg.m_typeItem == TypeItem.dcmTag)
            {
                if ((m_typeItem == TypeItem.dcmTag) &&
                    (m_iGrp == arg.m_iGrp) &&
                    (m_iTag == arg.m_iTag)
                )
                {
                    return true;
                }
                else { return false; }
            }
            else
            {
                if (m_typeItem == arg.m_typeItem)
                {
                    return true;
                }
                else { return false; }
            }
        }

    }
}
