/*
 * Keeps the header-rewrite options as public fields, which the conversion code reads, and lets the
 * user edit them in a dialog whose controls mirror those fields. Each time the dialog is shown,
 * the unticked rows are filled from the file open in the main form. All tab pages are then written
 * as lines into an in-memory snapshot through saveOpt. When the dialog closes, OK copies the
 * controls into the fields through saveValFromForm. Any other result replays the snapshot through
 * loadOpt, so the controls return to how they looked when shown. saveOpt and loadOpt also write
 * and read these options in a settings stream, and loadOpt reads that stream to its end.
 */
using System;
using System.IO;
using System.Windows.Forms;

using dcm_lib;
using misc;

namespace dcm_conv
{
    /// <summary>
    /// Header options dialog. Each value convCopyDcm reads has one control; the values are copied
    /// from the controls by saveValFromForm (OK, or after loadOpt), so a cancelled edit changes nothing.
    /// </summary>
    public partial class FormOption : Form
    {
        //--- 日付の扱い (cmBDate の項目順) ---
        public enum DateType { leave, shiftById, shiftAll, indivi }
        //--- ID・番号の扱い (cmBStId 他の項目順) ---
        public enum IdType { add, subtract, replace }
        //--- UIDの扱い (cmBStUid 他の項目順、same は cmBInUidS のみ) ---
        public enum UidType { newUid, add, replace, same }

        /// <summary>
        /// The file shown in FormMain (null when none): the boxes not ticked show its values.
        /// </summary>
        public dcmFile dicomFile;
        //--------------------
        private MemoryStream m_msBef = null;    // controls as shown, for Cancel
        //--------------------

