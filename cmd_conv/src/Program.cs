/*
 * Converts DICOM files from the command line into images, an XML dump or re-saved DICOM. Main
 * splits the arguments into option names with value lists, reads every option, and stops with a
 * usage text if any of them failed. It then builds parallel lists of input and output paths for
 * the chosen mode and optionally renames outputs through path commands. For each file it loads a
 * dcmFile, renders the selected frames with a window and size, and writes each requested format.
 * The script in sm_kvlstScr is loaded once and applied before every DICOM save; the log writer
 * opens after validation and closes in finally.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Schema;
using System.Xml.XPath;

using System.IO;
using System.Drawing.Imaging;

using FileSysPrinerix;
using img_prinerix;
using dcm_lib;
using path_scr;
using misc;

namespace cmd_conv
{
    /// <summary>
    /// Everything is static and runs once per process: Main reads the arguments and drives the
    /// per-file conversion, while the three helpers map an output format to its file extension or
    /// GDI+ format and list a folder's files for dir_dir mode.
    /// </summary>
    class Program

    {
        /// <summary>
        /// Sentinel meaning "not given"; short.MinValue is used so that real negative window values
        /// stay usable.
        /// </summary>
        private const int I_UNDEF = System.Int16.MinValue;
        /// <summary>
        /// The begin keyword maps to 0, the same value as an explicit /frmno 0, so when frames are
        /// selected it simply passes the non-negative branch and needs no resolving against the
        /// file's frame count, unlike mid and end.
        /// </summary>
        private const int I_BEGIN = 0;
        /// <summary>
        /// Frame selectors use negative sentinels so they cannot collide with real zero-based frame
        /// numbers.
        /// </summary>
        private const int I_END = -2;
        /// <summary>
        /// Resolved per file to half the frame count, as I_END is resolved to the last index. Any
        /// other negative number given to /frmno matches neither sentinel and is dropped when each
        /// file's frame list is built, so -1 or -7 select nothing, while an explicit -2 or -3
        /// cannot be told apart from end or mid.
        /// </summary>
        private const int I_MID = -3;

        /// <summary>
        /// Chosen with /mode, and file_file when /mode is absent. The mode decides which of /indir,
        /// /infile, /outdir and /outfile are required and how the output path of each input is
        /// formed before the shared conversion loop runs.
        /// </summary>
        private enum ConvMode
        {
            /// <summary>
            /// Inputs come from /infile and outputs from /outfile, paired by position, so both
            /// lists must have the same length; this is the only mode that takes explicit output
            /// names, and so the only one that rejects /pathcmd.
            /// </summary>
            file_file,
            /// <summary>
            /// Each /infile path is written under /outdir with only its file name kept, so the
            /// input folders are flattened; /indir is neither required nor used.
            /// </summary>
            file_dir,
            /// <summary>
            /// Requires /indir, /infile and /outdir together; before conversion, the input list is
            /// rewritten from relative names into full paths under /indir.
            /// </summary>
            dirfile_dir,
            /// <summary>
            /// Every file found under /indir, including subfolders when /insubdir is true, is
            /// mirrored into /outdir with the same relative path; any /infile values are discarded
            /// and replaced by the listing.
            /// </summary>
            dir_dir
        }

        /// <summary>
        /// Parsed case-insensitively from every /fmt value, and one run may ask for several; each
        /// image format is saved once per selected frame, while dcm and xml are produced once per
        /// input file.
        /// </summary>
        private enum Fmt
        {
            bmp,
            emf,
            exf,
            gif,
            ico,
            jpg,
            mbm,
            png,
            tif,
            wmf,
            dcm,
            xml
        }

        /// <summary>
        /// Filled while the arguments are read and afterwards only read inside the file loop, so
        /// one script edits every input that is saved as dcm. It stays null when /script is absent,
        /// and is reset to null when loading fails, which also stops the run.
        /// </summary>
        private static KvLineList sm_kvlstScr = null;

        /// <summary>
        /// mbm has no file type of its own and is saved with the bitmap extension; xml and unknown
        /// values return an empty string.
        /// </summary>
        private static string strExtOfFmt(Fmt fmtArg)
        {
            // The returned extension is appended to a base path that has already lost a trailing
            // .dcm and, for multi-frame files, gained a frame-index suffix: base out.3 with png
            // gives out.3.png, and a single-frame out.dcm with tif gives out.tif.
            switch (fmtArg)
            {
                case Fmt.bmp:
                    return ".bmp";
                case Fmt.dcm:
                    return ".dcm";
                case Fmt.emf:
                    return ".emf";
                case Fmt.exf:
                    return ".exf";
                case Fmt.gif:
                    return ".gif";
                case Fmt.ico:
                    return ".ico";
                case Fmt.jpg:
                    return ".jpg";
                case Fmt.mbm:
                    return ".bmp";
                case Fmt.png:
                    return ".png";
                case Fmt.tif:
                    return ".tif";
                case Fmt.wmf:
                    return ".wmf";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Unknown formats fall back to JPEG; dcm and xml never reach this in the save loop because
        /// they are skipped earlier.
        /// </summary>
        private static ImageFormat imgFmtOf(Fmt fmtArg)
        {
            // Each image member named by strExtOfFmt is paired here with the format object handed
            // to Bitmap.Save, so the extension and the encoding chosen for one Fmt agree; an mbm
            // frame is therefore written as MemoryBmp under a .bmp name.
            switch (fmtArg)
            {
                case Fmt.bmp:
                    return ImageFormat.Bmp;
                case Fmt.emf:
                    return ImageFormat.Emf;
                case Fmt.exf:
                    return ImageFormat.Exif;
                case Fmt.gif:
                    return ImageFormat.Gif;
                case Fmt.ico:
                    return ImageFormat.Icon;
                case Fmt.jpg:
                    return ImageFormat.Jpeg;
                case Fmt.mbm:
                    return ImageFormat.MemoryBmp;
                case Fmt.png:
                    return ImageFormat.Png;
                case Fmt.tif:
                    return ImageFormat.Tiff;
                case Fmt.wmf:
                    return ImageFormat.Wmf;
                default:
                    return ImageFormat.Jpeg;
            }
        }

        /// <summary>
        /// Lists files in strDirArg, recursing into subfolders when asked; any failure, including
        /// one deep in the recursion, discards the whole result and returns null.
        /// </summary>
        private static List<string> getLstStrFiles(string strDirArg, bool isSubDirArg)
        {
            try
            {
                // Directory.GetFiles returns paths that begin with strDirArg itself, which dir_dir
                // relies on when it cuts that prefix off to rebuild the relative path under
                // /outdir; this folder's files come first, then each subfolder's, depth first.
                List<string> lstRet =  new List<string>(System.IO.Directory.GetFiles(strDirArg));
                if (isSubDirArg)
                {
                    foreach (string strDir in System.IO.Directory.GetDirectories(strDirArg))
                    {
                        // A subfolder that fails returns null; AddRange(null) then throws here and
                        // is caught below, so the null is passed up through every level and the
                        // first caller gets null instead of a partial list.
                        lstRet.AddRange(getLstStrFiles(strDir, isSubDirArg));
                    }
                }
                return lstRet;
            }
            catch (Exception e)
            {
                // Log and message levels are not visible inside this helper, so the failure is
                // written to standard error whatever /msglevel says.
                System.Console.Error.WriteLine("ERR:getLstStrFiles()" + e.Message + "\n" + e.StackTrace + "\n");
                return null;
            }
        }

        static void Main(string[] args)
        {
            // Receives the result of PathCmd.analizePathCmd; null means the path command was
            // understood, and anything else is the reason printed to the user.
            string strRet;
            // Declared outside the try so that catch and finally can write to it and close it; it
            // stays null unless /logfile is given together with a /loglevel above 0 and the file
            // opens.
            StreamWriter swLog = null;

            // Both levels live outside the try so that catch and finally can test them. 0 is
            // silent; 1 adds start and finish status and errors, 2 adds a line per input file, and
            // 3 adds frame progress, library error texts and stack traces.
            int iLogLevel = 0;
            int iMsgLevel = 0;

            try
            {
                // Keys are option names without their prefix, lower-cased; each list holds, in
                // order, every value token that followed that option, so repeating an option
                // appends to its list instead of replacing it.
                Dictionary<string, List<string>> dicOpts = new Dictionary<string, List<string>>();
                List<string> lstParam;

                {
                    bool bHasError = false;

                    // strProp carries over from token to token, so "/infile a b c" files all three
                    // values under infile. Tokens before the first option go under the empty key,
                    // and an option followed directly by another option never gets a key, which
                    // later reads as not given.
                    string strParam = "";
                    string strProp = "";
                    for (int i = 0; i < args.Length; i++)
                    {
                        strParam = args[i];
                        // A token starting with '/' (and holding no other '/', so that a Linux
                        // path such as /tmp/in stays a value) or with '-' followed by a non-digit
                        // names an option; "-5" is kept as a value so negative numbers such as
                        // window levels can be passed.
                        if (strParam.StartsWith("/") && strParam.IndexOf('/', 1) < 0)
                        {
                            // A lone "/" also counts as an option, because the search for a second
                            // slash starts at the end of the string; its name is empty, so the
                            // values after it join the empty key together with any leading tokens.
                            strProp = strParam.Substring(1).Trim().ToLower();
                        }
                        else if (strParam.StartsWith("-") && 2 <= strParam.Length &&
                            (strParam[1] < '0' || '9' < strParam[1]))
                        {
                            // A lone "-" fails the length test and is kept as a value, and since
                            // names are lower-cased, "-MODE" and "/mode" name the same option. A
                            // value that itself starts with a dash and a letter, such as a file
                            // named -x.dcm, is taken as an option.
                            strProp = strParam.Substring(1).Trim().ToLower();
                        }
                        else
                        {
                            //KVリストの組にセットする。
                            if (!dicOpts.ContainsKey(strProp))
                            {
                                List<string> lstParams = new List<string>();
                                lstParams.Add(strParam);
                                dicOpts.Add(strProp, lstParams);
                            }
                            else
                            {
                                dicOpts[strProp].Add(strParam);
                            }
                        }
                    }

                    /// 動作モード
                    ConvMode eConvMode;
                    // file_file is also what remains when /mode fails to parse, so after such an
                    // error the required-option checks below still run, against file_file.
                    eConvMode = ConvMode.file_file;
                    if (dicOpts.ContainsKey("mode"))
                    {
                        lstParam = dicOpts["mode"];
                        if (lstParam != null && 0 < lstParam.Count)
                        {

                            // For single-valued options the last occurrence wins, so a later /mode
                            // overrides an earlier one.
                            strParam = lstParam[lstParam.Count - 1];

                            try
                            {
                                // Case is ignored, so FILE_DIR works. Enum.Parse also accepts a
                                // numeric string, so "3" gives dir_dir, and a number outside the
                                // enum takes the default branch of the mode switch below and gets
                                // the requirements of file_file.
                                eConvMode = (ConvMode)System.Enum.Parse(typeof(ConvMode), strParam, true);
                            }
                            catch (Exception e)
                            {
                                // The exception message and stack trace follow the plain message;
                                // the same three-line report is used for every option that fails
                                // to convert.
                                System.Console.Error.WriteLine("Failed to interpret the argument for /mode.");
                                System.Console.Error.WriteLine("Error: " + e.Message);
                                System.Console.Error.WriteLine(e.StackTrace);
                                bHasError = true;
                            }
                        }
                    }

                    // 入力ファイル

                    List<string> lstArgInFile = null;
                    if (dicOpts.ContainsKey("infile"))
                    {
                        // Every /infile value is kept, in the order given, because each one is a
                        // separate input; the list object itself is shared with dicOpts and is
                        // rewritten in place in dirfile_dir mode.
                        lstArgInFile = dicOpts["infile"];
                    }

                    // 出力ファイル
                    List<string> lstArgOutFile = null;
                    if (dicOpts.ContainsKey("outfile"))
                    {
                        // In file_file mode the position of each /outfile value pairs it with the
                        // /infile value at the same position.
                        lstArgOutFile = dicOpts["outfile"];
                    }

                    // 入力ディレクトリパス
                    string strArgInDir = null;
                    if (dicOpts.ContainsKey("indir"))
                    {
                        lstParam = dicOpts["indir"];
                        if (lstParam != null && 0 < lstParam.Count)
                        {

                            // Only the last /indir counts; the value returned by MyPath.formatPath
                            // is what gets checked for existence and what dir_dir and dirfile_dir
                            // later use as the prefix of input paths.
                            strArgInDir = lstParam[lstParam.Count - 1];
                            strArgInDir = MyPath.formatPath(strArgInDir);
                        }
                    }

                    // 出力ディレクトリパス
                    string strArgOutDir = null;
                    if (dicOpts.ContainsKey("outdir"))
                    {
                        lstParam = dicOpts["outdir"];
                        if (lstParam != null && 0 < lstParam.Count)
                        {
                            strArgOutDir = lstParam[lstParam.Count - 1];
                            // Only the last /outdir counts. The formatted value is checked for
                            // existence and then used as the root of every output path; it is also
                            // the prefix that path-command handling cuts off when it works out the
                            // runtime subfolder.
                            strArgOutDir = MyPath.formatPath(strArgOutDir);
                        }
                    }

                    // サブディレクトリ
                    bool bArgInSubDir = false;
                    // /insubdir only matters in dir_dir mode, the only mode that calls
                    // getLstStrFiles.
                    if (dicOpts.ContainsKey("insubdir"))
                    {
                        lstParam = dicOpts["insubdir"];
                        if (lstParam != null && 0 < lstParam.Count)
                        {

                            strParam = lstParam[lstParam.Count - 1];
                            // TryParse takes true or false in any case; any other text leaves
                            // bArgInSubDir false without flagging an error, unlike /adjpxspc,
                            // whose bad values stop the run.
                            Boolean.TryParse(strParam, out bArgInSubDir);
                        }
                    }

                    // These flags record what the chosen mode requires; they drive only the checks
                    // below and the /pathcmd test, while the path building later switches on
                    // eConvMode again.
                    bool bInDir = false;
                    bool bInFile = false;
                    bool bOutDir = false;
                    bool bOutFile = false;
                    {
                        // Each mode switches on the options it needs; a numeric mode outside the
                        // enum lands in the default branch and therefore needs /infile and
                        // /outfile.
                        switch (eConvMode)
                        {
                            case ConvMode.dir_dir:
                                bInDir = true;
                                bOutDir = true;
                                break;

                            case ConvMode.file_dir:
                                bInFile = true;
                                bOutDir = true;
                                break;

                            case ConvMode.dirfile_dir:
                                bInDir = true;
                                bInFile = true;
                                bOutDir = true;
                                break;

                            default:
                                bInFile = true;
                                bOutFile = true;
                                break;
                        }
                    }
                    if (bInDir)
                    {
                        // An empty value is treated like a missing /indir. Only the folder is
                        // checked here; the files inside it are checked one by one in the
                        // conversion loop.
                        if (strArgInDir == null || strArgInDir.Length < 1)
                        {
                            System.Console.Error.WriteLine("Please specify input folder path like; /indir [input folder path]");
                            bHasError = true;
                        }
                        else if (!Directory.Exists(strArgInDir))
                        {
                            System.Console.Error.WriteLine("Input Folder not found; " + strArgInDir);
                            bHasError = true;
                        }
                    }

                    if (bOutDir)
                    {
                        // The output root must already exist; output subfolders are created later,
                        // on demand, when frames, XML or DICOM files are written.
                        if (strArgOutDir == null || strArgOutDir.Length < 1)
                        {
                            System.Console.Error.WriteLine("Please specify output folder path like; /outdir [output folder path]");
                            bHasError = true;
                        }
                        else if (!Directory.Exists(strArgOutDir))
                        {
                            System.Console.Error.WriteLine("Output Folder not found; " + strArgOutDir);
                            bHasError = true;
                        }
                    }

                    if (bInFile)
                    {
                        // Only presence is checked here; a listed file that does not exist is
                        // reported and skipped in the loop instead of stopping the run.
                        if (lstArgInFile == null || lstArgInFile.Count < 1)
                        {
                            System.Console.Error.WriteLine("Please specify input file path like; /infile [input_file_path1 input_file_path2]");
                            bHasError = true;
                        }
                    }

                    if (bOutFile)
                    {
                        if (lstArgOutFile == null || lstArgOutFile.Count < 1)
                        {
                            System.Console.Error.WriteLine("Please specify output folder path like; /outfile [output_file_path1 output_file_path2]");
                            bHasError = true;
                        }
                    }
                    // Other modes build the output list from the input list, so only file_file
                    // needs this count check: two /infile values with one /outfile fail here,
                    // while a missing list is already reported above.
                    if (eConvMode == ConvMode.file_file && lstArgInFile != null && lstArgOutFile != null && lstArgInFile.Count != lstArgOutFile.Count)
                    {
                        System.Console.Error.WriteLine("The number of arguments for /infile MUST be the same of that for /outfile.");
                        bHasError = true;
                    }
                    // 入力ファイルの拡張子

                    string strArgInExt = null;
                    // The value acts as a plain suffix of the whole path, so "dcm" without a dot
                    // also matches a name such as "adcm", and the filter is applied in the loop,
                    // after the dir_dir listing.
                    if (dicOpts.ContainsKey("inext"))
                    {
                        lstParam = dicOpts["inext"];
                        // /inext and /script read the last value without checking the list, but a
                        // key only exists in dicOpts once a value was added to it, so the list is
                        // never empty here.
                        strArgInExt = lstParam[lstParam.Count -1];
                    }

                    // Script File

                    string strArgScript = null;
                    if (dicOpts.ContainsKey("script"))
                    {
                        lstParam = dicOpts["script"];
                        strArgScript = lstParam[lstParam.Count - 1];
                        // The script is read once, before any input is opened; a missing file is
                        // an argument error like a bad option, so a run with a wrong script path
                        // converts nothing.
                        if (strArgScript != null && File.Exists(strArgScript))
                        {
                            sm_kvlstScr = new KvLineList();
                            // loadFile returning true means the script failed to load; sm_kvlstScr
                            // is then cleared so no partial edit list is applied.
                            if (sm_kvlstScr.loadFile(strArgScript))
                            {
                                System.Console.Error.Write("Failed to load the script; " + strArgScript + "\n" + sm_kvlstScr.strError);
                                sm_kvlstScr = null;
                                bHasError = true;
                            }
                        }
                        else
                        {
                            System.Console.Error.WriteLine("The script file does not exist; " + strArgScript);
                            bHasError = true;
                        }
                    }


                    // Path Command

                    string strArgPathCmd = null;
                    if (dicOpts.ContainsKey("pathcmd"))
                    {
                        // Path commands compute output names from the output directory, so they
                        // are rejected when the mode has explicit output files.
                        if (bOutFile)
                        {
                            System.Console.Error.WriteLine("/pathcmd a_path_cmd and /mode file_file cannot be specified together.");
                            bHasError = true;
                        }

                        // The error above does not stop the value being read, so the path command
                        // is still parsed and may add its own error to the same report.
                        lstParam = dicOpts["pathcmd"];
                        if (lstParam != null && 0 < lstParam.Count)
                        {
                            strArgPathCmd = lstParam[lstParam.Count - 1];
                        }
                    }

                    List<PathCmd> lstPathCmd = null;

                    if (strArgPathCmd != null)
                    {
                        lstPathCmd = new List<PathCmd>();
                        // A null result means success; any other value is the reason, printed
                        // below. lstPathCmd stays null when /pathcmd is absent, which is what the
                        // loop tests to decide whether outputs are renamed.
                        strRet = PathCmd.analizePathCmd(lstPathCmd, strArgPathCmd);
                        if (strRet != null)
                        {
                            System.Console.Error.WriteLine("Failed to interpret the argument for /pathcmd due to the following reason.");
                            System.Console.Error.WriteLine(strRet);
                            bHasError = true;
                        }
                    }

                    // 最大抽出フレーム数
                    int iMaxFrm = Int32.MaxValue;
                    if (dicOpts.ContainsKey("maxfrm"))
                    {
                        lstParam = dicOpts["maxfrm"];
                        if (lstParam != null && 0 < lstParam.Count)
                        {

                            strParam = lstParam[lstParam.Count - 1];
                            if (strParam != null && 0 < strParam.Length)
                            {
                                try
                                {
                                    // Convert.ToInt32 throws on text that is not a number or does
                                    // not fit in an int, which sends such values to the error
                                    // branch; an empty value is skipped by the length test and
                                    // keeps the default.
                                    iMaxFrm = Convert.ToInt32(strParam);
                                }
                                catch (Exception e)
                                {
                                    System.Console.Error.WriteLine("Failed to interpret the argument for /maxfrm due to the following reason.");
                                    System.Console.Error.WriteLine("Error: " + e.Message);
                                    System.Console.Error.WriteLine(e.StackTrace);
                                    bHasError = true;
                                }
                            }
                        }
                    }


                    // 保存するフレーム
                    List<int> lstArgFrmNo = new List<int>();
                    if (dicOpts.ContainsKey("frmno"))
                    {
                        lstParam = dicOpts["frmno"];
                        if (lstParam != null && 0 < lstParam.Count)
                        {
                            try
                            {
                                // Keywords are matched after Trim and ToLower, so END and End both
                                // work. Text that is neither a keyword nor an integer is dropped
                                // without any message; if every value is dropped this way the list
                                // stays empty and all frames are saved, as if /frmno were absent.
                                foreach (string strValOfFrm in lstParam)
                                {
                                    if (strValOfFrm != null)
                                    {
                                        string strKey = strValOfFrm.Trim().ToLower();
                                        if (strKey == "begin")
                                        {
                                            lstArgFrmNo.Add(I_BEGIN);
                                        }
                                        else if (strKey == "mid")
                                        {
                                            lstArgFrmNo.Add(I_MID);
                                        }
                                        else if (strKey == "end")
                                        {
                                            lstArgFrmNo.Add(I_END);
                                        }
                                        else
                                        {
                                            int iNo;
                                            if (Int32.TryParse(strKey, out iNo)) {
                                                // Plain numbers are zero-based frame indices.
                                                // Duplicates such as "begin 0" are harmless, since
                                                // frames are later picked with Contains and each
                                                // frame is still saved once.
                                                lstArgFrmNo.Add(iNo);
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                System.Console.Error.WriteLine("Failed to interpret the argument for /framenum due to the following reason.");
                                System.Console.Error.WriteLine("Error: " + e.Message);
                                System.Console.Error.WriteLine(e.StackTrace);
                                bHasError = true;
                            }
                        }
                    }


                    // WW
                    int iArgWw = I_UNDEF;
                    if (dicOpts.ContainsKey("ww"))
                    {
                        lstParam = dicOpts["ww"];
                        if (lstParam != null && 0 < lstParam.Count)
                        {

                            strParam = lstParam[lstParam.Count - 1];
                            if (strParam != null && 0 < strParam.Length)
                            {


                                try { iArgWw = Convert.ToInt32(strParam); }
                                catch (Exception e)
                                {
                                    System.Console.Error.WriteLine("Failed to convert the argument for /ww to an integer.");
                                    System.Console.Error.WriteLine("Error: " + e.Message);
                                    System.Console.Error.WriteLine(e.StackTrace);
                                    bHasError = true;

                                }
                            }
                        }
                    }


                    // WL
                    int iArgWl = I_UNDEF;
                    if (dicOpts.ContainsKey("wl"))
                    {
                        lstParam = dicOpts["wl"];
                        if (lstParam != null && 0 < lstParam.Count)
                        {

                            strParam = lstParam[lstParam.Count - 1];
                            if (strParam != null && 0 < strParam.Length)
                            {


                                try { iArgWl = Convert.ToInt32(strParam); }
                                catch (Exception e)
                                {
                                    System.Console.Error.WriteLine("Failed to convert the argument for /wl to an integer.");
                                    System.Console.Error.WriteLine("Error: " + e.Message);
                                    System.Console.Error.WriteLine(e.StackTrace);
                                    bHasError = true;
                                }
                            }
                        }
                    }


                    // ADJ PixSpc
                    bool bAdjPixSpc = false;
                    if (dicOpts.ContainsKey("adjpxspc"))
                    {
                        lstParam = dicOpts["adjpxspc"];
                        if (lstParam != null && 0 < lstParam.Count)
                        {

                            strParam = lstParam[lstParam.Count - 1];
                            if (strParam != null && 0 < strParam.Length)
                            {


                                // Convert.ToBoolean accepts only true or false, in any case, and
                                // throws otherwise, so a misspelt value here is an argument error
                                // rather than a silent false.
                                try { bAdjPixSpc = Convert.ToBoolean(strParam); }
                                catch (Exception e)
                                {
                                    System.Console.Error.WriteLine("Failed to convert the argument for /adjpxspc to a boolean.");
                                    System.Console.Error.WriteLine("Error: " + e.Message);
                                    System.Console.Error.WriteLine(e.StackTrace);
                                    bHasError = true;

                                }
                            }
                        }
                    }

                    // WIDTH
                    int iArgW = I_UNDEF;
                    // Width and height are each optional; whichever is missing is derived per file
                    // from the image's aspect ratio and, with /adjpxspc true, from its pixel
                    // spacing, while a given value is used for every file.
                    if (dicOpts.ContainsKey("imgw"))
                    {
                        lstParam = dicOpts["imgw"];
                        if (lstParam != null && 0 < lstParam.Count)
                        {

                            strParam = lstParam[lstParam.Count - 1];
                            if (strParam != null && 0 < strParam.Length)
                            {

                                try
                                {
                                    iArgW = Convert.ToInt32(strParam);
                                }
                                catch (Exception e)
                                {
                                    System.Console.Error.WriteLine("Failed to convert the argument for /imgw to an integer.");
                                    System.Console.Error.WriteLine("Error: " + e.Message);
                                    System.Console.Error.WriteLine(e.StackTrace);
                                    bHasError = true;
                                }
                                // This also runs after a failed conversion, where iArgW is still
                                // I_UNDEF, so the error is reported twice.
                                if (iArgW < 1)
                                {
                                    System.Console.Error.WriteLine("The argument for imgw MUST be larger than 0.");
                                    bHasError = true;
                                }

                            }
                        }
                    }

                    // HEIGHT
                    int iArgH = I_UNDEF;
                    if (dicOpts.ContainsKey("imgh"))
                    {
                        lstParam = dicOpts["imgh"];
                        if (lstParam != null && 0 < lstParam.Count)
                        {

                            strParam = lstParam[lstParam.Count - 1];
                            if (strParam != null && 0 < strParam.Length)
                            {


                                try
                                {
                                    iArgH = Convert.ToInt32(strParam);
                                }
                                catch (Exception e)
                                {
                                    System.Console.Error.WriteLine("Failed to convert the argument for /imgh to an integer.");
                                    System.Console.Error.WriteLine("Error: " + e.Message);
                                    System.Console.Error.WriteLine(e.StackTrace);
                                    bHasError = true;

                                }
                                if (iArgH < 1)
                                {
                                    System.Console.Error.WriteLine("The argument for imgh MUST be larger than 0.");
                                    bHasError = true;
                                }
                            }
                        }
                    }

                    // 出力ファイル形式
                    Fmt eArgFmt = Fmt.jpg;
                    {
                        // Duplicates are kept, so "/fmt png png" saves each frame twice to the
                        // same name, the second save replacing the first.
                        List<Fmt> lstArgFmt = new List<Fmt>();
                        if (dicOpts.ContainsKey("fmt"))
                        {
                            lstParam = dicOpts["fmt"];
                            if (lstParam != null)
                            {
                                foreach (string strArgFmtVal in lstParam)
                                {
                                    try
                                    {
                                        // Each value is parsed separately; a bad one is reported
                                        // but valid ones are still collected, and eArgFmt keeps
                                        // the last successfully parsed format.
                                        eArgFmt = (Fmt)System.Enum.Parse(typeof(Fmt), strArgFmtVal, true);
                                        lstArgFmt.Add(eArgFmt);
                                    }
                                    catch (Exception e)
                                    {
                                        System.Console.Error.WriteLine("Failed to interpret the argument for /fmt.");
                                        System.Console.Error.WriteLine("Error: " + e.Message);
                                        System.Console.Error.WriteLine(e.StackTrace);
                                        bHasError = true;
                                    }
                                }
                            }
                        }

                        // ログファイル
                        string strArgLogFile = null;
                        // The log only opens later when /loglevel is above 0, so /logfile on its
                        // own writes nothing and never creates the file.
                        if (dicOpts.ContainsKey("logfile"))
                        {
                            lstParam = dicOpts["logfile"];
                            if (lstParam != null && 0 < lstParam.Count)
                            {
                                strArgLogFile = lstParam[lstParam.Count - 1];
                            }
                        }

                        // LogLevel

                        if (dicOpts.ContainsKey("loglevel"))
                        {
                            lstParam = dicOpts["loglevel"];
                            if (lstParam != null && 0 < lstParam.Count)
                            {

                                strParam = lstParam[lstParam.Count - 1];
                                if (strParam != null && 0 < strParam.Length)
                                {
                                    try
                                    {
                                        // A value that fails to convert leaves the level at 0, so
                                        // no log is opened even when /logfile is given.
                                        iLogLevel = Convert.ToInt32(strParam);
                                    }
                                    catch (Exception e)
                                    {
                                        System.Console.Error.WriteLine("Failed to convert the argument for /loglevel to an integer.");
                                        System.Console.Error.WriteLine("Error: " + e.Message);
                                        System.Console.Error.WriteLine(e.StackTrace);
                                        bHasError = true;
                                    }
                                }
                            }
                        }

                        // MsgLevel

                        if (dicOpts.ContainsKey("msglevel"))
                        {
                            lstParam = dicOpts["msglevel"];
                            if (lstParam != null && 0 < lstParam.Count)
                            {

                                strParam = lstParam[lstParam.Count - 1];
                                if (strParam != null && 0 < strParam.Length)
                                {
                                    try
                                    {
                                        // Console messages and log lines are gated separately, so
                                        // /loglevel 3 with /msglevel 0 keeps the console silent
                                        // while the log gets full detail. The level set here is
                                        // also what finally tests when the run stops on argument
                                        // errors.
                                        iMsgLevel = Convert.ToInt32(strParam);
                                    }
                                    catch (Exception e)
                                    {
                                        System.Console.Error.WriteLine("Failed to convert the argument for /msglevel to an integer.");
                                        System.Console.Error.WriteLine("Error: " + e.Message);
                                        System.Console.Error.WriteLine(e.StackTrace);
                                        bHasError = true;

                                    }
                                }
                            }
                        }


                        // All argument errors are collected before stopping, so one run reports
                        // every bad option together with the usage text.
                        if (bHasError)
                        {
                            System.Console.Error.WriteLine("--------");
                            System.Console.Error.WriteLine("Usage: {/mode file_file|file_dir|dirfile_dir|dir_dir} {/indir input_folder_path} {/infile input_file_path} {/insubdir true|false} {/inext input_extension}  {/outdir output_folder path} {/outfile output_file_path} {/pathcmd output_path_cmd} {/ww window_width} {/wl window_level} {/imgw image_width} {/imgh image_height} {/fmt bmp emf exf dcm gif ico jpg mbm png tif wmf xml (multiple choice allowed)} {/script script_file_path} {/logfile log_file_path} {/loglevel 0|1|2|3} {/msglevel 0|1|2|3}");
                            System.Console.Error.WriteLine("");
                            System.Console.Error.WriteLine("Example: EXE /mode file_dir /infile C:\\input\\file1.dcm C:\\input\\file2.dcm /outdir C:\\output /fmt jpg");
                            System.Console.Error.WriteLine("");
                            System.Console.Error.WriteLine("The syntax of the output path command is written in 'filename.txt'");
                            System.Console.Error.WriteLine("");
                            System.Console.Error.WriteLine("Abbreviations:");
                            System.Console.Error.WriteLine("  arguments for /fmt option");
                            System.Console.Error.WriteLine("    bmp: Bitmap (*.bmp)");
                            System.Console.Error.WriteLine("    emf: Extended Windows Meta File (EMF)(*.emf)");
                            System.Console.Error.WriteLine("    dcm: DICOM Format (*.dcm)");
                            System.Console.Error.WriteLine("    exf: Exif (Exchangeable Image File)(*.exf)");
                            System.Console.Error.WriteLine("    gif: GIF (Graphics Interchange Format)(*.gif)");
                            System.Console.Error.WriteLine("    ico: Windows Icon (*.ico)");
                            System.Console.Error.WriteLine("    jpg: JPEG (Joint Photographic Experts Group)(*.jpg)");
                            System.Console.Error.WriteLine("    mbm: Memory Bitmap (*.bmp)");
                            System.Console.Error.WriteLine("    png: PNG (Portable Network Graphics)(*.png)");
                            System.Console.Error.WriteLine("    tif: TIFF (Tag Image File Format)(*.tif)");
                            System.Console.Error.WriteLine("    wmf: Windows Meta File (WMF)(*.wmf)");
                            return;
                        }
                        ///
                        /// ロガー初期化
                        ///




                        if (strArgLogFile != null && 0 < iLogLevel)
                        {

                            try
                            {
                                // The second argument appends, so repeated runs add to one log
                                // instead of replacing it; if the file cannot be opened the run
                                // ends before any input is processed.
                                swLog = new StreamWriter(strArgLogFile, true);
                            }
                            catch (Exception e)
                            {
                                System.Console.Error.WriteLine("ERROR: " + e.Message);
                                System.Console.Error.WriteLine(e.StackTrace);
                                // This return still goes through finally, which prints the finish
                                // status when messages are enabled.
                                return;
                            }
                        }

                        if (0 < iMsgLevel)
                        {
                            // Every console line this program writes goes to standard error;
                            // standard output is left unused.
                            System.Console.Error.WriteLine("STATUS: process started.");
                        }






                        if (swLog != null && 0 < iLogLevel)
                        {
                            swLog.WriteLine("STATUS: process started.");
                        }

                        if (swLog != null)
                        {
                            // Each group of log lines is flushed at once, so the file holds
                            // everything written so far even if a later step throws and the run
                            // ends.
                            swLog.Flush();
                        }

                        /// 指定された形式のファイルが入力ファイルの一覧に入っていれば読み込む。

                        {
                            // file_file has no case here: its /infile and /outfile lists were
                            // given directly and already checked to match in length, so they are
                            // used as they are.
                            switch (eConvMode)
                            {


                                case ConvMode.dir_dir:
                                    {
                                        // フォルダの中の全ファイルの相対パスリストを取得する。
                                        lstArgInFile = getLstStrFiles(strArgInDir, bArgInSubDir);

                                        lstArgOutFile = new List<string>();
                                        // Example: a formatted /indir C:\in with a found file
                                        // C:\in\sub\a.dcm leaves \sub\a.dcm, which after /outdir
                                        // C:\out gives C:\out\sub\a.dcm; files that fail /inext
                                        // are still listed and mapped here and only skipped in the
                                        // loop.
                                        int iLenInDirPath = strArgInDir.Length;
                                        for (int i = 0; i < lstArgInFile.Count; i++)
                                        {

                                            // The relative part of each found file keeps its
                                            // leading separator, so appending it to the out dir
                                            // rebuilds the same subfolder layout; formatPath is
                                            // expected to leave no trailing separator on either
                                            // root.
                                            lstArgOutFile.Add(strArgOutDir + lstArgInFile[i].Substring(iLenInDirPath));
                                        }
                                    }
                                    break;
                                case ConvMode.dirfile_dir:
                                    {
                                        lstArgOutFile = new List<string>();

                                        for (int i = 0; i < lstArgInFile.Count; i++)
                                        {
                                            // In dirfile_dir mode the /infile values are names
                                            // relative to /indir, and the same relative name is
                                            // reused under /outdir.
                                            lstArgOutFile.Add(strArgOutDir + Path.DirectorySeparatorChar + lstArgInFile[i]);
                                            // The output path is built from the bare relative name
                                            // first, because this line then overwrites the same
                                            // list entry with the full input path.
                                            lstArgInFile[i] = strArgInDir + Path.DirectorySeparatorChar + lstArgInFile[i];
                                        }
                                    }
                                    break;
                                case ConvMode.file_dir:
                                    {

                                        lstArgOutFile = new List<string>();
                                        for (int i = 0; i < lstArgInFile.Count; i++)
                                        {
                                            // Inputs in different folders that share a file name
                                            // map to the same output path under /outdir, and are
                                            // processed in list order.
                                            string strPath = lstArgInFile[i];
                                            // The file name gets a leading backslash, so the
                                            // result appends straight onto the output directory;
                                            // an input path with '/' or without any separator
                                            // gives its file name as well.
                                            String strMinDirAndFile = @"\" + MyPath.strNameFileFromPath(strPath);
                                            lstArgOutFile.Add(strArgOutDir + strMinDirAndFile);
                                        }
                                    }
                                    break;
                            }
                            {
                                // Width and height, like the window values, are overwritten per
                                // file, so copies of the command-line values are restored at the
                                // start of each iteration; without them the first file's derived
                                // size would carry over to the next.
                                int iArgWlAll = iArgWl, iArgWwAll = iArgWw, iArgWAll = iArgW, iArgHAll = iArgH;
                                // Indexes run over both lists together; every branch above leaves
                                // lstArgOutFile exactly as long as lstArgInFile.
                                for (int i = 0; i < lstArgInFile.Count; i++)
                                {
                                    iArgWl = iArgWlAll; iArgWw = iArgWwAll; iArgW = iArgWAll; iArgH = iArgHAll;
                                    String strInFile = lstArgInFile[i];
                                    string strOutFile = lstArgOutFile[i];

                                    if (strInFile != null && strOutFile != null)
                                    {

                                        // The extension filter is a case-sensitive EndsWith on the
                                        // full path, so ".dcm" does not match "A.DCM".
                                        if (strArgInExt == null || strInFile.EndsWith(strArgInExt))
                                        {
                                            bool bHasImgOut = false;
                                            // lstArgFmtTmp is a per-file copy of lstArgFmt, and
                                            // bHasImgOut records whether any requested format
                                            // needs rendered frames; with only dcm or xml
                                            // requested, no pixel data is turned into bitmaps.
                                            List<Fmt> lstArgFmtTmp = new List<Fmt>();
                                            foreach (Fmt fmtTmp in lstArgFmt)
                                            {
                                                lstArgFmtTmp.Add(fmtTmp);
                                                switch (fmtTmp)
                                                {
                                                    case Fmt.dcm:
                                                        break;
                                                    case Fmt.xml:
                                                        break;

                                                    default:
                                                        bHasImgOut = true;
                                                        break;
                                                }
                                            }


                                            // A missing input is reported at level 2 and above and
                                            // skipped without any output; it does not set an error
                                            // and does not stop later files.
                                            if (!System.IO.File.Exists(strInFile))
                                            {

                                                if (swLog != null && (2 <= iLogLevel)) 
                                                {
                                                    swLog.WriteLine("FILE: not found: " + strInFile);

                                                }
                                                if (swLog != null)
                                                {
                                                    swLog.Flush();
                                                }

                                                if (2 <= iMsgLevel)
                                                {
                                                    Console.Error.WriteLine("FILE: not found: " + strInFile);
                                                }

                                                continue;

                                            }

                                            // Each input gets a new dcmFile; the later steps for
                                            // this file read it, and the final saveMemDcm(false)
                                            // below is called on it before the next input.
                                            dcmFile dcm = new dcmFile();
                                            // loadFile returns true on failure in this library's
                                            // convention, so the true branch handles unreadable or
                                            // non-DICOM input.
                                            if (dcm.loadFile(strInFile))
                                            {
                                                // Loading failures are not argument errors: the file
                                                // is reported, at level 3 with the library's error
                                                // text, and the loop goes on with the next input.
                                                if (swLog != null && (2 <= iLogLevel))
                                                {
                                                    swLog.WriteLine("FILE: non-DICOM: " + strInFile);


                                                    if (swLog != null && (3 <= iLogLevel)) { swLog.WriteLine(dcm.strError); }
                                                }
                                                if (swLog != null)
                                                {
                                                    swLog.Flush();
                                                }

                                                if (2 <= iMsgLevel)
                                                {
                                                    Console.Error.WriteLine("FILE: non-DICOM: " + strInFile);
                                                }

                                                if (3 <= iMsgLevel)
                                                {
                                                    Console.Error.WriteLine(dcm.strError);
                                                }
                                                // saveMemDcm(false) is called on every exit path for
                                                // a loaded file, including this failed load, before
                                                // moving to the next file.
                                                dcm.saveMemDcm(false);
                                                continue;
                                            }
                                            ///
                                            /// PathCommand を出力ファイル名に考慮する。
                                            ///
                                            if (lstPathCmd != null)
                                            {
                                                string strPath = strOutFile;
                                                string strDir, strFile, strStem, strExt;

                                                // The output path is split into folder and file
                                                // name, and the file name into stem and extension,
                                                // so calcPath can rebuild the name from these parts.
                                                MyPath.splitPathToDirFile(strPath, out strDir, out strFile);

                                                // The runtime subdirectory is the part of the output
                                                // directory after /outdir, so the path command can
                                                // rebuild the tree under the same root; this relies
                                                // on strOutFile starting with strArgOutDir.
                                                string strRuntimeDir = strDir.Substring(strArgOutDir.Length);
                                                MyPath.splitPathToStemExt(strFile, out strStem, out strExt);

                                                // Path commands can read header values from dcm,
                                                // which is why this runs only after the file has
                                                // loaded successfully.
                                                strOutFile = PathCmd.calcPath(lstPathCmd, strArgOutDir, strRuntimeDir, strStem, strExt, dcm, false, true);
                                                // MONO_IOMAP leaves the script's backslashes in a relative
                                                // path: the folders are given with this system's separator.
                                                strOutFile = strOutFile.Replace('\\', Path.DirectorySeparatorChar);
                                            }

                                            //DICOM からの変換
                                            if (bHasImgOut)
                                            {
                                                // MPEG-encoded files are reported but not rendered;
                                                // the XML and DICOM outputs after this block still
                                                // run for them.
                                                if (dcm.isMpeg)
                                                {
                                                    if (swLog != null && (2 <= iLogLevel))
                                                    {

                                                        swLog.WriteLine("FILE: DICOM, MPEG: " + strInFile);
                                                    }
                                                    if (swLog != null)
                                                    {
                                                        swLog.Flush();
                                                    }

                                                    if (2 <= iMsgLevel)
                                                    {
                                                        Console.Error.WriteLine("FILE: DICOM, MPEG: " + strInFile);
                                                    }

                                                }
                                                else
                                                {
                                                    int iNoOfImgs = dcm.iImgNoCount;
                                                    // A file with no images is reported but not skipped:
                                                    // the frame loop below runs zero times, and XML and
                                                    // DICOM outputs still follow.
                                                    if (iNoOfImgs < 1)
                                                    {
                                                        if (swLog != null && (2 <= iLogLevel))
                                                        {
                                                            swLog.WriteLine("FILE: DICOM, no image: " + strInFile);
                                                        }
                                                        if (swLog != null)
                                                        {
                                                            swLog.Flush();
                                                        }

                                                        if (2 <= iMsgLevel)
                                                        {
                                                            Console.Error.WriteLine("FILE: DICOM, no image: " + strInFile);
                                                        }
                                                    }

                                                    // This count line is written for every non-MPEG
                                                    // file, right after the no-image line when the count
                                                    // is 0.
                                                    if (swLog != null && (2 <= iLogLevel)) { swLog.WriteLine("FILE: DICOM, " + iNoOfImgs.ToString() + "images: " + strInFile); }
                                                    if (swLog != null)
                                                    {
                                                        swLog.Flush();
                                                    }

                                                    if (2 <= iMsgLevel)
                                                    {
                                                        Console.Error.WriteLine("FILE: DICOM, " + iNoOfImgs.ToString() + "images: " + strInFile);
                                                    }

                                                    // wlwwOrg is the window stored in the file; a new
                                                    // Wlww is created only when the command line changes
                                                    // either value, so /wl 40 alone keeps the file's
                                                    // width and replaces only the level.
                                                    Wlww wlww = dcm.wlwwOrg;
                                                    // iArgWl and iArgWw are reset to the given values for
                                                    // each file, so a file without /wl or /ww uses its own
                                                    // window values.
                                                    if (iArgWl == I_UNDEF) { iArgWl = wlww.iWl; }
                                                    if (iArgWw == I_UNDEF) { iArgWw = wlww.iWw; }
                                                    if (wlww.iWw != iArgWw || wlww.iWl != iArgWl)
                                                    {
                                                        wlww = new Wlww(iArgWl, iArgWw);
                                                    }

                                                    // 1.0 keeps the derived side proportional to the
                                                    // pixel counts alone; with /adjpxspc true the ratio
                                                    // stretches or shrinks that side to follow the pixel
                                                    // spacing, and spacing that is missing, short or not
                                                    // positive in its first value leaves it at 1.0.
                                                    double dbPixSpcRatio = 1.0d;
                                                    if (bAdjPixSpc)
                                                    {
                                                        // The pixel-spacing ratio only matters when one
                                                        // dimension is derived; if both /imgw and /imgh are
                                                        // given the output size is taken as is.
                                                        if (iArgW == I_UNDEF || iArgH == I_UNDEF)
                                                        {
                                                            double[] adPixSz = dcm.adSzPix;
                                                            if (adPixSz != null && 2 <= adPixSz.Length && 0.0d < adPixSz[0])
                                                            {
                                                                // adSzPix is {pixel width, pixel height} (dcm_lib
                                                                // reverses PixelSpacing's row\column order), so the
                                                                // height-over-width ratio is the second over the first.
                                                                dbPixSpcRatio = adPixSz[1] / adPixSz[0];
                                                            }
                                                        }
                                                    }
                                                    // Like the window values, iArgW and iArgH not given
                                                    // are set from each file's own image size.
                                                    if (iArgW == I_UNDEF)
                                                    {
                                                        // With neither size given, the width is the image's
                                                        // own and the height is derived below, so only
                                                        // /adjpxspc can change the output size: a 512x512
                                                        // image with ratio 0.5 comes out 512 wide and 256
                                                        // high.
                                                        if (iArgH == I_UNDEF)
                                                        {
                                                            iArgW = dcm.iImgWidth;
                                                        }
                                                        else
                                                        {
                                                            // Height given, width derived: for a 512x256 image
                                                            // and /imgh 128 with ratio 2.0, width =
                                                            // (128*512/256)/2.0 = 128.
                                                            iArgW = (int)(((double)(iArgH * dcm.iImgWidth) / (double)dcm.iImgHeight) / dbPixSpcRatio);
                                                        }
                                                    }
                                                    if (iArgH == I_UNDEF)
                                                    {
                                                        // Width known, height derived: for a 512x256 image
                                                        // and width 256 with ratio 2.0, height =
                                                        // (256*256/512)*2.0 = 256. The product iArgW *
                                                        // iImgHeight is computed in int before the cast to
                                                        // double.
                                                        iArgH = (int)(((double)(iArgW * dcm.iImgHeight) / (double)dcm.iImgWidth) * dbPixSpcRatio);
                                                    }


                                                    //*FileSavedStart
                                                    string strBase = strOutFile;
                                                    // Only a trailing ".dcm" is stripped,
                                                    // case-sensitively, before image extensions are
                                                    // appended; an input ending in ".DCM" keeps it and
                                                    // becomes e.g. out.DCM.jpg.
                                                    if (strBase.EndsWith(".dcm"))
                                                    {
                                                        strBase = strBase.Substring(0, (strBase.Length - ".dcm".Length));
                                                    }
                                                    List<int> lstOutNo = null;
                                                    // The list is rebuilt for each file because begin,
                                                    // mid and end are resolved against this file's own
                                                    // frame count.
                                                    if (lstArgFrmNo != null && 0 < lstArgFrmNo.Count)
                                                    {
                                                        lstOutNo = new List<int>();
                                                        foreach (int iFrmOut in lstArgFrmNo)
                                                        {
                                                            if (iFrmOut == I_END)
                                                            {
                                                                // I_END resolves against this file's frame count, so
                                                                // "end" on a 10-frame file selects index 9; on a
                                                                // file with zero images it becomes -1 and matches
                                                                // nothing.
                                                                lstOutNo.Add(iNoOfImgs - 1);
                                                            }
                                                            else if (iFrmOut == I_MID)
                                                            {
                                                                // Integer division picks the upper middle for even
                                                                // counts: 10 frames give index 5, 9 frames give
                                                                // index 4.
                                                                lstOutNo.Add(iNoOfImgs / 2);
                                                            }
                                                            else if (0 <= iFrmOut)
                                                            {
                                                                // Explicit indices beyond the file's frame count are
                                                                // kept but never matched, so /frmno 20 alone on a
                                                                // 10-frame file saves nothing from it.
                                                                lstOutNo.Add(iFrmOut);
                                                            }
                                                        }
                                                    }

                                                    // Frames are visited in index order, whatever order
                                                    // /frmno gave them in, so /frmno end begin still
                                                    // saves frame 0 first.
                                                    for (int j = 0; j < iNoOfImgs; j++)
                                                    {
                                                        // A null lstOutNo means no /frmno was given and
                                                        // every frame is eligible; a list that filtered down
                                                        // to nothing (for example only unparsable or
                                                        // negative values) yields no frames at all.
                                                        if (lstOutNo == null || lstOutNo.Contains(j))
                                                        {
                                                            // iMaxFrm is compared with the zero-based index
                                                            // using >, so /maxfrm 3 lets frames 0 to 2 through,
                                                            // three frames in all; the default Int32.MaxValue
                                                            // lets every frame through.
                                                            if (iMaxFrm > j)
                                                            {
                                                                // Progress goes to the log at level 3 only and is
                                                                // flushed at once, so the log shows which frame was
                                                                // being worked on if a later call throws.
                                                                if (swLog != null && (3 <= iLogLevel)) 
                                                                {
                                                                    swLog.WriteLine("Processing Image No. " + j.ToString()); 
                                                                    swLog.Flush();
                                                                }


                                                                if (3 <= iMsgLevel)
                                                                {
                                                                    Console.Error.WriteLine("Processing Image No. " + j.ToString());
                                                                }

                                                                // A frame that cannot be extracted is reported at
                                                                // level 3 and skipped; clearErrMsg is called
                                                                // afterwards and the loop goes on with the next
                                                                // index.
                                                                Plane p = dcm.plImgNo(j);
                                                                if (p == null)
                                                                {
                                                                    if (swLog != null && (3 <= iLogLevel))
                                                                    {
                                                                        swLog.WriteLine(dcm.strError);
                                                                    }
                                                                    if (swLog != null)
                                                                    {
                                                                        swLog.Flush();
                                                                    }

                                                                    if (3 <= iMsgLevel)
                                                                    {
                                                                        Console.Error.WriteLine(dcm.strError);
                                                                    }
                                                                    dcm.clearErrMsg();
                                                                }
                                                                else
                                                                {

                                                                    string strErrMsg = null;
                                                                    // An error text and a bitmap can come back together,
                                                                    // so the text is reported first and the bitmap is
                                                                    // still saved whenever it is not null.
                                                                    Bitmap bmpB = Plane.calcBmpFromPlane(p, 0, false, false, wlww, out strErrMsg);
                                                                    if (strErrMsg != null)
                                                                    {
                                                                        if (swLog != null && (3 <= iLogLevel))
                                                                        {
                                                                            swLog.WriteLine(strErrMsg);

                                                                        }
                                                                        if (swLog != null)
                                                                        {
                                                                            swLog.Flush();
                                                                        }

                                                                        if (3 <= iMsgLevel)
                                                                        {
                                                                            Console.Error.WriteLine(strErrMsg);
                                                                        }
                                                                    }
                                                                    // A null bitmap only skips this frame; the remaining
                                                                    // frames of the same file are still tried.
                                                                    if (bmpB == null)
                                                                    {
                                                                        if (swLog != null && (3 <= iLogLevel))
                                                                        {
                                                                            swLog.WriteLine("Failed to process Image No." + j.ToString());
                                                                        }
                                                                        if (swLog != null)
                                                                        {
                                                                            swLog.Flush();
                                                                        }

                                                                        if (3 <= iMsgLevel)
                                                                        {
                                                                            Console.Error.WriteLine("Failed to process Image No." + j.ToString());
                                                                        }
                                                                    }

                                                                    else
                                                                    {
                                                                        // Resizing happens only when the rendered size
                                                                        // differs from the target, and the result replaces
                                                                        // bmpB for every format saved below, so all formats
                                                                        // of one frame share one size.
                                                                        if (bmpB.Width != iArgW || bmpB.Height != iArgH)
                                                                        {
                                                                            // The source rectangle is sized to the target, not
                                                                            // to the original bitmap, so what this draws depends
                                                                            // on how ConvBmp.calcBmpDraw reads it.
                                                                            System.Drawing.RectangleF rcSrc = new RectangleF(0.0f, 0.0f, (float)iArgW, (float)iArgH);

                                                                            bmpB = ConvBmp.calcBmpDraw(bmpB
                                                                                , rcSrc, new Size(iArgW, iArgH), bmpB.PixelFormat
                                                                                , System.Drawing.Drawing2D.InterpolationMode.Bicubic);
                                                                        }
                                                                        // strBaseFile is a per-frame copy, so the frame
                                                                        // suffix added below never accumulates across
                                                                        // frames.
                                                                        string strBaseFile = strBase;

                                                                        //出力ディレクトリを作っておく

                                                                        string strDstDir = MyPath.strPathDirFromFile(strBaseFile);
                                                                        // CreateDirectory makes every missing level, which
                                                                        // dir_dir and path commands need when the output
                                                                        // sits in subfolders that do not exist yet; it runs
                                                                        // again for each frame and then finds the folder
                                                                        // already there.
                                                                        if (!Directory.Exists(strDstDir)) { Directory.CreateDirectory(strDstDir); }

                                                                        //File名を作る
                                                                        if (1 < iNoOfImgs) { strBaseFile = strBaseFile + "." + j.ToString(); }
                                                                        foreach (Fmt fmtOut in lstArgFmtTmp)
                                                                        {
                                                                            // DICOM and XML are written from the dataset later,
                                                                            // not from the rendered bitmap, so they are skipped
                                                                            // in the per-frame save.
                                                                            if (fmtOut == Fmt.dcm || fmtOut == Fmt.xml) { continue; }
                                                                            string strOutSv = strBaseFile + strExtOfFmt(fmtOut);
                                                                            // Image.Save gets no MONO_IOMAP: its path is given with this system's separator.
                                                                            strOutSv = strOutSv.Replace('\\', Path.DirectorySeparatorChar);
                                                                            // Save replaces any existing file of the same name,
                                                                            // so rerunning into the same folder overwrites
                                                                            // earlier results.
                                                                            bmpB.Save(strOutSv, imgFmtOf(fmtOut));
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    //*FileSaveEnd
                                                }
                                            }
                                                // XML output sits outside the rendering block, so it
                                                // is written for MPEG and image-less files too, and
                                                // before the script edits made for the dcm save.
                                                if (lstArgFmtTmp.Contains(Fmt.xml))
                                                {
                                                    //*XmlSaveStart
                                                    string strDstDir = MyPath.strPathDirFromFile(strOutFile);
                                                    if (!Directory.Exists(strDstDir)) { Directory.CreateDirectory(strDstDir); }

                                                    // The dataset is first written to memory and copied
                                                    // to a file only once swXml succeeds, so a failed
                                                    // dump leaves no partial XML file behind.
                                                    StringWriter sw = new StringWriter();
                                                    if (sw == null) { continue; }

                                                    // swXml also returns true on failure; the writer is
                                                    // disposed before skipping to the next file so
                                                    // nothing is leaked.
                                                    if (dcm.swXml(sw)) { sw.Close(); sw.Dispose(); sw = null; continue; }

                                                    string strXml = sw.ToString();

                                                    sw.Close(); sw.Dispose(); sw = null;

                                                    string strXmlFile = strOutFile;
                                                    // The same case-sensitive .dcm stripping as for
                                                    // images applies, so a single-frame out.dcm gives
                                                    // out.xml beside out.png.
                                                    if (strXmlFile.EndsWith(".dcm")) { strXmlFile = strXmlFile.Substring(0, (strXmlFile.Length - ".dcm".Length)); }
                                                    strXmlFile += ".xml";

                                                    // This StreamWriter constructor overwrites an
                                                    // existing file of that name and writes UTF-8.
                                                    StreamWriter xmlw = new StreamWriter(strXmlFile);
                                                    xmlw.Write(strXml);
                                                    xmlw.Flush();
                                                    xmlw.Close(); xmlw.Dispose(); xmlw = null;

                                                    //*XmlSaveEnd
                                                    if (lstArgFmtTmp.Count < 1)
                                                    {
                                                        dcm.saveMemDcm(false);
                                                        continue;
                                                    }
                                                }
                                                // The script edits only the in-memory dataset here,
                                                // after images and XML were produced, so those
                                                // outputs show the values as loaded from the file.
                                                if (lstArgFmtTmp.Contains(Fmt.dcm))
                                                {

                                                    //*DcmSaveStart
                                                    if (sm_kvlstScr != null)
                                                    {
                                                        // Every script line is applied in order to each
                                                        // input; a failing line is logged at level 1, with
                                                        // its text at level 3, and is never shown on the
                                                        // console.
                                                        foreach (KvLine kvOne in sm_kvlstScr)
                                                        {
                                                            // convEle follows the same convention: true means
                                                            // the script line could not be applied, and the
                                                            // remaining lines are still tried.
                                                            if (dcm.convEle(kvOne.strKey, kvOne.strVal))
                                                            {
                                                                if (swLog != null)
                                                                {
                                                                    if (1 <= iLogLevel) { swLog.WriteLine("ERROR: Failed to process a line in the script."); }
                                                                    if (3 <= iLogLevel) { swLog.WriteLine("Line: " + kvOne.ToString()); }
                                                                }
                                                            }
                                                        }
                                                    }


                                                    // The folder is made here too, since an input asked
                                                    // only as dcm never passed the image or XML folder
                                                    // creation.
                                                    string strDstDir = MyPath.strPathDirFromFile(strOutFile);
                                                    if (!Directory.Exists(strDstDir)) { Directory.CreateDirectory(strDstDir); }
                                                    // The DICOM is saved under strOutFile exactly, so in
                                                    // dir_dir it keeps the input's relative path and
                                                    // extension below /outdir unless /pathcmd renamed
                                                    // it, and in file_file it takes the /outfile name as
                                                    // given.
                                                    dcm.saveFile(strOutFile); //*DcmSaveEnd

                                                    if (lstArgFmtTmp.Count < 1) { dcm.saveMemDcm(false); continue; }
                                                }

                                                // Reached after the requested outputs of a loaded
                                                // file, just before the loop moves on to the next
                                                // input.
                                                dcm.saveMemDcm(false);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception not caught earlier ends the whole run, not just the current file;
                // the remaining files are not processed.
                if (swLog != null && (1 <= iLogLevel)) { swLog.WriteLine("ERROR: " + e.Message); }
                if (swLog != null && (3 <= iLogLevel)) { swLog.WriteLine(e.StackTrace); }
                if (swLog != null)
                {
                    swLog.Flush();
                }

                // Errors reach the console from level 1 and stack traces only from level 3,
                // matching the log levels above.
                if (1 <= iMsgLevel)
                {
                    Console.Error.WriteLine("ERROR: " + e.Message);
                }
                if (3 <= iMsgLevel)
                {
                    Console.Error.WriteLine(e.StackTrace);
                }

                return;
            }
            finally
            {

                // finally runs on every exit, including the argument-error return, so the finish
                // status can appear without a start status.
                if (0 < iMsgLevel) 
                {
                    Console.Error.WriteLine("STATUS: process finished.");
                }

                if (swLog != null && 0 < iLogLevel)
                {
                    swLog.WriteLine("STATUS: process finished.");
                }
                if (swLog != null)
                {
                    swLog.Flush();
                    // The log writer is closed only here, so it stays open for the whole run and
                    // every path that opened it releases it.
                    swLog.Close();
                    swLog.Dispose();

                }

            }
        }
    }
}
