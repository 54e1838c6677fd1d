/*
 * Builds LED driver-chip register data from the control's inputs and the scan-board properties,
 * then broadcasts it through `_serverProxy` as tagged write requests and handles their completions
 * on the UI thread. The send button runs `SendExtendData`. That method calls `GetScanBordData`,
 * builds a register config, and issues a fixed series of register, DHT, row-change and gamma-file
 * writes. Every one of those writes reports to `CompleteRequestSendExtendData`. A second chain
 * lives in `CompleteRequestDealing`, where a completed request's tag decides the next step, so a
 * "Write0" completion triggers the "Write1" write. The gamma buttons and gain inputs mostly store
 * state (`_gammaTable`, gains) that the next send uses, and `_isSendData` and
 * `_textValueIsChanged` are flags shared between handlers.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipCommon;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    ///  SetConfig
    /// </summary>
    public partial class UC_MBI5353Extend : UserControl
    {
        #region Private Members
        /// <summary>
        /// Broadcasts an 8-byte slice of `sendData` through `SetConfigRegisterWrite4` with no
        /// completion handler, so neither success nor failure produces a message here.
        /// </summary>
        private void SendOpenDetectPower(byte[] sendData)
        {
            // A null array sends nothing. A non-null array shorter than 11 bytes makes the copy
            // below throw `ArgumentException`.
            if (sendData == null)
            {
                return;
            }
            // 此处先获取37-42的配置信息，此控件配置信息不全。
            byte[] configData = new byte[8];
            // Copies source indexes 3 to 10 into target indexes 0 to 7. For a 12-byte input, bytes
            // [3]..[10] are sent and [0]..[2] and [11] are dropped.
            Array.Copy(sendData, 3, configData, 0, configData.Length);
            PackageRequestWriteData request = TGProtocolParser.SetConfigRegisterWrite4(
                            SelectedPortName,
                            SystemAddress.SENDER_BROADCAST_ADDRESS,
                            SystemAddress.PORT_BROADCAST_ADDRESS,
                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            "SetOpenDetectPower",
                            false, configData, null, null);
            this._serverProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// Sends `data` as a `SetEnSwipErrorPoint` broadcast whose tag is chosen by the caller. The
        /// completion goes to `CompleteRequestDealing`, which branches on that tag.
        /// </summary>
        private void SendData(byte[] data, string tag)
        {
            PackageRequestWriteData request = TGProtocolParser.SetEnSwipErrorPoint(
                    SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    tag,
                    false, data, null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
            this._serverProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// Same broadcast pattern as `SendData`, but the data goes out as a special-register write.
        /// Its completion also routes into `CompleteRequestDealing`, where only the tags checked
        /// there trigger follow-up work.
        /// </summary>
        private void SendDataSpecial(byte[] data, string tag)
        {
            PackageRequestWriteData request = TGProtocolParser.SetConfigSpecialRegisterWrite(
                    SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS,
                    SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    tag,
                    false, data, null, new CompletePackageRequestEventHandler(CompleteRequestDealing));
            this._serverProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// 写存储事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            string failureMessage;
            byte[] swipData;
            // Completions may arrive off the UI thread. In that case the else branch re-enters
            // this method through `Invoke`, so every control access below runs on the UI thread.
            if (!this.InvokeRequired)
            {
                failureMessage = string.Empty;
                // Runs for every completion, before the result is checked, so `IsStarSwipPoint`
                // follows the checkbox even when the request failed.
                ScanBdProp.IsStarSwipPoint = this.checkBox_SetConfig.Checked;
                // A request counts as successful only when all three results agree: device ack OK,
                // communication successful and package result ok. Any other combination goes to
                // the failure branch.
                if (e.Request.AckCode == AckCodes.OK
                    && e.Request.CommResult == Nova.IO.Port.CommResults.Successful
                    && e.Request.PackResult == PackageResults.ok) //通讯发送成功
                {
                    if (e.Request.Tag == "EnableSwipErrorPoint0")
                    {
                        // After the enable request completes, the checkbox is reset from the
                        // chip's stored `FailureLEDElimination` value, so the UI shows the
                        // device-side setting.
                        this.checkBox_SetConfig.Checked = ((Chip5353RGBVExtendPropey)_scanBdProp.ChipPropey).FailureLEDElimination;
                    }
                    else if (e.Request.Tag == "SetConfigSwipErrorPointWrite1")
                    {
                        // The final step of the chain. A remove-dead-pixels command is sent, and
                        // then the localized success text is shown, or the built-in text if the
                        // language table has no "SetDataSuccessd" entry.
                        DeadPixels.SendRemoveDeadPixels(this.SelectedPortName, this._serverProxy);
                        if (!CustomTransform.GetLanguageString("SetDataSuccessd", _hsTable, out failureMessage))
                        {
                            failureMessage = "去除成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm,
                                failureMessage, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Information);
                        // The checkbox is re-enabled only here, after a successful "Write1". A
                        // failed request anywhere in the chain leaves its Enabled state as it was.
                        this.checkBox_SetConfig.Enabled = true;
                    }
                    else if (e.Request.Tag == "SetConfigSwipErrorPointWrite0")
                    {
                        // Blocks the UI thread for 50 ms before the follow-up write is built and
                        // sent.
                        System.Threading.Thread.Sleep(50);
                        ScanBdProp.IsStarSwipPoint = false;
                        ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);
                        swipData = new byte[1];
                        // The checkbox picks both the byte sent and the flag. Checked sends { 0x05
                        // } and sets `IsStarSwipPoint` true; unchecked sends { 0x00 } and sets it
                        // false.
                        if (this.checkBox_SetConfig.Checked)
                        {
                            swipData[0] = 0x05;
                            ScanBdProp.IsStarSwipPoint = true;
                        }
                        else
                        {
                            swipData[0] = 0x0;
                            ScanBdProp.IsStarSwipPoint = false;
                        }
                        _extendProperty.FailureLEDElimination = this.checkBox_SetConfig.Checked;
                        // The tag "SetConfigSwipErrorPointWrite1" makes this request's completion
                        // land in the branch above, which finishes the two-step chain.
                        SendData(swipData, "SetConfigSwipErrorPointWrite1");
                    }

                }
                else
                {
                    // Any failed request handled here, whatever its tag, still sends
                    // remove-dead-pixels and then shows the localized fault text or the built-in
                    // fallback.
                    DeadPixels.SendRemoveDeadPixels(this.SelectedPortName, this._serverProxy);
                    if (!CustomTransform.GetLanguageString("SetDataFault", _hsTable, out failureMessage))
                    {
                        failureMessage = "去除失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm,
                              failureMessage, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
                // Re-enabled after every completion handled on the UI thread, whether it
                // succeeded, failed or had a tag no branch matched.
                this.crystalButton_SetConfig.Enabled = true;
            }
            else
            {
                CompletePackageRequestEventHandler callback = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                // `Invoke` is synchronous. The worker thread waits until the UI-thread call of
                // this same method returns.
                this.Invoke(callback, new Object[] { sender, e });
            }
        }
        #endregion

        #region Private Event Call

        /// <summary>
        /// A Type Gamma 烧写按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_AType_Click(object sender, EventArgs e)
        {
            // Loads the A-type table file from the common data folder, converts it with
            // `GetGammaTableValue`, and keeps it in both `_gammaTable` and
            // `ScanBdProp.RedGammaTable`. The next `SendExtendData` writes `_gammaTable` to the
            // device.
            int[] aGammaValue = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GammaTableInfo.AGAMMANAME);
            this._gammaTable = GammaTableInfo.GetGammaTableValue(aGammaValue);
            ScanBdProp.RedGammaTable = this._gammaTable;
            // The clicked button is passed on. The B, C, D and manual handlers follow the same
            // pattern with their own file or button.
            AllowSenderSingleRidge(this.popButton_AType);
        }

        private void popButton_BType_Click(object sender, EventArgs e)
        {
            int[] bGammaValue = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GammaTableInfo.BGAMMANAME);
            this._gammaTable = GammaTableInfo.GetGammaTableValue(bGammaValue);
            ScanBdProp.RedGammaTable = this._gammaTable;
            AllowSenderSingleRidge(this.popButton_BType);
        }

        /// <summary>
        /// 元件Gamma烧写按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_CType_Click(object sender, EventArgs e)
        {
            int[] cGammaValue = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GammaTableInfo.CGAMMANAME);
            this._gammaTable = GammaTableInfo.GetGammaTableValue(cGammaValue);
            ScanBdProp.RedGammaTable = this._gammaTable;
            AllowSenderSingleRidge(this.popButton_CType);
        }

        /// <summary>
        /// D Type Gamma 烧写按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_DType_Click(object sender, EventArgs e)
        {
            int[] dGammaValue = GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GammaTableInfo.DGAMMANAME);
            this._gammaTable = GammaTableInfo.GetGammaTableValue(dGammaValue);
            ScanBdProp.RedGammaTable = this._gammaTable;
            AllowSenderSingleRidge(this.popButton_DType);
        }

        /// <summary>
        /// 手动设置Gamma烧写按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_ManuallySet_Click(object sender, EventArgs e)
        {
            // The `using` block disposes the dialog whether it was confirmed or cancelled.
            using (Frm_SetGammaTable setGammaTable = new Frm_SetGammaTable())
            {
                setGammaTable.StartPosition = FormStartPosition.CenterScreen;
                // On cancel, `_gammaTable` is left unchanged. `AllowSenderSingleRidge` is
                // re-applied to the previously stored `_popButton`, or skipped when none is stored
                // yet.
                if (setGammaTable.ShowDialog() != DialogResult.OK)
                {
                    if (this._popButton != null)
                    {
                        AllowSenderSingleRidge(this._popButton);
                    }
                    return;
                }
                // Only a confirmed dialog replaces the table with the one the user edited.
                this._gammaTable = setGammaTable.GammaTable;
                ScanBdProp.RedGammaTable = this._gammaTable;
                AllowSenderSingleRidge(this.popButton_ManuallySet);
            }
        }

        /// <summary>
        /// 专家模式按钮点击事件
        /// </summary>
        /// <param name="sender"> object </param>
        /// <param name="e"> EventArgs </param>
        private void crystalButton_expert_Click(object sender, EventArgs e)
        {
            // Toggles expert mode and refreshes control enablement. `SendExtendData` then decides
            // from `IsAdvancedMode` whether to read the register text boxes and whether to
            // override gains from `_sendGainInfo`.
            this._isClick = true;
            ExtendProperty.IsAdvancedMode = !ExtendProperty.IsAdvancedMode;
            this.EnabledControl(ExtendProperty.IsAdvancedMode, false);
        }

        /// <summary>
        /// 发送数据按钮点击事件
        /// </summary>
        /// <param name="sender"> object </param>
        /// <param name="e"> EventArgs </param>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            // `_isSendData` stays true until `SendExtendData` finishes. While it is set, the gain
            // scroll handlers skip `GatGainFormUI`.
            _isSendData = true;  // 点击发送数据
            SendExtendData();
        }

        /// <summary>
        /// 扫描板 发送扩展属性
        /// </summary>
        private void GetScanBordData()
        {
            if (ExtendProperty.IsAdvancedMode)
            {
                // The bool result is not checked. If a text box fails to parse, the registers
                // assigned before the failing box keep their new values, the rest keep their old
                // ones, and the copy below still runs.
                GetDataFromUI();
                ExtendProperty.CopyTo(((Chip5353RGBVExtendPropey)(_scanBdProp.ChipPropey)));
            }
            else
            {
                ExtendProperty.CopyTo(((Chip5353RGBVExtendPropey)(_scanBdProp.ChipPropey)));
            }
        }

        /// <summary>
        /// 发送扩展数据 to 扫描板
        /// </summary>
        private void SendExtendData()
        {
            //获取界面数据
            GetScanBordData();
            // The numeric values are decimals. Casting to byte truncates fractions and throws
            // `OverflowException` for values outside 0 to 255.
            ScanBdProp.LowAshCompensationOne = (byte)this.numericUpDown_LowAshCompensationOne.Value;
            ScanBdProp.LowAshCompensationTwo = (byte)this.numericUpDown_LowAshCompensationTwo.Value;
            // Low-ash optimization is always switched on before the config is built, whatever the
            // state of `checkBox_IsOpenLowAshCompensation`.
            ScanBdProp.IsLowAshOptimization = true;
            ChipRegistorConfigBase config = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);
            // Outside expert mode the gains computed by the gain controls (`_sendGainInfo`)
            // overwrite the gains the config took from `ScanBdProp`. In expert mode the config's
            // own gains are kept.
            if (!ExtendProperty.IsAdvancedMode) //不是专家模式
            {
                config.RedGain = _sendGainInfo.RedGain;
                config.GreenGain = _sendGainInfo.GreenGain;
                config.BlueGain = _sendGainInfo.BlueGain;
                config.VRedGain = this._sendGainInfo.VRedGain;   
            }
            byte[] configRegisterMask1 = null;        // configRegister mask1
            byte[] configRegisterMask2 = null;        // configRegister mask2
            byte[] configRegisterMask3 = null;        // configRegister mask3
            byte[] configRegisterSpecialbreakMask = null;//configRegisterSpecialbreakMask
            // `configData` is serialized before the masks are read. The same bytes are sent as
            // "SetConfigRegisterWriteType2" and later handed to `GetGainFormByte`.
            byte[] configData = config.ToBytes();
            config.GetMask(out configRegisterMask1);
            config.GetMaskSecondReg(out configRegisterMask2);
            config.GetMaskThirdReg(out configRegisterMask3);
            config.GetMaskSpecialReg(out configRegisterSpecialbreakMask);
            //发送除去DH,胡萝卜,specialbreak的参数，写入第一寄存器
            PackageRequestWriteData request = TGProtocolParser.SetConfigRegister(
                                                           SelectedPortName,
                                                           SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                           SystemAddress.PORT_BROADCAST_ADDRESS,
                                                           SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                           CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                           "SetConfigRegister",
                                                            false, configRegisterMask1,
                                                            null, CompleteRequestSendExtendData);
            // Eight requests are handed to `_serverProxy` in this order: first-register mask, full
            // config, second-register mask, third-register slice, special-break slice, DHT,
            // row-change point, red gamma file. All of them report to
            // `CompleteRequestSendExtendData`.
            this._serverProxy.SendRequestWriteData(request);

            request = TGProtocolParser.SetConfigRegister(
                                                           SelectedPortName,
                                                           SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                           SystemAddress.PORT_BROADCAST_ADDRESS,
                                                           SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                           CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                           "SetConfigRegisterWriteType2",
                                                            false, configData,
                                                            null, CompleteRequestSendExtendData);
            this._serverProxy.SendRequestWriteData(request);

            //第二寄存器
            request = TGProtocolParser.SetConfigRegisterWrite3(
                                                           SelectedPortName,
                                                           SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                           SystemAddress.PORT_BROADCAST_ADDRESS,
                                                           SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                           CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                           "SetConfigRegisterWrite3",
                                                            false, configRegisterMask2,
                                                            null, CompleteRequestSendExtendData);
            this._serverProxy.SendRequestWriteData(request);


            // The third-register mask must be at least 11 bytes long, because bytes [3]..[10] are
            // copied. A shorter array throws `ArgumentException` and stops the remaining sends.
            byte[] configData3 = new byte[8];
            Array.Copy(configRegisterMask3, 3, configData3, 0, configData3.Length);
            //37-44
            request = TGProtocolParser.SetConfigRegisterWrite4(
                            SelectedPortName,
                            SystemAddress.SENDER_BROADCAST_ADDRESS,
                            SystemAddress.PORT_BROADCAST_ADDRESS,
                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            "SetConfigRegisterWrite4",
                            false, configData3,
                            null, CompleteRequestSendExtendData);
            this._serverProxy.SendRequestWriteData(request);

            //38-43
            byte[] configData4 = new byte[6];
            // Only six bytes, [3]..[8], of the special-break mask are sent, so that array needs at
            // least 9 bytes.
            Array.Copy(configRegisterSpecialbreakMask, 3, configData4, 0, configData4.Length);
            request = TGProtocolParser.SetConfigSpecialRegisterWrite(
                           SelectedPortName,
                           SystemAddress.SENDER_BROADCAST_ADDRESS,
                           SystemAddress.PORT_BROADCAST_ADDRESS,
                           SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                           CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                           "SetConfigSpecialRegisterWrite",
                           false, configData4,
                           null, CompleteRequestSendExtendData);
            this._serverProxy.SendRequestWriteData(request);
            // The DHT and row-change values come straight from `_scanBdProp` and are not rebuilt
            // from the UI here.
            request = TGProtocolParser.SetDHTValue(SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetDHTValue",
                false, _scanBdProp.MBI515xDhT, null, CompleteRequestSendExtendData);
            this._serverProxy.SendRequestWriteData(request);
            request = TGProtocolParser.SetRowChangePoint(SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetRowChangePoint",
                false, _scanBdProp.RowChangePoint, null, CompleteRequestSendExtendData);
            this._serverProxy.SendRequestWriteData(request); 

            // The gamma table is written to the temporary file that the file request below
            // uploads. The save result is not checked, and a null `_gammaTable` makes the save
            // return false without writing.
            this.SaveGammaTableToFile(this._gammaTable, ConstValue.TEMP_GAMMA_FILE);
            PackageRequestWriteFile fileRequest = TGProtocolParser.SetRedGammaTable(this.SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetRedGammaTable",
                false, ConstValue.TEMP_GAMMA_FILE, 0,  
                null, CompleteRequestSendExtendData);
            // Among the successes, only this request's completion shows a success message in
            // `CompleteRequestSendExtendData`.
            this._serverProxy.SendRequestWriteFile(fileRequest);

            // The scan-board gains are set from `_sendGainInfo` in both modes, including expert
            // mode where those values were not sent in the config.
            _scanBdProp.BlueGain = _sendGainInfo.BlueGain;
            _scanBdProp.RedGain = _sendGainInfo.RedGain;
            _scanBdProp.GreenGain = _sendGainInfo.GreenGain;
            _scanBdProp.VRedGain = this._sendGainInfo.VRedGain;

            this.GetGainFormByte(configData);
            // The flag is cleared only after every request has been handed off and the gains were
            // read back through `GetGainFormByte`.
            _isSendData = false;
        }

        /// <summary>
        /// Returns three bytes: the two compensation values plus 0xA0 when compensation is enabled.
        /// For example, 12 and 30 with the box checked give { 12, 30, 0xA0 }; with it unchecked the
        /// result is { 0, 0, 0 } whatever the inputs.
        /// </summary>
        private byte[] GetLowAshValue()
        {
            byte[] lowAsh = new byte[3];
            // The decimal-to-byte casts run before the checkbox test, so an out-of-range value
            // throws even when the result would be zeroed.
            lowAsh[0] = (byte)this.numericUpDown_LowAshCompensationOne.Value;
            lowAsh[1] = (byte)this.numericUpDown_LowAshCompensationTwo.Value;
            if (this.checkBox_IsOpenLowAshCompensation.Checked)
            {
                lowAsh[2] = 0xA0;
            }
            else
            {
                lowAsh[0] = 0;
                lowAsh[1] = 0;
                lowAsh[2] = 0;
            }
            return lowAsh;
        }

        /// <summary>
        /// 写存储事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            string failureMessage;
            // Uses the same marshal-and-re-enter pattern as `CompleteRequestDealing`, so the
            // message boxes and button update always run on the UI thread.
            if (!this.InvokeRequired)
            {
                failureMessage = string.Empty;
                if (e.Request.AckCode == AckCodes.OK
                    && e.Request.CommResult == Nova.IO.Port.CommResults.Successful
                    && e.Request.PackResult == PackageResults.ok) //通讯发送成功
                {
                    // Successful register, DHT and row-change writes stay silent. Only the gamma
                    // upload, sent last, confirms success to the user.
                    if (e.Request.Tag == "SetRedGammaTable")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out failureMessage))
                        {
                            failureMessage = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(ParentForm,
                                failureMessage, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    // Every failed request shows its own error box, so one send can produce up to
                    // eight boxes when several of its requests fail.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out failureMessage))
                    {
                        failureMessage = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(ParentForm,
                              failureMessage, string.Empty, MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
                // Re-enabled after each completion, so the button becomes clickable again after
                // the first result arrives.
                this.crystalButton_SetConfig.Enabled = true;
            }
            else
            {
                CompletePackageRequestEventHandler callback = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(callback, new Object[] { sender, e });
            }
        }

        /// <summary>
        /// 保存伽玛表文件
        /// </summary>
        /// <param name="gammaTable">伽玛表内容</param>
        /// <param name="fileName">文件名</param>
        /// <returns>成功true，反之false</returns>
        private bool SaveGammaTableToFile(byte[] gammaTable, string fileName)
        {
            if (gammaTable == null)
            {
                return false;
            }
            FileStream gammLookupFs = null;
            try
            {
                // Creates the target folder when it is missing, so the stream below does not fail
                // on a missing directory.
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                // `FileMode.Create` truncates an existing file, so a shorter table leaves no stale
                // bytes behind. `FileShare.None` blocks other opens while writing.
                gammLookupFs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                gammLookupFs.Write(gammaTable, 0, gammaTable.Length);
                gammLookupFs.Close();
                return true;
            }
            catch (Exception ex)
            {
                // The exception is swallowed. Apart from closing the stream, the caller learns of
                // a failure only from the false return.
                ex.ToString();
                if (gammLookupFs != null)
                {
                    gammLookupFs.Close();
                }
            }
            return false;
        }
        #endregion

        /// <summary>
        /// 从界面中提取数据
        /// </summary>
        public bool GetDataFromUI()
        {
            // Only the three first-register low-byte boxes are checked for emptiness. Any other
            // empty or non-hex box makes Convert.ToByte throw, and the method then returns false.
            if (string.IsNullOrEmpty(this.textBox_redLowReg.Text)
                || string.IsNullOrEmpty(this.textBox_greenLowReg.Text)
                || string.IsNullOrEmpty(this.textBox_blueLowReg.Text))
            {
                return false;
            }
            try
            {
                //第一寄存器
                ExtendProperty.RedRegValueConfigFirst = (ushort)((Convert.ToByte(this.textBox_redHighReg.Text, 16) << 8)
                                                             + Convert.ToByte(this.textBox_redLowReg.Text, 16));
                ExtendProperty.GreenRegValueConfigFirst = (ushort)((Convert.ToByte(this.textBox_greenHighReg.Text, 16) << 8)
                                                             + Convert.ToByte(this.textBox_greenLowReg.Text, 16));
                ExtendProperty.BlueRegValueConfigFirst = (ushort)((Convert.ToByte(this.textBox_blueHighReg.Text, 16) << 8)
                                                             + Convert.ToByte(this.textBox_blueLowReg.Text, 16));
                // No VRed boxes are read. For each of the four register groups, VRed receives a
                // copy of the red value.
                ExtendProperty.VRedRegValueConfigFirst = ExtendProperty.RedRegValueConfigFirst;
                //第二寄存器
                ExtendProperty.RedRegValueConfigSecond = (ushort)((Convert.ToByte(this.textBox_redHighRegs.Text, 16) << 8)
                                                             + Convert.ToByte(this.textBox_redLowRegs.Text, 16));
                ExtendProperty.GreenRegValueConfigSecond = (ushort)((Convert.ToByte(this.textBox_greenHighRegs.Text, 16) << 8)
                                                             + Convert.ToByte(this.textBox_greenLowRegs.Text, 16));
                ExtendProperty.BlueRegValueConfigSecond = (ushort)((Convert.ToByte(this.textBox_blueHighRegs.Text, 16) << 8)
                                                             + Convert.ToByte(this.textBox_blueLowRegs.Text, 16));
                ExtendProperty.VRedRegValueConfigSecond = ExtendProperty.RedRegValueConfigSecond;
            //第三个寄存器
            ExtendProperty.RedRegValueConfigThird = (ushort)((Convert.ToByte(this.textBox_RthirdhightByte.Text, 16) << 8)
                                                             + Convert.ToByte(this.textBox_RthirdlowByte.Text, 16));
            ExtendProperty.GreenRegValueConfigThird = (ushort)((Convert.ToByte(this.textBox_GthirdhightByte.Text, 16) << 8)
                                                             + Convert.ToByte(this.textBox_GthirdLowByte.Text, 16));
            ExtendProperty.BlueRegValueConfigThird = (ushort)((Convert.ToByte(this.textBox_BthirdhightByte.Text, 16) << 8)
                                                             + Convert.ToByte(this.textBox_BthirdLowByte.Text, 16));
            ExtendProperty.VRedRegValueConfigThird = ExtendProperty.RedRegValueConfigThird;
            //specialbreak
            ExtendProperty.RedRegValueConfigSpecial = (ushort)((Convert.ToByte(this.textBox_FirstGroupHigh.Text, 16) << 8)
                                                                 + Convert.ToByte(this.textBox_FirstGroupLow.Text, 16));
            ExtendProperty.GreenRegValueConfigSpecial = (ushort)((Convert.ToByte(this.textBox_SecondGroupHigh.Text, 16) << 8)
                                                                 + Convert.ToByte(this.textBox_SecondGroupLow.Text, 16));
            ExtendProperty.BlueRegValueConfigSpecial = (ushort)((Convert.ToByte(this.textBox_ThirdGroupHigh.Text, 16) << 8)
                                                                 + Convert.ToByte(this.textBox_ThirdGroupLow.Text, 16));
            ExtendProperty.VRedRegValueConfigSpecial = ExtendProperty.RedRegValueConfigSpecial;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }
            // True only when all twelve register pairs parsed, which means every `ExtendProperty`
            // register field was updated.
            return true;
        }

        #region Event
        /// <summary>
        /// 红基色电流调整滚动条值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            // The scroll value is cast to byte and passed on. When `CaculateShowAndSendGainInfo`
            // returns false, nothing else happens.
            if (!this.CaculateShowAndSendGainInfo((byte)this.hScrollBar_RGain.Value))
            {
                return;
            }
            // Skips `GatGainFormUI` while `SendExtendData` is running (`_isSendData` true).
            if (_isSendData)
            {
                return;
            }
            this.GatGainFormUI();
        }

        /// <summary>
        /// 绿基色电流调整滚动条值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (!this.CaculateShowAndSendGainInfo((byte)this.hScrollBar_GGain.Value))
            {
                return;
            }
            if (_isSendData)
            {
                return;
            }
            this.GatGainFormUI();

        }

        /// <summary>
        ///  蓝基色电流调整滚动条值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (!this.CaculateShowAndSendGainInfo((byte)this.hScrollBar_BGain.Value))
            {
                return;
            }
            if (_isSendData)
            {
                return;
            }
            this.GatGainFormUI();

        }

        /// <summary>
        /// 红基色电流调整文本框值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void floatNumberTextbox_RedGain_TextChanged(object sender, EventArgs e)
        {
            // One flag serves all three gain text boxes. A lost-focus handler applies the text
            // only when something was typed since the last apply.
            _textValueIsChanged = true;
        }

        /// <summary>
        /// 红基色电流调整文本框值enter键按下后触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void floatNumberTextbox_RedGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            // `value` is passed by value as 0 and is not read back here. Only `gainStep` comes out
            // of `GetGainStepBySetting`, and its failure leaves the scroll bar untouched.
            byte gainStep = 0;
            float value = 0;

            if (!this.GetGainStepBySetting(this.floatNumberTextbox_RedGain.Text, value, out gainStep))
            {
                return;
            }

            // Setting `Value` in code does not raise the scroll bar's `Scroll` event. The handler
            // is therefore called directly, as if the user had just finished scrolling to this
            // step.
            this.hScrollBar_RGain.Value = gainStep;
            hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, gainStep));
        }

        /// <summary>
        /// Losing focus with an edited value applies it the same way Enter does. The flag is
        /// cleared first, so a later focus loss without new typing does nothing.
        /// </summary>
        private void floatNumberTextbox_RedGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                // Null arguments are passed. The Enter handler reads only the text box and never
                // uses `sender` or `e`.
                floatNumberTextbox_RedGain_EnterKeyDownEvent(null, null);
            }
        }

        /// <summary>
        /// 绿基色电流调整文本框值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void floatNumberTextbox_GreenGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        /// <summary>
        /// 绿基色电流调整文本框值enter键按下后触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void floatNumberTextbox_GreenGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte gainStep = 0;
            float value = 0;

            if (!this.GetGainStepBySetting(this.floatNumberTextbox_GreenGain.Text, value, out gainStep))
            {
                return;
            }

            this.hScrollBar_GGain.Value = gainStep;
            hScrollBar_GGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, gainStep));
        }

        private void floatNumberTextbox_GreenGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_GreenGain_EnterKeyDownEvent(null, null);
            }
        }

        /// <summary>
        ///  蓝基色电流调整文本框值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void floatNumberTextbox_BlueGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        /// <summary>
        /// 蓝基色电流调整文本框值enter键按下后触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void floatNumberTextbox_BlueGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            byte gainStep = 0;
            float value = 0;

            if (!this.GetGainStepBySetting(this.floatNumberTextbox_BlueGain.Text, value, out gainStep))
            {
                return;
            }

            this.hScrollBar_BGain.Value = gainStep;
            hScrollBar_BGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, gainStep));
        }

        private void floatNumberTextbox_BlueGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_BlueGain_EnterKeyDownEvent(null, null);
            }
        }

        /// <summary>
        /// 恢复为默认电流点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_DefaultCurrent_Click(object sender, EventArgs e)
        {
            // Passes the module's driver chip type to `GetDefaulCurrentGainStep`, which picks the
            // default gain steps.
            this.GetDefaulCurrentGainStep(_scanBdProp.StandardLedModuleProp.DriverChipType);
        }

        /// <summary>
        /// Gain勾选状态改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_Gain_CheckedChanged(object sender, EventArgs e)
        {
            // Only shows or hides the gain group. The stored gains and `_sendGainInfo` are not
            // touched.
            this.groupBox_Gain.Visible = this.checkBox_Gain.Checked;
        }

        /// <summary>
        /// RGB增益绑定选项改变，刷新文本框数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_GainSynchronous_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box replays the red bar's current position through the red scroll path,
            // so the gain calculation runs again with the red value. Unchecking recomputes
            // nothing.
            if (this.checkBox_GainSynchronous.Checked)
            {
                hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_RGain.Value));
            }
        }
        #endregion
    }
}
