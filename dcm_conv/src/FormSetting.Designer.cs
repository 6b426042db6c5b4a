namespace dcm_conv
{
    partial class FormSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetting));
            this.rBtnOptEmpCh = new System.Windows.Forms.RadioButton();
            this.grpBIn = new System.Windows.Forms.GroupBox();
            this.btnIn = new System.Windows.Forms.Button();
            this.txtBIn = new System.Windows.Forms.TextBox();
            this.lblIn = new System.Windows.Forms.Label();
            this.rBtnInBelowLower = new System.Windows.Forms.RadioButton();
            this.rBtnInBelowFixed = new System.Windows.Forms.RadioButton();
            this.rBtnInBelowCh = new System.Windows.Forms.RadioButton();
            this.rBtnInPrevCh = new System.Windows.Forms.RadioButton();
            this.rBtnInEmpCh = new System.Windows.Forms.RadioButton();
            this.grpBOut = new System.Windows.Forms.GroupBox();
            this.btnOut = new System.Windows.Forms.Button();
            this.txtBOut = new System.Windows.Forms.TextBox();
            this.lblOut = new System.Windows.Forms.Label();
            this.rBtnOutBelowLower = new System.Windows.Forms.RadioButton();
            this.rBtnOutBelowFixed = new System.Windows.Forms.RadioButton();
            this.rBtnOutBelowCh = new System.Windows.Forms.RadioButton();
            this.rBtnOutPrevCh = new System.Windows.Forms.RadioButton();
            this.rBtnOutEmpCh = new System.Windows.Forms.RadioButton();
            this.grpBOpt = new System.Windows.Forms.GroupBox();
            this.btnOpt = new System.Windows.Forms.Button();
            this.txtBOpt = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rBtnOptBelowLower = new System.Windows.Forms.RadioButton();
            this.rBtnOptBelowFixed = new System.Windows.Forms.RadioButton();
            this.rBtnOptBelowCh = new System.Windows.Forms.RadioButton();
            this.rBtnOptPrevCh = new System.Windows.Forms.RadioButton();
            this.grpBLog = new System.Windows.Forms.GroupBox();
            this.btnLog = new System.Windows.Forms.Button();
            this.txtBLog = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rBtnLogBelowLower = new System.Windows.Forms.RadioButton();
            this.rBtnLogBelowFixed = new System.Windows.Forms.RadioButton();
            this.rBtnLogBelowCh = new System.Windows.Forms.RadioButton();
            this.rBtnLogPrevCh = new System.Windows.Forms.RadioButton();
            this.rBtnLogEmpCh = new System.Windows.Forms.RadioButton();
            this.btnSaveExit = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtBPass = new System.Windows.Forms.TextBox();
            this.btnPass = new System.Windows.Forms.Button();
            this.btnPassSet = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.lblLock = new System.Windows.Forms.Label();
            this.btnImpPrev = new System.Windows.Forms.Button();
            this.chkBReqLog = new System.Windows.Forms.CheckBox();
            this.grpBIn.SuspendLayout();
            this.grpBOut.SuspendLayout();
            this.grpBOpt.SuspendLayout();
            this.grpBLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // rBtnOptEmpCh
            // 
            resources.ApplyResources(this.rBtnOptEmpCh, "rBtnOptEmpCh");
            this.rBtnOptEmpCh.Name = "rBtnOptEmpCh";
            this.rBtnOptEmpCh.TabStop = true;
            this.rBtnOptEmpCh.UseVisualStyleBackColor = true;
            this.rBtnOptEmpCh.CheckedChanged += new System.EventHandler(this.rBtnOptEmpCh_CheckedChanged);
            // 
            // grpBIn
            // 
            this.grpBIn.Controls.Add(this.btnIn);
            this.grpBIn.Controls.Add(this.txtBIn);
            this.grpBIn.Controls.Add(this.lblIn);
            this.grpBIn.Controls.Add(this.rBtnInBelowLower);
            this.grpBIn.Controls.Add(this.rBtnInBelowFixed);
            this.grpBIn.Controls.Add(this.rBtnInBelowCh);
            this.grpBIn.Controls.Add(this.rBtnInPrevCh);
            this.grpBIn.Controls.Add(this.rBtnInEmpCh);
            resources.ApplyResources(this.grpBIn, "grpBIn");
            this.grpBIn.Name = "grpBIn";
            this.grpBIn.TabStop = false;
            // 
            // btnIn
            // 
            resources.ApplyResources(this.btnIn, "btnIn");
            this.btnIn.Name = "btnIn";
            this.btnIn.UseVisualStyleBackColor = true;
            this.btnIn.Click += new System.EventHandler(this.btnIn_Click);
            // 
            // txtBIn
            // 
            resources.ApplyResources(this.txtBIn, "txtBIn");
            this.txtBIn.Name = "txtBIn";
            // 
            // lblIn
            // 
            resources.ApplyResources(this.lblIn, "lblIn");
            this.lblIn.Name = "lblIn";
            // 
            // rBtnInBelowLower
            // 
            resources.ApplyResources(this.rBtnInBelowLower, "rBtnInBelowLower");
            this.rBtnInBelowLower.Name = "rBtnInBelowLower";
            this.rBtnInBelowLower.TabStop = true;
            this.rBtnInBelowLower.UseVisualStyleBackColor = true;
            this.rBtnInBelowLower.CheckedChanged += new System.EventHandler(this.rBtnInBelowLower_CheckedChanged);
            // 
            // rBtnInBelowFixed
            // 
            resources.ApplyResources(this.rBtnInBelowFixed, "rBtnInBelowFixed");
            this.rBtnInBelowFixed.Name = "rBtnInBelowFixed";
            this.rBtnInBelowFixed.TabStop = true;
            this.rBtnInBelowFixed.UseVisualStyleBackColor = true;
            this.rBtnInBelowFixed.CheckedChanged += new System.EventHandler(this.rBtnInBelowFixed_CheckedChanged);
            // 
            // rBtnInBelowCh
            // 
            resources.ApplyResources(this.rBtnInBelowCh, "rBtnInBelowCh");
            this.rBtnInBelowCh.Name = "rBtnInBelowCh";
            this.rBtnInBelowCh.TabStop = true;
            this.rBtnInBelowCh.UseVisualStyleBackColor = true;
            this.rBtnInBelowCh.CheckedChanged += new System.EventHandler(this.rBtnInBelowCh_CheckedChanged);
            // 
            // rBtnInPrevCh
            // 
            resources.ApplyResources(this.rBtnInPrevCh, "rBtnInPrevCh");
            this.rBtnInPrevCh.Name = "rBtnInPrevCh";
            this.rBtnInPrevCh.TabStop = true;
            this.rBtnInPrevCh.UseVisualStyleBackColor = true;
            this.rBtnInPrevCh.CheckedChanged += new System.EventHandler(this.rBtnInPrevCh_CheckedChanged);
            // 
            // rBtnInEmpCh
            // 
            resources.ApplyResources(this.rBtnInEmpCh, "rBtnInEmpCh");
            this.rBtnInEmpCh.Name = "rBtnInEmpCh";
            this.rBtnInEmpCh.TabStop = true;
            this.rBtnInEmpCh.UseVisualStyleBackColor = true;
            this.rBtnInEmpCh.CheckedChanged += new System.EventHandler(this.rBtnInEmpCh_CheckedChanged);
            // 
            // grpBOut
            // 
            this.grpBOut.Controls.Add(this.btnOut);
            this.grpBOut.Controls.Add(this.txtBOut);
            this.grpBOut.Controls.Add(this.lblOut);
            this.grpBOut.Controls.Add(this.rBtnOutBelowLower);
            this.grpBOut.Controls.Add(this.rBtnOutBelowFixed);
            this.grpBOut.Controls.Add(this.rBtnOutBelowCh);
            this.grpBOut.Controls.Add(this.rBtnOutPrevCh);
            this.grpBOut.Controls.Add(this.rBtnOutEmpCh);
            resources.ApplyResources(this.grpBOut, "grpBOut");
            this.grpBOut.Name = "grpBOut";
            this.grpBOut.TabStop = false;
            // 
            // btnOut
            // 
            resources.ApplyResources(this.btnOut, "btnOut");
            this.btnOut.Name = "btnOut";
            this.btnOut.UseVisualStyleBackColor = true;
            this.btnOut.Click += new System.EventHandler(this.btnOut_Click);
            // 
            // txtBOut
            // 
            resources.ApplyResources(this.txtBOut, "txtBOut");
            this.txtBOut.Name = "txtBOut";
            // 
            // lblOut
            // 
            resources.ApplyResources(this.lblOut, "lblOut");
            this.lblOut.Name = "lblOut";
            // 
            // rBtnOutBelowLower
            // 
            resources.ApplyResources(this.rBtnOutBelowLower, "rBtnOutBelowLower");
            this.rBtnOutBelowLower.Name = "rBtnOutBelowLower";
            this.rBtnOutBelowLower.TabStop = true;
            this.rBtnOutBelowLower.UseVisualStyleBackColor = true;
            this.rBtnOutBelowLower.CheckedChanged += new System.EventHandler(this.rBtnOutBelowLower_CheckedChanged);
            // 
            // rBtnOutBelowFixed
            // 
            resources.ApplyResources(this.rBtnOutBelowFixed, "rBtnOutBelowFixed");
            this.rBtnOutBelowFixed.Name = "rBtnOutBelowFixed";
            this.rBtnOutBelowFixed.TabStop = true;
            this.rBtnOutBelowFixed.UseVisualStyleBackColor = true;
            this.rBtnOutBelowFixed.CheckedChanged += new System.EventHandler(this.rBtnOutBelowFixed_CheckedChanged);
            // 
            // rBtnOutBelowCh
            // 
            resources.ApplyResources(this.rBtnOutBelowCh, "rBtnOutBelowCh");
            this.rBtnOutBelowCh.Name = "rBtnOutBelowCh";
            this.rBtnOutBelowCh.TabStop = true;
            this.rBtnOutBelowCh.UseVisualStyleBackColor = true;
            this.rBtnOutBelowCh.CheckedChanged += new System.EventHandler(this.rBtnOutBelowCh_CheckedChanged);
            // 
            // rBtnOutPrevCh
            // 
            resources.ApplyResources(this.rBtnOutPrevCh, "rBtnOutPrevCh");
            this.rBtnOutPrevCh.Name = "rBtnOutPrevCh";
            this.rBtnOutPrevCh.TabStop = true;
            this.rBtnOutPrevCh.UseVisualStyleBackColor = true;
            this.rBtnOutPrevCh.CheckedChanged += new System.EventHandler(this.rBtnOutPrevCh_CheckedChanged);
            // 
            // rBtnOutEmpCh
            // 
            resources.ApplyResources(this.rBtnOutEmpCh, "rBtnOutEmpCh");
            this.rBtnOutEmpCh.Name = "rBtnOutEmpCh";
            this.rBtnOutEmpCh.TabStop = true;
            this.rBtnOutEmpCh.UseVisualStyleBackColor = true;
            this.rBtnOutEmpCh.CheckedChanged += new System.EventHandler(this.rBtnOutEmpCh_CheckedChanged);
            // 
            // grpBOpt
            // 
            this.grpBOpt.Controls.Add(this.btnOpt);
            this.grpBOpt.Controls.Add(this.txtBOpt);
            this.grpBOpt.Controls.Add(this.label1);
            this.grpBOpt.Controls.Add(this.rBtnOptBelowLower);
            this.grpBOpt.Controls.Add(this.rBtnOptBelowFixed);
            this.grpBOpt.Controls.Add(this.rBtnOptBelowCh);
            this.grpBOpt.Controls.Add(this.rBtnOptPrevCh);
            this.grpBOpt.Controls.Add(this.rBtnOptEmpCh);
            resources.ApplyResources(this.grpBOpt, "grpBOpt");
            this.grpBOpt.Name = "grpBOpt";
            this.grpBOpt.TabStop = false;
            // 
            // btnOpt
            // 
            resources.ApplyResources(this.btnOpt, "btnOpt");
            this.btnOpt.Name = "btnOpt";
            this.btnOpt.UseVisualStyleBackColor = true;
            this.btnOpt.Click += new System.EventHandler(this.btnOpt_Click);
            // 
            // txtBOpt
            // 
            resources.ApplyResources(this.txtBOpt, "txtBOpt");
            this.txtBOpt.Name = "txtBOpt";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // rBtnOptBelowLower
            // 
            resources.ApplyResources(this.rBtnOptBelowLower, "rBtnOptBelowLower");
            this.rBtnOptBelowLower.Name = "rBtnOptBelowLower";
            this.rBtnOptBelowLower.TabStop = true;
            this.rBtnOptBelowLower.UseVisualStyleBackColor = true;
            this.rBtnOptBelowLower.CheckedChanged += new System.EventHandler(this.rBtnOptBelowLower_CheckedChanged);
            // 
            // rBtnOptBelowFixed
            // 
            resources.ApplyResources(this.rBtnOptBelowFixed, "rBtnOptBelowFixed");
            this.rBtnOptBelowFixed.Name = "rBtnOptBelowFixed";
            this.rBtnOptBelowFixed.TabStop = true;
            this.rBtnOptBelowFixed.UseVisualStyleBackColor = true;
            this.rBtnOptBelowFixed.CheckedChanged += new System.EventHandler(this.BtnOptBelowFixed_CheckedChanged);
            // 
            // rBtnOptBelowCh
            // 
            resources.ApplyResources(this.rBtnOptBelowCh, "rBtnOptBelowCh");
            this.rBtnOptBelowCh.Name = "rBtnOptBelowCh";
            this.rBtnOptBelowCh.TabStop = true;
            this.rBtnOptBelowCh.UseVisualStyleBackColor = true;
            this.rBtnOptBelowCh.CheckedChanged += new System.EventHandler(this.rBtnOptBelowCh_CheckedChanged);
            // 
            // rBtnOptPrevCh
            // 
            resources.ApplyResources(this.rBtnOptPrevCh, "rBtnOptPrevCh");
            this.rBtnOptPrevCh.Name = "rBtnOptPrevCh";
            this.rBtnOptPrevCh.TabStop = true;
            this.rBtnOptPrevCh.UseVisualStyleBackColor = true;
            this.rBtnOptPrevCh.CheckedChanged += new System.EventHandler(this.rBtnOptPrevCh_CheckedChanged);
            // 
            // grpBLog
            // 
            this.grpBLog.Controls.Add(this.btnLog);
            this.grpBLog.Controls.Add(this.txtBLog);
            this.grpBLog.Controls.Add(this.label2);
            this.grpBLog.Controls.Add(this.rBtnLogBelowLower);
            this.grpBLog.Controls.Add(this.rBtnLogBelowFixed);
            this.grpBLog.Controls.Add(this.rBtnLogBelowCh);
            this.grpBLog.Controls.Add(this.rBtnLogPrevCh);
            this.grpBLog.Controls.Add(this.rBtnLogEmpCh);
            resources.ApplyResources(this.grpBLog, "grpBLog");
            this.grpBLog.Name = "grpBLog";
            this.grpBLog.TabStop = false;
            // 
            // btnLog
            // 
            resources.ApplyResources(this.btnLog, "btnLog");
            this.btnLog.Name = "btnLog";
            this.btnLog.UseVisualStyleBackColor = true;
            this.btnLog.Click += new System.EventHandler(this.btnLog_Click);
            // 
            // txtBLog
            // 
            resources.ApplyResources(this.txtBLog, "txtBLog");
            this.txtBLog.Name = "txtBLog";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // rBtnLogBelowLower
            // 
            resources.ApplyResources(this.rBtnLogBelowLower, "rBtnLogBelowLower");
            this.rBtnLogBelowLower.Name = "rBtnLogBelowLower";
            this.rBtnLogBelowLower.TabStop = true;
            this.rBtnLogBelowLower.UseVisualStyleBackColor = true;
            this.rBtnLogBelowLower.CheckedChanged += new System.EventHandler(this.rBtnLogBelowLower_CheckedChanged);
            // 
            // rBtnLogBelowFixed
            // 
            resources.ApplyResources(this.rBtnLogBelowFixed, "rBtnLogBelowFixed");
            this.rBtnLogBelowFixed.Name = "rBtnLogBelowFixed";
            this.rBtnLogBelowFixed.TabStop = true;
            this.rBtnLogBelowFixed.UseVisualStyleBackColor = true;
            this.rBtnLogBelowFixed.CheckedChanged += new System.EventHandler(this.rBtnLogBelowFixed_CheckedChanged);
            // 
            // rBtnLogBelowCh
            // 
            resources.ApplyResources(this.rBtnLogBelowCh, "rBtnLogBelowCh");
            this.rBtnLogBelowCh.Name = "rBtnLogBelowCh";
            this.rBtnLogBelowCh.TabStop = true;
            this.rBtnLogBelowCh.UseVisualStyleBackColor = true;
            this.rBtnLogBelowCh.CheckedChanged += new System.EventHandler(this.rBtnLogBelowCh_CheckedChanged);
            // 
            // rBtnLogPrevCh
            // 
            resources.ApplyResources(this.rBtnLogPrevCh, "rBtnLogPrevCh");
            this.rBtnLogPrevCh.Name = "rBtnLogPrevCh";
            this.rBtnLogPrevCh.TabStop = true;
            this.rBtnLogPrevCh.UseVisualStyleBackColor = true;
            this.rBtnLogPrevCh.CheckedChanged += new System.EventHandler(this.rBtnLogPrevCh_CheckedChanged);
            // 
            // rBtnLogEmpCh
            // 
            resources.ApplyResources(this.rBtnLogEmpCh, "rBtnLogEmpCh");
            this.rBtnLogEmpCh.Name = "rBtnLogEmpCh";
            this.rBtnLogEmpCh.TabStop = true;
            this.rBtnLogEmpCh.UseVisualStyleBackColor = true;
            this.rBtnLogEmpCh.CheckedChanged += new System.EventHandler(this.rBtnLogEmpCh_CheckedChanged);
            // 
            // btnSaveExit
            // 
            resources.ApplyResources(this.btnSaveExit, "btnSaveExit");
            this.btnSaveExit.Name = "btnSaveExit";
            this.btnSaveExit.UseVisualStyleBackColor = true;
            this.btnSaveExit.Click += new System.EventHandler(this.btnSaveExit_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtBPass
            // 
            resources.ApplyResources(this.txtBPass, "txtBPass");
            this.txtBPass.Name = "txtBPass";
            // 
            // btnPass
            // 
            resources.ApplyResources(this.btnPass, "btnPass");
            this.btnPass.Name = "btnPass";
            this.btnPass.UseVisualStyleBackColor = true;
            this.btnPass.Click += new System.EventHandler(this.btnPass_Click);
            // 
            // btnPassSet
            // 
            resources.ApplyResources(this.btnPassSet, "btnPassSet");
            this.btnPassSet.Name = "btnPassSet";
            this.btnPassSet.UseVisualStyleBackColor = true;
            this.btnPassSet.Click += new System.EventHandler(this.btnPassSet_Click);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // lblLock
            // 
            resources.ApplyResources(this.lblLock, "lblLock");
            this.lblLock.Name = "lblLock";
            // 
            // btnImpPrev
            // 
            resources.ApplyResources(this.btnImpPrev, "btnImpPrev");
            this.btnImpPrev.Name = "btnImpPrev";
            this.btnImpPrev.UseVisualStyleBackColor = true;
            this.btnImpPrev.Click += new System.EventHandler(this.btnImpPrev_Click);
            // 
            // chkBReqLog
            // 
            resources.ApplyResources(this.chkBReqLog, "chkBReqLog");
            this.chkBReqLog.Name = "chkBReqLog";
            this.chkBReqLog.UseVisualStyleBackColor = true;
            // 
            // FormSetting
            // 
            this.AcceptButton = this.btnSaveExit;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnExit;
            this.Controls.Add(this.chkBReqLog);
            this.Controls.Add(this.btnImpPrev);
            this.Controls.Add(this.lblLock);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnPass);
            this.Controls.Add(this.btnPassSet);
            this.Controls.Add(this.txtBPass);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSaveExit);
            this.Controls.Add(this.grpBOut);
            this.Controls.Add(this.grpBLog);
            this.Controls.Add(this.grpBOpt);
            this.Controls.Add(this.grpBIn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormSetting";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSetting_FormClosing);
            this.Load += new System.EventHandler(this.FormSetting_Load);
            this.grpBIn.ResumeLayout(false);
            this.grpBIn.PerformLayout();
            this.grpBOut.ResumeLayout(false);
            this.grpBOut.PerformLayout();
            this.grpBOpt.ResumeLayout(false);
            this.grpBOpt.PerformLayout();
            this.grpBLog.ResumeLayout(false);
            this.grpBLog.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox grpBIn;
        private System.Windows.Forms.RadioButton rBtnInEmpCh;
        private System.Windows.Forms.RadioButton rBtnInPrevCh;
        private System.Windows.Forms.RadioButton rBtnInBelowLower;
        private System.Windows.Forms.RadioButton rBtnInBelowFixed;
        private System.Windows.Forms.RadioButton rBtnInBelowCh;
        private System.Windows.Forms.TextBox txtBIn;
        private System.Windows.Forms.Label lblIn;
        private System.Windows.Forms.Button btnIn;
        private System.Windows.Forms.GroupBox grpBOut;
        private System.Windows.Forms.Button btnOut;
        private System.Windows.Forms.TextBox txtBOut;
        private System.Windows.Forms.Label lblOut;
        private System.Windows.Forms.RadioButton rBtnOutBelowLower;
        private System.Windows.Forms.RadioButton rBtnOutBelowFixed;
        private System.Windows.Forms.RadioButton rBtnOutBelowCh;
        private System.Windows.Forms.RadioButton rBtnOutPrevCh;
        private System.Windows.Forms.RadioButton rBtnOutEmpCh;
        private System.Windows.Forms.GroupBox grpBOpt;
        private System.Windows.Forms.Button btnOpt;
        private System.Windows.Forms.TextBox txtBOpt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rBtnOptBelowLower;
        private System.Windows.Forms.RadioButton rBtnOptBelowFixed;
        private System.Windows.Forms.RadioButton rBtnOptBelowCh;
        private System.Windows.Forms.RadioButton rBtnOptPrevCh;
        private System.Windows.Forms.GroupBox grpBLog;
        private System.Windows.Forms.Button btnLog;
        private System.Windows.Forms.TextBox txtBLog;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rBtnLogBelowLower;
        private System.Windows.Forms.RadioButton rBtnLogBelowFixed;
        private System.Windows.Forms.RadioButton rBtnLogBelowCh;
        private System.Windows.Forms.RadioButton rBtnLogPrevCh;
        private System.Windows.Forms.RadioButton rBtnLogEmpCh;
        private System.Windows.Forms.Button btnSaveExit;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtBPass;
        private System.Windows.Forms.Button btnPass;
        private System.Windows.Forms.Button btnPassSet;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton rBtnOptEmpCh;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblLock;
        private System.Windows.Forms.Button btnImpPrev;
        private System.Windows.Forms.CheckBox chkBReqLog;
    }
}
