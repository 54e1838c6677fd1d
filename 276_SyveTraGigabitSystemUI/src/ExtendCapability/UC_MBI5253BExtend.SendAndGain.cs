/*
 * Collects low-grey compensation, gain and per-colour grade settings from the control, builds
 * register byte arrays through a chip register config, and broadcasts them to all scan boards as a
 * run of register write requests followed by three gamma-table file writes. Gain is edited through
 * three scroll bars and three text boxes, and each path funnels into CaculateShowAndSendGainInfo.
 * That method maps a scroll position through the current driver chip's step mapping to a displayed
 * current and a register value kept in _sendGainInfo, which SendExtendData later copies into the
 * config. FindDriverChipType fills _curDisplayChipInfo and sets the scroll bar ranges; while the
 * chip type is Unknown or it has no step info, gain calculations return false and nothing is
 * shown. Every request completes through CompleteRequestSendExtendData.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Windows.Forms;
using System.IO;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using SyveTra.GigabitSystem.CommonAPI;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_MBI5253BExtend : UserControl
    {
        /// <summary>
        /// Builds and sends the whole configuration in one pass: UI values go into ScanBdProp, the
        /// factory turns it into a register config, the config yields the mask arrays, and each
        /// array or slice is wrapped in its own broadcast request. Requests are sent one after
        /// another without waiting for replies, so the completion handler may fire several times.
        /// This method needs _sendGainInfo to be already filled by CaculateShowAndSendGainInfo, or
        /// the gains written will be whatever it last held.
        /// </summary>
        private void SendExtendData()
        {
            // 获取界面数据。
            this.GetScanBordData();
            // Each cast keeps only the low byte of the spinner value, so 300 would become 44; the
            // spinner range decides whether that can happen.
            ScanBdProp.LowAshCompensationOne = (byte)this.numericUpDown_LowAshCompensationOne.Value;
            ScanBdProp.LowAshCompensationTwo = (byte)this.numericUpDown_LowAshCompensationTwo.Value;
            ScanBdProp.LowAshCompensationOne5253 = (byte)this.numericUpDown_LowAshCompensationOne5253.Value;
            ScanBdProp.LowAshCompensationTwo5253 = (byte)this.numericUpDown_LowAshCompensationTwo5253.Value;
            ScanBdProp.IsLowAshOptimization = true;
            ScanBdProp.IsOpenLowAshCompensation = this.checkBox_IsOpenLowAshCompensation.Checked;
            // The factory picks the register config from ScanBdProp, so every ScanBdProp
            // assignment above must come before this call.
            ChipRegistorConfigBase cr = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);

            /// 2011.09.14  增加关于Gain的设置
            cr.RedGain = _sendGainInfo.RedGain;
            cr.GreenGain = _sendGainInfo.GreenGain;
            cr.BlueGain = _sendGainInfo.BlueGain;
            cr.VRedGain = _sendGainInfo.VRedGain;

            /// 声明8个数组
            byte[] maskFirst = null;
            byte[] maskSecond = null;
            byte[] maskThird = null;
            byte[] maskFour = null;
            byte[] maskFive = null;
            byte[] maskSix = null;
            byte[] maskSpecial = null;
            // ToBytes runs after the gain assignments above, so maskWrite2 carries the gains from
            // _sendGainInfo.
            byte[] maskWrite2 = cr.ToBytes();
            cr.GetMask(out maskFirst);
            cr.GetMaskSecondReg(out maskSecond);
            cr.GetMaskThirdReg(out maskThird);
            cr.GetMaskSpecialReg(out maskSpecial);
            cr.GetMaskFourReg(out maskFour);
            cr.GetMaskFiveReg(out maskFive);

            /// 设置去坏点等级  2011.09.14
            maskFive[3] = (byte)(((this.ExtendProperty.RedProperty.DislodgeBadPointsGrade - 1) & 0x07) << 5 | (maskFive[3] & 0x1F));
            maskFive[5] = (byte)(((this.ExtendProperty.GreenProperty.DislodgeBadPointsGrade - 1) & 0x07) << 5 | (maskFive[5] & 0x1F));
            maskFive[7] = (byte)(((this.ExtendProperty.BlueProperty.DislodgeBadPointsGrade - 1) & 0x07) << 5 | (maskFive[7] & 0x1F));

            // maskSix is read only after maskFive has been changed above.
            cr.GetMaskSixReg(out maskSix);

            // 先将数据整合发送到扫描板对象。
            //扫描板参数发送到0x1b00
            this.SendRegDataTo1B00(maskFirst, maskSecond, maskThird, maskFour, maskFive, maskSix, maskWrite2);
           

            //接口参数发送统一调用
            PackageRequestWriteData packageMask = TGProtocolParser.SetConfigRegister(SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetConfigRegister",
                false,
                maskFirst,
                null,
                CompleteRequestSendExtendData);
            //对消息进行包装
            this._serverProxy.SendRequestWriteData(packageMask);

            //将扫描板参数发送到扫描板的写寄存器地址  没有对赋值属性
            packageMask = TGProtocolParser.SetConfigRegister(SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetConfigRegisterWriteType2",
                false,
                maskWrite2,
                null,
                CompleteRequestSendExtendData);
            //对消息进行包装
            this._serverProxy.SendRequestWriteData(packageMask);


            //将寄存器数据的前25个连续字节发送到 expanded configuration地址
            packageMask = TGProtocolParser.SetConfigRegisterWrite3(SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetConfigRegisterWrite3",
                false,
                maskSecond,
                null, CompleteRequestSendExtendData);
            //对消息进行包装
            this._serverProxy.SendRequestWriteData(packageMask);

            //  修改寄存器第2个字节开始8个字节发送到 format  请求ID3223
            byte[] changeBit1 = new byte[8];//从寄存器中取第一个字节的后8位
            // Takes 8 bytes from index 3 onward, so maskThird must hold at least 11 bytes or
            // Array.Copy throws ArgumentException before any later request is sent.
            Array.Copy(maskThird, 3, changeBit1, 0, 8);

            // Each request carries its own tag string; CompleteRequestSendExtendData reads the tag
            // to pick which completion shows a success message.
            packageMask = TGProtocolParser.SetConfigRegisterWrite4(SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetConfigRegisterWrite3_1",
                false,
                changeBit1,
                null, CompleteRequestSendExtendData
                );
            //对消息进行包装
            this._serverProxy.SendRequestWriteData(packageMask);

            //请求ID3245  
            byte[] specialbreakupLine = new byte[6]; 
            // Copies 6 bytes from index 3, so maskFour needs at least 9 bytes.
            Array.Copy(maskFour, 3, specialbreakupLine, 0, 6);
            packageMask = TGProtocolParser.SetConfigSpecialRegisterWrite(SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetConfigRegisterWrite4",
                false,
                specialbreakupLine,
                null, CompleteRequestSendExtendData);
            //对消息进行包装
            this._serverProxy.SendRequestWriteData(packageMask);

            //将配置MASK数组的7-14字节写到0x3246的7-14地址。
            byte[] copyGlobalBrightness = new byte[8];
            // Same 8-byte slice from index 3 as maskThird, taken after the grade bits were written
            // into maskFive, so the sent slice includes them.
            Array.Copy(maskFive, 3, copyGlobalBrightness, 0, 8);

            packageMask = TGProtocolParser.SetConfigRegisterWrite5(SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetConfigRegisterWrite5",
                false,
                copyGlobalBrightness,
                null, CompleteRequestSendExtendData);
            // Requests are handed to _serverProxy in this order. The code shows no wait between
            // them, so any ordering on the wire depends on the proxy.
            this._serverProxy.SendRequestWriteData(packageMask);

            byte[] copyGlobalBrightness2 = new byte[8];
            // maskSix likewise needs at least 11 bytes for this copy.
            Array.Copy(maskSix, 3, copyGlobalBrightness2, 0, 8);
            packageMask = TGProtocolParser.SetConfigRegisterWrite6(SelectedPortName,
                SystemAddress.SENDER_BROADCAST_ADDRESS,
                SystemAddress.PORT_BROADCAST_ADDRESS,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetConfigRegisterWrite6",
                false,
                copyGlobalBrightness2,
                null, CompleteRequestSendExtendData);
            this._serverProxy.SendRequestWriteData(packageMask);

            /// 2011.10.26  修改为读取文件
            //先将GammaTable保存为文件
            this.SaveGammaTableToFile(this._gammaTable, ConstValue.TEMP_GAMMA_FILE);
            // The same _gammaTable is written to the red, green and blue temp files, so all three
            // channels receive one identical table.
            this.SaveGammaTableToFile(this._gammaTable, ConstValue.TEMP_GREEN_GAMMA_FILE);
            this.SaveGammaTableToFile(this._gammaTable, ConstValue.TEMP_BLUE_GAMMA_FILE);
            //下发红色Gamma表
            PackageRequestWriteFile packageWriteFile = TGProtocolParser.SetRedGammaTable(SelectedPortName,
                             SystemAddress.SENDER_BROADCAST_ADDRESS,
                             SystemAddress.PORT_BROADCAST_ADDRESS,
                             SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                             CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                             "SetGammaTable",
                             false,
                             ConstValue.TEMP_GAMMA_FILE, 0,
                             null, CompleteRequestSendExtendData);//发红色伽马表
            // The write-file requests name the temp paths and carry offset 0; the files saved just
            // above must exist when the proxy reads them.
            this._serverProxy.SendRequestWriteFile(packageWriteFile);

            // 下发绿色GAMMA表
            packageWriteFile = TGProtocolParser.SetGreenGammaTable(SelectedPortName,
                           SystemAddress.SENDER_BROADCAST_ADDRESS,
                           SystemAddress.PORT_BROADCAST_ADDRESS,
                           SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                           CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                           "SetGreenGammaTable",
                           false,
                           SyveTra.GigabitSystem.Common.ConstValue.TEMP_GREEN_GAMMA_FILE, 0,
                           null, CompleteRequestSendExtendData);//发绿色伽马表
            // Green table request; its tag "SetGreenGammaTable" does not match the success check
            // in the completion handler, so only failures are reported for it.
            this._serverProxy.SendRequestWriteFile(packageWriteFile);

            //下发蓝色GAMMA表
            packageWriteFile = TGProtocolParser.SetBlueGammaTable(SelectedPortName,
                           SystemAddress.SENDER_BROADCAST_ADDRESS,
                           SystemAddress.PORT_BROADCAST_ADDRESS,
                           SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                           CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                           "SetBlueGammaTable",
                           false,
                           SyveTra.GigabitSystem.Common.ConstValue.TEMP_BLUE_GAMMA_FILE, 0,
                           null, CompleteRequestSendExtendData);//发蓝色伽马表
            // Blue table request; it is the last request sent by this method.
            this._serverProxy.SendRequestWriteFile(packageWriteFile);

            #region 0x0430响应的发送    2011.09.13
            // Mirrors the sent gains into the _scanBdProp field so later reads of the scan board
            // properties see the values that were just sent.
            this._scanBdProp.BlueGain = _sendGainInfo.BlueGain;
            this._scanBdProp.RedGain = _sendGainInfo.RedGain;
            this._scanBdProp.GreenGain = _sendGainInfo.GreenGain;
            this._scanBdProp.VRedGain = _sendGainInfo.VRedGain;
            // Reads the gain values back out of the same byte array that was sent.
            this.GetGainFormByte(maskWrite2);
            // Clearing this flag lets the scroll handlers call GatGainFormUI again after each gain
            // change.
            this._isSendData = false;
            #endregion 0x0430响应的发送    2011.09.13
        }

        /// <summary>
        /// Gamma表保存到文件
        /// </summary>
        public bool SaveGammaTableToFile(byte[] gammaTable, string fileName)
        {
            // With a null table nothing is written and false is returned, so any file already at
            // that path is left as it was.
            if (gammaTable == null)
            {
                return false;
            }

            // Declared outside try so the catch block can close a stream that was opened before a
            // write failed.
            FileStream f = null;

            try
            {
                // Creates the parent folder when it is missing, so the first save on a clean
                // machine does not fail on the path.
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }

                // FileMode.Create truncates an existing file, so a shorter table never leaves old
                // bytes behind. FileShare.None blocks other readers until Close.
                f = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                f.Write(gammaTable, 0, gammaTable.Length);
                f.Close();
                return true;
            }
            catch (Exception e)
            {
                // Any IO or path error is swallowed here and turned into a false result.
                e.ToString();
                if (f != null)
                {
                    f.Close();
                }
            }

            return false;
        }

        /// <summary>
        /// Shared completion callback for every request sent by SendExtendData. Network replies may
        /// arrive on a worker thread, so it re-enters itself on the UI thread before touching
        /// controls.
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // Invoke is synchronous: the worker thread waits until the UI-thread call, including
            // any message box, has finished.
            if (this.InvokeRequired)
            {
                CompletePackageRequestEventHandler d = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(d, new object[]
                    {
                        sender, 
                        e
                    });
            }
            else
            {
                string str = string.Empty;
                // A request counts as successful only when the ack code is 0, the communication
                // result is NoError and the package result is ok; any other combination shows the
                // failure box.
                if (e.Request.AckCode == 0 &&
                    e.Request.CommResult == CommResults.NoError &&
                    e.Request.PackResult == PackageResults.ok)
                {
                    // Only the red gamma request uses the tag "SetGammaTable", so a success box
                    // appears at most once per send, while every failed request shows its own
                    // error box.
                    if (e.Request.Tag == "SetGammaTable")  //接受到数据回来时才提示...现在只能SetGamma伽马表....补码中
                    {
                        //告诉用户发送成功
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out str))
                        {
                            // Fallback text when the language table has no entry for the key.
                            str = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                            str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }

                }
                else
                {
                    //告诉用户发送失败
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out str))
                    {
                        str = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm,
                        str, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
                // Runs on every completion, success or failure, so the button is enabled again as
                // soon as the first reply arrives, even while other requests are still pending.
                this.crystalButton_SetConfig.Enabled = true;
            }
        }

        /// <summary>
        /// 更新并解析红绿蓝Gain情况
        /// </summary>
        /// <param name="redGain"></param>
        /// <param name="greenGain"></param>
        /// <param name="blueGain"></param>
        private void UpdateGain(byte redGain, byte greenGain, byte blueGain)
        {
            // Converts register gain values back to scroll positions through the driver chip's
            // GetStepCurrentGain. The resistance output is discarded.
            int gainStep = 0;
            float resistanceValue = 0;

            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(redGain, out gainStep, out resistanceValue);
            this.hScrollBar_RGain.Value = gainStep;
            // Setting Value in code does not raise the WinForms Scroll event, so the handler is
            // called by hand to refresh the text box and _sendGainInfo. A step outside the bar's
            // Minimum to Maximum range makes the Value setter throw ArgumentOutOfRangeException.
            this.hScrollBar_RGain_Scroll(null, null);

            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(greenGain, out gainStep, out resistanceValue);
            this.hScrollBar_GGain.Value = gainStep;
            this.hScrollBar_GGain_Scroll(null, null);

            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(blueGain, out gainStep, out resistanceValue);
            this.hScrollBar_BGain.Value = gainStep;
            this.hScrollBar_BGain_Scroll(null, null);
        }

        /// <summary>
        /// 获取低灰补偿的字节值
        /// </summary>
        /// <returns></returns>
        private byte[] GetLowAshValue()
        {
            // The second spinner goes to index 0 and the first to index 1. Example: One = 5 and
            // Two = 9 give {9, 5}.
            byte[] lowAshCompensation = new byte[2] { 0, 0 };
            lowAshCompensation[1] = (byte)this.numericUpDown_LowAshCompensationOne.Value;
            lowAshCompensation[0] = (byte)this.numericUpDown_LowAshCompensationTwo.Value;
            return lowAshCompensation;
        }

        /// <summary>
        /// Looks up the built-in attributes for the chip type and applies its default gain step to
        /// all three colours. It returns false and changes nothing when the type is not in
        /// _chipBuildInAttributeDict.
        /// </summary>
        private bool GetDefaulCurrentGainStep(ChipType getChipType)
        {
            int gainStepDefault = 0;
            int bllueGainDefault = 0;
            float fDefaultCurrentGain = 0f;

            if (_chipBuildInAttributeDict.ContainsKey(getChipType))
            {
                // Only the first output, gainStepDefault, is used; red, green and blue all take
                // that same step.
                _chipBuildInAttributeDict[getChipType].GetDefaultGain(out gainStepDefault, out bllueGainDefault, out fDefaultCurrentGain);
                _colorTempBrightInfo.RedGain = (byte)gainStepDefault;
                _colorTempBrightInfo.GreenGain = (byte)gainStepDefault;
                _colorTempBrightInfo.BlueGain = (byte)gainStepDefault;


                //兼容手动括选中gain值发送问题
                this.hScrollBar_RGain.Value = _colorTempBrightInfo.RedGain;
                this.hScrollBar_GGain.Value = _colorTempBrightInfo.GreenGain;
                this.hScrollBar_BGain.Value = _colorTempBrightInfo.BlueGain;

                // Called by hand because setting Value does not raise Scroll. With sync checked,
                // the red call alone already copies red's step to the other two bars.
                this.hScrollBar_RGain_Scroll(null, null);
                this.hScrollBar_GGain_Scroll(null, null);
                this.hScrollBar_BGain_Scroll(null, null);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Makes the given chip type the current one for all gain math. It stores the driver info
        /// and the support flag, and sets the three scroll bars' Maximum from the step mapping. It
        /// returns false and leaves _curDisplayChipInfo unchanged for an unknown type.
        /// </summary>
        private bool FindDriverChipType(ChipType getChipType)
        {
            if (_chipBuildInAttributeDict.ContainsKey(getChipType))
            {
                _curDisplayChipInfo.ReadChipSucAndSupportGain = _chipBuildInAttributeDict[getChipType].IsSupportCurrentGain;
                _curDisplayChipInfo.DriverChipInfo = _chipBuildInAttributeDict[getChipType];
                _curDisplayChipInfo.ChipType = getChipType;
                if (_curDisplayChipInfo.ReadChipSucAndSupportGain)
                {
                    // A chip that claims gain support but has no step table is treated as
                    // unsupported, and the scroll ranges are left as they were.
                    if (_chipBuildInAttributeDict[getChipType].CurrentGainStepInfo == null)
                    {
                        _curDisplayChipInfo.ReadChipSucAndSupportGain = false;
                    }
                    else
                    {
                        // Maximum is Count - 1 because steps are indexed from 0. Example: 32
                        // mappings give a range of 0 to 31.
                        this.hScrollBar_BGain.Maximum = (_chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1);
                        this.hScrollBar_GGain.Maximum = (_chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1);
                        this.hScrollBar_RGain.Maximum = (_chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1);
                    }
                }
                return true;
            }
            return false;
        }

        #region 新响应属性框值的修改方法
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            // Recomputes display and send values from the bar position and stops when no chip
            // mapping is available.
            if (!this.CaculateShowAndSendGainInfo((byte)this.hScrollBar_RGain.Value))
            {
                return;
            }
            // While _isSendData is true the new gain is computed and shown, but GatGainFormUI is
            // skipped.
            if (this._isSendData)
            {
                return;
            }
            this.GatGainFormUI();
        }

        /// <summary>
        /// Same flow as the red handler, driven by the green bar's value; with sync checked that
        /// value is copied to all three bars.
        /// </summary>
        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (!this.CaculateShowAndSendGainInfo((byte)this.hScrollBar_GGain.Value))
            {
                return;
            }
            if (this._isSendData)
            {
                return;
            }
            this.GatGainFormUI();
        }

        /// <summary>
        /// Same flow for the blue bar.
        /// </summary>
        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (!this.CaculateShowAndSendGainInfo((byte)this.hScrollBar_BGain.Value))
            {
                return;
            }
            if (this._isSendData)
            {
                return;
            }
            this.GatGainFormUI();
        }

        private void floatNumberTextbox_RedGain_TextChanged(object sender, EventArgs e)
        {
            // One flag is shared by all three gain text boxes; it only records that some gain text
            // was edited since the last apply.
            _textValueIsChanged = true;
        }

        private void floatNumberTextbox_RedGain_EnterKeyDownEvent(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            byte gainStep = 0;
            float resistanceValue = 0;
            // Converts the typed current to the nearest step index. An empty box shows a message
            // and leaves the bar as it was.
            if (!this.GetGainStepBySetting(floatNumberTextbox_RedGain.Text, resistanceValue, out gainStep))
            {
                return;
            }
            this.hScrollBar_RGain.Value = gainStep;
            // Moves the bar to the matched step, then runs the scroll handler so the text box is
            // rewritten with the step's exact current, which can differ from what was typed.
            this.hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, gainStep));
        }

        private void floatNumberTextbox_RedGain_LostFocus(object sender, EventArgs e)
        {
            // Applies the typed value on leaving the box only if something was edited. The flag is
            // cleared first, so the nested calls do not apply it twice.
            if (this._textValueIsChanged)
            {
                this._textValueIsChanged = false;
                // The key handler does not read its arguments, so passing nulls is enough.
                this.floatNumberTextbox_RedGain_EnterKeyDownEvent(null, null);
            }
        }

        private void floatNumberTextbox_GreenGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        private void floatNumberTextbox_GreenGain_EnterKeyDownEvent(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            byte gainStep = 0;
            float resistanceValue = 0;
            // Same conversion as the red box, using the green text.
            if (!this.GetGainStepBySetting(floatNumberTextbox_GreenGain.Text, resistanceValue, out gainStep))
            {
                return;
            }

            // A step above the bar's Maximum would make this setter throw.
            this.hScrollBar_GGain.Value = gainStep;
            this.hScrollBar_GGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, gainStep));
        }

        private void floatNumberTextbox_GreenGain_LostFocus(object sender, EventArgs e)
        {
            if (this._textValueIsChanged)
            {
                this._textValueIsChanged = false;
                // Applies a pending green edit on focus loss.
                this.floatNumberTextbox_GreenGain_EnterKeyDownEvent(null, null);
            }
        }

        private void floatNumberTextbox_BlueGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        private void floatNumberTextbox_BlueGain_EnterKeyDownEvent(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            byte gainStep = 0;
            float resistanceValue = 0;
            // Same conversion as the red box, using the blue text.
            if (!this.GetGainStepBySetting(floatNumberTextbox_BlueGain.Text, resistanceValue, out gainStep))
            {
                return;
            }
            this.hScrollBar_BGain.Value = gainStep;
            this.hScrollBar_BGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, gainStep));
        }

        private void floatNumberTextbox_BlueGain_LostFocus(object sender, EventArgs e)
        {
            if (this._textValueIsChanged)
            {
                this._textValueIsChanged = false;
                // Applies a pending blue edit on focus loss.
                this.floatNumberTextbox_BlueGain_EnterKeyDownEvent(null, null);
            }
        }

        private void crystalButton_DefaultCurrent_Click(object sender, EventArgs e)
        {
            // Resets all three gains to the default step of the driver chip set on the standard
            // LED module.
            this.GetDefaulCurrentGainStep(this._scanBdProp.StandardLedModuleProp.DriverChipType);
        }
        #endregion 新响应属性框值的修改方法

        private void checkBox_Gain_CheckedChanged(object sender, EventArgs e)
        {
            // Only shows or hides the gain group; the gain values and _sendGainInfo are not
            // changed.
            groupBox_Gain.Visible = checkBox_Gain.Checked;
        }

        private void checkBox_GainSynchronous_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_GainSynchronous.Checked)
            {
                // Turning sync on runs the red handler, which copies red's step to green and blue
                // through CaculateShowAndSendGainInfo. Turning it off leaves the bars where they
                // are.
                this.hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_RGain.Value));
            }
        }

        /// <summary>
        /// 获取当前gain与mapping之间的关系
        /// </summary>
        /// <param name="operHcrollBarValue">要求设置值</param>
        /// <returns></returns>
        private bool CaculateShowAndSendGainInfo(byte operHcrollBarValue)
        {
            float showGain = 0;
            string currentStr = "";

            float redResistance = 0;
            float greenResistance = 0;
            float blueResistance = 0;

            // With sync on, the bar that triggered the call sets all three, so whichever colour
            // moves last drives the others.
            if (this.checkBox_GainSynchronous.Checked)
            {
                this.hScrollBar_RGain.Value = operHcrollBarValue;
                this.hScrollBar_GGain.Value = operHcrollBarValue;
                this.hScrollBar_BGain.Value = operHcrollBarValue;
            }

            // The checks in GetShowAndSendCurrentGain do not depend on the scroll value, so if red
            // passes them, green and blue pass them too. The register value is written straight
            // into _sendGainInfo through out.
            if (!this.GetShowAndSendCurrentGain(hScrollBar_RGain.Value, redResistance, out showGain, 
                out this._sendGainInfo.RedGain))
            {
                return false;
            }

            // Example: a mapped current of 0.125 is shown as "12.50".
            currentStr = GetCurrentDisplayStr(showGain);
            floatNumberTextbox_RedGain.Text = currentStr;

            if (!this.GetShowAndSendCurrentGain(hScrollBar_GGain.Value, greenResistance, out showGain,
                out this._sendGainInfo.GreenGain))
            {
                return false;
            }

            currentStr = GetCurrentDisplayStr(showGain);
            floatNumberTextbox_GreenGain.Text = currentStr;

            // 更新界面蓝色增益值
            if (!this.GetShowAndSendCurrentGain(hScrollBar_BGain.Value, blueResistance, out showGain,
                out this._sendGainInfo.BlueGain))
            {
                return false;
            }
            currentStr = GetCurrentDisplayStr(showGain);
            floatNumberTextbox_BlueGain.Text = currentStr;
            // VRedGain always mirrors the red register value; it has no control of its own.
            this._sendGainInfo.VRedGain = this._sendGainInfo.RedGain;

            // _colorTempBrightInfo keeps step indexes, while _sendGainInfo keeps register values;
            // the two differ whenever the mapping is not one-to-one.
            this._colorTempBrightInfo.RedGain = (byte)hScrollBar_RGain.Value;
            this._colorTempBrightInfo.GreenGain = (byte)hScrollBar_GGain.Value;
            this._colorTempBrightInfo.BlueGain = (byte)hScrollBar_BGain.Value;
            return true;
        }

        /// <summary>
        /// 更新低灰复用寄存器
        /// </summary>
        /// <param name="rgb"></param>
        private void SetLowRegGainValue(RGB rgb)
        {
            // Replaces bits 5 to 0 of the hex byte in the colour's text box with the low 6 bits of
            // that colour's step and keeps bits 7 and 6. Example: text "c5" and step 0x12 give
            // 0x12 | 0xC0 = 0xD2, shown as "d2".
            switch (rgb)
            {
                case RGB.Red:
                    if (textBox_redLowReg.Text != "")
                    {
                        // Convert.ToByte with base 16 throws FormatException on text that is not
                        // hex and OverflowException above "ff".
                        textBox_redLowReg.Text = (((63 & this.hScrollBar_RGain.Value) | (Convert.ToByte(textBox_redLowReg.Text, 16) & 0xC0))).ToString("x2");
                    }
                    else
                    {
                        // With an empty box the whole step value is written, without masking to 6
                        // bits.
                        textBox_redLowReg.Text = this.hScrollBar_RGain.Value.ToString("x2");
                    }
                    break;
                case RGB.Green:
                    if (textBox_greenLowReg.Text != "")
                    {
                        textBox_greenLowReg.Text = (((63 & this.hScrollBar_GGain.Value) | (Convert.ToByte(textBox_greenLowReg.Text, 16) & 0xC0))).ToString("x2");
                    }
                    else
                    {
                        textBox_greenLowReg.Text = this.hScrollBar_GGain.Value.ToString("x2");
                    }
                    break;
                case RGB.Blue:
                    if (textBox_blueLowReg.Text != "")
                    {
                        textBox_blueLowReg.Text = (((63 & this.hScrollBar_BGain.Value) | (Convert.ToByte(textBox_blueLowReg.Text, 16) & 0xC0))).ToString("x2");
                    }
                    else
                    {
                        textBox_blueLowReg.Text = this.hScrollBar_BGain.Value.ToString("x2");
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The current is shown times 100 with two decimals; GetGainStepBySetting divides by 100 to
        /// undo this.
        /// </summary>
        private string GetCurrentDisplayStr(float fCurrentGain)
        {
            fCurrentGain.ToString();
            // 电流值乘以100后显示
            return (fCurrentGain * 100).ToString("f2");
        }

        /// <summary>
        /// 获取显示给用户看的电流值和发送的寄存器值。
        /// </summary>
        /// <param name="scrollValue"></param>
        /// <param name="resistanceValue"></param>
        /// <param name="showValue"></param>
        /// <param name="sendValue"></param>
        /// <returns></returns>
        private bool GetShowAndSendCurrentGain(int scrollValue, float resistanceValue, out float showValue, out ushort sendValue)
        {
            // Outputs are zeroed first so callers get 0 on every false return.
            showValue = 0;
            sendValue = 0;

            if (this._curDisplayChipInfo.ChipType == ChipType.Unknown)
            {
                return false;
            }
            if (this._curDisplayChipInfo.DriverChipInfo == null)
            {
                return false;
            }
            if (_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo == null)
            {
                return false;
            }
            // 获取显示控制gain的 scrollbar(HScrollbar)对应映射表(mapping)中的实际current gain。
            int CurrentGainStep = GetGainStepFromList(scrollValue);

            // GainStepMapping is keyed by step index; a step with no entry makes the dictionary
            // indexer throw KeyNotFoundException.
            showValue = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[CurrentGainStep].CurrentGain;

            // 根据集合表，提取 scrollbar(HScrollbar)对应映射表(mapping)的寄存器值
            sendValue = (ushort)_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[CurrentGainStep].RegistorValue;
            return true;
        }

        /// <summary>
        /// 根据滚动条值获取增益步进
        /// </summary>
        private int GetGainStepFromList(int scrollBarValue)
        {
            // Returns step 0 when there is no driver info at all.
            if (this._curDisplayChipInfo.DriverChipInfo == null)
            {
                return 0;
            }

            if (_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo == null)
            {
                InitCurrentGainList();
            }

            // Values at or above TotalStep are clamped to the last step. Example: TotalStep 32 and
            // a bar value of 40 give 31. Lower values pass through unchanged.
            if (scrollBarValue >= _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep)
            {
                scrollBarValue = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep - 1;
            }

            return scrollBarValue;
        }

        /// <summary>
        /// Builds a one-to-one table of 256 steps in which step i has current i and register value
        /// i. It replaces any existing mapping and sets TotalStep to match.
        /// </summary>
        private void InitCurrentGainList()
        {
            if (this._curDisplayChipInfo.DriverChipInfo == null)
            {
                return;
            }

            this._curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping = new Dictionary<int, RegistorGainMapping>();
            this._curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep = 256;

            RegistorGainMapping rgm = null;

            for (int i = 0; i <= 255; i++)
            {
                rgm = new RegistorGainMapping();
                rgm.CurrentGain = i;
                rgm.RegistorValue = (byte)i;
                _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping.Add(i, rgm);
            }
        }

        /// <summary>
        /// 根据用户输入的值反向查找最接近的gain step
        /// </summary>
        /// <param name="setCurrent">界面用户输入字符值</param>
        /// <param name="resistanceValue">电阻</param>
        /// <param name="currentStepIndex">当前步进idx</param>
        /// <returns></returns>
        private bool GetGainStepBySetting(string setCurrent, float resistanceValue, out byte currentStepIndex)
        {
            currentStepIndex = 0;
            // Empty input shows a format message and returns false, so callers leave the bar
            // unchanged.
            if (setCurrent == "")
            {
                string str = "";
                if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out str))
                {
                    str = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }

            #region 这一段,新增更改,需要列零点三的步进
            // Convert.ToSingle parses with the current culture and throws FormatException on
            // non-numeric text. The division by 100 undoes the scaling used for display.
            float change = Convert.ToSingle(setCurrent);
            float fSetCurrent = 0;
            fSetCurrent = change / 100;
            #endregion 这一段,新增更改,需要列零点三的步进

            float fGain;
            float compareGain = 0f;
            fGain = fSetCurrent;

            // The walk below reads entry gainStepKey + 1 as the next step, so it expects keys 0 to
            // Count-1 in ascending order with rising currents.
            var mapping = this._curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping;

            foreach (int gainStepKey in mapping.Keys)
            {
                var curGainMapping = mapping[gainStepKey];
                // The last key has no next entry, so a blank mapping stands in as the next step.
                var nextGainMapping = new RegistorGainMapping();
                // 防止数组下标超出
                if (gainStepKey < mapping.Count - 1)
                {
                    nextGainMapping = mapping[gainStepKey + 1];
                }
                // An exact match picks that step; reaching the last key picks the last step, so
                // values above the table clamp to the top; a value below the first entry picks
                // step 0.
                if (fGain == curGainMapping.CurrentGain ||
                    gainStepKey == mapping.Count - 1 ||
                    (gainStepKey == 0 && fGain < curGainMapping.CurrentGain))
                {
                    currentStepIndex = (byte)gainStepKey;
                    break;
                }
                else if (fGain > curGainMapping.CurrentGain && fGain < nextGainMapping.CurrentGain)
                {
                    // Between two steps the nearer one wins, and a tie goes to the upper step.
                    // Example: steps at 0.13 and 0.16 and input "14" give 0.14, which is 0.01 from
                    // the lower and 0.02 from the upper, so the lower step is chosen.
                    int idx = (Math.Abs(curGainMapping.CurrentGain - fGain) < Math.Abs(nextGainMapping.CurrentGain - fGain))
                        ? gainStepKey : gainStepKey + 1;
                    currentStepIndex = (byte)idx;
                    break;
                }
                else
                {
                    continue;
                }
            }

            // Returns true for any non-empty input; with an empty mapping the index stays 0.
            return true;
        }

        /// <summary>
        /// 获取扫描板数据。
        /// </summary>
        private void GetScanBordData()
        {
            // In advanced mode the current UI values are first read into ExtendProperty; otherwise
            // ExtendProperty is copied as it stands. Either way it ends up in the scan board's
            // chip property.
            if (this.ExtendProperty.IsAdvancedMode)
            {
                this.GetDataFromUI();
                // The as cast yields null when ChipPropey is not a Chip5253BRGBExtendPropety, and
                // CopyTo then receives null.
                this.ExtendProperty.CopyTo(this._scanBdProp.ChipPropey as Chip5253BRGBExtendPropety);
            }
            else
            {
                this.ExtendProperty.CopyTo(this._scanBdProp.ChipPropey as Chip5253BRGBExtendPropety);
            }
        }
    }
}