        //--- 3.0. 個人情報削除 ---
        public bool     isDeleGrp10;
        public bool     isDeleVrPn;
        public bool     isDelePrivate;
        //--- 3.1. 日付 ---
        public DateType typeDate;
        public int      iDateShiftById;
        public int      iDateShiftAll;
        /// <summary>
        /// Each is* flag records whether its row's checkbox was ticked on the last commit. A ticked
        /// row keeps what the user typed or picked. An unticked row is overwritten with the shown
        /// file's value every time the dialog opens.
        /// </summary>
        public bool     isStDate;
        public DateTime dtStDate;
        public bool     isStTime;
        public DateTime dtStTime;
        public bool     isSeDate;
        public DateTime dtSeDate;
        public bool     isSeTime;
        public DateTime dtSeTime;
        public bool     isAcDate;
        public DateTime dtAcDate;
        public bool     isAcTime;
        public DateTime dtAcTime;
        //--- 3.2.-3.9. ID・UID ---
        public bool     isStId;
        public IdType   typeStId;
        public int      iStId;
        /// <summary>
        /// The UID rows pair a UidType with free text. The text is stored whatever type is chosen.
        /// </summary>
        public bool     isStUid;
        public UidType  typeStUid;
        public string   strStUid = "";
        public bool     isSeNum;
        public IdType   typeSeNum;
        public int      iSeNum;
        public bool     isSeUid;
        public UidType  typeSeUid;
        public string   strSeUid = "";
        public bool     isAcNum;
        public IdType   typeAcNum;
        public int      iAcNum;
        public bool     isInNum;
        public IdType   typeInNum;
        public int      iInNum;
        public bool     isInUid;
        public UidType  typeInUid;
        public string   strInUid = "";
        /// <summary>
        /// typeInUidS starts as UidType.same. That item exists only in the cmBInUidS combo.
        /// </summary>
        public bool     isInUidS;
        public UidType  typeInUidS;
        public string   strInUidS = "";
        //--- 3.10.-3.27. Grp:0008 ---
        public bool     isSeDesc;
        public string   strSeDesc = "";
        public bool     isManuName;
        public string   strManuName = "";
        public bool     isModel;
        public string   strModel = "";
        public bool     isInstiName;
        public string   strInstiName = "";
        public bool     isInstiAddr;
        public string   strInstiAddr = "";
        public bool     isInstiCode;
        public string   strInstiCode = "";
        public bool     isDepartment;
        public string   strDepartment = "";
        public bool     isPhysiName;
        public string   strPhysiName = "";
        public bool     isPhysiAddr;
        public string   strPhysiAddr = "";
        public bool     isPhysiTel;
        public string   strPhysiTel = "";
        public bool     isPhysiId;
        public string   strPhysiId = "";
        public bool     isPerformName;
        public string   strPerformName = "";
        public bool     isPerformId;
        public string   strPerformId = "";
        public bool     isReadName;
        public string   strReadName = "";
        public bool     isReadId;
        public string   strReadId = "";
        public bool     isOpeName;
        public string   strOpeName = "";
        public bool     isOpeId;
        public string   strOpeId = "";
        //--- 3.28. Grp:0010 ---
        public bool     isName;
        public string   strName = "";
        public bool     isId;
        public string   strId = "";
        public bool     isBirth;
        public string   strBirth = "";
        public bool     isSex;
        public string   strSex = "";
        public bool     isAge;
        public string   strAge = "";
        public bool     isSize;
        public string   strSize = "";
        public bool     isWeight;
        public string   strWeight = "";
        public bool     isAddr;
        public string   strAddr = "";
        /// <summary>
        /// is0010 is a lone checkbox with no text value paired with it.
        /// </summary>
        public bool     is0010;
        //--- 3.29. Grp:0012 ---
        public bool     isTrialSponserName;
        public string   strTrialSponserName = "";
        public bool     isTrialProtoId;
        public string   strTrialProtoId = "";
        public bool     isTrialProtoName;
        public string   strTrialProtoName = "";
        public bool     isTrialSiteId;
        public string   strTrialSiteId = "";
        public bool     isTrialSiteName;
        public string   strTrialSiteName = "";
        public bool     isTrialSubjId;
        public string   strTrialSubjId = "";
        public bool     isTrialReadId;
        public string   strTrialReadId = "";
        public bool     isTrialTimeId;
        public string   strTrialTimeId = "";
        public bool     isTrialTimeDesc;
        public string   strTrialTimeDesc = "";
        public bool     isTrialCenterName;
        public string   strTrialCenterName = "";
        //--- 3.30. Grp:0018 ---
        public bool     isSeName;
        public string   strSeName = "";
        public bool     isProtoName;
        public string   strProtoName = "";

        /// <summary>
        /// The combo indexes are set before saveValFromForm runs. This lets the fields hold defined
        /// enum values even if the dialog is never shown before a conversion.
        /// </summary>
        public FormOption()
        {
            InitializeComponent();
            // Each enum's member order must match its combo's item order, because the selected
            // index is cast straight to the enum. For example, index 2 in cmBStId becomes
            // IdType.replace.
            cmBDate.SelectedIndex   = (int)DateType.leave;
            cmBStId.SelectedIndex   = (int)IdType.replace;
            cmBSeNum.SelectedIndex  = (int)IdType.replace;
            cmBAcNum.SelectedIndex  = (int)IdType.replace;
            cmBInNum.SelectedIndex  = (int)IdType.replace;
            cmBStUid.SelectedIndex  = (int)UidType.newUid;
            cmBSeUid.SelectedIndex  = (int)UidType.newUid;
            cmBInUid.SelectedIndex  = (int)UidType.newUid;
            // Index 3 is valid only here, since only this combo lists the "same" item.
            cmBInUidS.SelectedIndex = (int)UidType.same;
            // This runs once so that the fields match the defaults. From then on, only an OK close
            // updates them in this code.
            saveValFromForm();
        }

