/*
 * Handles four requests from the correction client for the current screen: a gamma table entry,
 * the low-grey transmission mode, the low-grey correction switch and low-grey uniformity. Each
 * handler logs the request and checks EventRes, which tells whether the payload parsed. For
 * hardware writes, it gets the current screen's sender/port addresses per communication port from
 * CorrectionGlobal.GetSendCurrentSceenPartAddrInfo, using shared fields such as
 * _screenOperationMode, _ledDisplayList and _currentScreenIndex. The mode and uniformity handlers
 * also check the chip type, read the current register bytes from the first display on each port,
 * change only the requested bits and write them back. Helpers that fail reply to the client
 * themselves and return false, so callers stop without replying again.
 */
using LCT.DataManager;
using LCT.Utils.Models;
using SyveTra.Correction;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.SiteManager;
using System;
using System.Collections.Generic;
using System.Linq;
using TGDataManager = LCT.DataManager.TGDataManager;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 在线校正
    /// </summary>
    public partial class UC_OnLineCorrection : UC_CorrectionUIBase
    {
        #region 接收到启用Gamma消息
        /// <summary>
        /// 当前使用的gamma变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <param name="recvRequestEventArgs"></param>
        private void CorrectionTransactor_SetCurrentIndexGammaEvent(object sender, HWSetCurrentIndexGammaEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            string result = Frm_CorrectionConfig.GetLanguageInfo("RecvData");

            result += "SetCurrentIndexGammaEvent " + ChangeCommuResultToString(args.EventRes);
            UpdateRecv(result);

            // A non-success EventRes means the request could not be decoded, so that same code is
            // echoed to the client and nothing is sent to the scan boards.
            if (args.EventRes != SyveTra.CorrectionProtocol.ReplyPackageResult.Success)
            {
                UpdateRecv(Frm_CorrectionConfig.GetLanguageInfo("RecvDataCastError"));
                ReturnResultForClient(args.EventRes, recvRequestEventArgs, "SetCurrentIndexGammaEvent");
                return;
            }
            UpdateRecv("SetCurrentIndexGamma-Data:" + recvRequestEventArgs.Request.Data);


            //下发Gamma
            Dictionary<string, Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>>> allSendAddrInfo;
            // The outer key of allSendAddrInfo is the communication port name, and the inner map
            // goes from display to its sender/port addresses. If the lookup fails, the reply is
            // Failure rather than the parsed EventRes.
            if (!CorrectionGlobal.GetSendCurrentSceenPartAddrInfo(_screenOperationMode, _ledDisplayList, _phyDisplayInfoList,
                _currentScreenIndex, _selectedPortName, out allSendAddrInfo))
            {
                UpdateRecv("GetSendCurrentSceenPartAddrInfo Error!");
                ReturnResultForClient(SyveTra.CorrectionProtocol.ReplyPackageResult.Failure, recvRequestEventArgs, "SetCurrentIndexGammaEvent");
                return;
            }
            // ElementAt(i) walks the dictionary in its enumeration order, so the key and value
            // read here come from the same entry.
            for (int i = 0; i < allSendAddrInfo.Count; i++)
            {
                string commPort = allSendAddrInfo.ElementAt(i).Key;
                Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>> dic = allSendAddrInfo.ElementAt(i).Value;
                SystemLogCtrl.Info("CP_SETCORRECTMODE_PIXEL通讯口：" + commPort);
                SystemLogCtrl.Info("CP_SETCORRECTMODE_PIXEL屏体个数：" + dic.Count.ToString());
                SendGammaValueToScan(args,commPort, dic);
            }


            // SendGammaValueToScan returns nothing, so this reply does not depend on the outcome
            // of the individual writes.
            ReturnResultForClient(args.EventRes, recvRequestEventArgs, "SetCurrentIndexGammaEvent");
        }

        /// <summary>
        /// Writes one two-byte gamma entry into the red, green and blue gamma tables behind every
        /// sender/port in the group. All three tables get the same bytes at the same offset, so the
        /// channels end up identical at that index. Only the address lists of dic are used; its
        /// display keys are ignored.
        /// </summary>
        private void SendGammaValueToScan(HWSetCurrentIndexGammaEventArgs args, string commPort, Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>> dic)
        {
            int gammaValue = args.CurrentGammaValuefo.Value;
            byte[] bytes = GammaValueToByteArr(gammaValue);
            // Example: Index 5 with Value 300 gives offset 10 and bytes {44, 1}, which are written
            // at RedGammaTableAddr+10, GreenGammaTableAddr+10 and BlueGammaTableAddr+10.
            int offset = GetGammaAddressOffset(args.CurrentGammaValuefo.Index);

            // One position object is reused for every send; all four fields are set again before
            // each call, so no value carries over from the previous address.
            ScanBoardPositionNew position = new ScanBoardPositionNew();
            for (int i = 0; i < dic.Count; i++)
            {
                List<ScreenPortAddrInfo> addrList = dic.Values.ElementAt(i);
                for (int k = 0; k < addrList.Count; k++)
                {
                    position.SelectedPortName = commPort;
                    position.SenderIndex = addrList[k].SenderIndex;
                    position.PortIndex = addrList[k].PortIndex;
                    // The scan-board index is the broadcast constant, so boards behind a port are
                    // not addressed one by one here.
                    position.ScanBdIndex = TGDataManager.SendSystemAddress.SCANBOARD_BROADCAST_ADDRESS;

                    TGDataManager.MarsDataSend.SendCommandByScanner(_serverProxy, position, (uint)(TGDataManager.AddressMappingScanner.Scanner_RedGammaTableAddr + offset), string.Empty, bytes);
                    TGDataManager.MarsDataSend.SendCommandByScanner(_serverProxy, position, (uint)(TGDataManager.AddressMappingScanner.Scanner_GreenGammaTableAddr + offset), string.Empty, bytes);
                    TGDataManager.MarsDataSend.SendCommandByScanner(_serverProxy, position, (uint)(TGDataManager.AddressMappingScanner.Scanner_BlueGammaTableAddr + offset), string.Empty, bytes);
                }
            }
        }

        /// <summary>
        /// Splits the value into 16 bits, low byte first. 300 (0x012C) becomes {0x2C, 0x01}. Bits
        /// above 16 are dropped, so 65536 becomes {0, 0}.
        /// </summary>
        private byte[] GammaValueToByteArr(int gammaValue)
        {
            byte[] bytes = new byte[2];
            bytes[0] = (byte)gammaValue;
            bytes[1] = (byte)(gammaValue >> 8);
            return bytes;
        }
        #endregion

        /// <summary>
        /// Gamma下发地址
        /// </summary>
        /// <param name="index">gamma索引</param>
        /// <returns>返回地址偏移</returns>
        private int GetGammaAddressOffset(int index)
        {
            // Gamma entries are two bytes wide to match GammaValueToByteArr, so entry n starts 2n
            // bytes after each table base. Index 0 is the base itself.
            return 2 * index;
        }
        #region 低灰传输模式
        /// <summary>
        /// 低灰传输模式
        /// </summary>
        private void CorrectionTransactor_SetLowCorrectionModeEvent(object sender, HWSetLowCorrectionModeEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            string result = Frm_CorrectionConfig.GetLanguageInfo("RecvData");

            result += " SetLowCorrectionModeEvent " + ChangeCommuResultToString(args.EventRes);
            UpdateRecv(result);

            if (args.EventRes != SyveTra.CorrectionProtocol.ReplyPackageResult.Success)
            {
                UpdateRecv(Frm_CorrectionConfig.GetLanguageInfo("RecvDataCastError"));
                ReturnResultForClient(args.EventRes, recvRequestEventArgs, "SetLowCorrectionModeEvent");
                return;
            }
            UpdateRecv("SetLowCorrectionModeEvent-Data:" + recvRequestEventArgs.Request.Data);

            //为支持MUL5双芯片驱动IC型号的屏体, 需添加该逻辑
            if (_correctionContext.IsSpecialChip)
            {
                // Special-chip screens get a Success reply without any register being read or
                // written.
                UpdateRecv("SetLowCorrectionModeEvent-IsSpecialChip");
                ReturnResultForClient(SyveTra.CorrectionProtocol.ReplyPackageResult.Success, recvRequestEventArgs, "SetLowCorrectionModeEvent");
                return;
            }

            // The chip type comes from the stored scan-board properties of the current screen. The
            // null-conditional chain avoids dereferencing a missing property on the way.
            ChipType chipType = _lastInfoList[_currentScreenIndex]?.ScanBdProp?.StandardLedModuleProp?.DriverChipType;

            // Only MBI5252H and MBI5252I pass this check. Other chips get Failure with a message
            // string passed to the client.
            if (!IsSupportLowCorrectionMode(chipType))
            {
                UpdateRecv("SetLowCorrectionMode-ChipType: " + chipType.ToString() + " Error");
                ReturnResultForClient(SyveTra.CorrectionProtocol.ReplyPackageResult.Failure, recvRequestEventArgs, "SetLowCorrectionModeEvent","芯片类型不支持!");
                return;
            }

            // The accepted range depends on the chip; see IsLegalForValue.
            if(!IsLegalForValue(chipType , args.ModeNum))
            {
                UpdateRecv("SetLowCorrectionMode-LowModeValue Error!");
                ReturnResultForClient(SyveTra.CorrectionProtocol.ReplyPackageResult.Failure, recvRequestEventArgs, "SetLowCorrectionModeEvent", "低灰模式值不合法！");
                return;
            }


            //下发
            Dictionary<string, Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>>> allSendAddrInfo;
            if (!CorrectionGlobal.GetSendCurrentSceenPartAddrInfo(_screenOperationMode, _ledDisplayList, _phyDisplayInfoList,
    _currentScreenIndex, _selectedPortName, out allSendAddrInfo))
            {
                UpdateRecv("SetLowCorrectionMode-GetSendCurrentSceenPartAddrInfo Error!");
                ReturnResultForClient(SyveTra.CorrectionProtocol.ReplyPackageResult.Failure, recvRequestEventArgs, "SetLowCorrectionModeEvent");
                return;
            }

            // The register address is picked once per request and is used for both the read and
            // the write on every port.
            uint addr = GetLowModeAddr(chipType);
            for (int i = 0; i < allSendAddrInfo.Count; i++)
            {
                string commPort = allSendAddrInfo.ElementAt(i).Key;
                Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>> dic = allSendAddrInfo.ElementAt(i).Value;

                SystemLogCtrl.Info("CP_SETCORRECTMODE_PIXEL通讯口：" + commPort);
                SystemLogCtrl.Info("CP_SETCORRECTMODE_PIXEL屏体个数：" + dic.Count.ToString());
                
                // On false the helper has already replied with Failure or Failed, so returning
                // here prevents a second reply. Ports handled before this one keep the value
                // already written.
                if(!SendLowCorrectionModeToScan(recvRequestEventArgs, args, commPort, dic, addr, chipType))
                {
                    return;
                }
            }

            // Reaching here means every port group was written. EventRes is Success at this point,
            // so that is what the client receives.
            ReturnResultForClient(args.EventRes, recvRequestEventArgs, "SetLowCorrectionModeEvent");
        }

        /// <summary>
        /// 下发低灰传输模式到扫描板
        /// </summary>
        /// <param name="recvRequestEventArgs"></param>
        /// <param name="args"></param>
        /// <param name="commPort"></param>
        /// <param name="dic"></param>
        /// <param name="addr"></param>
        /// <returns></returns>
        private bool SendLowCorrectionModeToScan(RecvRequestEventArgs recvRequestEventArgs, HWSetLowCorrectionModeEventArgs args, string commPort, Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>> dic,
            uint addr , ChipType chipType)
        {
            // An empty group has no display to read the current byte from, so it fails the whole
            // request.
            if (dic == null || dic.Count == 0)
            {
                UpdateRecv("SetLowCorrectionMode-dic Null!");
                ReturnResultForClient(SyveTra.CorrectionProtocol.ReplyPackageResult.Failure, recvRequestEventArgs, "SetLowCorrectionModeEvent");
                return false;
            }

            // The current register is read only from the first display of the group and then used
            // as the base for every board on this port. The read length is the 2260 length
            // constant for both chip types; a null result or a different length aborts the
            // request.
            ILEDDisplayInfo disInfo = dic.Keys.ElementAt(0);
            var data = CorrectionGlobal.ReadLowInfoFromScan(_serverProxy, commPort, disInfo, addr, TGDataManager.AddressMappingScanner.Scanner_LowMode_2260_length, string.Empty);
            if (data == null || data.Length != TGDataManager.AddressMappingScanner.Scanner_LowMode_2260_length) 
            {
                UpdateRecv("SetLowCorrectionMode-ReadLowModeValue Error!");
                ReturnResultForClient(ReplyPackageResult.Failed, recvRequestEventArgs, "SetLowCorrectionModeEvent");
                return false;
            }

            // This is read-modify-write: only the mode bits of data[0] change, so other settings
            // in that byte are kept. The byte cast keeps ModeNum intact because IsLegalForValue
            // already limited it to 1..3.
            byte lowMode = GetLowModeValue(chipType, (byte)args.ModeNum, data[0]);

            ScanBoardPositionNew position = new ScanBoardPositionNew();
            for (int i = 0; i < dic.Count; i++)
            {
                List<ScreenPortAddrInfo> addrList = dic.Values.ElementAt(i);
                position.SelectedPortName = commPort;

                foreach (var item in addrList)
                {
                    position.SenderIndex = item.SenderIndex;
                    position.PortIndex = item.PortIndex;
                    position.ScanBdIndex = TGDataManager.SendSystemAddress.SCANBOARD_BROADCAST_ADDRESS;
                   
                    // A single byte is written back to the same address it was read from, once per
                    // sender/port.
                    TGDataManager.MarsDataSend.SendCommandByScanner(_serverProxy, position, addr, string.Empty, new byte[] {lowMode});
                }
            }
            return true;
        }

        /// <summary>
        /// 获取低灰模式值
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="val"></param>
        /// <param name="modeByte"></param>
        private byte GetLowModeValue(ChipType chipType, byte val, byte modeByte)
        {
            // MBI5252H calls SetBitsValue with arguments 2 and 1, and every other chip with 1 and
            // 1. In this code the only other chip that reaches here is MBI5252I, because the
            // support check runs first.
            if (chipType == ChipType.Chip_MBI5252H)
            {
                modeByte = ByteOperation.SetBitsValue(modeByte, 2, 1, val);
            }
            else
            {
                modeByte = ByteOperation.SetBitsValue(modeByte, 1, 1, val);
            }
            return modeByte;
        }

        /// <summary>
        /// 是否合法值
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        private bool IsLegalForValue(ChipType chipType , int val)
        {
            // MBI5252H accepts 1, 2 or 3, and any other chip accepts only 1. Zero and negative
            // values fail for all chips. Example: ModeNum 2 passes for MBI5252H but fails for
            // MBI5252I.
            if (chipType == ChipType.Chip_MBI5252H)
            {
                return val <= 3 && val > 0;
            }
            else
            {
                return val <= 1 && val > 0;
            }
        }

        /// <summary>
        /// 是否支持低灰传输模式
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        private bool IsSupportLowCorrectionMode(ChipType chipType)
        {
            // GetLowModeValue and GetLowModeAddr only test for MBI5252H, so this list decides
            // which chip their else branches serve.
            return chipType == ChipType.Chip_MBI5252H || chipType == ChipType.Chip_MBI5252I;
        }


        /// <summary>
        /// 获取低灰属性地址
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        private uint GetLowModeAddr(ChipType chipType)
        {
            // Every chip other than MBI5252H gets the 2270 register.
            if (chipType == ChipType.Chip_MBI5252H)
            {
                return TGDataManager.AddressMappingScanner.Scanner_LowMode_2260;
            }
            else
            {
                return TGDataManager.AddressMappingScanner.Scanner_LowMode_2270;
            }
        }


        #endregion

        #region 结果返回给UI
        /// <summary>
        /// 结果返回给UI
        /// </summary>
        /// <param name="replyPackage"></param>
        /// <param name="recvRequestEventArgs"></param>
        private void ReturnResultForClient(SyveTra.CorrectionProtocol.ReplyPackageResult replyPackage, RecvRequestEventArgs recvRequestEventArgs
            ,string methodName , string str = "")
        {
            // Logs a response line for methodName, then passes replyPackage, the optional message
            // str and the original request to ReturnResultForMultiLayer. Its boolean result is
            // logged as the localized Success or Failure text.
            UpdateRecv(this.ResponseInfo + methodName + this.ChangeCommuResultToString(ReplyPackageResult.Success));
            UpdateRecv(String.Format(GetLanguageString("ReturnResultToCorrectionClient") + "{0}！", _CorrectionTransactor.ReturnResultForMultiLayer(replyPackage,str ,recvRequestEventArgs) ? GetLanguageString("Success") : GetLanguageString("Failure")));
        }
        #endregion


        #region 设置低灰校正的开关
        /// <summary>
        /// 设置低灰校正的开关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <param name="recvRequestEventArgs"></param>
        private void CorrectionTransactor_SetLowCorrectionStateEvent(object sender, HWSetLowCorrectionStateEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            string result = Frm_CorrectionConfig.GetLanguageInfo("RecvData");

            result += " SetLowCorrectionStateEvent " + ChangeCommuResultToString(args.EventRes);
            UpdateRecv(result);

            if (args.EventRes != SyveTra.CorrectionProtocol.ReplyPackageResult.Success)
            {
                UpdateRecv(Frm_CorrectionConfig.GetLanguageInfo("RecvDataCastError"));
                ReturnResultForClient(args.EventRes, recvRequestEventArgs, "SetLowCorrectionStateEvent");
                return;
            }
            UpdateRecv("SetLowCorrectionStateEvent-Data:" + recvRequestEventArgs.Request.Data);

            Frm_CorrectionConfig config;

            try
            {
                // The switch is held by the hosting Frm_CorrectionConfig four Parent levels up. If
                // the form is of another type, the as cast gives null. If a Parent along the way
                // is null, the next access throws. In either case the catch logs the message and
                // replies Failure. No scan-board write happens in this handler.
                config = this.Parent.Parent.Parent.Parent as Frm_CorrectionConfig;
                config.SetLowCorrectionSwitchControlState(args.IsOpen);

                // The success reply is inside the try, so it is skipped when finding the form or
                // setting the switch throws.
                ReturnResultForClient(args.EventRes, recvRequestEventArgs, "SetLowCorrectionStateEvent");
            }
            catch(Exception err)
            {
                SystemLogCtrl.Error(err.Message);
                ReturnResultForClient(ReplyPackageResult.Failure, recvRequestEventArgs, "SetLowCorrectionStateEvent");
            }
        }

        #endregion


        #region 设置低灰均匀性
        /// <summary>
        /// 设置低灰均匀性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <param name="recvRequestEventArgs"></param>
        private void CorrectionTransactor_SetLowAshuniformityEvent(object sender, HWSetLowAshuniformityEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            string result = Frm_CorrectionConfig.GetLanguageInfo("RecvData");

            result += " SetLowAshuniformityEvent " + ChangeCommuResultToString(args.EventRes);
            UpdateRecv(result);

            if (args.EventRes != SyveTra.CorrectionProtocol.ReplyPackageResult.Success)
            {
                UpdateRecv(Frm_CorrectionConfig.GetLanguageInfo("RecvDataCastError"));
                ReturnResultForClient(args.EventRes, recvRequestEventArgs, "SetLowAshuniformityEvent");
                return;
            }
            UpdateRecv("SetLowAshuniformity-Data:" + recvRequestEventArgs.Request.Data);


            //为支持MUL5双芯片驱动IC型号的屏体, 需添加该逻辑
            if (_correctionContext.IsSpecialChip)
            {
                // Special-chip screens get a Success reply here too, with no register access.
                UpdateRecv("SetLowAshuniformity-IsSpecialChip:");
                ReturnResultForClient(SyveTra.CorrectionProtocol.ReplyPackageResult.Success, recvRequestEventArgs, "SetLowAshuniformityEvent");
                return;
            }
            ChipType chipType = _lastInfoList[_currentScreenIndex]?.ScanBdProp?.StandardLedModuleProp?.DriverChipType;

            // This support list is wider than the one for low-grey mode. It adds MUL5202H,
            // MUL5203H, MUL5204H, XM11202G and XM10480G.
            if (!IsSupportLowAshuniformity(chipType))
            {
                UpdateRecv("SetLowAshuniformity-ChipType: " + chipType.ToString() + "  Error");
                ReturnResultForClient(SyveTra.CorrectionProtocol.ReplyPackageResult.Failure, recvRequestEventArgs, "SetLowAshuniformityEvent", "芯片类型不支持!");
                return;
            }

            if (!IsSetLegalValue(chipType, args.LowAsh))
            {
                UpdateRecv("SetLowAshuniformity-LowModeValue Error!");
                ReturnResultForClient(SyveTra.CorrectionProtocol.ReplyPackageResult.Failure, recvRequestEventArgs, "SetLowAshuniformityEvent", "低灰均匀性值不合法！");
                return;
            }

            //下发
            Dictionary<string, Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>>> allSendAddrInfo;
            if (!CorrectionGlobal.GetSendCurrentSceenPartAddrInfo(_screenOperationMode, _ledDisplayList, _phyDisplayInfoList,
    _currentScreenIndex, _selectedPortName, out allSendAddrInfo))
            {
                UpdateRecv("SetLowAshuniformity-GetSendCurrentSceenPartAddrInfo Error!");
                ReturnResultForClient(SyveTra.CorrectionProtocol.ReplyPackageResult.Failure, recvRequestEventArgs, "SetLowAshuniformityEvent");
                return;
            }

            // Besides the register address, this gives the number of bytes to read back. That
            // length must reach the highest byte index GetLowAshuniformityValue changes for the
            // chip: 22 for the MUL5202H group and 16 for the default branch.
            uint addr = GetLowAshuniformityAddr(chipType , out int replyLen);
            for (int i = 0; i < allSendAddrInfo.Count; i++)
            {
                string commPort = allSendAddrInfo.ElementAt(i).Key;
                Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>> dic = allSendAddrInfo.ElementAt(i).Value;

                SystemLogCtrl.Info("CP_SETCORRECTMODE_PIXEL通讯口：" + commPort);
                SystemLogCtrl.Info("CP_SETCORRECTMODE_PIXEL屏体个数：" + dic.Count.ToString());

                // As in the mode handler, a false return has already replied to the client, and
                // ports written earlier keep their new values.
                if (!SendLowAshuniformityValue(args, recvRequestEventArgs, commPort, dic, addr , chipType , replyLen))
                {
                    return;
                }
            }
            // 下发生效
            CustomTransform.Delay(600, 50);
            // The delay runs once, after every port has received its apply command, and the client
            // is answered only after it.
            ReturnResultForClient(args.EventRes, recvRequestEventArgs, "SetLowAshuniformityEvent");
        }

        /// <summary>
        /// 设置低灰象素
        /// </summary>
        /// <param name="args"></param>
        /// <param name="recvRequestEventArgs"></param>
        /// <param name="commPort"></param>
        /// <param name="dic"></param>
        private bool SendLowAshuniformityValue(HWSetLowAshuniformityEventArgs args, RecvRequestEventArgs recvRequestEventArgs,
            string commPort, Dictionary<ILEDDisplayInfo, List<ScreenPortAddrInfo>> dic , uint addr , ChipType chipType , int replyLen)
        {
            // An empty group has no display to read the current values from, so the request fails.
            if (dic == null || dic.Count == 0)
            {
                UpdateRecv("SetLowAshuniformity-dic Null!");
                ReturnResultForClient(ReplyPackageResult.Failure, recvRequestEventArgs, "SetLowAshuniformityEvent");
                return false;
            }

            ILEDDisplayInfo disInfo = dic.Keys.ElementAt(0);
            // The read length must equal replyLen exactly. A shorter or null read stops here,
            // before GetLowAshuniformityValue indexes into the data.
            var data = CorrectionGlobal.ReadLowInfoFromScan(_serverProxy, commPort, disInfo, addr, replyLen, string.Empty);
            if (data == null || data.Length != replyLen)
            {
                UpdateRecv("SetLowAshuniformity-ReadLowModeValue Error!");
                ReturnResultForClient(ReplyPackageResult.Failed, recvRequestEventArgs, "SetLowAshuniformityEvent");
                return false;
            }

            // For the two MBI5252 chips, lowModes is a new one-byte array. For the other chips it
            // is the read buffer itself with a few bytes changed. Its length sets how many bytes
            // are written.
            var lowModes = GetLowAshuniformityValue(chipType, data, args.LowAsh);

            ScanBoardPositionNew port = new ScanBoardPositionNew();
            for (int i = 0; i < dic.Count; i++)
            {
                List<ScreenPortAddrInfo> addrList = dic.Values.ElementAt(i);
                port.SelectedPortName = commPort;
                foreach (var item in addrList)
                {
                    port.SenderIndex = item.SenderIndex;
                    port.PortIndex = item.PortIndex;
                    port.ScanBdIndex = TGDataManager.SendSystemAddress.SCANBOARD_BROADCAST_ADDRESS;

                    // Each sender/port first gets the full value block at addr, then a single byte
                    // 1 at the apply address, so the values are in place before the apply command
                    // for that port.
                    TGDataManager.MarsDataSend.SendCommandByScanner(_serverProxy, port, addr, string.Empty, lowModes);
                    
                    // 下发生效
                    TGDataManager.MarsDataSend.SendCommandByScanner(_serverProxy, port, TGDataManager.AddressMappingScanner.Scanner_LowAshunformity_Apply, string.Empty, new byte[] { 1 });
                }
            }

            return true;
        }

        /// <summary>
        /// 获取低灰均匀性值
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="setVal"></param>
        /// <returns></returns>
        private byte[] GetLowAshuniformityValue(ChipType chipType ,byte[] data, LowAshunformitySetting setVal)
        {
            byte[] lowAshuniformity;
            // The two MBI5252 chips keep the setting in one byte and take only RVal; GVal and BVal
            // are not used.
            if (chipType == ChipType.Chip_MBI5252H)
            {
                lowAshuniformity = new byte[]
               {
                        ByteOperation.SetBitsValue(data[0],2,0,(byte)setVal.RVal)
               };
            }
            else if (chipType == ChipType.Chip_MBI5252I)
            {
                lowAshuniformity = new byte[]
               {
                    ByteOperation.SetBitsValue(data[0] , 7 , 5 , (byte)setVal.RVal)
               };
            }
            else if (chipType == ChipType.Chip_MUL5202H || chipType == ChipType.Chip_XM10480G || chipType == ChipType.Chip_MUL5203H || chipType == ChipType.Chip_MUL5204H)
            {
                // This branch changes data in place and returns the same array, so every byte
                // outside the three fields is written back as it was read. The R, G and B fields
                // are six bytes apart, at 10, 16 and 22.
                lowAshuniformity = data;
                lowAshuniformity[10] = ByteOperation.SetBitsValue(data[10], 4, 0, (byte)setVal.RVal);
                lowAshuniformity[16] = ByteOperation.SetBitsValue(data[16], 4, 0, (byte)setVal.GVal);
                lowAshuniformity[22] = ByteOperation.SetBitsValue(data[22], 4, 0, (byte)setVal.BVal);
            }
            else
            {
                // Any other supported chip, which in the support list means XM11202G, uses bytes
                // 4, 10 and 16. Each value is cast to byte before SetBitsValue, so only its low 8
                // bits get through.
                lowAshuniformity = data;
                lowAshuniformity[4] = ByteOperation.SetBitsValue(data[4], 4, 0, (byte)setVal.RVal);
                lowAshuniformity[10] = ByteOperation.SetBitsValue(data[10], 4, 0, (byte)setVal.GVal);
                lowAshuniformity[16] = ByteOperation.SetBitsValue(data[16], 4, 0, (byte)setVal.BVal);
            }
            return lowAshuniformity;
        }

        /// <summary>
        /// 是否支持
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        private bool IsSupportLowAshuniformity(ChipType chipType)
        {
            // Any chip that passes here but is not named in GetLowAshuniformityValue falls into
            // its default branch with offsets 4, 10 and 16.
            return chipType == ChipType.Chip_MBI5252H || chipType == ChipType.Chip_MBI5252I 
                || chipType == ChipType.Chip_MUL5202H || chipType == ChipType.Chip_XM11202G || chipType == ChipType.Chip_XM10480G || chipType == ChipType.Chip_MUL5203H || chipType == ChipType.Chip_MUL5204H;
        }
        #endregion
    }
}
