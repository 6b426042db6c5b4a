namespace dcm_setting
{
    partial class FormDragSetting
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDragSetting));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.cmBLtC0S0 = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpBC1S1 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmBMLRC1S1 = new System.Windows.Forms.ComboBox();
            this.cmBRLC1S1 = new System.Windows.Forms.ComboBox();
            this.cmBMRC1S1 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmBMLC1S1 = new System.Windows.Forms.ComboBox();
            this.cmBRtC1S1 = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.cmBMdC1S1 = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.grpBC1S0 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmBMLRC1S0 = new System.Windows.Forms.ComboBox();
            this.cmBRLC1S0 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmBMRC1S0 = new System.Windows.Forms.ComboBox();
            this.cmBRtC1S0 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmBMLC1S0 = new System.Windows.Forms.ComboBox();
            this.cmBMdC1S0 = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.grpBC0S1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmBMLRC0S1 = new System.Windows.Forms.ComboBox();
            this.cmBMRC0S1 = new System.Windows.Forms.ComboBox();
            this.cmBMLC0S1 = new System.Windows.Forms.ComboBox();
            this.cmBRLC0S1 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmBRtC0S1 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cmBMdC0S1 = new System.Windows.Forms.ComboBox();
            this.grpBC0S0 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmBMLRC0S0 = new System.Windows.Forms.ComboBox();
            this.cmBRLC0S0 = new System.Windows.Forms.ComboBox();
            this.cmBMRC0S0 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmBMLC0S0 = new System.Windows.Forms.ComboBox();
            this.cmBRtC0S0 = new System.Windows.Forms.ComboBox();
            this.cmBLRC0S0 = new System.Windows.Forms.Label();
            this.cmBMdC0S0 = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.grpBLt = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cmBLtC1S1 = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cmBLtC1S0 = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmBLtC0S1 = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.grpBC1S1.SuspendLayout();
            this.grpBC1S0.SuspendLayout();
            this.grpBC0S1.SuspendLayout();
            this.grpBC0S0.SuspendLayout();
            this.grpBLt.SuspendLayout();
            this.SuspendLayout();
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
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // cmBLtC0S0
            // 
            resources.ApplyResources(this.cmBLtC0S0, "cmBLtC0S0");
            this.cmBLtC0S0.FormattingEnabled = true;
            this.cmBLtC0S0.Items.AddRange(new object[] {
            resources.GetString("cmBLtC0S0.Items"),
            resources.GetString("cmBLtC0S0.Items1"),
            resources.GetString("cmBLtC0S0.Items2"),
            resources.GetString("cmBLtC0S0.Items3"),
            resources.GetString("cmBLtC0S0.Items4"),
            resources.GetString("cmBLtC0S0.Items5"),
            resources.GetString("cmBLtC0S0.Items6"),
            resources.GetString("cmBLtC0S0.Items7"),
            resources.GetString("cmBLtC0S0.Items8"),
            resources.GetString("cmBLtC0S0.Items9"),
            resources.GetString("cmBLtC0S0.Items10"),
            resources.GetString("cmBLtC0S0.Items11")});
            this.cmBLtC0S0.Name = "cmBLtC0S0";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.grpBC1S1);
            this.panel1.Controls.Add(this.grpBC1S0);
            this.panel1.Controls.Add(this.grpBC0S1);
            this.panel1.Controls.Add(this.grpBC0S0);
            this.panel1.Name = "panel1";
            // 
            // grpBC1S1
            // 
            resources.ApplyResources(this.grpBC1S1, "grpBC1S1");
            this.grpBC1S1.Controls.Add(this.label10);
            this.grpBC1S1.Controls.Add(this.cmBMLRC1S1);
            this.grpBC1S1.Controls.Add(this.cmBRLC1S1);
            this.grpBC1S1.Controls.Add(this.cmBMRC1S1);
            this.grpBC1S1.Controls.Add(this.label11);
            this.grpBC1S1.Controls.Add(this.cmBMLC1S1);
            this.grpBC1S1.Controls.Add(this.cmBRtC1S1);
            this.grpBC1S1.Controls.Add(this.label20);
            this.grpBC1S1.Controls.Add(this.label12);
            this.grpBC1S1.Controls.Add(this.label19);
            this.grpBC1S1.Controls.Add(this.cmBMdC1S1);
            this.grpBC1S1.Controls.Add(this.label18);
            this.grpBC1S1.Name = "grpBC1S1";
            this.grpBC1S1.TabStop = false;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // cmBMLRC1S1
            // 
            resources.ApplyResources(this.cmBMLRC1S1, "cmBMLRC1S1");
            this.cmBMLRC1S1.FormattingEnabled = true;
            this.cmBMLRC1S1.Items.AddRange(new object[] {
            resources.GetString("cmBMLRC1S1.Items"),
            resources.GetString("cmBMLRC1S1.Items1"),
            resources.GetString("cmBMLRC1S1.Items2"),
            resources.GetString("cmBMLRC1S1.Items3"),
            resources.GetString("cmBMLRC1S1.Items4"),
            resources.GetString("cmBMLRC1S1.Items5"),
            resources.GetString("cmBMLRC1S1.Items6"),
            resources.GetString("cmBMLRC1S1.Items7"),
            resources.GetString("cmBMLRC1S1.Items8"),
            resources.GetString("cmBMLRC1S1.Items9"),
            resources.GetString("cmBMLRC1S1.Items10"),
            resources.GetString("cmBMLRC1S1.Items11")});
            this.cmBMLRC1S1.Name = "cmBMLRC1S1";
            // 
            // cmBRLC1S1
            // 
            resources.ApplyResources(this.cmBRLC1S1, "cmBRLC1S1");
            this.cmBRLC1S1.FormattingEnabled = true;
            this.cmBRLC1S1.Items.AddRange(new object[] {
            resources.GetString("cmBRLC1S1.Items"),
            resources.GetString("cmBRLC1S1.Items1"),
            resources.GetString("cmBRLC1S1.Items2"),
            resources.GetString("cmBRLC1S1.Items3"),
            resources.GetString("cmBRLC1S1.Items4"),
            resources.GetString("cmBRLC1S1.Items5"),
            resources.GetString("cmBRLC1S1.Items6"),
            resources.GetString("cmBRLC1S1.Items7"),
            resources.GetString("cmBRLC1S1.Items8"),
            resources.GetString("cmBRLC1S1.Items9"),
            resources.GetString("cmBRLC1S1.Items10"),
            resources.GetString("cmBRLC1S1.Items11")});
            this.cmBRLC1S1.Name = "cmBRLC1S1";
            // 
            // cmBMRC1S1
            // 
            resources.ApplyResources(this.cmBMRC1S1, "cmBMRC1S1");
            this.cmBMRC1S1.FormattingEnabled = true;
            this.cmBMRC1S1.Items.AddRange(new object[] {
            resources.GetString("cmBMRC1S1.Items"),
            resources.GetString("cmBMRC1S1.Items1"),
            resources.GetString("cmBMRC1S1.Items2"),
            resources.GetString("cmBMRC1S1.Items3"),
            resources.GetString("cmBMRC1S1.Items4"),
            resources.GetString("cmBMRC1S1.Items5"),
            resources.GetString("cmBMRC1S1.Items6"),
            resources.GetString("cmBMRC1S1.Items7"),
            resources.GetString("cmBMRC1S1.Items8"),
            resources.GetString("cmBMRC1S1.Items9"),
            resources.GetString("cmBMRC1S1.Items10"),
            resources.GetString("cmBMRC1S1.Items11")});
            this.cmBMRC1S1.Name = "cmBMRC1S1";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // cmBMLC1S1
            // 
            resources.ApplyResources(this.cmBMLC1S1, "cmBMLC1S1");
            this.cmBMLC1S1.FormattingEnabled = true;
            this.cmBMLC1S1.Items.AddRange(new object[] {
            resources.GetString("cmBMLC1S1.Items"),
            resources.GetString("cmBMLC1S1.Items1"),
            resources.GetString("cmBMLC1S1.Items2"),
            resources.GetString("cmBMLC1S1.Items3"),
            resources.GetString("cmBMLC1S1.Items4"),
            resources.GetString("cmBMLC1S1.Items5"),
            resources.GetString("cmBMLC1S1.Items6"),
            resources.GetString("cmBMLC1S1.Items7"),
            resources.GetString("cmBMLC1S1.Items8"),
            resources.GetString("cmBMLC1S1.Items9"),
            resources.GetString("cmBMLC1S1.Items10"),
            resources.GetString("cmBMLC1S1.Items11")});
            this.cmBMLC1S1.Name = "cmBMLC1S1";
            // 
            // cmBRtC1S1
            // 
            resources.ApplyResources(this.cmBRtC1S1, "cmBRtC1S1");
            this.cmBRtC1S1.FormattingEnabled = true;
            this.cmBRtC1S1.Items.AddRange(new object[] {
            resources.GetString("cmBRtC1S1.Items"),
            resources.GetString("cmBRtC1S1.Items1"),
            resources.GetString("cmBRtC1S1.Items2"),
            resources.GetString("cmBRtC1S1.Items3"),
            resources.GetString("cmBRtC1S1.Items4"),
            resources.GetString("cmBRtC1S1.Items5"),
            resources.GetString("cmBRtC1S1.Items6"),
            resources.GetString("cmBRtC1S1.Items7"),
            resources.GetString("cmBRtC1S1.Items8"),
            resources.GetString("cmBRtC1S1.Items9"),
            resources.GetString("cmBRtC1S1.Items10"),
            resources.GetString("cmBRtC1S1.Items11")});
            this.cmBRtC1S1.Name = "cmBRtC1S1";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // cmBMdC1S1
            // 
            resources.ApplyResources(this.cmBMdC1S1, "cmBMdC1S1");
            this.cmBMdC1S1.FormattingEnabled = true;
            this.cmBMdC1S1.Items.AddRange(new object[] {
            resources.GetString("cmBMdC1S1.Items"),
            resources.GetString("cmBMdC1S1.Items1"),
            resources.GetString("cmBMdC1S1.Items2"),
            resources.GetString("cmBMdC1S1.Items3"),
            resources.GetString("cmBMdC1S1.Items4"),
            resources.GetString("cmBMdC1S1.Items5"),
            resources.GetString("cmBMdC1S1.Items6"),
            resources.GetString("cmBMdC1S1.Items7"),
            resources.GetString("cmBMdC1S1.Items8"),
            resources.GetString("cmBMdC1S1.Items9"),
            resources.GetString("cmBMdC1S1.Items10"),
            resources.GetString("cmBMdC1S1.Items11")});
            this.cmBMdC1S1.Name = "cmBMdC1S1";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // grpBC1S0
            // 
            resources.ApplyResources(this.grpBC1S0, "grpBC1S0");
            this.grpBC1S0.Controls.Add(this.label4);
            this.grpBC1S0.Controls.Add(this.cmBMLRC1S0);
            this.grpBC1S0.Controls.Add(this.cmBRLC1S0);
            this.grpBC1S0.Controls.Add(this.label5);
            this.grpBC1S0.Controls.Add(this.cmBMRC1S0);
            this.grpBC1S0.Controls.Add(this.cmBRtC1S0);
            this.grpBC1S0.Controls.Add(this.label6);
            this.grpBC1S0.Controls.Add(this.cmBMLC1S0);
            this.grpBC1S0.Controls.Add(this.cmBMdC1S0);
            this.grpBC1S0.Controls.Add(this.label24);
            this.grpBC1S0.Controls.Add(this.label25);
            this.grpBC1S0.Controls.Add(this.label26);
            this.grpBC1S0.Name = "grpBC1S0";
            this.grpBC1S0.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cmBMLRC1S0
            // 
            resources.ApplyResources(this.cmBMLRC1S0, "cmBMLRC1S0");
            this.cmBMLRC1S0.FormattingEnabled = true;
            this.cmBMLRC1S0.Items.AddRange(new object[] {
            resources.GetString("cmBMLRC1S0.Items"),
            resources.GetString("cmBMLRC1S0.Items1"),
            resources.GetString("cmBMLRC1S0.Items2"),
            resources.GetString("cmBMLRC1S0.Items3"),
            resources.GetString("cmBMLRC1S0.Items4"),
            resources.GetString("cmBMLRC1S0.Items5"),
            resources.GetString("cmBMLRC1S0.Items6"),
            resources.GetString("cmBMLRC1S0.Items7"),
            resources.GetString("cmBMLRC1S0.Items8"),
            resources.GetString("cmBMLRC1S0.Items9"),
            resources.GetString("cmBMLRC1S0.Items10"),
            resources.GetString("cmBMLRC1S0.Items11")});
            this.cmBMLRC1S0.Name = "cmBMLRC1S0";
            // 
            // cmBRLC1S0
            // 
            resources.ApplyResources(this.cmBRLC1S0, "cmBRLC1S0");
            this.cmBRLC1S0.FormattingEnabled = true;
            this.cmBRLC1S0.Items.AddRange(new object[] {
            resources.GetString("cmBRLC1S0.Items"),
            resources.GetString("cmBRLC1S0.Items1"),
            resources.GetString("cmBRLC1S0.Items2"),
            resources.GetString("cmBRLC1S0.Items3"),
            resources.GetString("cmBRLC1S0.Items4"),
            resources.GetString("cmBRLC1S0.Items5"),
            resources.GetString("cmBRLC1S0.Items6"),
            resources.GetString("cmBRLC1S0.Items7"),
            resources.GetString("cmBRLC1S0.Items8"),
            resources.GetString("cmBRLC1S0.Items9"),
            resources.GetString("cmBRLC1S0.Items10"),
            resources.GetString("cmBRLC1S0.Items11")});
            this.cmBRLC1S0.Name = "cmBRLC1S0";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cmBMRC1S0
            // 
            resources.ApplyResources(this.cmBMRC1S0, "cmBMRC1S0");
            this.cmBMRC1S0.FormattingEnabled = true;
            this.cmBMRC1S0.Items.AddRange(new object[] {
            resources.GetString("cmBMRC1S0.Items"),
            resources.GetString("cmBMRC1S0.Items1"),
            resources.GetString("cmBMRC1S0.Items2"),
            resources.GetString("cmBMRC1S0.Items3"),
            resources.GetString("cmBMRC1S0.Items4"),
            resources.GetString("cmBMRC1S0.Items5"),
            resources.GetString("cmBMRC1S0.Items6"),
            resources.GetString("cmBMRC1S0.Items7"),
            resources.GetString("cmBMRC1S0.Items8"),
            resources.GetString("cmBMRC1S0.Items9"),
            resources.GetString("cmBMRC1S0.Items10"),
            resources.GetString("cmBMRC1S0.Items11")});
            this.cmBMRC1S0.Name = "cmBMRC1S0";
            // 
            // cmBRtC1S0
            // 
            resources.ApplyResources(this.cmBRtC1S0, "cmBRtC1S0");
            this.cmBRtC1S0.FormattingEnabled = true;
            this.cmBRtC1S0.Items.AddRange(new object[] {
            resources.GetString("cmBRtC1S0.Items"),
            resources.GetString("cmBRtC1S0.Items1"),
            resources.GetString("cmBRtC1S0.Items2"),
            resources.GetString("cmBRtC1S0.Items3"),
            resources.GetString("cmBRtC1S0.Items4"),
            resources.GetString("cmBRtC1S0.Items5"),
            resources.GetString("cmBRtC1S0.Items6"),
            resources.GetString("cmBRtC1S0.Items7"),
            resources.GetString("cmBRtC1S0.Items8"),
            resources.GetString("cmBRtC1S0.Items9"),
            resources.GetString("cmBRtC1S0.Items10"),
            resources.GetString("cmBRtC1S0.Items11")});
            this.cmBRtC1S0.Name = "cmBRtC1S0";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cmBMLC1S0
            // 
            resources.ApplyResources(this.cmBMLC1S0, "cmBMLC1S0");
            this.cmBMLC1S0.FormattingEnabled = true;
            this.cmBMLC1S0.Items.AddRange(new object[] {
            resources.GetString("cmBMLC1S0.Items"),
            resources.GetString("cmBMLC1S0.Items1"),
            resources.GetString("cmBMLC1S0.Items2"),
            resources.GetString("cmBMLC1S0.Items3"),
            resources.GetString("cmBMLC1S0.Items4"),
            resources.GetString("cmBMLC1S0.Items5"),
            resources.GetString("cmBMLC1S0.Items6"),
            resources.GetString("cmBMLC1S0.Items7"),
            resources.GetString("cmBMLC1S0.Items8"),
            resources.GetString("cmBMLC1S0.Items9"),
            resources.GetString("cmBMLC1S0.Items10"),
            resources.GetString("cmBMLC1S0.Items11")});
            this.cmBMLC1S0.Name = "cmBMLC1S0";
            // 
            // cmBMdC1S0
            // 
            resources.ApplyResources(this.cmBMdC1S0, "cmBMdC1S0");
            this.cmBMdC1S0.FormattingEnabled = true;
            this.cmBMdC1S0.Items.AddRange(new object[] {
            resources.GetString("cmBMdC1S0.Items"),
            resources.GetString("cmBMdC1S0.Items1"),
            resources.GetString("cmBMdC1S0.Items2"),
            resources.GetString("cmBMdC1S0.Items3"),
            resources.GetString("cmBMdC1S0.Items4"),
            resources.GetString("cmBMdC1S0.Items5"),
            resources.GetString("cmBMdC1S0.Items6"),
            resources.GetString("cmBMdC1S0.Items7"),
            resources.GetString("cmBMdC1S0.Items8"),
            resources.GetString("cmBMdC1S0.Items9"),
            resources.GetString("cmBMdC1S0.Items10"),
            resources.GetString("cmBMdC1S0.Items11")});
            this.cmBMdC1S0.Name = "cmBMdC1S0";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // grpBC0S1
            // 
            resources.ApplyResources(this.grpBC0S1, "grpBC0S1");
            this.grpBC0S1.Controls.Add(this.label7);
            this.grpBC0S1.Controls.Add(this.cmBMLRC0S1);
            this.grpBC0S1.Controls.Add(this.cmBMRC0S1);
            this.grpBC0S1.Controls.Add(this.cmBMLC0S1);
            this.grpBC0S1.Controls.Add(this.cmBRLC0S1);
            this.grpBC0S1.Controls.Add(this.label8);
            this.grpBC0S1.Controls.Add(this.cmBRtC0S1);
            this.grpBC0S1.Controls.Add(this.label17);
            this.grpBC0S1.Controls.Add(this.label16);
            this.grpBC0S1.Controls.Add(this.label3);
            this.grpBC0S1.Controls.Add(this.label9);
            this.grpBC0S1.Controls.Add(this.cmBMdC0S1);
            this.grpBC0S1.Name = "grpBC0S1";
            this.grpBC0S1.TabStop = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // cmBMLRC0S1
            // 
            resources.ApplyResources(this.cmBMLRC0S1, "cmBMLRC0S1");
            this.cmBMLRC0S1.FormattingEnabled = true;
            this.cmBMLRC0S1.Items.AddRange(new object[] {
            resources.GetString("cmBMLRC0S1.Items"),
            resources.GetString("cmBMLRC0S1.Items1"),
            resources.GetString("cmBMLRC0S1.Items2"),
            resources.GetString("cmBMLRC0S1.Items3"),
            resources.GetString("cmBMLRC0S1.Items4"),
            resources.GetString("cmBMLRC0S1.Items5"),
            resources.GetString("cmBMLRC0S1.Items6"),
            resources.GetString("cmBMLRC0S1.Items7"),
            resources.GetString("cmBMLRC0S1.Items8"),
            resources.GetString("cmBMLRC0S1.Items9"),
            resources.GetString("cmBMLRC0S1.Items10"),
            resources.GetString("cmBMLRC0S1.Items11")});
            this.cmBMLRC0S1.Name = "cmBMLRC0S1";
            // 
            // cmBMRC0S1
            // 
            resources.ApplyResources(this.cmBMRC0S1, "cmBMRC0S1");
            this.cmBMRC0S1.FormattingEnabled = true;
            this.cmBMRC0S1.Items.AddRange(new object[] {
            resources.GetString("cmBMRC0S1.Items"),
            resources.GetString("cmBMRC0S1.Items1"),
            resources.GetString("cmBMRC0S1.Items2"),
            resources.GetString("cmBMRC0S1.Items3"),
            resources.GetString("cmBMRC0S1.Items4"),
            resources.GetString("cmBMRC0S1.Items5"),
            resources.GetString("cmBMRC0S1.Items6"),
            resources.GetString("cmBMRC0S1.Items7"),
            resources.GetString("cmBMRC0S1.Items8"),
            resources.GetString("cmBMRC0S1.Items9"),
            resources.GetString("cmBMRC0S1.Items10"),
            resources.GetString("cmBMRC0S1.Items11")});
            this.cmBMRC0S1.Name = "cmBMRC0S1";
            // 
            // cmBMLC0S1
            // 
            resources.ApplyResources(this.cmBMLC0S1, "cmBMLC0S1");
            this.cmBMLC0S1.FormattingEnabled = true;
            this.cmBMLC0S1.Items.AddRange(new object[] {
            resources.GetString("cmBMLC0S1.Items"),
            resources.GetString("cmBMLC0S1.Items1"),
            resources.GetString("cmBMLC0S1.Items2"),
            resources.GetString("cmBMLC0S1.Items3"),
            resources.GetString("cmBMLC0S1.Items4"),
            resources.GetString("cmBMLC0S1.Items5"),
            resources.GetString("cmBMLC0S1.Items6"),
            resources.GetString("cmBMLC0S1.Items7"),
            resources.GetString("cmBMLC0S1.Items8"),
            resources.GetString("cmBMLC0S1.Items9"),
            resources.GetString("cmBMLC0S1.Items10"),
            resources.GetString("cmBMLC0S1.Items11")});
            this.cmBMLC0S1.Name = "cmBMLC0S1";
            // 
            // cmBRLC0S1
            // 
            resources.ApplyResources(this.cmBRLC0S1, "cmBRLC0S1");
            this.cmBRLC0S1.FormattingEnabled = true;
            this.cmBRLC0S1.Items.AddRange(new object[] {
            resources.GetString("cmBRLC0S1.Items"),
            resources.GetString("cmBRLC0S1.Items1"),
            resources.GetString("cmBRLC0S1.Items2"),
            resources.GetString("cmBRLC0S1.Items3"),
            resources.GetString("cmBRLC0S1.Items4"),
            resources.GetString("cmBRLC0S1.Items5"),
            resources.GetString("cmBRLC0S1.Items6"),
            resources.GetString("cmBRLC0S1.Items7"),
            resources.GetString("cmBRLC0S1.Items8"),
            resources.GetString("cmBRLC0S1.Items9"),
            resources.GetString("cmBRLC0S1.Items10"),
            resources.GetString("cmBRLC0S1.Items11")});
            this.cmBRLC0S1.Name = "cmBRLC0S1";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // cmBRtC0S1
            // 
            resources.ApplyResources(this.cmBRtC0S1, "cmBRtC0S1");
            this.cmBRtC0S1.FormattingEnabled = true;
            this.cmBRtC0S1.Items.AddRange(new object[] {
            resources.GetString("cmBRtC0S1.Items"),
            resources.GetString("cmBRtC0S1.Items1"),
            resources.GetString("cmBRtC0S1.Items2"),
            resources.GetString("cmBRtC0S1.Items3"),
            resources.GetString("cmBRtC0S1.Items4"),
            resources.GetString("cmBRtC0S1.Items5"),
            resources.GetString("cmBRtC0S1.Items6"),
            resources.GetString("cmBRtC0S1.Items7"),
            resources.GetString("cmBRtC0S1.Items8"),
            resources.GetString("cmBRtC0S1.Items9"),
            resources.GetString("cmBRtC0S1.Items10"),
            resources.GetString("cmBRtC0S1.Items11")});
            this.cmBRtC0S1.Name = "cmBRtC0S1";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // cmBMdC0S1
            // 
            resources.ApplyResources(this.cmBMdC0S1, "cmBMdC0S1");
            this.cmBMdC0S1.FormattingEnabled = true;
            this.cmBMdC0S1.Items.AddRange(new object[] {
            resources.GetString("cmBMdC0S1.Items"),
            resources.GetString("cmBMdC0S1.Items1"),
            resources.GetString("cmBMdC0S1.Items2"),
            resources.GetString("cmBMdC0S1.Items3"),
            resources.GetString("cmBMdC0S1.Items4"),
            resources.GetString("cmBMdC0S1.Items5"),
            resources.GetString("cmBMdC0S1.Items6"),
            resources.GetString("cmBMdC0S1.Items7"),
            resources.GetString("cmBMdC0S1.Items8"),
            resources.GetString("cmBMdC0S1.Items9"),
            resources.GetString("cmBMdC0S1.Items10"),
            resources.GetString("cmBMdC0S1.Items11")});
            this.cmBMdC0S1.Name = "cmBMdC0S1";
            // 
            // grpBC0S0
            // 
            resources.ApplyResources(this.grpBC0S0, "grpBC0S0");
            this.grpBC0S0.Controls.Add(this.label1);
            this.grpBC0S0.Controls.Add(this.cmBMLRC0S0);
            this.grpBC0S0.Controls.Add(this.cmBRLC0S0);
            this.grpBC0S0.Controls.Add(this.cmBMRC0S0);
            this.grpBC0S0.Controls.Add(this.label2);
            this.grpBC0S0.Controls.Add(this.cmBMLC0S0);
            this.grpBC0S0.Controls.Add(this.cmBRtC0S0);
            this.grpBC0S0.Controls.Add(this.cmBLRC0S0);
            this.grpBC0S0.Controls.Add(this.cmBMdC0S0);
            this.grpBC0S0.Controls.Add(this.label23);
            this.grpBC0S0.Controls.Add(this.label21);
            this.grpBC0S0.Controls.Add(this.label22);
            this.grpBC0S0.Name = "grpBC0S0";
            this.grpBC0S0.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmBMLRC0S0
            // 
            resources.ApplyResources(this.cmBMLRC0S0, "cmBMLRC0S0");
            this.cmBMLRC0S0.FormattingEnabled = true;
            this.cmBMLRC0S0.Items.AddRange(new object[] {
            resources.GetString("cmBMLRC0S0.Items"),
            resources.GetString("cmBMLRC0S0.Items1"),
            resources.GetString("cmBMLRC0S0.Items2"),
            resources.GetString("cmBMLRC0S0.Items3"),
            resources.GetString("cmBMLRC0S0.Items4"),
            resources.GetString("cmBMLRC0S0.Items5"),
            resources.GetString("cmBMLRC0S0.Items6"),
            resources.GetString("cmBMLRC0S0.Items7"),
            resources.GetString("cmBMLRC0S0.Items8"),
            resources.GetString("cmBMLRC0S0.Items9"),
            resources.GetString("cmBMLRC0S0.Items10"),
            resources.GetString("cmBMLRC0S0.Items11")});
            this.cmBMLRC0S0.Name = "cmBMLRC0S0";
            // 
            // cmBRLC0S0
            // 
            resources.ApplyResources(this.cmBRLC0S0, "cmBRLC0S0");
            this.cmBRLC0S0.FormattingEnabled = true;
            this.cmBRLC0S0.Items.AddRange(new object[] {
            resources.GetString("cmBRLC0S0.Items"),
            resources.GetString("cmBRLC0S0.Items1"),
            resources.GetString("cmBRLC0S0.Items2"),
            resources.GetString("cmBRLC0S0.Items3"),
            resources.GetString("cmBRLC0S0.Items4"),
            resources.GetString("cmBRLC0S0.Items5"),
            resources.GetString("cmBRLC0S0.Items6"),
            resources.GetString("cmBRLC0S0.Items7"),
            resources.GetString("cmBRLC0S0.Items8"),
            resources.GetString("cmBRLC0S0.Items9"),
            resources.GetString("cmBRLC0S0.Items10"),
            resources.GetString("cmBRLC0S0.Items11")});
            this.cmBRLC0S0.Name = "cmBRLC0S0";
            // 
            // cmBMRC0S0
            // 
            resources.ApplyResources(this.cmBMRC0S0, "cmBMRC0S0");
            this.cmBMRC0S0.FormattingEnabled = true;
            this.cmBMRC0S0.Items.AddRange(new object[] {
            resources.GetString("cmBMRC0S0.Items"),
            resources.GetString("cmBMRC0S0.Items1"),
            resources.GetString("cmBMRC0S0.Items2"),
            resources.GetString("cmBMRC0S0.Items3"),
            resources.GetString("cmBMRC0S0.Items4"),
            resources.GetString("cmBMRC0S0.Items5"),
            resources.GetString("cmBMRC0S0.Items6"),
            resources.GetString("cmBMRC0S0.Items7"),
            resources.GetString("cmBMRC0S0.Items8"),
            resources.GetString("cmBMRC0S0.Items9"),
            resources.GetString("cmBMRC0S0.Items10"),
            resources.GetString("cmBMRC0S0.Items11")});
            this.cmBMRC0S0.Name = "cmBMRC0S0";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmBMLC0S0
            // 
            resources.ApplyResources(this.cmBMLC0S0, "cmBMLC0S0");
            this.cmBMLC0S0.FormattingEnabled = true;
            this.cmBMLC0S0.Items.AddRange(new object[] {
            resources.GetString("cmBMLC0S0.Items"),
            resources.GetString("cmBMLC0S0.Items1"),
            resources.GetString("cmBMLC0S0.Items2"),
            resources.GetString("cmBMLC0S0.Items3"),
            resources.GetString("cmBMLC0S0.Items4"),
            resources.GetString("cmBMLC0S0.Items5"),
            resources.GetString("cmBMLC0S0.Items6"),
            resources.GetString("cmBMLC0S0.Items7"),
            resources.GetString("cmBMLC0S0.Items8"),
            resources.GetString("cmBMLC0S0.Items9"),
            resources.GetString("cmBMLC0S0.Items10"),
            resources.GetString("cmBMLC0S0.Items11")});
            this.cmBMLC0S0.Name = "cmBMLC0S0";
            // 
            // cmBRtC0S0
            // 
            resources.ApplyResources(this.cmBRtC0S0, "cmBRtC0S0");
            this.cmBRtC0S0.FormattingEnabled = true;
            this.cmBRtC0S0.Items.AddRange(new object[] {
            resources.GetString("cmBRtC0S0.Items"),
            resources.GetString("cmBRtC0S0.Items1"),
            resources.GetString("cmBRtC0S0.Items2"),
            resources.GetString("cmBRtC0S0.Items3"),
            resources.GetString("cmBRtC0S0.Items4"),
            resources.GetString("cmBRtC0S0.Items5"),
            resources.GetString("cmBRtC0S0.Items6"),
            resources.GetString("cmBRtC0S0.Items7"),
            resources.GetString("cmBRtC0S0.Items8"),
            resources.GetString("cmBRtC0S0.Items9"),
            resources.GetString("cmBRtC0S0.Items10"),
            resources.GetString("cmBRtC0S0.Items11")});
            this.cmBRtC0S0.Name = "cmBRtC0S0";
            // 
            // cmBLRC0S0
            // 
            resources.ApplyResources(this.cmBLRC0S0, "cmBLRC0S0");
            this.cmBLRC0S0.Name = "cmBLRC0S0";
            // 
            // cmBMdC0S0
            // 
            resources.ApplyResources(this.cmBMdC0S0, "cmBMdC0S0");
            this.cmBMdC0S0.FormattingEnabled = true;
            this.cmBMdC0S0.Items.AddRange(new object[] {
            resources.GetString("cmBMdC0S0.Items"),
            resources.GetString("cmBMdC0S0.Items1"),
            resources.GetString("cmBMdC0S0.Items2"),
            resources.GetString("cmBMdC0S0.Items3"),
            resources.GetString("cmBMdC0S0.Items4"),
            resources.GetString("cmBMdC0S0.Items5"),
            resources.GetString("cmBMdC0S0.Items6"),
            resources.GetString("cmBMdC0S0.Items7"),
            resources.GetString("cmBMdC0S0.Items8"),
            resources.GetString("cmBMdC0S0.Items9"),
            resources.GetString("cmBMdC0S0.Items10"),
            resources.GetString("cmBMdC0S0.Items11")});
            this.cmBMdC0S0.Name = "cmBMdC0S0";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // grpBLt
            // 
            resources.ApplyResources(this.grpBLt, "grpBLt");
            this.grpBLt.Controls.Add(this.label13);
            this.grpBLt.Controls.Add(this.cmBLtC1S1);
            this.grpBLt.Controls.Add(this.label14);
            this.grpBLt.Controls.Add(this.cmBLtC1S0);
            this.grpBLt.Controls.Add(this.label15);
            this.grpBLt.Controls.Add(this.cmBLtC0S1);
            this.grpBLt.Name = "grpBLt";
            this.grpBLt.TabStop = false;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // cmBLtC1S1
            // 
            resources.ApplyResources(this.cmBLtC1S1, "cmBLtC1S1");
            this.cmBLtC1S1.FormattingEnabled = true;
            this.cmBLtC1S1.Items.AddRange(new object[] {
            resources.GetString("cmBLtC1S1.Items"),
            resources.GetString("cmBLtC1S1.Items1"),
            resources.GetString("cmBLtC1S1.Items2"),
            resources.GetString("cmBLtC1S1.Items3"),
            resources.GetString("cmBLtC1S1.Items4"),
            resources.GetString("cmBLtC1S1.Items5"),
            resources.GetString("cmBLtC1S1.Items6"),
            resources.GetString("cmBLtC1S1.Items7"),
            resources.GetString("cmBLtC1S1.Items8"),
            resources.GetString("cmBLtC1S1.Items9"),
            resources.GetString("cmBLtC1S1.Items10"),
            resources.GetString("cmBLtC1S1.Items11")});
            this.cmBLtC1S1.Name = "cmBLtC1S1";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // cmBLtC1S0
            // 
            resources.ApplyResources(this.cmBLtC1S0, "cmBLtC1S0");
            this.cmBLtC1S0.FormattingEnabled = true;
            this.cmBLtC1S0.Items.AddRange(new object[] {
            resources.GetString("cmBLtC1S0.Items"),
            resources.GetString("cmBLtC1S0.Items1"),
            resources.GetString("cmBLtC1S0.Items2"),
            resources.GetString("cmBLtC1S0.Items3"),
            resources.GetString("cmBLtC1S0.Items4"),
            resources.GetString("cmBLtC1S0.Items5"),
            resources.GetString("cmBLtC1S0.Items6"),
            resources.GetString("cmBLtC1S0.Items7"),
            resources.GetString("cmBLtC1S0.Items8"),
            resources.GetString("cmBLtC1S0.Items9"),
            resources.GetString("cmBLtC1S0.Items10"),
            resources.GetString("cmBLtC1S0.Items11")});
            this.cmBLtC1S0.Name = "cmBLtC1S0";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // cmBLtC0S1
            // 
            resources.ApplyResources(this.cmBLtC0S1, "cmBLtC0S1");
            this.cmBLtC0S1.FormattingEnabled = true;
            this.cmBLtC0S1.Items.AddRange(new object[] {
            resources.GetString("cmBLtC0S1.Items"),
            resources.GetString("cmBLtC0S1.Items1"),
            resources.GetString("cmBLtC0S1.Items2"),
            resources.GetString("cmBLtC0S1.Items3"),
            resources.GetString("cmBLtC0S1.Items4"),
            resources.GetString("cmBLtC0S1.Items5"),
            resources.GetString("cmBLtC0S1.Items6"),
            resources.GetString("cmBLtC0S1.Items7"),
            resources.GetString("cmBLtC0S1.Items8"),
            resources.GetString("cmBLtC0S1.Items9"),
            resources.GetString("cmBLtC0S1.Items10"),
            resources.GetString("cmBLtC0S1.Items11")});
            this.cmBLtC0S1.Name = "cmBLtC0S1";
            // 
            // FormDragSetting
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.grpBLt);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.cmBLtC0S0);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Name = "FormDragSetting";
            this.panel1.ResumeLayout(false);
            this.grpBC1S1.ResumeLayout(false);
            this.grpBC1S1.PerformLayout();
            this.grpBC1S0.ResumeLayout(false);
            this.grpBC1S0.PerformLayout();
            this.grpBC0S1.ResumeLayout(false);
            this.grpBC0S1.PerformLayout();
            this.grpBC0S0.ResumeLayout(false);
            this.grpBC0S0.PerformLayout();
            this.grpBLt.ResumeLayout(false);
            this.grpBLt.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox cmBLtC0S0;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox grpBC1S1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmBMLRC1S1;
        private System.Windows.Forms.ComboBox cmBRLC1S1;
        private System.Windows.Forms.ComboBox cmBMRC1S1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmBMLC1S1;
        private System.Windows.Forms.ComboBox cmBRtC1S1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cmBMdC1S1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.GroupBox grpBC1S0;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmBMLRC1S0;
        private System.Windows.Forms.ComboBox cmBRLC1S0;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmBMRC1S0;
        private System.Windows.Forms.ComboBox cmBRtC1S0;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmBMLC1S0;
        private System.Windows.Forms.ComboBox cmBMdC1S0;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.GroupBox grpBC0S1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmBMLRC0S1;
        private System.Windows.Forms.ComboBox cmBMRC0S1;
        private System.Windows.Forms.ComboBox cmBMLC0S1;
        private System.Windows.Forms.ComboBox cmBRLC0S1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmBRtC0S1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmBMdC0S1;
        private System.Windows.Forms.GroupBox grpBC0S0;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmBMLRC0S0;
        private System.Windows.Forms.ComboBox cmBRLC0S0;
        private System.Windows.Forms.ComboBox cmBMRC0S0;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmBMLC0S0;
        private System.Windows.Forms.ComboBox cmBRtC0S0;
        private System.Windows.Forms.Label cmBLRC0S0;
        private System.Windows.Forms.ComboBox cmBMdC0S0;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.GroupBox grpBLt;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cmBLtC1S1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cmBLtC1S0;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmBLtC0S1;
    }
}
