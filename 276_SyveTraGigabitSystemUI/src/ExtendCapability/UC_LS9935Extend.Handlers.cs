/*
 * Event handlers of a WinForms control that edits the settings of one LS9935 chip. Each handler
 * reads its controls, writes the values into _ls9935Secial.ls9935Data, and then calls the matching
 * Update or Set method on _ls9935Secial, so the stored data and the chip get the same numbers.
 * Most handlers first return when _ls9935Secial is null or _isChangeValue is set; that flag lets
 * code fill controls from data without the resulting change events sending the values straight
 * back. Many setters then refresh read-only boxes such as textBox_MaxGama from the data after the
 * update call. Gray and leakage selection copy the data into _scanBdProp.LS9935Data and reload
 * several controls from it. The three gain scroll bars map a step index onto a percentage shown in
 * matching text boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// 扫描控制芯片相关属性界面
    /// </summary>
    public partial class UC_LS9935Extend : UC_ChipExtendBase
    {
        #region 设置数据方法
        /// <summary>
        /// 设置电流阀值电压
        /// </summary>
        void SetCourrentThresholdVoltage()
        {
            // Returns without touching data when there is no chip object, or while _isChangeValue
            // marks a programmatic refill. Otherwise all three boxes are reread, not just the one
            // that changed, so any single change resends the whole triple. The cast from the
            // decimal Value to int drops any fraction.
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            int curValueOne = (int)numericUpDown_CourrentThresholdVoltageOne.Value;
            int curValueTwo = (int)numericUpDown_CourrentThresholdVoltageTwo.Value;
            int curValueThree = (int)numericUpDown_CourrentThresholdVoltageThree.Value;
            // The data fields are written before the update call, so the data object already holds
            // the new triple when UpdateCurrentThresholdVoltate runs.
            this._ls9935Secial.ls9935Data.CurrentThresholdVoltateOne = curValueOne;
            this._ls9935Secial.ls9935Data.CurrentThresholdVoltateTwo = curValueTwo;
            this._ls9935Secial.ls9935Data.CurrentThresholdVoltateThree = curValueThree;
            this._ls9935Secial.UpdateCurrentThresholdVoltate(curValueOne, curValueTwo, curValueThree);
            // GammaMaxValue is read only after the update call, so the box shows whatever value
            // the update left in the data, not the value from before it.
            textBox_MaxGama.Text = this._ls9935Secial.ls9935Data.GammaMaxValue.ToString();
        }
        /// <summary>
        /// 设置列驱动控制电压
        /// </summary>
        void SetColUpDrive()
        {
            // Same flow as the threshold setter: guard, reread all three boxes, store them as
            // ColUpDrive One to Three, send them through UpdateColUpDrive, then refresh
            // textBox_MaxGama from the data.
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            int curValueOne = (int)numericUpDown_ColUpDriveOne.Value;
            int curValueTwo = (int)numericUpDown_ColUpDriveTwo.Value;
            int curValueThree = (int)numericUpDown_ColUpDriveThree.Value;
            this._ls9935Secial.ls9935Data.ColUpDriveOne = curValueOne;
            this._ls9935Secial.ls9935Data.ColUpDriveTwo = curValueTwo;
            this._ls9935Secial.ls9935Data.ColUpDriveThree = curValueThree;
            this._ls9935Secial.UpdateColUpDrive(curValueOne, curValueTwo, curValueThree);
            textBox_MaxGama.Text = this._ls9935Secial.ls9935Data.GammaMaxValue.ToString();
        }
        /// <summary>
        /// 设置外设控制电压
        /// </summary>
        void SetModePinControl()
        {
            // Same flow again for the three mode-pin values, with one extra step at the end that
            // reads detection values back from the data.
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            int curValueOne = (int)numericUpDown_ModePinControlOne.Value;
            int curValueTwo = (int)numericUpDown_ModePinControlTwo.Value;
            int curValueThree = (int)numericUpDown_ModePinControlThree.Value;
            this._ls9935Secial.ls9935Data.ModePinControlOne = curValueOne;
            this._ls9935Secial.ls9935Data.ModePinControlTwo = curValueTwo;
            this._ls9935Secial.ls9935Data.ModePinControlThree = curValueThree;
            this._ls9935Secial.UpdateModePinControl(curValueOne, curValueTwo, curValueThree);
            textBox_MaxGama.Text = this._ls9935Secial.ls9935Data.GammaMaxValue.ToString();

            // After the update, the green and blue detection values are read back from the data
            // into their controls. A GreenOpenDetection above zero checks the box, and zero or
            // below clears it; the blue value goes through SetControlValue.
            checkBox_OpenTestSwitch.Checked = this._ls9935Secial.ls9935Data.GreenOpenDetection > 0 ? true : false;//绿屏复选框
            SetControlValue(numericUpDown_blueOpenTest, this._ls9935Secial.ls9935Data.BlueOpenDetection);//蓝屏值
        }
        #endregion

        #region 施加电压值改变事件响应函数
        /// <summary>
        /// Each of the three applied-voltage boxes runs the same two steps: SetColUpVoltate first,
        /// then SetBankPreset.
        /// </summary>
        private void numericUpDown_ColUpVoltateOne_ValueChanged(object sender, EventArgs e)
        {
            SetColUpVoltate();
            SetBankPreset();
        }

        private void numericUpDown_ColUpVoltateTwo_ValueChanged(object sender, EventArgs e)
        {
            SetColUpVoltate();
            SetBankPreset();
        }

        private void numericUpDown_ColUpVoltateThree_ValueChanged(object sender, EventArgs e)
        {
            SetColUpVoltate();
            SetBankPreset();
        }
        #endregion

        #region 电流阀值改变事件响应函数
        /// <summary>
        /// Any of the three threshold boxes resends all three values through
        /// SetCourrentThresholdVoltage and then calls SetBankPreset. During a programmatic refill
        /// the setter returns early, but this handler still calls SetBankPreset.
        /// </summary>
        private void numericUpDown_CourrentThresholdVoltageOne_ValueChanged(object sender, EventArgs e)
        {
            SetCourrentThresholdVoltage();
            SetBankPreset();
        }

        private void numericUpDown_CourrentThresholdVoltageTwo_ValueChanged(object sender, EventArgs e)
        {
            SetCourrentThresholdVoltage();
            SetBankPreset();
        }

        private void numericUpDown_CourrentThresholdVoltageThree_ValueChanged(object sender, EventArgs e)
        {
            SetCourrentThresholdVoltage();
            SetBankPreset();
        }
        #endregion
        #region 列驱动控制电压改变事件响应函数
        /// <summary>
        /// Column-drive boxes follow the same pattern: resend the triple, then SetBankPreset.
        /// </summary>
        private void numericUpDown_ColUpDriveOne_ValueChanged(object sender, EventArgs e)
        {
            SetColUpDrive();
            SetBankPreset();
        }

        private void numericUpDown_ColUpDriveTwo_ValueChanged(object sender, EventArgs e)
        {
            SetColUpDrive();
            SetBankPreset();
        }

        private void numericUpDown_ColUpDriveThree_ValueChanged(object sender, EventArgs e)
        {
            SetColUpDrive();
            SetBankPreset();
        }
        #endregion
        #region 外设控制电压改变事件响应函数
        /// <summary>
        /// Mode-pin boxes follow the same pattern; their setter also refreshes the detection
        /// controls from the data.
        /// </summary>
        private void numericUpDown_ModePinControlOne_ValueChanged(object sender, EventArgs e)
        {
            SetModePinControl();
            SetBankPreset();
        }

        private void numericUpDown_ModePinControlTwo_ValueChanged(object sender, EventArgs e)
        {
            SetModePinControl();
            SetBankPreset();
        }

        private void numericUpDown_ModePinControlThree_ValueChanged(object sender, EventArgs e)
        {
            SetModePinControl();
            SetBankPreset();
        }
        #endregion

        #region 设置开始行的计数方法
        /// <summary>
        /// 设置开始行的计数
        /// </summary>
        void SetStartColor()
        {
            // Works like the three-value setters but with four boxes: guard, reread all four,
            // store them as StartColor One to Four, send them through UpdateStartColor, and
            // refresh textBox_MaxGama.
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            int curValueOne = (int)numericUpDown_StartColorOne.Value;
            int curValueTwo = (int)numericUpDown_StartColorTwo.Value;
            int curValueThree = (int)numericUpDown_StartColorThree.Value;
            int curValueFour = (int)numericUpDown_StartColorFour.Value;

            this._ls9935Secial.ls9935Data.StartColorOne = curValueOne;
            this._ls9935Secial.ls9935Data.StartColorTwo = curValueTwo;
            this._ls9935Secial.ls9935Data.StartColorThree = curValueThree;
            this._ls9935Secial.ls9935Data.StartColorFour = curValueFour;
            // All four values go in one call, so editing one box resends the other three
            // unchanged.
            this._ls9935Secial.UpdateStartColor(curValueOne, curValueTwo, curValueThree, curValueFour);
            textBox_MaxGama.Text = this._ls9935Secial.ls9935Data.GammaMaxValue.ToString();
        }
        /// <summary>
        /// 设置开始行的计数
        /// </summary>
        void SetStartScan()
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            // Same four-value flow for the start-scan boxes, stored as StartScan One to Four and
            // sent through UpdateStartScan.
            int curValueOne = (int)numericUpDown_StartScanOne.Value;
            int curValueTwo = (int)numericUpDown_StartScanTwo.Value;
            int curValueThree = (int)numericUpDown_StartScanThree.Value;
            int curValueFour = (int)numericUpDown_StartScanFour.Value;
            this._ls9935Secial.ls9935Data.StartScanOne = curValueOne;
            this._ls9935Secial.ls9935Data.StartScanTwo = curValueTwo;
            this._ls9935Secial.ls9935Data.StartScanThree = curValueThree;
            this._ls9935Secial.ls9935Data.StartScanFour = curValueFour;
            this._ls9935Secial.UpdateStartScan(curValueOne, curValueTwo, curValueThree, curValueFour);
            textBox_MaxGama.Text = this._ls9935Secial.ls9935Data.GammaMaxValue.ToString();
        }
        #endregion
        #region 开始行的计数的改变事件响应
        /// <summary>
        /// Start-colour boxes: each change resends all four values, then SetBankPreset.
        /// SetStartScanAndStartColor raises _isChangeValue while it fills these boxes, so the
        /// setter skips during that refill.
        /// </summary>
        private void numericUpDown_StartColorOne_ValueChanged(object sender, EventArgs e)
        {
            SetStartColor();
            SetBankPreset();
        }

        private void numericUpDown_StartColorTwo_ValueChanged(object sender, EventArgs e)
        {
            SetStartColor();
            SetBankPreset();
        }

        private void numericUpDown_StartColorThree_ValueChanged(object sender, EventArgs e)
        {
            SetStartColor();
            SetBankPreset();
        }

        private void numericUpDown_StartColorFour_ValueChanged(object sender, EventArgs e)
        {
            SetStartColor();
            SetBankPreset();
        }
        #endregion
        #region 开始行的计数的改变事件响应
        /// <summary>
        /// Start-scan boxes, handled like the start-colour boxes above, including the early return
        /// during a refill.
        /// </summary>
        private void numericUpDown_StartScanOne_ValueChanged(object sender, EventArgs e)
        {
            SetStartScan();
            SetBankPreset();
        }

        private void numericUpDown_StartScanTwo_ValueChanged(object sender, EventArgs e)
        {
            SetStartScan();
            SetBankPreset();
        }

        private void numericUpDown_StartScanThree_ValueChanged(object sender, EventArgs e)
        {
            SetStartScan();
            SetBankPreset();
        }

        private void numericUpDown_StartScanFour_ValueChanged(object sender, EventArgs e)
        {
            SetStartScan();
            SetBankPreset();
        }
        #endregion

        #region 红绿蓝纠错数值改变函数响应
        /// <summary>
        /// Parses only its own box as a first filter. Text that is not a number yet, such as an
        /// empty box or a lone minus sign, is ignored. SetErrorRed then parses all three red boxes
        /// again.
        /// </summary>
        private void textBox_redJumpTwo_TextChanged(object sender, EventArgs e)
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            double curValue = 0;
            if (!Double.TryParse(textBox_redJumpTwo.Text, out curValue))
            {
                return;
            }
            // 0 is the red flag; the green handlers pass 1 and the blue handlers pass 2.
            SetErrorRed(0);
        }

        /// <summary>
        /// 设置红屏纠正系数
        /// </summary>
        /// <param name="flag">红屏1*25MHz数值更新标识</param>
        private void SetErrorRed(int flag)
        {
            // All three red boxes must parse as doubles. If any one fails, for example while
            // another red box is still being typed, nothing is stored or sent.
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            double redJumpTwo;
            double redJumpFour;
            double redCompsention;
            if (!Double.TryParse(textBox_redJumpTwo.Text, out redJumpTwo)
                || !Double.TryParse(textBox_redJumpFour.Text, out redJumpFour)
                || !Double.TryParse(textBox_redCompsention.Text, out redCompsention))
            {
                return;
            }

            if (this._ls9935Secial != null)
            {
                this._ls9935Secial.ls9935Data.RedJumpTwo = redJumpTwo;
                this._ls9935Secial.ls9935Data.RedJumpFour = redJumpFour;
                this._ls9935Secial.ls9935Data.RedCompsentionOne = redCompsention;
                // The arguments go as flag, 0, jump-two, compensation, jump-four. The compensation
                // value comes before the jump-four value, which differs from the order of the
                // stores above.
                this._ls9935Secial.UpdateSetError(flag, 0, redJumpTwo, redCompsention, redJumpFour);
                textBox_MaxGama.Text = this._ls9935Secial.ls9935Data.GammaMaxValue.ToString();
            }
        }
        /// <summary>
        /// 设置绿屏纠正系数
        /// </summary>
        /// <param name="flag">绿屏1*25MHz数值更新标识</param>
        private void SetErrorGreen(int flag)
        {
            // Same as SetErrorRed for the green boxes, sending the flag the caller passes (1 from
            // every green handler in this file).
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            double greenJumpTwo;
            double greenJumpFour;
            double greenCompsention;
            if (!Double.TryParse(textBox_greenJumpTwo.Text, out greenJumpTwo)
                || !Double.TryParse(textBox_greenJumpFour.Text, out greenJumpFour)
                || !Double.TryParse(textBox_greenCompsention.Text, out greenCompsention))
            {
                return;
            }

            if (this._ls9935Secial != null)
            {
                this._ls9935Secial.ls9935Data.GreenJumpTwo = greenJumpTwo;
                this._ls9935Secial.ls9935Data.GreenJumpFour = greenJumpFour;
                this._ls9935Secial.ls9935Data.GreenCompsentionOne = greenCompsention;
                this._ls9935Secial.UpdateSetError(flag, 0, greenJumpTwo, greenCompsention, greenJumpFour);
                textBox_MaxGama.Text = this._ls9935Secial.ls9935Data.GammaMaxValue.ToString();
            }
        }
        /// <summary>
        /// 设置蓝屏纠正系数
        /// </summary>
        /// <param name="flag">蓝屏1*25MHz数值更新标识</param>
        private void SetErrorBlue(int flag)
        {
            // Same as SetErrorRed for the blue boxes. The local named greenCompsention holds the
            // value parsed from textBox_blueCompsention and is stored as BlueCompsentionOne.
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            double blueJumpTwo;
            double blueJumpFour;
            double greenCompsention;
            if (!Double.TryParse(textBox_blueJumpTwo.Text, out blueJumpTwo)
                || !Double.TryParse(textBox_blueJumpFour.Text, out blueJumpFour)
                || !Double.TryParse(textBox_blueCompsention.Text, out greenCompsention))
            {
                return;
            }

            if (this._ls9935Secial != null)
            {
                this._ls9935Secial.ls9935Data.BlueJumpTwo = blueJumpTwo;
                this._ls9935Secial.ls9935Data.BlueJumpFour = blueJumpFour;
                this._ls9935Secial.ls9935Data.BlueCompsentionOne = greenCompsention;
                this._ls9935Secial.UpdateSetError(flag, 0, blueJumpTwo, greenCompsention, blueJumpFour);
                textBox_MaxGama.Text = this._ls9935Secial.ls9935Data.GammaMaxValue.ToString();
            }
        }
        /// <summary>
        /// Filters on its own box, then sends all three green values with flag 1.
        /// </summary>
        private void textBox_greenJumpTwo_TextChanged(object sender, EventArgs e)
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            double curValue = 0;
            if (!Double.TryParse(textBox_greenJumpTwo.Text, out curValue))
            {
                return;
            }
            SetErrorGreen(1);
        }

        /// <summary>
        /// Red jump-four box: same filter, then all three red values go out with flag 0.
        /// </summary>
        private void textBox_redJumpFour_TextChanged(object sender, EventArgs e)
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            double curValue = 0;
            if (!Double.TryParse(textBox_redJumpFour.Text, out curValue))
            {
                return;
            }
            SetErrorRed(0);
        }

        /// <summary>
        /// Green jump-four box: same filter, then all three green values go out with flag 1.
        /// </summary>
        private void textBox_greenJumpFour_TextChanged(object sender, EventArgs e)
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            double curValue = 0;
            if (!Double.TryParse(textBox_greenJumpFour.Text, out curValue))
            {
                return;
            }
            SetErrorGreen(1);
        }

        /// <summary>
        /// Blue jump-two box: same filter, then all three blue values go out with flag 2.
        /// </summary>
        private void textBox_blueJumpTwo_TextChanged(object sender, EventArgs e)
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            double curValue = 0;
            if (!Double.TryParse(textBox_blueJumpTwo.Text, out curValue))
            {
                return;
            }
            SetErrorBlue(2);
        }

        private void textBox_blueJumpThree_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Blue jump-four box: same filter, then all three blue values go out with flag 2.
        /// </summary>
        private void textBox_blueJumpFour_TextChanged(object sender, EventArgs e)
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            double curValue = 0;
            if (!Double.TryParse(textBox_blueJumpFour.Text, out curValue))
            {
                return;
            }
            SetErrorBlue(2);
        }
        #endregion

        #region 行共用模式事件响应函数
        /// <summary>
        /// 行共用模式响应
        /// </summary>
        private void numericUpDown_RowMergeMode_ValueChanged(object sender, EventArgs e)
        {
            // Unlike most setters here, the value goes to UpdateRowMergeMode without being stored
            // in ls9935Data first.
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            int curValue = (int)numericUpDown_RowMergeMode.Value;
            this._ls9935Secial.UpdateRowMergeMode(curValue);
        }
        /// <summary>
        /// 根据行模式切换量程
        /// </summary>
        void SetminPulseLimit(int valHight, int valLow)
        {
            // Both labels show the sum of the two levels as a lower bound. For valHight 3 and
            // valLow 5 they both read "( >=8)".
            label_LineCharge9929.Text = "( >=" + (valHight + valLow).ToString() + ")";
            label_ErrorBegin.Text = "( >=" + (valHight + valLow).ToString() + ")";
            if (this._ls9935Secial != null && this._ls9935Secial.ls9935Data != null)
            {
                // When SelectRowSwitch is 0, the line-charge label is replaced by the fixed range
                // text and the error-begin label keeps the sum. With no chip object or no data,
                // both labels keep the sum.
                if (this._ls9935Secial.ls9935Data.SelectRowSwitch == 0)
                {
                    label_LineCharge9929.Text = "(0~31)";
                }
            }
        }
        /// <summary>
        /// 设置ErrorBegin
        /// </summary>
        void SetMinErrorBegin()
        {
            // The minimum is the sum of the OE high and low levels from the chip data, the same
            // bound SetminPulseLimit shows. If the current Value is lower, NumericUpDown raises it
            // to the new Minimum, which raises ValueChanged.
            int valHight = this._ls9935Secial.ls9935Data.OEHiLevel;
            int valLow = this._ls9935Secial.ls9935Data.OELoLevel;
            int val = valHight + valLow;
            numericUpDown_ErrorBegin.Minimum = val;
        }

        void SetMinnumericUpDownVal()
        {
            // Reads OEHiLevel from _scanBdProp.LS9935Data, not from _ls9935Secial.ls9935Data. It
            // is the only value used as the floor for all three shadow-zone boxes, and any box
            // below it is raised to it.
            int val = this._scanBdProp.LS9935Data.OEHiLevel;
            numericUpDownVal0.Minimum = val;
            numericUpDownVal1.Minimum = val;
            numericUpDownVal2.Minimum = val;
        }
        #endregion

        #region 行补偿系数
        /// <summary>
        /// 行补偿改变响应函数
        /// </summary>
        private void checkBox_backMode_CheckedChanged(object sender, EventArgs e)
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            int curValue = 0;
            // A checked box maps to 1 and an unchecked box to 0, both for storing and for sending.
            if (checkBox_backMode.Checked)
            {
                 curValue = 1;
            }
            this._ls9935Secial.ls9935Data.BackMode = curValue;
            this._ls9935Secial.UpdateBackMode(curValue);
        }
        #endregion
        #region 行时钟相位响应函数
        /// <summary>
        /// 行时钟相位改变响应函数
        /// </summary>
        private void numericUpDown_LineClockPhase_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            // Stored in ls9935Data and then sent. This handler is also reached when the
            // default-phase button writes this box's Value.
            int curValue = (int)numericUpDown_LineClockPhase.Value;
            this._ls9935Secial.ls9935Data.LineClockPhase= curValue;
            this._ls9935Secial.UpdateLineClockPhase(curValue);
        }
        #endregion
        #region 行输出延时改变响应函数
        /// <summary>
        /// 行输出延时改变响应函数
        /// </summary>
        private void numericUpDown_LineOutPutDalay_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            // Stored as LineOutPutDalay but sent through UpdateRowOEDelay.
            int curValue = (int)numericUpDown_LineOutPutDalay.Value;
            this._ls9935Secial.ls9935Data.LineOutPutDalay = curValue;
            this._ls9935Secial.UpdateRowOEDelay(curValue);
        }
        #endregion
        #region 总行数响应函数
        /// <summary>
        /// 总行数改变响应函数
        /// </summary>
        private void numericUpDown_TotalNumber_ValueChanged(object sender, EventArgs e)
        {
            // _isIntial is an extra guard used only here. Changes made while it is set reach
            // neither the data nor the chip.
            if (_ls9935Secial == null || _isChangeValue||this._isIntial)
            {
                return;
            }
            int curValue = (int)numericUpDown_TotalNumber.Value;
            this._ls9935Secial.ls9935Data.TotalNumber = curValue;
            this._ls9935Secial.UpdateTotalLine(curValue);
        }
        #endregion

        #region 行时钟占空比
        /// <summary>
        /// 行时钟占空比
        /// </summary>
        private void comboBoxWithTooltip_LineDutyCycle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            // The selected index itself is the value stored and sent, so the item order in the
            // combo decides what reaches the chip. With nothing selected the index is -1, and that
            // is passed on as is.
            int curValue = this.comboBoxWithTooltip_LineDutyCycle.SelectedIndex;
            this._ls9935Secial.ls9935Data.LineDutyCycle = curValue;
            this._ls9935Secial.UpdateLineDutyRation(curValue);
        }
        #endregion

        #region 红绿数据相位
        /// <summary>
        /// 红色数据相位
        /// </summary>
        private void numericUpDown_RedDataPhase_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            // UpdateRGBPhase has no guard of its own and relies on this check before it reads the
            // controls.
            UpdateRGBPhase();
        }

        void UpdateRGBPhase()
        {
            int redDataPhase = (int)numericUpDown_RedDataPhase.Value;
            int greenDataPhase = (int)numericUpDown_GreenDataPhase.Value;
            // Both phases are sent together, so changing one resends the other unchanged; the
            // third argument is passed as 0.
            this._ls9935Secial.UpdateDataPhase(redDataPhase, greenDataPhase, 0);
        }

        private void textBox_Validating(object sender, CancelEventArgs e)
        {
            TextBox curTextBox = (TextBox)sender;
            string messageBoxStr = string.Empty;
            try
            {
                Convert.ToDouble(curTextBox.Text.Trim());
            }
            catch (Exception err)
            {
                err.ToString();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 绿色数据相位
        /// </summary>
        private void numericUpDown_GreenDataPhase_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            // Sends the same pair as UpdateRGBPhase, read inline here instead of through that
            // method.
            int redDataPhase = (int)numericUpDown_RedDataPhase.Value;
            int greenDataPhase = (int)numericUpDown_GreenDataPhase.Value;
            this._ls9935Secial.UpdateDataPhase(redDataPhase, greenDataPhase, 0);
        }
        #endregion

        #region 行校零模式
        /// <summary>
        /// 行校零模式
        /// </summary>
        private void checkBox_RowJiangPing_CheckedChanged(object sender, EventArgs e)
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
          
            // A checked box maps to 1 and an unchecked box to 0 before storing and sending.
            int curValue = 0;
            if (checkBox_RowJiangPing.Checked)
            {
                curValue = 1;
            }
            this._ls9935Secial.ls9935Data.RowJiangPing = curValue;
            this._ls9935Secial.UpdateRowJiangPing(curValue);
        }
        #endregion
        #region 行补偿系数默认值
        /// <summary>
        /// 行补偿默认值
        /// </summary>
        private void crystalButton_Conpensate_Click(object sender, EventArgs e)
        {
            // The button only runs GetDefaultConpensate; the guard lives inside that method.
            GetDefaultConpensate();
        }
        /// <summary>
        /// 获取默认的行补偿系数
        /// </summary>
        void GetDefaultConpensate()
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            // The default comes from the chip object, is stored as CompensateValue and is shown in
            // the box. No update call is made here.
            double curValue = this._ls9935Secial.GetDefaultConpensate();
            this._ls9935Secial.ls9935Data.CompensateValue = curValue;
            this.textBox_Conpensate.Text = curValue.ToString();
        }
        /// <summary>
        /// 获取扫描块默认的行时钟相位
        /// </summary>
        private void crystalButton_LineClockPhaseDefual_Click(object sender, EventArgs e)
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            // Only a default from 0 to 63 is applied; any other value, such as a negative one,
            // leaves the box unchanged. Writing a different Value raises
            // numericUpDown_LineClockPhase_ValueChanged, which stores and sends the phase.
            int defaultLineClock = this._ls9935Secial.GetRowDefaultClock();
            if (defaultLineClock >= 0 && defaultLineClock <= 63)
            {
                this.numericUpDown_LineClockPhase.Value = defaultLineClock;
            }
        }
        #endregion
        #region 最大色温阴影区数值
        /// <summary>
        /// 最大色温阴影区数值响应函数
        /// </summary>
        private void numericUpDownVal_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            // One handler serves all three shadow-zone boxes, so any change resends all three
            // values.
            int val0 = (int)numericUpDownVal0.Value;
            int val1 = (int)numericUpDownVal1.Value;
            int val2 = (int)numericUpDownVal2.Value;
            this._ls9935Secial.ls9935Data.ShadowZeroVal0 = val0;
            this._ls9935Secial.ls9935Data.ShadowZeroVal1 = val1;
            this._ls9935Secial.ls9935Data.ShadowZeroVal2 = val2;
            this._ls9935Secial.UpDateShadowZoneVal(val0,val1,val2);
        }
        #endregion
        #region Pcb版本
        /// <summary>
        /// Pcb版本改变响应函数
        /// </summary>
        private void checkBox_IsNewPcbVersion_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox state is stored first, and the stored value is then passed to
            // SetNewPcbVersion.
            this._ls9935Secial.ls9935Data.IsNewPcbVersion = this.checkBox_IsNewPcbVersion.Checked;
            this._ls9935Secial.SetNewPcbVersion(this._ls9935Secial.ls9935Data.IsNewPcbVersion);
        }
        #endregion

        #region 3D 模式


        /// <summary>
        /// 3D 参数发生变化
        /// </summary>
        private void numericUpDown_3DParam_ValueChanged(object sender, EventArgs e)
        {
            // The value is cast to int and passed straight to UpDate3DParam, without being stored
            // in ls9935Data.
            int value = (int)numericUpDown_3DParam.Value;
            this._ls9935Secial.UpDate3DParam(value);
        }


        #endregion

        #region 红绿蓝纠错滞空纠错值输入框
        /// <summary>
        /// 红屏纠错滞空纠错值
        /// </summary>
        private void textBox_redCompsention_TextChanged(object sender, EventArgs e)
        {
            // Red compensation box: filters on its own text, then sends all three red values with
            // flag 0.
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            double curValue = 0;
            if (!Double.TryParse(textBox_redCompsention.Text, out curValue))
            {
                return;
            }
            SetErrorRed(0);
        }
        /// <summary>
        /// 绿屏纠错滞空纠错值
        /// </summary>
        private void textBox_greenCompsention_TextChanged(object sender, EventArgs e)
        {
            // Green compensation box: filters on its own text, then sends all three green values
            // with flag 1.
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            double curValue = 0;
            if (!Double.TryParse(textBox_greenCompsention.Text, out curValue))
            {
                return;
            }
            SetErrorGreen(1);
        }
        /// <summary>
        /// 蓝屏纠错滞空纠错值
        /// </summary>
        private void textBox_blueCompsention_TextChanged(object sender, EventArgs e)
        {
            // Blue compensation box: filters on its own text, then sends all three blue values
            // with flag 2.
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            double curValue = 0;
            if (!Double.TryParse(textBox_blueCompsention.Text, out curValue))
            {
                return;
            }
            SetErrorBlue(2);
        }
        /// <summary>
        /// 验证红色滞空纠错值
        /// </summary>
        private void textBox_redCompsention_Validating(object sender, CancelEventArgs e)
        {
            TextBox curTextBox = (TextBox)sender;
            string messageBoxStr = string.Empty;
            try
            {
                Convert.ToDouble(curTextBox.Text.Trim());
            }
            catch (Exception err)
            {
                err.ToString();
                e.Cancel = true;
            }
        }
        #endregion
        #region Gamma调节、漏电流控制
        private void comboBox_GraySelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the null check applies here; _isChangeValue is not consulted.
            if (this._ls9935Secial == null)
            {
                return;
            }
            int value = this.comboBox_GraySelect.SelectedIndex;
            this._ls9935Secial.ls9935Data.CurGrayIndex = value;
            // The copy into _scanBdProp.LS9935Data and the reload run after SetCurGrayIndex, so
            // they pick up whatever that call changed in the chip data.
            this._ls9935Secial.SetCurGrayIndex(value);
            this._ls9935Secial.ls9935Data.CopyTo(this._scanBdProp.LS9935Data);
            UpdateRelatedParam(this._scanBdProp.LS9935Data);
        }

        /// <summary>
        /// Same flow as the gray selection, using the leakage index and SetCurLeakageIndex.
        /// </summary>
        private void comboBox_LeakageTotal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._ls9935Secial == null)
            {
                return;
            }
            int value = this.comboBox_LeakageTotal.SelectedIndex;
            this._ls9935Secial.ls9935Data.CurLeakageIndex = value;
            this._ls9935Secial.SetCurLeakageIndex(value);
            this._ls9935Secial.ls9935Data.CopyTo(this._scanBdProp.LS9935Data);
            UpdateRelatedParam(this._scanBdProp.LS9935Data);
        }
        /// <summary>
        /// 根据gamma切换量程，更新数据显示
        /// </summary>
        /// <param name="lsData"></param>
        void UpdateRelatedParam(LS9935Data lsData)
        {
            // Does nothing for null data. _isChangeValue is not raised here, so each assignment
            // that changes a control raises its handler, which writes the value back through
            // SetColUpVoltate or the SetError methods. A voltage outside a box's Minimum to
            // Maximum range makes the Value assignment throw.
            if (lsData == null)
            {
                return;
            }
            this.numericUpDown_ColUpVoltateOne.Value = lsData.ColUpVoltageOne;
            this.numericUpDown_ColUpVoltateTwo.Value = lsData.ColUpVoltageTwo;
            this.numericUpDown_ColUpVoltateThree.Value = lsData.ColUpVoltageThree;

            this.textBox_Conpensate.Text = lsData.CompensateValue.ToString();

            // The text boxes are filled one at a time. While the red boxes are being set, the
            // SetErrorRed calls see a mix of new and not-yet-updated values until the last of the
            // three is written.
            this.textBox_redJumpTwo.Text = lsData.RedJumpTwo.ToString();
            this.textBox_redJumpFour.Text = lsData.RedJumpFour.ToString();
            this.textBox_redCompsention.Text = lsData.RedCompsentionOne.ToString();
            this.textBox_greenJumpTwo.Text = lsData.GreenJumpTwo.ToString();
            this.textBox_greenJumpFour.Text = lsData.GreenJumpFour.ToString();
            this.textBox_greenCompsention.Text = lsData.GreenCompsentionOne.ToString();

            this.textBox_blueJumpTwo.Text = lsData.BlueJumpTwo.ToString();
            this.textBox_blueJumpFour.Text = lsData.BlueJumpFour.ToString();
            this.textBox_blueCompsention.Text = lsData.BlueCompsentionOne.ToString();
        }
        #endregion
        #region Gamma调节、色温值、明暗比
        private void textBox_minGama_TextChanged(object sender, EventArgs e)
        {
            if (this._ls9935Secial == null)
            {
                return;
            }
            // Empty text is ignored, so the user can clear the box before typing.
            if (this.textBox_minGama.Text == "")
            {
                return;
            }
            int errorValue = 0;
            // Text that is not a whole number is replaced by "2". That assignment raises this
            // handler again, which then stores and sends 2.
            if (!Int32.TryParse(this.textBox_minGama.Text, out errorValue))
            {
                this.textBox_minGama.Text = "2";
                return;
            }
            // The value is stored and sent, and then ContrastValue is read back so the contrast
            // box shows the result of the update.
            this._ls9935Secial.ls9935Data.GammaStartValue = Convert.ToInt32(this.textBox_minGama.Text);
            this._ls9935Secial.UpdateGammaStartValue(Convert.ToInt32(this.textBox_minGama.Text));
            this.textBox_contrast.Text = this._ls9935Secial.ls9935Data.ContrastValue.ToString();
        }

        private void textBox_GammaStep_ValueChanged(object sender, EventArgs e)
        {
            if (this._ls9935Secial == null || this._ls9935Secial.ls9935Data == null)
            {
                return;
            }
            // Convert.ToInt32 on the decimal Value rounds to the nearest integer, with halves
            // going to the even neighbour, so 2.5 becomes 2.
            this._ls9935Secial.ls9935Data.GammaShift = Convert.ToInt32(this.textBox_GammaStep.Value);
            this._ls9935Secial.UpdateGammaLengthValue(Convert.ToInt32(this.textBox_GammaStep.Value));
        }

        #endregion
        #region 红光电流、绿光电流、蓝光电流
        #region 红色
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }
            // The percentage text updates on every scroll step. A bar value of 75 gives 75 / 50 =
            // 1.5, times 100, shown as "150.0".
            this.floatNumberTextbox_RedGain.Text = (GetCurrentGainShow(hScrollBar_RGain.Value) * 100).ToString("f1");
            // Values are sent only when the drag ends (EndScroll), and all three bars are read so
            // one call carries the red, green and blue steps together. A null e, as the Enter
            // handlers pass, updates only the text.
            if (e != null && e.Type == ScrollEventType.EndScroll)
            {
                int l_R = hScrollBar_RGain.Value;
                int l_G = hScrollBar_GGain.Value;
                int l_B = hScrollBar_BGain.Value;
                if (this._ls9935Secial != null)
                {
                    this._ls9935Secial.UpdateCurrent(l_R, l_G, l_B);
                    UpdatePreCurrent(this._ls9935Secial.ls9935Data);
                }
            }
        }
        #endregion
        #region 绿色
        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }
            // Green bar: the text follows each step, and the send happens only at EndScroll.
            this.floatNumberTextbox_GreenGain.Text = (GetCurrentGainShow(hScrollBar_GGain.Value) * 100).ToString("f1");
            if (e != null && e.Type == ScrollEventType.EndScroll)
            {
                int l_R = hScrollBar_RGain.Value;
                int l_G = hScrollBar_GGain.Value;
                int l_B = hScrollBar_BGain.Value;
                if (this._ls9935Secial != null)
                {
                    this._ls9935Secial.UpdateCurrent(l_R, l_G, l_B);
                    UpdatePreCurrent(this._ls9935Secial.ls9935Data);
                }
            }
        }
        #endregion  
        #region 蓝色
        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }
            // Blue bar: the text follows each step, and the send happens only at EndScroll.
            this.floatNumberTextbox_BlueGain.Text = (GetCurrentGainShow(hScrollBar_BGain.Value) * 100).ToString("f1");
            if (e != null && e.Type == ScrollEventType.EndScroll)
            {
                int l_R = hScrollBar_RGain.Value;
                int l_G = hScrollBar_GGain.Value;
                int l_B = hScrollBar_BGain.Value;
                if (this._ls9935Secial != null)
                {
                    this._ls9935Secial.UpdateCurrent(l_R, l_G, l_B);
                    UpdatePreCurrent(this._ls9935Secial.ls9935Data);
                }
            }
        }
        #endregion
        #region 输入框
        #region 红色
        private void floatNumberTextbox_RedGain_TextChanged(object sender, EventArgs e)
        {
             // Only marks that the text was edited; the LostFocus handler uses the mark to apply
             // the edit. The field is shared by all three gain boxes.
             _textValueIsChanged = true;
        }

        private void floatNumberTextbox_RedGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            // The text is converted to a step index. Invalid text shows a message inside
            // GetCurrentGain and stops here.
            int curGTemp = 0;
            if (!GetCurrentGain(this.floatNumberTextbox_RedGain.Text, out curGTemp))
            {
                return;
            }
            // Setting Value from code does not raise the Scroll event. The scroll handler is
            // therefore called directly with null to refresh the text, and the send is done below.
            hScrollBar_RGain.Value = curGTemp;
            hScrollBar_RGain_Scroll(null, null);
            // The text is rewritten from the clamped, truncated step. Typing 133.3 gives step 66,
            // shown back as "132.0"; typing 250 is clamped to step 100 and shown as "200.0".
            this.floatNumberTextbox_RedGain.Text = (GetCurrentGainShow(hScrollBar_RGain.Value) * 100).ToString("f1");
            int l_R = hScrollBar_RGain.Value;
            int l_G = hScrollBar_GGain.Value;
            int l_B = hScrollBar_BGain.Value;
            if (this._ls9935Secial != null)
            {
                // Sends all three current steps at once, as the scroll handler does on EndScroll.
                this._ls9935Secial.UpdateCurrent(l_R, l_G, l_B);
                UpdatePreCurrent(this._ls9935Secial.ls9935Data);
            }
        }
        #endregion
        #region 绿色
        private void floatNumberTextbox_GreenGain_TextChanged(object sender, EventArgs e)
        {
             _textValueIsChanged = true;
        }

        private void floatNumberTextbox_GreenGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            // Green box: same conversion, bar update and send as the red Enter handler.
            int curGTemp = 0;
            if (!GetCurrentGain(this.floatNumberTextbox_GreenGain.Text, out curGTemp))
            {
                return;
            }
            hScrollBar_GGain.Value = curGTemp;
            hScrollBar_GGain_Scroll(null, null);
            this.floatNumberTextbox_GreenGain.Text = (GetCurrentGainShow(hScrollBar_GGain.Value) * 100).ToString("f1");
            int l_R = hScrollBar_RGain.Value;
            int l_G = hScrollBar_GGain.Value;
            int l_B = hScrollBar_BGain.Value;
            if (this._ls9935Secial != null)
            {
                this._ls9935Secial.UpdateCurrent(l_R, l_G, l_B);
                UpdatePreCurrent(this._ls9935Secial.ls9935Data);
            }
        }
        #endregion 
        #region 蓝色
        private void floatNumberTextbox_BlueGain_TextChanged(object sender, EventArgs e)
        {
             _textValueIsChanged = true;
        }

        private void floatNumberTextbox_BlueGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            // Blue box: same conversion, bar update and send as the red Enter handler.
            int curGTemp = 0;
            if (!GetCurrentGain(this.floatNumberTextbox_BlueGain.Text, out curGTemp))
            {
                return;
            }
            hScrollBar_BGain.Value = curGTemp;
            hScrollBar_BGain_Scroll(null, null);
            this.floatNumberTextbox_BlueGain.Text = (GetCurrentGainShow(hScrollBar_BGain.Value) * 100).ToString("f1");
            int l_R = hScrollBar_RGain.Value;
            int l_G = hScrollBar_GGain.Value;
            int l_B = hScrollBar_BGain.Value;
            if (this._ls9935Secial != null)
            {
                this._ls9935Secial.UpdateCurrent(l_R, l_G, l_B);
                UpdatePreCurrent(this._ls9935Secial.ls9935Data);
            }
        }
        #endregion
        #endregion

        #region 离开键值处理
        private void floatNumberTextbox_RedGain_LostFocus(object sender, EventArgs e)
        {
            // Leaving a gain box with an unapplied edit runs the Enter handler. The mark is
            // cleared first, so the edit is applied once.
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_RedGain_EnterKeyDownEvent(null, null);
            }
        }
        private void floatNumberTextbox_GreenGain_LostFocus(object sender, EventArgs e)
        {
            // Green box: applies a pending edit on focus loss, as the red box does.
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_GreenGain_EnterKeyDownEvent(null, null);
            }
        }
        private void floatNumberTextbox_BlueGain_LostFocus(object sender, EventArgs e)
        {
            // Blue box: applies a pending edit on focus loss, as the red box does.
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_BlueGain_EnterKeyDownEvent(null, null);
            }
        }
        #endregion

        #region Iset处理实现
        /// <summary>
        /// Converts a step index to a ratio by dividing by 50: step 100 gives 2.0 and step 0 gives
        /// 0.0. Callers multiply by 100 for display.
        /// </summary>
        float GetCurrentGainShow(int gain)
        {
            return gain / 50f;
        }
        /// <summary>
        /// Inverse of GetCurrentGainShow for a percentage string: the percent is divided by 100,
        /// multiplied by 50, truncated toward zero by the int cast, and clamped to 0..100. "150"
        /// yields 75; "-10" yields -5, which is clamped to 0. Returns false when the text cannot be
        /// used.
        /// </summary>
        bool GetCurrentGain(string setCurrent, out int currentStepIndex)
        {
            currentStepIndex = 0;
            // Empty text shows the message and stops the caller; text that is not a number
            // (whitespace too) does the same through the catch below.
            if (setCurrent == "")
            {
                string errORStr = string.Empty;
                // The message text comes from the language table _hsTable when it has an entry for
                // the key; otherwise the built-in text is used.
                if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out errORStr))
                {
                    errORStr = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, errORStr, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }
            try
            {
                double setRatio = Convert.ToDouble(setCurrent);
                currentStepIndex = (int)(setRatio / 100 * 50);
                if (currentStepIndex < 0)
                {
                    currentStepIndex = 0;
                }
                else
                {
                    if (currentStepIndex > 100)
                    {
                        currentStepIndex = 100;
                    }
                }
            }
            catch
            {
                // The retry with empty text shows the message, leaves currentStepIndex at 0 and
                // returns false.
                return GetCurrentGain("", out currentStepIndex);
            }
            return true;
        }
        #endregion  
        #endregion
        #region 红绿蓝数据输出顺序切换
        void comboBox_RGBSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ls9935Secial == null || _isChangeValue)
            {
                return;
            }
            // The index is stored as RGBSQ and sent. The start boxes are then reloaded so they
            // show whatever the data holds after UpdataSetRGBSeq9935.
            int SelectedIndex = comboBox_RGBSort.SelectedIndex;
            this._ls9935Secial.ls9935Data.RGBSQ = SelectedIndex;
            this._ls9935Secial.UpdataSetRGBSeq9935(SelectedIndex);

            SetStartScanAndStartColor(this._ls9935Secial.ls9935Data);
        }
        #endregion

        #region 根据RGBSQ切换起始计数和开始计数
        void SetStartScanAndStartColor(LS9935Data lsData)
        {
            // _isChangeValue is raised around the eight assignments, so SetStartColor and
            // SetStartScan return early and do not resend what was just loaded. Each handler still
            // reaches SetBankPreset. The flag is cleared afterwards so later user edits are
            // handled again.
            _isChangeValue = true;
            this.numericUpDown_StartColorOne.Value = lsData.StartColorOne;
            this.numericUpDown_StartColorTwo.Value = lsData.StartColorTwo;
            this.numericUpDown_StartColorThree.Value = lsData.StartColorThree;
            this.numericUpDown_StartColorFour.Value = lsData.StartColorFour;
            this.numericUpDown_StartScanOne.Value = lsData.StartScanOne;
            this.numericUpDown_StartScanTwo.Value = lsData.StartScanTwo;
            this.numericUpDown_StartScanThree.Value = lsData.StartScanThree;
            this.numericUpDown_StartScanFour.Value = lsData.StartScanFour;
            _isChangeValue = false;
        }
        #endregion
    }
}
