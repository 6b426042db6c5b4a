using System;
using img_prinerix;
using FileSysPrinerix;
using coor;
using misc;


namespace dcm_lib
{
    partial class FormRawParam
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 廃棄する前に後処理が必要なリソースを保持している場合 true、それ以外の場合は false です。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true です。それ以外の場合は false です。</param>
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
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRawParam));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabCParam = new System.Windows.Forms.TabControl();
            this.tabPInterpret = new System.Windows.Forms.TabPage();
            this.numBlue = new System.Windows.Forms.NumericUpDown();
            this.numGreen = new System.Windows.Forms.NumericUpDown();
            this.numRed = new System.Windows.Forms.NumericUpDown();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.txtBRemain = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txtBImgSlices = new System.Windows.Forms.TextBox();
            this.numImgHeight = new System.Windows.Forms.NumericUpDown();
            this.numImgPhases = new System.Windows.Forms.NumericUpDown();
            this.numImgSlices = new System.Windows.Forms.NumericUpDown();
            this.numImgWidth = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numSamples = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.cmBOrderX = new System.Windows.Forms.ComboBox();
            this.cmBOrderY = new System.Windows.Forms.ComboBox();
            this.cmBOrderZ = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbBEnd = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbBValType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.numOffset = new System.Windows.Forms.NumericUpDown();
            this.label26 = new System.Windows.Forms.Label();
            this.tabPSize = new System.Windows.Forms.TabPage();
            this.btnNormalize = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.numYaxZ = new System.Windows.Forms.NumericUpDown();
            this.numXaxZ = new System.Windows.Forms.NumericUpDown();
            this.numYaxY = new System.Windows.Forms.NumericUpDown();
            this.numXaxY = new System.Windows.Forms.NumericUpDown();
            this.numYaxX = new System.Windows.Forms.NumericUpDown();
            this.numXaxX = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.numZ = new System.Windows.Forms.NumericUpDown();
            this.numY = new System.Windows.Forms.NumericUpDown();
            this.numX = new System.Windows.Forms.NumericUpDown();
            this.numInterval = new System.Windows.Forms.NumericUpDown();
            this.numPixHeight = new System.Windows.Forms.NumericUpDown();
            this.numPixWidth = new System.Windows.Forms.NumericUpDown();
            this.numFovY = new System.Windows.Forms.NumericUpDown();
            this.numFovX = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.tabPBrightness = new System.Windows.Forms.TabPage();
            this.chkBWlwwSpecify = new System.Windows.Forms.CheckBox();
            this.numPosDecWlww = new System.Windows.Forms.NumericUpDown();
            this.label34 = new System.Windows.Forms.Label();
            this.numPosDecRsRi = new System.Windows.Forms.NumericUpDown();
            this.label32 = new System.Windows.Forms.Label();
            this.btnWlww255 = new System.Windows.Forms.Button();
            this.btnRsRiOrg = new System.Windows.Forms.Button();
            this.btnRsRiDef = new System.Windows.Forms.Button();
            this.numMin = new System.Windows.Forms.NumericUpDown();
            this.numWw = new System.Windows.Forms.NumericUpDown();
            this.numMax = new System.Windows.Forms.NumericUpDown();
            this.numRi = new System.Windows.Forms.NumericUpDown();
            this.numWl = new System.Windows.Forms.NumericUpDown();
            this.numRs = new System.Windows.Forms.NumericUpDown();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.cmbBMonoType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tabPInfo = new System.Windows.Forms.TabPage();
            this.txtBSeUid = new System.Windows.Forms.TextBox();
            this.txtBStUid = new System.Windows.Forms.TextBox();
            this.txtBMod = new System.Windows.Forms.TextBox();
            this.cmbBMod = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.tabCParam.SuspendLayout();
            this.tabPInterpret.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numImgHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numImgPhases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numImgSlices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numImgWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSamples)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOffset)).BeginInit();
            this.tabPSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numYaxZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numXaxZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numYaxY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numXaxY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numYaxX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numXaxX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPixHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPixWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFovY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFovX)).BeginInit();
            this.tabPBrightness.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPosDecWlww)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPosDecRsRi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRs)).BeginInit();
            this.tabPInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tabCParam
            // 
            resources.ApplyResources(this.tabCParam, "tabCParam");
            this.tabCParam.Controls.Add(this.tabPInterpret);
            this.tabCParam.Controls.Add(this.tabPSize);
            this.tabCParam.Controls.Add(this.tabPBrightness);
            this.tabCParam.Controls.Add(this.tabPInfo);
            this.tabCParam.Name = "tabCParam";
            this.tabCParam.SelectedIndex = 0;
            // 
            // tabPInterpret
            // 
            resources.ApplyResources(this.tabPInterpret, "tabPInterpret");
            this.tabPInterpret.Controls.Add(this.numBlue);
            this.tabPInterpret.Controls.Add(this.numGreen);
            this.tabPInterpret.Controls.Add(this.numRed);
            this.tabPInterpret.Controls.Add(this.label38);
            this.tabPInterpret.Controls.Add(this.label37);
            this.tabPInterpret.Controls.Add(this.label36);
            this.tabPInterpret.Controls.Add(this.label35);
            this.tabPInterpret.Controls.Add(this.txtBRemain);
            this.tabPInterpret.Controls.Add(this.label29);
            this.tabPInterpret.Controls.Add(this.label30);
            this.tabPInterpret.Controls.Add(this.label25);
            this.tabPInterpret.Controls.Add(this.txtBImgSlices);
            this.tabPInterpret.Controls.Add(this.numImgHeight);
            this.tabPInterpret.Controls.Add(this.numImgPhases);
            this.tabPInterpret.Controls.Add(this.numImgSlices);
            this.tabPInterpret.Controls.Add(this.numImgWidth);
            this.tabPInterpret.Controls.Add(this.label5);
            this.tabPInterpret.Controls.Add(this.label27);
            this.tabPInterpret.Controls.Add(this.label24);
            this.tabPInterpret.Controls.Add(this.label4);
            this.tabPInterpret.Controls.Add(this.numSamples);
            this.tabPInterpret.Controls.Add(this.label3);
            this.tabPInterpret.Controls.Add(this.label21);
            this.tabPInterpret.Controls.Add(this.label20);
            this.tabPInterpret.Controls.Add(this.cmBOrderX);
            this.tabPInterpret.Controls.Add(this.cmBOrderY);
            this.tabPInterpret.Controls.Add(this.cmBOrderZ);
            this.tabPInterpret.Controls.Add(this.label18);
            this.tabPInterpret.Controls.Add(this.cmbBEnd);
            this.tabPInterpret.Controls.Add(this.label2);
            this.tabPInterpret.Controls.Add(this.cmbBValType);
            this.tabPInterpret.Controls.Add(this.label1);
            this.tabPInterpret.Controls.Add(this.label28);
            this.tabPInterpret.Controls.Add(this.numOffset);
            this.tabPInterpret.Controls.Add(this.label26);
            this.tabPInterpret.Name = "tabPInterpret";
            this.tabPInterpret.UseVisualStyleBackColor = true;
            // 
            // numBlue
            // 
            resources.ApplyResources(this.numBlue, "numBlue");
            this.numBlue.Name = "numBlue";
            this.numBlue.ValueChanged += new System.EventHandler(this.numBlue_ValueChanged);
            // 
            // numGreen
            // 
            resources.ApplyResources(this.numGreen, "numGreen");
            this.numGreen.Name = "numGreen";
            this.numGreen.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numGreen.ValueChanged += new System.EventHandler(this.numGreen_ValueChanged);
            // 
            // numRed
            // 
            resources.ApplyResources(this.numRed, "numRed");
            this.numRed.Name = "numRed";
            this.numRed.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numRed.ValueChanged += new System.EventHandler(this.numRed_ValueChanged);
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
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
            // txtBRemain
            // 
            resources.ApplyResources(this.txtBRemain, "txtBRemain");
            this.txtBRemain.Name = "txtBRemain";
            this.txtBRemain.ReadOnly = true;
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
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // txtBImgSlices
            // 
            resources.ApplyResources(this.txtBImgSlices, "txtBImgSlices");
            this.txtBImgSlices.Name = "txtBImgSlices";
            this.txtBImgSlices.ReadOnly = true;
            // 
            // numImgHeight
            // 
            resources.ApplyResources(this.numImgHeight, "numImgHeight");
            this.numImgHeight.Maximum = new decimal(new int[] {
            8192,
            0,
            0,
            0});
            this.numImgHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numImgHeight.Name = "numImgHeight";
            this.numImgHeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numImgHeight.ValueChanged += new System.EventHandler(this.numImgHeight_ValueChanged);
            // 
            // numImgPhases
            // 
            resources.ApplyResources(this.numImgPhases, "numImgPhases");
            this.numImgPhases.Maximum = new decimal(new int[] {
            8192,
            0,
            0,
            0});
            this.numImgPhases.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numImgPhases.Name = "numImgPhases";
            this.numImgPhases.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numImgPhases.ValueChanged += new System.EventHandler(this.numImgPhases_ValueChanged);
            // 
            // numImgSlices
            // 
            resources.ApplyResources(this.numImgSlices, "numImgSlices");
            this.numImgSlices.Maximum = new decimal(new int[] {
            8192,
            0,
            0,
            0});
            this.numImgSlices.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numImgSlices.Name = "numImgSlices";
            this.numImgSlices.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numImgSlices.ValueChanged += new System.EventHandler(this.numImgSlices_ValueChanged);
            // 
            // numImgWidth
            // 
            resources.ApplyResources(this.numImgWidth, "numImgWidth");
            this.numImgWidth.Maximum = new decimal(new int[] {
            8192,
            0,
            0,
            0});
            this.numImgWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numImgWidth.Name = "numImgWidth";
            this.numImgWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numImgWidth.ValueChanged += new System.EventHandler(this.numImgWidth_ValueChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // numSamples
            // 
            resources.ApplyResources(this.numSamples, "numSamples");
            this.numSamples.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSamples.Name = "numSamples";
            this.numSamples.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSamples.ValueChanged += new System.EventHandler(this.numSamples_ValueChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // cmBOrderX
            // 
            resources.ApplyResources(this.cmBOrderX, "cmBOrderX");
            this.cmBOrderX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBOrderX.FormattingEnabled = true;
            this.cmBOrderX.Items.AddRange(new object[] {
            resources.GetString("cmBOrderX.Items"),
            resources.GetString("cmBOrderX.Items1")});
            this.cmBOrderX.Name = "cmBOrderX";
            // 
            // cmBOrderY
            // 
            resources.ApplyResources(this.cmBOrderY, "cmBOrderY");
            this.cmBOrderY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBOrderY.FormattingEnabled = true;
            this.cmBOrderY.Items.AddRange(new object[] {
            resources.GetString("cmBOrderY.Items"),
            resources.GetString("cmBOrderY.Items1")});
            this.cmBOrderY.Name = "cmBOrderY";
            // 
            // cmBOrderZ
            // 
            resources.ApplyResources(this.cmBOrderZ, "cmBOrderZ");
            this.cmBOrderZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBOrderZ.FormattingEnabled = true;
            this.cmBOrderZ.Items.AddRange(new object[] {
            resources.GetString("cmBOrderZ.Items"),
            resources.GetString("cmBOrderZ.Items1")});
            this.cmBOrderZ.Name = "cmBOrderZ";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // cmbBEnd
            // 
            resources.ApplyResources(this.cmbBEnd, "cmbBEnd");
            this.cmbBEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBEnd.FormattingEnabled = true;
            this.cmbBEnd.Items.AddRange(new object[] {
            resources.GetString("cmbBEnd.Items"),
            resources.GetString("cmbBEnd.Items1")});
            this.cmbBEnd.Name = "cmbBEnd";
            this.cmbBEnd.SelectedIndexChanged += new System.EventHandler(this.cmbBValType_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmbBValType
            // 
            resources.ApplyResources(this.cmbBValType, "cmbBValType");
            this.cmbBValType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBValType.FormattingEnabled = true;
            this.cmbBValType.Items.AddRange(new object[] {
            resources.GetString("cmbBValType.Items"),
            resources.GetString("cmbBValType.Items1"),
            resources.GetString("cmbBValType.Items2"),
            resources.GetString("cmbBValType.Items3"),
            resources.GetString("cmbBValType.Items4"),
            resources.GetString("cmbBValType.Items5"),
            resources.GetString("cmbBValType.Items6"),
            resources.GetString("cmbBValType.Items7"),
            resources.GetString("cmbBValType.Items8"),
            resources.GetString("cmbBValType.Items9")});
            this.cmbBValType.Name = "cmbBValType";
            this.cmbBValType.SelectedIndexChanged += new System.EventHandler(this.cmbBValType_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // numOffset
            // 
            resources.ApplyResources(this.numOffset, "numOffset");
            this.numOffset.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.numOffset.Name = "numOffset";
            this.numOffset.ValueChanged += new System.EventHandler(this.numOffset_ValueChanged);
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // tabPSize
            // 
            resources.ApplyResources(this.tabPSize, "tabPSize");
            this.tabPSize.Controls.Add(this.btnNormalize);
            this.tabPSize.Controls.Add(this.label17);
            this.tabPSize.Controls.Add(this.label16);
            this.tabPSize.Controls.Add(this.numYaxZ);
            this.tabPSize.Controls.Add(this.numXaxZ);
            this.tabPSize.Controls.Add(this.numYaxY);
            this.tabPSize.Controls.Add(this.numXaxY);
            this.tabPSize.Controls.Add(this.numYaxX);
            this.tabPSize.Controls.Add(this.numXaxX);
            this.tabPSize.Controls.Add(this.label14);
            this.tabPSize.Controls.Add(this.numZ);
            this.tabPSize.Controls.Add(this.numY);
            this.tabPSize.Controls.Add(this.numX);
            this.tabPSize.Controls.Add(this.numInterval);
            this.tabPSize.Controls.Add(this.numPixHeight);
            this.tabPSize.Controls.Add(this.numPixWidth);
            this.tabPSize.Controls.Add(this.numFovY);
            this.tabPSize.Controls.Add(this.numFovX);
            this.tabPSize.Controls.Add(this.label12);
            this.tabPSize.Controls.Add(this.label11);
            this.tabPSize.Controls.Add(this.label10);
            this.tabPSize.Controls.Add(this.label7);
            this.tabPSize.Controls.Add(this.label13);
            this.tabPSize.Controls.Add(this.label9);
            this.tabPSize.Controls.Add(this.label8);
            this.tabPSize.Controls.Add(this.label15);
            this.tabPSize.Name = "tabPSize";
            this.tabPSize.UseVisualStyleBackColor = true;
            // 
            // btnNormalize
            // 
            resources.ApplyResources(this.btnNormalize, "btnNormalize");
            this.btnNormalize.Name = "btnNormalize";
            this.btnNormalize.UseVisualStyleBackColor = true;
            this.btnNormalize.Click += new System.EventHandler(this.btnNormalize_Click);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // numYaxZ
            // 
            resources.ApplyResources(this.numYaxZ, "numYaxZ");
            this.numYaxZ.DecimalPlaces = 3;
            this.numYaxZ.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numYaxZ.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            65536});
            this.numYaxZ.Minimum = new decimal(new int[] {
            999,
            0,
            0,
            -2147418112});
            this.numYaxZ.Name = "numYaxZ";
            // 
            // numXaxZ
            // 
            resources.ApplyResources(this.numXaxZ, "numXaxZ");
            this.numXaxZ.DecimalPlaces = 3;
            this.numXaxZ.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numXaxZ.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            65536});
            this.numXaxZ.Minimum = new decimal(new int[] {
            999,
            0,
            0,
            -2147418112});
            this.numXaxZ.Name = "numXaxZ";
            // 
            // numYaxY
            // 
            resources.ApplyResources(this.numYaxY, "numYaxY");
            this.numYaxY.DecimalPlaces = 3;
            this.numYaxY.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numYaxY.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            65536});
            this.numYaxY.Minimum = new decimal(new int[] {
            999,
            0,
            0,
            -2147418112});
            this.numYaxY.Name = "numYaxY";
            this.numYaxY.Value = new decimal(new int[] {
            1000,
            0,
            0,
            196608});
            // 
            // numXaxY
            // 
            resources.ApplyResources(this.numXaxY, "numXaxY");
            this.numXaxY.DecimalPlaces = 3;
            this.numXaxY.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numXaxY.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            65536});
            this.numXaxY.Minimum = new decimal(new int[] {
            999,
            0,
            0,
            -2147418112});
            this.numXaxY.Name = "numXaxY";
            // 
            // numYaxX
            // 
            resources.ApplyResources(this.numYaxX, "numYaxX");
            this.numYaxX.DecimalPlaces = 3;
            this.numYaxX.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numYaxX.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            65536});
            this.numYaxX.Minimum = new decimal(new int[] {
            999,
            0,
            0,
            -2147418112});
            this.numYaxX.Name = "numYaxX";
            // 
            // numXaxX
            // 
            resources.ApplyResources(this.numXaxX, "numXaxX");
            this.numXaxX.DecimalPlaces = 3;
            this.numXaxX.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numXaxX.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            65536});
            this.numXaxX.Minimum = new decimal(new int[] {
            999,
            0,
            0,
            -2147418112});
            this.numXaxX.Name = "numXaxX";
            this.numXaxX.Value = new decimal(new int[] {
            1000,
            0,
            0,
            196608});
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // numZ
            // 
            resources.ApplyResources(this.numZ, "numZ");
            this.numZ.DecimalPlaces = 1;
            this.numZ.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numZ.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            65536});
            this.numZ.Minimum = new decimal(new int[] {
            99999,
            0,
            0,
            -2147418112});
            this.numZ.Name = "numZ";
            // 
            // numY
            // 
            resources.ApplyResources(this.numY, "numY");
            this.numY.DecimalPlaces = 1;
            this.numY.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numY.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            65536});
            this.numY.Minimum = new decimal(new int[] {
            99999,
            0,
            0,
            -2147418112});
            this.numY.Name = "numY";
            // 
            // numX
            // 
            resources.ApplyResources(this.numX, "numX");
            this.numX.DecimalPlaces = 1;
            this.numX.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numX.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            65536});
            this.numX.Minimum = new decimal(new int[] {
            99999,
            0,
            0,
            -2147418112});
            this.numX.Name = "numX";
            // 
            // numInterval
            // 
            resources.ApplyResources(this.numInterval, "numInterval");
            this.numInterval.DecimalPlaces = 1;
            this.numInterval.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numInterval.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            65536});
            this.numInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numInterval.Name = "numInterval";
            this.numInterval.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            // 
            // numPixHeight
            // 
            resources.ApplyResources(this.numPixHeight, "numPixHeight");
            this.numPixHeight.DecimalPlaces = 3;
            this.numPixHeight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numPixHeight.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            65536});
            this.numPixHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numPixHeight.Name = "numPixHeight";
            this.numPixHeight.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numPixHeight.ValueChanged += new System.EventHandler(this.numPixHeight_ValueChanged);
            // 
            // numPixWidth
            // 
            resources.ApplyResources(this.numPixWidth, "numPixWidth");
            this.numPixWidth.DecimalPlaces = 3;
            this.numPixWidth.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numPixWidth.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            65536});
            this.numPixWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.numPixWidth.Name = "numPixWidth";
            this.numPixWidth.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numPixWidth.ValueChanged += new System.EventHandler(this.numPixWidth_ValueChanged);
            // 
            // numFovY
            // 
            resources.ApplyResources(this.numFovY, "numFovY");
            this.numFovY.Maximum = new decimal(new int[] {
            4096,
            0,
            0,
            0});
            this.numFovY.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFovY.Name = "numFovY";
            this.numFovY.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFovY.ValueChanged += new System.EventHandler(this.numFovY_ValueChanged);
            // 
            // numFovX
            // 
            resources.ApplyResources(this.numFovX, "numFovX");
            this.numFovX.Maximum = new decimal(new int[] {
            4096,
            0,
            0,
            0});
            this.numFovX.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFovX.Name = "numFovX";
            this.numFovX.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFovX.ValueChanged += new System.EventHandler(this.numFovX_ValueChanged);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // tabPBrightness
            // 
            resources.ApplyResources(this.tabPBrightness, "tabPBrightness");
            this.tabPBrightness.Controls.Add(this.chkBWlwwSpecify);
            this.tabPBrightness.Controls.Add(this.numPosDecWlww);
            this.tabPBrightness.Controls.Add(this.label34);
            this.tabPBrightness.Controls.Add(this.numPosDecRsRi);
            this.tabPBrightness.Controls.Add(this.label32);
            this.tabPBrightness.Controls.Add(this.btnWlww255);
            this.tabPBrightness.Controls.Add(this.btnRsRiOrg);
            this.tabPBrightness.Controls.Add(this.btnRsRiDef);
            this.tabPBrightness.Controls.Add(this.numMin);
            this.tabPBrightness.Controls.Add(this.numWw);
            this.tabPBrightness.Controls.Add(this.numMax);
            this.tabPBrightness.Controls.Add(this.numRi);
            this.tabPBrightness.Controls.Add(this.numWl);
            this.tabPBrightness.Controls.Add(this.numRs);
            this.tabPBrightness.Controls.Add(this.label42);
            this.tabPBrightness.Controls.Add(this.label41);
            this.tabPBrightness.Controls.Add(this.label40);
            this.tabPBrightness.Controls.Add(this.label33);
            this.tabPBrightness.Controls.Add(this.label39);
            this.tabPBrightness.Controls.Add(this.label31);
            this.tabPBrightness.Controls.Add(this.cmbBMonoType);
            this.tabPBrightness.Controls.Add(this.label6);
            this.tabPBrightness.Name = "tabPBrightness";
            this.tabPBrightness.UseVisualStyleBackColor = true;
            // 
            // chkBWlwwSpecify
            // 
            resources.ApplyResources(this.chkBWlwwSpecify, "chkBWlwwSpecify");
            this.chkBWlwwSpecify.Name = "chkBWlwwSpecify";
            this.chkBWlwwSpecify.UseVisualStyleBackColor = true;
            this.chkBWlwwSpecify.CheckedChanged += new System.EventHandler(this.chkBWlwwSpecify_CheckedChanged);
            // 
            // numPosDecWlww
            // 
            resources.ApplyResources(this.numPosDecWlww, "numPosDecWlww");
            this.numPosDecWlww.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numPosDecWlww.Name = "numPosDecWlww";
            this.numPosDecWlww.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPosDecWlww.ValueChanged += new System.EventHandler(this.numPosDecWlww_ValueChanged);
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // numPosDecRsRi
            // 
            resources.ApplyResources(this.numPosDecRsRi, "numPosDecRsRi");
            this.numPosDecRsRi.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numPosDecRsRi.Name = "numPosDecRsRi";
            this.numPosDecRsRi.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numPosDecRsRi.ValueChanged += new System.EventHandler(this.numPosDecRsRi_ValueChanged);
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // btnWlww255
            // 
            resources.ApplyResources(this.btnWlww255, "btnWlww255");
            this.btnWlww255.Name = "btnWlww255";
            this.btnWlww255.UseVisualStyleBackColor = true;
            this.btnWlww255.Click += new System.EventHandler(this.btnWlww255_Click);
            // 
            // btnRsRiOrg
            // 
            resources.ApplyResources(this.btnRsRiOrg, "btnRsRiOrg");
            this.btnRsRiOrg.Name = "btnRsRiOrg";
            this.btnRsRiOrg.UseVisualStyleBackColor = true;
            this.btnRsRiOrg.Click += new System.EventHandler(this.btnRsRiOrg_Click);
            // 
            // btnRsRiDef
            // 
            resources.ApplyResources(this.btnRsRiDef, "btnRsRiDef");
            this.btnRsRiDef.Name = "btnRsRiDef";
            this.btnRsRiDef.UseVisualStyleBackColor = true;
            this.btnRsRiDef.Click += new System.EventHandler(this.btnRsRiDef_Click);
            // 
            // numMin
            // 
            resources.ApplyResources(this.numMin, "numMin");
            this.numMin.DecimalPlaces = 1;
            this.numMin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numMin.Maximum = new decimal(new int[] {
            -1530494977,
            232830,
            0,
            0});
            this.numMin.Minimum = new decimal(new int[] {
            -1530494977,
            232830,
            0,
            -2147483648});
            this.numMin.Name = "numMin";
            this.numMin.ValueChanged += new System.EventHandler(this.numMin_ValueChanged);
            // 
            // numWw
            // 
            resources.ApplyResources(this.numWw, "numWw");
            this.numWw.DecimalPlaces = 1;
            this.numWw.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numWw.Maximum = new decimal(new int[] {
            -1530494977,
            232830,
            0,
            0});
            this.numWw.Minimum = new decimal(new int[] {
            -1530494977,
            232830,
            0,
            -2147483648});
            this.numWw.Name = "numWw";
            this.numWw.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numWw.ValueChanged += new System.EventHandler(this.numWw_ValueChanged);
            // 
            // numMax
            // 
            resources.ApplyResources(this.numMax, "numMax");
            this.numMax.DecimalPlaces = 1;
            this.numMax.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numMax.Maximum = new decimal(new int[] {
            -1530494977,
            232830,
            0,
            0});
            this.numMax.Minimum = new decimal(new int[] {
            -1530494977,
            232830,
            0,
            -2147483648});
            this.numMax.Name = "numMax";
            this.numMax.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numMax.ValueChanged += new System.EventHandler(this.numMax_ValueChanged);
            // 
            // numRi
            // 
            resources.ApplyResources(this.numRi, "numRi");
            this.numRi.DecimalPlaces = 3;
            this.numRi.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numRi.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numRi.Name = "numRi";
            this.numRi.ValueChanged += new System.EventHandler(this.numRi_ValueChanged);
            // 
            // numWl
            // 
            resources.ApplyResources(this.numWl, "numWl");
            this.numWl.DecimalPlaces = 1;
            this.numWl.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numWl.Maximum = new decimal(new int[] {
            -1530494977,
            232830,
            0,
            0});
            this.numWl.Minimum = new decimal(new int[] {
            -1530494977,
            232830,
            0,
            -2147483648});
            this.numWl.Name = "numWl";
            this.numWl.Value = new decimal(new int[] {
            1275,
            0,
            0,
            65536});
            this.numWl.ValueChanged += new System.EventHandler(this.numWl_ValueChanged);
            // 
            // numRs
            // 
            resources.ApplyResources(this.numRs, "numRs");
            this.numRs.DecimalPlaces = 3;
            this.numRs.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numRs.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numRs.Name = "numRs";
            this.numRs.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRs.ValueChanged += new System.EventHandler(this.numRs_ValueChanged);
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // cmbBMonoType
            // 
            resources.ApplyResources(this.cmbBMonoType, "cmbBMonoType");
            this.cmbBMonoType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBMonoType.FormattingEnabled = true;
            this.cmbBMonoType.Items.AddRange(new object[] {
            resources.GetString("cmbBMonoType.Items"),
            resources.GetString("cmbBMonoType.Items1")});
            this.cmbBMonoType.Name = "cmbBMonoType";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // tabPInfo
            // 
            resources.ApplyResources(this.tabPInfo, "tabPInfo");
            this.tabPInfo.Controls.Add(this.txtBSeUid);
            this.tabPInfo.Controls.Add(this.txtBStUid);
            this.tabPInfo.Controls.Add(this.txtBMod);
            this.tabPInfo.Controls.Add(this.cmbBMod);
            this.tabPInfo.Controls.Add(this.label23);
            this.tabPInfo.Controls.Add(this.label22);
            this.tabPInfo.Controls.Add(this.label19);
            this.tabPInfo.Name = "tabPInfo";
            this.tabPInfo.UseVisualStyleBackColor = true;
            // 
            // txtBSeUid
            // 
            resources.ApplyResources(this.txtBSeUid, "txtBSeUid");
            this.txtBSeUid.Name = "txtBSeUid";
            // 
            // txtBStUid
            // 
            resources.ApplyResources(this.txtBStUid, "txtBStUid");
            this.txtBStUid.Name = "txtBStUid";
            // 
            // txtBMod
            // 
            resources.ApplyResources(this.txtBMod, "txtBMod");
            this.txtBMod.Name = "txtBMod";
            // 
            // cmbBMod
            // 
            resources.ApplyResources(this.cmbBMod, "cmbBMod");
            this.cmbBMod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBMod.FormattingEnabled = true;
            this.cmbBMod.Items.AddRange(new object[] {
            resources.GetString("cmbBMod.Items"),
            resources.GetString("cmbBMod.Items1"),
            resources.GetString("cmbBMod.Items2"),
            resources.GetString("cmbBMod.Items3"),
            resources.GetString("cmbBMod.Items4"),
            resources.GetString("cmbBMod.Items5"),
            resources.GetString("cmbBMod.Items6"),
            resources.GetString("cmbBMod.Items7"),
            resources.GetString("cmbBMod.Items8"),
            resources.GetString("cmbBMod.Items9"),
            resources.GetString("cmbBMod.Items10"),
            resources.GetString("cmbBMod.Items11"),
            resources.GetString("cmbBMod.Items12")});
            this.cmbBMod.Name = "cmbBMod";
            this.cmbBMod.SelectedIndexChanged += new System.EventHandler(this.cmbBMod_SelectedIndexChanged);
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
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // FormRawParam
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.tabCParam);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Name = "FormRawParam";
            this.Load += new System.EventHandler(this.FormRawParam_Load);
            this.tabCParam.ResumeLayout(false);
            this.tabPInterpret.ResumeLayout(false);
            this.tabPInterpret.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numImgHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numImgPhases)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numImgSlices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numImgWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSamples)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOffset)).EndInit();
            this.tabPSize.ResumeLayout(false);
            this.tabPSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numYaxZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numXaxZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numYaxY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numXaxY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numYaxX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numXaxX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPixHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPixWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFovY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFovX)).EndInit();
            this.tabPBrightness.ResumeLayout(false);
            this.tabPBrightness.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPosDecWlww)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPosDecRsRi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRs)).EndInit();
            this.tabPInfo.ResumeLayout(false);
            this.tabPInfo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TabControl tabCParam;
        private System.Windows.Forms.TabPage tabPInterpret;
        private System.Windows.Forms.TextBox txtBRemain;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtBImgSlices;
        private System.Windows.Forms.NumericUpDown numImgHeight;
        private System.Windows.Forms.NumericUpDown numImgPhases;
        private System.Windows.Forms.NumericUpDown numImgSlices;
        private System.Windows.Forms.NumericUpDown numImgWidth;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numSamples;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cmBOrderX;
        private System.Windows.Forms.ComboBox cmBOrderY;
        private System.Windows.Forms.ComboBox cmBOrderZ;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cmbBEnd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbBValType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.NumericUpDown numOffset;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TabPage tabPSize;
        private System.Windows.Forms.Button btnNormalize;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown numYaxZ;
        private System.Windows.Forms.NumericUpDown numXaxZ;
        private System.Windows.Forms.NumericUpDown numYaxY;
        private System.Windows.Forms.NumericUpDown numXaxY;
        private System.Windows.Forms.NumericUpDown numYaxX;
        private System.Windows.Forms.NumericUpDown numXaxX;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown numZ;
        private System.Windows.Forms.NumericUpDown numY;
        private System.Windows.Forms.NumericUpDown numX;
        private System.Windows.Forms.NumericUpDown numInterval;
        private System.Windows.Forms.NumericUpDown numPixHeight;
        private System.Windows.Forms.NumericUpDown numPixWidth;
        private System.Windows.Forms.NumericUpDown numFovY;
        private System.Windows.Forms.NumericUpDown numFovX;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TabPage tabPBrightness;
        private System.Windows.Forms.Button btnRsRiDef;
        private System.Windows.Forms.NumericUpDown numWw;
        private System.Windows.Forms.NumericUpDown numRi;
        private System.Windows.Forms.NumericUpDown numWl;
        private System.Windows.Forms.NumericUpDown numRs;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox cmbBMonoType;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabPage tabPInfo;
        private System.Windows.Forms.TextBox txtBSeUid;
        private System.Windows.Forms.TextBox txtBStUid;
        private System.Windows.Forms.TextBox txtBMod;
        private System.Windows.Forms.ComboBox cmbBMod;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.NumericUpDown numBlue;
        private System.Windows.Forms.NumericUpDown numGreen;
        private System.Windows.Forms.NumericUpDown numRed;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.NumericUpDown numPosDecRsRi;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.NumericUpDown numPosDecWlww;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.NumericUpDown numMin;
        private System.Windows.Forms.NumericUpDown numMax;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Button btnWlww255;
        private System.Windows.Forms.Button btnRsRiOrg;
        private System.Windows.Forms.CheckBox chkBWlwwSpecify;
    }
}
