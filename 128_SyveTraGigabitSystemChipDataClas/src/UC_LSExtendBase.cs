/*
 * Event handlers for the LS chip extension panel copy values from numeric up-downs, check boxes,
 * combo boxes, scroll bars and text boxes into the shared _extendProperty object through its
 * Update and Set methods. Several handlers then read derived values, such as CompensateValue or
 * the start colours, back into controls. The handlers generally return early when _extendProperty
 * is null or _isChangeValue is set, and code that writes controls itself holds _isChangeValue
 * around those writes so the resulting change events do not push the values back. Chip-specific
 * branches match a name from ChipTypeHelper.ChipName against SDKRelation lists. The send button
 * queues ApplyData followed by SendData on a thread-pool thread while a progress form is shown,
 * and SetOpenTestInfo can start the same path.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.DataClass;
using Nova.Windows.Forms;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class UC_LSExtend : UC_ChipExtendBase
    {
        //开路检测开关
        protected void numericUpDown_OpenTest_ValueChanged(object sender, EventArgs e)
        {
            // Passes false, so the new threshold is recorded without a send, unless the chip is
            // LS9928 (see SetOpenTestInfo).
            SetOpenTestInfo(false);
        }

        protected void crystalButton_Test_Click(object sender, EventArgs e)
        {
            // The test button passes true, so a supported update is followed by a send.
            SetOpenTestInfo(true);
        }

        /// <summary>
        /// Pushes the open-detection switch and the red, green and blue thresholds into
        /// _extendProperty. flag chooses whether a successful update is followed by a send, and
        /// LS9928 chips always send. A nonzero result from UpdateOpenDetectionNew counts as
        /// unsupported: it only shows a message, and nothing is sent.
        /// </summary>
        protected void SetOpenTestInfo(bool flag)
        {
            if (_extendProperty == null || _isChangeValue) return;
            int openTestSwitch = checkBox_OpenTestSwitch.Checked ? 1 : 0;

            string chipTypeCompar = "";
            // Chip types above 255 are matched by their full name. Lower values use the second
            // underscore-separated segment, so the name must contain an underscore, or index [1]
            // throws.
            if (ChipType > (ChipType)255)
            {
                chipTypeCompar = ChipTypeHelper.ChipName(ChipType);
            }
            else
            {
                chipTypeCompar = ChipTypeHelper.ChipName(ChipType).Split('_')[1];
            }

            // For LS9928, every change is sent at once, even from the numeric up-down handler that
            // passes false.
            if (chipTypeCompar.Equals("LS9928"))
            {
                flag = true;
            }
            // The casts truncate the decimal control values to int.
            int openTestRed = (int)numericUpDown_redOpenTest.Value;
            int openTestGreen = (int)numericUpDown_greenOpenTest.Value;
            int openTestBlue = (int)numericUpDown_blueOpenTest.Value;
            // The first argument is 1 when a send is wanted and 0 otherwise.
            int isSupport = _extendProperty.UpdateOpenDetectionNew(flag ? 1 : 0, openTestSwitch, openTestRed, openTestGreen, openTestBlue);
            // Initilize is re-run on the updated property object before the support result is
            // acted on.
            Initilize(_extendProperty);

            //开路检测不支持状态提示
            if (isSupport != 0)
            {
                string strContent;
                // Falls back to a built-in Chinese string when LanguageTable has no
                // OpenDetectionNotSupported entry.
                if (!CustomTransform.GetLanguageString("OpenDetectionNotSupported", LanguageTable, out strContent))
                {
                    strContent = "当前扫描数和最高刷新率下不支持开路检测！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strContent, "",
                MessageBoxButtons.OK, MessageBoxIconType.Info);
            }
            else
            {
                if (flag)
                {
                    // Reuses the send button handler with null arguments; it does not read them.
                    crystalButton_SewndData_Click(null, null);
                }
            }
        }

        //RGB排列顺序
        protected void comboBox_RGBSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;
            // SelectedIndex is passed as the sequence code, and it is -1 when nothing is selected.
            int rgbSort = comboBox_RGBSort.SelectedIndex;

            _extendProperty.UpdataSetRGBSeq(rgbSort);
            // Afterwards, the four start colours are copied from the property object back to their
            // controls, so the controls show its state after the reorder.
            SetStartScanAndStartColor(_extendProperty);
        }

        protected void SetStartScanAndStartColor(ChipLSExtendProperty lsData)
        {
            // The guard keeps the four writes below from running SetStartColor and sending the
            // same values back. It must be cleared at the end, or every guarded handler stays
            // disabled.
            _isChangeValue = true;
            numericUpDown_StartColorOne.Value = lsData.StartColorOne;
            numericUpDown_StartColorTwo.Value = lsData.StartColorTwo;
            numericUpDown_StartColorThree.Value = lsData.StartColorThree;
            numericUpDown_StartColorFour.Value = lsData.StartColorFour;
            _isChangeValue = false;
        }

        //寄生补偿赋值事件
        protected void numericUpDown_redJumpOne_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;

            // Channel index 0 is red, 1 is green and 2 is blue. Each jump handler re-sends the
            // jump values of its whole channel, not just the edited one.
            SetErrorAll(0);
        }

        protected void numericUpDown_greenJumpOne_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;

            SetErrorAll(1);
        }

        protected void numericUpDown_blueJumpOne_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;

            SetErrorAll(2);
        }
  
        protected void numericUpDown_redJumpTwo_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;

            SetErrorAll(0);
        }

        protected void numericUpDown_greenJumpTwo_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;

            SetErrorAll(1);
        }

        protected void numericUpDown_blueJumpTwo_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;

            SetErrorAll(2);
        }

        protected void numericUpDown_redJumpThree_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;

            SetErrorAll(0);
        }

        protected void numericUpDown_greenJumpThree_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;

            SetErrorAll(1);
        }

        protected void numericUpDown_blueJumpThree_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;

            SetErrorAll(2);
        }

        protected void numericUpDown_redJumpFour_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;

            string chipTypeCompar = "";
            // The threshold test uses this control's ChipType, while the name comes from
            // _extendProperty.ChipType.
            if (ChipType > (ChipType)255)
            {
                chipTypeCompar = ChipTypeHelper.ChipName(_extendProperty.ChipType);
            }
            else
            {
                chipTypeCompar = ChipTypeHelper.ChipName(_extendProperty.ChipType).Split('_')[1];
            }
            // For chips in both SetError1st and SetError1rdLowGrayScale, the fourth jump value is
            // kept equal across channels. Editing red copies it to green and blue before the red
            // channel is sent.
            if (SDKRelation.SetError1st.Contains(chipTypeCompar) && SDKRelation.SetError1rdLowGrayScale.Contains(chipTypeCompar))
            {
                ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_greenJumpFour, (int)numericUpDown_redJumpFour.Value);
                ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_blueJumpFour, (int)numericUpDown_redJumpFour.Value);
            }
            SetErrorAll(0);
        }

        protected void numericUpDown_greenJumpFour_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;
            string chipTypeCompar = "";
            if (ChipType > (ChipType)255)
            {
                chipTypeCompar = ChipTypeHelper.ChipName(_extendProperty.ChipType);
            }
            else
            {
                chipTypeCompar = ChipTypeHelper.ChipName(_extendProperty.ChipType).Split('_')[1];
            }
            if (SDKRelation.SetError1st.Contains(chipTypeCompar) && SDKRelation.SetError1rdLowGrayScale.Contains(chipTypeCompar))
            {
                // Same linkage as the red handler, copying green to red and blue.
                ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_redJumpFour, (int)numericUpDown_greenJumpFour.Value);
                ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_blueJumpFour, (int)numericUpDown_greenJumpFour.Value);
            }
            SetErrorAll(1);
        }


        protected void numericUpDown_blueJumpFour_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;
            string chipTypeCompar = "";
            if (ChipType > (ChipType)255)
            {
                chipTypeCompar = ChipTypeHelper.ChipName(_extendProperty.ChipType);
            }
            else
            {
                chipTypeCompar = ChipTypeHelper.ChipName(_extendProperty.ChipType).Split('_')[1];
            }
            if (SDKRelation.SetError1st.Contains(chipTypeCompar) && SDKRelation.SetError1rdLowGrayScale.Contains(chipTypeCompar))
            {
                // Same linkage, copying blue to red and green.
                ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_redJumpFour, (int)numericUpDown_blueJumpFour.Value);
                ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_greenJumpFour, (int)numericUpDown_blueJumpFour.Value);
            }
            SetErrorAll(2);
        }

        protected void numericUpDown_redJumpFive_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;

            SetErrorAll(0);
        }

        protected void numericUpDown_greenJumpFive_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;

            SetErrorAll(1);
        }

        protected void numericUpDown_blueJumpFive_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;

            SetErrorAll(2);
        }

        /// <summary>
        /// Gathers the jump values of one channel and passes them to UpdateSetError as four slots.
        /// Which control fills which slot depends on the chip's group, and any slot a group does
        /// not use stays 0. Compensation and gamma are then reloaded with the guard set.
        /// </summary>
        protected void SetErrorAll(int flag)
        {
            if (_extendProperty == null || _isChangeValue) return;
            string chipTypeCompar = "";
            if (ChipType > (ChipType)255)
            {
                chipTypeCompar = ChipTypeHelper.ChipName(_extendProperty.ChipType);
            }
            else
            {
                chipTypeCompar = ChipTypeHelper.ChipName(_extendProperty.ChipType).Split('_')[1];
            }
            double jump1 = 0;
            double jump2 = 0;
            double jump3 = 0;
            double jump4 = 0;
            // SetError1st is tested first, so a chip in both lists takes this branch. Slot 1 is
            // JumpFour, slot 3 is JumpFive, slot 4 is JumpTwo and slot 2 stays 0. For example,
            // flag 1 sends green Four, 0, green Five, green Two.
            if (SDKRelation.SetError1st.Contains(chipTypeCompar))//寄生补偿1f
            {
                if (flag == 0)
                {
                    jump1 = Convert.ToDouble(numericUpDown_redJumpFour.Value);
                    jump3 = Convert.ToDouble(numericUpDown_redJumpFive.Value);
                    jump4 = Convert.ToDouble(numericUpDown_redJumpTwo.Value);
                }
                else if (flag == 1)
                {
                    jump1 = Convert.ToDouble(numericUpDown_greenJumpFour.Value);
                    jump3 = Convert.ToDouble(numericUpDown_greenJumpFive.Value);
                    jump4 = Convert.ToDouble(numericUpDown_greenJumpTwo.Value);
                }
                else
                {
                    jump1 = Convert.ToDouble(numericUpDown_blueJumpFour.Value);
                    jump3 = Convert.ToDouble(numericUpDown_blueJumpFive.Value);
                    jump4 = Convert.ToDouble(numericUpDown_blueJumpTwo.Value);
                }
            }
            else if (SDKRelation.SetError2nd.Contains(chipTypeCompar))
            {
                // In the SetError2nd group, slot 1 is JumpOne, slot 2 is JumpThree, slot 3 is
                // JumpTwo and slot 4 stays 0.
                if (flag == 0)
                {
                    jump1 = Convert.ToDouble(numericUpDown_redJumpOne.Value);
                    jump2 = Convert.ToDouble(numericUpDown_redJumpThree.Value);
                    jump3 = Convert.ToDouble(numericUpDown_redJumpTwo.Value);
                }
                else if (flag == 1)
                {
                    jump1 = Convert.ToDouble(numericUpDown_greenJumpOne.Value);
                    jump2 = Convert.ToDouble(numericUpDown_greenJumpThree.Value);
                    jump3 = Convert.ToDouble(numericUpDown_greenJumpTwo.Value);
                }
                else
                {
                    jump1 = Convert.ToDouble(numericUpDown_blueJumpOne.Value);
                    jump2 = Convert.ToDouble(numericUpDown_blueJumpThree.Value);
                    jump3 = Convert.ToDouble(numericUpDown_blueJumpTwo.Value);
                }
            }
            else//寄生补偿
            {
                // Other chips use JumpOne for slot 1, JumpThree for slot 2 and JumpTwo for slot 4,
                // leaving slot 3 at 0; JumpFour and JumpFive are not read.
                if (flag == 0)
                {
                    jump1 = Convert.ToDouble(numericUpDown_redJumpOne.Value);
                    jump2 = Convert.ToDouble(numericUpDown_redJumpThree.Value);
                    jump4 = Convert.ToDouble(numericUpDown_redJumpTwo.Value);
                }
                else if (flag == 1)
                {
                    jump1 = Convert.ToDouble(numericUpDown_greenJumpOne.Value);
                    jump2 = Convert.ToDouble(numericUpDown_greenJumpThree.Value);
                    jump4 = Convert.ToDouble(numericUpDown_greenJumpTwo.Value);
                }
                else
                {
                    jump1 = Convert.ToDouble(numericUpDown_blueJumpOne.Value);
                    jump2 = Convert.ToDouble(numericUpDown_blueJumpThree.Value);
                    jump4 = Convert.ToDouble(numericUpDown_blueJumpTwo.Value);
                }
            }
            // The channel index is passed as both of the first two arguments.
            _extendProperty.UpdateSetError(flag, flag, jump1, jump2, jump3, jump4);
            // The guard is held while UpdateCompsentionAndGamma runs, so control changes it makes
            // are not sent back as edits.
            _isChangeValue = true;
            UpdateCompsentionAndGamma(_extendProperty);
            _isChangeValue = false;
        }

        protected void checkBox_PassThrough_CheckedChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;

            _extendProperty.UpdateSet16to16Mode(checkBox_PassThrough.Checked);
        }

        protected void checkBox_32Port_CheckedChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;

            int port_Mode = 0;
            // The 9929 32-port check box maps to port mode 1 when checked and 0 when not.
            if (checkBox_32Port9929.Checked)
            {
                port_Mode = 1;
            }
            _extendProperty.Update32Port(port_Mode);
        }

        protected void checkBox_IsNewPcbVersion_CheckedChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;

            _extendProperty.SetNewPcbVersion(checkBox_IsNewPcbVersion.Checked);
        }

        //9928模式切换
        protected void comboBox_16To16_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChangeValue || _extendProperty == null) return;

            // The selected index is passed straight through as the mode.
            _extendProperty.Update16To16Version(comboBox_16To16.SelectedIndex);
        }


        protected void comboBoxWithTooltip_EliminateModle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;

            int Index = comboBoxWithTooltip_EliminateModle.SelectedIndex;
            // The combo text is stored in BankPresetStr before UpdateIsRowSwitch is called with
            // the index.
            _extendProperty.BankPresetStr = comboBoxWithTooltip_EliminateModle.Text;//备份更改字符串

            _extendProperty.UpdateIsRowSwitch(Index);

            #region 两字节设置与上次字节的上下限与，其他的不变
            // SetRange runs before the guard is set. Then, with the guard set, eight values are
            // read back from the property object: the line charge, the three column eliminate
            // points, the three column voltages and the compensation value. The guard stops their
            // handlers from sending them again.
            SetRange();
            _isChangeValue = true;
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_LineCharge, _extendProperty.LineCharge);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_ColEliminateUpPointOne, _extendProperty.ColEliminateUpPointOne);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_ColEliminateUpPointTwo, _extendProperty.ColEliminateUpPointTwo);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_ColEliminateUpPointThree, _extendProperty.ColEliminateUpPointThree);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_ColUpVoltateOne, _extendProperty.ColUpVoltageOne);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_ColUpVoltateTwo, _extendProperty.ColUpVoltageTwo);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_ColUpVoltateThree, _extendProperty.ColUpVoltageThree);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_Conpensate, _extendProperty.CompensateValue);
            _isChangeValue = false;
            #endregion
        }

        //每行压降时间
        protected void numericUpDown_LineCharge_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;

            int value = (int)numericUpDown_LineCharge.Value;
            // After the update, the compensation value is copied back under the guard, so its
            // control matches the property object without triggering its own handler.
            _extendProperty.UpdateLineCharge(value);
            _isChangeValue = true;
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_Conpensate, _extendProperty.CompensateValue);
            _isChangeValue = false;
        }

        //电流门限值
        protected void numericUpDown_CourrentThresholdVoltageOne_ValueChanged(object sender, EventArgs e)
        {
            // Any of the three threshold controls sends all three values.
            SetCourrentThresholdVoltage();
        }

        protected void numericUpDown_CourrentThresholdVoltageTwo_ValueChanged(object sender, EventArgs e)
        {
            SetCourrentThresholdVoltage();
        }

        protected void numericUpDown_CourrentThresholdVoltageThree_ValueChanged(object sender, EventArgs e)
        {
            SetCourrentThresholdVoltage();
        }

        protected void SetCourrentThresholdVoltage()
        {
            if (_extendProperty == null || _isChangeValue) return;

            // The first control is read as blue, the second as green and the third as red, and
            // they are passed in that blue, green, red order.
            int blueColCharge = (int)numericUpDown_CourrentThresholdVoltageOne.Value;
            int greenColCharge = (int)numericUpDown_CourrentThresholdVoltageTwo.Value;
            int redColCharge = (int)numericUpDown_CourrentThresholdVoltageThree.Value;
            _extendProperty.UpdateCurrentThresholdVoltate(blueColCharge, greenColCharge, redColCharge);
            _isChangeValue = true;
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_Conpensate, _extendProperty.CompensateValue);
            _isChangeValue = false;
        }

        //模式置位控制GHI
        protected void numericUpDown_ModePinControlOne_ValueChanged(object sender, EventArgs e)
        {
            // Any of the three pin controls sends all three values.
            SetModePinControl();
        }

        protected void numericUpDown_ModePinControlTwo_ValueChanged(object sender, EventArgs e)
        {
            SetModePinControl();
        }

        protected void numericUpDown_ModePinControlThree_ValueChanged(object sender, EventArgs e)
        {
            SetModePinControl();
        }

        protected void SetModePinControl()
        {
            if (_extendProperty == null || _isChangeValue) return;
            int pinControlOne = (int)numericUpDown_ModePinControlOne.Value;
            int pinControlTwo = (int)numericUpDown_ModePinControlTwo.Value;
            int pinControlThree = (int)numericUpDown_ModePinControlThree.Value;
            // The pin values are sent before the chip check, so every chip receives them.
            _extendProperty.UpdateModePinControl(pinControlOne, pinControlTwo, pinControlThree);

            string chipTypeCompar = "";
            if (ChipType > (ChipType)255)
            {
                chipTypeCompar = ChipTypeHelper.ChipName(_extendProperty.ChipType);
            }
            else
            {
                chipTypeCompar = ChipTypeHelper.ChipName(_extendProperty.ChipType).Split('_')[1];
            }
            // Only chips in SetModePinControl recompute the default delta K and refresh the
            // compensation control.
            if (SDKRelation.SetModePinControl.Contains(chipTypeCompar))
            {
                _extendProperty.GetDefaultDeltaK9929Self();
                _isChangeValue = true;
                ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_Conpensate, _extendProperty.CompensateValue);
                _isChangeValue = false;
            }
        }
        #region 起始起点
        protected void numericUpDown_StartColorOne_ValueChanged(object sender, EventArgs e)
        {
            SetStartColor(0);
        }

        protected void numericUpDown_StartColorTwo_ValueChanged(object sender, EventArgs e)
        {
            SetStartColor(1);
        }

        protected void numericUpDown_StartColorThree_ValueChanged(object sender, EventArgs e)
        {
            SetStartColor(2);
        }

        protected void numericUpDown_StartColorFour_ValueChanged(object sender, EventArgs e)
        {
            SetStartColor(3);
        }

        /// <summary>
        /// Sends all four start colours whichever control changed; value is the index of the edited
        /// control (0 to 3).
        /// </summary>
        protected void SetStartColor(int value)
        {
            if (_extendProperty == null || _isChangeValue) return;
            int startColorOne = (int)numericUpDown_StartColorOne.Value;
            int startColorTwo = (int)numericUpDown_StartColorTwo.Value;
            int startColorThree = (int)numericUpDown_StartColorThree.Value;
            int startColorFour = (int)numericUpDown_StartColorFour.Value;
            _extendProperty.UpdateStartColor(startColorOne, startColorTwo, startColorThree, startColorFour);
            // Only edits of the second or third start colour recompute delta K, and only for chips
            // listed in SetFixValue.
            if (value == 1 || value == 2)
            {
                string chipTypeCompar = "";
                if (ChipType > (ChipType)255)
                {
                    chipTypeCompar = ChipTypeHelper.ChipName(_extendProperty.ChipType);
                }
                else
                {
                    chipTypeCompar = ChipTypeHelper.ChipName(_extendProperty.ChipType).Split('_')[1];
                }
                if (SDKRelation.SetFixValue.Contains(chipTypeCompar))
                {
                    _extendProperty.GetDeltaKSelf();
                    _isChangeValue = true;
                    ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_Conpensate, _extendProperty.CompensateValue);
                    _isChangeValue = false;
                }
            }
        }
        #endregion
        #region 起始扫描
        protected void numericUpDown_StartScanOne_ValueChanged(object sender, EventArgs e)
        {
            SetStartScan();
        }

        protected void numericUpDown_StartScanTwo_ValueChanged(object sender, EventArgs e)
        {
            SetStartScan();
        }

        protected void numericUpDown_StartScanThree_ValueChanged(object sender, EventArgs e)
        {
            SetStartScan();
        }

        protected void numericUpDown_StartScanFour_ValueChanged(object sender, EventArgs e)
        {
            SetStartScan();
        }

        protected void SetStartScan()
        {
            if (_extendProperty == null || _isChangeValue) return;
            // All four start-scan values are sent together on any edit, and nothing is read back.
            int startScanOne = (int)numericUpDown_StartScanOne.Value;
            int startScanTwo = (int)numericUpDown_StartScanTwo.Value;
            int startScanThree = (int)numericUpDown_StartScanThree.Value;
            int startScanFour = (int)numericUpDown_StartScanFour.Value;
            _extendProperty.UpdateStartScan(startScanOne, startScanTwo, startScanThree, startScanFour);
        }
        #endregion
        //行合并方式
        protected void numericUpDown_RowMergeMode_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;
            int val = (int)numericUpDown_RowMergeMode.Value;
            _extendProperty.UpdateRowMergeMode(val);
        }
        //行时钟相位
        protected void numericUpDown_LineClockPhase_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;
            int val = (int)numericUpDown_LineClockPhase.Value;
            _extendProperty.UpdateLineClockPhase(val);
        }
        //9929默认行时钟相位
        protected void crystalButton_LineClockPhaseDefual_Click(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;

            // The default row phase comes from the property object. It is written to the control
            // under the guard, so numericUpDown_LineClockPhase_ValueChanged does not call
            // UpdateLineClockPhase with it.
            int value = _extendProperty.GetDefaultRowPhase9929Self();
            _isChangeValue = true;
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_LineClockPhase,value);
            _isChangeValue = false;
        }
        //行时钟占空比
        protected void comboBoxWithTooltip_LineDutyCycle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;
            // The selected index is sent as the duty-cycle code.
            int val = comboBoxWithTooltip_LineDutyCycle.SelectedIndex;
            _extendProperty.UpdateLineDutyRation(val);
        }
        //行OE延后
        protected void numericUpDown_LineOutPutDalay_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;
            int val = (int)numericUpDown_LineOutPutDalay.Value;
            _extendProperty.UpdateRowOEDelay(val);
        }
        //行保持
        protected void checkBox_RowJiangPing_CheckedChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChangeValue) return;
            // Checked maps to 1 and unchecked to 0; the compensation value is read back
            // afterwards.
            int val = 0;
            if (checkBox_RowJiangPing.Checked)
            {
                val = 1;
            }
            _extendProperty.UpdateRowJiangPing(val);
            _isChangeValue = true;
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_Conpensate, _extendProperty.CompensateValue);
            _isChangeValue = false;
        }

        #region 增益
        protected void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue || _extendProperty == null) return;

            // Reads the bar's Value rather than the event args, so callers can pass null
            // arguments.
            CaculatorShowAndSendGainInfo(hScrollBar_RGain.Value);
        }

        protected void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue || _extendProperty == null) return;

            CaculatorShowAndSendGainInfo(hScrollBar_GGain.Value);
        }

        protected void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (_isChangeValue || _extendProperty == null) return;

            CaculatorShowAndSendGainInfo(hScrollBar_BGain.Value);
        }

        /// <summary>
        /// Common path for all three gain bars. It can copy the moved value to every bar, then
        /// refreshes the three percentage texts and sends the three bar values. It does not check
        /// _isChangeValue itself; the scroll handlers do.
        /// </summary>
        protected void CaculatorShowAndSendGainInfo(int operHcrollBarValue)
        {
            // With synchronisation on, the passed value overwrites all three bars, so the other
            // channels follow the one moved.
            if (checkBox_GainSynchronous.Checked)
            {
                hScrollBar_RGain.Value = operHcrollBarValue;
                hScrollBar_GGain.Value = operHcrollBarValue;
                hScrollBar_BGain.Value = operHcrollBarValue;
            }
            // The shown percentage is value / 50 × 100 to one decimal, so a bar value of 50 shows
            // 100.0 and 75 shows 150.0.
            floatNumberTextbox_RedGain.Text = (GetCurrentGainShow(hScrollBar_RGain.Value) * 100.0f).ToString("f1");
            floatNumberTextbox_GreenGain.Text = (GetCurrentGainShow(hScrollBar_GGain.Value) * 100.0f).ToString("f1");
            floatNumberTextbox_BlueGain.Text = (GetCurrentGainShow(hScrollBar_BGain.Value) * 100.0f).ToString("f1");

            int redGain = hScrollBar_RGain.Value;
            int greenGain = hScrollBar_GGain.Value;
            int blueGain = hScrollBar_BGain.Value;
            // The raw bar values are sent, not the percentages. The null-conditional call skips
            // the send when no property object is loaded.
            _extendProperty?.UpdateCurrent(redGain, greenGain, blueGain);
        }

        protected void floatNumberTextbox_RedGain_TextChanged(object sender, EventArgs e)
        {
            // One flag is shared by all three gain text boxes; it marks typed text that has not
            // yet been applied.
            _textValueIsChanged = true;
        }

        protected void floatNumberTextbox_GreenGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        protected void floatNumberTextbox_BlueGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        protected void floatNumberTextbox_RedGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int gain;
            // Text that fails the check stops here; otherwise the parsed step is put on the bar.
            if (!GetCurrentGain(floatNumberTextbox_RedGain.Text, out gain)) return;
            hScrollBar_RGain.Value = gain;

            // Setting Value in code does not raise the Scroll event, so the scroll handler is
            // called directly to show and send the gain.
            hScrollBar_RGain_Scroll(null, null);
        }

        protected void floatNumberTextbox_GreenGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int gain;
            if (!GetCurrentGain(floatNumberTextbox_GreenGain.Text, out gain)) return;
            hScrollBar_GGain.Value = gain;

            hScrollBar_GGain_Scroll(null, null);
        }

        protected void floatNumberTextbox_BlueGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int gain;
            if (!GetCurrentGain(floatNumberTextbox_BlueGain.Text, out gain)) return;
            hScrollBar_BGain.Value = gain;

            hScrollBar_BGain_Scroll(null, null);
        }

        protected void floatNumberTextbox_RedGain_LostFocus(object sender, EventArgs e)
        {
            // Leaving the box applies the typed value only if some gain text changed since the
            // last apply; the flag is cleared first.
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_RedGain_EnterKeyDownEvent(null, null);
            }
        }

        protected void floatNumberTextbox_GreenGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_GreenGain_EnterKeyDownEvent(null, null);
            }
        }

        protected void floatNumberTextbox_BlueGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_BlueGain_EnterKeyDownEvent(null, null);
            }
        }


        /// <summary>
        /// Converts a bar step to a gain factor at 50 steps per 1.0, so 0 gives 0.0 and 100 gives
        /// 2.0.
        /// </summary>
        protected float GetCurrentGainShow(int gain)
        {

            float gainShow = gain / 50f;

            return gainShow;
        }

        /// <summary>
        /// Reverses GetCurrentGainShow for a percentage: step = percent × 50 / 100, truncated
        /// toward zero and clamped to 0–100. For example, "150" gives 75, "37.5" gives 18 and "300"
        /// gives 100.
        /// </summary>
        protected bool GetCurrentGain(string setCurrent, out int currentStepIndex)
        {
            currentStepIndex = 0;
            // Empty text shows the localized InputDataFormat message from _hsTable and returns
            // false, leaving the bar unchanged.
            if (setCurrent == "")
            {
                string language;
                if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out language))
                {
                    language = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, language, "", MessageBoxButtons.OK, MessageBoxIconType.Info);

                return false;
            }

            try
            {
                double gainShow = Convert.ToDouble(setCurrent);
                currentStepIndex = (int)(gainShow * 50.0 / 100.0);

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
                // Text that fails to parse still returns true: it sets the maximum step of 100.
                currentStepIndex = 100;
            }

            return true;
        }
        #endregion
        /// <summary>
        /// Queues the send on a thread-pool thread, then shows the progress form and calls
        /// Update16To16UI on the UI thread without waiting for the send. Does nothing when no
        /// property object is loaded.
        /// </summary>
        protected void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            if (_extendProperty != null)
            {
                ThreadPool.QueueUserWorkItem(SendDataThreadCabllBack, _extendProperty);
                string language;
                if (!CustomTransform.GetLanguageString("Is_sending_parameters", _hsTable, out language))
                {
                    language = "正在发送数据，请稍后...";
                }
                ShowProcessForm(language, true);

                Update16To16UI();
            }
        }


        /// <summary>
        /// Runs on a thread-pool thread. It ignores the state argument, reads _extendProperty, and
        /// calls ApplyData before SendData.
        /// </summary>
        void SendDataThreadCabllBack(object state)
        {
            if (_extendProperty != null)
            {
                ApplyData();
                SendData();
            }
        }
    }
}
