/*
 * Copies and deletes files found under a list of target folders, one file per timer tick, so the
 * window stays responsive and a run can be paused, stopped, or resumed after a restart.
 * btnStart_Click checks the settings in prepairStart, which builds the name, extension and date
 * filters and compiles both output path commands, then sets isStarted to enable timerMain. Each
 * timerMain_Tick calls processOneFile and applies the retry, skip or abort policy to the ProcRet
 * it returns. The walk position is shared state: m_iCurRootDir picks the target, m_lstAstrDir and
 * m_lstICurDirPos form a stack of sorted subfolder lists, and m_astrFile with m_iFilePos points at
 * the next file. Settings and counters are written to m_ini as they change; closing during a run
 * saves it under a timestamped name, and the next launch starts a process for each such file,
 * which reloads it and rebuilds the walk from the last succeeded path with resumeLstDir.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel.Design;
using System.Drawing;
using System.Threading;
using FileSysPrinerix;
using misc;
using path_scr;
using dcm_lib;

namespace file_mover
{
	public partial class FormMain : Form
	{
		/// <summary>
		/// Header a settings file must begin with: btnSave_Click writes it as the first line, and
		/// loadSetting rejects any file whose first line does not start with it.
		/// </summary>
		public const string STR_DCMM_LINE1 = "# File Mover Setting Files";

		/// <summary>
		/// Outcome of one processOneFile call. A default instance (all null or false) means the
		/// file was handled or filtered out and there is nothing to report. isFailed drives the
		/// retry logic in timerMain_Tick, isFinished ends the run, and a non-null strMsg is logged
		/// and possibly shown.
		/// </summary>
		public class ProcRet
		{
			public string strPath;
			public bool isFailed;
			public bool isFinished;
			public string strMsg;

			public ProcRet()
			{
				strPath = null;
				isFailed = false;
				isFinished = false;
				strMsg = null;
			}

			/// <summary>
			/// strPath is left null by this constructor.
			/// </summary>
			public ProcRet(bool isFailedArg, bool isFinishedArg, string strMsgArg)
			{
				isFailed = isFailedArg;
				isFinished = isFinishedArg;
				strMsg = strMsgArg;
			}
		}

		#region var

		#region Related to param during processing
		//for Reuse
		int          m_iCurRootDir;    // Index on list for targets called from lstBTarget
		/// <summary>
		/// Each entry holds the sorted subfolders of the folder chosen one level up, with entry 0
		/// holding the children of the current root. processOneFile pushes and pops this list and
		/// m_lstICurDirPos together, so together they describe the depth-first position under the
		/// root.
		/// </summary>
		List<string[]> m_lstAstrDir;   // All of Dir list which will be searched
		/// <summary>
		/// Example: with m_lstAstrDir = [[A, B, C], [B\x, B\y]] and positions [1, 0], the current
		/// folder is B\x.
		/// </summary>
		List<int>    m_lstICurDirPos;  // [index] on m_lstAstrDir[index]
		                               // = IndexOf(m_lstAstrDir[index][CurDirPos])
		string[]     m_astrFile;       // file list which will be searched
		/// <summary>
		/// Advanced by timerMain_Tick after a success, a filtered-out file, or a skip.
		/// processOneFile itself only resets it to 0 when it loads a new file list.
		/// </summary>
		int          m_iFilePos;       // [index] on m_astrFil[index]
		/// <summary>
		/// While this is non-zero the same file is being retried. The scanned, DICOM and processed
		/// counters are then not increased again, and ticks wait numInterval seconds between
		/// attempts.
		/// </summary>
		int          m_iTryTimes;      // try count for the same file
		/// <summary>
		/// Compared in timerMain_Tick with numInterval.Value seconds to space out retries.
		/// </summary>
		DateTime     m_dtPrevError;    // prev failed time

		/// <summary>
		/// The three counters are normally set through their properties, which also refresh the
		/// read-only boxes and store the value in m_ini so a resumed run can continue counting.
		/// </summary>
		int          m_iScannedCount;  // count of scanned
		int          m_iDicomCount;    // count of Dicom
		int          m_iProcessedCount;//count of processed

		//for 1st Output
		string       m_strOutDir1;     // backslash is trimmed
		/// <summary>
		/// Compiled by PathCmd.analizePathCmd in prepairStart, then used by PathCmd.calcPath for
		/// every copied file.
		/// </summary>
		List<PathCmd> m_lstCmd1;        // PathCmd collection for processing

		//for 2nd Output
		string       m_strOutDir2;     // backslash is trimmed
		List<PathCmd> m_lstCmd2;        // PathCmd collection for processing
		#endregion

		#region Related to init
		/// <summary>
		/// Lives under LocalApplicationData\ProductName\ini and is created by the constructor if
		/// missing. Every file here except default.ini is treated by myShown as an unfinished run.
		/// </summary>
		string       m_strIniDir;     // absolute path for ini-fld
		/// <summary>
		/// Given a unique millisecond timestamp name in the constructor. The ini is saved here only
		/// when the form closes while a run is active, so the next launch can resume it.
		/// </summary>
		string       m_strPathIni;    // absolute path for autosave ini-file
		/// <summary>
		/// Loaded at construction to restore the form, and saved to on close when no run is active.
		/// </summary>
		string       m_strPathIniDefault;

		/// <summary>
		/// Receives each setting and progress value as it changes, for example the counters,
		/// isPaused and the last succeeded path. It is only saved to disk in FormMain_FormClosing.
		/// </summary>
		IniFile      m_ini;              //send data to the other

		//flag fo display onece
		bool         m_isShown;

		/// <summary>
		/// Backing field for isStarted. ini() writes it directly because the property setter
		/// touches controls and m_ini.
		/// </summary>
		bool         m_isStarted;
		bool         m_isPaused;
		// whether Timer is processing
		bool         m_isTicking;

		/// <summary>
		/// Set by btnStart_Click to its isGuiArg. It is false only for runs started from a
		/// command-line settings file, and finish_Processing then closes the form after a normal
		/// finish.
		/// </summary>
		bool         m_isVerbose;

		//filter
		int          m_iStart;        //start date
		int          m_iEnd;          //   end date
		/// <summary>
		/// Whitespace-separated tokens from txtBName, with empty ones dropped.
		/// </summary>
		string[]     m_astrName;
		/// <summary>
		/// Tokens from txtBExt, each given a leading '.' by prepairStart if it lacks one.
		/// </summary>
		string[]     m_astrExt;

		//Initialy loded lang : 
		//					"en" for en-US
		//					"ja" for ja-JP
		//					"" or null for Language in Control Panel
		public string strLang;

		/// <summary>
		/// The constructor checks dtInstall here to decide whether to upgrade the settings.
		/// </summary>
		Properties.Settings appSetting = Properties.Settings.Default;
		#endregion
		#endregion

		#region properties

		//! property
		public	bool		isStarted		{ get {				return m_isStarted;				}
											  // Setting true enables the timer and the pause
											  // button. Setting false disables the timer first,
											  // but the isPaused = false call that follows
											  // re-enables it, so ticks keep arriving and
											  // timerMain_Tick handles them through its !isStarted
											  // check.
											  set {
													if (value) {
														timerMain	.Enabled	= true;
														btnStart	.Text		= FormMain_str._BTN_STOP;
														isPaused					= false;
														btnPause	.Enabled	= true;
													} else {
														timerMain	.Enabled	= false;
														btnStart	.Text		= FormMain_str._BTN_START;
														isPaused					= false;
														btnPause	.Enabled	= false;
													}
													m_isStarted					= value;
											}
										}
		//! property
		public	bool		isPaused		{ get {				return m_isPaused;				}
											  // Pausing only disables the timer; the walk position
											  // is untouched, so resuming continues with the same
											  // file. The value goes to m_ini so that a resumed
											  // run restarts paused.
											  set {
													if (value) {
														timerMain	.Enabled	= false;
														btnPause	.Text		= FormMain_str._BTN_RESUME;
													} else {
														timerMain	.Enabled	= true;
														btnPause	.Text		= FormMain_str._BTN_PAUSE;
													}
													m_isPaused					= value;
													m_ini.writeString("isPaused", m_isPaused.ToString());
											}
										}
		//! property
		public	int		iScannedCount	{ get {				return m_iScannedCount;			}
										  // Refresh repaints at once because processing runs on
										  // the UI thread inside a tick, where normal repaint
										  // messages wait. The same pattern is used by the other
										  // two counter properties.
										  set {
														m_iScannedCount				= value;
														txtBScannedCount	.Text	= m_iScannedCount.ToString();
														txtBScannedCount	.Refresh();
														m_ini.writeString("iScannedCount", m_iScannedCount.ToString());
											}
		}
		//! property
		public	int		iDicomCount		{ get {				return m_iDicomCount;			}
										  set {
														m_iDicomCount				= value;
														txtBDicomCount		.Text	= m_iDicomCount.ToString();
														txtBDicomCount		.Refresh();
														m_ini.writeString("iDicomCount", m_iDicomCount.ToString());
											}
		}
		//! property
		public	int		iProcessedCount	{ get {				return m_iProcessedCount;			}
										  set {
														m_iProcessedCount			= value;
														txtBProcessedCount	.Text	= m_iProcessedCount.ToString();
														txtBProcessedCount	.Refresh();
														m_ini.writeString("iProcessedCount", m_iProcessedCount.ToString());
											}
		}
		#endregion

		#region funcs

		/// <summary>
		/// Called by the constructor after InitializeComponent. It writes backing fields directly
		/// so that no property setter touches controls or m_ini during construction.
		/// </summary>
		void ini()
		{
		//for Reuse
			m_iCurRootDir	= 0;      // Index on list for targets called from lstBTarget

		//for 1st Output
			m_strOutDir1		= "";      // backslash is trimmed

		//for 2nd Output
			m_strOutDir2		= "";      // backslash is trimmed

		//flag fo display onece
			m_dtPrevError	= DateTime.Now;

			m_isShown		= false;

			m_isStarted		= false;
			m_isPaused		= false;

			m_isTicking		= false;

			m_isVerbose		= true;

			//filter
			m_iStart		= 20000101;        //start date
			m_iEnd			= 20000101;        //   end date
		}

		/// <summary>
		/// The counters are reset through their fields, so their text boxes keep the old numbers
		/// until the next property set. Selecting index 0 raises lstBTarget_SelectedIndexChanged,
		/// which refreshes the edit box.
		/// </summary>
		void clearAll()
		{
			m_iCurRootDir		= 0;
			lstBTarget.SelectedIndex = 0;
			m_iScannedCount		= 0;
			m_iDicomCount		= 0;
			m_iProcessedCount	= 0;
		}

		/// <summary>
		/// Resets the walk to the top of the current root. The null m_astrFile makes the next
		/// processOneFile list the root's own files first.
		/// </summary>
		void clearEntry()
		{
			m_lstAstrDir    = new List<string[]>();
			m_lstICurDirPos = new List<int>();
			m_astrFile		= null;
			m_iFilePos		= 0;
			m_iTryTimes		= 0;
		}

		//could return null
		string getStrCurRoot()
		{
			// m_iCurRootDir must be a valid index into lstBTarget.
			return lstBTarget.Items[m_iCurRootDir].ToString();
		}

		//could return null
		string getStrCurDir()
		{
		// Clear irregular situation
			int	i_Last	= m_lstICurDirPos.Count - 1;
			// An empty folder stack means the walk is still in the root itself.
			if (i_Last < 0) { return lstBTarget.Items[m_iCurRootDir].ToString(); }
			// The folder on top of the stack: the last level's array, indexed by that level's
			// position.
			return	m_lstAstrDir [i_Last] [m_lstICurDirPos[i_Last]];
		}

		//could return null
		string getStrCurFile()
		{
		// Clear irregular situation
			if (m_astrFile == null || m_iFilePos < 0 || m_astrFile.Length <= m_iFilePos) { return null; }
			// Any out-of-range position yields null, which processOneFile reports as a failure.
			return	m_astrFile [m_iFilePos];
		}

		/// <summary>
		/// Adds targets to lstBTarget without clearing it, so a caller reloading into a used form
		/// must clear it first, as myShown does. Process 1 keys lack the "1" suffix ("chkBCopy" for
		/// chkBCopy1), and the interval key is spelled "numInverval"; saveFormToIni uses the same
		/// keys. Setting Checked raises the CheckedChanged handlers, which enable or disable the
		/// dependent controls.
		/// </summary>
		void loadFormFromIni()
		{
			Top					= m_ini.readInt("iWndTop",	0);
			Left				= m_ini.readInt("iWndLeft",	0);

			string	str_target	= m_ini.readString("lstBTarget",	"");
			if (str_target != null && 0 < str_target.Length) {
				char [] ac_delm	= { '\t' };
				// Entries are tab-separated, as saveFormToIni writes them. Empty pieces become
				// blank entries, which prepairStart removes before a run.
				string [] astr_o	= str_target.Split(ac_delm);
				foreach (string str in astr_o) {
					lstBTarget.Items.Add(str);
				}
			}

			chkBDate		.Checked	= m_ini.readBool("chkBDate",		false);
			chkBDateOut		.Checked	= m_ini.readBool("chkBDateOut",		false);

			try {
				// The stored text comes from DateTime.ToString in the current culture. Text that
				// cannot be parsed falls back to the current time instead of aborting the load.
				dtPkStart.Value			= Convert.ToDateTime(m_ini.readString("dtPkStart",		DateTime.Now.ToString()));
			} catch {
				dtPkStart.Value			= DateTime.Now;
			}
			try {
				dtPkEnd	.Value			= Convert.ToDateTime(m_ini.readString("dtPkEnd",		DateTime.Now.ToString()));
			} catch {
				dtPkEnd	.Value			= DateTime.Now;
			}

			chkBName		.Checked	= m_ini.readBool("chkBName",		false);
			chkBNameOut		.Checked	= m_ini.readBool("chkBNameOut",		false);
			txtBName		.Text		= m_ini.readString("txtBName",		"");
			chkBExt			.Checked	= m_ini.readBool("chkBExt",			false);
			chkBExtOut		.Checked	= m_ini.readBool("chkBExtOut",		false);
			txtBExt			.Text		= m_ini.readString("txtBExt",		"");

			chkBCopy1		.Checked	= m_ini.readBool("chkBCopy",		false);
			chkBDele1		.Checked	= m_ini.readBool("chkBDele",		false);
			txtBOutDir1		.Text		= m_ini.readString("txtBOutDir",	"");
			// Both radio buttons share grpBOutPath1, and checking one unchecks the other. Default
			// is applied first, so a stored Custom = true wins.
			rBtnDefault1	.Checked	= m_ini.readBool("rBtnDefault",		true);
			rBtnCustom1		.Checked	= m_ini.readBool("rBtnCustom",		false);
			txtBPathCmd1	.Text		= m_ini.readString("txtBPathCmd",	"");
			chkBAddExt1		.Checked	= m_ini.readBool("chkBAddExt1",		true);

			chkBCopy2		.Checked	= m_ini.readBool("chkBCopy2",		false);
			chkBDele2		.Checked	= m_ini.readBool("chkBDele2",		false);
			txtBOutDir2		.Text		= m_ini.readString("txtBOutDir2",	"");
			rBtnDefault2	.Checked	= m_ini.readBool("rBtnDefault2",	true);
			rBtnCustom2		.Checked	= m_ini.readBool("rBtnCustom2",		false);
			txtBPathCmd2	.Text		= m_ini.readString("txtBPathCmd2",	"");
			chkBAddExt2		.Checked	= m_ini.readBool("chkBAddExt2",		true);

			chkBIgnoreError	.Checked	= m_ini.readBool("chkBIgnoreError",	false);
			rBtnDlg			.Checked	= m_ini.readBool("rBtnDlg",			true);
			rBtnRepeat		.Checked	= m_ini.readBool("rBtnRepeat",		false);
			// Values are clamped to the control's range because NumericUpDown.Value throws outside
			// Minimum and Maximum. numInterval has a minimum of 1.
			numRepeat		.Value		= Share.withinMaxMin((decimal)m_ini.readInt("numRepeat",		5),		numRepeat		.Maximum,	numRepeat		.Minimum);
			numInterval		.Value		= Share.withinMaxMin((decimal)m_ini.readInt("numInverval",	5),		numInterval		.Maximum,	numInterval		.Minimum);

			{			// Misc
				int iLang	= m_ini.readInt("cmBLang",	0);
				// A stored index that is missing or out of range falls back to item 0.
				if (iLang < 0 || cmBLang.Items.Count <= iLang) { iLang = 0; }
				cmBLang		.SelectedIndex		= iLang;
				chkBTip		.Checked			= m_ini.readBool("chkBTip",			true);
				// Set explicitly because chkBTip_CheckedChanged does not fire when the loaded
				// value equals the current one.
				tipMain		.Active				= chkBTip.Checked;
				chkBConfirm	.Checked			= m_ini.readBool("chkBConfirm",		false);
			}
		}

		/// <summary>
		/// Uses the same keys as loadFormFromIni. isStarted and isPaused are stored too, so an ini
		/// saved on close records whether the run was active.
		/// </summary>
		void saveFormToIni()
		{
			m_ini.writeString("iWndTop",		this.Top					.ToString());
			m_ini.writeString("iWndLeft",		this.Left					.ToString());

			string	str_target	= "";
			foreach (object obj in lstBTarget.Items) {
				// The tab goes only between items, so a single target is stored without any
				// separator.
				if (0 < str_target.Length) { str_target	+= "\t"; }
				str_target	+= obj.ToString();
			}
			m_ini.writeString("lstBTarget",		str_target);

			m_ini.writeString("chkBDate",		chkBDate					.Checked.ToString());
			m_ini.writeString("chkBDateOut",	chkBDateOut					.Checked.ToString());
			m_ini.writeString("dtPkStart",		dtPkStart					.Value	.ToString());
			m_ini.writeString("dtPkEnd",		dtPkEnd						.Value	.ToString());
			m_ini.writeString("chkBName",		chkBName					.Checked.ToString());
			m_ini.writeString("chkBNameOut",	chkBNameOut					.Checked.ToString());
			m_ini.writeString("txtBName",		txtBName					.Text);
			m_ini.writeString("chkBExt",		chkBExt						.Checked.ToString());
			m_ini.writeString("chkBExtOut",		chkBExtOut					.Checked.ToString());
			m_ini.writeString("txtBExt",		txtBExt						.Text);

			m_ini.writeString("chkBCopy",		chkBCopy1					.Checked.ToString());
			m_ini.writeString("chkBDele",		chkBDele1					.Checked.ToString());
			m_ini.writeString("txtBOutDir",		txtBOutDir1					.Text);
			m_ini.writeString("rBtnDefault",	rBtnDefault1				.Checked.ToString());
			m_ini.writeString("rBtnCustom",		rBtnCustom1					.Checked.ToString());
			m_ini.writeString("txtBPathCmd",	txtBPathCmd1				.Text);
			m_ini.writeString("chkBAddExt1",	chkBAddExt1					.Checked.ToString());

			m_ini.writeString("chkBCopy2",		chkBCopy2					.Checked.ToString());
			m_ini.writeString("chkBDele2",		chkBDele2					.Checked.ToString());
			m_ini.writeString("txtBOutDir2",	txtBOutDir2					.Text);
			m_ini.writeString("rBtnDefault2",	rBtnDefault2				.Checked.ToString());
			m_ini.writeString("rBtnCustom2",	rBtnCustom2					.Checked.ToString());
			m_ini.writeString("txtBPathCmd2",	txtBPathCmd2				.Text);
			m_ini.writeString("chkBAddExt2",	chkBAddExt2					.Checked.ToString());

			m_ini.writeString("chkBIgnoreError",chkBIgnoreError				.Checked.ToString());
			m_ini.writeString("rBtnDlg",		rBtnDlg						.Checked.ToString());
			m_ini.writeString("rBtnRepeat",		rBtnRepeat					.Checked.ToString());
			m_ini.writeString("numRepeat",		numRepeat					.Value	.ToString());
			m_ini.writeString("numInverval",	numInterval					.Value	.ToString());

			m_ini.writeString("cmBLang",		cmBLang						.SelectedIndex.ToString());
			m_ini.writeString("chkBTip",		chkBTip						.Checked.ToString());
			m_ini.writeString("chkBConfirm",	chkBConfirm					.Checked.ToString());

			m_ini.writeString("isStarted",		isStarted					.ToString());
			m_ini.writeString("isPaused",		isPaused					.ToString());
		}

		// This gets all exceptions
		public static void errMsgBox(Form frmArg, Exception exArg) {
			// Shows the exception message and stack trace. Every event handler here funnels its
			// exceptions into this.
			MessageBox	.Show(frmArg, FormMain_str._PROG_ERR + "\n"
									+ string.Format(FormMain_str._EX_MSG, exArg.Message) + "\n"
									+ exArg.StackTrace,
								FormMain_str._MOVER_NAME);
		}

		//!return : is failed ?
		bool resumeLstDir(string strArg)
		{
			// Rebuilds the walk state so the next tick starts just after strArg, the last file
			// that succeeded. Returns true when the path cannot be located again: no target is its
			// prefix or a directory on the way is gone. The file itself may be gone (a move).
			clearEntry();

		// Check Root dir
			string	str_root	= null;
			// The flag means "not found yet": it starts true and turns false once a target or
			// subfolder that prefixes strArg is found.
			bool	is_found	= true;
			for (int i = 0; i < lstBTarget.Items.Count; i++) {
				string	str_target	= lstBTarget.Items[i].ToString();
				// Targets are checked in list order, and the first one whose text starts strArg
				// becomes the root.
				if (str_target == null || strArg.StartsWith(str_target) == false) { continue; }
				str_root				= str_target;
				m_iCurRootDir			= i;
				is_found				= false;
				break;
			}
			if (is_found) { return true; }

		// Check Dir not underRoot
			do {
				// Example: root "R" and strArg "R\a\f.dcm" leave "\a\f.dcm", whose last separator
				// is at 2 > 0, so the loop descends into a. Once the remainder is "\f.dcm" the
				// separator is at 0, meaning the file lies directly in str_root.
				if ( strArg.Substring(str_root.Length).LastIndexOf(Path.DirectorySeparatorChar) <= 0 ) { break; }
				is_found					= true;
				// Sorted exactly as processOneFile sorts, so the index recorded below matches what
				// the walk itself would hold.
				string [] astr				= System.IO.Directory.GetDirectories(str_root);
				Array.Sort(astr);
				m_lstAstrDir.Add(astr);

				for (int i = 0; i < astr.Length; i++) {
					string	str_dir	= astr[i];
					if (str_dir == null || strArg.StartsWith(str_dir) == false) { continue; }
					str_root				= str_dir;
					m_lstICurDirPos.Add(i);
					is_found				= false;
					break;
				}
			} while (is_found == false);
			if (is_found) { return true; }

		// Check file
			m_astrFile						= System.IO.Directory.GetFiles(str_root);
			// Sorted as in processOneFile so file positions line up.
			Array.Sort(m_astrFile);

			for(int i = 0; i < m_astrFile.Length; i++) {
				// Keeps the last index whose name is at or before strArg. Example: files [a, b, c]
				// with strArg b gives i = 1 and position 2, so c is next. If b was already moved
				// away, [a, c] gives position 1, which is again c.
				if (0 <= strArg.CompareTo(m_astrFile[i])) {
					// Points one past the succeeded file, or past its place when a move has
					// deleted it, so that file is not copied or deleted a second time.
					m_iFilePos				= i+1;
				}
			}
			return false;
		}

		/// <summary>
		/// Finds the next file in depth-first order and passes it through the name, extension,
		/// DICOM and date filters. It then copies it to one or both outputs and deletes it when
		/// asked. It never advances m_iFilePos past the file it returns; timerMain_Tick does that
		/// based on the result.
		/// </summary>
		ProcRet processOneFile()
		{
			ProcRet retHolder	= new ProcRet();

	// Find one file
		// return current path
		// switch Dir when no Tag exist

			while(m_astrFile == null || m_astrFile.Length <= m_iFilePos) {
				// m_astrFile is null only after clearEntry, that is at the start of a root.
				if (m_astrFile == null) {
				// find initial-Dir
					m_astrFile			= System.IO.Directory.GetFiles(getStrCurDir());
					Array.Sort(m_astrFile);
					m_iFilePos			= 0;
				} else { 
				// find another-Dir
					string [] astr_dir	= System.IO.Directory.GetDirectories(getStrCurDir());
					if (astr_dir != null && 0 < astr_dir.Length) {
					// go next level
						Array.Sort(astr_dir);
						m_lstAstrDir.Add(astr_dir);
						// A new level starts at its first subfolder.
						m_lstICurDirPos.Add(0);
						string str_dir		= getStrCurDir();
						m_astrFile			= System.IO.Directory.GetFiles(str_dir);
						Array.Sort(m_astrFile);
						m_iFilePos			= 0;
					} else {
					// find usable dir on toppeset
						int i_Last			= 0;
						bool is_dirToppest	= false;
						while(true) {
							i_Last			= m_lstICurDirPos.Count - 1;
							if (i_Last < 0) {
								is_dirToppest	= true;
								break;
							}
							// Example: a level of 3 folders at position 2 is exhausted and popped;
							// at position 1 the loop stops and position 2 is taken next.
							if (m_lstICurDirPos[i_Last] < m_lstAstrDir [i_Last].Length - 1) { break;}
							m_lstAstrDir	.RemoveAt(i_Last);
							m_lstICurDirPos	.RemoveAt(i_Last);
						}
						// An empty stack means every folder under this root is done.
						if (is_dirToppest) {
						// find next target on lstBTarget
							m_iCurRootDir++;
							if (m_iCurRootDir < lstBTarget.Items.Count) {
								// Selecting the new root in the list shows which target is being
								// walked.
								lstBTarget.SelectedIndex	= m_iCurRootDir;
								// The null m_astrFile left by clearEntry makes the next loop pass
								// list the new root's files.
								clearEntry();
							} else	{
								// Reported as finished rather than failed, so timerMain_Tick calls
								// finish_Processing(true).
								retHolder.isFinished			= true;
								retHolder.strMsg				= FormMain_str.findOneFile_finished;
								return retHolder;
							}
						} else {
						// find usable dir on toppeset
							m_lstICurDirPos[i_Last]++;
							m_astrFile			= System.IO.Directory.GetFiles(getStrCurDir());
							Array.Sort(m_astrFile);
							m_iFilePos			= 0;
						}
					}
				}
			}

		// Initial Return value
			string strPath	= getStrCurFile();
			// Only reachable if the loop leaves an invalid position; reported as a failure so the
			// retry policy applies.
			if (strPath == null) {
				retHolder.isFailed	= true;
				retHolder.strMsg	= FormMain_str.findOneFile_failed;
				return retHolder;
			}
			retHolder.strPath	= strPath;

			updatePBarScan();
			txtBMsg.Text		= String.Format(FormMain_str.copyDeleFile_Processing, strPath);
			txtBMsg.Refresh();

			string strFilename	= MyPath.strNameFileFromPath(strPath);
			// Counted only on the first attempt, so retries of the same file are not counted
			// twice.
			if (0 == m_iTryTimes) { iScannedCount++; }

		// Check Name, Ext on File Name
			if (chkBName.Checked) {
				bool	is_fileNameFound		= false;
				foreach (string s in m_astrName) {
					if (s == strFilename) {
						is_fileNameFound		= true;
						break;
					}
					if (strFilename.StartsWith(s + ".")) {
						is_fileNameFound		= true;
						break;
					}
				}
				// A default ProcRet counts as done: timerMain_Tick records the file as succeeded
				// and moves on.
				if (is_fileNameFound == chkBNameOut.Checked) { return new ProcRet(); }
			}

			// Tokens already carry a leading '.' (see prepairStart), and the test is a
			// case-sensitive EndsWith. ".dcm" matches "x.dcm" but not "x.DCM". The skip rule
			// mirrors the name filter, using chkBExtOut.
			if (chkBExt.Checked) {
				bool	is_fileNameFound		= false;
				foreach (string s in m_astrExt) {
					if ("\\NC" == s && -1 == strFilename.LastIndexOf('.')) {
						is_fileNameFound		= true;
						break;
					}
					if (strFilename.EndsWith(s)) {
						is_fileNameFound		= true;
						break;
					}
				}
				if (is_fileNameFound == chkBExtOut.Checked) { return new ProcRet(); }
			}

		// Check DICOM
			dcmFile df			= new dcmFile();
			if (df == null) { throw new Exception(FormMain_str.processOneFile_df_null); }
			// A true return from loadFile skips the file as done without copying it. Only files
			// for which it returns false are counted as DICOM and go on.
			if (df.loadFile(strPath)) { return new ProcRet(); }
			if (0 == m_iTryTimes) { iDicomCount++; }

		// Check Date
			if (chkBDate.Checked) {
				// DICOM tag (0008,0020), the Study Date. Its first 8 characters are parsed as a
				// yyyyMMdd integer. A shorter or non-numeric value throws and becomes a failure
				// that goes through the retry policy.
				string	sDate	= df.getStringAsciiPerOfTag(0x0008, 0x0020).Trim();
				int		iDate;
				try {
					sDate					= sDate.Substring(0, 8);
					iDate					= Convert.ToInt32(sDate);
				} catch (Exception ex) {
					retHolder.isFailed		= true;
					retHolder.strMsg		= FormMain_str.copyDeleFile_ConvError + "\n"
												+ string.Format(FormMain_str._FILE, strPath) + "\n"
												+ string.Format(FormMain_str._STRING, sDate) + "\n"
												+ string.Format(FormMain_str._EX_MSG, ex.Message) + "\n"
												+ ex.StackTrace;
					return retHolder;	
				}
				// The range is inclusive at both ends. The skip rule is the same as in the name
				// filter, inverted by chkBDateOut.
				if ((m_iStart <= iDate && iDate <= m_iEnd) == chkBDateOut.Checked) { return new ProcRet(); }
			}

		// Copy File
			if (chkBCopy1.Checked) {

			// Caliculate outPath
				string		strRoot		= MyPath.formatPath(getStrCurRoot());

				// Example: with root "D:\in" and file "D:\in\a\b.dcm", the +1 skips the separator,
				// giving "a\b.dcm", which is split into folder "a" and file "b.dcm".
				string		strOutOrgPath	= strPath.Substring(strRoot.Length + 1);
				string		strOutOrgDir;
				string		strOutOrgFile;
				MyPath.splitPathToDirFile(strOutOrgPath, out strOutOrgDir, out strOutOrgFile);
				string		strExtFile		= MyPath.strExtFromFile(strOutOrgFile);
				// The target file path is built from the compiled commands, the output root, the
				// relative folder and name, and the loaded DICOM object.
				string		strOutDir1		= PathCmd.calcPath(m_lstCmd1, m_strOutDir1, strOutOrgDir, strOutOrgFile, df);

				// Appends the source file's extension, as returned by strExtFromFile, to the
				// computed target path.
				if (chkBAddExt1.Checked) { strOutDir1			+= strExtFile; }

				// Answering No returns a failure with no message. Nothing is logged, but the
				// attempt goes through the same retry or skip handling in timerMain_Tick.
				if (chkBConfirm.Checked) {
					if (DialogResult.Yes != MessageBox.Show(this, FormMain_str.copyDeleFile_CopyAsk + "\n"
																+ string.Format(FormMain_str._COPY_FROM, strPath) + "\n"
																+ string.Format(FormMain_str._COPY_TO,  strOutDir1) + "\n",
															FormMain_str._MOVER_NAME,
															MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)) {
						retHolder.isFailed	= true;
						return retHolder;
					}
				}

			// Ensure directory
				string		strOutDir		= MyPath.strPathDirFromFile(strOutDir1);
				try { 
					if (MyPath.existDirOrUncComputer(strOutDir) == false) {
						System.IO.Directory.CreateDirectory(strOutDir);
					}
				} catch (Exception ex) {
					retHolder.isFailed	= true;
					retHolder.strMsg	= FormMain_str.copyDeleFile_OutDirCreateError + "\n"
												+ string.Format(FormMain_str._DIR, strOutDir) + "\n"
												+ string.Format(FormMain_str._EX_MSG, ex.Message) + "\n"
												+ ex.StackTrace;
					return retHolder;	
				}

			// Copy File
				try {
					// The third argument asks DirFile.copyFile to overwrite, as File.Copy does for
					// output 2 below.
					DirFile.copyFile			(strPath,	strOutDir1,		true);

				} catch (Exception ex) {
					retHolder.isFailed	= true;
					retHolder.strMsg	= FormMain_str.copyDeleFile_CopyError + "\n"
												+ string.Format(FormMain_str._COPY_FROM, strPath) + "\n"
												+ string.Format(FormMain_str._COPY_TO,  strOutDir1) + "\n"
												+ string.Format(FormMain_str._EX_MSG, ex.Message) + "\n"
												+ ex.StackTrace;
					return retHolder;	
				}
			}
			// Output 2 runs only when output 1 does not delete; chkBDele1_CheckedChanged also
			// unchecks and disables output 2's boxes.
			if (chkBDele1.Checked == false && chkBCopy2.Checked) {

			// Caliculate outPath
				string		strRoot		= MyPath.formatPath(getStrCurRoot());

				string		strOutOrgPath	= strPath.Substring(strRoot.Length + 1);
				string		strOutOrgDir;
				string		strOutOrgFile;
				MyPath.splitPathToDirFile(strOutOrgPath, out strOutOrgDir, out strOutOrgFile);
				string		strExtFile		= MyPath.strExtFromFile(strOutOrgFile);
				string		strOutDir2		= PathCmd.calcPath(m_lstCmd2, m_strOutDir2, strOutOrgDir, strOutOrgFile, df);

				if (chkBAddExt2.Checked) { strOutDir2			+= strExtFile; }

				if (chkBConfirm.Checked) {
					if (DialogResult.Yes != MessageBox.Show(this, FormMain_str.copyDeleFile_CopyAsk + "\n"
																+ string.Format(FormMain_str._COPY_FROM, strPath) + "\n"
																+ string.Format(FormMain_str._COPY_TO,  strOutDir2) + "\n",
															FormMain_str._MOVER_NAME,
															MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)) {
						retHolder.isFailed	= true;
						return retHolder;
					}
				}

			// Ensure directory
				string		strOutDir		= MyPath.strPathDirFromFile(strOutDir2) + @"\";
				try { 
					if (MyPath.existDirOrUncComputer(strOutDir) == false) {
						System.IO.Directory.CreateDirectory(strOutDir);
					}
				} catch (Exception ex) {
					retHolder.isFailed	= true;
					retHolder.strMsg	= FormMain_str.copyDeleFile_OutDirCreateError + "\n"
												+ string.Format(FormMain_str._DIR, strOutDir) + "\n"
												+ string.Format(FormMain_str._EX_MSG, ex.Message) + "\n"
												+ ex.StackTrace;
					return retHolder;	
				}

			// Copy File
				try {
					// Overwrites an existing target of the same name.
					System.IO.File.Copy		(strPath,	strOutDir2,		true);

				} catch (Exception ex) {
					retHolder.isFailed	= true;
					retHolder.strMsg	= FormMain_str.copyDeleFile_CopyError + "\n"
												+ string.Format(FormMain_str._COPY_FROM, strPath) + "\n"
												+ string.Format(FormMain_str._COPY_TO,  strOutDir2) + "\n"
												+ string.Format(FormMain_str._EX_MSG, ex.Message) + "\n"
												+ ex.StackTrace;
					return retHolder;	
				}
			}

			df									= null;

		// Delete File
			if (chkBDele1.Checked || chkBDele2.Checked) {

				if (chkBConfirm.Checked) {
					if (DialogResult.Yes != MessageBox.Show(this, FormMain_str.copyDeleFile_DelAsk + "\n"
																+ string.Format(FormMain_str._FILE, strPath) + "\n",
															FormMain_str._MOVER_NAME,
															MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)) {
						retHolder.isFailed	= true;
						return retHolder;
					}
				}

				System.GC.Collect();
				try {
					System.IO.File.Delete(strPath);
				} catch (Exception ex) {
					retHolder.isFailed	= true;
					retHolder.strMsg	= FormMain_str.copyDeleFile_DelError + "\n"
												+ string.Format(FormMain_str._FILE, strPath) + "\n"
												+ string.Format(FormMain_str._EX_MSG, ex.Message) + "\n"
												+ ex.StackTrace;
					return retHolder;	
				}
			}

		// Succeeded !!
			if (0 == m_iTryTimes) { iProcessedCount++; }

			// After each completed file in confirm mode, the user is asked whether to keep
			// confirming. Answering No unchecks chkBConfirm, and the rest of the run goes on
			// without dialogs.
			if (chkBConfirm.Checked) {
				if (DialogResult.Yes != MessageBox.Show(this, FormMain_str.copyDeleFile_ConfirmAsk, FormMain_str._MOVER_NAME,
															MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)) {
					chkBConfirm.Checked		= false;
				}
			}

			return retHolder;
		}

		void updatePBarScan()
		{
			// The fractions are nested from the file level up to the target level. Example: file 5
			// of 10 gives 0.5; one level at folder 1 of 4 gives (0.5 + 1) / 4 = 0.375; target 1 of
			// 2 gives (0.375 + 1) / 2 = 0.6875 of Maximum. It is only called after the search
			// loop, so m_astrFile is non-empty there.
			double	dRate	= (double)m_iFilePos / (double)m_astrFile.Length;
			for(int i = m_lstICurDirPos.Count-1; 0 <= i; i--) {
				dRate		= (dRate + m_lstICurDirPos[i]) / m_lstAstrDir[i].Length;
			}
			dRate			= (dRate + m_iCurRootDir) / lstBTarget.Items.Count;
			// The result is clamped to the bar's range before it is assigned.
			pBarScan.Value	= Share.withinMaxMin( (int)(pBarScan	.Maximum * dRate), pBarScan		.Maximum, pBarScan		.Minimum);
			pBarScan.Refresh();
		}

		//!result   : is Faild ?
		//!strField : Src File
		//!isGuiArg : use MessageBox.Show
		bool loadSetting(string strSFileArg, bool isGuiArg)
		{
			// Returns true when the file is not a settings file. Keys the form does not accept
			// make EncDec.loadCtrlFromStr return a message, which is shown only when isGuiArg is
			// set; the load still returns false.
			if (strSFileArg == null) { throw new ArgumentNullException("strSFileArg"); }
			string				strSFile	= strSFileArg.Trim();

			// A shortcut is replaced by its target, so a .lnk to a settings file can be dropped or
			// passed on the command line.
			if (strSFile.ToLower().EndsWith(".lnk") && File.Exists(strSFile)) {
				ShellLink		shelllink	= new ShellLink(strSFile);
								strSFile	= shelllink.TargetPath;
			}

			StreamReader		srd			= new StreamReader(strSFile);
			string				str;
			str								= srd.ReadLine();
			if (str == null || str.StartsWith(STR_DCMM_LINE1) == false) {
				srd.Close();
				if (isGuiArg) {
					MessageBox.Show(this, FormMain_str.loadSetting_NotSettingFile, FormMain_str._MOVER_NAME);
				}
				return true;
			}

			char [] ac					= { '=' };
			string [] astr;
			string strKey, strVal;
			string strRet;
			while((str = srd.ReadLine()) != null) {
				// Blank lines and lines starting with '#' are ignored, which also covers the
				// header.
				if (str.Length < 1 || str[0] == '#') { continue; }
				// The split stops at the first '=', so values may contain '='. Example:
				// "txtBName=a=b" gives key "txtBName" and value "a=b". Lines without '=' are
				// ignored.
				astr						= str.Split(ac, 2);
				if (astr.Length < 2)       { continue; }

				strKey						= astr[0];
				strVal						= astr[1];
				strRet						= EncDec.loadCtrlFromStr(this, strKey, strVal);
				if (strRet == null) { continue; }
				if (isGuiArg) {
					MessageBox.Show(this, strRet);
				}
			}
			srd.Close();
			return false;
		}

		/// <summary>
		/// Fills the controls from default.ini, which the constructor loaded.
		/// </summary>
		void FormMain_Load(object sender, EventArgs e)
		{
			try {
				loadFormFromIni();
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}

		void FormMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			try {
				// The timer is stopped first so no new tick starts. The wait covers a close that
				// arrives while a tick is still running, for example while one of its message
				// boxes is open.
				timerMain.Enabled	= false;
				while(m_isTicking) { Thread.Sleep(100); }

				saveFormToIni();
				// An active run is saved under its timestamped name so the next launch resumes it;
				// otherwise the settings go to default.ini.
				if (isStarted) {
					m_ini.saveFile(m_strPathIni);
				} else {
					m_ini.saveFile(m_strPathIniDefault);
				}
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}

		// Initializers ------------------------------------------------------------
		public FormMain()
		{
		// Upgrades Updates setting data if has a previous installed version
			if (appSetting.dtInstall < new DateTime(1900, 1, 1)) {
				// A dtInstall before 1900 means the settings were never set in this version.
				// Upgrade pulls them from a previous install, and if still unset the current time
				// is stored.
				appSetting.Upgrade();
				if (appSetting.dtInstall < new DateTime(1900, 1, 1)) {
					appSetting.dtInstall	= DateTime.Now;
				}
			}

		// Some files Abs path
			string strLODir				= Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			string strLODir1			= System.IO.Path.Combine(strLODir, Application.ProductName);

			m_strIniDir					= System.IO.Path.Combine(strLODir1,	"ini");

			if (!System.IO.Directory.Exists(m_strIniDir)) {
				System.IO.Directory.CreateDirectory(m_strIniDir);
			}

			DateTime dt					= DateTime.Now;
			// The name is the current time as yyyyMMddHHmmssfff, which makes each run's ini file
			// distinct.
			string sday					= dt.Year.ToString(	"0000")
										+ dt.Month.ToString("00")
										+ dt.Day.ToString(  "00")
										+ dt.Hour.ToString( "00")
										+ dt.Minute.ToString("00")
										+ dt.Second.ToString("00")
										+ dt.Millisecond.ToString("000");
			m_strPathIni			= System.IO.Path.Combine(m_strIniDir,	sday+".ini");
			m_strPathIniDefault		= System.IO.Path.Combine(m_strIniDir,	"default.ini");
			// default.ini is read before InitializeComponent because the UI culture must be set
			// before ApplyResources loads the localized texts.
			m_ini						= new IniFile(m_strPathIniDefault);

		//Set language : 
		//					"en" for en-US
		//					"ja" for ja-JP
		//					"" or null for Language in Control Panel
			int		i_Lang				= m_ini.readInt("cmBLang", 0);
			// The indexes match cmBLang's items. Index 0 leaves strLang null, which keeps the
			// system's culture.
			switch(i_Lang) {
			case	1:	strLang			= "en"; break;
			case	2:	strLang			= "ja"; break;
			}
			if (strLang != null && 0 < strLang.Length) {
				System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(strLang);
			}

		// designer
			InitializeComponent();
			ini();
		}

		void FormMain_Shown(object sender, EventArgs e)
		{
			try {
				myShown();
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void FormMain_Activated(object sender, EventArgs e)
		{
			try {
				myShown();
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		/// <summary>
		/// Runs once, on the first Shown or Activated. A ".ini" argument resumes a saved run. Any
		/// other argument is loaded as a settings file and started without the GUI. With no
		/// argument, every leftover run ini starts its own process.
		/// </summary>
		void myShown() {
			if (m_isShown) { return; }
			m_isShown				= true;
			bool	IsContinued		= false;

			{
			// Check Command line
				string[] Arr		= Environment.GetCommandLineArgs();
				if (Arr != null && 2 <= Arr.Length) {
					// The ".ini" argument is a run file passed on by another instance's loop
					// below.
					if (Arr[1].ToLower().EndsWith(".ini")) {
						IsContinued	= true;
						string	strArg				= Arr[1];
						m_ini	= new IniFile(strArg);
						// Until now the form holds default.ini; the run goes on with its own settings.
						lstBTarget.Items.Clear();
						loadFormFromIni();
						// Deleted once loaded so the same run is not resumed twice; closing during
						// the run saves it again under a new name.
						if (File.Exists(strArg)) { File.Delete(strArg); }
					} else {
						// A file that is not a settings file leaves the form idle.
						if (loadSetting(Arr[1], false)) {
							return;
						}
						// isGuiArg false makes m_isVerbose false, so the form closes itself after
						// a normal finish.
						btnStart_Click(false);
						return;
					}
				} else {
				// Check autosve Files
					string[] astr			= Directory.GetFiles(m_strIniDir);
					foreach(string str in astr) {
						if (str == m_strPathIniDefault) { continue; }
						try {
							Process.Start(Application.ExecutablePath,		"\"" + str + "\"");
						} catch (Exception ex) { 
							errMsgBox(this, ex);
							return;
						}
					}
				}
			}

			//Is Shortcut's target or previous aborted file
			if (IsContinued) {
				// The restored settings are checked and compiled again; if they are invalid, the
				// form stays idle.
				if (prepairStart(true)) { return; }
				string	strLast		= m_ini.readString("strPathSucceeded", "");
				// With no recorded succeeded path, the run is not restarted.
				if (strLast == null || strLast.Length < 1) { return; }
				if (resumeLstDir(strLast)) { 
					MessageBox.Show(this, FormMain_str.myShown_ResumeFailed);
					// When the walk cannot be rebuilt, the counters are reset and the run is not
					// started.
					iScannedCount		= 0;
					iDicomCount			= 0;
					iProcessedCount		= 0;
				} else {
					iScannedCount		= m_ini.readInt("iScannedCount",	0);
					iDicomCount			= m_ini.readInt("iDicomCount",		0);
					iProcessedCount		= m_ini.readInt("iProcessedCount",	0);
					// Read first: the isStarted setter writes isPaused=False to the ini.
					bool	is_paused	= m_ini.readBool("isPaused", false);
					isStarted			= true;
					if (is_paused) {
						isPaused		= true;
					}
				}
				return;
			}
			iScannedCount		= 0;
			iDicomCount			= 0;
			iProcessedCount		= 0;
		}
		void finish_Processing(bool isNormalArg)
		{
			// The bar is filled even when nothing was running. The isStarted check makes a second
			// call, from a stop or a later tick, do nothing more.
			pBarScan.Value	= pBarScan.Maximum;
			if (false == isStarted) { return; }
			isStarted						= false;
			if (isNormalArg) {
				txtBMsg.Text	= FormMain_str.timerMain_Tick_MsgCompleted;
				txtBMsg.Refresh();
				// Only runs started from the command line close themselves after a normal finish.
				// Posted, because FormClosing waits for this tick to end.
				if (false == m_isVerbose) { BeginInvoke(new MethodInvoker(Close)); }
			} else {
				txtBMsg.Text	= FormMain_str.timerMain_Tick_MsgAborted;
				addLog(FormMain_str.timerMain_Tick_MsgAborted);
			}
		}
		void addLog(string strLogArg)
		{
			// The newest entry goes on top. "hh" is a 12-hour clock, and '/' and ':' become the
			// current culture's separators.
			gridVLog.Rows.Insert(0,		DateTime.Now.ToString("yyyy/MM/dd hh:mm:ss\n") + strLogArg);
		}
		/// <summary>
		/// Handles at most one file per tick, and is the only place that moves the walk forward
		/// after a result.
		/// </summary>
		void timerMain_Tick(object sender, EventArgs e) {
			//If processing now -> cancel
			if (m_isTicking) { return; }
			try {
				m_isTicking							= true;
				// A tick after a stop only finishes the run; see the isStarted setter.
				if (!isStarted) {
					finish_Processing(false);
					return;
				}
				//Pause !?
				if (isPaused) {
					return;
				}
				//No Ready ?
				if (0 < m_iTryTimes && DateTime.Now < m_dtPrevError.AddSeconds((double)numInterval.Value)) {
					return;
				}

				ProcRet	ret		= null;
				try {
					ret					= processOneFile();
				} catch (Exception ex) {
					// processOneFile threw before returning, so ret is still null and a fresh
					// result carries the failure.
					if (ret == null) { ret = new ProcRet(); }
					ret.isFailed		= true;
					ret.strMsg			= FormMain_str.timerMain_Tick_Error + "\n"
												+ string.Format(FormMain_str._EX_MSG, ex.Message) + "\n"
												+ ex.StackTrace;
				}
				if (ret != null && ret.strMsg != null) {
					string	strLog		= ret.strMsg;
					if (ret.isFailed) {
						// Prefixed with the attempt count, for example "Error: 2/5" on the second
						// failure with numRepeat set to 5.
						strLog			= "Error: " + (m_iTryTimes+1).ToString() + "/" + numRepeat.Value + "\n" + strLog;
					}
					addLog(strLog);
					// In dialog mode every message is shown, including the finish message.
					if (rBtnDlg.Checked) {
						MessageBox.Show(this, ret.strMsg, FormMain_str._MOVER_NAME);
					}
				}
				// With chkBIgnoreError the file is skipped at once. Dialog mode asks: Yes retries
				// after the interval, No skips, and Cancel aborts the run. Repeat mode skips after
				// numRepeat failures: with 5, failures 1 to 4 retry and the fifth skips. With 0,
				// the first failure already skips.
				if (ret != null && ret.isFailed) {
					m_iTryTimes++;
					m_dtPrevError					= DateTime.Now;
					if (chkBIgnoreError.Checked) {
						m_iFilePos++;
						m_iTryTimes					= 0;
					} else if (rBtnDlg.Checked) {
						DialogResult	dres				= MessageBox.Show(this, FormMain_str.timerMain_Tick_ErrorRetryAsk,
																			FormMain_str._MOVER_NAME,
																			MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
						if (dres != DialogResult.Yes) {
							if (dres == DialogResult.No) {
								m_iFilePos						++;
								m_iTryTimes						= 0;
							} else if (dres == DialogResult.Cancel) {
								finish_Processing(false);
								return;
							}
						}
					} else if (m_iTryTimes != 0 && !(m_iTryTimes < numRepeat.Value)) {
						m_iFilePos						++;
						m_iTryTimes						= 0;
					}
				} else {
					// The last file done (copied or skipped) is the resume point that
					// resumeLstDir looks for after a restart.
					m_ini					.writeString("strPathSucceeded",	getStrCurFile());
					m_iTryTimes							= 0;
					m_iFilePos							+= 1;
				}
				// The run is finished only after the position update, and only for the finish
				// result.
				if (ret != null && ret.isFinished) {
					finish_Processing(true);
				}
			} catch (Exception ex) {
				errMsgBox(this, ex);
				finish_Processing(false);
			} finally {
				m_isTicking							= false;
			}
		}

		// Drag and Drop file
		void FormMain_DragEnter(object sender, DragEventArgs e) {
			try {
				// Only file drops are accepted, shown with the copy cursor.
				if(e.Data.GetDataPresent(DataFormats.FileDrop)) {
					e.Effect		= DragDropEffects.Copy;
				} else {
					e.Effect		= DragDropEffects.None;
				}
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void FormMain_DragDrop(object sender, DragEventArgs e) {
			try {
				string[] astrPath;
				try {
					astrPath		= (string[])e.Data.GetData(DataFormats.FileDrop, false);
				} catch (Exception ex) {
					MessageBox				.Show(this,	FormMain_str.FormMain_DragDrop_Failed + "\n"
														+ string.Format(FormMain_str._EX_MSG, ex.Message) + "\n"
														+ ex.StackTrace,
													FormMain_str._MOVER_NAME);
					return;
				}

				if (astrPath	!= null && 0 <  astrPath.Length)	{
					// Only the first dropped file is loaded, as settings with messages shown.
					loadSetting	(astrPath[0],			true);
				}
				Activate();
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}

		// Event Handlers

		//tabPTarget -------------------------------------------------
		void btnSaveDirTaint(bool isClear) {
			// Pink marks an edit box that differs from the saved list entry; saving or changing
			// the selection clears it.
			if(isClear) {
				btnSaveDir.BackColor					= System.Drawing.Color.Transparent;
			} else {
				btnSaveDir.BackColor					= System.Drawing.Color.Pink;
			}
		}

		// Load setting from File
		void btnLoad_Click(object sender, EventArgs e) {
			try {
				OpenFileDialog		ofd					= new OpenFileDialog();
				ofd				.DefaultExt				= "dcmm";
				ofd				.Filter					= FormMain_str._FILTER_DCMM + FormMain_str._FILTER_ALL;
				ofd				.FilterIndex			= 0;
				if (DialogResult.OK != ofd.ShowDialog()) {
					ofd.Dispose();
					return;
				}
				string str									= ofd.FileName;
				ofd				.Dispose();
				// The load result is not used further; loadSetting has already shown its own
				// messages.
				if (loadSetting(str, true)) { return; }
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}

		// save setting to File
		void btnSave_Click(object sender, EventArgs e) {
			try {
				SaveFileDialog		sfd		= new SaveFileDialog();
				sfd				.DefaultExt	= "dcmm";
				sfd				.Filter		= FormMain_str._FILTER_DCMM + FormMain_str._FILTER_ALL;
				sfd				.FilterIndex= 0;
				sfd				.CheckFileExists					= false;
				if (DialogResult.OK != sfd.ShowDialog()) {
					sfd.Dispose();
					return;
				}
				StreamWriter	swtr		= new StreamWriter(sfd.FileName);
				sfd				.Dispose();
				// The header line must come first so that loadSetting accepts the file.
				swtr			.WriteLine		(STR_DCMM_LINE1);

				EncDec.saveCtrlToFs(tabPTarget,		swtr);
				EncDec.saveCtrlToFs(tabPFilter,		swtr);
				EncDec.saveCtrlToFs(tabPProcess1,	swtr);
					// The radio buttons inside the output group boxes, and the two checkboxes
					// outside the tabs, are also written on their own after their tab page.
					EncDec.saveCtrlToFs(rBtnDefault1,	swtr);
					EncDec.saveCtrlToFs(rBtnCustom1,	swtr);
				EncDec.saveCtrlToFs(tabPProcess2,	swtr);
					EncDec.saveCtrlToFs(rBtnDefault2,	swtr);
					EncDec.saveCtrlToFs(rBtnCustom2,	swtr);
				EncDec.saveCtrlToFs(tabPError,		swtr);
					EncDec.saveCtrlToFs(chkBConfirm,		swtr);
					EncDec.saveCtrlToFs(chkBTip,			swtr);

				swtr					.Flush();
				swtr					.Close();
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}

		void txtBEditDir_TextChanged(object sender, EventArgs e)
		{
			try {
				// Any edit marks the entry as unsaved until btnSaveDir_Click stores it.
				btnSaveDirTaint(false);
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void btnEditRef_Click(object sender, EventArgs e)
		{
			try {
				FolderBrowserDialog		ofd	= new FolderBrowserDialog();
				// The browser starts at the folder that MyPath.strPathDirExistUp derives from the
				// current text.
				ofd						.SelectedPath	= FileSysPrinerix.MyPath.strPathDirExistUp(txtBEditDir.Text, true);
				if (DialogResult.OK != ofd.ShowDialog(this)) { return; }
				txtBEditDir				.Text			= ofd.SelectedPath;
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void btnEditOpen_Click(object sender, EventArgs e)
		{
			try {
				if (txtBEditDir == null || txtBEditDir.Text == null || txtBEditDir.Text.Length < 1) {
						MessageBox.Show(this, FormMain_str.btnOrgOpen_Click_DirNotSet, FormMain_str._MOVER_NAME);
						return;
				}

				string		str_dir		= txtBEditDir.Text;

				if (MyPath.existDirOrUncComputer(str_dir) == false) {
					MessageBox.Show(this, FormMain_str.btnOrgOpen_Click_DirNotExist, FormMain_str._MOVER_NAME);
					return;
				}

				Share.openShell(str_dir);
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void btnSaveDir_Click(object sender, EventArgs e)
		{
			try {
				// The selected entry is replaced only with a folder that exists.
				if (lstBTarget.SelectedIndex < 0 || lstBTarget.Items.Count <= lstBTarget.SelectedIndex) { return; }
				if (txtBEditDir	.Text.Length < 1 || !MyPath.existDirOrUncComputer(txtBEditDir.Text)) {
					MessageBox.Show(this, "Invalid Dir", FormMain_str._MOVER_NAME);
					txtBEditDir.Focus();
					return;
				}
				lstBTarget.Items[lstBTarget.SelectedIndex]
								= txtBEditDir.Text;
				btnSaveDirTaint(true);
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}

		/// <summary>
		/// With nothing selected, every edit control is disabled. Otherwise the edit box shows the
		/// selected entry, and Up and Down are enabled only when the item can move.
		/// </summary>
		void updateBtnEnable()
		{
			if (lstBTarget.SelectedIndex < 0) {
				btnCopyDir	.Enabled	= false;
				btnDelDir	.Enabled	= false;
				btnUpDir	.Enabled	= false;
				btnDnDir	.Enabled	= false;
				btnEditRef	.Enabled	= false;
				btnEditOpen	.Enabled	= false;
				btnSaveDir	.Enabled	= false;
				txtBEditDir	.Enabled	= false;
			} else if (lstBTarget.SelectedIndex < lstBTarget.Items.Count) {
				btnCopyDir	.Enabled	= true;
				btnDelDir	.Enabled	= true;
				btnUpDir	.Enabled	= (0     < lstBTarget.SelectedIndex);
				btnDnDir	.Enabled	= lstBTarget.SelectedIndex < lstBTarget.Items.Count-1;
				btnEditRef	.Enabled	= true;
				btnEditOpen	.Enabled	= true;
				btnSaveDir	.Enabled	= true;
				// Setting the text raises txtBEditDir_TextChanged, which marks the entry pink.
				txtBEditDir	.Text		= lstBTarget.SelectedItem.ToString();
				txtBEditDir	.Enabled	= true;
			}
		}
		void lstBTarget_SelectedIndexChanged(object sender, EventArgs e)
		{
			try {
				updateBtnEnable();
				// Runs after updateBtnEnable has loaded the entry into the edit box, clearing the
				// pink mark that loading set.
				btnSaveDirTaint(true);
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void btnCopy_Click(object sender, EventArgs e)
		{
			try {
				if (lstBTarget.SelectedIndex < 0) { return; }
				// The selected entry is duplicated just below itself.
				lstBTarget.Items.Insert	(lstBTarget.SelectedIndex + 1,	lstBTarget.SelectedItem);
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void btnAdd_Click(object sender, EventArgs e)
		{
			try {
				if (lstBTarget.SelectedIndex < 0) {
					// A blank entry is added and selected for editing. If it is never filled,
					// prepairStart removes it before a run.
					lstBTarget.Items.Add			( ""					);
					lstBTarget.SelectedIndex      = lstBTarget.Items.Count - 1;
				} else {
					lstBTarget.Items.Insert			(lstBTarget.SelectedIndex + 1,	"");
					// The insert at SelectedIndex + 1 leaves the selection on the old item, so
					// incrementing it selects the new blank entry.
					lstBTarget.SelectedIndex++;
				}
				updateBtnEnable();
				txtBEditDir	.Focus();
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void btnDelDir_Click(object sender, EventArgs e)
		{
			try {
				if (lstBTarget.SelectedIndex < 0 || lstBTarget.Items.Count <= lstBTarget.SelectedIndex) { return; }
				lstBTarget.Items.RemoveAt				(lstBTarget.SelectedIndex);
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void btnUpDir_Click(object sender, EventArgs e)
		{
			try {
				// The first item cannot move up.
				if (lstBTarget.SelectedIndex < 1 || lstBTarget.Items.Count <= lstBTarget.SelectedIndex) { return; }
				string	str_d						= lstBTarget.SelectedItem.ToString();
				int		i_p							= lstBTarget.SelectedIndex;
				lstBTarget.SuspendLayout();
				// The item is removed and reinserted one place higher, then reselected so it stays
				// current.
				lstBTarget.Items.RemoveAt				(       i_p    );
				lstBTarget.Items.Insert					(       i_p - 1,	str_d	);
				lstBTarget.SelectedIndex =   i_p - 1;
				lstBTarget.ResumeLayout();
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void btnDnDir_Click(object sender, EventArgs e)
		{
			try {
				// The last item cannot move down.
				if (lstBTarget.SelectedIndex < 0 || lstBTarget.Items.Count <= lstBTarget.SelectedIndex+1) { return; }
				string	str_d						= lstBTarget.SelectedItem.ToString();
				int		i_p							= lstBTarget.SelectedIndex;
				lstBTarget.SuspendLayout();
				lstBTarget.Items.RemoveAt				(       i_p	   );
				lstBTarget.Items.Insert					(       i_p + 1,	str_d	);
				lstBTarget.SelectedIndex =   i_p + 1;
				lstBTarget.ResumeLayout();
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}

		//tabPFilter -------------------------------------------------
		void chkBDate_CheckedChanged(object sender, EventArgs e)
		{
			try {
				dtPkStart			.Enabled	= chkBDate	.Checked;
				 dtPkEnd			.Enabled	= chkBDate	.Checked;
				 chkBDateOut		.Enabled	= chkBDate	.Checked;
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void chkBName_CheckedChanged(object sender, EventArgs e)
		{
			try {
				 txtBName			.Enabled	= chkBName	.Checked;
				 chkBNameOut		.Enabled	= chkBName	.Checked;
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void chkBExt_CheckedChanged(object sender, EventArgs e)
		{
			try {
				 txtBExt			.Enabled	= chkBExt	.Checked;
				 chkBExtOut			.Enabled	= chkBExt	.Checked;
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}

		//tabPProcess1 -----------------------------------------------
		void chkBCopy1_CheckedChanged(object sender, EventArgs e)
		{
			try {
				 btnOutRef1			.Enabled	= chkBCopy1	.Checked;
				 btnOutOpen1		.Enabled	= chkBCopy1	.Checked;
				 txtBOutDir1		.Enabled	= chkBCopy1	.Checked;
				 grpBOutPath1		.Enabled	= chkBCopy1	.Checked;
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void chkBDele1_CheckedChanged(object sender, EventArgs e)
		{
			try {
				// Output 2 is available only when output 1 does not delete; this matches the
				// condition processOneFile uses before the second copy.
				if (chkBDele1		.Checked) {
					chkBCopy2		.Checked	= false;	chkBCopy2		.Enabled = false;
					chkBDele2		.Checked	= false;	chkBDele2		.Enabled = false;
				} else {
					chkBCopy2		.Enabled	= true;
					chkBDele2		.Enabled	= true;
				}
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}

		//tabPProcess2 -----------------------------------------------
		void chkBCopy2_CheckedChanged(object sender, EventArgs e)
		{
			try {
				 btnOutRef2			.Enabled	= chkBCopy2	.Checked;
				 btnOutOpen2		.Enabled	= chkBCopy2	.Checked;
				 txtBOutDir2		.Enabled	= chkBCopy2	.Checked;
				 grpBOutPath2		.Enabled	= chkBCopy2	.Checked;
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}

		// OutPath1: browse -----------------------------------------
		void btnOutRef1_Click(object sender, EventArgs e)
		{
			try {
				FolderBrowserDialog		ofd	= new FolderBrowserDialog();
				ofd						.SelectedPath	= FileSysPrinerix.MyPath.strPathDirExistUp(txtBOutDir1.Text, true);
				if (DialogResult.OK != ofd.ShowDialog(this)) { return; }
				txtBOutDir1				.Text			= ofd.SelectedPath;
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		// OutPath2: browse -----------------------------------------
		void btnOutRef2_Click(object sender, EventArgs e)
		{
			try {
				FolderBrowserDialog		ofd	= new FolderBrowserDialog();
				ofd						.SelectedPath	= FileSysPrinerix.MyPath.strPathDirExistUp(txtBOutDir2.Text, true);
				if (DialogResult.OK != ofd.ShowDialog(this)) { return; }
				txtBOutDir2				.Text			= ofd.SelectedPath;
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		// OutPath1: showDir -----------------------------------------
		void btnOutOpen1_Click(object sender, EventArgs e)
		{
			try {
				if (txtBOutDir1 == null || txtBOutDir1.Text == null || txtBOutDir1.Text.Length < 1) {
						MessageBox.Show(this, FormMain_str.btnOutOpen_Click_DirNotSet, FormMain_str._MOVER_NAME);
						return;
				}

				string		str_dir		= txtBOutDir1.Text;

				if (MyPath.existDirOrUncComputer(str_dir) == false) {
					MessageBox.Show(this, FormMain_str.btnOutOpen_Click_DirNotExist, FormMain_str._MOVER_NAME);
					return;
				}

				Share.openShell(str_dir);
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		// OutPath2: showDir -----------------------------------------
		void btnOutOpen2_Click(object sender, EventArgs e)
		{
			try {
				if (txtBOutDir2 == null || txtBOutDir2.Text == null || txtBOutDir2.Text.Length < 1) {
						MessageBox.Show(this, FormMain_str.btnOutOpen_Click_DirNotSet, FormMain_str._MOVER_NAME);
						return;
				}

				string		str_dir		= txtBOutDir2.Text;

				if (MyPath.existDirOrUncComputer(str_dir) == false) {
					MessageBox.Show(this, FormMain_str.btnOutOpen_Click_DirNotExist, FormMain_str._MOVER_NAME);
					return;
				}

				Share.openShell(str_dir);
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void rBtnCustom1_CheckedChanged(object sender, EventArgs e)
		{
			try {
				 txtBPathCmd1		.Enabled	= rBtnCustom1.Checked;
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void rBtnCustom2_CheckedChanged(object sender, EventArgs e)
		{
			try {
				 txtBPathCmd2		.Enabled	= rBtnCustom2.Checked;
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void lblPathLink_Click(object sender, EventArgs e)
		{
			try {
				// Both path-command links open the same PathCmd.strManual file beside the
				// executable.
				Share.openShell(
					Application.StartupPath
					+ "\\"
					+ PathCmd					.strManual);
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}

		//tabPError --------------------------------------------------
		void chkBIgnoreError_CheckedChanged(object sender, EventArgs e)
		{
			try {
				// Ignoring errors makes timerMain_Tick skip a failed file at once, so the retry
				// settings are disabled.
				grpBErr					.Enabled		= !chkBIgnoreError.Checked;
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void rBtnRepeat_CheckedChanged(object sender, EventArgs e)
		{
			try {
				// The repeat count matters only in repeat mode.
				numRepeat				.Enabled		= rBtnRepeat.Checked;
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}

		/// <summary>
		/// Returns true on the first failed check. On success it leaves the date range, name and
		/// extension tokens, output roots and both compiled command lists ready for processOneFile.
		/// </summary>
		bool prepairStart(bool isGuiArg)
		{
		// pretreat : list box empty string clear
			int	i;
			// Blank entries are removed; i-- rechecks the index that the next item slid into.
			// Example: ["", "", "X"] removes index 0 twice and keeps "X".
			for(i = 0; i < lstBTarget.Items.Count; i++) {
				if (lstBTarget.Items[i].ToString().Length < 1) {
					lstBTarget.Items.RemoveAt(i);
					i--;
				}
			}

		// Mandatory Check

			//lstBTarget -------------------------------------------------
			foreach(object obj in lstBTarget.Items) {
				string str					= obj.ToString();
				// Every target must exist. Only this check honours isGuiArg; the later checks
				// always show a message box.
				if (false == MyPath.existDirOrUncComputer(str)) {
					if (isGuiArg) {
						MessageBox.Show(this, "Dir not exist", FormMain_str._MOVER_NAME);
					}
					return true;
				}
			}

			//tabPFilter -------------------------------------------------
			if (chkBDate.Checked) {
				// Only the calendar dates are compared, and they are turned into yyyyMMdd integers
				// for the numeric range test in processOneFile.
				if (dtPkStart.Value.Date <= dtPkEnd.Value.Date) {
					DateTime	dtStart		= dtPkStart.Value;
					string		sToday	= dtStart.Year.ToString("0000")	+ dtStart.Month.ToString("00")	+ dtStart.Day.ToString("00");

					DateTime	dtEnd		= dtPkEnd.Value;
					string		sPeriod	= dtEnd.Year  .ToString("0000")	+ dtEnd  .Month.ToString("00")	+ dtEnd  .Day.ToString("00");
					try {
						m_iStart			= Convert.ToInt32(sToday);
						 m_iEnd			= Convert.ToInt32(sPeriod);
					} catch (Exception ex) {
						MessageBox		.Show(this, FormMain_str.btnStart_Click_ConvDateError +"\n"
								+ string.Format(FormMain_str._EX_MSG, ex.Message) + "\n"
								+ ex.StackTrace, FormMain_str._MOVER_NAME); 
						return true;
					}
				} else {
					MessageBox.Show(this, FormMain_str.btnStart_Click_DateInv, FormMain_str._MOVER_NAME);
					dtPkStart.Select();
					return true;
				}
			}

			if (chkBName.Checked) {
				if (txtBName == null || txtBName.Text == null || txtBName.Text.Length < 1) {
					MessageBox.Show(this, FormMain_str.btnStart_Click_FilenameNotSet, FormMain_str._MOVER_NAME);
					txtBName.Focus();
					return true;
				}
				// Split() with no arguments splits on any whitespace, and empty pieces are
				// dropped.
				string []	astr	= txtBName.Text.Split();
				List<string>slst		= new List<string>();
				foreach (string s0 in astr) {
					if (s0 == null || s0.Length < 1) { continue; }
					string		s	= s0.Trim();
					if (s.Length < 1) { continue; }
					slst.Add(s);
				}
				m_astrName		= slst.ToArray();
			}

			if (chkBExt.Checked) {
				if (txtBExt == null || txtBExt.Text == null || txtBExt.Text.Length < 1) {
					MessageBox.Show(this, FormMain_str.btnStart_Click_ExtNotSet, FormMain_str._MOVER_NAME);
					txtBExt.Focus();
					return true;
				}
				string []	astr			= txtBExt.Text.Split();
				List<string>slst			= new List<string>();
				foreach (string s0 in astr) {
					if (s0 == null || s0.Length < 1) { continue; }
					string		s			= s0.Trim();
					if (s.Length < 1) { continue; }
					// "dcm" and ".dcm" are therefore the same token.
					if ('.' != s[0]) { s = "." + s; }
					slst.Add(s);
				}
				m_astrExt					= slst.ToArray();
			}

		//tabPProcess1 -----------------------------------------------

			// Copy
			if (chkBCopy1.Checked) {
					string	str		= txtBOutDir1.Text;
				if (str == null || str.Length == 0) {
					MessageBox.Show(this, FormMain_str.btnStart_Click_OutputDirNotSet, FormMain_str._MOVER_NAME);
					btnOutRef1.Select();
					return true;
				}
				// The formatted path, not the typed text, becomes the output root handed to
				// PathCmd.calcPath.
				str				= MyPath.formatPath(str);
				if (MyPath.existDirOrUncComputer(str) == false) {
					MessageBox.Show(this, FormMain_str.btnStart_Click_OutputDirNotSet, FormMain_str._MOVER_NAME);
					txtBOutDir1.Select();
					return true;
				}
					m_strOutDir1		= str;
			}

		//tabPProcess2 -----------------------------------------------

			// Copy
			if (chkBCopy2.Checked) {
					string	str		= txtBOutDir2.Text;
				if (str == null || str.Length == 0) {
					MessageBox.Show(this, FormMain_str.btnStart_Click_OutputDirNotSet, FormMain_str._MOVER_NAME);
					btnOutRef2.Select();
					return true;
				}
				str				= MyPath.formatPath(str);
				if (MyPath.existDirOrUncComputer(str) == false) {
					MessageBox.Show(this, FormMain_str.btnStart_Click_OutputDirNotSet, FormMain_str._MOVER_NAME);
					txtBOutDir2.Select();
					return true;
				}
					m_strOutDir2		= str;
			}

			// Check Process
			if (chkBCopy1.Checked == false && chkBDele1.Checked == false &&
				chkBCopy2.Checked == false && chkBDele2.Checked == false) {
				MessageBox.Show(this, FormMain_str.btnStart_Click_ProcNotSet, FormMain_str._MOVER_NAME);
				// Index 2 is the first process tab.
				tabMain.SelectedIndex		= 2;
				return true;
			}

			//Path Cmd 1 ---------------------------------------------
			if (rBtnCustom1.Checked && txtBPathCmd1.Text.Length <= 0) {
				MessageBox.Show(this, FormMain_str.btnStart_Click_CmdNotSet, FormMain_str._MOVER_NAME);
				txtBPathCmd1.Focus();
				return true;
			}
			string		strPathCmd1;
			if (rBtnCustom1.Checked) {
				strPathCmd1		= txtBPathCmd1.Text;
			} else {
				// The command used when rBtnDefault1 is selected.
				strPathCmd1		= "{ODIR}\\{STUID}\\{SEUID}\\{INUID}";
			}
			m_lstCmd1			= new List<PathCmd>();
			// Fills m_lstCmd1 and returns null on success, or error text that is shown to the
			// user.
			string		strHostmsg1	= PathCmd.analizePathCmd(m_lstCmd1, strPathCmd1);
			if (strHostmsg1 != null) {
				MessageBox.Show(this, FormMain_str.btnStart_Click_CmdCompileFailed + "\n" + strHostmsg1, FormMain_str._MOVER_NAME);
				txtBPathCmd1.Focus();
				return true;
			}
			//Path Cmd 2 ---------------------------------------------
			if (rBtnCustom2.Checked && txtBPathCmd2.Text.Length <= 0) {
				MessageBox.Show(this, FormMain_str.btnStart_Click_CmdNotSet, FormMain_str._MOVER_NAME);
				txtBPathCmd2.Focus();
				return true;
			}
			string		strPathCmd2;
			if (rBtnCustom2.Checked) {
				strPathCmd2		= txtBPathCmd2.Text;
			} else {
				strPathCmd2		= "{ODIR}\\{STUID}\\{SEUID}\\{INUID}";
			}
			m_lstCmd2			= new List<PathCmd>();
			string		strHostmsg2	= PathCmd.analizePathCmd(m_lstCmd2, strPathCmd2);
			if (strHostmsg2 != null) {
				MessageBox.Show(this, FormMain_str.btnStart_Click_CmdCompileFailed + "\n" + strHostmsg2, FormMain_str._MOVER_NAME);
				txtBPathCmd2.Focus();
				return true;
			}
			return false;
		}
		/// <summary>
		/// The same button starts and stops; while running, a click only clears isStarted.
		/// </summary>
		void btnStart_Click(bool isGuiArg)
		{
			if (isStarted) {
				isStarted		= false;
				return;
			}

			if (prepairStart(isGuiArg)) { return; }

		// sasset flag
			saveFormToIni();

		// clear variables
			m_isVerbose							= isGuiArg;
			// The counters and the walk are reset to the start of the first target before the
			// timer is enabled.
			clearAll();
			clearEntry();
			isStarted							= true;
		}

		void btnStart_Click(object sender, EventArgs e) {
			try {
				btnStart_Click(true);
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void btnPause_Click(object sender, EventArgs e) {
			try {
				// Pausing stops the timer without touching the walk, so resuming continues with
				// the same file.
				isPaused							= !isPaused;
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}

		void btnAbout_Click(object sender, EventArgs e) {
			try {
				AboutBoxFileMover		abf			= new AboutBoxFileMover();
				abf								.ShowDialog(this);
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}

		void btnClose_Click(object sender, EventArgs e) {
			try {
				this.Close();
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}

		void cmBLang_SelectedIndexChanged(object sender, EventArgs e)
		{
			try {
				// Loading the form sets SelectedIndex before the first show, so the notice appears
				// only for user changes. The language itself is applied by the constructor on the
				// next launch.
				if (m_isShown) {
					MessageBox.Show(this,
									FormMain_str.cmBLang_SelectedIndexChanged_Msg,
									FormMain_str._MOVER_NAME);
				}
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}

		void chkBTip_CheckedChanged(object sender, EventArgs e)
		{
			try {
					tipMain.Active		= chkBTip.Checked;
				// Stored in m_ini at once, like the counters.
				m_ini.writeString("chkBTip",	chkBTip.Checked.ToString());
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		#endregion
	}
} // namespace file_mover
