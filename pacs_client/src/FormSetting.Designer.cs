namespace pacs_client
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

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetting));
            this.grpBId = new System.Windows.Forms.GroupBox();
            this.txtBIdDir = new System.Windows.Forms.TextBox();
            this.btnIdDir = new System.Windows.Forms.Button();
            this.rdBIdPath1 = new System.Windows.Forms.RadioButton();
            this.rdBIdPath2 = new System.Windows.Forms.RadioButton();
            this.grpBDate = new System.Windows.Forms.GroupBox();
            this.txtBDateDir = new System.Windows.Forms.TextBox();
            this.btnDateDir = new System.Windows.Forms.Button();
            this.rdBDatePath1 = new System.Windows.Forms.RadioButton();
            this.rdBDatePath2 = new System.Windows.Forms.RadioButton();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpBId.SuspendLayout();
            this.grpBDate.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBId
            // 
            resources.ApplyResources(this.grpBId, "grpBId");
            this.grpBId.Controls.Add(this.txtBIdDir);
            this.grpBId.Controls.Add(this.btnIdDir);
            this.grpBId.Controls.Add(this.rdBIdPath1);
            this.grpBId.Controls.Add(this.rdBIdPath2);
            this.grpBId.Name = "grpBId";
            this.grpBId.TabStop = false;
            // 
            // txtBIdDir
            // 
            resources.ApplyResources(this.txtBIdDir, "txtBIdDir");
            this.txtBIdDir.Name = "txtBIdDir";
            // 
            // btnIdDir
            // 
            resources.ApplyResources(this.btnIdDir, "btnIdDir");
            this.btnIdDir.Name = "btnIdDir";
            this.btnIdDir.UseVisualStyleBackColor = true;
            this.btnIdDir.Click += new System.EventHandler(this.btnIdDir_Click);
            // 
            // rdBIdPath1
            // 
            resources.ApplyResources(this.rdBIdPath1, "rdBIdPath1");
            this.rdBIdPath1.Name = "rdBIdPath1";
            this.rdBIdPath1.UseVisualStyleBackColor = true;
            // 
            // rdBIdPath2
            // 
            resources.ApplyResources(this.rdBIdPath2, "rdBIdPath2");
            this.rdBIdPath2.Name = "rdBIdPath2";
            this.rdBIdPath2.UseVisualStyleBackColor = true;
            // 
            // grpBDate
            // 
            resources.ApplyResources(this.grpBDate, "grpBDate");
            this.grpBDate.Controls.Add(this.txtBDateDir);
            this.grpBDate.Controls.Add(this.btnDateDir);
            this.grpBDate.Controls.Add(this.rdBDatePath1);
            this.grpBDate.Controls.Add(this.rdBDatePath2);
            this.grpBDate.Name = "grpBDate";
            this.grpBDate.TabStop = false;
            // 
            // txtBDateDir
            // 
            resources.ApplyResources(this.txtBDateDir, "txtBDateDir");
            this.txtBDateDir.Name = "txtBDateDir";
            // 
            // btnDateDir
            // 
            resources.ApplyResources(this.btnDateDir, "btnDateDir");
            this.btnDateDir.Name = "btnDateDir";
            this.btnDateDir.UseVisualStyleBackColor = true;
            this.btnDateDir.Click += new System.EventHandler(this.btnDateDir_Click);
            // 
            // rdBDatePath1
            // 
            resources.ApplyResources(this.rdBDatePath1, "rdBDatePath1");
            this.rdBDatePath1.Name = "rdBDatePath1";
            this.rdBDatePath1.UseVisualStyleBackColor = true;
            // 
            // rdBDatePath2
            // 
            resources.ApplyResources(this.rdBDatePath2, "rdBDatePath2");
            this.rdBDatePath2.Name = "rdBDatePath2";
            this.rdBDatePath2.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormSetting
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.grpBId);
            this.Controls.Add(this.grpBDate);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.grpBId.ResumeLayout(false);
            this.grpBId.PerformLayout();
            this.grpBDate.ResumeLayout(false);
            this.grpBDate.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpBId;
        private System.Windows.Forms.TextBox txtBIdDir;
        private System.Windows.Forms.Button btnIdDir;
        private System.Windows.Forms.RadioButton rdBIdPath1;
        private System.Windows.Forms.RadioButton rdBIdPath2;
        private System.Windows.Forms.GroupBox grpBDate;
        private System.Windows.Forms.TextBox txtBDateDir;
        private System.Windows.Forms.Button btnDateDir;
        private System.Windows.Forms.RadioButton rdBDatePath1;
        private System.Windows.Forms.RadioButton rdBDatePath2;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
