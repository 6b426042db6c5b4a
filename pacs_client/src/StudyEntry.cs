/*
 * Holds one study's patient, modality, date, body part, accession and path values, set once in the
 * constructor and exposed read-only. astrView turns them into a string row in a fixed column
 * order.
 */
using System;

namespace pacs_client
{
    public class StudyEntry
    {
        string m_strPtName;
        string m_strPtId;
        string m_strMod;
        DateTime m_dtSt;
        string m_strBodyPart;
        string m_strAccn;
        string m_strPath;

        public StudyEntry(string strPtNameArg, string strPtIdArg, string strModArg, DateTime dtStArg, string strBodyPartArg, string strAccnArg, string strPathArg)
        {
            m_strPtName = strPtNameArg;
            m_strPtId = strPtIdArg;
            m_strMod = strModArg;
            m_dtSt = dtStArg;
            m_strBodyPart = strBodyPartArg;
            m_strAccn = strAccnArg;
            m_strPath = strPathArg;
        }

        /// <summary>
        /// Builds a new array on each call, in the order name, id, modality, date, body part,
        /// accession, path; a column's index is its position here. The patient name is available
        /// only as element 0.
        /// </summary>
        public string[] astrView
        {
            get 
            {
                string[] astr =
                {
                    m_strPtName,
                    m_strPtId, 
                    m_strMod,
                    m_dtSt.ToString("yyyy-MM-dd HH:mm:ss"),    // sorted as text: date order in any culture
                    m_strBodyPart,
                    m_strAccn,
                    m_strPath                                        
                };

                return astr; 
            }
        }
        public string strPtId
        {
            get { return m_strPtId; }
        }
        public string strMod
        {
            get { return m_strMod; }
        }
        /// <summary>
        /// Returns the raw DateTime; only astrView formats it, with HH as the 24-hour clock, so 3
        /// PM gives "15".
        /// </summary>
        public DateTime dt
        {
            get { return m_dtSt; }
        }
        public string strBodyPart
        {
            get { return m_strBodyPart; }
        }
        public string strAccn
        {
            get { return m_strAccn; }
        }
        public string strPath
        {
            get { return m_strPath; }
        }
    }
}
