/*
 * Drives the converter form from command-line style arguments and holds helpers that the
 * conversion uses on DICOM files and image planes. commander walks the arguments in order. Some
 * switches act at once (convert, verbosity, clearing the input list), while others set a mode that
 * decides how each following path is handled. startWatcher and stopWatcher create and tear down a
 * FileSystemWatcher over sm_strMsgDir whose Created events go to m_watcher_Created. overwriteTag
 * and the two emptify methods edit a loaded dcmFile and return true on failure, after logging an
 * error and "# Aborted" when a writer is given. procPl applies the form's mask, spin and mirror
 * options to a plane.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using img_prinerix;

namespace dcm_conv {
    public partial class FormMain : Form {

        /// <summary>
        /// Arguments are handled left to right, so order matters: "/VERBOSE a.dcm" reports a
        /// missing a.dcm but "a.dcm /VERBOSE" does not, and "/CONV" converts only what earlier
        /// arguments loaded. A null array throws; an empty one does nothing.
        /// </summary>
        void commander(string[] astrArg) {
            if (astrArg == null) {
                throw new ArgumentNullException("astrArg");
            }
            if (astrArg.Length < 1) {
                return;
            }

            // Holds the upper-cased text of the latest switch.
            string strF = "";
            // Mode flags set by a letter switch stay in force for every later path until another
            // letter switch replaces all of them.
            bool isLoadIpl = false;
            bool isUpdaIplDir = false;
            bool isAddFiles = false;
            bool isLoadCpl = false;
            bool isOptSave = false;
            bool isOutDir = false;
            bool isLogFile = false;

            foreach (string strT in astrArg) {
                string strS = strT.Trim();
                // An absolute path under Mono starts with "/" too: a switch is one word without
                // another "/" that names no folder.
                if (strS.StartsWith("/") && strS.LastIndexOf('/') == 0 && !Directory.Exists(strS)) {
                    // 引数
                    strF = strS.ToUpper();
                    // The match uses StartsWith, so "/CONVERT" also converts; these word switches
                    // leave the mode flags unchanged.
                    if (strF.StartsWith("/CONV")) {
                        // ファイルの変換
                        btnConvAll_Click(m_isVerbose);
                    } else if (strF.StartsWith("/VERBOSE")) {
                        m_isVerbose = true;
                    } else if (strF.StartsWith("/SILENT")) {
                        m_isVerbose = false;
                    } else if (strF.StartsWith("/DELALL")) {
                        listBInputFiles.Items.Clear();
                    } else {
                        // Any other switch sets all seven flags afresh from the letters it
                        // contains, so "/X" clears every mode and returns to auto handling.
                        // Letters may combine, but the path branch below takes only the first set
                        // flag in the order I, B, A, C, S, O, L, so "/IA" acts as I.
                        isLoadIpl = 0 <= strF.IndexOf('I');
                        isUpdaIplDir = 0 <= strF.IndexOf('B');
                        isAddFiles = 0 <= strF.IndexOf('A');
                        isLoadCpl = 0 <= strF.IndexOf('C');
                        isOptSave = 0 <= strF.IndexOf('S');
                        isOutDir = 0 <= strF.IndexOf('O');
                        isLogFile = 0 <= strF.IndexOf('L');
                    }
                } else {
                    // 引数
                    // ファイル or フォルダ名
                    if (strS.ToLower().EndsWith(".lnk") &&
                       File.Exists(strS)) {
                        // A shortcut is replaced by its target path before the mode is applied, so
                        // the rest of the loop sees the target.
                        FileSysPrinerix.ShellLink slObj =
                            new FileSysPrinerix.ShellLink(strS);
                        strS = slObj.TargetPath;
                    }
                    if (isLoadIpl) {
                        // Iのときはファイルがインプットだろ
                        loadIFile(strS, m_isVerbose);
                    } else if (isUpdaIplDir) {
                        // Bのときはフォルダがインプットだろ
                        updateIDir(strS, m_isVerbose);
                    } else if (isAddFiles) {
                        // Aのときはフォルダ or ファイルがファイルだろ
                        if (Directory.Exists(strS)) {
                            addFilesFromDir(strS, m_isVerbose);
                        } else if (File.Exists(strS)) {
                            addFile(strS, m_isVerbose);
                        } else {
                            // A missing path is reported only in verbose mode; otherwise it is
                            // skipped without notice.
                            if (m_isVerbose)
                                MessageBox.Show(this,
                            FormMain_str.commander_AddedNoSuchFileOrDir,
                            FormMain_str._CONV_NAME);
                        }
                    } else if (isLoadCpl) {
                        // Cのときはファイルがコンフィグだろ
                        loadCFile(strS, m_isVerbose);
                    } else if (isOptSave) {
                        // Sのときはファイルがセーブだろ
                        updateOptFile(strS, m_isVerbose);
                    } else if (isOutDir) {
                        // Oのときはフォルダがアウタプットだろ
                        updateODir(strS, m_isVerbose);
                    } else if (isLogFile) {
                        // Lのときはログだろ
                        updateLogFile(strS, m_isVerbose);
                    } else {
                        // 文字がないときは，なんだ
                        // そうAutoだ．
                        if (Directory.Exists(strS)) {
                            // フォルダだったらちゃんと中身書き上げれよな
                            // 再帰はナシだけどな
                            addFilesFromDir(strS, m_isVerbose);
                        } else if (File.Exists(strS)) {
                            // In auto mode the extension picks the action. .dcm and any unknown
                            // extension are added as input files, while .dcmci, .dcmcc and .dcmcs
                            // go to the same loaders as the I, C and S modes. ToLower makes the
                            // match case-insensitive, so "SCAN.DCM" is added.
                            if (strS.ToLower().EndsWith(".dcm")) {
                                addFile(strS, m_isVerbose);
                            } else if (strS.ToLower().EndsWith(".dcmci")) {
                                loadIFile(strS, m_isVerbose);
                            } else if (strS.ToLower().EndsWith(".dcmcc")) {
                                loadCFile(strS, m_isVerbose);
                            } else if (strS.ToLower().EndsWith(".dcmcs")) {
                                updateOptFile(strS, m_isVerbose);
                            } else {
                                addFile(strS, m_isVerbose);
                            }
                        } else {
                            // 指定したファイルが存在しない
                            if (m_isVerbose)
                                MessageBox.Show(this,
                            FormMain_str.commander_AddedNoSuchFileOrDir,
                            FormMain_str._CONV_NAME);
                        }
                    }
                }
            }
        }

        void startWatcher() {
            m_watcher = new FileSystemWatcher(sm_strMsgDir);
            // "*" matches every name, so any file created in the folder raises Created.
            m_watcher.Filter = "*";
            // Events come on the UI thread, as commander works on the controls.
            m_watcher.SynchronizingObject = this;
            // The handler is attached before EnableRaisingEvents is set, so the first event
            // already has a receiver.
            m_watcher.Created += new FileSystemEventHandler(m_watcher_Created);
            m_watcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Events are stopped before the handler is detached and the watcher disposed, and
        /// m_watcher is then cleared. It must follow startWatcher, as m_watcher is used without a
        /// null check. Removing with a new delegate works because delegates compare equal by target
        /// and method.
        /// </summary>
        void stopWatcher() {
            m_watcher.EnableRaisingEvents = false;
            m_watcher.Created -= new FileSystemEventHandler(m_watcher_Created);
            m_watcher.Dispose();
            m_watcher = null;
        }

        /// <summary>
        /// Returns true when the tag could not be overwritten and false on success. A null swArg
        /// skips logging, and isGuiArg decides whether a message box is shown.
        /// </summary>
        bool overwriteTag(dcm_lib.dcmFile dfArg,
            int iTag1Arg, int iTag2Arg, string strDataArg,
            string strIPathArg, StreamWriter swArg, bool isGuiArg
            ) {
            if (strDataArg == null) {
                throw new ArgumentNullException("strDataArg");
            }
            if (strIPathArg == null) {
                throw new ArgumentNullException("strIPathArg");
            }

            // The length is rounded up to even, with '\0' passed as the fill, because DICOM value
            // lengths are even. For example, "ABC" has length 3, giving 3 + 3 % 2 = 4, while
            // "ABCD" stays 4.
            int iLen = strDataArg.Length;
            buf_prinerix.bString bdata = new buf_prinerix.bString(
                iLen + (iLen % 2L), strDataArg, '\0');
            // A true result from overWriteTag is treated as failure.
            if (dfArg.overWriteTag(iTag1Arg, iTag2Arg, bdata)) {
                if (swArg != null) {
                    // Each log line is tab-separated path, "DICOM" and the message, with tags in
                    // four hex digits, so group 16 prints as "0010". Flush follows "# Aborted" so
                    // both lines reach the log together.
                    swArg.WriteLine("{0}\tDICOM\tOverwrite Error. TAG:({1:x4},{2:x4}) DATA:{3:s}",
                        strIPathArg, iTag1Arg, iTag2Arg, strDataArg);
                    swArg.WriteLine("# Aborted");
                    swArg.Flush();
                }
                if (isGuiArg) {
                    MessageBox.Show(this,
                        FormMain_str.overwriteTag_Failed + "\n" +
                        string.Format(FormMain_str._TAG_DATA,
                        iTag1Arg, iTag2Arg, strDataArg) + dfArg.strError,
                        FormMain_str._CONV_NAME);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Blanks every element of group 0x0010 except the element numbers in the kept list below.
        /// A null list means the lookup failed: it is logged if swArg is given and, unlike in
        /// overwriteTag, always shown in a message box, and then true is returned. An empty list
        /// changes nothing and returns false.
        /// </summary>
        bool emptifyGrp0010(dcm_lib.dcmFile dfArg,
            string strIPathArg, StreamWriter swArg
            ) {
            if (strIPathArg == null) {
                throw new ArgumentNullException("strIPathArg");
            }

            List<dcm_lib.dcmElement> deList = dfArg.findAllEleOfGrp(0x10);
            if (deList == null) {
                if (swArg != null) {
                    swArg.WriteLine("{0}\tDICOM\tEmptify Error. GRP:(0x0010)",
                        strIPathArg);
                    swArg.WriteLine("# Aborted");
                    swArg.Flush();
                }
                MessageBox.Show(this,
                    FormMain_str.emptifyGrp0010_getFailed + "\n" +
                    dfArg.strError,
                    FormMain_str._CONV_NAME);
                return true;
            }
            foreach (dcm_lib.dcmElement deT in deList) {
                // Only the element number is compared; matching cases fall through to break and
                // keep their value.
                switch (deT.iTag2) {
                    case 0x10: case 0x20: case 0x30: case 0x40:
                    case 0x1010: case 0x1020: case 0x1030: case 0x1040:
                        break;
                    default:
                        deT.emptify();
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// Same steps as emptifyGrp0010 for group 0x0012, with its own list of kept element
        /// numbers.
        /// </summary>
        bool emptifyGrp0012(dcm_lib.dcmFile dfArg,
            string strIPathArg, StreamWriter swArg
            ) {
            if (strIPathArg == null) {
                throw new ArgumentNullException("strIPathArg");
            }

            List<dcm_lib.dcmElement> deList = dfArg.findAllEleOfGrp(0x12);
            if (deList == null) {
                if (swArg != null) {
                    swArg.WriteLine(
                        "{0}\tDICOM\tEmptify Error. GRP:(0x0012)", strIPathArg);
                    swArg.WriteLine("# Aborted");
                    swArg.Flush();
                }
                MessageBox.Show(this,
                    FormMain_str.emptifyGrp0012_getFailed + "\n" +
                    dfArg.strError,
                    FormMain_str._CONV_NAME);
                return true;
            }
            foreach (dcm_lib.dcmElement deT in deList) {
                switch (deT.iTag2) {
                    case 0x10: case 0x20: case 0x21: case 0x30:
                    case 0x31: case 0x40: case 0x42: case 0x50:
                    case 0x51: case 0x60:
                        break;
                    default:
                        deT.emptify();
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// Applies the mask first, then spin and mirror, so m_rectMask is taken in the plane's
        /// unrotated coordinates. A null plane gives null.
        /// </summary>
        Plane procPl(Plane plArg) {
            if (plArg == null) {
                return null;
            }

            Plane plT = plArg;
            if (chkBMask.Checked) {
                plT = Plane.calcMask(plT, m_rectMask);
            }
            // Spin index 0 with mirror off means no transform, so plSpinMirror is skipped. With
            // the mask also off, the very object passed in is returned.
            if ((0 == cmbSpin.SelectedIndex) && !chkBMirror.Checked) {
                return plT;
            }
            // The combo box index is passed directly as the spin selector.
            return plT.plSpinMirror(cmbSpin.SelectedIndex, chkBMirror.Checked);
        }
    }
}
