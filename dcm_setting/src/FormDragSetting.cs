/*
 * Edits a DragSetting through a dialog that shows one drop-down per mouse button and modifier
 * combination, each offering the same twelve drag modes. The constructor builds the controls,
 * copies the item list of cmBLtC0S0 into most other drop-downs, then selects the entry matching
 * each mode of the setting. List positions stand for modes through getIntFromDragMode and
 * getDragModeFromInt, which must stay inverse to each other and match the resource order of the
 * list items. Pressing OK writes the selections back into the same DragSetting object before the
 * dialog closes with DialogResult.OK, while Cancel writes nothing.
 */
using dcm_lib;
using path_scr;
using System;
using System.Windows.Forms;

namespace dcm_setting
{
    public partial class FormDragSetting : Form
    {
        /// <summary>
        /// The setting being edited. When the caller passes one, this is the caller's own object,
        /// so saveSetting changes it in place and the dragSetting property hands that same object
        /// back.
        /// </summary>
        private DragSetting m_dragSetting;
        
        //╔════════════════════════════════╗
        //║ Constructor                    ║
        //╚════════════════════════════════╝
        public FormDragSetting(DragSetting dragSettingArg)
        {
            // Must run first, since it creates the combo boxes and fills cmBLtC0S0 with the twelve
            // resource items that iniCmb then copies.
            InitializeComponent();
            // Filling the lists must come before loadSetting, because assigning a SelectedIndex at
            // or beyond a combo's item count throws ArgumentOutOfRangeException.
            iniCmb();
            // With no setting supplied, a fresh DragSetting with its own default modes is edited
            // instead, so the property never returns null.
            if (dragSettingArg == null)
            {
                m_dragSetting = new DragSetting();
            }
            else
            {
                // No copy is made and the caller's object is kept. Cancel leaves it untouched only
                // because nothing is written to it before OK.
                m_dragSetting = dragSettingArg;
            }
            // Shows the current modes by selecting the matching entry in each drop-down.
            loadSetting(m_dragSetting);
        }

        //╔════════════════════════════════╗
        //║ Public Propety                 ║
        //╚════════════════════════════════╝
        public DragSetting dragSetting
        {
            // Returns the edited object. The same object also comes back after Cancel, still
            // holding its earlier values, so check the dialog result before trusting it as the
            // user's choice.
            get
            {
                return m_dragSetting;
            }
        }

