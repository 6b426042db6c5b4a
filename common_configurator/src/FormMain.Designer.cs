namespace common_configurator
{
partial class FormMain
{
  private System.ComponentModel.IContainer components = null;

  protected override void Dispose( bool disposing ) {
    if ( disposing && ( components != null ) ) {
      components.Dispose();
    }
    base.Dispose( disposing );
  }

  private void InitializeComponent() {
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FormMain ) );
    this.tabControl1 = new System.Windows.Forms.TabControl();
    this.tabPDir = new System.Windows.Forms.TabPage();
    this.btnCombiDef = new System.Windows.Forms.Button();
    this.btnClutDef = new System.Windows.Forms.Button();
    this.btnGammaDef = new System.Windows.Forms.Button();
    this.btnWlwwDef = new System.Windows.Forms.Button();
    this.btnCombiDis = new System.Windows.Forms.Button();
    this.btnClutDis = new System.Windows.Forms.Button();
    this.btnGammaDis = new System.Windows.Forms.Button();
    this.btnWlwwDis = new System.Windows.Forms.Button();
    this.btnCombiConf = new System.Windows.Forms.Button();
    this.btnClutConf = new System.Windows.Forms.Button();
    this.btnGammaConf = new System.Windows.Forms.Button();
    this.btnWlwwConf = new System.Windows.Forms.Button();
    this.btnCombiRef = new System.Windows.Forms.Button();
    this.btnClutRef = new System.Windows.Forms.Button();
    this.btnCombiOpen = new System.Windows.Forms.Button();
    this.btnGammaRef = new System.Windows.Forms.Button();
    this.btnClutOpen = new System.Windows.Forms.Button();
    this.btnWlwwRef = new System.Windows.Forms.Button();
    this.btnCombiCopy = new System.Windows.Forms.Button();
    this.btnGammaOpen = new System.Windows.Forms.Button();
    this.btnClutCopy = new System.Windows.Forms.Button();
    this.btnWlwwOpen = new System.Windows.Forms.Button();
    this.txtBCombi = new System.Windows.Forms.TextBox();
    this.btnGammaCopy = new System.Windows.Forms.Button();
    this.txtBClut = new System.Windows.Forms.TextBox();
    this.lblCombi = new System.Windows.Forms.Label();
    this.btnWlwwCopy = new System.Windows.Forms.Button();
    this.lblClut = new System.Windows.Forms.Label();
    this.txtBGamma = new System.Windows.Forms.TextBox();
    this.lblGamma = new System.Windows.Forms.Label();
    this.txtBWlww = new System.Windows.Forms.TextBox();
    this.lblWlww = new System.Windows.Forms.Label();
    this.tabPSet = new System.Windows.Forms.TabPage();
    this.btnFont = new System.Windows.Forms.Button();
    this.cmBLang = new System.Windows.Forms.ComboBox();
    this.lblLang = new System.Windows.Forms.Label();
    this.btnAbout = new System.Windows.Forms.Button();
    this.tabControl1.SuspendLayout();
    this.tabPDir.SuspendLayout();
    this.tabPSet.SuspendLayout();
    this.SuspendLayout();
    //
    // tabControl1
    //
    this.tabControl1.Controls.Add( this.tabPDir );
    this.tabControl1.Controls.Add( this.tabPSet );
    resources.ApplyResources( this.tabControl1, "tabControl1" );
    this.tabControl1.Name = "tabControl1";
    this.tabControl1.SelectedIndex = 0;
    //
    // tabPDir
    //
    resources.ApplyResources( this.tabPDir, "tabPDir" );
    this.tabPDir.Controls.Add( this.btnCombiDef );
    this.tabPDir.Controls.Add( this.btnClutDef );
    this.tabPDir.Controls.Add( this.btnGammaDef );
    this.tabPDir.Controls.Add( this.btnWlwwDef );
    this.tabPDir.Controls.Add( this.btnCombiDis );
    this.tabPDir.Controls.Add( this.btnClutDis );
    this.tabPDir.Controls.Add( this.btnGammaDis );
    this.tabPDir.Controls.Add( this.btnWlwwDis );
    this.tabPDir.Controls.Add( this.btnCombiConf );
    this.tabPDir.Controls.Add( this.btnClutConf );
    this.tabPDir.Controls.Add( this.btnGammaConf );
    this.tabPDir.Controls.Add( this.btnWlwwConf );
    this.tabPDir.Controls.Add( this.btnCombiRef );
    this.tabPDir.Controls.Add( this.btnClutRef );
    this.tabPDir.Controls.Add( this.btnCombiOpen );
    this.tabPDir.Controls.Add( this.btnGammaRef );
    this.tabPDir.Controls.Add( this.btnClutOpen );
    this.tabPDir.Controls.Add( this.btnWlwwRef );
    this.tabPDir.Controls.Add( this.btnCombiCopy );
    this.tabPDir.Controls.Add( this.btnGammaOpen );
    this.tabPDir.Controls.Add( this.btnClutCopy );
    this.tabPDir.Controls.Add( this.btnWlwwOpen );
    this.tabPDir.Controls.Add( this.txtBCombi );
    this.tabPDir.Controls.Add( this.btnGammaCopy );
    this.tabPDir.Controls.Add( this.txtBClut );
    this.tabPDir.Controls.Add( this.lblCombi );
    this.tabPDir.Controls.Add( this.btnWlwwCopy );
    this.tabPDir.Controls.Add( this.lblClut );
    this.tabPDir.Controls.Add( this.txtBGamma );
    this.tabPDir.Controls.Add( this.lblGamma );
    this.tabPDir.Controls.Add( this.txtBWlww );
    this.tabPDir.Controls.Add( this.lblWlww );
    this.tabPDir.Name = "tabPDir";
    this.tabPDir.UseVisualStyleBackColor = true;
    this.tabPDir.Resize += new System.EventHandler( this.tabPDir_Resize );
    //
    // btnCombiDef
    //
    resources.ApplyResources( this.btnCombiDef, "btnCombiDef" );
    this.btnCombiDef.Name = "btnCombiDef";
    this.btnCombiDef.UseVisualStyleBackColor = true;
    this.btnCombiDef.Click += new System.EventHandler( this.btnCombiDef_Click );
    //
    // btnClutDef
    //
    resources.ApplyResources( this.btnClutDef, "btnClutDef" );
    this.btnClutDef.Name = "btnClutDef";
    this.btnClutDef.UseVisualStyleBackColor = true;
    this.btnClutDef.Click += new System.EventHandler( this.btnClutDef_Click );
    //
    // btnGammaDef
    //
    resources.ApplyResources( this.btnGammaDef, "btnGammaDef" );
    this.btnGammaDef.Name = "btnGammaDef";
    this.btnGammaDef.UseVisualStyleBackColor = true;
    this.btnGammaDef.Click += new System.EventHandler( this.btnGammaDef_Click );
    //
    // btnWlwwDef
    //
    resources.ApplyResources( this.btnWlwwDef, "btnWlwwDef" );
    this.btnWlwwDef.Name = "btnWlwwDef";
    this.btnWlwwDef.UseVisualStyleBackColor = true;
    this.btnWlwwDef.Click += new System.EventHandler( this.btnWlwwDef_Click );
    //
    // btnCombiDis
    //
    resources.ApplyResources( this.btnCombiDis, "btnCombiDis" );
    this.btnCombiDis.Name = "btnCombiDis";
    this.btnCombiDis.UseVisualStyleBackColor = true;
    this.btnCombiDis.Click += new System.EventHandler( this.btnCombiDis_Click );
    //
    // btnClutDis
    //
    resources.ApplyResources( this.btnClutDis, "btnClutDis" );
    this.btnClutDis.Name = "btnClutDis";
    this.btnClutDis.UseVisualStyleBackColor = true;
    this.btnClutDis.Click += new System.EventHandler( this.btnClutDis_Click );
    //
    // btnGammaDis
    //
    resources.ApplyResources( this.btnGammaDis, "btnGammaDis" );
    this.btnGammaDis.Name = "btnGammaDis";
    this.btnGammaDis.UseVisualStyleBackColor = true;
    this.btnGammaDis.Click += new System.EventHandler( this.btnGammaDis_Click );
    //
    // btnWlwwDis
    //
    resources.ApplyResources( this.btnWlwwDis, "btnWlwwDis" );
    this.btnWlwwDis.Name = "btnWlwwDis";
    this.btnWlwwDis.UseVisualStyleBackColor = true;
    this.btnWlwwDis.Click += new System.EventHandler( this.btnWlwwDis_Click );
    //
    // btnCombiConf
    //
    resources.ApplyResources( this.btnCombiConf, "btnCombiConf" );
    this.btnCombiConf.Name = "btnCombiConf";
    this.btnCombiConf.UseVisualStyleBackColor = true;
    this.btnCombiConf.Click += new System.EventHandler( this.btnCombiConf_Click );
    //
    // btnClutConf
    //
    resources.ApplyResources( this.btnClutConf, "btnClutConf" );
    this.btnClutConf.Name = "btnClutConf";
    this.btnClutConf.UseVisualStyleBackColor = true;
    this.btnClutConf.Click += new System.EventHandler( this.btnClutConf_Click );
    //
    // btnGammaConf
    //
    resources.ApplyResources( this.btnGammaConf, "btnGammaConf" );
    this.btnGammaConf.Name = "btnGammaConf";
    this.btnGammaConf.UseVisualStyleBackColor = true;
    this.btnGammaConf.Click += new System.EventHandler( this.btnGammaConf_Click );
    //
    // btnWlwwConf
    //
    resources.ApplyResources( this.btnWlwwConf, "btnWlwwConf" );
    this.btnWlwwConf.Name = "btnWlwwConf";
    this.btnWlwwConf.UseVisualStyleBackColor = true;
    this.btnWlwwConf.Click += new System.EventHandler( this.btnWlwwConf_Click );
    //
    // btnCombiRef
    //
    resources.ApplyResources( this.btnCombiRef, "btnCombiRef" );
    this.btnCombiRef.Name = "btnCombiRef";
    this.btnCombiRef.UseVisualStyleBackColor = true;
    this.btnCombiRef.Click += new System.EventHandler( this.btnCombiRef_Click );
    //
    // btnClutRef
    //
    resources.ApplyResources( this.btnClutRef, "btnClutRef" );
    this.btnClutRef.Name = "btnClutRef";
    this.btnClutRef.UseVisualStyleBackColor = true;
    this.btnClutRef.Click += new System.EventHandler( this.btnClutRef_Click );
    //
    // btnCombiOpen
    //
    resources.ApplyResources( this.btnCombiOpen, "btnCombiOpen" );
    this.btnCombiOpen.Name = "btnCombiOpen";
    this.btnCombiOpen.UseVisualStyleBackColor = true;
    this.btnCombiOpen.Click += new System.EventHandler( this.btnCombiOpen_Click );
    //
    // btnGammaRef
    //
    resources.ApplyResources( this.btnGammaRef, "btnGammaRef" );
    this.btnGammaRef.Name = "btnGammaRef";
    this.btnGammaRef.UseVisualStyleBackColor = true;
    this.btnGammaRef.Click += new System.EventHandler( this.btnGammaRef_Click );
    //
    // btnClutOpen
    //
    resources.ApplyResources( this.btnClutOpen, "btnClutOpen" );
    this.btnClutOpen.Name = "btnClutOpen";
    this.btnClutOpen.UseVisualStyleBackColor = true;
    this.btnClutOpen.Click += new System.EventHandler( this.btnClutOpen_Click );
    //
    // btnWlwwRef
    //
    resources.ApplyResources( this.btnWlwwRef, "btnWlwwRef" );
    this.btnWlwwRef.Name = "btnWlwwRef";
    this.btnWlwwRef.UseVisualStyleBackColor = true;
    this.btnWlwwRef.Click += new System.EventHandler( this.btnWlwwRef_Click );
    //
    // btnCombiCopy
    //
    resources.ApplyResources( this.btnCombiCopy, "btnCombiCopy" );
    this.btnCombiCopy.Name = "btnCombiCopy";
    this.btnCombiCopy.UseVisualStyleBackColor = true;
    this.btnCombiCopy.Click += new System.EventHandler( this.btnCombiCopy_Click );
    //
    // btnGammaOpen
    //
    resources.ApplyResources( this.btnGammaOpen, "btnGammaOpen" );
    this.btnGammaOpen.Name = "btnGammaOpen";
    this.btnGammaOpen.UseVisualStyleBackColor = true;
    this.btnGammaOpen.Click += new System.EventHandler( this.btnGammaOpen_Click );
    //
    // btnClutCopy
    //
    resources.ApplyResources( this.btnClutCopy, "btnClutCopy" );
    this.btnClutCopy.Name = "btnClutCopy";
    this.btnClutCopy.UseVisualStyleBackColor = true;
    this.btnClutCopy.Click += new System.EventHandler( this.btnClutCopy_Click );
    //
    // btnWlwwOpen
    //
    resources.ApplyResources( this.btnWlwwOpen, "btnWlwwOpen" );
    this.btnWlwwOpen.Name = "btnWlwwOpen";
    this.btnWlwwOpen.UseVisualStyleBackColor = true;
    this.btnWlwwOpen.Click += new System.EventHandler( this.btnWlwwOpen_Click );
    //
    // txtBCombi
    //
    resources.ApplyResources( this.txtBCombi, "txtBCombi" );
    this.txtBCombi.Name = "txtBCombi";
    this.txtBCombi.TextChanged += new System.EventHandler( this.txtBCombi_TextChanged );
    //
    // btnGammaCopy
    //
    resources.ApplyResources( this.btnGammaCopy, "btnGammaCopy" );
    this.btnGammaCopy.Name = "btnGammaCopy";
    this.btnGammaCopy.UseVisualStyleBackColor = true;
    this.btnGammaCopy.Click += new System.EventHandler( this.btnGammaCopy_Click );
    //
    // txtBClut
    //
    resources.ApplyResources( this.txtBClut, "txtBClut" );
    this.txtBClut.Name = "txtBClut";
    this.txtBClut.TextChanged += new System.EventHandler( this.txtBClut_TextChanged );
    //
    // lblCombi
    //
    resources.ApplyResources( this.lblCombi, "lblCombi" );
    this.lblCombi.Name = "lblCombi";
    //
    // btnWlwwCopy
    //
    resources.ApplyResources( this.btnWlwwCopy, "btnWlwwCopy" );
    this.btnWlwwCopy.Name = "btnWlwwCopy";
    this.btnWlwwCopy.UseVisualStyleBackColor = true;
    this.btnWlwwCopy.Click += new System.EventHandler( this.btnWlwwCopy_Click );
    //
    // lblClut
    //
    resources.ApplyResources( this.lblClut, "lblClut" );
    this.lblClut.Name = "lblClut";
    //
    // txtBGamma
    //
    resources.ApplyResources( this.txtBGamma, "txtBGamma" );
    this.txtBGamma.Name = "txtBGamma";
    this.txtBGamma.TextChanged += new System.EventHandler( this.txtBGamma_TextChanged );
    //
    // lblGamma
    //
    resources.ApplyResources( this.lblGamma, "lblGamma" );
    this.lblGamma.Name = "lblGamma";
    //
    // txtBWlww
    //
    resources.ApplyResources( this.txtBWlww, "txtBWlww" );
    this.txtBWlww.Name = "txtBWlww";
    this.txtBWlww.TextChanged += new System.EventHandler( this.txtBWlww_TextChanged );
    //
    // lblWlww
    //
    resources.ApplyResources( this.lblWlww, "lblWlww" );
    this.lblWlww.Name = "lblWlww";
    //
    // tabPSet
    //
    resources.ApplyResources( this.tabPSet, "tabPSet" );
    this.tabPSet.Controls.Add( this.btnFont );
    this.tabPSet.Controls.Add( this.cmBLang );
    this.tabPSet.Controls.Add( this.lblLang );
    this.tabPSet.Controls.Add( this.btnAbout );
    this.tabPSet.Name = "tabPSet";
    this.tabPSet.UseVisualStyleBackColor = true;
    this.tabPSet.Resize += new System.EventHandler( this.tabPSet_Resize );
    //
    // btnFont
    //
    resources.ApplyResources( this.btnFont, "btnFont" );
    this.btnFont.Name = "btnFont";
    this.btnFont.UseVisualStyleBackColor = true;
    this.btnFont.Click += new System.EventHandler( this.btnFont_Click );
    //
    // cmBLang
    //
    this.cmBLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    resources.ApplyResources( this.cmBLang, "cmBLang" );
    this.cmBLang.FormattingEnabled = true;
    this.cmBLang.Items.AddRange( new object[] {
      resources.GetString( "cmBLang.Items" ),
      resources.GetString( "cmBLang.Items1" ),
      resources.GetString( "cmBLang.Items2" ) } );
    this.cmBLang.Name = "cmBLang";
    this.cmBLang.SelectedIndexChanged += new System.EventHandler( this.cmBLang_SelectedIndexChanged );
    //
    // lblLang
    //
    resources.ApplyResources( this.lblLang, "lblLang" );
    this.lblLang.Name = "lblLang";
    //
    // btnAbout
    //
    resources.ApplyResources( this.btnAbout, "btnAbout" );
    this.btnAbout.Name = "btnAbout";
    this.btnAbout.UseVisualStyleBackColor = true;
    this.btnAbout.Click += new System.EventHandler( this.btnAbout_Click );
    //
    // FormMain
    //
    resources.ApplyResources( this, "$this" );
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.Controls.Add( this.tabControl1 );
    this.Name = "FormMain";
    this.Load += new System.EventHandler( this.FormMain_Load );
    this.MouseWheel += new System.Windows.Forms.MouseEventHandler( this.FormMain_MouseWheel );
    this.Move += new System.EventHandler( this.FormMain_Move );
    this.Resize += new System.EventHandler( this.FormMain_Resize );
    this.tabControl1.ResumeLayout( false );
    this.tabPDir.ResumeLayout( false );
    this.tabPDir.PerformLayout();
    this.tabPSet.ResumeLayout( false );
    this.tabPSet.PerformLayout();
    this.ResumeLayout( false );
  }

  private System.Windows.Forms.TabControl tabControl1;
  private System.Windows.Forms.TabPage tabPDir;
  private System.Windows.Forms.Button btnGammaRef;
  private System.Windows.Forms.Button btnWlwwRef;
  private System.Windows.Forms.Button btnGammaOpen;
  private System.Windows.Forms.Button btnWlwwOpen;
  private System.Windows.Forms.Button btnGammaCopy;
  private System.Windows.Forms.Button btnWlwwCopy;
  private System.Windows.Forms.TextBox txtBGamma;
  private System.Windows.Forms.Label lblGamma;
  private System.Windows.Forms.TextBox txtBWlww;
  private System.Windows.Forms.Label lblWlww;
  private System.Windows.Forms.Button btnCombiRef;
  private System.Windows.Forms.Button btnClutRef;
  private System.Windows.Forms.Button btnCombiOpen;
  private System.Windows.Forms.Button btnClutOpen;
  private System.Windows.Forms.Button btnCombiCopy;
  private System.Windows.Forms.Button btnClutCopy;
  private System.Windows.Forms.TextBox txtBCombi;
  private System.Windows.Forms.TextBox txtBClut;
  private System.Windows.Forms.Label lblCombi;
  private System.Windows.Forms.Label lblClut;
  private System.Windows.Forms.Button btnCombiConf;
  private System.Windows.Forms.Button btnClutConf;
  private System.Windows.Forms.Button btnGammaConf;
  private System.Windows.Forms.Button btnWlwwConf;
  private System.Windows.Forms.Button btnCombiDis;
  private System.Windows.Forms.Button btnClutDis;
  private System.Windows.Forms.Button btnGammaDis;
  private System.Windows.Forms.Button btnWlwwDis;
  private System.Windows.Forms.Button btnCombiDef;
  private System.Windows.Forms.Button btnClutDef;
  private System.Windows.Forms.Button btnGammaDef;
  private System.Windows.Forms.Button btnWlwwDef;
  private System.Windows.Forms.TabPage tabPSet;
  private System.Windows.Forms.Button btnFont;
  private System.Windows.Forms.ComboBox cmBLang;
  private System.Windows.Forms.Label lblLang;
  private System.Windows.Forms.Button btnAbout;
}
}
