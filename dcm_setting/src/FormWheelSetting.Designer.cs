namespace dcm_setting
{
    partial class FormWheelSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWheelSetting));
            this.label27 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmBC0S0 = new System.Windows.Forms.ComboBox();
            this.cmBC1S0 = new System.Windows.Forms.ComboBox();
            this.cmBC0S1 = new System.Windows.Forms.ComboBox();
            this.cmBC1S1 = new System.Windows.Forms.ComboBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCan = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cmBC0S0
            // 
            this.cmBC0S0.FormattingEnabled = true;
            this.cmBC0S0.Items.AddRange(new object[] {
            resources.GetString("cmBC0S0.Items"),
            resources.GetString("cmBC0S0.Items1"),
            resources.GetString("cmBC0S0.Items2"),
            resources.GetString("cmBC0S0.Items3"),
            resources.GetString("cmBC0S0.Items4")});
            resources.ApplyResources(this.cmBC0S0, "cmBC0S0");
            this.cmBC0S0.Name = "cmBC0S0";
            // 
            // cmBC1S0
            // 
            this.cmBC1S0.FormattingEnabled = true;
            this.cmBC1S0.Items.AddRange(new object[] {
            resources.GetString("cmBC1S0.Items"),
            resources.GetString("cmBC1S0.Items1"),
            resources.GetString("cmBC1S0.Items2"),
            resources.GetString("cmBC1S0.Items3"),
            resources.GetString("cmBC1S0.Items4")});
            resources.ApplyResources(this.cmBC1S0, "cmBC1S0");
            this.cmBC1S0.Name = "cmBC1S0";
            // 
            // cmBC0S1
            // 
            this.cmBC0S1.FormattingEnabled = true;
            this.cmBC0S1.Items.AddRange(new object[] {
            resources.GetString("cmBC0S1.Items"),
            resources.GetString("cmBC0S1.Items1"),
            resources.GetString("cmBC0S1.Items2"),
            resources.GetString("cmBC0S1.Items3"),
            resources.GetString("cmBC0S1.Items4")});
            resources.ApplyResources(this.cmBC0S1, "cmBC0S1");
            this.cmBC0S1.Name = "cmBC0S1";
            // 
            // cmBC1S1
            // 
            this.cmBC1S1.FormattingEnabled = true;
            this.cmBC1S1.Items.AddRange(new object[] {
            resources.GetString("cmBC1S1.Items"),
            resources.GetString("cmBC1S1.Items1"),
            resources.GetString("cmBC1S1.Items2"),
            resources.GetString("cmBC1S1.Items3"),
            resources.GetString("cmBC1S1.Items4")});
            resources.ApplyResources(this.cmBC1S1, "cmBC1S1");
            this.cmBC1S1.Name = "cmBC1S1";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCan
            // 
            this.btnCan.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCan, "btnCan");
            this.btnCan.Name = "btnCan";
            this.btnCan.UseVisualStyleBackColor = true;
            // 
            // FormWheelSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCan);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.cmBC1S1);
            this.Controls.Add(this.cmBC0S1);
            this.Controls.Add(this.cmBC1S0);
            this.Controls.Add(this.cmBC0S0);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label27);
            this.Name = "FormWheelSetting";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmBC0S0;
        private System.Windows.Forms.ComboBox cmBC1S0;
        private System.Windows.Forms.ComboBox cmBC0S1;
        private System.Windows.Forms.ComboBox cmBC1S1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCan;
    }
}