        //╔════════════════════════════════╗
        //║ Proc common                    ║
        //╚════════════════════════════════╝
        private int getIntFromDragMode(DragSetting.DragMode modeArg)
        {
            // Turns a mode into its position in the drop-down lists, from 0 for ImgPos up to 11
            // for LnkPt, and the order must match the order of the twelve resource strings in each
            // list. For example, DrawCircle gives 7, so loadSetting selects the eighth entry.
            int intReturnT;
            switch (modeArg)
            {
                case DragSetting.DragMode.ImgPos:
                    intReturnT = 0;
                    break;
                case DragSetting.DragMode.ImgSlice:
                    intReturnT = 1;
                    break;
                case DragSetting.DragMode.ImgWlww:
                    intReturnT = 2;
                    break;
                case DragSetting.DragMode.ImgFusion:
                    intReturnT = 3;
                    break;
                case DragSetting.DragMode.ImgFusionWlww:
                    intReturnT = 4;
                    break;
                case DragSetting.DragMode.ImgMag:
                    intReturnT = 5;
                    break;
                case DragSetting.DragMode.DrawLine:
                    intReturnT = 6;
                    break;
                case DragSetting.DragMode.DrawCircle:
                    intReturnT = 7;
                    break;
                case DragSetting.DragMode.ImgSliceNS:
                    intReturnT = 8;
                    break;
                case DragSetting.DragMode.Del:
                    intReturnT = 9;
                    break;
                case DragSetting.DragMode.Loupe:
                    intReturnT = 10;
                    break;
                case DragSetting.DragMode.LnkPt:
                    intReturnT = 11;
                    break;
                // Any other value falls back to 1, the ImgSlice entry, so such a mode is shown as
                // ImgSlice and saved as ImgSlice if OK is pressed.
                default:
                    intReturnT = 1;
                    break;
            }
            return intReturnT;
        }
        /// <summary>
        /// The inverse of getIntFromDragMode over 0 to 11, where each index gives back the mode
        /// that maps to it. A selection left unchanged therefore saves the mode it loaded, and
        /// index 9, for example, gives Del.
        /// </summary>
        private DragSetting.DragMode getDragModeFromInt(int iArg)
        {
            DragSetting.DragMode modReturnT;
            switch (iArg)
            {
                case 0:
                    modReturnT = DragSetting.DragMode.ImgPos;
                    break;
                case 1:
                    modReturnT = DragSetting.DragMode.ImgSlice;
                    break;
                case 2:
                    modReturnT = DragSetting.DragMode.ImgWlww;
                    break;
                case 3:
                    modReturnT = DragSetting.DragMode.ImgFusion;
                    break;
                case 4:
                    modReturnT = DragSetting.DragMode.ImgFusionWlww;
                    break;
                case 5:
                    modReturnT = DragSetting.DragMode.ImgMag;
                    break;
                case 6:
                    modReturnT = DragSetting.DragMode.DrawLine;
                    break;
                case 7:
                    modReturnT = DragSetting.DragMode.DrawCircle;
                    break;
                case 8:
                    modReturnT = DragSetting.DragMode.ImgSliceNS;
                    break;
                case 9:
                    modReturnT = DragSetting.DragMode.Del;
                    break;
                case 10:
                    modReturnT = DragSetting.DragMode.Loupe;
                    break;
                case 11:
                    modReturnT = DragSetting.DragMode.LnkPt;
                    break;
                // Covers -1, which SelectedIndex reports when nothing is selected, and any index
                // above 11. Both become ImgSlice, matching the fallback of getIntFromDragMode.
                default:
                    modReturnT = DragSetting.DragMode.ImgSlice;
                    break;
            }
            return modReturnT;
        }
        
        //╔════════════════════════════════╗
        //║ Proc for cmb.                 ║
        //╚════════════════════════════════╝
        private void iniCmb()
        {
            // Clearing first keeps the designer items of these drop-downs from being doubled when
            // the shared list is appended below.
            cmBLtC0S1.Items.Clear();
            cmBLtC1S0.Items.Clear();
            cmBLtC1S1.Items.Clear();
            
            cmBMdC0S0.Items.Clear();
            cmBMdC0S1.Items.Clear();
            cmBMdC1S0.Items.Clear();
            cmBMdC1S1.Items.Clear();

            cmBRtC0S0.Items.Clear();
            cmBRtC0S1.Items.Clear();
            cmBRtC1S0.Items.Clear();
            cmBRtC1S1.Items.Clear();

            cmBRLC0S0.Items.Clear();
            cmBRLC0S1.Items.Clear();
            cmBRLC1S0.Items.Clear();
            cmBRLC1S1.Items.Clear();

            cmBMLC0S0.Items.Clear();
            cmBMLC0S1.Items.Clear();
            cmBMLC1S0.Items.Clear();
            cmBMLC1S1.Items.Clear();

            cmBMLRC0S0.Items.Clear();
            cmBMLRC0S1.Items.Clear();
            cmBMLRC1S0.Items.Clear();
            cmBMLRC1S1.Items.Clear();

            // Each entry of cmBLtC0S0 is appended to every drop-down listed here, so they share
            // its item order and the same index means the same mode in each of them. The cmBMR
            // drop-downs are not part of this copy and keep the items set in InitializeComponent.
            foreach (Object obj in cmBLtC0S0.Items)
            {
                cmBLtC0S1.Items.Add(obj);
                cmBLtC1S0.Items.Add(obj);
                cmBLtC1S1.Items.Add(obj);

                cmBMdC0S0.Items.Add(obj);
                cmBMdC0S1.Items.Add(obj);
                cmBMdC1S0.Items.Add(obj);
                cmBMdC1S1.Items.Add(obj);

                cmBRtC0S0.Items.Add(obj);
                cmBRtC0S1.Items.Add(obj);
                cmBRtC1S0.Items.Add(obj);
                cmBRtC1S1.Items.Add(obj);

                cmBRLC0S0.Items.Add(obj);
                cmBRLC0S1.Items.Add(obj);
                cmBRLC1S0.Items.Add(obj);
                cmBRLC1S1.Items.Add(obj);

                cmBMLC0S0.Items.Add(obj);
                cmBMLC0S1.Items.Add(obj);
                cmBMLC1S0.Items.Add(obj);
                cmBMLC1S1.Items.Add(obj);

                cmBMLRC0S0.Items.Add(obj);
                cmBMLRC0S1.Items.Add(obj);
                cmBMLRC1S0.Items.Add(obj);
                cmBMLRC1S1.Items.Add(obj);
            }
        }
        
