/*
 * Turns a short path script into an ordered list of commands, then runs that list to build a
 * folder or file name from directories, a file name and values read from a dcmFile. analizePathCmd
 * checks the braces and turns spaces inside them into tabs. It then splits the script on '|' into
 * pieces and hands each piece to readString, which keeps the piece's tab-separated arguments with
 * decimal and hexadecimal readings of each. calcPath walks the compiled list in order, keeping one
 * working string that commands overwrite or transform, plus one saved buffer for BEGIN/END. The
 * list must come from analizePathCmd before calcPath runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using path_scr; // PathCmd_str
using dcm_lib;  // for dcmFile
using FileSysPrinerix;
namespace path_scr {
    /// <summary>
    /// Each instance is one compiled command. Argument 0 is the command name and the rest are its
    /// parameters, stored as text plus parallel arrays of decimal and hexadecimal values and flags
    /// that say whether each parse succeeded.
    /// </summary>
    public  class PathCmd {

        /// <summary>
        /// Set when readString fails, and also by strArg whenever an index past the last argument
        /// is asked for. The probes calcPath makes for optional arguments can therefore leave a
        /// message here even when the command worked.
        /// </summary>
        public string  strError { get { return m_strError; } }
        private string m_strError = null;
        /// <summary>
        /// Holds the raw piece text given to readString, including the "TAIL" prefix that
        /// analizePathCmd adds, so error messages show the piece as it was compiled.
        /// </summary>
        public  string strOrg { get { return m_strOrg; } }
        private string m_strOrg   = null;
        /// <summary>
        /// Tab-separated arguments with empty entries dropped, so repeated tabs never produce an
        /// empty argument.
        /// </summary>
        private string[] m_astrArg;
        /// <summary>
        /// Each argument read as a decimal number, or 0 where that fails; m_is10Num at the same
        /// index tells which.
        /// </summary>
        private int[]    m_i10Arg;
        /// <summary>
        /// Each argument read as hexadecimal, or 0 where that fails. For example "10" gives 16 here
        /// but 10 in m_i10Arg, and "1A" parses only here, as 26.
        /// </summary>
        private int[]    m_i16Arg;
        private bool[]   m_is10Num;
        private bool[]   m_is16Num;

        public static string strManual { get { return PathCmd_str.strManual; } }

        /// <summary>
        /// Returns null on success or a message on failure, appending one PathCmd per piece to
        /// lstCmdArg (which may be null to only check syntax). Tracing "x{PTID}_y": the braces are
        /// rewritten into markers, giving "TAIL\tx|BEGIN|PTID|END|TAIL\t_y". Splitting on '|'
        /// yields five pieces: literal text "x", a save marker, the command PTID, a restore marker
        /// and literal text "_y". Because any '|' in the script also splits pieces, text cannot
        /// carry that character.
        /// </summary>
        public static string analizePathCmd(List<PathCmd> lstCmdArg, string strCmdArg) {
            if (strCmdArg == null) throw new ArgumentNullException("strCmdArg");
            char[] cArg = strCmdArg.ToCharArray();
            bool isInBracket = false;
            for (int i = 0; i < cArg.Length; ++i) {
                if ('{' == cArg[i]) {
                    // Only one level of braces is allowed, which is why calcPath needs only one
                    // BEGIN buffer; positions in messages are 1-based.
                    if (isInBracket) return string.Format(PathCmd_str.analizePathCmd_nesting, i+1);
                    isInBracket = true;
                } else if ('}' == cArg[i]) {
                    if (!isInBracket) return string.Format(PathCmd_str.analizePathCmd_uncoupled, i+1);
                    isInBracket = false;
                } else if (' ' == cArg[i]) {
                    // Inside braces a space separates the command from its arguments, because
                    // readString splits on tabs only. As a result, no argument inside braces can
                    // contain a space; spaces outside braces stay part of the literal text.
                    if (isInBracket) cArg[i] = '\t';
                }
            }
            if (isInBracket) return PathCmd_str.analizePathCmd_unclosed;

            // The leading "TAIL" tag makes text before the first brace a literal-append command.
            // For example "abc" alone becomes the single piece "TAIL\tabc".
            string strTmp = "TAIL\t" + new string(cArg);
            strTmp = strTmp.Replace("{", "|BEGIN|");
            // Text after a closing brace starts a new literal piece. An empty "{}" leaves an empty
            // piece, which compiles to no arguments and is ignored by calcPath.
            strTmp = strTmp.Replace("}", "|END|TAIL\t");
            char[] csep = new char[]{'|'};

            string[] astrTmp = strTmp.Split(csep);
            if (astrTmp == null) return PathCmd_str.analizePathCmd_splitFailed;

            foreach(string strTmpArg in astrTmp) {
                PathCmd cmdT = new PathCmd();
                // readString returns true on failure, so this branch is the error path.
                if (cmdT.readString(strTmpArg)) {
                    // The list is emptied so the caller is not left holding a partly compiled
                    // script. Earlier brace errors return before anything was added.
                    if (lstCmdArg != null) lstCmdArg.Clear();
                    return     PathCmd_str.analizePathCmd_cmdCompileFailed + "\n"
                             + String.Format(PathCmd_str._LOCATION, cmdT.strOrg) + "\n"
                             + cmdT.strError;
                } else {
                    if (lstCmdArg != null) lstCmdArg.Add(cmdT);
                }
            }
            return null;
        }

        /// <summary>
        /// Uses the defaults isCrLfOk false and isPathArg true, so CR and LF are replaced and the
        /// final result is cleaned for use as a path.
        /// </summary>
        public static string calcPath(
            List<PathCmd> lstCmdArg,
            string strOdirArg, string strRdirArg, string strFileArg,
            dcm_lib.dcmFile dcmFileArg
        ) {
            return calcPath(lstCmdArg, strOdirArg, strRdirArg, strFileArg,
                                      dcmFileArg, false, true);
        }

        public static string calcPath(
            List<PathCmd> lstCmdArg,
            string strOdirArg, string strRdirArg, string strFileArg,
            dcm_lib.dcmFile dcmFileArg, bool isCrLfOk, bool isPathArg 
        ) {
            string strFileName, strFileExt;
            // The stem and extension produced here feed the FILE, FILENAME and FILEEXT commands.
            FileSysPrinerix.MyPath.splitPathToStemExt(strFileArg, out strFileName, out strFileExt);
            return calcPath(
                lstCmdArg,
                strOdirArg, strRdirArg, strFileName, strFileExt,
                dcmFileArg, isCrLfOk, isPathArg
            );
        }

        public static string calcPath(
            List<PathCmd> lstCmdArg,
            string strOdirArg, string strRdirArg,
            string strFileNameArg, string strFileExtArg,
            dcm_lib.dcmFile dcmFileArg
        ) {
            // Uses the same defaults as the other short overload: line breaks not allowed, and
            // path cleaning on.
            return calcPath(lstCmdArg, strOdirArg, strRdirArg, strFileNameArg, strFileExtArg, dcmFileArg, false, true);
        }

        /// <summary>
        /// lstCmdArg must not be null. strPath is the single working string: source commands such
        /// as ODIR, FILE or PTNAME overwrite it, TAIL appends to it, and the rest transform it in
        /// place. Names are matched after upper-casing, and unknown names fall through the loop
        /// without effect. With isPathArg, tag values become name parts and the final string is
        /// filtered for characters that cannot appear in a file name.
        /// </summary>
        public static string calcPath(
            List<PathCmd> lstCmdArg,
            string strOdirArg, string strRdirArg,
            string strFileNameArg, string strFileExtArg,
            dcm_lib.dcmFile dcmFileArg, bool isCrLfOk, bool isPathArg
        ) {
            string strPath = "";
            // A single save slot is enough because analizePathCmd rejects nested braces.
            string strBeginBuf = "";
            foreach (PathCmd cmd_i in lstCmdArg) {
                // An empty piece has no argument 0, so strArg returns null, the name becomes ""
                // and no branch matches.
                string strCmd = (cmd_i.strArg(0) ?? "").ToUpper();
           // simples
                //  TAIL
                if ("TAIL" == strCmd) {
                    // With no text after the tab, readString drops the empty entry and strArg(1)
                    // is null. The command then appends nothing.
                    string strTmp = cmd_i.strArg(1);
                    if (strTmp == null) strTmp = "";
                    strPath += strTmp; continue;
                }
                // BEGIN
                if ("BEGIN" == strCmd) {
                    // The text built so far is parked and strPath emptied, so the one command
                    // inside the braces starts from an empty string.
                    strBeginBuf = strPath; strPath = ""; continue; 
                }
                // END
                if ("END" == strCmd) {
                    // The parked text is put back in front, so "x{PTID}" yields "x" followed by
                    // the ID.
                    strPath = strBeginBuf + strPath; continue;
                }
                // ODIR
                if ("ODIR" == strCmd) {
                    strPath = strOdirArg; continue;
                }
                // RDIR
                if ("RDIR" == strCmd) {
                    strPath = strRdirArg; continue;
                }
                // FILE
                if ("FILE" == strCmd) {
                    strPath = strFileNameArg + strFileExtArg; continue;
                }
                // FILE_NAME
                if ("FILENAME" == strCmd) {
                    strPath = strFileNameArg; continue;
                }
                // FILE_EXT
                if ("FILEEXT" == strCmd) {
                    strPath = strFileExtArg; continue;
                }
                // TAG
                if ("TAG" == strCmd) {
                    // Group and element are read as hexadecimal, so "TAG 0010 0020 none" reads
                    // group 0x10, element 0x20. An argument that is not hexadecimal reads as 0,
                    // and one of eight digits with the top bit set reads as negative. Both fail
                    // the positive test and fall back to the default in argument 3.
                    if ( dcmFileArg != null && 0 < cmd_i.i16Arg(1) && 0 < cmd_i.i16Arg(2) ) {
                        string strTmp = dcmFileArg.getStringCwPathOfTag(cmd_i.i16Arg(1), cmd_i.i16Arg(2));
                        // When the tag reads as null, strPath keeps its previous value and the
                        // default in argument 3 is not used.
                        if (strTmp == null) continue;
                        // A trailing "%00" and the trailing pad spaces are stripped from values
                        // read from the image, as Windows drops them from a folder name.
                        if (strTmp.EndsWith("%00")) strTmp = strTmp.Substring(0, strTmp.Length - 3);
                        strTmp = strTmp.TrimEnd(' ');
                        // Unlike the named commands below, only trailing spaces were removed here,
                        // so leading spaces survive.
                        strPath = isPathArg ? toNamePart(strTmp) : strTmp; continue;
                    }
                    if (cmd_i.strArg(3) == null) continue;
                    // With no default argument, strPath is left unchanged.
                    strPath = cmd_i.strArg(3); continue;
                }
                // Patient_s_Name
                if ("PTNAME" == strCmd) {
                    string strTmp = "";
                    if (dcmFileArg != null) {
                        // The named commands below share one pattern: read a fixed tag and drop a
                        // trailing "%00". When the value is non-empty, trim it on both sides and,
                        // with isPathArg, pass it through toNamePart. With no dcmFile or an empty
                        // value, a fixed placeholder is used. The length test looks at the
                        // untrimmed value, so a value of only spaces gives "" rather than the
                        // placeholder.
                        strTmp = dcmFileArg.getStringCwPathOfTag(0x0010, 0x0010);
                        if (strTmp.EndsWith("%00")) strTmp = strTmp.Substring(0, strTmp.Length - 3);
                        if (strTmp == null) strTmp = "";
                        else strPath = strTmp.Trim();
                    }
                    if (strTmp.Length != 0) {
                        if (isPathArg) strPath = toNamePart(strPath);
                        continue;
                    }
                    strPath = "NO_NAME";
                    continue;
                }
                // Patient_s_ID
                if ("PTID" == strCmd) {
                    string strTmp = "";
                    if (dcmFileArg != null) {
                        strTmp = dcmFileArg.getStringCwPathOfTag(0x0010, 0x0020);
                        if (strTmp.EndsWith("%00")) strTmp = strTmp.Substring(0, strTmp.Length - 3);
                        if (strTmp == null) strTmp = "";
                        else strPath = strTmp.Trim();
                    }
                    if (strTmp.Length != 0) {
                        if (isPathArg) strPath = toNamePart(strPath);
                        continue;
                    }
                    // The placeholder "NO_ID" is shared with STID, so the two cannot be told apart
                    // from the result.
                    strPath = "NO_ID";
                    continue;
                }
                // Patient_s_Birth_Date
                if ("PTBIRTH" == strCmd) {
                    string strTmp = "";
                    if (dcmFileArg != null) {
                        strTmp = dcmFileArg.getStringCwPathOfTag(0x0010, 0x0030);
                        if (strTmp.EndsWith("%00")) strTmp = strTmp.Substring(0, strTmp.Length - 3);
                        if (strTmp == null) strTmp = "";
                        else strPath = strTmp.Trim();
                    }
                    if (strTmp.Length != 0) {
                        if (isPathArg) strPath = toNamePart(strPath);
                        continue;
                    }
                    // The placeholder "NO_DATE" is shared with STDATE.
                    strPath = "NO_DATE";
                    continue;
                }
                // Patient's_Sex
                if ("PTSEX" == strCmd) {
                    string strTmp = "";
                    if (dcmFileArg != null) {
                        strTmp = dcmFileArg.getStringCwPathOfTag(0x0010, 0x0040);
                        if (strTmp.EndsWith("%00")) strTmp = strTmp.Substring(0, strTmp.Length - 3);
                        if (strTmp == null) strTmp = "";
                        else strPath = strTmp.Trim();
                    }
                    if (strTmp.Length != 0) {
                        if (isPathArg) strPath = toNamePart(strPath);
                        continue;
                    }
                    strPath = "NO_SEX";
                    continue;
                }
                // Patient_s_Age
                if ("PTAGE" == strCmd) {
                    string strTmp = "";
                    if (dcmFileArg != null) {
                        strTmp = dcmFileArg.getStringCwPathOfTag(0x0010, 0x1010);
                        if (strTmp.EndsWith("%00")) strTmp = strTmp.Substring(0, strTmp.Length - 3);
                        if (strTmp == null) strTmp = "";
                        else strPath = strTmp.Trim();
                    }
                    if (strTmp.Length != 0) {
                        if (isPathArg) strPath = toNamePart(strPath);
                        continue;
                    }
                    strPath = "NO_AGE";
                    continue;
                }
                // Study_Date
                if ("STDATE" == strCmd) {
                    string strTmp = "";
                    if (dcmFileArg != null) {
                        strTmp = dcmFileArg.getStringCwPathOfTag(0x0008, 0x0020);
                        if (strTmp.EndsWith("%00")) strTmp = strTmp.Substring(0, strTmp.Length - 3);
                        if (strTmp == null) strTmp = "";
                        else strPath = strTmp.Trim();
                    }
                    if (strTmp.Length != 0) {
                        if (isPathArg) strPath = toNamePart(strPath);
                        continue;
                    }
                    strPath = "NO_DATE";
                    continue;
                }
                // Study_Year
                if ("STYEAR" == strCmd) {
                    string strTmp = "";
                    if (dcmFileArg != null) {
                        // Reads the same tag as STDATE.
                        strTmp = dcmFileArg.getStringCwPathOfTag(0x0008, 0x0020);
                        if (strTmp.EndsWith("%00")) strTmp = strTmp.Substring(0, strTmp.Length - 3);
                        if (strTmp == null) strTmp = "";
                        else {
                            strPath = strTmp.Trim();
                            // For a value of the form YYYYMMDD this keeps characters 0–3. A value
                            // shorter than four characters is kept whole.
                            if (4 <= strPath.Length) strPath = strPath.Substring(0, 4);
                        }
                    }
                    if (strTmp.Length != 0) {
                        if (isPathArg) strPath = toNamePart(strPath);
                        continue;
                    }
                    strPath = "NO_YEAR";
                    continue;
                }
                // Study_Month
                if ("STMONTH" == strCmd) {
                    string strTmp = "";
                    if (dcmFileArg != null) {
                        strTmp = dcmFileArg.getStringCwPathOfTag(0x0008, 0x0020);
                        if (strTmp.EndsWith("%00")) strTmp = strTmp.Substring(0, strTmp.Length - 3);
                        if (strTmp == null) strTmp = "";
                        else {
                            strPath = strTmp.Trim();
                            // Characters 4–5 of a YYYYMMDD value. A value under six characters is
                            // kept whole rather than replaced by the placeholder.
                            if (6 <= strPath.Length) strPath = strPath.Substring(4, 2);
                        }
                    }
                    if (strTmp.Length != 0) {
                        if (isPathArg) strPath = toNamePart(strPath);
                        continue;
                    }
                    strPath = "NO_MONTH";
                    continue;
                }
                // Study_M_Day
                if ("STMDAY" == strCmd) {
                    string strTmp = "";
                    if (dcmFileArg != null) {
                        strTmp = dcmFileArg.getStringCwPathOfTag(0x0008, 0x0020);
                        if (strTmp.EndsWith("%00")) strTmp = strTmp.Substring(0, strTmp.Length - 3);
                        if (strTmp == null) strTmp = "";
                        else {
                            strPath = strTmp.Trim();
                            // Characters 6–7 of a YYYYMMDD value. A shorter value is kept whole.
                            if (8 <= strPath.Length) strPath = strPath.Substring(6, 2);
                        }
                    }
                    if (strTmp.Length != 0) {
                        if (isPathArg) strPath = toNamePart(strPath);
                        continue;
                    }
                    strPath = "NO_M_DAY";
                    continue;
                }
                // Study_Modality
                if ("STMODAL" == strCmd) {
                    string strTmp = "";
                    if (dcmFileArg != null) {
                        strTmp = dcmFileArg.getStringCwPathOfTag(0x0008, 0x0060);
                        if (strTmp.EndsWith("%00")) strTmp = strTmp.Substring(0, strTmp.Length - 3);
                        if (strTmp == null) strTmp = "";
                        else strPath = strTmp.Trim();
                    }
                    if (strTmp.Length != 0) {
                        if (isPathArg) strPath = toNamePart(strPath);
                        continue;
                    }
                    strPath = "NO_MODALITY";
                    continue;
                }
                // Study_ID
                if ("STID" == strCmd) {
                    string strTmp = "";
                    if (dcmFileArg != null) {
                        strTmp = dcmFileArg.getStringCwPathOfTag(0x0020, 0x0010);
                        if (strTmp.EndsWith("%00")) strTmp = strTmp.Substring(0, strTmp.Length - 3);
                        if (strTmp == null) strTmp = "";
                        else strPath = strTmp.Trim();
                    }
                    if (strTmp.Length != 0) {
                        if (isPathArg) strPath = toNamePart(strPath);
                        continue;
                    }
                    strPath = "NO_ID";
                    continue;
                }
                // Series_ID
                if ("SEID" == strCmd) {
                    string strTmp = "";
                    if (dcmFileArg != null) {
                        strTmp = dcmFileArg.getStringCwPathOfTag(0x0020, 0x0011);
                        if (strTmp.EndsWith("%00")) strTmp = strTmp.Substring(0, strTmp.Length - 3);
                        if (strTmp == null) strTmp = "";
                        else strPath = strTmp.Trim();
                    }
                    if (strTmp.Length != 0) {
                        if (isPathArg) strPath = toNamePart(strPath);
                        continue;
                    }
                    strPath = "NO_SERIES";
                    continue;
                }
                // Aquisition_ID
                if ("ACID" == strCmd) {
                    string strTmp = "";
                    if (dcmFileArg != null) {
                        strTmp = dcmFileArg.getStringCwPathOfTag(0x0020, 0x0012);
                        if (strTmp.EndsWith("%00")) strTmp = strTmp.Substring(0, strTmp.Length - 3);
                        if (strTmp == null) strTmp = "";
                        else strPath = strTmp.Trim();
                    }
                    if (strTmp.Length != 0) {
                        if (isPathArg) strPath = toNamePart(strPath);
                        continue;
                    }
                    strPath = "NO_ACQUISITION";
                    continue;
                }
                // Instance_ID_Number 
                if ("INID" == strCmd || "INNUM" == strCmd) {
                    string strTmp = "";
                    if (dcmFileArg != null) {
                        strTmp = dcmFileArg.getStringCwPathOfTag(0x0020, 0x0013);
                        if (strTmp.EndsWith("%00")) strTmp = strTmp.Substring(0, strTmp.Length - 3);
                        if (strTmp == null) strTmp = "";
                        else strPath = strTmp.Trim();
                    }
                    if (strTmp.Length != 0) {
                        if (isPathArg) strPath = toNamePart(strPath);
                        continue;
                    }
                    strPath = "NO_INSTANCE";
                    continue;
                }
                // Study_Instance_UID
                if ("STUID" == strCmd) {
                    string strTmp = "";
                    if (dcmFileArg != null) {
                        strTmp = dcmFileArg.getStringCwPathOfTag(0x0020, 0x000D);
                        if (strTmp.EndsWith("%00")) strTmp = strTmp.Substring(0, strTmp.Length - 3);
                        if (strTmp == null) strTmp = "";
                        else strPath = strTmp.Trim();
                    }
                    if (strTmp.Length != 0) {
                        if (isPathArg) strPath = toNamePart(strPath);
                        continue;
                    }
                    strPath = "NO_Study_Instance_UID";
                    continue;
                }
                // Series_Instance_UID
                if ("SEUID" == strCmd) {
                    string strTmp = "";
                    if (dcmFileArg != null) {
                        strTmp = dcmFileArg.getStringCwPathOfTag(0x0020, 0x000E);
                        if (strTmp.EndsWith("%00")) strTmp = strTmp.Substring(0, strTmp.Length - 3);
                        if (strTmp == null) strTmp = "";
                        else strPath = strTmp.Trim();
                    }
                    if (strTmp.Length != 0) {
                        if (isPathArg) strPath = toNamePart(strPath);
                        continue;
                    }
                    strPath = "NO_Series_Instance_UID";
                    continue;
                }
                // SOP_Instance_UID
                if ("INUID" == strCmd) {
                    string strTmp = "";
                    if (dcmFileArg != null) {
                        strTmp = dcmFileArg.getStringCwPathOfTag(0x0008, 0x0018);
                        if (strTmp.EndsWith("%00")) strTmp = strTmp.Substring(0, strTmp.Length - 3);
                        if (strTmp == null) strTmp = "";
                        else strPath = strTmp.Trim();
                    }
                    if (strTmp.Length != 0) {
                        if (isPathArg) strPath = toNamePart(strPath);
                        continue;
                    }
                    strPath = "NO_SOP_Instance_UID";
                    continue;
                }
                // Accession_Number
                if ("ACCN" == strCmd) {
                    string strTmp = "";
                    if (dcmFileArg != null) {
                        strTmp = dcmFileArg.getStringCwPathOfTag(0x0008, 0x0050);
                        if (strTmp.EndsWith("%00")) strTmp = strTmp.Substring(0, strTmp.Length - 3);
                        if (strTmp == null) strTmp = "";
                        else strPath = strTmp.Trim();
                    }
                    if (strTmp.Length != 0) {
                        if (isPathArg) strPath = toNamePart(strPath);
                        continue;
                    }
                    strPath = "NO_Accession_Number";
                    continue;
                }
                // Study_Description
                if ("STDESC" == strCmd) {
                    string strTmp = "";
                    if (dcmFileArg != null) {
                        strTmp = dcmFileArg.getStringCwPathOfTag(0x0008, 0x1030);
                        if (strTmp.EndsWith("%00")) strTmp = strTmp.Substring(0, strTmp.Length - 3);
                        if (strTmp == null) strTmp = "";
                        else strPath = strTmp.Trim();
                    }
                    if (strTmp.Length != 0) {
                        if (isPathArg) strPath = toNamePart(strPath);
                        continue;
                    }
                    strPath = "NO_Study_Description";
                    continue;
                }
                // Series_Description
                if ("SEDESC" == strCmd) {
                    string strTmp = "";
                    if (dcmFileArg != null) {
                        strTmp = dcmFileArg.getStringCwPathOfTag(0x0008, 0x103E);
                        if (strTmp.EndsWith("%00")) strTmp = strTmp.Substring(0, strTmp.Length - 3);
                        if (strTmp == null) strTmp = "";
                        else strPath = strTmp.Trim();
                    }
                    if (strTmp.Length != 0) {
                        if (isPathArg) strPath = toNamePart(strPath);
                        continue;
                    }
                    strPath = "NO_Series_Description";
                    continue;
                }
                // Sequence_Name
                if ("SQNAME" == strCmd) {
                    string strTmp = "";
                    if (dcmFileArg != null) {
                        strTmp = dcmFileArg.getStringCwPathOfTag(0x0018, 0x0024);
                        if (strTmp.EndsWith("%00")) strTmp = strTmp.Substring(0, strTmp.Length - 3);
                        if (strTmp == null) strTmp = "";
                        else strPath = strTmp.Trim();
                    }
                    if (strTmp.Length != 0) {
                        if (isPathArg) strPath = toNamePart(strPath);
                        continue;
                    }
                    strPath = "NO_Sequence_Name";
                    continue;
                }
                // TRIM
                if ("TRIM" == strCmd) {
                    // Trims the working string as it stands. Inside braces that string is empty,
                    // because BEGIN has just cleared it.
                    strPath = strPath.Trim(); continue;
                }
                // TRIM_START
                if ("TRIMSTART" == strCmd) {
                        strPath = strPath.TrimStart();
                    continue;
                }
                // TRIM_END
                if ("TRIMEND" == strCmd) {
                        strPath = strPath.TrimEnd();
                    continue;
                }
                // SUBSTRING
                if ("SUBSTRING" == strCmd) {
                    string strTmp = "";
                    // Argument 1 is the start and argument 2 the length, both decimal. For example
                    // "ABCDEFG" with 2 and 3 gives "CDE". A negative value or a range past the end
                    // uses argument 3 instead, or "" when it is absent. Non-numeric arguments read
                    // as 0 and yield "".
                    if (    cmd_i.i10Arg(1) < 0 || cmd_i.i10Arg(2) < 0
                         || strPath.Length < (cmd_i.i10Arg(1) + cmd_i.i10Arg(2)) ) {
                        strTmp = cmd_i.strArg(3);
                        if (strTmp == null) {
                            strPath = "";
                            continue;
                        }
                        strPath = strTmp; continue;
                    }
                    strPath = strPath.Substring(cmd_i.i10Arg(1), cmd_i.i10Arg(2));
                    continue;
                }
                // RSUBSTRING
                if ("RSUBSTRING" == strCmd) {
                    string strTmp = "";
                    // Argument 1 counts back from the end and argument 2 is the length, and the
                    // rule is length ≤ count ≤ string length. For example "ABCDEFG" with 3 and 2
                    // starts at index 4 and gives "EF". A failing case uses argument 3 or "".
                    if (       cmd_i.i10Arg(1) < 0 || cmd_i.i10Arg(2) < 0
                            || strPath.Length < (cmd_i.i10Arg(1))
                            || cmd_i.i10Arg(1) < cmd_i.i10Arg(2) ) {
                        strTmp = cmd_i.strArg(3);
                        if (strTmp == null) {
                            strPath = "";
                            continue;
                        }
                        strPath = strTmp; continue;
                    }
                    strPath = strPath.Substring(strPath.Length-cmd_i.i10Arg(1), cmd_i.i10Arg(2));
                    continue;
                }
                // REPLACE
                if ("REPLACE" == strCmd) {
                    // Both strings come from tab-separated arguments, so they are never empty and,
                    // inside braces, never contain a space.
                    if (     strPath == null || cmd_i.strArg(1) == null || cmd_i.strArg(2) == null) continue;
                    try         { strPath = strPath.Replace(cmd_i.strArg(1), cmd_i.strArg(2)); }
                    catch {}
                    continue;
                }
                // ELIMINATE
                if ("ELIM" == strCmd) {
                    if (     strPath == null || cmd_i.strArg(1) == null) continue;
                    // Removes every occurrence of argument 1.
                    try         { strPath = strPath.Replace(cmd_i.strArg(1), ""); } catch {}
                    continue;
                }
                // LEFTOVER
                if ("LEFTOVER" == strCmd) {
                    string strTmp = cmd_i.strArg(1);
                    if (strTmp == null) continue;
                    if (strPath == null) strPath = "";
                    // Pads on the right with the part of argument 1 beyond the current length. For
                    // example "12" with "0000" gives "1200". A string already as long as argument
                    // 1 is left alone.
                    if (strPath.Length < strTmp.Length) {
                        strPath += strTmp.Substring(
                            strPath.Length,
                            strTmp.Length - strPath.Length
                        );
                    }
                    continue;
                }
                // RIGHTOVER
                if ("RIGHTOVER" == strCmd) {
                    string strTmp = cmd_i.strArg(1);
                    if (strTmp == null) continue;
                    if (strPath == null) strPath = "";
                    // Pads on the left with the start of argument 1. For example "12" with "0000"
                    // gives "0012", and "12345" stays "12345".
                    if (strPath.Length < strTmp.Length) {
                        strPath = strTmp.Substring(
                            0,
                            strTmp.Length - strPath.Length
                        ) + strPath;
                    }
                    continue;
                }
                // TOUPPER
                if ("TOUPPER" == strCmd) {
                    if (strPath == null) continue;
                    strPath = strPath.ToUpper(); continue;
                }
                // TOLOWER
                if ("TOLOWER" == strCmd) {
                    if (strPath == null) continue;
                    strPath = strPath.ToLower(); continue;
                }
                // INITIAL
                if ("INITIAL" == strCmd) {
                    // Keeps the first character of each word followed by '.', treating space, tab,
                    // newline, '-', '_', '^' and NUL as word breaks. For example "ABC^DEF" gives
                    // "A.D.".
                    bool isInitChar = true;
                    // At most two output characters come from each input character, so twice the
                    // length plus one can never overflow.
                    char[] abufTmp = new char[strPath.Length * 2 + 1];
                    int iBuf = 0;
                    for (int i = 0; i < strPath.Length; ++i) {
                        char c = strPath[i];
                        // 文字区切り
                        if (    ' ' == c || '\t' == c || '\n' == c
                             || '-' == c || '_'  == c || '^'  == c || '\0' == c ) {
                            isInitChar = true;
                        } else     {
                            if (isInitChar) {
                                abufTmp[iBuf++] = c;
                                abufTmp[iBuf++] = '.';
                            }    
                            isInitChar = false;
                        }
                    }
                    abufTmp[iBuf] = '\0';
                    // Only the first iBuf characters are used, so the NUL written above is not
                    // part of the result.
                    strPath = new string(abufTmp, 0, iBuf);
                    continue;
                }
            }
        // delete unusable strings in path
            if (isPathArg) {
                // Every character that is invalid in a file name becomes '_'. ':' and '\\' are
                // kept so that a script can still force a drive or folder structure; '/' is not
                // kept, except where it is the system's folder separator (Mono on Linux).
                char[] acInv = System.IO.Path.GetInvalidFileNameChars();
                // This pass runs once on the final string, so literal text and directory arguments
                // are filtered too, while ':' and '\\' still pass. Tag values differ: toNamePart
                // has already turned those two characters into '_'.
                foreach(char cTmp in acInv) {
                    if (':' != cTmp && '\\' != cTmp && System.IO.Path.DirectorySeparatorChar != cTmp) { // ':'と'\\'はディレクトリをforceしたい時に使う
            if (!isCrLfOk || ('\r' != cTmp && '\n' != cTmp)) // これはexportの時LFが必要になるので
                        strPath = strPath.Replace(cTmp, '_');
                    }
                }
            }
            return strPath;
        } // calcPath

        // a value read from the image becomes one folder or file name part
        private static string toNamePart(string strArg) {
            // Replaces '\\', '/' and ':' with '_' so that one value stays one name part and cannot
            // add folder levels or a drive. A value made only of dots and spaces has its dots
            // replaced, so ".." becomes "__". A value such as "a.b" is left as it is.
            if (strArg == null) return null;
            string strTmp = strArg.Replace('\\', '_').Replace('/', '_').Replace(':', '_');
            if (strTmp.Trim().Trim('.').Length == 0) strTmp = strTmp.Replace('.', '_');
            return strTmp;
        }

        /// <summary>
        /// Returns false on success and true on failure; that polarity is what analizePathCmd
        /// tests. Each argument is parsed twice, first as decimal and then as hexadecimal, into
        /// arrays of the same length as the argument list, so every index valid for m_astrArg is
        /// valid for all four arrays.
        /// </summary>
        public bool readString(string strArg) {
            m_strOrg = strArg;
            char[] acSep = new char[]{'\t'};
            try             { m_astrArg = m_strOrg.Split(acSep, StringSplitOptions.RemoveEmptyEntries); }
            catch(Exception ex) {
                m_strError =     PathCmd_str.readString_splitError
                             + "\n" + String.Format(PathCmd_str._LOCATION, strArg)
                             + "\n" + String.Format(PathCmd_str._EX_MSG,  ex.Message)
                             + "\n" + ex.StackTrace;
                // On this path the number arrays are not built. Callers stop at the first true, so
                // those arrays are never read for a failed piece.
                return true;
            }            

            m_i10Arg = new int[m_astrArg.Length];
            m_is10Num= new bool[m_astrArg.Length];
            for (int i = 0; i < m_astrArg.Length; ++i) {
                m_is10Num[i] = false;
                // The decimal parse trims first, so " 12" gives 12. On a FormatException or
                // OverflowException the value stays 0 and the flag stays false.
                try { m_i10Arg[i] = Convert.ToInt32(       m_astrArg[i].Trim()); m_is10Num[i] = true; }  
                catch {}
            }
            m_i16Arg = new int[m_astrArg.Length];
            m_is16Num= new bool[m_astrArg.Length];
            for (int i = 0; i < m_astrArg.Length; ++i) {
                m_is16Num[i] = false;
                // The hexadecimal parse does not trim. A value of eight digits with the top bit
                // set wraps to a negative number, for example "FFFFFFFF" gives -1.
                try { m_i16Arg[i] = Convert.ToInt32(m_astrArg[i], 16); m_is16Num[i] = true;}
                catch {}
            }
            return false;
        }
        /// <summary>
        /// An index past the end returns null and records a message in strError rather than
        /// throwing. calcPath relies on this to treat missing optional arguments as null.
        /// </summary>
        public string strArg(int iArg) {
            if (    m_astrArg == null || m_astrArg.Length <= iArg) {
                m_strError =     String.Format(PathCmd_str.strArg_argNotSet, iArg) + "\n" 
                             + m_strOrg;
                return null;
            }
            return m_astrArg[iArg];
        }
        public bool is10NumArg(int iArg) {
            if (    m_astrArg == null || m_astrArg.Length <= iArg) return false;
            return m_is10Num[iArg];
        }
        public bool is16NumArg(int iArg) {
            if (    m_astrArg == null || m_astrArg.Length <= iArg) return false;
            return m_is16Num[iArg];
        }
        /// <summary>
        /// Returns 0 both for a missing argument and for one that is not decimal, so callers cannot
        /// tell those apart from a literal 0. SUBSTRING treats all three the same.
        /// </summary>
        public int i10Arg(int iArg) {
            if (is10NumArg(iArg)) return m_i10Arg[iArg];
            return 0;
        }
        /// <summary>
        /// Returns 0 for a missing or non-hexadecimal argument. TAG rejects that through its
        /// positive-value test.
        /// </summary>
        public int i16Arg(int iArg) {
            if (is16NumArg(iArg)) return m_i16Arg[iArg];
            return 0;
        }
    }
}
