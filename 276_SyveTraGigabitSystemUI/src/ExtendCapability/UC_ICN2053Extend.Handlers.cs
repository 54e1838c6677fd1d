/*
 * Handles the events of a settings control that edits LED driver-chip options for scan boards,
 * keeping the values in _extendProperty and ScanBdProp and sending them as register writes through
 * _serverProxy. Turning on bad-point removal runs a chain of requests. SendDataToHW sends a gain
 * write tagged "SetGainConfig", and CompleteRequestDealing picks each next request from the tag of
 * the one that just succeeded. The steps share the fields fourmask, fourmasksend and gainInfo, and
 * gainInfo holds the gains so the last step can write them back. Other handlers select an
 * enhanced-mode preset or custom RGB gains, and rebuild the gamma table when the brightness
 * percentage changes.
 */
using System;
using System.ComponentModel;
using System.Media;
using System.Windows.Forms;
using GammaCoreProcess;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using SyveTra.GigabitSystem.ChipCommon;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Message.Common;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_ICN2053Extend : UserControl
    {
        #region 于DefaultValue按键后，设置默认值，并刷新界面
        /// <summary>
        /// 参数恢复至默认值，并刷新界面
        /// </summary>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // Writes the thirteen default values into _extendProperty only: nine per-channel
            // values, three per-channel colour-adjust flags, and FailureLEDElimination turned on.
            // No control is updated and nothing is sent to the hardware in this method.
            _extendProperty.RVanishingStrength = 0x1f;
            _extendProperty.GVanishingStrength = 0x1c;
            _extendProperty.BVanishingStrength = 0x17;
            _extendProperty.RLowAshPitsImprove = 0x00;
            _extendProperty.GLowAshPitsImprove = 0x00;
            _extendProperty.BLowAshPitsImprove = 0x00;
            _extendProperty.RColorAdjust = 0x01;
            _extendProperty.GColorAdjust = 0x01;
            _extendProperty.BColorAdjust = 0x01;
            _extendProperty.RColorAdjustEn = false;
            _extendProperty.GColorAdjustEn = false;
            _extendProperty.BColorAdjustEn = false;
            _extendProperty.FailureLEDElimination = true;
        }
        #endregion

        #region 点击Expert按钮后，其它控件隐藏/显示
        /// <summary>
        /// 点击Expert按钮后，其它控件隐藏/显示
        /// </summary>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // _isClick is set before the mode flips, so it is already true while EnabledControl
            // runs.
            _isClick = true;
            // Each click toggles the mode on ExtendProperty, so two clicks return it to where it
            // started.
            ExtendProperty.IsAdvancedMode = !ExtendProperty.IsAdvancedMode;
            // The new mode is passed on at once, so the controls shown always match the flag just
            // stored.
            EnabledControl(ExtendProperty.IsAdvancedMode, false);
        }
        #endregion

        #region 输入错误消息提示
        /// <summary>
        /// 输入错误消息提示 
        /// </summary>
        private void textBox_FirstGroupHigh_Validating(object sender, CancelEventArgs e)
        {
            // Validating events from senders that are not TextBox controls are passed through
            // without any check.
            if (sender is TextBox)
            {
                var textBox = (TextBox)sender;
                var txtHint = string.Empty;
                // The localized hint is used when the language table has the key. Otherwise the
                // built-in Chinese text is the fallback.
                if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out txtHint))
                {
                    txtHint = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }
                // More than two characters can't be a single hex byte. For example "100" shows the
                // warning, is replaced by "00", and e.Cancel keeps focus in the box.
                if (textBox.Text.Length > 2)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, txtHint, "", MessageBoxButtons.OK,
                                    MessageBoxIconType.Warning);
                    // Only this branch resets the text. In the parse-failure branch the bad text
                    // stays in the box for the user to correct.
                    textBox.Text = 0x00.ToString("x2");
                    e.Cancel = true;
                }
                else
                {
                    try
                    {
                        // The parsed value is thrown away. The call only tests whether the text
                        // converts as base 16 (for example "1f" does and "zz" does not), and any
                        // exception goes to the warning branch.
                        Convert.ToByte(textBox.Text, 16);
                    }
                    catch (Exception exception)
                    {
                        exception.ToString();
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, txtHint, "", MessageBoxButtons.OK,
                            MessageBoxIconType.Warning);
                        e.Cancel = true;
                    }

                }
            }
        }
        #endregion

        #region 消除坏点
        /// <summary>
        /// 消除坏点
        /// </summary>
        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // The checkbox state is copied into four places before sending: the prompt label,
            // ScanBdProp.IsStarSwipPoint, the chip property, and _extendProperty. SendDataToHW
            // reads IsStarSwipPoint, so it must be set first.
            label_Prompt.Visible = checkBox_SetConfig.Checked;
            ScanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;
            ((Chip2053ExtendPropety)ScanBdProp.ChipPropey).FailureLEDElimination = checkBox_SetConfig.Checked;
            _extendProperty.FailureLEDElimination = checkBox_SetConfig.Checked;
            // The button stays disabled until the sequence finishes, fails, or SendDataToHW
            // returns early.
            crystalButton_SetConfig.Enabled = false;
            // SendDataToHW re-enables the button on its early returns. That is how the check below
            // tells whether a sequence was started.
            SendDataToHW();
            // The progress form is shown only when removal is on and the button is still disabled,
            // meaning SendDataToHW went past its early returns. CompleteRequestDealing closes the
            // form when the chain ends or fails.
            if (checkBox_SetConfig.Checked && !crystalButton_SetConfig.Enabled)
            {
                var txtHint = string.Empty;
                if (!CustomTransform.GetLanguageString("Is_sending_parameters", _hsTable, out txtHint))
                {
                    txtHint = "正在发送数据，请稍后...";
                }
                // The true argument is passed through to ShowProcessForm unchanged.
                ShowProcessForm(txtHint, true);
            }
        }
        /// <summary>
        /// 发送坏点配置	
        /// </summary>
        private void SendDataToHW()
        {
            // With a port name but no proxy, nothing is sent and the Set button is re-enabled.
            if (_serverProxy == null && SelectedPortName != null)
            {
                // Nothing is sent in this case, so the button is enabled again at once and the
                // caller shows no progress form.
                crystalButton_SetConfig.Enabled = true;
                return;
            }

            // When removal is switched off there is no sequence to run, so only the button is
            // restored.
            if (ScanBdProp.IsStarSwipPoint == false)
            {
                crystalButton_SetConfig.Enabled = true;
                return;
            }

            // A register config is built from the current ScanBdProp. Its gains and mask are the
            // starting point of the sequence.
            var chpInfo = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);

            // fourmask is a field because CompleteRequestDealing rebuilds the second
            // special-register write from it after the first one succeeds.
            chpInfo.GetMaskSpecialReg(out fourmask);
            // A separate copy is made so that fourmask itself keeps its original bit 7 values for
            // the later step.
            fourmasksend = new byte[fourmask.Length];
            Array.Copy(fourmask, fourmasksend, fourmask.Length);

            // Bytes 3, 5, 7 and 9 get bit 7 set for the first special-register write. For example
            // 0x15 becomes 0x95. The next step clears the same bit.
            fourmasksend[3] = (byte)(fourmask[3] | 0X80);
            fourmasksend[5] = (byte)(fourmask[5] | 0X80);
            fourmasksend[7] = (byte)(fourmask[7] | 0X80);
            fourmasksend[9] = (byte)(fourmask[9] | 0X80);

            //send four reg data0 
            gainInfo = new CurrentRamGainInfo();
            // The gains are captured before GetEnhancedMode can overwrite them. The
            // "SendRemoveDeadPixels" completion step writes these saved gains back in the
            // "BackGainConfig" request.
            gainInfo.RedGain = chpInfo.RedGain;
            gainInfo.GreenGain = chpInfo.GreenGain;
            gainInfo.BlueGain = chpInfo.BlueGain;


            #region combin SetConfigRegisterData0 and SetConfigRegisterData1, failure compatible problem between upper computer and box
            // When the enhanced-mode checkbox is on, the gains sent in this first request are
            // replaced by a preset or custom gain from GetEnhancedMode. When it is off, the
            // board's own gains are sent.
            gainInfo.IsOpenGainInfo = checkBox_EnableEnhancedMode.Checked;
            if (gainInfo.IsOpenGainInfo)
            {
                // GetEnhancedMode changes the object it is given and returns it, so chpInfo now
                // carries the enhanced gains while gainInfo still holds the originals.
                chpInfo = GetEnhancedMode(chpInfo);
            }

            // The serialized register bytes include the gains just chosen.
            var senddata = chpInfo.ToBytesSecondReg();
            // The tag "SetGainConfig" is what makes CompleteRequestDealing start the
            // special-register step when this write succeeds.
            var package = TGProtocolParser.SetConfigRegisterWrite3(SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGainConfig", false, senddata, null, CompleteRequestDealing);
            package.UserToken = gainInfo;


            #endregion

            // Without a proxy the package is built but never sent, so no completion callback
            // follows.
            if (_serverProxy != null)
                _serverProxy.SendRequestWriteData(package);
        }
        /// <summary>
        /// 去坏点开始    
        /// </summary>
        private void StartClearBedPoint(byte[] data, string tag)
        {
            //send four reg data 1              
            SendClearBedPoint(data, tag);
        }

        /// <summary>
        /// Copies six bytes, from index 3 through index 8 of data, and sends them as one
        /// special-register write. data must therefore have at least nine bytes, or Array.Copy
        /// throws.
        /// </summary>
        private void SendClearBedPoint(byte[] data, string tag)
        {
            // The six-byte payload covers the bytes at indexes 3 to 8 of the mask.
            var paramsdata = new byte[6];
            Array.Copy(data, 3, paramsdata, 0, paramsdata.Length);
            var package = TGProtocolParser.SetConfigSpecialRegisterWrite(SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, paramsdata, null, CompleteRequestDealing);
            // The tag passed in decides the next step that CompleteRequestDealing takes when this
            // write is acknowledged.
            _serverProxy.SendRequestWriteData(package);
        }
        private void SendData(byte[] data, string tag)
        {
            // Sends the whole buffer as a broadcast register write. A success reply for the tag
            // used here matches no branch in CompleteRequestDealing, so only a failure has any
            // effect, through the generic failure branch.
            var package = TGProtocolParser.SetConfigRegister(SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, data, null, CompleteRequestDealing);
            _serverProxy.SendRequestWriteData(package);
        }
        private void SendRemoveDeadPixels()
        {
            // The 32-bit value is split into two 16-bit area address halves. 0x0100009e >> 16
            // gives 0x0100, and the ushort cast keeps the low half, 0x009e.
            int termialid = 0x0100009e;
            byte[] data = new byte[1];
            // A single-byte payload is written to that area.
            data[0] = 0x02;
            ushort uiAreaAddrHigh = (ushort)(termialid >> 16);
            ushort uiAreaAddrLow = (ushort)termialid;
            // The package is built directly instead of through TGProtocolParser, so every address
            // and area field is given explicitly here.
            var package = new PackageRequestWriteData(SelectedPortName,
                0xfe,
                0xff,
                1,
                0xff,
                0xffff,
                uiAreaAddrHigh,
               uiAreaAddrLow,
               0,
               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SendRemoveDeadPixels", false, data,
                data.Length, null, CompleteRequestDealing);
            // When this write succeeds, CompleteRequestDealing waits and then sends
            // "BackGainConfig" to restore the gains.
            _serverProxy.SendRequestWriteData(package);
        }
        /// <summary>
        /// Complete - 写模组配置信息
        /// </summary>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Every request in this control reports back here, and the request Tag picks what
            // happens next. The success chain runs "SetGainConfig", "SetConfigFourRegData0",
            // "SetConfigFourRegData1", "SendRemoveDeadPixels" and "BackGainConfig", then reports
            // success.
            try
            {
                // The handler only does work on the UI thread, because it touches controls and
                // shows message boxes. From other threads it calls itself again through Invoke.
                if (InvokeRequired == false)
                {
                    var txtHint = string.Empty;
                    // A step counts as successful only when the ack code, the communication result
                    // and the package result are all ok. Anything less goes to the failure branch.
                    if (e.Request.AckCode == (int)AckResults.ok
                        && e.Request.CommResult == CommResults.Ok
                        && e.Request.PackResult == PackageResults.ok)
                    {

                        // These tag checks are separate if statements, but each tag has one value,
                        // so at most one of them matches a reply.
                        if (e.Request.Tag == "SetGainConfig")
                        {
                            // Sends fourmasksend, the copy with bit 7 set on bytes 3, 5, 7 and 9,
                            // as the first special-register write.
                            StartClearBedPoint(fourmasksend, "SetConfigFourRegData0");
                        }
                        if (e.Request.Tag == "SetConfigFourRegData0")
                        {
                            // The second write starts again from the untouched fourmask and clears
                            // bit 7 on the same bytes. For example 0x95 becomes 0x15, and a byte
                            // that already had bit 7 clear is unchanged.
                            var fourmaskData = new byte[fourmask.Length];
                            Array.Copy(fourmask, fourmaskData, fourmask.Length);
                            fourmaskData[3] = (byte)(fourmask[3] & 0x7f);
                            fourmaskData[5] = (byte)(fourmask[5] & 0x7f);
                            fourmaskData[7] = (byte)(fourmask[7] & 0x7f);
                            fourmaskData[9] = (byte)(fourmask[9] & 0x7f);
                            CustomTransform.Delay(500, 10);//添加延时原因：模组要求先排黑然后排命令字
                            // The tag "SetConfigFourRegData1" leads to the SendRemoveDeadPixels
                            // step when this write succeeds.
                            StartClearBedPoint(fourmaskData, "SetConfigFourRegData1");
                        }
                        if (e.Request.Tag == "SetConfigFourRegData1")
                        {
                            CustomTransform.Delay(1000, 20);//添加延时原因：模组要求先排命令字再下数据 
                            // The success of this request comes back with the tag
                            // "SendRemoveDeadPixels" and is handled by the next branch.
                            SendRemoveDeadPixels();
                        }
                        else if (e.Request.Tag == "SendRemoveDeadPixels")
                        {
                            CustomTransform.Delay(1000, 20);//添加延时原因：模组要求先排命令字再下数据
                            // A fresh config from ScanBdProp gets the gains saved in gainInfo
                            // before enhanced mode changed them. This undoes the temporary gain of
                            // the first request.
                            var chpInfo = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);
                            chpInfo.RedGain = gainInfo.RedGain;
                            chpInfo.GreenGain = gainInfo.GreenGain;
                            chpInfo.BlueGain = gainInfo.BlueGain;

                            var data = chpInfo.ToBytesSecondReg();
                            var package = TGProtocolParser.SetConfigRegisterWrite3(SelectedPortName,
                                SystemAddress.SENDER_BROADCAST_ADDRESS,
                                SystemAddress.PORT_BROADCAST_ADDRESS,
                                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "BackGainConfig", false, data, null, CompleteRequestDealing);
                            // The "BackGainConfig" reply is the last step of the chain.
                            _serverProxy.SendRequestWriteData(package);
                        }
                        else if (e.Request.Tag == "BackGainConfig")
                        {
                            // Only the last step reports success, enables the Set button again and
                            // closes the progress form opened by the click handler.
                            if (!CustomTransform.GetLanguageString("SetDataSuccessd", _hsTable, out txtHint))
                            {
                                txtHint = "去除成功！";
                            }
                            CustomMessageBox.ShowCustomMessageBox(ParentForm, txtHint, "", MessageBoxButtons.OK,
                            MessageBoxIconType.Information);

                            // The Set button was disabled for the whole chain. It is enabled again
                            // only here or in one of the failure paths.
                            crystalButton_SetConfig.Enabled = true;
                            CloseProcessForm();
                        }
                    }
                    else if (e.Request.Tag != "EnhancedMode2053")
                    {
                        // A failure of any request except the enhanced-mode write ends the chain.
                        // That includes "SetConfigRegisterData4" and "ReadEnhancedMode2053"
                        // replies. A failed "EnhancedMode2053" write is ignored and shows no
                        // message.
                        DeadPixels.SendRemoveDeadPixels(SelectedPortName, _serverProxy);
                        if (!CustomTransform.GetLanguageString("SetDataFault", _hsTable, out txtHint))
                        {
                            txtHint = "去除失败！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm, txtHint, "", MessageBoxButtons.OK,
                                                              MessageBoxIconType.Warning);

                        // The chain does not retry. The button is enabled so the user can start it
                        // again.
                        crystalButton_SetConfig.Enabled = true;
                        CloseProcessForm();
                    }
                }
                else
                {
                    // The same handler is queued on the UI thread with the original sender and
                    // arguments. Invoke waits until that call returns.
                    CompletePackageRequestEventHandler d = CompleteRequestDealing;
                    Invoke(d, new object[] { sender, e });
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged. On the UI thread the failure is also reported, the
                // button is re-enabled and the progress form closed.
                SystemLogCtrl.Error("发送去坏点过程出现异常" + ex.ToString());
                // Only the UI-thread call may touch controls. An exception caught on a worker
                // thread is logged and nothing more.
                if (!InvokeRequired)
                {
                    var failHint = string.Empty;
                    if (!CustomTransform.GetLanguageString("SetDataFault", _hsTable, out failHint))
                    {
                        failHint = "去除失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, failHint, "", MessageBoxButtons.OK,
                                                          MessageBoxIconType.Warning);
                    crystalButton_SetConfig.Enabled = true;
                    CloseProcessForm();
                }
            }
        }
        #endregion

        #region 坏点 checkbox选中发送数据到设备
        /// <summary>
        /// Every toggle writes the mask at once, not only a click on Set. The same state is copied
        /// into the label, the button, ScanBdProp, the chip property, _extendProperty and
        /// _badPointEnToHW before the mask is built.
        /// </summary>
        private void checkBox_SetConfig_CheckedChanged(object sender, EventArgs e)
        {
            label_Prompt.Visible = checkBox_SetConfig.Checked;
            ScanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;
            crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;
            ((Chip2053ExtendPropety)ScanBdProp.ChipPropey).FailureLEDElimination = checkBox_SetConfig.Checked;
            _extendProperty.FailureLEDElimination = checkBox_SetConfig.Checked;
            _badPointEnToHW.SetBadPointEnToHW(checkBox_SetConfig.Checked);
            // The mask field is filled from a fresh register config, so bit 6 below is set on top
            // of the current board values each time.
            ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp).GetMask(out mask);
            if (!ScanBdProp.IsStarSwipPoint)
            {
                // Clearing with 0xbf turns off only bit 6 of bytes 4, 6, 8 and 10. For example
                // 0x5a becomes 0x1a. Setting with 0x40 below turns the same bit back on.
                mask[4] = (byte)(mask[4] & 0xbf);
                mask[6] = (byte)(mask[6] & 0xbf);
                mask[8] = (byte)(mask[8] & 0xbf);
                mask[10] = (byte)(mask[10] & 0xbf);
            }
            else
            {
                mask[4] = (byte)(mask[4] | 0x40);
                mask[6] = (byte)(mask[6] | 0x40);
                mask[8] = (byte)(mask[8] | 0x40);
                mask[10] = (byte)(mask[10] | 0x40);
            }
            // The hex boxes are refreshed only in advanced mode and not while parameters are being
            // loaded. Each high box shows an even byte (4, 6 or 8) and its low box shows the byte
            // just before it.
            if (_extendProperty.IsAdvancedMode && !_isInitalPar)
            {
                textBox_redHighReg.Text = mask[4].ToString("x2");
                textBox_redLowReg.Text = mask[3].ToString("x2");
                textBox_greenHighReg.Text = mask[6].ToString("x2");
                textBox_greenLowReg.Text = mask[5].ToString("x2");
                textBox_blueHighReg.Text = mask[8].ToString("x2");
                textBox_blueLowReg.Text = mask[7].ToString("x2");
            }
            // The whole mask goes out tagged "SetConfigRegisterData4". A successful reply starts
            // no further step.
            SendData(mask, "SetConfigRegisterData4");
        }
        #endregion

        #region 红光group LGC1 checkbox直接更新到 ExtendProperty
        private void checkBox_redLGC1_CheckedChanged(object sender, EventArgs e)
        {
            bool check = checkBox_redLGC1.Checked;
            // The value is only stored. Nothing is sent to the hardware from this handler.
            _extendProperty.RdeGhost = check;
        }
        #endregion

        /// <summary>
        /// One checkbox drives the aberration-optimize flag of all three colour channels.
        /// </summary>
        private void checkBox_RAberrationOptimize_CheckedChanged(object sender, EventArgs e)//色差优化
        {
            _extendProperty.RAberrationOptimize = checkBox_RAberrationOptimize.Checked;
            _extendProperty.GAberrationOptimize = checkBox_RAberrationOptimize.Checked;
            _extendProperty.BAberrationOptimize = checkBox_RAberrationOptimize.Checked;
        }

        private void GenerateGammaTable()
        {
            // Generation is skipped while the window is still initializing or when no board
            // properties are set.
            if (!IsInit2053ExtendWindows && _scanBdProp != null)
            {
                int[] gammaTable;
                byte[] gammaTableValueByte;
                // GammaDealCore reads settings from _scanBdProp, including the Max2053Gamma just
                // set by the caller, and produces integer table entries.
                GammaDealCore.GenerateGammaTable(out gammaTable, _scanBdProp, 8, 1f, 0.0625f);
                gammaTableValueByte = GammaTableInfo.GetGammaTableValue(gammaTable);
                // _gammaTable must be at least as long as the converted byte table, or Array.Copy
                // throws.
                Array.Copy(gammaTableValueByte, _gammaTable, gammaTableValueByte.Length);
                // Only the first 512 bytes are copied, and only into RedGammaTable.
                Array.Copy(_gammaTable, 0, _scanBdProp.RedGammaTable, 0, 512);
            }
        }

        private void numericUpDown_GammaTableMax_ValueChanged(object sender, EventArgs e)
        {
            // The percentage is scaled to the 16-bit range and truncated. For example 50 gives
            // 65535 * 50 / 100 = 32767.5, stored as 32767.
            GammaTableMax2053 = (int)(ushort.MaxValue * (float)numericUpDown_GammaTableMax.Value / 100);

            _scanBdProp.Max2053Gamma = (float)numericUpDown_GammaTableMax.Value;
            // The same percentage is scaled to a byte. For example 50 gives 127.5, which truncates
            // to 127.
            _scanBdProp.RealBrightnessOf2053 = (byte)(byte.MaxValue * (float)numericUpDown_GammaTableMax.Value / 100);
            // The table is rebuilt after Max2053Gamma is stored, so the generator sees the new
            // percentage.
            GenerateGammaTable();

            // MaxGammaValue depends on the chip type, RefNumPerVs and GclkNumPerScan, not on the
            // percentage.
            _scanBdProp.MaxGammaValue = CommonCaculator.GetMaxGammaValue(_scanBdProp.StandardLedModuleProp.DriverChipType,
                    _scanBdProp.RefNumPerVs, _scanBdProp.GclkNumPerScan);
        }

        #region 灰斑 红色
        /// <summary>
        /// 红色灰斑改善数值改变
        /// </summary>
        private void numericUpDown_RLowAshPitsImprove_ValueChanged(object sender, EventArgs e)
        {
            // The red control's value is copied to the green and blue properties and to the green
            // control. Setting the green control's Value raises its own handler when the value
            // changes.
            var Improve = (byte)numericUpDown_RLowAshPitsImprove.Value;
            _extendProperty.GLowAshPitsImprove = Improve;
            _extendProperty.BLowAshPitsImprove = Improve;
            numericUpDown_gLowAshPitsImprove.Value = Improve;
        }
        /// <summary>
        /// 绿色灰斑改善数值改变
        /// </summary>
        private void numericUpDown_gLowAshPitsImprove_ValueChanged(object sender, EventArgs e)
        {
            var Improve = (byte)numericUpDown_gLowAshPitsImprove.Value;
            // Only the green property changes. The blue value and the other controls stay as they
            // are.
            _extendProperty.GLowAshPitsImprove = Improve;
        }
        /// <summary>
        /// 蓝色灰斑改善值改变
        /// </summary>
        private void numericUpDown_BLowAshPitsImprove_ValueChanged(object sender, EventArgs e)
        {
            var Improve = (byte)numericUpDown_BLowAshPitsImprove.Value;
            // Only the blue property is written.
            _extendProperty.BLowAshPitsImprove = Improve;
        }

        #endregion

        #region 灰斑 绿色
        /// <summary>
        /// 绿光group LGC1 checkbox直接更新到 ExtendProperty
        /// </summary>
        private void checkBox_greenLGC1_CheckedChanged(object sender, EventArgs e)
        {
            bool check = checkBox_greenLGC1.Checked;
            // The value is only stored in _extendProperty.
            _extendProperty.GdeGhost = check;

        }
        #endregion

        #region 灰斑 蓝色

        private void checkBox_blueLGC1_CheckedChanged(object sender, EventArgs e)
        {
            bool check = checkBox_blueLGC1.Checked;
            // The value is only stored in _extendProperty.
            _extendProperty.BdeGhost = check;

        }
        #endregion

        private void checkBox_EnableEnhancedMode_CheckedChanged(object sender, EventArgs e)
        {
            // The switch is stored first, because EnableEnhancedMode reads it from _extendProperty
            // together with the current level.
            _extendProperty.EnhancedModeSwitch = checkBox_EnableEnhancedMode.Checked;
            EnableEnhancedMode(_extendProperty.EnhancedModeSwitch, _extendProperty.EnhancedMode);
            // The RGB and preset panels can be used only while enhanced mode is on.
            EnhancedModeSwitch(checkBox_EnableEnhancedMode.Checked);
        }

        private void EnhancedModeSwitch(bool enable)
        {
            // Both panels follow the switch, whichever of them is visible.
            panel_RGB.Enabled = enable;
            panel_EnhancedMode.Enabled = enable;
        }

        private void crystalButton_EnhancedMode1_Click(object sender, EventArgs e)
        {
            // Each preset button stores its level (0 to 3) and sends it with the current switch
            // state. It then gives itself the Groove border, which GetEnhancedMode uses to tell
            // which preset is selected.
            _extendProperty.EnhancedMode = 0;
            EnableEnhancedMode(_extendProperty.EnhancedModeSwitch, _extendProperty.EnhancedMode);
            EnhancedModeSingleRidge(crystalButton_EnhancedMode1);
        }

        private void crystalButton_EnhancedMode2_Click(object sender, EventArgs e)
        {
            _extendProperty.EnhancedMode = 1;
            EnableEnhancedMode(_extendProperty.EnhancedModeSwitch, _extendProperty.EnhancedMode);
            EnhancedModeSingleRidge(crystalButton_EnhancedMode2);
        }

        private void crystalButton_EnhancedMode3_Click(object sender, EventArgs e)
        {
            _extendProperty.EnhancedMode = 2;
            EnableEnhancedMode(_extendProperty.EnhancedModeSwitch, _extendProperty.EnhancedMode);
            EnhancedModeSingleRidge(crystalButton_EnhancedMode3);
        }

        private void crystalButton_EnhancedMode4_Click(object sender, EventArgs e)
        {
            _extendProperty.EnhancedMode = 3;
            EnableEnhancedMode(_extendProperty.EnhancedModeSwitch, _extendProperty.EnhancedMode);
            EnhancedModeSingleRidge(crystalButton_EnhancedMode4);
        }
        /// <summary>
        /// Maps a stored level to its button so the highlight can be restored. Values outside 0 to
        /// 3 leave the borders unchanged.
        /// </summary>
        private void EnhancedModeSingleRidge(byte EnhancedModeLevel)
        {
            switch (EnhancedModeLevel)
            {
                case 0:
                    EnhancedModeSingleRidge(crystalButton_EnhancedMode1);
                    break;
                case 1:
                    EnhancedModeSingleRidge(crystalButton_EnhancedMode2);
                    break;
                case 2:
                    EnhancedModeSingleRidge(crystalButton_EnhancedMode3);
                    break;
                case 3:
                    EnhancedModeSingleRidge(crystalButton_EnhancedMode4);
                    break;
            }
        }

        /// <summary>
        /// Resets all four borders and grooves only the given button, so at most one preset is
        /// marked at a time.
        /// </summary>
        private void EnhancedModeSingleRidge(Nova.Control.Button.PopButton popButton)
        {
            crystalButton_EnhancedMode1.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Default;
            crystalButton_EnhancedMode2.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Default;
            crystalButton_EnhancedMode3.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Default;
            crystalButton_EnhancedMode4.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Default;
            popButton.ButtonBorderStyle = Nova.Control.Button.ButtonBorderStyleType.Groove;
        }

        private void EnableEnhancedMode(bool enhancedmodeswitch, byte enhancedmode)
        {
            // No request is sent while the window is initializing, so loading saved values does
            // not write to the hardware.
            if (!IsInit2053ExtendWindowsForBadPoint)
            {
                // The reply comes back tagged "EnhancedMode2053". CompleteRequestDealing ignores
                // it on failure, and on success it matches no step of the chain.
                var package = TGProtocolParser.SetEnhancedMode2053(SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "EnhancedMode2053", false, enhancedmodeswitch, enhancedmode, null, CompleteRequestDealing);
                _serverProxy.SendRequestWriteData(package);
            }
        }

        private void ReadEnableEnhancedMode(bool enhancedmodeswitch, byte enhancedmode)
        {
            // Skipped during initialization, like the write above. Both method parameters are left
            // unused by this request.
            if (!IsInit2053ExtendWindowsForBadPoint)
            {
                var package = TGProtocolParser.ReadEnhancedMode2053(SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadEnhancedMode2053", null, CompleteRequestDealing);
                // A failed read goes to the generic failure branch of CompleteRequestDealing,
                // because its tag is not "EnhancedMode2053".
                _serverProxy.SendRequestReadData(package);
            }
        }

        #region 消影 r g b
        private void checkBox_rShadowEliminationEnhanced_CheckedChanged(object sender, EventArgs e)
        {
            bool check = checkBox_rShadowEliminationEnhanced.Checked;
            // The value is only stored in _extendProperty.
            _extendProperty.RBlackingEnhance = check;
        }

        private void checkBox_gShadowEliminationEnhanced_CheckedChanged(object sender, EventArgs e)
        {
            bool check = checkBox_gShadowEliminationEnhanced.Checked;
            _extendProperty.GBlackingEnhance = check;
        }

        private void checkBox_bShadowEliminationEnhanced_CheckedChanged(object sender, EventArgs e)
        {
            bool check = checkBox_bShadowEliminationEnhanced.Checked;
            _extendProperty.BBlackingEnhance = check;
        }
        private void InitShadowEliminationEnhanced()
        {
            // Setting Checked raises the CheckedChanged handlers above when the value changes.
            // They write back the same value, so the properties stay as they were.
            checkBox_rShadowEliminationEnhanced.Checked = _extendProperty.RBlackingEnhance;
            checkBox_gShadowEliminationEnhanced.Checked = _extendProperty.GBlackingEnhance;
            checkBox_bShadowEliminationEnhanced.Checked = _extendProperty.BBlackingEnhance;
        }
        #endregion

        #region 点击自定义
        private void crystalButton_custom_Click(object sender, EventArgs e)
        {
            // Shows the preset panel. panel_EnhancedMode.Visible is what makes GetEnhancedMode use
            // a preset gain instead of the RGB sliders.
            panel_EnhancedMode.Visible = true;
            panel_RGB.Visible = false;

            if (_extendProperty != null)
            {
                // While the preset panel is visible, IsCustomMode is set to false.
                _extendProperty.IsCustomMode = false;
            }
        }
        #endregion

        #region 点击切换
        private void crystalButton_Switch_Click(object sender, EventArgs e)
        {
            // Shows the RGB slider panel, so GetEnhancedMode takes its gains from
            // _customRamGainInfo.
            panel_EnhancedMode.Visible = false;
            panel_RGB.Visible = true;

            if (_extendProperty != null)
            {
                _extendProperty.IsCustomMode = true;

                // A scroll bar throws when Value is set outside Minimum to Maximum. A stored gain
                // out of that range leaves the bar where it was.
                if (_extendProperty.RRemoveBadPointGain >= hScrollBar_R.Minimum && _extendProperty.RRemoveBadPointGain <= hScrollBar_R.Maximum)
                    hScrollBar_R.Value = _extendProperty.RRemoveBadPointGain;

                if (_extendProperty.GRemoveBadPointGain >= hScrollBar_G.Minimum && _extendProperty.GRemoveBadPointGain <= hScrollBar_G.Maximum)
                    hScrollBar_G.Value = _extendProperty.GRemoveBadPointGain;

                if (_extendProperty.BRemoveBadPointGain >= hScrollBar_B.Minimum && _extendProperty.BRemoveBadPointGain <= hScrollBar_B.Maximum)
                    hScrollBar_B.Value = _extendProperty.BRemoveBadPointGain;

                // The scroll handlers ignore sender and e, so null is enough. Calling them
                // refreshes _customRamGainInfo, the text boxes and the stored gains from the bars.
                hScrollBar_R_Scroll(null, null);
                hScrollBar_G_Scroll(null, null);
                hScrollBar_B_Scroll(null, null);

            }
        }
        #endregion

        /// <summary>
        /// Changes the gains of info in place and returns the same object. When the preset panel is
        /// visible, one gain is used for R, G and B. When it is hidden, the per-channel custom
        /// gains are used.
        /// </summary>
        private ChipRegistorConfigBase GetEnhancedMode(ChipRegistorConfigBase info)
        {
            if (panel_EnhancedMode.Visible)
            {
                // The selected preset is found from the Groove border set by
                // EnhancedModeSingleRidge. If none of the first three is grooved, the last branch
                // applies the fourth preset.
                if (crystalButton_EnhancedMode1.ButtonBorderStyle == Nova.Control.Button.ButtonBorderStyleType.Groove)
                {
                    var guiGain = 20f;
                    int ramGain;
                    var appGain = 0f;
                    // The preset is passed as display text with an offset of 0 and turned into a
                    // RAM gain step. The method's return value is not checked here.
                    GetGainStepBySetting(guiGain.ToString(), appGain, out ramGain);
                    info.RedGain = (ushort)ramGain;
                    info.GreenGain = (ushort)ramGain;
                    info.BlueGain = (ushort)ramGain;
                }
                else if (crystalButton_EnhancedMode2.ButtonBorderStyle == Nova.Control.Button.ButtonBorderStyleType.Groove)
                {
                    var guiGain = 39.84f;
                    int ramGain;
                    var appGain = 0f;
                    GetGainStepBySetting(guiGain.ToString(), appGain, out ramGain);
                    info.RedGain = (ushort)ramGain;
                    info.GreenGain = (ushort)ramGain;
                    info.BlueGain = (ushort)ramGain;
                }
                else if (crystalButton_EnhancedMode3.ButtonBorderStyle == Nova.Control.Button.ButtonBorderStyleType.Groove)
                {
                    var guiGain = 60.16f;
                    int ramGain;
                    var appGain = 0f;
                    GetGainStepBySetting(guiGain.ToString(), appGain, out ramGain);
                    info.RedGain = (ushort)ramGain;
                    info.GreenGain = (ushort)ramGain;
                    info.BlueGain = (ushort)ramGain;
                }
                else
                {
                    var guiGain = 79.69f;
                    int ramGain;
                    var appGain = 0f;
                    GetGainStepBySetting(guiGain.ToString(), appGain, out ramGain);
                    info.RedGain = (ushort)ramGain;
                    info.GreenGain = (ushort)ramGain;
                    info.BlueGain = (ushort)ramGain;
                }
            }
            else
            {
                // _customRamGainInfo is filled by the scroll handlers, so it holds whatever the
                // sliders last produced.
                info.RedGain = _customRamGainInfo.RedGain;
                info.GreenGain = _customRamGainInfo.GreenGain;
                info.BlueGain = _customRamGainInfo.BlueGain;
            }
            return info;
        }

        #region 鼠标滚动事件之 blue
        /// <summary>
        /// 鼠标滚动事件之 blue
        /// </summary>
        private void hScrollBar_B_Scroll(object sender, ScrollEventArgs e)
        {
            var guiGain = 0.00f;
            var ramGain = 0.00f;
            // The slider value is turned into a display gain and into a RAM gain that is written
            // straight into _customRamGainInfo.BlueGain. The ramGain local only passes 0 as the
            // second argument.
            GetShowAndSendCurrentGain(hScrollBar_B.Value, ramGain, out guiGain, out _customRamGainInfo.BlueGain);
            string displayStr = GetCurrentDisplayStr(guiGain);
            floatNumberTextbox_B.Text = displayStr;
            if (_extendProperty != null)
            {
                // The RAM gain is stored so that the Switch button can put the bar back later.
                _extendProperty.BRemoveBadPointGain = _customRamGainInfo.BlueGain;
            }
        }
        #endregion

        #region 鼠标滚动事件之 Green
        /// <summary>
        /// 鼠标滚动事件之 Green
        /// </summary>
        private void hScrollBar_G_Scroll(object sender, ScrollEventArgs e)
        {
            var guiGain = 0.00f;
            var ramGain = 0.00f;
            // Same conversion as for blue, written into _customRamGainInfo.GreenGain.
            GetShowAndSendCurrentGain(hScrollBar_G.Value, ramGain, out guiGain, out _customRamGainInfo.GreenGain);
            string displayStr = GetCurrentDisplayStr(guiGain);
            floatNumberTextbox_G.Text = displayStr;
            if (_extendProperty != null)
            {
                // Stored for the Switch button, as for blue.
                _extendProperty.GRemoveBadPointGain = _customRamGainInfo.GreenGain;
            }
        }
        #endregion

        #region 鼠标滚动事件桉之 red
        /// <summary>
        /// 鼠标滚动事件 之 red
        /// </summary>
        private void hScrollBar_R_Scroll(object sender, ScrollEventArgs e)
        {
            var guiGain = 0.00f;
            var ramGain = 0.00f;
            // Same conversion as for blue, written into _customRamGainInfo.RedGain.
            GetShowAndSendCurrentGain(hScrollBar_R.Value, ramGain, out guiGain, out _customRamGainInfo.RedGain);
            string displayStr = GetCurrentDisplayStr(guiGain);
            floatNumberTextbox_R.Text = displayStr;
            if (_extendProperty != null)
            {
                // Stored for the Switch button, as for blue.
                _extendProperty.RRemoveBadPointGain = _customRamGainInfo.RedGain;
            }

        }
        /// <summary>
        /// red  keydown事件
        /// </summary>
        private void floatNumberTextbox_R_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int hsValue;
            float appValue = 0.00f;
            // Typed text that can't be converted to a gain step leaves the bar and the stored gain
            // unchanged.
            if (!GetGainStepBySetting(floatNumberTextbox_R.Text, appValue, out hsValue))
            {
                return;
            }
            // Setting Value in code does not raise the Scroll event, so the scroll handler is
            // called directly to update the gain and the text.
            hScrollBar_R.Value = hsValue;
            hScrollBar_R_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hsValue));

        }
        /// <summary>
        /// red 失去焦点事件
        /// </summary>
        private void floatNumberTextbox_R_LostFocus(object sender, EventArgs e)
        {
            // The typed text is applied on focus loss only when it was marked as changed. The flag
            // is cleared before the call, so each edit is applied once.
            if (_textValueIsChanged == true)
            {
                _textValueIsChanged = false;//恢复text值未改变状态               
                // The handler doesn't use its arguments, so nulls are passed.
                floatNumberTextbox_R_EnterKeyDownEvent(null, null);
            }

        }
        #endregion

        #region 键盘的KeyDown事件 之 Green
        /// <summary>
        /// green键盘的KeyDown事件
        /// </summary>
        private void floatNumberTextbox_G_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int hsValue;
            float appValue = 0.00f;
            // As for red: text that can't be converted is ignored, and a valid step moves the bar
            // and then calls the scroll handler directly, because setting Value raises no Scroll
            // event.
            if (!GetGainStepBySetting(floatNumberTextbox_G.Text, appValue, out hsValue))
            {
                return;
            }
            hScrollBar_G.Value = hsValue;
            hScrollBar_G_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hsValue));
        }
        #endregion
    }
}
