namespace misc {
    /// <summary>Structure to store Key-Value pair with the line number obtained by parsing the file.</summary>
    public class KvLine {
        /// <summary>
        /// Line number of the key/value pair in the source file.
        /// </summary>
        private int m_iLine;
        private string m_strKey;
        private string m_strVal;
        public KvLine(int iNoArg, string strKey, string strVal) {
            m_iLine = iNoArg;
            m_strKey = strKey;
            m_strVal = strVal;
        }

        public int iLine { get { return m_iLine; } }
        public string strKey { get { return m_strKey; } }
        public string strVal { get { return m_strVal; } }

        /// <summary>Return string</summary>
        /// <return>"No.LINE: KEY=VALUE\n"</return>
        public override string ToString() {
            // Throws NullReferenceException if the key or value is null.
            return "No." + m_iLine.ToString() + ": " + m_strKey.ToString() + "=" + m_strVal.ToString() + "\n";
        }
    }
}
