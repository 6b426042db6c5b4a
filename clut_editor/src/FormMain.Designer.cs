namespace clut_editor
{
    partial class FormMain
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabCMain = new System.Windows.Forms.TabControl();
            this.tabData = new System.Windows.Forms.TabPage();
            this.lblDataInput = new System.Windows.Forms.Label();
            this.cmbBit = new System.Windows.Forms.ComboBox();
            this.lblDataBit = new System.Windows.Forms.Label();
            this.btnDgvInvert = new System.Windows.Forms.Button();
            this.btnDgvPaste = new System.Windows.Forms.Button();
            this.btnDgvCopy = new System.Windows.Forms.Button();
            this.dgvMain = new System.Windows.Forms.DataGridView();
            this.colVal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGreen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBlue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOpac = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.conMenuDgv = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuDgvCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDvgPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuDgvInvert = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPreset = new System.Windows.Forms.TabPage();
            this.lblKRW = new System.Windows.Forms.Label();
            this.lblRainbow = new System.Windows.Forms.Label();
            this.lblSeparate = new System.Windows.Forms.Label();
            this.lblGradation = new System.Windows.Forms.Label();
            this.lblDicom = new System.Windows.Forms.Label();
            this.lblPresetTop = new System.Windows.Forms.Label();
            this.lblSingle = new System.Windows.Forms.Label();
            this.btnMagenta = new System.Windows.Forms.Button();
            this.btnCyan = new System.Windows.Forms.Button();
            this.btnYellow = new System.Windows.Forms.Button();
            this.btnBlue = new System.Windows.Forms.Button();
            this.btnGreen = new System.Windows.Forms.Button();
            this.btnR2GInv = new System.Windows.Forms.Button();
            this.btnR2G2BInv = new System.Windows.Forms.Button();
            this.btnRed = new System.Windows.Forms.Button();
            this.btnR2G = new System.Windows.Forms.Button();
            this.btnR2G2B = new System.Windows.Forms.Button();
            this.btnPet20Step = new System.Windows.Forms.Button();
            this.btnK2B2C2G2Y2R2M2WInv = new System.Windows.Forms.Button();
            this.btnK2R2Y2G2C2WInv = new System.Windows.Forms.Button();
            this.btnR2G2B2MInv = new System.Windows.Forms.Button();
            this.btnHotMetalBlue = new System.Windows.Forms.Button();
            this.btnK2B2C2G2Y2R2M2W = new System.Windows.Forms.Button();
            this.btnB2W2RInv = new System.Windows.Forms.Button();
            this.btnK2R2Y2G2C2W = new System.Windows.Forms.Button();
            this.btnR2G2B2M = new System.Windows.Forms.Button();
            this.btnPet = new System.Windows.Forms.Button();
            this.btnSeparate = new System.Windows.Forms.Button();
            this.btnB2W2R = new System.Windows.Forms.Button();
            this.btnHotIron = new System.Windows.Forms.Button();
            this.btnGray = new System.Windows.Forms.Button();
            this.tabClut = new System.Windows.Forms.TabPage();
            this.grpBSave = new System.Windows.Forms.GroupBox();
            this.chkBOpac = new System.Windows.Forms.CheckBox();
            this.btnClutSaveAs = new System.Windows.Forms.Button();
            this.btnClutSave = new System.Windows.Forms.Button();
            this.cmBFmt = new System.Windows.Forms.ComboBox();
            this.lblCmbFormat = new System.Windows.Forms.Label();
            this.lblExpFormat = new System.Windows.Forms.Label();
            this.txtBExpFmt = new System.Windows.Forms.TextBox();
            this.grpBLoad = new System.Windows.Forms.GroupBox();
            this.lblCmbLut = new System.Windows.Forms.Label();
            this.cmBLut = new System.Windows.Forms.ComboBox();
            this.btnClutLoad = new System.Windows.Forms.Button();
            this.lblClut = new System.Windows.Forms.Label();
            this.txtBPathClut = new System.Windows.Forms.TextBox();
            this.tabImage = new System.Windows.Forms.TabPage();
            this.grpBImg = new System.Windows.Forms.GroupBox();
            this.btnImgPaste = new System.Windows.Forms.Button();
            this.btnImgCopy = new System.Windows.Forms.Button();
            this.btnImgBarY = new System.Windows.Forms.Button();
            this.btnImgBarX = new System.Windows.Forms.Button();
            this.lbl255_0 = new System.Windows.Forms.Label();
            this.lbl0_255 = new System.Windows.Forms.Label();
            this.lbl0_0 = new System.Windows.Forms.Label();
            this.btnImgRef = new System.Windows.Forms.Button();
            this.pictImg = new System.Windows.Forms.PictureBox();
            this.conMenuImg = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuImgCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuImgPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.grpBBar = new System.Windows.Forms.GroupBox();
            this.lblIcon = new System.Windows.Forms.Label();
            this.lblBar = new System.Windows.Forms.Label();
            this.btnSaveIcon = new System.Windows.Forms.Button();
            this.btnSaveBar = new System.Windows.Forms.Button();
            this.pictIcon = new System.Windows.Forms.PictureBox();
            this.pictBar = new System.Windows.Forms.PictureBox();
            this.tabSetting = new System.Windows.Forms.TabPage();
            this.btnRegConf = new System.Windows.Forms.Button();
            this.btnCommConf = new System.Windows.Forms.Button();
            this.btnFont = new System.Windows.Forms.Button();
            this.cmBLang = new System.Windows.Forms.ComboBox();
            this.lblLang = new System.Windows.Forms.Label();
            this.btnAbout = new System.Windows.Forms.Button();
            this.btnRefFolder = new System.Windows.Forms.Button();
            this.txtBFolderClut = new System.Windows.Forms.TextBox();
            this.lblDirClutIni = new System.Windows.Forms.Label();
            this.rbtnSpecified = new System.Windows.Forms.RadioButton();
            this.rbtnPrev = new System.Windows.Forms.RadioButton();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.txtBMsg = new System.Windows.Forms.TextBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.tabCMain.SuspendLayout();
            this.tabData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).BeginInit();
            this.conMenuDgv.SuspendLayout();
            this.tabPreset.SuspendLayout();
            this.tabClut.SuspendLayout();
            this.grpBSave.SuspendLayout();
            this.grpBLoad.SuspendLayout();
            this.tabImage.SuspendLayout();
            this.grpBImg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictImg)).BeginInit();
            this.conMenuImg.SuspendLayout();
            this.grpBBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBar)).BeginInit();
            this.tabSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCMain
            // 
            resources.ApplyResources(this.tabCMain, "tabCMain");
            this.tabCMain.Controls.Add(this.tabData);
            this.tabCMain.Controls.Add(this.tabPreset);
            this.tabCMain.Controls.Add(this.tabClut);
            this.tabCMain.Controls.Add(this.tabImage);
            this.tabCMain.Controls.Add(this.tabSetting);
            this.tabCMain.Name = "tabCMain";
            this.tabCMain.SelectedIndex = 0;
            // 
            // tabData
            // 
            resources.ApplyResources(this.tabData, "tabData");
            this.tabData.Controls.Add(this.lblDataInput);
            this.tabData.Controls.Add(this.cmbBit);
            this.tabData.Controls.Add(this.lblDataBit);
            this.tabData.Controls.Add(this.btnDgvInvert);
            this.tabData.Controls.Add(this.btnDgvPaste);
            this.tabData.Controls.Add(this.btnDgvCopy);
            this.tabData.Controls.Add(this.dgvMain);
            this.tabData.Name = "tabData";
            this.tabData.UseVisualStyleBackColor = true;
            this.tabData.Resize += new System.EventHandler(this.tabData_Resize);
            // 
            // lblDataInput
            // 
            resources.ApplyResources(this.lblDataInput, "lblDataInput");
            this.lblDataInput.Name = "lblDataInput";
            // 
            // cmbBit
            // 
            resources.ApplyResources(this.cmbBit, "cmbBit");
            this.cmbBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBit.FormattingEnabled = true;
            this.cmbBit.Items.AddRange(new object[] {
            resources.GetString("cmbBit.Items"),
            resources.GetString("cmbBit.Items1"),
            resources.GetString("cmbBit.Items2"),
            resources.GetString("cmbBit.Items3"),
            resources.GetString("cmbBit.Items4"),
            resources.GetString("cmbBit.Items5"),
            resources.GetString("cmbBit.Items6"),
            resources.GetString("cmbBit.Items7"),
            resources.GetString("cmbBit.Items8")});
            this.cmbBit.Name = "cmbBit";
            this.cmbBit.SelectedIndexChanged += new System.EventHandler(this.cmbBit_SelectedIndexChanged);
            // 
            // lblDataBit
            // 
            resources.ApplyResources(this.lblDataBit, "lblDataBit");
            this.lblDataBit.Name = "lblDataBit";
            // 
            // btnDgvInvert
            // 
            resources.ApplyResources(this.btnDgvInvert, "btnDgvInvert");
            this.btnDgvInvert.Name = "btnDgvInvert";
            this.btnDgvInvert.UseVisualStyleBackColor = true;
            this.btnDgvInvert.Click += new System.EventHandler(this.btnDgvInvert_Click);
            // 
            // btnDgvPaste
            // 
            resources.ApplyResources(this.btnDgvPaste, "btnDgvPaste");
            this.btnDgvPaste.Name = "btnDgvPaste";
            this.btnDgvPaste.UseVisualStyleBackColor = true;
            this.btnDgvPaste.Click += new System.EventHandler(this.btnDgvPaste_Click);
            // 
            // btnDgvCopy
            // 
            resources.ApplyResources(this.btnDgvCopy, "btnDgvCopy");
            this.btnDgvCopy.Name = "btnDgvCopy";
            this.btnDgvCopy.UseVisualStyleBackColor = true;
            this.btnDgvCopy.Click += new System.EventHandler(this.btnDgvCopy_Click);
            // 
            // dgvMain
            // 
            resources.ApplyResources(this.dgvMain, "dgvMain");
            this.dgvMain.AllowUserToAddRows = false;
            this.dgvMain.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colVal,
            this.colCol,
            this.colRed,
            this.colGreen,
            this.colBlue,
            this.colOpac});
            this.dgvMain.ContextMenuStrip = this.conMenuDgv;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMain.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvMain.Name = "dgvMain";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMain.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvMain.RowTemplate.Height = 21;
            this.dgvMain.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMain_CellValueChanged);
            this.dgvMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvMain_KeyDown);
            // 
            // colVal
            // 
            resources.ApplyResources(this.colVal, "colVal");
            this.colVal.Name = "colVal";
            this.colVal.ReadOnly = true;
            // 
            // colCol
            // 
            resources.ApplyResources(this.colCol, "colCol");
            this.colCol.Name = "colCol";
            this.colCol.ReadOnly = true;
            // 
            // colRed
            // 
            resources.ApplyResources(this.colRed, "colRed");
            this.colRed.Name = "colRed";
            // 
            // colGreen
            // 
            resources.ApplyResources(this.colGreen, "colGreen");
            this.colGreen.Name = "colGreen";
            // 
            // colBlue
            // 
            resources.ApplyResources(this.colBlue, "colBlue");
            this.colBlue.Name = "colBlue";
            // 
            // colOpac
            // 
            resources.ApplyResources(this.colOpac, "colOpac");
            this.colOpac.Name = "colOpac";
            // 
            // conMenuDgv
            // 
            resources.ApplyResources(this.conMenuDgv, "conMenuDgv");
            this.conMenuDgv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDgvCopy,
            this.menuDvgPaste,
            this.toolStripMenuItem1,
            this.menuDgvInvert});
            this.conMenuDgv.Name = "conMenuDgv";
            this.conMenuDgv.Opening += new System.ComponentModel.CancelEventHandler(this.conMenuDgv_Opening);
            // 
            // menuDgvCopy
            // 
            resources.ApplyResources(this.menuDgvCopy, "menuDgvCopy");
            this.menuDgvCopy.Name = "menuDgvCopy";
            this.menuDgvCopy.Click += new System.EventHandler(this.menuDgvCopy_Click);
            // 
            // menuDvgPaste
            // 
            resources.ApplyResources(this.menuDvgPaste, "menuDvgPaste");
            this.menuDvgPaste.Name = "menuDvgPaste";
            this.menuDvgPaste.Click += new System.EventHandler(this.menuDgvPaste_Click);
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // menuDgvInvert
            // 
            resources.ApplyResources(this.menuDgvInvert, "menuDgvInvert");
            this.menuDgvInvert.Name = "menuDgvInvert";
            this.menuDgvInvert.Click += new System.EventHandler(this.menuDgvInvert_Click);
            // 
            // tabPreset
            // 
            resources.ApplyResources(this.tabPreset, "tabPreset");
            this.tabPreset.Controls.Add(this.lblKRW);
            this.tabPreset.Controls.Add(this.lblRainbow);
            this.tabPreset.Controls.Add(this.lblSeparate);
            this.tabPreset.Controls.Add(this.lblGradation);
            this.tabPreset.Controls.Add(this.lblDicom);
            this.tabPreset.Controls.Add(this.lblPresetTop);
            this.tabPreset.Controls.Add(this.lblSingle);
            this.tabPreset.Controls.Add(this.btnMagenta);
            this.tabPreset.Controls.Add(this.btnCyan);
            this.tabPreset.Controls.Add(this.btnYellow);
            this.tabPreset.Controls.Add(this.btnBlue);
            this.tabPreset.Controls.Add(this.btnGreen);
            this.tabPreset.Controls.Add(this.btnR2GInv);
            this.tabPreset.Controls.Add(this.btnR2G2BInv);
            this.tabPreset.Controls.Add(this.btnRed);
            this.tabPreset.Controls.Add(this.btnR2G);
            this.tabPreset.Controls.Add(this.btnR2G2B);
            this.tabPreset.Controls.Add(this.btnPet20Step);
            this.tabPreset.Controls.Add(this.btnK2B2C2G2Y2R2M2WInv);
            this.tabPreset.Controls.Add(this.btnK2R2Y2G2C2WInv);
            this.tabPreset.Controls.Add(this.btnR2G2B2MInv);
            this.tabPreset.Controls.Add(this.btnHotMetalBlue);
            this.tabPreset.Controls.Add(this.btnK2B2C2G2Y2R2M2W);
            this.tabPreset.Controls.Add(this.btnB2W2RInv);
            this.tabPreset.Controls.Add(this.btnK2R2Y2G2C2W);
            this.tabPreset.Controls.Add(this.btnR2G2B2M);
            this.tabPreset.Controls.Add(this.btnPet);
            this.tabPreset.Controls.Add(this.btnSeparate);
            this.tabPreset.Controls.Add(this.btnB2W2R);
            this.tabPreset.Controls.Add(this.btnHotIron);
            this.tabPreset.Controls.Add(this.btnGray);
            this.tabPreset.Name = "tabPreset";
            this.tabPreset.UseVisualStyleBackColor = true;
            this.tabPreset.Resize += new System.EventHandler(this.tabPreset_Resize);
            // 
            // lblKRW
            // 
            resources.ApplyResources(this.lblKRW, "lblKRW");
            this.lblKRW.Name = "lblKRW";
            // 
            // lblRainbow
            // 
            resources.ApplyResources(this.lblRainbow, "lblRainbow");
            this.lblRainbow.Name = "lblRainbow";
            // 
            // lblSeparate
            // 
            resources.ApplyResources(this.lblSeparate, "lblSeparate");
            this.lblSeparate.Name = "lblSeparate";
            // 
            // lblGradation
            // 
            resources.ApplyResources(this.lblGradation, "lblGradation");
            this.lblGradation.Name = "lblGradation";
            // 
            // lblDicom
            // 
            resources.ApplyResources(this.lblDicom, "lblDicom");
            this.lblDicom.Name = "lblDicom";
            // 
            // lblPresetTop
            // 
            resources.ApplyResources(this.lblPresetTop, "lblPresetTop");
            this.lblPresetTop.Name = "lblPresetTop";
            // 
            // lblSingle
            // 
            resources.ApplyResources(this.lblSingle, "lblSingle");
            this.lblSingle.Name = "lblSingle";
            // 
            // btnMagenta
            // 
            resources.ApplyResources(this.btnMagenta, "btnMagenta");
            this.btnMagenta.Name = "btnMagenta";
            this.btnMagenta.UseVisualStyleBackColor = true;
            this.btnMagenta.Click += new System.EventHandler(this.btnMagenta_Click);
            // 
            // btnCyan
            // 
            resources.ApplyResources(this.btnCyan, "btnCyan");
            this.btnCyan.Name = "btnCyan";
            this.btnCyan.UseVisualStyleBackColor = true;
            this.btnCyan.Click += new System.EventHandler(this.btnCyan_Click);
            // 
            // btnYellow
            // 
            resources.ApplyResources(this.btnYellow, "btnYellow");
            this.btnYellow.Name = "btnYellow";
            this.btnYellow.UseVisualStyleBackColor = true;
            this.btnYellow.Click += new System.EventHandler(this.btnYellow_Click);
            // 
            // btnBlue
            // 
            resources.ApplyResources(this.btnBlue, "btnBlue");
            this.btnBlue.Name = "btnBlue";
            this.btnBlue.UseVisualStyleBackColor = true;
            this.btnBlue.Click += new System.EventHandler(this.btnBlue_Click);
            // 
            // btnGreen
            // 
            resources.ApplyResources(this.btnGreen, "btnGreen");
            this.btnGreen.Name = "btnGreen";
            this.btnGreen.UseVisualStyleBackColor = true;
            this.btnGreen.Click += new System.EventHandler(this.btnGreen_Click);
            // 
            // btnR2GInv
            // 
            resources.ApplyResources(this.btnR2GInv, "btnR2GInv");
            this.btnR2GInv.Name = "btnR2GInv";
            this.btnR2GInv.UseVisualStyleBackColor = true;
            this.btnR2GInv.Click += new System.EventHandler(this.btnR2Y2GInv_Click);
            // 
            // btnR2G2BInv
            // 
            resources.ApplyResources(this.btnR2G2BInv, "btnR2G2BInv");
            this.btnR2G2BInv.Name = "btnR2G2BInv";
            this.btnR2G2BInv.UseVisualStyleBackColor = true;
            this.btnR2G2BInv.Click += new System.EventHandler(this.btnR2Y2G2BInv_Click);
            // 
            // btnRed
            // 
            resources.ApplyResources(this.btnRed, "btnRed");
            this.btnRed.Name = "btnRed";
            this.btnRed.UseVisualStyleBackColor = true;
            this.btnRed.Click += new System.EventHandler(this.btnRed_Click);
            // 
            // btnR2G
            // 
            resources.ApplyResources(this.btnR2G, "btnR2G");
            this.btnR2G.Name = "btnR2G";
            this.btnR2G.UseVisualStyleBackColor = true;
            this.btnR2G.Click += new System.EventHandler(this.btnR2y2G_Click);
            // 
            // btnR2G2B
            // 
            resources.ApplyResources(this.btnR2G2B, "btnR2G2B");
            this.btnR2G2B.Name = "btnR2G2B";
            this.btnR2G2B.UseVisualStyleBackColor = true;
            this.btnR2G2B.Click += new System.EventHandler(this.btnR2Y2G2B_Click);
            // 
            // btnPet20Step
            // 
            resources.ApplyResources(this.btnPet20Step, "btnPet20Step");
            this.btnPet20Step.Name = "btnPet20Step";
            this.btnPet20Step.UseVisualStyleBackColor = true;
            this.btnPet20Step.Click += new System.EventHandler(this.btnPet20Step_Click);
            // 
            // btnK2B2C2G2Y2R2M2WInv
            // 
            resources.ApplyResources(this.btnK2B2C2G2Y2R2M2WInv, "btnK2B2C2G2Y2R2M2WInv");
            this.btnK2B2C2G2Y2R2M2WInv.Name = "btnK2B2C2G2Y2R2M2WInv";
            this.btnK2B2C2G2Y2R2M2WInv.UseVisualStyleBackColor = true;
            this.btnK2B2C2G2Y2R2M2WInv.Click += new System.EventHandler(this.btnK2B2C2G2Y2R2M2WInv_Click);
            // 
            // btnK2R2Y2G2C2WInv
            // 
            resources.ApplyResources(this.btnK2R2Y2G2C2WInv, "btnK2R2Y2G2C2WInv");
            this.btnK2R2Y2G2C2WInv.Name = "btnK2R2Y2G2C2WInv";
            this.btnK2R2Y2G2C2WInv.UseVisualStyleBackColor = true;
            this.btnK2R2Y2G2C2WInv.Click += new System.EventHandler(this.btnK2R2Y2G2C2WInv_Click);
            // 
            // btnR2G2B2MInv
            // 
            resources.ApplyResources(this.btnR2G2B2MInv, "btnR2G2B2MInv");
            this.btnR2G2B2MInv.Name = "btnR2G2B2MInv";
            this.btnR2G2B2MInv.UseVisualStyleBackColor = true;
            this.btnR2G2B2MInv.Click += new System.EventHandler(this.btnR2Y2G2B2MInv_Click);
            // 
            // btnHotMetalBlue
            // 
            resources.ApplyResources(this.btnHotMetalBlue, "btnHotMetalBlue");
            this.btnHotMetalBlue.Name = "btnHotMetalBlue";
            this.btnHotMetalBlue.UseVisualStyleBackColor = true;
            this.btnHotMetalBlue.Click += new System.EventHandler(this.btnHotMetalBlue_Click);
            // 
            // btnK2B2C2G2Y2R2M2W
            // 
            resources.ApplyResources(this.btnK2B2C2G2Y2R2M2W, "btnK2B2C2G2Y2R2M2W");
            this.btnK2B2C2G2Y2R2M2W.Name = "btnK2B2C2G2Y2R2M2W";
            this.btnK2B2C2G2Y2R2M2W.UseVisualStyleBackColor = true;
            this.btnK2B2C2G2Y2R2M2W.Click += new System.EventHandler(this.btnK2B2C2G2Y2R2M2W_Click);
            // 
            // btnB2W2RInv
            // 
            resources.ApplyResources(this.btnB2W2RInv, "btnB2W2RInv");
            this.btnB2W2RInv.Name = "btnB2W2RInv";
            this.btnB2W2RInv.UseVisualStyleBackColor = true;
            this.btnB2W2RInv.Click += new System.EventHandler(this.btnB2W2RInv_Click);
            // 
            // btnK2R2Y2G2C2W
            // 
            resources.ApplyResources(this.btnK2R2Y2G2C2W, "btnK2R2Y2G2C2W");
            this.btnK2R2Y2G2C2W.Name = "btnK2R2Y2G2C2W";
            this.btnK2R2Y2G2C2W.UseVisualStyleBackColor = true;
            this.btnK2R2Y2G2C2W.Click += new System.EventHandler(this.btnK2R2Y2G2B2M2W_Click);
            // 
            // btnR2G2B2M
            // 
            resources.ApplyResources(this.btnR2G2B2M, "btnR2G2B2M");
            this.btnR2G2B2M.Name = "btnR2G2B2M";
            this.btnR2G2B2M.UseVisualStyleBackColor = true;
            this.btnR2G2B2M.Click += new System.EventHandler(this.btnR2Y2G2B2M_Click);
            // 
            // btnPet
            // 
            resources.ApplyResources(this.btnPet, "btnPet");
            this.btnPet.Name = "btnPet";
            this.btnPet.UseVisualStyleBackColor = true;
            this.btnPet.Click += new System.EventHandler(this.btnPet_Click);
            // 
            // btnSeparate
            // 
            resources.ApplyResources(this.btnSeparate, "btnSeparate");
            this.btnSeparate.Name = "btnSeparate";
            this.btnSeparate.UseVisualStyleBackColor = true;
            this.btnSeparate.Click += new System.EventHandler(this.btnSeparate_Click);
            // 
            // btnB2W2R
            // 
            resources.ApplyResources(this.btnB2W2R, "btnB2W2R");
            this.btnB2W2R.Name = "btnB2W2R";
            this.btnB2W2R.UseVisualStyleBackColor = true;
            this.btnB2W2R.Click += new System.EventHandler(this.btnB2W2R_Click);
            // 
            // btnHotIron
            // 
            resources.ApplyResources(this.btnHotIron, "btnHotIron");
            this.btnHotIron.Name = "btnHotIron";
            this.btnHotIron.UseVisualStyleBackColor = true;
            this.btnHotIron.Click += new System.EventHandler(this.btnHotIron_Click);
            // 
            // btnGray
            // 
            resources.ApplyResources(this.btnGray, "btnGray");
            this.btnGray.Name = "btnGray";
            this.btnGray.UseVisualStyleBackColor = true;
            this.btnGray.Click += new System.EventHandler(this.btnGray_Click);
            // 
            // tabClut
            // 
            resources.ApplyResources(this.tabClut, "tabClut");
            this.tabClut.Controls.Add(this.grpBSave);
            this.tabClut.Controls.Add(this.grpBLoad);
            this.tabClut.Controls.Add(this.lblClut);
            this.tabClut.Controls.Add(this.txtBPathClut);
            this.tabClut.Name = "tabClut";
            this.tabClut.UseVisualStyleBackColor = true;
            this.tabClut.Resize += new System.EventHandler(this.tabClut_Resize);
            // 
            // grpBSave
            // 
            resources.ApplyResources(this.grpBSave, "grpBSave");
            this.grpBSave.Controls.Add(this.chkBOpac);
            this.grpBSave.Controls.Add(this.btnClutSaveAs);
            this.grpBSave.Controls.Add(this.btnClutSave);
            this.grpBSave.Controls.Add(this.cmBFmt);
            this.grpBSave.Controls.Add(this.lblCmbFormat);
            this.grpBSave.Controls.Add(this.lblExpFormat);
            this.grpBSave.Controls.Add(this.txtBExpFmt);
            this.grpBSave.Name = "grpBSave";
            this.grpBSave.TabStop = false;
            // 
            // chkBOpac
            // 
            resources.ApplyResources(this.chkBOpac, "chkBOpac");
            this.chkBOpac.Name = "chkBOpac";
            this.chkBOpac.UseVisualStyleBackColor = true;
            // 
            // btnClutSaveAs
            // 
            resources.ApplyResources(this.btnClutSaveAs, "btnClutSaveAs");
            this.btnClutSaveAs.Name = "btnClutSaveAs";
            this.btnClutSaveAs.UseVisualStyleBackColor = true;
            this.btnClutSaveAs.Click += new System.EventHandler(this.btnClutSaveAs_Click);
            // 
            // btnClutSave
            // 
            resources.ApplyResources(this.btnClutSave, "btnClutSave");
            this.btnClutSave.Name = "btnClutSave";
            this.btnClutSave.UseVisualStyleBackColor = true;
            this.btnClutSave.Click += new System.EventHandler(this.btnClutSave_Click);
            // 
            // cmBFmt
            // 
            resources.ApplyResources(this.cmBFmt, "cmBFmt");
            this.cmBFmt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBFmt.FormattingEnabled = true;
            this.cmBFmt.Name = "cmBFmt";
            this.cmBFmt.SelectedIndexChanged += new System.EventHandler(this.cmBFmt_SelectedIndexChanged);
            // 
            // lblCmbFormat
            // 
            resources.ApplyResources(this.lblCmbFormat, "lblCmbFormat");
            this.lblCmbFormat.Name = "lblCmbFormat";
            // 
            // lblExpFormat
            // 
            resources.ApplyResources(this.lblExpFormat, "lblExpFormat");
            this.lblExpFormat.Name = "lblExpFormat";
            // 
            // txtBExpFmt
            // 
            resources.ApplyResources(this.txtBExpFmt, "txtBExpFmt");
            this.txtBExpFmt.Name = "txtBExpFmt";
            this.txtBExpFmt.ReadOnly = true;
            // 
            // grpBLoad
            // 
            resources.ApplyResources(this.grpBLoad, "grpBLoad");
            this.grpBLoad.Controls.Add(this.lblCmbLut);
            this.grpBLoad.Controls.Add(this.cmBLut);
            this.grpBLoad.Controls.Add(this.btnClutLoad);
            this.grpBLoad.Name = "grpBLoad";
            this.grpBLoad.TabStop = false;
            // 
            // lblCmbLut
            // 
            resources.ApplyResources(this.lblCmbLut, "lblCmbLut");
            this.lblCmbLut.ForeColor = System.Drawing.Color.Red;
            this.lblCmbLut.Name = "lblCmbLut";
            // 
            // cmBLut
            // 
            resources.ApplyResources(this.cmBLut, "cmBLut");
            this.cmBLut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBLut.FormattingEnabled = true;
            this.cmBLut.Name = "cmBLut";
            this.cmBLut.SelectedIndexChanged += new System.EventHandler(this.cmBLut_SelectedIndexChanged);
            // 
            // btnClutLoad
            // 
            resources.ApplyResources(this.btnClutLoad, "btnClutLoad");
            this.btnClutLoad.Name = "btnClutLoad";
            this.btnClutLoad.UseVisualStyleBackColor = true;
            this.btnClutLoad.Click += new System.EventHandler(this.btnClutLoad_Click);
            // 
            // lblClut
            // 
            resources.ApplyResources(this.lblClut, "lblClut");
            this.lblClut.Name = "lblClut";
            // 
            // txtBPathClut
            // 
            resources.ApplyResources(this.txtBPathClut, "txtBPathClut");
            this.txtBPathClut.Name = "txtBPathClut";
            this.txtBPathClut.ReadOnly = true;
            // 
            // tabImage
            // 
            resources.ApplyResources(this.tabImage, "tabImage");
            this.tabImage.Controls.Add(this.grpBImg);
            this.tabImage.Controls.Add(this.grpBBar);
            this.tabImage.Name = "tabImage";
            this.tabImage.UseVisualStyleBackColor = true;
            this.tabImage.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.tabImage_PreviewKeyDown);
            this.tabImage.Resize += new System.EventHandler(this.tabImage_Resize);
            // 
            // grpBImg
            // 
            resources.ApplyResources(this.grpBImg, "grpBImg");
            this.grpBImg.Controls.Add(this.btnImgPaste);
            this.grpBImg.Controls.Add(this.btnImgCopy);
            this.grpBImg.Controls.Add(this.btnImgBarY);
            this.grpBImg.Controls.Add(this.btnImgBarX);
            this.grpBImg.Controls.Add(this.lbl255_0);
            this.grpBImg.Controls.Add(this.lbl0_255);
            this.grpBImg.Controls.Add(this.lbl0_0);
            this.grpBImg.Controls.Add(this.btnImgRef);
            this.grpBImg.Controls.Add(this.pictImg);
            this.grpBImg.Name = "grpBImg";
            this.grpBImg.TabStop = false;
            // 
            // btnImgPaste
            // 
            resources.ApplyResources(this.btnImgPaste, "btnImgPaste");
            this.btnImgPaste.Name = "btnImgPaste";
            this.btnImgPaste.UseVisualStyleBackColor = true;
            this.btnImgPaste.Click += new System.EventHandler(this.btnImgPaste_Click);
            // 
            // btnImgCopy
            // 
            resources.ApplyResources(this.btnImgCopy, "btnImgCopy");
            this.btnImgCopy.Name = "btnImgCopy";
            this.btnImgCopy.UseVisualStyleBackColor = true;
            this.btnImgCopy.Click += new System.EventHandler(this.btnImgCopy_Click);
            // 
            // btnImgBarY
            // 
            resources.ApplyResources(this.btnImgBarY, "btnImgBarY");
            this.btnImgBarY.Name = "btnImgBarY";
            this.btnImgBarY.UseVisualStyleBackColor = true;
            this.btnImgBarY.Click += new System.EventHandler(this.btnImgBarY_Click);
            // 
            // btnImgBarX
            // 
            resources.ApplyResources(this.btnImgBarX, "btnImgBarX");
            this.btnImgBarX.Name = "btnImgBarX";
            this.btnImgBarX.UseVisualStyleBackColor = true;
            this.btnImgBarX.Click += new System.EventHandler(this.btnImgBarX_Click);
            // 
            // lbl255_0
            // 
            resources.ApplyResources(this.lbl255_0, "lbl255_0");
            this.lbl255_0.Name = "lbl255_0";
            // 
            // lbl0_255
            // 
            resources.ApplyResources(this.lbl0_255, "lbl0_255");
            this.lbl0_255.Name = "lbl0_255";
            // 
            // lbl0_0
            // 
            resources.ApplyResources(this.lbl0_0, "lbl0_0");
            this.lbl0_0.Name = "lbl0_0";
            // 
            // btnImgRef
            // 
            resources.ApplyResources(this.btnImgRef, "btnImgRef");
            this.btnImgRef.Name = "btnImgRef";
            this.btnImgRef.UseVisualStyleBackColor = true;
            this.btnImgRef.Click += new System.EventHandler(this.btnImgRef_Click);
            // 
            // pictImg
            // 
            resources.ApplyResources(this.pictImg, "pictImg");
            this.pictImg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictImg.ContextMenuStrip = this.conMenuImg;
            this.pictImg.Name = "pictImg";
            this.pictImg.TabStop = false;
            // 
            // conMenuImg
            // 
            resources.ApplyResources(this.conMenuImg, "conMenuImg");
            this.conMenuImg.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuImgCopy,
            this.menuImgPaste});
            this.conMenuImg.Name = "conMenuImg";
            this.conMenuImg.Opening += new System.ComponentModel.CancelEventHandler(this.conMenuImg_Opening);
            // 
            // menuImgCopy
            // 
            resources.ApplyResources(this.menuImgCopy, "menuImgCopy");
            this.menuImgCopy.Name = "menuImgCopy";
            this.menuImgCopy.Click += new System.EventHandler(this.menuImgCopy_Click);
            // 
            // menuImgPaste
            // 
            resources.ApplyResources(this.menuImgPaste, "menuImgPaste");
            this.menuImgPaste.Name = "menuImgPaste";
            this.menuImgPaste.Click += new System.EventHandler(this.menuImgPaste_Click);
            // 
            // grpBBar
            // 
            resources.ApplyResources(this.grpBBar, "grpBBar");
            this.grpBBar.Controls.Add(this.lblIcon);
            this.grpBBar.Controls.Add(this.lblBar);
            this.grpBBar.Controls.Add(this.btnSaveIcon);
            this.grpBBar.Controls.Add(this.btnSaveBar);
            this.grpBBar.Controls.Add(this.pictIcon);
            this.grpBBar.Controls.Add(this.pictBar);
            this.grpBBar.Name = "grpBBar";
            this.grpBBar.TabStop = false;
            // 
            // lblIcon
            // 
            resources.ApplyResources(this.lblIcon, "lblIcon");
            this.lblIcon.Name = "lblIcon";
            // 
            // lblBar
            // 
            resources.ApplyResources(this.lblBar, "lblBar");
            this.lblBar.Name = "lblBar";
            // 
            // btnSaveIcon
            // 
            resources.ApplyResources(this.btnSaveIcon, "btnSaveIcon");
            this.btnSaveIcon.Name = "btnSaveIcon";
            this.btnSaveIcon.UseVisualStyleBackColor = true;
            this.btnSaveIcon.Click += new System.EventHandler(this.btnSaveIcon_Click);
            // 
            // btnSaveBar
            // 
            resources.ApplyResources(this.btnSaveBar, "btnSaveBar");
            this.btnSaveBar.Name = "btnSaveBar";
            this.btnSaveBar.UseVisualStyleBackColor = true;
            this.btnSaveBar.Click += new System.EventHandler(this.btnSaveBar_Click);
            // 
            // pictIcon
            // 
            resources.ApplyResources(this.pictIcon, "pictIcon");
            this.pictIcon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictIcon.Name = "pictIcon";
            this.pictIcon.TabStop = false;
            // 
            // pictBar
            // 
            resources.ApplyResources(this.pictBar, "pictBar");
            this.pictBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictBar.Name = "pictBar";
            this.pictBar.TabStop = false;
            // 
            // tabSetting
            // 
            resources.ApplyResources(this.tabSetting, "tabSetting");
            this.tabSetting.Controls.Add(this.btnRegConf);
            this.tabSetting.Controls.Add(this.btnCommConf);
            this.tabSetting.Controls.Add(this.btnFont);
            this.tabSetting.Controls.Add(this.cmBLang);
            this.tabSetting.Controls.Add(this.lblLang);
            this.tabSetting.Controls.Add(this.btnAbout);
            this.tabSetting.Controls.Add(this.btnRefFolder);
            this.tabSetting.Controls.Add(this.txtBFolderClut);
            this.tabSetting.Controls.Add(this.lblDirClutIni);
            this.tabSetting.Controls.Add(this.rbtnSpecified);
            this.tabSetting.Controls.Add(this.rbtnPrev);
            this.tabSetting.Name = "tabSetting";
            this.tabSetting.UseVisualStyleBackColor = true;
            this.tabSetting.Resize += new System.EventHandler(this.tabSetting_Resize);
            // 
            // btnRegConf
            // 
            resources.ApplyResources(this.btnRegConf, "btnRegConf");
            this.btnRegConf.Name = "btnRegConf";
            this.btnRegConf.UseVisualStyleBackColor = true;
            this.btnRegConf.Click += new System.EventHandler(this.btnRegConf_Click);
            // 
            // btnCommConf
            // 
            resources.ApplyResources(this.btnCommConf, "btnCommConf");
            this.btnCommConf.Name = "btnCommConf";
            this.btnCommConf.UseVisualStyleBackColor = true;
            this.btnCommConf.Click += new System.EventHandler(this.btnCommConf_Click);
            // 
            // btnFont
            // 
            resources.ApplyResources(this.btnFont, "btnFont");
            this.btnFont.Name = "btnFont";
            this.btnFont.UseVisualStyleBackColor = true;
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // cmBLang
            // 
            resources.ApplyResources(this.cmBLang, "cmBLang");
            this.cmBLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBLang.FormattingEnabled = true;
            this.cmBLang.Items.AddRange(new object[] {
            resources.GetString("cmBLang.Items"),
            resources.GetString("cmBLang.Items1"),
            resources.GetString("cmBLang.Items2")});
            this.cmBLang.Name = "cmBLang";
            this.cmBLang.SelectedIndexChanged += new System.EventHandler(this.cmBLang_SelectedIndexChanged);
            // 
            // lblLang
            // 
            resources.ApplyResources(this.lblLang, "lblLang");
            this.lblLang.Name = "lblLang";
            // 
            // btnAbout
            // 
            resources.ApplyResources(this.btnAbout, "btnAbout");
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.UseVisualStyleBackColor = true;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // btnRefFolder
            // 
            resources.ApplyResources(this.btnRefFolder, "btnRefFolder");
            this.btnRefFolder.Name = "btnRefFolder";
            this.btnRefFolder.UseVisualStyleBackColor = true;
            this.btnRefFolder.Click += new System.EventHandler(this.btnRefFolder_Click);
            // 
            // txtBFolderClut
            // 
            resources.ApplyResources(this.txtBFolderClut, "txtBFolderClut");
            this.txtBFolderClut.Name = "txtBFolderClut";
            // 
            // lblDirClutIni
            // 
            resources.ApplyResources(this.lblDirClutIni, "lblDirClutIni");
            this.lblDirClutIni.Name = "lblDirClutIni";
            // 
            // rbtnSpecified
            // 
            resources.ApplyResources(this.rbtnSpecified, "rbtnSpecified");
            this.rbtnSpecified.Name = "rbtnSpecified";
            this.rbtnSpecified.UseVisualStyleBackColor = true;
            this.rbtnSpecified.CheckedChanged += new System.EventHandler(this.rbtnSpecified_CheckedChanged);
            // 
            // rbtnPrev
            // 
            resources.ApplyResources(this.rbtnPrev, "rbtnPrev");
            this.rbtnPrev.Checked = true;
            this.rbtnPrev.Name = "rbtnPrev";
            this.rbtnPrev.TabStop = true;
            this.rbtnPrev.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // txtBMsg
            // 
            resources.ApplyResources(this.txtBMsg, "txtBMsg");
            this.txtBMsg.Name = "txtBMsg";
            this.txtBMsg.ReadOnly = true;
            // 
            // btnReset
            // 
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.Name = "btnReset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnLoad
            // 
            resources.ApplyResources(this.btnLoad, "btnLoad");
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnSaveAs
            // 
            resources.ApplyResources(this.btnSaveAs, "btnSaveAs");
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.UseVisualStyleBackColor = true;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.btnSaveAs);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.txtBMsg);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tabCMain);
            this.Name = "FormMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Move += new System.EventHandler(this.FormMain_Move);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseWheel);
            this.tabCMain.ResumeLayout(false);
            this.tabData.ResumeLayout(false);
            this.tabData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMain)).EndInit();
            this.conMenuDgv.ResumeLayout(false);
            this.tabPreset.ResumeLayout(false);
            this.tabPreset.PerformLayout();
            this.tabClut.ResumeLayout(false);
            this.tabClut.PerformLayout();
            this.grpBSave.ResumeLayout(false);
            this.grpBSave.PerformLayout();
            this.grpBLoad.ResumeLayout(false);
            this.grpBLoad.PerformLayout();
            this.tabImage.ResumeLayout(false);
            this.grpBImg.ResumeLayout(false);
            this.grpBImg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictImg)).EndInit();
            this.conMenuImg.ResumeLayout(false);
            this.grpBBar.ResumeLayout(false);
            this.grpBBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictBar)).EndInit();
            this.tabSetting.ResumeLayout(false);
            this.tabSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabCMain;
        private System.Windows.Forms.TabPage tabData;
        private System.Windows.Forms.DataGridView dgvMain;
        private System.Windows.Forms.TabPage tabImage;
        private System.Windows.Forms.TabPage tabSetting;
        private System.Windows.Forms.TabPage tabClut;
        private System.Windows.Forms.GroupBox grpBImg;
        private System.Windows.Forms.Button btnImgRef;
        private System.Windows.Forms.PictureBox pictImg;
        private System.Windows.Forms.GroupBox grpBBar;
        private System.Windows.Forms.Button btnSaveBar;
        private System.Windows.Forms.PictureBox pictBar;
        private System.Windows.Forms.Label lblClut;
        private System.Windows.Forms.TabPage tabPreset;
        private System.Windows.Forms.Button btnGray;
        private System.Windows.Forms.ContextMenuStrip conMenuDgv;
        private System.Windows.Forms.ToolStripMenuItem menuDgvCopy;
        private System.Windows.Forms.ToolStripMenuItem menuDvgPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem menuDgvInvert;
        private System.Windows.Forms.Button btnDgvInvert;
        private System.Windows.Forms.Button btnDgvPaste;
        private System.Windows.Forms.Button btnDgvCopy;
        private System.Windows.Forms.Button btnMagenta;
        private System.Windows.Forms.Button btnCyan;
        private System.Windows.Forms.Button btnYellow;
        private System.Windows.Forms.Button btnBlue;
        private System.Windows.Forms.Button btnGreen;
        private System.Windows.Forms.Button btnRed;
        private System.Windows.Forms.Button btnHotIron;
        private System.Windows.Forms.Button btnPet;
        private System.Windows.Forms.Button btnHotMetalBlue;
        private System.Windows.Forms.Button btnPet20Step;
        private System.Windows.Forms.PictureBox pictIcon;
        private System.Windows.Forms.Button btnSaveIcon;
        private System.Windows.Forms.Button btnImgBarY;
        private System.Windows.Forms.Button btnImgBarX;
        private System.Windows.Forms.Label lbl255_0;
        private System.Windows.Forms.Label lbl0_255;
        private System.Windows.Forms.Label lbl0_0;
        private System.Windows.Forms.Button btnImgPaste;
        private System.Windows.Forms.Button btnImgCopy;
        private System.Windows.Forms.ContextMenuStrip conMenuImg;
        private System.Windows.Forms.ToolStripMenuItem menuImgCopy;
        private System.Windows.Forms.ToolStripMenuItem menuImgPaste;
        private System.Windows.Forms.Label lblIcon;
        private System.Windows.Forms.Label lblBar;
        private System.Windows.Forms.TextBox txtBPathClut;
        private System.Windows.Forms.Button btnRefFolder;
        private System.Windows.Forms.TextBox txtBFolderClut;
        private System.Windows.Forms.Label lblDirClutIni;
        private System.Windows.Forms.RadioButton rbtnSpecified;
        private System.Windows.Forms.RadioButton rbtnPrev;
        private System.Windows.Forms.Label lblRainbow;
        private System.Windows.Forms.Label lblGradation;
        private System.Windows.Forms.Label lblDicom;
        private System.Windows.Forms.Label lblSingle;
        private System.Windows.Forms.Button btnR2G2BInv;
        private System.Windows.Forms.Button btnR2G2B;
        private System.Windows.Forms.Button btnR2G2B2MInv;
        private System.Windows.Forms.Button btnR2G2B2M;
        private System.Windows.Forms.Button btnB2W2R;
        private System.Windows.Forms.Button btnB2W2RInv;
        private System.Windows.Forms.Button btnR2GInv;
        private System.Windows.Forms.Button btnR2G;
        private System.Windows.Forms.ComboBox cmBLang;
        private System.Windows.Forms.Label lblLang;
        private System.Windows.Forms.Button btnAbout;
        private System.Windows.Forms.Label lblSeparate;
        private System.Windows.Forms.Button btnSeparate;
        private System.Windows.Forms.Button btnK2R2Y2G2C2WInv;
        private System.Windows.Forms.Button btnK2R2Y2G2C2W;
        private System.Windows.Forms.Label lblKRW;
        private System.Windows.Forms.Button btnK2B2C2G2Y2R2M2WInv;
        private System.Windows.Forms.Button btnK2B2C2G2Y2R2M2W;
        private System.Windows.Forms.GroupBox grpBSave;
        private System.Windows.Forms.ComboBox cmBFmt;
        private System.Windows.Forms.Label lblCmbFormat;
        private System.Windows.Forms.Label lblExpFormat;
        private System.Windows.Forms.TextBox txtBExpFmt;
        private System.Windows.Forms.GroupBox grpBLoad;
        private System.Windows.Forms.Label lblCmbLut;
        private System.Windows.Forms.ComboBox cmBLut;
        private System.Windows.Forms.Button btnClutLoad;
        private System.Windows.Forms.Button btnClutSaveAs;
        private System.Windows.Forms.Button btnClutSave;
        private System.Windows.Forms.ComboBox cmbBit;
        private System.Windows.Forms.Label lblDataBit;
        private System.Windows.Forms.Label lblDataInput;
        private System.Windows.Forms.Label lblPresetTop;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.TextBox txtBMsg;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRed;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGreen;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBlue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOpac;
        private System.Windows.Forms.CheckBox chkBOpac;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnSaveAs;
        private System.Windows.Forms.Button btnFont;
        private System.Windows.Forms.Button btnRegConf;
        private System.Windows.Forms.Button btnCommConf;
    }
}
