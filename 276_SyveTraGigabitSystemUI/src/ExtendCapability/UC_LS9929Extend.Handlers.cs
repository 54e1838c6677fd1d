namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    using SyveTra.GigabitSystem;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.UI;
    using Nova.Windows.Forms;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// LS9929芯片扩展功能界面
    /// </summary>
    public partial class UC_LS9929Extend : UC_ChipExtendBase
    {              
        
        /// <summary>
        /// 红增益失去焦点
        /// </summary>
        /// <param name="sender">针对触发events的控制项</param>
        /// <param name="e">统一的事件参数；包含事件信息.</param>
        private void floatNumberTextbox_RedGain_LostFocus(object sender, EventArgs e)
        {
            // The flag is cleared before the Enter handler runs so that a second LostFocus raised
            // while that handler works does not send the same gain twice.
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                // The Enter handler is called with null sender and args, so it must not read
                // either of them.
                this.floatNumberTextbox_RedGain_EnterKeyDownEvent(null, null);
            }
        } 

        /// <summary>
        /// 绿增益失去焦点
        /// </summary>
        /// <param name="sender">触发事件的那个控件.</param>
        /// <param name="e">统一的事件参数.</param>
        private void floatNumberTextbox_GreenGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                this.floatNumberTextbox_GreenGain_EnterKeyDownEvent(null, null);
            }
        }

        /// <summary>
        /// 蓝增益的LostFocus
        /// </summary>
        /// <param name="sender">针对触发events的控制项</param>
        /// <param name="e">统一的事件参数；包含事件信息.</param>
        private void floatNumberTextbox_BlueGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                this.floatNumberTextbox_BlueGain_EnterKeyDownEvent(null, null);
            }
        }

        /// <summary>
        /// 获取用于显示的增益值
        /// </summary>
        /// <param name="gain">The gain.</param>
        /// <returns>The float.</returns>
        private float GetCurrentGainShow(int gain)
        {
            // Turns a stored gain step into the shown factor, so 50 shows as 1.0 and 75 as 1.5.
            return gain / 50f;
        }

        
        /// <summary>
        /// The get current gain.
        /// </summary>
        /// <param name="setCurrent">The set current.</param>
        /// <param name="currentStepIndex">The current step index.</param>
        /// <returns>The bool.</returns>
        private bool GetCurrentGain(string setCurrent, out int currentStepIndex)
        {
            // Turns typed gain text into a step index from 0 to 100; returns false for empty or
            // unparsable text, after warning the user.
            currentStepIndex = 0;
            if (setCurrent == "")
            {
                string strValue = "";
                if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out strValue))
                {
                    strValue = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }
                // Empty input reports failure; the caller must keep its old
                // value when false comes back.
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm,strValue, "", System.Windows.Forms.MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Warning);
                return false;
            }

            try
            {
                // A percentage maps to half its value, so "150" gives 75 and "37.9" gives 18,
                // since the cast truncates toward zero.
                double val = Convert.ToDouble(setCurrent);
                currentStepIndex = (int)(val / 100 * 50);

                // Clamped to 0..100, which means any input above 200 percent is stored as 100.
                if (currentStepIndex < 0)
                {
                    currentStepIndex = 0;
                }
                else if (currentStepIndex > 100)
                {
                    currentStepIndex = 100;
                }
            }
            catch
            {
                // Text that cannot be parsed is warned about and reported like empty text.
                return GetCurrentGain("", out currentStepIndex);
            }
             
            return true;
        }
        
        /// <summary>
        ///  直通模式 开？ 关？
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void checkBox_PassThrough_CheckedChanged(object sender, EventArgs e)
        {
            // _isChangeValue is set while the panel fills its own controls; every handler that
            // checks it skips writing and sending in that window.
            if (_ls9929Secial == null || _isChangeValue)
            {
                return;
            }
            int mode = 0;
            if (this.checkBox_PassThrough.Checked)
            {
                // The data keeps the mode as 1 or 0, while the update call takes the checked state
                // as a bool.
                mode = 1;
            }
            bool isOnTrough = this.checkBox_PassThrough.Checked;
            _ls9929Secial.ls9929Data.PassThroughMode = mode;
            _ls9929Secial.UpdatePassThrough(isOnTrough);
        }

        /// <summary>
        /// 固定值选择
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDown_FixValue_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9929Secial == null || _isChangeValue)
            {
                return;
            }
            // FixValue and ROScale are always written and sent as a pair, so this handler and the
            // ROScale one read both controls.
            int fixValue = (int)numericUpDown_FixValue.Value;

            double ROScale = (double)numericUpDown_ROScale.Value;
            _ls9929Secial.ls9929Data.FixValue = fixValue;
            _ls9929Secial.ls9929Data.ROScale = ROScale;
            _ls9929Secial.UpdateFixvalueAndROScale(fixValue, ROScale);
            // The compensation and 3D fields depend on this pair and are redrawn after every
            // change.
            UpdateCompsentionAnd3D(_ls9929Secial.ls9929Data);
        }

        /// <summary>
        /// The numeric up down_ r o scale_ value changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDown_ROScale_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9929Secial == null || _isChangeValue)
            {
                return;
            }

            int fixValue = (int)numericUpDown_FixValue.Value;
            double ROScale = (double)numericUpDown_ROScale.Value;
            _ls9929Secial.ls9929Data.FixValue = fixValue;
            _ls9929Secial.ls9929Data.ROScale = ROScale;
            _ls9929Secial.UpdateFixvalueAndROScale(fixValue, ROScale);
            UpdateCompsentionAnd3D(_ls9929Secial.ls9929Data);
        }

        /// <summary>
        /// 发送高电平持续时间 1
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDown_ColEliminateUpPointOne_ValueChanged(object sender, EventArgs e)
        {
            // Any manual timing edit drops the bank preset back to entry 0 after the value itself
            // has been sent.
            this.SetColEliminateUpPoint();
            SetBankPreset();
        }

        /// <summary>
        /// 发送高电平持续时间 2
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDown_ColEliminateUpPointTwo_ValueChanged(object sender, EventArgs e)
        {
            this.SetColEliminateUpPoint();
            SetBankPreset();
        }

        /// <summary>
        /// 发送高电平持续时间 3
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDown_ColEliminateUpPointThree_ValueChanged(object sender, EventArgs e)
        {
            this.SetColEliminateUpPoint();
            SetBankPreset();
        }

        /// <summary>
        /// 设置高电平边缘点
        /// </summary>
        private void SetColEliminateUpPoint()
        {
            if (_ls9929Secial == null || _isChangeValue)
            {
                return;
            }
            // The three points are always sent together, even when only one control changed.
            int pointOne = (int)numericUpDown_ColEliminateUpPointOne.Value;
            int pointTwo = (int)numericUpDown_ColEliminateUpPointTwo.Value;
            int pointThree = (int)numericUpDown_ColEliminateUpPointThree.Value;
            _ls9929Secial.ls9929Data.ColEliminateUpPointOne = pointOne;
            _ls9929Secial.ls9929Data.ColEliminateUpPointTwo = pointTwo;
            _ls9929Secial.ls9929Data.ColEliminateUpPointThree = pointThree;
            _ls9929Secial.UpdateColEliminateUpPoint(pointOne, pointTwo, pointThree);
        }

        /// <summary>
        /// 设置消除高电平时的压降
        /// </summary>
        private void SetColUpVoltate()
        {
            if (_ls9929Secial == null || _isChangeValue)
            {
                return;
            }
            int valueOne = (int)numericUpDown_ColUpVoltateOne.Value;
            int valueTwo = (int)numericUpDown_ColUpVoltateTwo.Value;
            int valueThree = (int)numericUpDown_ColUpVoltateThree.Value;
            _ls9929Secial.ls9929Data.ColUpVoltageOne = valueOne;
            _ls9929Secial.ls9929Data.ColUpVoltageTwo = valueTwo;
            _ls9929Secial.ls9929Data.ColUpVoltageThree = valueThree;
            _ls9929Secial.UpdateColUpVoltage(valueOne, valueTwo, valueThree);
        }

        /// <summary>
        /// 设置消隐电压
        /// </summary>
        private void SetCourrentThresholdVoltage()
        {
            if (_ls9929Secial == null || _isChangeValue)
            {
                return;
            }
            int valueOne = (int)numericUpDown_CourrentThresholdVoltageOne.Value;
            int valueTwo = (int)numericUpDown_CourrentThresholdVoltageTwo.Value;
            int valueThree = (int)numericUpDown_CourrentThresholdVoltageThree.Value;
            _ls9929Secial.ls9929Data.CurrentThresholdVoltateOne = valueOne;
            _ls9929Secial.ls9929Data.CurrentThresholdVoltateTwo = valueTwo;
            _ls9929Secial.ls9929Data.CurrentThresholdVoltateThree = valueThree;
            _ls9929Secial.UpdateCurrentThresholdVoltate(valueOne, valueTwo, valueThree);
        }

        /// <summary>
        /// 设置消除高电平驱动
        /// </summary>
        private void SetColUpDrive()
        {
            if (_ls9929Secial == null || _isChangeValue)
            {
                return;
            }
            int valueOne = (int)numericUpDown_ColUpDriveOne.Value;
            int valueTwo = (int)numericUpDown_ColUpDriveTwo.Value;
            int valueThree = (int)numericUpDown_ColUpDriveThree.Value;
            _ls9929Secial.ls9929Data.ColUpDriveOne = valueOne;
            _ls9929Secial.ls9929Data.ColUpDriveTwo = valueTwo;
            _ls9929Secial.ls9929Data.ColUpDriveThree = valueThree;
            _ls9929Secial.UpdateColUpDrive(valueOne, valueTwo, valueThree);
        }

        /// <summary>
        /// 设置modePin控制器
        /// </summary>
        private void SetModePinControl()
        {
            if (_ls9929Secial == null || _isChangeValue)
            {
                return;
            }
            int valueOne = (int)numericUpDown_ModePinControlOne.Value;
            int valueTwo = (int)numericUpDown_ModePinControlTwo.Value;
            int valueThree = (int)numericUpDown_ModePinControlThree.Value;
            _ls9929Secial.ls9929Data.ModePinControlOne = valueOne;
            _ls9929Secial.ls9929Data.ModePinControlTwo = valueTwo;
            _ls9929Secial.ls9929Data.ModePinControlThree = valueThree;
            _ls9929Secial.UpdateModePinControl(valueOne, valueTwo, valueThree);
        }

        /// <summary>
        /// 发送消除高电平时的压降1
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDown_ColUpVoltateOne_ValueChanged(object sender, EventArgs e)
        {
            this.SetColUpVoltate();
            SetBankPreset();
        }

        /// <summary>
        /// 发送消除高电平时的压降2
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDown_ColUpVoltateTwo_ValueChanged(object sender, EventArgs e)
        {
            this.SetColUpVoltate();
            SetBankPreset();
        }

        /// <summary>
        /// 发送消除高电平时的压降3
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDown_ColUpVoltateThree_ValueChanged(object sender, EventArgs e)
        {
            this.SetColUpVoltate();
            SetBankPreset();
        }

        /// <summary>
        /// The numeric up down_ courrent threshold voltage one_ value changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDown_CourrentThresholdVoltageOne_ValueChanged(object sender, EventArgs e)
        {
            this.SetCourrentThresholdVoltage();
            SetBankPreset();
        }

        /// <summary>
        /// The numeric up down_ courrent threshold voltage two_ value changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDown_CourrentThresholdVoltageTwo_ValueChanged(object sender, EventArgs e)
        {
            this.SetCourrentThresholdVoltage();
            SetBankPreset();
        }

        /// <summary>
        /// The numeric up down_ courrent threshold voltage three_ value changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDown_CourrentThresholdVoltageThree_ValueChanged(object sender, EventArgs e)
        {
            this.SetCourrentThresholdVoltage();
            SetBankPreset();
        }

        /// <summary>
        /// 发送消除高电平驱动1
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDown_ColUpDriveOne_ValueChanged(object sender, EventArgs e)
        {
            this.SetColUpDrive();
            SetBankPreset();
        }

        /// <summary>
        /// 发送消除高电平驱动2
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDown_ColUpDriveTwo_ValueChanged(object sender, EventArgs e)
        {
            this.SetColUpDrive();
            SetBankPreset();
        }

        /// <summary>
        /// 发送消除高电平驱动3
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDown_ColUpDriveThree_ValueChanged(object sender, EventArgs e)
        {
            this.SetColUpDrive();
            SetBankPreset();
        }

        /// <summary>
        /// 发送ModePin1值
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDown_ModePinControlOne_ValueChanged(object sender, EventArgs e)
        {
            this.SetModePinControl();
            SetBankPreset();
        }

        /// <summary>
        /// 发送ModePin2值
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDown_ModePinControlTwo_ValueChanged(object sender, EventArgs e)
        {
            this.SetModePinControl();
            SetBankPreset();
        }

        /// <summary>
        /// 发送ModePin3值
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDown_ModePinControlThree_ValueChanged(object sender, EventArgs e)
        {
            this.SetModePinControl();
            SetBankPreset();
        }

        /// <summary>
        /// 设置开始显色
        /// </summary>
        private void SetStartColor()
        {
            if (_ls9929Secial == null || _isChangeValue)
            {
                return;
            }
            int valueOne = (int)numericUpDown_StartColorOne.Value;
            int valueTwo = (int)numericUpDown_StartColorTwo.Value;
            int valueThree = (int)numericUpDown_StartColorThree.Value;
            int valueFour = (int)numericUpDown_StartColorFour.Value;
            _ls9929Secial.ls9929Data.StartColorOne = valueOne;
            _ls9929Secial.ls9929Data.StartColorTwo = valueTwo;
            _ls9929Secial.ls9929Data.StartColorThree = valueThree;
            _ls9929Secial.ls9929Data.StartColorFour = valueFour;
            _ls9929Secial.UpdateStartColor(valueOne, valueTwo, valueThree, valueFour);
        }

        /// <summary>
        /// 设置开始扫描
        /// </summary>
        private void SetStartScan()
        {
            if (_ls9929Secial == null || _isChangeValue)
            {
                return;
            }
            int valueOne = (int)numericUpDown_StartScanOne.Value;
            int valueTwo = (int)numericUpDown_StartScanTwo.Value;
            int valueThree = (int)numericUpDown_StartScanThree.Value;
            int valueFour = (int)numericUpDown_StartScanFour.Value;
            _ls9929Secial.ls9929Data.StartScanOne = valueOne;
            _ls9929Secial.ls9929Data.StartScanTwo = valueTwo;
            _ls9929Secial.ls9929Data.StartScanThree = valueThree;
            _ls9929Secial.ls9929Data.StartScanFour = valueFour;
            _ls9929Secial.UpdateStartScan(valueOne, valueTwo, valueThree, valueFour);
        }

        /// <summary>
        /// 设置BankPreset
        /// </summary>
        private void SetBankPreset()
        {
            if (_ls9929Secial == null || _isChangeValue)
            {
                return;
            }
            // Setting SelectedIndex raises SelectedIndexChanged when the index actually changes,
            // and since _isChangeValue is false here, the preset handler runs and reloads the
            // panel before the call below.
            comboBoxWithTooltip_BankPreset.SelectedIndex = 0;
            // A null preset name with index 0 is sent whether or not the combo box changed.
            _ls9929Secial.UpdateBankPreset(null,0);
        }

        /// <summary>
        /// 发送开始显色数据1
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDown_StartColorOne_ValueChanged(object sender, EventArgs e)
        {
            this.SetStartColor();
            SetBankPreset();
        }

        /// <summary>
        /// 发送开始显色数据2
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDown_StartColorTwo_ValueChanged(object sender, EventArgs e)
        {
            this.SetStartColor();
            SetBankPreset();
        }

        /// <summary>
        /// 发送开始显色数据3
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDown_StartColorThree_ValueChanged(object sender, EventArgs e)
        {
            this.SetStartColor();
            SetBankPreset();
        }

        /// <summary>
        /// 发送开始显色数据4
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDown_StartColorFour_ValueChanged(object sender, EventArgs e)
        {
            this.SetStartColor();
            SetBankPreset();
        }

        /// <summary>
        /// 发送开始扫描数据1
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDown_StartScanOne_ValueChanged(object sender, EventArgs e)
        {
            this.SetStartScan();
            SetBankPreset();
        }

        /// <summary>
        /// 发送开始扫描数据2
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDown_StartScanTwo_ValueChanged(object sender, EventArgs e)
        {
            this.SetStartScan();
            SetBankPreset();
        }

        /// <summary>
        /// 发送开始扫描数据3
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDown_StartScanThree_ValueChanged(object sender, EventArgs e)
        {
            this.SetStartScan();
            SetBankPreset();
        }

        /// <summary>
        /// 发送开始扫描数据4
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDown_StartScanFour_ValueChanged(object sender, EventArgs e)
        {
            this.SetStartScan();
            SetBankPreset();
        }

        /// <summary>
        /// The text box_red jump two_ text changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void textBox_redJumpTwo_TextChanged(object sender, EventArgs e)
        {
            // The TryParse guard keeps a half-typed number from reaching SetErrorRed.
            double val = 0.0f;
            if (!double.TryParse(textBox_redJumpTwo.Text, out val))
            {
                return;
            }
            // The flag passed on picks which box changed: 0 for Two, 1 for Three, 2 for Four.
            SetErrorRed(0);
        }

        /// <summary>
        /// The update low gray compsetion.
        /// </summary>
        /// <param name="lsData">The ls data.</param>
        private void UpdateLowGrayCompsetion(LS9929Data lsData)
        {
            if (lsData == null)
            {
                return;
            }
            // Held true while the boxes are rewritten, so their TextChanged handlers do not call
            // SetError again and loop.
            _isChangeValue = true;
            textBox_redJumpTwo.Text = lsData.RedJumpTwo.ToString();
            textBox_greenJumpTwo.Text = lsData.GreenJumpTwo.ToString();
            textBox_blueJumpTwo.Text = lsData.BlueJumpTwo.ToString();
            _isChangeValue = false;
        }

        /// <summary>
        /// 红色的错误值设置
        /// </summary>
        /// <param name="flag">The flag.</param>
        private void SetErrorRed(int flag)
        {
            if (_ls9929Secial == null || _isChangeValue)
            {
                return;
            }
            double redJumpOne, redJumpTwo, redJumpThree, redJumpFour;//得到一个具体的double型的值
            if (!double.TryParse(textBox_redJumpOne.Text, out redJumpOne) ||
                !double.TryParse(textBox_redJumpTwo.Text, out redJumpTwo) ||
                !double.TryParse(textBox_redJumpThree.Text, out redJumpThree) ||
                !double.TryParse(textBox_redJumpFour.Text, out redJumpFour))
            {
                return;
            }
            if (_ls9929Secial != null)
            {
                _ls9929Secial.ls9929Data.RedJumpOne = redJumpOne;
                _ls9929Secial.ls9929Data.RedJumpTwo = redJumpTwo;
                _ls9929Secial.ls9929Data.RedJumpThree = redJumpThree;
                _ls9929Secial.ls9929Data.RedJumpFour = redJumpFour;
                // The chip code may change the stored jump and gamma values, so both groups of
                // fields are read back from ls9929Data afterwards.
                _ls9929Secial.UpdateSetError(flag, redJumpOne, redJumpTwo, redJumpThree, redJumpFour);
                UpdateGammaParam();
                UpdateLowGrayCompsetion(_ls9929Secial.ls9929Data);
            }
        }

        /// <summary>
        /// The update gamma param.
        /// </summary>
        private void UpdateGammaParam()
        {
            if (_ls9929Secial == null || _isChangeValue)
            {
                return;
            }
            // Writing these boxes raises their change handlers; textBox_minGama has no
            // _isChangeValue check, so its value is sent again.
            textBox_minGama.Text = _ls9929Secial.ls9929Data.GammaStartValue.ToString();
            textBox_MaxGama.Text = _ls9929Secial.ls9929Data.GammaMaxValue.ToString();
            textBox_contrast.Text = _ls9929Secial.ls9929Data.ContrastValue.ToString();
            textBox_GammaStep.Value = _ls9929Secial.ls9929Data.GammaShift;
        }

        /// <summary>
        /// 绿色的错误值设置
        /// </summary>
        /// <param name="flag">The flag.</param>
        private void SetErrorGreen(int flag)
        {
            if (_ls9929Secial == null || _isChangeValue)
            {
                return;
            }
            double redJumpOne, redJumpTwo, redJumpThree, redJumpFour;//得到一个具体的double型的值
            if (!double.TryParse(textBox_greenJumpOne.Text, out redJumpOne) ||
                !double.TryParse(textBox_greenJumpTwo.Text, out redJumpTwo) ||
                !double.TryParse(textBox_greenJumpThree.Text, out redJumpThree) ||
                !double.TryParse(textBox_greenJumpFour.Text, out redJumpFour))
            {
                return;
            }
            if (_ls9929Secial != null)
            {
                _ls9929Secial.ls9929Data.GreenJumpOne = redJumpOne;
                _ls9929Secial.ls9929Data.GreenJumpTwo = redJumpTwo;
                _ls9929Secial.ls9929Data.GreenJumpThree = redJumpThree;
                _ls9929Secial.ls9929Data.GreenJumpFour = redJumpFour;
                // Green values go through the same update call as red; only the fields they are
                // stored in differ.
                _ls9929Secial.UpdateSetError(flag, redJumpOne, redJumpTwo, redJumpThree, redJumpFour);
                UpdateGammaParam();
                UpdateLowGrayCompsetion(_ls9929Secial.ls9929Data);
            }
        }

        /// <summary>
        /// 蓝色的错误值设置
        /// </summary>
        /// <param name="flag">The flag.</param>
        private void SetErrorBlue(int flag)
        {
            if (_ls9929Secial == null || _isChangeValue)
            {
                return;
            }
            double redJumpOne, redJumpTwo, redJumpThree, redJumpFour;//得到一个具体的double型的值
            if (!double.TryParse(textBox_blueJumpOne.Text, out redJumpOne) ||
                !double.TryParse(textBox_blueJumpTwo.Text, out redJumpTwo) ||
                !double.TryParse(textBox_blueJumpThree.Text, out redJumpThree) ||
                !double.TryParse(textBox_blueJumpFour.Text, out redJumpFour))
            {
                return;
            }
            if (_ls9929Secial != null)
            {
                _ls9929Secial.ls9929Data.BlueJumpOne = redJumpOne;
                _ls9929Secial.ls9929Data.BlueJumpTwo = redJumpTwo;
                _ls9929Secial.ls9929Data.BlueJumpThree = redJumpThree;
                _ls9929Secial.ls9929Data.BlueJumpFour = redJumpFour;
                // Blue values go through the same update call as red; only the fields they are
                // stored in differ.
                _ls9929Secial.UpdateSetError(flag, redJumpOne, redJumpTwo, redJumpThree, redJumpFour);
                UpdateGammaParam();
                UpdateLowGrayCompsetion(_ls9929Secial.ls9929Data);
            }
        }

        /// <summary>
        /// The text box_red jump three_ text changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void textBox_redJumpThree_TextChanged(object sender, EventArgs e)
        {
            double val = 0.0f;
            if (!double.TryParse(textBox_redJumpThree.Text, out val))
            {
                return;
            }
            SetErrorRed(1);
        }

        /// <summary>
        /// The text box_red jump four_ text changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void textBox_redJumpFour_TextChanged(object sender, EventArgs e)
        {
            double val = 0.0f;
            if (!double.TryParse(textBox_redJumpFour.Text, out val))
            {
                return;
            }
            SetErrorRed(2);
        }

        /// <summary>
        /// The text box_green jump two_ text changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void textBox_greenJumpTwo_TextChanged(object sender, EventArgs e)
        {
            double val = 0.0f;
            if (!double.TryParse(textBox_greenJumpTwo.Text, out val))
            {
                return;
            }
            SetErrorGreen(0);
        }

        /// <summary>
        /// The text box_green jump three_ text changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void textBox_greenJumpThree_TextChanged(object sender, EventArgs e)
        {
            double val = 0.0f;
            if (!double.TryParse(textBox_greenJumpThree.Text, out val))
            {
                return;
            }
            SetErrorGreen(1);
        }

        /// <summary>
        /// The text box_green jump four_ text changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void textBox_greenJumpFour_TextChanged(object sender, EventArgs e)
        {
            double val = 0.0f;
            if (!double.TryParse(textBox_greenJumpFour.Text, out val))
            {
                return;
            }
            SetErrorGreen(2);
        }

        /// <summary>
        /// The text box_blue jump two_ text changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void textBox_blueJumpTwo_TextChanged(object sender, EventArgs e)
        {
            double val = 0.0f;
            if (!double.TryParse(textBox_blueJumpTwo.Text, out val))
            {
                return;
            }
            SetErrorBlue(0);
        }

        /// <summary>
        /// The text box_blue jump three_ text changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void textBox_blueJumpThree_TextChanged(object sender, EventArgs e)
        {
            double val = 0.0f;
            if (!double.TryParse(textBox_blueJumpThree.Text, out val))
            {
                return;
            }
            SetErrorBlue(1);
        }

        /// <summary>
        /// The text box_blue jump four_ text changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void textBox_blueJumpFour_TextChanged(object sender, EventArgs e)
        {
            double val = 0.0f;
            if (!double.TryParse(textBox_blueJumpFour.Text, out val))
            {
                return;
            }
            SetErrorBlue(2);
        }

        /// <summary>
        /// The combo box_ bank preset_ selected index changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void comboBoxWithTooltip_BankPreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ls9929Secial == null || _isChangeValue)
            {
                return;
            }
            // The index and the shown text are both stored, and the text is also what gets sent.
            int index = comboBoxWithTooltip_BankPreset.SelectedIndex;
            string checkValue = comboBoxWithTooltip_BankPreset.Text;
            _ls9929Secial.ls9929Data.BankPreset = index;
            _ls9929Secial.ls9929Data.BankPresetStr = checkValue;
            _ls9929Secial.UpdateBankPreset(checkValue, index);
            // The default compensation is recomputed before the reload so that the reloaded data
            // includes it.
            GetDefaultConpensate();
            // bank值更改时数据需要重新加载，否则会更新到之前的数据
            _ls9929Secial.Initailize(true);
            // The board settings get a copy of the reloaded data before initilize redraws the
            // panel from it.
            _ls9929Secial.ls9929Data.CopyTo(this._scanBdProp.LS9929Data);
            initilize();
        }

        /// <summary>
        /// 行复用模式
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDown_RowMergeMode_ValueChanged(object sender, EventArgs e)
        {
            if (this._ls9929Secial == null || this._isChangeValue)
            {
                return;
            }
            int val = (int)this.numericUpDown_RowMergeMode.Value;
            // The row merge value is stored in the DutyRation field.
            this._ls9929Secial.ls9929Data.DutyRation = val;
            this._ls9929Secial.UpdateRowMergeMode(val);
        }

        /// <summary>
        /// The set min pulse limit.
        /// </summary>
        /// <param name="valHight">The val hight.</param>
        /// <param name="valLow">The val low.</param>
        private void SetminPulseLimit(int valHight, int valLow)
        {
            // With high 3 and low 2 the offset range reads "(2~63)" and both minimum labels read
            // "( >=10)", twice the sum.
            this.label_lowGrayOffsetCompsentionRange.Text = "(" + valLow.ToString() + "~63)";
            this.label_LineCharge9929.Text = "( >=" + (2 * (valHight + valLow)).ToString() + ")";
            this.label_ErrorBegin.Text = "( >=" + (2 * (valHight + valLow)).ToString() + ")";
            if (this._ls9929Secial != null &&
               this._ls9929Secial.ls9929Data != null
                && this._ls9929Secial.ls9929Data.SelectRowSwitch == 0)
            {
                // When SelectRowSwitch is 0 the line charge label shows a fixed 0..31 range
                // instead of the computed minimum.
                this.label_LineCharge9929.Text = "(0~31)";
            }
        }

        /// <summary>
        /// The set min error begin.
        /// </summary>
        private void SetMinErrorBegin()
        {
            // With OEHiLevel 3 and OELoLevel 2 the minimum becomes 5; raising Minimum above the
            // current Value moves Value up to it.
            int valueMin = this._ls9929Secial.ls9929Data.OEHiLevel+ this._ls9929Secial.ls9929Data.OELoLevel;
            this.numericUpDown_ErrorBegin.Minimum = valueMin;
        }

        private void SetMinnumericUpDownVal()
        {
            // This reads the board's copy of the data, not _ls9929Secial, so it reflects the state
            // as of the last CopyTo.
            int minVal = this._scanBdProp.LS9929Data.OEHiLevel;
            this.numericUpDownVal0.Minimum = minVal;
            this.numericUpDownVal1.Minimum = minVal;
            this.numericUpDownVal2.Minimum = minVal;
        }

        /// <summary>
        /// The numeric up down_ line clock phase_ value changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDown_LineClockPhase_ValueChanged(object sender, EventArgs e)
        {
            if (this._ls9929Secial == null || this._isChangeValue)
            {
                return;
            }
            int val = (int)this.numericUpDown_LineClockPhase.Value;
            this._ls9929Secial.ls9929Data.LineClockPhase = val;
            this._ls9929Secial.UpdateLineClockPhase(val);
        }

        /// <summary>
        /// The numeric up down_ line out put dalay_ value changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDown_LineOutPutDalay_ValueChanged(object sender, EventArgs e)
        {
            if (this._ls9929Secial == null || this._isChangeValue)
            {
                return;
            }
            int val = (int)this.numericUpDown_LineOutPutDalay.Value;
            this._ls9929Secial.ls9929Data.LineOutPutDalay = val;
            this._ls9929Secial.UpdateRowOEDelay(val);
        }

        /// <summary>
        /// The numeric up down_ total number_ value changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDown_TotalNumber_ValueChanged(object sender, EventArgs e)
        {
            // Also skipped during the _isIntial phase, which the other handlers do not check.
            if (this._ls9929Secial == null || this._isChangeValue || this._isIntial)
            {
                return;
            }
            int totalLine = (int)this.numericUpDown_TotalNumber.Value;
            this._ls9929Secial.ls9929Data.TotalNumber = totalLine;
            this._ls9929Secial.UpdateTotalLine(totalLine);
        }

        /// <summary>
        /// The combo box_ line duty cycle_ value changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void comboBoxWithTooltip_LineDutyCycle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ls9929Secial == null || _isChangeValue)
            {
                return;
            }
            int val = comboBoxWithTooltip_LineDutyCycle.SelectedIndex;
            _ls9929Secial.ls9929Data.LineDutyCycle = val;
            _ls9929Secial.UpdateLineDutyRation(val);
        }

        /// <summary>
        /// 设置红色数据相位
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDown_RedDataPhase_ValueChanged(object sender, EventArgs e)
        {
            if ((_ls9929Secial == null || _isChangeValue))
            {
                return;
            }
            UpdateRGBPhase();
        }

        /// <summary>
        /// 更新RGB的相位
        /// </summary>
        private void UpdateRGBPhase()
        {
            int redPhase = (int)numericUpDown_RedDataPhase.Value;
            int greenPhase = (int)numericUpDown_GreenDataPhase.Value;
            // Blue phase is always sent as 0; only red and green come from the controls.
            _ls9929Secial.UpdateDataPhase(redPhase, greenPhase, 0);
        }

        /// <summary>
        /// 设置绿色数据相位
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDown_GreenDataPhase_ValueChanged(object sender, EventArgs e)
        {
            if (_ls9929Secial == null || _isChangeValue)
            {
                return;
            }
            // Both phases are sent together, so the red value is read here too.
            int redPhase = (int)numericUpDown_RedDataPhase.Value;
            int greenPhase = (int)numericUpDown_GreenDataPhase.Value;
            _ls9929Secial.UpdateDataPhase(redPhase, greenPhase, 0);
        }

        /// <summary>
        /// 行降平开关
        /// </summary>
        /// <param name="sender">触发events的控制项</param>
        /// <param name="e">统一的事件参数；包含事件信息.</param>
        private void checkBox_RowJiangPing_CheckedChanged(object sender, EventArgs e)
        {
            if (_ls9929Secial == null || _isChangeValue)
            {
                return;
            }
            int flag = 0;
            if (this.checkBox_RowJiangPing.Checked)
            {
                // Stored and sent as 1 when checked and 0 otherwise.
                flag = 1;
            }

            _ls9929Secial.ls9929Data.RowJiangPing = flag;
            _ls9929Secial.UpdateRowJiangPing(flag);
        }

        /// <summary>
        /// 上场残补偿默认值
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void crystalButton_Conpensate_Click(object sender, EventArgs e)
        {
            GetDefaultConpensate();
        }

        /// <summary>
        /// 上场残补偿默认值
        /// </summary>
        private void GetDefaultConpensate()
        {
            if (_ls9929Secial == null || _isChangeValue)
            {
                return;
            }

            // The chip code supplies the default, and it is both stored and shown.
            double conpensateVal = _ls9929Secial.GetDefaultConpensate();
            _ls9929Secial.ls9929Data.CompensateValue = conpensateVal;
            textBox_Conpensate.Text = conpensateVal.ToString();
        }

        /// <summary>
        /// The btn_reset_ line clock phase_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void crystalButton_LineClockPhaseDefual_Click(object sender, EventArgs e)
        {
            if (_ls9929Secial == null || _isChangeValue)
            {
                return;
            }
            int val = _ls9929Secial.GetRowDefaultClock();
            // A default outside 0..63 is ignored; a value inside the range is sent by the phase
            // ValueChanged handler this assignment raises.
            if (val >= 0 && val <= 63)
            {
                numericUpDown_LineClockPhase.Value = val;
            }
        }


        /// <summary>
        /// 阴影区值更改
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDownVal_ValueChanged(object sender, EventArgs e)
        {
            // This handler has no _isChangeValue check, so it also sends when the panel sets these
            // values itself.
            int val0 = (int)this.numericUpDownVal0.Value;
            int val1 = (int)this.numericUpDownVal1.Value;
            int val2 = (int)this.numericUpDownVal2.Value;

            _ls9929Secial.ls9929Data.ShadowZeroVal0 = val0;
            _ls9929Secial.ls9929Data.ShadowZeroVal1 = val1;
            _ls9929Secial.ls9929Data.ShadowZeroVal2 = val2;

            _ls9929Secial.UpDateShadowZoneVal(val0, val1, val2);
        }

        /// <summary>
        /// 设置是否为新版PCB
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void checkBox_IsNewPcbVersion_CheckedChanged(object sender, EventArgs e)
        {
            // Runs with no _isChangeValue check, so a programmatic change of the box is also sent.
            _ls9929Secial.ls9929Data.IsNewPcbVersion = this.checkBox_IsNewPcbVersion.Checked;
            _ls9929Secial.SetNewPcbVersion(_ls9929Secial.ls9929Data.IsNewPcbVersion);
            
        }

        /// <summary>
        /// The combo box_ leakage total_ drop down closed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void comboBox_LeakageTotal_DropDownClosed(object sender, EventArgs e)
        {
            ComboBoxDataSet curDataSet = (ComboBoxDataSet)comboBox_LeakageTotal.SelectedItem;
            if (curDataSet != null)
            {
                int val = (int)curDataSet.Data;
                // Only a different index is sent, so reopening the list and choosing the same
                // entry does nothing.
                if (val != _ls9929Secial.ls9929Data.CurLeakageIndex)
                {
                    _ls9929Secial.ls9929Data.CurLeakageIndex = val;
                    _ls9929Secial.SetCurLeakageIndex(val);

                    // The board copy is refreshed first because the panel is redrawn from it
                    // rather than from _ls9929Secial.
                    _ls9929Secial.ls9929Data.CopyTo(this._scanBdProp.LS9929Data);
                    UpdateRelatedParam(this._scanBdProp.LS9929Data);
                }
            }
        }

        /// <summary>
        /// The combo box_ gray select_ drop down closed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void comboBox_GraySelect_DropDownClosed(object sender, EventArgs e)
        {
            ComboBoxDataSet curDataSet = (ComboBoxDataSet)comboBox_GraySelect.SelectedItem;
            if (curDataSet != null)
            {
                int val = (int)curDataSet.Data;
                // Only a different index is sent, so reopening the list and choosing the same
                // entry does nothing.
                if (val != _ls9929Secial.ls9929Data.CurGrayIndex)
                {
                    _ls9929Secial.ls9929Data.CurGrayIndex = val;
                    _ls9929Secial.SetCurGrayIndex(val);

                    _ls9929Secial.ls9929Data.CopyTo(this._scanBdProp.LS9929Data);
                    UpdateRelatedParam(this._scanBdProp.LS9929Data);
                }
            }
        }

        /// <summary>
        /// The update related param.
        /// </summary>
        /// <param name="lsData">The ls data.</param>
        private void UpdateRelatedParam(LS9929Data lsData)
        {
            if (lsData == null)
            {
                return;
            }
            // Held true so that setting these controls does not send each value back to the chip.
            _isChangeValue = true;
            numericUpDown_ColUpVoltateOne.Value = lsData.ColUpVoltageOne;
            numericUpDown_ColUpVoltateTwo.Value = lsData.ColUpVoltageTwo;
            numericUpDown_ColUpVoltateThree.Value = lsData.ColUpVoltageThree;
            textBox_Conpensate.Text = lsData.CompensateValue.ToString();
            this.textBox_redJumpOne.Text = lsData.RedJumpOne.ToString();
            this.textBox_redJumpTwo.Text = lsData.RedJumpTwo.ToString();
            this.textBox_redJumpThree.Text = lsData.RedJumpThree.ToString();
            this.textBox_redJumpFour.Text = lsData.RedJumpFour.ToString();
            this.textBox_greenJumpOne.Text = lsData.GreenJumpOne.ToString();
            this.textBox_greenJumpTwo.Text = lsData.GreenJumpTwo.ToString();
            this.textBox_greenJumpThree.Text = lsData.GreenJumpThree.ToString();
            this.textBox_greenJumpFour.Text = lsData.GreenJumpFour.ToString();
            this.textBox_blueJumpOne.Text = lsData.BlueJumpOne.ToString();
            this.textBox_blueJumpTwo.Text = lsData.BlueJumpTwo.ToString();
            this.textBox_blueJumpThree.Text = lsData.BlueJumpThree.ToString();
            this.textBox_blueJumpFour.Text = lsData.BlueJumpFour.ToString();
            _isChangeValue = false;
        }

        /// <summary>
        /// The numeric up down_3 d param_ value changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void numericUpDown_3DParam_ValueChanged(object sender, EventArgs e)
        {
            int val = (int)this.numericUpDown_3DParam.Value;
            // The 3D update also recomputes the compensation value, which is then shown.
            _ls9929Secial.UpDate3DParam(val);
            this.textBox_Conpensate.Text = _ls9929Secial.ls9929Data.CompensateValue.ToString();
        }

        /// <summary>
        ///  场频发送 Frame Frequency Value
        /// </summary>
        /// <param name="sender">触发 events 的控制项</param>
        /// <param name="e">统一的事件参数;包含事件信息.</param>
        private void textBox_Frame_TextChanged(object sender, EventArgs e)
        {
            if(textBox_Frame.Text=="")
            {
                return;
            }
            if (this._scanBdProp == null||
                this._ls9929Secial == null || _isChangeValue)
            {
                return;
            }
            int val = 0;
            if (!int.TryParse(textBox_Frame.Text, out val))
            {
                // Non-numeric text is replaced with "60"; that assignment raises this handler
                // again, which stores and sends 60.
                textBox_Frame.Text = "60";
                return;
            }
            // Rates below 30 are neither stored nor sent, so the hardware keeps its previous rate.
            if (Convert.ToInt32(textBox_Frame.Text) >= 30)
            {
                _ls9929Secial.ls9929Data.FriedFreuquance = Convert.ToInt32(textBox_Frame.Text);
                _ls9929Secial.UpdateFieldFrequency(Convert.ToInt32(textBox_Frame.Text));
            }
        }
        
        /// <summary>
        /// 最小起步
        /// </summary>
        /// <param name="sender">触发events的控制项</param>
        /// <param name="e">统一的事件参数；包含事件信息.</param>
        private void textBox_minGama_TextChanged(object sender, EventArgs e)
        {
            if (this._ls9929Secial == null)
            {
                return;
            }
            if (textBox_minGama.Text == "")
            {
                return;
            }
            int val = 0;
            if (!int.TryParse(textBox_minGama.Text, out val))
            {
                // Non-numeric text is replaced with "2"; that assignment raises this handler
                // again, which stores and sends 2.
                textBox_minGama.Text = "2";
                return;
            }
            _ls9929Secial.ls9929Data.GammaStartValue = Convert.ToInt32(textBox_minGama.Text);
            _ls9929Secial.UpdateGammaStartValue(Convert.ToInt32(textBox_minGama.Text));
        }

        /// <summary>
        /// 计算 Gamma 间隔值
        /// </summary>
        /// <param name="sender">触发 events 的控制项</param>
        /// <param name="e">统一的事件参数;包含事件信息.</param>
        private void textBox_GammaStep_ValueChanged(object sender, EventArgs e)
        {
            if (this._ls9929Secial == null ||
                this._ls9929Secial.ls9929Data == null)
            {
                return;
            }
            // Stored and sent on every change, including changes made by the panel itself.
            _ls9929Secial.ls9929Data.GammaShift = Convert.ToInt32(textBox_GammaStep.Value);
            _ls9929Secial.UpdateGammaLengthValue(Convert.ToInt32(textBox_GammaStep.Value));
        }

        /// <summary>
        /// 伽马默认值
        /// </summary>
        /// <param name="sender">触发events的控制项</param>
        /// <param name="e">统一的事件参数；包含事件信息.</param>
        private void crystalButton_DefaultGamma_Click(object sender, EventArgs e)
        {
            if (this._ls9929Secial == null ||
                this._ls9929Secial.ls9929Data == null)
            {
                return;
            }
            UpdataGamma();
        }

        /// <summary>
        /// 更新伽马默认值
        /// </summary>
        private void UpdataGamma()
        {
            int startVal, steppVal;
            _ls9929Secial.GetGammaDefaultClock(out startVal, out steppVal);
            // Setting these two controls raises their change handlers, and those handlers store
            // and send the defaults.
            textBox_minGama.Text = startVal.ToString();
            textBox_GammaStep.Value =  steppVal;
        }

        /// <summary>
        /// The crystal button_ sewnd data_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            if (_ls9929Secial != null)
            {
                // The parameters are refreshed first, then applied, then sent; nothing runs when
                // _ls9929Secial is null.
                _ls9929Secial.UpdateParamaters(false);
                ApplyData();
                SendData();
            }
        }       
    }
}
