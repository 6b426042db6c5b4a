namespace file_mover
{
	partial class FormMain
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.btnAbout = new System.Windows.Forms.Button();
			this.timerMain = new System.Windows.Forms.Timer(this.components);
			this.chkBConfirm = new System.Windows.Forms.CheckBox();
			this.txtBMsg = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnPause = new System.Windows.Forms.Button();
			this.chkBIgnoreError = new System.Windows.Forms.CheckBox();
			this.chkBCopy1 = new System.Windows.Forms.CheckBox();
			this.chkBDele1 = new System.Windows.Forms.CheckBox();
			this.txtBExt = new System.Windows.Forms.TextBox();
			this.txtBName = new System.Windows.Forms.TextBox();
			this.btnEditOpen = new System.Windows.Forms.Button();
			this.chkBExtOut = new System.Windows.Forms.CheckBox();
			this.chkBNameOut = new System.Windows.Forms.CheckBox();
			this.chkBDateOut = new System.Windows.Forms.CheckBox();
			this.chkBExt = new System.Windows.Forms.CheckBox();
			this.chkBName = new System.Windows.Forms.CheckBox();
			this.chkBDate = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.dtPkEnd = new System.Windows.Forms.DateTimePicker();
			this.dtPkStart = new System.Windows.Forms.DateTimePicker();
			this.btnEditRef = new System.Windows.Forms.Button();
			this.txtBEditDir = new System.Windows.Forms.TextBox();
			this.btnOutOpen1 = new System.Windows.Forms.Button();
			this.grpBOutPath1 = new System.Windows.Forms.GroupBox();
			this.chkBAddExt1 = new System.Windows.Forms.CheckBox();
			this.txtBPathCmd1 = new System.Windows.Forms.TextBox();
			this.lblPathLink1 = new System.Windows.Forms.Label();
			this.rBtnCustom1 = new System.Windows.Forms.RadioButton();
			this.rBtnDefault1 = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.btnOutRef1 = new System.Windows.Forms.Button();
			this.txtBOutDir1 = new System.Windows.Forms.TextBox();
			this.tipMain = new System.Windows.Forms.ToolTip(this.components);
			this.btnStart = new System.Windows.Forms.Button();
			this.cmBLang = new System.Windows.Forms.ComboBox();
			this.chkBTip = new System.Windows.Forms.CheckBox();
			this.btnLoad = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.txtBPathCmd2 = new System.Windows.Forms.TextBox();
			this.btnOutOpen2 = new System.Windows.Forms.Button();
			this.lblPathLink2 = new System.Windows.Forms.Label();
			this.btnOutRef2 = new System.Windows.Forms.Button();
			this.txtBOutDir2 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtBProcessedCount = new System.Windows.Forms.TextBox();
			this.pBarScan = new System.Windows.Forms.ProgressBar();
			this.txtBScannedCount = new System.Windows.Forms.TextBox();
			this.tabMain = new System.Windows.Forms.TabControl();
			this.tabPTarget = new System.Windows.Forms.TabPage();
			this.lblSave = new System.Windows.Forms.Label();
			this.lstBTarget = new System.Windows.Forms.ListBox();
			this.btnDnDir = new System.Windows.Forms.Button();
			this.btnUpDir = new System.Windows.Forms.Button();
			this.btnDelDir = new System.Windows.Forms.Button();
			this.btnCopyDir = new System.Windows.Forms.Button();
			this.btnAddDir = new System.Windows.Forms.Button();
			this.btnSaveDir = new System.Windows.Forms.Button();
			this.tabPFilter = new System.Windows.Forms.TabPage();
			this.tabPProcess1 = new System.Windows.Forms.TabPage();
			this.tabPProcess2 = new System.Windows.Forms.TabPage();
			this.chkBCopy2 = new System.Windows.Forms.CheckBox();
			this.grpBOutPath2 = new System.Windows.Forms.GroupBox();
			this.chkBAddExt2 = new System.Windows.Forms.CheckBox();
			this.rBtnCustom2 = new System.Windows.Forms.RadioButton();
			this.rBtnDefault2 = new System.Windows.Forms.RadioButton();
			this.chkBDele2 = new System.Windows.Forms.CheckBox();
			this.label15 = new System.Windows.Forms.Label();
			this.tabPError = new System.Windows.Forms.TabPage();
			this.grpBErr = new System.Windows.Forms.GroupBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.numRepeat = new System.Windows.Forms.NumericUpDown();
			this.numInterval = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.rBtnRepeat = new System.Windows.Forms.RadioButton();
			this.rBtnDlg = new System.Windows.Forms.RadioButton();
			this.tabPLog = new System.Windows.Forms.TabPage();
			this.gridVLog = new System.Windows.Forms.DataGridView();
			this.ColLog = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.txtBDicomCount = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.grpBOutPath1.SuspendLayout();
			this.tabMain.SuspendLayout();
			this.tabPTarget.SuspendLayout();
			this.tabPFilter.SuspendLayout();
			this.tabPProcess1.SuspendLayout();
			this.tabPProcess2.SuspendLayout();
			this.grpBOutPath2.SuspendLayout();
			this.tabPError.SuspendLayout();
			this.grpBErr.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRepeat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numInterval)).BeginInit();
			this.tabPLog.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridVLog)).BeginInit();
			this.SuspendLayout();
			// 
			// btnAbout
			// 
			resources.ApplyResources(this.btnAbout, "btnAbout");
			this.btnAbout.Name = "btnAbout";
			this.tipMain.SetToolTip(this.btnAbout, resources.GetString("btnAbout.ToolTip"));
			this.btnAbout.UseVisualStyleBackColor = true;
			this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
			// 
			// timerMain
			// 
			this.timerMain.Interval = 25;
			this.timerMain.Tick += new System.EventHandler(this.timerMain_Tick);
			// 
			// chkBConfirm
			// 
			resources.ApplyResources(this.chkBConfirm, "chkBConfirm");
			this.chkBConfirm.Name = "chkBConfirm";
			this.tipMain.SetToolTip(this.chkBConfirm, resources.GetString("chkBConfirm.ToolTip"));
			this.chkBConfirm.UseVisualStyleBackColor = true;
			// 
			// txtBMsg
			// 
			resources.ApplyResources(this.txtBMsg, "txtBMsg");
			this.txtBMsg.Name = "txtBMsg";
			this.txtBMsg.ReadOnly = true;
			this.tipMain.SetToolTip(this.txtBMsg, resources.GetString("txtBMsg.ToolTip"));
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.Name = "btnClose";
			this.tipMain.SetToolTip(this.btnClose, resources.GetString("btnClose.ToolTip"));
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnPause
			// 
			resources.ApplyResources(this.btnPause, "btnPause");
			this.btnPause.Name = "btnPause";
			this.tipMain.SetToolTip(this.btnPause, resources.GetString("btnPause.ToolTip"));
			this.btnPause.UseVisualStyleBackColor = true;
			this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
			// 
			// chkBIgnoreError
			// 
			resources.ApplyResources(this.chkBIgnoreError, "chkBIgnoreError");
			this.chkBIgnoreError.Name = "chkBIgnoreError";
			this.chkBIgnoreError.UseVisualStyleBackColor = true;
			this.chkBIgnoreError.CheckedChanged += new System.EventHandler(this.chkBIgnoreError_CheckedChanged);
			// 
			// chkBCopy1
			// 
			resources.ApplyResources(this.chkBCopy1, "chkBCopy1");
			this.chkBCopy1.Name = "chkBCopy1";
			this.chkBCopy1.UseVisualStyleBackColor = true;
			this.chkBCopy1.CheckedChanged += new System.EventHandler(this.chkBCopy1_CheckedChanged);
			// 
			// chkBDele1
			// 
			resources.ApplyResources(this.chkBDele1, "chkBDele1");
			this.chkBDele1.Name = "chkBDele1";
			this.chkBDele1.UseVisualStyleBackColor = true;
			this.chkBDele1.CheckedChanged += new System.EventHandler(this.chkBDele1_CheckedChanged);
			// 
			// txtBExt
			// 
			resources.ApplyResources(this.txtBExt, "txtBExt");
			this.txtBExt.Name = "txtBExt";
			this.tipMain.SetToolTip(this.txtBExt, resources.GetString("txtBExt.ToolTip"));
			// 
			// txtBName
			// 
			resources.ApplyResources(this.txtBName, "txtBName");
			this.txtBName.Name = "txtBName";
			this.tipMain.SetToolTip(this.txtBName, resources.GetString("txtBName.ToolTip"));
			// 
			// btnEditOpen
			// 
			resources.ApplyResources(this.btnEditOpen, "btnEditOpen");
			this.btnEditOpen.Name = "btnEditOpen";
			this.tipMain.SetToolTip(this.btnEditOpen, resources.GetString("btnEditOpen.ToolTip"));
			this.btnEditOpen.UseVisualStyleBackColor = true;
			this.btnEditOpen.Click += new System.EventHandler(this.btnEditOpen_Click);
			// 
			// chkBExtOut
			// 
			resources.ApplyResources(this.chkBExtOut, "chkBExtOut");
			this.chkBExtOut.Name = "chkBExtOut";
			this.chkBExtOut.UseVisualStyleBackColor = true;
			// 
			// chkBNameOut
			// 
			resources.ApplyResources(this.chkBNameOut, "chkBNameOut");
			this.chkBNameOut.Name = "chkBNameOut";
			this.chkBNameOut.UseVisualStyleBackColor = true;
			// 
			// chkBDateOut
			// 
			resources.ApplyResources(this.chkBDateOut, "chkBDateOut");
			this.chkBDateOut.Name = "chkBDateOut";
			this.chkBDateOut.UseVisualStyleBackColor = true;
			// 
			// chkBExt
			// 
			resources.ApplyResources(this.chkBExt, "chkBExt");
			this.chkBExt.Name = "chkBExt";
			this.chkBExt.UseVisualStyleBackColor = true;
			this.chkBExt.CheckedChanged += new System.EventHandler(this.chkBExt_CheckedChanged);
			// 
			// chkBName
			// 
			resources.ApplyResources(this.chkBName, "chkBName");
			this.chkBName.Name = "chkBName";
			this.chkBName.UseVisualStyleBackColor = true;
			this.chkBName.CheckedChanged += new System.EventHandler(this.chkBName_CheckedChanged);
			// 
			// chkBDate
			// 
			resources.ApplyResources(this.chkBDate, "chkBDate");
			this.chkBDate.Name = "chkBDate";
			this.chkBDate.UseVisualStyleBackColor = true;
			this.chkBDate.CheckedChanged += new System.EventHandler(this.chkBDate_CheckedChanged);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// dtPkEnd
			// 
			resources.ApplyResources(this.dtPkEnd, "dtPkEnd");
			this.dtPkEnd.Name = "dtPkEnd";
			this.tipMain.SetToolTip(this.dtPkEnd, resources.GetString("dtPkEnd.ToolTip"));
			// 
			// dtPkStart
			// 
			resources.ApplyResources(this.dtPkStart, "dtPkStart");
			this.dtPkStart.Name = "dtPkStart";
			this.tipMain.SetToolTip(this.dtPkStart, resources.GetString("dtPkStart.ToolTip"));
			// 
			// btnEditRef
			// 
			resources.ApplyResources(this.btnEditRef, "btnEditRef");
			this.btnEditRef.Name = "btnEditRef";
			this.tipMain.SetToolTip(this.btnEditRef, resources.GetString("btnEditRef.ToolTip"));
			this.btnEditRef.UseVisualStyleBackColor = true;
			this.btnEditRef.Click += new System.EventHandler(this.btnEditRef_Click);
			// 
			// txtBEditDir
			// 
			resources.ApplyResources(this.txtBEditDir, "txtBEditDir");
			this.txtBEditDir.Name = "txtBEditDir";
			this.tipMain.SetToolTip(this.txtBEditDir, resources.GetString("txtBEditDir.ToolTip"));
			this.txtBEditDir.TextChanged += new System.EventHandler(this.txtBEditDir_TextChanged);
			// 
			// btnOutOpen1
			// 
			resources.ApplyResources(this.btnOutOpen1, "btnOutOpen1");
			this.btnOutOpen1.Name = "btnOutOpen1";
			this.tipMain.SetToolTip(this.btnOutOpen1, resources.GetString("btnOutOpen1.ToolTip"));
			this.btnOutOpen1.UseVisualStyleBackColor = true;
			this.btnOutOpen1.Click += new System.EventHandler(this.btnOutOpen1_Click);
			// 
			// grpBOutPath1
			// 
			this.grpBOutPath1.Controls.Add(this.chkBAddExt1);
			this.grpBOutPath1.Controls.Add(this.txtBPathCmd1);
			this.grpBOutPath1.Controls.Add(this.lblPathLink1);
			this.grpBOutPath1.Controls.Add(this.rBtnCustom1);
			this.grpBOutPath1.Controls.Add(this.rBtnDefault1);
			resources.ApplyResources(this.grpBOutPath1, "grpBOutPath1");
			this.grpBOutPath1.Name = "grpBOutPath1";
			this.grpBOutPath1.TabStop = false;
			// 
			// chkBAddExt1
			// 
			resources.ApplyResources(this.chkBAddExt1, "chkBAddExt1");
			this.chkBAddExt1.Checked = true;
			this.chkBAddExt1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkBAddExt1.Name = "chkBAddExt1";
			this.chkBAddExt1.UseVisualStyleBackColor = true;
			// 
			// txtBPathCmd1
			// 
			resources.ApplyResources(this.txtBPathCmd1, "txtBPathCmd1");
			this.txtBPathCmd1.Name = "txtBPathCmd1";
			this.txtBPathCmd1.TabStop = false;
			this.tipMain.SetToolTip(this.txtBPathCmd1, resources.GetString("txtBPathCmd1.ToolTip"));
			// 
			// lblPathLink1
			// 
			resources.ApplyResources(this.lblPathLink1, "lblPathLink1");
			this.lblPathLink1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblPathLink1.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.lblPathLink1.Name = "lblPathLink1";
			this.tipMain.SetToolTip(this.lblPathLink1, resources.GetString("lblPathLink1.ToolTip"));
			this.lblPathLink1.Click += new System.EventHandler(this.lblPathLink_Click);
			// 
			// rBtnCustom1
			// 
			resources.ApplyResources(this.rBtnCustom1, "rBtnCustom1");
			this.rBtnCustom1.Name = "rBtnCustom1";
			this.rBtnCustom1.TabStop = true;
			this.rBtnCustom1.UseVisualStyleBackColor = true;
			this.rBtnCustom1.CheckedChanged += new System.EventHandler(this.rBtnCustom1_CheckedChanged);
			// 
			// rBtnDefault1
			// 
			resources.ApplyResources(this.rBtnDefault1, "rBtnDefault1");
			this.rBtnDefault1.Checked = true;
			this.rBtnDefault1.Name = "rBtnDefault1";
			this.rBtnDefault1.TabStop = true;
			this.rBtnDefault1.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// btnOutRef1
			// 
			resources.ApplyResources(this.btnOutRef1, "btnOutRef1");
			this.btnOutRef1.Name = "btnOutRef1";
			this.tipMain.SetToolTip(this.btnOutRef1, resources.GetString("btnOutRef1.ToolTip"));
			this.btnOutRef1.UseVisualStyleBackColor = true;
			this.btnOutRef1.Click += new System.EventHandler(this.btnOutRef1_Click);
			// 
			// txtBOutDir1
			// 
			resources.ApplyResources(this.txtBOutDir1, "txtBOutDir1");
			this.txtBOutDir1.Name = "txtBOutDir1";
			this.tipMain.SetToolTip(this.txtBOutDir1, resources.GetString("txtBOutDir1.ToolTip"));
			// 
			// btnStart
			// 
			resources.ApplyResources(this.btnStart, "btnStart");
			this.btnStart.Name = "btnStart";
			this.tipMain.SetToolTip(this.btnStart, resources.GetString("btnStart.ToolTip"));
			this.btnStart.UseVisualStyleBackColor = true;
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			// 
			// cmBLang
			// 
			this.cmBLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmBLang.FormattingEnabled = true;
			resources.ApplyResources(this.cmBLang, "cmBLang");
			this.cmBLang.Items.AddRange(new object[] {
			resources.GetString("cmBLang.Items"),
			resources.GetString("cmBLang.Items1"),
			resources.GetString("cmBLang.Items2")});
			this.cmBLang.Name = "cmBLang";
			this.tipMain.SetToolTip(this.cmBLang, resources.GetString("cmBLang.ToolTip"));
			this.cmBLang.SelectedIndexChanged += new System.EventHandler(this.cmBLang_SelectedIndexChanged);
			// 
			// chkBTip
			// 
			resources.ApplyResources(this.chkBTip, "chkBTip");
			this.chkBTip.Name = "chkBTip";
			this.tipMain.SetToolTip(this.chkBTip, resources.GetString("chkBTip.ToolTip"));
			this.chkBTip.UseVisualStyleBackColor = true;
			this.chkBTip.CheckedChanged += new System.EventHandler(this.chkBTip_CheckedChanged);
			// 
			// btnLoad
			// 
			resources.ApplyResources(this.btnLoad, "btnLoad");
			this.btnLoad.Name = "btnLoad";
			this.tipMain.SetToolTip(this.btnLoad, resources.GetString("btnLoad.ToolTip"));
			this.btnLoad.UseVisualStyleBackColor = true;
			this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
			// 
			// btnSave
			// 
			resources.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.Name = "btnSave";
			this.tipMain.SetToolTip(this.btnSave, resources.GetString("btnSave.ToolTip"));
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// txtBPathCmd2
			// 
			resources.ApplyResources(this.txtBPathCmd2, "txtBPathCmd2");
			this.txtBPathCmd2.Name = "txtBPathCmd2";
			this.txtBPathCmd2.TabStop = false;
			this.tipMain.SetToolTip(this.txtBPathCmd2, resources.GetString("txtBPathCmd2.ToolTip"));
			// 
			// btnOutOpen2
			// 
			resources.ApplyResources(this.btnOutOpen2, "btnOutOpen2");
			this.btnOutOpen2.Name = "btnOutOpen2";
			this.tipMain.SetToolTip(this.btnOutOpen2, resources.GetString("btnOutOpen2.ToolTip"));
			this.btnOutOpen2.UseVisualStyleBackColor = true;
			this.btnOutOpen2.Click += new System.EventHandler(this.btnOutOpen2_Click);
			// 
			// lblPathLink2
			// 
			resources.ApplyResources(this.lblPathLink2, "lblPathLink2");
			this.lblPathLink2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblPathLink2.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.lblPathLink2.Name = "lblPathLink2";
			this.tipMain.SetToolTip(this.lblPathLink2, resources.GetString("lblPathLink2.ToolTip"));
			this.lblPathLink2.Click += new System.EventHandler(this.lblPathLink_Click);
			// 
			// btnOutRef2
			// 
			resources.ApplyResources(this.btnOutRef2, "btnOutRef2");
			this.btnOutRef2.Name = "btnOutRef2";
			this.tipMain.SetToolTip(this.btnOutRef2, resources.GetString("btnOutRef2.ToolTip"));
			this.btnOutRef2.UseVisualStyleBackColor = true;
			this.btnOutRef2.Click += new System.EventHandler(this.btnOutRef2_Click);
			// 
			// txtBOutDir2
			// 
			resources.ApplyResources(this.txtBOutDir2, "txtBOutDir2");
			this.txtBOutDir2.Name = "txtBOutDir2";
			this.tipMain.SetToolTip(this.txtBOutDir2, resources.GetString("txtBOutDir2.ToolTip"));
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// txtBProcessedCount
			// 
			resources.ApplyResources(this.txtBProcessedCount, "txtBProcessedCount");
			this.txtBProcessedCount.Name = "txtBProcessedCount";
			this.txtBProcessedCount.ReadOnly = true;
			// 
			// pBarScan
			// 
			resources.ApplyResources(this.pBarScan, "pBarScan");
			this.pBarScan.Name = "pBarScan";
			// 
			// txtBScannedCount
			// 
			resources.ApplyResources(this.txtBScannedCount, "txtBScannedCount");
			this.txtBScannedCount.Name = "txtBScannedCount";
			this.txtBScannedCount.ReadOnly = true;
			// 
			// tabMain
			// 
			this.tabMain.Controls.Add(this.tabPTarget);
			this.tabMain.Controls.Add(this.tabPFilter);
			this.tabMain.Controls.Add(this.tabPProcess1);
			this.tabMain.Controls.Add(this.tabPProcess2);
			this.tabMain.Controls.Add(this.tabPError);
			this.tabMain.Controls.Add(this.tabPLog);
			resources.ApplyResources(this.tabMain, "tabMain");
			this.tabMain.Name = "tabMain";
			this.tabMain.SelectedIndex = 0;
			// 
			// tabPTarget
			// 
			this.tabPTarget.Controls.Add(this.lblSave);
			this.tabPTarget.Controls.Add(this.lstBTarget);
			this.tabPTarget.Controls.Add(this.btnDnDir);
			this.tabPTarget.Controls.Add(this.btnUpDir);
			this.tabPTarget.Controls.Add(this.btnDelDir);
			this.tabPTarget.Controls.Add(this.btnCopyDir);
			this.tabPTarget.Controls.Add(this.btnAddDir);
			this.tabPTarget.Controls.Add(this.btnSaveDir);
			this.tabPTarget.Controls.Add(this.btnEditRef);
			this.tabPTarget.Controls.Add(this.btnEditOpen);
			this.tabPTarget.Controls.Add(this.txtBEditDir);
			resources.ApplyResources(this.tabPTarget, "tabPTarget");
			this.tabPTarget.Name = "tabPTarget";
			this.tabPTarget.UseVisualStyleBackColor = true;
			// 
			// lblSave
			// 
			resources.ApplyResources(this.lblSave, "lblSave");
			this.lblSave.Name = "lblSave";
			// 
			// lstBTarget
			// 
			this.lstBTarget.FormattingEnabled = true;
			resources.ApplyResources(this.lstBTarget, "lstBTarget");
			this.lstBTarget.Name = "lstBTarget";
			this.lstBTarget.SelectedIndexChanged += new System.EventHandler(this.lstBTarget_SelectedIndexChanged);
			// 
			// btnDnDir
			// 
			resources.ApplyResources(this.btnDnDir, "btnDnDir");
			this.btnDnDir.Name = "btnDnDir";
			this.btnDnDir.UseVisualStyleBackColor = true;
			this.btnDnDir.Click += new System.EventHandler(this.btnDnDir_Click);
			// 
			// btnUpDir
			// 
			resources.ApplyResources(this.btnUpDir, "btnUpDir");
			this.btnUpDir.Name = "btnUpDir";
			this.btnUpDir.UseVisualStyleBackColor = true;
			this.btnUpDir.Click += new System.EventHandler(this.btnUpDir_Click);
			// 
			// btnDelDir
			// 
			resources.ApplyResources(this.btnDelDir, "btnDelDir");
			this.btnDelDir.Name = "btnDelDir";
			this.btnDelDir.UseVisualStyleBackColor = true;
			this.btnDelDir.Click += new System.EventHandler(this.btnDelDir_Click);
			// 
			// btnCopyDir
			// 
			resources.ApplyResources(this.btnCopyDir, "btnCopyDir");
			this.btnCopyDir.Name = "btnCopyDir";
			this.btnCopyDir.UseVisualStyleBackColor = true;
			this.btnCopyDir.Click += new System.EventHandler(this.btnCopy_Click);
			// 
			// btnAddDir
			// 
			resources.ApplyResources(this.btnAddDir, "btnAddDir");
			this.btnAddDir.Name = "btnAddDir";
			this.btnAddDir.UseVisualStyleBackColor = true;
			this.btnAddDir.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnSaveDir
			// 
			resources.ApplyResources(this.btnSaveDir, "btnSaveDir");
			this.btnSaveDir.Name = "btnSaveDir";
			this.btnSaveDir.UseVisualStyleBackColor = true;
			this.btnSaveDir.Click += new System.EventHandler(this.btnSaveDir_Click);
			// 
			// tabPFilter
			// 
			this.tabPFilter.Controls.Add(this.txtBExt);
			this.tabPFilter.Controls.Add(this.chkBDate);
			this.tabPFilter.Controls.Add(this.txtBName);
			this.tabPFilter.Controls.Add(this.dtPkStart);
			this.tabPFilter.Controls.Add(this.chkBExtOut);
			this.tabPFilter.Controls.Add(this.dtPkEnd);
			this.tabPFilter.Controls.Add(this.chkBNameOut);
			this.tabPFilter.Controls.Add(this.label5);
			this.tabPFilter.Controls.Add(this.chkBDateOut);
			this.tabPFilter.Controls.Add(this.chkBName);
			this.tabPFilter.Controls.Add(this.chkBExt);
			resources.ApplyResources(this.tabPFilter, "tabPFilter");
			this.tabPFilter.Name = "tabPFilter";
			this.tabPFilter.UseVisualStyleBackColor = true;
			// 
			// tabPProcess1
			// 
			this.tabPProcess1.Controls.Add(this.btnOutOpen1);
			this.tabPProcess1.Controls.Add(this.chkBCopy1);
			this.tabPProcess1.Controls.Add(this.grpBOutPath1);
			this.tabPProcess1.Controls.Add(this.chkBDele1);
			this.tabPProcess1.Controls.Add(this.label2);
			this.tabPProcess1.Controls.Add(this.btnOutRef1);
			this.tabPProcess1.Controls.Add(this.txtBOutDir1);
			resources.ApplyResources(this.tabPProcess1, "tabPProcess1");
			this.tabPProcess1.Name = "tabPProcess1";
			this.tabPProcess1.UseVisualStyleBackColor = true;
			// 
			// tabPProcess2
			// 
			this.tabPProcess2.Controls.Add(this.btnOutOpen2);
			this.tabPProcess2.Controls.Add(this.chkBCopy2);
			this.tabPProcess2.Controls.Add(this.grpBOutPath2);
			this.tabPProcess2.Controls.Add(this.chkBDele2);
			this.tabPProcess2.Controls.Add(this.label15);
			this.tabPProcess2.Controls.Add(this.btnOutRef2);
			this.tabPProcess2.Controls.Add(this.txtBOutDir2);
			resources.ApplyResources(this.tabPProcess2, "tabPProcess2");
			this.tabPProcess2.Name = "tabPProcess2";
			this.tabPProcess2.UseVisualStyleBackColor = true;
			// 
			// chkBCopy2
			// 
			resources.ApplyResources(this.chkBCopy2, "chkBCopy2");
			this.chkBCopy2.Name = "chkBCopy2";
			this.chkBCopy2.UseVisualStyleBackColor = true;
			this.chkBCopy2.CheckedChanged += new System.EventHandler(this.chkBCopy2_CheckedChanged);
			// 
			// grpBOutPath2
			// 
			this.grpBOutPath2.Controls.Add(this.chkBAddExt2);
			this.grpBOutPath2.Controls.Add(this.txtBPathCmd2);
			this.grpBOutPath2.Controls.Add(this.lblPathLink2);
			this.grpBOutPath2.Controls.Add(this.rBtnCustom2);
			this.grpBOutPath2.Controls.Add(this.rBtnDefault2);
			resources.ApplyResources(this.grpBOutPath2, "grpBOutPath2");
			this.grpBOutPath2.Name = "grpBOutPath2";
			this.grpBOutPath2.TabStop = false;
			// 
			// chkBAddExt2
			// 
			resources.ApplyResources(this.chkBAddExt2, "chkBAddExt2");
			this.chkBAddExt2.Checked = true;
			this.chkBAddExt2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkBAddExt2.Name = "chkBAddExt2";
			this.chkBAddExt2.UseVisualStyleBackColor = true;
			// 
			// rBtnCustom2
			// 
			resources.ApplyResources(this.rBtnCustom2, "rBtnCustom2");
			this.rBtnCustom2.Name = "rBtnCustom2";
			this.rBtnCustom2.TabStop = true;
			this.rBtnCustom2.UseVisualStyleBackColor = true;
			this.rBtnCustom2.CheckedChanged += new System.EventHandler(this.rBtnCustom2_CheckedChanged);
			// 
			// rBtnDefault2
			// 
			resources.ApplyResources(this.rBtnDefault2, "rBtnDefault2");
			this.rBtnDefault2.Checked = true;
			this.rBtnDefault2.Name = "rBtnDefault2";
			this.rBtnDefault2.TabStop = true;
			this.rBtnDefault2.UseVisualStyleBackColor = true;
			// 
			// chkBDele2
			// 
			resources.ApplyResources(this.chkBDele2, "chkBDele2");
			this.chkBDele2.Name = "chkBDele2";
			this.chkBDele2.UseVisualStyleBackColor = true;
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			// 
			// tabPError
			// 
			this.tabPError.Controls.Add(this.grpBErr);
			this.tabPError.Controls.Add(this.chkBIgnoreError);
			resources.ApplyResources(this.tabPError, "tabPError");
			this.tabPError.Name = "tabPError";
			this.tabPError.UseVisualStyleBackColor = true;
			// 
			// grpBErr
			// 
			this.grpBErr.Controls.Add(this.label13);
			this.grpBErr.Controls.Add(this.label12);
			this.grpBErr.Controls.Add(this.label7);
			this.grpBErr.Controls.Add(this.label4);
			this.grpBErr.Controls.Add(this.numRepeat);
			this.grpBErr.Controls.Add(this.numInterval);
			this.grpBErr.Controls.Add(this.label1);
			this.grpBErr.Controls.Add(this.rBtnRepeat);
			this.grpBErr.Controls.Add(this.rBtnDlg);
			resources.ApplyResources(this.grpBErr, "grpBErr");
			this.grpBErr.Name = "grpBErr";
			this.grpBErr.TabStop = false;
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// numRepeat
			// 
			resources.ApplyResources(this.numRepeat, "numRepeat");
			this.numRepeat.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.numRepeat.Name = "numRepeat";
			this.numRepeat.Value = new decimal(new int[] {
			5,
			0,
			0,
			0});
			// 
			// numInterval
			// 
			resources.ApplyResources(this.numInterval, "numInterval");
			this.numInterval.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.numInterval.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numInterval.Name = "numInterval";
			this.numInterval.Value = new decimal(new int[] {
			5,
			0,
			0,
			0});
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// rBtnRepeat
			// 
			resources.ApplyResources(this.rBtnRepeat, "rBtnRepeat");
			this.rBtnRepeat.Name = "rBtnRepeat";
			this.rBtnRepeat.UseVisualStyleBackColor = true;
			this.rBtnRepeat.CheckedChanged += new System.EventHandler(this.rBtnRepeat_CheckedChanged);
			// 
			// rBtnDlg
			// 
			resources.ApplyResources(this.rBtnDlg, "rBtnDlg");
			this.rBtnDlg.Checked = true;
			this.rBtnDlg.Name = "rBtnDlg";
			this.rBtnDlg.TabStop = true;
			this.rBtnDlg.UseVisualStyleBackColor = true;
			// 
			// tabPLog
			// 
			this.tabPLog.Controls.Add(this.gridVLog);
			resources.ApplyResources(this.tabPLog, "tabPLog");
			this.tabPLog.Name = "tabPLog";
			this.tabPLog.UseVisualStyleBackColor = true;
			// 
			// gridVLog
			// 
			this.gridVLog.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.gridVLog.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.gridVLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridVLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.ColLog});
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.gridVLog.DefaultCellStyle = dataGridViewCellStyle1;
			resources.ApplyResources(this.gridVLog, "gridVLog");
			this.gridVLog.Name = "gridVLog";
			this.gridVLog.ReadOnly = true;
			this.gridVLog.RowTemplate.Height = 21;
			// 
			// ColLog
			// 
			resources.ApplyResources(this.ColLog, "ColLog");
			this.ColLog.Name = "ColLog";
			this.ColLog.ReadOnly = true;
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// txtBDicomCount
			// 
			resources.ApplyResources(this.txtBDicomCount, "txtBDicomCount");
			this.txtBDicomCount.Name = "txtBDicomCount";
			this.txtBDicomCount.ReadOnly = true;
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// FormMain
			// 
			this.AllowDrop = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.tabMain);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnLoad);
			this.Controls.Add(this.chkBTip);
			this.Controls.Add(this.txtBDicomCount);
			this.Controls.Add(this.txtBScannedCount);
			this.Controls.Add(this.txtBProcessedCount);
			this.Controls.Add(this.pBarScan);
			this.Controls.Add(this.cmBLang);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.btnAbout);
			this.Controls.Add(this.chkBConfirm);
			this.Controls.Add(this.txtBMsg);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnPause);
			this.Controls.Add(this.btnStart);
			this.Name = "FormMain";
			this.tipMain.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Activated += new System.EventHandler(this.FormMain_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.Shown += new System.EventHandler(this.FormMain_Shown);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FormMain_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FormMain_DragEnter);
			this.grpBOutPath1.ResumeLayout(false);
			this.grpBOutPath1.PerformLayout();
			this.tabMain.ResumeLayout(false);
			this.tabPTarget.ResumeLayout(false);
			this.tabPTarget.PerformLayout();
			this.tabPFilter.ResumeLayout(false);
			this.tabPFilter.PerformLayout();
			this.tabPProcess1.ResumeLayout(false);
			this.tabPProcess1.PerformLayout();
			this.tabPProcess2.ResumeLayout(false);
			this.tabPProcess2.PerformLayout();
			this.grpBOutPath2.ResumeLayout(false);
			this.grpBOutPath2.PerformLayout();
			this.tabPError.ResumeLayout(false);
			this.tabPError.PerformLayout();
			this.grpBErr.ResumeLayout(false);
			this.grpBErr.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRepeat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numInterval)).EndInit();
			this.tabPLog.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridVLog)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button btnAbout;
		private System.Windows.Forms.Timer timerMain;
		private System.Windows.Forms.CheckBox chkBConfirm;
		private System.Windows.Forms.TextBox txtBMsg;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnPause;
		private System.Windows.Forms.CheckBox chkBCopy1;
		private System.Windows.Forms.CheckBox chkBDele1;
		private System.Windows.Forms.CheckBox chkBDateOut;
		private System.Windows.Forms.CheckBox chkBDate;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.DateTimePicker dtPkEnd;
		private System.Windows.Forms.DateTimePicker dtPkStart;
		private System.Windows.Forms.Button btnEditRef;
		private System.Windows.Forms.TextBox txtBEditDir;
		private System.Windows.Forms.GroupBox grpBOutPath1;
		private System.Windows.Forms.TextBox txtBPathCmd1;
		private System.Windows.Forms.Label lblPathLink1;
		private System.Windows.Forms.RadioButton rBtnCustom1;
		private System.Windows.Forms.RadioButton rBtnDefault1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnOutRef1;
		private System.Windows.Forms.TextBox txtBOutDir1;
		private System.Windows.Forms.Button btnEditOpen;
		private System.Windows.Forms.Button btnOutOpen1;
		private System.Windows.Forms.TextBox txtBExt;
		private System.Windows.Forms.TextBox txtBName;
		private System.Windows.Forms.CheckBox chkBExt;
		private System.Windows.Forms.CheckBox chkBName;
		private System.Windows.Forms.CheckBox chkBExtOut;
		private System.Windows.Forms.CheckBox chkBNameOut;
		private System.Windows.Forms.ToolTip tipMain;
		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cmBLang;
		private System.Windows.Forms.TextBox txtBProcessedCount;
		private System.Windows.Forms.ProgressBar pBarScan;
		private System.Windows.Forms.CheckBox chkBIgnoreError;
		private System.Windows.Forms.CheckBox chkBTip;
		private System.Windows.Forms.Button btnLoad;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.TextBox txtBScannedCount;
		private System.Windows.Forms.TabControl tabMain;
		private System.Windows.Forms.TabPage tabPTarget;
		private System.Windows.Forms.TabPage tabPFilter;
		private System.Windows.Forms.TabPage tabPProcess1;
		private System.Windows.Forms.TabPage tabPError;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txtBDicomCount;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Button btnSaveDir;
		private System.Windows.Forms.Button btnDnDir;
		private System.Windows.Forms.Button btnUpDir;
		private System.Windows.Forms.Button btnDelDir;
		private System.Windows.Forms.Button btnAddDir;
		private System.Windows.Forms.ListBox lstBTarget;
		private System.Windows.Forms.Label lblSave;
		private System.Windows.Forms.Button btnCopyDir;
		private System.Windows.Forms.GroupBox grpBErr;
		private System.Windows.Forms.RadioButton rBtnRepeat;
		private System.Windows.Forms.RadioButton rBtnDlg;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown numRepeat;
		private System.Windows.Forms.NumericUpDown numInterval;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TabPage tabPLog;
		private System.Windows.Forms.DataGridView gridVLog;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColLog;
		private System.Windows.Forms.TabPage tabPProcess2;
		private System.Windows.Forms.Button btnOutOpen2;
		private System.Windows.Forms.CheckBox chkBCopy2;
		private System.Windows.Forms.GroupBox grpBOutPath2;
		private System.Windows.Forms.TextBox txtBPathCmd2;
		private System.Windows.Forms.Label lblPathLink2;
		private System.Windows.Forms.RadioButton rBtnCustom2;
		private System.Windows.Forms.RadioButton rBtnDefault2;
		private System.Windows.Forms.CheckBox chkBDele2;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Button btnOutRef2;
		private System.Windows.Forms.TextBox txtBOutDir2;
		private System.Windows.Forms.CheckBox chkBAddExt1;
		private System.Windows.Forms.CheckBox chkBAddExt2;
	}
}