        //╔════════════════════════════════╗
        //║ Proc to control m_dragSetting. ║
        //╚════════════════════════════════╝
        private void loadSetting(DragSetting dragArg)
        {
            // Reads each mode from m_dragSetting and selects the matching index. Within each
            // family the four boxes follow the same C0S0, C0S1, C1S0, C1S1 order that saveSetting
            // uses.
            cmBLtC0S0.SelectedIndex = this.getIntFromDragMode(m_dragSetting.modLtC0S0);
            cmBLtC0S1.SelectedIndex = this.getIntFromDragMode(m_dragSetting.modLtC0S1);
            cmBLtC1S0.SelectedIndex = this.getIntFromDragMode(m_dragSetting.modLtC1S0);
            cmBLtC1S1.SelectedIndex = this.getIntFromDragMode(m_dragSetting.modLtC1S1);

            cmBMdC0S0.SelectedIndex = this.getIntFromDragMode(m_dragSetting.modMdC0S0);
            cmBMdC0S1.SelectedIndex = this.getIntFromDragMode(m_dragSetting.modMdC0S1);
            cmBMdC1S0.SelectedIndex = this.getIntFromDragMode(m_dragSetting.modMdC1S0);
            cmBMdC1S1.SelectedIndex = this.getIntFromDragMode(m_dragSetting.modMdC1S1);

            cmBRtC0S0.SelectedIndex = this.getIntFromDragMode(m_dragSetting.modRtC0S0);
            cmBRtC0S1.SelectedIndex = this.getIntFromDragMode(m_dragSetting.modRtC0S1);
            cmBRtC1S0.SelectedIndex = this.getIntFromDragMode(m_dragSetting.modRtC1S0);
            cmBRtC1S1.SelectedIndex = this.getIntFromDragMode(m_dragSetting.modRtC1S1);

            cmBRLC0S0.SelectedIndex = this.getIntFromDragMode(m_dragSetting.modRLC0S0);
            cmBRLC0S1.SelectedIndex = this.getIntFromDragMode(m_dragSetting.modRLC0S1);
            cmBRLC1S0.SelectedIndex = this.getIntFromDragMode(m_dragSetting.modRLC1S0);
            cmBRLC1S1.SelectedIndex = this.getIntFromDragMode(m_dragSetting.modRLC1S1);

            cmBMLC0S0.SelectedIndex = this.getIntFromDragMode(m_dragSetting.modMLC0S0);
            cmBMLC0S1.SelectedIndex = this.getIntFromDragMode(m_dragSetting.modMLC0S1);
            cmBMLC1S0.SelectedIndex = this.getIntFromDragMode(m_dragSetting.modMLC1S0);
            cmBMLC1S1.SelectedIndex = this.getIntFromDragMode(m_dragSetting.modMLC1S1);

            cmBMRC0S0.SelectedIndex = this.getIntFromDragMode(m_dragSetting.modMRC0S0);
            cmBMRC0S1.SelectedIndex = this.getIntFromDragMode(m_dragSetting.modMRC0S1);
            cmBMRC1S0.SelectedIndex = this.getIntFromDragMode(m_dragSetting.modMRC1S0);
            cmBMRC1S1.SelectedIndex = this.getIntFromDragMode(m_dragSetting.modMRC1S1);

            cmBMLRC0S0.SelectedIndex = this.getIntFromDragMode(m_dragSetting.modMLRC0S0);
            cmBMLRC0S1.SelectedIndex = this.getIntFromDragMode(m_dragSetting.modMLRC0S1);
            cmBMLRC1S0.SelectedIndex = this.getIntFromDragMode(m_dragSetting.modMLRC1S0);
            cmBMLRC1S1.SelectedIndex = this.getIntFromDragMode(m_dragSetting.modMLRC1S1);
        }
        private void saveSetting()
        {
            // Copies each drop-down's index back into the matching field of m_dragSetting through
            // getDragModeFromInt, so a box left with no selection stores ImgSlice.
            m_dragSetting.modLtC0S0 = this.getDragModeFromInt(cmBLtC0S0.SelectedIndex);
            m_dragSetting.modLtC0S1 = this.getDragModeFromInt(cmBLtC0S1.SelectedIndex);
            m_dragSetting.modLtC1S0 = this.getDragModeFromInt(cmBLtC1S0.SelectedIndex);
            m_dragSetting.modLtC1S1 = this.getDragModeFromInt(cmBLtC1S1.SelectedIndex);

            m_dragSetting.modMdC0S0 = this.getDragModeFromInt(cmBMdC0S0.SelectedIndex);
            m_dragSetting.modMdC0S1 = this.getDragModeFromInt(cmBMdC0S1.SelectedIndex);
            m_dragSetting.modMdC1S0 = this.getDragModeFromInt(cmBMdC1S0.SelectedIndex);
            m_dragSetting.modMdC1S1 = this.getDragModeFromInt(cmBMdC1S1.SelectedIndex);

            m_dragSetting.modRtC0S0 = this.getDragModeFromInt(cmBRtC0S0.SelectedIndex);
            m_dragSetting.modRtC0S1 = this.getDragModeFromInt(cmBRtC0S1.SelectedIndex);
            m_dragSetting.modRtC1S0 = this.getDragModeFromInt(cmBRtC1S0.SelectedIndex);
            m_dragSetting.modRtC1S1 = this.getDragModeFromInt(cmBRtC1S1.SelectedIndex);

            m_dragSetting.modRLC0S0 = this.getDragModeFromInt(cmBRLC0S0.SelectedIndex);
            m_dragSetting.modRLC0S1 = this.getDragModeFromInt(cmBRLC0S1.SelectedIndex);
            m_dragSetting.modRLC1S0 = this.getDragModeFromInt(cmBRLC1S0.SelectedIndex);
            m_dragSetting.modRLC1S1 = this.getDragModeFromInt(cmBRLC1S1.SelectedIndex);

            m_dragSetting.modMLC0S0 = this.getDragModeFromInt(cmBMLC0S0.SelectedIndex);
            m_dragSetting.modMLC0S1 = this.getDragModeFromInt(cmBMLC0S1.SelectedIndex);
            m_dragSetting.modMLC1S0 = this.getDragModeFromInt(cmBMLC1S0.SelectedIndex);
            m_dragSetting.modMLC1S1 = this.getDragModeFromInt(cmBMLC1S1.SelectedIndex);

            m_dragSetting.modMRC0S0 = this.getDragModeFromInt(cmBMRC0S0.SelectedIndex);
            m_dragSetting.modMRC0S1 = this.getDragModeFromInt(cmBMRC0S1.SelectedIndex);
            m_dragSetting.modMRC1S0 = this.getDragModeFromInt(cmBMRC1S0.SelectedIndex);
            m_dragSetting.modMRC1S1 = this.getDragModeFromInt(cmBMRC1S1.SelectedIndex);

            m_dragSetting.modMLRC0S0 = this.getDragModeFromInt(cmBMLRC0S0.SelectedIndex);
            m_dragSetting.modMLRC0S1 = this.getDragModeFromInt(cmBMLRC0S1.SelectedIndex);
            m_dragSetting.modMLRC1S0 = this.getDragModeFromInt(cmBMLRC1S0.SelectedIndex);
            m_dragSetting.modMLRC1S1 = this.getDragModeFromInt(cmBMLRC1S1.SelectedIndex);
        }

        //╔════════════════════════════════╗
        //║ Events for button              ║
        //╚════════════════════════════════╝
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Saves before ShowDialog returns, because btnOk carries DialogResult.OK and the modal
            // form closes only after this Click handler has finished. The caller then reads the
            // updated object through dragSetting.
            this.saveSetting();
        }
    }
}
