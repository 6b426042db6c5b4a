namespace idx_maker {
    partial class FormMain {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.label1 = new System.Windows.Forms.Label();
            this.txtBDir = new System.Windows.Forms.TextBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnRef = new System.Windows.Forms.Button();
            this.chkBSub = new System.Windows.Forms.CheckBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnStartS = new System.Windows.Forms.Button();
            this.btnPauseR = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBStatus = new System.Windows.Forms.TextBox();
            this.timerMain = new System.Windows.Forms.Timer(this.components);
            this.prog = new System.Windows.Forms.ProgressBar();
            this.chkBIgnorePrevIdx = new System.Windows.Forms.CheckBox();
            this.cmBLang = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtBDir
            // 
            resources.ApplyResources(this.txtBDir, "txtBDir");
            this.txtBDir.Name = "txtBDir";
            // 
            // btnOpen
            // 
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnRef
            // 
            resources.ApplyResources(this.btnRef, "btnRef");
            this.btnRef.Name = "btnRef";
            this.btnRef.UseVisualStyleBackColor = true;
            this.btnRef.Click += new System.EventHandler(this.btnRef_Click);
            // 
            // chkBSub
            // 
            resources.ApplyResources(this.chkBSub, "chkBSub");
            this.chkBSub.Checked = true;
            this.chkBSub.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBSub.Name = "chkBSub";
            this.chkBSub.UseVisualStyleBackColor = true;
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnStartS
            // 
            resources.ApplyResources(this.btnStartS, "btnStartS");
            this.btnStartS.Name = "btnStartS";
            this.btnStartS.UseVisualStyleBackColor = true;
            this.btnStartS.Click += new System.EventHandler(this.btnStartS_Click);
            // 
            // btnPauseR
            // 
            resources.ApplyResources(this.btnPauseR, "btnPauseR");
            this.btnPauseR.Name = "btnPauseR";
            this.btnPauseR.UseVisualStyleBackColor = true;
            this.btnPauseR.Click += new System.EventHandler(this.btnPauseR_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtBStatus
            // 
            resources.ApplyResources(this.txtBStatus, "txtBStatus");
            this.txtBStatus.Name = "txtBStatus";
            this.txtBStatus.ReadOnly = true;
            // 
            // timerMain
            // 
            this.timerMain.Interval = 500;
            this.timerMain.Tick += new System.EventHandler(this.timerMain_Tick);
            // 
            // prog
            // 
            resources.ApplyResources(this.prog, "prog");
            this.prog.Name = "prog";
            // 
            // chkBIgnorePrevIdx
            // 
            resources.ApplyResources(this.chkBIgnorePrevIdx, "chkBIgnorePrevIdx");
            this.chkBIgnorePrevIdx.Checked = true;
            this.chkBIgnorePrevIdx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBIgnorePrevIdx.Name = "chkBIgnorePrevIdx";
            this.chkBIgnorePrevIdx.UseVisualStyleBackColor = true;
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
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.cmBLang);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.chkBIgnorePrevIdx);
            this.Controls.Add(this.prog);
            this.Controls.Add(this.txtBStatus);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnPauseR);
            this.Controls.Add(this.btnStartS);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.chkBSub);
            this.Controls.Add(this.btnRef);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.txtBDir);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtBDir;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnRef;
        private System.Windows.Forms.CheckBox chkBSub;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnStartS;
        private System.Windows.Forms.Button btnPauseR;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBStatus;
        private System.Windows.Forms.Timer timerMain;
        private System.Windows.Forms.ProgressBar prog;
        private System.Windows.Forms.CheckBox chkBIgnorePrevIdx;
        private System.Windows.Forms.ComboBox cmBLang;
        private System.Windows.Forms.Label label3;
    }
}
