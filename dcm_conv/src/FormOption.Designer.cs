namespace dcm_conv
{
    partial class FormOption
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOption));
            this.tabCtrlOpt = new System.Windows.Forms.TabControl();
            this.tabPgDateId = new System.Windows.Forms.TabPage();
            this.tabPgTag = new System.Windows.Forms.TabPage();
            this.lblCur = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpBDele = new System.Windows.Forms.GroupBox();
            this.chkBDeleGrp10 = new System.Windows.Forms.CheckBox();
            this.chkBDeleVrPn = new System.Windows.Forms.CheckBox();
            this.chkBDelePrivate = new System.Windows.Forms.CheckBox();
            this.grpBDate = new System.Windows.Forms.GroupBox();
            this.cmBDate = new System.Windows.Forms.ComboBox();
            this.lblDateShiftById = new System.Windows.Forms.Label();
            this.numDateShiftById = new System.Windows.Forms.NumericUpDown();
            this.lblDateShiftAll = new System.Windows.Forms.Label();
            this.numDateShiftAll = new System.Windows.Forms.NumericUpDown();
            this.chkBStDate = new System.Windows.Forms.CheckBox();
            this.dtPkStDate = new System.Windows.Forms.DateTimePicker();
            this.chkBStTime = new System.Windows.Forms.CheckBox();
            this.dtPkStTime = new System.Windows.Forms.DateTimePicker();
            this.chkBSeDate = new System.Windows.Forms.CheckBox();
            this.dtPkSeDate = new System.Windows.Forms.DateTimePicker();
            this.chkBSeTime = new System.Windows.Forms.CheckBox();
            this.dtPkSeTime = new System.Windows.Forms.DateTimePicker();
            this.chkBAcDate = new System.Windows.Forms.CheckBox();
            this.dtPkAcDate = new System.Windows.Forms.DateTimePicker();
            this.chkBAcTime = new System.Windows.Forms.CheckBox();
            this.dtPkAcTime = new System.Windows.Forms.DateTimePicker();
            this.grpBId = new System.Windows.Forms.GroupBox();
            this.chkBStId = new System.Windows.Forms.CheckBox();
            this.cmBStId = new System.Windows.Forms.ComboBox();
            this.numStId = new System.Windows.Forms.NumericUpDown();
            this.chkBSeNum = new System.Windows.Forms.CheckBox();
            this.cmBSeNum = new System.Windows.Forms.ComboBox();
            this.numSeNum = new System.Windows.Forms.NumericUpDown();
            this.chkBAcNum = new System.Windows.Forms.CheckBox();
            this.cmBAcNum = new System.Windows.Forms.ComboBox();
            this.numAcNum = new System.Windows.Forms.NumericUpDown();
            this.chkBInNum = new System.Windows.Forms.CheckBox();
            this.cmBInNum = new System.Windows.Forms.ComboBox();
            this.numInNum = new System.Windows.Forms.NumericUpDown();
            this.grpBUid = new System.Windows.Forms.GroupBox();
            this.chkBStUid = new System.Windows.Forms.CheckBox();
            this.cmBStUid = new System.Windows.Forms.ComboBox();
            this.txtBStUid = new System.Windows.Forms.TextBox();
            this.chkBSeUid = new System.Windows.Forms.CheckBox();
            this.cmBSeUid = new System.Windows.Forms.ComboBox();
            this.txtBSeUid = new System.Windows.Forms.TextBox();
            this.chkBInUid = new System.Windows.Forms.CheckBox();
            this.cmBInUid = new System.Windows.Forms.ComboBox();
            this.txtBInUid = new System.Windows.Forms.TextBox();
            this.chkBInUidS = new System.Windows.Forms.CheckBox();
            this.cmBInUidS = new System.Windows.Forms.ComboBox();
            this.txtBInUidS = new System.Windows.Forms.TextBox();
            this.lblUid = new System.Windows.Forms.Label();
            this.grpB0008 = new System.Windows.Forms.GroupBox();
            this.chkBSeDesc = new System.Windows.Forms.CheckBox();
            this.txtBSeDesc = new System.Windows.Forms.TextBox();
            this.chkBManuName = new System.Windows.Forms.CheckBox();
            this.txtBManuName = new System.Windows.Forms.TextBox();
            this.chkBModel = new System.Windows.Forms.CheckBox();
            this.txtBModel = new System.Windows.Forms.TextBox();
            this.chkBInstiName = new System.Windows.Forms.CheckBox();
            this.txtBInstiName = new System.Windows.Forms.TextBox();
            this.chkBInstiAddr = new System.Windows.Forms.CheckBox();
            this.txtBInstiAddr = new System.Windows.Forms.TextBox();
            this.chkBInstiCode = new System.Windows.Forms.CheckBox();
            this.txtBInstiCode = new System.Windows.Forms.TextBox();
            this.chkBDepartment = new System.Windows.Forms.CheckBox();
            this.txtBDepartment = new System.Windows.Forms.TextBox();
            this.chkBPhysiName = new System.Windows.Forms.CheckBox();
            this.txtBPhysiName = new System.Windows.Forms.TextBox();
            this.chkBPhysiAddr = new System.Windows.Forms.CheckBox();
            this.txtBPhysiAddr = new System.Windows.Forms.TextBox();
            this.chkBPhysiTel = new System.Windows.Forms.CheckBox();
            this.txtBPhysiTel = new System.Windows.Forms.TextBox();
            this.chkBPhysiId = new System.Windows.Forms.CheckBox();
            this.txtBPhysiId = new System.Windows.Forms.TextBox();
            this.chkBPerformName = new System.Windows.Forms.CheckBox();
            this.txtBPerformName = new System.Windows.Forms.TextBox();
            this.chkBPerformId = new System.Windows.Forms.CheckBox();
            this.txtBPerformId = new System.Windows.Forms.TextBox();
            this.chkBReadName = new System.Windows.Forms.CheckBox();
            this.txtBReadName = new System.Windows.Forms.TextBox();
            this.chkBReadId = new System.Windows.Forms.CheckBox();
            this.txtBReadId = new System.Windows.Forms.TextBox();
            this.chkBOpeName = new System.Windows.Forms.CheckBox();
            this.txtBOpeName = new System.Windows.Forms.TextBox();
            this.chkBOpeId = new System.Windows.Forms.CheckBox();
            this.txtBOpeId = new System.Windows.Forms.TextBox();
            this.grpB0018 = new System.Windows.Forms.GroupBox();
            this.chkBSeName = new System.Windows.Forms.CheckBox();
            this.txtBSeName = new System.Windows.Forms.TextBox();
            this.chkBProtoName = new System.Windows.Forms.CheckBox();
            this.txtBProtoName = new System.Windows.Forms.TextBox();
            this.grpB0010 = new System.Windows.Forms.GroupBox();
            this.chkBName = new System.Windows.Forms.CheckBox();
            this.txtBName = new System.Windows.Forms.TextBox();
            this.chkBId = new System.Windows.Forms.CheckBox();
            this.txtBId = new System.Windows.Forms.TextBox();
            this.chkBBirth = new System.Windows.Forms.CheckBox();
            this.txtBBirth = new System.Windows.Forms.TextBox();
            this.chkBSex = new System.Windows.Forms.CheckBox();
            this.txtBSex = new System.Windows.Forms.TextBox();
            this.chkBAge = new System.Windows.Forms.CheckBox();
            this.txtBAge = new System.Windows.Forms.TextBox();
            this.chkBSize = new System.Windows.Forms.CheckBox();
            this.txtBSize = new System.Windows.Forms.TextBox();
            this.chkBWeight = new System.Windows.Forms.CheckBox();
            this.txtBWeight = new System.Windows.Forms.TextBox();
            this.chkBAddr = new System.Windows.Forms.CheckBox();
            this.txtBAddr = new System.Windows.Forms.TextBox();
            this.chkB0010 = new System.Windows.Forms.CheckBox();
            this.grpB0012 = new System.Windows.Forms.GroupBox();
            this.chkBTrialSponserName = new System.Windows.Forms.CheckBox();
            this.txtBTrialSponserName = new System.Windows.Forms.TextBox();
            this.chkBTrialProtoId = new System.Windows.Forms.CheckBox();
            this.txtBTrialProtoId = new System.Windows.Forms.TextBox();
            this.chkBTrialProtoName = new System.Windows.Forms.CheckBox();
            this.txtBTrialProtoName = new System.Windows.Forms.TextBox();
            this.chkBTrialSiteId = new System.Windows.Forms.CheckBox();
            this.txtBTrialSiteId = new System.Windows.Forms.TextBox();
            this.chkBTrialSiteName = new System.Windows.Forms.CheckBox();
            this.txtBTrialSiteName = new System.Windows.Forms.TextBox();
            this.chkBTrialSubjId = new System.Windows.Forms.CheckBox();
            this.txtBTrialSubjId = new System.Windows.Forms.TextBox();
            this.chkBTrialReadId = new System.Windows.Forms.CheckBox();
            this.txtBTrialReadId = new System.Windows.Forms.TextBox();
            this.chkBTrialTimeId = new System.Windows.Forms.CheckBox();
            this.txtBTrialTimeId = new System.Windows.Forms.TextBox();
            this.chkBTrialTimeDesc = new System.Windows.Forms.CheckBox();
            this.txtBTrialTimeDesc = new System.Windows.Forms.TextBox();
            this.chkBTrialCenterName = new System.Windows.Forms.CheckBox();
            this.txtBTrialCenterName = new System.Windows.Forms.TextBox();
            this.tabCtrlOpt.SuspendLayout();
            this.tabPgDateId.SuspendLayout();
            this.tabPgTag.SuspendLayout();
            this.grpBDele.SuspendLayout();
            this.grpBDate.SuspendLayout();
            this.grpBId.SuspendLayout();
            this.grpBUid.SuspendLayout();
            this.grpB0008.SuspendLayout();
            this.grpB0018.SuspendLayout();
            this.grpB0010.SuspendLayout();
            this.grpB0012.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDateShiftById)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDateShiftAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSeNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAcNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInNum)).BeginInit();
            this.SuspendLayout();
            // 
            // tabCtrlOpt
            // 
            this.tabCtrlOpt.Controls.Add(this.tabPgDateId);
            this.tabCtrlOpt.Controls.Add(this.tabPgTag);
            resources.ApplyResources(this.tabCtrlOpt, "tabCtrlOpt");
            this.tabCtrlOpt.Name = "tabCtrlOpt";
            // 
            // tabPgDateId
            // 
            this.tabPgDateId.Controls.Add(this.grpBUid);
            this.tabPgDateId.Controls.Add(this.grpBId);
            this.tabPgDateId.Controls.Add(this.grpBDate);
            this.tabPgDateId.Controls.Add(this.grpBDele);
            resources.ApplyResources(this.tabPgDateId, "tabPgDateId");
            this.tabPgDateId.Name = "tabPgDateId";
            this.tabPgDateId.UseVisualStyleBackColor = true;
            // 
            // tabPgTag
            // 
            this.tabPgTag.Controls.Add(this.grpB0012);
            this.tabPgTag.Controls.Add(this.grpB0010);
            this.tabPgTag.Controls.Add(this.grpB0018);
            this.tabPgTag.Controls.Add(this.grpB0008);
            resources.ApplyResources(this.tabPgTag, "tabPgTag");
            this.tabPgTag.Name = "tabPgTag";
            this.tabPgTag.UseVisualStyleBackColor = true;
            // 
            // lblCur
            // 
            resources.ApplyResources(this.lblCur, "lblCur");
            this.lblCur.Name = "lblCur";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // grpBDele
            // 
            this.grpBDele.Controls.Add(this.chkBDelePrivate);
            this.grpBDele.Controls.Add(this.chkBDeleVrPn);
            this.grpBDele.Controls.Add(this.chkBDeleGrp10);
            resources.ApplyResources(this.grpBDele, "grpBDele");
            this.grpBDele.Name = "grpBDele";
            this.grpBDele.TabStop = false;
            // 
            // chkBDeleGrp10
            // 
            resources.ApplyResources(this.chkBDeleGrp10, "chkBDeleGrp10");
            this.chkBDeleGrp10.Name = "chkBDeleGrp10";
            this.chkBDeleGrp10.UseVisualStyleBackColor = true;
            // 
            // chkBDeleVrPn
            // 
            resources.ApplyResources(this.chkBDeleVrPn, "chkBDeleVrPn");
            this.chkBDeleVrPn.Name = "chkBDeleVrPn";
            this.chkBDeleVrPn.UseVisualStyleBackColor = true;
            // 
            // chkBDelePrivate
            // 
            resources.ApplyResources(this.chkBDelePrivate, "chkBDelePrivate");
            this.chkBDelePrivate.Name = "chkBDelePrivate";
            this.chkBDelePrivate.UseVisualStyleBackColor = true;
            // 
            // grpBDate
            // 
            this.grpBDate.Controls.Add(this.dtPkAcTime);
            this.grpBDate.Controls.Add(this.chkBAcTime);
            this.grpBDate.Controls.Add(this.dtPkAcDate);
            this.grpBDate.Controls.Add(this.chkBAcDate);
            this.grpBDate.Controls.Add(this.dtPkSeTime);
            this.grpBDate.Controls.Add(this.chkBSeTime);
            this.grpBDate.Controls.Add(this.dtPkSeDate);
            this.grpBDate.Controls.Add(this.chkBSeDate);
            this.grpBDate.Controls.Add(this.dtPkStTime);
            this.grpBDate.Controls.Add(this.chkBStTime);
            this.grpBDate.Controls.Add(this.dtPkStDate);
            this.grpBDate.Controls.Add(this.chkBStDate);
            this.grpBDate.Controls.Add(this.numDateShiftAll);
            this.grpBDate.Controls.Add(this.lblDateShiftAll);
            this.grpBDate.Controls.Add(this.numDateShiftById);
            this.grpBDate.Controls.Add(this.lblDateShiftById);
            this.grpBDate.Controls.Add(this.cmBDate);
            resources.ApplyResources(this.grpBDate, "grpBDate");
            this.grpBDate.Name = "grpBDate";
            this.grpBDate.TabStop = false;
            // 
            // cmBDate
            // 
            this.cmBDate.FormattingEnabled = true;
            this.cmBDate.Items.AddRange(new object[] {
            resources.GetString("cmBDate.Items"),
            resources.GetString("cmBDate.Items1"),
            resources.GetString("cmBDate.Items2"),
            resources.GetString("cmBDate.Items3")});
            resources.ApplyResources(this.cmBDate, "cmBDate");
            this.cmBDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBDate.Name = "cmBDate";
            // 
            // lblDateShiftById
            // 
            resources.ApplyResources(this.lblDateShiftById, "lblDateShiftById");
            this.lblDateShiftById.Name = "lblDateShiftById";
            // 
            // numDateShiftById
            // 
            resources.ApplyResources(this.numDateShiftById, "numDateShiftById");
            this.numDateShiftById.Maximum = new decimal(new int[] {
            36500,
            0,
            0,
            0});
            this.numDateShiftById.Minimum = new decimal(new int[] {
            36500,
            0,
            0,
            -2147483648});
            this.numDateShiftById.Name = "numDateShiftById";
            // 
            // lblDateShiftAll
            // 
            resources.ApplyResources(this.lblDateShiftAll, "lblDateShiftAll");
            this.lblDateShiftAll.Name = "lblDateShiftAll";
            // 
            // numDateShiftAll
            // 
            resources.ApplyResources(this.numDateShiftAll, "numDateShiftAll");
            this.numDateShiftAll.Maximum = new decimal(new int[] {
            36500,
            0,
            0,
            0});
            this.numDateShiftAll.Minimum = new decimal(new int[] {
            36500,
            0,
            0,
            -2147483648});
            this.numDateShiftAll.Name = "numDateShiftAll";
            // 
            // chkBStDate
            // 
            resources.ApplyResources(this.chkBStDate, "chkBStDate");
            this.chkBStDate.Name = "chkBStDate";
            this.chkBStDate.UseVisualStyleBackColor = true;
            // 
            // dtPkStDate
            // 
            resources.ApplyResources(this.dtPkStDate, "dtPkStDate");
            this.dtPkStDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPkStDate.Name = "dtPkStDate";
            // 
            // chkBStTime
            // 
            resources.ApplyResources(this.chkBStTime, "chkBStTime");
            this.chkBStTime.Name = "chkBStTime";
            this.chkBStTime.UseVisualStyleBackColor = true;
            // 
            // dtPkStTime
            // 
            resources.ApplyResources(this.dtPkStTime, "dtPkStTime");
            this.dtPkStTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtPkStTime.ShowUpDown = true;
            this.dtPkStTime.Name = "dtPkStTime";
            // 
            // chkBSeDate
            // 
            resources.ApplyResources(this.chkBSeDate, "chkBSeDate");
            this.chkBSeDate.Name = "chkBSeDate";
            this.chkBSeDate.UseVisualStyleBackColor = true;
            // 
            // dtPkSeDate
            // 
            resources.ApplyResources(this.dtPkSeDate, "dtPkSeDate");
            this.dtPkSeDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPkSeDate.Name = "dtPkSeDate";
            // 
            // chkBSeTime
            // 
            resources.ApplyResources(this.chkBSeTime, "chkBSeTime");
            this.chkBSeTime.Name = "chkBSeTime";
            this.chkBSeTime.UseVisualStyleBackColor = true;
            // 
            // dtPkSeTime
            // 
            resources.ApplyResources(this.dtPkSeTime, "dtPkSeTime");
            this.dtPkSeTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtPkSeTime.ShowUpDown = true;
            this.dtPkSeTime.Name = "dtPkSeTime";
            // 
            // chkBAcDate
            // 
            resources.ApplyResources(this.chkBAcDate, "chkBAcDate");
            this.chkBAcDate.Name = "chkBAcDate";
            this.chkBAcDate.UseVisualStyleBackColor = true;
            // 
            // dtPkAcDate
            // 
            resources.ApplyResources(this.dtPkAcDate, "dtPkAcDate");
            this.dtPkAcDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPkAcDate.Name = "dtPkAcDate";
            // 
            // chkBAcTime
            // 
            resources.ApplyResources(this.chkBAcTime, "chkBAcTime");
            this.chkBAcTime.Name = "chkBAcTime";
            this.chkBAcTime.UseVisualStyleBackColor = true;
            // 
            // dtPkAcTime
            // 
            resources.ApplyResources(this.dtPkAcTime, "dtPkAcTime");
            this.dtPkAcTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtPkAcTime.ShowUpDown = true;
            this.dtPkAcTime.Name = "dtPkAcTime";
            // 
            // grpBId
            // 
            this.grpBId.Controls.Add(this.numInNum);
            this.grpBId.Controls.Add(this.cmBInNum);
            this.grpBId.Controls.Add(this.chkBInNum);
            this.grpBId.Controls.Add(this.numAcNum);
            this.grpBId.Controls.Add(this.cmBAcNum);
            this.grpBId.Controls.Add(this.chkBAcNum);
            this.grpBId.Controls.Add(this.numSeNum);
            this.grpBId.Controls.Add(this.cmBSeNum);
            this.grpBId.Controls.Add(this.chkBSeNum);
            this.grpBId.Controls.Add(this.numStId);
            this.grpBId.Controls.Add(this.cmBStId);
            this.grpBId.Controls.Add(this.chkBStId);
            resources.ApplyResources(this.grpBId, "grpBId");
            this.grpBId.Name = "grpBId";
            this.grpBId.TabStop = false;
            // 
            // chkBStId
            // 
            resources.ApplyResources(this.chkBStId, "chkBStId");
            this.chkBStId.Name = "chkBStId";
            this.chkBStId.UseVisualStyleBackColor = true;
            // 
            // cmBStId
            // 
            this.cmBStId.FormattingEnabled = true;
            this.cmBStId.Items.AddRange(new object[] {
            resources.GetString("cmBStId.Items"),
            resources.GetString("cmBStId.Items1"),
            resources.GetString("cmBStId.Items2")});
            resources.ApplyResources(this.cmBStId, "cmBStId");
            this.cmBStId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBStId.Name = "cmBStId";
            // 
            // numStId
            // 
            resources.ApplyResources(this.numStId, "numStId");
            this.numStId.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numStId.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.numStId.Name = "numStId";
            // 
            // chkBSeNum
            // 
            resources.ApplyResources(this.chkBSeNum, "chkBSeNum");
            this.chkBSeNum.Name = "chkBSeNum";
            this.chkBSeNum.UseVisualStyleBackColor = true;
            // 
            // cmBSeNum
            // 
            this.cmBSeNum.FormattingEnabled = true;
            this.cmBSeNum.Items.AddRange(new object[] {
            resources.GetString("cmBSeNum.Items"),
            resources.GetString("cmBSeNum.Items1"),
            resources.GetString("cmBSeNum.Items2")});
            resources.ApplyResources(this.cmBSeNum, "cmBSeNum");
            this.cmBSeNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBSeNum.Name = "cmBSeNum";
            // 
            // numSeNum
            // 
            resources.ApplyResources(this.numSeNum, "numSeNum");
            this.numSeNum.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numSeNum.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.numSeNum.Name = "numSeNum";
            // 
            // chkBAcNum
            // 
            resources.ApplyResources(this.chkBAcNum, "chkBAcNum");
            this.chkBAcNum.Name = "chkBAcNum";
            this.chkBAcNum.UseVisualStyleBackColor = true;
            // 
            // cmBAcNum
            // 
            this.cmBAcNum.FormattingEnabled = true;
            this.cmBAcNum.Items.AddRange(new object[] {
            resources.GetString("cmBAcNum.Items"),
            resources.GetString("cmBAcNum.Items1"),
            resources.GetString("cmBAcNum.Items2")});
            resources.ApplyResources(this.cmBAcNum, "cmBAcNum");
            this.cmBAcNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBAcNum.Name = "cmBAcNum";
            // 
            // numAcNum
            // 
            resources.ApplyResources(this.numAcNum, "numAcNum");
            this.numAcNum.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numAcNum.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.numAcNum.Name = "numAcNum";
            // 
            // chkBInNum
            // 
            resources.ApplyResources(this.chkBInNum, "chkBInNum");
            this.chkBInNum.Name = "chkBInNum";
            this.chkBInNum.UseVisualStyleBackColor = true;
            // 
            // cmBInNum
            // 
            this.cmBInNum.FormattingEnabled = true;
            this.cmBInNum.Items.AddRange(new object[] {
            resources.GetString("cmBInNum.Items"),
            resources.GetString("cmBInNum.Items1"),
            resources.GetString("cmBInNum.Items2")});
            resources.ApplyResources(this.cmBInNum, "cmBInNum");
            this.cmBInNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBInNum.Name = "cmBInNum";
            // 
            // numInNum
            // 
            resources.ApplyResources(this.numInNum, "numInNum");
            this.numInNum.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numInNum.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.numInNum.Name = "numInNum";
            // 
            // grpBUid
            // 
            this.grpBUid.Controls.Add(this.lblUid);
            this.grpBUid.Controls.Add(this.txtBInUidS);
            this.grpBUid.Controls.Add(this.cmBInUidS);
            this.grpBUid.Controls.Add(this.chkBInUidS);
            this.grpBUid.Controls.Add(this.txtBInUid);
            this.grpBUid.Controls.Add(this.cmBInUid);
            this.grpBUid.Controls.Add(this.chkBInUid);
            this.grpBUid.Controls.Add(this.txtBSeUid);
            this.grpBUid.Controls.Add(this.cmBSeUid);
            this.grpBUid.Controls.Add(this.chkBSeUid);
            this.grpBUid.Controls.Add(this.txtBStUid);
            this.grpBUid.Controls.Add(this.cmBStUid);
            this.grpBUid.Controls.Add(this.chkBStUid);
            resources.ApplyResources(this.grpBUid, "grpBUid");
            this.grpBUid.Name = "grpBUid";
            this.grpBUid.TabStop = false;
            // 
            // chkBStUid
            // 
            resources.ApplyResources(this.chkBStUid, "chkBStUid");
            this.chkBStUid.Name = "chkBStUid";
            this.chkBStUid.UseVisualStyleBackColor = true;
            // 
            // cmBStUid
            // 
            this.cmBStUid.FormattingEnabled = true;
            this.cmBStUid.Items.AddRange(new object[] {
            resources.GetString("cmBStUid.Items"),
            resources.GetString("cmBStUid.Items1"),
            resources.GetString("cmBStUid.Items2")});
            resources.ApplyResources(this.cmBStUid, "cmBStUid");
            this.cmBStUid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBStUid.Name = "cmBStUid";
            // 
            // txtBStUid
            // 
            resources.ApplyResources(this.txtBStUid, "txtBStUid");
            this.txtBStUid.Name = "txtBStUid";
            // 
            // chkBSeUid
            // 
            resources.ApplyResources(this.chkBSeUid, "chkBSeUid");
            this.chkBSeUid.Name = "chkBSeUid";
            this.chkBSeUid.UseVisualStyleBackColor = true;
            // 
            // cmBSeUid
            // 
            this.cmBSeUid.FormattingEnabled = true;
            this.cmBSeUid.Items.AddRange(new object[] {
            resources.GetString("cmBSeUid.Items"),
            resources.GetString("cmBSeUid.Items1"),
            resources.GetString("cmBSeUid.Items2")});
            resources.ApplyResources(this.cmBSeUid, "cmBSeUid");
            this.cmBSeUid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBSeUid.Name = "cmBSeUid";
            // 
            // txtBSeUid
            // 
            resources.ApplyResources(this.txtBSeUid, "txtBSeUid");
            this.txtBSeUid.Name = "txtBSeUid";
            // 
            // chkBInUid
            // 
            resources.ApplyResources(this.chkBInUid, "chkBInUid");
            this.chkBInUid.Name = "chkBInUid";
            this.chkBInUid.UseVisualStyleBackColor = true;
            // 
            // cmBInUid
            // 
            this.cmBInUid.FormattingEnabled = true;
            this.cmBInUid.Items.AddRange(new object[] {
            resources.GetString("cmBInUid.Items"),
            resources.GetString("cmBInUid.Items1"),
            resources.GetString("cmBInUid.Items2")});
            resources.ApplyResources(this.cmBInUid, "cmBInUid");
            this.cmBInUid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBInUid.Name = "cmBInUid";
            // 
            // txtBInUid
            // 
            resources.ApplyResources(this.txtBInUid, "txtBInUid");
            this.txtBInUid.Name = "txtBInUid";
            // 
            // chkBInUidS
            // 
            resources.ApplyResources(this.chkBInUidS, "chkBInUidS");
            this.chkBInUidS.Name = "chkBInUidS";
            this.chkBInUidS.UseVisualStyleBackColor = true;
            // 
            // cmBInUidS
            // 
            this.cmBInUidS.FormattingEnabled = true;
            this.cmBInUidS.Items.AddRange(new object[] {
            resources.GetString("cmBInUidS.Items"),
            resources.GetString("cmBInUidS.Items1"),
            resources.GetString("cmBInUidS.Items2"),
            resources.GetString("cmBInUidS.Items3")});
            resources.ApplyResources(this.cmBInUidS, "cmBInUidS");
            this.cmBInUidS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBInUidS.Name = "cmBInUidS";
            // 
            // txtBInUidS
            // 
            resources.ApplyResources(this.txtBInUidS, "txtBInUidS");
            this.txtBInUidS.Name = "txtBInUidS";
            // 
            // lblUid
            // 
            resources.ApplyResources(this.lblUid, "lblUid");
            this.lblUid.Name = "lblUid";
            // 
            // grpB0008
            // 
            this.grpB0008.Controls.Add(this.txtBOpeId);
            this.grpB0008.Controls.Add(this.chkBOpeId);
            this.grpB0008.Controls.Add(this.txtBOpeName);
            this.grpB0008.Controls.Add(this.chkBOpeName);
            this.grpB0008.Controls.Add(this.txtBReadId);
            this.grpB0008.Controls.Add(this.chkBReadId);
            this.grpB0008.Controls.Add(this.txtBReadName);
            this.grpB0008.Controls.Add(this.chkBReadName);
            this.grpB0008.Controls.Add(this.txtBPerformId);
            this.grpB0008.Controls.Add(this.chkBPerformId);
            this.grpB0008.Controls.Add(this.txtBPerformName);
            this.grpB0008.Controls.Add(this.chkBPerformName);
            this.grpB0008.Controls.Add(this.txtBPhysiId);
            this.grpB0008.Controls.Add(this.chkBPhysiId);
            this.grpB0008.Controls.Add(this.txtBPhysiTel);
            this.grpB0008.Controls.Add(this.chkBPhysiTel);
            this.grpB0008.Controls.Add(this.txtBPhysiAddr);
            this.grpB0008.Controls.Add(this.chkBPhysiAddr);
            this.grpB0008.Controls.Add(this.txtBPhysiName);
            this.grpB0008.Controls.Add(this.chkBPhysiName);
            this.grpB0008.Controls.Add(this.txtBDepartment);
            this.grpB0008.Controls.Add(this.chkBDepartment);
            this.grpB0008.Controls.Add(this.txtBInstiCode);
            this.grpB0008.Controls.Add(this.chkBInstiCode);
            this.grpB0008.Controls.Add(this.txtBInstiAddr);
            this.grpB0008.Controls.Add(this.chkBInstiAddr);
            this.grpB0008.Controls.Add(this.txtBInstiName);
            this.grpB0008.Controls.Add(this.chkBInstiName);
            this.grpB0008.Controls.Add(this.txtBModel);
            this.grpB0008.Controls.Add(this.chkBModel);
            this.grpB0008.Controls.Add(this.txtBManuName);
            this.grpB0008.Controls.Add(this.chkBManuName);
            this.grpB0008.Controls.Add(this.txtBSeDesc);
            this.grpB0008.Controls.Add(this.chkBSeDesc);
            resources.ApplyResources(this.grpB0008, "grpB0008");
            this.grpB0008.Name = "grpB0008";
            this.grpB0008.TabStop = false;
            // 
            // chkBSeDesc
            // 
            resources.ApplyResources(this.chkBSeDesc, "chkBSeDesc");
            this.chkBSeDesc.Name = "chkBSeDesc";
            this.chkBSeDesc.UseVisualStyleBackColor = true;
            // 
            // txtBSeDesc
            // 
            resources.ApplyResources(this.txtBSeDesc, "txtBSeDesc");
            this.txtBSeDesc.Name = "txtBSeDesc";
            // 
            // chkBManuName
            // 
            resources.ApplyResources(this.chkBManuName, "chkBManuName");
            this.chkBManuName.Name = "chkBManuName";
            this.chkBManuName.UseVisualStyleBackColor = true;
            // 
            // txtBManuName
            // 
            resources.ApplyResources(this.txtBManuName, "txtBManuName");
            this.txtBManuName.Name = "txtBManuName";
            // 
            // chkBModel
            // 
            resources.ApplyResources(this.chkBModel, "chkBModel");
            this.chkBModel.Name = "chkBModel";
            this.chkBModel.UseVisualStyleBackColor = true;
            // 
            // txtBModel
            // 
            resources.ApplyResources(this.txtBModel, "txtBModel");
            this.txtBModel.Name = "txtBModel";
            // 
            // chkBInstiName
            // 
            resources.ApplyResources(this.chkBInstiName, "chkBInstiName");
            this.chkBInstiName.Name = "chkBInstiName";
            this.chkBInstiName.UseVisualStyleBackColor = true;
            // 
            // txtBInstiName
            // 
            resources.ApplyResources(this.txtBInstiName, "txtBInstiName");
            this.txtBInstiName.Name = "txtBInstiName";
            // 
            // chkBInstiAddr
            // 
            resources.ApplyResources(this.chkBInstiAddr, "chkBInstiAddr");
            this.chkBInstiAddr.Name = "chkBInstiAddr";
            this.chkBInstiAddr.UseVisualStyleBackColor = true;
            // 
            // txtBInstiAddr
            // 
            resources.ApplyResources(this.txtBInstiAddr, "txtBInstiAddr");
            this.txtBInstiAddr.Name = "txtBInstiAddr";
            // 
            // chkBInstiCode
            // 
            resources.ApplyResources(this.chkBInstiCode, "chkBInstiCode");
            this.chkBInstiCode.Name = "chkBInstiCode";
            this.chkBInstiCode.UseVisualStyleBackColor = true;
            // 
            // txtBInstiCode
            // 
            resources.ApplyResources(this.txtBInstiCode, "txtBInstiCode");
            this.txtBInstiCode.Name = "txtBInstiCode";
            // 
            // chkBDepartment
            // 
            resources.ApplyResources(this.chkBDepartment, "chkBDepartment");
            this.chkBDepartment.Name = "chkBDepartment";
            this.chkBDepartment.UseVisualStyleBackColor = true;
            // 
            // txtBDepartment
            // 
            resources.ApplyResources(this.txtBDepartment, "txtBDepartment");
            this.txtBDepartment.Name = "txtBDepartment";
            // 
            // chkBPhysiName
            // 
            resources.ApplyResources(this.chkBPhysiName, "chkBPhysiName");
            this.chkBPhysiName.Name = "chkBPhysiName";
            this.chkBPhysiName.UseVisualStyleBackColor = true;
            // 
            // txtBPhysiName
            // 
            resources.ApplyResources(this.txtBPhysiName, "txtBPhysiName");
            this.txtBPhysiName.Name = "txtBPhysiName";
            // 
            // chkBPhysiAddr
            // 
            resources.ApplyResources(this.chkBPhysiAddr, "chkBPhysiAddr");
            this.chkBPhysiAddr.Name = "chkBPhysiAddr";
            this.chkBPhysiAddr.UseVisualStyleBackColor = true;
            // 
            // txtBPhysiAddr
            // 
            resources.ApplyResources(this.txtBPhysiAddr, "txtBPhysiAddr");
            this.txtBPhysiAddr.Name = "txtBPhysiAddr";
            // 
            // chkBPhysiTel
            // 
            resources.ApplyResources(this.chkBPhysiTel, "chkBPhysiTel");
            this.chkBPhysiTel.Name = "chkBPhysiTel";
            this.chkBPhysiTel.UseVisualStyleBackColor = true;
            // 
            // txtBPhysiTel
            // 
            resources.ApplyResources(this.txtBPhysiTel, "txtBPhysiTel");
            this.txtBPhysiTel.Name = "txtBPhysiTel";
            // 
            // chkBPhysiId
            // 
            resources.ApplyResources(this.chkBPhysiId, "chkBPhysiId");
            this.chkBPhysiId.Name = "chkBPhysiId";
            this.chkBPhysiId.UseVisualStyleBackColor = true;
            // 
            // txtBPhysiId
            // 
            resources.ApplyResources(this.txtBPhysiId, "txtBPhysiId");
            this.txtBPhysiId.Name = "txtBPhysiId";
            // 
            // chkBPerformName
            // 
            resources.ApplyResources(this.chkBPerformName, "chkBPerformName");
            this.chkBPerformName.Name = "chkBPerformName";
            this.chkBPerformName.UseVisualStyleBackColor = true;
            // 
            // txtBPerformName
            // 
            resources.ApplyResources(this.txtBPerformName, "txtBPerformName");
            this.txtBPerformName.Name = "txtBPerformName";
            // 
            // chkBPerformId
            // 
            resources.ApplyResources(this.chkBPerformId, "chkBPerformId");
            this.chkBPerformId.Name = "chkBPerformId";
            this.chkBPerformId.UseVisualStyleBackColor = true;
            // 
            // txtBPerformId
            // 
            resources.ApplyResources(this.txtBPerformId, "txtBPerformId");
            this.txtBPerformId.Name = "txtBPerformId";
            // 
            // chkBReadName
            // 
            resources.ApplyResources(this.chkBReadName, "chkBReadName");
            this.chkBReadName.Name = "chkBReadName";
            this.chkBReadName.UseVisualStyleBackColor = true;
            // 
            // txtBReadName
            // 
            resources.ApplyResources(this.txtBReadName, "txtBReadName");
            this.txtBReadName.Name = "txtBReadName";
            // 
            // chkBReadId
            // 
            resources.ApplyResources(this.chkBReadId, "chkBReadId");
            this.chkBReadId.Name = "chkBReadId";
            this.chkBReadId.UseVisualStyleBackColor = true;
            // 
            // txtBReadId
            // 
            resources.ApplyResources(this.txtBReadId, "txtBReadId");
            this.txtBReadId.Name = "txtBReadId";
            // 
            // chkBOpeName
            // 
            resources.ApplyResources(this.chkBOpeName, "chkBOpeName");
            this.chkBOpeName.Name = "chkBOpeName";
            this.chkBOpeName.UseVisualStyleBackColor = true;
            // 
            // txtBOpeName
            // 
            resources.ApplyResources(this.txtBOpeName, "txtBOpeName");
            this.txtBOpeName.Name = "txtBOpeName";
            // 
            // chkBOpeId
            // 
            resources.ApplyResources(this.chkBOpeId, "chkBOpeId");
            this.chkBOpeId.Name = "chkBOpeId";
            this.chkBOpeId.UseVisualStyleBackColor = true;
            // 
            // txtBOpeId
            // 
            resources.ApplyResources(this.txtBOpeId, "txtBOpeId");
            this.txtBOpeId.Name = "txtBOpeId";
            // 
            // grpB0018
            // 
            this.grpB0018.Controls.Add(this.txtBProtoName);
            this.grpB0018.Controls.Add(this.chkBProtoName);
            this.grpB0018.Controls.Add(this.txtBSeName);
            this.grpB0018.Controls.Add(this.chkBSeName);
            resources.ApplyResources(this.grpB0018, "grpB0018");
            this.grpB0018.Name = "grpB0018";
            this.grpB0018.TabStop = false;
            // 
            // chkBSeName
            // 
            resources.ApplyResources(this.chkBSeName, "chkBSeName");
            this.chkBSeName.Name = "chkBSeName";
            this.chkBSeName.UseVisualStyleBackColor = true;
            // 
            // txtBSeName
            // 
            resources.ApplyResources(this.txtBSeName, "txtBSeName");
            this.txtBSeName.Name = "txtBSeName";
            // 
            // chkBProtoName
            // 
            resources.ApplyResources(this.chkBProtoName, "chkBProtoName");
            this.chkBProtoName.Name = "chkBProtoName";
            this.chkBProtoName.UseVisualStyleBackColor = true;
            // 
            // txtBProtoName
            // 
            resources.ApplyResources(this.txtBProtoName, "txtBProtoName");
            this.txtBProtoName.Name = "txtBProtoName";
            // 
            // grpB0010
            // 
            this.grpB0010.Controls.Add(this.chkB0010);
            this.grpB0010.Controls.Add(this.txtBAddr);
            this.grpB0010.Controls.Add(this.chkBAddr);
            this.grpB0010.Controls.Add(this.txtBWeight);
            this.grpB0010.Controls.Add(this.chkBWeight);
            this.grpB0010.Controls.Add(this.txtBSize);
            this.grpB0010.Controls.Add(this.chkBSize);
            this.grpB0010.Controls.Add(this.txtBAge);
            this.grpB0010.Controls.Add(this.chkBAge);
            this.grpB0010.Controls.Add(this.txtBSex);
            this.grpB0010.Controls.Add(this.chkBSex);
            this.grpB0010.Controls.Add(this.txtBBirth);
            this.grpB0010.Controls.Add(this.chkBBirth);
            this.grpB0010.Controls.Add(this.txtBId);
            this.grpB0010.Controls.Add(this.chkBId);
            this.grpB0010.Controls.Add(this.txtBName);
            this.grpB0010.Controls.Add(this.chkBName);
            resources.ApplyResources(this.grpB0010, "grpB0010");
            this.grpB0010.Name = "grpB0010";
            this.grpB0010.TabStop = false;
            // 
            // chkBName
            // 
            resources.ApplyResources(this.chkBName, "chkBName");
            this.chkBName.Name = "chkBName";
            this.chkBName.UseVisualStyleBackColor = true;
            // 
            // txtBName
            // 
            resources.ApplyResources(this.txtBName, "txtBName");
            this.txtBName.Name = "txtBName";
            // 
            // chkBId
            // 
            resources.ApplyResources(this.chkBId, "chkBId");
            this.chkBId.Name = "chkBId";
            this.chkBId.UseVisualStyleBackColor = true;
            // 
            // txtBId
            // 
            resources.ApplyResources(this.txtBId, "txtBId");
            this.txtBId.Name = "txtBId";
            // 
            // chkBBirth
            // 
            resources.ApplyResources(this.chkBBirth, "chkBBirth");
            this.chkBBirth.Name = "chkBBirth";
            this.chkBBirth.UseVisualStyleBackColor = true;
            // 
            // txtBBirth
            // 
            resources.ApplyResources(this.txtBBirth, "txtBBirth");
            this.txtBBirth.Name = "txtBBirth";
            // 
            // chkBSex
            // 
            resources.ApplyResources(this.chkBSex, "chkBSex");
            this.chkBSex.Name = "chkBSex";
            this.chkBSex.UseVisualStyleBackColor = true;
            // 
            // txtBSex
            // 
            resources.ApplyResources(this.txtBSex, "txtBSex");
            this.txtBSex.Name = "txtBSex";
            // 
            // chkBAge
            // 
            resources.ApplyResources(this.chkBAge, "chkBAge");
            this.chkBAge.Name = "chkBAge";
            this.chkBAge.UseVisualStyleBackColor = true;
            // 
            // txtBAge
            // 
            resources.ApplyResources(this.txtBAge, "txtBAge");
            this.txtBAge.Name = "txtBAge";
            // 
            // chkBSize
            // 
            resources.ApplyResources(this.chkBSize, "chkBSize");
            this.chkBSize.Name = "chkBSize";
            this.chkBSize.UseVisualStyleBackColor = true;
            // 
            // txtBSize
            // 
            resources.ApplyResources(this.txtBSize, "txtBSize");
            this.txtBSize.Name = "txtBSize";
            // 
            // chkBWeight
            // 
            resources.ApplyResources(this.chkBWeight, "chkBWeight");
            this.chkBWeight.Name = "chkBWeight";
            this.chkBWeight.UseVisualStyleBackColor = true;
            // 
            // txtBWeight
            // 
            resources.ApplyResources(this.txtBWeight, "txtBWeight");
            this.txtBWeight.Name = "txtBWeight";
            // 
            // chkBAddr
            // 
            resources.ApplyResources(this.chkBAddr, "chkBAddr");
            this.chkBAddr.Name = "chkBAddr";
            this.chkBAddr.UseVisualStyleBackColor = true;
            // 
            // txtBAddr
            // 
            resources.ApplyResources(this.txtBAddr, "txtBAddr");
            this.txtBAddr.Name = "txtBAddr";
            // 
            // chkB0010
            // 
            resources.ApplyResources(this.chkB0010, "chkB0010");
            this.chkB0010.Name = "chkB0010";
            this.chkB0010.UseVisualStyleBackColor = true;
            // 
            // grpB0012
            // 
            this.grpB0012.Controls.Add(this.txtBTrialCenterName);
            this.grpB0012.Controls.Add(this.chkBTrialCenterName);
            this.grpB0012.Controls.Add(this.txtBTrialTimeDesc);
            this.grpB0012.Controls.Add(this.chkBTrialTimeDesc);
            this.grpB0012.Controls.Add(this.txtBTrialTimeId);
            this.grpB0012.Controls.Add(this.chkBTrialTimeId);
            this.grpB0012.Controls.Add(this.txtBTrialReadId);
            this.grpB0012.Controls.Add(this.chkBTrialReadId);
            this.grpB0012.Controls.Add(this.txtBTrialSubjId);
            this.grpB0012.Controls.Add(this.chkBTrialSubjId);
            this.grpB0012.Controls.Add(this.txtBTrialSiteName);
            this.grpB0012.Controls.Add(this.chkBTrialSiteName);
            this.grpB0012.Controls.Add(this.txtBTrialSiteId);
            this.grpB0012.Controls.Add(this.chkBTrialSiteId);
            this.grpB0012.Controls.Add(this.txtBTrialProtoName);
            this.grpB0012.Controls.Add(this.chkBTrialProtoName);
            this.grpB0012.Controls.Add(this.txtBTrialProtoId);
            this.grpB0012.Controls.Add(this.chkBTrialProtoId);
            this.grpB0012.Controls.Add(this.txtBTrialSponserName);
            this.grpB0012.Controls.Add(this.chkBTrialSponserName);
            resources.ApplyResources(this.grpB0012, "grpB0012");
            this.grpB0012.Name = "grpB0012";
            this.grpB0012.TabStop = false;
            // 
            // chkBTrialSponserName
            // 
            resources.ApplyResources(this.chkBTrialSponserName, "chkBTrialSponserName");
            this.chkBTrialSponserName.Name = "chkBTrialSponserName";
            this.chkBTrialSponserName.UseVisualStyleBackColor = true;
            // 
            // txtBTrialSponserName
            // 
            resources.ApplyResources(this.txtBTrialSponserName, "txtBTrialSponserName");
            this.txtBTrialSponserName.Name = "txtBTrialSponserName";
            // 
            // chkBTrialProtoId
            // 
            resources.ApplyResources(this.chkBTrialProtoId, "chkBTrialProtoId");
            this.chkBTrialProtoId.Name = "chkBTrialProtoId";
            this.chkBTrialProtoId.UseVisualStyleBackColor = true;
            // 
            // txtBTrialProtoId
            // 
            resources.ApplyResources(this.txtBTrialProtoId, "txtBTrialProtoId");
            this.txtBTrialProtoId.Name = "txtBTrialProtoId";
            // 
            // chkBTrialProtoName
            // 
            resources.ApplyResources(this.chkBTrialProtoName, "chkBTrialProtoName");
            this.chkBTrialProtoName.Name = "chkBTrialProtoName";
            this.chkBTrialProtoName.UseVisualStyleBackColor = true;
            // 
            // txtBTrialProtoName
            // 
            resources.ApplyResources(this.txtBTrialProtoName, "txtBTrialProtoName");
            this.txtBTrialProtoName.Name = "txtBTrialProtoName";
            // 
            // chkBTrialSiteId
            // 
            resources.ApplyResources(this.chkBTrialSiteId, "chkBTrialSiteId");
            this.chkBTrialSiteId.Name = "chkBTrialSiteId";
            this.chkBTrialSiteId.UseVisualStyleBackColor = true;
            // 
            // txtBTrialSiteId
            // 
            resources.ApplyResources(this.txtBTrialSiteId, "txtBTrialSiteId");
            this.txtBTrialSiteId.Name = "txtBTrialSiteId";
            // 
            // chkBTrialSiteName
            // 
            resources.ApplyResources(this.chkBTrialSiteName, "chkBTrialSiteName");
            this.chkBTrialSiteName.Name = "chkBTrialSiteName";
            this.chkBTrialSiteName.UseVisualStyleBackColor = true;
            // 
            // txtBTrialSiteName
            // 
            resources.ApplyResources(this.txtBTrialSiteName, "txtBTrialSiteName");
            this.txtBTrialSiteName.Name = "txtBTrialSiteName";
            // 
            // chkBTrialSubjId
            // 
            resources.ApplyResources(this.chkBTrialSubjId, "chkBTrialSubjId");
            this.chkBTrialSubjId.Name = "chkBTrialSubjId";
            this.chkBTrialSubjId.UseVisualStyleBackColor = true;
            // 
            // txtBTrialSubjId
            // 
            resources.ApplyResources(this.txtBTrialSubjId, "txtBTrialSubjId");
            this.txtBTrialSubjId.Name = "txtBTrialSubjId";
            // 
            // chkBTrialReadId
            // 
            resources.ApplyResources(this.chkBTrialReadId, "chkBTrialReadId");
            this.chkBTrialReadId.Name = "chkBTrialReadId";
            this.chkBTrialReadId.UseVisualStyleBackColor = true;
            // 
            // txtBTrialReadId
            // 
            resources.ApplyResources(this.txtBTrialReadId, "txtBTrialReadId");
            this.txtBTrialReadId.Name = "txtBTrialReadId";
            // 
            // chkBTrialTimeId
            // 
            resources.ApplyResources(this.chkBTrialTimeId, "chkBTrialTimeId");
            this.chkBTrialTimeId.Name = "chkBTrialTimeId";
            this.chkBTrialTimeId.UseVisualStyleBackColor = true;
            // 
            // txtBTrialTimeId
            // 
            resources.ApplyResources(this.txtBTrialTimeId, "txtBTrialTimeId");
            this.txtBTrialTimeId.Name = "txtBTrialTimeId";
            // 
            // chkBTrialTimeDesc
            // 
            resources.ApplyResources(this.chkBTrialTimeDesc, "chkBTrialTimeDesc");
            this.chkBTrialTimeDesc.Name = "chkBTrialTimeDesc";
            this.chkBTrialTimeDesc.UseVisualStyleBackColor = true;
            // 
            // txtBTrialTimeDesc
            // 
            resources.ApplyResources(this.txtBTrialTimeDesc, "txtBTrialTimeDesc");
            this.txtBTrialTimeDesc.Name = "txtBTrialTimeDesc";
            // 
            // chkBTrialCenterName
            // 
            resources.ApplyResources(this.chkBTrialCenterName, "chkBTrialCenterName");
            this.chkBTrialCenterName.Name = "chkBTrialCenterName";
            this.chkBTrialCenterName.UseVisualStyleBackColor = true;
            // 
            // txtBTrialCenterName
            // 
            resources.ApplyResources(this.txtBTrialCenterName, "txtBTrialCenterName");
            this.txtBTrialCenterName.Name = "txtBTrialCenterName";
            // 
            // FormOption
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblCur);
            this.Controls.Add(this.tabCtrlOpt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOption";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormOption_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.FormOption_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.numDateShiftById)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDateShiftAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSeNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAcNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInNum)).EndInit();
            this.tabCtrlOpt.ResumeLayout(false);
            this.tabPgDateId.ResumeLayout(false);
            this.tabPgDateId.PerformLayout();
            this.tabPgTag.ResumeLayout(false);
            this.tabPgTag.PerformLayout();
            this.grpBDele.ResumeLayout(false);
            this.grpBDele.PerformLayout();
            this.grpBDate.ResumeLayout(false);
            this.grpBDate.PerformLayout();
            this.grpBId.ResumeLayout(false);
            this.grpBId.PerformLayout();
            this.grpBUid.ResumeLayout(false);
            this.grpBUid.PerformLayout();
            this.grpB0008.ResumeLayout(false);
            this.grpB0008.PerformLayout();
            this.grpB0018.ResumeLayout(false);
            this.grpB0018.PerformLayout();
            this.grpB0010.ResumeLayout(false);
            this.grpB0010.PerformLayout();
            this.grpB0012.ResumeLayout(false);
            this.grpB0012.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl tabCtrlOpt;
        private System.Windows.Forms.TabPage tabPgDateId;
        private System.Windows.Forms.TabPage tabPgTag;
        private System.Windows.Forms.Label lblCur;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grpBDele;
        private System.Windows.Forms.CheckBox chkBDeleGrp10;
        private System.Windows.Forms.CheckBox chkBDeleVrPn;
        private System.Windows.Forms.CheckBox chkBDelePrivate;
        private System.Windows.Forms.GroupBox grpBDate;
        private System.Windows.Forms.ComboBox cmBDate;
        private System.Windows.Forms.Label lblDateShiftById;
        private System.Windows.Forms.NumericUpDown numDateShiftById;
        private System.Windows.Forms.Label lblDateShiftAll;
        private System.Windows.Forms.NumericUpDown numDateShiftAll;
        private System.Windows.Forms.CheckBox chkBStDate;
        private System.Windows.Forms.DateTimePicker dtPkStDate;
        private System.Windows.Forms.CheckBox chkBStTime;
        private System.Windows.Forms.DateTimePicker dtPkStTime;
        private System.Windows.Forms.CheckBox chkBSeDate;
        private System.Windows.Forms.DateTimePicker dtPkSeDate;
        private System.Windows.Forms.CheckBox chkBSeTime;
        private System.Windows.Forms.DateTimePicker dtPkSeTime;
        private System.Windows.Forms.CheckBox chkBAcDate;
        private System.Windows.Forms.DateTimePicker dtPkAcDate;
        private System.Windows.Forms.CheckBox chkBAcTime;
        private System.Windows.Forms.DateTimePicker dtPkAcTime;
        private System.Windows.Forms.GroupBox grpBId;
        private System.Windows.Forms.CheckBox chkBStId;
        private System.Windows.Forms.ComboBox cmBStId;
        private System.Windows.Forms.NumericUpDown numStId;
        private System.Windows.Forms.CheckBox chkBSeNum;
        private System.Windows.Forms.ComboBox cmBSeNum;
        private System.Windows.Forms.NumericUpDown numSeNum;
        private System.Windows.Forms.CheckBox chkBAcNum;
        private System.Windows.Forms.ComboBox cmBAcNum;
        private System.Windows.Forms.NumericUpDown numAcNum;
        private System.Windows.Forms.CheckBox chkBInNum;
        private System.Windows.Forms.ComboBox cmBInNum;
        private System.Windows.Forms.NumericUpDown numInNum;
        private System.Windows.Forms.GroupBox grpBUid;
        private System.Windows.Forms.CheckBox chkBStUid;
        private System.Windows.Forms.ComboBox cmBStUid;
        private System.Windows.Forms.TextBox txtBStUid;
        private System.Windows.Forms.CheckBox chkBSeUid;
        private System.Windows.Forms.ComboBox cmBSeUid;
        private System.Windows.Forms.TextBox txtBSeUid;
        private System.Windows.Forms.CheckBox chkBInUid;
        private System.Windows.Forms.ComboBox cmBInUid;
        private System.Windows.Forms.TextBox txtBInUid;
        private System.Windows.Forms.CheckBox chkBInUidS;
        private System.Windows.Forms.ComboBox cmBInUidS;
        private System.Windows.Forms.TextBox txtBInUidS;
        private System.Windows.Forms.Label lblUid;
        private System.Windows.Forms.GroupBox grpB0008;
        private System.Windows.Forms.CheckBox chkBSeDesc;
        private System.Windows.Forms.TextBox txtBSeDesc;
        private System.Windows.Forms.CheckBox chkBManuName;
        private System.Windows.Forms.TextBox txtBManuName;
        private System.Windows.Forms.CheckBox chkBModel;
        private System.Windows.Forms.TextBox txtBModel;
        private System.Windows.Forms.CheckBox chkBInstiName;
        private System.Windows.Forms.TextBox txtBInstiName;
        private System.Windows.Forms.CheckBox chkBInstiAddr;
        private System.Windows.Forms.TextBox txtBInstiAddr;
        private System.Windows.Forms.CheckBox chkBInstiCode;
        private System.Windows.Forms.TextBox txtBInstiCode;
        private System.Windows.Forms.CheckBox chkBDepartment;
        private System.Windows.Forms.TextBox txtBDepartment;
        private System.Windows.Forms.CheckBox chkBPhysiName;
        private System.Windows.Forms.TextBox txtBPhysiName;
        private System.Windows.Forms.CheckBox chkBPhysiAddr;
        private System.Windows.Forms.TextBox txtBPhysiAddr;
        private System.Windows.Forms.CheckBox chkBPhysiTel;
        private System.Windows.Forms.TextBox txtBPhysiTel;
        private System.Windows.Forms.CheckBox chkBPhysiId;
        private System.Windows.Forms.TextBox txtBPhysiId;
        private System.Windows.Forms.CheckBox chkBPerformName;
        private System.Windows.Forms.TextBox txtBPerformName;
        private System.Windows.Forms.CheckBox chkBPerformId;
        private System.Windows.Forms.TextBox txtBPerformId;
        private System.Windows.Forms.CheckBox chkBReadName;
        private System.Windows.Forms.TextBox txtBReadName;
        private System.Windows.Forms.CheckBox chkBReadId;
        private System.Windows.Forms.TextBox txtBReadId;
        private System.Windows.Forms.CheckBox chkBOpeName;
        private System.Windows.Forms.TextBox txtBOpeName;
        private System.Windows.Forms.CheckBox chkBOpeId;
        private System.Windows.Forms.TextBox txtBOpeId;
        private System.Windows.Forms.GroupBox grpB0018;
        private System.Windows.Forms.CheckBox chkBSeName;
        private System.Windows.Forms.TextBox txtBSeName;
        private System.Windows.Forms.CheckBox chkBProtoName;
        private System.Windows.Forms.TextBox txtBProtoName;
        private System.Windows.Forms.GroupBox grpB0010;
        private System.Windows.Forms.CheckBox chkBName;
        private System.Windows.Forms.TextBox txtBName;
        private System.Windows.Forms.CheckBox chkBId;
        private System.Windows.Forms.TextBox txtBId;
        private System.Windows.Forms.CheckBox chkBBirth;
        private System.Windows.Forms.TextBox txtBBirth;
        private System.Windows.Forms.CheckBox chkBSex;
        private System.Windows.Forms.TextBox txtBSex;
        private System.Windows.Forms.CheckBox chkBAge;
        private System.Windows.Forms.TextBox txtBAge;
        private System.Windows.Forms.CheckBox chkBSize;
        private System.Windows.Forms.TextBox txtBSize;
        private System.Windows.Forms.CheckBox chkBWeight;
        private System.Windows.Forms.TextBox txtBWeight;
        private System.Windows.Forms.CheckBox chkBAddr;
        private System.Windows.Forms.TextBox txtBAddr;
        private System.Windows.Forms.CheckBox chkB0010;
        private System.Windows.Forms.GroupBox grpB0012;
        private System.Windows.Forms.CheckBox chkBTrialSponserName;
        private System.Windows.Forms.TextBox txtBTrialSponserName;
        private System.Windows.Forms.CheckBox chkBTrialProtoId;
        private System.Windows.Forms.TextBox txtBTrialProtoId;
        private System.Windows.Forms.CheckBox chkBTrialProtoName;
        private System.Windows.Forms.TextBox txtBTrialProtoName;
        private System.Windows.Forms.CheckBox chkBTrialSiteId;
        private System.Windows.Forms.TextBox txtBTrialSiteId;
        private System.Windows.Forms.CheckBox chkBTrialSiteName;
        private System.Windows.Forms.TextBox txtBTrialSiteName;
        private System.Windows.Forms.CheckBox chkBTrialSubjId;
        private System.Windows.Forms.TextBox txtBTrialSubjId;
        private System.Windows.Forms.CheckBox chkBTrialReadId;
        private System.Windows.Forms.TextBox txtBTrialReadId;
        private System.Windows.Forms.CheckBox chkBTrialTimeId;
        private System.Windows.Forms.TextBox txtBTrialTimeId;
        private System.Windows.Forms.CheckBox chkBTrialTimeDesc;
        private System.Windows.Forms.TextBox txtBTrialTimeDesc;
        private System.Windows.Forms.CheckBox chkBTrialCenterName;
        private System.Windows.Forms.TextBox txtBTrialCenterName;
    }
}
