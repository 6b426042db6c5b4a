/*
 * Searches configured folders for imaging studies, lists them in a grid, and starts the companion
 * dcm_viewer program on the chosen entries. The constructor loads settings and sets the UI
 * culture, and checkSetting then decides whether Search is usable. search() works out one target
 * folder from the ID or the date, and scanStudies starts a thread for each .dcmvf list file or
 * .lnk shortcut. Each thread reads one representative file per study and adds a StudyEntry to
 * m_lstSt under a lock, while the UI thread polls the threads and redraws the grid through
 * updateList. Commands come from the program's own command line (onIdle) or from setCmd and
 * timerMain, and commander handles both. Viewer window commands need the IPC client registration
 * made in FormMain_Load before getILevelViewer can query the running viewer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using dcm_lib;
using FileSysPrinerix;
using misc;
using rem_obj;
using System.Diagnostics;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using ui_prinerix;

namespace pacs_client
{
    /// <summary>
    /// State shared across methods: m_lstSt is written by scan threads and read by updateList,
    /// m_lstStShow holds the filtered rows, and m_astrCmd passes a pending command list from setCmd
    /// to timerMain_Tick.
    /// </summary>
    public class FormMain : Form
    {
        /// <summary>
        /// This name must match the IPC port and object URI that dcm_viewer registers.
        /// </summary>
        private const string STR_IPC_PORT = "TELSAVEX_DCM_VIEWER";
        /// <summary>
        /// Object URI the viewer publishes on its IPC port. It is joined with the port name to form
        /// the client URL.
        /// </summary>
        private const string STR_IPC_OBJ = "RemoteObject";
        private const string STR_IPC_URL = "ipc://" + STR_IPC_PORT + "/" + STR_IPC_OBJ;

        /// <summary>
        /// Container that owns timerMain, so Dispose releases the timer together with the form.
        /// </summary>
        private IContainer components;
        private TextBox txtBId;
        /// <summary>
        /// Start date of the date filter. In the date folder layouts it also chooses which folder
        /// search() scans.
        /// </summary>
        private DateTimePicker dtPkDate;
        private CheckBox chkBId;
        private CheckBox chkBDate;
        private CheckBox chkBAccn;
        private TextBox txtBAccn;
        private Button btnAbout;
        private DataGridView gvMain;
        private Button btnSetting;
        /// <summary>
        /// End date of an optional span. updateList counts it as a whole day, so the span includes
        /// this date.
        /// </summary>
        private DateTimePicker dtPkDateSpan;
        private CheckBox chkBDateSpan;
        private Label label1;
        private Button btnOpen;
        private Button btnClose;
        private Button btnCloseViewer;
        private ComboBox cmBLang;
        private Label label2;
        private Button btnFont;
        /// <summary>
        /// Enabled at design time. Each Tick runs any command list that setCmd has stored in
        /// m_astrCmd.
        /// </summary>
        private System.Windows.Forms.Timer timerMain;
        /// <summary>
        /// Read-only status line. search() writes its progress here and repaints it by hand,
        /// because search() blocks the UI thread.
        /// </summary>
        private TextBox txtBStatus;
        private Button btnOpenEx;
        private Button btnSearch;

        /// <summary>
        /// Viewer executable expected beside this program. Every openWithViewer launch uses this
        /// path, both for opening studies and for window commands.
        /// </summary>
        public readonly string strViewerPath = Path.Combine(Application.StartupPath, "dcm_viewer.exe");
        /// <summary>
        /// Caption of the message box shown when the language changes.
        /// </summary>
        public readonly string STR_APPNAME = "PACS Client";

        /// <summary>
        /// Persistent application settings: folders, path layouts, language, font and window
        /// placement. The window handlers save them whenever they change.
        /// </summary>
        private Properties.Settings appSetting = Properties.Settings.Default;

        /// <summary>
        /// False until the first Activated event. It gates the one-time command-line run in onIdle
        /// and the language prompt in cmBLang_SelectedIndexChanged.
        /// </summary>
        private bool m_isShown;
        /// <summary>
        /// Set once onIdle has processed the program's own command line, so it runs only once.
        /// </summary>
        private bool m_isCmdDone;
        /// <summary>
        /// Reentrancy guard for timerMain_Tick, cleared in its finally block.
        /// </summary>
        private bool m_isTicking;

        /// <summary>
        /// Reentrancy guard checked by onIdle and reset in its finally block.
        /// </summary>
        private bool m_isIdling;

        /// <summary>
        /// Written by checkSetting: true when the ID folder exists and iIdPath is 1 or 2.
        /// </summary>
        private bool m_isIdOk;
        /// <summary>
        /// Written by checkSetting: true when the date folder exists and iDatePath is 1 or 2.
        /// </summary>
        private bool m_isDateOk;

        /// <summary>
        /// Every entry found by the last search, in the order the threads finished. It is null
        /// until the first search. Scan threads add to it and updateList reads it, both under a
        /// lock on the list itself.
        /// </summary>
        private List<StudyEntry> m_lstSt;
        /// <summary>
        /// Entries that passed the current filters, in the order the rows were added. The grid is
        /// sorted afterwards, so row order can differ from this list, and openSelected reads paths
        /// from the grid rather than from here.
        /// </summary>
        private List<StudyEntry> m_lstStShow;

        /// <summary>
        /// Pending decoded command list. setCmd stores it, and timerMain_Tick runs it and then sets
        /// it back to null.
        /// </summary>
        private string[] m_astrCmd;

        /// <summary>
        /// These values must stay in ascending order. Wheel zoom steps to the next larger or
        /// smaller entry in this list.
        /// </summary>
        private float[] afSizeFont = new float[] { 6, 7, 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };

        /// <summary>
        /// Threads started by scanStudies during one search. search() polls their states until all
        /// have stopped.
        /// </summary>
        private List<Thread> m_lstThr;

        /// <summary>
        /// The order matters here: settings first, then the UI culture, then control creation, and
        /// checkSetting last, because it needs btnSearch to exist.
        /// </summary>
        public FormMain()
        {
            // A date before 1900 means the setting was never written. Upgrade pulls in values from
            // an earlier settings store, and if none exist, the current time is recorded.
            if (appSetting.dtInstall < new DateTime(1900, 1, 1))
            {
                // Upgrade can fill dtInstall from earlier settings, so the date is checked again
                // afterwards.
                appSetting.Upgrade();
                if (appSetting.dtInstall < new DateTime(1900, 1, 1))
                {
                    // Stored in memory only here. It is written out with the next appSetting.Save
                    // call.
                    appSetting.dtInstall = DateTime.Now;
                }
            }

            // A null or empty strLang leaves the thread's UI culture unchanged, which means the
            // default culture.
            string str = appSetting.strLang;
            if (null != str)
            {
                if (0 < str.Length)
                {
                    // This must run before InitializeComponent, so that ApplyResources loads the
                    // localized text and layout. A language change therefore only takes effect on
                    // the next start.
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(str);
                }
            }

            m_isShown = false;
            m_isCmdDone = false;
            m_isTicking = false;

            m_isIdOk = false;
            m_isDateOk = false;

            // Designer-style setup. ApplyResources picks localized text and layout for the culture
            // chosen just above.
            InitializeComponent();

            // Sets btnSearch.Enabled from the folder settings, so it must run after
            // InitializeComponent has created the button.
            checkSetting();
        }

        /// <summary>
        /// Releases the components container, and with it timerMain, when the form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, applies the localized resources and wires all event handlers,
        /// including timerMain's Tick and the form's Load, Activated, Resize, MouseWheel and
        /// FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMain));
            txtBId = new TextBox();
            dtPkDate = new DateTimePicker();
            chkBId = new CheckBox();
            chkBDate = new CheckBox();
            chkBAccn = new CheckBox();
            txtBAccn = new TextBox();
            label2 = new Label();
            cmBLang = new ComboBox();
            btnCloseViewer = new Button();
            btnClose = new Button();
            btnOpenEx = new Button();
            btnOpen = new Button();
            btnSetting = new Button();
            btnFont = new Button();
            btnAbout = new Button();
            gvMain = new DataGridView();
            dtPkDateSpan = new DateTimePicker();
            chkBDateSpan = new CheckBox();
            label1 = new Label();
            timerMain = new System.Windows.Forms.Timer(components);
            txtBStatus = new TextBox();
            btnSearch = new Button();
            ((ISupportInitialize)gvMain).BeginInit();
            SuspendLayout();
            //
            // txtBId
            //
            resources.ApplyResources(txtBId, "txtBId");
            txtBId.Name = "txtBId";
            //
            // dtPkDate
            //
            resources.ApplyResources(dtPkDate, "dtPkDate");
            dtPkDate.Name = "dtPkDate";
            dtPkDate.Value = new DateTime(2011, 2, 8, 11, 24, 50, 0);
            //
            // chkBId
            //
            resources.ApplyResources(chkBId, "chkBId");
            chkBId.Name = "chkBId";
            chkBId.UseVisualStyleBackColor = true;
            chkBId.CheckedChanged += new EventHandler(chkBId_CheckedChanged);
            //
            // chkBDate
            //
            resources.ApplyResources(chkBDate, "chkBDate");
            chkBDate.Name = "chkBDate";
            chkBDate.UseVisualStyleBackColor = true;
            chkBDate.CheckedChanged += new EventHandler(chkBDate_CheckedChanged);
            //
            // chkBAccn
            //
            resources.ApplyResources(chkBAccn, "chkBAccn");
            chkBAccn.Name = "chkBAccn";
            chkBAccn.UseVisualStyleBackColor = true;
            chkBAccn.CheckedChanged += new EventHandler(chkBAccn_CheckedChanged);
            //
            // txtBAccn
            //
            resources.ApplyResources(txtBAccn, "txtBAccn");
            txtBAccn.Name = "txtBAccn";
            //
            // label2
            //
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            //
            // cmBLang
            //
            cmBLang.DropDownStyle = ComboBoxStyle.DropDownList;
            cmBLang.FormattingEnabled = true;
            resources.ApplyResources(cmBLang, "cmBLang");
            cmBLang.Items.AddRange(new object[] {
                resources.GetString("cmBLang.Items"),
                resources.GetString("cmBLang.Items1"),
                resources.GetString("cmBLang.Items2")});
            cmBLang.Name = "cmBLang";
            cmBLang.SelectedIndexChanged += new EventHandler(cmBLang_SelectedIndexChanged);
            //
            // btnCloseViewer
            //
            resources.ApplyResources(btnCloseViewer, "btnCloseViewer");
            btnCloseViewer.Name = "btnCloseViewer";
            btnCloseViewer.UseVisualStyleBackColor = true;
            btnCloseViewer.Click += new EventHandler(btnCloseViewer_Click);
            //
            // btnClose
            //
            resources.ApplyResources(btnClose, "btnClose");
            btnClose.Name = "btnClose";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new EventHandler(btnClose_Click);
            //
            // btnOpenEx
            //
            resources.ApplyResources(btnOpenEx, "btnOpenEx");
            btnOpenEx.Name = "btnOpenEx";
            btnOpenEx.UseVisualStyleBackColor = true;
            btnOpenEx.Click += new EventHandler(btnOpenEx_Click);
            //
            // btnOpen
            //
            resources.ApplyResources(btnOpen, "btnOpen");
            btnOpen.Name = "btnOpen";
            btnOpen.UseVisualStyleBackColor = true;
            btnOpen.Click += new EventHandler(btnOpen_Click);
            //
            // btnSetting
            //
            resources.ApplyResources(btnSetting, "btnSetting");
            btnSetting.Name = "btnSetting";
            btnSetting.UseVisualStyleBackColor = true;
            btnSetting.Click += new EventHandler(btnSetting_Click);
            //
            // btnFont
            //
            resources.ApplyResources(btnFont, "btnFont");
            btnFont.Name = "btnFont";
            btnFont.UseVisualStyleBackColor = true;
            btnFont.Click += new EventHandler(btnFont_Click);
            //
            // btnAbout
            //
            resources.ApplyResources(btnAbout, "btnAbout");
            btnAbout.Name = "btnAbout";
            btnAbout.UseVisualStyleBackColor = true;
            btnAbout.Click += new EventHandler(btnAbout_Click);
            //
            // gvMain
            //
            gvMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(gvMain, "gvMain");
            gvMain.Name = "gvMain";
            gvMain.ReadOnly = true;
            gvMain.RowTemplate.Height = 21;
            gvMain.CellContentDoubleClick += new DataGridViewCellEventHandler(gvMain_CellContentDoubleClick);
            gvMain.KeyDown += new KeyEventHandler(gvMain_KeyDown);
            //
            // dtPkDateSpan
            //
            resources.ApplyResources(dtPkDateSpan, "dtPkDateSpan");
            dtPkDateSpan.Name = "dtPkDateSpan";
            //
            // chkBDateSpan
            //
            resources.ApplyResources(chkBDateSpan, "chkBDateSpan");
            chkBDateSpan.Name = "chkBDateSpan";
            chkBDateSpan.UseVisualStyleBackColor = true;
            chkBDateSpan.CheckedChanged += new EventHandler(chkBDateSpan_CheckedChanged);
            //
            // label1
            //
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            //
            // timerMain
            //
            timerMain.Enabled = true;
            timerMain.Tick += new EventHandler(timerMain_Tick);
            //
            // txtBStatus
            //
            resources.ApplyResources(txtBStatus, "txtBStatus");
            txtBStatus.Name = "txtBStatus";
            txtBStatus.ReadOnly = true;
            //
            // btnSearch
            //
            resources.ApplyResources(btnSearch, "btnSearch");
            btnSearch.Name = "btnSearch";
            btnSearch.UseVisualStyleBackColor = true;
            btnSearch.Click += new EventHandler(btnSearch_Click);
            //
            // FormMain
            //
            AcceptButton = btnSearch;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(cmBLang);
            Controls.Add(btnAbout);
            Controls.Add(label2);
            Controls.Add(btnSearch);
            Controls.Add(txtBStatus);
            Controls.Add(btnSetting);
            Controls.Add(btnCloseViewer);
            Controls.Add(label1);
            Controls.Add(btnFont);
            Controls.Add(btnClose);
            Controls.Add(gvMain);
            Controls.Add(btnOpenEx);
            Controls.Add(btnOpen);
            Controls.Add(chkBAccn);
            Controls.Add(chkBDateSpan);
            Controls.Add(chkBDate);
            Controls.Add(chkBId);
            Controls.Add(dtPkDateSpan);
            Controls.Add(dtPkDate);
            Controls.Add(txtBAccn);
            Controls.Add(txtBId);
            Name = "FormMain";
            Activated += new EventHandler(FormMain_Activated);
            FormClosing += new FormClosingEventHandler(FormMain_FormClosing);
            Load += new EventHandler(FormMain_Load);
            Resize += new EventHandler(FormMain_Resize);
            MouseWheel += new MouseEventHandler(FormMain_MouseWheel);
            ((ISupportInitialize)gvMain).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Called at construction and again after the settings dialog closes. It recomputes which
        /// folder layouts search() may use.
        /// </summary>
        private void checkSetting()
        {
            // An empty or missing ID folder disables search at once, before the date folder is
            // looked at.
            if (appSetting.strIdDir.Length < 1) { btnSearch.Enabled = false; return; }
            if (!Directory.Exists(appSetting.strIdDir)) { btnSearch.Enabled = false; return; }

            // ID side: the folder must be non-empty and exist, and iIdPath must be 1 or 2, for
            // m_isIdOk to be true.
            bool isOk = true;
            if (appSetting.strIdDir.Length < 1)
            {
                isOk = false;
            }
            else
            {
                if (!Directory.Exists(appSetting.strIdDir))
                {
                    isOk = false;
                }
                else
                {
                    // Only path layouts 1 and 2 are accepted, for both the ID folder and the date
                    // folder.
                    if (appSetting.iIdPath < 1)
                    {
                        isOk = false;
                    }
                    else
                    {
                        if (2 < appSetting.iIdPath)
                        {
                            isOk = false;
                        }
                    }
                }
            }
            m_isIdOk = isOk;

            // Date side, checked on its own: a valid date folder makes m_isDateOk true even when
            // the ID folder is unusable.
            isOk = true;
            if (appSetting.strDateDir.Length < 1)
            {
                isOk = false;
            }
            else
            {
                if (!Directory.Exists(appSetting.strDateDir))
                {
                    isOk = false;
                }
                else
                {
                    if (appSetting.iDatePath < 1)
                    {
                        isOk = false;
                    }
                    else
                    {
                        if (2 < appSetting.iDatePath)
                        {
                            isOk = false;
                        }
                    }
                }
            }
            m_isDateOk = isOk;

            // Search is usable when either folder layout is fully valid.
            btnSearch.Enabled = (m_isIdOk || m_isDateOk);
        }

        /// <summary>
        /// Returns 0 when no dcm_viewer process exists, and 1 when the viewer answers "none" to
        /// /WNDSTATE. Otherwise it returns 2, including when the remote call throws. Callers only
        /// send window commands at level 2.
        /// </summary>
        private int getILevelViewer()
        {
            // Looks up running processes by name. A null result and an empty array both mean no
            // viewer is running.
            Process[] aprc = RemObjProc.aprcByName("dcm_viewer");
            if (null == aprc) { return 0; }
            if (aprc.Length < 1) { return 0; }

            string strCmd = "/WNDSTATE";
            try
            {
                // Because of the client-type registration in FormMain_Load, this creates a proxy,
                // and strByStr sends the query across IPC and returns the viewer's reply.
                RemObjViewer remObjViewer = new RemObjViewer();
                string str = remObjViewer.strByStr(strCmd);
                if ("none" == str) { return 1; }
            }
            catch { }

            // Reached when the reply is anything other than "none", or when the proxy call failed.
            return 2;
        }

        private void commander(string[] astrArg)
        {
            // Every search checkbox is cleared first, so only the criteria named in this argument
            // list apply. A value argument fills the field of the most recent /PTID, /STDATE,
            // /STDATESPAN or /ACCN switch. A date that fails to parse leaves the picker unchanged,
            // but its box is still checked.
            Activate();
            if (null == astrArg) { return; }

            // Stays -1 until a viewer command asks for the level. -1 never equals 2, so no window
            // command is sent before the query.
            int iLv = -1;
            bool isLvDetected = false;

            chkBId.Checked = false;
            chkBDate.Checked = false;
            chkBDateSpan.Checked = false;
            chkBAccn.Checked = false;

            // 0 means no field switch has been seen yet, so value arguments before the first
            // switch are ignored. For example, "/PTID AB123 /Search" checks chkBId, puts AB123
            // into txtBId, then searches.
            int iFirstOfCmd = 0;
            foreach (string strArg in astrArg)
            {
                try
                {
                    // Switches are compared exactly, case included. An unknown switch matches no
                    // case and is ignored.
                    if (strArg.StartsWith("/"))
                    {
                        switch (strArg)
                        {
                            case "/PTID": iFirstOfCmd = 1; break;
                            case "/STDATE": iFirstOfCmd = 2; break;
                            case "/STDATESPAN": iFirstOfCmd = 3; break;
                            case "/ACCN": iFirstOfCmd = 4; break;

                            // search() runs at once with the fields set so far, so criteria must
                            // come before /Search in the list.
                            case "/Search": search(); break;
                            case "/OpenAll": openAll(); break;

                            case "/Normalize": WindowState = FormWindowState.Normal; break;
                            case "/Minimize": WindowState = FormWindowState.Minimized; break;
                            // Close() starts the normal closing path, so FormMain_FormClosing
                            // still saves window placement.
                            case "/Exit": Close(); break;

                            case "/VP_Maximize":
                                {
                                    // The viewer state is queried at most once per argument list,
                                    // and only when a viewer command actually appears.
                                    if (!isLvDetected) { iLv = getILevelViewer(); isLvDetected = true; }
                                    // Window commands reach the viewer by starting its executable
                                    // again with the command as its argument.
                                    if (2 == iLv) { openWithViewer("/Maximize"); }
                                }
                                break;
                            case "/VP_Normalize":
                                {
                                    if (!isLvDetected) { iLv = getILevelViewer(); isLvDetected = true; }
                                    if (2 == iLv) { openWithViewer("/Normalize"); }
                                }
                                break;
                            case "/VP_Minimize":
                                {
                                    if (!isLvDetected) { iLv = getILevelViewer(); isLvDetected = true; }
                                    if (2 == iLv) { openWithViewer("/Minimize"); }
                                }
                                break;

                            case "/VC_Overlap":
                                {
                                    if (!isLvDetected) { iLv = getILevelViewer(); isLvDetected = true; }
                                    if (2 == iLv) { openWithViewer("/Overlap"); }
                                }
                                break;
                            case "/VC_Vertical":
                                {
                                    if (!isLvDetected) { iLv = getILevelViewer(); isLvDetected = true; }
                                    if (2 == iLv) { openWithViewer("/Vertical"); }
                                }
                                break;
                            case "/VC_Horizontal":
                                {
                                    if (!isLvDetected) { iLv = getILevelViewer(); isLvDetected = true; }
                                    if (2 == iLv) { openWithViewer("/Horizontal"); }
                                }
                                break;
                            case "/VC_CloseAll":
                                {
                                    if (!isLvDetected) { iLv = getILevelViewer(); isLvDetected = true; }
                                    if (2 == iLv) { openWithViewer("/CloseAllWnd"); }
                                }
                                break;

                            case "/VP_Exit":
                                {
                                    if (!isLvDetected) { iLv = getILevelViewer(); isLvDetected = true; }
                                    if (2 == iLv) { openWithViewer("/Exit"); }
                                }
                                break;
                        }
                    }
                    else
                    {
                        // A non-switch argument fills the field chosen by the latest field switch.
                        // Several values after one switch overwrite each other, and the last one
                        // wins.
                        switch (iFirstOfCmd)
                        {
                            case 1:
                                {
                                    chkBId.Checked = true;
                                    txtBId.Text = strArg.Trim();
                                }
                                break;
                            case 2:
                                {
                                    chkBDate.Checked = true;
                                    try
                                    {
                                        // Convert.ToDateTime parses with the current culture's
                                        // date format.
                                        dtPkDate.Value = Convert.ToDateTime(strArg);
                                    }
                                    catch { }
                                }
                                break;
                            case 3:
                                {
                                    chkBDateSpan.Checked = true;
                                    try
                                    {
                                        dtPkDateSpan.Value = Convert.ToDateTime(strArg);
                                    }
                                    catch { }
                                }
                                break;
                            case 4:
                                {
                                    chkBAccn.Checked = true;
                                    // Stored untrimmed. updateList trims txtBAccn before
                                    // comparing.
                                    txtBAccn.Text = strArg;
                                }
                                break;
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Takes a whole command line as one encoded string. EncDec.decodeCmdLine turns it back
        /// into separate arguments.
        /// </summary>
        public void setCmd(string strArg)
        {
            try
            {
                // Decoded arguments are only stored here. timerMain runs them later on the UI
                // thread.
                m_astrCmd = EncDec.decodeCmdLine(strArg);
            }
            catch (Exception e)
            {
                // A decoding failure is reported, and m_astrCmd keeps its previous value.
                Share.errMsgBox(this, e);
            }
        }

        /// <summary>
        /// Returns a loaded dcmFile, or null for an empty path, a missing file, a DICOMDIR, or a
        /// load that failed.
        /// </summary>
        private dcmFile scanFile(string strArg)
        {
            if (null == strArg) { return null; }
            if (strArg.Length < 1) { return null; }
            if (!File.Exists(strArg)) { return null; }
            // DICOMDIR index files are never used as a study's representative file.
            if (strArg.EndsWith("DICOMDIR")) { return null; }

            dcmFile df = new dcmFile();
            // loadFile returns true on failure, so a true result yields null here.
            if (df.loadFile(strArg)) { return null; }

            return df;
        }

        /// <summary>
        /// This is a depth-first search, files before subfolders. The first readable file found
        /// stands for the whole folder, and the search stops there.
        /// </summary>
        private dcmFile scanDir(string strArg)
        {
            if (null == strArg) { return null; }
            if (strArg.Length < 1) { return null; }
            if (!Directory.Exists(strArg)) { return null; }

            dcmFile df;

            // Files are taken in the order Directory.GetFiles returns them, without sorting, so
            // which file represents the folder depends on that order.
            string[] astrF = Directory.GetFiles(strArg);
            foreach (string s in astrF)
            {
                df = scanFile(s);
                if (null != df) { return df; }
            }

            string[] astrD = Directory.GetDirectories(strArg);
            foreach (string s in astrD)
            {
                df = scanDir(s);
                if (null != df) { return df; }
            }

            return null;
        }

        private void addEntry(dcmFile dfArg, string strPathArg)
        {
            // Only goodDicom and badDicom statuses produce an entry. Any other status is dropped without
            // notice.
            if (null == dfArg) { return; }
            if (dcmFile.state.goodDicom != dfArg.status)
            {
                if (dcmFile.state.badDicom != dfArg.status) { return; }
            }

            // Every field is read as text from a group and element pair of the loaded file and
            // trimmed.
            string strPtId = dfArg.getStringAsciiPerOfTag(0x10, 0x10).Trim();
            string strPtName = dfArg.getStringAsciiPerOfTag(0x10, 0x20).Trim();
            string strMod = dfArg.getStringAsciiPerOfTag(0x08, 0x60).Trim();
            string strAccn = dfArg.getStringAsciiPerOfTag(0x08, 0x21).Trim();
            string strStDscr = dfArg.getStringAsciiPerOfTag(0x08, 0x30).Trim();
            string strBodyPart = dfArg.getStringAsciiPerOfTag(0x18, 0x15).Trim();
            string strBodyPartEx = dfArg.getStringAsciiPerOfTag(0x08, 0x50).Trim();
            DateTime dt = dfArg.getDtOfTags(0x08, 0x20, 0x30);

            // The entry records strPathArg, the path that was scanned, which may be a folder
            // rather than the file that was read.
            StudyEntry se = new StudyEntry(strPtId, strPtName,
                strMod, dt, strBodyPart, strBodyPartEx, strPathArg);

            // Scan threads call this method concurrently. The lock on m_lstSt is the same one
            // updateList takes, so the list is never read and written at once.
            if (null != m_lstSt)
            {
                lock (m_lstSt) { m_lstSt.Add(se); }
            }
        }

        /// <summary>
        /// The path is tried first as a file, then as a folder. The entry always keeps the path as
        /// given, so a folder study opens as the folder.
        /// </summary>
        private void scanDcm(string strArg)
        {
            // A readable file is added as itself. Anything else is tried as a folder, and a path
            // that is neither adds nothing.
            dcmFile df = scanFile(strArg);
            if (null != df) { addEntry(df, strArg); }
            else
            {
                df = scanDir(strArg);
                if (null != df) { addEntry(df, strArg); }
            }
        }

        /// <summary>
        /// Thread entry for ParameterizedThreadStart, which only passes an object, so the path is
        /// cast back to string.
        /// </summary>
        private void scanDcmvf(object objArg)
        {
            string strArg = (string)objArg;
            scanDcmvf(strArg);
        }

        /// <summary>
        /// Each non-comment line of a .dcmvf list is one study path. Any exception ends the reading
        /// without a message, and the entries added so far remain.
        /// </summary>
        private void scanDcmvf(string strArg)
        {
            try
            {
                StreamReader sr = new StreamReader(strArg);
                string str;
                while (null != (str = sr.ReadLine()))
                {
                    // Empty lines are skipped before the comment check.
                    if (1 <= str.Length)
                    {
                        // The comment marker is checked before trimming, so an indented "#" line
                        // is still treated as a path. Each remaining line is trimmed and scanned
                        // as a file or folder.
                        if (str.StartsWith("#")) { continue; }
                        string s = str.Trim();
                        scanDcm(s);
                    }
                }
                sr.Close();
                sr.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// Thread entry for shortcut files, cast the same way as the .dcmvf entry.
        /// </summary>
        private void scanLnk(object objArg)
        {
            string strArg = (string)objArg;
            scanLnk(strArg);
        }

        private void scanLnk(string strArg)
        {
            // ShellLink resolves the shortcut, and its target path is scanned and recorded as the
            // study's path.
            ShellLink sl = new ShellLink(strArg);
            scanDcm(sl.TargetPath);
        }

        /// <summary>
        /// This walks the whole tree recursively. m_lstThr must already exist, because every
        /// started thread is added to it for search() to wait on.
        /// </summary>
        private void scanStudies(string strArg)
        {
            // A missing target folder starts no threads, and search() then shows an empty list.
            if (!Directory.Exists(strArg)) { return; }

            string[] astrF = Directory.GetFiles(strArg);
            // Sorting makes threads start in name order. Entries still reach m_lstSt in the order
            // the threads finish.
            Array.Sort(astrF);

            Thread thr;
            Thread thrLnk;
            string strDcmvf;
            foreach (string s in astrF)
            {
                // Each list file gets its own thread. A shortcut is skipped when a .dcmvf of the
                // same base name sits beside it, e.g. a.lnk next to a.dcmvf, so the study is not
                // listed twice.
                if (s.EndsWith(".dcmvf"))
                {
                    thr = new Thread(new ParameterizedThreadStart(scanDcmvf));
                    thr.Start(s);
                    m_lstThr.Add(thr);
                }
                else if (s.EndsWith(".lnk"))
                {
                    strDcmvf = s.Substring(0, s.Length - 4) + ".dcmvf";
                    if (File.Exists(strDcmvf)) { continue; } // .dcmvf is exist, go to next file

                    thrLnk = new Thread(new ParameterizedThreadStart(scanLnk));
                    thrLnk.Start(s);
                    m_lstThr.Add(thrLnk);
                }
            }

            // Subfolders are walked on the calling thread. Only the list files and shortcuts are
            // scanned on worker threads.
            string[] astrD = Directory.GetDirectories(strArg);
            foreach (string s in astrD) { scanStudies(s); }
        }

        /// <summary>
        /// Rebuilds the grid from m_lstSt with the current filters. search() calls it again each
        /// time more threads finish.
        /// </summary>
        private void updateList()
        {
            gvMain.Rows.Clear();
            // Columns are built once. Index 6, used by openSelected, is the Path column.
            if (7 != gvMain.Columns.Count)
            {
                gvMain.Columns.Clear();
                gvMain.Columns.Add("PatName", FormMain_str._PTNAME);
                gvMain.Columns.Add("PatId", FormMain_str._PTID);
                gvMain.Columns.Add("Mod", FormMain_str._MOD);
                gvMain.Columns.Add("DateTime", FormMain_str._STDT);
                gvMain.Columns.Add("BodyPart", FormMain_str._BODYPART);
                gvMain.Columns.Add("Accn", FormMain_str._ACCN);
                gvMain.Columns.Add("Path", FormMain_str._PATH);
            }

            // Cleared in place so the list object stays the same one across searches.
            if (null != m_lstStShow) { m_lstStShow.Clear(); }
            else { m_lstStShow = new List<StudyEntry>(); }

            // The ID filter is an exact, case-sensitive match on the trimmed text.
            string sPtId = txtBId.Text.Trim();
            DateTime dt = dtPkDate.Value.Date;
            // The date filter is half-open: from the start of dtPkDate up to the start of the day
            // after the end date. With the span unchecked this covers exactly one calendar day.
            // The span box has no effect unless chkBDate is also checked.
            DateTime dt2 = (chkBDateSpan.Checked ? dtPkDateSpan.Value.Date : dt).AddDays(1);
            string sAccn = txtBAccn.Text.Trim();

            // The lock is held for the whole loop, so scan threads trying to add entries wait
            // until the rows are built.
            lock (m_lstSt) foreach (StudyEntry se in m_lstSt)
            {
                if (chkBId.Checked)
                {
                    if (se.strPtId != sPtId) { continue; }
                }

                if (chkBDate.Checked)
                {
                    if (se.dt < dt || dt2 <= se.dt) { continue; }
                }

                if (chkBAccn.Checked)
                {
                    if (se.strAccn != sAccn) { continue; }
                }

                // astrView supplies one value per column, in the column order built above.
                gvMain.Rows.Add(se.astrView);
                m_lstStShow.Add(se);
            }

            // Sorting after filling puts the grid in date order, independent of the order in which
            // threads finished.
            gvMain.Sort(gvMain.Columns["DateTime"], ListSortDirection.Ascending);
            gvMain.Refresh();
            // Focus goes to the grid so Enter or Space opens a row straight away through
            // gvMain_KeyDown.
            gvMain.Focus();
        }

        private void search()
        {
            // Neither folder layout is valid, so the user is pointed to the settings button.
            if (!m_isIdOk && !m_isDateOk)
            {
                MessageBox.Show(this, FormMain_str.search_settingFirst);
                btnSetting.Focus();
                return;
            }
            // The emptiness checks use the untrimmed text, so a value of only spaces passes here.
            if (chkBId.Checked && txtBId.Text.Length < 1)
            {
                MessageBox.Show(this, FormMain_str.search_idEmpty);
                txtBId.Focus();
                return;
            }
            if (chkBAccn.Checked && txtBAccn.Text.Length < 1)
            {
                MessageBox.Show(this, FormMain_str.search_accnEmpty);
                txtBAccn.Focus();
                return;
            }

            bool isOk = true;
            // Only an ID or a date can choose the folder to scan. The accession number alone only
            // filters results, so at least one of those two must be checked and configured.
            if (!chkBId.Checked || !m_isIdOk)
            {
                if (!chkBDate.Checked || !m_isDateOk)
                {
                    isOk = false;
                }
            }
            if (!isOk)
            {
                // The message names only the usable criteria. With both folders valid it reads ID,
                // then "or", then date, then the "required" text.
                string str = "";
                if (m_isIdOk) { str += FormMain_str._PTID; }
                if (m_isIdOk && m_isDateOk) { str += " "  + FormMain_str._OR + " "; }
                if (m_isDateOk) { str += FormMain_str._STDA; }
                str += FormMain_str._REQUIRED;

                MessageBox.Show(this, str);
                return;
            }

            // Refresh paints at once, because the polling loop below keeps the UI thread busy.
            txtBStatus.Text = FormMain_str.search_scanning; txtBStatus.Refresh();

            // Only a default. isOk guarantees that one of the two branches below runs and replaces
            // it.
            string strTgt = appSetting.strIdDir;
            if ((chkBId.Checked) && m_isIdOk)
            {
                strTgt = appSetting.strIdDir;

                string strId = txtBId.Text.Trim();
                // With iIdPath 2, studies sit under a subfolder named after the first two ID
                // characters. For example, root D:\ids and ID AB123 give D:\ids\AB\AB123, and ID A
                // gives D:\ids\A\A. With iIdPath 1 the result is D:\ids\AB123.
                if (2 == appSetting.iIdPath)
                {
                    strTgt += "\\";
                    if (strId.Length < 2) { strTgt += strId; }
                    else { strTgt += strId.Substring(0, 2); }
                }
                // The path is joined with backslashes, and the ID is appended in the same way for
                // both layouts.
                strTgt += "\\" + strId;
            }
            else if ((chkBDate.Checked) && m_isDateOk)
            {
                strTgt = appSetting.strDateDir;
                // iDatePath 1 expects one yyyyMMdd folder per day, and 2 expects nested year,
                // month and day folders. Only the start date picks the folder, even when a span is
                // set.
                if (1 == appSetting.iDatePath) { strTgt += dtPkDate.Value.ToString(@"\\yyyyMMdd"); }
                else if (2 == appSetting.iDatePath) { strTgt += dtPkDate.Value.ToString(@"\\yyyy\\MM\\dd"); }
            }

            // Earlier results are dropped before new threads start adding to the list.
            if (null != m_lstSt) { m_lstSt.Clear(); }
            else { m_lstSt = new List<StudyEntry>(); }

            // This list only exists while a search is running and is set to null afterwards.
            m_lstThr = new List<Thread>();

            // Starts all scan threads and fills m_lstThr before the polling begins.
            scanStudies(strTgt);

            // Starting at -1 makes the first pass always refresh. With no threads the loop runs
            // once, shows 0 of 0 and an empty list, and exits.
            int iDone = -1;
            // This poll runs on the UI thread, so the form stays unresponsive apart from the
            // explicit Refresh calls. The loop exits only once every scan thread has stopped,
            // checking once a second.
            while (true)
            {
                bool isRunning = false;
                int iCntDone = 0;

                foreach (Thread thr in m_lstThr)
                {
                    // Counting stops at the first thread still running, so iCntDone counts only
                    // the finished threads at the front of the list, not every finished thread.
                    // The list refreshes only when that count changes.
                    if (System.Threading.ThreadState.Stopped == thr.ThreadState) { iCntDone++; continue; }

                    isRunning = true;
                    break;
                }

                if (iDone != iCntDone)
                {
                    // Shows finished threads against the total, for example 3 of 10.
                    txtBStatus.Text = string.Format(FormMain_str.search_loading, iCntDone, m_lstThr.Count);
                    txtBStatus.Refresh();

                    updateList();
                    iDone = iCntDone;
                }

                if (!isRunning) { break; }
                Thread.Sleep(1000);
            }
            // All threads have stopped. m_lstThr is released, and m_lstSt now holds the final
            // results.
            m_lstThr.Clear();
            m_lstThr = null;

            txtBStatus.Text = string.Format(FormMain_str.search_loaded);
            txtBStatus.Refresh();
        }

        /// <summary>
        /// The argument is wrapped in double quotes so a path with spaces reaches the viewer as one
        /// argument. The viewer is started without waiting for it, and a start failure is shown in
        /// a dialog.
        /// </summary>
        private void openWithViewer(string strArg)
        {
            try
            {
                Process proc = new Process();
                proc.StartInfo.FileName = strViewerPath;
                proc.StartInfo.Arguments = "\"" + strArg + "\"";
                proc.Start();
            }
            catch (Exception e)
            {
                Share.errMsgBox(this, e);
            }
        }

        /// <summary>
        /// isExArg true hands paths to the desktop shell, and false opens them in the viewer. Both
        /// selected cells and selected rows are collected.
        /// </summary>
        private void openSelected(bool isExArg)
        {
            if ((null == gvMain) || (null == gvMain.SelectedCells)) { return; }

            // Row indices already handled. This list makes each row open at most once across both
            // loops.
            List<int> liRow = new List<int>();

            int iRow;
            foreach (DataGridViewCell gvc in gvMain.SelectedCells)
            {
                try
                {
                    // A row with several selected cells is opened once. Indices are shared with
                    // the selected-rows loop below, so whole-row selections don't open again.
                    if (liRow.Contains(gvc.RowIndex)) { continue; }
                    iRow = gvc.RowIndex;
                    liRow.Add(iRow);

                    // Negative indices and rows past the last filtered entry are skipped.
                    if (iRow < 0) { continue; }
                    if (m_lstStShow.Count <= iRow) { continue; }
                    // Column 6 is the Path column built in updateList, so the path is read from
                    // the grid row as displayed after sorting.
                    string strPath = gvMain[6, iRow].Value.ToString();
                    if (null == strPath) { continue; }
                    if (strPath.Length < 1) { continue; }

                    // The Explorer variant hands the path to the shell, which opens folders in
                    // Explorer.
                    if (isExArg) { Share.openShell(strPath); }
                    else { openWithViewer(strPath); }
                }
                catch (Exception e)
                {
                    Share.errMsgBox(this, e);
                }
            }

            // Whole-row selections may include rows not reached through SelectedCells. Rows
            // already opened are skipped.
            foreach (DataGridViewRow gvr in gvMain.SelectedRows)
            {
                try
                {
                    if (liRow.Contains(gvr.Index)) { continue; }
                    iRow = gvr.Index;
                    liRow.Add(iRow);

                    if (iRow < 0) { continue; }
                    if (m_lstStShow.Count <= iRow) { continue; }
                    string strPath = gvMain[6, iRow].Value.ToString();
                    if (null == strPath) { continue; }
                    if (strPath.Length < 1) { continue; }

                    if (isExArg) { Share.openShell(strPath); }
                    else { openWithViewer(strPath); }
                }
                catch (Exception e)
                {
                    Share.errMsgBox(this, e);
                }
            }
        }

        /// <summary>
        /// Opens every filtered entry, one viewer launch each, in m_lstStShow order rather than the
        /// grid's sorted order. Nothing happens before the first search.
        /// </summary>
        private void openAll()
        {
            if (null == m_lstStShow) { return; }

            foreach (StudyEntry se in m_lstStShow)
            {
                if (null == se) { continue; }

                openWithViewer(se.strPath);
            }
        }

        /// <summary>
        /// Only the form's direct child controls get the font explicitly. A null font changes
        /// nothing.
        /// </summary>
        private void setFont(Font fontArg)
        {
            if (null == fontArg) { return; }

            foreach (Control c in Controls)
            {
                if (null == c) { continue; }
                c.Font = fontArg;
            }
        }

        /// <summary>
        /// Lays out the whole form by hand: search fields along the top, status and grid below
        /// them, and a button column on the right.
        /// </summary>
        private void onResized()
        {
            // Button heights and widths scale with the combo height, so font changes resize the
            // button column too.
            int cy = (int)(cmBLang.Height * 1.2);
            int cx = cy * 4;

            // This leaves 12 px margins on both sides and a 6 px gap before the button column.
            txtBStatus.Width = ClientSize.Width - 12 - cx - 6 - 12;
            gvMain.Width = txtBStatus.Width;

            // The ID, date, span and accession fields share 11 units (2+3+3+3). The integer
            // division truncates before the result becomes a double. For example, a 634-wide
            // client with a 20-high combo gives cy 24, cx 96, grid width 508, and with a 20-wide
            // label1, unit (508-20-24)/11 = 42.
            double unit = (gvMain.Width - label1.Width - 24) / 11;

            txtBId.Left = 12;
            chkBId.Left = 12;
            txtBId.Width = (int)(unit * 2);
            chkBId.Width = (int)(unit * 2);

            dtPkDate.Left = txtBId.Right + 6;
            chkBDate.Left = dtPkDate.Left;
            dtPkDate.Width = (int)(unit * 3);
            chkBDate.Width = (int)(unit * 3);

            label1.Left = dtPkDate.Right + 6;

            dtPkDateSpan.Left = label1.Right + 6;
            chkBDateSpan.Left = dtPkDateSpan.Left;
            dtPkDateSpan.Width = (int)(unit * 3);
            chkBDateSpan.Width = (int)(unit * 3);

            txtBAccn.Left = dtPkDateSpan.Right + 6;
            chkBAccn.Left = txtBAccn.Left;
            txtBAccn.Width = (int)(unit * 3);
            chkBAccn.Width = (int)(unit * 3);

            chkBId.Top = 12;
            chkBDate.Top = chkBId.Top;
            chkBDateSpan.Top = chkBId.Top;
            chkBAccn.Top = chkBId.Top;

            txtBId.Top = chkBId.Bottom + 6;
            dtPkDate.Top = txtBId.Top;
            dtPkDateSpan.Top = txtBId.Top;
            txtBAccn.Top = txtBId.Top;

            txtBStatus.Top = txtBId.Bottom + 6;

            gvMain.Top = txtBStatus.Bottom + 6;
            // The grid fills the rest of the client height, leaving a 12 px bottom margin.
            gvMain.Height = ClientSize.Height - 12 - gvMain.Top;

            btnSearch.Width = cx;
            btnOpen.Width = cx;
            btnOpenEx.Width = cx;
            btnClose.Width = cx;
            btnCloseViewer.Width = cx;
            btnFont.Width = cx;
            btnSetting.Width = cx;
            cmBLang.Width = cx;
            btnAbout.Width = cx;

            btnSearch.Left = ClientSize.Width - 12 - cx;
            btnOpen.Left = btnSearch.Left;
            btnOpenEx.Left = btnSearch.Left;
            btnClose.Left = btnSearch.Left;
            btnCloseViewer.Left = btnSearch.Left;
            btnFont.Left = btnSearch.Left;
            btnSetting.Left = btnSearch.Left;
            label2.Left = btnSearch.Left;
            cmBLang.Left = btnSearch.Left;
            btnAbout.Left = btnSearch.Left;

            btnSearch.Top = 12;
            // The five action buttons are twice the base height. Font, Setting and About are one
            // unit high.
            btnSearch.Height = cy * 2;
            btnOpen.Top = btnSearch.Bottom + 6;
            btnOpen.Height = cy * 2;
            btnOpenEx.Top = btnOpen.Bottom + 6;
            btnOpenEx.Height = cy * 2;
            btnClose.Top = btnOpenEx.Bottom + 6;
            btnClose.Height = cy * 2;
            btnCloseViewer.Top = btnClose.Bottom + 6;
            btnCloseViewer.Height = cy * 2;
            btnFont.Top = btnCloseViewer.Bottom + 6;
            btnFont.Height = cy;
            btnSetting.Top = btnFont.Bottom + 6;
            btnSetting.Height = cy;
            label2.Top = btnSetting.Bottom + 6;
            cmBLang.Top = label2.Bottom + 3;
            btnAbout.Top = cmBLang.Bottom + 6;
            btnAbout.Height = cy;
        }

        /// <summary>
        /// Runs the program's own command-line arguments once, after the form has been shown.
        /// </summary>
        public void onIdle(object sender, EventArgs e)
        {
            // Skips the call if an earlier call is still in progress.
            if (m_isIdling) { return; }

            try
            {
                if (m_isShown)
                {
                    // Command-line arguments run once, after the form has first been activated.
                    // Element 0 is the executable path and is skipped.
                    if (!m_isCmdDone)
                    {
                        string[] astrArg = Environment.GetCommandLineArgs();
                        if ((null != astrArg) && (1 < astrArg.Length))
                        {
                            string[] astrCmd = new string[astrArg.Length - 1];
                            Array.Copy(astrArg, 1, astrCmd, 0, astrArg.Length - 1);

                            commander(astrCmd);
                        }
                        m_isCmdDone = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Share.errMsgBox(this, ex);
            }
            finally
            {
                m_isIdling = false;
            }
        }

        private void timerMain_Tick(object sender, EventArgs e)
        {
            // commander can show message boxes and calls Refresh, which pump messages. This guard
            // keeps a nested Tick from running the same command twice.
            if (m_isTicking) { return; }
            m_isTicking = true;

            try
            {
                if (null != m_astrCmd)
                {
                    commander(m_astrCmd);
                    // Cleared only after commander returns, so a failing command is not retried,
                    // because the catch follows.
                    m_astrCmd = null;
                }
            }
            catch (Exception ex)
            {
                Share.errMsgBox(this, ex);
            }
            finally
            {
                m_isTicking = false;
            }
        }

        /// <summary>
        /// Restores layout, language selection and font, then prepares the IPC client used to query
        /// the viewer.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            try
            {
                // Restores the saved position and size through the toolkit helper. 634 by 478 is
                // the size passed alongside them.
                ui_prinerix.Wnd.setWithinScreen(this, appSetting.ptFormMain, appSetting.szFormMain, new Size(634, 478));

                // Combo index 0 means the default culture, and an empty strLang is stored for it.
                // Index 1 is "en" and 2 is "ja", matching cmBLang_SelectedIndexChanged.
                int iLang = 0;
                switch (appSetting.strLang)
                {
                    case "en": iLang = 1; break;
                    case "ja": iLang = 2; break;
                }
                // Keeps the index inside the combo's items. A setting that is neither en nor ja
                // stays at 0.
                if (iLang < 0) { iLang = 0; }
                if (cmBLang.Items.Count <= iLang) { iLang = 0; }
                cmBLang.SelectedIndex = iLang;

                // The font is applied before onResized, because the layout is derived from the
                // combo height, which follows the font.
                setFont(appSetting.fontAll);
                onResized();

                try
                {
                    // Registering a second IPC channel throws. The error is ignored so that later
                    // loads still reach the client type registration.
                    ChannelServices.RegisterChannel(new IpcChannel(), false);
                }
                catch { }

                try
                {
                    // This must be registered before getILevelViewer runs. Once registered, `new
                    // RemObjViewer()` gives a proxy to the viewer's object at STR_IPC_URL instead
                    // of a local instance.
                    RemotingConfiguration.RegisterWellKnownClientType(typeof(RemObjViewer), STR_IPC_URL);
                }
                catch { }
            }
            catch { }
        }

        /// <summary>
        /// Every activation sets the flag. Only the first one matters, because nothing sets it back
        /// to false.
        /// </summary>
        private void FormMain_Activated(object sender, EventArgs e)
        {
            try
            {
                m_isShown = true;
            }
            catch (Exception ex)
            {
                Share.errMsgBox(this, ex);
            }
        }

        /// <summary>
        /// Window placement is saved on every close. Errors are ignored so that closing always goes
        /// ahead.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                appSetting.ptFormMain = Location;
                appSetting.szFormMain = Size;
                appSetting.Save();
            }
            catch { }
        }

        private void FormMain_Resize(object sender, EventArgs e)
        {
            try
            {
                onResized();
            }
            catch (Exception ex)
            {
                Share.errMsgBox(this, ex);
            }
        }

        /// <summary>
        /// Guards against a second wheel event arriving while the font is being saved and the
        /// layout redone.
        /// </summary>
        private bool m_isCtrlWheel;
        private void FormMain_MouseWheel(object sender, MouseEventArgs e)
        {
            // Plain wheel turns are left to the controls. Only Ctrl plus the wheel zooms.
            if ((Control.ModifierKeys & Keys.Control) != Keys.Control) { return; }
            if (m_isCtrlWheel) { return; }

            try
            {
                m_isCtrlWheel = true;

                // The current saved font is the base, so each notch steps from the last saved
                // size.
                Font fontBase = appSetting.fontAll;
                float flSzOld = fontBase.SizeInPoints;
                float flSzNew = 0;

                // This steps to the next listed size, clamped to 6 and 72. For example, 10.5 pt
                // goes up to 11 and down to 10, and 72 stays at 72 going up.
                if (0 < e.Delta)
                {
                    for (int i = 0; i < afSizeFont.Length; i++)
                    {
                        if (flSzOld < afSizeFont[i]) { flSzNew = afSizeFont[i]; break; }
                    }
                    if (0 == flSzNew) { flSzNew = afSizeFont[afSizeFont.Length - 1]; }
                }
                else
                {
                    for (int i = afSizeFont.Length - 1; 0 <= i; i--)
                    {
                        if (afSizeFont[i] < flSzOld) { flSzNew = afSizeFont[i]; break; }
                    }
                    if (0 == flSzNew) { flSzNew = afSizeFont[0]; }
                }

                // Only the size changes. The family and style are kept.
                Font fontNew = new Font(fontBase.FontFamily, flSzNew, fontBase.Style);
                // The new size is saved immediately, so it survives a restart even without a
                // normal close.
                appSetting.fontAll = fontNew;
                appSetting.Save();

                setFont(fontNew);
                onResized();
            }
            catch (Exception ex)
            {
                Share.errMsgBox(this, ex);
            }
            finally
            {
                m_isCtrlWheel = false;
            }
        }

        /// <summary>
        /// The text box is enabled only while its box is checked, and it takes focus when enabled.
        /// This also happens when commander checks the box.
        /// </summary>
        private void chkBId_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                txtBId.Enabled = chkBId.Checked;
                if (txtBId.Enabled) { txtBId.Focus(); }
            }
            catch (Exception ex)
            {
                Share.errMsgBox(this, ex);
            }
        }

        /// <summary>
        /// Same pairing for the start-date picker.
        /// </summary>
        private void chkBDate_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                dtPkDate.Enabled = chkBDate.Checked;
                if (dtPkDate.Enabled) { dtPkDate.Focus(); }
            }
            catch (Exception ex)
            {
                Share.errMsgBox(this, ex);
            }
        }

        /// <summary>
        /// Same pairing for the end-date picker. The span is still ignored unless chkBDate is
        /// checked.
        /// </summary>
        private void chkBDateSpan_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                dtPkDateSpan.Enabled = chkBDateSpan.Checked;
                if (dtPkDateSpan.Enabled) { dtPkDateSpan.Focus(); }
            }
            catch (Exception ex)
            {
                Share.errMsgBox(this, ex);
            }
        }

        /// <summary>
        /// Same pairing for the accession number field.
        /// </summary>
        private void chkBAccn_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                txtBAccn.Enabled = chkBAccn.Checked;
                if (txtBAccn.Enabled) { txtBAccn.Focus(); }
            }
            catch (Exception ex)
            {
                Share.errMsgBox(this, ex);
            }
        }

        /// <summary>
        /// Also the form's AcceptButton, so Enter in the search fields starts a search.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                search();
            }
            catch (Exception ex)
            {
                Share.errMsgBox(this, ex);
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                openSelected(false);
            }
            catch (Exception ex)
            {
                Share.errMsgBox(this, ex);
            }
        }

        private void btnOpenEx_Click(object sender, EventArgs e)
        {
            try
            {
                openSelected(true);
            }
            catch (Exception ex)
            {
                Share.errMsgBox(this, ex);
            }
        }

        /// <summary>
        /// Opens every selected row, not just the one that was double-clicked.
        /// </summary>
        private void gvMain_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                openSelected(false);
            }
            catch (Exception ex)
            {
                Share.errMsgBox(this, ex);
            }
        }

        /// <summary>
        /// Enter or Space in the grid opens the selection in the viewer, as the Open button does.
        /// </summary>
        private void gvMain_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Space))
                {
                    openSelected(false);
                    return;
                }
            }
            catch (Exception ex)
            {
                Share.errMsgBox(this, ex);
            }
        }

        /// <summary>
        /// Sends the close-all-windows command only when a running viewer answered with a window
        /// state.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                int iLv = getILevelViewer();
                // Closing windows or the viewer is only attempted when the viewer reports a window
                // state.
                if (2 <= iLv) { openWithViewer("/CloseAllWnd"); }
            }
            catch (Exception ex)
            {
                Share.errMsgBox(this, ex);
            }
        }

        /// <summary>
        /// Asks a running viewer to exit, under the same level condition as closing its windows.
        /// </summary>
        private void btnCloseViewer_Click(object sender, EventArgs e)
        {
            try
            {
                int iLv = getILevelViewer();
                if (2 <= iLv) { openWithViewer("/Exit"); }
            }
            catch (Exception ex)
            {
                Share.errMsgBox(this, ex);
            }
        }

        /// <summary>
        /// The dialog starts from the saved font. Cancelling changes nothing, and OK saves the
        /// choice, applies it to the controls and redoes the layout.
        /// </summary>
        private void btnFont_Click(object sender, EventArgs e)
        {
            try
            {
                FontDialog fontD = new FontDialog();
                fontD.Font = appSetting.fontAll;
                if (DialogResult.OK != fontD.ShowDialog(this))
                {
                    fontD.Dispose();
                    return;
                }

                Font fontOld = fontD.Font;
                fontD.Dispose();
                appSetting.fontAll = fontD.Font;
                appSetting.Save();

                setFont(fontOld);
                onResized();
            }
            catch (Exception ex)
            {
                Share.errMsgBox(this, ex);
            }
        }

        /// <summary>
        /// checkSetting runs after the dialog closes, so the Search button and the folder flags
        /// reflect whatever the dialog changed.
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            try
            {
                FormSetting fs = new FormSetting();
                fs.ShowDialog(this);
                checkSetting();
            }
            catch (Exception ex)
            {
                Share.errMsgBox(this, ex);
            }
        }

        /// <summary>
        /// Stores the chosen language. The prompt is shown before storing, and the new value is
        /// saved along with the other settings later.
        /// </summary>
        private void cmBLang_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex is set during Load, before Activated sets m_isShown. That keeps
                // the initial selection from prompting or rewriting the setting.
                if (m_isShown)
                {
                    MessageBox.Show(this, FormMain_str.cmBLang_SelectedIndexChanged_Msg, STR_APPNAME);

                    switch (cmBLang.SelectedIndex)
                    {
                        case 1: appSetting.strLang = "en"; break;
                        case 2: appSetting.strLang = "ja"; break;
                        // Index 0 stores an empty string, which the constructor treats as the
                        // default culture.
                        default: appSetting.strLang = ""; break;
                    }
                }
            }
            catch (Exception ex)
            {
                Share.errMsgBox(this, ex);
            }
        }

        /// <summary>
        /// Shows the About box modally, owned by this form.
        /// </summary>
        private void btnAbout_Click(object sender, EventArgs e)
        {
            try
            {
                AboutBoxPacsClient fa = new AboutBoxPacsClient();
                fa.ShowDialog(this);
            }
            catch (Exception ex)
            {
                Share.errMsgBox(this, ex);
            }
        }

        /// <summary>
        /// Closes the form through the normal path, so FormMain_FormClosing still saves window
        /// placement.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                Share.errMsgBox(this, ex);
            }
        }
    }
}
