/*
 * Builds the two tab pages and their controls, loads text, layout, tree nodes and language items
 * from the culture-specific resources, and connects every control event to its FormMain handler.
 */
using System.Windows.Forms;

namespace reg_configurator {
	partial class FormMain {
		private System.ComponentModel.IContainer components = null;
		private TabPage tabPAsso;
		private Button btnAllDele;
		private Button btnCMenuDele;
		private Button btnCMenuAdd;
		private Button btnAssoDele;
		private Button btnAssoAdd;
		private TextBox txtBStatus;
		private TextBox txtBDesc;
		private TextBox txtBExt;
		private Label lblCMenu;
		private Label lblAsso;
		private Label lblStatus;
		private Label lblDesc;
		private Label lblExt0;
		private TreeView treeVAsso;
		private TabControl tabControl1;
		private Button btnAssoCMenu;
		private TabPage tabPSet;
		private Button btnFont;
		private ComboBox cmBLang;
		private Label lblLang;
		private Button btnAbout;

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The order of the cmBLang items matters: index 1 means "en" and index 2 means "ja" in
		/// FormMain.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.tabPAsso = new TabPage();
			this.btnAssoCMenu = new Button();
			this.btnAllDele = new Button();
			this.btnCMenuDele = new Button();
			this.btnCMenuAdd = new Button();
			this.btnAssoDele = new Button();
			this.btnAssoAdd = new Button();
			this.txtBStatus = new TextBox();
			this.txtBDesc = new TextBox();
			this.txtBExt = new TextBox();
			this.lblCMenu = new Label();
			this.lblAsso = new Label();
			this.lblStatus = new Label();
			this.lblDesc = new Label();
			this.lblExt0 = new Label();
			this.treeVAsso = new TreeView();
			this.tabControl1 = new TabControl();
			this.tabPSet = new TabPage();
			this.btnFont = new Button();
			this.cmBLang = new ComboBox();
			this.lblLang = new Label();
			this.btnAbout = new Button();
			this.tabPAsso.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPSet.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabPAsso
			// 
			resources.ApplyResources(this.tabPAsso, "tabPAsso");
			this.tabPAsso.Controls.Add(this.btnAssoCMenu);
			this.tabPAsso.Controls.Add(this.btnAllDele);
			this.tabPAsso.Controls.Add(this.btnCMenuDele);
			this.tabPAsso.Controls.Add(this.btnCMenuAdd);
			this.tabPAsso.Controls.Add(this.btnAssoDele);
			this.tabPAsso.Controls.Add(this.btnAssoAdd);
			this.tabPAsso.Controls.Add(this.txtBStatus);
			this.tabPAsso.Controls.Add(this.txtBDesc);
			this.tabPAsso.Controls.Add(this.txtBExt);
			this.tabPAsso.Controls.Add(this.lblCMenu);
			this.tabPAsso.Controls.Add(this.lblAsso);
			this.tabPAsso.Controls.Add(this.lblStatus);
			this.tabPAsso.Controls.Add(this.lblDesc);
			this.tabPAsso.Controls.Add(this.lblExt0);
			this.tabPAsso.Controls.Add(this.treeVAsso);
			this.tabPAsso.Name = "tabPAsso";
			this.tabPAsso.UseVisualStyleBackColor = true;
			this.tabPAsso.Resize += new System.EventHandler(this.tabPAsso_Resize);
			// 
			// btnAssoCMenu
			// 
			resources.ApplyResources(this.btnAssoCMenu, "btnAssoCMenu");
			this.btnAssoCMenu.Name = "btnAssoCMenu";
			this.btnAssoCMenu.UseVisualStyleBackColor = true;
			this.btnAssoCMenu.Click += new System.EventHandler(this.btnAssoCMenu_Click);
			// 
			// btnAllDele
			// 
			resources.ApplyResources(this.btnAllDele, "btnAllDele");
			this.btnAllDele.Name = "btnAllDele";
			this.btnAllDele.UseVisualStyleBackColor = true;
			this.btnAllDele.Click += new System.EventHandler(this.btnAllDele_Click);
			// 
			// btnCMenuDele
			// 
			resources.ApplyResources(this.btnCMenuDele, "btnCMenuDele");
			this.btnCMenuDele.Name = "btnCMenuDele";
			this.btnCMenuDele.UseVisualStyleBackColor = true;
			this.btnCMenuDele.Click += new System.EventHandler(this.btnCMenuDele_Click);
			// 
			// btnCMenuAdd
			// 
			resources.ApplyResources(this.btnCMenuAdd, "btnCMenuAdd");
			this.btnCMenuAdd.Name = "btnCMenuAdd";
			this.btnCMenuAdd.UseVisualStyleBackColor = true;
			this.btnCMenuAdd.Click += new System.EventHandler(this.btnCMenuAdd_Click);
			// 
			// btnAssoDele
			// 
			resources.ApplyResources(this.btnAssoDele, "btnAssoDele");
			this.btnAssoDele.Name = "btnAssoDele";
			this.btnAssoDele.UseVisualStyleBackColor = true;
			this.btnAssoDele.Click += new System.EventHandler(this.btnAssoDele_Click);
			// 
			// btnAssoAdd
			// 
			resources.ApplyResources(this.btnAssoAdd, "btnAssoAdd");
			this.btnAssoAdd.Name = "btnAssoAdd";
			this.btnAssoAdd.UseVisualStyleBackColor = true;
			this.btnAssoAdd.Click += new System.EventHandler(this.btnAssoAdd_Click);
			// 
			// txtBStatus
			// 
			resources.ApplyResources(this.txtBStatus, "txtBStatus");
			this.txtBStatus.Name = "txtBStatus";
			this.txtBStatus.ReadOnly = true;
			// 
			// txtBDesc
			// 
			resources.ApplyResources(this.txtBDesc, "txtBDesc");
			this.txtBDesc.Name = "txtBDesc";
			this.txtBDesc.ReadOnly = true;
			// 
			// txtBExt
			// 
			resources.ApplyResources(this.txtBExt, "txtBExt");
			this.txtBExt.Name = "txtBExt";
			this.txtBExt.ReadOnly = true;
			// 
			// lblCMenu
			// 
			resources.ApplyResources(this.lblCMenu, "lblCMenu");
			this.lblCMenu.Name = "lblCMenu";
			// 
			// lblAsso
			// 
			resources.ApplyResources(this.lblAsso, "lblAsso");
			this.lblAsso.Name = "lblAsso";
			// 
			// lblStatus
			// 
			resources.ApplyResources(this.lblStatus, "lblStatus");
			this.lblStatus.Name = "lblStatus";
			// 
			// lblDesc
			// 
			resources.ApplyResources(this.lblDesc, "lblDesc");
			this.lblDesc.Name = "lblDesc";
			// 
			// lblExt0
			// 
			resources.ApplyResources(this.lblExt0, "lblExt0");
			this.lblExt0.Name = "lblExt0";
			// 
			// treeVAsso
			// 
			resources.ApplyResources(this.treeVAsso, "treeVAsso");
			this.treeVAsso.Name = "treeVAsso";
			this.treeVAsso.Nodes.AddRange(new TreeNode[] {
			((TreeNode)(resources.GetObject("treeVAsso.Nodes"))),
			((TreeNode)(resources.GetObject("treeVAsso.Nodes1"))),
			((TreeNode)(resources.GetObject("treeVAsso.Nodes2"))),
			((TreeNode)(resources.GetObject("treeVAsso.Nodes3"))),
			((TreeNode)(resources.GetObject("treeVAsso.Nodes4"))),
			((TreeNode)(resources.GetObject("treeVAsso.Nodes5"))),
			((TreeNode)(resources.GetObject("treeVAsso.Nodes6")))});
			this.treeVAsso.AfterSelect += new TreeViewEventHandler(this.treeVAsso_AfterSelect);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPAsso);
			this.tabControl1.Controls.Add(this.tabPSet);
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabPSet
			// 
			resources.ApplyResources(this.tabPSet, "tabPSet");
			this.tabPSet.Controls.Add(this.btnFont);
			this.tabPSet.Controls.Add(this.cmBLang);
			this.tabPSet.Controls.Add(this.lblLang);
			this.tabPSet.Controls.Add(this.btnAbout);
			this.tabPSet.Name = "tabPSet";
			this.tabPSet.UseVisualStyleBackColor = true;
			this.tabPSet.Resize += new System.EventHandler(this.tabPSet_Resize);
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
			this.cmBLang.DropDownStyle = ComboBoxStyle.DropDownList;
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
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.tabControl1);
			this.Name = "FormMain";
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.MouseWheel += new MouseEventHandler(this.FormMain_MouseWheel);
			this.Move += new System.EventHandler(this.FormMain_Move);
			this.Resize += new System.EventHandler(this.FormMain_Resize);
			this.tabPAsso.ResumeLayout(false);
			this.tabPAsso.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPSet.ResumeLayout(false);
			this.tabPSet.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
