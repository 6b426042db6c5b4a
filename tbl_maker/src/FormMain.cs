/*
 * Builds a table of header values from a list of files. The Lines page collects file paths, the
 * Columns page collects tag entries as dcmEleStd objects, and the Table page runs makeTable, which
 * loads each file with dcmFile and fills one grid row with its path, a status word and the text of
 * each chosen tag; saveTable then writes the grid as tab- or comma-separated text. The same work
 * can be driven by slash-prefixed command words: setCmd decodes a string and queues its words in
 * m_lstStrCmd, and onIdle hands the queue to commander, which pairs each command with the
 * arguments that follow it. Most helpers return true on failure and false on success. Font, window
 * placement, language and last-used folders live in the application settings, and setFont plus the
 * adjSize methods lay the controls out from the font-driven height of cmBLang.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Threading;

using misc;
using ui_prinerix;
using FileSysPrinerix;
using dcm_lib;

namespace tbl_maker
{
    //#######################
    //#######################
    //#######################
    //#######################
    //#######################

    public partial class FormMain : Form
    {
        //###############

        // コマンド
        private enum CmdTbl
        {
            /// <summary>
            /// Each member except non matches one slash word in the public commander, for example
            /// /ADDFILE to addfile. non stands for "no command yet" or for an unknown word, and the
            /// private commander returns at once for it, so arguments that follow an unknown word
            /// are dropped.
            /// </summary>
            non,
            addfile,
            adddir,
            delallfile,
            loadfilelist,
            savefilelist,
            addtag,
            delalltag,
            loadtaglist,
            savetaglist,
            showtagno,
            showtagexp,
            savetable,
            exit,
        }

        // 処理中
        private bool m_isCmdUpdating;   // コマンド受付中

        // リモート コマンド
        private string[] m_astrCmd;             // コマンド文字列
        /// <summary>
        /// Queue of words waiting for onIdle. setCmd appends to it and onIdle empties it after
        /// running the words; m_isCmdUpdating is set by whichever of the two is working on the
        /// queue, and the other waits or skips.
        /// </summary>
        private List<string> m_lstStrCmd;       // コマンド文字列リスト

        //###############

        private bool m_isTableToBeUpdated;      // 表の更新要否
        /// <summary>
        /// Set only at the end of a successful FormMain_Load. Until then onIdle runs no queued
        /// commands and cmBLang_SelectedIndexChanged records no language, so the SelectedIndex set
        /// during Load neither shows the message nor overwrites strLang.
        /// </summary>
        private bool m_isLoaded;                // 読込終了済み
        /// <summary>
        /// Guard for FormMain_MouseWheel: while one Ctrl+wheel font change is running, further
        /// wheel events return at once.
        /// </summary>
        private bool m_isCtrlWheel;             // コントロール+ホイール動作中

        //###############

        private tbl_maker.Properties.Settings appSetting
            = tbl_maker.Properties.Settings.Default;    // アプリケーション設定

        //###############

        private const string
            STR_TBLMF_LINE1 = "# TABLE Maker File List";    // ファイル一覧ファイルの1行目
        /// <summary>
        /// Both list-file header lines begin with '#', so loadFileList and loadTagList skip them
        /// when a saved file is read back.
        /// </summary>
        private const string
            STR_TBLMT_LINE1 = "# TABLE Maker Tag List";     // タグ一覧ファイルの1行目
        /// <summary>
        /// The extensions are set as DefaultExt on the list and table dialogs, so a name typed
        /// without extension gets one of these.
        /// </summary>
        private const string
           STR_TBMFL = "tbmfl";     // 保存ファイルの拡張子
        private const string
            STR_TBMTL = "tbmtl";    // 保存ファイルの拡張子
        private const string
            STR_TXT = "txt";        // 保存ファイルの拡張子

        /// <summary>
        /// Point sizes offered by Ctrl+wheel. FormMain_MouseWheel searches forward for the next
        /// larger size and backward for the next smaller one, so the entries must stay in ascending
        /// order, and none may be 0 because 0 marks "nothing found" in that search.
        /// </summary>
        private float[]                         // フォントの選択肢
            afSizeFont = new float[]
            {
                6,
                7,
                8,
                9,
                10,
                11,
                12,
                14,
                16,
                18,
                20,
                22,
                24,
                26,
                28,
                36,
                48,
                72,
            };

        //#######################

        // 構築
        public FormMain()
        {
            // 設定の更新
            if (appSetting.dtInstall < new DateTime(1900, 1, 1))    // インストール日時が古い場合は、以前のアプリケーションから引き継ぐ
            {
                // A dtInstall before the year 1900 counts as never set. If it is still unset after
                // Upgrade, the current time is stamped, so once settings are saved later starts
                // skip this branch.
                appSetting.Upgrade();
                if (appSetting.dtInstall < new DateTime(1900, 1, 1))   // 引き継ぎにより不適な日付となる場合は、更新
                {
                    appSetting.dtInstall = DateTime.Now;
                }
            }
            // 言語の指定
            string strLang = appSetting.strLang;
            // The UI culture must be set before InitializeComponent, because the
            // ComponentResourceManager used there loads texts and layout for the current UI
            // culture. A null or empty strLang keeps the system culture. A language picked in
            // cmBLang therefore shows only on the next start.
            if (strLang != null && 0 < strLang.Length)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(strLang);
            }

            // GUI
            InitializeComponent();

            //
            m_isCmdUpdating = false;
            // The queue exists from construction, so setCmd can append before the form has loaded;
            // onIdle leaves it alone until m_isLoaded is set.
            m_lstStrCmd = new List<string>();

            //
            m_isTableToBeUpdated = false;

            //
            m_isLoaded = false;

        }   //public FormMain()

        // フォントの更新
        private void setFontLines(Font fontArg)
        {
            // Applies the font to the Lines page and stacks its nine buttons in panLines. A null
            // font returns before anything changes, leaving the current layout as it is.
            if (fontArg == null) return;

            // Button height follows the language combo, whose height tracks its font. For example,
            // a 20-pixel combo gives 22-pixel buttons that are 132 pixels wide in a 138-pixel
            // panel.
            int iHeight = (int)(cmBLang.Height * 1.1);

            // ページ 入力ファイル
            tabPLines.Font = fontArg;
            // リスト入力ファイル
            lstBFiles.Font = fontArg;
            // パネル 入力ファイル
            panLines.Width = iHeight * 6 + 6;
            // ボタン ファイル追加
            btnFilesAdd.Font = fontArg;
            btnFilesAdd.Height = iHeight;
            btnFilesAdd.Width = iHeight * 6;
            // ボタン フォルダ追加
            btnDirAdd.Font = fontArg;
            btnDirAdd.Height = iHeight;
            btnDirAdd.Width = iHeight * 6;
            // Each button's Top is taken from the Bottom of the one above, so the order of these
            // assignments fixes the top-to-bottom order with 6-pixel gaps. btnFilesAdd keeps the
            // Top it was given in InitializeComponent and anchors the column.
            btnDirAdd.Top = btnFilesAdd.Bottom + 6;
            // ボタン ファイルヘッダを表示
            btnShowHeader.Font = fontArg;
            btnShowHeader.Height = iHeight;
            btnShowHeader.Width = iHeight * 6;
            btnShowHeader.Top = btnDirAdd.Bottom + 6;
            // ボタン 選択ファイルを削除
            btnSelFDel.Font = fontArg;
            btnSelFDel.Height = iHeight;
            btnSelFDel.Width = iHeight * 6;
            btnSelFDel.Top = btnShowHeader.Bottom + 6;
            // ボタン すべて削除
            btnAllFDel.Font = fontArg;
            btnAllFDel.Height = iHeight;
            btnAllFDel.Width = iHeight * 6;
            btnAllFDel.Top = btnSelFDel.Bottom + 6;
            // ボタン 選択を1つ上に
            btnSelFUp.Font = fontArg;
            btnSelFUp.Height = iHeight;
            btnSelFUp.Width = iHeight * 6;
            btnSelFUp.Top = btnAllFDel.Bottom + 6;
            // ボタン 選択を1つ下に
            btnSelFDown.Font = fontArg;
            btnSelFDown.Height = iHeight;
            btnSelFDown.Width = iHeight * 6;
            btnSelFDown.Top = btnSelFUp.Bottom + 6;
            // ボタン ファイル一覧読込
            btnListFLoad.Font = fontArg;
            btnListFLoad.Height = iHeight;
            btnListFLoad.Width = iHeight * 6;
            btnListFLoad.Top = btnSelFDown.Bottom + 6;
            // ボタン ファイル一覧保存
            btnListFSave.Font = fontArg;
            btnListFSave.Height = iHeight;
            btnListFSave.Width = iHeight * 6;
            btnListFSave.Top = btnListFLoad.Bottom + 6;

        }   // private void setFontLines(Font fontArg)

        // フォントの更新
        private void setFontCol(Font fontArg)
        {
            // Does for the Columns page what setFontLines does for the Lines page. The group and
            // tag rows are placed first, the tag list below them, then the two check boxes and
            // seven buttons are stacked in panCols.
            if (fontArg == null) return;

            int iHeight = (int)(cmBLang.Height * 1.1);

            // ページ 入力タグ
            tabPColumns.Font = fontArg;
            // 項目名 グループ
            label1.Font = fontArg;
            // コンボ グループ
            cmBGrp.Font = fontArg;
            // テキスト グループ16進
            txtBGrp.Font = fontArg;
            // Each hex text box shares the row of its combo so that the pair lines up.
            txtBGrp.Top = cmBGrp.Top;
            // コンボ タグ
            cmBTag.Font = fontArg;
            cmBTag.Top = cmBGrp.Bottom + 6;
            // テキスト タグ16進
            txtBTag.Font = fontArg;
            txtBTag.Top = cmBTag.Top;
            // 項目名 グループ/タグ
            label2.Font = fontArg;
            label2.Top = cmBTag.Top + 3;
            // リスト 入力タグ
            lstBTags.Font = fontArg;
            lstBTags.Top = cmBTag.Bottom + 6;
            // The list fills down to 3 pixels above the page bottom. adjSizeCol sets this height
            // again with its own formula when it runs afterwards.
            lstBTags.Height = tabPColumns.ClientSize.Height
                - 1 - 2 - lstBTags.Top;
            // パネル 入力タグ
            panCols.Width = iHeight * 6 + 6;
            // ボタン タグの番号を表示
            chkBTagNo.Font = fontArg;
            // ボタン タグの説明を表示
            chkBTagExp.Font = fontArg;
            // chkBTagNo keeps its InitializeComponent position, and the rest of the column hangs
            // below it with 6-pixel gaps.
            chkBTagExp.Top = chkBTagNo.Bottom + 6;
            // ボタン タグを追加
            btnTagAdd.Font = fontArg;
            btnTagAdd.Height = iHeight;
            btnTagAdd.Width = iHeight * 6;
            btnTagAdd.Top = chkBTagExp.Bottom + 6;
            // ボタン 選択したタグを削除
            btnSelTDel.Font = fontArg;
            btnSelTDel.Height = iHeight;
            btnSelTDel.Width = iHeight * 6;
            btnSelTDel.Top = btnTagAdd.Bottom + 6;
            // ボタン すべて削除
            btnAllTDel.Font = fontArg;
            btnAllTDel.Height = iHeight;
            btnAllTDel.Width = iHeight * 6;
            btnAllTDel.Top = btnSelTDel.Bottom + 6;
            // ボタン 選択を1つ上に
            btnSelTUp.Font = fontArg;
            btnSelTUp.Height = iHeight;
            btnSelTUp.Width = iHeight * 6;
            btnSelTUp.Top = btnAllTDel.Bottom + 6;
            // ボタン 選択を1つ下に
            btnSelTDown.Font = fontArg;
            btnSelTDown.Height = iHeight;
            btnSelTDown.Width = iHeight * 6;
            btnSelTDown.Top = btnSelTUp.Bottom + 6;
            // ボタン タグ一覧を読込
            btnListTLoad.Font = fontArg;
            btnListTLoad.Height = iHeight;
            btnListTLoad.Width = iHeight * 6;
            btnListTLoad.Top = btnSelTDown.Bottom + 6;
            // ボタン タグ一覧を保存
            btnListTSave.Font = fontArg;
            btnListTSave.Height = iHeight;
            btnListTSave.Width = iHeight * 6;
            btnListTSave.Top = btnListTLoad.Bottom + 6;

        }   // private void setFontCol(Font fontArg)

        // フォントの更新
        private void setFontTable(Font fontArg)
        {
            // Only DefaultCellStyle gets the font here; the grid's own Font property is left as it
            // is.
            if (fontArg == null) return;

            int iHeight = (int)(cmBLang.Height * 1.1);

            // 表
            dGVTable.DefaultCellStyle.Font = fontArg;
            // パネル 処理
            panTable.Width = iHeight * 6 + 6;
            // ボタン 表を保存
            btnTableSave.Font = fontArg;
            btnTableSave.Height = iHeight;
            btnTableSave.Width = iHeight * 6;

        }   // private void setFontTable(Font fontArg)

        // フォントの更新
        private void setFont(Font fontArg)
        {
            // Applies the font to the top row of controls and then to every page. cmBLang gets the
            // new font first so that its height, and with it iHeight here and in the page methods,
            // reflects the new size.
            if (fontArg == null) return;

            // コンボ 言語
            cmBLang.Font = fontArg;
            int iHeight = (int)(cmBLang.Height * 1.1);
            // ボタン このソフトについて
            btnAbout.Font = fontArg;
            btnAbout.Height = iHeight;
            // ボタン フォント
            btnFont.Font = fontArg;
            btnFont.Height = iHeight;
            // 項目名 言語
            label3.Font = fontArg;

            // ページ タブ
            tabCMain.Font = fontArg;
            tabCMain.Top = btnAbout.Bottom + 6;

            // The page methods run for hidden pages too, so every tab is already laid out for the
            // font when it is first shown; tabCMain_SelectedIndexChanged repeats the work for the
            // page it switches to.
            setFontLines(fontArg);
            setFontCol(fontArg);
            setFontTable(fontArg);

        }   // private void setFont(Font fontArg)

        // 入力ファイルのサイズを調整
        private void adjSizeLines()
        {
            // Sizes the file list to fill the Lines page beside panLines. It needs panLines.Width
            // from setFontLines to be current.
            int iWidth;

            //
            Size TabPLinesSize = tabPLines.ClientSize;

            //入力ファイルリストの横幅
            iWidth = TabPLinesSize.Width - panLines.Width - 12;
            // Example: a 600-pixel client width with a 138-pixel panel gives a 450-pixel list, the
            // other 12 pixels being margins. The height leaves 3 pixels below the list.
            lstBFiles.Width = iWidth;
            //入力ファイルリストの高さ
            lstBFiles.Height = tabPLines.ClientSize.Height
                - 1 - 2 - lstBFiles.Top;

        }   //private void adjSizeLines()

        // 入力項目のサイズを調整
        private void adjSizeCol()
        {
            // 位置
            cmBGrp.Left = btnTagAdd.Width / 2;
            // The combos start half a button width from the left, and each label is placed so that
            // its right edge ends 3 pixels before its combo.
            cmBTag.Left = cmBGrp.Left;
            label1.Left = cmBGrp.Left - 3 - label1.Width;
            label2.Left = cmBTag.Left - 3 - label2.Width;
            // 16進入力欄サイズ
            txtBGrp.Width = btnTagAdd.Width - 12;
            // The hex boxes are one button width minus 12 and sit 6 pixels left of panCols. The
            // combos then take the space from their left edge to 6 pixels before the boxes, so
            // txtBGrp must be placed before the combo widths are computed.
            txtBGrp.Left = tabPColumns.ClientSize.Width - panCols.Width - 6 - txtBGrp.Width;
            txtBTag.Width = txtBGrp.Width;
            txtBTag.Left = txtBGrp.Left;
            // 入力欄サイズ
            cmBGrp.Width = (txtBGrp.Left - 6) - cmBGrp.Left;
            cmBTag.Width = cmBGrp.Width;
            // リストサイズ
            lstBTags.Width = tabPColumns.ClientSize.Width - panCols.Width - 6 - 6;
            // The bottom margin of the list is cmBGrp.Top, the same as the gap above the first
            // row.
            lstBTags.Height = tabPColumns.ClientSize.Height
                - lstBTags.Top - cmBGrp.Top;

        }   //private void adjSizeCol()

        // 表サイズを調整
        private void adjSizeTbl()
        {
            // 横幅
            dGVTable.Width = tabPTable.ClientSize.Width
                - panTable.Width - dGVTable.Left * 2;
            // 高さ
            dGVTable.Height = tabPTable.ClientSize.Height
                - dGVTable.Top * 2;

        }   //private void adjSizeTbl()

        // Form全体のサイズを調整
        private void adjSizeWnd()
        {
            // Lays out the top row and resizes the tab control, then every page whether visible or
            // not. It runs on activation, on resize and after each font change.
            int iWidth;

            // Form Client サイズ
            Size FormClientSize = ClientSize;

            // Form 言語ボタン、言語コンボ、言語項目名、フォントボタン
            iWidth = (FormClientSize.Width - 12 - 6 - 6 - 6 - 12) / 4;
            // Four equal slots across the client width with 12-pixel outer margins and three
            // 6-pixel gaps. For a 634-pixel client area each slot is (634 − 42) / 4 = 148; cmBLang
            // starts at 12 + 148 + 6 + 148 + 6 = 320, label3 ends 3 pixels before it, and btnFont
            // follows 6 pixels after it.
            btnAbout.Width = iWidth;
            cmBLang.Width = iWidth;
            cmBLang.Left = 12 + iWidth + 6 + iWidth + 6;
            label3.Left = cmBLang.Left - 3 - label3.Width;
            btnFont.Width = iWidth;
            btnFont.Left = cmBLang.Right + 6;

            // Form ページ
            tabCMain.Height = ClientSize.Height - btnAbout.Bottom - 6;

            //入力ファイル
            adjSizeLines();
            //入力タグ
            adjSizeCol();
            //表
            adjSizeTbl();

        }   //private void adjSizeWnd()

        // ファイル一覧リストにファイルを追加
        private void addFilesToList(string[] astrFilesArg)
        {
            // Adds each path that exists as a file at call time. Null entries and missing paths
            // are skipped without notice, and the same path can be added more than once because no
            // duplicate check is made.
            if (astrFilesArg == null) throw new ArgumentNullException("astrFilesArg");

            foreach (string strT in astrFilesArg)
            {
                if (strT == null) continue;
                if (!File.Exists(strT)) continue;

                // lstBFiles is sorted until a file is moved, so paths appear in alphabetical order,
                // not in the order they were picked.
                lstBFiles.Items.Add(strT);
            }
        }   // private void addFilesToList(string[] astrFilesArg)

        // ディレクトリのファイルを追加
        private bool addDirToList(string strDirArg, bool isSubDirArg)
        {
            // Adds every file directly in strDirArg and, when isSubDirArg is set, walks into its
            // subfolders by recursion. A folder that does not exist adds nothing.
            if (strDirArg == null) throw new ArgumentNullException("strDirArg");

            // フォルダがなかったら何もしない
            if (!Directory.Exists(strDirArg)) return true;

            // ファイルの追加。ファイルがなくても追加しないだけで問題ない。
            addFilesToList(Directory.GetFiles(strDirArg));

            // サブディレクトリもということで、追加
            if (isSubDirArg)
            {
                foreach (string strT in Directory.GetDirectories(strDirArg))
                {
                    if (addDirToList(strT, isSubDirArg))
                        return true;
                }
            }   // if (isSubDirArg)

            return false;

        }   // private bool addDirToList(string strDirArg, bool isSubDirArg)

        // ファイル一覧ファイルを読込
        private bool loadFileList(string strArg)
        {
            // Appends each non-empty line that does not start with '#' to lstBFiles as a path,
            // without checking that it exists; makeTable later reports such paths as "not found".
            // Lines are added to what is already listed, not in place of it.
            StreamReader sr = null;
            try
            {
                sr = new StreamReader(strArg);
                while (true)
                {
                    string strT1 = sr.ReadLine();
                    if (strT1 == null) break;
                    if (strT1.Length <= 0) continue;
                    // Only a line's first character is checked, so a line with spaces before '#'
                    // is added as a path.
                    if ('#' == strT1[0]) continue;  // テキストで一行目や#ではじまっていたら読まない

                    lstBFiles.Items.Add(strT1);
                }   //while (true)
            }
            catch
            {
                // Any exception while opening or reading returns true; lines read before it stay
                // in the list. The reader is closed in finally on both paths.
                return true;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                }
            }

            return false;

        }   // private bool loadFileList(string strArg)

        // ファイル一覧ファイルを保存
        private bool saveFileList(string strArg)
        {
            // Writes the header line and then every string item, one per line, replacing any
            // existing file. Returns true on any exception; the writer is flushed and closed
            // either way.
            StreamWriter sw = null;
            try
            {
                sw = new StreamWriter(strArg);
                sw.WriteLine(STR_TBLMF_LINE1);  // 最初の行に必ず追加
                foreach (object objT in lstBFiles.Items)
                {
                    // Items are written in list order: sorted, or as the user moved them.
                    string strT1 = objT as string;
                    // Non-string items are skipped; addFilesToList and loadFileList put only
                    // strings into the list.
                    if (strT1 != null)
                        sw.WriteLine(strT1);
                }
            }
            catch
            {
                return true;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Flush();
                    sw.Close();
                    sw.Dispose();
                }
            }

            return false;

        }   // private bool saveFileList(string strArg)

        // タグ一覧ファイルの読込
        private bool loadTagList(string strArg)
        {
            // Reads a tag list: each usable line carries the group in characters 1 to 4 and the
            // tag in characters 6 to 9 as hex, and the pair is turned into a dcmEleStd appended to
            // lstBTags. Returns true if opening or reading throws; tags read before that stay
            // listed.
            StreamReader sr = null;
            try
            {
                sr = new StreamReader(strArg);
                while (true)
                {
                    string strT1 = sr.ReadLine();
                    if (strT1 == null) break;
                    if (strT1.Length <= 0) continue;
                    if ('#' == strT1[0]) continue;  // テキストで一行目や#ではじまっていたら読まない

                    // Lines shorter than 11 characters cannot hold both fields and the characters
                    // around them, so they are skipped.
                    if (strT1.Length < 11) continue; // 最短の形式

                    // "["と"]："で切り分ける
                    string strGrpT = strT1.Substring(1, 4);
                    // Example: a line whose characters 1 to 4 are 1234 and 6 to 9 are 00AB gives
                    // group 4660 and tag 171. A field that is not hex makes Convert throw, and the
                    // inner catch skips just that line instead of ending the whole load.
                    string strTagT = strT1.Substring(6, 4);
                    int iGrpT = 0, iTagT = 0;
                    try
                    {
                        iGrpT = Convert.ToInt32(strGrpT, 16);
                        iTagT = Convert.ToInt32(strTagT, 16);
                    }
                    catch
                    {
                        continue;
                    }
                    // The same factory is used in commander and btnTagAdd, so every way of adding
                    // a tag stores the object it returns.
                    lstBTags.Items.Add(dcm_lib.dcmEleStd.getEleStdByIGrpITagAssured(iGrpT, iTagT));
                }   //while (true)
            }
            catch
            {
                return true;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                }
            }

            return false;

        }   // private bool loadTagList(string strArg)

        // タグ一覧ファイルの保存
        private bool saveTagList(string strArg)
        {
            // Writes the header line, then each dcmEleStd through its ToString. The list reads
            // back only if that text has the group and tag where loadTagList looks for them.
            // Returns true on any exception.
            StreamWriter sw = null;
            try
            {
                sw = new StreamWriter(strArg);
                sw.WriteLine(STR_TBLMT_LINE1);  // 最初の行に必ず追加
                foreach (object objT in lstBTags.Items)
                {
                    dcm_lib.dcmEleStd bstdT1 = objT as dcm_lib.dcmEleStd;
                    if (bstdT1 != null)
                        sw.WriteLine(bstdT1.ToString());
                }
            }
            catch
            {
                return true;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Flush();
                    sw.Close();
                    sw.Dispose();
                }
            }

            return false;

        }   // private bool saveTagList(string strArg)

        // 表を作る
        private bool makeTable()
        {
            // 表のクリア
            dGVTable.Rows.Clear();
            // Rebuilds the grid from scratch: two fixed columns, then one column per tag, named
            // and titled by strShort, so the column count is 2 plus the number of tags.
            dGVTable.Columns.Clear();
            dGVTable.Columns.Add("filename", "File Name");
            dGVTable.Columns.Add("status", "Status");

            // 項目
            foreach (object objT in lstBTags.Items)
            {
                dcmEleStd bstdT1 = objT as dcmEleStd;
                if (bstdT1 != null)
                    dGVTable.Columns.Add(bstdT1.strShort, bstdT1.strShort);
            }   // foreach objT;

            // 番号
            if (chkBTagNo.Checked)
            {
                // Optional data row with "--" under the two fixed columns and each tag's strShort
                // below. Because saveTable writes only cell values, this row is how the tag names
                // reach a saved file.
                List<string> lstStrT = new List<string>();
                lstStrT.Add("--");
                lstStrT.Add("--");
                foreach (object objT in lstBTags.Items)
                {
                    dcmEleStd bstdT1 = objT as dcmEleStd;
                    if (bstdT1 != null)
                        lstStrT.Add(bstdT1.strShort);
                }   // foreach objT;
                dGVTable.Rows.Add(lstStrT.ToArray());
            }

            // 説明
            if (chkBTagExp.Checked)
            {
                // Optional row with the tag explanations. When both boxes are checked the number
                // row comes first and this one second.
                List<string> lstStrT = new List<string>();
                lstStrT.Add("File Name");
                lstStrT.Add("Status");
                foreach (object objT in lstBTags.Items)
                {
                    dcmEleStd bstdT1 = objT as dcmEleStd;
                    if (bstdT1 != null)
                        lstStrT.Add(bstdT1.strExp);
                }   // foreach objT;
                dGVTable.Rows.Add(lstStrT.ToArray());
            }

            // 各ファイルの処理
            dcmFile dcmfileT1 = null;
            // One row per file, in list order: the path, then "not found", "non DICOM" or "DICOM",
            // and only DICOM rows get tag values. Shorter rows leave the remaining cells empty.
            for (int iF = 0; iF < lstBFiles.Items.Count; iF++)
            {
                string strFileT = lstBFiles.Items[iF] as string;
                if (strFileT == null) continue;

                List<string> lstStrT = new List<string>();
                lstStrT.Add(strFileT);
                if (File.Exists(strFileT))
                {
                    dcmfileT1 = new dcmFile();
                    // loadFile returns true on failure, so true here means the file could not be
                    // read as DICOM.
                    if (dcmfileT1.loadFile(strFileT))
                    {
                        lstStrT.Add("non DICOM");
                    }
                    else
                    {
                        lstStrT.Add("DICOM");
                        foreach (object objT in lstBTags.Items)
                        {
                            dcmEleStd bstdT1 = objT as dcmEleStd;
                            if (bstdT1 != null)
                                lstStrT.Add(dcmfileT1.getStringAsciiPerOfTag(bstdT1.iGrp, bstdT1.iTag));
                        }   // foreach objT;
                        dcmfileT1.saveMemDcm(false);
                    }
                    dcmfileT1 = null;
                }
                else
                {
                    lstStrT.Add("not found");
                }   //if (File.Exists(strFileT))
                dGVTable.Rows.Add(lstStrT.ToArray());

            }   //for each (object objT in lstBFiles.Items)

            return false;

        }   //private bool makeTable()

        // 表を保存
        public bool saveTable(string strArg, bool isCsvArg)
        {
            // Writes every grid row as one text line, including the optional number and
            // explanation rows from makeTable. Column headers are not written. Returns true on any
            // exception; the file is flushed and closed either way.
            StreamWriter sw = null;
            try
            {
                sw = new StreamWriter(strArg);

                // 各行
                for (int iRow = 0; iRow < dGVTable.Rows.Count; iRow++)
                {
                    // 各項目
                    for (int iCol = 0; iCol < dGVTable.Columns.Count; iCol++)
                    {
                        // A separator goes before every column but the first, even when a cell is
                        // empty, so each line has the same number of fields: with 4 columns every
                        // row has 3 separators.
                        if (0 < iCol)
                        {
                            if (isCsvArg)
                                sw.Write(",");
                            else
                                sw.Write("\t");
                        }

                        // Cells are read by column and row index; a null value writes nothing
                        // between the separators.
                        DataGridViewCell cellT = dGVTable[iCol, iRow];
                        if (cellT != null)
                        {
                            object objT = dGVTable[iCol, iRow].Value;
                            if (objT != null)
                            {
                                string strT = objT.ToString();
                                if (strT != null)
                                {
                                    // In CSV mode each written value is enclosed in double quotes;
                                    // tab mode writes the text as it is.
                                    if (isCsvArg) strT = "\"" + strT.Replace("\"", "\\\"") + "\"";

                                    sw.Write(strT);
                                }   //if (strT != null)
                            }   //if (objT != null)
                        }
                    }   // for (int iCol = 0; iCol < dGVTable.Columns.Count; iCol++)
                    sw.WriteLine();
                }   // for (int iRow = 0; iRow < dGVTable.Rows.Count; iRow++)
            }
            catch
            {
                return true;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Flush();
                    sw.Close();
                    sw.Dispose();
                }
            }

            return false;

        }   //public bool saveTable(string strArg, bool isCsvArg)

        // コマンド
        private void commander(CmdTbl cmdArg, List<string> lstStrArg)
        {
            // Runs one parsed command with the arguments collected after it. Commands that take
            // file or folder names apply to each argument in turn, while showtagno, showtagexp and
            // savetable use only the last argument.
            bool isT1 = false;
            int iT1, iT2; string strT1;

            switch (cmdArg)
            {
                case CmdTbl.non:
                    return;

                case CmdTbl.addfile:
                    // Only paths that exist as files are added; missing ones are dropped without
                    // notice.
                    addFilesToList(lstStrArg.ToArray());
                    break;

                case CmdTbl.adddir:
                    foreach (string strT in lstStrArg)
                    {
                        // Folders given as commands always include their subfolders.
                        addDirToList(strT, true);
                    }
                    break;
                case CmdTbl.delallfile:
                    lstBFiles.Items.Clear();
                    break;

                case CmdTbl.loadfilelist:
                    foreach (string strT in lstStrArg)
                    {
                        loadFileList(strT);
                    }
                    break;
                case CmdTbl.savefilelist:
                    foreach (string strT in lstStrArg)
                    {
                        saveFileList(strT);
                    }
                    break;
                case CmdTbl.addtag:
                    // addtag needs exactly a group and a tag in hex, such as 0010 and 0020 giving
                    // 16 and 32. Any other count or a non-hex value adds nothing.
                    if (lstStrArg.Count != 2) return;
                    iT1 = iT2 = 0;
                    try
                    {
                        iT1 = Convert.ToInt32(lstStrArg[0], 16);
                    }
                    catch
                    {
                        break;
                    }
                    try
                    {
                        iT2 = Convert.ToInt32(lstStrArg[1], 16);
                    }
                    catch
                    {
                        break;
                    }
                    // The tag is appended at the end, unlike btnTagAdd_Click, which inserts after
                    // the selection.
                    lstBTags.Items.Add(dcmEleStd.getEleStdByIGrpITagAssured(iT1, iT2));
                    break;
                case CmdTbl.delalltag:
                    lstBTags.Items.Clear();
                    break;
                case CmdTbl.loadtaglist:
                    foreach (string strT in lstStrArg)
                    {
                        loadTagList(strT);
                    }
                    break;
                case CmdTbl.savetaglist:
                    foreach (string strT in lstStrArg)
                    {
                        saveTagList(strT);
                    }
                    break;
                case CmdTbl.showtagno:
                    // bool.TryParse ignores case, so "true" or "False" both work; any other text
                    // leaves the box unchanged.
                    if (bool.TryParse(lstStrArg[lstStrArg.Count - 1], out isT1))
                        chkBTagNo.Checked = isT1;
                    break;
                case CmdTbl.showtagexp:
                    if (bool.TryParse(lstStrArg[lstStrArg.Count - 1], out isT1))
                        chkBTagExp.Checked = isT1;
                    break;
                case CmdTbl.savetable:
                    if (makeTable())
                    {
                        dGVTable.Rows.Clear();
                        dGVTable.Columns.Clear();
                    }
                    dGVTable.Refresh();
                    strT1 = lstStrArg[lstStrArg.Count - 1];
                    // The table is rebuilt before saving whatever m_isTableToBeUpdated says. The
                    // file is CSV only when the last argument ends in lower-case ".csv"; any other
                    // name, "out.CSV" included, is written tab-separated.
                    bool isCSVT = strT1.EndsWith(".csv");
                    saveTable(strT1, isCSVT);
                    break;
                case CmdTbl.exit:
                    // Close raises FormMain_FormClosing, which stores the window placement and
                    // saves the settings.
                    Close();
                    break;
            }   // switch (cmdArg)

        }   // private void commander(CmdTbl cmdArg, List<string> lstStrArg)

        // コマンド
        public bool commander(string[] astrArg)
        {
            // Splits the words into commands and their arguments. A word starting with '/' ends
            // the previous command, which then runs with the arguments gathered since it, and the
            // last word runs the current command. Returns true only for a null array.
            if (astrArg == null) return true;

            CmdTbl cmdT1 = CmdTbl.non;
            CmdTbl cmdT2 = CmdTbl.non;

            List<string> lstStrT = new List<string>();
            
            for (int iT1 = 0; iT1 < astrArg.Length; iT1++) 
            {
                // cmdT2 keeps the command that was in force before this word, because a new slash
                // word must run that earlier command, not itself.
                cmdT2 = cmdT1;

                string strT1 = astrArg[iT1].Trim();
                bool isCmdT = strT1.StartsWith("/");
                // Example: "/ADDFILE", "a", "b", "/SAVETABLE", "out.csv" runs non with nothing at
                // the first word, addfile with a and b at "/SAVETABLE", and savetable with out.csv
                // at the last word.
                bool isT1 = (iT1 == astrArg.Length - 1);
                if (isCmdT)
                {
                    // コマンドの切り替え
                    switch (strT1)
                    {
                        case "/ADDFILE":
                            cmdT1 = CmdTbl.addfile;
                            break;
                        case "/ADDDIR":
                            cmdT1 = CmdTbl.adddir;
                            break;
                        case "/DELALLFILE":
                            cmdT1 = CmdTbl.delallfile;
                            break;
                        case "/LOADFILELIST":
                            cmdT1 = CmdTbl.loadfilelist;
                            break;
                        case "/SAVEFILELIST":
                            cmdT1 = CmdTbl.savefilelist;
                            break;
                        case "/ADDTAG":
                            cmdT1 = CmdTbl.addtag;
                            break;
                        case "/DELALLTAG":
                            cmdT1 = CmdTbl.delalltag;
                            break;
                        case "/LOADTAGLIST":
                            cmdT1 = CmdTbl.loadtaglist;
                            break;
                        case "/SAVETAGLIST":
                            cmdT1 = CmdTbl.savetaglist;
                            break;
                        case "/SHOWTAGNO":
                            cmdT1 = CmdTbl.showtagno;
                            break;
                        case "/SHOWTAGEXP":
                            cmdT1 = CmdTbl.showtagexp;
                            break;
                        case "/SAVETABLE":
                            cmdT1 = CmdTbl.savetable;
                            break;
                        case "/EXIT":
                            cmdT1 = CmdTbl.exit;
                            break;
                        // Matching is exact and case-sensitive, so "/addfile" becomes non and the
                        // arguments after it are thrown away.
                        default:
                            cmdT1 = CmdTbl.non;
                            break;
                    }   //switch (astrArg[iT1])
                }
                else
                {
                    lstStrT.Add(strT1);
                }   // if (isCmdT)

                if (isCmdT)
                {
                    // コマンドの実行
                    commander(cmdT2, lstStrT);
                    lstStrT.Clear();
                }
                // When the last word is itself a command, it runs here with an empty list, right
                // after the previous command ran above.
                if (isT1)     // 最後の項目まで来たら
                {
                    // コマンドの実行
                    commander(cmdT1, lstStrT);
                    lstStrT.Clear();
                    break;
                }

            }   // for (int iT1 = 0; iT1 < args.Length; iT1++)

            return false;
        }   // public bool commander(string[] astrArg)

        // tasklist等から指示を受ける。1文字目はタブ文字コードにしてある。
        public string setCmd(string strArg)
        {
            // コマンドと引数
            string[] astrT1 = misc.EncDec.decodeCmdLine(strArg);
            // An empty or failed decode becomes a single empty word, which commander treats as an
            // argument to non, so nothing happens.
            if (astrT1 == null || astrT1.Length < 1)
            {
                string[] astrT2 = { "", };
                astrT1 = astrT2;
            }

            // 特殊：ウィンドウ状態を返す
            if (1 <= astrT1.Length && "/WNDSTATE" == astrT1[0])
            {
                // "/WNDSTATE" is answered at once and never queued: "none" when hidden, else
                // "max", "min" or "normal".
                if (!Visible) return "none";
                if (WindowState == FormWindowState.Maximized) return "max";
                if (WindowState == FormWindowState.Minimized) return "min";
                return "normal";
            }   // if (1 <= astrT1.Length && "/WNDSTATE" == astrT1[0])

            // 通常の操作
            m_astrCmd = astrT1;
            // コマンドの受付
            for (int iWaitT = 0; iWaitT < 100; iWaitT++)
            {
                // Waits up to 100 × 10 ms, about one second, for onIdle to finish a batch, then
                // appends anyway.
                if (!m_isCmdUpdating) break;
                System.Threading.Thread.Sleep(10);
            }
            // Words are appended to whatever is queued, so several calls before the next onIdle
            // run as one word list; the first command word of a later call closes the last command
            // of the earlier one.
            m_isCmdUpdating = true;
            foreach (string strT in m_astrCmd)
            {
                m_lstStrCmd.Add(strT);
            }
            m_isCmdUpdating = false;

            // An empty string is returned for every queued request.
            return "";

        }   // public string setCmd(string strArg)

        // ループ処理
        public void onIdle(object sender, EventArgs e)
        {
            // Nothing runs before the form has loaded or while setCmd is appending; the queue
            // simply waits for a later call.
            if (!m_isLoaded) return;
            if (m_isCmdUpdating) return;
            
            try 
            {
                if (0 < m_lstStrCmd.Count)
                {
                    // The flag makes setCmd wait while this batch runs, and the queue is cleared
                    // once the whole batch has run or has failed.
                    m_isCmdUpdating = true;
                    commander(m_lstStrCmd.ToArray());
                    m_lstStrCmd.Clear();
                }   // if (0 < m_lstStrCmd.Count)
            }
            catch
            {
                m_lstStrCmd.Clear();
            }
            finally
            {
                m_isCmdUpdating = false;
            }

        }   // public void onIdle(object sender, EventArgs e)

        //###############

        // 起動Form
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Passes the saved location and size plus a 634 by 478 size to Wnd.setWithinScreen,
            // applies the saved font and selects the language entry. If any step throws, the catch
            // hides it and m_isLoaded stays false.
            try
            {
                // ウィンドウ状態の復帰
                Wnd.setWithinScreen(this,
                    appSetting.ptFormMain,
                    appSetting.szFormMain,
                    new Size(634, 478));

                // フォントの指定
                setFont(appSetting.fontAll);

                // 言語の指定
                int iLang = 0;
                // Index 0 is the default entry, 1 is "en" and 2 is "ja", matching
                // cmBLang_SelectedIndexChanged; any other strLang selects 0.
                switch (appSetting.strLang)
                {
                    case "en":
                        iLang = 1;
                        break;
                    case "ja":
                        iLang = 2;
                        break;
                    default:
                        iLang = 0;
                        break;
                }
                // The range check keeps the index valid if the combo has fewer items than
                // expected.
                if (iLang < 0 || cmBLang.Items.Count <= iLang) iLang = 0;
                cmBLang.SelectedIndex = iLang;

                //
                m_isLoaded = true;
            }
            catch
            {
            }

        }   // private void FormMain_Load(object sender, EventArgs e)

        // 終了中Form
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saving here also writes values that other handlers changed without calling Save,
            // such as strLang and the list and table folders. Errors are ignored so closing always
            // goes on.
            try
            {
                // ウィンドウ状態の保存
                appSetting.ptFormMain = Location;
                appSetting.szFormMain = Size;
                appSetting.Save();
            }
            catch
            {
            }
        }   // private void FormMain_FormClosing(object sender, FormClosingEventArgs e)

        // アクティブ化
        private void FormMain_Activated(object sender, EventArgs e)
        {
            try
            {
                // Any layout exception is swallowed, so activating the window never shows an
                // error.
                adjSizeWnd();
            }
            catch
            {
            }
        }   // private void FormMain_Activated(object sender, EventArgs e)

        // サイズ変更
        private void FormMain_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                adjSizeWnd();
            }
            catch
            {
            }
        }   // private void FormMain_SizeChanged(object sender, EventArgs e)

        // マウスホイール
        private void FormMain_MouseWheel(object sender, MouseEventArgs e)
        {
            // CTRLが押されていない場合は関係なし
            if ((ModifierKeys & Keys.Control) != Keys.Control) return;

            // 動作中なら抜ける
            if (m_isCtrlWheel) return;

            // Ctrl+wheel moves the font one step through afSizeFont, saves it and lays the window
            // out again; a plain wheel is ignored above.
            try
            {
                m_isCtrlWheel = true;

                // 現在の情報取得
                Font font1 = appSetting.fontAll;
                float fSize1 = font1.SizeInPoints;
                float fSizeNew = 0;
                int iT;
                // Wheel up picks the first size larger than the current one: at 10.5 pt that is
                // 11. Wheel down picks the last smaller one: at 10.5 pt that is 10.
                if (0 < e.Delta)
                {
                    // 拡大
                    for (iT = 0; iT < afSizeFont.Length; iT++)
                    {
                        if (fSize1 < afSizeFont[iT])
                        {
                            fSizeNew = afSizeFont[iT];
                            break;
                        }
                    }
                    // With no larger entry, for example at 72 pt, the largest size is kept.
                    if (0 == fSizeNew) fSizeNew = afSizeFont[afSizeFont.Length - 1];
                }
                else
                {
                    // 縮小
                    for (iT = afSizeFont.Length - 1; 0 <= iT; iT--)
                    {
                        if (afSizeFont[iT] < fSize1)
                        {
                            fSizeNew = afSizeFont[iT];
                            break;
                        }
                    }
                    // With no smaller entry, for example at 6 pt, the smallest size is kept.
                    if (0 == fSizeNew) fSizeNew = afSizeFont[0];
                }   // if (0 < e.Delta)

                //
                Font fNew = new Font(font1.FontFamily, fSizeNew, font1.Style);

                // 更新
                appSetting.fontAll = fNew;
                appSetting.Save();

                // 表示への反映
                setFont(fNew);

                // 画面全体に反映
                adjSizeWnd();
            }
            catch(Exception excT)
            {
                Share.errMsgBox(this, excT);
            }
            finally
            {
                m_isCtrlWheel = false;
            }
        }   // private void FormMain_MouseWheel(object sender, MouseEventArgs e)

        //###############

        // ファイル追加
        private void btnFilesAdd_Click(object sender, EventArgs e)
        {
            // Adds the picked files, marks the table for rebuilding and records the folder of the
            // first picked file as the next start folder.
            try
            {
                //ファイルが選択された。
                OpenFileDialog ofdFile = new OpenFileDialog();

                //ファイル選択で複数選択を許可する。
                ofdFile.Multiselect = true;
                ofdFile.InitialDirectory = appSetting.strAddFilesDir;

                //ダイアログが開く。
                if (DialogResult.OK != ofdFile.ShowDialog(this))
                {
                    ofdFile.Dispose();
                    return;
                }

                //
                m_isTableToBeUpdated = true;

                // 選択ファイルをリストに登録
                addFilesToList(ofdFile.FileNames);

                // パスの記録
                appSetting.strAddFilesDir = MyPath.strPathDirFromFile(ofdFile.FileName);
                appSetting.Save();
            }
            catch (Exception excT)
            {
                Share.errMsgBox(this, excT);
            }

        }   // private void btnFilesAdd_Click(object sender, EventArgs e)

        // フォルダ追加
        private void btnDirAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Adds the chosen folder with all its subfolders and remembers it;
                // MyPath.strPathDirExistUp supplies the start folder from the stored one.
                FolderBrowserDialog fldBox = new FolderBrowserDialog();

                // フォルダの設定
                fldBox.SelectedPath = MyPath.strPathDirExistUp(
                    appSetting.strAddDir, false);

                //ダイアログが開く。
                if (DialogResult.OK != fldBox.ShowDialog(this))
                {
                    fldBox.Dispose();
                    return;
                }

                //
                m_isTableToBeUpdated = true;

                // フォルダ下全てをリストに登録
                addDirToList(fldBox.SelectedPath, true);

                // パスの記録
                appSetting.strAddDir = fldBox.SelectedPath;
                appSetting.Save();
            }
            catch (Exception excT)
            {
                Share.errMsgBox(this, excT);
            }
        }   // private void btnDirAdd_Click(object sender, EventArgs e)

        // ファイルヘッダを表示
        private void btnShowHeader_Click(object sender, EventArgs e)
        {
            // Shows the header of the first selected file in a separate window, after checking
            // that a file is selected, exists, loads as DICOM and yields its header. Each failed
            // check shows a message and stops.
            try
            {
                // 項目の選択確認
                if (lstBFiles.SelectedIndex < 0)
                {
                    MessageBox.Show(this,
                        FormMain_str.btnShowHeader_Click_SelFile,
                            FormMain_str._APP_NAME);
                    return;
                }

                // ファイル存在確認
                string strFile = lstBFiles.SelectedItem.ToString();
                // The path is checked again here because entries loaded from a list file are never
                // checked when added.
                if (!File.Exists(strFile))
                {
                    MessageBox.Show(this,
                        FormMain_str.btnShowHeader_Click_NotExist + "\n"
                        + string.Format(FormMain_str._FILE,
                        strFile), FormMain_str._APP_NAME);
                    return;
                }

                // 読込
                dcmFile dcmfileT1 = new dcmFile();
                // エラー判定
                if (dcmfileT1.loadFile(strFile))
                {
                    MessageBox.Show(this,
                        FormMain_str.btnShowHeader_Click_NonDicom + "\n"
                        + string.Format(FormMain_str._FILE,
                        strFile), FormMain_str._APP_NAME);
                    return;
                }

                // ヘッダ部分取得
                StringWriter swT1 = new StringWriter();
                // swHeader returns true on failure; strError then carries the reason shown in the
                // message.
                if (dcmfileT1.swHeader(swT1))
                {
                    MessageBox.Show(this,
                        FormMain_str.btnShowHeader_Click_Failed + "\n"
                        + dcmfileT1.strError, FormMain_str._APP_NAME);
                    return;
                }

                // ヘッダ部分の表示
                FormHeaderDcm formT1 = new FormHeaderDcm(dcmfileT1);
                // Show with an owner opens the header window without blocking this form.
                formT1.Show(this);
            }
            catch(Exception excT)
            {
                Share.errMsgBox(this, excT);
            }
        }   // private void btnShowHeader_Click(object sender, EventArgs e)

        // 選択したファイルを削除
        private void btnSelFDel_Click(object sender, EventArgs e)
        {
            try
            {
                m_isTableToBeUpdated = true;

                // Indices are removed from the highest down so that the lower ones still to be
                // removed stay valid: with items 1 and 3 selected, removing 1 first would shift
                // item 3 to 2.
                for (int iT = lstBFiles.SelectedIndices.Count - 1; 0 <= iT; iT--)
                {
                    lstBFiles.Items.RemoveAt(lstBFiles.SelectedIndices[iT]);
                }
            }
            catch(Exception excT)
            {
                Share.errMsgBox(this, excT);
            }

        }   // private void btnSelFDel_Click(object sender, EventArgs e)

        // すべて削除
        private void btnAllFDel_Click(object sender, EventArgs e)
        {
            try
            {
                // 全項目を削除する前に確認する
                if (DialogResult.OK != MessageBox.Show(this,
                    FormMain_str.btnAllFDel_Click_Ask, FormMain_str._APP_NAME,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button2))
                {
                    return;
                }

                //
                m_isTableToBeUpdated = true;

                lstBFiles.Items.Clear();
            }
            catch (Exception excT)
            {
                Share.errMsgBox(this, excT);
            }
        }   // private void btnAllFDel_Click(object sender, EventArgs e)

        // リスト(入力ファイル)Move1
        private void btnSelFUp_Click(object sender, EventArgs e)
        {
            try
            {
                int iT = lstBFiles.SelectedIndex;     // 選択項目番号
                // SelectedIndex is the lowest selected index, so with several items selected only
                // that one moves and the selection narrows to it.
                if (iT < 1) return;         // 1つ上に移動できなかったら何もしない

                m_isTableToBeUpdated = true;

                // Mono's sorted ListBox sorts again when an item is set; the moved order is kept.
                lstBFiles.Sorted = false;
                object objT = lstBFiles.Items[iT - 1];   // 交換用ワーク
                lstBFiles.Items[iT - 1] = lstBFiles.Items[iT];
                lstBFiles.Items[iT] = objT;
                lstBFiles.ClearSelected();      // 選択解除
                lstBFiles.SelectedIndex = iT - 1;    // 移動した項目を選択
            }
            catch (Exception excT)
            {
                Share.errMsgBox(this, excT);
            }
        }   // private void btnSelFUp_Click(object sender, EventArgs e)

        // リスト(入力ファイル)Move2
        private void btnSelFDown_Click(object sender, EventArgs e)
        {
            try
            {
                int iT = lstBFiles.SelectedIndex;     // 選択項目番号
                // Nothing selected gives −1, and the last item has no place below it; both return
                // without change.
                if (iT < 0 || lstBFiles.Items.Count - 1 <= iT)
                    return;         // 1つ下に移動できなかったら何もしない

                m_isTableToBeUpdated = true;

                // Mono's sorted ListBox sorts again when an item is set; the moved order is kept.
                lstBFiles.Sorted = false;
                object objT = lstBFiles.Items[iT + 1];   // 交換用ワーク
                lstBFiles.Items[iT + 1] = lstBFiles.Items[iT];
                lstBFiles.Items[iT] = objT;
                lstBFiles.ClearSelected();      // 選択解除
                lstBFiles.SelectedIndex = iT + 1;    // 移動した項目を選択
            }
            catch (Exception excT)
            {
                Share.errMsgBox(this, excT);
            }
        }   // private void btnSelFDown_Click(object sender, EventArgs e)

        // ファイル一覧を読込
        private void btnListFLoad_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofdFile = new OpenFileDialog();

                // The file-list dialogs share strFileListDir, so loading and saving start in the
                // same folder.
                ofdFile.InitialDirectory = appSetting.strFileListDir;

                ofdFile.DefaultExt = STR_TBMFL;
                ofdFile.Filter = FormMain_str._FILTER_FLIST_TBMFL
                    + FormMain_str._FILTER_FLIST_TEXT + FormMain_str._FILTER_FLIST_ALL;
                ofdFile.FilterIndex = 0;

                //ダイアログが開く。
                if (DialogResult.OK != ofdFile.ShowDialog(this))
                {
                    ofdFile.Dispose();
                    return;
                }

                //
                m_isTableToBeUpdated = true;

                // 読込位置を覚えておく
                appSetting.strFileListDir = MyPath.strPathDirFromFile(ofdFile.FileName);
                appSetting.Save();

                // 入力ファイルリストを追加
                loadFileList(ofdFile.FileName);

                ofdFile.Dispose();
            }
            catch (Exception excT)
            {
                Share.errMsgBox(this, excT);
            }
        }   // private void btnListFLoad_Click(object sender, EventArgs e)

        // ファイル一覧を保存
        private void btnListFSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The chosen folder is stored below but Save is not called here; it is written at
                // the next Save, at the latest when the form closes.
                SaveFileDialog sfdFile = new SaveFileDialog();
                sfdFile.InitialDirectory = appSetting.strFileListDir;
                // ファイル保存ダイアログの設定
                sfdFile.DefaultExt = STR_TBMFL;
                sfdFile.Filter = FormMain_str._FILTER_FLIST_TBMFL
                    + FormMain_str._FILTER_FLIST_TEXT + FormMain_str._FILTER_FLIST_ALL;
                sfdFile.FilterIndex = 0;

                //ダイアログが開く。
                if (DialogResult.OK != sfdFile.ShowDialog(this))
                {
                    sfdFile.Dispose();
                    return;
                }

                // 保存位置を覚えておく
                appSetting.strFileListDir = MyPath.strPathDirFromFile(sfdFile.FileName);

                // ファイル一覧リストを保存
                if (saveFileList(sfdFile.FileName))
                    throw new IOException(string.Format(FormMain_str._FILE, sfdFile.FileName));

                sfdFile.Dispose();
            }
            catch (Exception excT)
            {
                Share.errMsgBox(this, excT);
            }
        }   // private void btnListFSave_Click(object sender, EventArgs e)

        // グループ番号選択後の処理
        private void cmBGrp_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is a prompt and index 1 means the group is typed in hex, so the text box
                // is enabled only for 1; for both, cmBTag keeps its current items.
                txtBGrp.Enabled = (1 == cmBGrp.SelectedIndex);
                if(txtBGrp.Enabled) txtBGrp.Focus();

                int iGrpT = -1;
                if (cmBGrp.SelectedIndex <= 1) return;

                // [OOOO]XXXXの形式なのでGroup部分だけ取り出し変換
                string strGrpT = cmBGrp.SelectedItem.ToString();
                if (strGrpT != null && 4 < strGrpT.Length)
                {
                    // Entries from index 2 start with four hex digits, for example "0028…" gives
                    // group 40.
                    string strGrpBaseT = strGrpT.Substring(0, 4);
                    try
                    {
                        iGrpT = Convert.ToInt32(strGrpBaseT, 16);
                    }
                    catch
                    {
                        iGrpT = -1;
                    }
                }
                else
                {
                    iGrpT = -1;
                }

                // タグコンボの作り直し
                cmBTag.Items.Clear();
                if (iGrpT < 0) return;

                cmBTag.Items.Add(FormMain_str._SEL_LINE);
                cmBTag.Items.Add(FormMain_str._INPUT_TXTB_16);

                foreach (dcmEleStd bstdT in dcmEleStd.getAEleStdByIGrp(iGrpT))
                {
                    // Each tag entry begins with its number as four hex digits, for example tag 16
                    // shows as "0010: " plus the explanation; btnTagAdd_Click reads it back with
                    // Substring(0, 4).
                    cmBTag.Items.Add(bstdT.iTag.ToString("X4") + ": " + bstdT.strExp);
                }
                cmBTag.SelectedIndex = 0;
            }
            catch (Exception excT)
            {
                Share.errMsgBox(this, excT);
            }

        }   // private void cmBGrp_SelectedIndexChanged(object sender, EventArgs e)

        // タグ番号選択後の処理
        private void cmBTag_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // As for the group, index 1 of cmBTag means the tag is typed in hex.
                txtBTag.Enabled = (1 == cmBTag.SelectedIndex);
                if (txtBTag.Enabled) txtBTag.Focus();
            }
            catch (Exception excT)
            {
                Share.errMsgBox(this, excT);
            }

        }   // private void cmBTag_SelectedIndexChanged(object sender, EventArgs e)

        // チェック
        private void chkBTagNo_CheckedChanged(object sender, EventArgs e)
        {
            // Changing either check box marks the table for rebuilding, so the extra rows appear
            // or disappear when the Table page is next shown.
            m_isTableToBeUpdated = true;
        }
        private void chkBTagExp_CheckedChanged(object sender, EventArgs e)
        {
            m_isTableToBeUpdated = true;
        }

        // タグを追加
        private void btnTagAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads group and tag, each from its combo entry or its hex box. A prompt
                // selection or bad hex shows a message, focuses the control to correct and adds
                // nothing.
                int iGrp = 0, iTag = 0;

                // タグ指定の取得
                if (cmBGrp.SelectedIndex <= 0)
                {
                    MessageBox.Show(this, FormMain_str.btnTagAdd_Click_SelGrp);
                    cmBGrp.Focus();
                    return;
                }
                if (1 == cmBGrp.SelectedIndex)
                {
                    // 16進数の時
                    try
                    {
                        iGrp = System.Convert.ToInt32(txtBGrp.Text, 16);
                    }
                    catch
                    {
                        MessageBox.Show(this, FormMain_str.btnTagAdd_Click_Input16);
                        txtBGrp.Focus();
                        return;
                    }
                }
                else
                {
                    // 選択項目から得る時
                    string strGrpT = cmBGrp.SelectedItem.ToString().Substring(0, 4);
                    iGrp = Convert.ToInt32(strGrpT, 16);
                }

                if (cmBTag.SelectedIndex <= 0)
                {
                    MessageBox.Show(this, FormMain_str.btnTagAdd_Click_SelTag);
                    cmBTag.Focus();
                    return;
                }
                if (1 == cmBTag.SelectedIndex)
                {
                    // 16進数の時
                    try
                    {
                        iTag = System.Convert.ToInt32(txtBTag.Text, 16);
                    }
                    catch
                    {
                        MessageBox.Show(this, FormMain_str.btnTagAdd_Click_Input16);
                        txtBTag.Focus();
                        return;
                    }
                }
                else
                {
                    // 選択項目から得る時
                    string strTagT = cmBTag.SelectedItem.ToString().Substring(0, 4);
                    iTag = Convert.ToInt32(strTagT, 16);
                }

                m_isTableToBeUpdated = true;

                //タグリストを更新
                int iPos = (lstBTags.SelectedIndex < 0) ? lstBTags.Items.Count : lstBTags.SelectedIndex + 1;
                // The new tag goes right after the selected one, or at the end when nothing is
                // selected: with 5 tags and index 2 selected it is inserted at 3 and becomes the
                // only selection, so repeated adds build a run in order.
                lstBTags.Items.Insert(iPos,
                    dcm_lib.dcmEleStd.getEleStdByIGrpITagAssured(iGrp, iTag));

                // 挿入したものにフォーカス
                lstBTags.SelectedIndices.Clear();
                lstBTags.SelectedIndices.Add(iPos);
            }
            catch(Exception excT)
            {
                Share.errMsgBox(this, excT);
            }
        }   // private void btnTagAdd_Click(object sender, EventArgs e)

        // 選択したタグを削除
        private void btnSelTDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstBTags.SelectedIndex < 0) return;

                m_isTableToBeUpdated = true;

                // Same high-to-low removal as btnSelFDel_Click, for the same reason.
                for (int iT = lstBTags.SelectedIndices.Count - 1; 0 <= iT; iT--)
                {
                    lstBTags.Items.RemoveAt(lstBTags.SelectedIndices[iT]);
                }
            }
            catch(Exception excT)
            {
                Share.errMsgBox(this, excT);
            }
        }   // private void btnSelTDel_Click(object sender, EventArgs e)

        // すべて削除
        private void btnAllTDel_Click(object sender, EventArgs e)
        {
            try
            {
                // 全項目を削除する前に確認する
                if (DialogResult.OK != MessageBox.Show(this,
                    FormMain_str.btnAllTDel_Click_Ask, FormMain_str._APP_NAME,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, 
                    MessageBoxDefaultButton.Button2))
                {
                    return;
                }

                //
                m_isTableToBeUpdated = true;

                lstBTags.Items.Clear();
            }
            catch (Exception excT)
            {
                Share.errMsgBox(this, excT);
            }
        }   // private void btnAllTDel_Click(object sender, EventArgs e)

        // 選択を1つ上に
        private void btnSelTUp_Click(object sender, EventArgs e)
        {
            try
            {
                // Index 0 cannot move up. The move swaps the first selected tag with its neighbour
                // above and leaves only that tag selected.
                if (lstBTags.SelectedIndex <= 0) return;

                m_isTableToBeUpdated = true;

                int iT = lstBTags.SelectedIndex;     // 選択項目番号

                object objT = lstBTags.Items[iT];   // 交換用ワーク
                lstBTags.Items[iT] = lstBTags.Items[iT - 1];
                lstBTags.Items[iT - 1] = objT;
                lstBTags.SelectedIndices.Clear();
                lstBTags.SelectedIndices.Add(iT - 1);
            }
            catch (Exception excT)
            {
                Share.errMsgBox(this, excT);
            }
        }   // private void btnSelTUp_Click(object sender, EventArgs e)

        // 選択を1つ下に
        private void btnSelTDown_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing selected, or the last tag selected, returns without change.
                if (lstBTags.SelectedIndex < 0) return;
                if (lstBTags.Items.Count - 1 <= lstBTags.SelectedIndex) return;

                m_isTableToBeUpdated = true;

                int iT = lstBTags.SelectedIndex;     // 選択項目番号

                object objT = lstBTags.Items[iT];   // 交換用ワーク
                lstBTags.Items[iT] = lstBTags.Items[iT + 1];
                lstBTags.Items[iT + 1] = objT;
                lstBTags.SelectedIndices.Clear();
                lstBTags.SelectedIndices.Add(iT + 1);
             }
            catch (Exception excT)
            {
                Share.errMsgBox(this, excT);
            }
       }   // private void btnSelTDown_Click(object sender, EventArgs e)

        // タグ一覧を読込
        private void btnListTLoad_Click(object sender, EventArgs e)
        {
            // Loaded tags are appended to those already listed, so loading twice doubles them.
            try
            {
                OpenFileDialog ofdFile = new OpenFileDialog();

                ofdFile.InitialDirectory = appSetting.strTagListDir;

                ofdFile.DefaultExt = STR_TBMTL;
                ofdFile.Filter = FormMain_str._FILTER_TLIST_TBMTL
                    + FormMain_str._FILTER_TLIST_TXT + FormMain_str._FILTER_TLIST_ALL;
                ofdFile.FilterIndex = 0;

                //ダイアログが開く。
                if (DialogResult.OK != ofdFile.ShowDialog(this))
                {
                    ofdFile.Dispose();
                    return;
                }

                //
                m_isTableToBeUpdated = true;

                // 読込位置を覚えておく
                appSetting.strTagListDir = MyPath.strPathDirFromFile(ofdFile.FileName);
                appSetting.Save();

                // 入力タグリストを追加
                loadTagList(ofdFile.FileName);
            }
            catch (Exception excT)
            {
                Share.errMsgBox(this, excT);
            }
        }   // private void btnListTLoad_Click(object sender, EventArgs e)

        // タグ一覧を保存
        private void btnListTSave_Click(object sender, EventArgs e)
        {
            try
            {
                // As with the file list, strTagListDir is stored here and written at the next
                // Save.
                SaveFileDialog sfdFile = new SaveFileDialog();

                sfdFile.InitialDirectory = appSetting.strTagListDir;

                // ファイル保存ダイアログの設定
                sfdFile.DefaultExt = STR_TBMTL;
                sfdFile.Filter = FormMain_str._FILTER_TLIST_TBMTL
                    + FormMain_str._FILTER_TLIST_TXT + FormMain_str._FILTER_TLIST_ALL;
                sfdFile.FilterIndex = 0;

                //ダイアログが開く。
                if (DialogResult.OK != sfdFile.ShowDialog(this))
                {
                    sfdFile.Dispose();
                    return;
                }

                // 保存位置を覚えておく
                appSetting.strTagListDir = MyPath.strPathDirFromFile(sfdFile.FileName);

                // タグ一覧リストを保存
                if (saveTagList(sfdFile.FileName))
                    throw new IOException(string.Format(FormMain_str._FILE, sfdFile.FileName));
            }
            catch (Exception excT)
            {
                Share.errMsgBox(this, excT);
            }
        }   // private void btnListTSave_Click(object sender, EventArgs e)

        // 各ページ移行後
        private void tabCMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Each page gets the saved font and its layout again when shown; index 2 is the
                // Table page.
                switch (tabCMain.SelectedIndex)
                {
                    case 0:
                        // ページ 入力ファイル
                        setFontLines(appSetting.fontAll);
                        adjSizeLines();
                        break;
                    case 1:
                        // ページ 入力タグ
                        setFontCol(appSetting.fontAll);
                        adjSizeCol();
                        break;
                    case 2:
                        // ページ 処理
                        setFontTable(appSetting.fontAll);
                        adjSizeTbl();
                        // The flag is set by the list, check box and load handlers; the table is
                        // rebuilt only on entering this page with the flag set, and the flag is
                        // then cleared.
                        if (m_isTableToBeUpdated)
                        {
                            if (makeTable())
                            {
                                dGVTable.Rows.Clear();
                                dGVTable.Columns.Clear();
                            }
                            dGVTable.Refresh();
                            m_isTableToBeUpdated = false;
                        }   // if (m_isTableToBeUpdated)
                        break;
                    default:
                        break;
                }   // switch (tabCMain.SelectedIndex)
            }
            catch(Exception excT)
            {
                Share.errMsgBox(this, excT);
            }
        }   // private void tabCMain_SelectedIndexChanged(object sender, EventArgs e)

        // 表を保存
        private void btnTableSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog sfdFile = new SaveFileDialog();

                // ファイル保存ダイアログの設定
                sfdFile.DefaultExt = STR_TXT;
                sfdFile.Filter = FormMain_str._FILTER_TABLE_TXT
                    + FormMain_str._FILTER_TABLE_CSV;
                sfdFile.FilterIndex = 0;
                // FilterIndex counts from 1, so after the dialog 1 means the text filter and any
                // other choice writes CSV.
                sfdFile.InitialDirectory = appSetting.strSaveTableDir;

                //ダイアログが開く。
                if (DialogResult.OK != sfdFile.ShowDialog(this))
                {
                    sfdFile.Dispose();
                    return;
                }

                // 保存位置を覚えておく
                appSetting.strSaveTableDir = MyPath.strPathDirFromFile(sfdFile.FileName);

                // TXTかCSVか
                bool isCsvT = (1 != sfdFile.FilterIndex);

                // 表を保存
                if (saveTable(sfdFile.FileName, isCsvT))
                    throw new IOException(string.Format(FormMain_str._FILE, sfdFile.FileName));
            }
            catch (Exception excT)
            {
                Share.errMsgBox(this, excT);
            }
        }   // private void btnTableSave_Click(object sender, EventArgs e)

        // このソフトについて
        private void btnAbout_Click(object sender, EventArgs e)
        {
            try
            {
                // The about box is shown modal, owned by this form.
                AboutBoxTableMaker fAboutT = new AboutBoxTableMaker();
                fAboutT.ShowDialog(this);
            }
            catch (Exception excT)
            {
                Share.errMsgBox(this, excT);
            }
        }   // private void btnAbout_Click(object sender, EventArgs e)

        // 言語選択完了後
        private void cmBLang_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The choice is stored in strLang and takes effect only on the next start, since the
            // culture is applied in the constructor.
            try
            {
                // ロード終了後でないと落ちる。
                if (m_isLoaded)
                {
                    MessageBox.Show(this, FormMain_str.cmBLang_SelectedIndexChanged_Msg,
                        FormMain_str._APP_NAME);

                    // 言語の記録。
                    switch (cmBLang.SelectedIndex)
                    {
                        // Index 1 stores "en", 2 stores "ja" and 0 an empty string, which the
                        // constructor treats as no language set.
                        case 1:
                            appSetting.strLang = "en";
                            break;
                        case 2:
                            appSetting.strLang = "ja";
                            break;
                        default:
                            appSetting.strLang = "";
                            break;
                    }   // switch (cmBLang.SelectedIndex)
                }   // if (m_isLoaded)
            }
            catch (Exception excT)
            {
                Share.errMsgBox(this, excT);
            }

        }   // private void cmBLang_SelectedIndexChanged(object sender, EventArgs e)

        // フォント
        private void btnFont_Click(object sender, EventArgs e)
        {
            try
            {
                // 現時点のフォント情報を読み取る。
                FontDialog fd = new FontDialog();
                // The dialog opens with the saved font preselected.
                fd.Font = appSetting.fontAll;

                // フォント選択ダイアログが開く。
                if (DialogResult.OK != fd.ShowDialog(this))
                {
                    fd.Dispose();
                    return;
                }

                // フォントの変更。
                setFont(fd.Font);

                // 記録
                appSetting.fontAll = fd.Font;
                appSetting.Save();

                fd.Dispose();
                // adjSizeWnd runs after setFont so the layout uses the new control heights.
                adjSizeWnd();
            }
            catch(Exception excT)
            {
                Share.errMsgBox(this, excT);
            }
        }   // private void btnFont_Click(object sender, EventArgs e)
    }
}
