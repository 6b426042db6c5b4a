/*
 * Edits named overlay presets. A sorted list shows the keys of m_overSetting.dic, and each preset
 * holds an ordered list of overlay items. Selecting a preset copies its items into m_lstOverlay.
 * The move, delete and add handlers change only that copy, call taint, and redraw lstBOverlay
 * through updateOverlay. Preset new, copy, rename and delete write to the dictionary at once.
 * dicLstOverlayByStr, strCurMod and strPreset must be set before the dialog loads, because Load
 * builds the preset list and the first selection from them.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
#endregion
namespace dcm_setting {
	/// <summary>
	/// Dialog that edits overlay presets held in m_overSetting.dic, keyed by preset name. Edits go
	/// to a working list and reach the dictionary only through btnModUpdate_Click or OK.
	/// </summary>
	public class FormOverlayPreset : Form {
		 private System.ComponentModel.IContainer components;
		  private System.Windows.Forms.GroupBox grpBStd;
		  /// <summary>
		  /// Item 0 is a heading line, and item n+1 shows m_aeleStd[n].
		  /// </summary>
		  private System.Windows.Forms.ComboBox cmBTag;
		  private System.Windows.Forms.Label label2;
		  private System.Windows.Forms.ComboBox cmBGrp;
		  private System.Windows.Forms.Label label1;
		  private System.Windows.Forms.GroupBox groupBox1;
		  private System.Windows.Forms.Label label3;
		  private System.Windows.Forms.Label label4;
		  /// <summary>
		  /// Hexadecimal entry limited to 0 through 0xFFFF, like numGrpFree below.
		  /// </summary>
		  private System.Windows.Forms.NumericUpDown numTagFree;
		  private System.Windows.Forms.NumericUpDown numGrpFree;
		  private System.Windows.Forms.Label label11;
		  private System.Windows.Forms.Label label12;
		  private System.Windows.Forms.Label label14;
		  /// <summary>
		  /// Rows follow m_lstOverlay one for one, because updateOverlay rebuilds them in list
		  /// order.
		  /// </summary>
		  private System.Windows.Forms.ListBox lstBOverlay;
		  private System.Windows.Forms.Button btnOverUp;
		  private System.Windows.Forms.Button btnOverDn;
		  private System.Windows.Forms.Button btnOverDel;
		  private System.Windows.Forms.Button btnAddColExp;
		  private System.Windows.Forms.Button btnAddSlice;
		  private System.Windows.Forms.Button btnAddFileName;
		  private System.Windows.Forms.Button btnAddWlwwMag;
		  private System.Windows.Forms.Button btnAddStdTag;
		  private System.Windows.Forms.Button btnAddFreeTag;
		  private System.Windows.Forms.Button btnOk;
		  private System.Windows.Forms.Button btnCancel;
		  private System.Windows.Forms.Label label5;
		  /// <summary>
		  /// Sorted, so a name's row index can shift whenever the list is rebuilt.
		  /// </summary>
		  private System.Windows.Forms.ListBox lstBMod;
		  private System.Windows.Forms.Button btnModUpdate;
		  private System.Windows.Forms.Button btnModDel;
		  private System.Windows.Forms.Button btnModRename;
		  private System.Windows.Forms.Button btnModCopy;
		  private System.Windows.Forms.Button btnModNew;
		  private System.Windows.Forms.Label label15;
		  private System.Windows.Forms.TextBox txtBModNew;
		  private System.Windows.Forms.Label label6;
		  private System.Windows.Forms.TextBox txtBModCur;
		  private System.Windows.Forms.Button btnAddComTag;
		  private System.Windows.Forms.GroupBox groupBox6;
		  private System.Windows.Forms.ComboBox cmBTagCom;
		  private System.Windows.Forms.Label label7;
		  private System.Windows.Forms.Label label10;
		  private System.Windows.Forms.Label label9;
		  private System.Windows.Forms.Label label8;
		  private System.Windows.Forms.Label label13;
		  private System.Windows.Forms.Label label16;
		  private System.Windows.Forms.Button btnAddFov;
		  private System.Windows.Forms.Label label17;
		  private System.Windows.Forms.Label label18;
		  private System.Windows.Forms.Label label19;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOverlayPreset));
			this.grpBStd = new System.Windows.Forms.GroupBox();
			this.cmBTag = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cmBGrp = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.numTagFree = new System.Windows.Forms.NumericUpDown();
			this.numGrpFree = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.lstBOverlay = new System.Windows.Forms.ListBox();
			this.btnOverUp = new System.Windows.Forms.Button();
			this.btnOverDn = new System.Windows.Forms.Button();
			this.btnOverDel = new System.Windows.Forms.Button();
			this.btnAddColExp = new System.Windows.Forms.Button();
			this.btnAddSlice = new System.Windows.Forms.Button();
			this.btnAddFileName = new System.Windows.Forms.Button();
			this.btnAddWlwwMag = new System.Windows.Forms.Button();
			this.btnAddStdTag = new System.Windows.Forms.Button();
			this.btnAddFreeTag = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.lstBMod = new System.Windows.Forms.ListBox();
			this.btnModUpdate = new System.Windows.Forms.Button();
			this.btnModDel = new System.Windows.Forms.Button();
			this.btnModRename = new System.Windows.Forms.Button();
			this.btnModCopy = new System.Windows.Forms.Button();
			this.btnModNew = new System.Windows.Forms.Button();
			this.label15 = new System.Windows.Forms.Label();
			this.txtBModNew = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtBModCur = new System.Windows.Forms.TextBox();
			this.btnAddComTag = new System.Windows.Forms.Button();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.cmBTagCom = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.btnAddFov = new System.Windows.Forms.Button();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.grpBStd.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numTagFree)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numGrpFree)).BeginInit();
			this.groupBox6.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpBStd
			// 
			resources.ApplyResources(this.grpBStd, "grpBStd");
			this.grpBStd.Controls.Add(this.cmBTag);
			this.grpBStd.Controls.Add(this.label2);
			this.grpBStd.Controls.Add(this.cmBGrp);
			this.grpBStd.Controls.Add(this.label1);
			this.grpBStd.Name = "grpBStd";
			this.grpBStd.TabStop = false;
			// 
			// cmBTag
			// 
			resources.ApplyResources(this.cmBTag, "cmBTag");
			this.cmBTag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmBTag.FormattingEnabled = true;
			this.cmBTag.Name = "cmBTag";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// cmBGrp
			// 
			resources.ApplyResources(this.cmBGrp, "cmBGrp");
			this.cmBGrp.DisplayMember = "0";
			this.cmBGrp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmBGrp.FormattingEnabled = true;
			this.cmBGrp.Items.AddRange(new object[] {
									resources.GetString("cmBGrp.Items"),
									resources.GetString("cmBGrp.Items1"),
									resources.GetString("cmBGrp.Items2"),
									resources.GetString("cmBGrp.Items3"),
									resources.GetString("cmBGrp.Items4"),
									resources.GetString("cmBGrp.Items5"),
									resources.GetString("cmBGrp.Items6"),
									resources.GetString("cmBGrp.Items7"),
									resources.GetString("cmBGrp.Items8"),
									resources.GetString("cmBGrp.Items9"),
									resources.GetString("cmBGrp.Items10"),
									resources.GetString("cmBGrp.Items11"),
									resources.GetString("cmBGrp.Items12"),
									resources.GetString("cmBGrp.Items13"),
									resources.GetString("cmBGrp.Items14"),
									resources.GetString("cmBGrp.Items15"),
									resources.GetString("cmBGrp.Items16"),
									resources.GetString("cmBGrp.Items17"),
									resources.GetString("cmBGrp.Items18"),
									resources.GetString("cmBGrp.Items19"),
									resources.GetString("cmBGrp.Items20"),
									resources.GetString("cmBGrp.Items21"),
									resources.GetString("cmBGrp.Items22"),
									resources.GetString("cmBGrp.Items23"),
									resources.GetString("cmBGrp.Items24"),
									resources.GetString("cmBGrp.Items25"),
									resources.GetString("cmBGrp.Items26"),
									resources.GetString("cmBGrp.Items27"),
									resources.GetString("cmBGrp.Items28"),
									resources.GetString("cmBGrp.Items29"),
									resources.GetString("cmBGrp.Items30"),
									resources.GetString("cmBGrp.Items31"),
									resources.GetString("cmBGrp.Items32"),
									resources.GetString("cmBGrp.Items33"),
									resources.GetString("cmBGrp.Items34"),
									resources.GetString("cmBGrp.Items35"),
									resources.GetString("cmBGrp.Items36"),
									resources.GetString("cmBGrp.Items37"),
									resources.GetString("cmBGrp.Items38"),
									resources.GetString("cmBGrp.Items39"),
									resources.GetString("cmBGrp.Items40"),
									resources.GetString("cmBGrp.Items41"),
									resources.GetString("cmBGrp.Items42"),
									resources.GetString("cmBGrp.Items43"),
									resources.GetString("cmBGrp.Items44"),
									resources.GetString("cmBGrp.Items45"),
									resources.GetString("cmBGrp.Items46"),
									resources.GetString("cmBGrp.Items47"),
									resources.GetString("cmBGrp.Items48"),
									resources.GetString("cmBGrp.Items49"),
									resources.GetString("cmBGrp.Items50"),
									resources.GetString("cmBGrp.Items51"),
									resources.GetString("cmBGrp.Items52"),
									resources.GetString("cmBGrp.Items53"),
									resources.GetString("cmBGrp.Items54"),
									resources.GetString("cmBGrp.Items55")});
			this.cmBGrp.Name = "cmBGrp";
			this.cmBGrp.SelectedIndexChanged += new System.EventHandler(this.cmBGrp_SelectedIndexChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.numTagFree);
			this.groupBox1.Controls.Add(this.numGrpFree);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// numTagFree
			// 
			resources.ApplyResources(this.numTagFree, "numTagFree");
			this.numTagFree.Hexadecimal = true;
			this.numTagFree.Maximum = new decimal(new int[] {
									65535,
									0,
									0,
									0});
			this.numTagFree.Name = "numTagFree";
			// 
			// numGrpFree
			// 
			resources.ApplyResources(this.numGrpFree, "numGrpFree");
			this.numGrpFree.Hexadecimal = true;
			this.numGrpFree.Maximum = new decimal(new int[] {
									65535,
									0,
									0,
									0});
			this.numGrpFree.Name = "numGrpFree";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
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
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			// 
			// lstBOverlay
			// 
			resources.ApplyResources(this.lstBOverlay, "lstBOverlay");
			this.lstBOverlay.FormattingEnabled = true;
			this.lstBOverlay.Name = "lstBOverlay";
			// 
			// btnOverUp
			// 
			resources.ApplyResources(this.btnOverUp, "btnOverUp");
			this.btnOverUp.Name = "btnOverUp";
			this.btnOverUp.UseVisualStyleBackColor = true;
			this.btnOverUp.Click += new System.EventHandler(this.btnOverUp_Click);
			// 
			// btnOverDn
			// 
			resources.ApplyResources(this.btnOverDn, "btnOverDn");
			this.btnOverDn.Name = "btnOverDn";
			this.btnOverDn.UseVisualStyleBackColor = true;
			this.btnOverDn.Click += new System.EventHandler(this.btnOverDn_Click);
			// 
			// btnOverDel
			// 
			resources.ApplyResources(this.btnOverDel, "btnOverDel");
			this.btnOverDel.Name = "btnOverDel";
			this.btnOverDel.UseVisualStyleBackColor = true;
			this.btnOverDel.Click += new System.EventHandler(this.btnOverDel_Click);
			// 
			// btnAddColExp
			// 
			resources.ApplyResources(this.btnAddColExp, "btnAddColExp");
			this.btnAddColExp.Name = "btnAddColExp";
			this.btnAddColExp.UseVisualStyleBackColor = true;
			this.btnAddColExp.Click += new System.EventHandler(this.btnAddColExp_Click);
			// 
			// btnAddSlice
			// 
			resources.ApplyResources(this.btnAddSlice, "btnAddSlice");
			this.btnAddSlice.Name = "btnAddSlice";
			this.btnAddSlice.UseVisualStyleBackColor = true;
			this.btnAddSlice.Click += new System.EventHandler(this.btnAddSliceNo_Click);
			// 
			// btnAddFileName
			// 
			resources.ApplyResources(this.btnAddFileName, "btnAddFileName");
			this.btnAddFileName.Name = "btnAddFileName";
			this.btnAddFileName.UseVisualStyleBackColor = true;
			this.btnAddFileName.Click += new System.EventHandler(this.btnAddFileName_Click);
			// 
			// btnAddWlwwMag
			// 
			resources.ApplyResources(this.btnAddWlwwMag, "btnAddWlwwMag");
			this.btnAddWlwwMag.Name = "btnAddWlwwMag";
			this.btnAddWlwwMag.UseVisualStyleBackColor = true;
			this.btnAddWlwwMag.Click += new System.EventHandler(this.btnAddWlwwMag_Click);
			// 
			// btnAddStdTag
			// 
			resources.ApplyResources(this.btnAddStdTag, "btnAddStdTag");
			this.btnAddStdTag.Name = "btnAddStdTag";
			this.btnAddStdTag.UseVisualStyleBackColor = true;
			this.btnAddStdTag.Click += new System.EventHandler(this.btnAddStdTag_Click);
			// 
			// btnAddFreeTag
			// 
			resources.ApplyResources(this.btnAddFreeTag, "btnAddFreeTag");
			this.btnAddFreeTag.Name = "btnAddFreeTag";
			this.btnAddFreeTag.UseVisualStyleBackColor = true;
			this.btnAddFreeTag.Click += new System.EventHandler(this.btnAddFreeTag_Click);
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
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// lstBMod
			// 
			resources.ApplyResources(this.lstBMod, "lstBMod");
			this.lstBMod.FormattingEnabled = true;
			this.lstBMod.Name = "lstBMod";
			this.lstBMod.Sorted = true;
			this.lstBMod.SelectedIndexChanged += new System.EventHandler(this.lstBMod_SelectedIndexChanged);
			// 
			// btnModUpdate
			// 
			resources.ApplyResources(this.btnModUpdate, "btnModUpdate");
			this.btnModUpdate.Name = "btnModUpdate";
			this.btnModUpdate.UseVisualStyleBackColor = true;
			this.btnModUpdate.Click += new System.EventHandler(this.btnModUpdate_Click);
			// 
			// btnModDel
			// 
			resources.ApplyResources(this.btnModDel, "btnModDel");
			this.btnModDel.Name = "btnModDel";
			this.btnModDel.UseVisualStyleBackColor = true;
			this.btnModDel.Click += new System.EventHandler(this.btnModDel_Click);
			// 
			// btnModRename
			// 
			resources.ApplyResources(this.btnModRename, "btnModRename");
			this.btnModRename.Name = "btnModRename";
			this.btnModRename.UseVisualStyleBackColor = true;
			this.btnModRename.Click += new System.EventHandler(this.btnRenameMod_Click);
			// 
			// btnModCopy
			// 
			resources.ApplyResources(this.btnModCopy, "btnModCopy");
			this.btnModCopy.Name = "btnModCopy";
			this.btnModCopy.UseVisualStyleBackColor = true;
			this.btnModCopy.Click += new System.EventHandler(this.btnCopyMod_Click);
			// 
			// btnModNew
			// 
			resources.ApplyResources(this.btnModNew, "btnModNew");
			this.btnModNew.Name = "btnModNew";
			this.btnModNew.UseVisualStyleBackColor = true;
			this.btnModNew.Click += new System.EventHandler(this.btnNewMod_Click);
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			// 
			// txtBModNew
			// 
			resources.ApplyResources(this.txtBModNew, "txtBModNew");
			this.txtBModNew.Name = "txtBModNew";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// txtBModCur
			// 
			resources.ApplyResources(this.txtBModCur, "txtBModCur");
			this.txtBModCur.Name = "txtBModCur";
			this.txtBModCur.ReadOnly = true;
			// 
			// btnAddComTag
			// 
			resources.ApplyResources(this.btnAddComTag, "btnAddComTag");
			this.btnAddComTag.Name = "btnAddComTag";
			this.btnAddComTag.UseVisualStyleBackColor = true;
			this.btnAddComTag.Click += new System.EventHandler(this.btnAddComTag_Click);
			// 
			// groupBox6
			// 
			resources.ApplyResources(this.groupBox6, "groupBox6");
			this.groupBox6.Controls.Add(this.cmBTagCom);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.TabStop = false;
			// 
			// cmBTagCom
			// 
			resources.ApplyResources(this.cmBTagCom, "cmBTagCom");
			this.cmBTagCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmBTagCom.FormattingEnabled = true;
			this.cmBTagCom.Items.AddRange(new object[] {
									resources.GetString("cmBTagCom.Items"),
									resources.GetString("cmBTagCom.Items1"),
									resources.GetString("cmBTagCom.Items2"),
									resources.GetString("cmBTagCom.Items3"),
									resources.GetString("cmBTagCom.Items4"),
									resources.GetString("cmBTagCom.Items5"),
									resources.GetString("cmBTagCom.Items6"),
									resources.GetString("cmBTagCom.Items7"),
									resources.GetString("cmBTagCom.Items8"),
									resources.GetString("cmBTagCom.Items9"),
									resources.GetString("cmBTagCom.Items10"),
									resources.GetString("cmBTagCom.Items11"),
									resources.GetString("cmBTagCom.Items12"),
									resources.GetString("cmBTagCom.Items13"),
									resources.GetString("cmBTagCom.Items14"),
									resources.GetString("cmBTagCom.Items15"),
									resources.GetString("cmBTagCom.Items16"),
									resources.GetString("cmBTagCom.Items17"),
									resources.GetString("cmBTagCom.Items18"),
									resources.GetString("cmBTagCom.Items19"),
									resources.GetString("cmBTagCom.Items20"),
									resources.GetString("cmBTagCom.Items21"),
									resources.GetString("cmBTagCom.Items22"),
									resources.GetString("cmBTagCom.Items23"),
									resources.GetString("cmBTagCom.Items24"),
									resources.GetString("cmBTagCom.Items25"),
									resources.GetString("cmBTagCom.Items26"),
									resources.GetString("cmBTagCom.Items27"),
									resources.GetString("cmBTagCom.Items28"),
									resources.GetString("cmBTagCom.Items29"),
									resources.GetString("cmBTagCom.Items30"),
									resources.GetString("cmBTagCom.Items31"),
									resources.GetString("cmBTagCom.Items32"),
									resources.GetString("cmBTagCom.Items33"),
									resources.GetString("cmBTagCom.Items34"),
									resources.GetString("cmBTagCom.Items35"),
									resources.GetString("cmBTagCom.Items36"),
									resources.GetString("cmBTagCom.Items37"),
									resources.GetString("cmBTagCom.Items38"),
									resources.GetString("cmBTagCom.Items39"),
									resources.GetString("cmBTagCom.Items40"),
									resources.GetString("cmBTagCom.Items41"),
									resources.GetString("cmBTagCom.Items42"),
									resources.GetString("cmBTagCom.Items43"),
									resources.GetString("cmBTagCom.Items44"),
									resources.GetString("cmBTagCom.Items45"),
									resources.GetString("cmBTagCom.Items46"),
									resources.GetString("cmBTagCom.Items47"),
									resources.GetString("cmBTagCom.Items48"),
									resources.GetString("cmBTagCom.Items49"),
									resources.GetString("cmBTagCom.Items50"),
									resources.GetString("cmBTagCom.Items51"),
									resources.GetString("cmBTagCom.Items52"),
									resources.GetString("cmBTagCom.Items53"),
									resources.GetString("cmBTagCom.Items54"),
									resources.GetString("cmBTagCom.Items55"),
									resources.GetString("cmBTagCom.Items56"),
									resources.GetString("cmBTagCom.Items57"),
									resources.GetString("cmBTagCom.Items58"),
									resources.GetString("cmBTagCom.Items59"),
									resources.GetString("cmBTagCom.Items60"),
									resources.GetString("cmBTagCom.Items61"),
									resources.GetString("cmBTagCom.Items62"),
									resources.GetString("cmBTagCom.Items63"),
									resources.GetString("cmBTagCom.Items64"),
									resources.GetString("cmBTagCom.Items65"),
									resources.GetString("cmBTagCom.Items66"),
									resources.GetString("cmBTagCom.Items67"),
									resources.GetString("cmBTagCom.Items68"),
									resources.GetString("cmBTagCom.Items69"),
									resources.GetString("cmBTagCom.Items70"),
									resources.GetString("cmBTagCom.Items71"),
									resources.GetString("cmBTagCom.Items72"),
									resources.GetString("cmBTagCom.Items73"),
									resources.GetString("cmBTagCom.Items74")});
			this.cmBTagCom.Name = "cmBTagCom";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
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
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// label16
			// 
			resources.ApplyResources(this.label16, "label16");
			this.label16.Name = "label16";
			// 
			// btnAddFov
			// 
			resources.ApplyResources(this.btnAddFov, "btnAddFov");
			this.btnAddFov.Name = "btnAddFov";
			this.btnAddFov.UseVisualStyleBackColor = true;
			this.btnAddFov.Click += new System.EventHandler(this.btnAddFov_Click);
			// 
			// label17
			// 
			resources.ApplyResources(this.label17, "label17");
			this.label17.Name = "label17";
			// 
			// label18
			// 
			resources.ApplyResources(this.label18, "label18");
			this.label18.Name = "label18";
			// 
			// label19
			// 
			resources.ApplyResources(this.label19, "label19");
			this.label19.Name = "label19";
			// 
			// FormOverlayPreset
			// 
			resources.ApplyResources(this, "$this");
			this.AcceptButton = this.btnOk;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.label16);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.txtBModCur);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.txtBModNew);
			this.Controls.Add(this.btnModDel);
			this.Controls.Add(this.btnModRename);
			this.Controls.Add(this.btnModCopy);
			this.Controls.Add(this.btnModNew);
			this.Controls.Add(this.btnModUpdate);
			this.Controls.Add(this.lstBMod);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.groupBox6);
			this.Controls.Add(this.btnAddFreeTag);
			this.Controls.Add(this.btnAddFov);
			this.Controls.Add(this.btnAddComTag);
			this.Controls.Add(this.btnAddStdTag);
			this.Controls.Add(this.btnAddWlwwMag);
			this.Controls.Add(this.btnAddFileName);
			this.Controls.Add(this.btnAddSlice);
			this.Controls.Add(this.btnAddColExp);
			this.Controls.Add(this.btnOverDel);
			this.Controls.Add(this.btnOverDn);
			this.Controls.Add(this.btnOverUp);
			this.Controls.Add(this.lstBOverlay);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.grpBStd);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormOverlayPreset";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormOverlayPreset_FormClosing);
			this.Load += new System.EventHandler(this.FormOverlayPreset_Load);
			this.grpBStd.ResumeLayout(false);
			this.grpBStd.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numTagFree)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numGrpFree)).EndInit();
			this.groupBox6.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Used as the caption of every message box.
		/// </summary>
		private string			m_strApp;
		/// <summary>
		/// The preset dictionary, edited in place by the new, copy, rename, delete and update
		/// handlers.
		/// </summary>
		private OverlaySetting	m_overSetting;
		/// <summary>
		/// Working copy of the selected preset's items; it reaches the dictionary only through
		/// btnModUpdate_Click.
		/// </summary>
		private List<OverlayItem>	m_lstOverlay;
		/// <summary>
		/// Elements of the group last chosen in cmBGrp, in the same order as cmBTag's rows after
		/// the heading.
		/// </summary>
		private dcm_lib.dcmEleStd[]	m_aeleStd;
		/// <summary>
		/// Index of the preset whose items are loaded. It is -1 until the first selection and is
		/// used to restore the selection when the user keeps edits.
		/// </summary>
		private int		m_iIdxModPrev;
		private bool	m_isDirty;
		private string	m_strPreset;	// the preset which was selected before open this form
		/// <summary>
		/// Starts with an empty setting that the caller replaces through dicLstOverlayByStr before
		/// Load runs.
		/// </summary>
		public FormOverlayPreset(string strAppArg) {
			m_strApp			= strAppArg;
			InitializeComponent();
			m_overSetting		= new OverlaySetting();
			m_lstOverlay		= new List<OverlayItem>();
			m_iIdxModPrev		= -1;
			m_isDirty			= false;
		}
		/// <summary>
		/// Hands out the same object the handlers change, so preset additions, renames and
		/// deletions are seen through it even after Cancel.
		/// </summary>
		public OverlaySetting dicLstOverlayByStr {
			get { return m_overSetting; }
			set { m_overSetting = value; }
		}
		void FormOverlayPreset_Load(object sender, EventArgs e) {
			try {
				// Index 0 makes cmBGrp_SelectedIndexChanged return early, so cmBTag stays empty
				// until a real group is picked.
				cmBGrp.SelectedIndex	= 0;
				cmBTagCom.SelectedIndex	= 0;
				updateModality();

				// Choice order is the remembered preset, then strCurMod, then "default". If none
				// of these is in the list, nothing is selected and the overlay list stays empty.
				if(null != m_strPreset && 0 < m_strPreset.Length && lstBMod.Items.Contains(m_strPreset)) {
					txtBModCur.Text = m_strPreset;
				} else if(0 < txtBModCur.Text.Length && lstBMod.Items.Contains(txtBModCur.Text)) {
					txtBModCur.Text = txtBModCur.Text;
				} else {
					txtBModCur.Text = "default";
				}
				// IndexOf gives -1 when the name is absent, and the range check then skips
				// selection.
				int	i	= lstBMod.Items.IndexOf(txtBModCur.Text);
				if(0 <= i && i < lstBMod.Items.Count) {
					// Raises lstBMod_SelectedIndexChanged, which loads that preset's items into
					// the working list.
					lstBMod.SelectedIndex = i;
				}
				// Loading a preset is not an edit.
				m_isDirty	= false;
			} catch(Exception ex) {
				errMsgBox(this, ex);
			}
		}
		/// <summary>
		/// Answering No cancels the close. The selected name is still saved to m_strPreset in that
		/// case.
		/// </summary>
		void FormOverlayPreset_FormClosing(object sender, FormClosingEventArgs e) {
			try {
			if(0 <= m_iIdxModPrev && m_isDirty) {
				if(DialogResult.Yes != MessageBox.Show(this, FormOverlayPreset_str.ASK_DISCARD_CHANGE, m_strApp, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2)) {
					e.Cancel	= true;
				}
			}
			// Remembered so that the next Load, through strPreset, reselects the same preset.
			if(null != lstBMod.SelectedItem) {
				m_strPreset	= lstBMod.SelectedItem.ToString();
			}
			} catch(Exception ex) {
				errMsgBox(this, ex);
			}
		}
		/// <summary>
		/// A null assignment is ignored and keeps the current text. Load uses this text as its
		/// second choice.
		/// </summary>
		public string strCurMod {
			get { return txtBModCur.Text; }
			set {
				if(null != value) {
					txtBModCur.Text = value;
				}
			}
		}
		public string strPreset {
			get { return m_strPreset; }
			set { m_strPreset = value; }
		}
		/// <summary>
		/// Returns null after showing a message when no preset is selected or its name is missing
		/// from the dictionary.
		/// </summary>
		string getStrModSelected() {
			// The second test covers an index left past the end after the items change.
			if(lstBMod.SelectedIndex < 0 || lstBMod.Items.Count <= lstBMod.SelectedIndex) {
				MessageBox.Show(this, FormOverlayPreset_str.getStrModSelected_NotSelected, m_strApp);
				lstBMod.Focus();
				return null;
			}
			string	strMod	= lstBMod.SelectedItem.ToString();
			if(!m_overSetting.dic.ContainsKey(strMod)) {
				MessageBox.Show(this, FormOverlayPreset_str.getStrModSelected_Error, m_strApp);
				return null;
			}
			return strMod;
		}
		/// <summary>
		/// Returns null after a prompt when the text is blank. For example, "   " trims to an empty
		/// string and is rejected.
		/// </summary>
		string getStrModNew() {
			// New names are upper-cased and trimmed before the duplicate check, so "ct " and "CT"
			// both become "CT".
			string	strModNew	= txtBModNew.Text.ToUpper().Trim();
			if(strModNew.Length < 1) {
				MessageBox.Show(this, FormOverlayPreset_str.getStrModNew_NotInputed, m_strApp);
				txtBModNew.Focus();
				return null;
			}
			return strModNew;
		}
		/// <summary>
		/// Returns true, after telling the user, when the name is already a key.
		/// </summary>
		bool checkModAlready(string strModArg) {
			// Callers pass only non-null results of getStrModNew.
			if(null == strModArg)	throw new ArgumentNullException("strModArg");
			if(m_overSetting.dic.ContainsKey(strModArg)) {
				MessageBox.Show(this, string.Format(FormOverlayPreset_str.checkModAlready_Dup, strModArg), m_strApp);
				txtBModNew.Focus();
				return true;
			}
			return false;
		}
		/// <summary>
		/// Rebuilds the preset list from the dictionary keys and creates an empty setting if none
		/// was assigned.
		/// </summary>
		void updateModality() {
			// Load calls this, so a null assigned through dicLstOverlayByStr is replaced with an
			// empty setting.
			if(null == m_overSetting) {
				m_overSetting = new OverlaySetting();
			}
			lstBMod.Items.Clear();
			foreach(string str in m_overSetting.dic.Keys) {
				lstBMod.Items.Add(str);
			}
		}
		// return true if not found
		bool selectModality(string strModArg) {
			for(int i = 0; i < lstBMod.Items.Count; i++) {
				if(lstBMod.Items[i].ToString() == strModArg) {
					lstBMod.SelectedIndex = i;
					return false;
				}
			}
			return true;
		}
		void lstBMod_SelectedIndexChanged(object sender, EventArgs e) {
			try {
			// Re-entry guard. Restoring the old index below raises this event again, and this
			// check makes that second call return without prompting a second time.
			if(m_iIdxModPrev == lstBMod.SelectedIndex) {
				return;
			}
			if(0 <= m_iIdxModPrev && m_isDirty) {
				if(DialogResult.Yes != MessageBox.Show(this, FormOverlayPreset_str.ASK_DISCARD_CHANGE, m_strApp, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2)) {
					// The user declined to discard changes, so the selection goes back and the
					// working list keeps its edits.
					lstBMod.SelectedIndex	= m_iIdxModPrev;
					return;
				}
			}
			// Updated before the lookup, so a later change back to this index counts as no change.
			m_iIdxModPrev	= lstBMod.SelectedIndex;

			string	strModName = getStrModSelected();
			if(null == strModName) {
				return;
			}
			// This is the stored list. Only its items are copied below.
			List<OverlayItem>	listOverlay = m_overSetting.dic[strModName];
			// A new list, so moving or removing items does not alter the stored preset until it is
			// updated.
			m_lstOverlay	= new List<OverlayItem>();
			foreach(OverlayItem overlay in listOverlay) {
				m_lstOverlay.Add(overlay);
			}
			updateOverlay();
			} catch(Exception ex) {
				errMsgBox(this, ex);
			}
		}
		/// <summary>
		/// Deletes without asking. The rebuilt list has no selection, so later edits are refused
		/// until a preset is picked.
		/// </summary>
		void btnModDel_Click(object sender, EventArgs e) {
			try {
				string strMod = getStrModSelected();
				if(null == strMod)	return;

				m_overSetting.dic.Remove(strMod);
				updateModality();
			} catch(Exception ex) {
				errMsgBox(this, ex);
			}
		}
		/// <summary>
		/// Returns true when no preset is selected, in which case nothing is stored and m_isDirty
		/// stays set.
		/// </summary>
		bool btnModUpdate_Click() {
				string strMod = getStrModSelected();
				if(null == strMod)	return true;

				// A fresh list holding the working items, so later moves in m_lstOverlay do not
				// alter the stored preset.
				m_overSetting.dic[strMod] = new List<OverlayItem>(m_lstOverlay);
				m_isDirty = false;
				return false;
		}
		/// <summary>
		/// The returned flag is not needed here, because getStrModSelected has already told the
		/// user.
		/// </summary>
		void btnModUpdate_Click(object sender, EventArgs e) {
			try {
				btnModUpdate_Click();
			} catch(Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void btnNewMod_Click(object sender, EventArgs e) {
			try {
				string strModNew = getStrModNew();
				if(null == strModNew)		return;
				if(checkModAlready(strModNew))	return;

				List<OverlayItem>	listOverlay = new List<OverlayItem>();
				// Add cannot meet a duplicate here, because checkModAlready returned false.
				m_overSetting.dic.Add(strModNew, listOverlay);
				updateModality();

				// lstBMod is sorted, so the new entry's index is unknown and it is found by its
				// text.
				selectModality(strModNew);
			} catch(Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void btnCopyMod_Click(object sender, EventArgs e) {
			try {
				string strModNameSelected = getStrModSelected();
				if(null == strModNameSelected)	return;
				string strModNameNew = getStrModNew();
				if(null == strModNameNew)		return;
				if(checkModAlready(strModNameNew))	return;

				List<OverlayItem>	listOverlaySelected		= m_overSetting.dic[strModNameSelected];
				List<OverlayItem>	listOverlayNew	= new List<OverlayItem>();
				// The copy gets its own list holding the same items, so reordering one preset does
				// not reorder the other.
				foreach(OverlayItem overlay in listOverlaySelected) {
					listOverlayNew.Add(overlay);
				}
				m_overSetting.dic.Add(strModNameNew, listOverlayNew);
				updateModality();

				selectModality(strModNameNew);
			} catch(Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void btnRenameMod_Click(object sender, EventArgs e) {
			try {
				string strModNameSelected = getStrModSelected();
				if(null == strModNameSelected)	return;
				string strModNameNew = getStrModNew();
				if(null == strModNameNew)		return;
				if(checkModAlready(strModNameNew))	return;

				// The same list object moves to the new key. Remove comes before Add, and the new
				// name is already known not to be a key.
				List<OverlayItem>	listOverlaySelected = m_overSetting.dic[strModNameSelected];
				m_overSetting.dic.Remove(strModNameSelected);
				m_overSetting.dic.Add(strModNameNew, listOverlaySelected);
				updateModality();

				selectModality(strModNameNew);
			} catch(Exception ex) {
				errMsgBox(this, ex);
			}
		}
		/// <summary>
		/// Marks unsaved edits, so changing preset or closing the dialog asks before discarding
		/// them.
		/// </summary>
		void taint() {
			m_isDirty = true;
		}
		/// <summary>
		/// Returns true when no overlay item is selected.
		/// </summary>
		bool checkOverlaySelected() {
			if(lstBOverlay.SelectedIndex < 0) {
				MessageBox.Show(this, FormOverlayPreset_str.checkOverlaySelected_NotSelected, m_strApp);
				lstBOverlay.Focus();
				return true;
			}
			return false;

		}
		/// <summary>
		/// Clearing the rows drops the selection, so callers that want one set it again afterward.
		/// </summary>
		void updateOverlay() {
			lstBOverlay.Items.Clear();
			foreach(OverlayItem overlay in m_lstOverlay) {
				lstBOverlay.Items.Add(overlay.strExp);
			}
		}
		/// <summary>
		/// Example: with idx 2 the item is removed and reinserted at 1, and the selection follows
		/// it to row 1.
		/// </summary>
		void btnOverUp_Click(object sender, EventArgs e) {
			try {
				string strModSelected = getStrModSelected();
				if(null == strModSelected)	return;

				if(checkOverlaySelected())	return;

				int		idx = lstBOverlay.SelectedIndex;
				// Index 0 cannot move up.
				if(idx < 1 || m_lstOverlay.Count <= idx) {
					return;
				}
				taint();
				OverlayItem	overlay	= m_lstOverlay[idx];
				m_lstOverlay.RemoveAt(idx);
				idx--;
				m_lstOverlay.Insert(idx, overlay);

				updateOverlay();
				lstBOverlay.SelectedIndex	= idx;
			} catch(Exception ex) {
				errMsgBox(this, ex);
			}
		}
		/// <summary>
		/// Example: with three items and idx 1 the item moves to 2. With idx 2, Count-1 &lt;= idx
		/// holds and nothing moves.
		/// </summary>
		void btnOverDn_Click(object sender, EventArgs e) {
			try {
				string strModSelected = getStrModSelected();
				if(null == strModSelected)	return;

				if(checkOverlaySelected())	return;

				int		idx = lstBOverlay.SelectedIndex;
				// The last item cannot move down.
				if(idx < 0 || m_lstOverlay.Count-1 <= idx) {
					return;
				}
				taint();
				OverlayItem	overlay	= m_lstOverlay[idx];
				m_lstOverlay.RemoveAt(idx);
				idx++;
				m_lstOverlay.Insert(idx, overlay);

				updateOverlay();
				lstBOverlay.SelectedIndex	= idx;
			} catch(Exception ex) {
				errMsgBox(this, ex);
			}
		}
		/// <summary>
		/// After the rebuild no row is selected, so a second delete asks for a selection first.
		/// </summary>
		void btnOverDel_Click(object sender, EventArgs e) {
			try {
				string strModSelected = getStrModSelected();
				if(null == strModSelected)	return;

				if(checkOverlaySelected())	return;

				int		idx = lstBOverlay.SelectedIndex;
				if(idx < 0 || m_lstOverlay.Count <= idx) {
					return;
				}
				taint();

				m_lstOverlay.RemoveAt(idx);

				updateOverlay();
			} catch(Exception ex) {
				errMsgBox(this, ex);
			}
		}
		/// <summary>
		/// Appends a predefined item and selects it as the new last row, so the move and delete
		/// buttons act on it next.
		/// </summary>
		void btnAddColExp_Click(object sender, EventArgs e) {
			try {
				string strModSelected = getStrModSelected();
				if(null == strModSelected)	return;

				taint();
				m_lstOverlay.Add(OverlayItem.colExp);
				updateOverlay();
				lstBOverlay.SelectedIndex = lstBOverlay.Items.Count-1;
			} catch(Exception ex) {
				errMsgBox(this, ex);
			}
		}
		/// <summary>
		/// Same steps as btnAddColExp_Click with the slice item.
		/// </summary>
		void btnAddSliceNo_Click(object sender, EventArgs e) {
			try {
				string strModSelected = getStrModSelected();
				if(null == strModSelected)	return;

				taint();
				m_lstOverlay.Add(OverlayItem.sliceNoLoc);
				updateOverlay();
				lstBOverlay.SelectedIndex = lstBOverlay.Items.Count-1;
			} catch(Exception ex) {
				errMsgBox(this, ex);
			}
		}
		/// <summary>
		/// Same steps with the file name item.
		/// </summary>
		void btnAddFileName_Click(object sender, EventArgs e) {
			try {
				string strModSelected = getStrModSelected();
				if(null == strModSelected)	return;

				taint();
				m_lstOverlay.Add(OverlayItem.filename);
				updateOverlay();
				lstBOverlay.SelectedIndex = lstBOverlay.Items.Count-1;
			} catch(Exception ex) {
				errMsgBox(this, ex);
			}
		}
		/// <summary>
		/// Same steps with the window and magnification item.
		/// </summary>
		void btnAddWlwwMag_Click(object sender, EventArgs e) {
			try {
				string strModSelected = getStrModSelected();
				if(null == strModSelected)	return;

				taint();
				m_lstOverlay.Add(OverlayItem.wlwwMag);
				updateOverlay();
				lstBOverlay.SelectedIndex = lstBOverlay.Items.Count-1;
			} catch(Exception ex) {
				errMsgBox(this, ex);
			}
		}
		/// <summary>
		/// Same steps with the field-of-view item.
		/// </summary>
		void btnAddFov_Click(object sender, EventArgs e) {
			try {
				string strModSelected = getStrModSelected();
				if(null == strModSelected)	return;

				taint();
				m_lstOverlay.Add(OverlayItem.fovImgSz);
				updateOverlay();
				lstBOverlay.SelectedIndex = lstBOverlay.Items.Count-1;
			} catch(Exception ex) {
				errMsgBox(this, ex);
			}
		}

		void btnAddComTag_Click(object sender, EventArgs e) {
			try {
				string	strModSelected = getStrModSelected();
				if(null == strModSelected)	return;
				string	str = (string)cmBTagCom.SelectedItem;
				// Expects group hex digits at positions 1-4 and element hex digits at positions
				// 6-9, so at least 12 characters. Entries starting with '-' or a space are
				// ignored.
				if(null == str || str.Length < 12)			return;
				if('-' == str[0] || ' ' == str[0])			return;

				// Example: for text "(0008,0060) x", Substring(1,4) gives "0008", which is 8, and
				// Substring(6,4) gives "0060", which is 0x60 or 96.
				string	strTagGrp = str.Substring(1, 4);
				string	strTagTag = str.Substring(6, 4);
				int		tagGrp	= 0;
				int		tagTag	= 0;
				// A part that does not parse as hex stays 0.
				try {	tagGrp = System.Convert.ToInt32(strTagGrp, 16);
				} catch {}
				try {	tagTag = System.Convert.ToInt32(strTagTag, 16);
				} catch {}

				taint();
				// Unlike the other add handlers, this one leaves the selection unset after the
				// redraw.
				m_lstOverlay.Add(new OverlayItem(tagGrp, tagTag));
				updateOverlay();
			} catch(Exception ex) {
				errMsgBox(this, ex);
			}
		}
		void btnAddStdTag_Click(object sender, EventArgs e) {
			try {
				string strModSelected = getStrModSelected();
				if(null == strModSelected)	return;

				// Item 0 of cmBTag is the FIRST_LINE_OF_LIST heading, so entry n maps to
				// m_aeleStd[n-1]. With no group chosen the list is empty, idx is -2, and m_aeleStd
				// is not read.
				int	idx = cmBTag.SelectedIndex-1;
				if(idx < 0 || m_aeleStd.Length <= idx) {
					return;
				}
				// The element's group and tag become the new overlay item.
				dcm_lib.dcmEleStd ele = m_aeleStd[idx];
				taint();
				m_lstOverlay.Add(new OverlayItem(ele.iGrp, ele.iTag));
				updateOverlay();
				lstBOverlay.SelectedIndex = lstBOverlay.Items.Count-1;
			} catch(Exception ex) {
				errMsgBox(this, ex);
			}
		}
		/// <summary>
		/// Reads the two free hex boxes as group and element.
		/// </summary>
		void btnAddFreeTag_Click(object sender, EventArgs e) {
			try {
				string strModSelected = getStrModSelected();
				if(null == strModSelected)	return;

				taint();
				// Both boxes are hexadecimal with a range of 0 to 0xFFFF, so the decimal converts
				// to int without loss.
				m_lstOverlay.Add(new OverlayItem((int)numGrpFree.Value, (int)numTagFree.Value));
				updateOverlay();
				lstBOverlay.SelectedIndex = lstBOverlay.Items.Count-1;
			} catch(Exception ex) {
				errMsgBox(this, ex);
			}
		}

		void cmBGrp_SelectedIndexChanged(object sender, EventArgs e) {
			try {
			int		igrp = -1;
			// Index 0 does not name a group and leaves the tag list as it is.
			if(cmBGrp.SelectedIndex <= 0)	{
				return;
			}

			// Text of four characters or fewer leaves igrp at -1.
			string cmTag = cmBGrp.SelectedItem.ToString();
			if(null != cmTag && 4 < cmTag.Length)	{
				// The group is the first four characters read as hex. For example, text starting
				// "0028" gives 0x28 = 40.
				string cmTagGrp = cmTag.Substring(0, 4);
				try	{
					igrp = System.Convert.ToInt32(cmTagGrp, 16);
				} catch {
					igrp = -1;
				}
			}
			// Cleared before the check, so an unparseable group leaves the tag list empty.
			cmBTag.Items.Clear();
			if(igrp < 0) {
				return;
			}
			// The heading takes index 0, which makes btnAddStdTag_Click subtract one.
			cmBTag.Items.Add(FormOverlayPreset_str.FIRST_LINE_OF_LIST);
			// Kept for btnAddStdTag_Click, whose index must line up with the items added below.
			m_aeleStd = dcm_lib.dcmEleStd.getAEleStdByIGrp(igrp);
			foreach(dcm_lib.dcmEleStd ele in m_aeleStd) {
				cmBTag.Items.Add(ele.iTag.ToString("X4") + ": " + ele.strExp);
			}
			// Selecting the heading means Add does nothing until a real element is chosen.
			cmBTag.SelectedIndex = 0;
		} catch(Exception ex) {
			errMsgBox(this, ex);
		}
	}
		/// <summary>
		/// The button's DialogResult is OK, so the form closes after this handler and FormClosing
		/// then checks m_isDirty.
		/// </summary>
		void btnOk_Click(object sender, EventArgs e) {
			try {
				// Saving here clears m_isDirty, so FormClosing does not ask again. If no preset is
				// selected, the update returns true, the flag stays set and closing asks whether
				// to discard.
				if(0 <= m_iIdxModPrev && m_isDirty) {
					btnModUpdate_Click();
				}
			} catch(Exception ex) {
				errMsgBox(this, ex);
			}
		}
		/// <summary>
		/// The dictionary changes made by new, copy, rename and delete stay in place. Only the
		/// unsaved working list is dropped.
		/// </summary>
		void btnCancel_Click(object sender, EventArgs e) {
			try {
				// Cancel drops pending edits, so clearing the flag stops FormClosing from asking.
				m_isDirty = false;
			} catch(Exception ex) {
				errMsgBox(this, ex);
			}
		}
		/// <summary>
		/// Every handler's catch routes here, so an exception is shown with its message and stack
		/// trace and does not escape the event.
		/// </summary>
		public void errMsgBox(Form frmArg, Exception exArg) {
			MessageBox.Show(frmArg, common_str._PROG_ERR + "\n" + (string.Format(common_str._EX_MSG, exArg.Message)) + "\n" + exArg.StackTrace, m_strApp);
		}
	}
}
