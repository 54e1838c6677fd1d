/*
 * Handles two parts of a chip settings control: the zero-drift reset of the driver chips, and the
 * red, green and blue gain controls. Reset settings are packed into small byte arrays and
 * broadcast through ServerProxy. Each of these requests reports back through
 * CompletereQuestDealing, which uses the request tag to pick a message and, when a mode toggle
 * fails, to roll the checkbox back. Gain scrollbars hold step indices into
 * _curDisplayChipInfo.GainStepMapping. CaculateShowAndSendGainInfo turns those steps into
 * percentage text and register values, and the text boxes map typed percentages back to the
 * nearest step. The default-value button resets the chip property, rebuilds the UI and regenerates
 * the gamma tables.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;

using Nova.Equipment.Protocol.TGProtocol;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.UI.ExtendCapability;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ProtocolEnum;

using Nova.IO.Port;

using Nova.Message.Common;
using Nova.Windows.Forms;

using SyveTra.GigabitSystem.Files;
#endregion

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_MBI5759BExtend : NewChip.UC_ChipExtendBase
    {
        #region 自动清除零点漂移
        /// <summary>
        /// The new checkbox state is stored in _scanBdProp before anything is sent. The failure
        /// branch of CompletereQuestDealing reads it to learn which mode was requested, and then
        /// inverts it.
        /// </summary>
        private void checkBox_AutoRester_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;

            _scanBdProp.AutoOrManual5252ResetSwitch = checkBox.Checked;
            // Only the manual branch uses this one-byte array; the automatic branch replaces it
            // with three bytes.
            byte[] temp = new byte[1];
            if (_scanBdProp.AutoOrManual5252ResetSwitch)
            {
                // Auto mode enables the time-setting button and disables manual reset; manual mode
                // does the opposite.
                this.crystalButton_AutoResterSet.Enabled = true;
                this.crystalButton_Rester.Enabled = false;
                temp = new byte[3];
                // Each decimal value is written as its decimal digits read back as hex, so one
                // byte holds two decimal digits. Hour 15 becomes "15", parsed as 0x15, and with
                // the 0x80 flag bit set the byte is 0x95.
                temp[0] = (byte)(0x80 | int.Parse(_scanBdProp.Auto5252ResetTime.Hour.ToString(), NumberStyles.HexNumber));
                // Minute uses the same digit packing without the flag: minute 30 gives 0x30.
                temp[1] = (byte)int.Parse(_scanBdProp.Auto5252ResetTime.Minute.ToString(), NumberStyles.HexNumber);
                // The interval in days is packed the same way, and 99 gives 0x99. A value of 100
                // would parse as 0x100, and the byte cast would keep only 0x00; the cap at 99 in
                // the dialog handler keeps the value within one byte.
                temp[2] = (byte)int.Parse(_scanBdProp.IntervalDate5252.ToString(), NumberStyles.HexNumber);
                // The tag SetMBI5252AutoOrManualReset, rather than SetMBI5252AutoResetTime, makes
                // a successful reply silent and makes a failed one roll the checkbox back.
                SetMBI5252AutoResetTime(temp, "SetMBI5252AutoOrManualReset");
            }
            else
            {
                this.crystalButton_AutoResterSet.Enabled = false;
                this.crystalButton_Rester.Enabled = true;
                // Manual mode sends only the packed hour, without the 0x80 flag bit, through the
                // auto-reset command.
                temp[0] = (byte)int.Parse(_scanBdProp.Auto5252ResetTime.Hour.ToString(), NumberStyles.HexNumber);
                SetMBI5252AutoResetReset(temp, "SetMBI5252AutoOrManualReset");
            }
        }
        private void crystalButton_AutoResterSet_Click(object sender, EventArgs e)
        {
            // The dialog is disposed when the using block ends, whatever the user chooses.
            using (Form_AutoResetTimeSet autoRestSet = new Form_AutoResetTimeSet())
            {
                // The interval is clamped before the dialog opens, so the value shown and later
                // packed keeps two decimal digits, which fit one byte after packing.
                if (_scanBdProp.IntervalDate5252 > 99)
                {
                    _scanBdProp.IntervalDate5252 = 99;
                }
                autoRestSet.AutoResetInfo = new AutoResetSetInfo { IntervalDays = _scanBdProp.IntervalDate5252, ResetTime = _scanBdProp.Auto5252ResetTime };
                autoRestSet.StartPosition = FormStartPosition.CenterParent;

                autoRestSet.UpdateLanguage(this.LanguageFileName);

                this.FontAdjuster.Attach(autoRestSet);

                // On Cancel nothing is stored or sent. On OK the chosen time and interval replace
                // the stored ones and are packed as in the checkbox handler, with the 0x80 flag
                // set on the hour byte.
                if (DialogResult.OK == autoRestSet.ShowDialog())
                {
                    _scanBdProp.Auto5252ResetTime = autoRestSet.AutoResetInfo.ResetTime;
                    _scanBdProp.IntervalDate5252 = autoRestSet.AutoResetInfo.IntervalDays;
                    byte[] temp = new byte[3];
                    temp[0] = (byte)(0x80 | int.Parse(_scanBdProp.Auto5252ResetTime.Hour.ToString(), NumberStyles.HexNumber));
                    temp[1] = (byte)int.Parse(_scanBdProp.Auto5252ResetTime.Minute.ToString(), NumberStyles.HexNumber);
                    temp[2] = (byte)int.Parse(_scanBdProp.IntervalDate5252.ToString(), NumberStyles.HexNumber);
                    // With this tag, the reply shows Restoration[2] on success and Restoration[5]
                    // on failure.
                    SetMBI5252AutoResetTime(temp, "SetMBI5252AutoResetTime");
                }
            }
        }
        private void crystalButton_Rester_Click(object sender, EventArgs e)
        {

            // Manual reset carries no data bytes and goes to the broadcast sender, port and scan
            // board addresses. Its reply shows Restoration[0] on success or Restoration[3] on
            // failure.
            PackageRequestWriteData writeData = TGProtocolParser.SetMBI5252ManualReset
                    (SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetMBI5252ManualReset",
                    false,
                    null,
                    CompletereQuestDealing);
            // The outcome is reported in CompletereQuestDealing, not here.
            this.ServerProxy.SendRequestWriteData(writeData);
        }

        /// <summary>
        /// Wraps packed auto-reset time bytes into a broadcast write request. The tag passed in
        /// decides how CompletereQuestDealing reports the reply.
        /// </summary>
        private void SetMBI5252AutoResetTime(byte[] writeData, string tag)
        {
            PackageRequestWriteData writeData2 = TGProtocolParser.SetMBI5252AutoResetTime
                       (SelectedPortName,
                       SystemAddress.SENDER_BROADCAST_ADDRESS,
                       SystemAddress.PORT_BROADCAST_ADDRESS,
                       SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                       tag,
                       false,
                       writeData,
                       null,
                       CompletereQuestDealing);
            this.ServerProxy.SendRequestWriteData(writeData2);
        }

        /// <summary>
        /// Works like SetMBI5252AutoResetTime but builds the request with
        /// TGProtocolParser.SetMBI5252AutoReset. The checkbox handler uses it for the manual-mode
        /// hour byte.
        /// </summary>
        private void SetMBI5252AutoResetReset(byte[] writeData, string tag)
        {
            PackageRequestWriteData writeData2 = TGProtocolParser.SetMBI5252AutoReset
                       (SelectedPortName,
                       SystemAddress.SENDER_BROADCAST_ADDRESS,
                       SystemAddress.PORT_BROADCAST_ADDRESS,
                       SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                       tag,
                       false,
                       writeData,
                       null,
                       CompletereQuestDealing);
            this.ServerProxy.SendRequestWriteData(writeData2);
        }
        /// <summary>
        /// Completion callback for every request sent here. When called off the UI thread it
        /// re-enters itself through Invoke (see the else branch), so all control access below runs
        /// on the UI thread.
        /// </summary>
        private void CompletereQuestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            if (InvokeRequired == false)
            {
                string info = string.Empty;
                // A reply counts as success only when all three checks pass: a zero ack code,
                // COMM_SUCCESS and PackageResults.ok. Anything else goes to the failure branch.
                if (e.Request.AckCode == 0 && e.Request.CommResult == CommResults.COMM_SUCCESS && e.Request.PackResult == PackageResults.ok)
                {
                    if (e.Request.Tag == "ReseterMBI5252state")
                    {
                        // The 500 ms sleep runs on the UI thread, so the form does not respond
                        // during that time, before the message appears.
                        System.Threading.Thread.Sleep(500);
                        info = Restoration[0];
                    }
                    else if (e.Request.Tag == "MBI5252ChannelOpen")
                    {
                        System.Threading.Thread.Sleep(500);
                        info = "打开通道成功";
                    }
                    else if (e.Request.Tag == "MBI5252ChannelClose")
                    {
                        System.Threading.Thread.Sleep(500);
                        info = "关闭通道成功";
                    }
                    #region  自动清除零点漂移

                    else if (e.Request.Tag == "SetMBI5252ManualReset")
                    {
                        // Success messages come from Restoration indices 0 to 2, and failure
                        // messages from 3 to 5, paired by tag in the same order.
                        info = Restoration[0];
                    }
                    else if (e.Request.Tag == "SetMBI5252AutoReset")
                    {
                        info = Restoration[1];
                    }
                    else if (e.Request.Tag == "SetMBI5252AutoResetTime")
                    {
                        info = Restoration[2];
                    }
                    #endregion
                    else if (e.Request.Tag == "SetMBI5252AutoOrManualReset")
                    {
                        // Enabling or disabling the automatic reset from the checkbox sends this
                        // tag. Returning here shows no message box for a successful toggle.
                        return;//为后面使用的代码许，不可删除。
                    }
                    // If no branch matches the tag, info stays empty and an empty message box is
                    // shown.
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
                else
                {
                    if (e.Request.Tag == "ReseterMBI5252state")
                    {
                        System.Threading.Thread.Sleep(500);
                        info = Restoration[3];
                    }
                    else if (e.Request.Tag == "MBI5252ChannelOpen")
                    {
                        System.Threading.Thread.Sleep(500);
                        info = "打开通道失败";
                    }
                    else if (e.Request.Tag == "MBI5252ChannelClose")
                    {
                        System.Threading.Thread.Sleep(500);
                        info = "关闭通道失败";
                    }
                    #region  自动清除零点漂移
                    else if (e.Request.Tag == "SetMBI5252ManualReset")
                    {
                        info = Restoration[3];
                    }
                    else if (e.Request.Tag == "SetMBI5252AutoReset")
                    {
                        info = Restoration[4];
                    }
                    else if (e.Request.Tag == "SetMBI5252AutoResetTime")
                    {
                        info = Restoration[5];
                    }
                    #endregion
                    else if (e.Request.Tag == "SetMBI5252AutoOrManualReset")
                    {
                        // This is the failure branch for the checkbox tag. The previous mode is
                        // restored without sending again, and a message is shown.
                        info = _scanBdProp.AutoOrManual5252ResetSwitch ? Restoration[5] : Restoration[4];
                        // The handler is unhooked while Checked is flipped back, so restoring the
                        // old state does not send another request. For example, if enabling auto
                        // reset fails, the switch is true, so the message is Restoration[5], the
                        // box is unchecked and manual reset is enabled again.
                        checkBox_AutoRester.CheckedChanged -= checkBox_AutoRester_CheckedChanged;
                        checkBox_AutoRester.Checked = !_scanBdProp.AutoOrManual5252ResetSwitch;
                        checkBox_AutoRester.CheckedChanged += checkBox_AutoRester_CheckedChanged;
                        // The switch and both buttons are brought back in line with the restored
                        // checkbox state.
                        _scanBdProp.AutoOrManual5252ResetSwitch = checkBox_AutoRester.Checked;
                        this.crystalButton_AutoResterSet.Enabled = _scanBdProp.AutoOrManual5252ResetSwitch;
                        this.crystalButton_Rester.Enabled = !_scanBdProp.AutoOrManual5252ResetSwitch;
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                        return;//为后面使用的代码许，不可删除。
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, info, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }

            }
            else
            {
                CompletePackageRequestEventHandler handler = new CompletePackageRequestEventHandler(CompletereQuestDealing);
                // Passes the same sender and event arguments on. Invoke blocks the calling thread
                // until the UI thread has handled the reply.
                this.Invoke(handler, new object[] { sender, e });
            }
        }
        #endregion
        // 规定初始化界面颜色数值，并转入相关数据。
        private void InitialGain()
        {
            //初始化颜色数值
            if (null != _extendProperty)
            {
                // Raw stored gains go onto the scrollbars first; UpdataUIData below then replaces
                // them with step indices from GetStepCurrentGain.
                hScrollBar_RGain.Value = _extendProperty.GRGBExtendProperty.RedGain;
                hScrollBar_GGain.Value = _extendProperty.GRGBExtendProperty.GreenGain;
                hScrollBar_BGain.Value = _extendProperty.GRGBExtendProperty.BlueGain;
            }

            // These LostFocus hooks let an edited text box apply its value when the user leaves it
            // without pressing Enter.
            floatNumberTextbox_RedGain.LostFocus += new EventHandler(floatNumberTextbox_RedGain_LostFocus);
            floatNumberTextbox_GreenGain.LostFocus += new EventHandler(floatNumberTextbox_GreenGain_LostFocus);
            floatNumberTextbox_BlueGain.LostFocus += new EventHandler(floatNumberTextbox_BlueGain_LostFocus);
            UpdataUIData();
        }

        /// <summary>
        /// Resets all three channels to the single default step read from the chip configuration.
        /// The gray depth and gamma defaults that come with it are read but not applied here. It
        /// always returns true.
        /// </summary>
        private bool GetDefaulCurrentGainStep(ChipType getChipType)
        {
            int defaultStepIndex = 0;
            int defaultGrayDepth = 0;
            float defaultGamma = 0;

            // 从配置文件获取芯片默认参数设置
            _extendProperty.GetDefaultGain(out defaultStepIndex, out defaultGrayDepth, out defaultGamma);

            _colorTempBrightInfo.RedGain = (byte)defaultStepIndex;
            _colorTempBrightInfo.GreenGain = (byte)defaultStepIndex;
            _colorTempBrightInfo.BlueGain = (byte)defaultStepIndex;
            // Setting Value does not raise Scroll, so the handlers are called directly below to
            // refresh the text boxes and _sendGainInfo.
            hScrollBar_RGain.Value = (byte)defaultStepIndex;
            hScrollBar_GGain.Value = (byte)defaultStepIndex;
            hScrollBar_BGain.Value = (byte)defaultStepIndex;
            // Update LedColorTemperature, do NOT send data to sender.
            hScrollBar_RGain_Scroll(null, null);
            hScrollBar_GGain_Scroll(null, null);
            hScrollBar_BGain_Scroll(null, null);

            return true;
        }

        /// <summary>
        /// Does nothing until _extendProperty is set; otherwise it passes the stored register gains
        /// to UpdateGain.
        /// </summary>
        private void UpdataUIData()
        {
            if (null != _extendProperty)
            {
                UpdateGain(_extendProperty.GRGBExtendProperty.RedGain, _extendProperty.GRGBExtendProperty.GreenGain, _extendProperty.GRGBExtendProperty.BlueGain);

            }
        }

        #region 更新UI界面
        /// <summary>
        /// 更新RGB的Gain值
        /// </summary>
        private void UpdateGain(byte redGain, byte greenGain, byte blueGain)
        {
            // Each stored gain is converted by GetStepCurrentGain into a step index for its
            // scrollbar; the fRes output is received but not read.
            int gainIndex = 0;
            float fRes = 0;

            // Update RGN value in show-gain-textbox and upscroll
            _extendProperty.GetStepCurrentGain(redGain, out gainIndex, out  fRes);

            // The channels are placed and refreshed in turn. With checkBox_GainSynchronous
            // checked, each refresh copies that channel's step to all three bars, so after the
            // blue call all three show the blue step.
            hScrollBar_RGain.Value = gainIndex;
            hScrollBar_RGain_Scroll(null, null);

            _extendProperty.GetStepCurrentGain(greenGain, out gainIndex, out fRes);

            hScrollBar_GGain.Value = gainIndex;
            hScrollBar_GGain_Scroll(null, null);

            _extendProperty.GetStepCurrentGain(blueGain, out gainIndex, out fRes);

            hScrollBar_BGain.Value = gainIndex;
            hScrollBar_BGain_Scroll(null, null);
        }
        #endregion

        #region 颜色调控
        /// <summary>
        /// Also called directly from code with null arguments; it only refreshes the text and
        /// cached gain data through CaculateShowAndSendGainInfo.
        /// </summary>
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (CaculateShowAndSendGainInfo((byte)hScrollBar_RGain.Value) == false)
            {
                return;
            }
            if (_isSendData == true)
            {
            }
        }

        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (CaculateShowAndSendGainInfo((byte)hScrollBar_GGain.Value) == false)
            {
                return;
            }
            if (_isSendData == true)
            {
            }
        }

        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (CaculateShowAndSendGainInfo((byte)hScrollBar_BGain.Value) == false)
            {
                return;
            }
            if (_isSendData == true)
            {
            }
        }

        private void floatNumberTextbox_RedGain_TextChanged(object sender, EventArgs e)
        {
            // One flag is shared by all three gain text boxes. It records that some box was edited
            // since a value was last applied.
            _textValueIsChanged = true;
        }

        /// <summary>
        /// Neither argument is read, which lets LostFocus call this with nulls. The typed
        /// percentage is mapped to a step and placed on the bar. The Scroll handler then rewrites
        /// the text with that step's exact value.
        /// </summary>
        private void floatNumberTextbox_RedGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte currentStepIndex = 0;
            float fRes = 0;
            if (GetGainStepBySetting(floatNumberTextbox_RedGain.Text, fRes, out currentStepIndex) == false)
            {
                return;
            }
            hScrollBar_RGain.Value = currentStepIndex;
            // hScrollBar_RGain_Scroll simulation
            hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, currentStepIndex));
        }

        private void floatNumberTextbox_RedGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged)
            {
                // The flag is cleared first, so a second LostFocus without further typing does
                // nothing.
                _textValueIsChanged = !_textValueIsChanged;
                floatNumberTextbox_RedGain_EnterKeyDownEvent(null, null);
            }
        }

        private void floatNumberTextbox_GreenGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        /// <summary>
        /// Same flow as the red handler, applied to the green bar and text box.
        /// </summary>
        private void floatNumberTextbox_GreenGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte currentStepIndex = 0;
            float fRes = 0;
            if (GetGainStepBySetting(floatNumberTextbox_GreenGain.Text, fRes, out currentStepIndex) == false)
            {
                return;
            }
            hScrollBar_GGain.Value = currentStepIndex;
            // hScrollBar_GGain_Scroll simulation
            hScrollBar_GGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, currentStepIndex));
        }

        private void floatNumberTextbox_GreenGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged)
            {
                _textValueIsChanged = !_textValueIsChanged;
                floatNumberTextbox_GreenGain_EnterKeyDownEvent(null, null);
            }
        }

        private void floatNumberTextbox_BlueGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        /// <summary>
        /// Same flow as the red handler, applied to the blue bar and text box.
        /// </summary>
        private void floatNumberTextbox_BlueGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte currentStepIndex = 0;
            float fRes = 0;
            if (GetGainStepBySetting(floatNumberTextbox_BlueGain.Text, fRes, out currentStepIndex) == false)
            {
                return;
            }
            hScrollBar_BGain.Value = currentStepIndex;

            // hScrollBar_BGain_Scroll simulation
            hScrollBar_BGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, currentStepIndex));
        }

        private void floatNumberTextbox_BlueGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged)
            {
                _textValueIsChanged = !_textValueIsChanged;
                floatNumberTextbox_BlueGain_EnterKeyDownEvent(null, null);
            }
        }
        private void crystalButton_DefaultCurrent_Click(object sender, EventArgs e)
        {
            // refresh default gain current in ColorTemperature
            GetDefaulCurrentGainStep(_scanBdProp.StandardLedModuleProp.DriverChipType);
        }

        /// <summary>
        /// 计算并显示颜色调整，准备调控完成以后的发送
        /// </summary>
        /// <param name="operHcrollBarValue"></param>
        /// <returns></returns>
        private bool CaculateShowAndSendGainInfo(byte operHcrollBarValue)
        {
            // redResValue, greenResValue and blueResValue stay zero; they only fill the resistance
            // parameter of GetShowAndSendCurrentGain.
            float showCurrent = 0;
            string strDisplay = "";
            float redResValue = 0;
            float greenResValue = 0;
            float blueResValue = 0;

            // Step 1. 使同步
            if (checkBox_GainSynchronous.Checked)
            {
                // In synchronous mode the operated bar's step is copied to all three bars before
                // any channel is computed, so every channel uses the same step.
                hScrollBar_RGain.Value = operHcrollBarValue;
                hScrollBar_GGain.Value = operHcrollBarValue;
                hScrollBar_BGain.Value = operHcrollBarValue;
            }

            // Step 2. 计算Red Gain调整数据，并显示
            if (GetShowAndSendCurrentGain(hScrollBar_RGain.Value, redResValue, out showCurrent, out _sendGainInfo.RedGain) == false)
            {
                // With no chip table loaded the method stops at red, leaving all text boxes and
                // _colorTempBrightInfo unchanged.
                return false;
            }
            // The text shows the gain as a percentage. The register value for sending has already
            // gone into the matching _sendGainInfo field through the out argument.
            strDisplay = GetCurrentDisplayStr(showCurrent);
            floatNumberTextbox_RedGain.Text = strDisplay;

            // Step 3. 计算Green Gain调整数据，并显示
            if (GetShowAndSendCurrentGain(hScrollBar_GGain.Value, greenResValue, out showCurrent, out _sendGainInfo.GreenGain) == false)
            {
                return false;
            }
            strDisplay = GetCurrentDisplayStr(showCurrent);
            floatNumberTextbox_GreenGain.Text = strDisplay;

            // Step 4. 计算Blue Gain调整数据，并显示
            if (GetShowAndSendCurrentGain(hScrollBar_BGain.Value, blueResValue, out showCurrent, out _sendGainInfo.BlueGain) == false)
            {
                return false;
            }
            strDisplay = GetCurrentDisplayStr(showCurrent);
            floatNumberTextbox_BlueGain.Text = strDisplay;
            // VRedGain mirrors RedGain.
            _sendGainInfo.VRedGain = _sendGainInfo.RedGain;

            // Note, Update及时内存属性数据。
            _colorTempBrightInfo.RedGain = (byte)hScrollBar_RGain.Value;
            _colorTempBrightInfo.GreenGain = (byte)hScrollBar_GGain.Value;
            _colorTempBrightInfo.BlueGain = (byte)hScrollBar_BGain.Value;
            return true;
        }

        private string GetCurrentDisplayStr(float fCurrentGain)
        {
            // The result is the gain times 100 with two decimals, so 0.5 shows as "50.00".
            // Formatting follows the current culture, as does Convert.ToSingle in
            // GetGainStepBySetting.
            string strDisplay = fCurrentGain.ToString();
            strDisplay = (fCurrentGain * 100).ToString("f2");

            return strDisplay;
        }

        /// <summary>
        ///  R\G\B gain current values by scrollbar value
        /// </summary>
        /// <param name="scrollValue">scorllbar value</param>
        /// <param name="resistanceValue">resistance value of RExtI</param>
        /// <param name="showValue">show value of current gain in textbox</param>
        /// <param name="sendValue">send value of gain to sender</param>
        /// <returns></returns>
        private bool GetShowAndSendCurrentGain(int scrollValue, float resistanceValue, out float showValue, out ushort sendValue)
        {
            // Both outputs are zeroed first, so the method can return false cleanly when no chip
            // table is loaded.
            showValue = 0;
            sendValue = 0;

            if (null == _curDisplayChipInfo)
            {
                return false;
            }

            // The clamped step is a key into GainStepMapping. CurrentGain is the fraction shown as
            // a percentage, and RegistorValue is the value sent, narrowed to ushort.
            int index = GetGainStepFromList(scrollValue);

            showValue = _curDisplayChipInfo.GainStepMapping[index].CurrentGain;    // Show
            sendValue = (ushort)_curDisplayChipInfo.GainStepMapping[index].RegistorValue;   // Send to sender

            return true;
        }
        /// <summary>
        /// 通过颜色调整的拖动条(scrollbar)值获取当前step
        /// </summary>
        /// <param name="scrollBarValue"></param>
        /// <returns></returns>
        private int GetGainStepFromList(int scrollBarValue)
        {
            // Returns step 0 when no chip table is loaded.
            if (_curDisplayChipInfo == null)
            {
                return 0;
            }
            // Steps at or past the table end are clamped to the last step: with TotalStep 64, a
            // bar value of 70 becomes 63. Values below zero pass through unchanged.
            if (scrollBarValue >= _curDisplayChipInfo.TotalStep)
            {
                scrollBarValue = _curDisplayChipInfo.TotalStep - 1;
            }
            return scrollBarValue;
        }

        /// <summary>
        ///  R/G/B gain current by textbox setting value
        /// </summary>
        /// <param name="setCurrent">current of textbox</param>
        /// <param name="resistanceValue">resistance value of RExtl(UI)</param>
        /// <param name="currentStepIndex">GainCurrent index(GainCurrent array) after comparison</param>
        /// <returns></returns>
        private bool GetGainStepBySetting(string setCurrent, float resistanceValue, out byte currentStepIndex)
        {
            currentStepIndex = 0;
            // Empty text shows a format message and returns false, so the bar is left alone. The
            // message comes from the language table when an InputDataFormat entry exists, and from
            // the built-in text otherwise.
            if (setCurrent == "")
            {
                string content = "";
                if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out content))
                {
                    content = @"格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, content, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }
            // Non-numeric text makes Convert.ToSingle throw a FormatException, which this method
            // does not catch. The conversion uses the current culture.
            float setc = Convert.ToSingle(setCurrent);

            //计算输入颜色值对应的电流值
            float operTemp = 0f;
            // Undoes the percentage scale used for display, so "56" becomes 0.56 for comparison
            // with CurrentGain.
            operTemp = setc / 100;

            var gainStepList = _curDisplayChipInfo.GainStepMapping;
            // The loop relies on the mapping keys being steps 0 to Count-1 in ascending order,
            // since it looks up step + 1 and compares against Count - 1.
            foreach (int step in gainStepList.Keys)
            {
                RegistorGainMapping curinfo = gainStepList[step];
                RegistorGainMapping nextinfo = new RegistorGainMapping();
                if (step < gainStepList.Count - 1)
                {
                    nextinfo = gainStepList[step + 1];
                }
                // Returns this step when there is an exact match, when this is the last step
                // whatever the value, or at step 0 when the value is below the first gain. The
                // default nextinfo is never compared, because the last step always returns here.
                if (!(operTemp != curinfo.CurrentGain && step != gainStepList.Count - 1) ||
                    (step == 0 && operTemp < curinfo.CurrentGain))
                {
                    currentStepIndex = (byte)step;
                    return true;
                }

                // Between two steps the nearer one wins, and a tie goes to the upper step. With
                // 0.50 at step 3 and 0.60 at step 4, the value 0.56 is 0.06 and 0.04 away, so step
                // 4 is chosen.
                if (operTemp > curinfo.CurrentGain && operTemp < nextinfo.CurrentGain)
                {
                    int index = Math.Abs(curinfo.CurrentGain - operTemp) < Math.Abs(nextinfo.CurrentGain - operTemp) ? step : step + 1;
                    currentStepIndex = (byte)index;
                    return true;
                }
            }
            //没有符合项

            return true;
        }
        #endregion

        private void checkBox_Gain_CheckedChanged(object sender, EventArgs e)
        {
            groupBox_Gain.Visible = checkBox_Gain.Checked;
        }

        private void checkBox_GainSynchronous_CheckedChanged(object sender, EventArgs e)
        {
            // Turning synchronization on copies the red step to green and blue by running the red
            // Scroll handler. Turning it off leaves the bars as they are.
            if (checkBox_GainSynchronous.Checked)
            {
                hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_RGain.Value));
            }
        }

        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            string strcaption = GetLangControlText(this.LanguageTable, ("MessageBoxContent"), ("恢复默认值?"));
            DialogResult dr = CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strcaption, "", MessageBoxButtons.OKCancel, MessageBoxIconType.Question);
            // Nothing is reset unless the user confirms with OK.
            if (dr == DialogResult.OK)
            {
                AllowSenderSingleRidge(null);

                _extendProperty.SetChipRegisterDefaultValue();

                // Register defaults are applied first. ResetScanBdPropData then puts back the
                // sub-field, gray depth and scan type held by this control, so those values
                // survive the reset.
                ResetScanBdPropData();

                // set gainInfo
                _extendProperty.CurrentGainStepInfo = _curDisplayChipInfo;

                // This replaces the gray depth just restored from _grayDepth with the one on
                // ScanBdProp.
                _extendProperty.GrayDepth = ScanBdProp.GrayDepth;

                _scanBdProp.ChipPropey = _extendProperty;
                // The extended property is stored on _scanBdProp and then copied into the object
                // that ScanBdProp.ChipPropey returns as the MBI5759B type.
                SyveTra.GigabitSystem.ChipDataClass.ChipMBI5759BExtendProperty temp = ScanBdProp.ChipPropey as SyveTra.GigabitSystem.ChipDataClass.ChipMBI5759BExtendProperty;
                _extendProperty.CopyTo(temp);

                // The mode flag follows the active tab. Tab 0 rebuilds the ordinary UI and clears
                // IsAdvancedMode; any other tab rebuilds the advanced UI and sets it.
                if (this.tabControl.SelectedIndex == 0)
                {
                    GetOrdinaryUI(_extendProperty);
                    _extendProperty.IsAdvancedMode = false;
                }
                else
                {
                    GetSeniorUI(_extendProperty);
                    _extendProperty.IsAdvancedMode = true;
                }
                byte[] gammaTable = null;

                int[] gammaArray;
                // One curve is built and copied into all three colour tables, and each table is
                // then written to its temporary gamma file. If the curve cannot be built, the
                // tables and files are left as they were and _gammaTable becomes null.
                if (GenerateGammaTable(_scanBdProp, HDEnableMode.HD_ENABLE_MODE_5, out gammaArray))
                {
                    //Gamma
                    gammaTable = GammaTableInfo.GetGammaTableValue(gammaArray);

                    // Array.Copy throws if a colour table is shorter than the generated table.
                    Array.Copy(gammaTable, _scanBdProp.RedGammaTable, gammaTable.Length);
                    Array.Copy(gammaTable, _scanBdProp.GreenGammaTable, gammaTable.Length);
                    Array.Copy(gammaTable, _scanBdProp.BlueGammaTable, gammaTable.Length);

                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, _scanBdProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, _scanBdProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, _scanBdProp.BlueGammaTable, true);
                }
                _gammaTable = gammaTable;

                InitialPopButton();
            }
        }

        /// <summary>
        /// Builds the gamma curve from the board's gamma value, gray depth and low and high gray
        /// limits, sized for the given HD enable mode. It returns false if the curve calculation
        /// throws.
        /// </summary>
        public bool GenerateGammaTable(ScanBoardProperty scanBoardProp, HDEnableMode hDEnable, out  int[] gammaArray)
        {
            bool bGammaFlag = false;
            bool bGammaMode = false;
            bool IsSGM = false;

            byte nLogicGammaBackup =28; //默认值
            // The default of 28 is replaced by the converted gamma and is used again only when the
            // result falls outside 10 to 40, which is gamma 1.0 to 4.0 after division by 10.
            nLogicGammaBackup = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out bGammaFlag, out bGammaMode, out IsSGM);
            if (nLogicGammaBackup < 10 || nLogicGammaBackup > 40)
            {
                nLogicGammaBackup = 28;
            }

            int nLogicGammaLength = CustomTransform.GetGammaTableLenghtByHDEnableMode(hDEnable);
            // The array allocated here has the length that GetGammaTableLenghtByHDEnableMode
            // returns. When CountGammaCurve succeeds, its out parameter supplies the returned
            // array.
            gammaArray = new int[nLogicGammaLength];
            try
            {
                GammaTableInfo.CountGammaCurve(out gammaArray,
                           nLogicGammaBackup / 10.0,//2.8=28
                           scanBoardProp.GrayDepth,
                           1.0,
                           IsSGM,
                           bGammaMode,
                           scanBoardProp.LowGrayQuery,/*L_GS_MIN*/
                           scanBoardProp.GrayRealize,/*R_GS_MAX*/
                           255 * 256,
                           nLogicGammaLength
                           );
                return true;
            }
            catch (Exception)
            {
                // Any exception from the curve calculation is reported as false.
                return false;
            }

        }

        private void numericUpDown__DLLMode_ValueChanged(object sender, EventArgs e)
        {

            updataDllUI();
        }

        private void updataDllUI()
        {

        }

        private void checkBox_dllmode_CheckedChanged(object sender, EventArgs e)
        {
            updataDllUI();

        }
        private void ResetScanBdPropData()
        {
            // Copies this control's sub-field, gray depth and scan type onto _extendProperty. The
            // default-value handler calls it right after register defaults are applied.
            _extendProperty.subField = this._subField;
            _extendProperty.GrayDepth = this._grayDepth;
            _extendProperty.ScanType = this._scantype;
        }

        /// <summary>
        /// Disposes the designer's components container when disposing explicitly, then lets the
        /// base class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
