/*
 * Builds the 2053 scan board register settings, gamma table and gain values and sends them as a
 * series of write requests addressed to the sender, port and scan board broadcast addresses. It
 * also turns gain scroll bar positions into the current shown in the text boxes and the register
 * value to send. Gains flow from a scroll bar or text box through CaculateShowAndSendGainInfo,
 * GetShowAndSendCurrentGain and GetGainStepFromList into _sendGainInfo. SendExtendData later
 * copies _sendGainInfo into the driver register config and into _scanBdProp. Most requests report
 * back through CompleteRequestSendExtendData, which moves to the UI thread before showing a
 * message. The flags _isSendData, isSetReg and _textValueIsChanged decide whether a scroll or
 * focus change is acted on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.SystemConfig;

using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.HardwareFiles;

using SyveTra.GigabitSystem.HWConfigAccessor;
using Lx.CSharp.Common;


using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using Nova.IO.Port;
using Nova.Lct.Framework.Common;


namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    // The command template (Global.AsyncCommandTemplateMethod) takes Nova.Lct.Framework.Common results, not the correction ResultData of SyveTra.GigabitSystem.UI.
    using ResultData = Nova.Lct.Framework.Common.ResultData;
    /// <summary>
    /// 2053扫描板扩展功能
    /// </summary>
    public partial class UC_ICN2053Extend : UserControl
    {

        /// <summary>
        /// Only args[2] (int tag), args[3] (string message) and args[4] (byte payload) are read, so
        /// args needs at least five elements; a wrong element type makes the cast throw
        /// InvalidCastException. With msg "SetX", a failed send returns ResultMsg "SetXFail" and a
        /// successful one returns "SendData  SetX success: Success".
        /// </summary>
        ResultData SendData(object[] args)
        {
            int tag = (int)args[2];
            string msg = (string)args[3];
            byte[] bytes = (byte[])args[4];
            // The position uses the sender, port and scan board broadcast addresses, so the
            // command is not aimed at one board.
            if (!HWConfigAccessor.CommonMarsTransportOperate.CommonSendCommand(ServerProxy, SelectedPortName, DeviceTypes.Scanner,
               new ScanBoardPosition()
               {
                   SenderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS,
                   PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS,
                   ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS
               }, tag, msg, bytes))
            {//判断是否成功
                return new ResultData()
                {
                    ReplyPackageResult = ReplyPackageResult.Fail,
                    ResultMsg = msg + ReplyPackageResult.Fail.ToString()
                };
            }
            return new ResultData()
            {
                ReplyPackageResult = ReplyPackageResult.Success,
                ResultMsg = "SendData  " + msg + " success: " + ReplyPackageResult.Success.ToString()
            };
        }
        
        /// <summary>
        /// Fills temp's chip property from ExtendProperty. In advanced mode the UI values are read
        /// into ExtendProperty first; otherwise only the enhanced-mode switch is refreshed from its
        /// checkbox.
        /// </summary>
        private void GetScanBordData(ref ScanBoardProperty temp)
        {
            if (ExtendProperty.IsAdvancedMode == true)
                GetDataFromUI();
            ExtendProperty.EnhancedModeSwitch = checkBox_EnableEnhancedMode.Checked;
            // The as cast yields null when ChipPropey is not a Chip2053ExtendPropety, so this copy
            // is meant for 2053 boards.
            this.ExtendProperty.CopyTo(temp.ChipPropey as Chip2053ExtendPropety);

        }

        /// <summary>
        /// 发送扫描板寄存器值
        /// </summary>
        private void SendExtendData()
        {
            //2
            GetScanBordData();
            // Low-ash optimization is always switched on for this send. DeltaT and DhT come from
            // the numeric controls; the decimal-to-byte cast drops any fraction and throws
            // OverflowException for a value outside 0 to 255.
            ScanBdProp.IsLowAshOptimization = true;
            ScanBdProp.MBI515xDeltaT = (byte)numericUpDown_DeltaT.Value;
            ScanBdProp.MBI515xDhT = (byte)numericUpDown_DhT.Value;
           
            // The register config is built from ScanBdProp, so the three settings above have to be
            // made before this call to take part in it.
            ChipRegistorConfigBase driverRegValue = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);
            // In general mode the gains picked on the scroll bars replace the gains held in the
            // config. VRedGain always equals RedGain here, because CaculateShowAndSendGainInfo
            // copies red into it.
            if (!ExtendProperty.IsAdvancedMode)//通用模式下才能这样修改增益值
            {
                driverRegValue.RedGain = _sendGainInfo.RedGain;
                driverRegValue.GreenGain = _sendGainInfo.GreenGain;
                driverRegValue.BlueGain = _sendGainInfo.BlueGain;
                driverRegValue.VRedGain = _sendGainInfo.VRedGain;
            }

            byte[] bytesFmask = null;
            byte[] bytesSmask = null;
            byte[] bytesSn = null;
            byte[] bytesSp = null;
            byte[] bytesr = null;

            // bytesFirst holds the register values, and the five out arrays hold the mask data for
            // the first, second, third, special and fifth register groups; each is sent by one of
            // the numbered requests below.
            byte[] bytesFirst = driverRegValue.ToBytesSecondReg();
            driverRegValue.GetMask(out bytesFmask);
            driverRegValue.GetMaskSecondReg(out bytesSmask);
            driverRegValue.GetMaskThirdReg(out bytesSn);
            driverRegValue.GetMaskSpecialReg(out bytesSp);
            driverRegValue.GetMaskFiveReg(out bytesr);

            SendRegDataTo1B00(bytesFmask,bytesSmask, bytesSn,bytesSp,bytesr, bytesFirst);
            //3
            PackageRequestWriteData sendPackage0 = TGProtocolParser.SetConfigRegister(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,SystemAddress.PORT_BROADCAST_ADDRESS,SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", false, bytesFmask, null, CompleteRequestSendExtendData);
            // Each request is handed to _serverProxy in the order written here. Every one of these
            // requests reports separately to CompleteRequestSendExtendData, so several failures
            // produce several error boxes.
            _serverProxy.SendRequestWriteData(sendPackage0);
            //4
            PackageRequestWriteData sendPackage1 = TGProtocolParser.SetConfigRegisterWrite3(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                         CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWrite3", false, bytesSmask, null, CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(sendPackage1);
            //5
            PackageRequestWriteData sendPackage2 = TGProtocolParser.SetConfigRegisterWrite3(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWriteType2", false, bytesFirst, null, CompleteRequestSendExtendData); 
            // Uses the same builder as the request above, but carries the register value bytes
            // instead of a mask and has its own tag.
            _serverProxy.SendRequestWriteData(sendPackage2);
            //6
            byte[] bytejuan = new byte[8];
            // Takes bytes 3 to 10 of the third-register mask; bytesSn must hold at least 11 bytes,
            // or Array.Copy throws ArgumentException.
            System.Array.Copy(bytesSn, 3, bytejuan, 0, bytejuan.Length);
            PackageRequestWriteData sendPackage3 = TGProtocolParser.SetConfigRegisterWrite4(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                        CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWrite4", false, bytejuan, null, CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(sendPackage3);
            //7
            byte[] byptespecialbits = new byte[6];
            // Clears bit 7 of bytes 3, 5, 7 and 9 in place, for example 0xC3 becomes 0x43. bytesSp
            // must therefore hold at least 10 bytes.
            bytesSp[3] = (byte)(bytesSp[3] & 0x7f);
            bytesSp[5] = (byte)(bytesSp[5] & 0x7f);
            bytesSp[7] = (byte)(bytesSp[7] & 0x7f);
            bytesSp[9] = (byte)(bytesSp[9] & 0x7f);

            // The special-register payload is bytes 3 to 8 of the masked array.
            System.Array.Copy(bytesSp, 3, byptespecialbits, 0, byptespecialbits.Length);
            PackageRequestWriteData sendPackage4 = TGProtocolParser.SetConfigSpecialRegisterWrite(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, 
                       SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                       CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigSpecialRegisterWrite", 
                       false, byptespecialbits, null, CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(sendPackage4);

            //8
            byte[] bytesd = new byte[6];
            // Takes bytes 3 to 8 of the fifth-register mask. This packet is built with the
            // constructor directly, and the inline notes name each positional argument.
            System.Array.Copy(bytesr, 3, bytesd, 0, bytesd.Length);
            PackageRequestWriteData sendPackage5 = new PackageRequestWriteData(SelectedPortName,
                 0xfe,
                   SystemAddress.SENDER_BROADCAST_ADDRESS,
                  1, //protocolType,
                  SystemAddress.PORT_BROADCAST_ADDRESS, //portAddress,
                  SystemAddress.SCANBOARD_BROADCAST_ADDRESS, //cardAddress,
                  0x200,//startAddress,
                  0x158,//subStartAddress,
                  0,//readOrWrite,
                  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, // msTimeout                            
                  "SetConfigRegisterWrite5",
                  false,
                  bytesd,// datalist,
                  bytesd.Length,
                  null,
                  CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(sendPackage5);


            // Sends the DeltaT value that was read from numericUpDown_DeltaT at the start of this
            // method.
            PackageRequestWriteData pkgDelta = TGProtocolParser.SetDeltaTValue(SelectedPortName,
                                                                               SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                               SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                               SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                               "SetDeltaTValue", false, ScanBdProp.MBI515xDeltaT, 
                                                                               null, CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(pkgDelta);

            // Sends the DhT value that was read from numericUpDown_DhT at the start of this
            // method.
            PackageRequestWriteData pkgDht = TGProtocolParser.SetDHTValue(SelectedPortName,
                                                                               SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                               SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                               SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                               CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                               "SetDHTValue", false, ScanBdProp.MBI515xDhT,
                                                                               null, CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(pkgDht);
            //写全局亮度值
            PackageRequestWriteData pkgGlobal = TGProtocolParser.SetGlobalBrightnessOf2053(SelectedPortName,
                                                                            SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                            SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                            SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "RealBrightnessOf2053", false,
                                                                            ScanBdProp.RealBrightnessOf2053,
                                                                            null, CompleteRequestSendExtendData);
            // Writes ScanBdProp.RealBrightnessOf2053 as the global brightness.
            _serverProxy.SendRequestWriteData(pkgGlobal);
            // The gamma table is written to the temporary file first, because SetRedGammaTable
            // sends it from that file path. If SaveGammaTableToFile returns false, the file is not
            // refreshed, the write-file request is not sent and an error message is shown.
            if (!SaveGammaTableToFile(_gammaTable, ConstValue.TEMP_GAMMA_FILE))
            {
                string sLanguage = string.Empty;
                // When the key is missing from _hsTable, the built-in text is used instead.
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out sLanguage))
                {
                    sLanguage = "发送失败！";
                }
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, sLanguage, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
            }
            else
            {
            // Only a successful reply to this request, tagged "SetGammaTable", makes the callback
            // show the success message. The other requests report only when they fail.
            PackageRequestWriteFile gammaTableMsg = TGProtocolParser.SetRedGammaTable(SelectedPortName,
                                                                                                  SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                                                  SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                                                  SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                                                  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGammaTable", false, ConstValue.TEMP_GAMMA_FILE,
                                                                                                  0, null, CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteFile(gammaTableMsg);
            }


            // The largest odd-index byte of the red gamma table is sent through the
            // Set2038SDelayTime builder under the tag "SetMaxGammaValue".
            byte maxvalue = GetMaxGammaValue(ScanBdProp);
            PackageRequestWriteData pkgmaxGamma = TGProtocolParser.Set2038SDelayTime(SelectedPortName,
                                                                           SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                                           SystemAddress.PORT_BROADCAST_ADDRESS,
                                                                           SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                                           CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetMaxGammaValue", false, maxvalue,
                                                                           null, CompleteRequestSendExtendData);
            _serverProxy.SendRequestWriteData(pkgmaxGamma);//RedGamma设最大值
            // Stores the gains chosen in the UI on _scanBdProp before GetGainFormByte reads back
            // the register bytes.
            _scanBdProp.BlueGain = _sendGainInfo.BlueGain;
            _scanBdProp.RedGain = _sendGainInfo.RedGain;
            _scanBdProp.GreenGain = _sendGainInfo.GreenGain;
            _scanBdProp.VRedGain = _sendGainInfo.VRedGain;
            GetGainFormByte(bytesFirst);
            // This request reports to CompleteReadGammaMaxValue2053Data, not to the shared
            // callback, so it never shows the shared success or failure boxes.
            PackageRequestWriteData pkgGamma2053 = TGProtocolParser.SetGammaMaxValue(SelectedPortName,
                                                      SystemAddress.SENDER_BROADCAST_ADDRESS,
                                                      SystemAddress.PORT_BROADCAST_ADDRESS,
                                                      SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGammaMaxValue2053", false, _scanBdProp.MaxGammaValue,
                                                      null, CompleteReadGammaMaxValue2053Data);
            _serverProxy.SendRequestWriteData(pkgGamma2053);

            byte[] @sbyte = new byte[1];
            // The one-byte payload is 0x05 when IsStarSwipPoint is set and 0x00 otherwise.
            if (_scanBdProp.IsStarSwipPoint)
               @sbyte[0] = 0x05;
            else
                @sbyte[0] = 0x00;
            // No completion callback is given, so the result of this request is not reported. Its
            // tag is the same as the previous request's.
            PackageRequestWriteData pkgEn = TGProtocolParser.SetEnSwipErrorPoint(SelectedPortName,
                                  SystemAddress.SENDER_BROADCAST_ADDRESS,
                                  SystemAddress.PORT_BROADCAST_ADDRESS,
                                  SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                                  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGammaMaxValue2053", false, @sbyte,
                                  null, null);
            _serverProxy.SendRequestWriteData(pkgEn);

            // Copies the gains again after the calls above, so _scanBdProp always ends with the
            // values from _sendGainInfo.
            _scanBdProp.BlueGain = _sendGainInfo.BlueGain;
            _scanBdProp.RedGain = _sendGainInfo.RedGain;
            _scanBdProp.GreenGain = _sendGainInfo.GreenGain;
            _scanBdProp.VRedGain = _sendGainInfo.VRedGain;

            // Clearing this flag lets the scroll handlers call GatGainFormUI again; while it is
            // true they only refresh the display and _sendGainInfo.
            _isSendData = false;
        }
        /// <summary>
        /// 获取Gamma表中的最大值
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        private byte GetMaxGammaValue(ScanBoardProperty scanBoardProp)
        {
            // Returns 0 unless the driver chip is ICN2053 and a red gamma table exists.
            byte maxvalue = 0;
            if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053 && scanBoardProp.RedGammaTable != null)
            {
                // Only the odd indices 1, 3, 5 and so on are compared, and the table needs at
                // least two bytes. For {0x00,0x10,0x00,0x40,0x00,0x20} the scan starts at 0x10,
                // takes 0x40 at index 3 and returns 0x40.
                maxvalue = scanBoardProp.RedGammaTable[1];
                for (int i = 1; i < scanBoardProp.RedGammaTable.Length; i=i+2)
                {
                    if (scanBoardProp.RedGammaTable[i] > maxvalue)
                        maxvalue = scanBoardProp.RedGammaTable[i];
                }
            }
            return maxvalue;
        }
        /// <summary>
        /// 修改Gamma表的值，瞬时修改，可以适用于调灰
        /// </summary>
        private void ChangeGammaValue()
        {
            // Does nothing when no scan board property is loaded.
            if (_scanBdProp != null)
            {
                // Overwrites the first 512 bytes of the red gamma table in place, so both arrays
                // must hold at least 512 bytes or Array.Copy throws.
                System.Array.Copy(this._gammaTable, 0, _scanBdProp.RedGammaTable, 0, 512);
            }
        }

        /// <summary>
        /// 发送扫描板寄存器值异步回调函数
        /// </summary>
        private void CompleteRequestSendExtendData(object sender, CompletePackageRequestEventArgs e)
        {
            // Completions may arrive off the UI thread. In that case the method runs itself again
            // through Invoke, which waits for the UI thread, and message boxes are only shown on
            // the UI thread.
            if (!this.InvokeRequired)
            {
                string sLanguage = string.Empty;
                // A reply counts as good only when the ACK code, the communication result and the
                // package result are all ok; any other combination shows the failure message.
                if (e.Request.AckCode == (byte)PackageResults.ok && e.Request.CommResult == CommResults.Success &&
                    e.Request.PackResult == PackageResults.ok)//返回ACK成功认为成功
                {
                    // A successful reply to any other tag is silent, so the user sees one success
                    // box, tied to the gamma table write.
                    if (e.Request.Tag == "SetGammaTable")
                    {
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", _hsTable, out sLanguage))
                        {
                            sLanguage = "发送成功！";
                        }
                        Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, sLanguage, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                   
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", _hsTable, out sLanguage))
                    {
                        sLanguage = "发送失败！";
                    }
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, sLanguage, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                }
            }
            else
            {
                // Passes the same sender and event arguments on, so the UI-thread call takes the
                // branch above.
                CompletePackageRequestEventHandler method = new CompletePackageRequestEventHandler(CompleteRequestSendExtendData);
                this.Invoke(method, new object[] { sender, e });
            }
            return;
        }


        /// <summary>
        /// 保存Gamma表到指定目录文件
        /// </summary>
        /// <returns>成功返回true，失败返回false。</returns>
        public bool SaveGammaTableToFile(byte[] gammaTable, string fileName)
        {
            // A null table returns false without touching the file, and SendExtendData then skips
            // the gamma table request.
            if (gammaTable == null)
            {
                return false;
            }

            FileStream fileStreamSave = null;
            try
            {
                // Creates the target folder when it is missing, so the first save into a new
                // folder does not fail.
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                // FileMode.Create truncates an existing file, so an earlier, longer table leaves
                // no trailing bytes. FileShare.None blocks other opens while writing.
                fileStreamSave = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                fileStreamSave.Write(gammaTable, 0, gammaTable.Length);
                fileStreamSave.Close();
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is swallowed; the stream is closed when it was opened, and the
                // method falls through to return false.
                ex.ToString();
                if (fileStreamSave != null)
                {
                    fileStreamSave.Close();
                }
            }

            return false;
        }



        #region 增益、亮度

        /// <summary>
        /// 查找扫描板的驱动芯片类型支持的驱动列表
        /// </summary>
        /// <param name="getChipType">扫描板的驱动芯片类型</param>
        /// <returns>如果查找到则返回true，否则返回false</returns>
        private bool FindDriverChipType(ChipType getChipType)
        {
            // 找到该芯片驱动属性，填充界面，并准备向扫描板发送指令
            if (_chipBuildInAttributeDict.ContainsKey(getChipType))
            {
                // The chip's built-in attributes become the current display info. Gain is treated
                // as unsupported when the chip does not support current gain.
                _curDisplayChipInfo.ReadChipSucAndSupportGain = _chipBuildInAttributeDict[getChipType].IsSupportCurrentGain;
                _curDisplayChipInfo.DriverChipInfo = _chipBuildInAttributeDict[getChipType];
                _curDisplayChipInfo.ChipType = getChipType;

                if (_curDisplayChipInfo.ReadChipSucAndSupportGain)
                {
                    // Without step info there is no gain mapping, so gain display is turned off
                    // even if the chip claims support.
                    if (_chipBuildInAttributeDict[getChipType].CurrentGainStepInfo == null)
                    {
                        _curDisplayChipInfo.ReadChipSucAndSupportGain = false;
                    }
                    else
                    {
                        // All six scroll bars get a maximum of GainStepMapping.Count - 1, so a bar
                        // position is an index into the mapping. For example, 32 entries give
                        // positions 0 to 31.
                        hScrollBar_BGain.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
                        hScrollBar_GGain.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
                        hScrollBar_RGain.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
                        hScrollBar_B.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count-1;
                        hScrollBar_G.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
                        hScrollBar_R.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
                        // Calling the handlers directly recomputes the shown currents and
                        // _sendGainInfo for the new range, because changing Maximum does not raise
                        // Scroll.
                        hScrollBar_RGain_Scroll(null, null);
                        hScrollBar_GGain_Scroll(null, null);
                        hScrollBar_BGain_Scroll(null, null);
                    }
                }

                // Returns true whenever the chip is in the dictionary, whether or not gain is
                // supported.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 初始化增益
        /// </summary>
        private void InitialGain()
        {
            // The saved gains must lie within each bar's current Minimum to Maximum, because
            // ScrollBar.Value throws ArgumentOutOfRangeException otherwise.
            this.hScrollBar_RGain.Value = this._scanBdProp.RedGain;
            this.hScrollBar_GGain.Value = this._scanBdProp.GreenGain;
            this.hScrollBar_BGain.Value = this._scanBdProp.BlueGain;

            // Each call adds another subscription, so repeated calls would run each LostFocus
            // handler more than once.
            this.floatNumberTextbox_RedGain.LostFocus += new EventHandler(floatNumberTextbox_RedGain_LostFocus);
            this.floatNumberTextbox_GreenGain.LostFocus += new EventHandler(floatNumberTextbox_GreenGain_LostFocus);
            this.floatNumberTextbox_BlueGain.LostFocus += new EventHandler(floatNumberTextbox_BlueGain_LostFocus);

            // 设置界面
            this.floatNumberTextbox_R.LostFocus += new EventHandler(floatNumberTextbox_R_LostFocus);
            this.floatNumberTextbox_G.LostFocus += new EventHandler(floatNumberTextbox_G_LostFocus);
            this.floatNumberTextbox_B.LostFocus += new EventHandler(floatNumberTextbox_B_LostFocus);

            // Without the chip attribute dictionary the bars keep the saved gains and no chip
            // lookup is done.
            if (_chipBuildInAttributeDict != null)
            {
                // First the bar ranges are set from the chip, then the chip's default gain
                // replaces the values set above. Finally UpdataUIData runs only when the chip
                // supports gain.
                FindDriverChipType(_scanBdProp.StandardLedModuleProp.DriverChipType);
                GetDefaulCurrentGainStep(_scanBdProp.StandardLedModuleProp.DriverChipType);
                if (_curDisplayChipInfo.ReadChipSucAndSupportGain)
                {
                    UpdataUIData();
                }
            }


        }
        /// <summary>
        /// 更新界面数据
        /// </summary>
        private void UpdataUIData()
        {
            //更新设置界面
            UpdateGain(_scanBdProp.RedGain, _scanBdProp.GreenGain, _scanBdProp.BlueGain);
        }
        /// <summary>
        /// 红色增益条滚动
        /// </summary>
        private void hScrollBar_RGain_Scroll(object sender, ScrollEventArgs e)
        {
            // A false result means no chip gain info is available, so nothing more happens.
            if (!CaculateShowAndSendGainInfo(hScrollBar_RGain.Value))
            {
                return;
            }

            
            // While a send is in progress, only the display and _sendGainInfo are updated.
            if (_isSendData)
            {
                return;
            }
            // isSetReg skips GatGainFormUI once and is reset by the first scroll handler that sees
            // it. When R, G and B are refreshed in a row, only the red handler consumes it.
            if (isSetReg)
            {
                isSetReg = false;
                return;
            }
            GatGainFormUI();
        }
        /// <summary>
        /// 绿色增益条滚动
        /// </summary>
        private void hScrollBar_GGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (!CaculateShowAndSendGainInfo(hScrollBar_GGain.Value))
            {
                return;
            }

            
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
        /// 蓝色增益条滚动
        /// </summary>
        private void hScrollBar_BGain_Scroll(object sender, ScrollEventArgs e)
        {
            if (!CaculateShowAndSendGainInfo(hScrollBar_BGain.Value))
            {
                return;
            }
            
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
        /// 红色增益文本框值改变
        /// </summary>
        private void floatNumberTextbox_RedGain_TextChanged(object sender, EventArgs e)
        {
            // Marks the text as edited so that losing focus applies it. One flag is shared by the
            // three gain boxes.
            _textValueIsChanged = true;
        }

        /// <summary>
        /// 红色增益文本框回车
        /// </summary>
        private void floatNumberTextbox_RedGain_LostFocus(object sender, EventArgs e)
        {
            //初始先把“_textValueIsChanged”变量设为 false，后面判断用
          
            if (_textValueIsChanged == true)
            {
                // The flag is cleared before applying, so a later focus loss without a new edit
                // does nothing.
                _textValueIsChanged = false;
                floatNumberTextbox_RedGain_EnterKeyDownEvent(null,null);
            }
        }
        /// <summary>
        /// 绿色增益文本框值改变
        /// </summary>
        private void floatNumberTextbox_GreenGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        /// <summary>
        /// 绿色增益文本框回车
        /// </summary>
        private void floatNumberTextbox_GreenGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            // GetGainStepBySetting converts the typed text into a bar position; the resistance
            // argument is always 0 here. When that fails, the bar is left unchanged.
            int currentGain = 0;
            float resistanceValue = 0;

            if (!GetGainStepBySetting(floatNumberTextbox_GreenGain.Text, resistanceValue, out currentGain))
            {
                return;
            }

            // Setting Value from code does not raise Scroll, so the handler is called directly to
            // refresh the currents and _sendGainInfo.
            hScrollBar_GGain.Value = currentGain;
            hScrollBar_GGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, currentGain));
        }

        private void floatNumberTextbox_GreenGain_LostFocus(object sender, EventArgs e)
        {
            // Applies the typed green value only when the text changed since the last apply.
            if (_textValueIsChanged == true)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_GreenGain_EnterKeyDownEvent(null, null);
            }
        }

        /// <summary>
        /// 蓝色增益文本框值改变
        /// </summary>
        private void floatNumberTextbox_BlueGain_TextChanged(object sender, EventArgs e)
        {
            _textValueIsChanged = true;
        }

        /// <summary>
        /// 蓝色增益文本框回车
        /// </summary>
        private void floatNumberTextbox_BlueGain_EnterKeyDownEvent(object sender, KeyEventArgs e)
        {
            // Works like the green handler, for the blue bar.
            int currentGain = 0;
            int resistanceValue = 0;
        
            if (!GetGainStepBySetting(floatNumberTextbox_BlueGain.Text, resistanceValue, out currentGain))
            {
                return;
            }

            hScrollBar_BGain.Value = currentGain;
            hScrollBar_BGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, currentGain));
        }
        private void floatNumberTextbox_BlueGain_LostFocus(object sender, EventArgs e)
        {
            // Applies the typed blue value only when the text changed since the last apply.
            if (_textValueIsChanged == true)
            {
                _textValueIsChanged = false;
                floatNumberTextbox_BlueGain_EnterKeyDownEvent(null, null);
            }
        }

        /// <summary>
        /// 获取默认的电流增益步长，最大灰阶，最小灰阶
        /// </summary>
        /// <param name="getChipType">驱动IC的类型</param>
        /// <returns>如果获取成功则返回true，否则返回false。</returns>
        private bool GetDefaulCurrentGainStep(ChipType getChipType)
        {
            // Of the three defaults returned by GetDefaultGain, only the hardware gain current is
            // used.
            int defaultHardwareGainCurrent;
            int MinimumGrayScaleOfCorrection;
            float resistance;

            if (_chipBuildInAttributeDict.ContainsKey(getChipType))
            {
                _chipBuildInAttributeDict[getChipType].GetDefaultGain(out defaultHardwareGainCurrent, out MinimumGrayScaleOfCorrection, out resistance);
                // All three colors get the same default position.
                _colorTempBrightInfo.RedGain = defaultHardwareGainCurrent;
                _colorTempBrightInfo.GreenGain = defaultHardwareGainCurrent;
                _colorTempBrightInfo.BlueGain = defaultHardwareGainCurrent;

            
                // The default must lie within each bar's range. The handlers are then called
                // because assigning Value does not raise Scroll.
                this.hScrollBar_RGain.Value = _colorTempBrightInfo.RedGain;
                this.hScrollBar_GGain.Value = _colorTempBrightInfo.GreenGain;
                this.hScrollBar_BGain.Value = _colorTempBrightInfo.BlueGain;

                this.hScrollBar_RGain_Scroll(null, null);
                this.hScrollBar_GGain_Scroll(null, null);
                this.hScrollBar_BGain_Scroll(null, null);

                return true;
            }
            // An unknown chip returns false and leaves the bars and _colorTempBrightInfo
            // unchanged.
            return false;
        }

        /// <summary>
        /// 默认增益按钮点击事件
        /// </summary>
        private void crystalButton_DefaultCurrent_Click(object sender, EventArgs e)
        {
            // Resets all three gains to the chip's default for the current driver chip type.
            GetDefaulCurrentGainStep(_scanBdProp.StandardLedModuleProp.DriverChipType);
        }

        /// <summary>
        /// CheckBox是否显示增益、亮度调节控件
        /// </summary>
        private void checkBox_Gain_CheckedChanged(object sender, EventArgs e)
        {
            // Only shows or hides the gain group; no values change.
            this.groupBox_Gain.Visible = this.checkBox_Gain.Checked;
        }
        //同步
        private void checkBox_GainSynchronous_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_GainSynchronous.Checked)
            {
                // When sync is turned on, the red bar's position is pushed to green and blue
                // through the red handler. Turning it off leaves the values as they are.
                this.hScrollBar_RGain_Scroll(this, new ScrollEventArgs(ScrollEventType.EndScroll, this.hScrollBar_RGain.Value));
            }
        }


        /// <summary>
        /// 计算并显示和发送增益信息
        /// </summary>
        /// <param name="operHcrollBarValue">操作滚动条的值与左边control取值方式一样</param>
        private bool CaculateShowAndSendGainInfo(int operHcrollBarValue)
        {
            float showValue = 0;
            string getShowString = "";
            float resistanceValue = 00;
            float resistanceRIndependent = 0;
            float resistanceSystemGainRed = 0;

            // In sync mode the position being handled is copied to all three bars before any of
            // them is read.
            if (checkBox_GainSynchronous.Checked)
            {
                hScrollBar_RGain.Value = operHcrollBarValue;
                hScrollBar_GGain.Value = operHcrollBarValue;
                hScrollBar_BGain.Value = operHcrollBarValue;
            }

            // 显示红色电流
            if (!GetShowAndSendCurrentGain(hScrollBar_RGain.Value, resistanceValue, out showValue, out _sendGainInfo.RedGain))
            {
                return false;
            }
            // The current is shown as a percentage with two decimals, for example 0.125 is shown
            // as "12.50".
            getShowString = GetCurrentDisplayStr(showValue);
            floatNumberTextbox_RedGain.Text = getShowString;

            // 显示绿色电流
            if (!GetShowAndSendCurrentGain(hScrollBar_GGain.Value, resistanceRIndependent, out showValue, out _sendGainInfo.GreenGain))
            {
                return false;
            }
            getShowString = GetCurrentDisplayStr(showValue);
            floatNumberTextbox_GreenGain.Text = getShowString;

            // 显示蓝色电流
            if (!GetShowAndSendCurrentGain(hScrollBar_BGain.Value, resistanceSystemGainRed, out showValue, out _sendGainInfo.BlueGain))
            {
                return false;
            }
            getShowString = GetCurrentDisplayStr(showValue);
            floatNumberTextbox_BlueGain.Text = getShowString;

            // 独立红色增益与红色增益一致
            _sendGainInfo.VRedGain = _sendGainInfo.RedGain;
            // _colorTempBrightInfo stores bar positions (mapping indices), not register values.
            _colorTempBrightInfo.RedGain = hScrollBar_RGain.Value;
            _colorTempBrightInfo.GreenGain = hScrollBar_GGain.Value;
            _colorTempBrightInfo.BlueGain = hScrollBar_BGain.Value;
      
            return true;
        }
        /// <summary>
        /// 得到当前界面显示的字符串
        /// </summary>
        /// <param name="fCurrentGain">当前的增益</param>
        /// <returns></returns>
        private string GetCurrentDisplayStr(float fCurrentGain)
        {
            fCurrentGain.ToString();
            // Multiplies by 100 and formats with two decimals in the current culture, so 0.0625
            // gives "6.25".
            return (fCurrentGain * 100).ToString("f2");
        }
        /// <summary>
        /// 获得显示和发送的增益信息
        /// </summary>
        /// <param name="scrollValue">滚动条值</param>
        /// <param name="resistanceValue">阻值</param>
        /// <param name="showValue">显示值</param>
        /// <param name="sendValue">发送值</param>
        /// <returns></returns>
        private bool GetShowAndSendCurrentGain(int scrollValue, float resistanceValue, out float showValue, out ushort sendValue)
        {
            // The outputs are zeroed first, so every false return leaves both at 0.
            showValue = 0;
            sendValue = 0;

            // An unknown chip, missing driver info or missing step info means no mapping exists,
            // and the method returns false.
            if (_curDisplayChipInfo.ChipType == ChipType.Unknown)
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
            // The clamped position indexes GainStepMapping; the entry gives the current to show
            // and the register value to send.
            int arrayIndex = GetGainStepFromList(scrollValue);
            showValue = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[arrayIndex].CurrentGain;
            sendValue = (ushort)_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping[arrayIndex].RegistorValue;
             
            return true;
        }

        /// <summary>
        /// 从当前增益列表中获取当前增益配置，这样就不需要前后做增量了
        /// </summary>
        /// <param name="scrollBarValue">滚动条的设置的值</param>
        /// <returns>返回增益对象</returns>
        private int GetGainStepFromList(int scrollBarValue)
        {
            // Without driver info, position 0 is returned.
            if (_curDisplayChipInfo.DriverChipInfo == null)
            {
                return 0;
            }

            if (_curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo == null)
            {
                // Builds the step list when it is missing, so TotalStep can be read below.
                InitCurrentGainList();
            }

            // Positions at or beyond TotalStep are clamped to the last step; for example,
            // TotalStep 32 turns 40 into 31. Smaller values are returned unchanged.
            if (scrollBarValue >= _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep)
            {
                scrollBarValue = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep - 1;
            }
            return scrollBarValue;
        }

        #endregion
    }

}
