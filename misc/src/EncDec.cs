/*
 * Converts text to and from two escape schemes: backslash "\HH" and percent "%HH". It also expands
 * a backslash template with clock and random-digit tokens into bytes, and splits a command line
 * into arguments. It can save and restore Windows Forms control values as "Name=value" lines. Each
 * encoder writes uppercase hex through ch16. Each decoder recognises hex pairs with isNum16 and
 * scans its input twice: once to size the output, once to fill it. The only shared state is one
 * random generator, used by the template expander.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace misc {
    public class EncDec {
        /// <summary>
        /// One generator shared by every convBsEscStrToAby call, created once in the static
        /// constructor so that repeated calls do not each build their own Random.
        /// </summary>
        static private Random sm_rnd;

        static EncDec() {
            sm_rnd = new Random();
        }

        #region encStrToBsEsc, decBsEscToStr --- encode/decode a string with escape sequence

        /// <summary>Encode a backslash-escape-sequence string.</summary>
        public static string encStrToBsEsc(string strArg) {
            // With no extra escape set, only control chars and chars from '~' + 1 to 0xFF become
            // "\HH", and backslashes are doubled.
            return encStrToBsEsc(strArg, null);
        }

        /// <summary>Encode a backslash-escape-sequence string.</summary>
        public static string encStrToBsEsc(string strArg, string strEscArg) {
            int lInd = 0;
            // Each input char yields at most three output chars ("\HH"), so three times the input
            // length always fits; the string is cut to lInd at the end.
            char[] arr = new char[strArg.Length * 3];
            for (int i = 0; i < strArg.Length; i++) {
                char ch = strArg[i];
                // Chars in strEscArg, control chars and chars from '~' + 1 to 0xFF become "\HH".
                // Two hex digits hold no more than 0xFF, so chars from 0x100 up are kept as they
                // are, and the decoder copies them back.
                if (ch <= '\xFF' && ((null != strEscArg && 0 <= strEscArg.IndexOf(ch)) || ch < ' ' || '~' < ch)) {
                    // Splits the code into two hex digits. For example '\n' (10) gives chLo 10 and
                    // chHi 0, written as "\0A".
                    char chLo = (char)(ch % 16);
                    char chHi = (char)((ch - chLo) / 16);
                    arr[lInd++] = '\\';
                    arr[lInd++] = ch16(chHi);
                    arr[lInd++] = ch16(chLo);
                } else if ('\\' == ch) {
                    // A literal backslash is doubled so that the decoder does not take it as the
                    // start of "\HH". A backslash listed in strEscArg is caught by the branch
                    // above first and becomes "\5C" instead.
                    arr[lInd++] = '\\';
                    arr[lInd++] = '\\';
                } else {
                    arr[lInd++] = ch;
                }
            }
            return new string(arr, 0, lInd);
        }

        /// <summary>Decode a backslash-escape-sequence string.</summary>
        public static string decBsEscToStr(string strEscArg) {
            // A null input decodes to an empty string rather than throwing.
            if (null == strEscArg) {
                return "";
            }

            int i;
            // First pass only counts output chars so the array can be sized exactly. Its branches
            // must match the second pass one for one, or the fill would overrun or leave trailing
            // '\0' chars. Example: "a\41\NCb" counts 1 + 1 + 0 + 1 = 3 and decodes to "aAb".
            int lNum = 0;
            for (i = 0; i < strEscArg.Length; i++) {
                if ('\\' == strEscArg[i] && i + 1 < strEscArg.Length && '\\' == strEscArg[i + 1]) {
                    // "\\" is tested before "\HH", so "\\41" decodes to a backslash followed by
                    // the plain text "41".
                    i++;
                } else if (
                    '\\' == strEscArg[i] && i + 2 < strEscArg.Length &&
                    isNum16(strEscArg[i + 1]) && isNum16(strEscArg[i + 2])
                ) {
                    i += 2;
                } else if ('\\' == strEscArg[i] && i + 2 < strEscArg.Length && 'N' == strEscArg[i + 1] && 'C' == strEscArg[i + 2]) {
                    i += 2;
                    // "\NC" yields no char. The decrement cancels the increment below, so the
                    // three input chars add nothing to the count.
                    lNum--;
                }
                lNum++;
            }
            char[] arr = new char[lNum];
            lNum = 0;
            for (i = 0; i < strEscArg.Length; i++) {
                if ('\\' == strEscArg[i] && i + 1 < strEscArg.Length && '\\' == strEscArg[i + 1]) {
                    arr[lNum] = '\\';
                    i++;
                } else if (
                    '\\' == strEscArg[i] && i + 2 < strEscArg.Length &&
                    isNum16(strEscArg[i + 1]) && isNum16(strEscArg[i + 2])
                ) {
                    try {
                        // isNum16 has already checked both digits, so the substring is a two-digit
                        // hex number from 0x00 to 0xFF.
                        arr[lNum] = (char)Convert.ToByte(strEscArg.Substring(i + 1, 2), 16);
                    } catch {
                        arr[lNum] = '\x00';
                    }
                    i += 2;
                } else if ('\\' == strEscArg[i] && i + 2 < strEscArg.Length && 'N' == strEscArg[i + 1] && 'C' == strEscArg[i + 2]) {
                    i += 2;
                    lNum--;
                } else {
                    // Any other char is copied, including a backslash not followed by "\", two hex
                    // digits or "NC". A trailing "\" or "\4" at the end of the input is therefore
                    // kept as is.
                    arr[lNum] = strEscArg[i];
                }
                lNum++;
            }
            return new string(arr);
        }

        #endregion
        #region encStrToPerEsc, decPerEscToStr --- encode/decode a string with percent escape

        /// <summary>Encode a percent-escape-sequence string.</summary>
        public static string encStrToPerEsc(string strArg) {
            int lInd = 0;
            // As in the backslash encoder, "%HH" is the longest output per char, so three times
            // the length is always enough.
            char[] arr = new char[strArg.Length * 3];
            for (int i = 0; i < strArg.Length; i++) {
                char ch = strArg[i];
                // Only ASCII letters, digits, '_' and chars from 0x100 up (which "%HH" can't hold)
                // pass through; every other char, including a space, is escaped.
                if (
                        ('0' <= ch && ch <= '9') ||
                        ('A' <= ch && ch <= 'Z') ||
                        ('a' <= ch && ch <= 'z') ||
                        ('_' == ch) ||
                        ('\xFF' < ch)) {
                    arr[lInd++] = ch;
                } else if ('%' == ch) {
                    // '%' becomes "%%". decPerEscToStr reads both "%%" and "%25" back as '%'.
                    arr[lInd++] = '%';
                    arr[lInd++] = '%';
                } else {
                    // Example: ' ' (0x20) gives "%20".
                    char chLo = (char)(ch % 16);
                    char chHi = (char)((ch - chLo) / 16);
                    arr[lInd++] = '%';
                    arr[lInd++] = ch16(chHi);
                    arr[lInd++] = ch16(chLo);
                }
            }
            return new string(arr, 0, lInd);
        }

        /// <summary>Decode a percent-escape-sequence string.</summary>
        public static string decPerEscToStr(string strEscArg) {
            // Null decodes to an empty string, as in decBsEscToStr.
            if (null == strEscArg) {
                return "";
            }
            int i;
            int lNum = 0;
            // Same two-pass scheme as decBsEscToStr, with '%' in place of the backslash. Example:
            // "a%%b%41" counts four chars and decodes to "a%bA".
            for (i = 0; i < strEscArg.Length; i++) {
                if ('%' == strEscArg[i] && i + 1 < strEscArg.Length && '%' == strEscArg[i + 1]) {
                    i++;
                } else if (
                    '%' == strEscArg[i] && i + 2 < strEscArg.Length &&
                    isNum16(strEscArg[i + 1]) && isNum16(strEscArg[i + 2])
                ) {
                    i += 2;
                } else if ('%' == strEscArg[i] && i + 2 < strEscArg.Length && 'N' == strEscArg[i + 1] && 'C' == strEscArg[i + 2]) {
                    i += 2;
                    lNum--;
                }
                lNum++;
            }
            char[] arr = new char[lNum];
            lNum = 0;
            for (i = 0; i < strEscArg.Length; i++) {
                if ('%' == strEscArg[i] && i + 1 < strEscArg.Length && '%' == strEscArg[i + 1]) {
                    arr[lNum] = '%';
                    i++;
                } else if (
                    '%' == strEscArg[i] && i + 2 < strEscArg.Length &&
                    isNum16(strEscArg[i + 1]) && isNum16(strEscArg[i + 2])
                ) {
                    try {
                        arr[lNum] = (char)Convert.ToByte(strEscArg.Substring(i + 1, 2), 16);
                    } catch {
                        arr[lNum] = '\x00';
                    }
                    i += 2;
                } else if ('%' == strEscArg[i] && i + 2 < strEscArg.Length && 'N' == strEscArg[i + 1] && 'C' == strEscArg[i + 2]) {
                    i += 2;
                    // "%NC" is dropped from the output. Its decrement offsets the increment below,
                    // mirroring the counting pass.
                    lNum--;
                } else {
                    arr[lNum] = strEscArg[i];
                }
                lNum++;
            }
            return new string(arr);
        }
        #endregion

        /// <summary>Convert string with backslash-escape string into bytes array.</summary>
        /// <param name="strEscArg">String with backslash escape including "\HH, \\, \NC, \YEAR, \MONTH, \MDAY, \HOUR, \MIN, \SEC, \MSEC, \RND, \RNX".</param>
        /// <return>byte array</return>
        public static byte[] convBsEscStrToAby(string strEscArg) {
            // Null expands to an empty byte array.
            if (null == strEscArg) {
                return new byte[0];
            }
            List<byte> abyRet = new List<byte>();
            // The index moves by the length of whatever was matched, from one char up to six for
            // "\MONTH".
            for (int i = 0; i < strEscArg.Length; /* CUSTOM INC */) {
                // Every token begins with a letter that isNum16 rejects, so the hex branch can
                // never swallow one. A backslash followed by anything unrecognised falls through
                // and is emitted as a plain byte.
                if ('\\' == strEscArg[i]) {
                    if (i + 1 < strEscArg.Length && '\\' == strEscArg[i + 1]) {
                        abyRet.Add((byte)'\\');
                        i += 2;
                        continue;
                    } else if (i + 2 < strEscArg.Length && isNum16(strEscArg[i + 1]) && isNum16(strEscArg[i + 2])) {
                        byte b;
                        try {
                            b = Convert.ToByte(strEscArg.Substring(i + 1, 2), 16);
                        } catch {
                            b = 0x0;
                        }
                        abyRet.Add(b);
                        i += 3;
                        continue;
                    } else if (i + 2 < strEscArg.Length && 'N' == strEscArg[i + 1] && 'C' == strEscArg[i + 2]) {
                        // "\NC" emits nothing and only advances past its three chars.
                        i += 3;
                        continue;
                    } else if (i + 4 < strEscArg.Length && 'Y' == strEscArg[i + 1] && 'E' == strEscArg[i + 2] && 'A' == strEscArg[i + 3] && 'R' == strEscArg[i + 4]) {
                        // Each token reads DateTime.Now on its own, so several tokens in one
                        // template are not taken from a single instant. The year is written as
                        // four ASCII digit bytes.
                        string strNum = DateTime.Now.Year.ToString("0000");
                        if (null == strNum || 4 != strNum.Length) {
                            strNum = "1970";
                        }
                        abyRet.Add((byte)strNum[0]);
                        abyRet.Add((byte)strNum[1]);
                        abyRet.Add((byte)strNum[2]);
                        abyRet.Add((byte)strNum[3]);
                        i += 5;
                        continue;
                    } else if (i + 5 < strEscArg.Length && 'M' == strEscArg[i + 1] && 'O' == strEscArg[i + 2] && 'N' == strEscArg[i + 3] && 'T' == strEscArg[i + 4] && 'H' == strEscArg[i + 5]) {
                        // The month is two zero-padded digits; for example, month 3 gives the
                        // bytes '0' and '3'.
                        string strNum = DateTime.Now.Month.ToString("00");
                        if (null == strNum || 2 != strNum.Length) {
                            strNum = "01";
                        }
                        abyRet.Add((byte)strNum[0]);
                        abyRet.Add((byte)strNum[1]);
                        i += 6;
                        continue;
                    } else if (i + 4 < strEscArg.Length && 'M' == strEscArg[i + 1] && 'D' == strEscArg[i + 2] && 'A' == strEscArg[i + 3] && 'Y' == strEscArg[i + 4]) {
                        string strNum = DateTime.Now.Day.ToString("00");
                        if (null == strNum || 2 != strNum.Length) {
                            strNum = "01";
                        }
                        abyRet.Add((byte)strNum[0]);
                        abyRet.Add((byte)strNum[1]);
                        i += 5;
                        continue;
                    } else if (i + 4 < strEscArg.Length && 'H' == strEscArg[i + 1] && 'O' == strEscArg[i + 2] && 'U' == strEscArg[i + 3] && 'R' == strEscArg[i + 4]) {
                        string strNum = DateTime.Now.Hour.ToString("00");
                        if (null == strNum || 2 != strNum.Length) {
                            strNum = "00";
                        }
                        abyRet.Add((byte)strNum[0]);
                        abyRet.Add((byte)strNum[1]);
                        i += 5;
                        continue;
                    } else if (i + 3 < strEscArg.Length && 'M' == strEscArg[i + 1] && 'I' == strEscArg[i + 2] && 'N' == strEscArg[i + 3]) {
                        string strNum = DateTime.Now.Minute.ToString("00");
                        if (null == strNum || 2 != strNum.Length) {
                            strNum = "00";
                        }
                        abyRet.Add((byte)strNum[0]);
                        abyRet.Add((byte)strNum[1]);
                        i += 4;
                        continue;
                    } else if (i + 3 < strEscArg.Length && 'S' == strEscArg[i + 1] && 'E' == strEscArg[i + 2] && 'C' == strEscArg[i + 3]) {
                        string strNum = DateTime.Now.Second.ToString("00");
                        if (null == strNum || 2 != strNum.Length) {
                            strNum = "00";
                        }
                        abyRet.Add((byte)strNum[0]);
                        abyRet.Add((byte)strNum[1]);
                        i += 4;
                        continue;
                    } else if (i + 4 < strEscArg.Length && 'M' == strEscArg[i + 1] && 'S' == strEscArg[i + 2] && 'E' == strEscArg[i + 3] && 'C' == strEscArg[i + 4]) {
                        // Milliseconds use three digits; for example, 7 ms gives '0', '0', '7'.
                        string strNum = DateTime.Now.Millisecond.ToString("000");
                        if (null == strNum || 3 != strNum.Length) {
                            strNum = "000";
                        }
                        abyRet.Add((byte)strNum[0]);
                        abyRet.Add((byte)strNum[1]);
                        abyRet.Add((byte)strNum[2]);
                        i += 5;
                        continue;
                    } else if (i + 3 < strEscArg.Length && 'R' == strEscArg[i + 1] && 'N' == strEscArg[i + 2] && 'D' == strEscArg[i + 3]) {
                        // Next(0, 10) returns 0 to 9, so exactly one ASCII decimal digit byte is
                        // added.
                        abyRet.Add((byte)sm_rnd.Next(0, 10).ToString()[0]);
                        i += 4;
                        continue;
                    } else if (i + 3 < strEscArg.Length && 'R' == strEscArg[i + 1] && 'N' == strEscArg[i + 2] && 'X' == strEscArg[i + 3]) {
                        // Next(0, 16) formatted with "X" yields one uppercase hex digit, '0' to
                        // 'F'.
                        abyRet.Add((byte)sm_rnd.Next(0, 16).ToString("X")[0]);
                        i += 4;
                        continue;
                    }
                }

                // default, normal ASCII
                abyRet.Add((byte)strEscArg[i]);
                i += 1;
            }
            return abyRet.ToArray();
        }

        /// <summary>Return Command Line Arguments from String.</summary>
        /// <param name="strArg">String of Command Line.</param>
        /// <return>String array of command line arguments.</return>
        public static string[] decodeCmdLine(string strArg) {
            // Null or empty input returns null, not an empty array, so callers must check for it.
            if (null == strArg || 0 == strArg.Length) {
                return null;
            }

            char[] arr = new char[strArg.Length];
            // Each '"' flips the quoted state. The quote char itself is kept in the token and only
            // stripped further down.
            bool notInDq = true;
            for (int i = 0; i < strArg.Length; i++) {
                if ('"' == strArg[i]) {
                    notInDq = !notInDq;
                }
                if (' ' == strArg[i] && notInDq) {
                    // Spaces outside quotes become tabs, and the tab is the only split char. A tab
                    // already in the input also splits, even inside quotes.
                    arr[i] = '\t';
                } else {
                    arr[i] = strArg[i];
                }
            }

            string strTmp = new string(arr);
            char[] arrDlm = new char[1];
            arrDlm[0] = '\t';
            // Runs of spaces give empty tokens. For example, a "b c"  d (with two spaces before d)
            // splits into "a", "\"b c\"", "" and "d".
            string[] strArgs = strTmp.Split(arrDlm);

            string[] strOuts = new string[strArgs.Length];
            for (int i = 0; i < strArgs.Length; i++) {
                // Only a token both opening and closing with a quote loses its outer quotes, so
                // "\"b c\"" becomes "b c".
                if (strArgs[i].StartsWith("\"") && strArgs[i].EndsWith("\"")) {
                    strOuts[i] = strArgs[i].Substring(1, strArgs[i].Length - 2);
                } else {
                    strOuts[i] = strArgs[i];
                }
            }
            return strOuts;
        }

        #region Common

        /// <summary>
        /// Accepts ASCII hex digits in either case, so decoders read "\0a" and "\0A" alike.
        /// </summary>
        private static bool isNum16(char chArg) {
            if ('0' <= chArg && chArg <= '9') return true;
            if ('A' <= chArg && chArg <= 'F') return true;
            if ('a' <= chArg && chArg <= 'f') return true;
            return false;
        }

        /// <summary>
        /// Expects a value from 0 to 15 and returns '0' to '9' or uppercase 'A' to 'F'.
        /// </summary>
        private static char ch16(char ch) {
            if (ch < 10) {
                return (char)('0' + ch);
            } else {
                return (char)('A' + ch - 10);
            }
        }

        #endregion

        #region loadCtrl, saveCtrl
        /// <summary>
        /// Writes one "Name=value" line per supported control. It descends only into GroupBox and
        /// TabPage, wrapping their children in "# BEGIN:" and "# END:" lines. Any other container,
        /// such as a Panel or a Form passed directly, writes nothing and does not recurse.
        /// </summary>
        public static void saveCtrlToFs(System.Windows.Forms.Control ctrlArg, System.IO.StreamWriter swArg) {
            string strCtrlName = ctrlArg.Name;
            if (ctrlArg is GroupBox || ctrlArg is TabPage) {
                swArg.WriteLine("# BEGIN: " + strCtrlName);
                foreach (System.Windows.Forms.Control ctrl in ctrlArg.Controls) {
                    saveCtrlToFs(ctrl, swArg);
                }
                swArg.WriteLine("# END:   " + strCtrlName);
            }
            if (ctrlArg is CheckBox) {
                swArg.WriteLine(strCtrlName + "=" + ((CheckBox)ctrlArg).Checked.ToString());
                return;
            }
            if (ctrlArg is TextBox) {
                swArg.WriteLine(strCtrlName + "=" + ((TextBox)ctrlArg).Text);
                return;
            }
            if (ctrlArg is ComboBox) {
                // The selected index is stored, not the text, so it is -1 when nothing is
                // selected. Restoring needs the same item list in the same order.
                swArg.WriteLine(strCtrlName + "=" + ((ComboBox)ctrlArg).SelectedIndex.ToString());
                return;
            }

            if (ctrlArg is DateTimePicker) {
                // loadCtrlFromStr reads this value at fixed character positions, so this format
                // and those offsets must change together.
                swArg.WriteLine(strCtrlName + "=" + ((DateTimePicker)ctrlArg).Value.ToString("yyyy/MM/dd HH:mm:ss.fff"));
                return;
            }
            if (ctrlArg is NumericUpDown) {
                // Invariant culture keeps '.' as the decimal point, matching the invariant parse
                // in loadCtrlFromStr.
                swArg.WriteLine(strCtrlName + "=" + ((NumericUpDown)ctrlArg).Value.ToString(CultureInfo.InvariantCulture));
                return;
            }
            if (ctrlArg is RadioButton) {
                swArg.WriteLine(strCtrlName + "=" + ((RadioButton)ctrlArg).Checked.ToString());
                return;
            }
        }

        /// <summary>
        /// Sets one control from a saved value. It returns null on success or when the control type
        /// is not handled, and otherwise returns a newline-terminated message for the caller to
        /// collect, for example with Share.sumStrErr.
        /// </summary>
        public static string loadCtrlFromStr(Control ctrlArg, string strNameArg, string strValArg) {
            if (null == ctrlArg) {
                throw new ArgumentNullException("ctrlArg");
            }
            if (null == strNameArg) {
                throw new ArgumentNullException("strNameArg");
            }
            if (null == strValArg) {
                throw new ArgumentNullException("strValArg");
            }
            // Searches every descendant of ctrlArg by name, but not ctrlArg itself. Zero matches
            // or several matches are both reported as errors rather than guessing.
            Control[] ctrls = ctrlArg.Controls.Find(strNameArg, true);
            if (ctrls.Length < 1) {
                return string.Format(mics_str.loadCtrlFromStr_NotFound, strNameArg, ctrlArg.Name) + "\n";
            }
            if (1 < ctrls.Length) {
                return string.Format(mics_str.loadCtrlFromStr_Redundant, strNameArg, ctrlArg.Name) + "\n";
            }

            Control ctrl = ctrls[0];
            // Parse failures from Convert are caught below and turned into a message. A
            // NumericUpDown value is clamped with Share.withinMaxMin to its Minimum and Maximum,
            // so an out-of-range number is pulled to the nearest bound instead of failing.
            try {
                if (ctrl is CheckBox) {
                    ((CheckBox)ctrl).Checked = Convert.ToBoolean(strValArg.Trim());
                    return null;
                } else if (ctrl is TextBox) {
                    ((TextBox)ctrl).Text = strValArg;
                    return null;
                } else if (ctrl is ComboBox) {
                    // An index outside 0 to Items.Count - 1 is rejected with a message, and the
                    // current selection is left unchanged.
                    int iNo = Convert.ToInt32(strValArg.Trim());
                    ComboBox cmb = (ComboBox)ctrl;
                    if (iNo < 0 || cmb.Items.Count <= iNo) {
                        return string.Format(mics_str.loadCtrlFromStr_ValInvalidForCombo, strValArg, strValArg) + "'\n";
                    }
                    cmb.SelectedIndex = iNo;
                    return null;
                } else if (ctrl is DateTimePicker) {
                    // The saved format "yyyy/MM/dd HH:mm:ss.fff" places the first millisecond
                    // digit at offset 20, so anything shorter than 21 chars cannot hold every
                    // field.
                    if (strValArg.Length < 21) {
                        return string.Format(mics_str.loadCtrlFromStr_ValTooShortForDtPk, strValArg, strValArg) + "'\n";
                    }
                    // Fields are read by position: year at 0, month at 5, day at 8, hour at 11,
                    // minute at 14, second at 17, and milliseconds from 20 to the end. The
                    // separator chars are never checked.
                    int year = Convert.ToInt32(strValArg.Substring(0, 4));
                    int mon = Convert.ToInt32(strValArg.Substring(5, 2));
                    int day = Convert.ToInt32(strValArg.Substring(8, 2));
                    int hour = Convert.ToInt32(strValArg.Substring(11, 2));
                    int min = Convert.ToInt32(strValArg.Substring(14, 2));
                    int sec = Convert.ToInt32(strValArg.Substring(17, 2));
                    int msec = Convert.ToInt32(strValArg.Substring(20));
                    ((DateTimePicker)ctrl).Value = new DateTime(year, mon, day, hour, min, sec, msec);
                    return null;
                } else if (ctrl is NumericUpDown) {
                    ((NumericUpDown)ctrl).Value = Share.withinMaxMin(
                        Convert.ToDecimal(strValArg.Trim(), CultureInfo.InvariantCulture), ((NumericUpDown)ctrl).Maximum, ((NumericUpDown)ctrl).Minimum);
                    return null;
                } else if (ctrl is RadioButton) {
                    ((RadioButton)ctrl).Checked = Convert.ToBoolean(strValArg.Trim());
                    return null;
                }
            } catch (Exception e) {
                // The message includes the exception text and stack trace so the failing value and
                // control can be traced.
                return
                    string.Format(mics_str.loadCtrlFromStr_Error, strValArg, strNameArg, ctrlArg.Name) + "\n" +
                    string.Format(mics_str._EX_MSG, e.Message) + "\n" +
                    e.StackTrace + "\n";
            }

            // Reached only for a control type none of the branches above handle; it is silently
            // treated as success.
            return null;
        }
        #endregion
    }
}
