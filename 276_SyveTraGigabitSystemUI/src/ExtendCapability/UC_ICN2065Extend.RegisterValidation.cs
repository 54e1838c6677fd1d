/*
 * Handles edits on an ICN2065 register panel and pushes each value into per-colour property
 * objects. Cluster count and display mode go to red, green and blue of _extendRGBVProperty, and,
 * when a scan board property is present, to its chip property; a cluster change then recomputes
 * the Dclk count and margin. Gain register boxes are range-checked hex pairs that are merged into
 * 16-bit register values. The isUpadteRGain, isUpadteGGain and isUpadteBGain flags record which
 * gain scroll bar handlers have detached themselves, so the Validated handlers can attach each of
 * them again exactly once. Gray scale presets are converted to and from the values behind
 * registers 3 and 7.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// ICN2065控制界面
    /// </summary>
    public partial class UC_ICN2065Extend : UserControl
    {
        /// <summary>
        /// Copies the control value as a byte into red, green and blue of both property sets,
        /// recomputes the Dclk figures only when a scan board and sender property exist, and always
        /// finishes with UpdateGrayScale.
        /// </summary>
        private void numericUpDown_RefreshTheNumberOfClusters_ValueChanged(object sender, EventArgs e)
        {
            _extendRGBVProperty.RedProperty.RefreshTheNumberOfClusters = (byte)numericUpDown_RefreshTheNumberOfClusters.Value;
            _extendRGBVProperty.GreenProperty.RefreshTheNumberOfClusters = (byte)numericUpDown_RefreshTheNumberOfClusters.Value;
            _extendRGBVProperty.BlueProperty.RefreshTheNumberOfClusters = (byte)numericUpDown_RefreshTheNumberOfClusters.Value;

            if (ScanBdProp != null)
            {
                var rgbvProp = ScanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty;
                rgbvProp.RedProperty.RefreshTheNumberOfClusters = (byte)numericUpDown_RefreshTheNumberOfClusters.Value;
                rgbvProp.GreenProperty.RefreshTheNumberOfClusters = (byte)numericUpDown_RefreshTheNumberOfClusters.Value;
                rgbvProp.BlueProperty.RefreshTheNumberOfClusters = (byte)numericUpDown_RefreshTheNumberOfClusters.Value;
                if (_senderProperty != null)
                {
                    // Takes the largest per-colour DclkNumPerScanRegPart. For example, red 100,
                    // green 120 and blue 110 give 120; with RowChangePoint 8, DclkNumFor2055
                    // becomes 128.
                    int temp = _extendRGBVProperty.RedProperty.DclkNumPerScanRegPart > _extendRGBVProperty.GreenProperty.DclkNumPerScanRegPart ? _extendRGBVProperty.RedProperty.DclkNumPerScanRegPart : _extendRGBVProperty.GreenProperty.DclkNumPerScanRegPart;
                    temp = temp > _extendRGBVProperty.BlueProperty.DclkNumPerScanRegPart ? temp : _extendRGBVProperty.BlueProperty.DclkNumPerScanRegPart;
                    _scanBdProp.DclkNumFor2055 = temp + _scanBdProp.RowChangePoint;
                    textBox_DclkNumPerScan1.Text = _scanBdProp.DclkNumFor2055.ToString();
                    // The margin uses only the red channel's Group_Num as the refresh count per
                    // frame, and the scan type converted to int as the scan count.
                    textBox_DclkAllowance.Text = CalculateDclkAllowance(_senderProperty.FieldRate, Convert.ToInt32(_scanBdProp.StandardLedModuleProp.ScanType), _scanBdProp.DclkNumFor2055, ((ChipICN2065RGBVExtendProperty)ScanBdProp.ChipPropey).RedProperty.Group_Num, ScanBdProp.DclkUnitCycle).ToString();
                }
            }
            // Runs with or without a scan board, so the gray scale display follows every change of
            // cluster count.
            UpdateGrayScale();
        }

        private void textBox_DisplayMode_TextChanged(object sender, EventArgs e)
        {
            // An empty box, for example while the user is retyping, leaves the stored display
            // modes unchanged.
            if (textBox_DisplayMode.Text == "")
            {
                return;
            }
            // Text that does not parse, or a value outside the byte range, is ignored so that no
            // mode is pushed until the input is valid.
            byte value;
            if (!byte.TryParse(textBox_DisplayMode.Text, out value))
            {
                return;
            }
            _extendRGBVProperty.RedProperty.DisplayMode = value;
            _extendRGBVProperty.GreenProperty.DisplayMode = value;
            _extendRGBVProperty.BlueProperty.DisplayMode = value;

            //仅仅扫描板显示模式
            if (ScanBdProp != null)
            {
                // Display mode is mirrored to the scan board's chip property, but unlike the
                // cluster count it triggers no recalculation.
                var rgbvProp = ScanBdProp.ChipPropey as ChipICN2065RGBVExtendProperty;
                rgbvProp.RedProperty.DisplayMode = value;
                rgbvProp.GreenProperty.DisplayMode = value;
                rgbvProp.BlueProperty.DisplayMode = value;
            }
        }

        //计算Dclk数余量
        private int CalculateDclkAllowance(float vsFreq, int scannum, int dclkperscan, int refnumpervs, int dclkunitcycle)
        {
            // (int) truncates 125000 / vsFreq before the multiplication, and the division by
            // dclkunitcycle is integer division. With 60, scan 32, 128 Dclk, 4 refreshes and unit
            // cycle 8: 2083 * 1000 / 8 = 260375, minus 64 is 260311, minus 16384 is 243927. The
            // result goes negative once the scan demand exceeds the frame budget, and a unit cycle
            // of 0 throws DivideByZeroException.
            return (int)(125000 / vsFreq) * 1000 / dclkunitcycle - 64 - scannum * dclkperscan * refnumpervs;
        }


        #region 亮度调节

        /// <summary>
        /// If CaculateShowAndSendGainInfo returns false, the handler stops and stays attached.
        /// </summary>
        private void hScrollBar_RGain_ValueChanged(object sender, EventArgs e)
        {
            if (!CaculateShowAndSendGainInfo((byte)hScrollBar_RGain.Value))
            {
                return;
            }
            if (checkBox_GainSynchronous.Checked && !isUpadteRGain)
            {
                // With gains synchronised, the first successful change detaches this handler so
                // that later ValueChanged events on the bar skip it. Removal works because
                // delegates on the same target and method compare equal. The flag lets a Validated
                // handler attach it again.
                hScrollBar_RGain.ValueChanged -= new System.EventHandler(this.hScrollBar_RGain_ValueChanged);
                isUpadteRGain = true;
            }
        }

        private void hScrollBar_GGain_ValueChanged(object sender, EventArgs e)
        {
            if (!CaculateShowAndSendGainInfo((byte)hScrollBar_GGain.Value))
            {
                return;
            }
            // Same detach rule as the red bar, applied to the green bar and its own flag.
            if (checkBox_GainSynchronous.Checked && !isUpadteGGain)
            {
                hScrollBar_GGain.ValueChanged -= new System.EventHandler(this.hScrollBar_GGain_ValueChanged);
                isUpadteGGain = true;
            }
        }

        private void hScrollBar_BGain_ValueChanged(object sender, EventArgs e)
        {
            if (!CaculateShowAndSendGainInfo((byte)hScrollBar_BGain.Value))
            {
                return;
            }
            // Same detach rule as the red bar, applied to the blue bar and its own flag.
            if (checkBox_GainSynchronous.Checked && !isUpadteBGain)
            {
                hScrollBar_BGain.ValueChanged -= new System.EventHandler(this.hScrollBar_BGain_ValueChanged);
                isUpadteBGain = true;
            }
        }

        /// <summary>
        /// 红色亮度
        /// </summary>
        private void textBox_TwentyNineRedLowReg_Validated(object sender, EventArgs e)
        {
            //制动产生空值后再赋初始化值
            if (textBox_TwentyNineRedLowReg.Text == "")
            {
                // Blank boxes are refilled first so that the hex parsing below has text to read.
                // The high box gets the current register's upper byte in hex, for example 0x1A3C
                // gives "1A".
                textBox_TwentyNineRedLowReg.Text = "0";
            }
            if (textBox_TwentyNineRedHighReg.Text == "")
            {
                textBox_TwentyNineRedHighReg.Text = (ExtendRGBVProperty.RedProperty.TwentyNineRegValue >> 8).ToString("X2");
            }

            //限制输入框输入的最大值
            try
            {
                // Convert.ToInt32 with base 16 throws on non-hex text. The catch below then
                // swallows it, and nothing is stored. Values above FF are clamped to "FF".
                if (Convert.ToInt32(textBox_TwentyNineRedLowReg.Text, 16) > 255)
                {
                    textBox_TwentyNineRedLowReg.Text = 0xff.ToString("X2");
                }
                if (Convert.ToInt32(textBox_TwentyNineRedHighReg.Text, 16) > 255)
                {
                    textBox_TwentyNineRedHighReg.Text = 0xff.ToString("X2");
                }

                // Attaches again every gain handler that detached itself. Each flag is cleared so
                // that a handler is never added twice, since two subscriptions would make it run
                // twice per change.
                if (checkBox_GainSynchronous.Checked)
                {
                    if (isUpadteRGain)
                    {
                        hScrollBar_RGain.ValueChanged += new System.EventHandler(this.hScrollBar_RGain_ValueChanged);
                        isUpadteRGain = false;

                    }
                    if (isUpadteGGain)
                    {
                        hScrollBar_GGain.ValueChanged += new System.EventHandler(this.hScrollBar_GGain_ValueChanged);
                        isUpadteGGain = false;
                    }

                    if (isUpadteBGain)
                    {
                        hScrollBar_BGain.ValueChanged += new System.EventHandler(this.hScrollBar_BGain_ValueChanged);
                        isUpadteBGain = false;
                    }
                }

                // Low byte OR high byte shifted by 8. For example, low "3C" and high "1A" give
                // 0x1A3C (6716).
                ushort temp = (ushort)(Convert.ToInt32(textBox_TwentyNineRedLowReg.Text, 16) | (Convert.ToInt32(textBox_TwentyNineRedHighReg.Text, 16) << 8));
                // Both temp and the red gain in _sendGainInfo are passed by ref, so the converted
                // value is the one compared and stored below.
                ExtendRGBVProperty.RedProperty.TwentyEightRegValueConvert(ExtendRGBVProperty.RedProperty.IsAdvancedMode, ref temp, ref _sendGainInfo.RedGain);
                // When the converted value equals the stored register, the method returns early
                // and the scan board gain and scroll bar stay as they were.
                if (ExtendRGBVProperty.RedProperty.TwentyNineRegValue == temp)
                {
                    return;
                }
                ExtendRGBVProperty.RedProperty.TwentyNineRegValue = temp;
                _scanBdProp.RedGain = _sendGainInfo.RedGain;
                // Setting Value raises ValueChanged for every attached handler, including one
                // attached again above. A gain outside the bar's Minimum to Maximum throws, and
                // the catch absorbs it after the register has already been stored.
                hScrollBar_RGain.Value = _scanBdProp.RedGain;
                // Called with null arguments, so the scroll handler must not depend on sender or
                // e.
                hScrollBar_RGain_Scroll(null, null);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// 绿色亮度
        /// </summary>
        private void textBox_TwentyNineGreenLowReg_Validated(object sender, EventArgs e)
        {
            // Same flow as the red handler, applied to the green registers, green gain and green
            // scroll bar.
            if (textBox_TwentyNineGreenLowReg.Text == "")
            {
                textBox_TwentyNineGreenLowReg.Text = "0";
            }
            if (textBox_TwentyNineGreenHighReg.Text == "")
            {
                textBox_TwentyNineGreenHighReg.Text = (ExtendRGBVProperty.GreenProperty.TwentyNineRegValue >> 8).ToString("X2");
            }

            //限制输入框输入的最大值
            try
            {
                if (Convert.ToInt32(textBox_TwentyNineGreenLowReg.Text, 16) > 255)
                {
                    textBox_TwentyNineGreenLowReg.Text = 0xff.ToString("X2");
                }
                if (Convert.ToInt32(textBox_TwentyNineGreenHighReg.Text, 16) > 255)
                {
                    textBox_TwentyNineGreenHighReg.Text = 0xff.ToString("X2");
                }

                if (checkBox_GainSynchronous.Checked)
                {
                    if (isUpadteRGain)
                    {
                        hScrollBar_RGain.ValueChanged += new System.EventHandler(this.hScrollBar_RGain_ValueChanged);
                        isUpadteRGain = false;

                    }
                    if (isUpadteGGain)
                    {
                        hScrollBar_GGain.ValueChanged += new System.EventHandler(this.hScrollBar_GGain_ValueChanged);
                        isUpadteGGain = false;
                    }

                    if (isUpadteBGain)
                    {
                        hScrollBar_BGain.ValueChanged += new System.EventHandler(this.hScrollBar_BGain_ValueChanged);
                        isUpadteBGain = false;
                    }
                }

                // Merges the green hex pair the same way, for example low "00" and high "FF" give
                // 0xFF00.
                ushort temp = (ushort)(Convert.ToInt32(textBox_TwentyNineGreenLowReg.Text, 16) | (Convert.ToInt32(textBox_TwentyNineGreenHighReg.Text, 16) << 8));
                ExtendRGBVProperty.GreenProperty.TwentyEightRegValueConvert(ExtendRGBVProperty.GreenProperty.IsAdvancedMode, ref temp, ref _sendGainInfo.GreenGain);
                if (ExtendRGBVProperty.GreenProperty.TwentyNineRegValue == temp)
                {
                    return;
                }
                ExtendRGBVProperty.GreenProperty.TwentyNineRegValue = temp;
                _scanBdProp.GreenGain = _sendGainInfo.GreenGain;
                hScrollBar_GGain.Value = _scanBdProp.GreenGain;
                hScrollBar_GGain_Scroll(null, null);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// 蓝色亮度
        /// </summary>
        private void textBox_TwentyNineBlueLowReg_Validated(object sender, EventArgs e)
        {
            //制动产生空值后再赋初始化值
            if (textBox_TwentyNineBlueLowReg.Text == "")
            {
                // Same flow as the red handler, applied to the blue registers, blue gain and blue
                // scroll bar.
                textBox_TwentyNineBlueLowReg.Text = "0";
            }
            if (textBox_TwentyNineBlueHighReg.Text == "")
            {
                textBox_TwentyNineBlueHighReg.Text = (ExtendRGBVProperty.BlueProperty.TwentyNineRegValue >> 8).ToString("X2");
            }

            //限制输入框输入的最大值
            try
            {
                if (Convert.ToInt32(textBox_TwentyNineBlueLowReg.Text, 16) > 255)
                {
                    textBox_TwentyNineBlueLowReg.Text = 0xff.ToString("X2");
                }
                if (Convert.ToInt32(textBox_TwentyNineBlueHighReg.Text, 16) > 255)
                {
                    textBox_TwentyNineBlueHighReg.Text = 0xff.ToString("X2");
                }

                if (checkBox_GainSynchronous.Checked)
                {
                    if (isUpadteRGain)
                    {
                        hScrollBar_RGain.ValueChanged += new System.EventHandler(this.hScrollBar_RGain_ValueChanged);
                        isUpadteRGain = false;

                    }
                    if (isUpadteGGain)
                    {
                        hScrollBar_GGain.ValueChanged += new System.EventHandler(this.hScrollBar_GGain_ValueChanged);
                        isUpadteGGain = false;
                    }

                    if (isUpadteBGain)
                    {
                        hScrollBar_BGain.ValueChanged += new System.EventHandler(this.hScrollBar_BGain_ValueChanged);
                        isUpadteBGain = false;
                    }
                }

                // Merges the blue hex pair the same way and converts it with the blue property's
                // own IsAdvancedMode.
                ushort temp = (ushort)(Convert.ToInt32(textBox_TwentyNineBlueLowReg.Text, 16) | (Convert.ToInt32(textBox_TwentyNineBlueHighReg.Text, 16) << 8));
                ExtendRGBVProperty.BlueProperty.TwentyEightRegValueConvert(ExtendRGBVProperty.BlueProperty.IsAdvancedMode, ref temp, ref _sendGainInfo.BlueGain);
                if (ExtendRGBVProperty.BlueProperty.TwentyNineRegValue == temp)
                {
                    return;
                }
                ExtendRGBVProperty.BlueProperty.TwentyNineRegValue = temp;
                _scanBdProp.BlueGain = _sendGainInfo.BlueGain;
                hScrollBar_BGain.Value = _scanBdProp.BlueGain;
                hScrollBar_BGain_Scroll(null, null);
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// 更新灰度下拉框和单次最大亮度值(显示值，非寄存器值)
        /// </summary>
        private void Update2055GrayConrol(byte reg0x3, byte reg0x7)
        {
            // Without a scan board property, neither the text nor the selection is updated.
            if (_scanBdProp == null)
            {
                return;
            }

            // The returned string is a preset or custom label, not a bit count, and it is shown as
            // the combo box text.
            String grayValue = GrayScale2055ToString(reg0x3, reg0x7);

            //灰度数值
            this.numTextBox_GrayScale.Text = grayValue;

            //下拉框
            int indexvalue = CommonCaculator.GetGrayScaleByGclkNumPerRefForICND2055(reg0x3, reg0x7);
            //自定义
            if (indexvalue == 0)
            {
                // A result of 0 means the registers match no preset, so the last item is selected.
                // Results 12 to 16 map to indices 0 to 4.
                this.numTextBox_GrayScale.SelectedIndex = this.numTextBox_GrayScale.Items.Count - 1;
            }
            else
            {
                //选择预设 从12位开始
                this.numTextBox_GrayScale.SelectedIndex = indexvalue - 12;
            }
        }

        #region combobox事件

        /// <summary>
        /// Maps the bit count derived from registers 3 and 7 to a localised label, falling back to
        /// built-in text when a lookup fails. 12 to 16 map to presets A to E and 0 maps to custom.
        /// Any other result keeps the label of preset A.
        /// </summary>
        private string GrayScale2055ToString(byte reg0x3, byte reg0x7)
        {
            //灰度数值
            string grayValue = string.Empty;
            if (!CustomTransform.GetLanguageString("BitsOfGray", _hsTable, out grayValue))
            {
                grayValue = "位灰度";
            }

            //灰度模式
            string grayMode = "预设A";
            if (!CustomTransform.GetLanguageString("numTextBox_GrayScale1", _hsTable, out grayMode))
            {
                grayMode = "预设A";
            }

            int bitvalue = CommonCaculator.GetGrayScaleByGclkNumPerRefForICND2055(reg0x3, reg0x7);
            switch (bitvalue)
            {
                case 12:
                    if (!CustomTransform.GetLanguageString("numTextBox_GrayScale1", _hsTable, out grayMode))
                    {
                        grayMode = "预设A";
                    }
                    break;
                case 13:
                    if (!CustomTransform.GetLanguageString("numTextBox_GrayScale2", _hsTable, out grayMode))
                    {
                        grayMode = "预设B";
                    }
                    break;
                case 14:
                    if (!CustomTransform.GetLanguageString("numTextBox_GrayScale3", _hsTable, out grayMode))
                    {
                        grayMode = "预设C";
                    }
                    break;
                case 15:
                    if (!CustomTransform.GetLanguageString("numTextBox_GrayScale4", _hsTable, out grayMode))
                    {
                        grayMode = "预设D";
                    }
                    break;
                case 16:
                    if (!CustomTransform.GetLanguageString("numTextBox_GrayScale5", _hsTable, out grayMode))
                    {
                        grayMode = "预设E";
                    }
                    break;
                case 0:
                    if (!CustomTransform.GetLanguageString("numTextBox_GrayScale6", _hsTable, out grayMode))
                    {
                        grayMode = "自定义";
                    }
                    break;
            }
            return grayMode;
        }

        //灰度设置下拉选项改变
        private void numTextBox_GrayScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 5 is the custom entry and -1 means no selection. Neither has preset register
            // values, so the method returns before changing anything.
            byte refnumperscan = 0;
            byte gclknumperref = 0;
            if (numTextBox_GrayScale.SelectedIndex == 5 || numTextBox_GrayScale.SelectedIndex == -1)
            {
                return;
            }
            //自定义灰度对应的3、7寄存器值
            CommonCaculator.GetRegValueByGrayScaleForICND2055((byte)(12 + Convert.ToByte(numTextBox_GrayScale.SelectedIndex)), ref refnumperscan, ref gclknumperref);

            numericUpDown_RefreshTheNumberOfClusters.Value = refnumperscan;
            // The register value is shown times 4. For example, a register value of 64 displays as
            // 256.
            numericUpDown_LineGrayScale.Value = gclknumperref*4;        //显示值要乘以4
            // Uses the red channel's GclkNum times (cluster count + 1). For example, 256 and 3
            // give 1024.
            numTextBox_GrayScale1.Text = (_extendRGBVProperty.RedProperty.GclkNum*(_extendRGBVProperty.RedProperty.RefreshTheNumberOfClusters+1)).ToString();
            // Called explicitly so that the Dclk margin and gray scale are recomputed even when
            // the cluster value did not change and raised no event.
            numericUpDown_RefreshTheNumberOfClusters_ValueChanged(null, null);
        }
        #endregion

        #region tab3 扫描板显示测试驱动芯片性能

        private void textBox_DclkNumPerScan1_TextChanged(object sender, EventArgs e)
        {
            // InitDclkNumPerScan runs before GenerateGammaTable, so the gamma table is built after
            // the Dclk setup has been refreshed.
            InitDclkNumPerScan();
            GenerateGammaTable();
        }

        //红色消影时间
        private void numericUpDown_RShadowEliminationTime_ValueChanged(object sender, EventArgs e)
        {
            // Unlike the cluster count, each blanking time applies to one colour only and is not
            // copied to the scan board's chip property.
            _extendRGBVProperty.RedProperty.ShadowEliminationTime = (byte)numericUpDown_RShadowEliminationTime.Value;
            InitDclkNumPerScan();
        }

        //绿色消影时间
        private void numericUpDown_GShadowEliminationTime_ValueChanged(object sender, EventArgs e)
        {
            _extendRGBVProperty.GreenProperty.ShadowEliminationTime = (byte)numericUpDown_GShadowEliminationTime.Value;
            InitDclkNumPerScan();
        }

        //蓝色消影时间
        private void numericUpDown_BShadowEliminationTime_ValueChanged(object sender, EventArgs e)
        {
            _extendRGBVProperty.BlueProperty.ShadowEliminationTime = (byte)numericUpDown_BShadowEliminationTime.Value;
            InitDclkNumPerScan();
        }

        //红色消首行不灭点补偿次数
        private void numericUpDown_RTheFirstLineSlantsDarkCompensationTime_ValueChanged(object sender, EventArgs e)
        {
            // Per-colour first-line compensation count. It also recomputes only through
            // InitDclkNumPerScan.
            _extendRGBVProperty.RedProperty.TheFirstLineSlantsDarkCompensationTime = (byte)numericUpDown_RTheFirstLineSlantsDarkCompensationTime.Value;
            InitDclkNumPerScan();
        }

        //绿色消首行不灭点补偿次数
        private void numericUpDown_GTheFirstLineSlantsDarkCompensationTime_ValueChanged(object sender, EventArgs e)
        {
            _extendRGBVProperty.GreenProperty.TheFirstLineSlantsDarkCompensationTime = (byte)numericUpDown_GTheFirstLineSlantsDarkCompensationTime.Value;
            InitDclkNumPerScan();
        }

        //蓝色消首行不灭点补偿次数
        private void numericUpDown_BTheFirstLineSlantsDarkCompensationTime_ValueChanged(object sender, EventArgs e)
        {
            _extendRGBVProperty.BlueProperty.TheFirstLineSlantsDarkCompensationTime = (byte)numericUpDown_BTheFirstLineSlantsDarkCompensationTime.Value;
            InitDclkNumPerScan();
        }
        #endregion


        #region 输入格式检查

        private void textBox_FirstGroupHigh_Validating(object sender, CancelEventArgs e)
        {
            // Works for any TextBox it is attached to, because it reads the box from sender.
            if (sender is TextBox)
            {
                TextBox textbox = (TextBox)sender;
                string strMsg = string.Empty;
                if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out strMsg))
                {
                    strMsg = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }
                // More than two characters cannot be one byte. The box is reset to "00" and Cancel
                // is set, which keeps focus on the box and blocks its Validated event.
                if (textbox.Text.Length > 2)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMsg, "", MessageBoxButtons.OK,
                 MessageBoxIconType.ResultError);
                    textbox.Text = 0.ToString("x2");
                    e.Cancel = true;
                    return;
                }
                try
                {
                    // Parses only as a check. Text that Convert.ToByte cannot read as base-16
                    // shows the message and cancels, but keeps the user's text for correction.
                    Convert.ToByte(textbox.Text, 16);
                }
                catch (System.Exception)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMsg, "", MessageBoxButtons.OK,
MessageBoxIconType.ResultError);
                    e.Cancel = true;
                }
            }
        }
        #endregion
        #region 普通和高级模式切换

        /// <summary>
        /// Reads crystalButton_expert, not a button named after this handler.
        /// </summary>
        private void crystalButton_expert1_TextChanged(object sender, EventArgs e)
        {
            // This initial value is always replaced, because GetLanguageString assigns its out
            // parameter.
            string tempstring = crystalButton_expert.Text;
            //中英文高低级别模式按键切换
            if (this.panel_expert.Visible)
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", _hsTable, out tempstring))
                {
                    tempstring = "高级模式";
                }
                // Only while the expert panel is visible, an advanced-mode caption is swapped for
                // the ordinary-mode caption. If this handler is also attached to that button's
                // TextChanged, the assignment re-enters it once and then stops, provided the
                // ordinary label does not contain the advanced one.
                if (this.crystalButton_expert.Text.Contains(tempstring))
                {
                    if (!CustomTransform.GetLanguageString("OrdinaryMode", _hsTable, out tempstring))
                    {
                        tempstring = "普通模式";
                    }
                    this.crystalButton_expert.Text = tempstring;
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Standard WinForms pattern: the components container is disposed only on an explicit
            // Dispose, not during finalisation, and the base class always runs afterwards.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
