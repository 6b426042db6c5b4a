/*
 * Keeps a static registry of character sets, each entry linking three names: a first name such as
 * "ISO-8859-1", a second such as "ISO_IR 100", and a descriptive label. Every entry is indexed in
 * three dictionaries, one per name, so any one name leads to the entry and its other two names.
 * The static constructor fills the registry before first use, and add can extend it later.
 */
using System;
using System.Collections.Generic;

namespace dcm_lib
{
    public class Iana
    {
        private static Dictionary<String, Iana> sm_ianaByStrIana;
        private static Dictionary<String, Iana> sm_ianaByStrDcm;
        private static Dictionary<String, Iana> sm_ianaByStrChar;

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a duplicate key and ArgumentNullException on
        /// a null key. Each of the three names must therefore be unique and non-null. If the second
        /// or third Add throws, the maps filled before it keep the entry.
        /// </summary>
        public static void add(Iana ianaArg)
        {
            sm_ianaByStrIana.Add(ianaArg.strIana, ianaArg);
            sm_ianaByStrDcm.Add(ianaArg.strDcm, ianaArg);
            sm_ianaByStrChar.Add(ianaArg.strChar, ianaArg);
        }

        public static void add(String strIanaArg, String strDcmArg, String strCharArg)
        {
            add(new Iana(strIanaArg, strDcmArg, strCharArg));
        }

        /// <summary>
        /// The maps are created before the add calls because add writes into all three.
        /// </summary>
        static Iana()
        {
            sm_ianaByStrIana = new Dictionary<String, Iana>();
            sm_ianaByStrDcm = new Dictionary<String, Iana>();
            sm_ianaByStrChar = new Dictionary<String, Iana>();
            add("ISO-8859-1", "ISO_IR 100", "Latin alphabet #1");
            add("ISO-8859-2", "ISO_IR 101", "Latin alphabet #2");
            add("ISO-8859-3", "ISO_IR 109", "Latin alphabet #3");
            add("ISO-8859-4", "ISO_IR 110", "Latin alphabet #4");
            add("ISO-8859-5", "ISO_IR 144", "Cyrillic");
            add("ISO-8859-6", "ISO_IR 127", "Arabic");
            add("ISO-8859-7", "ISO_IR 126", "Greek");
            add("ISO-8859-8", "ISO_IR 138", "Hebrew");
            add("ISO-8859-9", "ISO_IR 148", "Latin alphabet #5");
            add("TIS-620", "ISO_IR 166", "Thai");
            add("ISO-2022-JP", "ISO 2022 IR 87", "Japanese");
            add("ISO-2022-KR", "ISO 2022 IR 149", "Korean");
            add("GB18030", "GB18030", "Chinese");
            add("UTF-8", "ISO_IR 192", "Unicode");
        
        }

        /// <summary>
        /// Matching is exact and case-sensitive, using the default string comparer. An unknown name
        /// returns null and a null argument throws. For example, getIanaByDcm("ISO_IR 192") returns
        /// the entry whose strIana is "UTF-8".
        /// </summary>
        public static Iana getIanaByIana(String strIanaArg)
        {
            if (sm_ianaByStrIana.ContainsKey(strIanaArg))
            {
                return sm_ianaByStrIana[strIanaArg];
            }
            return null;
        }

        public static Iana getIanaByDcm(String strDcmArg)
        {
            if (sm_ianaByStrDcm.ContainsKey(strDcmArg))
            {
                return sm_ianaByStrDcm[strDcmArg];
            }
            return null;
        }

        public static Iana getIanaByChar(String strCharArg)
        {
            if (sm_ianaByStrChar.ContainsKey(strCharArg))
            {
                return sm_ianaByStrChar[strCharArg];
            }
            return null;
        }

        private String m_strIana;
        public String strIana { get { return m_strIana; } }
        private String m_strDcm;
        public String strDcm { get { return m_strDcm; } }
        private String m_strChar;
        public String strChar { get { return m_strChar; } }

        public Iana(String strIanaArg, String strDcmArg, String strCharsetArg)
        {
            m_strIana = strIanaArg;
            m_strDcm = strDcmArg;
            m_strChar = strCharsetArg;
        }
    }
}
