/*
 * Lets the user set a 0–15 gain for each of the R, G and B channels with a scroll bar and pick a
 * resistance for each from a 16-entry ohm list, and shows the resulting output current per
 * channel. Every change, whether from a bar, a resistance combo box, the sync check box or
 * Set6018Gain, ends in SetAMLableText, which recomputes that channel's current label from its gain
 * and selected resistance. When the sync box is checked, finishing a drag on any bar copies its
 * value to the other two. Callers exchange settings as three-element arrays in R, G, B order: raw
 * gains and resistance indices.
 */
using System;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.ChipAXS6018
{
    /// <summary>
    /// 栋晶芯片6019电流增益
    /// </summary>
    public partial class UC_Axs6018Gain : UserControl
    {
        /// <summary>
        /// Selectable resistances in ohms. A combo box's SelectedIndex is a position in this array,
        /// so SetRext, GetRext and SetAMLableText all work with indices, not ohm values.
        /// </summary>
        private int[] _rextValue = new int[] { 200, 400, 600, 800, 1000, 1200, 1400, 1600, 1800, 2000, 2200, 2400, 2600, 2800, 3000, 3200 };

       
        
        /// <summary>
        /// 栋晶芯片6019电流增益控件构造函数
        /// </summary>
        public UC_Axs6018Gain()
        {
            InitializeComponent();
            // Each combo box gets its own copy because combo boxes bound to the same array object
            // in one binding context share a currency manager, so picking a value in one would
            // move the others.
            comboBox_RResistance.DataSource = _rextValue.Clone();
            comboBox_GResistance.DataSource = _rextValue.Clone();
            comboBox_BResistance.DataSource = _rextValue.Clone();
        }

        /// <summary>
        /// 设置栋晶芯片6019电流增益
        /// </summary>
        ///<param name="gain">栋晶芯片6019电流增益</param>
        public void Set6018Gain(int[] gain)
        {
            // Input that is null or not exactly three long is ignored, and the control keeps its
            // current values.
            if (gain != null && gain.Length == 3)
            {
                hScrollBar_RGain.SetValue(gain[0]);
                hScrollBar_GGain.SetValue(gain[1]);
                hScrollBar_BGain.SetValue(gain[2]);
                label_RGainValue.Text = gain[0].ToString();
                label_GGainValue.Text = gain[1].ToString();
                label_BGainValue.Text = gain[2].ToString();
                // Currents are computed from the bars after they are set, using whatever
                // resistance each combo box currently holds.
                SetAMLableText(label_R_AMValue, (byte)hScrollBar_RGain.Value, comboBox_RResistance.SelectedIndex);
                SetAMLableText(label_G_AMValue, (byte)hScrollBar_GGain.Value, comboBox_GResistance.SelectedIndex);
                SetAMLableText(label_B_AMValue, (byte)hScrollBar_BGain.Value, comboBox_BResistance.SelectedIndex);
            }
        }

        /// <summary>
        /// 得到栋晶芯片6019电流增益
        /// </summary>
        /// <returns>栋晶芯片6019电流增益</returns>
        public int[] Get6018Gain()
        {
            int[] rgb;
            rgb = new int[3];
            rgb[0] = hScrollBar_RGain.Value;
            rgb[1] = hScrollBar_GGain.Value;
            rgb[2] = hScrollBar_BGain.Value;
            return rgb;
        }

        /// <summary>
        /// 设置电压阻值
        /// </summary>
        /// <param name="rext">电压阻值</param>
        public void SetRext(int[] rext)
        {
            try
            {
                if (rext != null && rext.Length == 3)
                {
                    // Setting SelectedIndex raises SelectedIndexChanged, which refreshes that
                    // channel's current label. An out-of-range index throws into the empty catch,
                    // so channels already assigned keep their new index and the rest stay as they
                    // were; for example, {2, 99, 0} sets R to 600 ohms and leaves G and B
                    // unchanged.
                    comboBox_RResistance.SelectedIndex = rext[0];
                    comboBox_GResistance.SelectedIndex = rext[1];
                    comboBox_BResistance.SelectedIndex = rext[2];
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 得到电压阻值
        /// </summary>
        /// <returns>电压阻值</returns>
        public int[] GetRext()
        {
            int[] rext;
            rext = new int[3];
            // Indices, not ohms, and -1 when nothing is selected; these can be passed back to
            // SetRext as they are.
            rext[0] = comboBox_RResistance.SelectedIndex;
            rext[1] = comboBox_GResistance.SelectedIndex;
            rext[2] = comboBox_BResistance.SelectedIndex;
            return rext;
        }

        private void checkBox_GainSynchronous_CheckedChanged(object sender, EventArgs e)
        {
            // Only checking the box copies R to G and B; unchecking changes nothing. Setting Value
            // from code does not raise Scroll, so this does not re-enter the bar handlers.
            if (checkBox_GainSynchronous.Checked)
            {
                int iValue = hScrollBar_RGain.Value;
                hScrollBar_GGain.Value = iValue;
                label_GGainValue.Text = iValue.ToString();
                SetAMLableText(label_G_AMValue, (byte)hScrollBar_GGain.Value
                    , comboBox_GResistance.SelectedIndex);
                hScrollBar_BGain.Value = iValue;
                label_BGainValue.Text = iValue.ToString();
                SetAMLableText(label_B_AMValue, (byte)hScrollBar_BGain.Value
                    , comboBox_BResistance.SelectedIndex);
            }
        }

        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            // Acting only on EndScroll updates the labels and syncing once, when the user lets go,
            // not at every intermediate thumb position.
            if (e != null && e.Type == ScrollEventType.EndScroll)
            {
                int iValue = hScrollBar_BGain.Value;
                label_BGainValue.Text = iValue.ToString();
                SetAMLableText(label_B_AMValue, (byte)iValue
                    , comboBox_BResistance.SelectedIndex);
                // With sync on, the bar just moved is the source and the other two follow it.
                if (checkBox_GainSynchronous.Checked)
                {
                    hScrollBar_RGain.Value = iValue;
                    label_RGainValue.Text = iValue.ToString();
                    SetAMLableText(label_R_AMValue, (byte)hScrollBar_RGain.Value, comboBox_RResistance.SelectedIndex);
                    hScrollBar_GGain.Value = iValue;
                    label_GGainValue.Text = iValue.ToString();
                    SetAMLableText(label_G_AMValue, (byte)hScrollBar_GGain.Value, comboBox_GResistance.SelectedIndex);
                }
            }
        }

        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (e != null && e.Type == ScrollEventType.EndScroll)
            {
                int iValue = hScrollBar_GGain.Value;
                label_GGainValue.Text = iValue.ToString();
                SetAMLableText(label_G_AMValue, (byte)iValue
                    , comboBox_GResistance.SelectedIndex);
                if (checkBox_GainSynchronous.Checked)
                {
                    hScrollBar_RGain.Value = iValue;
                    label_RGainValue.Text = iValue.ToString();
                    SetAMLableText(label_R_AMValue, (byte)hScrollBar_RGain.Value
                        , comboBox_RResistance.SelectedIndex);
                    hScrollBar_BGain.Value = iValue;
                    label_BGainValue.Text = iValue.ToString();
                    SetAMLableText(label_B_AMValue, (byte)hScrollBar_BGain.Value
                        , comboBox_BResistance.SelectedIndex);
                }
            }
        }

        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (e != null && e.Type == ScrollEventType.EndScroll)
            {
                int iValue = hScrollBar_RGain.Value;
                label_RGainValue.Text = iValue.ToString();
                SetAMLableText(label_R_AMValue, (byte)iValue
                    , comboBox_RResistance.SelectedIndex);
                if (checkBox_GainSynchronous.Checked)
                {
                    hScrollBar_GGain.Value = iValue;
                    label_GGainValue.Text = iValue.ToString();
                    SetAMLableText(label_G_AMValue, (byte)hScrollBar_GGain.Value
                        , comboBox_GResistance.SelectedIndex);
                    hScrollBar_BGain.Value = iValue;
                    label_BGainValue.Text = iValue.ToString();
                    SetAMLableText(label_B_AMValue, (byte)hScrollBar_BGain.Value
                        , comboBox_BResistance.SelectedIndex);
                }
            }
        }

        /// <summary>
        /// A new resistance refreshes only this channel's current; gains and sync are untouched.
        /// </summary>
        private void comboBox_RResistance_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetAMLableText(label_R_AMValue, (byte)hScrollBar_RGain.Value, comboBox_RResistance.SelectedIndex);
        }

        private void comboBox_GResistance_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetAMLableText(label_G_AMValue, (byte)hScrollBar_GGain.Value, comboBox_GResistance.SelectedIndex);
        }

        private void comboBox_BResistance_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetAMLableText(label_B_AMValue, (byte)hScrollBar_BGain.Value, comboBox_BResistance.SelectedIndex);
        }

        /// <summary>
        /// 计算输出电流
        /// </summary>
        private void SetAMLableText(Label label_AM, byte gainValue, int rextSelectedIndex)
        {
            // With no selection (index -1), the label keeps its old text.
            if (rextSelectedIndex >= 0)
            {
                int rextSelected = _rextValue[rextSelectedIndex];
                // The 4-bit gain is split into a 2-bit field worth 8 per step, bit 2 worth 30 and
                // bit 3 worth 60, then scaled by 1200/8 and divided by the ohms. For example, gain
                // 15 at 200 ohms gives 3*8+30+60 = 114, and 1200*114/8/200 = 85.5, shown as
                // "85.5mA"; gain 3 at 1200 ohms gives 24*1200/8/1200, shown as "3.0mA".
                double amValue = 1200f * ((gainValue & 0x03) * 8f
                    + ((gainValue & 0x04) >> 2) * 30f + ((gainValue & 0x08) >> 3) * 60f) / 8f / rextSelected;
                label_AM.Text = amValue.ToString("f1") + "mA";
            }
        }
    }
}
