namespace shortcut_maker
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
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
      this.btnOrgOpen = new System.Windows.Forms.Button();
      this.cmBLang = new System.Windows.Forms.ComboBox();
      this.label4 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.numLevel = new System.Windows.Forms.NumericUpDown();
      this.label2 = new System.Windows.Forms.Label();
      this.btnAbout = new System.Windows.Forms.Button();
      this.btnOrgRef = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this.txtBOrgBase = new System.Windows.Forms.TextBox();
      this.btnOutOpen = new System.Windows.Forms.Button();
      this.label5 = new System.Windows.Forms.Label();
      this.btnOutRef = new System.Windows.Forms.Button();
      this.txtBOutDir = new System.Windows.Forms.TextBox();
      this.label6 = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.txtBPathCmd = new System.Windows.Forms.TextBox();
      this.lblPathLink = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.cmBPathCmd = new System.Windows.Forms.ComboBox();
      this.label9 = new System.Windows.Forms.Label();
      this.btnStart = new System.Windows.Forms.Button();
      this.btnSave = new System.Windows.Forms.Button();
      this.btnLoad = new System.Windows.Forms.Button();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.label10 = new System.Windows.Forms.Label();
      this.chkBLnk = new System.Windows.Forms.CheckBox();
      this.chkBDcmvf = new System.Windows.Forms.CheckBox();
      this.checkBox1 = new System.Windows.Forms.CheckBox();
      this.checkBox2 = new System.Windows.Forms.CheckBox();
      this.prgB = new System.Windows.Forms.ProgressBar();
      this.txtBStatus = new System.Windows.Forms.TextBox();
      this.label11 = new System.Windows.Forms.Label();
      this.label12 = new System.Windows.Forms.Label();
      this.label13 = new System.Windows.Forms.Label();
      this.label14 = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.numLevel)).BeginInit();
      this.SuspendLayout();
      // 
      // btnOrgOpen
      // 
      resources.ApplyResources(this.btnOrgOpen, "btnOrgOpen");
      this.btnOrgOpen.Name = "btnOrgOpen";
      this.btnOrgOpen.UseVisualStyleBackColor = true;
      this.btnOrgOpen.Click += new System.EventHandler(this.btnOrgOpen_Click);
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
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // numLevel
      // 
      resources.ApplyResources(this.numLevel, "numLevel");
      this.numLevel.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
      this.numLevel.Name = "numLevel";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // btnAbout
      // 
      resources.ApplyResources(this.btnAbout, "btnAbout");
      this.btnAbout.Name = "btnAbout";
      this.btnAbout.UseVisualStyleBackColor = true;
      this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
      // 
      // btnOrgRef
      // 
      resources.ApplyResources(this.btnOrgRef, "btnOrgRef");
      this.btnOrgRef.Name = "btnOrgRef";
      this.btnOrgRef.UseVisualStyleBackColor = true;
      this.btnOrgRef.Click += new System.EventHandler(this.btnOrgRef_Click);
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // txtBOrgBase
      // 
      resources.ApplyResources(this.txtBOrgBase, "txtBOrgBase");
      this.txtBOrgBase.Name = "txtBOrgBase";
      this.txtBOrgBase.TabStop = false;
      // 
      // btnOutOpen
      // 
      resources.ApplyResources(this.btnOutOpen, "btnOutOpen");
      this.btnOutOpen.Name = "btnOutOpen";
      this.btnOutOpen.UseVisualStyleBackColor = true;
      this.btnOutOpen.Click += new System.EventHandler(this.btnOutOpen_Click);
      // 
      // label5
      // 
      resources.ApplyResources(this.label5, "label5");
      this.label5.Name = "label5";
      // 
      // btnOutRef
      // 
      resources.ApplyResources(this.btnOutRef, "btnOutRef");
      this.btnOutRef.Name = "btnOutRef";
      this.btnOutRef.UseVisualStyleBackColor = true;
      this.btnOutRef.Click += new System.EventHandler(this.btnOutRef_Click);
      // 
      // txtBOutDir
      // 
      resources.ApplyResources(this.txtBOutDir, "txtBOutDir");
      this.txtBOutDir.Name = "txtBOutDir";
      // 
      // label6
      // 
      resources.ApplyResources(this.label6, "label6");
      this.label6.Name = "label6";
      // 
      // label7
      // 
      resources.ApplyResources(this.label7, "label7");
      this.label7.Name = "label7";
      // 
      // txtBPathCmd
      // 
      resources.ApplyResources(this.txtBPathCmd, "txtBPathCmd");
      this.txtBPathCmd.Name = "txtBPathCmd";
      this.txtBPathCmd.TabStop = false;
      // 
      // lblPathLink
      // 
      resources.ApplyResources(this.lblPathLink, "lblPathLink");
      this.lblPathLink.Cursor = System.Windows.Forms.Cursors.Hand;
      this.lblPathLink.ForeColor = System.Drawing.SystemColors.HotTrack;
      this.lblPathLink.Name = "lblPathLink";
      this.lblPathLink.Click += new System.EventHandler(this.lblPathLink_Click);
      // 
      // label8
      // 
      resources.ApplyResources(this.label8, "label8");
      this.label8.Name = "label8";
      // 
      // cmBPathCmd
      // 
      resources.ApplyResources(this.cmBPathCmd, "cmBPathCmd");
      this.cmBPathCmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmBPathCmd.FormattingEnabled = true;
      this.cmBPathCmd.Items.AddRange(new object[] {
            resources.GetString("cmBPathCmd.Items"),
            resources.GetString("cmBPathCmd.Items1"),
            resources.GetString("cmBPathCmd.Items2"),
            resources.GetString("cmBPathCmd.Items3"),
            resources.GetString("cmBPathCmd.Items4"),
            resources.GetString("cmBPathCmd.Items5"),
            resources.GetString("cmBPathCmd.Items6"),
            resources.GetString("cmBPathCmd.Items7"),
            resources.GetString("cmBPathCmd.Items8"),
            resources.GetString("cmBPathCmd.Items9"),
            resources.GetString("cmBPathCmd.Items10"),
            resources.GetString("cmBPathCmd.Items11"),
            resources.GetString("cmBPathCmd.Items12")});
      this.cmBPathCmd.Name = "cmBPathCmd";
      this.cmBPathCmd.SelectedIndexChanged += new System.EventHandler(this.cmBPath_SelectedIndexChanged);
      // 
      // label9
      // 
      resources.ApplyResources(this.label9, "label9");
      this.label9.Name = "label9";
      // 
      // btnStart
      // 
      resources.ApplyResources(this.btnStart, "btnStart");
      this.btnStart.Name = "btnStart";
      this.btnStart.UseVisualStyleBackColor = true;
      this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
      // 
      // btnSave
      // 
      resources.ApplyResources(this.btnSave, "btnSave");
      this.btnSave.Name = "btnSave";
      this.btnSave.UseVisualStyleBackColor = true;
      this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
      // 
      // btnLoad
      // 
      resources.ApplyResources(this.btnLoad, "btnLoad");
      this.btnLoad.Name = "btnLoad";
      this.btnLoad.UseVisualStyleBackColor = true;
      this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
      // 
      // imageList1
      // 
      this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
      resources.ApplyResources(this.imageList1, "imageList1");
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // label10
      // 
      resources.ApplyResources(this.label10, "label10");
      this.label10.Name = "label10";
      // 
      // chkBLnk
      // 
      resources.ApplyResources(this.chkBLnk, "chkBLnk");
      this.chkBLnk.Checked = true;
      this.chkBLnk.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkBLnk.Name = "chkBLnk";
      this.chkBLnk.UseVisualStyleBackColor = true;
      this.chkBLnk.CheckedChanged += new System.EventHandler(this.chkBLnk_CheckedChanged);
      // 
      // chkBDcmvf
      // 
      resources.ApplyResources(this.chkBDcmvf, "chkBDcmvf");
      this.chkBDcmvf.Checked = true;
      this.chkBDcmvf.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkBDcmvf.Name = "chkBDcmvf";
      this.chkBDcmvf.UseVisualStyleBackColor = true;
      this.chkBDcmvf.CheckedChanged += new System.EventHandler(this.chkBDcmvf_CheckedChanged);
      // 
      // checkBox1
      // 
      resources.ApplyResources(this.checkBox1, "checkBox1");
      this.checkBox1.Name = "checkBox1";
      this.checkBox1.UseVisualStyleBackColor = true;
      // 
      // checkBox2
      // 
      resources.ApplyResources(this.checkBox2, "checkBox2");
      this.checkBox2.Name = "checkBox2";
      this.checkBox2.UseVisualStyleBackColor = true;
      // 
      // prgB
      // 
      resources.ApplyResources(this.prgB, "prgB");
      this.prgB.Name = "prgB";
      // 
      // txtBStatus
      // 
      resources.ApplyResources(this.txtBStatus, "txtBStatus");
      this.txtBStatus.Name = "txtBStatus";
      this.txtBStatus.ReadOnly = true;
      // 
      // label11
      // 
      resources.ApplyResources(this.label11, "label11");
      this.label11.Name = "label11";
      // 
      // label12
      // 
      resources.ApplyResources(this.label12, "label12");
      this.label12.Name = "label12";
      // 
      // label13
      // 
      resources.ApplyResources(this.label13, "label13");
      this.label13.Name = "label13";
      // 
      // label14
      // 
      resources.ApplyResources(this.label14, "label14");
      this.label14.Name = "label14";
      // 
      // FormMain
      // 
      resources.ApplyResources(this, "$this");
      this.AllowDrop = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(this.prgB);
      this.Controls.Add(this.txtBStatus);
      this.Controls.Add(this.label11);
      this.Controls.Add(this.checkBox2);
      this.Controls.Add(this.checkBox1);
      this.Controls.Add(this.chkBDcmvf);
      this.Controls.Add(this.chkBLnk);
      this.Controls.Add(this.label14);
      this.Controls.Add(this.label13);
      this.Controls.Add(this.label12);
      this.Controls.Add(this.label10);
      this.Controls.Add(this.btnSave);
      this.Controls.Add(this.btnLoad);
      this.Controls.Add(this.btnStart);
      this.Controls.Add(this.cmBPathCmd);
      this.Controls.Add(this.txtBPathCmd);
      this.Controls.Add(this.lblPathLink);
      this.Controls.Add(this.label7);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.btnOutOpen);
      this.Controls.Add(this.label9);
      this.Controls.Add(this.label8);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.btnOutRef);
      this.Controls.Add(this.txtBOutDir);
      this.Controls.Add(this.btnOrgOpen);
      this.Controls.Add(this.cmBLang);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.numLevel);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.btnAbout);
      this.Controls.Add(this.btnOrgRef);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.txtBOrgBase);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Name = "FormMain";
      this.Activated += new System.EventHandler(this.FormMain_Activated);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
      this.Load += new System.EventHandler(this.FormMain_Load);
      this.Shown += new System.EventHandler(this.FormMain_Shown);
      this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FormMain_DragDrop);
      this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FormMain_DragEnter);
      ((System.ComponentModel.ISupportInitialize)(this.numLevel)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Button btnOrgOpen;
    private System.Windows.Forms.ComboBox cmBLang;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.NumericUpDown numLevel;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Button btnAbout;
    private System.Windows.Forms.Button btnOrgRef;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox txtBOrgBase;
    private System.Windows.Forms.Button btnOutOpen;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Button btnOutRef;
    private System.Windows.Forms.TextBox txtBOutDir;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.TextBox txtBPathCmd;
    private System.Windows.Forms.Label lblPathLink;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.ComboBox cmBPathCmd;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Button btnStart;
    private System.Windows.Forms.Button btnSave;
    private System.Windows.Forms.Button btnLoad;
    private System.Windows.Forms.ImageList imageList1;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.CheckBox chkBLnk;
    private System.Windows.Forms.CheckBox chkBDcmvf;
    private System.Windows.Forms.CheckBox checkBox1;
    private System.Windows.Forms.CheckBox checkBox2;
    private System.Windows.Forms.ProgressBar prgB;
    private System.Windows.Forms.TextBox txtBStatus;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label14;
  }

}
