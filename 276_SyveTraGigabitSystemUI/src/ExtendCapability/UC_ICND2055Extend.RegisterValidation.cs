/*
 * Handles the register-editing events of the ND2055 extension control: each change in the UI is
 * copied into the red, green and blue parts of _extendRGBVProperty and, when ScanBdProp is set,
 * into its chip property too. Gain can be edited as a hex low/high register pair, checked when the
 * text boxes are left, or through three scrollbars. The register handlers derive a gain, move the
 * matching scrollbar, and re-attach scrollbar handlers that detached themselves while gain sync
 * was on. The gray-scale list maps an index to register values and pushes them into the
 * refresh-cluster control, whose handler recomputes the DCLK count per scan and the DCLK
 * allowance.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// IC生产扩展功能功能界面，支持单点亮度
    /// </summary>
    public partial class UC_ICND2055Extend : UserControl
    {
        /// <summary>
        /// 刷新簇数值改变事件
        /// </summary>
        private void numericUpDown_RefreshTheNumberOfClusters_ValueChanged(object sender, EventArgs e)
        {
            // The same cluster count goes to all three colours. The decimal-to-byte cast throws
            // OverflowException for values outside 0..255, so the control's range must stay within
            // a byte.
            _extendRGBVProperty.RedProperty.RefreshTheNumberOfClusters = (byte)
                this.numericUpDown_RefreshTheNumberOfClusters.Value;

            _extendRGBVProperty.GreenProperty.RefreshTheNumberOfClusters = (byte)
                this.numericUpDown_RefreshTheNumberOfClusters.Value;

            _extendRGBVProperty.BlueProperty.RefreshTheNumberOfClusters = (byte)
               this.numericUpDown_RefreshTheNumberOfClusters.Value;

            // The cast of ChipPropey throws InvalidCastException if the board holds any other chip
            // property type, so this handler assumes an ND2055 RGBV chip.
            if (ScanBdProp != null)
            {
                ((ChipICND2055RGBVExtendProperty)ScanBdProp.ChipPropey).RedProperty.RefreshTheNumberOfClusters = (byte)
                    this.numericUpDown_RefreshTheNumberOfClusters.Value;
                ((ChipICND2055RGBVExtendProperty)ScanBdProp.ChipPropey).GreenProperty.RefreshTheNumberOfClusters = (byte)
                    this.numericUpDown_RefreshTheNumberOfClusters.Value;
                ((ChipICND2055RGBVExtendProperty)ScanBdProp.ChipPropey).BlueProperty.RefreshTheNumberOfClusters = (byte)
                    this.numericUpDown_RefreshTheNumberOfClusters.Value;

                // The DCLK figures are recomputed only when sender data is present, because the
                // allowance needs its field rate.
                if (this._senderProperty != null)
                {
                    // Takes the largest DclkNumPerScanRegPart of the three colours, in two
                    // comparisons. With red 100, green 120 and blue 90, the first step gives 120
                    // and the second keeps 120.
                    int greennum1 = _extendRGBVProperty.RedProperty.DclkNumPerScanRegPart
                        > _extendRGBVProperty.GreenProperty.DclkNumPerScanRegPart ?
                        _extendRGBVProperty.RedProperty.DclkNumPerScanRegPart :
                        _extendRGBVProperty.GreenProperty.DclkNumPerScanRegPart;
                    greennum1 = greennum1 > _extendRGBVProperty.BlueProperty.DclkNumPerScanRegPart ?
                        greennum1 : _extendRGBVProperty.BlueProperty.DclkNumPerScanRegPart;

                    // The per-scan DCLK count is that maximum plus the row change point: 120 plus
                    // 10 gives 130.
                    _scanBdProp.DclkNumFor2055 = greennum1 + _scanBdProp.RowChangePoint;

                    // Setting this text raises textBox_DclkNumPerScan1_TextChanged, which runs
                    // InitDclkNumPerScan again.
                    this.textBox_DclkNumPerScan1.Text = _scanBdProp.DclkNumFor2055.ToString();

                    // The red Group_Num serves as the refresh count per frame for all colours, and
                    // the scan type enum is used as its integer value.
                    this.textBox_DclkAllowance.Text = CalculateDclkAllowance(
                        _senderProperty.FieldRate,
                        Convert.ToInt32(this._scanBdProp.StandardLedModuleProp.ScanType),
                        _scanBdProp.DclkNumFor2055,
                        ((ChipICND2055RGBVExtendProperty)ScanBdProp.ChipPropey).RedProperty.Group_Num,
                        ScanBdProp.DclkUnitCycle).ToString();
                }

            }
            // Runs even when ScanBdProp is null, so the gray-scale display follows the cluster
            // count in every case.
            UpdateGrayScale();
        }

        /// <summary>
        /// 高级显示模式文本改变事件
        /// </summary>
        private void textBox_DisplayMode_TextChanged(object sender, EventArgs e)
        {
            // An empty box is skipped so that clearing the text while typing does not write 0 to
            // the registers.
            if (this.textBox_DisplayMode.Text == "")
            {
                return;
            }
            int val = 1;
            // int.TryParse sets val to 0 when it fails, so the initial 1 never survives:
            // non-numeric text writes 0.
            int.TryParse(this.textBox_DisplayMode.Text, out val);

            // The byte cast keeps only the low 8 bits in an unchecked context, so 300 would become
            // 44.
            _extendRGBVProperty.RedProperty.DisplayMode = (byte)val;
            _extendRGBVProperty.GreenProperty.DisplayMode = (byte)val;
            _extendRGBVProperty.BlueProperty.DisplayMode = (byte)val;

            if (ScanBdProp != null)
            {
                ((ChipICND2055RGBVExtendProperty)ScanBdProp.ChipPropey).RedProperty.DisplayMode = (byte)val;
                ((ChipICND2055RGBVExtendProperty)ScanBdProp.ChipPropey).GreenProperty.DisplayMode = (byte)val;
                ((ChipICND2055RGBVExtendProperty)ScanBdProp.ChipPropey).BlueProperty.DisplayMode = (byte)val;

            }
        }

        /// <summary>
        /// Returns the DCLK cycles left in one frame after the fixed overhead and every scan's
        /// clocks. A negative result means the settings do not fit.
        /// </summary>
        private int CalculateDclkAllowance(float vsFreq, int scannum, int dclkperscan, int refnumpervs, int dclkunitcycle)
        {
            // The quotient is truncated to int before the multiply by 1000. With vsFreq 60,
            // 125000/60 is 2083.33 and becomes 2083, then 2083000; divided by unit cycle 8 that is
            // 260375, minus 64 gives 260311, minus 16 scans × 100 clocks × 4 refreshes (6400)
            // leaves 253911. A dclkunitcycle of 0 throws DivideByZeroException.
            int dclkallowance = (int)(125000f / vsFreq) * 1000 / dclkunitcycle - 64 - scannum * dclkperscan * refnumpervs;
            return dclkallowance;
        }

        private void hScrollBar_RGain_ValueChanged(object sender, EventArgs e)
        {
            var value = hScrollBar_RGain.Value;
            // CaculateShowAndSendGainInfo decides whether this change counts; when it returns
            // false, the self-detach below is skipped.
            var retval = CaculateShowAndSendGainInfo((byte)this.hScrollBar_RGain.Value);
            if (!retval)
            {
                return;
            }
            // With gain sync on, the handler removes itself from the bar's ValueChanged on its
            // first accepted change, so later value changes on this bar do not run it again.
            // isUpadteRGain records the detach so the register Validated handlers can re-attach it
            // exactly once.
            if (this.checkBox_GainSynchronous.Checked && this.isUpadteRGain == false)
            {
                this.hScrollBar_RGain.ValueChanged -= hScrollBar_RGain_ValueChanged;
                this.isUpadteRGain = true;
            }
        }

        private void hScrollBar_GGain_ValueChanged(object sender, EventArgs e)
        {
            var retval = CaculateShowAndSendGainInfo((byte)this.hScrollBar_GGain.Value);
            if (!retval)
            {
                return;
            }
            // Same self-detach as the red bar, tracked by isUpadteGGain.
            if (this.checkBox_GainSynchronous.Checked && this.isUpadteGGain == false)
            {
                this.hScrollBar_GGain.ValueChanged -= hScrollBar_GGain_ValueChanged;
                this.isUpadteGGain = true;
            }
        }

        private void hScrollBar_BGain_ValueChanged(object sender, EventArgs e)
        {
            var retval = CaculateShowAndSendGainInfo((byte)this.hScrollBar_BGain.Value);
            if (!retval)
            {
                return;
            }
            // Same self-detach as the red bar, tracked by isUpadteBGain.
            if (this.checkBox_GainSynchronous.Checked && this.isUpadteBGain == false)
            {
                this.hScrollBar_BGain.ValueChanged -= hScrollBar_BGain_ValueChanged;
                this.isUpadteBGain = true;
            }
        }

        /// <summary>
        /// Builds the red 16-bit register from the low and high hex boxes after normalising them,
        /// converts it into a gain, and moves the red scrollbar to match. In WinForms this runs
        /// only when Validating was not cancelled.
        /// </summary>
        private void textBox_TwentyNineRedLowReg_Validated(object sender, EventArgs e)
        {
            // An empty low byte becomes "0", which the minimum check below then raises to 2a.
            if (this.textBox_TwentyNineRedLowReg.Text == "")
            {
                this.textBox_TwentyNineRedLowReg.Text = "0";
            }
            if (this.textBox_TwentyNineRedHighReg.Text == "")
            {
                // An empty high byte is refilled from the stored register's high byte, so leaving
                // it blank keeps the current value.
                this.textBox_TwentyNineRedHighReg.Text = (this.ExtendRGBVProperty.RedProperty.TwentyNineRegValue >> 8).ToString("x2");
            }
            ushort val;
            try
            {
                // Red alone also clamps text longer than two characters, such as "100", to ff
                // before parsing.
                if (this.textBox_TwentyNineRedLowReg.Text.Length > 2
                || Convert.ToInt32(this.textBox_TwentyNineRedLowReg.Text, 16) > 0XFF)
                {
                    this.textBox_TwentyNineRedLowReg.Text = 0XFF.ToString("x2");
                }
                // The low byte has a floor of 42 (0x2a), so a low value of 0x10 is rewritten as
                // 2a.
                if (Convert.ToInt32(this.textBox_TwentyNineRedLowReg.Text, 16) < 42)
                {
                    this.textBox_TwentyNineRedLowReg.Text = 42.ToString("x2");
                }
                if (Convert.ToInt32(this.textBox_TwentyNineRedHighReg.Text, 16) > 0XFF)
                {
                    this.textBox_TwentyNineRedHighReg.Text = 0XFF.ToString("x2");
                }
                // Re-attaches any scrollbar handler that detached itself under gain sync, so the
                // scrollbar updates below are handled again.
                if (this.checkBox_GainSynchronous.Checked)
                {
                    if (this.isUpadteRGain)
                    {
                        this.hScrollBar_RGain.ValueChanged += hScrollBar_RGain_ValueChanged;
                        this.isUpadteRGain = false;
                    }
                    if (this.isUpadteGGain)
                    {
                        this.hScrollBar_GGain.ValueChanged += hScrollBar_GGain_ValueChanged;
                        this.isUpadteGGain = false;
                    }
                    if (this.isUpadteBGain)
                    {
                        this.hScrollBar_BGain.ValueChanged += hScrollBar_BGain_ValueChanged;
                        this.isUpadteBGain = false;
                    }
                }
            }
            catch (Exception ex)
            {
                string str = string.Empty;
                if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out str))
                {
                    str = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm,
                    str,
                    "",
                    MessageBoxButtons.OK,
                    MessageBoxIconType.Warning);

                SystemLogCtrl.Error(ex.ToString());
                return;
            }

            // Shift binds tighter than OR, so this is low | (high << 8): low 0x80 and high 0x01
            // give 0x0180.
            val = (ushort)(Convert.ToInt32(this.textBox_TwentyNineRedLowReg.Text, 16)
                | Convert.ToInt32(this.textBox_TwentyNineRedHighReg.Text, 16) << 8);
            // val and the red gain are passed by ref, so the conversion may rewrite both the
            // register value and _sendGainInfo.RedGain.
            this.ExtendRGBVProperty.RedProperty.TwentyEightRegValueConvert(
                this.ExtendRGBVProperty.RedProperty.IsAdvancedMode,
                ref val,
                ref _sendGainInfo.RedGain);

            // If the converted value equals the stored one, nothing below runs and the scrollbar
            // is left alone.
            if (this.ExtendRGBVProperty.RedProperty.TwentyNineRegValue == val)
            {
                return;
            }

            this.ExtendRGBVProperty.RedProperty.TwentyNineRegValue = val;
            // The gain is raised to the scrollbar minimum because assigning a Value outside
            // Minimum..Maximum throws ArgumentOutOfRangeException.
            if (_sendGainInfo.RedGain < hScrollBar_RGain.Minimum)
            {
                _sendGainInfo.RedGain = (ushort)hScrollBar_RGain.Minimum;
            }
            _scanBdProp.RedGain = _sendGainInfo.RedGain;
            // Gains above 170 are shown 42 lower on the bar: a gain of 200 sets the bar to 158,
            // while 150 sets it to 150.
            if (_scanBdProp.RedGain > 170)
            {
                this.hScrollBar_RGain.Value = _scanBdProp.RedGain - 42;
            }
            else
            {
                this.hScrollBar_RGain.Value = _scanBdProp.RedGain;
            }

            // Calls the scroll handler directly with null arguments to refresh the dependent
            // display, so that handler must not dereference sender or e.
            this.hScrollBar_RGain_Scroll(null, null);
        }

        /// <summary>
        /// Green version of the red register handler. It does not check text length, so an
        /// over-long entry that parses is clamped only by value.
        /// </summary>
        private void textBox_TwentyNineGreenLowReg_Validated(object sender, EventArgs e)
        {
            if (this.textBox_TwentyNineGreenLowReg.Text == "")
            {
                this.textBox_TwentyNineGreenLowReg.Text = "0";
            }
            if (this.textBox_TwentyNineGreenHighReg.Text == "")
            {
                this.textBox_TwentyNineGreenHighReg.Text = (this.ExtendRGBVProperty.GreenProperty.TwentyNineRegValue >> 8).ToString("x2");
            }
            // Unlike the red handler, a parse failure here is only logged, and the method returns
            // without touching the register.
            try
            {
                // Text above ff is clamped to ff and anything below 42 is raised to 2a, as for
                // red.
                if (Convert.ToInt32(this.textBox_TwentyNineGreenLowReg.Text, 16) > 0XFF)
                {
                    this.textBox_TwentyNineGreenLowReg.Text = 0XFF.ToString("x2");
                }
                if (Convert.ToInt32(this.textBox_TwentyNineGreenLowReg.Text, 16) < 42)
                {
                    this.textBox_TwentyNineGreenLowReg.Text = 42.ToString("x2");
                }
                if (Convert.ToInt32(this.textBox_TwentyNineGreenHighReg.Text, 16) > 0XFF)
                {
                    this.textBox_TwentyNineGreenHighReg.Text = 0XFF.ToString("x2");
                }
                // Re-attaches every detached gain handler, not just the green one, so one register
                // edit restores all three bars.
                if (this.checkBox_GainSynchronous.Checked)
                {
                    if (this.isUpadteRGain)
                    {
                        this.hScrollBar_RGain.ValueChanged += hScrollBar_RGain_ValueChanged;
                        this.isUpadteRGain = false;
                    }
                    if (this.isUpadteGGain)
                    {
                        this.hScrollBar_GGain.ValueChanged += hScrollBar_GGain_ValueChanged;
                        this.isUpadteGGain = false;
                    }
                    if (this.isUpadteBGain)
                    {
                        this.hScrollBar_BGain.ValueChanged += hScrollBar_BGain_ValueChanged;
                        this.isUpadteBGain = false;
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
                return;
            }

            // Low | (high << 8), then converted by ref together with the green gain.
            ushort val = (ushort)(Convert.ToInt32(this.textBox_TwentyNineGreenLowReg.Text, 16)
                | Convert.ToInt32(this.textBox_TwentyNineGreenHighReg.Text, 16) << 8);
            this.ExtendRGBVProperty.GreenProperty.TwentyEightRegValueConvert(
                this.ExtendRGBVProperty.GreenProperty.IsAdvancedMode,
                ref val,
                ref _sendGainInfo.GreenGain);

            // An unchanged register ends the handler here.
            if (this.ExtendRGBVProperty.GreenProperty.TwentyNineRegValue == val)
            {
                return;
            }

            this.ExtendRGBVProperty.GreenProperty.TwentyNineRegValue = val;
            // Keeps the gain at or above the bar minimum before it is copied to the board and the
            // bar.
            if (_sendGainInfo.GreenGain < hScrollBar_GGain.Minimum)
            {
                _sendGainInfo.GreenGain = (ushort)hScrollBar_GGain.Minimum;
            }
            _scanBdProp.GreenGain = _sendGainInfo.GreenGain;
            // The same offset of 42 above 170 as for red: a green gain of 180 puts the bar at 138.
            if (_scanBdProp.GreenGain > 170)
            {
                this.hScrollBar_GGain.Value = _scanBdProp.GreenGain - 42;
            }
            else
            {
                this.hScrollBar_GGain.Value = _scanBdProp.GreenGain;
            }
            // Refreshes the green display through the scroll handler with null arguments.
            this.hScrollBar_GGain_Scroll(null, null);
        }

        /// <summary>
        /// Blue version of the register handler. After the minimum clamp it also resets any gain
        /// above 0xFF to the bar minimum.
        /// </summary>
        private void textBox_TwentyNineBlueLowReg_Validated(object sender, EventArgs e)
        {
            if (this.textBox_TwentyNineBlueLowReg.Text == "")
            {
                this.textBox_TwentyNineBlueLowReg.Text = "0";
            }
            if (this.textBox_TwentyNineBlueHighReg.Text == "")
            {
                this.textBox_TwentyNineBlueHighReg.Text = (this.ExtendRGBVProperty.BlueProperty.TwentyNineRegValue >> 8).ToString("x2");
            }

            try
            {
                // The range checks match green: above ff becomes ff and below 42 becomes 2a.
                if (Convert.ToInt32(this.textBox_TwentyNineBlueLowReg.Text, 16) > 0XFF)
                {
                    this.textBox_TwentyNineBlueLowReg.Text = 0XFF.ToString("x2");
                }
                if (Convert.ToInt32(this.textBox_TwentyNineBlueLowReg.Text, 16) < 42)
                {
                    this.textBox_TwentyNineBlueLowReg.Text = 42.ToString("x2");
                }
                if (Convert.ToInt32(this.textBox_TwentyNineBlueHighReg.Text, 16) > 0XFF)
                {
                    this.textBox_TwentyNineBlueHighReg.Text = 0XFF.ToString("x2");
                }
                // Re-attaches all three gain handlers that gain sync detached.
                if (this.checkBox_GainSynchronous.Checked)
                {
                    if (this.isUpadteRGain)
                    {
                        this.hScrollBar_RGain.ValueChanged += hScrollBar_RGain_ValueChanged;
                        this.isUpadteRGain = false;
                    }
                    if (this.isUpadteGGain)
                    {
                        this.hScrollBar_GGain.ValueChanged += hScrollBar_GGain_ValueChanged;
                        this.isUpadteGGain = false;
                    }
                    if (this.isUpadteBGain)
                    {
                        this.hScrollBar_BGain.ValueChanged += hScrollBar_BGain_ValueChanged;
                        this.isUpadteBGain = false;
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
                return;
            }

            // Low | (high << 8), handed to the conversion together with the blue gain.
            ushort val = (ushort)(Convert.ToInt32(this.textBox_TwentyNineBlueLowReg.Text, 16)
                | Convert.ToInt32(this.textBox_TwentyNineBlueHighReg.Text, 16) << 8);
            this.ExtendRGBVProperty.BlueProperty.TwentyEightRegValueConvert(
                this.ExtendRGBVProperty.BlueProperty.IsAdvancedMode,
                ref val,
                ref _sendGainInfo.BlueGain);

            // Returns early when the register did not change.
            if (this.ExtendRGBVProperty.BlueProperty.TwentyNineRegValue == val)
            {
                return;
            }

            this.ExtendRGBVProperty.BlueProperty.TwentyNineRegValue = val;
            if (_sendGainInfo.BlueGain < hScrollBar_BGain.Minimum)
            {
                _sendGainInfo.BlueGain = (ushort)hScrollBar_BGain.Minimum;
            }
            // A gain of 0x100 or more falls back to the minimum rather than to 0xFF, so for
            // example 300 becomes the bar minimum.
            if (_sendGainInfo.BlueGain > 0xFF)
            {
                _sendGainInfo.BlueGain = (ushort)hScrollBar_BGain.Minimum;
            }
            _scanBdProp.BlueGain = _sendGainInfo.BlueGain;
            // Bar offset: gains above 170 are shown 42 lower, so 171 becomes 129.
            if (_scanBdProp.BlueGain > 170)
            {
                this.hScrollBar_BGain.Value = _scanBdProp.BlueGain - 42;
            }
            else
            {
                this.hScrollBar_BGain.Value = _scanBdProp.BlueGain;
            }
            // Refreshes the blue display through the scroll handler with null arguments.
            this.hScrollBar_BGain_Scroll(null, null);
        }

        /// <summary>
        /// Shows the gray-scale label and selects the matching list entry for the given refresh and
        /// clock-reset registers.
        /// </summary>
        private void Update2055GrayConrol(byte reg0x3, byte reg0x7)
        {
            // Without board data there is nothing to show, so the list is left as it is.
            if (_scanBdProp == null)
            {
                return;
            }
            string valueGray = GrayScale2055ToString(reg0x3, reg0x7);
            this.numTextBox_GrayScale.Text = valueGray;
            int Grayindex = CommonCaculator.GetGrayScaleByGclkNumPerRefForICND2055(reg0x3, reg0x7);

            // A result of 0 selects the last item. Otherwise the list starts at 12, so 12 selects
            // index 0 and 16 selects index 4.
            if (Grayindex == 0)
            {
                this.numTextBox_GrayScale.SelectedIndex = this.numTextBox_GrayScale.Items.Count - 1;
            }
            else
            {
                this.numTextBox_GrayScale.SelectedIndex = Grayindex - 12;
            }
        }

        /// <summary>
        /// 获取灰度信息
        /// </summary>
        private string GrayScale2055ToString(byte reg0x3, byte reg0x7)
        {
            /*暂时不考虑刷新寄存器为255的情况*/
            string lanVal = string.Empty;

            // lanVal is looked up here, but the value returned comes only from valueGray.
            if (!CustomTransform.GetLanguageString("BitsOfGray", _hsTable, out lanVal))
            {
                lanVal = "位灰度";
            }

            string valueGray = "预设A";
            // Preset A text is the default, so any result outside 12..16 and 0 returns preset A's
            // label.
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale1",
                _hsTable, out valueGray))
            {
                valueGray = "预设A";
            }

            int grayScalePara = CommonCaculator.GetGrayScaleByGclkNumPerRefForICND2055(reg0x3, reg0x7);
            // Maps the gray-scale value from the two registers to a localised label, falling back
            // to the built-in text when the lookup fails.
            switch (grayScalePara)
            {
                case 12:
                    if (!CustomTransform.GetLanguageString("numTextBox_GrayScale1",
                           _hsTable, out valueGray))
                    {
                        valueGray = "预设A";
                    }
                    break;
                case 13:
                    if (!CustomTransform.GetLanguageString("numTextBox_GrayScale2",
                           _hsTable, out valueGray))
                    {
                        valueGray = "预设B";
                    }
                    break;
                case 14:

                    if (!CustomTransform.GetLanguageString("numTextBox_GrayScale3",
                           _hsTable, out valueGray))
                    {
                        valueGray = "预设C";
                    }
                    break;
                case 15:
                    if (!CustomTransform.GetLanguageString("numTextBox_GrayScale4",
                           _hsTable, out valueGray))
                    {
                        valueGray = "预设D";
                    }
                    break;
                case 16:
                    if (!CustomTransform.GetLanguageString("numTextBox_GrayScale5",
                           _hsTable, out valueGray))
                    {
                        valueGray = "预设E";
                    }
                    break;
                case 0:
                    if (!CustomTransform.GetLanguageString("numTextBox_GrayScale6",
                           _hsTable, out valueGray))
                    {
                        valueGray = "自定义";
                    }
                    break;
            }

            return valueGray;
        }

        /// <summary>
        /// 更新灰度信息
        /// </summary>
        private void numTextBox_GrayScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte refreshNumberReg0x3 = 0;
            byte clkresetpointReg0x7 = 0;
            // Index 5 and no selection (-1) write nothing, so choosing that entry keeps the
            // current registers.
            if (this.numTextBox_GrayScale.SelectedIndex == 5
                || this.numTextBox_GrayScale.SelectedIndex == -1)
            {
                return;
            }

            // Index i stands for gray scale 12 + i, so index 2 asks for the register values of 14.
            CommonCaculator.GetRegValueByGrayScaleForICND2055(
                (byte)(12 + Convert.ToByte(this.numTextBox_GrayScale.SelectedIndex)),
                ref refreshNumberReg0x3, ref clkresetpointReg0x7);
            // When the value differs, the assignment runs the ValueChanged handler synchronously,
            // which updates RedProperty.RefreshTheNumberOfClusters before the product below reads
            // it. A value outside the control's range throws.
            this.numericUpDown_RefreshTheNumberOfClusters.Value = refreshNumberReg0x3;

            // The total is GclkNum × (clusters + 1): 128 clocks with a cluster count of 3 shows
            // 512.
            this.numTextBox_GrayScale1.Text = (this._extendRGBVProperty.RedProperty.GclkNum *
                (this._extendRGBVProperty.RedProperty.RefreshTheNumberOfClusters + 1)).ToString();

            //刷新间隔时间值发生变化，验证对应的扫描周期数值范围内
            numericUpDown_RefreshTheNumberOfClusters_ValueChanged(null, null);
        }

        /// <summary>
        /// Any change to the per-scan DCLK text, including the one the cluster handler writes, runs
        /// InitDclkNumPerScan.
        /// </summary>
        private void textBox_DclkNumPerScan1_TextChanged(object sender, EventArgs e)
        {
            InitDclkNumPerScan();
        }
        /// <summary>
        /// Stores the red shadow-elimination time and recomputes through InitDclkNumPerScan. Green
        /// and blue below follow the same pattern.
        /// </summary>
        private void numericUpDown_RShadowEliminationTime_ValueChanged(object sender, EventArgs e)
        {
            this._extendRGBVProperty.RedProperty.ShadowEliminationTime = (byte)this.numericUpDown_RShadowEliminationTime.Value;
            this.InitDclkNumPerScan();

        }
        private void numericUpDown_GShadowEliminationTime_ValueChanged(object sender, EventArgs e)
        {
            this._extendRGBVProperty.GreenProperty.ShadowEliminationTime
                = (byte)this.numericUpDown_GShadowEliminationTime.Value;
            this.InitDclkNumPerScan();
        }

        private void numericUpDown_BShadowEliminationTime_ValueChanged(object sender, EventArgs e)
        {
            this._extendRGBVProperty.BlueProperty.ShadowEliminationTime
                = (byte)this.numericUpDown_BShadowEliminationTime.Value;
            this.InitDclkNumPerScan();
        }

        #region 提前开始点灯

        /// <summary>
        /// Stores the red first-line dark compensation time and recomputes. Green and blue follow.
        /// Values outside 0..255 make the decimal-to-byte cast throw.
        /// </summary>
        private void numericUpDown_RTheFirstLineSlantsDarkCompensationTime_ValueChanged(object sender, EventArgs e)
        {
            _extendRGBVProperty.RedProperty.TheFirstLineSlantsDarkCompensationTime = (byte)numericUpDown_RTheFirstLineSlantsDarkCompensationTime.Value;
            this.InitDclkNumPerScan();
        }
        private void numericUpDown_GTheFirstLineSlantsDarkCompensationTime_ValueChanged(object sender, EventArgs e)
        {
            _extendRGBVProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTime = (byte)numericUpDown_GTheFirstLineSlantsDarkCompensationTime.Value;
            this.InitDclkNumPerScan();
        }
        private void numericUpDown_BTheFirstLineSlantsDarkCompensationTime_ValueChanged(object sender, EventArgs e)
        {
            _extendRGBVProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTime = (byte)numericUpDown_BTheFirstLineSlantsDarkCompensationTime.Value;
            this.InitDclkNumPerScan();
        }
        #endregion

        /// <summary>
        /// 省电模式文本改变事件
        /// </summary>
        private void textBox_EnergySavingMode_TextChanged(object sender, EventArgs e)
        {
            // An empty box is ignored. Non-numeric text parses to 0, and the value is cast to byte
            // as in the display-mode handler.
            if (this.textBox_EnergySavingMode.Text == "")
            {
                return;
            }
            int val = 1;
            int.TryParse(this.textBox_EnergySavingMode.Text, out val);

            _extendRGBVProperty.RedProperty.EnergySavingMode = (byte)val;
            _extendRGBVProperty.GreenProperty.EnergySavingMode = (byte)val;
            _extendRGBVProperty.BlueProperty.EnergySavingMode = (byte)val;
            if (this.ScanBdProp != null)
            {
                ((ChipICND2055RGBVExtendProperty)ScanBdProp.ChipPropey).RedProperty.EnergySavingMode = (byte)val;
                ((ChipICND2055RGBVExtendProperty)ScanBdProp.ChipPropey).GreenProperty.EnergySavingMode = (byte)val;
                ((ChipICND2055RGBVExtendProperty)ScanBdProp.ChipPropey).BlueProperty.EnergySavingMode = (byte)val;

            }
        }

        /// <summary>
        /// 展开缩起按钮
        /// </summary>
        private void crystalButton_expert_TextChanged(object sender, EventArgs e)
        {
            // Runs only while the expert panel is visible. If the button text contains the
            // advanced-mode label, it is switched to the ordinary-mode label. Setting Text raises
            // this event again, and that second pass changes nothing once the advanced label is
            // gone.
            string valueText = this.crystalButton_expert.Text;
            if (this.panel_expert.Visible)
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode",
                          _hsTable, out valueText))
                {
                    valueText = "高级模式";
                }
                if (this.crystalButton_expert.Text.Contains(valueText))
                {
                    if (!CustomTransform.GetLanguageString("OrdinaryMode",
                             _hsTable,
                             out valueText))
                    {
                        valueText = "普通模式";
                    }
                    this.crystalButton_expert.Text = valueText;
                }
            }
        }

        /// <summary>
        /// Accepts at most two characters that parse as a hex byte. Any failure shows the warning
        /// and sets e.Cancel, which keeps focus in the box and skips its Validated event.
        /// </summary>
        private void textBox_FirstRedHighReg_Validating(object sender, CancelEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            string str = string.Empty;
            if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out str))
            {
                str = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
            }
            // Length is checked first, so "0x1F" or "100" is rejected before parsing.
            if (textBox.Text.Length > 0X02)
            {
                CustomMessageBox.ShowCustomMessageBox(ParentForm,
                    str,
                    "",
                    MessageBoxButtons.OK,
                    MessageBoxIconType.Warning);
                e.Cancel = true;
                return;
            }
            try
            {
                // Parsing serves only as a check: its result is discarded, and any exception
                // counts as invalid input.
                Convert.ToByte(textBox.Text, 16);
            }
            catch (Exception exception)
            {
                exception.ToString();
                CustomMessageBox.ShowCustomMessageBox(ParentForm,
                    str,
                    "",
                    MessageBoxButtons.OK,
                    MessageBoxIconType.Warning);

                e.Cancel = true;
            }
        }

        private void numericUpDown__RCrossCouplingToAdjust_ValueChanged(object sender, EventArgs e)
        {
            var crosscoupladdr = (int)numericUpDown__RCrossCouplingToAdjust.Value;
        }

        /// <summary>
        /// Releases the designer components only for an explicit dispose, then lets the base
        /// control finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
