namespace dcm_lib {
partial class FormHeaderDcm {
/// <summary>
/// 必要なデザイナ変数です。
/// </summary>
private System.ComponentModel.IContainer components= null;

/// <summary>
/// 使用中のリソースをすべてクリーンアップします。
/// </summary>
/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
protected override void Dispose(bool disposing) {
	if(disposing && (components!= null)) components.Dispose();
	base.Dispose(disposing);
}// Dispose()

#region Windows フォーム デザイナで生成されたコード

/// <summary>
/// デザイナ サポートに必要なメソッドです。
/// このメソッドの内容をコード エディタで変更しないでください。
/// </summary>
private void InitializeComponent() {
	this.tabC= new System.Windows.Forms.TabControl();
	this.tabPTxt= new System.Windows.Forms.TabPage();
	this.tabPXml= new System.Windows.Forms.TabPage();
	this.txtBTxt= new System.Windows.Forms.TextBox();
	this.txtBXml= new System.Windows.Forms.TextBox();
	this.tabC.SuspendLayout();
	this.tabPTxt.SuspendLayout();
	this.tabPXml.SuspendLayout();
	this.SuspendLayout();
	// 
	// tabC
	// 
	this.tabC.Controls.Add(this.tabPTxt);
	this.tabC.Controls.Add(this.tabPXml);
	this.tabC.Dock= System.Windows.Forms.DockStyle.Fill;
	this.tabC.Location= new System.Drawing.Point(0, 0);
	this.tabC.Name= "tabC";
	this.tabC.SelectedIndex= 0;
	this.tabC.Size= new System.Drawing.Size(655, 527);
	this.tabC.TabIndex= 0;
	this.tabC.SelectedIndexChanged+= new System.EventHandler(this.tabC_SelectedIndexChanged);
	// 
	// tabPTxt
	// 
	this.tabPTxt.Controls.Add(this.txtBTxt);
	this.tabPTxt.Location= new System.Drawing.Point(4, 22);
	this.tabPTxt.Name= "tabPTxt";
	this.tabPTxt.Padding= new System.Windows.Forms.Padding(3);
	this.tabPTxt.Size= new System.Drawing.Size(647, 501);
	this.tabPTxt.TabIndex= 0;
	this.tabPTxt.Text= "Text";
	this.tabPTxt.UseVisualStyleBackColor= true;
	// 
	// tabPXml
	// 
	this.tabPXml.Controls.Add(this.txtBXml);
	this.tabPXml.Location= new System.Drawing.Point(4, 22);
	this.tabPXml.Name= "tabPXml";
	this.tabPXml.Padding= new System.Windows.Forms.Padding(3);
	this.tabPXml.Size= new System.Drawing.Size(647, 501);
	this.tabPXml.TabIndex= 1;
	this.tabPXml.Text= "XML";
	this.tabPXml.UseVisualStyleBackColor= true;
	// 
	// txtBTxt
	// 
	this.txtBTxt.Dock= System.Windows.Forms.DockStyle.Fill;
	this.txtBTxt.Location= new System.Drawing.Point(3, 3);
	this.txtBTxt.Multiline= true;
	this.txtBTxt.Name= "txtBTxt";
	this.txtBTxt.ReadOnly= true;
	this.txtBTxt.ScrollBars= System.Windows.Forms.ScrollBars.Vertical;
	this.txtBTxt.Size= new System.Drawing.Size(641, 495);
	this.txtBTxt.TabIndex= 0;
	// 
	// txtBXml
	// 
	this.txtBXml.Dock= System.Windows.Forms.DockStyle.Fill;
	this.txtBXml.Location= new System.Drawing.Point(3, 3);
	this.txtBXml.Multiline= true;
	this.txtBXml.Name= "txtBXml";
	this.txtBXml.ReadOnly= true;
	this.txtBXml.ScrollBars= System.Windows.Forms.ScrollBars.Vertical;
	this.txtBXml.Size= new System.Drawing.Size(641, 495);
	this.txtBXml.TabIndex= 1;
	// 
	// FormHeaderDcm
	// 
	this.AutoScaleDimensions= new System.Drawing.SizeF(6F, 12F);
	this.AutoScaleMode= System.Windows.Forms.AutoScaleMode.Font;
	this.ClientSize= new System.Drawing.Size(655, 527);
	this.Controls.Add(this.tabC);
	this.Name= "FormHeaderDcm";
	this.StartPosition= System.Windows.Forms.FormStartPosition.CenterParent;
	this.Text= "DICOM Header";
	this.Load+= new System.EventHandler(this.FormHeaderDcm_Load);
	this.tabC.ResumeLayout(false);
	this.tabPTxt.ResumeLayout(false);
	this.tabPTxt.PerformLayout();
	this.tabPXml.ResumeLayout(false);
	this.tabPXml.PerformLayout();
	this.ResumeLayout(false);
}// InitializeComponent()
#endregion

private System.Windows.Forms.TabControl tabC;
private System.Windows.Forms.TabPage tabPTxt;
private System.Windows.Forms.TabPage tabPXml;
private System.Windows.Forms.TextBox txtBTxt;
private System.Windows.Forms.TextBox txtBXml;
}// partial class FormHeaderDcm
}// dcm_lib