        /// <summary>
        /// コントロールの値を変数へ (convCopyDcm はこの変数を読む)
        /// </summary>
        public void saveValFromForm()
        {
            // This is a one-way copy from the controls to the fields. loadOpt alone changes only
            // the controls, so the fields stay as they were until this method runs again.
            isDeleGrp10         = chkBDeleGrp10.Checked;
            isDeleVrPn          = chkBDeleVrPn.Checked;
            isDelePrivate       = chkBDelePrivate.Checked;

            // If the combo had no selection, SelectedIndex would be -1. The cast would then yield
            // a value that names no DateType member.
            typeDate            = (DateType)cmBDate.SelectedIndex;
            // NumericUpDown.Value is a decimal, and the cast to int drops any fraction toward
            // zero. For example, 2.9 gives 2 and -2.9 gives -2.
            iDateShiftById      = (int)numDateShiftById.Value;
            iDateShiftAll       = (int)numDateShiftAll.Value;
            isStDate            = chkBStDate.Checked;
            // Date pickers and time pickers both give a full DateTime here. Both the date part and
            // the time part are stored.
            dtStDate            = dtPkStDate.Value;
            isStTime            = chkBStTime.Checked;
            dtStTime            = dtPkStTime.Value;
            isSeDate            = chkBSeDate.Checked;
            dtSeDate            = dtPkSeDate.Value;
            isSeTime            = chkBSeTime.Checked;
            dtSeTime            = dtPkSeTime.Value;
            isAcDate            = chkBAcDate.Checked;
            dtAcDate            = dtPkAcDate.Value;
            isAcTime            = chkBAcTime.Checked;
            dtAcTime            = dtPkAcTime.Value;

            isStId              = chkBStId.Checked;
            typeStId            = (IdType)cmBStId.SelectedIndex;
            iStId               = (int)numStId.Value;
            isSeNum             = chkBSeNum.Checked;
            typeSeNum           = (IdType)cmBSeNum.SelectedIndex;
            iSeNum              = (int)numSeNum.Value;
            isAcNum             = chkBAcNum.Checked;
            typeAcNum           = (IdType)cmBAcNum.SelectedIndex;
            iAcNum              = (int)numAcNum.Value;
            isInNum             = chkBInNum.Checked;
            typeInNum           = (IdType)cmBInNum.SelectedIndex;
            iInNum              = (int)numInNum.Value;
            isStUid             = chkBStUid.Checked;
            typeStUid           = (UidType)cmBStUid.SelectedIndex;
            strStUid            = txtBStUid.Text;
            isSeUid             = chkBSeUid.Checked;
            typeSeUid           = (UidType)cmBSeUid.SelectedIndex;
            strSeUid            = txtBSeUid.Text;
            isInUid             = chkBInUid.Checked;
            typeInUid           = (UidType)cmBInUid.SelectedIndex;
            strInUid            = txtBInUid.Text;
            isInUidS            = chkBInUidS.Checked;
            typeInUidS          = (UidType)cmBInUidS.SelectedIndex;
            strInUidS           = txtBInUidS.Text;

            isSeDesc            = chkBSeDesc.Checked;
            strSeDesc           = txtBSeDesc.Text;
            isManuName          = chkBManuName.Checked;
            strManuName         = txtBManuName.Text;
            isModel             = chkBModel.Checked;
            strModel            = txtBModel.Text;
            isInstiName         = chkBInstiName.Checked;
            strInstiName        = txtBInstiName.Text;
            isInstiAddr         = chkBInstiAddr.Checked;
            strInstiAddr        = txtBInstiAddr.Text;
            isInstiCode         = chkBInstiCode.Checked;
            strInstiCode        = txtBInstiCode.Text;
            isDepartment        = chkBDepartment.Checked;
            strDepartment       = txtBDepartment.Text;
            isPhysiName         = chkBPhysiName.Checked;
            strPhysiName        = txtBPhysiName.Text;
            isPhysiAddr         = chkBPhysiAddr.Checked;
            strPhysiAddr        = txtBPhysiAddr.Text;
            isPhysiTel          = chkBPhysiTel.Checked;
            strPhysiTel         = txtBPhysiTel.Text;
            isPhysiId           = chkBPhysiId.Checked;
            strPhysiId          = txtBPhysiId.Text;
            isPerformName       = chkBPerformName.Checked;
            strPerformName      = txtBPerformName.Text;
            isPerformId         = chkBPerformId.Checked;
            strPerformId        = txtBPerformId.Text;
            isReadName          = chkBReadName.Checked;
            strReadName         = txtBReadName.Text;
            isReadId            = chkBReadId.Checked;
            strReadId           = txtBReadId.Text;
            isOpeName           = chkBOpeName.Checked;
            strOpeName          = txtBOpeName.Text;
            isOpeId             = chkBOpeId.Checked;
            strOpeId            = txtBOpeId.Text;

            isName              = chkBName.Checked;
            strName             = txtBName.Text;
            isId                = chkBId.Checked;
            strId               = txtBId.Text;
            isBirth             = chkBBirth.Checked;
            strBirth            = txtBBirth.Text;
            isSex               = chkBSex.Checked;
            strSex              = txtBSex.Text;
            isAge               = chkBAge.Checked;
            strAge              = txtBAge.Text;
            isSize              = chkBSize.Checked;
            strSize             = txtBSize.Text;
            isWeight            = chkBWeight.Checked;
            strWeight           = txtBWeight.Text;
            isAddr              = chkBAddr.Checked;
            strAddr             = txtBAddr.Text;
            is0010              = chkB0010.Checked;

            isTrialSponserName  = chkBTrialSponserName.Checked;
            strTrialSponserName = txtBTrialSponserName.Text;
            isTrialProtoId      = chkBTrialProtoId.Checked;
            strTrialProtoId     = txtBTrialProtoId.Text;
            isTrialProtoName    = chkBTrialProtoName.Checked;
            strTrialProtoName   = txtBTrialProtoName.Text;
            isTrialSiteId       = chkBTrialSiteId.Checked;
            strTrialSiteId      = txtBTrialSiteId.Text;
            isTrialSiteName     = chkBTrialSiteName.Checked;
            strTrialSiteName    = txtBTrialSiteName.Text;
            isTrialSubjId       = chkBTrialSubjId.Checked;
            strTrialSubjId      = txtBTrialSubjId.Text;
            isTrialReadId       = chkBTrialReadId.Checked;
            strTrialReadId      = txtBTrialReadId.Text;
            isTrialTimeId       = chkBTrialTimeId.Checked;
            strTrialTimeId      = txtBTrialTimeId.Text;
            isTrialTimeDesc     = chkBTrialTimeDesc.Checked;
            strTrialTimeDesc    = txtBTrialTimeDesc.Text;
            isTrialCenterName   = chkBTrialCenterName.Checked;
            strTrialCenterName  = txtBTrialCenterName.Text;

            isSeName            = chkBSeName.Checked;
            strSeName           = txtBSeName.Text;
            isProtoName         = chkBProtoName.Checked;
            strProtoName        = txtBProtoName.Text;
        }

