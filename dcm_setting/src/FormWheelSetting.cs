/*
 * Lets the user edit the four wheel modes of a WheelSetting through four combo boxes. The
 * constructor fills three boxes from cmBC0S0's item list, then shows the current modes as combo
 * indices. Pressing OK turns the indices back into modes and writes them into the held setting,
 * which the caller reads through whellSetting. Cancel closes the dialog without writing anything.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using path_scr;

namespace dcm_setting
{
    public partial class FormWheelSetting : Form
    {
        /// <summary>
        /// Setting that loadSetting reads from and saveSetting writes into; it is the object passed
        /// to the constructor, or a new one if none was passed.
        /// </summary>
        private WheelSetting m_wheelSetting;
        public FormWheelSetting(WheelSetting wheelSettingArg)
        {
            InitializeComponent();
            // Must run before loadSetting: setting SelectedIndex on the three copied boxes needs
            // their item lists to be filled first.
            iniCmb();
            if (wheelSettingArg == null)
            {
                this.m_wheelSetting = new WheelSetting();
            }
            else
            {
                this.m_wheelSetting = wheelSettingArg;
            }
            loadSetting(m_wheelSetting);
        }

        public WheelSetting whellSetting
        {
            get { return this.m_wheelSetting; }
        }
        /// <summary>
        /// Turns a mode into a combo index that follows the item order, e.g. ImgFusion5 gives 3.
        /// Any other mode, including Non, falls back to 0, so Non is shown as ImgSlice.
        /// </summary>
        private int getIntFromWheelMode(WheelSetting.WheelMode modeArg)
        {
            switch (modeArg)
            {
                case WheelSetting.WheelMode.ImgSlice:
                    {
                        return 0;
                    }
                case WheelSetting.WheelMode.ImgSlice8:
                    {
                        return 1;
                    }
                case WheelSetting.WheelMode.ImgSlice16:
                    {
                        return 2;
                    }
                case WheelSetting.WheelMode.ImgFusion5:
                    {
                        return 3;
                    }
                case WheelSetting.WheelMode.ImgMag5:
                    {
                        return 4;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }
        /// <summary>
        /// Reverse of getIntFromWheelMode. An index outside 0..4, such as -1 when nothing is
        /// selected, gives Non.
        /// </summary>
        private WheelSetting.WheelMode getWheelModeFromIng(int iArg)
        {
            switch (iArg)
            {
                case 0:
                    {
                        return WheelSetting.WheelMode.ImgSlice;
                    }
                case 1:
                    {
                        return WheelSetting.WheelMode.ImgSlice8;
                    }
                case 2:
                    {
                        return WheelSetting.WheelMode.ImgSlice16;
                    }
                case 3:
                    {
                        return WheelSetting.WheelMode.ImgFusion5;
                    }
                case 4:
                    {
                        return WheelSetting.WheelMode.ImgMag5;
                    }
                default:
                    {
                        return WheelSetting.WheelMode.Non;
                    }
            }
        }
        /// <summary>
        /// Copies the designer items of cmBC0S0 so all four boxes list the same modes in the same
        /// order, which both mapping methods rely on.
        /// </summary>
        private void iniCmb()
        {
            cmBC0S1.Items.Clear();
            cmBC1S0.Items.Clear();
            cmBC1S1.Items.Clear();
            foreach (object o in cmBC0S0.Items)
            {
                cmBC0S1.Items.Add(o);
                cmBC1S0.Items.Add(o);
                cmBC1S1.Items.Add(o);
            }
        }
        private void loadSetting(WheelSetting wheelArg)
        {
            cmBC0S0.SelectedIndex = getIntFromWheelMode(wheelArg.modC0S0);
            cmBC0S1.SelectedIndex = getIntFromWheelMode(wheelArg.modC0S1);
            cmBC1S0.SelectedIndex = getIntFromWheelMode(wheelArg.modC1S0);
            cmBC1S1.SelectedIndex = getIntFromWheelMode(wheelArg.modC1S1);
        }
        private void saveSetting()
        {
            m_wheelSetting.modC0S0 = getWheelModeFromIng(cmBC0S0.SelectedIndex);
            m_wheelSetting.modC0S1 = getWheelModeFromIng(cmBC0S1.SelectedIndex);
            m_wheelSetting.modC1S0 = getWheelModeFromIng(cmBC1S0.SelectedIndex);
            m_wheelSetting.modC1S1 = getWheelModeFromIng(cmBC1S1.SelectedIndex);
        }

        /// <summary>
        /// Only OK saves; btnCan has no handler, so cancelling leaves m_wheelSetting unchanged.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            saveSetting();
        }
    }
}
