using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO; //FileStream
using System.Xml; //XmlDocument
using System.Windows.Forms;
using System.Globalization; //CultureInfo
using misc;

namespace dcm_conv {
	public partial class FormMain : Form {
		//-Controls ---------------------
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.txtBIDir = new System.Windows.Forms.TextBox();
			this.btnIDirRef = new System.Windows.Forms.Button();
			this.listBInputFiles = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.btnAddFiles = new System.Windows.Forms.Button();
			this.btnDelFile = new System.Windows.Forms.Button();
			this.btnAddDir = new System.Windows.Forms.Button();
			this.btnDelAll = new System.Windows.Forms.Button();
			this.btnConvAll = new System.Windows.Forms.Button();
			this.pctB1 = new System.Windows.Forms.PictureBox();
			this.btnShowHeader = new System.Windows.Forms.Button();
			this.btnShowImg = new System.Windows.Forms.Button();
			this.chkBCpNonDicom = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.btnRedraw = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.btnSetting = new System.Windows.Forms.Button();
			this.btnAbout = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.chkBPtName = new System.Windows.Forms.CheckBox();
			this.chkBPtID = new System.Windows.Forms.CheckBox();
			this.chkBPtBirth = new System.Windows.Forms.CheckBox();
			this.chkBPtSex = new System.Windows.Forms.CheckBox();
			this.chkBPtWeight = new System.Windows.Forms.CheckBox();
			this.chkBPtAge = new System.Windows.Forms.CheckBox();
			this.btnFont = new System.Windows.Forms.Button();
			this.chkBStudy = new System.Windows.Forms.CheckBox();
			this.chkBTrial = new System.Windows.Forms.CheckBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCol = new System.Windows.Forms.Button();
			this.numMag = new System.Windows.Forms.NumericUpDown();
			this.btnReset = new System.Windows.Forms.Button();
			this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
			this.chkBCache = new System.Windows.Forms.CheckBox();
			this.chkBTip = new System.Windows.Forms.CheckBox();
			this.grpBOverlay = new System.Windows.Forms.GroupBox();
			this.btnPrev = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnFirst = new System.Windows.Forms.Button();
			this.btnLast = new System.Windows.Forms.Button();
			this.label15 = new System.Windows.Forms.Label();
			this.chkBMask = new System.Windows.Forms.CheckBox();
			this.chkBImgEndian = new System.Windows.Forms.CheckBox();
			this.chkBPath = new System.Windows.Forms.CheckBox();
			this.txtBPath = new System.Windows.Forms.TextBox();
			this.chkBLoc = new System.Windows.Forms.CheckBox();
			this.chkBDate = new System.Windows.Forms.CheckBox();
			this.dtPkEnd = new System.Windows.Forms.DateTimePicker();
			this.dtPkStart = new System.Windows.Forms.DateTimePicker();
			this.grpBMag = new System.Windows.Forms.GroupBox();
			this.lblImgY = new System.Windows.Forms.Label();
			this.cmBLang = new System.Windows.Forms.ComboBox();
			this.chkBOverWrite = new System.Windows.Forms.CheckBox();
			this.btnODirRef = new System.Windows.Forms.Button();
			this.txtBMemo = new System.Windows.Forms.TextBox();
			this.btnLogFileRef = new System.Windows.Forms.Button();
			this.chkBOptFile = new System.Windows.Forms.CheckBox();
			this.chkBOptDlg = new System.Windows.Forms.CheckBox();
			this.btnOptDlg = new System.Windows.Forms.Button();
			this.chkBConvFmtDcm = new System.Windows.Forms.CheckBox();
			this.cmBFmtDcm = new System.Windows.Forms.ComboBox();
			this.txtBEndianCur = new System.Windows.Forms.TextBox();
			this.chkBExt = new System.Windows.Forms.CheckBox();
			this.label11 = new System.Windows.Forms.Label();
			this.txtBMsg = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.tabPgFormat = new System.Windows.Forms.TabPage();
			this.chkBSaveAsXml = new System.Windows.Forms.CheckBox();
			this.label13 = new System.Windows.Forms.Label();
			this.chkBSaveAsDcm = new System.Windows.Forms.CheckBox();
			this.numConvWw = new System.Windows.Forms.NumericUpDown();
			this.numConvWl = new System.Windows.Forms.NumericUpDown();
			this.label28 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.chkBConvWlww = new System.Windows.Forms.CheckBox();
			this.cmBConvImg = new System.Windows.Forms.ComboBox();
			this.chkBSaveAsImg = new System.Windows.Forms.CheckBox();
			this.chkBUnsuppress = new System.Windows.Forms.CheckBox();
			this.tabCtrlConv = new System.Windows.Forms.TabControl();
			this.tabPgFilter = new System.Windows.Forms.TabPage();
			this.numLocEnd = new System.Windows.Forms.NumericUpDown();
			this.numLocStart = new System.Windows.Forms.NumericUpDown();
			this.chkBLocOut = new System.Windows.Forms.CheckBox();
			this.chkBDateOut = new System.Windows.Forms.CheckBox();
			this.label23 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.tabPgHeader = new System.Windows.Forms.TabPage();
			this.lblLinkConv = new System.Windows.Forms.Label();
			this.btnOptFile = new System.Windows.Forms.Button();
			this.txtBOptFile = new System.Windows.Forms.TextBox();
			this.tabPgImg = new System.Windows.Forms.TabPage();
			this.label12 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.chkBImgAll = new System.Windows.Forms.CheckBox();
			this.label34 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.chkBInv = new System.Windows.Forms.CheckBox();
			this.chkBMirror = new System.Windows.Forms.CheckBox();
			this.label33 = new System.Windows.Forms.Label();
			this.cmbSpin = new System.Windows.Forms.ComboBox();
			this.numMaskH = new System.Windows.Forms.NumericUpDown();
			this.numMaskY = new System.Windows.Forms.NumericUpDown();
			this.numMaskW = new System.Windows.Forms.NumericUpDown();
			this.numMaskX = new System.Windows.Forms.NumericUpDown();
			this.label26 = new System.Windows.Forms.Label();
			this.lblImgHei = new System.Windows.Forms.Label();
			this.lblImgWid = new System.Windows.Forms.Label();
			this.lblImgX = new System.Windows.Forms.Label();
			this.numImgNo = new System.Windows.Forms.NumericUpDown();
			this.tabPgOut = new System.Windows.Forms.TabPage();
			this.btnLogFileOpen = new System.Windows.Forms.Button();
			this.lblLog = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.txtBLogFile = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.btnODirOpen = new System.Windows.Forms.Button();
			this.label17 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.txtBODir = new System.Windows.Forms.TextBox();
			this.lblLinkPath = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.btnIDirOpen = new System.Windows.Forms.Button();
			this.label29 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.btnILoad = new System.Windows.Forms.Button();
			this.btnISave = new System.Windows.Forms.Button();
			this.label32 = new System.Windows.Forms.Label();
			this.btnCLoad = new System.Windows.Forms.Button();
			this.btnCSave = new System.Windows.Forms.Button();
			this.numWl = new System.Windows.Forms.NumericUpDown();
			this.numWw = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.pctB1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMag)).BeginInit();
			this.grpBOverlay.SuspendLayout();
			this.grpBMag.SuspendLayout();
			this.tabPgFormat.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numConvWw)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numConvWl)).BeginInit();
			this.tabCtrlConv.SuspendLayout();
			this.tabPgFilter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numLocEnd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLocStart)).BeginInit();
			this.tabPgHeader.SuspendLayout();
			this.tabPgImg.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numMaskH)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMaskY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMaskW)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMaskX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numImgNo)).BeginInit();
			this.tabPgOut.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numWl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numWw)).BeginInit();
			this.SuspendLayout();
			// 
			// txtBIDir
			// 
			resources.ApplyResources(this.txtBIDir, "txtBIDir");
			this.txtBIDir.Name = "txtBIDir";
			this.txtBIDir.TabStop = false;
			this.txtBIDir.Leave += new System.EventHandler(this.txtBIDir_Leave);
			// 
			// btnIDirRef
			// 
			resources.ApplyResources(this.btnIDirRef, "btnIDirRef");
			this.btnIDirRef.Name = "btnIDirRef";
			this.toolTipMain.SetToolTip(this.btnIDirRef, resources.GetString("btnIDirRef.ToolTip"));
			this.btnIDirRef.UseVisualStyleBackColor = true;
			this.btnIDirRef.Click += new System.EventHandler(this.btnIDirRef_Click);
			// 
			// listBInputFiles
			// 
			this.listBInputFiles.FormattingEnabled = true;
			resources.ApplyResources(this.listBInputFiles, "listBInputFiles");
			this.listBInputFiles.Name = "listBInputFiles";
			this.listBInputFiles.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listBInputFiles.Sorted = true;
			this.toolTipMain.SetToolTip(this.listBInputFiles, resources.GetString("listBInputFiles.ToolTip"));
			this.listBInputFiles.SelectedIndexChanged += new System.EventHandler(this.listBInputFiles_SelectedIndexChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// btnAddFiles
			// 
			resources.ApplyResources(this.btnAddFiles, "btnAddFiles");
			this.btnAddFiles.Name = "btnAddFiles";
			this.toolTipMain.SetToolTip(this.btnAddFiles, resources.GetString("btnAddFiles.ToolTip"));
			this.btnAddFiles.UseVisualStyleBackColor = true;
			this.btnAddFiles.Click += new System.EventHandler(this.btnAddFiles_Click);
			// 
			// btnDelFile
			// 
			resources.ApplyResources(this.btnDelFile, "btnDelFile");
			this.btnDelFile.Name = "btnDelFile";
			this.toolTipMain.SetToolTip(this.btnDelFile, resources.GetString("btnDelFile.ToolTip"));
			this.btnDelFile.UseVisualStyleBackColor = true;
			this.btnDelFile.Click += new System.EventHandler(this.btnDelFile_Click);
			// 
			// btnAddDir
			// 
			resources.ApplyResources(this.btnAddDir, "btnAddDir");
			this.btnAddDir.Name = "btnAddDir";
			this.toolTipMain.SetToolTip(this.btnAddDir, resources.GetString("btnAddDir.ToolTip"));
			this.btnAddDir.UseVisualStyleBackColor = true;
			this.btnAddDir.Click += new System.EventHandler(this.btnAddDir_Click);
			// 
			// btnDelAll
			// 
			resources.ApplyResources(this.btnDelAll, "btnDelAll");
			this.btnDelAll.Name = "btnDelAll";
			this.toolTipMain.SetToolTip(this.btnDelAll, resources.GetString("btnDelAll.ToolTip"));
			this.btnDelAll.UseVisualStyleBackColor = true;
			this.btnDelAll.Click += new System.EventHandler(this.btnDelAll_Click);
			// 
			// btnConvAll
			// 
			resources.ApplyResources(this.btnConvAll, "btnConvAll");
			this.btnConvAll.Name = "btnConvAll";
			this.toolTipMain.SetToolTip(this.btnConvAll, resources.GetString("btnConvAll.ToolTip"));
			this.btnConvAll.UseVisualStyleBackColor = true;
			this.btnConvAll.Click += new System.EventHandler(this.btnConvAll_Click);
			// 
			// pctB1
			// 
			this.pctB1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.pctB1, "pctB1");
			this.pctB1.Name = "pctB1";
			this.pctB1.TabStop = false;
			this.toolTipMain.SetToolTip(this.pctB1, resources.GetString("pctB1.ToolTip"));
			this.pctB1.Click += new System.EventHandler(this.pctB1_Click);
			this.pctB1.Paint += new System.Windows.Forms.PaintEventHandler(this.pctB1_Paint);
			this.pctB1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pctB1_MouseDown);
			this.pctB1.MouseEnter += new System.EventHandler(this.pctB1_MouseEnter);
			this.pctB1.MouseLeave += new System.EventHandler(this.pctB1_MouseLeave);
			this.pctB1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pctB1_MouseMove);
			this.pctB1.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.pctB1_MouseWheel);
			// 
			// btnShowHeader
			// 
			resources.ApplyResources(this.btnShowHeader, "btnShowHeader");
			this.btnShowHeader.Name = "btnShowHeader";
			this.toolTipMain.SetToolTip(this.btnShowHeader, resources.GetString("btnShowHeader.ToolTip"));
			this.btnShowHeader.UseVisualStyleBackColor = true;
			this.btnShowHeader.Click += new System.EventHandler(this.btnShowHeader_Click);
			// 
			// btnShowImg
			// 
			resources.ApplyResources(this.btnShowImg, "btnShowImg");
			this.btnShowImg.Name = "btnShowImg";
			this.toolTipMain.SetToolTip(this.btnShowImg, resources.GetString("btnShowImg.ToolTip"));
			this.btnShowImg.UseVisualStyleBackColor = true;
			this.btnShowImg.Click += new System.EventHandler(this.btnShowImg_Click);
			// 
			// chkBCpNonDicom
			// 
			resources.ApplyResources(this.chkBCpNonDicom, "chkBCpNonDicom");
			this.chkBCpNonDicom.Name = "chkBCpNonDicom";
			this.toolTipMain.SetToolTip(this.chkBCpNonDicom, resources.GetString("chkBCpNonDicom.ToolTip"));
			this.chkBCpNonDicom.UseVisualStyleBackColor = true;
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// btnRedraw
			// 
			resources.ApplyResources(this.btnRedraw, "btnRedraw");
			this.btnRedraw.Name = "btnRedraw";
			this.toolTipMain.SetToolTip(this.btnRedraw, resources.GetString("btnRedraw.ToolTip"));
			this.btnRedraw.UseVisualStyleBackColor = true;
			this.btnRedraw.Click += new System.EventHandler(this.btnRedraw_Click);
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// btnSetting
			// 
			resources.ApplyResources(this.btnSetting, "btnSetting");
			this.btnSetting.Name = "btnSetting";
			this.toolTipMain.SetToolTip(this.btnSetting, resources.GetString("btnSetting.ToolTip"));
			this.btnSetting.UseVisualStyleBackColor = true;
			this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
			// 
			// btnAbout
			// 
			resources.ApplyResources(this.btnAbout, "btnAbout");
			this.btnAbout.Name = "btnAbout";
			this.toolTipMain.SetToolTip(this.btnAbout, resources.GetString("btnAbout.ToolTip"));
			this.btnAbout.UseVisualStyleBackColor = true;
			this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// chkBPtName
			// 
			resources.ApplyResources(this.chkBPtName, "chkBPtName");
			this.chkBPtName.Name = "chkBPtName";
			this.toolTipMain.SetToolTip(this.chkBPtName, resources.GetString("chkBPtName.ToolTip"));
			this.chkBPtName.UseVisualStyleBackColor = true;
			this.chkBPtName.CheckedChanged += new System.EventHandler(this.chkBPtName_CheckedChanged);
			// 
			// chkBPtID
			// 
			resources.ApplyResources(this.chkBPtID, "chkBPtID");
			this.chkBPtID.Name = "chkBPtID";
			this.toolTipMain.SetToolTip(this.chkBPtID, resources.GetString("chkBPtID.ToolTip"));
			this.chkBPtID.UseVisualStyleBackColor = true;
			this.chkBPtID.CheckedChanged += new System.EventHandler(this.chkBPtID_CheckedChanged);
			// 
			// chkBPtBirth
			// 
			resources.ApplyResources(this.chkBPtBirth, "chkBPtBirth");
			this.chkBPtBirth.Name = "chkBPtBirth";
			this.toolTipMain.SetToolTip(this.chkBPtBirth, resources.GetString("chkBPtBirth.ToolTip"));
			this.chkBPtBirth.UseVisualStyleBackColor = true;
			this.chkBPtBirth.CheckedChanged += new System.EventHandler(this.chkBPtBirth_CheckedChanged);
			// 
			// chkBPtSex
			// 
			resources.ApplyResources(this.chkBPtSex, "chkBPtSex");
			this.chkBPtSex.Name = "chkBPtSex";
			this.toolTipMain.SetToolTip(this.chkBPtSex, resources.GetString("chkBPtSex.ToolTip"));
			this.chkBPtSex.UseVisualStyleBackColor = true;
			this.chkBPtSex.CheckedChanged += new System.EventHandler(this.chkBPtSex_CheckedChanged);
			// 
			// chkBPtWeight
			// 
			resources.ApplyResources(this.chkBPtWeight, "chkBPtWeight");
			this.chkBPtWeight.Name = "chkBPtWeight";
			this.toolTipMain.SetToolTip(this.chkBPtWeight, resources.GetString("chkBPtWeight.ToolTip"));
			this.chkBPtWeight.UseVisualStyleBackColor = true;
			this.chkBPtWeight.CheckedChanged += new System.EventHandler(this.chkBPtWeight_CheckedChanged);
			// 
			// chkBPtAge
			// 
			resources.ApplyResources(this.chkBPtAge, "chkBPtAge");
			this.chkBPtAge.Name = "chkBPtAge";
			this.toolTipMain.SetToolTip(this.chkBPtAge, resources.GetString("chkBPtAge.ToolTip"));
			this.chkBPtAge.UseVisualStyleBackColor = true;
			this.chkBPtAge.CheckedChanged += new System.EventHandler(this.chkBPtAge_CheckedChanged);
			// 
			// btnFont
			// 
			resources.ApplyResources(this.btnFont, "btnFont");
			this.btnFont.Name = "btnFont";
			this.toolTipMain.SetToolTip(this.btnFont, resources.GetString("btnFont.ToolTip"));
			this.btnFont.UseVisualStyleBackColor = true;
			this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
			// 
			// chkBStudy
			// 
			resources.ApplyResources(this.chkBStudy, "chkBStudy");
			this.chkBStudy.Name = "chkBStudy";
			this.toolTipMain.SetToolTip(this.chkBStudy, resources.GetString("chkBStudy.ToolTip"));
			this.chkBStudy.UseVisualStyleBackColor = true;
			this.chkBStudy.CheckedChanged += new System.EventHandler(this.chkBStudy_CheckedChanged);
			// 
			// chkBTrial
			// 
			resources.ApplyResources(this.chkBTrial, "chkBTrial");
			this.chkBTrial.Name = "chkBTrial";
			this.toolTipMain.SetToolTip(this.chkBTrial, resources.GetString("chkBTrial.ToolTip"));
			this.chkBTrial.UseVisualStyleBackColor = true;
			this.chkBTrial.CheckedChanged += new System.EventHandler(this.chkBTrial_CheckedChanged);
			// 
			// btnSave
			// 
			resources.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.Name = "btnSave";
			this.toolTipMain.SetToolTip(this.btnSave, resources.GetString("btnSave.ToolTip"));
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCol
			// 
			resources.ApplyResources(this.btnCol, "btnCol");
			this.btnCol.Name = "btnCol";
			this.toolTipMain.SetToolTip(this.btnCol, resources.GetString("btnCol.ToolTip"));
			this.btnCol.UseVisualStyleBackColor = true;
			this.btnCol.Click += new System.EventHandler(this.btnCol_Click);
			// 
			// numMag
			// 
			resources.ApplyResources(this.numMag, "numMag");
			this.numMag.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.numMag.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numMag.Name = "numMag";
			this.toolTipMain.SetToolTip(this.numMag, resources.GetString("numMag.ToolTip"));
			this.numMag.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.numMag.ValueChanged += new System.EventHandler(this.numMag_ValueChanged);
			this.numMag.Enter += new System.EventHandler(this.numMag_Enter);
			// 
			// btnReset
			// 
			this.btnReset.BackColor = System.Drawing.Color.Gray;
			this.btnReset.ForeColor = System.Drawing.Color.White;
			resources.ApplyResources(this.btnReset, "btnReset");
			this.btnReset.Name = "btnReset";
			this.toolTipMain.SetToolTip(this.btnReset, resources.GetString("btnReset.ToolTip"));
			this.btnReset.UseVisualStyleBackColor = false;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// chkBCache
			// 
			resources.ApplyResources(this.chkBCache, "chkBCache");
			this.chkBCache.Name = "chkBCache";
			this.toolTipMain.SetToolTip(this.chkBCache, resources.GetString("chkBCache.ToolTip"));
			this.chkBCache.UseVisualStyleBackColor = true;
			this.chkBCache.CheckedChanged += new System.EventHandler(this.chkBCache_CheckedChanged);
			// 
			// chkBTip
			// 
			resources.ApplyResources(this.chkBTip, "chkBTip");
			this.chkBTip.Checked = true;
			this.chkBTip.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkBTip.Name = "chkBTip";
			this.toolTipMain.SetToolTip(this.chkBTip, resources.GetString("chkBTip.ToolTip"));
			this.chkBTip.UseVisualStyleBackColor = true;
			this.chkBTip.CheckedChanged += new System.EventHandler(this.chkBTip_CheckedChanged);
			// 
			// grpBOverlay
			// 
			this.grpBOverlay.Controls.Add(this.chkBTrial);
			this.grpBOverlay.Controls.Add(this.chkBStudy);
			this.grpBOverlay.Controls.Add(this.chkBPtAge);
			this.grpBOverlay.Controls.Add(this.chkBPtWeight);
			this.grpBOverlay.Controls.Add(this.chkBPtSex);
			this.grpBOverlay.Controls.Add(this.chkBPtBirth);
			this.grpBOverlay.Controls.Add(this.chkBPtID);
			this.grpBOverlay.Controls.Add(this.chkBPtName);
			this.grpBOverlay.Controls.Add(this.btnCol);
			this.grpBOverlay.Controls.Add(this.btnFont);
			resources.ApplyResources(this.grpBOverlay, "grpBOverlay");
			this.grpBOverlay.Name = "grpBOverlay";
			this.grpBOverlay.TabStop = false;
			this.toolTipMain.SetToolTip(this.grpBOverlay, resources.GetString("grpBOverlay.ToolTip"));
			// 
			// btnPrev
			// 
			resources.ApplyResources(this.btnPrev, "btnPrev");
			this.btnPrev.Name = "btnPrev";
			this.toolTipMain.SetToolTip(this.btnPrev, resources.GetString("btnPrev.ToolTip"));
			this.btnPrev.UseVisualStyleBackColor = true;
			this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
			this.btnPrev.MouseEnter += new System.EventHandler(this.btnPrev_MouseEnter);
			this.btnPrev.MouseLeave += new System.EventHandler(this.btnPrev_MouseLeave);
			// 
			// btnNext
			// 
			resources.ApplyResources(this.btnNext, "btnNext");
			this.btnNext.Name = "btnNext";
			this.toolTipMain.SetToolTip(this.btnNext, resources.GetString("btnNext.ToolTip"));
			this.btnNext.UseVisualStyleBackColor = true;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			this.btnNext.MouseEnter += new System.EventHandler(this.btnNext_MouseEnter);
			this.btnNext.MouseLeave += new System.EventHandler(this.btnNext_MouseLeave);
			// 
			// btnFirst
			// 
			resources.ApplyResources(this.btnFirst, "btnFirst");
			this.btnFirst.Name = "btnFirst";
			this.toolTipMain.SetToolTip(this.btnFirst, resources.GetString("btnFirst.ToolTip"));
			this.btnFirst.UseVisualStyleBackColor = true;
			this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
			this.btnFirst.MouseEnter += new System.EventHandler(this.btnFirst_MouseEnter);
			this.btnFirst.MouseLeave += new System.EventHandler(this.btnFirst_MouseLeave);
			// 
			// btnLast
			// 
			resources.ApplyResources(this.btnLast, "btnLast");
			this.btnLast.Name = "btnLast";
			this.toolTipMain.SetToolTip(this.btnLast, resources.GetString("btnLast.ToolTip"));
			this.btnLast.UseVisualStyleBackColor = true;
			this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
			this.btnLast.MouseEnter += new System.EventHandler(this.btnLast_MouseEnter);
			this.btnLast.MouseLeave += new System.EventHandler(this.btnLast_MouseLeave);
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			this.toolTipMain.SetToolTip(this.label15, resources.GetString("label15.ToolTip"));
			// 
			// chkBMask
			// 
			resources.ApplyResources(this.chkBMask, "chkBMask");
			this.chkBMask.Name = "chkBMask";
			this.toolTipMain.SetToolTip(this.chkBMask, resources.GetString("chkBMask.ToolTip"));
			this.chkBMask.UseVisualStyleBackColor = true;
			this.chkBMask.CheckedChanged += new System.EventHandler(this.chkBMask_CheckedChanged);
			// 
			// chkBImgEndian
			// 
			resources.ApplyResources(this.chkBImgEndian, "chkBImgEndian");
			this.chkBImgEndian.Name = "chkBImgEndian";
			this.toolTipMain.SetToolTip(this.chkBImgEndian, resources.GetString("chkBImgEndian.ToolTip"));
			this.chkBImgEndian.UseVisualStyleBackColor = true;
			this.chkBImgEndian.CheckedChanged += new System.EventHandler(this.chkBImgEndian_CheckedChanged);
			// 
			// chkBPath
			// 
			resources.ApplyResources(this.chkBPath, "chkBPath");
			this.chkBPath.Name = "chkBPath";
			this.toolTipMain.SetToolTip(this.chkBPath, resources.GetString("chkBPath.ToolTip"));
			this.chkBPath.UseVisualStyleBackColor = true;
			this.chkBPath.CheckedChanged += new System.EventHandler(this.chkBFileName_CheckedChanged);
			// 
			// txtBPath
			// 
			resources.ApplyResources(this.txtBPath, "txtBPath");
			this.txtBPath.Name = "txtBPath";
			this.toolTipMain.SetToolTip(this.txtBPath, resources.GetString("txtBPath.ToolTip"));
			// 
			// chkBLoc
			// 
			resources.ApplyResources(this.chkBLoc, "chkBLoc");
			this.chkBLoc.Name = "chkBLoc";
			this.toolTipMain.SetToolTip(this.chkBLoc, resources.GetString("chkBLoc.ToolTip"));
			this.chkBLoc.UseVisualStyleBackColor = true;
			this.chkBLoc.CheckedChanged += new System.EventHandler(this.chkBLoc_CheckedChanged);
			// 
			// chkBDate
			// 
			resources.ApplyResources(this.chkBDate, "chkBDate");
			this.chkBDate.Name = "chkBDate";
			this.toolTipMain.SetToolTip(this.chkBDate, resources.GetString("chkBDate.ToolTip"));
			this.chkBDate.UseVisualStyleBackColor = true;
			this.chkBDate.CheckedChanged += new System.EventHandler(this.chkBDate_CheckedChanged);
			// 
			// dtPkEnd
			// 
			resources.ApplyResources(this.dtPkEnd, "dtPkEnd");
			this.dtPkEnd.Name = "dtPkEnd";
			this.toolTipMain.SetToolTip(this.dtPkEnd, resources.GetString("dtPkEnd.ToolTip"));
			// 
			// dtPkStart
			// 
			resources.ApplyResources(this.dtPkStart, "dtPkStart");
			this.dtPkStart.Name = "dtPkStart";
			this.toolTipMain.SetToolTip(this.dtPkStart, resources.GetString("dtPkStart.ToolTip"));
			// 
			// grpBMag
			// 
			this.grpBMag.Controls.Add(this.numMag);
			resources.ApplyResources(this.grpBMag, "grpBMag");
			this.grpBMag.Name = "grpBMag";
			this.grpBMag.TabStop = false;
			this.toolTipMain.SetToolTip(this.grpBMag, resources.GetString("grpBMag.ToolTip"));
			// 
			// lblImgY
			// 
			resources.ApplyResources(this.lblImgY, "lblImgY");
			this.lblImgY.Name = "lblImgY";
			this.toolTipMain.SetToolTip(this.lblImgY, resources.GetString("lblImgY.ToolTip"));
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
			this.toolTipMain.SetToolTip(this.cmBLang, resources.GetString("cmBLang.ToolTip"));
			this.cmBLang.SelectedIndexChanged += new System.EventHandler(this.cmBLang_SelectedIndexChanged);
			// 
			// chkBOverWrite
			// 
			resources.ApplyResources(this.chkBOverWrite, "chkBOverWrite");
			this.chkBOverWrite.Name = "chkBOverWrite";
			this.toolTipMain.SetToolTip(this.chkBOverWrite, resources.GetString("chkBOverWrite.ToolTip"));
			this.chkBOverWrite.UseVisualStyleBackColor = true;
			// 
			// btnODirRef
			// 
			resources.ApplyResources(this.btnODirRef, "btnODirRef");
			this.btnODirRef.Name = "btnODirRef";
			this.toolTipMain.SetToolTip(this.btnODirRef, resources.GetString("btnODirRef.ToolTip"));
			this.btnODirRef.UseVisualStyleBackColor = true;
			this.btnODirRef.Click += new System.EventHandler(this.btnODirRef_Click);
			// 
			// txtBMemo
			// 
			resources.ApplyResources(this.txtBMemo, "txtBMemo");
			this.txtBMemo.Name = "txtBMemo";
			this.toolTipMain.SetToolTip(this.txtBMemo, resources.GetString("txtBMemo.ToolTip"));
			// 
			// btnLogFileRef
			// 
			resources.ApplyResources(this.btnLogFileRef, "btnLogFileRef");
			this.btnLogFileRef.Name = "btnLogFileRef";
			this.toolTipMain.SetToolTip(this.btnLogFileRef, resources.GetString("btnLogFileRef.ToolTip"));
			this.btnLogFileRef.UseVisualStyleBackColor = true;
			this.btnLogFileRef.Click += new System.EventHandler(this.btnLogFileRef_Click);
			// 
			// chkBOptFile
			// 
			resources.ApplyResources(this.chkBOptFile, "chkBOptFile");
			this.chkBOptFile.Name = "chkBOptFile";
			this.toolTipMain.SetToolTip(this.chkBOptFile, resources.GetString("chkBOptFile.ToolTip"));
			this.chkBOptFile.UseVisualStyleBackColor = true;
			this.chkBOptFile.CheckedChanged += new System.EventHandler(this.chkBOptFile_CheckedChanged);
			// 
			// chkBOptDlg
			// 
			resources.ApplyResources(this.chkBOptDlg, "chkBOptDlg");
			this.chkBOptDlg.Name = "chkBOptDlg";
			this.toolTipMain.SetToolTip(this.chkBOptDlg, resources.GetString("chkBOptDlg.ToolTip"));
			this.chkBOptDlg.UseVisualStyleBackColor = true;
			this.chkBOptDlg.CheckedChanged += new System.EventHandler(this.chkBOptDlg_CheckedChanged);
			// 
			// btnOptDlg
			// 
			resources.ApplyResources(this.btnOptDlg, "btnOptDlg");
			this.btnOptDlg.Name = "btnOptDlg";
			this.toolTipMain.SetToolTip(this.btnOptDlg, resources.GetString("btnOptDlg.ToolTip"));
			this.btnOptDlg.UseVisualStyleBackColor = true;
			this.btnOptDlg.Click += new System.EventHandler(this.btnOptDlg_Click);
			// 
			// chkBConvFmtDcm
			// 
			resources.ApplyResources(this.chkBConvFmtDcm, "chkBConvFmtDcm");
			this.chkBConvFmtDcm.Name = "chkBConvFmtDcm";
			this.toolTipMain.SetToolTip(this.chkBConvFmtDcm, resources.GetString("chkBConvFmtDcm.ToolTip"));
			this.chkBConvFmtDcm.UseVisualStyleBackColor = true;
			this.chkBConvFmtDcm.CheckedChanged += new System.EventHandler(this.chkBFileEndian_CheckedChanged);
			// 
			// cmBFmtDcm
			// 
			this.cmBFmtDcm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmBFmtDcm, "cmBFmtDcm");
			this.cmBFmtDcm.FormattingEnabled = true;
			this.cmBFmtDcm.Items.AddRange(new object[] {
            resources.GetString("cmBFmtDcm.Items"),
            resources.GetString("cmBFmtDcm.Items1"),
            resources.GetString("cmBFmtDcm.Items2"),
            resources.GetString("cmBFmtDcm.Items3"),
            resources.GetString("cmBFmtDcm.Items4")});
			this.cmBFmtDcm.Name = "cmBFmtDcm";
			this.toolTipMain.SetToolTip(this.cmBFmtDcm, resources.GetString("cmBFmtDcm.ToolTip"));
			// 
			// txtBEndianCur
			// 
			this.txtBEndianCur.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.txtBEndianCur, "txtBEndianCur");
			this.txtBEndianCur.Name = "txtBEndianCur";
			this.txtBEndianCur.ReadOnly = true;
			this.txtBEndianCur.Tag = "現在のDICOMファイル形式";
			this.toolTipMain.SetToolTip(this.txtBEndianCur, resources.GetString("txtBEndianCur.ToolTip"));
			// 
			// chkBExt
			// 
			resources.ApplyResources(this.chkBExt, "chkBExt");
			this.chkBExt.Name = "chkBExt";
			this.toolTipMain.SetToolTip(this.chkBExt, resources.GetString("chkBExt.ToolTip"));
			this.chkBExt.UseVisualStyleBackColor = true;
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// txtBMsg
			// 
			resources.ApplyResources(this.txtBMsg, "txtBMsg");
			this.txtBMsg.Name = "txtBMsg";
			this.txtBMsg.ReadOnly = true;
			// 
			// label19
			// 
			resources.ApplyResources(this.label19, "label19");
			this.label19.ForeColor = System.Drawing.Color.Red;
			this.label19.Name = "label19";
			// 
			// tabPgFormat
			// 
			this.tabPgFormat.BackColor = System.Drawing.Color.Transparent;
			this.tabPgFormat.Controls.Add(this.chkBSaveAsXml);
			this.tabPgFormat.Controls.Add(this.label13);
			this.tabPgFormat.Controls.Add(this.chkBSaveAsDcm);
			this.tabPgFormat.Controls.Add(this.numConvWw);
			this.tabPgFormat.Controls.Add(this.numConvWl);
			this.tabPgFormat.Controls.Add(this.label28);
			this.tabPgFormat.Controls.Add(this.label27);
			this.tabPgFormat.Controls.Add(this.chkBConvWlww);
			this.tabPgFormat.Controls.Add(this.cmBConvImg);
			this.tabPgFormat.Controls.Add(this.chkBSaveAsImg);
			this.tabPgFormat.Controls.Add(this.chkBUnsuppress);
			this.tabPgFormat.Controls.Add(this.txtBEndianCur);
			this.tabPgFormat.Controls.Add(this.cmBFmtDcm);
			this.tabPgFormat.Controls.Add(this.chkBConvFmtDcm);
			resources.ApplyResources(this.tabPgFormat, "tabPgFormat");
			this.tabPgFormat.Name = "tabPgFormat";
			// 
			// chkBSaveAsXml
			// 
			resources.ApplyResources(this.chkBSaveAsXml, "chkBSaveAsXml");
			this.chkBSaveAsXml.Name = "chkBSaveAsXml";
			this.chkBSaveAsXml.UseVisualStyleBackColor = true;
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// chkBSaveAsDcm
			// 
			resources.ApplyResources(this.chkBSaveAsDcm, "chkBSaveAsDcm");
			this.chkBSaveAsDcm.Checked = true;
			this.chkBSaveAsDcm.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkBSaveAsDcm.Name = "chkBSaveAsDcm";
			this.chkBSaveAsDcm.UseVisualStyleBackColor = true;
			this.chkBSaveAsDcm.CheckedChanged += new System.EventHandler(this.chkBSaveDcm_CheckedChanged);
			// 
			// numConvWw
			// 
			this.numConvWw.DecimalPlaces = 1;
			resources.ApplyResources(this.numConvWw, "numConvWw");
			this.numConvWw.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
			this.numConvWw.Minimum = new decimal(new int[] {
            99999,
            0,
            0,
            -2147483648});
			this.numConvWw.Name = "numConvWw";
			this.numConvWw.Value = new decimal(new int[] {
            256,
            0,
            0,
            0});
			// 
			// numConvWl
			// 
			this.numConvWl.DecimalPlaces = 1;
			resources.ApplyResources(this.numConvWl, "numConvWl");
			this.numConvWl.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
			this.numConvWl.Minimum = new decimal(new int[] {
            99999,
            0,
            0,
            -2147483648});
			this.numConvWl.Name = "numConvWl";
			this.numConvWl.Value = new decimal(new int[] {
            128,
            0,
            0,
            0});
			// 
			// label28
			// 
			resources.ApplyResources(this.label28, "label28");
			this.label28.Name = "label28";
			// 
			// label27
			// 
			resources.ApplyResources(this.label27, "label27");
			this.label27.Name = "label27";
			// 
			// chkBConvWlww
			// 
			resources.ApplyResources(this.chkBConvWlww, "chkBConvWlww");
			this.chkBConvWlww.Name = "chkBConvWlww";
			this.chkBConvWlww.UseVisualStyleBackColor = true;
			this.chkBConvWlww.CheckedChanged += new System.EventHandler(this.chkBConvWlww_CheckedChanged);
			// 
			// cmBConvImg
			// 
			this.cmBConvImg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.cmBConvImg, "cmBConvImg");
			this.cmBConvImg.FormattingEnabled = true;
			this.cmBConvImg.Items.AddRange(new object[] {
            resources.GetString("cmBConvImg.Items"),
            resources.GetString("cmBConvImg.Items1"),
            resources.GetString("cmBConvImg.Items2"),
            resources.GetString("cmBConvImg.Items3"),
            resources.GetString("cmBConvImg.Items4"),
            resources.GetString("cmBConvImg.Items5"),
            resources.GetString("cmBConvImg.Items6"),
            resources.GetString("cmBConvImg.Items7"),
            resources.GetString("cmBConvImg.Items8"),
            resources.GetString("cmBConvImg.Items9")});
			this.cmBConvImg.Name = "cmBConvImg";
			// 
			// chkBSaveAsImg
			// 
			resources.ApplyResources(this.chkBSaveAsImg, "chkBSaveAsImg");
			this.chkBSaveAsImg.Name = "chkBSaveAsImg";
			this.chkBSaveAsImg.UseVisualStyleBackColor = true;
			this.chkBSaveAsImg.CheckedChanged += new System.EventHandler(this.chkSaveAsImg_CheckedChanged);
			// 
			// chkBUnsuppress
			// 
			resources.ApplyResources(this.chkBUnsuppress, "chkBUnsuppress");
			this.chkBUnsuppress.Name = "chkBUnsuppress";
			this.chkBUnsuppress.UseVisualStyleBackColor = true;
			// 
			// tabCtrlConv
			// 
			this.tabCtrlConv.Controls.Add(this.tabPgFilter);
			this.tabCtrlConv.Controls.Add(this.tabPgFormat);
			this.tabCtrlConv.Controls.Add(this.tabPgHeader);
			this.tabCtrlConv.Controls.Add(this.tabPgImg);
			this.tabCtrlConv.Controls.Add(this.tabPgOut);
			resources.ApplyResources(this.tabCtrlConv, "tabCtrlConv");
			this.tabCtrlConv.Name = "tabCtrlConv";
			this.tabCtrlConv.SelectedIndex = 0;
			// 
			// tabPgFilter
			// 
			this.tabPgFilter.BackColor = System.Drawing.Color.Transparent;
			this.tabPgFilter.Controls.Add(this.numLocEnd);
			this.tabPgFilter.Controls.Add(this.numLocStart);
			this.tabPgFilter.Controls.Add(this.chkBLocOut);
			this.tabPgFilter.Controls.Add(this.chkBDateOut);
			this.tabPgFilter.Controls.Add(this.chkBLoc);
			this.tabPgFilter.Controls.Add(this.chkBDate);
			this.tabPgFilter.Controls.Add(this.label23);
			this.tabPgFilter.Controls.Add(this.label22);
			this.tabPgFilter.Controls.Add(this.label7);
			this.tabPgFilter.Controls.Add(this.dtPkEnd);
			this.tabPgFilter.Controls.Add(this.dtPkStart);
			this.tabPgFilter.Controls.Add(this.chkBCpNonDicom);
			resources.ApplyResources(this.tabPgFilter, "tabPgFilter");
			this.tabPgFilter.Name = "tabPgFilter";
			// 
			// numLocEnd
			// 
			this.numLocEnd.DecimalPlaces = 1;
			resources.ApplyResources(this.numLocEnd, "numLocEnd");
			this.numLocEnd.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.numLocEnd.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
			this.numLocEnd.Name = "numLocEnd";
			// 
			// numLocStart
			// 
			this.numLocStart.DecimalPlaces = 1;
			resources.ApplyResources(this.numLocStart, "numLocStart");
			this.numLocStart.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.numLocStart.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
			this.numLocStart.Name = "numLocStart";
			// 
			// chkBLocOut
			// 
			resources.ApplyResources(this.chkBLocOut, "chkBLocOut");
			this.chkBLocOut.Name = "chkBLocOut";
			this.chkBLocOut.UseVisualStyleBackColor = true;
			// 
			// chkBDateOut
			// 
			resources.ApplyResources(this.chkBDateOut, "chkBDateOut");
			this.chkBDateOut.Name = "chkBDateOut";
			this.chkBDateOut.UseVisualStyleBackColor = true;
			// 
			// label23
			// 
			resources.ApplyResources(this.label23, "label23");
			this.label23.Name = "label23";
			// 
			// label22
			// 
			resources.ApplyResources(this.label22, "label22");
			this.label22.Name = "label22";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// tabPgHeader
			// 
			this.tabPgHeader.BackColor = System.Drawing.Color.Transparent;
			this.tabPgHeader.Controls.Add(this.lblLinkConv);
			this.tabPgHeader.Controls.Add(this.btnOptDlg);
			this.tabPgHeader.Controls.Add(this.chkBOptDlg);
			this.tabPgHeader.Controls.Add(this.chkBOptFile);
			this.tabPgHeader.Controls.Add(this.btnOptFile);
			this.tabPgHeader.Controls.Add(this.txtBOptFile);
			resources.ApplyResources(this.tabPgHeader, "tabPgHeader");
			this.tabPgHeader.Name = "tabPgHeader";
			// 
			// lblLinkConv
			// 
			resources.ApplyResources(this.lblLinkConv, "lblLinkConv");
			this.lblLinkConv.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblLinkConv.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.lblLinkConv.Name = "lblLinkConv";
			this.lblLinkConv.Click += new System.EventHandler(this.lblLinkConv_Click);
			// 
			// btnOptFile
			// 
			resources.ApplyResources(this.btnOptFile, "btnOptFile");
			this.btnOptFile.Name = "btnOptFile";
			this.btnOptFile.UseVisualStyleBackColor = true;
			this.btnOptFile.Click += new System.EventHandler(this.btnOptFile_Click);
			// 
			// txtBOptFile
			// 
			resources.ApplyResources(this.txtBOptFile, "txtBOptFile");
			this.txtBOptFile.Name = "txtBOptFile";
			this.txtBOptFile.Leave += new System.EventHandler(this.txtBOptFile_Leave);
			// 
			// tabPgImg
			// 
			this.tabPgImg.BackColor = System.Drawing.Color.Transparent;
			this.tabPgImg.Controls.Add(this.label12);
			this.tabPgImg.Controls.Add(this.label3);
			this.tabPgImg.Controls.Add(this.label36);
			this.tabPgImg.Controls.Add(this.label35);
			this.tabPgImg.Controls.Add(this.chkBImgAll);
			this.tabPgImg.Controls.Add(this.label34);
			this.tabPgImg.Controls.Add(this.label18);
			this.tabPgImg.Controls.Add(this.chkBInv);
			this.tabPgImg.Controls.Add(this.chkBMirror);
			this.tabPgImg.Controls.Add(this.label33);
			this.tabPgImg.Controls.Add(this.cmbSpin);
			this.tabPgImg.Controls.Add(this.numMaskH);
			this.tabPgImg.Controls.Add(this.numMaskY);
			this.tabPgImg.Controls.Add(this.numMaskW);
			this.tabPgImg.Controls.Add(this.numMaskX);
			this.tabPgImg.Controls.Add(this.label26);
			this.tabPgImg.Controls.Add(this.lblImgY);
			this.tabPgImg.Controls.Add(this.label15);
			this.tabPgImg.Controls.Add(this.lblImgHei);
			this.tabPgImg.Controls.Add(this.lblImgWid);
			this.tabPgImg.Controls.Add(this.lblImgX);
			this.tabPgImg.Controls.Add(this.chkBMask);
			this.tabPgImg.Controls.Add(this.numImgNo);
			this.tabPgImg.Controls.Add(this.chkBImgEndian);
			resources.ApplyResources(this.tabPgImg, "tabPgImg");
			this.tabPgImg.Name = "tabPgImg";
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label36
			// 
			resources.ApplyResources(this.label36, "label36");
			this.label36.Name = "label36";
			// 
			// label35
			// 
			resources.ApplyResources(this.label35, "label35");
			this.label35.Name = "label35";
			// 
			// chkBImgAll
			// 
			resources.ApplyResources(this.chkBImgAll, "chkBImgAll");
			this.chkBImgAll.Name = "chkBImgAll";
			this.chkBImgAll.UseVisualStyleBackColor = true;
			// 
			// label34
			// 
			resources.ApplyResources(this.label34, "label34");
			this.label34.Name = "label34";
			// 
			// label18
			// 
			resources.ApplyResources(this.label18, "label18");
			this.label18.Name = "label18";
			// 
			// chkBInv
			// 
			resources.ApplyResources(this.chkBInv, "chkBInv");
			this.chkBInv.Name = "chkBInv";
			this.chkBInv.UseVisualStyleBackColor = true;
			// 
			// chkBMirror
			// 
			resources.ApplyResources(this.chkBMirror, "chkBMirror");
			this.chkBMirror.Name = "chkBMirror";
			this.chkBMirror.UseVisualStyleBackColor = true;
			// 
			// label33
			// 
			resources.ApplyResources(this.label33, "label33");
			this.label33.Name = "label33";
			// 
			// cmbSpin
			// 
			this.cmbSpin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSpin.FormattingEnabled = true;
			this.cmbSpin.Items.AddRange(new object[] {
            resources.GetString("cmbSpin.Items"),
            resources.GetString("cmbSpin.Items1"),
            resources.GetString("cmbSpin.Items2"),
            resources.GetString("cmbSpin.Items3")});
			resources.ApplyResources(this.cmbSpin, "cmbSpin");
			this.cmbSpin.Name = "cmbSpin";
			// 
			// numMaskH
			// 
			resources.ApplyResources(this.numMaskH, "numMaskH");
			this.numMaskH.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.numMaskH.Name = "numMaskH";
			this.numMaskH.ValueChanged += new System.EventHandler(this.numMaskH_ValueChanged);
			this.numMaskH.Enter += new System.EventHandler(this.numMaskH_Enter);
			// 
			// numMaskY
			// 
			resources.ApplyResources(this.numMaskY, "numMaskY");
			this.numMaskY.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.numMaskY.Name = "numMaskY";
			this.numMaskY.ValueChanged += new System.EventHandler(this.numMaskY_ValueChanged);
			this.numMaskY.Enter += new System.EventHandler(this.numMaskY_Enter);
			// 
			// numMaskW
			// 
			resources.ApplyResources(this.numMaskW, "numMaskW");
			this.numMaskW.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.numMaskW.Name = "numMaskW";
			this.numMaskW.ValueChanged += new System.EventHandler(this.numMaskW_ValueChanged);
			this.numMaskW.Enter += new System.EventHandler(this.numMaskW_Enter);
			// 
			// numMaskX
			// 
			resources.ApplyResources(this.numMaskX, "numMaskX");
			this.numMaskX.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.numMaskX.Name = "numMaskX";
			this.numMaskX.ValueChanged += new System.EventHandler(this.numMaskX_ValueChanged);
			this.numMaskX.Enter += new System.EventHandler(this.numMaskX_Enter);
			// 
			// label26
			// 
			resources.ApplyResources(this.label26, "label26");
			this.label26.Name = "label26";
			// 
			// lblImgHei
			// 
			resources.ApplyResources(this.lblImgHei, "lblImgHei");
			this.lblImgHei.Name = "lblImgHei";
			// 
			// lblImgWid
			// 
			resources.ApplyResources(this.lblImgWid, "lblImgWid");
			this.lblImgWid.Name = "lblImgWid";
			// 
			// lblImgX
			// 
			resources.ApplyResources(this.lblImgX, "lblImgX");
			this.lblImgX.Name = "lblImgX";
			// 
			// numImgNo
			// 
			resources.ApplyResources(this.numImgNo, "numImgNo");
			this.numImgNo.Name = "numImgNo";
			this.numImgNo.ValueChanged += new System.EventHandler(this.numImgIdx_ValueChanged);
			// 
			// tabPgOut
			// 
			this.tabPgOut.BackColor = System.Drawing.Color.Transparent;
			this.tabPgOut.Controls.Add(this.btnLogFileOpen);
			this.tabPgOut.Controls.Add(this.lblLog);
			this.tabPgOut.Controls.Add(this.txtBMemo);
			this.tabPgOut.Controls.Add(this.label16);
			this.tabPgOut.Controls.Add(this.btnLogFileRef);
			this.tabPgOut.Controls.Add(this.txtBLogFile);
			this.tabPgOut.Controls.Add(this.label6);
			this.tabPgOut.Controls.Add(this.btnODirOpen);
			this.tabPgOut.Controls.Add(this.label17);
			this.tabPgOut.Controls.Add(this.btnODirRef);
			this.tabPgOut.Controls.Add(this.label4);
			this.tabPgOut.Controls.Add(this.txtBODir);
			this.tabPgOut.Controls.Add(this.lblLinkPath);
			this.tabPgOut.Controls.Add(this.chkBOverWrite);
			this.tabPgOut.Controls.Add(this.chkBExt);
			this.tabPgOut.Controls.Add(this.chkBPath);
			this.tabPgOut.Controls.Add(this.txtBPath);
			resources.ApplyResources(this.tabPgOut, "tabPgOut");
			this.tabPgOut.Name = "tabPgOut";
			// 
			// btnLogFileOpen
			// 
			resources.ApplyResources(this.btnLogFileOpen, "btnLogFileOpen");
			this.btnLogFileOpen.Name = "btnLogFileOpen";
			this.btnLogFileOpen.UseVisualStyleBackColor = true;
			this.btnLogFileOpen.Click += new System.EventHandler(this.btnLogFileOpen_Click);
			// 
			// lblLog
			// 
			resources.ApplyResources(this.lblLog, "lblLog");
			this.lblLog.ForeColor = System.Drawing.Color.Red;
			this.lblLog.Name = "lblLog";
			// 
			// label16
			// 
			resources.ApplyResources(this.label16, "label16");
			this.label16.Name = "label16";
			// 
			// txtBLogFile
			// 
			resources.ApplyResources(this.txtBLogFile, "txtBLogFile");
			this.txtBLogFile.Name = "txtBLogFile";
			this.txtBLogFile.Leave += new System.EventHandler(this.txtBLogFile_Leave);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// btnODirOpen
			// 
			resources.ApplyResources(this.btnODirOpen, "btnODirOpen");
			this.btnODirOpen.Name = "btnODirOpen";
			this.btnODirOpen.UseVisualStyleBackColor = true;
			this.btnODirOpen.Click += new System.EventHandler(this.btnODirOpen_Click);
			// 
			// label17
			// 
			resources.ApplyResources(this.label17, "label17");
			this.label17.ForeColor = System.Drawing.Color.Red;
			this.label17.Name = "label17";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// txtBODir
			// 
			resources.ApplyResources(this.txtBODir, "txtBODir");
			this.txtBODir.Name = "txtBODir";
			this.txtBODir.Leave += new System.EventHandler(this.txtBODir_Leave);
			// 
			// lblLinkPath
			// 
			resources.ApplyResources(this.lblLinkPath, "lblLinkPath");
			this.lblLinkPath.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblLinkPath.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.lblLinkPath.Name = "lblLinkPath";
			this.lblLinkPath.Click += new System.EventHandler(this.lblLinkPath_Click);
			// 
			// label20
			// 
			resources.ApplyResources(this.label20, "label20");
			this.label20.Name = "label20";
			// 
			// label21
			// 
			resources.ApplyResources(this.label21, "label21");
			this.label21.Name = "label21";
			// 
			// label24
			// 
			resources.ApplyResources(this.label24, "label24");
			this.label24.Name = "label24";
			// 
			// label25
			// 
			resources.ApplyResources(this.label25, "label25");
			this.label25.Name = "label25";
			// 
			// btnIDirOpen
			// 
			resources.ApplyResources(this.btnIDirOpen, "btnIDirOpen");
			this.btnIDirOpen.Name = "btnIDirOpen";
			this.btnIDirOpen.UseVisualStyleBackColor = true;
			this.btnIDirOpen.Click += new System.EventHandler(this.btnIDirOpen_Click);
			// 
			// label29
			// 
			resources.ApplyResources(this.label29, "label29");
			this.label29.Name = "label29";
			// 
			// label30
			// 
			resources.ApplyResources(this.label30, "label30");
			this.label30.Name = "label30";
			// 
			// label31
			// 
			resources.ApplyResources(this.label31, "label31");
			this.label31.Name = "label31";
			// 
			// btnILoad
			// 
			resources.ApplyResources(this.btnILoad, "btnILoad");
			this.btnILoad.Name = "btnILoad";
			this.btnILoad.UseVisualStyleBackColor = true;
			this.btnILoad.Click += new System.EventHandler(this.btnILoad_Click);
			// 
			// btnISave
			// 
			resources.ApplyResources(this.btnISave, "btnISave");
			this.btnISave.Name = "btnISave";
			this.btnISave.UseVisualStyleBackColor = true;
			this.btnISave.Click += new System.EventHandler(this.btnISave_Click);
			// 
			// label32
			// 
			resources.ApplyResources(this.label32, "label32");
			this.label32.Name = "label32";
			// 
			// btnCLoad
			// 
			resources.ApplyResources(this.btnCLoad, "btnCLoad");
			this.btnCLoad.Name = "btnCLoad";
			this.btnCLoad.UseVisualStyleBackColor = true;
			this.btnCLoad.Click += new System.EventHandler(this.btnCLoad_Click);
			// 
			// btnCSave
			// 
			resources.ApplyResources(this.btnCSave, "btnCSave");
			this.btnCSave.Name = "btnCSave";
			this.btnCSave.UseVisualStyleBackColor = true;
			this.btnCSave.Click += new System.EventHandler(this.btnCSave_Click);
			// 
			// numWl
			// 
			resources.ApplyResources(this.numWl, "numWl");
			this.numWl.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
			this.numWl.Minimum = new decimal(new int[] {
            99999,
            0,
            0,
            -2147483648});
			this.numWl.Name = "numWl";
			this.numWl.Value = new decimal(new int[] {
            128,
            0,
            0,
            0});
			this.numWl.Enter += new System.EventHandler(this.numWl_Enter);
			// 
			// numWw
			// 
			resources.ApplyResources(this.numWw, "numWw");
			this.numWw.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
			this.numWw.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.numWw.Name = "numWw";
			this.numWw.Value = new decimal(new int[] {
            256,
            0,
            0,
            0});
			this.numWw.Enter += new System.EventHandler(this.numWw_Enter);
			// 
			// FormMain
			// 
			this.AllowDrop = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.numWw);
			this.Controls.Add(this.numWl);
			this.Controls.Add(this.btnCSave);
			this.Controls.Add(this.btnCLoad);
			this.Controls.Add(this.btnISave);
			this.Controls.Add(this.label32);
			this.Controls.Add(this.btnILoad);
			this.Controls.Add(this.label31);
			this.Controls.Add(this.btnIDirOpen);
			this.Controls.Add(this.cmBLang);
			this.Controls.Add(this.label25);
			this.Controls.Add(this.label30);
			this.Controls.Add(this.label29);
			this.Controls.Add(this.label24);
			this.Controls.Add(this.label20);
			this.Controls.Add(this.tabCtrlConv);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.txtBMsg);
			this.Controls.Add(this.grpBMag);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.grpBOverlay);
			this.Controls.Add(this.chkBTip);
			this.Controls.Add(this.chkBCache);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.label21);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.btnAbout);
			this.Controls.Add(this.btnSetting);
			this.Controls.Add(this.btnLast);
			this.Controls.Add(this.btnFirst);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnPrev);
			this.Controls.Add(this.btnRedraw);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.btnShowImg);
			this.Controls.Add(this.btnShowHeader);
			this.Controls.Add(this.pctB1);
			this.Controls.Add(this.btnConvAll);
			this.Controls.Add(this.btnDelAll);
			this.Controls.Add(this.btnAddDir);
			this.Controls.Add(this.btnDelFile);
			this.Controls.Add(this.btnAddFiles);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.listBInputFiles);
			this.Controls.Add(this.btnIDirRef);
			this.Controls.Add(this.txtBIDir);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "FormMain";
			this.Activated += new System.EventHandler(this.FormMain_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.Shown += new System.EventHandler(this.FormMain_Shown);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FormMain_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FormMain_DragEnter);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormMain_Paint);
			((System.ComponentModel.ISupportInitialize)(this.pctB1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMag)).EndInit();
			this.grpBOverlay.ResumeLayout(false);
			this.grpBOverlay.PerformLayout();
			this.grpBMag.ResumeLayout(false);
			this.tabPgFormat.ResumeLayout(false);
			this.tabPgFormat.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numConvWw)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numConvWl)).EndInit();
			this.tabCtrlConv.ResumeLayout(false);
			this.tabPgFilter.ResumeLayout(false);
			this.tabPgFilter.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numLocEnd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numLocStart)).EndInit();
			this.tabPgHeader.ResumeLayout(false);
			this.tabPgHeader.PerformLayout();
			this.tabPgImg.ResumeLayout(false);
			this.tabPgImg.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numMaskH)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMaskY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMaskW)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMaskX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numImgNo)).EndInit();
			this.tabPgOut.ResumeLayout(false);
			this.tabPgOut.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numWl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numWw)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