        /// <summary>
        /// オプション書き出し ("Name=Value" 行、FormMain のタブと同じ形式)
        /// </summary>
        public void saveOpt(StreamWriter swArg)
        {
            // The header line starts with '#', so loadOpt skips it when this block is read back.
            swArg.WriteLine("### Option Dialog            ###");
            // Controls are written one tab page at a time. EncDec.saveCtrlToFs decides which
            // controls go out and how each line is formed.
            foreach (TabPage tp in tabCtrlOpt.TabPages)
            { EncDec.saveCtrlToFs(tp, swArg); }
        }

        /// <summary>
        /// オプション読み込み: 残りの行をすべて読む。エラーの文字列 (なければ null) を返す。
        /// </summary>
        public string loadOpt(StreamReader srArg)
        {
            // This stays null while no line has failed. Each error text from
            // EncDec.loadCtrlFromStr is appended to it.
            String      strBefErr   = null;
            String      strLine;
            char[]      chrSeps     = { '=' };
            // The loop reads until the reader is exhausted, so the option block must be the last
            // part of any stream given to this method.
            while ((strLine = srArg.ReadLine()) != null)
            {
                // Empty lines and comment lines, including the header written by saveOpt, are
                // skipped before splitting.
                if (strLine.Length == 0 || strLine[0] == '#')
                { continue; }
                // Splits at the first '=' only, as FormMain does for its own tabs.
                String[]    arrItem     = strLine.Split(chrSeps, 2);
                // The form is the root that the name is looked up under. For example, the line
                // "a=b=c" gives the name "a" and the value "b=c".
                String      strErr      = EncDec.loadCtrlFromStr(this, arrItem[0], arrItem[1]);
                // Errors are joined with no separator. For example, "x" followed by "y" gives
                // "xy", so each message must end with its own separator to stay readable.
                if (strErr != null)
                { strBefErr = (strBefErr == null) ? strErr : strBefErr + strErr; }
            }
            // The result is null when every line loaded without an error.
            return strBefErr;
        }

