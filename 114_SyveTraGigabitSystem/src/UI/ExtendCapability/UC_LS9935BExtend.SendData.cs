/*
 * Sends one LS9935B chip's extended settings to every scanner board and keeps the in-memory chip
 * property in step with the editing controls. SendData reads _extendProperty and _scanBdProp and
 * builds a fixed series of broadcast write requests through TGProtocolParser, handing each to
 * ServerProxy. Some of these requests carry OnWriteCompleteRequest, which moves to the UI thread,
 * closes the progress form and reports the result. The remaining handlers copy control values into
 * _extendProperty and call its matching Update method. They do nothing while _isChangeValue is
 * true or while _extendProperty is null, so the controls can be filled without those values being
 * written back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using Nova.Windows.Forms;
using Nova.Equipment.Protocol;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_LS9935BExtend : UC_ChipExtendBase
    {
        #region  发送

        /// <summary>
        /// 发送数据
        /// </summary>
        private void SendData()
        {
            // Nothing is sent unless there is a proxy and a selected port. Every request below
            // uses the broadcast sender, port and scanner-board addresses and the simple-command
            // timeout.
            if (ServerProxy != null && SelectedPortName != null)
            {
                if(_extendProperty==null)
                    return;
                     
                // The one variable is reused for each request. Requests go out in the order
                // written, and this method does not wait for any completion callback before
                // sending the next one.
                PackageRequestWriteData request = null;
                // The PM data goes out through SetScanner_DMSecond with no completion callback, so
                // its result is never reported to the user.
                if (_extendProperty.PmData != null)
                {
                    request = TGProtocolParser.SetScanner_DMSecond(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Send9929PmData", false, _extendProperty.PmData, null, null);
                    ServerProxy.SendRequestWriteData(request);
                }
                // The three DM blocks are each optional and are skipped when null. DmFirstData
                // goes through SetScanner_DMWSP, DmSecondData through SetScanner_DMThird and
                // DmThridData through SetScanner_DMFirst. Each is tagged with its builder's name
                // and reports through OnWriteCompleteRequest.
                if (_extendProperty.DmFirstData != null)
                {
                    request = TGProtocolParser.SetScanner_DMWSP(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                                                             SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                             "SetScanner_DMWSP", false, _extendProperty.DmFirstData, null, OnWriteCompleteRequest);
                    ServerProxy.SendRequestWriteData(request);
                }
                if (_extendProperty.DmSecondData != null)
                {
                    request = TGProtocolParser.SetScanner_DMThird(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                                                             SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                             "SetScanner_DMThird", false, _extendProperty.DmSecondData, null, OnWriteCompleteRequest);
                    ServerProxy.SendRequestWriteData(request);
                }
                if (_extendProperty.DmThridData != null)
                {
                    request = TGProtocolParser.SetScanner_DMFirst(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                                                             SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                             "SetScanner_DMFirst", false, _extendProperty.DmThridData, null, OnWriteCompleteRequest);
                    ServerProxy.SendRequestWriteData(request);
                }

                if (_extendProperty != null)
                {
                    // The phase request carries PositiveScan and the next request carries
                    // NegetiveScan. Neither passes a callback.
                    request = TGProtocolParser.SetGclkPhase(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                                       SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                       "", false, _extendProperty.PositiveScan, null, null);
                    ServerProxy.SendRequestWriteData(request);

                    request = TGProtocolParser.SetGclkHigh(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                                      SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                      "", false, _extendProperty.NegetiveScan, null, null);
                    ServerProxy.SendRequestWriteData(request);

                    // Sub-field and reference-count values come from _scanBdProp, not from
                    // _extendProperty.
                    request = TGProtocolParser.SetSubField(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                                                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                            "", false, _scanBdProp.SubFields, _scanBdProp.SubFieldPart, null, null);
                    ServerProxy.SendRequestWriteData(request);
                    
                    request = TGProtocolParser.SetRefNumPerVs(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                                                              SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                              "", false, _scanBdProp.RefNumPerVs, null, null);
                    ServerProxy.SendRequestWriteData(request);

                    // The OE request is the only one whose success produces a message, because
                    // OnWriteCompleteRequest checks for its "SetScanner_OE" tag.
                    if (_extendProperty.OEData != null)
                    {
                        request = TGProtocolParser.SetScanner_OE(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                "SetScanner_OE", false, _extendProperty.OEData, null, OnWriteCompleteRequest);
                        //发送
                        ServerProxy.SendRequestWriteData(request);
                    }                                     
                    // Before the table is written, GetGamaTable is called. The first argument is
                    // the board gamma divided by ten, so a GammaValue of 22 gives 2.2. The last
                    // argument is the maximum value scaled by the brightness percent and
                    // truncated, so 4095 × 80 / 100 gives 3276.
                    if (_extendProperty.GameTable != null)
                    {                        
                        _extendProperty.GetGamaTable(_scanBdProp.GammaValue / 10f,_extendProperty.GammaStartValue,_extendProperty.GammaShift,(int)(_extendProperty.GammaMaxValue*_extendProperty.MaxBrightness/100f));
                        // The table is written to the temporary gamma file, and that same file is
                        // then sent as a file write with SendRequestWriteFile rather than as a
                        // data write.
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, _extendProperty.GameTable, true);                       
                        PackageRequestWriteFile messageRequest = TGProtocolParser.SetRedGammaTable(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS,
                           SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetRedGammaTable", false, ConstValue.TEMP_GAMMA_FILE, 0, null, OnWriteCompleteRequest);
                        ServerProxy.SendRequestWriteFile(messageRequest);
                    }                  
                }
            }
        }
        /// <summary>
        /// Handles the result of each request that names this callback, so it can run several times
        /// for one SendData call.
        /// </summary>
        private void OnWriteCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // Callbacks may arrive off the UI thread. In that case the method re-enters itself
            // through Invoke, so the form and message box are only touched on the control's
            // thread.
            if (InvokeRequired == false)
            {
                string strCom = string.Empty;
                // A request counts as successful only when all three checks pass: acknowledgement
                // code 0, communication result Ok and package result ok.
                if (e.Request.AckCode == 0
                    && e.Request.CommResult == Nova.IO.Port.CommResults.Ok
                    && e.Request.PackResult == PackageResults.ok)
                {
                    // A successful request that is not the OE request is silent and leaves the
                    // progress form open.
                    if (e.Request.Tag == "SetScanner_OE")
                    {
                        // The localized text comes from _hsTable. When the key is missing, a
                        // built-in fallback text is used instead.
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out strCom))
                        {
                            strCom = "发送成功！";
                        }

                        CloseProcessForm();

                        Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, strCom, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                     
                }
                else
                {
                    // Any failing request with this callback closes the progress form and shows
                    // its own error box. Two failures therefore produce two boxes.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out strCom))
                    {
                        strCom = "发送失败！";
                    }

                   CloseProcessForm();
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm , strCom, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                // This runs when InvokeRequired is true. Invoke is synchronous, so the caller's
                // thread waits until the UI thread has handled the result.
                CompletePackageRequestEventHandler handler = new CompletePackageRequestEventHandler(OnWriteCompleteRequest);
                Invoke(handler, new object[] { sender, e });
            }
        }

        #endregion

        #region 低灰显示

        /// <summary>
        /// The red, green and blue first-line low-gray controls all share SetFirstLineLowGray, so
        /// changing any one of them resends all three values.
        /// </summary>
        private void numericUpDown_redFirstLineLowGray_ValueChanged(object sender, EventArgs e)
        {
            SetFirstLineLowGray();
        }

        private void numericUpDown_greenFirstLineLowGray_ValueChanged(object sender, EventArgs e)
        {
            SetFirstLineLowGray();
        }

        private void numericUpDown_blueFirstLineLowGray_ValueChanged(object sender, EventArgs e)
        {
            SetFirstLineLowGray();
        }

        /// <summary>
        /// 切换首行低灰值
        /// </summary> 
        private void SetFirstLineLowGray()
        {
            // Reads the three controls, stores them and calls UpdateLowGrayFirstLine. It then
            // copies _extendProperty into the board's chip property, cast with as to
            // ChipLS9935BExtendProperty.
            if (_extendProperty==null || _isChangeValue)
                return;

            // NumericUpDown.Value is a decimal, and the int cast truncates toward zero, so 12.7
            // becomes 12.
            int redVal = (int)numericUpDown_redFirstLineLowGray.Value;
            int greenVal = (int)numericUpDown_greenFirstLineLowGray.Value;
            int blueVal = (int)numericUpDown_blueFirstLineLowGray.Value;
            _extendProperty.RedLowGrayFirstLine = redVal;
            _extendProperty.GreenLowGrayFirstLine = greenVal;
            _extendProperty.BlueLowGrayFirstLine = blueVal;

            _extendProperty.UpdateLowGrayFirstLine(redVal, greenVal, blueVal);

            _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipDataClass.ChipLS9935BExtendProperty);
        }

        #endregion

        #region 阴影区处理

        /// <summary>
        /// All three shadow-zone controls call SetShadowZeroVal, so each change passes all three
        /// current values.
        /// </summary>
        private void numericUpDownVal0_ValueChanged(object sender, EventArgs e)
        {
            SetShadowZeroVal();
        }

        private void numericUpDownVal1_ValueChanged(object sender, EventArgs e)
        {
            SetShadowZeroVal();
        }

        private void numericUpDownVal2_ValueChanged(object sender, EventArgs e)
        {
            SetShadowZeroVal();
        }

        /// <summary>
        /// 阴影区功能开启
        /// </summary> 
        private void SetShadowZeroVal()
        {
            // Unlike the low-gray and pre-current setters, this one stores and updates the values
            // without copying _extendProperty into _scanBdProp.ChipPropey.
            if (_extendProperty==null || _isChangeValue)
                return;
            int zeroVal = (int)numericUpDownVal0.Value;
            int oneVal = (int)numericUpDownVal1.Value;
            int twoVal = (int)numericUpDownVal2.Value;

            _extendProperty.ShadowZeroVal0 = zeroVal;
            _extendProperty.ShadowZeroVal1 = oneVal;
            _extendProperty.ShadowZeroVal2 = twoVal;
            _extendProperty.UpDateShadowZoneVal(zeroVal, oneVal, twoVal);
        }

        #endregion

        #region 低功耗

        /// <summary>
        /// Stores the check state in IsLowPower and passes the same value to UpdateLowPower. No
        /// copy to the board property is made here.
        /// </summary>
        private void checkBox_LowPower_CheckedChanged(object sender, EventArgs e)
        {
            if (_extendProperty==null || _isChangeValue)
                return;
            _extendProperty.IsLowPower = checkBox_LowPower.Checked;
            _extendProperty.UpdateLowPower(checkBox_LowPower.Checked);
        }

        #endregion

        #region 驱动模式

        private void checkBox_backMode_CheckedChanged(object sender, EventArgs e)
        {
            if (_extendProperty==null || _isChangeValue)
                return;

            // Maps the check box to an integer flag: checked gives 1 and unchecked gives 0. The
            // flag is both stored in BackMode and passed to UpdateBackMode.
            int value = 0;
            if (checkBox_backMode.Checked)
                value = 1;
            _extendProperty.BackMode = value;
            _extendProperty.UpdateBackMode(value);
        }

        #endregion

        #region 开短路
        /// <summary>
        /// A value change passes false, so the click flag sent is 0. Only the test button passes
        /// true.
        /// </summary>
        private void numericUpDown_blueOpenTest_ValueChanged(object sender, EventArgs e)
        {
            SetOpenTestInfo(false);
        }

        /// <summary>
        /// 开短路点击检测
        /// </summary> 
        private void crystalButton_Test_Click(object sender, EventArgs e)
        {
            SetOpenTestInfo(true);
        }

        private void checkBox_OpenTestSwitch_CheckedChanged(object sender, EventArgs e)
        {
            SetOpenTestInfo(false);
        }

        /// <summary>
        /// Builds three integers: the click flag (1 only for a button press), the enable flag taken
        /// from the switch, and the blue control value truncated to an int.
        /// </summary>
        private void SetOpenTestInfo(bool isClick)
        {
            if (_extendProperty==null || _isChangeValue)
                return;
            int click = isClick ? 1 : 0;
            int enable = checkBox_OpenTestSwitch.Checked ? 1 : 0;
            int blueResistance = (int)numericUpDown_blueOpenTest.Value;

            // The enable flag is stored in GreenOpenDetection and the blue value in
            // BlueOpenDetection. The click flag is passed to UpdateOpenDetection but is not
            // stored.
            _extendProperty.GreenOpenDetection = enable;
            _extendProperty.BlueOpenDetection = blueResistance;
            
            _extendProperty.UpdateOpenDetection(click, enable,blueResistance);
        }
        #endregion

        #region 预电流
        /// <summary>
        /// Each of the red, green and blue gain controls calls SetPreCurrent, which sends all three
        /// current values together.
        /// </summary>
        private void numericUpDown_redPersentGain_ValueChanged(object sender, EventArgs e)
        {
            SetPreCurrent();
        }

        private void numericUpDown_greenPersentGain_ValueChanged(object sender, EventArgs e)
        {
            SetPreCurrent();
        }

        private void numericUpDown_bluePersentGain_ValueChanged(object sender, EventArgs e)
        {
            SetPreCurrent();
        }

        /// <summary>
        /// 预电流设置
        /// </summary> 
        private void SetPreCurrent()
        {
            // Follows the same pattern as SetFirstLineLowGray: store the three truncated values,
            // call UpdatePreCurrent, then copy _extendProperty into the board's chip property.
            if (_extendProperty==null || _isChangeValue)
                return;

            int redVal = (int)numericUpDown_redPersentGain.Value;
            int greenVal = (int)numericUpDown_greenPersentGain.Value;;
            int blueVal = (int)numericUpDown_bluePersentGain.Value;;
            _extendProperty.RedPresentGain = redVal; 
            _extendProperty.GreenPresentGain = greenVal; 
            _extendProperty.BluePresentGain = blueVal;
            
            _extendProperty.UpdatePreCurrent(redVal, greenVal, blueVal);
            _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipDataClass.ChipLS9935BExtendProperty);
        }

        #endregion

        #region 误差补偿参数设置

        /// <summary>
        /// The compensation and jump text boxes only gate the call. Text that does not parse as a
        /// double in the current culture, such as an empty box or a lone "-", does nothing. The
        /// parsed number itself is not passed on.
        /// </summary>
        private void textBox_redCompsention_TextChanged(object sender, EventArgs e)
        {
            if (_extendProperty==null || _isChangeValue)
                return ;

            double d;
            if (!double.TryParse(textBox_redCompsention.Text, out d))
                return;

            // Red-channel boxes call SetErrorRed with 0, green boxes call SetErrorGreen with 1,
            // and blue boxes call SetErrorBlue with 2.
            SetErrorRed(0);
        }

        private void textBox_greenCompsention_TextChanged(object sender, EventArgs e)
        {
            if (_extendProperty==null || _isChangeValue)
                return;

            double d;
            if (!double.TryParse(textBox_greenCompsention.Text, out d))
                return;

            SetErrorGreen(1);
        }

        private void textBox_blueCompsention_TextChanged(object sender, EventArgs e)
        {
            if (_extendProperty==null || _isChangeValue)
                return;

            double d;
            if (!double.TryParse(textBox_blueCompsention.Text, out d))
                return;

            SetErrorBlue(2);
        }

        /// <summary>
        /// The jump-four boxes follow the same rule as the compensation boxes and call the same
        /// per-channel setter.
        /// </summary>
        private void textBox_redJumpFour_TextChanged(object sender, EventArgs e)
        {
            if (_extendProperty==null || _isChangeValue)
                return;

            double d;
            if (!double.TryParse(textBox_redJumpFour.Text, out d))
                return;

            SetErrorRed(0);
        }

        private void textBox_greenJumpFour_TextChanged(object sender, EventArgs e)
        {
            if (_extendProperty==null || _isChangeValue)
                return;

            double d;
            if (!double.TryParse(textBox_greenJumpFour.Text, out d))
                return;

            SetErrorGreen(1);
        }

        private void textBox_blueJumpFour_TextChanged(object sender, EventArgs e)
        {
            if (_extendProperty==null || _isChangeValue)
                return;

            double d;
            if (!double.TryParse(textBox_blueJumpFour.Text, out d))
                return;

            SetErrorBlue(2);
        }

        /// <summary>
        /// The jump-two boxes also parse only as a gate before calling the same per-channel setter.
        /// </summary>
        private void textBox_redJumpTwo_TextChanged(object sender, EventArgs e)
        {
            if (_extendProperty==null || _isChangeValue)
                return;

            double d;
            if (!double.TryParse(textBox_redJumpTwo.Text, out d))
                return;

            SetErrorRed(0);
        }

        private void textBox_greenJumpTwo_TextChanged(object sender, EventArgs e)
        {
            if (_extendProperty==null || _isChangeValue)
                return;

            double d;
            if (!double.TryParse(textBox_greenJumpTwo.Text, out d))
                return;

            SetErrorGreen(1);
        }

        private void textBox_blueJumpTwo_TextChanged(object sender, EventArgs e)
        {
            if (_extendProperty==null || _isChangeValue)
                return;

            double d;
            if (!double.TryParse(textBox_blueJumpTwo.Text, out d))
                return;

            SetErrorBlue(2);
        }

        #endregion

        #region 预放

        /// <summary>
        /// 预放幅度
        /// </summary> 
        private void checkBox_PreSwitch_CheckedChanged(object sender, EventArgs e)
        {
            // Both pre-amplification controls route to SetPreSwitchAndParam, which repeats the
            // same guard itself.
            if (_extendProperty==null || _isChangeValue)
                return;
            SetPreSwitchAndParam();
        }

        private void numericUpDown_PreParamValue_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty==null || _isChangeValue)
                return;
            SetPreSwitchAndParam();
        }

        /// <summary>
        /// Passes the switch state and the control value, converted from decimal to double, to
        /// UpdatePreParam. It then refreshes the compensation text box from CompensateValue as it
        /// stands after that update.
        /// </summary>
        private void SetPreSwitchAndParam()
        {
            if (_extendProperty==null || _isChangeValue)
                return;

            bool enable = checkBox_PreSwitch.Checked;
            double playLen =(double) numericUpDown_PreParamValue.Value;
            _extendProperty.PreParamEnable = enable;
            _extendProperty.PreParamValue = playLen;
            _extendProperty.UpdatePreParam(enable, playLen);
            textBox_Conpensate.Text = _extendProperty.CompensateValue.ToString();
        }

        #endregion

        #region 其它

        /// <summary>
        /// Sets the line-charge control's range and its hint label from the chip property. A null
        /// property leaves the control unchanged.
        /// </summary>
        private void SetLineChargevalRange(ChipDataClass.ChipLS9935BExtendProperty extendProperty)
        {
            if (extendProperty == null)
                return;

            // When SelectRowSwitch is 0, the range is 0 to 31. Maximum is set before Minimum here.
            if (extendProperty.SelectRowSwitch == 0)
            {
                label_LineCharge9929.Text = "(0~31)";
                numericUpDown_LineCharge.Maximum = 31;
                numericUpDown_LineCharge.Minimum = 0;
            }
            else
            {
                // In any other mode, the lower bound is the sum of the two OE levels and the upper
                // bound is 65535. For example, OEHiLevel 10 and OELoLevel 6 give the label
                // "(>=16)" and a minimum of 16. WinForms moves Value into the new range if it
                // falls outside, which can raise ValueChanged.
                label_LineCharge9929.Text = "(>=" + (extendProperty.OEHiLevel + extendProperty.OELoLevel).ToString() + ")";
                numericUpDown_LineCharge.Minimum = extendProperty.OEHiLevel + extendProperty.OELoLevel;
                numericUpDown_LineCharge.Maximum = 65535;
            }
        }
        #endregion

        #region 伽玛

        /// <summary>
        /// 伽玛最大值选择
        /// </summary> 
        private void comboBox_GraySelect_SelectedIndexChanged_1(object sender, EventArgs e)
        {
        }
        #endregion

        #region IContainer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit dispose, not
            // from a finalizer. The base control is always given the call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion
    }


}
