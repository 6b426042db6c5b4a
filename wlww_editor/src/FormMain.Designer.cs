using System.Windows.Forms;

namespace wlww_editor
{
    partial class FormMain
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtBMsg = new System.Windows.Forms.TextBox();
            this.numPlace = new System.Windows.Forms.NumericUpDown();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.numMin = new System.Windows.Forms.NumericUpDown();
            this.numWw = new System.Windows.Forms.NumericUpDown();
            this.numMax = new System.Windows.Forms.NumericUpDown();
            this.numWl = new System.Windows.Forms.NumericUpDown();
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblWw = new System.Windows.Forms.Label();
            this.lblMin = new System.Windows.Forms.Label();
            this.lblMax = new System.Windows.Forms.Label();
            this.lblWl = new System.Windows.Forms.Label();
            this.lblWlww = new System.Windows.Forms.Label();
            this.btnFont = new System.Windows.Forms.Button();
            this.cmBLang = new System.Windows.Forms.ComboBox();
            this.lblLang = new System.Windows.Forms.Label();
            this.btnAbout = new System.Windows.Forms.Button();
            this.btnRegConf = new System.Windows.Forms.Button();
            this.btnCommConf = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numPlace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWl)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSaveAs
            // 
            resources.ApplyResources(this.btnSaveAs, "btnSaveAs");
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.UseVisualStyleBackColor = true;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // btnLoad
            // 
            resources.ApplyResources(this.btnLoad, "btnLoad");
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnReset
            // 
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.Name = "btnReset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtBMsg
            // 
            resources.ApplyResources(this.txtBMsg, "txtBMsg");
            this.txtBMsg.Name = "txtBMsg";
            this.txtBMsg.ReadOnly = true;
            // 
            // numPlace
            // 
            resources.ApplyResources(this.numPlace, "numPlace");
            this.numPlace.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numPlace.Name = "numPlace";
            this.numPlace.ValueChanged += new System.EventHandler(this.numPlace_ValueChanged);
            // 
            // lblDecimal
            // 
            resources.ApplyResources(this.lblDecimal, "lblDecimal");
            this.lblDecimal.Name = "lblDecimal";
            // 
            // numMin
            // 
            resources.ApplyResources(this.numMin, "numMin");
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
            2,
            0,
            0,
            0});
            this.numWw.ValueChanged += new System.EventHandler(this.numWw_ValueChanged);
            // 
            // numMax
            // 
            resources.ApplyResources(this.numMax, "numMax");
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
            // numWl
            // 
            resources.ApplyResources(this.numWl, "numWl");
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
            this.numWl.ValueChanged += new System.EventHandler(this.numWl_ValueChanged);
            // 
            // lblMessage
            // 
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Name = "lblMessage";
            // 
            // lblWw
            // 
            resources.ApplyResources(this.lblWw, "lblWw");
            this.lblWw.Name = "lblWw";
            // 
            // lblMin
            // 
            resources.ApplyResources(this.lblMin, "lblMin");
            this.lblMin.Name = "lblMin";
            // 
            // lblMax
            // 
            resources.ApplyResources(this.lblMax, "lblMax");
            this.lblMax.Name = "lblMax";
            // 
            // lblWl
            // 
            resources.ApplyResources(this.lblWl, "lblWl");
            this.lblWl.Name = "lblWl";
            // 
            // lblWlww
            // 
            resources.ApplyResources(this.lblWlww, "lblWlww");
            this.lblWlww.Name = "lblWlww";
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
            this.cmBLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmBLang, "cmBLang");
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
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRegConf);
            this.Controls.Add(this.btnCommConf);
            this.Controls.Add(this.btnFont);
            this.Controls.Add(this.cmBLang);
            this.Controls.Add(this.lblLang);
            this.Controls.Add(this.btnAbout);
            this.Controls.Add(this.numPlace);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.numMin);
            this.Controls.Add(this.numWw);
            this.Controls.Add(this.numMax);
            this.Controls.Add(this.numWl);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblWw);
            this.Controls.Add(this.lblMin);
            this.Controls.Add(this.lblMax);
            this.Controls.Add(this.lblWl);
            this.Controls.Add(this.lblWlww);
            this.Controls.Add(this.txtBMsg);
            this.Controls.Add(this.btnSaveAs);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnCancel);
            this.Name = "FormMain";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseWheel);
            this.Move += new System.EventHandler(this.FormMain_Move);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.numPlace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Button btnSaveAs;
        private Button btnLoad;
        private Button btnExit;
        private Button btnOk;
        private Button btnSave;
        private Button btnApply;
        private Button btnReset;
        private Button btnCancel;
        private TextBox txtBMsg;
        private NumericUpDown numPlace;
        private Label lblDecimal;
        private NumericUpDown numMin;
        private NumericUpDown numWw;
        private NumericUpDown numMax;
        private NumericUpDown numWl;
        private Label lblMessage;
        private Label lblWw;
        private Label lblMin;
        private Label lblMax;
        private Label lblWl;
        private Label lblWlww;
        private Button btnFont;
        private ComboBox cmBLang;
        private Label lblLang;
        private Button btnAbout;
        private Button btnRegConf;
        private Button btnCommConf;
    }
}