        /// <summary>
        /// チェックのない行に表示中ファイルの値を入れる
        /// </summary>
        private void fillFromFile()
        {
            // With no file shown, every control keeps its current value.
            if (dicomFile == null)
            { return; }
            // Each call gives the row's checkbox, the control to fill, and two integers that are
            // passed together to the dcmFile lookup. For date and time rows, the DateTimeType
            // chooses how convStr2Dt parses the text.
            fillDt(chkBStDate, dtPkStDate, 8, 32, dcmFile.DateTimeType.date);
            fillDt(chkBStTime, dtPkStTime, 8, 48, dcmFile.DateTimeType.time);
            fillDt(chkBSeDate, dtPkSeDate, 8, 33, dcmFile.DateTimeType.date);
            fillDt(chkBSeTime, dtPkSeTime, 8, 49, dcmFile.DateTimeType.time);
            fillDt(chkBAcDate, dtPkAcDate, 8, 34, dcmFile.DateTimeType.date);
            fillDt(chkBAcTime, dtPkAcTime, 8, 50, dcmFile.DateTimeType.time);
            // Text rows are read with getStringFitOfTag and trimmed at both ends before they are
            // shown.
            fillTxt(chkBSeDesc, txtBSeDesc, 8, 4158);
            fillTxt(chkBManuName, txtBManuName, 8, 112);
            fillTxt(chkBModel, txtBModel, 8, 4240);
            fillTxt(chkBInstiName, txtBInstiName, 8, 128);
            fillTxt(chkBInstiAddr, txtBInstiAddr, 8, 129);
            fillTxt(chkBInstiCode, txtBInstiCode, 8, 130);
            fillTxt(chkBDepartment, txtBDepartment, 8, 4160);
            fillTxt(chkBPhysiName, txtBPhysiName, 8, 144);
            fillTxt(chkBPhysiAddr, txtBPhysiAddr, 8, 146);
            fillTxt(chkBPhysiTel, txtBPhysiTel, 8, 148);
            fillTxt(chkBPhysiId, txtBPhysiId, 8, 150);
            fillTxt(chkBPerformName, txtBPerformName, 8, 4176);
            fillTxt(chkBPerformId, txtBPerformId, 8, 4178);
            fillTxt(chkBReadName, txtBReadName, 8, 4192);
            fillTxt(chkBReadId, txtBReadId, 8, 4194);
            fillTxt(chkBOpeName, txtBOpeName, 8, 4208);
            fillTxt(chkBOpeId, txtBOpeId, 8, 4210);
            fillTxt(chkBName, txtBName, 16, 16);
            fillTxt(chkBId, txtBId, 16, 32);
            fillTxt(chkBBirth, txtBBirth, 16, 48);
            fillTxt(chkBSex, txtBSex, 16, 64);
            fillTxt(chkBAge, txtBAge, 16, 4112);
            fillTxt(chkBSize, txtBSize, 16, 4128);
            fillTxt(chkBWeight, txtBWeight, 16, 4144);
            fillTxt(chkBAddr, txtBAddr, 16, 4160);
            fillTxt(chkBTrialSponserName, txtBTrialSponserName, 18, 16);
            fillTxt(chkBTrialProtoId, txtBTrialProtoId, 18, 32);
            fillTxt(chkBTrialProtoName, txtBTrialProtoName, 18, 33);
            fillTxt(chkBTrialSiteId, txtBTrialSiteId, 18, 48);
            fillTxt(chkBTrialSiteName, txtBTrialSiteName, 18, 49);
            fillTxt(chkBTrialSubjId, txtBTrialSubjId, 18, 64);
            fillTxt(chkBTrialReadId, txtBTrialReadId, 18, 66);
            fillTxt(chkBTrialTimeId, txtBTrialTimeId, 18, 80);
            fillTxt(chkBTrialTimeDesc, txtBTrialTimeDesc, 18, 81);
            fillTxt(chkBTrialCenterName, txtBTrialCenterName, 18, 96);
            fillTxt(chkBSeName, txtBSeName, 24, 36);
            fillTxt(chkBProtoName, txtBProtoName, 24, 4144);
        }
        /// <summary>
        /// A ticked row is left alone so that user input survives. An unticked row is replaced by
        /// the file's value.
        /// </summary>
        private void fillTxt(CheckBox chkBArg, TextBox txtBArg, int iTag1Arg, int iTag2Arg)
        {
            if (!chkBArg.Checked)
            { txtBArg.Text = dicomFile.getStringFitOfTag(iTag1Arg, iTag2Arg).Trim(); }
        }
        /// <summary>
        /// Ticked pickers are left alone, the same rule fillTxt follows.
        /// </summary>
        private void fillDt(CheckBox chkBArg, DateTimePicker dtPkArg, int iTag1Arg, int iTag2Arg, dcmFile.DateTimeType typArg)
        {
            if (chkBArg.Checked)
            { return; }
            DateTime dt = dcmFile.convStr2Dt(dicomFile.getStringAsciiPerOfTag(iTag1Arg, iTag2Arg), typArg);
            // convStr2Dt returns DateTime.MinValue as the "no date" result. In that case the
            // picker keeps its previous value, which may come from an earlier file.
            if (dt != DateTime.MinValue)
            { dtPkArg.Value = dt; }
        }

