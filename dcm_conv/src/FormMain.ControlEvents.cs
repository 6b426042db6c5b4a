/*
 * Handles the main form's control events for a batch DICOM converter. One group edits the script,
 * output-folder and log paths; appSetting can forbid each of these, and the update helpers reject
 * a value by returning true. Another group sets m_isImgParamChanged, redraws the preview, or moves
 * through the input list with changeCurFile. btnConvAll_Click(bool) runs its checks in a fixed
 * order, then converts every listed file with convCopyDcm and writes a log if one is set. The
 * picture-box mouse handlers share m_rectView, m_dx, the stored mouse points and the m_isDrawing
 * guard to change window width and level, zoom, pan and page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Drawing.Imaging;
using path_scr;
using misc;
using FileSysPrinerix;
using dcm_lib;
using img_prinerix;
using dmy_dx;
using ui_prinerix;
using dcm_conv.Properties;

namespace dcm_conv
{
	public partial class FormMain : Form
	{
		/// <summary>
		/// Opens a file dialog seeded from the text box and passes the chosen path to updateOptFile
		/// with GUI messages on; the result of updateOptFile is not used here.
		/// </summary>
		void btnOptFile_Click(object sender, EventArgs e)
		{
			try {

				//***************************************************************************
				//* 設定で禁止されているなら何もせずに終了
				//***************************************************************************
				int iOpt = this.appSetting.iOptSetting;
				// When the option setting is E_Forbid, the click does nothing and shows no
				// message; the output-folder and log buttons show _NotAllowed in the same case.
				if ((int)GlobalConstants.E_HowToSetPath.E_Forbid == iOpt) {
					return;
				}

				//***************************************************************************
				//* Option File 参照ダイアログ
				//***************************************************************************
				OpenFileDialog SetOPtFileDlg = new OpenFileDialog();
				// An existing folder becomes the dialog's start folder and an existing file is
				// preselected; any other text leaves the dialog at its defaults.
				if (Directory.Exists(this.txtBOptFile.Text)) {
					SetOPtFileDlg.InitialDirectory = this.txtBOptFile.Text;
				} else	if (System.IO.File.Exists(this.txtBOptFile.Text)) {
					SetOPtFileDlg.FileName = this.txtBOptFile.Text;
				}
				if (DialogResult.OK != SetOPtFileDlg.ShowDialog()) {
					return;
				}
				string strPathFile = SetOPtFileDlg.FileName;
				SetOPtFileDlg.Dispose();
				updateOptFile(strPathFile, true);

			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void lblLinkConv_Click(object sender, EventArgs e)
		{
			try {
				// Opens the converter manual, found next to the executable, through the shell.
				Share.openShell(Application.StartupPath + "\\" + FormMain_str._CONV_MANUAL);
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}

		/// <summary>
		/// Checking enables the options button and moves focus to it; unchecking only disables it.
		/// </summary>
		void chkBOptDlg_CheckedChanged(object sender, EventArgs e)
		{
			try {
				if (chkBOptDlg.Checked) {
					btnOptDlg.Enabled = true;
					btnOptDlg.Focus();
				} else {
					btnOptDlg.Enabled = false;
				}
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void btnOptDlg_Click(object sender, EventArgs e)
		{
			try {
				// The options form receives the currently loaded file before it is shown. Every
				// dialog result ends the handler, so Cancel and OK behave the same here.
				m_FrmOpt.dicomFile = m_dfCur;
				DialogResult dlg = m_FrmOpt.ShowDialog();
				if (dlg == DialogResult.Cancel) {
					return;
				}
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void numImgIdx_ValueChanged(object sender, EventArgs e)
		{
			try {
				// Only raises the flag; the image is not recalculated in this handler.
				m_isImgParamChanged = true;
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void chkBMask_CheckedChanged(object sender, EventArgs e)
		{
			try {
				// The four mask fields follow the checkbox together. The flag is set on both check
				// and uncheck, because either change alters the output image.
				this.numMaskX.Enabled = this.chkBMask.Checked;
				this.numMaskY.Enabled = this.chkBMask.Checked;
				this.numMaskH.Enabled = this.chkBMask.Checked;
				this.numMaskW.Enabled = this.chkBMask.Checked;
				m_isImgParamChanged = true;
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void numMaskX_Enter(object sender, EventArgs e)
		{ 
			try {
				// Selects the whole text on entry, so typing replaces the value instead of
				// inserting into it.
				this.numMaskX.Select(0, this.numMaskX.Text.Length);
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void numMaskX_ValueChanged(object sender, EventArgs e)
		{
			try {
				m_isImgParamChanged = true;
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void numMaskY_Enter(object sender, EventArgs e)
		{ 
			try {
				this.numMaskY.Select(0, this.numMaskY.Text.Length);
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void numMaskY_ValueChanged(object sender, EventArgs e)
		{
			// Marks the image parameters as changed, like the other mask fields.
			m_isImgParamChanged = true;
		}
		void numMaskW_Enter(object sender, EventArgs e)
		{
			try {
				this.numMaskW.Select(0, this.numMaskW.Text.Length);
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void numMaskW_ValueChanged(object sender, EventArgs e)
		{
			m_isImgParamChanged = true;
		}
		void numMaskH_Enter(object sender, EventArgs e)
		{
			try {
				this.numMaskH.Select(0, this.numMaskH.Text.Length);
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void numMaskH_ValueChanged(object sender, EventArgs e)
		{
			try {
				m_isImgParamChanged = true;
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void chkBImgEndian_CheckedChanged(object sender, EventArgs e)
		{
			try {
				m_isImgParamChanged = true;
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}

		/// <summary>
		/// Works from chkBPath.Checked. When enabled, the box gets back the custom path kept in
		/// m_strOutputFilePath. When disabled, the current text is saved there first and the box
		/// shows the fixed template, so turning it off and on again restores the user's text.
		/// </summary>
		void chkBFileName_CheckedChanged(object sender, EventArgs e)
		{
			try {
				this.txtBPath.Enabled = this.chkBPath.Checked;
				if (this.txtBPath.Enabled) {
					this.txtBPath.Text = m_strOutputFilePath;
				} else {
					m_strOutputFilePath = this.txtBPath.Text;
					this.txtBPath.Text = "{ODIR}\\{RDIR}\\{FILE}";
				}
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void lblLinkPath_Click(object sender, EventArgs e)
		{
			try {
				// Opens the path-command manual named by PathCmd.strManual from the program
				// folder.
				Share.openShell(Application.StartupPath + "\\" + PathCmd.strManual);
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void txtBODir_Leave(object sender, EventArgs e)
		{

			try {
				//***************************************************************************
				//* 変更無し
				//***************************************************************************
				if (m_strODir == this.txtBODir.Text) {
					return;
				}

				//***************************************************************************
				//* Output Dir 変更時のチェック
				//***************************************************************************
				if (updateODir(this.txtBODir.Text, true)) {
					this.txtBODir.Text = m_strODir;
					this.txtBODir.Focus();
					return;
				}
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void btnODirRef_Click(object sender, EventArgs e)
		{
			try {
				//***************************************************************************
				//* 設定で禁止されているなら何もせずに終了
				//***************************************************************************
				int iOut = this.appSetting.iOutputSetting;
				if ((int)GlobalConstants.E_HowToSetPath.E_Forbid == iOut) {
					// Unlike the option-file button, a forbidden setting here is reported to the
					// user.
					MessageBox.Show(this, FormMain_str._NotAllowed, FormMain_str._CONV_NAME);
					return;
				}

				//***************************************************************************
				//* Output Dir 参照ダイアログ
				//***************************************************************************
				FolderBrowserDialog dlg = new FolderBrowserDialog();
				dlg.Description = FormMain_str.btnOutputDir_Click_Desc;
				// The dialog starts at the folder that MyPath.strPathDirExistUp derives from the
				// current text.
				dlg.SelectedPath = MyPath.strPathDirExistUp(this.txtBODir.Text, false);
				if (DialogResult.OK != dlg.ShowDialog()) {
					return;
				}
				string strODir = dlg.SelectedPath;

				//***************************************************************************
				//* Output Dir 変更時のチェック
				//***************************************************************************
				if (updateODir(strODir, true)) {
					return;
				}
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void btnODirOpen_Click(object sender, EventArgs e)
		{
			try {
				// Opens the folder text through the shell, whether or not it was accepted.
				Share.openShell(this.txtBODir.Text);
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}

		void txtBLogFile_Leave(object sender, EventArgs e)
		{
			try {
				// Mirrors txtBODir_Leave: an unchanged value is skipped, and a value rejected by
				// updateLogFile is reverted to m_strLogFile with focus kept in the box.
				if (m_strLogFile == this.txtBLogFile.Text) {
					return;
				}
				if (updateLogFile(this.txtBLogFile.Text, true)) {
					this.txtBLogFile.Text = m_strLogFile;
					this.txtBLogFile.Focus();
					return;
				}
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void btnLogFileRef_Click(object sender, EventArgs e)
		{
			try {
				//***************************************************************************
				//* 設定で禁止されているなら何もせずに終了
				//***************************************************************************
				int iLog = this.appSetting.iLogSetting;
				if ((int)GlobalConstants.E_HowToSetPath.E_Forbid == iLog) {
					MessageBox.Show(this, FormMain_str._NotAllowed, FormMain_str._CONV_NAME);
					return;
				}

				//***************************************************************************
				//* Log File 参照ダイアログ
				//***************************************************************************
				OpenFileDialog SetOPtFileDlg = new OpenFileDialog();
				// CheckFileExists is off so that a new log file can be named. DefaultExt appends
				// ".log" when the user types a name without an extension.
				SetOPtFileDlg.CheckFileExists = false;
				SetOPtFileDlg.DefaultExt = "log";
				if (Directory.Exists(this.txtBLogFile.Text)) {
					SetOPtFileDlg.InitialDirectory = this.txtBLogFile.Text;
				} else	if (System.IO.File.Exists(this.txtBLogFile.Text)) {
					SetOPtFileDlg.FileName = this.txtBLogFile.Text;
				}
				// If the text is neither an existing folder nor an existing file, FileName is
				// still empty and "default.log" is offered. For a folder, the same name is offered
				// inside that folder.
				if (SetOPtFileDlg.FileName.Length == 0) {
					SetOPtFileDlg.FileName = "default.log";
				}
				if (DialogResult.OK != SetOPtFileDlg.ShowDialog()) {
					return;
				}
				string strPathFile = SetOPtFileDlg.FileName;
				SetOPtFileDlg.Dispose();
				if (updateLogFile(strPathFile, true)) {
					return;
				}
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void btnLogFileOpen_Click(object sender, EventArgs e)
		{
			try {
				Share.openShell(this.txtBLogFile.Text);
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}

		/// <summary>
		/// Runs the whole batch and returns true when it failed validation or was aborted, and
		/// false when it finished. The checks run in order: input folder, non-empty list, date,
		/// location, option file, script, mask, path command, output folder, log file. The first
		/// one that returns true stops the run. loadScript comes after updateOptFile and reads
		/// whatever option file that step accepted. isGuiArg goes to every check and controls the
		/// final message.
		/// </summary>
		bool btnConvAll_Click(bool isGuiArg)
		{
			//***************************************************************************
			//* チェック
			//***************************************************************************
			if (updateIDir(m_strIDir, isGuiArg)) {
				return true;
			}
			if (checkListNotEmpty(isGuiArg)) {
				return true;
			}
			if (checkDate(isGuiArg)) {
				return true;
			}
			if (checkLoc(isGuiArg)) {
				return true;
			}
			if (updateOptFile(m_strOptFile, isGuiArg)) {
				return true;
			}
			if (loadScript(isGuiArg)) {
				return true;
			}
			if (updateMask(isGuiArg)) {
				return true;
			}
			if (checkPathCmd(isGuiArg)) {
				return true;
			}
			if (updateODir(m_strODir, isGuiArg)) {
				return true;
			}
			// A rejected log file stops the run only when appSetting.isReqLog is set; otherwise
			// conversion goes on.
			if (updateLogFile(m_strLogFile, isGuiArg)) {
				if (appSetting.isReqLog) {
					return true;
				}
			}

			//***************************************************************************
			//* ログファイル初期化
			//***************************************************************************
			System.IO.StreamWriter pLogStream = null;
			try {
				// A null or empty m_strLogFile means no log: pLogStream stays null and every later
				// write is skipped. The file is opened in append mode as UTF-8. If opening fails,
				// a message box appears and the run returns true.
				if (m_strLogFile != null  &&  0 < m_strLogFile.Length) {
					pLogStream = new System.IO.StreamWriter(this.m_strLogFile, true, System.Text.Encoding.UTF8);
				}
			} catch (Exception ex) {
				MessageBox.Show(this,
					  FormMain_str.btnConvAll_Click_OpenError
					+ "\n" + String.Format(FormMain_str._EX_MSG, ex.Message)
					+ "\n" + ex.StackTrace
					, FormMain_str._CONV_NAME);
				return true;
			}
			if (pLogStream != null) {
				// The header records the start time, the input and output base folders, the script
				// file and any memo, and is flushed before conversion starts.
				pLogStream.WriteLine("##### DICOM Converter Started #####");
				pLogStream.WriteLine("# Time: {0}", DateTime.Now.ToString());
				pLogStream.WriteLine("# Input Base Directory: {0}", m_strIDir);
				pLogStream.WriteLine("# Output Base Directory: {0}", m_strODir);
				pLogStream.WriteLine("# Script File: {0}", m_strOptFile);
				if (0 < this.txtBMemo.Text.Length) {
					pLogStream.WriteLine("# Memo: " + this.txtBMemo.Text);
				}
				pLogStream.Flush();
			}

			//***************************************************************************
			//* UID変換表初期化
			//***************************************************************************
			m_dicStrNewUidByOldUid = new Dictionary<string, string>();

			//***************************************************************************
			//* 各ファイルのコンバート
			//***************************************************************************
			bool isAbort = false;
			// Each list item is a path relative to m_strIDir. It is split first into stem and
			// extension, then the stem into directory and file parts. These pieces and the full
			// path go to convCopyDcm.
			for (int i = 0; i < this.listBInputFiles.Items.Count; i++) {
				string strFile = this.listBInputFiles.Items[i].ToString();
				string strFullPathOldFile = m_strIDir + "\\" + strFile;

				string strFileStem;
				string strFileExt;
				MyPath.splitPathToStemExt(strFile, out strFileStem, out strFileExt);

				string strIDir;
				string strOldFile;
				MyPath.splitPathToDirFile(strFileStem, out strIDir, out strOldFile);

				// A true result from convCopyDcm means that file failed. The user is asked whether
				// to continue, with No as the default; any answer other than Yes aborts the rest
				// of the list.
				if (convCopyDcm(strFullPathOldFile, strIDir, strOldFile, strFileExt, pLogStream, isGuiArg)) {
					if (DialogResult.Yes != MessageBox.Show(this,
						  FormMain_str.btnConvAll_Click_ConvFailedAsk
						+ "\n" + string.Format(FormMain_str._FILE, strFullPathOldFile),
						FormMain_str._CONV_NAME,
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Warning,
						MessageBoxDefaultButton.Button2)) {
						isAbort = true;
						break;
					}
				}
			}

			//***************************************************************************
			//* 終了メッセージ
			//***************************************************************************
			if (pLogStream != null) {
				pLogStream.WriteLine("# Time: {0}", DateTime.Now.ToString());
				if (isAbort) {
					pLogStream.WriteLine("##### DICOM Converter Aborted #####");
				} else {
					pLogStream.WriteLine("##### DICOM Converter Ended #####");
				}
				pLogStream.WriteLine("");
				pLogStream.Flush();
				pLogStream.Close();
				pLogStream.Dispose();
				pLogStream = null;
			}
			// The finished or aborted message is shown only in GUI mode.
			if (isGuiArg) {
				if (isAbort) {
					MessageBox.Show(this, FormMain_str.btnConvAll_Click_Aborted, FormMain_str._CONV_NAME);
				} else {
					MessageBox.Show(this, FormMain_str.btnConvAll_Click_Finished, FormMain_str._CONV_NAME);
				}
			}
			// Returns false when every file converted or the user chose to continue past each
			// failure.
			return isAbort;
		}
		void btnConvAll_Click(object sender, EventArgs e)
		{
			try {
				// Runs the batch with GUI messages on; an exception escaping it is shown through
				// errMsgBox.
				if (btnConvAll_Click(true)) {
					return;
				}
			} catch (Exception ex) {
				errMsgBox(this, ex);
				return;
			}
		}
		void btnFirst_Click(object sender, EventArgs e)
		{
			try {
				// First and Last pass false with 0 and -1. Prev and Next pass true with -1 and +1,
				// as the wheel and drag handlers also do.
				if (changeCurFile(0, false)) {
					return;
				}
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void btnPrev_Click(object sender, EventArgs e)
		{
			try {
				if (changeCurFile(-1, true)) {
					return;
				}
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void btnNext_Click(object sender, EventArgs e)
		{
			try {
				if (changeCurFile(1, true)) {
					return;
				}
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void btnLast_Click(object sender, EventArgs e)
		{
			try {
				if (changeCurFile(-1, false)) {
					return;
				}
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void btnFirst_MouseEnter(object sender, EventArgs e)
		{
			try {
				// While the pointer is over a navigation button the list allows only one
				// selection; the matching MouseLeave handler restores MultiExtended.
				this.listBInputFiles.SelectionMode = SelectionMode.One;
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void btnFirst_MouseLeave(object sender, EventArgs e)
		{
			try {
				this.listBInputFiles.SelectionMode = SelectionMode.MultiExtended;
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void btnPrev_MouseEnter(object sender, EventArgs e)
		{
			try {
				this.listBInputFiles.SelectionMode = SelectionMode.One;
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void btnPrev_MouseLeave(object sender, EventArgs e)
		{
			try {
				this.listBInputFiles.SelectionMode = SelectionMode.MultiExtended;
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void btnNext_MouseEnter(object sender, EventArgs e)
		{
			try {
				this.listBInputFiles.SelectionMode = SelectionMode.One;
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void btnNext_MouseLeave(object sender, EventArgs e)
		{
			try {
				this.listBInputFiles.SelectionMode = SelectionMode.MultiExtended;
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void btnLast_MouseEnter(object sender, EventArgs e)
		{
			try {
				this.listBInputFiles.SelectionMode = SelectionMode.One;
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void btnLast_MouseLeave(object sender, EventArgs e)
		{
			try {
				this.listBInputFiles.SelectionMode = SelectionMode.MultiExtended;
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}

		void numWl_Enter(object sender, EventArgs e)
		{
			try {
				numWl.Select(0, numWl.Text.Length);
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void numWw_Enter(object sender, EventArgs e)
		{
			try {
				numWw.Select(0, numWw.Text.Length);
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}

		void btnRedraw_Click(object sender, EventArgs e)
		{
			try {
				// The overlay text and the image are recalculated before the view is drawn again.
				reCalcText();
				reCalcImg();
				redraw();
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}

		void btnSave_Click(object sender, EventArgs e)
		{
			try {
				// m_bmpView is null until an image has been rendered, so there is nothing to save.
				if (m_bmpView == null) {
					MessageBox.Show(this, FormMain_str.btnSave_Click_FileNotLoaded, FormMain_str._CONV_NAME);
					return;
				}
				SaveFileDialog SaveFileDlg = new SaveFileDialog();
				SaveFileDlg.Filter
				  = FormMain_str._FILTER_BMP
				  + FormMain_str._FILTER_JPEG
				  + FormMain_str._FILTER_PNG
				  + FormMain_str._FILTER_TIFF
				  + FormMain_str._FILTER_MBMP
				  + FormMain_str._FILTER_GIF
				  + FormMain_str._FILTER_EXIF
				  + FormMain_str._FILTER_WMF
				  + FormMain_str._FILTER_EMF
				  + FormMain_str._FILTER_ICON
				  + FormMain_str._FILTER_ALL
				  ;
				// The dialog treats 0 like 1, the first filter. Cases 1 to 10 follow the order in
				// which the filter strings are joined above. The last filter, All, and any other
				// index keep the Bmp default, so a new filter needs an entry in both places.
				SaveFileDlg.FilterIndex = 0;
				if (DialogResult.OK != SaveFileDlg.ShowDialog()) {
					return;
				}
				ImageFormat Fmt = ImageFormat.Bmp;
				int i = SaveFileDlg.FilterIndex;
				switch (i) {
				case 1 :
					Fmt = ImageFormat.Bmp;
					break;
				case 2 :
					Fmt = ImageFormat.Jpeg;
					break;
				case 3 :
					Fmt = ImageFormat.Png;
					break;
				case 4 :
					Fmt = ImageFormat.Tiff;
					break;
				case 5 :
					Fmt = ImageFormat.MemoryBmp;
					break;
				case 6 :
					Fmt = ImageFormat.Gif;
					break;
				case 7 :
					Fmt = ImageFormat.Exif;
					break;
				case 8 :
					Fmt = ImageFormat.Wmf;
					break;
				case 9 :
					Fmt = ImageFormat.Emf;
					break;
				case 10 :
					Fmt = ImageFormat.Icon;
					break;
				}
				// The image is saved in the chosen filter's format, whatever extension the user
				// typed.
				m_bmpView.Save(SaveFileDlg.FileName, Fmt);
				MessageBox.Show(this,
					  FormMain_str.btnSave_Click_Finished + "\n"
					+ string.Format(FormMain_str._FILE, SaveFileDlg.FileName) + "\n"
					+ string.Format(FormMain_str._IMG_FORMAT , Fmt.ToString()),
					FormMain_str._CONV_NAME);
			} catch (Exception ex) {
				errMsgBox(this, ex);
				return;
			}
		}
		void numMag_Enter(object sender, EventArgs e)
		{
			try {
				numMag.Select(0, numMag.Text.Length);
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		/// <summary>
		/// Runs only while the spin box has focus, so values set from code, such as the drag zoom
		/// or the reset to 100, do not rescale here a second time.
		/// </summary>
		void numMag_ValueChanged(object sender, EventArgs e)
		{
			try {
				if (!this.numMag.Focused) {
					return;
				}
				// A zero or negative old size is treated as 1.
				int widOld = (0 < m_rectView.Width) ? m_rectView.Width : 1;
				int higOld = (0 < m_rectView.Height) ? m_rectView.Height : 1;
				// The view size is the image's native size times the percentage. The view keeps
				// its centre: a 512-pixel-wide view set to 150% becomes 768 wide, and X moves left
				// by (768 - 512) / 2 = 128.
				m_rectView.Width = (int)(m_dfCur.iImgWidth * this.numMag.Value / 100);
				m_rectView.Height = (int)(m_dfCur.iImgHeight * this.numMag.Value / 100);
				m_rectView.X = m_rectView.X - (m_rectView.Width - widOld) / 2;
				m_rectView.Y = m_rectView.Y - (m_rectView.Height - higOld) / 2;
				m_dx.rectImg = m_rectView;
				redraw();
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void chkBStudy_CheckedChanged(object sender, EventArgs e)
		{
			try {
				// Each overlay-field checkbox rebuilds the overlay text and redraws; the image
				// itself is not recalculated.
				this.reCalcText();
				this.redraw();
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void chkBTrial_CheckedChanged(object sender, EventArgs e)
		{
			try {
				this.reCalcText();
				this.redraw();
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void chkBPtName_CheckedChanged(object sender, EventArgs e)
		{
			try {
				this.reCalcText();
				this.redraw();
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void chkBPtID_CheckedChanged(object sender, EventArgs e)
		{
			try {
				this.reCalcText();
				this.redraw();
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void chkBPtBirth_CheckedChanged(object sender, EventArgs e)
		{
			try {
				this.reCalcText();
				this.redraw();
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void chkBPtSex_CheckedChanged(object sender, EventArgs e)
		{
			try {
				this.reCalcText();
				this.redraw();
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void chkBPtAge_CheckedChanged(object sender, EventArgs e)
		{
			try {
				this.reCalcText();
				this.redraw();
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void chkBPtWeight_CheckedChanged(object sender, EventArgs e)
		{
			try {
				this.reCalcText();
				this.redraw();
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void btnCol_Click(object sender, EventArgs e)
		{
			try {
				ColorDialog ColDlg = new ColorDialog();
				ColDlg.Color = this.m_colView;
				if (ColDlg.ShowDialog() == DialogResult.Cancel) {
					return;
				}
				// The new colour is kept on the form and passed to m_dx for the top-left text
				// before redrawing.
				this.m_colView = ColDlg.Color;
				m_dx.colTopLeft = this.m_colView;
				this.redraw();
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void btnFont_Click(object sender, EventArgs e)
		{
			try {
				FontDialog FontDlg = new FontDialog();
				FontDlg.Font = this.m_fontView;
				if (FontDlg.ShowDialog() == DialogResult.Cancel) {
					return;
				}
				// The font is handled the same way: it is stored on the form and set as m_dx's
				// top-left font.
				this.m_fontView = FontDlg.Font;
				m_dx.fontTopLeft = this.m_fontView;
				this.redraw();
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void btnReset_Click(object sender, EventArgs e)
		{
			try {
				// With no file loaded, only the position is reset. Otherwise the view returns to
				// native size, WW and WL come from the file clamped to each control's range, and
				// magnification is set to 100. Since the spin box is not focused,
				// numMag_ValueChanged does not resize the view again.
				m_rectView.X = 0;
				m_rectView.Y = 0;
				if (m_dfCur != null) {
					m_rectView.Width = m_dfCur.iImgWidth;
					m_rectView.Height = m_dfCur.iImgHeight;
					this.numWw.Value
					  = Share.withinMaxMin<decimal>(m_dfCur.iWW, this.numWw.Maximum, this.numWw.Minimum);
					this.numWl.Value
					  = Share.withinMaxMin<decimal>(m_dfCur.iWL, this.numWl.Maximum, this.numWl.Minimum);
					this.numMag.Value = 100;
				}
				this.reCalcImg();
				this.reCalcText();
				// The display is restarted through restartDirectX rather than redraw.
				this.restartDirectX();
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}

		void pctB1_Click(object sender, EventArgs e)
		{
		}

		void pctB1_MouseDown(object sender, MouseEventArgs e)
		{
			try {
				// The press point is kept as the zoom anchor, and the previous point starts the
				// per-event deltas used by MouseMove.
				this.m_iDownMouseX = e.X;
				this.m_iDownMouseY = e.Y;
				this.m_iPrevMouseX = e.X;
				this.m_iPrevMouseY = e.Y;
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void pctB1_MouseMove(object sender, MouseEventArgs e)
		{
			//***************************************************************************
			//* 状態表示
			//***************************************************************************
			try {
				// Shows the cursor position and the same point in image pixels, dividing by the
				// magnification: X 300 at 150% gives 200.00. This is updated even when no file is
				// loaded.
				this.txtBMsg.Text = "Cursor X:" + e.X
					+ " Y:" + e.Y
					+ " Original X:" + ((decimal)(e.X * 100) / numMag.Value).ToString("0.00")
					+ " Y:" + ((decimal)(e.Y * 100) / numMag.Value).ToString("0.00");
				if (m_dfCur == null) {
					return;
				}

				//***************************************************************************
				//* 排他制御
				//***************************************************************************
				if (m_isDrawing) {
					return;
				}
				m_isDrawing = true;
			} catch (Exception ex) {
				errMsgBox(this, ex);
				return;
			}

			//*******************************************************************************
			//* 動き
			//*******************************************************************************
			try {
				// The deltas are measured from the previous event, not from the press point, so
				// each step changes values only by the distance moved since then.
				int iDx = e.X - m_iPrevMouseX;
				int iDy = e.Y - m_iPrevMouseY;
				m_iPrevMouseX = e.X;
				m_iPrevMouseY = e.Y;

				//***************************************************************************
				//* ドラッグ　(WW,WL変更)
				//***************************************************************************
				if ((e.Button == MouseButtons.Right)
				 || ((e.Button == MouseButtons.Left) && (Control.ModifierKeys == (Keys.Control)))) {
					this.numWw.Value = Share.withinMaxMin<decimal>(this.numWw.Value + iDx, this.numWw.Maximum, this.numWw.Minimum);
					this.numWl.Value = Share.withinMaxMin<decimal>(this.numWl.Value + iDy, this.numWl.Maximum, this.numWl.Minimum);
					this.reCalcImg();
					this.redraw();

				//***************************************************************************
				//* Ctrl + Shift + Drag (拡大縮小)
				//***************************************************************************
				} else if ((e.Button == MouseButtons.Middle)
				 || (e.Button == (MouseButtons.Left | MouseButtons.Right))
				 || ((e.Button == MouseButtons.Left) && (Control.ModifierKeys == (Keys.Shift | Keys.Control)))) {
					int posXOld = m_rectView.X;
					int posYOld = m_rectView.Y;
					int widOld = (0 < m_rectView.Width) ? m_rectView.Width : 1;
					int higOld = (0 < m_rectView.Height) ? m_rectView.Height : 1;
					// Vertical motion adds directly to the percentage: dragging 10 px down at 100%
					// gives 110%, clamped to the spin box range.
					int iMagParam = (int)numMag.Value + iDy;
					numMag.Value = Share.withinMaxMin<decimal>(iMagParam, numMag.Maximum, numMag.Minimum);
					m_rectView.Width = (int)(m_dfCur.iImgWidth * this.numMag.Value / 100);
					m_rectView.Height = (int)(m_dfCur.iImgHeight * this.numMag.Value / 100);
					// Keeps the press point roughly still while zooming. With the view at X 0
					// growing from 500 to 550 wide and the press at x 250, X drops by 50 * 250 /
					// 500 = 25.
					m_rectView.X = m_rectView.X - (m_rectView.Width - widOld) * (this.m_iDownMouseX - posXOld) / widOld;
					m_rectView.Y = m_rectView.Y - (m_rectView.Height - higOld) * (this.m_iDownMouseY - posYOld) / higOld;
					m_dx.rectImg = m_rectView;
					redraw();

				} else if (e.Button == MouseButtons.Left) {
					//***************************************************************************
					//* Shift + Drag (画像ドラッグ)
					//***************************************************************************
					if (Control.ModifierKeys == (Keys.Shift)) {
						// Shift with a left drag moves the view by the mouse delta.
						m_rectView.X += iDx;
						m_rectView.Y += iDy;
						m_dx.rectImg = m_rectView;
						redraw();
					//***************************************************************************
					//* Drag (画像送り)
					//***************************************************************************
					} else {
						bool isChanged = false;
						int iPage = 0;
						// A plain left drag pages through the files when a single event moves more
						// than 4 px vertically: down goes forward and up goes back.
						if (4 < iDy) {
							iPage = 1;
						} else if (iDy < -4) {
							iPage = -1;
						}
						isChanged = changeCurFile(iPage, true);
						if (!isChanged) {
							// When changeCurFile returns false, the reference Y goes back to the
							// previous value plus 4 px per page, so small motions add up. From
							// 100, a move to 103 keeps the reference at 100, and a later move to
							// 106 gives a delta of 6 and one page forward.
							m_iPrevMouseY = m_iPrevMouseY - iDy + 4 * iPage;
						}
					}
				}
			} catch (Exception ex) {
				errMsgBox(this, ex);
			} finally {
				m_isDrawing = false;
			}
		}
		void pctB1_MouseWheel(object sender, MouseEventArgs e)
		{
			try {
				//***************************************************************************
				//* 排他制御
				//***************************************************************************
				if (m_isDrawing) {
					return;
				}
				m_isDrawing = true;

				// A negative delta moves to the next file. A positive or zero delta moves to the
				// previous one.
				if (e.Delta < 0) {	// Forward
					changeCurFile(+1, true);
				} else {
					changeCurFile(-1, true);
				}
			} catch (Exception ex) {
				errMsgBox(this, ex);
			} finally {
				m_isDrawing = false;
			}
		}
		void pctB1_MouseEnter(object sender, EventArgs e)
		{
			//スクロールバーがグレーになって光るのを防ぐ
			try {
				// The control active before entry is remembered. Focusing the picture box lets it
				// receive MouseWheel, which WinForms sends to the focused control.
				m_ctrlLast = this.ActiveControl;
				this.listBInputFiles.SelectionMode = SelectionMode.One;
				pctB1.Focus();
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void pctB1_MouseLeave(object sender, EventArgs e)
		{
			try {
				// The list is re-enabled and set back to multi-selection, and focus returns to the
				// remembered control if there is one.
				this.listBInputFiles.Enabled = true;
				this.listBInputFiles.SelectionMode = SelectionMode.MultiExtended;
				m_ctrlLast?.Focus();
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}

		void pctB1_Paint(object sender, PaintEventArgs e)
		{
			try {
				// Every paint of the picture box redraws the whole view.
				redraw();
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}

		void chkBCache_CheckedChanged(object sender, EventArgs e)
		{
			try {
				// Checking only runs a garbage collection. Unchecking calls saveMemDcm(false) on
				// every loaded dcmFile before collecting.
				if (this.chkBCache.Checked) {
					GC.Collect();
				} else {
					foreach (dcmFile df in m_dicDcmFile.Values) {
						df.saveMemDcm(false);
					}
					GC.Collect();
				}
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}

		void chkBTip_CheckedChanged(object sender, EventArgs e)
		{
			try {
				this.toolTipMain.Active = this.chkBTip.Checked;
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}

		void cmBLang_SelectedIndexChanged(object sender, EventArgs e)
		{ 
			try {
				// The message appears only after the form has been shown, so setting the language
				// during start-up is silent.
				if (m_isShown) {
					MessageBox.Show(this,
						FormMain_str.cmBLang_SelectedIndexChanged_Msg,
						FormMain_str._CONV_NAME);
				}
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}

		void btnSetting_Click(object sender, EventArgs e)
		{
			try {
				// Opening settings needs confirmation first, and the default button is No.
				if (DialogResult.No == MessageBox.Show(this,
					FormMain_str.btnSetting_Click_Ask,
					FormMain_str._CONV_NAME,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Warning,
					MessageBoxDefaultButton.Button2)) {
					return;
				}

				FormSetting frm = new FormSetting();
				this.AddOwnedForm(frm);
				frm.ShowDialog();
				// The form is set up again with prepairForm only when the settings dialog reports
				// a change; the dialog is owned by this form and disposed afterwards.
				if (frm.isChanged) {
					this.prepairForm();
				}
				frm.Dispose();
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}

		void btnAbout_Click(object sender, EventArgs e)
		{
			try {
				AboutBoxConverter aboutBox = new AboutBoxConverter();
				// Shows the about box modally.
				aboutBox.ShowDialog();
			} catch (Exception ex) {
				errMsgBox(this, ex);
			}
		}
	}
}
