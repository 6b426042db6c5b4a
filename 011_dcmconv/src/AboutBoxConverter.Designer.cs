namespace dcm_conv
{
	partial class AboutBoxConverter
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.labelProductName = new System.Windows.Forms.Label();
			this.labelVersion = new System.Windows.Forms.Label();
			this.labelCopyright = new System.Windows.Forms.Label();
			this.labelCompanyName = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelProductName
			// 
			this.labelProductName.Font = new System.Drawing.Font( "Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold );
			this.labelProductName.Location = new System.Drawing.Point( 16, 16 );
			this.labelProductName.Name = "labelProductName";
			this.labelProductName.Size = new System.Drawing.Size( 320, 24 );
			// 
			// labelVersion
			// 
			this.labelVersion.Location = new System.Drawing.Point( 16, 48 );
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size( 320, 18 );
			// 
			// labelCopyright
			// 
			this.labelCopyright.Location = new System.Drawing.Point( 16, 72 );
			this.labelCopyright.Name = "labelCopyright";
			this.labelCopyright.Size = new System.Drawing.Size( 320, 18 );
			// 
			// labelCompanyName
			// 
			this.labelCompanyName.Location = new System.Drawing.Point( 16, 96 );
			this.labelCompanyName.Name = "labelCompanyName";
			this.labelCompanyName.Size = new System.Drawing.Size( 320, 18 );
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point( 256, 128 );
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size( 80, 26 );
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// AboutBoxConverter
			// 
			this.AcceptButton = this.okButton;
			this.CancelButton = this.okButton;
			this.ClientSize = new System.Drawing.Size( 352, 168 );
			this.Controls.Add( this.okButton );
			this.Controls.Add( this.labelCompanyName );
			this.Controls.Add( this.labelCopyright );
			this.Controls.Add( this.labelVersion );
			this.Controls.Add( this.labelProductName );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutBoxConverter";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout( false );
		}

		private System.Windows.Forms.Label labelProductName;
		private System.Windows.Forms.Label labelVersion;
		private System.Windows.Forms.Label labelCopyright;
		private System.Windows.Forms.Label labelCompanyName;
		private System.Windows.Forms.Button okButton;
	}
}