        /// <summary>
        /// VisibleChanged fires both when the dialog is shown and when it is hidden. Only the show
        /// should refill the rows and take a snapshot.
        /// </summary>
        private void FormOption_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
            { return; }
            // Rows are filled before the snapshot is taken. Cancel therefore restores the view
            // filled from the file, not the controls as they were before showing.
            fillFromFile();
            //--- 表示時の状態を残す (Cancel で戻す) ---
            m_msBef = new MemoryStream();
            // The writer is never disposed, because disposing a StreamWriter closes its stream,
            // and FormClosing still has to read m_msBef.
            StreamWriter sw = new StreamWriter(m_msBef);
            saveOpt(sw);
            // Without Flush, text buffered in the writer might never reach m_msBef, and Cancel
            // would restore only part of the controls.
            sw.Flush();
        }

        /// <summary>
        /// OK commits the controls to the fields. Every other close, such as Cancel or the window's
        /// close box, puts the controls back to the snapshot taken at show.
        /// </summary>
        private void FormOption_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                // This is the only place in this code where the fields change after construction.
                saveValFromForm();
            }
            else if (m_msBef != null)
            {
                // The writer left the position at the end of the data, so the stream is rewound
                // first. Without this, loadOpt would read nothing.
                m_msBef.Position = 0;
                // The returned error text is ignored. The lines being read are the ones saveOpt
                // wrote from these same controls.
                loadOpt(new StreamReader(m_msBef));
            }
            // The snapshot is dropped so that every show creates a new one. A close without a
            // snapshot goes through neither branch.
            m_msBef = null;
        }
    }
}
