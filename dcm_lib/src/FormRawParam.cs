/*
 * Edits a RawParam that says how to read a raw image file, keeping related controls consistent
 * while the user types. FormRawParam_Load copies m_rawParam into the controls. The event handlers
 * then recompute the dependent values: field of view against pixel size, how many slices fit in
 * the file, the color sample order, and window level/width against maximum/minimum. btnOk_Click
 * writes the controls back into the same RawParam instance. Three flags are shared by all
 * handlers: m_isLoaded mutes handlers until loading ends, m_isChanging stops programmatic updates
 * from echoing back, and m_isTaintedBrightness stops automatic brightness defaults once the user
 * has touched them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using img_prinerix;
using FileSysPrinerix;
using coor;
using misc;

namespace dcm_lib
{
    //*--------------------------------------------------------
    //* RAW画像ラスタデータ属性指定フォーム(FormRawParam)
    //*--------------------------------------------------------
    public partial class FormRawParam : Form
    {
        //****---------------------------------------------------------
        //** 変数
        //**---------------------------------------------------------
        private enum ColorType
        {
            /// <summary>
            /// updateColor receives non when no single color control caused the update, so it may
            /// move any of the three color indices. It receives red, green or blue to name the
            /// control that changed, which it then leaves as the user set it.
            /// </summary>
            non,
            red,
            green,
            blue,
            opacity
        }
        /// <summary>
        /// Set true only as the last step of FormRawParam_Load. Until then the offset, type, size,
        /// FOV and brightness handlers return at once, so the assignments made in loadParamToForm
        /// don't start recalculations halfway through loading.
        /// </summary>
        private bool m_isLoaded;
        /// <summary>
        /// Re-entrancy guard. While it is true, handlers raised by programmatic Value assignments
        /// return early, so FOV and pixel size, or WL/WW and max/min, don't keep updating each
        /// other.
        /// </summary>
        private bool m_isChanging;
        /// <summary>
        /// Becomes true once the user edits a brightness control, a rescale value or the specify
        /// check box. While it is false, choosing a value type replaces WL/WW with a default for
        /// that type.
        /// </summary>
        private bool m_isTaintedBrightness;
        /// <summary>
        /// The parameters being edited. Controls are filled from it on load and written back into
        /// the same instance only by btnOk_Click.
        /// </summary>
        private RawParam m_rawParam;
        /// <summary>
        /// RawParamクラスのインスタンス
        /// </summary>
        public RawParam rawPram
        {
            get
            {
                return m_rawParam;
            }
            set
            {
                // Must be assigned before the form is shown, because FormRawParam_Load reads it
                // without a null check. The caller sees the edits through the reference it passed
                // in.
                m_rawParam = value;
            }
        }

        //****---------------------------------------------------------
        //** コンストラクタ
        //**---------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormRawParam()
        {
            m_isLoaded   = false;
            m_isChanging = false;
            m_isTaintedBrightness = false;
            // The flags are set before InitializeComponent because the designer assigns control
            // values and wires the ValueChanged handlers there.
            InitializeComponent();
        }

        //****---------------------------------------------------------
        //** Load系
        //**---------------------------------------------------------
        void loadParamToForm()
        {
            // The offset is copied only when it lies within numOffset's Minimum and Maximum;
            // otherwise the control keeps its designer value.
            long lOffset = m_rawParam.lOffset;
            if (numOffset.Minimum <= lOffset && lOffset <= numOffset.Maximum)
            { numOffset.Value = Share.withinMaxMin(lOffset, numOffset.Maximum, numOffset.Minimum); }
            //
            switch(m_rawParam.numType)
            {
                // Maps each Plane.TypData to an index in cmbBValType. The order 0 to 9 must match
                // getTypDataFromIdx and the item list, or a round trip through the form changes
                // the type. A type outside these ten leaves the selection as it was.
                case Plane.TypData.TYP_UNS_CHAR:
                    { cmbBValType.SelectedIndex = 0; }
                    break;
                case Plane.TypData.TYP_SIGN_CHAR:
                    { cmbBValType.SelectedIndex = 1; }
                    break;
                case Plane.TypData.TYP_UNS_SHORT:
                    { cmbBValType.SelectedIndex = 2; }
                    break;
                case Plane.TypData.TYP_SIGN_SHORT:
                    { cmbBValType.SelectedIndex = 3; }
                    break;
                case Plane.TypData.TYP_UNS_LONG:
                    { cmbBValType.SelectedIndex = 4; }
                    break;
                case Plane.TypData.TYP_SIGN_LONG:
                    { cmbBValType.SelectedIndex = 5; }
                    break;
                case Plane.TypData.TYP_UNS_LONGLONG:
                    { cmbBValType.SelectedIndex = 6; }
                    break;
                case Plane.TypData.TYP_SIGN_LONGLONG:
                    { cmbBValType.SelectedIndex = 7; }
                    break;
                case Plane.TypData.TYP_FLOAT:
                    { cmbBValType.SelectedIndex = 8; }
                    break;
                case Plane.TypData.TYP_DOUBLE:
                    { cmbBValType.SelectedIndex = 9; }
                    break;
            }
            //
            cmbBEnd.SelectedIndex = (m_rawParam.isBigEndian)? 1: 0;
            //
            cmBOrderX.SelectedIndex = (m_rawParam.isInvX)? 1: 0;
            // Index 1 means the axis runs inverted and index 0 means normal order. saveFormToParam
            // reads the same convention back.
            cmBOrderY.SelectedIndex = (m_rawParam.isInvY)? 1: 0;
            cmBOrderZ.SelectedIndex = (m_rawParam.isInvZ)? 1: 0;
            //
            numSamples.Value = Share.withinMaxMin(m_rawParam.iSamples, numSamples.Maximum, numSamples.Minimum);
            // Elements 0, 1 and 2 of aiSmpOrdCol are the sample indices for red, green and blue.
            // The color handlers don't check m_isLoaded, so each assignment here already runs
            // updateColor.
            if (m_rawParam.aiSmpOrdCol != null && 3 <= m_rawParam.aiSmpOrdCol.Length)
            {
                numRed.Value   = Share.withinMaxMin(m_rawParam.aiSmpOrdCol[0], numRed.Maximum,   numRed.Minimum);
                numGreen.Value = Share.withinMaxMin(m_rawParam.aiSmpOrdCol[1], numGreen.Maximum, numGreen.Minimum);
                numBlue.Value  = Share.withinMaxMin(m_rawParam.aiSmpOrdCol[2], numBlue.Maximum,  numBlue.Minimum);
            }
            //
            if (0 < m_rawParam.iWidth && m_rawParam.iWidth < numImgWidth.Maximum)
            { numImgWidth.Value = Share.withinMaxMin(m_rawParam.iWidth, numImgWidth.Maximum, numImgWidth.Minimum); }
            // Each image dimension is copied only when it is above zero and below the control's
            // Maximum; otherwise the control keeps its current value.
            if (0 < m_rawParam.iHeight && m_rawParam.iHeight < numImgHeight.Maximum)
            { numImgHeight.Value = Share.withinMaxMin(m_rawParam.iHeight, numImgHeight.Maximum, numImgHeight.Minimum); }
            if (0 < m_rawParam.iSlices && m_rawParam.iSlices < numImgSlices.Maximum)
            { numImgSlices.Value = Share.withinMaxMin(m_rawParam.iSlices, numImgSlices.Maximum, numImgSlices.Minimum); }
            if (0 < m_rawParam.iPhases && m_rawParam.iPhases < numImgPhases.Maximum)
            { numImgPhases.Value = Share.withinMaxMin(m_rawParam.iPhases, numImgPhases.Maximum, numImgPhases.Minimum); }
            //
            decimal dec;
            // adSzPix holds the pixel width and then the pixel height. Each element is tested
            // against the control's range as a decimal before it is assigned.
            if (m_rawParam.adSzPix != null && 2 <= m_rawParam.adSzPix.Length)
            {
                // The element goes through double to decimal. A double beyond the decimal range
                // raises OverflowException, and FormRawParam_Load's catch reports it.
                dec = (decimal)(double)m_rawParam.adSzPix[0];
                if (numPixWidth.Minimum <= dec && dec <= numPixWidth.Maximum)
                { numPixWidth.Value = Share.withinMaxMin((decimal)m_rawParam.adSzPix[0], numPixWidth.Maximum, numPixWidth.Minimum); }
                dec = (decimal)(double)m_rawParam.adSzPix[1];
                if (numPixHeight.Minimum <= dec && dec <= numPixHeight.Maximum)
                { numPixHeight.Value = Share.withinMaxMin((decimal)m_rawParam.adSzPix[1], numPixHeight.Maximum, numPixHeight.Minimum); }
            }
            //
            double dbl = m_rawParam.dInterval;
            // The first two tests compare against plus and minus Decimal.MaxValue as doubles.
            // Because && short-circuits, the decimal casts in the later tests only run on values
            // that can be converted.
            if (-1.0 * (double)Decimal.MaxValue <= dbl && dbl <= 1.0 * (double)Decimal.MaxValue &&
                numInterval.Minimum <= (decimal)(double)dbl && (decimal)(double)dbl <= numInterval.Maximum)
            { numInterval.Value = Share.withinMaxMin((decimal)dbl, numInterval.Maximum, numInterval.Minimum); }
            //
            if (m_rawParam.adTopLeft != null && 3 <= m_rawParam.adTopLeft.Length)
            {
                // Unlike pixel size, the top-left coordinates have no range test before they are
                // passed to withinMaxMin.
                numX.Value = Share.withinMaxMin((decimal)m_rawParam.adTopLeft[0], numX.Maximum, numX.Minimum);
                numY.Value = Share.withinMaxMin((decimal)m_rawParam.adTopLeft[1], numY.Maximum, numY.Minimum);
                numZ.Value = Share.withinMaxMin((decimal)m_rawParam.adTopLeft[2], numZ.Maximum, numZ.Minimum);
            }
            //
            if (m_rawParam.adVxVy != null && 6 <= m_rawParam.adVxVy.Length)
            {
                // adVxVy holds six values: the x, y and z components of the X axis direction, then
                // those of the Y axis. saveFormToParam rebuilds it in the same order.
                numXaxX.Value = Share.withinMaxMin((decimal)m_rawParam.adVxVy[0], numXaxX.Maximum, numXaxX.Minimum);
                numXaxY.Value = Share.withinMaxMin((decimal)m_rawParam.adVxVy[1], numXaxY.Maximum, numXaxY.Minimum);
                numXaxZ.Value = Share.withinMaxMin((decimal)m_rawParam.adVxVy[2], numXaxZ.Maximum, numXaxZ.Minimum);
                numYaxX.Value = Share.withinMaxMin((decimal)m_rawParam.adVxVy[3], numYaxX.Maximum, numYaxX.Minimum);
                numYaxY.Value = Share.withinMaxMin((decimal)m_rawParam.adVxVy[4], numYaxY.Maximum, numYaxY.Minimum);
                numYaxZ.Value = Share.withinMaxMin((decimal)m_rawParam.adVxVy[5], numYaxZ.Maximum, numYaxZ.Minimum);
            }
            //
            cmbBMonoType.SelectedIndex = (m_rawParam.isMono1)? 1: 0;
            // cmbBMonoType index 1 stands for isMono1. Rs and Ri are copied only when they fall
            // inside the control range, compared as doubles.
            if ((double)numRs.Minimum <= m_rawParam.dRs         && m_rawParam.dRs         <= (double)numRs.Maximum)
            { numRs.Value = Share.withinMaxMin((decimal)m_rawParam.dRs, numRs.Maximum, numRs.Minimum); }
            if ((double)numRi.Minimum <= m_rawParam.dRi         && m_rawParam.dRi         <= (double)numRi.Maximum)
            { numRi.Value = Share.withinMaxMin((decimal)m_rawParam.dRi, numRi.Maximum, numRi.Minimum); }
            //
            Wlww wlww = m_rawParam.wlwwDefault;
            // A stored default WL/WW is shown untainted. Without one, the default for the selected
            // value type is applied instead.
            if (wlww != null && ! wlww.isUnset)
            { setWlww(wlww.decWl, wlww.decWw, false); }
            else
            { updateWlwwWithValType(cmbBValType.SelectedIndex); }
            //
            bool isModNameNone = true;
            for(int i = 0; i < cmbBMod.Items.Count; i++)
            { 
                if (m_rawParam.strMod == cmbBMod.Items[i].ToString())
                {
                    // Selecting an item raises cmbBMod_SelectedIndexChanged, which has no
                    // m_isLoaded check. It copies the item text into txtBMod and disables the box.
                    cmbBMod.SelectedIndex = i;
                    isModNameNone = false;
                    break;
                }
            }
            // When no item text equals strMod (a null strMod included), the last item, which
            // allows free text, is selected, and the raw string goes into txtBMod.
            if (isModNameNone)
            {
                cmbBMod.SelectedIndex = cmbBMod.Items.Count - 1;
                txtBMod.Text = m_rawParam.strMod;
            }
            //
            if (m_rawParam.strStUid != null)
            { txtBStUid.Text = m_rawParam.strStUid; }
            // UIDs are copied only when non-null. Boxes left empty let FormRawParam_Load derive
            // UIDs from the file path.
            if (m_rawParam.strSeUid != null)
            { txtBSeUid.Text = m_rawParam.strSeUid; }
        }
        /// <summary>
        /// The switch is on cmbBValType.SelectedIndex. Index 0, -1 (nothing selected) and any
        /// unlisted index all fall to the default, TYP_UNS_CHAR.
        /// </summary>
        Plane.TypData getTypDataFromIdx(int idxArg)
        {
            switch(cmbBValType.SelectedIndex)
            {
                case 1:
                    { return Plane.TypData.TYP_SIGN_CHAR;     }
                case 2:
                    { return Plane.TypData.TYP_UNS_SHORT;     }
                case 3:
                    { return Plane.TypData.TYP_SIGN_SHORT;    }
                case 4:
                    { return Plane.TypData.TYP_UNS_LONG;      }
                case 5:
                    { return Plane.TypData.TYP_SIGN_LONG;     }
                case 6:
                    { return Plane.TypData.TYP_UNS_LONGLONG;  }
                case 7:
                    { return Plane.TypData.TYP_SIGN_LONGLONG; }
                case 8:
                    { return Plane.TypData.TYP_FLOAT;         }
                case 9:
                    { return Plane.TypData.TYP_DOUBLE;        }
                default:
                    { return Plane.TypData.TYP_UNS_CHAR;      }
            }
        }
        /// <summary>
        /// Writes every control back into m_rawParam. The inverse of loadParamToForm, with the same
        /// index conventions.
        /// </summary>
        void saveFormToParam()
        {
            // The decimal-to-long cast drops any fraction. numOffset shows no decimal places.
            m_rawParam.lOffset = (long)numOffset.Value;
            m_rawParam.numType = getTypDataFromIdx(cmbBValType.SelectedIndex);
            //
            m_rawParam.isBigEndian = cmbBEnd.SelectedIndex == 1;
            //
            m_rawParam.isInvX = cmBOrderX.SelectedIndex == 1;
            m_rawParam.isInvY = cmBOrderY.SelectedIndex == 1;
            m_rawParam.isInvZ = cmBOrderZ.SelectedIndex == 1;
            //
            m_rawParam.iSamples = (int)numSamples.Value;
            //
            m_rawParam.iWidth = (int)numImgWidth.Value;
            m_rawParam.iHeight = (int)numImgHeight.Value;
            m_rawParam.iSlices = (int)numImgSlices.Value;
            m_rawParam.iPhases = (int)numImgPhases.Value;
            // Each save assigns new arrays, so code still holding the previous arrays keeps the
            // old values.
            m_rawParam.adSzPix = new double[] {(double)numPixWidth.Value, (double)numPixHeight.Value};
            m_rawParam.dInterval = (double)numInterval.Value;
            m_rawParam.adTopLeft = new double[]
                                 {
                                      (double)numX.Value,    (double)numY.Value,    (double)numZ.Value
                                 };
            m_rawParam.adVxVy = new double[]
                                 {
                                      (double)numXaxX.Value, (double)numXaxY.Value, (double)numXaxZ.Value,
                                      (double)numYaxX.Value, (double)numYaxY.Value, (double)numYaxZ.Value
                                 };
            m_rawParam.isMono1 = cmbBMonoType.SelectedIndex == 1;
            m_rawParam.dRs = (double)numRs.Value;
            m_rawParam.dRi = (double)numRi.Value;
            // With the box unchecked, a default-constructed Wlww is stored. loadParamToForm treats
            // a Wlww whose isUnset is true as having no default.
            m_rawParam.wlwwDefault = (chkBWlwwSpecify.Checked)? new Wlww((double)numWl.Value, (double)numWw.Value): new Wlww();
            // Any index below the last takes the item text. The last item, or no selection (-1),
            // takes whatever was typed in txtBMod.
            if (0 <= cmbBMod.SelectedIndex && cmbBMod.SelectedIndex < cmbBMod.Items.Count - 1)
            { m_rawParam.strMod = cmbBMod.Items[cmbBMod.SelectedIndex].ToString(); }
            else
            { m_rawParam.strMod = txtBMod.Text; }
            //
            if (0 < txtBStUid.Text.Length)
            { m_rawParam.strStUid = txtBStUid.Text; }
            // Empty UID boxes leave the previous strStUid and strSeUid values in place; they are
            // not cleared.
            if (0 < txtBSeUid.Text.Length)
            { m_rawParam.strSeUid = txtBSeUid.Text; }
        }
        /// <summary>
        /// FOV is pixel size times pixel count per axis. For example, pixel width 0.5 and image
        /// width 512 give FOV X 256.
        /// </summary>
        void changeFovFromPixSize()
        {
            if (m_isChanging)
            { return; }
            // Setting numFovX raises numFovX_ValueChanged, which calls changePixSizeFromFov. That
            // call returns at once because of this flag, so the pixel size isn't recomputed from
            // the new FOV. finally clears the flag even after an exception.
            m_isChanging = true;
            //
            try
            {
                numFovX.Value = Share.withinMaxMin(numPixWidth .Value * numImgWidth .Value, numFovX.Maximum, numFovX.Minimum);
                numFovY.Value = Share.withinMaxMin(numPixHeight.Value * numImgHeight.Value, numFovY.Maximum, numFovY.Minimum);
            }
            catch(Exception e)
            { Share.errMsgBox(this, e); }
            finally
            { m_isChanging = false; }
        }
        /// <summary>
        /// The inverse of changeFovFromPixSize: pixel size is FOV divided by pixel count, so FOV
        /// 256 over width 512 gives 0.5. Image sizes have a Minimum of 1, so the divisor isn't
        /// zero.
        /// </summary>
        void changePixSizeFromFov()
        {
            if (m_isChanging)
            { return; }
            m_isChanging = true;
            //
            try
            {
                numPixWidth .Value = Share.withinMaxMin(numFovX.Value / numImgWidth .Value, numPixWidth .Maximum, numPixWidth .Minimum);
                numPixHeight.Value = Share.withinMaxMin(numFovY.Value / numImgHeight.Value, numPixHeight.Maximum, numPixHeight.Minimum);
            }
            catch (Exception e)
            { Share.errMsgBox(this, e); }
            finally
            { m_isChanging = false; }
        }
        /// <summary>
        /// Estimates how many slices fit in the data after the offset and shows the bytes left
        /// over. Size handlers call it after each change, and FormRawParam_Load calls it once.
        /// </summary>
        void updateSlices()
        {
            //
            long lSize = m_rawParam.lByLenFile - Convert.ToInt64(numOffset.Value);
            // Size of one slice: the Plane.iDepByTyp factor for the selected type times samples,
            // width, height and phases. With factor 2, one sample, 512 by 512 and one phase, that
            // is 524288.
            long lSmpl = Plane.iDepByTyp(getTypDataFromIdx(cmbBValType.SelectedIndex)) *
                         Convert.ToInt64(numSamples    .Value) *
                         Convert.ToInt64(numImgWidth   .Value) * Convert.ToInt64(numImgHeight.Value) * Convert.ToInt64(numImgPhases.Value);
            // Floor of a double division. lByLenFile minus offset equal to 1048576, with the slice
            // size above, gives 2. An offset larger than lByLenFile makes lSize and the count
            // negative.
            int iImg = (int)Math.Floor((double)lSize / (double)lSmpl);
            txtBImgSlices.Text = iImg.ToString();
            // When more slices are requested than fit, the slice control turns LightSalmon as a
            // warning; otherwise it goes back to the normal window color.
            int iSlices = Convert.ToInt32(numImgSlices.Value);
            if (iImg < iSlices)
            { numImgSlices.BackColor = Color.LightSalmon; }
            else
            { numImgSlices.BackColor = SystemColors.Window; }
            //
            long lByLenSpecified = lSmpl * iSlices;
            // Bytes left after the requested slices; the value is negative when the request needs
            // more data than is available.
            long lRemain         = lSize - lByLenSpecified;
            txtBRemain.Text = lRemain.ToString();
        }
        /// <summary>
        /// Returns the lowest sample index below numSamples that red, green and blue don't use, or
        /// iDefaultArg when every index is taken. With 4 samples and R=2, G=1, B=0 it returns 3.
        /// </summary>
        int getIOrderAvailableFirst(int iDefaultArg)
        {
            for(int i = 0; i < numSamples.Value; i++)
            {
                if (numRed  .Value == i) { continue; }
                if (numGreen.Value == i) { continue; }
                if (numBlue .Value == i) { continue; }
                return i;
            }
            return iDefaultArg;
        }
        /// <summary>
        /// Keeps the red, green and blue sample indices inside 0 to samples minus 1. With fewer
        /// than 3 samples the controls are disabled and nothing else changes.
        /// </summary>
        void updateColor(ColorType colTypeArg)
        {
            int iColorCount = (int)numSamples.Value;
            //
            bool isMultiSamples = 3 <= iColorCount;
            numBlue .Enabled = isMultiSamples;
            numGreen.Enabled = isMultiSamples;
            numRed  .Enabled = isMultiSamples;
            //
            if (! isMultiSamples) { return; }
            //
            if (colTypeArg != ColorType.blue  && iColorCount <= numBlue .Value)
            { numBlue .Value = Share.withinMaxMin(getIOrderAvailableFirst(0), numBlue .Maximum, numBlue .Minimum); }
            if (colTypeArg != ColorType.green && iColorCount <= numGreen.Value)
            { numGreen.Value = Share.withinMaxMin(getIOrderAvailableFirst(0), numGreen.Maximum, numGreen.Minimum); }
            if (colTypeArg != ColorType.red   && iColorCount <= numRed  .Value)
            { numRed  .Value = Share.withinMaxMin(getIOrderAvailableFirst(0), numRed  .Maximum, numRed  .Minimum); }
            // The maximums are set after the out-of-range values have been reassigned.
            numBlue .Maximum = iColorCount - 1;
            numGreen.Maximum = iColorCount - 1;
            numRed  .Maximum = iColorCount - 1;
        }
        /// <summary>
        /// Writes all four brightness controls from one Wlww while m_isChanging is raised, so their
        /// handlers return instead of recomputing from half-updated values. A null argument changes
        /// nothing.
        /// </summary>
        void updateWlww(Wlww wlwwArg)
        {
            if (wlwwArg == null)
            { return; }
            //
            m_isChanging = true;
            //
            numWl .Value = Share.withinMaxMin(wlwwArg.decWl , numWl .Maximum, numWl .Minimum);
            numWw .Value = Share.withinMaxMin(wlwwArg.decWw , numWw .Maximum, numWw .Minimum);
            numMax.Value = Share.withinMaxMin(wlwwArg.decMax, numMax.Maximum, numMax.Minimum);
            numMin.Value = Share.withinMaxMin(wlwwArg.decMin, numMin.Maximum, numMin.Minimum);
            //
            m_isChanging = false;
        }
        /// <summary>
        /// Makes max/min follow WL/WW. Used after the user edits WL or WW, and by setWlww.
        /// </summary>
        void updateWlwwWithWlww()
        {
            Wlww wlww = new Wlww((double)numWl.Value, (double)numWw.Value);
            updateWlww(wlww);
        }
        void updateWlwwWithMaxMin()
        {
            // Makes WL/WW follow max/min. wlwwMaxMin takes the maximum first, then the minimum.
            Wlww wlww = Wlww.wlwwMaxMin((double)numMax.Value, (double)numMin.Value);
            updateWlww(wlww);
        }

        //****---------------------------------------------------------
        //** Load系
        //**---------------------------------------------------------
        private void FormRawParam_Load(object sender, EventArgs e)
        {
            // Order matters: fill the controls, derive missing UIDs, compute FOV and slices from
            // the filled values, and only then set m_isLoaded, so handlers stay muted during the
            // earlier steps.
            try
            {
                loadParamToForm();
                //
                if (txtBStUid.Text.Length < 1 && txtBSeUid.Text.Length < 1)
                {
                    // An inner try lets a path-parsing error be reported without skipping the FOV
                    // and slice updates that follow.
                    try
                    {
                        // Runs only when both UID boxes are empty. The study UID becomes the
                        // directory part and the series UID becomes the directory followed by the
                        // file stem, as MyPath splits them; no separator is added here.
                        string strFilePath = m_rawParam.strFilePath;
                        if (strFilePath != null)
                        {
                            string strDir, strFile;
                            MyPath.splitPathToDirFile(strFilePath, out strDir, out strFile);
                            string strStem, strExt;
                            MyPath.splitPathToStemExt(strFile, out strStem, out strExt);
                            //
                            txtBStUid.Text = strDir;
                            txtBSeUid.Text = strDir + strStem;
                        }
                    }
                    catch (Exception ex)
                    { Share.errMsgBox(this, ex); }
                }
                //
                changeFovFromPixSize();
                // changeFovFromPixSize runs while m_isLoaded is still false, so FOV is derived
                // from the loaded pixel size and not the other way round.
                updateSlices();
                m_isLoaded = true;
            }
            catch (Exception ex)
            { Share.errMsgBox(this, ex); }
        }

        //****---------------------------------------------------------
        //** OKボタン
        //**---------------------------------------------------------
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The only place the form writes to m_rawParam; the empty Cancel handler leaves it as
            // it was loaded.
            try
            { saveFormToParam(); }
            catch(Exception ex)
            { Share.errMsgBox(this, ex); }
        }

        //****---------------------------------------------------------
        //** キャンセルボタン
        //**---------------------------------------------------------
        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

        //******------------------------------------------------------
        //**解釈タブ
        //******------------------------------------------------------
        /// ----------------------------------------------------------
        /// ファイル読み出し開始位置
        /// ----------------------------------------------------------
        private void numOffset_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The offset changes the bytes available for slices, so the slice count and
                // remainder are recomputed.
                if (! m_isLoaded) { return; }
                updateSlices();
            }
            catch (Exception ex)
            { Share.errMsgBox(this, ex); }
        }
        /// <summary>
        /// Applies a value-type default for WL/WW only while the user hasn't touched brightness.
        /// The switch reads cmbBValType.SelectedIndex. Index 0 gives WL 127.5 and WW 255, index 1
        /// gives WL -0.5 and WW 255, and every other type clears the specify box.
        /// </summary>
        void updateWlwwWithValType(int iArg)
        {
            if (! m_isTaintedBrightness)
            {
                switch(cmbBValType.SelectedIndex)
                {
                    //符号なしint:文字
                    case 0:
                        {
                            setWlww(255 * 0.5m, 255m, false);
                            // If this changes the check state after loading,
                            // chkBWlwwSpecify_CheckedChanged sets m_isTaintedBrightness to true,
                            // so later type changes no longer reset WL/WW.
                            chkBWlwwSpecify.Checked = true;
                            updateWlwwEnable(true);
                        }
                        break;
                    //符号付int:文字
                    case 1:
                        {
                            setWlww(-0.5m, 255m, false);
                            chkBWlwwSpecify.Checked = true;
                            updateWlwwEnable(true);
                        }
                        break;
                    // For the remaining types, unsetWlww unchecks the box and shows WL 127.5 and
                    // WW 255 untainted.
                    default:
                        { unsetWlww(); }
                        break;
                }
            }
        }

        /// ----------------------------------------------------------
        /// 値の型
        /// ----------------------------------------------------------
        private void cmbBValType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isLoaded) { return; }
                // cmbBEnd is wired to this handler too, so a byte order change also runs both
                // steps. The type changes the per-sample factor, so slices are recomputed after
                // the brightness default.
                updateWlwwWithValType(cmbBValType.SelectedIndex);
                updateSlices(); 
            }
            catch (Exception ex)
            { Share.errMsgBox(this, ex); }
        }

        /// ----------------------------------------------------------
        /// 装置名
        /// ----------------------------------------------------------
        private void cmbBMod_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The last item stands for free text, so txtBMod becomes editable. Any other item
                // copies its text into the box and locks it.
                if (cmbBMod.Items.Count - 1 <= cmbBMod.SelectedIndex)
                {
                    txtBMod.Enabled = true;
                }
                else
                {
                    // SelectedIndex -1 means no selection; the box text is left unchanged.
                    if (0 <= cmbBMod.SelectedIndex)
                    { txtBMod.Text = cmbBMod.Items[cmbBMod.SelectedIndex].ToString(); }
                    txtBMod.Enabled = false;
                }
            }
            catch (Exception ex)
            { Share.errMsgBox(this, ex); }
        }

        //******------------------------------------------------------
        //**サイズタブ
        //******------------------------------------------------------
        /// ----------------------------------------------------------
        /// サンプル タイプ数
        /// ----------------------------------------------------------
        private void numSamples_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (! m_isLoaded) { return; }
                // The sample count changes the slice size and the valid range of the color
                // indices, so both are updated; non lets updateColor move any color.
                updateSlices();
                updateColor(ColorType.non);
            }
            catch (Exception ex)
            { Share.errMsgBox(this, ex); }
        }
        /// ----------------------------------------------------------
        /// サンプル 赤
        /// ----------------------------------------------------------
        private void numRed_ValueChanged(object sender, EventArgs e)
        {
            // This handler and the green and blue ones have no m_isLoaded check, so they also run
            // while loadParamToForm assigns colors.
            try
            { updateColor(ColorType.red); }
            catch (Exception ex)
            { Share.errMsgBox(this, ex); }
        }
        /// ------------------
        /// サンプル 緑
        /// ------------------
        private void numGreen_ValueChanged(object sender, EventArgs e)
        {
            try
            { updateColor(ColorType.green); }
            catch (Exception ex)
            { Share.errMsgBox(this, ex); }
        }
        /// ------------------
        /// サンプル 青
        /// ------------------
        private void numBlue_ValueChanged(object sender, EventArgs e)
        {
            try
            { updateColor(ColorType.blue); }
            catch (Exception ex)
            { Share.errMsgBox(this, ex); }
        }
        /// ----------------------------------------------------------
        /// 画像サイズ 幅
        /// ----------------------------------------------------------
        private void numImgWidth_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Changing the image width keeps the pixel size and lets FOV follow, then
                // recomputes the slices for the new slice size.
                if (!m_isLoaded) { return; }
                //
                changeFovFromPixSize();
                updateSlices();
            }
            catch (Exception ex)
            { Share.errMsgBox(this, ex); }
        }
        /// ----------------------------------------------------------
        /// 画像サイズ 高さ
        /// ----------------------------------------------------------
        private void numImgHeight_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Same as for width: FOV Y follows the pixel height, then slices are recomputed.
                if (!m_isLoaded) { return; }
                //
                changeFovFromPixSize();
                updateSlices();
            }
            catch (Exception ex)
            { Share.errMsgBox(this, ex); }
        }
        /// ----------------------------------------------------------
        /// 画像サイズ スライス数
        /// ----------------------------------------------------------
        private void numImgSlices_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isLoaded) { return; }
                // Only the requested count changes here, which affects the warning color and the
                // remainder.
                updateSlices();
            }
            catch (Exception ex)
            { Share.errMsgBox(this, ex); }
        }
        /// ----------------------------------------------------------
        /// 画像サイズ 位相数
        /// ----------------------------------------------------------
        private void numImgPhases_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isLoaded) { return; }
                // Phases multiply the slice size, so the fitting slice count changes.
                updateSlices();
            }
            catch (Exception ex)
            { Share.errMsgBox(this, ex); }
        }
        /// ------------------
        /// 一ピクセルサイズ X
        /// ------------------
        private void numPixWidth_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isLoaded) { return; }
                // Editing pixel size keeps the image size and recomputes FOV.
                changeFovFromPixSize();
            }
            catch (Exception ex)
            { Share.errMsgBox(this, ex); }
        }
        /// ------------------
        /// 一ピクセルサイズ Y
        /// ------------------
        private void numPixHeight_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isLoaded) { return; }
                changeFovFromPixSize();
            }
            catch (Exception ex)
            { Share.errMsgBox(this, ex); }
        }
        /// ------------------
        /// FOV X
        /// ------------------
        private void numFovX_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isLoaded) { return; }
                // Editing FOV recomputes pixel size. The guard in changePixSizeFromFov stops the
                // resulting pixel-size events from changing FOV again.
                changePixSizeFromFov();
            }
            catch (Exception ex)
            { Share.errMsgBox(this, ex); }
        }
        /// ------------------
        /// FOV Y
        /// ------------------
        private void numFovY_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isLoaded) { return; }
                changePixSizeFromFov();
            }
            catch (Exception ex)
            { Share.errMsgBox(this, ex); }
        }
        /// ------------------
        /// 正規化
        /// ------------------
        private void btnNormalize_Click(object sender, EventArgs e)
        {
            // Divides each axis direction vector by the length that Coor.calcDLen returns. If that
            // is the Euclidean length, (3, 4, 0) becomes (0.6, 0.8, 0). An all-zero vector gives a
            // zero divisor, so decimal division throws DivideByZeroException, which the catch
            // reports.
            try
            {
                if (!m_isLoaded) { return; }
                //
                double[] adRaxX = new double[] {(double)numXaxX.Value, (double)numXaxY.Value, (double)numXaxZ.Value};
                double dLen = Coor.calcDLen(adRaxX);
                numXaxX.Value = Share.withinMaxMin(numXaxX.Value / (decimal)(double)dLen, numXaxX.Maximum, numXaxX.Minimum);
                numXaxY.Value = Share.withinMaxMin(numXaxY.Value / (decimal)(double)dLen, numXaxY.Maximum, numXaxY.Minimum);
                numXaxZ.Value = Share.withinMaxMin(numXaxZ.Value / (decimal)(double)dLen, numXaxZ.Maximum, numXaxZ.Minimum);
                //
                double[] adRayY = new double[] {(double)numYaxX.Value, (double)numYaxY.Value, (double)numYaxZ.Value};
                // The Y axis is normalized separately from the X axis; the two are not made
                // perpendicular to each other.
                double dLen2 = Coor.calcDLen(adRayY);
                numYaxX.Value = Share.withinMaxMin(numYaxX.Value / (decimal)(double)dLen2, numYaxX.Maximum, numYaxX.Minimum);
                numYaxY.Value = Share.withinMaxMin(numYaxY.Value / (decimal)(double)dLen2, numYaxY.Maximum, numYaxY.Minimum);
                numYaxZ.Value = Share.withinMaxMin(numYaxZ.Value / (decimal)(double)dLen2, numYaxZ.Maximum, numYaxZ.Minimum);
            }
            catch (Exception ex)
            { Share.errMsgBox(this, ex); }
        }

        //******------------------------------------------------------
        //**輝度タブ
        //******------------------------------------------------------
        void updateWlwwEnable(bool isEnableArg)
        {
            // Also switches the WL/WW decimal-places control, which only affects those four
            // controls.
            numWl .Enabled = isEnableArg;
            numWw .Enabled = isEnableArg;
            numMax.Enabled = isEnableArg;
            numMin.Enabled = isEnableArg;
            //
            numPosDecWlww.Enabled = isEnableArg;
        }
        /// <summary>
        /// Rs,Riの脚部の有効桁表示
        /// </summary>
        private void numPosDecRsRi_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Changes only how many decimals Rs and Ri display and accept, not the stored
                // parameters.
                int iPosDec = (int)numPosDecRsRi.Value;
                numRs.DecimalPlaces = iPosDec;
                numRi.DecimalPlaces = iPosDec;
            }
            catch (Exception ex)
            { Share.errMsgBox(this, ex); }
        }
        /// <summary>
        /// WL,WWの脚部の有効桁表示
        /// </summary>
        private void numPosDecWlww_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Applies one decimal count to WL, WW, max and min together, so the linked values
                // show the same precision.
                int iPosDec = (int)numPosDecWlww.Value;
                numWl.DecimalPlaces  = iPosDec;
                numWw.DecimalPlaces  = iPosDec;
                numMax.DecimalPlaces = iPosDec;
                numMin.DecimalPlaces = iPosDec;
            }
            catch (Exception ex)
            { Share.errMsgBox(this, ex); }
        }
        /// <summary>
        /// ウィンドウレベル
        /// </summary>
        private void numWl_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (! m_isLoaded) { return; }
                // Returns when the change came from updateWlww or setWlww; only a user edit marks
                // brightness as tainted and recomputes max/min.
                if (m_isChanging) { return; }
                m_isTaintedBrightness = true;
                updateWlwwWithWlww();
            }
            catch (Exception ex)
            { Share.errMsgBox(this, ex); }
        }
        /// <summary>
        /// ウィンドウ幅
        /// </summary>
        private void numWw_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (! m_isLoaded) { return; }
                // Same as for WL: a user edit of WW taints brightness and recomputes max/min.
                if (m_isChanging) { return; }
                m_isTaintedBrightness = true;
                updateWlwwWithWlww();
            }
            catch (Exception ex)
            { Share.errMsgBox(this, ex); }
        }
        /// <summary>
        /// 最大輝度
        /// </summary>
        private void numMax_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (! m_isLoaded) { return; }
                // A user edit of max (or of min below) recomputes WL/WW through
                // updateWlwwWithMaxMin.
                if (m_isChanging) { return; }
                m_isTaintedBrightness = true;
                updateWlwwWithMaxMin();
            }
            catch (Exception ex)
            { Share.errMsgBox(this, ex); }
        }
        /// <summary>
        /// 最小輝度
        /// </summary>
        private void numMin_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (! m_isLoaded) { return; }
                if (m_isChanging) { return; }
                m_isTaintedBrightness = true;
                updateWlwwWithMaxMin();
            }
            catch (Exception ex)
            { Share.errMsgBox(this, ex); }
        }
        /// <summary>
        /// Rs and Ri only mark brightness as tainted, so a later value type change won't overwrite
        /// WL/WW; nothing is recalculated.
        /// </summary>
        private void numRs_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isLoaded) { return; }
                m_isTaintedBrightness = true;
            }
            catch (Exception ex)
            { Share.errMsgBox(this, ex); }
        }
        private void numRi_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_isLoaded) { return; }
                m_isTaintedBrightness = true;
            }
            catch (Exception ex)
            { Share.errMsgBox(this, ex); }
        }
        private void btnRsRiOrg_Click(object sender, EventArgs e)
        {
            try
            {
                // Restores the Rs and Ri held in m_rawParam as loaded or last saved. The resulting
                // ValueChanged events mark brightness as tainted.
                numRs.Value = Share.withinMaxMin((decimal)m_rawParam.dRs, numRs.Maximum, numRs.Minimum);
                numRi.Value = Share.withinMaxMin((decimal)m_rawParam.dRi, numRi.Maximum, numRi.Minimum);
            }
            catch (Exception ex)
            { Share.errMsgBox(this, ex); }
        }
        private void btnRsRiDef_Click(object sender, EventArgs e)
        {
            try
            {
                numRs.Value = 1m;
                numRi.Value = 0m;
                //
                Wlww wlww = Wlww.wlwwMaxMin(m_rawParam.dRi + 255d / m_rawParam.dRs, m_rawParam.dRi / m_rawParam.dRs);
                updateWlww(wlww);
                // The window is always marked as specified here. After loading, checking the box
                // also runs its handler, which taints brightness and enables the controls.
                chkBWlwwSpecify.Checked = true;
            }
            catch (Exception ex)
            { Share.errMsgBox(this, ex); }
        }
        private void chkBWlwwSpecify_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Any check change marks brightness as tainted and enables or disables the WL/WW
                // controls.
                if (! m_isLoaded) { return; }
                m_isTaintedBrightness = true;
                updateWlwwEnable(chkBWlwwSpecify.Checked);
            }
            catch (Exception ex)
            { Share.errMsgBox(this, ex); }
        }
        /// <summary>
        /// Returns without any change while another update holds m_isChanging. Otherwise it sets WL
        /// and WW under the guard, stores the taint flag from the argument, and fills max/min
        /// through updateWlwwWithWlww. The guard must already be cleared by then, because
        /// updateWlww raises it itself.
        /// </summary>
        void setWlww(decimal decWlArg, decimal decWwArg, bool isTaintArg)
        {
            if (m_isChanging)
            { return; }
            m_isChanging = true;
            numWl.Value = Share.withinMaxMin(decWlArg, numWl.Maximum, numWl.Minimum);
            numWw.Value = Share.withinMaxMin(decWwArg, numWw.Maximum, numWw.Minimum);
            m_isChanging = false;
            //
            m_isTaintedBrightness = isTaintArg;
            updateWlwwWithWlww();
        }
        void unsetWlww()
        {
            // Unchecking first runs the check box handler, which after loading taints brightness.
            // The following setWlww with false clears the taint again.
            chkBWlwwSpecify.Checked = false;
            // When called inside another update, only the check box changes and the values stay as
            // they are.
            if (m_isChanging) { return; }
            //
            setWlww(255*0.5m, 255m, false);
        }

        private void btnWlww255_Click(object sender, EventArgs e)
        {
            // Same 127.5/255 window as unsetWlww but marked tainted, so later value type changes
            // keep it.
            try
            { setWlww(255 * 0.5m, 255m, true); }
            catch (Exception ex)
            { Share.errMsgBox(this, ex); }
        }
    }
}
