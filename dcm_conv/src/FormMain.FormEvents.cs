/*
 * Event handlers and helpers of the main window of a DICOM converter: they manage the input file
 * list, preview the selected file, and save and restore control states. Selecting a list entry
 * sets m_strCurFile. loadDcm then finds or creates a cached dcmFile in m_dicDcmFile and reads it
 * if it is still unloaded. updateView scales the view, builds the overlay text with reCalcText and
 * renders the pixels with reCalcImg. Setting m_isImgParamChanged drops that cache, and
 * m_isTobeLoadDefault makes the next updateView take view size and window values from the file.
 * The bool helpers here return true to mean the caller should stop, and one-time startup work runs
 * through myShown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using misc;
using img_prinerix;
using FileSysPrinerix;
using ui_prinerix;
using dcm_lib;

namespace dcm_conv
{
	public partial class FormMain : Form
	{
		/// <summary>
		/// Prepares m_dfCur for m_strCurFile and returns true when the caller should not go on to
		/// drawing: no file is selected, updateMask or setDcmParams returned true, or the read
		/// failed. A false result means m_dfCur holds a loaded or cached file ready for updateView.
		/// </summary>
		private bool loadDcm()
		{
			//--- 下準備 ---
			if ( m_dicDcmFile == null )
			{ m_dicDcmFile = new Dictionary<string, dcmFile>(); }
			// The outgoing file saves its memory state, with the cache checkbox passed along,
			// before m_dfCur is replaced below.
			if ( m_dfCur != null )
			{ m_dfCur.saveMemDcm( this.chkBCache.Checked ); }
			//--- 未選択なら終わり ---
			if ( m_strCurFile == "" )
			{
				// With no selection the preview shows only a notice text and the method stops; the
				// bitmap already on m_dx is left as it is.
				m_strView = FormMain_str.loadDcm_Empy;
				m_dx.strTextTopLeft = m_strView;
				m_dx.redraw();
				return true;
			}
			//--- 対象用意 ---
			if ( m_dicDcmFile.ContainsKey( m_strCurFile ) )
			{ m_dfCur = m_dicDcmFile[ m_strCurFile ]; }
			else
			{
				// Each path gets one dcmFile for the life of the dictionary, so returning to a
				// file reuses its object and skips the read below once its status is no longer
				// unloaded.
				m_dfCur = new dcmFile();
				m_dicDcmFile.Add( m_strCurFile, m_dfCur );
			}
			//--- シフト量決穴 ---
			if ( updateMask( true ) )
			{ return true; }
			//--- 変換属性 ---
			if ( setDcmParams( m_dfCur ) )
			{ return true; }
			// Only an unloaded entry is read; a cached entry goes straight on to drawing.
			if ( m_dfCur.status == dcmFile.state.unloaded )
			{
				//--- dcmファイル読み込み ---
				if ( m_dfCur.loadFile( m_strCurFile ) )
				{
					// loadFile returns true on failure; the text combines a fixed notice, the path
					// and the file's own error text.
					m_strView = FormMain_str.loadDcm_LoadDcmFailed + "\n"
						+ string.Format( FormMain_str._FILE, m_strCurFile ) + "\n"
						+ m_dfCur.strError;
					// The error is copied into m_strView and then cleared on the file object;
					// reCalcText shows strError whenever it is not null.
					m_dfCur.clearErrMsg();
					m_dx.strTextTopLeft = m_strView;
					// Clearing bmpImg keeps the previous file's picture from staying under the
					// error text.
					m_dx.bmpImg = null;
					m_dx.redraw();
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Moves the list selection by iCountArg and returns true on failure. The move is either
		/// relative to the current selection or to an absolute index, where a negative value counts
		/// from the end. Example with 5 items: relative +1 from index 4 gives 5, which wraps to 0;
		/// absolute -1 gives 5 - 1 = 4, the last item.
		/// </summary>
		bool changeCurFile( int iCountArg, bool isRelativeArg )
		{
			// Stops at once when checkListSelected returns true.
			if ( this.checkListSelected( true ) )
			{ return true; }
			int iCur;
			//--- 切替番地 ---
			if ( isRelativeArg )
			{ iCur = this.listBInputFiles.SelectedIndex + iCountArg; }
			else
			{
				if ( 0 > iCountArg )
				{ iCur = this.listBInputFiles.Items.Count + iCountArg; }
				else
				{ iCur = iCountArg; }
			}
			// Wrapping is not modular: any index below 0 goes to the last item and any index at or
			// past Count goes to 0. With 5 items, relative -3 from index 1 gives -2 and lands on
			// 4.
			if ( 0 > iCur )
			{ iCur = this.listBInputFiles.Items.Count - 1; }
			else if ( this.listBInputFiles.Items.Count <= iCur )
			{ iCur = 0; }
			//--- 切替 ---
			try
			{ this.listBInputFiles.SelectedIndex = iCur; }
			catch ( Exception e )
			{
				// Setting SelectedIndex runs the selection handler, which loads and draws the
				// file; an exception from the assignment is shown with its stack trace and
				// reported as a failure.
				MessageBox.Show( this,
					FormMain_str.changeCurFile_Error + "\n"
					+ string.Format( FormMain_str._EX_MSG, e.Message ) + "\n"
					+ e.StackTrace,
					FormMain_str._CONV_NAME );
				return true;
			}
			return false;
		}
		/// <summary>
		/// Builds the overlay text at the top left of the preview from m_dfCur and the header
		/// checkboxes. It only sets m_dx.strTextTopLeft and leaves redrawing to the caller. Each
		/// field is read with a group and element number pair naming the field in its label.
		/// </summary>
		void reCalcText()
		{
			if ( m_dfCur == null )
			{ return; }
			//--- DICOM Header Information ---
			string strStudyInfo = "";

			// A pending error is shown first, between the begin and end markers; it is not cleared
			// here, so it appears on every rebuild until it is cleared elsewhere.
			if ( m_dfCur.strError != null )
			{
				strStudyInfo += FormMain_str._ERR_BEGIN+"\n";
				strStudyInfo += m_dfCur.strError;
				strStudyInfo += FormMain_str._ERR_END+"\n";
			}
			if ( this.chkBStudy.Checked )
			{
				strStudyInfo += "Study Date:" + m_dfCur.getStringAsciiPerOfTag( 8, 32 );
				strStudyInfo += " Series:" + m_dfCur.iSeries;
				strStudyInfo += " Acquisition:" + m_dfCur.iAcquisition;
				strStudyInfo += " Instance:" + m_dfCur.iInstance + "\r\n";
			}

			//--- Patient's Information ---
			string strPatInfo;
			strPatInfo = "";
			if ( this.chkBPtName.Checked )
			{ strPatInfo += "  Name: " + m_dfCur.getStringAsciiPerOfTag( 16, 16 ) + "\r\n"; }
			if ( this.chkBPtID.Checked )
			{ strPatInfo += "  ID: " + m_dfCur.getStringAsciiPerOfTag( 16, 32 ) + "\r\n"; }
			if ( this.chkBPtBirth.Checked )
			{ strPatInfo += "  Birthday: " + m_dfCur.getStringAsciiPerOfTag( 16, 48 ) + "\r\n"; }
			if ( this.chkBPtSex.Checked )
			{ strPatInfo += "  Sex: " + m_dfCur.getStringAsciiPerOfTag( 16, 64 ) + "\r\n"; }
			if ( this.chkBPtAge.Checked )
			{ strPatInfo += "  Age: " + m_dfCur.getStringAsciiPerOfTag( 16, 4112 ) + "\r\n"; }
			if ( this.chkBPtWeight.Checked )
			{ strPatInfo += "  Weight: " + m_dfCur.getStringAsciiPerOfTag( 16, 4144 ) + "\r\n";}
			// The heading is added only when at least one patient field was chosen, so an empty
			// selection leaves no heading.
			if ( 0 < strPatInfo.Length )
			{ strPatInfo = "Patient's Information:\r\n" + strPatInfo; }
			//--- 治験情報 ---
			string strTrialInfo;
			strTrialInfo = "";
			if ( this.chkBTrial.Checked )
			{
				strTrialInfo += "Trial:\r\n";
				strTrialInfo += "  SponserName:"	+ m_dfCur.getStringAsciiPerOfTag( 18, 16 ) + "\r\n";
				strTrialInfo += "  ProtoId:"		+ m_dfCur.getStringAsciiPerOfTag( 18, 32 ) + "\r\n";
				strTrialInfo += "  ProtoName:"		+ m_dfCur.getStringAsciiPerOfTag( 18, 33 ) + "\r\n";
				strTrialInfo += "  SiteId:"			+ m_dfCur.getStringAsciiPerOfTag( 18, 48 ) + "\r\n";
				strTrialInfo += "  SiteName:"		+ m_dfCur.getStringAsciiPerOfTag( 18, 49 ) + "\r\n";
				strTrialInfo += "  SubjId:"			+ m_dfCur.getStringAsciiPerOfTag( 18, 64 ) + "\r\n";
				strTrialInfo += "  ReadId:"			+ m_dfCur.getStringAsciiPerOfTag( 18, 66 ) + "\r\n";
				strTrialInfo += "  TimeId:"			+ m_dfCur.getStringAsciiPerOfTag( 18, 80 ) + "\r\n";
				strTrialInfo += "  TimeDesc:"		+ m_dfCur.getStringAsciiPerOfTag( 18, 81 ) + "\r\n";
				strTrialInfo += "  CenterName:"		+ m_dfCur.getStringAsciiPerOfTag( 18, 96 );
			}
			//--- 書式文字列 ---
			m_strView = strStudyInfo + strPatInfo + strTrialInfo;
			m_dx.strTextTopLeft = m_strView;
		}
		/// <summary>
		/// Renders the chosen image number of m_dfCur into m_bmpView with the window width and
		/// level spinners and hands it to m_dx. On success it does not redraw; updateView does that
		/// next.
		/// </summary>
		void reCalcImg()
		{
			int iWw = (int)this.numWw.Value;
			int iWl = (int)this.numWl.Value;
			// A width below 1 is replaced by 2, both locally and in the spinner, so the bitmap is
			// always built with a window width of at least 1.
			if ( iWw < 1 )
			{
				iWw = 2;
				this.numWw.Value = 2;
			}
			//--- 描画 ---
			if ( m_dfCur != null )
			{
				// A null plane means the requested image could not be read; the error path then
				// draws text only and clears the picture.
				Plane pl = m_dfCur.plImgNo( (int)this.numImgNo.Value );
				if ( pl == null )
				{
					//--- 失敗 ---
					m_strView = FormMain_str.convCopyDcm_SrcReadFailed + "\n"
						+ string.Format( FormMain_str._FILE, m_dfCur.strFile ) + "\n"
						+ m_dfCur.strError;
					m_dfCur.clearErrMsg();
					m_dx.strTextTopLeft = m_strView;
					m_dx.bmpImg = null;
					m_dx.redraw();
					return;
				}
				string strErr = null;
				// procPl is applied to the plane before conversion. Inversion is the checkbox XOR
				// isMono1: a file with isMono1 set is inverted when the box is unchecked and shown
				// plain when it is checked, and other files behave the opposite way.
				m_bmpView = Plane.calcBmpFromPlane( procPl( pl ), 0, false, ( this.chkBInv.Checked ^ m_dfCur.isMono1 ), new Wlww( iWl, iWw ), out strErr );
				m_dx.bmpImg = m_bmpView;
				// A conversion error is reported in a box, but the returned bitmap has already
				// been handed to m_dx.
				if ( strErr != null )
				{ System.Windows.Forms.MessageBox.Show( this, FormMain_str._PROG_ERR + "\n" + strErr, FormMain_str._CONV_NAME ); }
			}
		}
		void redraw()
		{ m_dx.redraw(); }
		/// <summary>
		/// Recomputes the preview for m_dfCur: an optional reset of view and window values, an
		/// optional cache rebuild, scaling by the magnification percent, then text, image and
		/// redraw in that order.
		/// </summary>
		void updateView()
		{
			//--- 必要なら画像便利開始位置、Ww、Wl初期化 ---
			if ( m_isTobeLoadDefault )
			{
				// The view starts at the origin with the image's own size. The file's default Wl
				// and Ww are clamped into each spinner's range first, since assigning an
				// out-of-range NumericUpDown Value throws.
				m_rectView = new Rectangle( 0, 0,
					m_dfCur.iImgWidth, m_dfCur.iImgHeight );
				this.numWw.Value = Share.withinMaxMin( (decimal)m_dfCur.dWw, this.numWw.Maximum, this.numWw.Minimum );
				this.numWl.Value = Share.withinMaxMin( (decimal)m_dfCur.dWl, this.numWl.Maximum, this.numWl.Minimum );
				m_isTobeLoadDefault = false;
			}
			if ( m_isImgParamChanged )
			{
				// Dropping the dictionary makes loadDcm create a new one, so every file is read
				// again with the changed image parameters. If loadDcm returns true, the view is
				// left as loadDcm drew it.
				m_dicDcmFile = null;
				m_isImgParamChanged = false;

				if ( loadDcm() )
				{ return; }
			}
			//--- スケール、位置あわせ ---
			m_rectView.Width = (int)( this.numMag.Value * m_dfCur.iImgWidth / 100 );
			m_rectView.Height = (int)( this.numMag.Value * m_dfCur.iImgHeight / 100 );
			m_dx.rectImg = m_rectView;
			//--- 文字情報、描画 ---
			reCalcText();
			// reCalcImg may overwrite m_strView and the overlay with an error text after
			// reCalcText has set them.
			reCalcImg();
			redraw();
		}
		/// <summary>
		/// Restores window position, preview font and colour, language and DICOM format choice from
		/// appSetting; a failure is shown in a box and leaves the rest of the load undone.
		/// </summary>
		private void FormMain_Load( object sender, EventArgs e )
		{
			try
			{
				Wnd.setWithinScreen( this, appSetting.ptFormMain );
				//--- フォーム内容を初期化 ---
				prepairForm();
				//--- プレビュー画像に  関する記憶 ---
				m_fontView = appSetting.fontPrev;
				m_dx.fontTopLeft = m_fontView;
				m_colView = appSetting.colPrev;
				m_dx.colTopLeft = m_colView;
				//--- 言語 ---
				int iLang = appSetting.iLang;
				// A stored language index outside the combo's items falls back to 0, since an
				// out-of-range SelectedIndex throws.
				if ( 0 > iLang || this.cmBLang.Items.Count <= iLang )
				{ iLang = 0;	}
				this.cmBLang.SelectedIndex = iLang;
				//--- 回転角度 ---
				cmbSpin.SelectedIndex = 0;
				//--- 書式 ---
				int iFmtDcm = this.cmBFmtDcm.SelectedIndex;
				this.cmBFmtDcm.Items.Clear();
				// The combo items follow the order of FmtDcm.arW, so SelectedIndex works as an
				// index into that array and is saved as iFmtDcm. The index that prepairForm took
				// from the settings is selected again.
				foreach ( FmtDcm fmt in FmtDcm.arW )
				{ this.cmBFmtDcm.Items.Add( fmt.strExpW ); }
				// Math.Max turns the -1 of an empty selection into the first format.
				this.cmBFmtDcm.SelectedIndex = Math.Max( 0, iFmtDcm );
				//--- エラー報告保留 ---
				if ( ( null != sm_strError ) )
				{ MessageBox.Show( this, sm_strError ); }
			}
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}
		}
		/// <summary>
		/// Stops the watcher and releases DirectX, copies control states into appSetting and saves
		/// them, then removes the message folder. The handler never sets e.Cancel, so an error here
		/// is shown but the window still closes.
		/// </summary>
		private void FormMain_FormClosing( object sender, FormClosingEventArgs e )
		{
			try
			{
				//--- 後始末 ---
				if ( null != m_watcher )
				{ stopWatcher(); }
				disposeDirectX();
				//--- 設定記録 ---
				appSetting.ptFormMain = this.Location;
				appSetting.strInputDirPrev = txtBIDir.Text;
				appSetting.isCopyNonDicomPrev = this.chkBCpNonDicom.Checked;
				appSetting.isSaveDcm = this.chkBSaveAsDcm.Checked;
				appSetting.isConvFmtDcm = this.chkBConvFmtDcm.Checked;
				appSetting.iFmtDcm = this.cmBFmtDcm.SelectedIndex;
				appSetting.isPreambleAssure = this.chkBUnsuppress.Checked;
				appSetting.isSaveImg = this.chkBSaveAsImg.Checked;
				appSetting.iFmtImg = this.cmBConvImg.SelectedIndex;
				appSetting.isWlwwSpecify = this.chkBConvWlww.Checked;
				appSetting.decWl = this.numConvWl.Value;
				appSetting.decWw = this.numConvWw.Value;
				appSetting.isSaveXml = this.chkBSaveAsXml.Checked;
				appSetting.isOptFilePrev = this.chkBOptFile.Checked;
				appSetting.strOptFilePrev = txtBOptFile.Text;
				appSetting.isOptDlgPrev = this.chkBOptDlg.Checked;
				appSetting.isInvEndianPrev = this.chkBImgEndian.Checked;
				appSetting.strOutputDirPrev = txtBODir.Text;
				appSetting.isOutputPathPrev = this.chkBPath.Checked;
				appSetting.isExtPrev = this.chkBExt.Checked;
				appSetting.strOutputPathPrev = m_strOutputFilePath;
				appSetting.isOutputOverPrev = this.chkBOverWrite.Checked;
				appSetting.strLogFilePrev = txtBLogFile.Text;
				appSetting.isStudyPrev = this.chkBStudy.Checked;
				appSetting.isPtNamePrev = this.chkBPtName.Checked;
				appSetting.isPtIdPrev = this.chkBPtID.Checked;
				appSetting.isPtBirthPrev = this.chkBPtBirth.Checked;
				appSetting.isPtSexPrev = this.chkBPtSex.Checked;
				appSetting.isPtAgePrev = this.chkBPtAge.Checked;
				appSetting.isPtWeightPrev = this.chkBPtWeight.Checked;
				appSetting.iLang = this.cmBLang.SelectedIndex;
				//--- フォーム内容を記録 ---
				appSetting.fontPrev = m_fontView;
				appSetting.colPrev = m_colView;
				appSetting.Save();
				//--- 変換途中情報削除 ---
				if ( Directory.Exists( sm_strMsgDir ) )
				{
					// Recursive delete of the folder; any failure is ignored so that closing goes
					// on.
					try
					{ Directory.Delete( sm_strMsgDir, true ); }
					catch
					{ }
				}
			}
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}
		}
		/// <summary>
		/// Shared by the Shown and Activated handlers. The log label's visibility is refreshed on
		/// every call, while DirectX setup, command-line handling and starting the watcher run only
		/// until m_isShown is set at the end.
		/// </summary>
		void myShown()
		{
			//--- ログウインドウ ---
			lblLog.Visible = appSetting.isReqLog;
			//--- 初回のみ ---
			if ( m_isShown )
			{ return; }
			//--- 直接描画初期化 ---
			initializeDirectX();
			//--- 引数解析（１つ目はプログラム名なので飛ばす） ---
			string[] arrCmdLine = Environment.GetCommandLineArgs();
			if ( null != arrCmdLine )
			{
				if ( 0 < arrCmdLine.Length )
				{
					// GetCommandLineArgs puts the program name at index 0, so the copy skips it; a
					// start with no arguments passes an empty array to commander.
					string[] arrCmdSub = new string[arrCmdLine.Length - 1];
					Array.Copy( arrCmdLine, 1, arrCmdSub, 0, arrCmdLine.Length - 1 );
					commander( arrCmdSub );
				}
			}
			//--- 開始 ---
			startWatcher();
			//--- 表示済みフラグを立てる ---
			m_isShown = true;
		}
		/// <summary>
		/// Shown and Activated both route to myShown, so the once-only startup runs on whichever of
		/// them fires first.
		/// </summary>
		private void FormMain_Shown( object sender, EventArgs e )
		{
			try
			{ myShown(); }
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}
		}
		private void FormMain_Activated( object sender, EventArgs e )
		{
			try
			{ myShown(); }
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}
		}
		/// <summary>
		/// Painting only asks m_dx to redraw; the preview's content is rebuilt by updateView, not
		/// here.
		/// </summary>
		private void FormMain_Paint( object sender, PaintEventArgs e )
		{
			try
			{ redraw(); }
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}
		}
		/// <summary>
		/// Paired with the Changing handler: resources are released before a display change and
		/// rebuilt here after it.
		/// </summary>
		private void SystemEvents_DisplaySettingsChanged( object sender, EventArgs e )
		{
			try
			{ restartDirectX(); }
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}
		}
		/// <summary>
		/// Releases DirectX before the display settings change; the Changed handler restarts it.
		/// </summary>
		private void SystemEvents_DisplaySettingsChanging( object sender, EventArgs e )
		{
			try
			{ disposeDirectX(); }
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}
		}
		/// <summary>
		/// On shutdown of the system events thread the DirectX resources are released with no
		/// restart.
		/// </summary>
		private void SystemEvents_EventsThreadShutdown( object sender, EventArgs e )
		{
			try
			{ disposeDirectX(); }
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}
		}
		/// <summary>
		/// A change in installed fonts also rebuilds DirectX through restartDirectX.
		/// </summary>
		private void SystemEvents_InstalledFontsChanged( object sender, EventArgs e )
		{
			try
			{ restartDirectX(); }
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}
		}
		//--- ドラッグ＆ドロップ ---
		private void FormMain_DragDrop( object sender, DragEventArgs e )
		{
			try
			{
				//--- ファイル列挙を取得 ---
				string[] arrFileName;
				// The file drop list is fetched with autoConvert false and arrives as an array of
				// paths.
				try
				{ arrFileName = (string[])e.Data.GetData( DataFormats.FileDrop, false ); }
				catch ( Exception ex )
				{
					MessageBox.Show( this,
						FormMain_str.FormMdi_DragDrop_Failed + "\n"
						+ string.Format( FormMain_str._EX_MSG, ex.Message ) + "\n"
						+ ex.StackTrace,
						FormMain_str._CONV_NAME );
					return;
				}
				//--- 動作  ---
				commander( arrFileName );
				//--- 未選択なら０番目を描く ---
				if ( ( 0 < listBInputFiles.Items.Count ) && ( 0 > this.listBInputFiles.SelectedIndex ) )
				{ listBInputFiles.SelectedIndex = 0; }
				// After commander has handled the paths and the first entry has been selected if
				// nothing was, Activate brings the window forward.
				this.Activate();
			}
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}
		}
		/// <summary>
		/// Only file drops are accepted, as a copy; anything else gets the no-drop effect.
		/// </summary>
		private void FormMain_DragEnter( object sender, DragEventArgs e )
		{
			try
			{
				//--- ファイルドロップ以外なら拒否 ---
				if ( e.Data.GetDataPresent( DataFormats.FileDrop ) )
				{ e.Effect = DragDropEffects.Copy; }
				else
				{ e.Effect = DragDropEffects.None; }
			}
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}
		}
		//--- monitor ---
		private void m_watcher_Created( object sender, FileSystemEventArgs e )
		{
			try
			{
				//--- デコードされた文字列 ---
				string strSetting = EncDec.decPerEscToStr( e.Name );
				string[] cmdLineArgs = EncDec.decodeCmdLine( strSetting );
				//--- 動作 ---
				if ( null != cmdLineArgs )
				{ commander( cmdLineArgs ); }
				// The trigger file is deleted once handled, and a failed delete is ignored.
				try
				{ File.Delete( e.FullPath ); }
				catch
				{ }
				//--- 作り直し ---
				stopWatcher();
				// The watcher is stopped and started again after each event.
				startWatcher();
			}
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}
		}
		//--- 最外 ---
		private void btnILoad_Click( object sender, EventArgs e )
		{
			// Loads a .dcmci list file through loadIFile; on success, if nothing is selected, the
			// first entry is selected, which loads and draws it.
			try
			{
				//--- フィルタ情報の読み込み指定ファイルを指定 ---
				FileDialog fd = new OpenFileDialog();
				fd.DefaultExt = "dcmci";
				fd.Filter = FormMain_str._FILTER_DCMCI + FormMain_str._FILTER_ALL;
				fd.FilterIndex = 0;
				if ( DialogResult.OK != fd.ShowDialog( this ) )
				{
					fd.Dispose();
					return;
				}
				string strReadFile = fd.FileName;
				fd.Dispose();
				//--- 読み込み ---
				if ( loadIFile( strReadFile, true ) )
				{ return; }
				//--- 未選択なら０番目を描く ---
				if ( 0 < this.listBInputFiles.Items.Count && 0 > this.listBInputFiles.SelectedIndex )
				{ listBInputFiles.SelectedIndex = 0; }
			}
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}
		}
		private void btnISave_Click( object sender, EventArgs e )
		{
			try
			{
				//--- フィルタ情報の書き出し指定ファイルを指定 ---
				FileDialog sd = new SaveFileDialog();
				sd.DefaultExt = "dcmci";
				sd.Filter = FormMain_str._FILTER_DCMCI + FormMain_str._FILTER_ALL;
				sd.FilterIndex = 0;
				if ( DialogResult.OK != sd.ShowDialog( this ) )
				{
					sd.Dispose();
					return;
				}
				// The list file has a fixed first line, then the input folder, then one full path
				// per list entry, built as folder + "\" + entry.
				StreamWriter sw = new StreamWriter( sd.FileName );
				sd.Dispose();
				//--- 書き出し ---
				sw.WriteLine( STR_DCMCI_LINE1 );
				sw.WriteLine( m_strIDir );
				foreach ( string strFile in this.listBInputFiles.Items )
				{ sw.WriteLine( m_strIDir + @"\" + strFile ); }
				sw.Flush();
				sw.Close();
				sw.Dispose();
			}
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}
		}
		/// <summary>
		/// A changed input folder is applied through updateIDir; on failure the box gets the old
		/// folder back and keeps the focus.
		/// </summary>
		private void txtBIDir_Leave( object sender, EventArgs e )
		{
			try
			{
				//--- 取り込みフォルダがかわったら ---
				if ( m_strIDir != txtBIDir.Text )
				{
					if ( updateIDir( txtBIDir.Text, true ) )
					{
						txtBIDir.Text = m_strIDir;
						txtBIDir.Focus();
						return;
					}
				}
			}
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}
		}
		private void btnIDirRef_Click( object sender, EventArgs e )
		{
			try
			{
				// An input setting of 4 forbids choosing an input folder here.
				switch ( appSetting.iInputSetting )
				{
					case 4:
						MessageBox.Show( this,
							FormMain_str._NotAllowed,
							FormMain_str._CONV_NAME );
						return;
				}
				//--- 登録済みだったら警告 ---
				if ( 0 < this.listBInputFiles.Items.Count )
				{ if ( DialogResult.Yes != MessageBox.Show( this,
						FormMain_str.btnInputDir_Click_ClearAsk,
						FormMain_str._CONV_NAME,
						 MessageBoxButtons.YesNo,
						 MessageBoxIcon.Exclamation,
						 MessageBoxDefaultButton.Button2 ) )
				  { return; }
				  // The list is emptied only after the user confirms; No is the default button.
				  listBInputFiles.Items.Clear();
				}
				//--- map解除 ---
				if ( null != m_dicDcmFile )
				{ m_dicDcmFile.Clear(); }
				//--- フォルダを指定 ---
				FolderBrowserDialog fbd = new FolderBrowserDialog();
				fbd.Description = FormMain_str.btnInputDir_Click_Desc;
				fbd.SelectedPath = MyPath.strPathDirExistUp( txtBIDir.Text, false );
				if ( DialogResult.OK != fbd.ShowDialog( ) )
				{ return; }
				string strPathNew = fbd.SelectedPath;
				fbd.Dispose();
				//--- フォルダ表示、ファイル列挙、リストを初期化 ---
				if ( updateIDir( strPathNew, true ) )
				{ return; }
			}
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}
		}
		private void btnIDirOpen_Click( object sender, EventArgs e )
		{
			try
			{ Share.openShell( txtBIDir.Text ); }
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}
		}

		/// <summary>
		/// Runs on every selection change and does nothing while SelectedIndex is -1. It builds the
		/// full path from m_strIDir and the entry, drops the cache if image parameters changed,
		/// loads through loadDcm, then shows the file's format text and calls updateView.
		/// </summary>
		private void listBInputFiles_SelectedIndexChanged( object sender, EventArgs e )
		{
			try
			{
				//--- 未選択対策 ---
				if ( 0 > listBInputFiles.SelectedIndex )
				{ return; }
				//--- ファイル名 ---
				string strName = listBInputFiles.SelectedItem.ToString();
				m_strCurFile = m_strIDir + @"\" + strName;
				//--- 画像に影響のあるパラメタの変更があったら再初期した事にする ---
				if ( m_isImgParamChanged )
				{
					m_dicDcmFile = null;
						m_isImgParamChanged = false;
				}
				//--- 初期ファイル読み込んで、変換 ---
				if ( loadDcm() )
				{
					// Any true result from loadDcm, including an empty selection or a failed read,
					// labels the current format as non-DICOM.
					this.txtBEndianCur.Text = "Non DICOM";
					return;
				}
				//--- 現在のファイル ---
				if ( null != m_dfCur )
				{
					// The format box keeps its previous text when the file has no format
					// description.
					if ( ( null != m_dfCur.fmtDcm )
					  && ( null != m_dfCur.fmtDcm.strExp ) )
					{ txtBEndianCur.Text = m_dfCur.fmtDcm.strExp; }
				}
				updateView();
			}
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}
		}
		/// <summary>
		/// Confirms the current input folder with updateIDir, then adds each chosen file with
		/// addFile. It stops at the first file for which addFile returns true, so later files are
		/// skipped and no first-entry selection happens.
		/// </summary>
		private void btnAddFiles_Click( object sender, EventArgs e )
		{
			try
			{
				//--- 登録フォルダを作業入力用に更新しない限り先に進めない ---
				if ( updateIDir( m_strIDir, true ) )
				{ return; }
				//--- ファイル指定 ---
				OpenFileDialog ofd = new OpenFileDialog();
				ofd.Multiselect = true;
				ofd.InitialDirectory = m_strIDir;
				if ( DialogResult.OK != ofd.ShowDialog() )
				{ return; }
				//--- ファイル追加 ---
				foreach ( string strFile in ofd.FileNames )
				{
					if ( this.addFile( strFile, true ) )
					{ return; }
				}
				//--- 未選択なら０番目を描く ---
				if ( 0 < this.listBInputFiles.Items.Count && 0 > this.listBInputFiles.SelectedIndex )
				{ listBInputFiles.SelectedIndex = 0; }
			}
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}
		}
		/// <summary>
		/// Uses the same folder gate as btnAddFiles_Click. After a folder is chosen, the user must
		/// confirm, with No as the default, before addFilesFromDir adds the files found under it.
		/// </summary>
		private void btnAddDir_Click( object sender, EventArgs e )
		{
			try
			{
				//--- 登録フォルダを作業入力用に更新しない限り先に進めない ---
				if ( updateIDir( m_strIDir, true ) )
				{ return; }
				//--- フォルダ指定 ---
				FolderBrowserDialog fbd = new FolderBrowserDialog();
				fbd.SelectedPath = MyPath.strPathDirExistUp( m_strIDir, false );
				if ( DialogResult.OK != fbd.ShowDialog() )
				{ return; }
				if ( DialogResult.Yes != MessageBox.Show( this,
					FormMain_str.btnAddDir_Click_AddFilesAsk,
					FormMain_str._CONV_NAME,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Exclamation,
					MessageBoxDefaultButton.Button2 ) )
				{ return; }
				//--- フォルダ下をファイルを列挙して ---
				addFilesFromDir( fbd.SelectedPath, true );
				//--- 未選択なら０番目を描く ---
				if ( 0 < this.listBInputFiles.Items.Count && 0 > this.listBInputFiles.SelectedIndex )
				{ listBInputFiles.SelectedIndex = 0; }
			}
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}

		}

		private void btnDelFile_Click( object sender, EventArgs e )
		{
			try
			{
				if ( checkListSelected( true ) )
				{ return; }
				// Entries are removed from the highest selected index down, because removing an
				// entry shifts the ones after it; with entries 1 and 3 selected, removing 3 first
				// keeps index 1 pointing at the same item.
				for ( int i = this.listBInputFiles.SelectedIndices.Count - 1; 0 <= i; i-- )
				{ listBInputFiles.Items.RemoveAt( listBInputFiles.SelectedIndices[i] ); }
			}
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}

		}
		/// <summary>
		/// Clears the whole list only when checkListNotEmpty returns false and the user confirms
		/// with OK; Cancel is the default.
		/// </summary>
		private void btnDelAll_Click( object sender, EventArgs e )
		{
			try
			{
				if ( checkListNotEmpty( true ) )
				{ return; }
				if ( DialogResult.OK != MessageBox.Show( this,
					FormMain_str.btnDelAll_Click_Ask,
					FormMain_str._CONV_NAME,
					MessageBoxButtons.OKCancel,
					MessageBoxIcon.Exclamation,
					MessageBoxDefaultButton.Button2 ) )
				{ return; }
				listBInputFiles.Items.Clear();
			}
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}
		}
		//--- dcmbtm2 ---
		private void btnShowHeader_Click( object sender, EventArgs e )
		{
			// Shows the header of m_dfCur in a modeless FormHeaderDcm owned by this window;
			// swHeader returns true on failure, and then only the file's error text is shown.
			try
			{
				//--- 選択エラー時はなにもしない ---
				if ( checkDcmFileForm() )
				{ return; }
				//--- header テキスト形成 ---
				StringWriter sw = new StringWriter();
				if ( m_dfCur.swHeader( sw ) )
				{
					MessageBox.Show( this,
						FormMain_str.btnShowHeader_Click_Failed + "\n"
						+ m_dfCur.strError,
						FormMain_str._CONV_NAME );
					return;
				}
				//--- 表示 ---
				FormHeaderDcm frmHeader = new FormHeaderDcm( m_dfCur );
				frmHeader.Show( this );
			}
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}
		}
		private void btnShowImg_Click( object sender, EventArgs e )
		{
			try
			{
				//--- 選択エラー時はなにもしない ---
				if ( checkDcmFileForm() )
				{ return; }
				// The flag makes updateView reset the view rectangle and take Ww and Wl from the
				// file before drawing.
				m_isTobeLoadDefault = true;
				//--- 表示 ---
				updateView();
			}
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}
		}
		//--- フィルタ保存、復元 ---
		private void btnCLoad_Click( object sender, EventArgs e )
		{
			// Loads saved control settings from a .dcmcc file through loadCFile.
			try
			{
				//--- フィルタ情報の読み込み指定ファイルを指定 ---
				FileDialog fd = new OpenFileDialog();
				fd.DefaultExt = "dcmcc";
				fd.Filter = FormMain_str._FILTER_DCMCC + FormMain_str._FILTER_ALL;
				fd.FilterIndex = 0;
				if ( DialogResult.OK != fd.ShowDialog() )
				{
					fd.Dispose();
					return;
				}
				string strReadFile = fd.FileName;
				fd.Dispose();
				//--- 読み込み ---
				if ( loadCFile( strReadFile, true ) )
				{ return; }
			}
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}
		}
		/// <summary>
		/// Writes the settings file: a fixed first line, one marked section per tab with each
		/// control written by saveCtrlToFs, then the split marker and the option form's data from
		/// m_FrmOpt.saveOpt.
		/// </summary>
		private void btnCSave_Click( object sender, EventArgs e )
		{
			try
			{
				//--- フィルタ情報の書き出し指定ファイルを指定 ---
				FileDialog sd = new SaveFileDialog();
				sd.DefaultExt = "dcmcc";
				sd.Filter = FormMain_str._FILTER_DCMCC + FormMain_str._FILTER_ALL;
				sd.FilterIndex = 0;
				sd.CheckFileExists = false;
				if ( DialogResult.OK != sd.ShowDialog() )
				{
					sd.Dispose();
					return;
				}
				StreamWriter sw = new StreamWriter( sd.FileName );
				sd.Dispose();
				//--- 書き出し ---
				sw.WriteLine( STR_DCMCC_LINE1 );
				sw.WriteLine( "### Main Opt TAB Filter    ###" );
				foreach ( Control c in tabPgFilter.Controls )
				{ EncDec.saveCtrlToFs( c, sw ); }
				sw.WriteLine( "### Main Opt TAB Format    ###" );
				foreach ( Control c in tabPgFormat.Controls )
				{
					// Controls whose names end in "Cur" are left out; txtBEndianCur, which the
					// selection handler fills per file, has this ending.
					if ( c.Name.EndsWith( "Cur" ) )
					{ continue; }
					EncDec.saveCtrlToFs( c, sw ); }
				sw.WriteLine( "### Main Opt TAB Header    ###" );
				foreach ( Control c in tabPgHeader.Controls )
				{ EncDec.saveCtrlToFs( c, sw ); }
				sw.WriteLine( "### Main Opt TAB Image     ###" );
				foreach ( Control c in tabPgImg.Controls )
				{ EncDec.saveCtrlToFs( c, sw ); }
				sw.WriteLine( "### Main Opt TAB Path      ###" );
				foreach ( Control c in tabPgOut.Controls )
				{ EncDec.saveCtrlToFs( c, sw ); }
				sw.WriteLine( STR_DCMCC_SPLIT );
				m_FrmOpt.saveOpt( sw );
				sw.Flush();
				sw.Close();
			}
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}
		}
		//--- 最外: フィルタ条件 ---
		private void chkBDate_CheckedChanged( object sender, EventArgs e )
		{
			try
			{
				// The date range pickers and their option are usable only while the date filter is
				// on; the location filter below follows the same rule.
				dtPkStart.Enabled = chkBDate.Checked;
				dtPkEnd.Enabled = chkBDate.Checked;
				chkBDateOut.Enabled = chkBDate.Checked;
			}
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}
		}
		private void chkBLoc_CheckedChanged( object sender, EventArgs e )
		{
			try
			{
				numLocStart.Enabled = chkBLoc.Checked;
				numLocEnd.Enabled = chkBLoc.Checked;
				chkBLocOut.Enabled = chkBLoc.Checked;
			}
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}
		}
		private void chkBSaveDcm_CheckedChanged( object sender, EventArgs e )
		{
			try
			{
				// The format checkbox and the preamble option follow the save-as-DICOM box. The
				// format combo needs both boxes, the same rule chkBFileEndian_CheckedChanged
				// applies.
				bool isEnableCn = chkBSaveAsDcm.Checked;
				chkBConvFmtDcm.Enabled = isEnableCn;
				cmBFmtDcm.Enabled = ( isEnableCn && chkBConvFmtDcm.Checked );
				chkBUnsuppress.Enabled = isEnableCn;
			}
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}
		}
		private void chkBFileEndian_CheckedChanged( object sender, EventArgs e )
		{
			try
			{ cmBFmtDcm.Enabled = chkBConvFmtDcm.Checked && chkBSaveAsDcm.Checked; }
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}
		}
		private void chkSaveAsImg_CheckedChanged( object sender, EventArgs e )
		{
			try
			{
				cmBConvImg.Enabled = chkBSaveAsImg.Checked;
				// Turning image output on picks the first image format when none is selected, so a
				// format is chosen whenever image output is on.
				if ( chkBSaveAsImg.Checked )
				{ if ( 0 > cmBConvImg.SelectedIndex ) cmBConvImg.SelectedIndex = 0; }
					chkBConvWlww.Enabled = chkBSaveAsImg.Checked;

			}
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}
		}
		private void chkBConvWlww_CheckedChanged( object sender, EventArgs e )
		{
			try
			{
				// The Wl and Ww spinners are usable only while both image output and explicit
				// window values are chosen.
				numConvWl.Enabled = chkBSaveAsImg.Checked && chkBConvWlww.Checked;
				numConvWw.Enabled = chkBSaveAsImg.Checked && chkBConvWlww.Checked;
			}
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}
		}
		private void chkBOptFile_CheckedChanged( object sender, EventArgs e )
		{
			try
			{
				// The option file box and button are enabled only when m_isPossibleOptFile also
				// holds, and enabling moves focus to the browse button.
				if ( chkBOptFile.Checked && m_isPossibleOptFile )
				{
					this.txtBOptFile.Enabled = true;
					this.btnOptFile.Enabled = true;
					btnOptFile.Focus();
				}
				else
				{
					this.txtBOptFile.Enabled = false;
					this.btnOptFile.Enabled = false;
				}
			}
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}
		}
		private void txtBOptFile_Leave( object sender, EventArgs e )
		{
			try
			{
				// Follows the input folder box: a changed path goes through updateOptFile, and on
				// failure the old path is restored and focus is kept.
				if ( this.m_strOptFile != this.txtBOptFile.Text )
				{
					if ( updateOptFile( this.txtBOptFile.Text, true ) )
					{
						txtBOptFile.Text = m_strOptFile;
						txtBOptFile.Focus();
						return;
					}
				}
			}
			catch ( Exception ex )
			{
				errMsgBox( this, ex );
				return;
			}
		}
	}
}
