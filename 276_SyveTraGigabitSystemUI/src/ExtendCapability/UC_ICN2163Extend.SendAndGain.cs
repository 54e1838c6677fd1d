/*
 * Builds the driver chip's configuration register masks from the scan board properties and
 * broadcasts them to every sender, port and scan board through _serverProxy. It also sends the
 * gamma table (as a file), delta-T, DHT, maximum gamma and swipe-error settings, and completion
 * callbacks report the results on the UI thread. The same partial class keeps three gain
 * scrollbars and three percentage text boxes in step: a scroll value is looked up in the chip's
 * GainStepMapping to get a display current and a register value, which land in _sendGainInfo, and
 * typed text is mapped back to the nearest step. FindDriverChipType has to fill
 * _curDisplayChipInfo before any scroll can produce values, because GetShowAndSendCurrentGain
 * returns false until then. The flags _isSendData, isSetReg and _textValueIsChanged are shared
 * between the handlers to suppress or trigger work.
 */
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using System;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using System.Collections.Generic;
using SyveTra.Message.Client;
using Nova.Windows.Forms;
using Nova.IO.Port;
using System.IO;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_ICN2163Extend : UserControl
    {
        #region 方法

        #region Send
        /// <summary>
        /// 发送私有寄存器
        /// </summary>
        private void SendExtendData()
        {
            //先获取屏参
            GetScanBordData();

            #region 影响配置寄存器
            // The flag is forced on in ScanBdProp before the register config is generated, so the
            // factory's output always reflects it.
            ScanBdProp.IsLowAshOptimization = true;
            //生成配置寄存器字节数组
            ChipRegistorConfigBase chipConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);

            // In advanced mode the gains produced by the factory from ScanBdProp are kept.
            // Otherwise they are replaced by the register values that the scrollbars last wrote
            // into _sendGainInfo.
            if (!ExtendProperty.IsAdvancedMode)
            {
                chipConfig.RedGain = _sendGainInfo.RedGain;
                chipConfig.GreenGain = _sendGainInfo.GreenGain;
                chipConfig.BlueGain = _sendGainInfo.BlueGain;
                chipConfig.VRedGain = _sendGainInfo.VRedGain;
            }

            // The masks are filled by the GetMask* out calls below. data holds the second-register
            // bytes, which go out under the tag "SetConfigRegisterWriteType2".
            byte[] mask = null;
            byte[] maskSecond = null;
            byte[] maskThird = null;
            byte[] maskSpecial = null; 
            byte[] data = chipConfig.ToBytesSecondReg();

            chipConfig.GetMask(out mask);
            chipConfig.GetMaskSecondReg(out maskSecond);
            chipConfig.GetMaskThirdReg(out maskThird);

            chipConfig.GetMaskSpecialReg(out maskSpecial);

            //调用1B00命令
            SendRegDataTo1B00( mask, maskSecond, maskThird, maskSpecial, data );

            //call TGProtocol
            PackageRequestWriteData request;
            // Every write request below uses the broadcast addresses. Most of them complete into
            // CompleteRequestSendExtendData, which shows an error box for each request that fails.
            request = TGProtocolParser.SetConfigRegister(this.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", false, mask,
                                                         null, CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(request);

            // maskSecond and data are both sent through the SetConfigRegisterWrite3 builder and
            // differ only in payload and tag.
            request = TGProtocolParser.SetConfigRegisterWrite3(this.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWrite3", false, maskSecond,
                                                    null, CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(request);

            request = TGProtocolParser.SetConfigRegisterWrite3(this.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWriteType2", false, data,
                                                    null, CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(request);

            //SetConfigRegisterWrite4指令下发数据为0xF0 ~ 0xF7，maskThird数组下标对应3，向后顺延8位
            byte[] mask2 = new byte[8];
            // Copies maskThird[3] through maskThird[10], so maskThird must hold at least 11 bytes
            // or Array.Copy throws ArgumentException.
            Array.Copy(maskThird, 3, mask2, 0, mask2.Length);
            request = TGProtocolParser.SetConfigRegisterWrite4(this.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWrite4", false, mask2,
                                                         null, CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(request);
         

            //SetConfigSpecialRegisterWrite指令下发数据为0xF8 ~ 0xFD
            byte[] masks = new byte[6];
            //特殊寄存器存在读写寄存器被禁止读写，该问题处理方式是将对应字节的Bit7, 置为0
            maskSpecial[3] =(byte)(maskSpecial[3] & 0x7F);
            // Clearing bit 7 turns a byte such as 0xFF into 0x7F and leaves 0x45 unchanged.
            // maskSpecial must have at least 10 bytes for index 9.
            maskSpecial[5] = (byte)(maskSpecial[5] & 0x7F);
            maskSpecial[7] = (byte)(maskSpecial[7] & 0x7F);
            maskSpecial[9] = (byte)(maskSpecial[9] & 0x7F);
            // masks receives maskSpecial[3] through maskSpecial[8], the six bytes for the special
            // register write.
            Array.Copy(maskSpecial, 3, masks, 0, masks.Length);

            request = TGProtocolParser.SetConfigSpecialRegisterWrite(this.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigSpecialRegisterWrite", false, masks,
                                                          null, CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(request);


            #endregion

            #region 不影响配置寄存器
            // Delta-T and DHT are taken straight from ScanBdProp and are not part of the chip
            // config bytes.
            request = TGProtocolParser.SetDeltaTValue(this.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDeltaTValue", false, ScanBdProp.MBI515xDeltaT,
                                                       null, CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(request);

            request = TGProtocolParser.SetDHTValue(this.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetDHTValue", false, ScanBdProp.MBI515xDhT,
                                                       null, CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(request);

            // The gamma table is written to a temporary file first because the gamma command sends
            // a file, not a byte array. If saving fails, the file is not sent and an error is shown.
            if (!SaveGammaTableToFile(this._gammaTable, ConstValue.TEMP_GAMMA_FILE))
            {
                // A failed save skips only the gamma file request. The requests after this block
                // are still sent.
                string saveFault;
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out saveFault))
                {
                    saveFault = "发送失败！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, saveFault, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
            else
            {
                PackageRequestWriteFile requestFile;
                // The tag "SetGammaTable" is the only one for which CompleteRequestSendExtendData
                // shows a success message, so a fully successful send produces exactly one success
                // box.
                requestFile = TGProtocolParser.SetRedGammaTable(this.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGammaTable", false, ConstValue.TEMP_GAMMA_FILE, 0,
                                                          null, CompleteRequestSendExtendData);
                _serverProxy.SendRequestWriteFile(requestFile);
            }

            // The value computed from the red gamma table is sent through the Set2038SDelayTime
            // builder under the tag "SetMaxGammaValue".
            byte gammaMaxValue = GetMaxGammaValue(_scanBdProp);
            request = TGProtocolParser.Set2038SDelayTime(this.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetMaxGammaValue", false, gammaMaxValue,
                                                       null, CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(request);

            // The gain fields of _scanBdProp are set to the values just sent before
            // GetGainFormByte is called with the second-register bytes.
            _scanBdProp.BlueGain = _sendGainInfo.BlueGain;
            _scanBdProp.RedGain = _sendGainInfo.RedGain;
            _scanBdProp.GreenGain = _sendGainInfo.GreenGain;
            _scanBdProp.VRedGain = _sendGainInfo.VRedGain;
            GetGainFormByte(data);

            //调用1B05指令将最大伽玛值下发硬件，用于修正1B00中未将最大伽玛值下发问题
            request = TGProtocolParser.SetGammaMaxValue(this.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGammaMaxValue2163",
                                                        false, _scanBdProp.MaxGammaValue, null, CompleteReadGammaMaxValue2163Data);
            _serverProxy.SendRequestWriteData(request);

            byte[] enSwipErrorPointData=new byte[1];
            // The payload is a single byte: 5 when IsStarSwipPoint is true, otherwise 0.
            if (_scanBdProp.IsStarSwipPoint == true)
            {
                enSwipErrorPointData[0] = 5;
            }
            else
            {
                enSwipErrorPointData[0] = 0;
            }
            // No completion handler is passed, so a failure of this request shows no message box.
            // The request reuses the tag "SetGammaMaxValue2163".
            request = TGProtocolParser.SetEnSwipErrorPoint(this.SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGammaMaxValue2163",
                                                        false, enSwipErrorPointData, null,null);
            _serverProxy.SendRequestWriteData(request);

            // The same four gains are assigned again, so when this method returns the gains in
            // _scanBdProp equal _sendGainInfo, whatever the calls in between did.
            _scanBdProp.BlueGain = _sendGainInfo.BlueGain;
            _scanBdProp.RedGain = _sendGainInfo.RedGain;
            _scanBdProp.GreenGain = _sendGainInfo.GreenGain;
            _scanBdProp.VRedGain = _sendGainInfo.VRedGain;
            #endregion

            // Clearing this flag lets the scroll handlers reach GatGainFormUI again.
            _isSendData = false;
        }

        /// <summary>
        /// 获取Gamma的最大值
        /// </summary>
        /// <param name="scanBoardProp">扫描板属性</param>
        /// <returns></returns>
        private byte GetMaxGammaValue(ScanBoardProperty scanBoardProp)
        {
            // Returns 0 for chips other than VOD5153 and ICND2163, and also when the red gamma
            // table is null.
            byte gammaMaxValue = 0;
            if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_VOD5153 || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2163)
            {
                if (scanBoardProp.RedGammaTable != null)
                {
                    // Only the odd indices 1, 3, 5 and so on are compared. For example, a table
                    // {0,10,0,40,0,25} gives 40. The table needs at least two entries for the read
                    // at index 1.
                    gammaMaxValue = scanBoardProp.RedGammaTable[1];
                    for (int i = 1; i < scanBoardProp.RedGammaTable.Length; i = i + 2)
                    {
                        if (scanBoardProp.RedGammaTable[i] > gammaMaxValue)
                        {
                            gammaMaxValue = scanBoardProp.RedGammaTable[i];
                        }
                    }
                }
            }
            return gammaMaxValue;
        }

        /// <summary>
        /// 下发扩展性能后的异步通知
        /// </summary>
        /// <param name="sender">发送方</param>
        /// <param name="e">通知参数</param>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // A completion raised off the UI thread is re-run synchronously on it through Invoke,
            // because the branch below touches controls and shows message boxes.
            if (InvokeRequired)
            {
                CompletePackageRequestEventHandler handlerDelegate = CompleteRequestSendExtendData;
                Invoke(handlerDelegate, new object[] { sender, e });
            }
            else
            {
                string retInfo = String.Empty;
                // A request counts as successful only when all three hold: ack code 0, a
                // successful port result and an ok package result.
                if (e.Request.AckCode == 0 && e.Request.CommResult == Nova.IO.Port.CommResults.Successful && e.Request.PackResult == Nova.Message.Common.PackageResults.ok)
                {
                    if (e.Request.Tag == "SetGammaTable")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out retInfo))
                        {
                            retInfo = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, retInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    // Each failed request shows its own box, so several failures in one send
                    // produce several error messages.
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out retInfo))
                    {
                        retInfo = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, retInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
        }
        #endregion

        #region Jins
        /// <summary>
        /// 保存Gamma table为文件
        /// </summary>
        /// <param name="gammaTable">点数组</param>
        /// <param name="fileName">文件名</param>
        /// <returns></returns>
        public bool SaveGammaTableToFile(byte[] gammaTable, string fileName)
        {
            // A null table returns false without touching the disk, and the caller then skips the
            // gamma file request.
            if (gammaTable == null)
            {
                return false;
            }

            FileStream fs = null;
            try
            {
                // A missing parent directory is created first.
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                // FileMode.Create overwrites an existing temporary file.
                fs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                fs.Write(gammaTable, 0, gammaTable.Length);
                fs.Close();

                return true;
            }
            catch (Exception exc)
            {
                exc.ToString();
                // Any exception from creating the directory, opening or writing closes the stream
                // if it was opened, and the method then returns false.
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return false;
        }

        /// <summary>
        /// 匹配芯片类型
        /// </summary>
        /// <param name="getChipType">驱动类型</param>
        private bool FindDriverChipType(ChipType getChipType)
        {
            // Returns true for any chip found in the dictionary, even when it does not support
            // current gain. An unknown chip returns false and leaves _curDisplayChipInfo
            // unchanged.
            if (_chipBuildInAttributeDict.ContainsKey(getChipType))
            {
                _curDisplayChipInfo.ReadChipSucAndSupportGain = _chipBuildInAttributeDict[getChipType].IsSupportCurrentGain;
                _curDisplayChipInfo.DriverChipInfo = _chipBuildInAttributeDict[getChipType];
                _curDisplayChipInfo.ChipType = getChipType;

                if (_curDisplayChipInfo.ReadChipSucAndSupportGain)
                {
                    // A chip that claims gain support but has no step table is downgraded to
                    // unsupported, so later gain lookups return false.
                    if (_chipBuildInAttributeDict[getChipType].CurrentGainStepInfo == null)
                    {
                        _curDisplayChipInfo.ReadChipSucAndSupportGain = false;
                    }
                    else
                    {
                        // Each scrollbar is sized to the mapping: a 256-entry mapping gives a
                        // maximum of 255, one step per index.
                        hScrollBar_BGain.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
                        hScrollBar_GGain.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
                        hScrollBar_RGain.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;

                        // Setting Maximum raises no Scroll event, so the handlers are called
                        // directly to refresh the text boxes and _sendGainInfo.
                        hScrollBar_RGain_Scroll(null, null);
                        hScrollBar_GGain_Scroll(null, null);
                        hScrollBar_BGain_Scroll(null, null);
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Setting a scrollbar Value outside its current range throws ArgumentOutOfRangeException,
        /// so the stored gains must fit the maximum that is in effect before FindDriverChipType
        /// resizes the bars. Each call also adds another LostFocus subscription.
        /// </summary>
        private void InitialGain()//只被初始化函数调用
        {
            //初始化增益
            hScrollBar_RGain.Value = _scanBdProp.RedGain;
            hScrollBar_GGain.Value = _scanBdProp.GreenGain;
            hScrollBar_BGain.Value = _scanBdProp.BlueGain;

            //2、如果固件支持，则显示电流，否则不显示
            floatNumberTextbox_RedGain.LostFocus += new EventHandler(floatNumberTextbox_RedGain_LostFocus);
            floatNumberTextbox_GreenGain.LostFocus += new EventHandler(floatNumberTextbox_GreenGain_LostFocus);
            floatNumberTextbox_BlueGain.LostFocus += new EventHandler(floatNumberTextbox_BlueGain_LostFocus);

            if (null != _chipBuildInAttributeDict)
            {
                // The chip info must be set before GetDefaulCurrentGainStep, because its scroll
                // calls rely on _curDisplayChipInfo.
                FindDriverChipType(_scanBdProp.StandardLedModuleProp.DriverChipType);

                // This resets the scrollbars to the chip defaults. UpdataUIData then passes the
                // stored _scanBdProp gains to UpdateGain.
                GetDefaulCurrentGainStep(_scanBdProp.StandardLedModuleProp.DriverChipType);
                if (_curDisplayChipInfo.ReadChipSucAndSupportGain)
                {
                    UpdataUIData();
                }
            }
        }

        private void UpdataUIData()
        {
            UpdateGain(_scanBdProp.RedGain, _scanBdProp.GreenGain, _scanBdProp.BlueGain);
        }

        #region Scroll
        /// <summary>
        /// 调节红色增益
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">滚动事件参数</param>
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            ////显示驱动电流,并记录下发驱动电流
            if (!CaculateShowAndSendGainInfo(hScrollBar_RGain.Value))
            {
                // When no value can be produced (for example an unknown chip), nothing further
                // happens.
                return;
            }

            //发送过程中不执行
            if (_isSendData)
            {
                return;
            }

            // isSetReg suppresses exactly one GatGainFormUI call. The first scroll handler that
            // sees it clears it and stops there.
            if (isSetReg)
            {
                isSetReg = false;
                return;
            }

            GatGainFormUI();
        }

        /// <summary>
        /// 滚动绿色增益
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">滚动事件参数</param>
        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            ////显示驱动电流,并记录下发驱动电流
            if (!CaculateShowAndSendGainInfo(hScrollBar_GGain.Value))
            {
                return;
            }
            //发送过程中不执行
            if (_isSendData)
            {
                return;
            }
            if (isSetReg)
            {
                isSetReg = false;
                return;
            }

            GatGainFormUI();
        }

        /// <summary>
        /// 滚动蓝色增益
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">滚动事件参数</param>
        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            ////显示驱动电流,并记录下发驱动电流
            if (!CaculateShowAndSendGainInfo(hScrollBar_BGain.Value))
            {
                return;
            }
            //发送过程中不执行
            if (_isSendData)
            {
                return;
            }
            if (isSetReg)
            {
                isSetReg = false;
                return;
            }
            GatGainFormUI();
        }
        #endregion

        #region TextChanged
        /// <summary>
        /// 红色增益更改事件
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        private void floatNumberTextbox_RedGain_TextChanged(object sender, EventArgs e)
        {
            // One flag is shared by all three text boxes, so any edit marks the next LostFocus of
            // any box as a change.
            _textValueIsChanged = true;
        }

        private void floatNumberTextbox_RedGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                // The edit is applied only if the text changed since the last apply. The flag is
                // cleared first so the apply runs once.
                floatNumberTextbox_RedGain_EnterKeyDownEvent(null, null);//避免重复代码
            }
        }

        /// <summary>
        /// 修改绿色增益事件
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        private void floatNumberTextbox_GreenGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        private void floatNumberTextbox_GreenGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int currentStepIndex = 0;
            float fResistance = 0;
            // Failed parsing leaves the scrollbar untouched. The message is shown inside
            // GetGainStepBySetting.
            if (!GetGainStepBySetting(floatNumberTextbox_GreenGain.Text, fResistance, out currentStepIndex))
            {
                return;
            }
            hScrollBar_GGain.Value = currentStepIndex;

            // Setting Value programmatically does not raise Scroll in WinForms, so the handler is
            // called explicitly to recompute _sendGainInfo and the text.
            hScrollBar_GGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, currentStepIndex));
        }

        private void floatNumberTextbox_GreenGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_GreenGain_EnterKeyDownEvent(null, null);//避免重复代码
            }
        }

        /// <summary>
        /// 修改蓝色增益事件
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        private void floatNumberTextbox_BlueGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        private void floatNumberTextbox_BlueGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            int currentStepIndex = 0;
            float fResistance = 0;
            if (!GetGainStepBySetting(floatNumberTextbox_BlueGain.Text, fResistance, out currentStepIndex))
            {
                return;
            }
            hScrollBar_BGain.Value = currentStepIndex;

            hScrollBar_BGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, currentStepIndex));
        }

        private void floatNumberTextbox_BlueGain_LostFocus(object sender, EventArgs e)
        {
            if (_textValueIsChanged)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_BlueGain_EnterKeyDownEvent(null, null);//避免重复代码
            }
        }
        #endregion

        #region Click
        /// <summary>
        /// 获得驱动电流默认值
        /// </summary>
        /// <param name="getChipType">驱动芯片类型</param>
        private bool GetDefaulCurrentGainStep(ChipType getChipType)
        {
            int redDefaultGain;
            int greenDefaultGain;
            float resistance;

            //获取芯片中对应的驱动电流的默认值
            if (_chipBuildInAttributeDict.ContainsKey(getChipType))
            {
                // Only redDefaultGain is used below. Each of the three channels is set from it.
                _chipBuildInAttributeDict[getChipType].GetDefaultGain(out redDefaultGain, out greenDefaultGain, out resistance);

                this._colorTempBrightInfo.RedGain = redDefaultGain;
                this._colorTempBrightInfo.GreenGain = redDefaultGain;
                this._colorTempBrightInfo.BlueGain = redDefaultGain;

                hScrollBar_RGain.Value = _colorTempBrightInfo.RedGain;
                hScrollBar_GGain.Value = _colorTempBrightInfo.GreenGain;
                hScrollBar_BGain.Value = _colorTempBrightInfo.BlueGain;

                // Like any programmatic Value change, these calls push the defaults through the
                // scroll logic, updating the text boxes, _sendGainInfo and _colorTempBrightInfo.
                hScrollBar_RGain_Scroll(null, null);
                hScrollBar_GGain_Scroll(null, null);
                hScrollBar_BGain_Scroll(null, null);
                return true;
            }
            // An unknown chip returns false and leaves the scrollbars as they were.
            return false;
        }

        private void crystalButton_DefaultCurrent_Click(object sender, EventArgs e)
        {
            GetDefaulCurrentGainStep(_scanBdProp.StandardLedModuleProp.DriverChipType);
        }

        private void checkBox_GainSynchronous_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_GainSynchronous.Checked)
            {
                // Turning synchronization on runs the red handler, which copies the red value to
                // green and blue inside CaculateShowAndSendGainInfo. Turning it off changes
                // nothing.
                hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, hScrollBar_RGain.Value));
            }
        }

        #endregion

        #region Gain
        /// <summary>
        /// With synchronization on, the passed value (the scrollbar that moved) is copied to all
        /// three bars before the per-channel lookups.
        /// </summary>
        private bool CaculateShowAndSendGainInfo(int operHcrollBarValue)
        {
            float current = 0;
            string currentStr = "";
            //电阻值
            float nResistance = 0;
            float nResistanceSwitch = 0;
            float nResistanceOther = 0;

            //同步设置
            if (checkBox_GainSynchronous.Checked)
            {
                hScrollBar_RGain.Value = operHcrollBarValue;
                hScrollBar_GGain.Value = operHcrollBarValue;
                hScrollBar_BGain.Value = operHcrollBarValue;
            }


            //获取驱动电流显示值和下发值
            if (!GetShowAndSendCurrentGain(hScrollBar_RGain.Value, nResistance, out current, out _sendGainInfo.RedGain))
            {
                // A failed lookup returns at once, so channels handled earlier keep their new text
                // and send values while later ones are not updated.
                return false;
            }
            currentStr = GetCurrentDisplayStr(current);
            floatNumberTextbox_RedGain.Text = currentStr;

            if (!GetShowAndSendCurrentGain(hScrollBar_GGain.Value, nResistanceSwitch, out current, out _sendGainInfo.GreenGain))
            {
                return false;
            }
            currentStr = GetCurrentDisplayStr(current);
            floatNumberTextbox_GreenGain.Text = currentStr;

            if (!GetShowAndSendCurrentGain(hScrollBar_BGain.Value, nResistanceOther, out current, out _sendGainInfo.BlueGain))
            {
                return false;
            }
            currentStr = GetCurrentDisplayStr(current);
            floatNumberTextbox_BlueGain.Text = currentStr;

            // VRedGain always mirrors RedGain.
            _sendGainInfo.VRedGain = _sendGainInfo.RedGain;

            // _colorTempBrightInfo stores scrollbar step indices, whereas _sendGainInfo stores
            // register values.
            _colorTempBrightInfo.RedGain = hScrollBar_RGain.Value;
            _colorTempBrightInfo.GreenGain = hScrollBar_GGain.Value;
            _colorTempBrightInfo.BlueGain = hScrollBar_BGain.Value;
            return true;
        }

        /// <summary>
        /// 获得显示电流百分比字符串（0~100，精度0.01 ）
        /// </summary>
        /// <param name="fCurrentGain">当前驱动电流值</param>
        /// <returns>返回电流值字符串（0~100，精度0.01 ）</returns>
        private string GetCurrentDisplayStr(float fCurrentGain)
        {
            fCurrentGain.ToString();

            // The current is shown as a percentage with two decimals: 0.5 becomes "50.00".
            return (fCurrentGain * 100).ToString("f2");
        }

        /// <summary>
        /// 获得显示和下发的驱动电流（显示精度为0.01;）
        /// </summary>
        /// <param name="scrollValue">滑动值</param>
        /// <param name="resistanceValue">对应的电阻值（若芯片中不支持选择电阻，则此值无用）</param>
        /// <param name="showValue">显示值</param>
        /// <param name="sendValue">下发值</param>
        /// <returns>滑动值转换成的驱动电流显示字符串表示（如果成功返回正确的值，否则返回格式不正确）</returns>
        private bool GetShowAndSendCurrentGain(int scrollValue, float resistanceValue, out float showValue, out ushort sendValue)
        {
            showValue = 0;
            sendValue = 0;

            // Returns false with both outputs 0 for an unknown chip or a chip without step info.
            if (this._curDisplayChipInfo.ChipType == ChipType.Unknown)
            {
                return false;
            }

            if (_curDisplayChipInfo.DriverChipInfo == null)
            {
                return false;
            }
            if (_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo == null)
            {
                return false;
            }

            int gainStep = GetGainStepFromList(scrollValue);

            //获取驱动电流显示值和下发寄存器值
            showValue = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[gainStep].CurrentGain;
            // The step index is the dictionary key. The register value is narrowed to ushort for
            // _sendGainInfo.
            sendValue = (ushort)_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[gainStep].RegistorValue;

            return true;
        }

        /// <summary>
        /// 获得驱动增益值。
        /// </summary>
        /// <param name="scrollBarValue">驱动电流滚动值</param>
        /// <returns>返回步序值</returns>
        private int GetGainStepFromList(int scrollBarValue)
        {
            // Returns 0 when no chip info has been set.
            if (_curDisplayChipInfo.DriverChipInfo == null)
            {
                return 0;
            }
            if (_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo == null)
            {
                InitCurrentGainList();
            }
            // Values at or above TotalStep are clamped to the last step: with TotalStep 256, a
            // value of 300 gives 255. Negative values are not clamped.
            if (scrollBarValue >= _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep)
            {
                //error//something wrong,now set CurrentGainStepIndex as Max
                scrollBarValue = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep - 1;
            }
            return scrollBarValue;
        }

        /// <summary>
        /// 初始化CurrentGainList
        /// </summary>
        private void InitCurrentGainList()
        {
            if (_curDisplayChipInfo.DriverChipInfo == null)
            {
                return;
            }

            // Any existing mapping is replaced by an identity table.
            _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping = new Dictionary<int, RegistorGainMapping>();

            _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep = 256;

            RegistorGainMapping registorGainMappingTemp = null;
            for (int stepIndex = 0; stepIndex <= 255; stepIndex++)
            {
                registorGainMappingTemp = new RegistorGainMapping();
                // Here CurrentGain equals the index, so step 3 displays as "300.00" through
                // GetCurrentDisplayStr.
                registorGainMappingTemp.CurrentGain = stepIndex;
                registorGainMappingTemp.RegistorValue = (byte)stepIndex;
                _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping.Add(stepIndex, registorGainMappingTemp);
            }
        }

        /// <summary>
        /// 根据文本框中的值，获得对应Gain步序。并显示文本框中的精细数据
        /// </summary>
        /// <param name="setCurrent">文本设置电流值</param>
        /// <param name="resistanceValue"></param>
        /// <param name="currentStepIndex"></param>
        /// <returns>返回格式是否正确（没有找到能匹配的）</returns>
        private bool GetGainStepBySetting(string setCurrent, float resistanceValue, out int currentStepIndex)
        {
            currentStepIndex = 0;
            // Empty text, or text that is not a number, shows the format message.
            float fSetCurrent;
            // Empty or non-numeric text shows the format message and returns false. The step index
            // stays 0.
            if (setCurrent == "" || !float.TryParse(setCurrent, out fSetCurrent))
            {
                string retInfo = "";
                if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out retInfo))
                {
                    retInfo = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(this.ParentForm, retInfo, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return false;
            }

            float currentTmp = 0;
            // The text is a percentage, so "12" becomes 0.12 to match the mapping's CurrentGain
            // values.
            currentTmp = fSetCurrent / 100;

            Dictionary<int, RegistorGainMapping> gainStepMap = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping;
            RegistorGainMapping registorGainMapping;
            RegistorGainMapping registorGainMappingNext;
            // The walk expects consecutive keys from 0 in enumeration order, with CurrentGain
            // rising from step to step.
            foreach (int i in gainStepMap.Keys)
            {
                registorGainMapping = gainStepMap[i];
                registorGainMappingNext = new RegistorGainMapping();
                if (i < gainStepMap.Count - 1)
                {
                    registorGainMappingNext = gainStepMap[i + 1];
                }
                // This matches on an exact value, on a value below the first step (which gives
                // step 0), or on reaching the last key, so any value above the range snaps to the
                // last step.
                if ((currentTmp == registorGainMapping.CurrentGain) || (i == gainStepMap.Count - 1) || ((i == 0) && (currentTmp < registorGainMapping.CurrentGain)))
                {
                    currentStepIndex = i;
                    return true;
                }
                if ((currentTmp > registorGainMapping.CurrentGain) && (currentTmp < registorGainMappingNext.CurrentGain))
                {
                    // Between two steps the nearer one wins, and a tie goes to the higher step.
                    // For example, with 0.10 at step 4 and 0.12 at step 5, "11.5" gives 0.115 and
                    // picks step 5.
                    currentStepIndex = (Math.Abs(registorGainMapping.CurrentGain - currentTmp) < Math.Abs(registorGainMappingNext.CurrentGain - currentTmp)) ? i : i + 1;
                    return true;
                }
            }
            // An empty mapping ends here and returns true with step 0.
            return true;
        }
        #endregion


        private void GetScanBordData()
        {
            // Both branches copy ExtendProperty into the board's chip property. Advanced mode
            // first pulls the edited values from the controls through GetDataFromUI.
            if (ExtendProperty.IsAdvancedMode)
            {
                GetDataFromUI();
                ExtendProperty.CopyTo(this._scanBdProp.ChipPropey as Chip2163ExtendPropety);

            }
            else
            {
                ExtendProperty.CopyTo(this._scanBdProp.ChipPropey as Chip2163ExtendPropety);
            }
        }

        /// <summary>
        /// The config is built from a clone, so ScanBdProp itself is not changed by the copy below.
        /// </summary>
        private void GetConfigData(bool isInital)
        {
            //先获取屏参
            ScanBoardProperty spTmp = (ScanBoardProperty)this.ScanBdProp.Clone();
            // Before initialization has completed, the mode is forced off while the config is
            // built. It is restored to true at the end, not to its earlier value.
            if (!_isInitalPar)
            {
                ExtendProperty.IsAdvancedMode = false;
            }

            ExtendProperty.CopyTo(spTmp.ChipPropey as Chip2163ExtendPropety);

            //生成配置寄存器字节数组
            ChipRegistorConfigBase chipConfig = ChipRegistorConfigFactory.GetChipRegistorConfig(spTmp);
            // Unlike SendExtendData, the gains from _sendGainInfo are applied here whatever the
            // mode.
            chipConfig.RedGain = _sendGainInfo.RedGain;
            chipConfig.GreenGain = _sendGainInfo.GreenGain;
            chipConfig.BlueGain = _sendGainInfo.BlueGain;
            chipConfig.VRedGain = _sendGainInfo.VRedGain;
            byte[] mask = null;
            byte[] maskSecond = null;
            byte[] maskThird = null;
            byte[] maskSpecial = null;
            byte[] data = chipConfig.ToBytesSecondReg();

            chipConfig.GetMask(out mask);
            chipConfig.GetMaskSecondReg(out maskSecond);
            chipConfig.GetMaskThirdReg(out maskThird);

            chipConfig.GetMaskSpecialReg(out maskSpecial);
            // From index 3 onward, the data bits are ORed into maskSecond: a mask byte 0x0F with
            // data 0x30 becomes 0x3F. maskSecond must be at least as long as data.
            for (int i = 0; i < data.Length; i++)
            {
                if (i > 2)
                {
                    maskSecond[i] = (byte)(maskSecond[i] | data[i]);
                }
            }
            Initialize(isInital, mask, maskSecond, maskThird, maskSpecial);

            if (!_isInitalPar)
            {
                ExtendProperty.IsAdvancedMode = true;
            }
        }

        #endregion

        #endregion
    }
}
