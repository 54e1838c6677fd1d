/*
 * Handles user edits on the LS9930 extension panel. Most handlers read one group of controls,
 * store the values in the matching fields of _ls9930Secial.ls9930Data and pass them to the
 * matching Update method on _ls9930Secial. Two shared fields gate almost every path: handlers
 * return early while _ls9930Secial is null or while _isChangeValue is set, and
 * UpdateLowGrayCompsetion raises that flag while it writes text boxes so those writes are not sent
 * back as edits. Register edits then call SetBankPreset, which puts the preset combo on its first
 * entry. Blanking mode and row bank voltage changes also reinitialise the helper, copy its data
 * into _scanBdProp.LS9930Data and rebuild the panel through initilize, while other helpers set
 * control ranges per decode type or chip, localise the mode and preset lists and report send
 * results on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;
using Nova.Message.Common;
using Nova.IO.Port;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_LS9930Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// 设置格1 - 格3负压电压滤波的刷新
        /// </summary>
        /// <param name="decodeType"></param>
        private void SetRowDownVoltagePointOneRange(DecodeType decodeType)
        {
            // The five listed LS1623 decode types use three bits for each point, giving 2^3 = 8
            // codes, so the range is 0 to 7. Every other decode type uses two bits, 0 to 3. All
            // three point inputs and the hint label are changed together so the text always
            // matches the range. If a current value is above the new maximum, the NumericUpDown
            // control pulls it down to that maximum.
            if ((decodeType == DecodeType.LS1623_IC402_16Bits_8ScanType) ||
                (decodeType == DecodeType.LS1623_IC402_12Bits_8ScanType) ||
                (decodeType == DecodeType.LS1623_IC401_16Bits_1_NScanType) ||
                (decodeType == DecodeType.LS1623_FM6857_16Bits) ||
                (decodeType == DecodeType.LS1623_FM6124_16Bits))
            {
                //设置为三位
                this.numericUpDown_RowDownVoltagePointOne.Maximum = 7;
                this.numericUpDown_RowDownVoltagePointTwo.Maximum = 7;
                this.numericUpDown_RowDownVoltagePointThree.Maximum = 7;

                //设置文字
                this.label__RowDownVoltagePointLimit.Text = "(0~7)";
            }
            else
            {
                //设置为两位
                this.numericUpDown_RowDownVoltagePointOne.Maximum = 3;
                this.numericUpDown_RowDownVoltagePointTwo.Maximum = 3;
                this.numericUpDown_RowDownVoltagePointThree.Maximum = 3;

                //设置文字
                this.label__RowDownVoltagePointLimit.Text = "(0~3)";
            }
        }

        /// <summary>
        /// 根据芯片类型动态的获取
        /// </summary>
        /// <param name="decodeType"></param>
        private void UpdateTotalNumberShow(DecodeType decodeType)
        {
            // Take a snapshot of the total-number input as it is now (its visibility, range and
            // caption) so GetTotalNumberShowValue starts from what is on screen and only needs to
            // change what differs for this decode type.
            LSExtendUI lsExtendUI = new LSExtendUI();
            lsExtendUI.IsVisible = this.numericUpDown_TotalNumber.Visible;
            lsExtendUI.TotalMaxValue = (int)this.numericUpDown_TotalNumber.Maximum;
            lsExtendUI.TotalMinValue = (int)this.numericUpDown_TotalNumber.Minimum;
            lsExtendUI.LableStr = this.label_TotalNumber.Text;

            // The object is passed by ref. Whatever GetTotalNumberShowValue leaves in it decides
            // everything applied below.
            GetTotalNumberShowValue(decodeType, ref lsExtendUI);
            // Caption and input share one visibility, so a hidden input never leaves its label
            // showing.
            this.label_TotalNumber.Visible = this.numericUpDown_TotalNumber.Visible = lsExtendUI.IsVisible;
            // When the input is hidden, its caption and range are left as they were. They are only
            // replaced on a later call that returns it as visible.
            if (lsExtendUI.IsVisible)
            {
                this.label_TotalNumber.Text = lsExtendUI.LableStr;
                this.numericUpDown_TotalNumber.Minimum = lsExtendUI.TotalMinValue;
                this.numericUpDown_TotalNumber.Maximum = lsExtendUI.TotalMaxValue;
            }
            // Refresh repaints both controls at once instead of waiting for a later paint pass.
            this.label_TotalNumber.Refresh();
            this.numericUpDown_TotalNumber.Refresh();
        }

        private void label_TotalNumber_TextChanged(object sender, EventArgs e)
        {
            // The decode type is taken from the module properties held in _scanBdProp. Whenever
            // the caption text changes, the range and visibility are recomputed for the current
            // module.
            UpdateTotalNumberShow(_scanBdProp.StandardLedModuleProp.DecType);
        }

        private void Translate()
        {
            // The table is kept in _hsTable because CompleteRequestDealing reads it later for its
            // messages. Each entry below passes its current text as the fallback, so a null table
            // or a missing key leaves that entry unchanged. _eliminateModle must hold at least
            // nine entries and _bankPreset at least seven.
            this._hsTable = Form_LEDScreenConfig.HsLangTable;
            // 消隐模式
            _eliminateModle[0] = GetLangControlText(this._hsTable, "MostEhanced", _eliminateModle[0]);  
            _eliminateModle[1] = GetLangControlText(this._hsTable, "Close", _eliminateModle[1]);       
            _eliminateModle[2] = GetLangControlText(this._hsTable, "Enhanced", _eliminateModle[2]);      
            _eliminateModle[3] = GetLangControlText(this._hsTable, "Decrease", _eliminateModle[3]);     
            _eliminateModle[4] = GetLangControlText(this._hsTable, "MostDecrease", _eliminateModle[4]);  
            _eliminateModle[5] = GetLangControlText(this._hsTable, "Default", _eliminateModle[5]);      

            // 遮光模式
            _eliminateModle[6] = GetLangControlText(this._hsTable, "Module4", _eliminateModle[6]);    
            _eliminateModle[7] = GetLangControlText(this._hsTable, "Module5", _eliminateModle[7]);   
            _eliminateModle[8] = GetLangControlText(this._hsTable, "Module6", _eliminateModle[8]);     

            // _bankPreset index 0 takes the "Others" key, indexes 1 to 5 take Preset0 to Preset4,
            // and index 6 takes "Custom". SetBankPreset separately moves the preset combo to its
            // index 0 after a manual register edit.
            _bankPreset[0] = GetLangControlText(this._hsTable, "Others", _bankPreset[0]);
            _bankPreset[1] = GetLangControlText(this._hsTable, "Preset0", _bankPreset[1]);
            _bankPreset[2] = GetLangControlText(this._hsTable, "Preset1", _bankPreset[2]);
            _bankPreset[3] = GetLangControlText(this._hsTable, "Preset2", _bankPreset[3]);
            _bankPreset[4] = GetLangControlText(this._hsTable, "Preset3", _bankPreset[4]);
            _bankPreset[5] = GetLangControlText(this._hsTable, "Preset4", _bankPreset[5]);
            _bankPreset[6] = GetLangControlText(this._hsTable, "Custom", _bankPreset[6]);
        }

        private string GetLangControlText(System.Collections.Hashtable hasTable, string controlName, string defaultText)
        {
            // Keys are looked up in lower case, so "MostEhanced" is searched as "mostehanced",
            // which means the table must be keyed in lower case. A null table or an absent key
            // returns defaultText. A stored value that is not a string comes back as null through
            // the as cast.
            if ((null != hasTable) && hasTable.Contains(controlName.ToLower()))
            {
                return hasTable[controlName.ToLower()] as string;
            }
            return defaultText;
        }

        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Completion can be raised off the UI thread. In that case the else branch runs this
            // same method again through Invoke, so the message box is always shown from the
            // control's own thread.
            if (!this.InvokeRequired)
            {
                string msg = string.Empty;
                // Success needs all three checks: ack code 0, a SUCCESS communication result and
                // an ok package result. Failing any one of them goes to the failure branch.
                if ((e.Request.AckCode == 0) && (e.Request.CommResult == CommResults.SUCCESS) 
                    && (e.Request.PackResult == PackageResults.ok))
                {
                    // Only a request tagged "SendScanner_PM" shows a success message. Other
                    // successful requests show nothing, while a failure is reported whatever the
                    // tag.
                    if (e.Request.Tag == "SendScanner_PM")
                    {
                        // When GetLanguageString reports that it found no translated text, the
                        // built-in Chinese message is used instead. The failure branch follows the
                        // same pattern.
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out msg))
                        {
                            msg = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                                                              msg,
                                                              "",
                                                              MessageBoxButtons.OK,
                                                              MessageBoxIconType.RIGHT);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out msg))
                    {
                        msg = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                                                              msg,
                                                              "",
                                                              MessageBoxButtons.OK,
                                                              MessageBoxIconType.ERROR);
                }
            }
            else
            {
                // A delegate to this same method lets Invoke call it with the original sender and
                // arguments. Invoke is synchronous, so the calling thread waits until the
                // UI-thread call returns.
                CompletePackageRequestEventHandler handler = CompleteRequestDealing;
                this.Invoke(handler, new object[] { sender, e });
            }
        }

        private void comboBoxWithTooltip_label_EliminateModle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignore the event while no chip helper is attached, or while controls are being
            // filled from code, so refreshing the UI does not write values back into the data.
            if (null == _ls9930Secial || _isChangeValue)
            {
                return;
            }
            // The combo index is stored as it is: selecting the third entry stores 2 in
            // SelectRowSwitch and passes 2 to UpdateIsRowSwitch.
            int value = this.comboBoxWithTooltip_EliminateModle.SelectedIndex;
            _ls9930Secial.ls9930Data.SelectRowSwitch = value;
            this._ls9930Secial.UpdateIsRowSwitch(value);
            // After the preset combo is moved to its first entry, the helper is reinitialised, its
            // data is copied into _scanBdProp.LS9930Data and the panel is reloaded by initilize.
            // The copy has to follow Initailize, or the board property would keep the values from
            // before the reset.
            this.SetBankPreset();

            // 重置Segment Register为默认
            this._ls9930Secial.Initailize(true);
            // 部分寄存器受影响
            this._ls9930Secial.ls9930Data.CopyTo(_scanBdProp.LS9930Data);
            // 刷新UI
            initilize();
            
        }

        private void checkBox_32Port_CheckedChanged(object sender, EventArgs e)
        {
            if (null == _ls9930Secial || _isChangeValue)
            {
                return;
            }
            // Checked maps to 1 and unchecked to 0. The same int is stored in Select32Port and
            // passed to Update32Port.
            int value = 0;
            if (this.checkBox_32Port9929.Checked)
            {
                value = 1;
            }
            _ls9930Secial.ls9930Data.Select32Port = value;
            this._ls9930Secial.Update32Port(value);
        }

        private void numericUpDown_FirstLineBlue_ValueChanged(object sender, EventArgs e)
        {
            if (null == _ls9930Secial || _isChangeValue)
            {
                return;
            }

            // All three first-line handlers share GetFirstLineData, which reads all three inputs.
            // Changing one colour therefore resends the full triple: editing red to 5 with green 3
            // and blue 1 sends (5, 3, 1).
            GetFirstLineData();
        }

        private void numericUpDown_FirstLineGreen_ValueChanged(object sender, EventArgs e)
        {
            if (null == _ls9930Secial || _isChangeValue)
            {
                return;
            }

            GetFirstLineData();
        }

        private void numericUpDown_FirstLineRed_ValueChanged(object sender, EventArgs e)
        {
            if (null == _ls9930Secial || _isChangeValue)
            {
                return;
            }

            GetFirstLineData();
        }

        private void GetFirstLineData()
        {
            // The NumericUpDown values are decimal, and the int casts drop any fractional part.
            int red = (int)this.numericUpDown_FirstLineRed.Value;
            int green = (int)this.numericUpDown_FirstLineGreen.Value;
            int blue = (int)this.numericUpDown_FirstLineBlue.Value;

            _ls9930Secial.ls9930Data.FirstLineRed = red;
            _ls9930Secial.ls9930Data.FirstLineGreen = green;
            _ls9930Secial.ls9930Data.FirstLineBlue = blue;

            this._ls9930Secial.UpdateFirstLine(red, green, blue);
        }

        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            // This guard checks only _isChangeValue. The null check on _ls9930Secial comes later,
            // so the text box is still updated when no helper is attached.
            if (_isChangeValue)
            {
                return;
            }

            // Only the EndScroll event applies the gain, so dragging the bar sends one update when
            // the thumb is released instead of one per step. A null event argument is ignored.
            if ((null != e) && (e.Type == ScrollEventType.EndScroll))
            {
                //读取红绿蓝Gain数据
                floatNumberTextbox_RedGain.Text = hScrollBar_RGain.Value.ToString(); ;

                // Setting the text box above raises its TextChanged handler, which sets
                // _textValueIsChanged. All three bars are read so UpdateCurrent always receives a
                // full set: moving red to 40 with green at 30 and blue at 20 sends (40, 30, 20).
                int gainR = hScrollBar_RGain.Value;
                int gainG = hScrollBar_GGain.Value;
                int gainB = hScrollBar_BGain.Value;

                if (null != _ls9930Secial)
                {
                    // UpdateCurrent receives the gains before UpdateParamaters(false) is called.
                    // All three gain handlers use this same order and argument.
                    _ls9930Secial.UpdateCurrent(gainR, gainG, gainB);
                    _ls9930Secial.UpdateParamaters(false);
                }
            }
        }

        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }
            if ((null != e) && (e.Type == ScrollEventType.EndScroll))
            {
                // This follows the same flow as the red bar: mirror the bar value into the box,
                // then send all three current gains.
                floatNumberTextbox_GreenGain.Text = hScrollBar_GGain.Value.ToString();

                int gainR = hScrollBar_RGain.Value;
                int gainG = hScrollBar_GGain.Value;
                int gainB = hScrollBar_BGain.Value;

                if (null != _ls9930Secial)
                {
                    _ls9930Secial.UpdateCurrent(gainR, gainG, gainB);
                    _ls9930Secial.UpdateParamaters(false);
                }
            }
        }

        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue)
            {
                return;
            }
            if ((null != e) && (e.Type == ScrollEventType.EndScroll))
            {
                //读取红绿蓝Gain数据
                floatNumberTextbox_BlueGain.Text = hScrollBar_BGain.Value.ToString();

                int gainR = hScrollBar_RGain.Value;
                int gainG = hScrollBar_GGain.Value;
                int gainB = hScrollBar_BGain.Value;

                if (null != _ls9930Secial)
                {
                    _ls9930Secial.UpdateCurrent(gainR, gainG, gainB);
                    _ls9930Secial.UpdateParamaters(false);
                }
            }
        }
        #region 7、8、9 芯片对消影电压的约束
        /// <summary>
        /// 目前7 8 9芯片 部分需要添加电压大小的约束
        /// </summary>
        /// <param name="selectValue"></param>
        private void SetRowEliminateVoltageLimit(int selectValue)
        {
            //如果芯片是9芯片的话
            if( selectValue == 9 ) // 9929
            {
                // Chip value 9 allows row blanking voltages from 0 to 15 on all three colours.
                // Every other value, 7 and 8 included, falls to the else branch and gets 0 to 10.
                this.label_RowEliminateVoltageLimit.Text = "(0~15)";

                this.numericUpDown_RowEliminateVoltageR.Maximum = 15;
                this.numericUpDown_RowEliminateVoltageG.Maximum = 15;
                this.numericUpDown_RowEliminateVoltageB.Maximum = 15;
            }
            else
            {
                this.label_RowEliminateVoltageLimit.Text = "(0~10)";

                this.numericUpDown_RowEliminateVoltageR.Maximum = 10;
                this.numericUpDown_RowEliminateVoltageG.Maximum = 10;
                this.numericUpDown_RowEliminateVoltageB.Maximum = 10;
            }
        }
        #endregion

        #region 测试芯片
        /// <summary>
        /// 读取测试齿轮标定文件
        /// </summary>
        private void crystalButton_LoadTestData_Click(object sender, EventArgs e)
        {
            if (null == _ls9930Secial || _isChangeValue)
            {
                return;
            }
            // The using block disposes the dialog whether the user confirms or cancels.
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                string filter = "";
                // The filter becomes "(*.txt)|*.txt": display text before the bar and pattern
                // after it, so only .txt files are listed.
                ofd.Filter = filter + "(*.txt)|*.txt";

                // Cancelling or closing the dialog returns without touching the helper. Otherwise
                // the chosen path goes to LoadTestMode.
                if (ofd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                string filename = ofd.FileName;
                _ls9930Secial.LoadTestMode(filename);
            }
        }
        #endregion

        private void floatNumberTextbox_RedGain_TextChanged(object sender, EventArgs e)
        {
            // The three gain text box handlers only set _textValueIsChanged; they neither parse
            // nor send anything. The scroll handlers also set this flag indirectly when they copy
            // a bar value into a box.
            _textValueIsChanged = true;
        }

        private void floatNumberTextbox_GreenGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        private void floatNumberTextbox_BlueGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        private void checkBox_PassThrough_CheckedChanged(object sender, EventArgs e)
        {
            if (null == _ls9930Secial || _isChangeValue)
            {
                return;
            }

            // The data stores the state as 0 or 1, while UpdatePassThrough receives the bool. Both
            // carry the same checked state.
            int value = 0;
            if (this.checkBox_PassThrough.Checked)
            {
                value = 1;
            }
            bool passThroughMode = this.checkBox_PassThrough.Checked;
            _ls9930Secial.ls9930Data.PassThroughMode = value;
            _ls9930Secial.UpdatePassThrough(passThroughMode);
        }

        private void numericUpDown_FixValue_ValueChanged(object sender, EventArgs e)
        {
            if (null == _ls9930Secial || _isChangeValue)
            {
                return;
            }

            // The fix value and RO scale handlers each read both inputs, so an edit to either
            // stores and sends the current pair. For example, fix value 5 with scale 1.5 sends (5,
            // 1.5). RO scale keeps its fraction as a double, while the fix value is cut to an int.
            int fixValue = (int)this.numericUpDown_FixValue.Value;
            double roScale = (double)this.numericUpDown_ROScale.Value;
            _ls9930Secial.ls9930Data.FixValue = fixValue;
            _ls9930Secial.ls9930Data.ROScale = roScale;

            this._ls9930Secial.UpdateFixvalueAndROScale(fixValue, roScale);
            // UpdateCompsentionAnd3D is handed the whole data object after the helper has received
            // the new pair.
            this.UpdateCompsentionAnd3D(this._ls9930Secial.ls9930Data);
        }

        private void numericUpDown_ROScale_ValueChanged(object sender, EventArgs e)
        {
            if (null == _ls9930Secial || _isChangeValue)
            {
                return;
            }

            // This is identical to the fix value handler, so either control triggers the same
            // store and send.
            int fixValue = (int)this.numericUpDown_FixValue.Value;
            double roScale = (double)this.numericUpDown_ROScale.Value;
            _ls9930Secial.ls9930Data.FixValue = fixValue;
            _ls9930Secial.ls9930Data.ROScale = roScale;

            this._ls9930Secial.UpdateFixvalueAndROScale(fixValue, roScale);
            this.UpdateCompsentionAnd3D(this._ls9930Secial.ls9930Data);
        }

        private void numericUpDown_ColEliminateUpPointOne_ValueChanged(object sender, EventArgs e)
        {
            // The group setter runs first. SetBankPreset then moves the preset combo to its first
            // entry and calls UpdateBankPreset(null, 0). Both return early under the same guard,
            // so nothing happens while the panel is being filled from code.
            SetColEliminateUpPoint();
            SetBankPreset();
        }

        private void numericUpDown_ColEliminateUpPointTwo_ValueChanged(object sender, EventArgs e)
        {
            SetColEliminateUpPoint();
            SetBankPreset();
        }

        private void numericUpDown_ColEliminateUpPointThree_ValueChanged(object sender, EventArgs e)
        {
            SetColEliminateUpPoint();
            SetBankPreset();
        }

        private void SetColEliminateUpPoint()
        {
            if (null == _ls9930Secial || _isChangeValue)
            {
                return;
            }

            // All three points are read, so any single edit resends the full set: points 2, 4 and
            // 6 go to UpdateColEliminateUpPoint as (2, 4, 6).
            int valueOne = (int)this.numericUpDown_ColEliminateUpPointOne.Value;
            int valueTwo = (int)this.numericUpDown_ColEliminateUpPointTwo.Value;
            int valueThree = (int)this.numericUpDown_ColEliminateUpPointThree.Value;

            _ls9930Secial.ls9930Data.ColEliminateUpPointOne = valueOne;
            _ls9930Secial.ls9930Data.ColEliminateUpPointTwo = valueTwo;
            _ls9930Secial.ls9930Data.ColEliminateUpPointThree = valueThree;

            this._ls9930Secial.UpdateColEliminateUpPoint(valueOne, valueTwo, valueThree);
        }

        private void SetColUpVoltate()
        {
            if (null == _ls9930Secial || _isChangeValue)
            {
                return;
            }

            // This uses the same read, store and send pattern for the three column up voltages.
            // Note that the data fields are spelled ColUpVoltage while the controls are named
            // ColUpVoltate.
            int valueOne = (int)this.numericUpDown_ColUpVoltateOne.Value;
            int valueTwo = (int)this.numericUpDown_ColUpVoltateTwo.Value;
            int valueThree = (int)this.numericUpDown_ColUpVoltateThree.Value;

            _ls9930Secial.ls9930Data.ColUpVoltageOne = valueOne;
            _ls9930Secial.ls9930Data.ColUpVoltageTwo = valueTwo;
            _ls9930Secial.ls9930Data.ColUpVoltageThree = valueThree;

            this._ls9930Secial.UpdateColUpVoltage(valueOne, valueTwo, valueThree);
        }

        private void SetCourrentThresholdVoltage()
        {
            if (null == _ls9930Secial || _isChangeValue)
            {
                return;
            }

            // The three current threshold inputs are stored in the CurrentThresholdVoltate fields
            // and then sent together.
            int valueOne = (int)this.numericUpDown_CourrentThresholdVoltageOne.Value;
            int valueTwo = (int)this.numericUpDown_CourrentThresholdVoltageTwo.Value;
            int valueThree = (int)this.numericUpDown_CourrentThresholdVoltageThree.Value;

            _ls9930Secial.ls9930Data.CurrentThresholdVoltateOne = valueOne;
            _ls9930Secial.ls9930Data.CurrentThresholdVoltateTwo = valueTwo;
            _ls9930Secial.ls9930Data.CurrentThresholdVoltateThree = valueThree;

            this._ls9930Secial.UpdateCurrentThresholdVoltate(valueOne, valueTwo, valueThree);
        }

        private void SetColUpDrive()
        {
            if (null == _ls9930Secial || _isChangeValue)
            {
                return;
            }

            // The three column drive inputs are stored and then passed together to
            // UpdateColUpDrive.
            int valueOne = (int)this.numericUpDown_ColUpDriveOne.Value;
            int valueTwo = (int)this.numericUpDown_ColUpDriveTwo.Value;
            int valueThree = (int)this.numericUpDown_ColUpDriveThree.Value;

            _ls9930Secial.ls9930Data.ColUpDriveOne = valueOne;
            _ls9930Secial.ls9930Data.ColUpDriveTwo = valueTwo;
            _ls9930Secial.ls9930Data.ColUpDriveThree = valueThree;

            this._ls9930Secial.UpdateColUpDrive(valueOne, valueTwo, valueThree);
        }

        private void SetModePinControl()
        {
            if (null == _ls9930Secial || _isChangeValue)
            {
                return;
            }

            // The three mode pin inputs are stored and then passed together to
            // UpdateModePinControl.
            int valueOne = (int)this.numericUpDown_ModePinControlOne.Value;
            int valueTwo = (int)this.numericUpDown_ModePinControlTwo.Value;
            int valueThree = (int)this.numericUpDown_ModePinControlThree.Value;

            _ls9930Secial.ls9930Data.ModePinControlOne = valueOne;
            _ls9930Secial.ls9930Data.ModePinControlTwo = valueTwo;
            _ls9930Secial.ls9930Data.ModePinControlThree = valueThree;

            this._ls9930Secial.UpdateModePinControl(valueOne, valueTwo, valueThree);
        }

        /// <summary>
        /// Every three-handler group below pairs its group setter with SetBankPreset, in that
        /// order.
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

        private void SetRowEliminateMode()
        {
            if (null == _ls9930Secial || _isChangeValue)
            {
                return;
            }

            // The three row blanking mode inputs are stored and then sent together to
            // UpdateRowEliminateMode.
            int valueOne = (int)this.numericUpDown_RowEliminateModeOne.Value;
            int valueTwo = (int)this.numericUpDown_RowEliminateModeTwo.Value;
            int valueThree = (int)this.numericUpDown_RowEliminateModeThree.Value;

            _ls9930Secial.ls9930Data.RowEliminateModeOne = valueOne;
            _ls9930Secial.ls9930Data.RowEliminateModeTwo = valueTwo;
            _ls9930Secial.ls9930Data.RowEliminateModeThree = valueThree;

            this._ls9930Secial.UpdateRowEliminateMode(valueOne, valueTwo, valueThree);
        }

        private void SetRowDownVoltagePoint()
        {
            if (null == _ls9930Secial || _isChangeValue)
            {
                return;
            }

            // The range of these inputs is 0 to 3 or 0 to 7, as set by
            // SetRowDownVoltagePointOneRange for the decode type.
            int valueOne = (int)this.numericUpDown_RowDownVoltagePointOne.Value;
            int valueTwo = (int)this.numericUpDown_RowDownVoltagePointTwo.Value;
            int valueThree = (int)this.numericUpDown_RowDownVoltagePointThree.Value;

            _ls9930Secial.ls9930Data.RowDownVoltagePointOne = valueOne;
            _ls9930Secial.ls9930Data.RowDownVoltagePointTwo = valueTwo;
            _ls9930Secial.ls9930Data.RowDownVoltagePointThree = valueThree;

            this._ls9930Secial.UpdateRowDownVoltagePoint(valueOne, valueTwo, valueThree);
        }

        private void SetRowDownClamp()
        {
            if (null == _ls9930Secial || _isChangeValue)
            {
                return;
            }

            // The clamp inputs go into the RowDownVoltageClampPoint fields and are sent together.
            int valueOne = (int)this.numericUpDown_RowDownClampOne.Value;
            int valueTwo = (int)this.numericUpDown_RowDownClampTwo.Value;
            int valueThree = (int)this.numericUpDown_RowDownClampThree.Value;

            _ls9930Secial.ls9930Data.RowDownVoltageClampPointOne = valueOne;
            _ls9930Secial.ls9930Data.RowDownVoltageClampPointTwo = valueTwo;
            _ls9930Secial.ls9930Data.RowDownVoltageClampPointThree = valueThree;

            this._ls9930Secial.UpdateRowDownVoltageClampPoint(valueOne, valueTwo, valueThree);
        }

        private void SetStartColor()
        {
            if (null == _ls9930Secial || _isChangeValue)
            {
                return;
            }

            // This group has four inputs, and all four are sent as one call to UpdateStartColor.
            int valueOne = (int)this.numericUpDown_StartColorOne.Value;
            int valueTwo = (int)this.numericUpDown_StartColorTwo.Value;
            int valueThree = (int)this.numericUpDown_StartColorThree.Value;
            int valueFour = (int)this.numericUpDown_StartColorFour.Value;

            _ls9930Secial.ls9930Data.StartColorOne = valueOne;
            _ls9930Secial.ls9930Data.StartColorTwo = valueTwo;
            _ls9930Secial.ls9930Data.StartColorThree = valueThree;
            _ls9930Secial.ls9930Data.StartColorFour = valueFour;

            this._ls9930Secial.UpdateStartColor(valueOne, valueTwo, valueThree, valueFour);
        }

        private void SetStartScan()
        {
            if (null == _ls9930Secial || _isChangeValue)
            {
                return;
            }

            // Like the start colour group, all four start scan inputs are stored and sent in one
            // call.
            int valueOne = (int)this.numericUpDown_StartScanOne.Value;
            int valueTwo = (int)this.numericUpDown_StartScanTwo.Value;
            int valueThree = (int)this.numericUpDown_StartScanThree.Value;
            int valueFour = (int)this.numericUpDown_StartScanFour.Value;

            _ls9930Secial.ls9930Data.StartScanOne = valueOne;
            _ls9930Secial.ls9930Data.StartScanTwo = valueTwo;
            _ls9930Secial.ls9930Data.StartScanThree = valueThree;
            _ls9930Secial.ls9930Data.StartScanFour = valueFour;

            this._ls9930Secial.UpdateStartScan(valueOne, valueTwo, valueThree, valueFour);
        }

        private void SetBankPreset()
        {
            if (null == _ls9930Secial || _isChangeValue)
            {
                return;
            }
            // A manual register edit always moves the combo to index 0, and the helper is told
            // with a null preset and index 0.
            this.comboBoxWithTooltip_BankPreset.SelectedIndex = 0;

            this._ls9930Secial.UpdateBankPreset(null, 0);
        }

        private void numericUpDown_RowEliminateModeOne_ValueChanged(object sender, EventArgs e)
        {
            SetRowEliminateMode();
            SetBankPreset();
        }

        private void numericUpDown_RowEliminateModeTwo_ValueChanged(object sender, EventArgs e)
        {
            SetRowEliminateMode();
            SetBankPreset();
        }

        private void numericUpDown_RowEliminateModeThree_ValueChanged(object sender, EventArgs e)
        {
            SetRowEliminateMode();
            SetBankPreset();
        }

        private void numericUpDown_RowDownVoltagePointOne_ValueChanged(object sender, EventArgs e)
        {
            SetRowDownVoltagePoint();
            SetBankPreset();
        }

        private void numericUpDown_RowDownVoltagePointTwo_ValueChanged(object sender, EventArgs e)
        {
            SetRowDownVoltagePoint();
            SetBankPreset();
        }

        private void numericUpDown_RowDownVoltagePointThree_ValueChanged(object sender, EventArgs e)
        {
            SetRowDownVoltagePoint();
            SetBankPreset();
        }

        private void numericUpDown_RowDownClampOne_ValueChanged(object sender, EventArgs e)
        {
            SetRowDownClamp();
            SetBankPreset();
        }

        private void numericUpDown_RowDownClampTwo_ValueChanged(object sender, EventArgs e)
        {
            SetRowDownClamp();
            SetBankPreset();
        }

        private void numericUpDown_RowDownClampThree_ValueChanged(object sender, EventArgs e)
        {
            SetRowDownClamp();
            SetBankPreset();
        }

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

        private void textBox_redJumpTwo_TextChanged(object sender, EventArgs e)
        {
            // The text is parsed only to reject incomplete input, such as an empty box or a lone
            // "-". The parsed value is thrown away because SetErrorRed rereads all four boxes.
            double tempValue = 0;
            if (!double.TryParse(textBox_redJumpTwo.Text, out tempValue))
            {
                return;
            }
            // The flag follows the box that changed: second box 0, third box 1, fourth box 2. The
            // green handlers use the same numbering.
            this.SetErrorRed(0);
        }

        private void SetErrorRed(int flag)
        {
            if (null == _ls9930Secial || _isChangeValue)
            {
                return;
            }
            double valueOne, valueTwo, valueThree, valueFour;
            // All four boxes must parse. If any one holds non-numeric text, nothing is stored or
            // sent, even when the box just edited was valid.
            if (!double.TryParse(this.textBox_redJumpOne.Text, out valueOne) ||
                !double.TryParse(this.textBox_redJumpTwo.Text, out valueTwo) ||
                !double.TryParse(this.textBox_redJumpThree.Text, out valueThree) ||
                !double.TryParse(this.textBox_redJumpFour.Text, out valueFour))
            {
                return;
            }

            if (null != _ls9930Secial)
            {
                _ls9930Secial.ls9930Data.RedJumpOne = valueOne;
                _ls9930Secial.ls9930Data.RedJumpTwo = valueTwo;
                _ls9930Secial.ls9930Data.RedJumpThree = valueThree;
                _ls9930Secial.ls9930Data.RedJumpFour = valueFour;

                // After UpdateSetError, the gamma boxes and each colour's second jump box are
                // refreshed, so they show what the data holds after the update.
                this._ls9930Secial.UpdateSetError(flag, valueOne, valueTwo, valueThree, valueFour);
                UpdateGammaParam();
                UpdateLowGrayCompsetion(_ls9930Secial.ls9930Data);
            }
        }

        private void SetErrorGreen(int flag)
        {
            if (null == _ls9930Secial || _isChangeValue)
            {
                return;
            }
            // This is the green counterpart of SetErrorRed: it parses all four green boxes, then
            // writes to the GreenJump fields.
            double valueOne, valueTwo, valueThree, valueFour;
            if (!double.TryParse(this.textBox_greenJumpOne.Text, out valueOne) ||
                !double.TryParse(this.textBox_greenJumpTwo.Text, out valueTwo) ||
                !double.TryParse(this.textBox_greenJumpThree.Text, out valueThree) ||
                !double.TryParse(this.textBox_greenJumpFour.Text, out valueFour))
            {
                return;
            }

            if (null != _ls9930Secial)
            {
                _ls9930Secial.ls9930Data.GreenJumpOne = valueOne;
                _ls9930Secial.ls9930Data.GreenJumpTwo = valueTwo;
                _ls9930Secial.ls9930Data.GreenJumpThree = valueThree;
                _ls9930Secial.ls9930Data.GreenJumpFour = valueFour;

                this._ls9930Secial.UpdateSetError(flag, valueOne, valueTwo, valueThree, valueFour);
                UpdateGammaParam();
                UpdateLowGrayCompsetion(_ls9930Secial.ls9930Data);
            }
        }

        private void SetErrorBlue(int flag)
        {
            if (null == _ls9930Secial || _isChangeValue)
            {
                return;
            }
            // This is the blue counterpart: it parses all four blue boxes, then writes to the
            // BlueJump fields.
            double valueOne, valueTwo, valueThree, valueFour;
            if (!double.TryParse(this.textBox_blueJumpOne.Text, out valueOne) ||
                !double.TryParse(this.textBox_blueJumpTwo.Text, out valueTwo) ||
                !double.TryParse(this.textBox_blueJumpThree.Text, out valueThree) ||
                !double.TryParse(this.textBox_blueJumpFour.Text, out valueFour))
            {
                return;
            }

            if (null != _ls9930Secial)
            {
                _ls9930Secial.ls9930Data.BlueJumpOne = valueOne;
                _ls9930Secial.ls9930Data.BlueJumpTwo = valueTwo;
                _ls9930Secial.ls9930Data.BlueJumpThree = valueThree;
                _ls9930Secial.ls9930Data.BlueJumpFour = valueFour;

                this._ls9930Secial.UpdateSetError(flag, valueOne, valueTwo, valueThree, valueFour);
                UpdateGammaParam();
                UpdateLowGrayCompsetion(_ls9930Secial.ls9930Data);
            }
        }

        private void UpdateLowGrayCompsetion(LS9930Data lsData)
        {
            // Null data leaves the boxes as they are.
            if (null == lsData)
            {
                return;
            }
            // The flag is raised while the boxes are written, so the red and green jump handlers
            // stop at the guard in SetErrorRed and SetErrorGreen instead of sending the values
            // back. The flag is cleared once all three boxes are written. Only the second jump
            // value of each colour is rewritten here.
            _isChangeValue = true;
            this.textBox_redJumpTwo.Text = lsData.RedJumpTwo.ToString();
            this.textBox_greenJumpTwo.Text = lsData.GreenJumpTwo.ToString();
            this.textBox_blueJumpTwo.Text = lsData.BlueJumpTwo.ToString();
            _isChangeValue = false;
        }

        private void UpdateGammaParam()
        {
            // Unlike UpdateLowGrayCompsetion, this method does not raise _isChangeValue while
            // writing. It also does nothing when the flag is already set.
            if (null == _ls9930Secial || _isChangeValue)
            {
                return;
            }
            this.textBox_minGama.Text = _ls9930Secial.ls9930Data.GammaStartValue.ToString();
            this.textBox_MaxGama.Text = _ls9930Secial.ls9930Data.GammaMaxValue.ToString();
            this.textBox_contrast.Text = _ls9930Secial.ls9930Data.ContrastValue.ToString();
            this.textBox_GammaStep.Value = _ls9930Secial.ls9930Data.GammaShift;
        }

        private void SetRowBankVoltage()
        {
            if (null == _ls9930Secial || _isChangeValue)
            {
                return;
            }
            // These are the R, G and B row blanking voltages, whose maximum
            // SetRowEliminateVoltageLimit sets to 10 or 15.
            int valueOne = (int)this.numericUpDown_RowEliminateVoltageR.Value;
            int valueTwo = (int)this.numericUpDown_RowEliminateVoltageG.Value;
            int valueThree = (int)this.numericUpDown_RowEliminateVoltageB.Value;

            _ls9930Secial.ls9930Data.RowBankVoltageRed = valueOne;
            _ls9930Secial.ls9930Data.RowBankVoltageGreen = valueTwo;
            _ls9930Secial.ls9930Data.RowBankVoltageBlue = valueThree;

            // After the voltages are sent, the helper is reset with Initailize(true), its data is
            // copied into _scanBdProp.LS9930Data and the panel is reloaded. This is the same
            // sequence used when the blanking mode changes.
            this._ls9930Secial.UpdateRowBankVoltage(valueOne, valueTwo, valueThree);

            // 重置默认
            this._ls9930Secial.Initailize(true);
            // 部分寄存器受影响
            this._ls9930Secial.ls9930Data.CopyTo(_scanBdProp.LS9930Data);
            // 刷新UI
            initilize();
        }

        private void textBox_redJumpThree_TextChanged(object sender, EventArgs e)
        {
            double tempValue = 0;
            if (!double.TryParse(textBox_redJumpThree.Text, out tempValue))
            {
                return;
            }
            // The third red box passes flag 1.
            this.SetErrorRed(1);
        }

        private void textBox_redJumpFour_TextChanged(object sender, EventArgs e)
        {
            double tempValue = 0;
            if (!double.TryParse(textBox_redJumpFour.Text, out tempValue))
            {
                return;
            }
            // The fourth red box passes flag 2.
            this.SetErrorRed(2);
        }

        private void textBox_greenJumpTwo_TextChanged(object sender, EventArgs e)
        {
            double tempValue = 0;
            if (!double.TryParse(textBox_greenJumpTwo.Text, out tempValue))
            {
                return;
            }
            // The second green box passes flag 0, the same numbering as red.
            this.SetErrorGreen(0);
        }

        private void textBox_greenJumpThree_TextChanged(object sender, EventArgs e)
        {
            double tempValue = 0;
            if (!double.TryParse(textBox_greenJumpThree.Text, out tempValue))
            {
                return;
            }
            // The third green box passes flag 1.
            this.SetErrorGreen(1);
        }
    }
}
