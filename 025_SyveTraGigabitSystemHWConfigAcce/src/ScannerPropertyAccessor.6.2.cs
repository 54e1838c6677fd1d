/*
 * Builds and sends scan-board write requests: chip register writes for some driver chips, 18-bit,
 * direct-mode and physical-group switches, and decode parameter packets. It also encodes cabinet
 * information into a byte array and derives a gamma-table maximum and the list of physical groups
 * from the scan-board properties. Every write goes through SendRequestWritePack, which either
 * hands the packet to the server proxy or, when _isRecordNoSend is set, only appends its address
 * and payload to ScanBdRdNoSendParamsList. Completions that carry OnWriteCompleteRequest share the
 * _bWriteFailed flag. Completion tags decide when the caller's callback runs, and the final
 * recalculation tag ends the sequence by polling the scanner or reporting straight away.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SyveTra.GigabitSystem.AsyncDeviceSetting;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.AutoVersion;
using SyveTra.GigabitSystem.HardwareCaculator;
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.HardwareFiles;
using SyveTra.GigabitSystem.Log;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.CorrectionProtocol;
using Nova.Lct.Framework.Common.Log;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.GigabitSystem.AsyncDeviceMessageProxy;
using SyveTra.GigabitSystem.HWConfigAccessor.PD;
namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    using Log = Nova.Lct.Framework.Common.Log.Log;

    public partial class ScannerPropertyAccessor : HWConfigAccessorBase
    {
        #region 配置寄存器 3 [OC 1D]1段消隐值

        /// <summary>
        /// Writes the first-segment blanking value for MBI5153, MBI5155 and MBI5252 drivers only;
        /// other chip types return without sending anything. The chip-specific register object
        /// supplies the template array, and this method overwrites bytes 1 through 10. That array
        /// must therefore be at least 11 bytes long or the indexing throws.
        /// </summary>
        private void SetConfigRegisterWrite3_Value(bool bBroadcast, byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5153 ||
                            _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5155 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5252)
            {
                byte[] dataToSend = null;
                ChipRegistorConfigBase chip =
                    ChipRegistorConfigFactory.GetChipRegistorConfig(
                        _scanBdProperty);
                // GetMaskSecondReg fills dataToSend through its out parameter, so the null set
                // above is always replaced before the index writes below.
                chip.GetMaskSecondReg(out dataToSend);
                dataToSend[1] = 0x00;
                dataToSend[2] = 0x89;
                dataToSend[3] = (byte)(0x20);
                dataToSend[4] = (byte)(0x86);
                dataToSend[5] = (byte)0x80;
                // Bytes 6, 8 and 10 copy byte 4 rather than holding their own constant, so
                // changing byte 4 changes all four positions.
                dataToSend[6] = (byte)dataToSend[4];
                dataToSend[7] = (byte)0x20;
                dataToSend[8] = (byte)dataToSend[4];
                dataToSend[9] = (byte)0x20;
                dataToSend[10] = (byte)dataToSend[4];
                // Both callbacks are supplied, so the completion reaches OnWriteCompleteRequest
                // under this method's name as tag. A failed write there raises _bWriteFailed and
                // reports CommunicateError.
                PackageRequestWriteData rcv =
                    TGProtocolParser.SetConfigRegisterWrite3(_selectedPortName
                    , senderAddr, portAddr, scanBdAddr
                    , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                    , "SetConfigRegisterWrite3_Value", bBroadcast, dataToSend, BeginRequestDealing, OnWriteCompleteRequest);
                SendRequestWritePack(rcv, 0);
            }
        }
        #endregion

        #region 配置寄存器 3 [OC 1D]1段消隐掩码
        /// <summary>
        /// Writes the blanking mask for the same three driver chips, changing only bytes 1 and 2 of
        /// the template. The senderAddr, portAddr, scanBdAddr and bBroadcast arguments are not
        /// used. The request always targets the broadcast sender, port and scan-board addresses,
        /// with the broadcast flag false.
        /// </summary>
        private void SetConfigRegisterWrite3_Mask(bool bBroadcast, byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5153 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5155 ||
                _scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5252)
            {
                byte[] dataToSend = null;
                ChipRegistorConfigBase chip =
                    ChipRegistorConfigFactory.GetChipRegistorConfig(
                        _scanBdProperty);
                chip.GetMaskSecondReg(out dataToSend);
                dataToSend[1] = 0x00;
                dataToSend[2] = 0x89;
                // The tag here is the lower-case "SetConfigRegisterWrite3_mask", and
                // OnWriteCompleteRequest matches that exact spelling. Renaming either side would
                // stop failures from being reported.
                PackageRequestWriteData rcv =
                    TGProtocolParser.SetConfigRegisterWrite3(SelectedPortName,
                    SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWrite3_mask", false, dataToSend, null, OnWriteCompleteRequest);
                SendRequestWritePack(rcv, 0);
            }
        }
        #endregion

        /// <summary>
        /// Returns refresh count per vertical sync times grayscale clocks. ICND2055 and ICN2065 use
        /// GclkNumFor2055, and ICN2053 and ICN2050 use GclkNumPerScan. For example, RefNumPerVs 4
        /// and GclkNumFor2055 138 give 552. Any other chip returns 0.
        /// </summary>
        private int GetMaxValueFromGammaTable(ScanBoardProperty scanBoardProp)
        {
            int valueNum = 0;
            if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICND2055 || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2065)
            {
                valueNum = scanBoardProp.RefNumPerVs * scanBoardProp.GclkNumFor2055;
            }
            else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2053 || scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_ICN2050)
            {
                // For ICN2053 and ICN2050 the product is only computed when a red gamma table
                // exists; without one the result stays 0.
                if (scanBoardProp.RedGammaTable != null)
                {
                    valueNum = scanBoardProp.RefNumPerVs * scanBoardProp.GclkNumPerScan;
                }
            }

            return valueNum;
        }

        /// <summary>
        /// Collects the distinct group indexes used by modules in an irregular cabinet. For a
        /// regular cabinet it returns true with an empty list. It returns false only if walking the
        /// cabinet properties throws, for example on a null module or group list.
        /// </summary>
        private bool GetRealPhysicalGroup(out List<byte> data, ref ScanBoardProperty scanBoardProp)
        {
            data = new List<byte>();
            Dictionary<int, int> realGroupNum = new Dictionary<int, int>();

            try
            {
                if (scanBoardProp.IsIrRegular)
                {
                    #region 异形屏模式
                    for (int modeIndex = 0; modeIndex < scanBoardProp.IrCabinetProp.ModuleListInCabinet.Count; modeIndex++)
                    {
                        for (int infoIndex = 0; infoIndex < scanBoardProp.IrCabinetProp.ModuleListInCabinet[modeIndex].GroupInfoInCabinet.Count; infoIndex++)
                        {
                            // An index of -1 marks a module entry with no group, so it is skipped.
                            // The dictionary keeps one entry per index, so a group shared by
                            // several modules is listed once.
                            if (scanBoardProp.IrCabinetProp.ModuleListInCabinet[modeIndex].GroupInfoInCabinet[infoIndex].groupIndex != -1)
                            {
                                int groupInx = scanBoardProp.IrCabinetProp.ModuleListInCabinet[modeIndex].GroupInfoInCabinet[infoIndex].groupIndex;
                                if (!realGroupNum.ContainsKey(groupInx))
                                {
                                    realGroupNum.Add(groupInx, groupInx);
                                }
                            }
                        }
                    }
                    foreach (KeyValuePair<int, int> pair in realGroupNum)
                    {
                        // The cast keeps only the low 8 bits, so an index of 256 would be written
                        // as 0. Output order follows the dictionary's enumeration.
                        data.Add((byte)pair.Value);
                    }
                    #endregion
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        #region 发送箱体检索参数
        /// <summary>
        /// 获取发送的箱体检索 字节类型
        /// 由于浮点数后两位作为发送值过小，小数都先变成小数都乘1000,再保留后两位
        /// </summary>
        /// <param name="value"></param>
        /// <param name="preByte">是否为前半字节</param>
        /// <returns></returns> 
        private byte GetSendByte(float value, bool preByte = true)
        {
            // Truncation toward zero gives the integer part; for example 12.9 becomes "12".
            // byte.Parse then throws for any value outside 0–255, including negatives.
            string strValue = ((int)value).ToString("0");
            if (preByte)
            {
                return byte.Parse(strValue);
            }
            else
            {
                // Formats the fractional part to three places, strips the leading "0." and keeps
                // the first two digits. For example 12.345 gives fraction "0.345", then "345",
                // then 34. A fraction that rounds up, such as 0.9996, formats as "1.000" and
                // yields 0.
                string strLaterValue = (value - (int)value).ToString("0.000").Remove(0, 2).Substring(0, 2);
                return byte.Parse(strLaterValue);
            }

        }
        /// <summary>
        /// Packs cabinet weight, power, voltage, width and height as integer/fraction byte pairs in
        /// bytes 0–9. Pixel width and pixel height follow as big-endian 16-bit values in bytes
        /// 10–13, and bytes 14–15 stay zero. For example, PixelWidth 320 gives bytes 0x01, 0x40.
        /// </summary>
        private byte[] GetCabinetByteInfo(CabinetInfomation cabinetInfo)
        {
            ///发送一个16字节数据,依次分别是箱体重量、功率、电压值、宽度、高度
            ///20151021，增加像素点超过255后会是2个字节
            ///发送1个长度为十六的数组

            byte[] sendData = new byte[16];

            // If any GetSendByte call throws, for example a weight of 300, the catch returns the
            // array as filled so far. The remaining bytes stay zero, so the caller cannot tell a
            // failed encoding from zero values.
            try
            {
                sendData[0] = Convert.ToByte(GetSendByte(cabinetInfo.Weight, true));
                sendData[1] = Convert.ToByte(GetSendByte(cabinetInfo.Weight, false));

                sendData[2] = Convert.ToByte(GetSendByte(cabinetInfo.Power, true));
                sendData[3] = Convert.ToByte(GetSendByte(cabinetInfo.Power, false));

                sendData[4] = Convert.ToByte(GetSendByte(cabinetInfo.Voltage, true));
                sendData[5] = Convert.ToByte(GetSendByte(cabinetInfo.Voltage, false));

                sendData[6] = Convert.ToByte(GetSendByte(cabinetInfo.Width, true));
                sendData[7] = Convert.ToByte(GetSendByte(cabinetInfo.Width, false));

                sendData[8] = Convert.ToByte(GetSendByte(cabinetInfo.Height, true));
                sendData[9] = Convert.ToByte(GetSendByte(cabinetInfo.Height, false));

                sendData[10] = (byte)(cabinetInfo.PixelWidth >> 8);
                sendData[11] = (byte)(cabinetInfo.PixelWidth);

                sendData[12] = (byte)(cabinetInfo.PixelHeight >> 8);
                sendData[13] = (byte)(cabinetInfo.PixelHeight);
                sendData[14] = 0;
                sendData[15] = 0;
                return sendData;
            }
            catch
            {
                return sendData;
            }

        }
        #endregion
        #region 19年1月11日新版扫描板增加了设置是否开启18bit模式

        /// <summary>
        /// 设置18bit模式是否开启【从老系统移植过来的函数，如需看开启条件和开启哪些位，可查看老系统此函数实现】
        /// </summary>
        /// <param name="bBroadcast"></param>
        /// <param name="senderAddr"></param>
        /// <param name="portAddr"></param>
        /// <param name="scanBdAddr"></param>
        private void Send18BitModel(bool bBroadcast, byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            // Sends the 18-bit mode flag from _scanBdProperty.Enable18BitModel. It passes no
            // callbacks, so OnWriteCompleteRequest never sees this request and its failure does
            // not set _bWriteFailed.
            PackageRequestWriteData rcv =
                TGProtocolParser.SetScanner18BitEnable(_selectedPortName
                , senderAddr, portAddr, scanBdAddr
                , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                , "SetGenLinearScanBoardDoubleLock", bBroadcast, _scanBdProperty.Enable18BitModel, null, null);
            SendRequestWritePack(rcv, 0);
        }
        #endregion

        #region ICND2055支持2个以上物理片选时，发送真正连接片选
        /// <summary>
        /// Sends the caller-supplied group byte as-is, with no callbacks. Failures here therefore
        /// do not reach the shared failure flag.
        /// </summary>
        private void SendRealPhysicalNum(bool bBroadcast, byte senderAddr, byte portAddr, ushort scanBdAddr, byte sendData)
        {
            PackageRequestWriteData rcv =
                TGProtocolParser.SetRealPhysicalGroup(_selectedPortName
                , senderAddr, portAddr, scanBdAddr
                , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                , "SetRealPhysicalNum", bBroadcast, sendData, null, null);
            SendRequestWritePack(rcv, 0);
        }
        #endregion
        #region 19年1月11日新版扫描板增加了扫描板直显模式【从老系统移植过来的函数，如有疑问，可查看老系统此函数特殊处理，】

        private void SendDirectModeEnable(bool bBroadcast, byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            // Sends the direct-mode flag from _scanBdProperty.EnableDirectMode. Like the other
            // switch writes, it has no completion handler.
            PackageRequestWriteData rcv =
                TGProtocolParser.SetScanerDirectModeEnable(_selectedPortName
                , senderAddr, portAddr, scanBdAddr
                , CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT
                , "SetScanerDirectModeEnable", bBroadcast, _scanBdProperty.EnableDirectMode, null, null);
            SendRequestWritePack(rcv, 0);
        }
        #endregion

        #region 二代接收卡解码优化点参数

        /// <summary>
        /// Sends one write packet per command in the decode parameter list, each to the command's
        /// own high/low register address. It silently does nothing when the scan-board property,
        /// its decode extension or the list is null or empty.
        /// </summary>
        private void SendDecodeParam(bool bBroadcast, byte senderAddr, byte portAddr, ushort scanBdAddr)
        {
            if (_scanBdProperty != null && _scanBdProperty.DecodeChipParamExtendProp != null)
            {
                List<ScanParamRegisterSendCmd> listCmd = _scanBdProperty.DecodeChipParamExtendProp.GetDecodeParamSendList();
                if (listCmd != null && listCmd.Count > 0)
                {
                    foreach (ScanParamRegisterSendCmd oneCmd in listCmd)
                    {
                        // Each packet carries the command's full byte array as payload, with its
                        // length as the data length. It passes no callbacks, so these writes are
                        // not tracked by _bWriteFailed.
                        PackageRequestWriteData rcv = new PackageRequestWriteData(
                            _selectedPortName,
                            (byte)254,
                            senderAddr,
                            (byte)1,
                            portAddr,
                            scanBdAddr,
                            oneCmd.Address.HightAddress,
                            oneCmd.Address.LowAddress,
                            (byte)0,
                            CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                            "SendDecodeParams", bBroadcast, oneCmd.ScanParamDataBytes, oneCmd.ScanParamDataBytes.Length, null, null);
                        OutputDebugInfo("设置SendDecodeParams");
                        SendRequestWritePack(rcv, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the same list that SendDecodeParam sends, or null when there is no decode
        /// extension. It expects accessParam and its ScanBdProperty to be non-null.
        /// </summary>
        private List<ScanParamRegisterSendCmd> GetDecodeParamList(ScanDBAccessParams accessParam)
        {
            if (accessParam.ScanBdProperty.DecodeChipParamExtendProp != null)
            {
                return accessParam.ScanBdProperty.DecodeChipParamExtendProp.GetDecodeParamSendList();
            }
            return null;
        }

        /// <summary>
        /// The body is empty, so text passed here, such as from SendDecodeParam, produces no
        /// output.
        /// </summary>
        public void OutputDebugInfo(string info)
        {
        }

        #endregion

        #region 请求或写配置用到的委托

        /// <summary>
        /// Logs the result, invokes the caller's callback if one is set, and then always raises the
        /// send-complete notification, even when no callback exists.
        /// </summary>
        private void InvokeCallBack(WriteConfigRes res)
        {
            SystemLogCtrl.Warn("ScannerPropertyAccessor:InvokeCallBack:" + res.ToString());
            if (_callBack != null)
            {
                SystemLogCtrl.Warn("ScannerPropertyAccessor:InvokeCallBack:_callBack" + res.ToString()
                    + ":" + Convert.ToString(_callBack.Target) + ":" + _callBack.Method.Name);
                _callBack.Invoke(res);
            }


            NotifyScannerPropertySendComplete(res);  
        }

        /// <summary>
        /// Passed as the begin-request handler by SetConfigRegisterWrite3_Value; it takes no
        /// action.
        /// </summary>
        private void BeginRequestDealing(object sender, BeginPackageRequestEventArgs e)
        {

        }

        /// <summary>
        /// Handles completion of every write that registered this method. Any bad pack result,
        /// communication result or non-zero acknowledgement sets _bWriteFailed. The flag is not
        /// cleared in the tag branches, so once a write fails, later tagged completions in the same
        /// sequence also report CommunicateError. It is reset only after
        /// SetRecaculateParameter_Complete.
        /// </summary>
        private void OnWriteCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (e.Request.PackResult != PackageResults.SUCCESS_PACK
             || e.Request.CommResult != Nova.IO.Port.CommResults.SUCCESS || e.Request.AckCode != 0)
            {
                _bWriteFailed = true;
                Log.LogError("ScannerPropertyAccessor:OnWriteCompleteRequest:_bWriteFailed = true" + e.Request.Tag + ":" + e.Request.PackResult.ToString() + ":" + e.Request.CommResult.ToString() + ":" + e.Request.AckCode.ToString());                
            }
            if (e.Request.Tag == "SetSelfTestMode_Complete")//如果是设置自检模式的回复  则重算参数
            {
                ///设置重新计算参数 去掉开关机亮度反算使能  这是因为当 
                ///先保存了开关机亮度 但是没有重新计算参数组包并刷新 这时回读亮度的反算使能位已经被加密进入了新的系数包
                ///此时回读亮度参数时候 会出现反算被开启   工程通过是这样被修改的关键
                bool bResult = this.SendRecaculateParams(false, _scanBdPosList);
                // Only a failed send of the recalculation request is reported here. On success,
                // the sequence continues when the recalculation completion arrives.
                if (!bResult)
                {
                    Log.LogError("ScannerPropertyAccessor:OnWriteCompleteRequest:SetSelfTestMode_Complete WriteConfigRes.CommunicateError" + e.Request.Tag + ":" + e.Request.PackResult.ToString() + ":" + e.Request.CommResult.ToString() + ":" + e.Request.AckCode.ToString());                
                    this.InvokeCallBack(WriteConfigRes.CommunicateError);
                }

            }
            else if (e.Request.Tag == this._strSmartCompleteTag)
            {
                Log.LogError("ScannerPropertyAccessor:OnWriteCompleteRequest:_strSmartCompleteTag _bWriteFailed" + _bWriteFailed.ToString() + "：" + e.Request.Tag + ":" + e.Request.PackResult.ToString() + ":" + e.Request.CommResult.ToString() + ":" + e.Request.AckCode.ToString());                

                if (_bWriteFailed)
                {
                    this.InvokeCallBack(WriteConfigRes.CommunicateError);
                }
                else
                {
                    this.InvokeCallBack(WriteConfigRes.Succeed);
                }
                return;
            }
            else if (e.Request.Tag == "SendGroupSwapInfo")
            {

                Log.LogError("ScannerPropertyAccessor:OnWriteCompleteRequest:SendGroupSwapInfo _bWriteFailed" + _bWriteFailed.ToString() + "：" + e.Request.Tag + ":" + e.Request.PackResult.ToString() + ":" + e.Request.CommResult.ToString() + ":" + e.Request.AckCode.ToString());                
                
                // These tagged intermediate writes only report on failure; a successful one
                // reports nothing and leaves the sequence running.
                if (_bWriteFailed)
                {
                    this.InvokeCallBack(WriteConfigRes.CommunicateError);
                }
                ///交换组不需要下一步另行计算参数操作了
            }
            else if (e.Request.Tag == "Set2055RegValue")
            {
                if (_bWriteFailed)
                {
                    this.InvokeCallBack(WriteConfigRes.CommunicateError);
                }
            }
            else if (e.Request.Tag == "SendCabinetInfo")
            {
                Log.LogError("ScannerPropertyAccessor:OnWriteCompleteRequest:SendCabinetInfo _bWriteFailed" + _bWriteFailed.ToString() + "：" + e.Request.Tag + ":" + e.Request.PackResult.ToString() + ":" + e.Request.CommResult.ToString() + ":" + e.Request.AckCode.ToString());                
                
                if (_bWriteFailed)
                {
                    this.InvokeCallBack(WriteConfigRes.CommunicateError);
                }
            }
            else if (e.Request.Tag == "SaveCabinetInfo")
            {
                Log.LogError("ScannerPropertyAccessor:OnWriteCompleteRequest:SaveCabinetInfo _bWriteFailed" + _bWriteFailed.ToString() + "：" + e.Request.Tag + ":" + e.Request.PackResult.ToString() + ":" + e.Request.CommResult.ToString() + ":" + e.Request.AckCode.ToString());                
                
                if (_bWriteFailed)
                {
                    this.InvokeCallBack(WriteConfigRes.CommunicateError);
                }
            }
            else if (e.Request.Tag == "SetConfigRegisterWrite3_Value" )
            {
                Log.LogError("ScannerPropertyAccessor:OnWriteCompleteRequest:SaveCabinetInfo _bWriteFailed" + _bWriteFailed.ToString() + "：" + e.Request.Tag + ":" + e.Request.PackResult.ToString() + ":" + e.Request.CommResult.ToString() + ":" + e.Request.AckCode.ToString());

                if (_bWriteFailed)
                {
                    this.InvokeCallBack(WriteConfigRes.CommunicateError);
                }
            }

            else if (e.Request.Tag == "SetConfigRegisterWrite3_mask" )
            {
                Log.LogError("ScannerPropertyAccessor:OnWriteCompleteRequest:SaveCabinetInfo _bWriteFailed" + _bWriteFailed.ToString() + "：" + e.Request.Tag + ":" + e.Request.PackResult.ToString() + ":" + e.Request.CommResult.ToString() + ":" + e.Request.AckCode.ToString());

                if (_bWriteFailed)
                {
                    this.InvokeCallBack(WriteConfigRes.CommunicateError);
                }
            }
            else if (e.Request.Tag == "SetRemoveChipChannelData")
            {
                Log.LogError("ScannerPropertyAccessor:OnWriteCompleteRequest:SaveCabinetInfo _bWriteFailed" + _bWriteFailed.ToString() + "：" + e.Request.Tag + ":" + e.Request.PackResult.ToString() + ":" + e.Request.CommResult.ToString() + ":" + e.Request.AckCode.ToString());
                if (_bWriteFailed)
                {
                    this.InvokeCallBack(WriteConfigRes.CommunicateError);
                }
            }
            // This is a separate if rather than another else-if, but no earlier branch matches
            // this tag. It is still reached because only the smart-complete branch returns.
            if (e.Request.Tag == "SetRecaculateParameter_Complete")
            {
                Log.LogError("ScannerPropertyAccessor:OnWriteCompleteRequest:SetRecaculateParameter_Complete _bWriteFailed" + _bWriteFailed.ToString() + "：" + e.Request.Tag + ":" + e.Request.PackResult.ToString() + ":" + e.Request.CommResult.ToString() + ":" + e.Request.AckCode.ToString());                
                // Waits for the recalculation time, converted from seconds to milliseconds, before
                // sending the end special packet for the recalculation ID.
                CustomTransform.Delay(SpecialPackTimeOut.RECACULATE_PARAMS * 1000, 30);
                SpecialPackageRequest specialPan = new SpecialPackageRequest(SpecialPackID.RECACULATE_PARAMS_ID, SpecialPackTimeOut.RECACULATE_PARAMS);
                int reqCode;
                _serverProxy.SendEndRequestSpecialPacke(specialPan, out reqCode);
                Log.LogError("ScannerPropertyAccessor:OnWriteCompleteRequest:Over _bWriteFailed" + _bWriteFailed.ToString() + "：" + e.Request.Tag + ":" + e.Request.PackResult.ToString() + ":" + e.Request.CommResult.ToString() + ":" + e.Request.AckCode.ToString());
                // Failure reports CommunicateError, and test mode reports Succeed at once.
                // Otherwise success is reported later by StartPollingScannerAccessor.
                if (_bWriteFailed)
                {
                    this.InvokeCallBack(WriteConfigRes.CommunicateError);
                }
                else if(_isTestMode)
                {
                    this.InvokeCallBack(WriteConfigRes.Succeed);
                }
                else
                {
                    StartPollingScannerAccessor();
                }
                // Clears the shared flag so the next write sequence starts with no recorded
                // failure.
                _bWriteFailed = false;
            }
        }

        /// <summary>
        /// Creates the polling helper on first use and then checks scanner state. The continuation
        /// ignores the check result and always reports Succeed through InvokeCallBack.
        /// </summary>
        private void StartPollingScannerAccessor()
        {
            if (this._pollingScannerRegisterAccessor == null)
                this._pollingScannerRegisterAccessor = new PollingScannerParam(this._serverProxy);

            // A sender or port index of -1 or 255 is treated as no specific position. In that case
            // the check runs over the port as a whole instead of a single addressed scan board.
            if (this._scanerPosition.SenderIndex != -1 && _scanerPosition.PortIndex != -1
                && this._scanerPosition.SenderIndex != 255 && this._scanerPosition.PortIndex != 255)
            {

                ScannerInfo scanInfo = new ScannerInfo()
                {
                    PortName = this.SelectedPortName,
                    SenderAddr = (byte)this._scanerPosition.SenderIndex,
                    PortAddr = (byte)this._scanerPosition.PortIndex,
                    ScanBoardAddr = (ushort)this._scanerPosition.ScanBdIndex
                };
                _pollingScannerRegisterAccessor.CheckOneScannerState(this.SelectedPortName,
                    scanInfo, 400, 20).Then(ren =>
               {
                   InvokeCallBack(WriteConfigRes.Succeed);
               });
            }
            else
            {
                _pollingScannerRegisterAccessor.CheckOneComScannerState(this.SelectedPortName, 400, 20).Then(ren =>
               {
                   InvokeCallBack(WriteConfigRes.Succeed);
               });
            }
        }

        /// <summary>
        /// Converts a write packet into a recorded entry instead of sending it. The address
        /// combines the high word shifted left 16 with the low word; for example, high 0x0001 and
        /// low 0x0200 give 0x00010200.
        /// </summary>
        private bool GetRecordNoSendParamsFromDataPack(PackageRequestWrite writePack, 
            int delayMillisecond, out ScanBdRecordNoSendParams para)
        {
            para = new ScanBdRecordNoSendParams();
            para.DelayMillisecond = delayMillisecond;
            para.ScanBdAddr = ((uint)writePack.HighAddr << 16) + writePack.LowAddr;
            if (writePack is PackageRequestWriteData)
            {
                PackageRequestWriteData writeData = writePack as PackageRequestWriteData;
                // Copies only DataLength bytes, so a data buffer longer than the declared length
                // is trimmed.
                para.ParamsData = new byte[writeData.DataLength];
                Array.Copy(writeData.Data, para.ParamsData, writeData.DataLength);
                return true;
            }
            else if (writePack is PackageRequestWriteFile)
            {
                PackageRequestWriteFile writeFile = writePack as PackageRequestWriteFile;
                try
                {
                    // Waits briefly before opening the file. The file is opened with ReadWrite
                    // sharing, so the read works while another handle still has it open.
                    CustomTransform.Delay(50, 1);
                    using (FileStream fs = new FileStream(writeFile.FileNameWithPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        byte[] byData = new byte[fs.Length];
                        fs.Read(byData, 0, byData.Length);
                        para.ParamsData = byData;
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    Log.LogError("ScannerPropertyAccessor:OnWriteCompleteRequest:GetRecordNoSendParamsFromDataPack：" + ex.Message + ":" + ex.StackTrace);
                    return false;
                }
            }
            // A packet that is neither a data nor a file request still counts as success, with
            // ParamsData left null.
            return true;
        }

        /// <summary>
        /// 发送写请求的数据包
        /// </summary>
        /// <param name="writePack"></param>
        /// <param name="delayMillisecond">保留延时串口函数中的延时等待方式</param>
        private bool SendRequestWritePack(PackageRequestWrite writePack, int delayMillisecond)
        {
            if (_isRecordNoSend)
            {
                ScanBdRecordNoSendParams para;
                bool bGetSend = GetRecordNoSendParamsFromDataPack(writePack, delayMillisecond, out para);
                if (bGetSend)
                    ScanBdRdNoSendParamsList.Add(para);
                return bGetSend;
            }

            if (writePack is PackageRequestWriteData)
            {
                PackageRequestWriteData dataPack = writePack as PackageRequestWriteData;
                return _serverProxy.SendRequestWriteData(dataPack);
            }
            else
            {
                PackageRequestWriteFile filePack = writePack as PackageRequestWriteFile;
                return _serverProxy.SendRequestWriteFile(filePack);
            }
        }

        /// <summary>
        /// Overload that works from raw fields instead of a packet. When not recording, it sends
        /// through the application service using _selectedPortName and the scan-board device type.
        /// The commPort and deviceType arguments are not used for that send.
        /// </summary>
        private bool SendRequestWritePack(int delayMillisecond, DataType dataType, string commPort
            , DeviceTypes deviceType, byte senderIndex, byte portIndex, ushort scanBdIndex, int addr
            , int timeout, string strTag, bool bBroadcast, byte[] data, string fileNameWithPath = "", int offset = 0)
        {
            if (_isRecordNoSend)
            {
                ScanBdRecordNoSendParams para = new ScanBdRecordNoSendParams();
                para.DelayMillisecond = delayMillisecond;
                para.ScanBdAddr = (uint)addr;
                if (dataType == DataType.TYPE_DATA)
                {
                    // Stores the caller's array itself, so changing that array later changes the
                    // recorded entry.
                    para.ParamsData = data;
                }
                else if (dataType == DataType.TYPE_FILE)
                {
                    try
                    {
                        CustomTransform.Delay(50, 1);
                        using (FileStream fs = new FileStream(fileNameWithPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        {
                            // Reads from offset to end of file; for example, a 1024-byte file with
                            // offset 16 records 1008 bytes. An offset larger than the file makes
                            // the array size negative, and the catch then returns false.
                            byte[] byData = new byte[fs.Length - offset];
                            fs.Seek(offset, SeekOrigin.Begin);
                            fs.Read(byData, 0, byData.Length);
                            para.ParamsData = byData;
                        }
                        ScanBdRdNoSendParamsList.Add(para);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Log.LogError("ScannerPropertyAccessor:OnWriteCompleteRequest:SendRequestWritePack：" + ex.Message + ":" + ex.StackTrace);
                        return false;
                    }
                }
                // Data types other than TYPE_DATA and TYPE_FILE are still recorded, with
                // ParamsData left null.
                ScanBdRdNoSendParamsList.Add(para);
                return true;
            }
            return ApplicationService.Instance().CommonSendCommand(
                  _systemType, dataType, _selectedPortName
                , DeviceTypes.DEVICE_SCANBOARD, senderIndex, portIndex
                , scanBdIndex, addr, timeout, strTag, bBroadcast, data, fileNameWithPath, offset);
        }
        #endregion
    }
}
