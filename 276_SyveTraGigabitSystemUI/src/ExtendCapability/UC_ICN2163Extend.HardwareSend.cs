/*
 * Sends this ICN2163 extension panel's settings to the hardware and reacts to the replies.
 * Pressing the set-config button starts a chain of broadcast writes. CompleteRequestDealing is the
 * completion callback of every request here: it checks the tag of each finished request and sends
 * the next one, in the order SetGainConfig, SetConfigRegister, SendRemoveDeadPixels,
 * BackGainConfig, where the last writes back the gains saved in the gainInfo field. The dead-pixel
 * flag is kept in ScanBdProp, its chip property and _extendProperty. Both the checkbox handler and
 * the chain set or clear bit 7 of the mask bytes according to ScanBdProp.IsStarSwipPoint. The
 * enhanced-mode buttons and checkbox send their own request and mark the chosen level with a
 * Groove border, which GetEnhancedMode later reads when it builds the gains.
 */
using Nova.Control;
using Nova.Control.Button;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using SyveTra.GigabitSystem.ChipCommon;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Windows.Forms;
using System;
using System.Windows.Forms;
using static SyveTra.GigabitSystem.Common.ChipRegistorConfigFactory;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// 显示ICN2163芯片扩展
    /// </summary>
    public partial class UC_ICN2163Extend : UserControl
    {
        /// <summary>
        /// Turns the typed red gain into a scroll step and applies it to the red scrollbar; if
        /// GetGainStepBySetting returns false the text is ignored and the scrollbar keeps its
        /// value.
        /// </summary>
        private void floatNumberTextbox_RedGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int step1 = 0;
            int step = 0;
            bool result = GetGainStepBySetting(this.floatNumberTextbox_RedGain.Text, step, out step1);
            if (!result)
            {
                return;
            }
            // Setting Value alone does not raise the Scroll event, so the scroll handler is called
            // directly with an EndScroll event that carries the new step, as if the user had
            // finished dragging.
            hScrollBar_RGain.Value = step1;
            hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, step1));
        }

        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // All three copies of the dead-pixel flag are updated before sending, because the
            // SetGainConfig step of the chain reads ScanBdProp.IsStarSwipPoint to decide the mask
            // bits it sends next.
            ScanBdProp.IsStarSwipPoint = this.checkBox_SetConfig.Checked;
            ((Chip2163ExtendPropety)ScanBdProp.ChipPropey).FailureLEDElimination = this.checkBox_SetConfig.Checked;
            _extendProperty.FailureLEDElimination = this.checkBox_SetConfig.Checked;
            // The button stays off until CompleteRequestDealing ends the chain or reports a
            // failure, or is turned back on at once when no server proxy is connected.
            this.crystalButton_SetConfig.Enabled = false;
            // This only sends the first request; the remaining steps are sent from
            // CompleteRequestDealing as each reply arrives.
            SendDataToHW();
            if (_serverProxy == null)
            {
                this.crystalButton_SetConfig.Enabled = true;
            }
        }
        #region Cabinet数据操作

        /// <summary>
        /// Builds and sends the first request of the set-config chain. It returns at once when
        /// there is no server proxy but a port is selected. With neither a proxy nor a port it
        /// still builds the request, and the null-conditional send at the end then sends nothing.
        /// </summary>
        private void SendDataToHW()
        {
            if (_serverProxy == null && this.SelectedPortName != null)
            {
                return;
            }

            // 获取需要设置的配置寄存器
            ChipRegistorConfigBase chipConfig = GetChipRegistorConfig(ScanBdProp);
            // GetMaskSpecialReg fills the fourmask field, which keeps its original bytes.
            // fourmasksend is a copy of it with bit 7 set at indexes 3, 5, 7 and 9. For example,
            // 0x12 at index 3 becomes 0x92 in the copy, and 0x92 stays 0x92. The mask needs at
            // least ten bytes.
            chipConfig.GetMaskSpecialReg(out fourmask);
            fourmasksend = new byte[fourmask.Length];
            Array.Copy(fourmask, fourmasksend, fourmask.Length);
            fourmasksend[3] = (byte)(fourmask[3] | 0x80);
            fourmasksend[5] = (byte)(fourmask[5] | 0x80);
            fourmasksend[7] = (byte)(fourmask[7] | 0x80);
            fourmasksend[9] = (byte)(fourmask[9] | 0x80);

             // gainInfo takes the gains before enhanced mode can replace them, so the last step of
             // the chain can write the user's own gains back. IsOpenGainInfo follows the
             // enhanced-mode checkbox, not the panel state.
             gainInfo = new CurrentRamGainInfo();
            gainInfo.RedGain = chipConfig.RedGain;
            gainInfo.GreenGain = chipConfig.GreenGain;
            gainInfo.BlueGain = chipConfig.BlueGain;
            gainInfo.IsOpenGainInfo = checkBox_EnableEnhancedMode.Checked;
            if (gainInfo.IsOpenGainInfo)
            {
                // GetEnhancedMode changes chipConfig in place and returns the same object; the
                // gain values already copied into gainInfo stay as they were.
                chipConfig = GetEnhancedMode(chipConfig);
            }

            // 转成字节数组
            byte[] dataRegisters = chipConfig.ToBytesSecondReg();

            // 发送修改配置寄存器命令
            PackageRequestWriteData request;
            request = TGProtocolParser.SetConfigRegisterWrite3(SelectedPortName,
                                                           SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                           SystemAddress.PORT_BROADCAST_ADDRESS,
                                                           SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                           CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                           "SetGainConfig",
                                                           false,
                                                           dataRegisters,
                                                           null,
                                                           CompleteRequestDealing);
            // The saved gains travel with the request as its UserToken, although the later steps
            // of the chain read them from the gainInfo field.
            request.UserToken = gainInfo;
            this._serverProxy?.SendRequestWriteData(request);
        }

        /// <summary>
        /// Only forwards to SendClearBedPoint.
        /// </summary>
        private void StartClearBedPoint(byte[] data, string tag)
        {
            SendClearBedPoint(data, tag);
        }

        private void SendClearBedPoint(byte[] data, string tag)
        {
            byte[] sendSpecalData = new byte[6];
            // Sends the six bytes at indexes 3 to 8 of data, so data needs at least nine bytes or
            // Array.Copy throws. The reply reaches CompleteRequestDealing under the caller's tag.
            // On success it leads to a further step only if that tag is one of the chain's tags;
            // on failure it takes the failure branch unless the tag is EnhancedMode2053.
            Array.Copy(data, 3, sendSpecalData, 0, sendSpecalData.Length);

            PackageRequestWriteData request;
            request = TGProtocolParser.SetConfigSpecialRegisterWrite(SelectedPortName,
                                                          SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                          SystemAddress.PORT_BROADCAST_ADDRESS,
                                                          SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                          CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                          tag,
                                                          false,
                                                          sendSpecalData,
                                                          null,
                                                          CompleteRequestDealing);
            // Unlike SendDataToHW, this sender and the ones below call _serverProxy without a null
            // check, so they need a connected proxy.
            _serverProxy.SendRequestWriteData(request);
        }

        private void SendData(byte[] data, string tag)
        {
            PackageRequestWriteData request;
            // Writes data to the configuration register under the given tag; the chain uses it for
            // the SetConfigRegister step, which carries the dead-pixel enable bits.
            request = TGProtocolParser.SetConfigRegister(SelectedPortName,
                                                          SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                          SystemAddress.PORT_BROADCAST_ADDRESS,
                                                          SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                          CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                          tag,
                                                          false,
                                                          data,
                                                          null,
                                                          CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(request);
        }

        private void SendRemoveDeadPixels()
        {
            // The 32-bit address is split into its high and low 16 bits: 0x0100009E gives a
            // deviceCode of 0x0100 and an address of 0x009E. One byte, 0x02, is written there, and
            // the reply comes back tagged SendRemoveDeadPixels.
            int tempAddress = 0x0100009E;
            byte[] data = { 0x02 };
            ushort deviceCode = (ushort)(tempAddress >> 16);
            ushort address = (ushort)tempAddress;
            PackageRequestWriteData request = new PackageRequestWriteData(SelectedPortName,
                                                    254,
                                                    255,
                                                    1,
                                                    255,
                                                    0xffff,
                                                    deviceCode,
                                                    address,
                                                    0,
                                                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                    "SendRemoveDeadPixels",
                                                    false,
                                                    data,
                                                    data.Length,
                                                    null,
                                                    CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 响应接收的数据发送消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            try
            {
                // Replies can arrive off the UI thread. In that case the else branch runs this
                // method again through Invoke, which blocks the calling thread until the UI thread
                // has finished it, so message boxes and the button are only touched on the UI
                // thread.
                if (!this.InvokeRequired)
                {
                    string setinfo = string.Empty;
                    // A step counts as successful only when the acknowledge code is zero, the
                    // communication succeeded and the package result is ok; any other reply goes
                    // to the failure branch below.
                    if ((e.Request.AckCode == 0) && (e.Request.CommResult == CommResults.Success) && (e.Request.PackResult == PackageResults.ok))
                    {
                        // The tag tells which step has just finished, and each branch sends the
                        // next step. A successful reply whose tag matches none of these branches,
                        // such as EnhancedMode2053, does nothing.
                        if (e.Request.Tag == "SetGainConfig")
                        {
                            // Bit 7 of mask bytes 4, 6, 8 and 10 is cleared or set according to
                            // IsStarSwipPoint: 0x85 becomes 0x05 when the flag is off, and 0x05
                            // becomes 0x85 when it is on. All other bytes are sent as GetMask
                            // returned them.
                            byte[] dataRegisters;
                            //获取默认去坏点值
                            var result = GetChipRegistorConfig(ScanBdProp).GetMask(out dataRegisters);
                            //如果未开启Star去坏点，清除使能标志位
                            if (!ScanBdProp.IsStarSwipPoint)
                            {
                                dataRegisters[4] = (byte)(dataRegisters[4] & 0x7F);
                                dataRegisters[6] = (byte)(dataRegisters[6] & 0x7F);
                                dataRegisters[8] = (byte)(dataRegisters[8] & 0x7F);
                                dataRegisters[10] = (byte)(dataRegisters[10] & 0x7F);
                            }
                            else
                            {
                                dataRegisters[4] = (byte)(dataRegisters[4] | 0x80);
                                dataRegisters[6] = (byte)(dataRegisters[6] | 0x80);
                                dataRegisters[8] = (byte)(dataRegisters[8] | 0x80);
                                dataRegisters[10] = (byte)(dataRegisters[10] | 0x80);
                            }

                            //发送使能
                            SendData(dataRegisters, "SetConfigRegister");

                        }
                        else if (e.Request.Tag == "SetConfigRegister")
                        {
                            // Pauses before the dead-pixel command is sent. The next step pauses
                            // longer before the gains are written back.
                            CustomTransform.Delay(500, 20);
                            //去除特殊的坏点 !!
                            SendRemoveDeadPixels();
                        }
                        else if (e.Request.Tag == "SendRemoveDeadPixels")
                        {
                            CustomTransform.Delay(1000, 20);

                            // A fresh config is read from ScanBdProp and given the gains saved in
                            // gainInfo. This write therefore restores the user's gains even if
                            // SetGainConfig sent the enhanced-mode levels.
                            ChipRegistorConfigBase chipConfig = GetChipRegistorConfig(ScanBdProp);
                            chipConfig.RedGain = gainInfo.RedGain;
                            chipConfig.GreenGain = gainInfo.GreenGain;
                            chipConfig.BlueGain = gainInfo.BlueGain;
                            byte[] dataRegisters = chipConfig.ToBytesSecondReg();

                            PackageRequestWriteData requestTemp;
                            requestTemp = TGProtocolParser.SetConfigRegisterWrite3(SelectedPortName,
                                                                           SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                           SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                           SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                          CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                           "BackGainConfig",
                                                                           false,
                                                                           dataRegisters,
                                                                           null,
                                                                           CompleteRequestDealing);
                            this._serverProxy.SendRequestWriteData(requestTemp);
                        }
                        else if (e.Request.Tag == "BackGainConfig")
                        {
                            // The success text comes from the language table when the key is
                            // found; otherwise the built-in fallback text is shown.
                            if (!CustomTransform.GetLanguageString(@"SetDataSuccessd", this._hsTable, out setinfo))
                               setinfo = "去除成功！";
                            CustomMessageBox.ShowCustomMessageBox(this.ParentForm, setinfo, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                            // The button is re-enabled when the chain ends successfully.
                            this.crystalButton_SetConfig.Enabled = true;
                        }
                    }
                    else if (e.Request.Tag != "EnhancedMode2053")
                    {

                        // Every failed reply except one tagged EnhancedMode2053 lands here,
                        // including replies to requests sent with other tags, so a failed
                        // enhanced-mode request is dropped without a message. Before the failure
                        // is reported, DeadPixels.SendRemoveDeadPixels is called with the current
                        // port and proxy.
                        DeadPixels.SendRemoveDeadPixels(this.SelectedPortName, _serverProxy);
                        if (!CustomTransform.GetLanguageString(@"SetDataFault", this._hsTable, out setinfo))
                            setinfo = "去除失败！";
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, setinfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                        // The button is re-enabled when a step of the chain fails.
                        this.crystalButton_SetConfig.Enabled = true;
                    }
                }
                else
                {
                    // The method is wrapped in a delegate so that Invoke can run this same handler
                    // on the UI thread with the original sender and arguments.
                    CompletePackageRequestEventHandler methodInvoker = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                    Invoke(methodInvoker, new object[] { sender, e });
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged. On the UI thread the failure is also reported and the
                // button is re-enabled.
                SystemLogCtrl.Error("发送去坏点过程出现异常" + ex.ToString());
                if (!this.InvokeRequired)
                {
                    string failinfo;
                    if (!CustomTransform.GetLanguageString(@"SetDataFault", this._hsTable, out failinfo))
                        failinfo = "去除失败！";
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, failinfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    this.crystalButton_SetConfig.Enabled = true;
                }
            }
        }
        #endregion


        /// <summary>
        /// Applies the dead-pixel checkbox at once. It updates the three flags, copies the
        /// extension property into the chip property, recomputes the mask with the same bit-7 rule
        /// the chain uses, shows the mask in the register textboxes in advanced mode, and passes
        /// the checked state to _badPointEnToHW.
        /// </summary>
        private void checkBox_SetConfig_CheckedChanged(object sender, EventArgs e)
        {
            this.label_Prompt.Visible = checkBox_SetConfig.Checked;
            ScanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;
            ((Chip2163ExtendPropety)ScanBdProp.ChipPropey).FailureLEDElimination = checkBox_SetConfig.Checked;
            _extendProperty.FailureLEDElimination = checkBox_SetConfig.Checked;

            this.ExtendProperty.CopyTo(((Chip2163ExtendPropety)ScanBdProp.ChipPropey));
            // IsStarSwipPoint was set above, before GetMask runs, so the bit-7 branch below
            // follows the new checkbox state rather than the old one.
            byte[] dataRegisters;
            //获取默认去坏点值  
            var result = GetChipRegistorConfig(ScanBdProp).GetMask(out dataRegisters);
            //如果未开启Star去坏点，清除使能标志位
            if (!ScanBdProp.IsStarSwipPoint)
            {
                dataRegisters[4] = (byte)(dataRegisters[4] & 0x7F);
                dataRegisters[6] = (byte)(dataRegisters[6] & 0x7F);
                dataRegisters[8] = (byte)(dataRegisters[8] & 0x7F);
                dataRegisters[10] = (byte)(dataRegisters[10] & 0x7F);
            }
            else
            {
                dataRegisters[4] = (byte)(dataRegisters[4] | 0x80);
                dataRegisters[6] = (byte)(dataRegisters[6] | 0x80);
                dataRegisters[8] = (byte)(dataRegisters[8] | 0x80);
                dataRegisters[10] = (byte)(dataRegisters[10] | 0x80);
            }

            //更新寄存器信息
            if (_extendProperty.IsAdvancedMode)
            {
                // The textboxes are refreshed only in advanced mode; the hardware call after this
                // runs either way.
                UpdateFirstRegData(dataRegisters);
            }
            _badPointEnToHW.SetBadPointEnToHW(checkBox_SetConfig.Checked);

        }

        /// <summary>
        /// Shows mask bytes 3 to 8 in the six register textboxes as two-digit lowercase hex, so
        /// 0x8A is shown as 8a. The even indexes 4, 6 and 8 go to the high registers; these are the
        /// bytes whose bit 7 the callers adjust. Nothing is written when the array is null or any
        /// of the six boxes is empty, and the array needs at least nine bytes.
        /// </summary>
        private void UpdateFirstRegData(byte[] firstRegData)
        {
            if (firstRegData == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(textBox_redLowReg.Text) || string.IsNullOrEmpty(textBox_greenLowReg.Text) ||
                string.IsNullOrEmpty(textBox_blueLowReg.Text) || string.IsNullOrEmpty(textBox_redHighReg.Text) ||
                string.IsNullOrEmpty(textBox_greenHighReg.Text) || string.IsNullOrEmpty(textBox_blueHighReg.Text) || firstRegData == null)
            {
                return;
            }
            //设置第1个寄存器值

            this.textBox_redHighReg.Text = firstRegData[4].ToString("x2");
            this.textBox_redLowReg.Text = firstRegData[3].ToString("x2");
            this.textBox_greenHighReg.Text = firstRegData[6].ToString("x2");
            this.textBox_greenLowReg.Text = firstRegData[5].ToString("x2");
            this.textBox_blueHighReg.Text = firstRegData[8].ToString("x2");
            this.textBox_blueLowReg.Text = firstRegData[7].ToString("x2");
        }
        /// <summary>
        /// Sets all three channel gains to one step derived from the selected level: 20.00, 39.84,
        /// 60.16 or 79.69. The fourth level applies whenever none of the first three buttons shows
        /// the Groove border.
        /// </summary>
        private ChipRegistorConfigBase GetEnhancedMode(ChipRegistorConfigBase info)
        {
            // The selected level is turned into one step by GetGainStepBySetting and copied to
            // red, green and blue alike. The step is cast to ushort without a range check, and the
            // boolean result of GetGainStepBySetting is not checked.
            if (panel_EnhancedMode.Visible)
            {
                if (crystalButton_EnhancedMode1.ButtonBorderStyle == ButtonBorderStyleType.Groove)
                {
                    float f1 = 20.00f;
                    int step1 = 0;
                    float f2 = 0.00f;
                    GetGainStepBySetting(f1.ToString(), f2, out step1);
                    info.RedGain = (ushort)step1;
                    info.GreenGain = (ushort)step1;
                    info.BlueGain = (ushort)step1;
                }
                else if (crystalButton_EnhancedMode2.ButtonBorderStyle == ButtonBorderStyleType.Groove)
                {
                    float f1 = 39.84f;
                    int step1 = 0;
                    float f2 = 0.00f;
                    GetGainStepBySetting(f1.ToString(), f2, out step1);
                    info.RedGain = (ushort)step1;
                    info.GreenGain = (ushort)step1;
                    info.BlueGain = (ushort)step1;
                }
                else if (crystalButton_EnhancedMode3.ButtonBorderStyle == ButtonBorderStyleType.Groove)
                {
                    float f1 = 60.16f;
                    int step1 = 0;
                    float f2 = 0.00f;
                    GetGainStepBySetting(f1.ToString(), f2, out step1);
                    info.RedGain = (ushort)step1;
                    info.GreenGain = (ushort)step1;
                    info.BlueGain = (ushort)step1;
                }
                else
                {
                    float f1 = 79.69f;
                    int step1 = 0;
                    float f2 = 0.00f;
                    GetGainStepBySetting(f1.ToString(), f2, out step1);
                    info.RedGain = (ushort)step1;
                    info.GreenGain = (ushort)step1;
                    info.BlueGain = (ushort)step1;
                }
            }
            else
            {
                // With the level panel hidden, the gains come from _customRamGainInfo instead of a
                // level button.
                info.RedGain = _customRamGainInfo.RedGain;
                info.GreenGain = _customRamGainInfo.GreenGain;
                info.BlueGain = _customRamGainInfo.BlueGain;
            }
            // info is changed in place and also returned, so the caller's reference and the
            // returned one are the same object.
            return info;
        }

        private void checkBox_Gain_CheckedChanged(object sender, EventArgs e)
        {
            this.groupBox_Gain.Visible = checkBox_Gain.Checked;
        }

        private void crystalButton_EnhancedMode1_Click(object sender, EventArgs e)
        {
            // Each level button first stores its level (0 to 3 for buttons 1 to 4), so the request
            // sent next carries that level with the current switch state. It then moves the Groove
            // border to itself.
            _extendProperty.EnhancedMode = 0x00;
            EnableEnhancedMode(_extendProperty.EnhancedModeSwitch, _extendProperty.EnhancedMode);
            EnhancedModeSingleRidge(this.crystalButton_EnhancedMode1);
        }

        private void crystalButton_EnhancedMode2_Click(object sender, EventArgs e)
        {
            _extendProperty.EnhancedMode = 0x01;
            EnableEnhancedMode(_extendProperty.EnhancedModeSwitch, _extendProperty.EnhancedMode);
            EnhancedModeSingleRidge(this.crystalButton_EnhancedMode2);
        }

        private void crystalButton_EnhancedMode3_Click(object sender, EventArgs e)
        {
            _extendProperty.EnhancedMode = 0x02;
            EnableEnhancedMode(_extendProperty.EnhancedModeSwitch, _extendProperty.EnhancedMode);
            EnhancedModeSingleRidge(this.crystalButton_EnhancedMode3);
        }

        private void crystalButton_EnhancedMode4_Click(object sender, EventArgs e)
        {
            _extendProperty.EnhancedMode = 0x03;
            EnableEnhancedMode(_extendProperty.EnhancedModeSwitch, _extendProperty.EnhancedMode);
            EnhancedModeSingleRidge(this.crystalButton_EnhancedMode4);
        }
        /// <summary>
        /// Restores the highlight from a stored level: 0x00 to 0x03 select buttons 1 to 4, and any
        /// other value leaves every border as it is.
        /// </summary>
        private void EnhancedModeSingleRidge(byte EnhancedModeLevel)
        {
            switch (EnhancedModeLevel)
            {
                case 0x00: EnhancedModeSingleRidge(this.crystalButton_EnhancedMode1); break;
                case 0x01: EnhancedModeSingleRidge(this.crystalButton_EnhancedMode2); break;
                case 0x02: EnhancedModeSingleRidge(this.crystalButton_EnhancedMode3); break;
                case 0x03: EnhancedModeSingleRidge(this.crystalButton_EnhancedMode4); break;
                default: return;
            }
        }
        /// <summary>
        /// Leaves exactly one level button with the Groove border. GetEnhancedMode reads that
        /// border to decide which gain level to send.
        /// </summary>
        private void EnhancedModeSingleRidge(PopButton popButton)
        {
            crystalButton_EnhancedMode1.ButtonBorderStyle = ButtonBorderStyleType.Flat;
            crystalButton_EnhancedMode2.ButtonBorderStyle = ButtonBorderStyleType.Flat;
            crystalButton_EnhancedMode3.ButtonBorderStyle = ButtonBorderStyleType.Flat;
            crystalButton_EnhancedMode4.ButtonBorderStyle = ButtonBorderStyleType.Flat;
            popButton.ButtonBorderStyle = ButtonBorderStyleType.Groove;
        }

        private void EnableEnhancedMode(bool enhancedmodeswitch, byte enhancedmode)
        {
            // No request is sent while IsInit2053ExtendWindowsForBadPoint is true. A failed reply
            // to this request is ignored by CompleteRequestDealing and a successful one matches no
            // step, so it never touches the set-config chain or the button.
            if (!IsInit2053ExtendWindowsForBadPoint)
            {
                PackageRequestWriteData request;
                request = TGProtocolParser.SetEnhancedMode2053(SelectedPortName,
                                                              SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                              SystemAddress.PORT_BROADCAST_ADDRESS,
                                                              SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                              "EnhancedMode2053",
                                                              false,
                                                              enhancedmodeswitch,
                                                              enhancedmode,
                                                              null,
                                                              CompleteRequestDealing);
                _serverProxy.SendRequestWriteData(request);
            }
          
        }

        private void checkBox_EnableEnhancedMode_CheckedChanged(object sender, EventArgs e)
        {
            // The switch state is stored and sent at once with the stored level. The same checkbox
            // also decides whether SendDataToHW replaces the gains through GetEnhancedMode. This
            // handler enables or disables the panel, while GetEnhancedMode checks whether the
            // panel is visible.
            _extendProperty.EnhancedModeSwitch = checkBox_EnableEnhancedMode.Checked;
            panel_EnhancedMode.Enabled = checkBox_EnableEnhancedMode.Checked;
            EnableEnhancedMode(_extendProperty.EnhancedModeSwitch, _extendProperty.EnhancedMode);
        }

        private void CrystalButton_EnhancedMode1_MouseHover(object sender, EventArgs e)
        {
            // Each hover handler uses the button's own text as its tooltip, so a level label that
            // is too long for the button can still be read.
            toolTip1.SetToolTip(this.crystalButton_EnhancedMode1,this.crystalButton_EnhancedMode1.Text);
        }

        private void CrystalButton_EnhancedMode2_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.crystalButton_EnhancedMode2, this.crystalButton_EnhancedMode2.Text);
        }

        private void CrystalButton_EnhancedMode3_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.crystalButton_EnhancedMode3, this.crystalButton_EnhancedMode3.Text);
        }

        private void CrystalButton_EnhancedMode4_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.crystalButton_EnhancedMode4, this.crystalButton_EnhancedMode4.Text);
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit dispose; the
            // base control then releases the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
