/*
 * Reads and writes screen effect settings on LED sender and receiving cards through ServerProxy,
 * covering 18-bit mode, ClearView, color management, 3D, HDR, low delay, gamma tables and saving
 * to flash. The asynchronous operations build a params object and attach it as the request
 * UserToken. Each completion handler checks the result, updates or advances that object, and sends
 * the next request, so a chain runs step by step and port by port until it ends in the caller's
 * callback. Write chains walk a flat port list built by GetAllScreenPortList, advancing
 * CurWritePortIndex. The synchronous methods loop over the same list with blocking sends and stop
 * at the first failure. Some calls depend on state left by earlier ones in _scanBdProperty and
 * _scannerFunctionDic.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using HardwareFunctionManager.Scanborad;
using LCT.Utils.Models;
using LCT.DataManager.TGDataManager;
using GammaCoreProcess;
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.PollingScannerRegister;
using HardwareFunctionManager;
using HardwareFunctionManager.Mode;
using TGDataManager = LCT.DataManager.TGDataManager;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 屏体特效相关函数
    /// </summary>
    public class ScreenEffectAccessor
    {
        /// <summary>
        /// Every request in this class goes through this proxy. The asynchronous chains call
        /// SendRequestReadData or SendRequestWriteData on it, and the blocking helpers take it as
        /// their first argument. Each step of a chain reads this property at the moment it sends,
        /// so replacing the proxy while a chain is running sends the remaining steps through the
        /// new one.
        /// </summary>
        public ILCTServerBaseProxy ServerProxy { get; set; }        

        /// <summary>
        /// 映射表
        /// </summary>
        public ClearViewValueMapping ClearViewValMap { get; set; }

        #region 屏体属性获取

        /// <summary>
        /// Scanner function flags kept from the last successful ReadScreenEffectData; it starts as
        /// an empty dictionary. ReadScreenLowDelayData fills ScanBoardIsSupportLowDelay only when
        /// this holds the LowDelay_Scanner_time key. If that method runs before any effect read,
        /// the flag keeps its default.
        /// </summary>
        Dictionary<ScannerFunctionListEnum, bool> _scannerFunctionDic = new Dictionary<ScannerFunctionListEnum, bool>();
        /// <summary>
        /// Scan board position shared by ReadScanBDParam and ReadScannerFunctionSupport and kept
        /// between calls. GetFristAliveScan refills it only when it is given a comm port name
        /// different from the stored SelectedPortName.
        /// </summary>
        ScanBoardPositionNew _scanBoardPositionNew;

        /// <summary>
        /// Receiving-card parameters loaded by ReadScanBDParam: the 18-bit 2.0 support flag, the
        /// decoded parameter block and the low-gray values. SendGammaAndDepth consumes them to
        /// build its gamma table and gray depth byte. The same instance is reused for the
        /// accessor's whole lifetime, so values from an earlier screen stay until the next
        /// successful read overwrites them.
        /// </summary>
        readonly ScanBoardProperty _scanBdProperty = new ScanBoardProperty();
        /// <summary>
        /// Receiving-card function list fetched by ReadScanBDParam. Only its
        /// Scanner_18bit2_0_Model_Enable entry is consulted, and it decides whether the parameter
        /// reads go ahead.
        /// </summary>
        Dictionary<ScanFunction, bool> _scanFunctionDic;
        Dictionary<SendFunction, bool> _senderFunctionList;

        /// <summary>
        /// Stores the proxy and the ClearView mapping as given. No request is sent until one of the
        /// read or write methods runs.
        /// </summary>
        public ScreenEffectAccessor(ILCTServerBaseProxy serverProxy, ClearViewValueMapping clearViewValMap)
        {
            ServerProxy = serverProxy;
            ClearViewValMap = clearViewValMap;
        }

        /// <summary>
        /// 读屏特效数据
        /// </summary>
        /// <returns></returns>
        public bool ReadScreenEffectData(string commPort, ILEDDisplayInfo screenInfo, ReadScreenEffectInfoCallback callback)
        {
            // The return value only says whether the chain could start. It is false when
            // screenInfo is null or has no scan board, and true otherwise. The effect data and the
            // real outcome arrive later through callback, after the function list read and
            // whatever reads it triggers.
            ReadDataParams readParams = new ReadDataParams();
            readParams.EffectInfo = new ScreenEffectInfo();
            readParams.Callback = callback;
            readParams.CommPort = commPort;
            if (screenInfo == null)
            {
                return false;
            }
            // Every read in this chain addresses the first scan board of the screen. Its sender,
            // port and connect indexes are copied into readParams so that each later request in
            // the chain can rebuild the same address.
            ScanBoardRegionInfo scanInfo = null;
            screenInfo.GetFirstScanBoardInList(out scanInfo);
            if (scanInfo == null)
            {
                return false;
            }
            readParams.SenderIndex = scanInfo.SenderIndex;
            readParams.PortIndex = scanInfo.PortIndex;
            readParams.ConnectIndex = scanInfo.ConnectIndex;

            SenderPortLinkStatusAccessor sapAccessor = new SenderPortLinkStatusAccessor(ServerProxy);

            // 读发送卡对应的扫描功能列表
            List<ILEDDisplayInfo> screenInfos = new List<ILEDDisplayInfo>() { screenInfo };
            // The function list request is asynchronous. Its lambda captures readParams and
            // chooses which read chain follows, and this method returns true before the lambda
            // runs.
            ScannerFunctionManagmentAccessor accessor = new ScannerFunctionManagmentAccessor(ServerProxy);
            accessor.GetSannerFunctionList(commPort, screenInfos, (result, info) =>
            {
                if (result)
                {
                    // Both entries are read with the dictionary indexer, so
                    // info.ScannerFunctionDic must contain these two keys. The whole dictionary is
                    // then kept in _scannerFunctionDic, where ReadScreenLowDelayData looks for its
                    // low delay flag.
                    readParams.EffectInfo.IsSupport = info.ScannerFunctionDic[ScannerFunctionListEnum.Scanner_18BitModel];
                    readParams.EffectInfo.IsSupportColorManaage = info.ScannerFunctionDic[ScannerFunctionListEnum.ScannerFunctionData_ColorManageCoef];
                    _scannerFunctionDic = info.ScannerFunctionDic;
                    // Color management takes priority. That chain reads the coefficients and the
                    // color info, and then reads the 18-bit state and ClearView only if 18-bit
                    // mode is supported. Without color management, an 18-bit capable card goes
                    // straight to Read18BitEnable. With neither flag, the callback reports success
                    // with only the two support flags set.
                    if (readParams.EffectInfo.IsSupportColorManaage)
                    {
                        ReadColorCoefData(readParams);
                    }
                    else if (readParams.EffectInfo.IsSupport)
                    {
                        Read18BitEnable(readParams);
                    }
                    else
                    {
                        readParams.InvokeCallback(true);
                    }
                }
                else
                {
                    readParams.InvokeCallback(false);
                }
            });

            return true;
     
        }

        /// <summary>
        /// 写屏特效数据
        /// </summary>
        /// <param name="allComScreenInfoList"></param>
        /// <param name="effectInfo"></param>
        /// <param name="callback"></param>
        public void SetScreenEffectData(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList, ScreenEffectInfo effectInfo, WriteScreenEffectInfoCallback callback)
        {
            // Writes the 18-bit enable and then ClearView to every port in turn, starting at index
            // 0, and reports only through callback. The port list must hold at least one entry,
            // because Write18BitEnable indexes it at CurWritePortIndex straight away.
            List<AllPortListInfo> portInfoList = GetAllScreenPortList(allComScreenInfoList);
            WriteDataParams writeParams = new WriteDataParams();
            writeParams.WritePortInfoList = portInfoList;
            writeParams.EffectInfo = effectInfo;
            writeParams.Callback = callback;
            writeParams.CurWritePortIndex = 0;
           
            Write18BitEnable(writeParams);
        }

        #endregion

        #region Private

        /// <summary>
        /// Carries the state of the read chain as the request UserToken: the address to read, the
        /// EffectInfo being filled step by step, and the callback that receives it. Each completion
        /// handler casts UserToken back to this type, so a request must be given the params type
        /// its handler expects.
        /// </summary>
        private class ReadDataParams
        {
            public string CommPort = "";

            public byte SenderIndex;
            public byte PortIndex;
            public ushort ConnectIndex;
            public ScreenEffectInfo EffectInfo;
            public ReadScreenEffectInfoCallback Callback;

            /// <summary>
            /// Hands EffectInfo, whether partly or fully filled, to the callback together with the
            /// result. With a null callback it does nothing, and the chain ends silently.
            /// </summary>
            public void InvokeCallback(bool result)
            {
                if (Callback != null)
                {
                    Callback(result, EffectInfo);
                }
            }
        }

        /// <summary>
        /// Shared by the 18-bit/ClearView write chain and the color info chain. CurWritePortIndex
        /// is the position in WritePortInfoList of the port being written. Handlers advance it by
        /// one only after every step for that port has succeeded.
        /// </summary>
        private class WriteDataParams
        {
            public List<AllPortListInfo> WritePortInfoList { get; set; }
            public int CurWritePortIndex;

            public ScreenEffectInfo EffectInfo;
            public WriteScreenEffectInfoCallback Callback;

            public void InvokeCallback(bool result)
            {
                if (Callback != null)
                {
                    Callback(result);
                }
            }
        }

        /// <summary>
        /// Used both by SaveScreenEffectToHW, which fills SaveData, and by UpLoadCoefToHW, which
        /// fills SendData. Each chain reads only its own field.
        /// </summary>
        private class SaveDataParams
        {
            public List<AllPortListInfo> WritePortInfoList { get; set; }
            public int CurWritePortIndex;

            public byte[] SendData;
            public byte SaveData;
            public SaveScreenInfoCallback Callback;

            public void InvokeCallback(bool result)
            {
                if (Callback != null)
                {
                    Callback(result);
                }
            }
        }

        /// <summary>
        /// One sender output port on one comm port. This is the unit each write chain and blocking
        /// loop steps through.
        /// </summary>
        private class AllPortListInfo 
        {
            public string CommPort = "";
            public ScreenPortAddrInfo PortAddrInfo;
        }

        /// <summary>
        /// Flattens the comm port map into one list, ordered by the dictionary's key enumeration,
        /// then by screen order, then by the order GetScreenPortAddrInfo returns. Null screens are
        /// skipped. Ports are not de-duplicated, so a port reported by two screens is written
        /// twice. Example: COM1 holding one screen with two ports and COM2 holding one screen with
        /// one port give three entries, two tagged COM1 and one tagged COM2.
        /// </summary>
        List<AllPortListInfo> GetAllScreenPortList(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList)
        {
            List<AllPortListInfo> portInfoList = new List<AllPortListInfo>();

            foreach (var comPort in allComScreenInfoList.Keys)
            {
                List<ILEDDisplayInfo> screenInfoList = allComScreenInfoList[comPort];
                for (int j = 0; j < screenInfoList.Count; j++)
                {
                    ILEDDisplayInfo screenInfo = screenInfoList[j];

                    if (screenInfo == null)
                    {
                        continue;
                    }

                    List<ScreenPortAddrInfo> list;
                    screenInfo.GetScreenPortAddrInfo(out list);

                    for (int i = 0; i < list.Count; i++)
                    {
                        AllPortListInfo info = new AllPortListInfo();
                        info.CommPort = comPort;
                        info.PortAddrInfo = list[i];
                        portInfoList.Add(info);
                    }
                }
            }

            return portInfoList;
        }

        /// <summary>
        /// 屏特效保存到硬件
        /// </summary>
        public void SaveScreenEffectToHW(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList, byte data, SaveScreenInfoCallback callback)
        {
            // Sends the store-to-SPI-flash command with data to all scan boards of each port
            // through the broadcast address, one port after another. The first failure ends the
            // chain with false, and later ports are not touched.
            List<AllPortListInfo> portInfoList = GetAllScreenPortList(allComScreenInfoList);
            SaveDataParams writeParams = new SaveDataParams();
            writeParams.WritePortInfoList = portInfoList;
            writeParams.Callback = callback;
            writeParams.CurWritePortIndex = 0;
            writeParams.SaveData = data;
            SaveToHW(writeParams);
        }

        /// <summary>
        /// 开启动态引擎
        /// </summary>
        /// <param name="allComScreenInfoList"></param>
        /// <param name="data">峰值亮度数值</param>
        /// <returns></returns>
        public bool OpenDynamicEngineToHW(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList, byte[] data, bool isOpen)
        {
            // Blocking loop over every port that addresses all scan boards of the port through the
            // broadcast address. It returns false at the first failed send, leaving earlier ports
            // already changed and later ports unchanged.
            List<AllPortListInfo> portInfoList = GetAllScreenPortList(allComScreenInfoList);
            // One position object is reused across the loop. Each iteration overwrites the sender,
            // the port and the comm port name before sending.
            ScanBoardPositionNew scanInfo = new ScanBoardPositionNew()
            {
                ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS
            };
            foreach (var port in portInfoList)
            {
                scanInfo.SenderIndex = port.PortAddrInfo.SenderIndex;
                scanInfo.PortIndex = port.PortAddrInfo.PortIndex;
                scanInfo.SelectedPortName = port.CommPort;
                // Closing writes 0x05 to the dynamic engine address. Opening first writes data as
                // the peak brightness and then writes 0x01 to the same dynamic engine address. If
                // the peak write fails, that port's engine command is not sent and the method
                // returns false.
                byte[] openBytes = { 0x05 };
                if (isOpen)
                {
                    openBytes = new byte[] { 0x01 };
                    if (!TGDataManager.MarsDataSend.SendCommandBySender(ServerProxy, scanInfo, 0x8B000026u, "SetPeakBrightness", data,
                     SendTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, SendTimeOutMulyiple.TIMEOUT_MULTIPLE_TEN))
                    {
                        return false;
                    }
                }

                if (!TGDataManager.MarsDataSend.SendCommandBySender(ServerProxy, scanInfo, 0x8B00001Au, "SetDynamicEngine", openBytes,
                    SendTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, SendTimeOutMulyiple.TIMEOUT_MULTIPLE_TEN))
                    return false;
            }
            return true;

        }

        /// <summary>
        /// Maps the HD enable mode to the bit width passed to GenerateGammaTable. BitMode90 gives
        /// 10, BitMode120 gives 12, and every other mode, including BitMode5, gives 8.
        /// </summary>
        private int GetBitWidth(HDEnableMode hDEnable)
        {
            switch (hDEnable)
            {
                case HDEnableMode.BitMode90:
                    return 10;
                case HDEnableMode.BitMode120:
                    return 12;
                default:
                    return 8;
            }
        }

        /// <summary>
        /// 下发Gamma表、灰度级数
        /// </summary>
        /// <param name="allComScreenInfoList"></param>
        /// <param name="isOpen"></param>
        /// <returns></returns>
        public bool SendGammaAndDepth(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList, bool isOpen, HDEnableMode hDEnable)
        {

            // Builds one gamma table and one gray depth byte from _scanBdProperty, then writes
            // them to every port. The property should first be loaded by ReadScanBDParam;
            // otherwise the values come from a freshly constructed ScanBoardProperty. Setting
            // Enable18BitModel here changes the shared property, so later calls see this flag too.
            _scanBdProperty.Enable18BitModel = isOpen;
            byte gamaValue = _scanBdProperty.GammaValue;

            // A stored gamma value of 255 or 254 is replaced with 28, but only for table
            // generation. _scanBdProperty.GammaValue itself is left unchanged.
            if (_scanBdProperty.GammaValue == 255 || _scanBdProperty.GammaValue == 254)
            {
                gamaValue = 28;
            }

            // GammaDealCore computes the low X-bit argument from the 22-bit flag and from the
            // low-gray open and close values that ReadScanBDParam read back from the card.
            byte lowXBitValue = GammaDealCore.GetLowXbitParamValue(_scanBdProperty.Enable22BitModel,
                        _scanBdProperty.LowGrayXbitOpen, _scanBdProperty.LowGrayXbitClose);

            int[] gramArray;
            // The bit width follows hDEnable through GetBitWidth; for example, BitMode120 asks for
            // a 12-bit table. The remaining arguments are fixed.
            GammaDealCore.GenerateGammaTable(out gramArray, _scanBdProperty.Enable22BitModel, _scanBdProperty,
                gamaValue, GetBitWidth(hDEnable), lowXBitValue, 1, DistrubutedModel.DistributedMixed);


            // The same byte table is sent unchanged to the red, green and blue table addresses
            // below.
            byte[] gammaBytes = GammaTableInfo.GetGammaTableValue(gramArray);

            // TransforGrayDepth18Bit returns an int that is cast to a single byte, so only its low
            // 8 bits are sent as the gray depth.
            int data18BitMode = GammaDealCore.TransforGrayDepth18Bit(_scanBdProperty, _scanBdProperty.GrayDepth);
            byte[] grayDepthBytes = new byte[] { (byte)data18BitMode };

            List<AllPortListInfo> portInfoList = GetAllScreenPortList(allComScreenInfoList);


            ScanBoardPositionNew scanInfo = new ScanBoardPositionNew()
            {
                ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS
            };
            // For each port, the tables are written red, green and blue, then the gray depth. Any
            // failure logs and returns false at once, so that port may hold only some of the new
            // tables and later ports keep their old values.
            foreach (var port in portInfoList)
            {
                scanInfo.SenderIndex = port.PortAddrInfo.SenderIndex;
                scanInfo.PortIndex = port.PortAddrInfo.PortIndex;
                scanInfo.SelectedPortName = port.CommPort;
                // The log position text is sender-port-scanner. The scanner part here is the
                // broadcast address, so it names the port rather than a single card.
                string logMsg = scanInfo.SenderIndex.ToString() + "-" + scanInfo.PortIndex.ToString() + "-" + scanInfo.ScanBdIndex.ToString();

                // Fills the {0} placeholder of each message with that position text before logging
                // it as an error.
                Action<string> writeLog = (message) =>
                {
                    SystemLogCtrl.Error(string.Format(message, logMsg));
                };

                //写亮度矫正系数红色表
                if (!TGDataManager.MarsDataSend.SendCommandByScanner(ServerProxy, scanInfo, AddressMappingScanner.Scanner_RedGammaTableAddr, "", gammaBytes))
                {
                    writeLog("SendGammaAndDepth >> 写红色Gamma表失败！ 接收卡位置：{0}");
                    return false;
                }

                //写亮度矫正系数绿色表
                if (!TGDataManager.MarsDataSend.SendCommandByScanner(ServerProxy, scanInfo, AddressMappingScanner.Scanner_GreenGammaTableAddr, "", gammaBytes))
                {
                    writeLog("SendGammaAndDepth >> 写绿色Gamma表失败！ 接收卡位置：{0}");
                    return false;
                }
                //写亮度矫正系数蓝色表
                if (!TGDataManager.MarsDataSend.SendCommandByScanner(ServerProxy, scanInfo, AddressMappingScanner.Scanner_BlueGammaTableAddr, "", gammaBytes))
                {
                    writeLog("SendGammaAndDepth >> 写蓝色Gamma表失败！ 接收卡位置：{0}");
                    return false;
                }
                //写灰度级数
                if (!TGDataManager.MarsDataSend.SendCommandByScanner(ServerProxy, scanInfo, AddressMappingScanner.Scanner_GrayDepthAddr, "", grayDepthBytes))
                {
                    writeLog("SendGammaAndDepth >> 写灰度级数失败！ 接收卡位置：{0}");
                    return false;
                }
             
                
            }
            return true;

        }

        /// <summary>
        /// 读峰值亮度数据
        /// </summary>
        /// <param name="commPort"></param>
        /// <param name="screenInfo"></param>
        /// <param name="data"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public bool ReadPeakBrightnessData(string commPort, ILEDDisplayInfo screenInfo, out byte[] data, out byte[] status)
        {
            // Blocking read from the screen's first scan board. data and status start as null, so
            // every early return leaves both null.
            data = null;
            status = null;
            ScanBoardRegionInfo scanInfo = null;
            if (screenInfo == null)
            {
                return false;
            }
            screenInfo.GetFirstScanBoardInList(out scanInfo);
            if (scanInfo == null)
            {
                return false;
            }

            // ScanBdIndex takes the connect index, so the read goes to that one scan board and not
            // to the broadcast address.
            ScanBoardPositionNew portInfo = new ScanBoardPositionNew()
            {
                SenderIndex = scanInfo.SenderIndex,
                PortIndex = scanInfo.PortIndex,
                ScanBdIndex = scanInfo.ConnectIndex,
                SelectedPortName = commPort
            };

            data = TGDataManager.MarsDataSend.ReceiveCommandByScanner(ServerProxy, portInfo, AddressMappingScanner.Scanner_PeakBrightnessAddr, "", AddressMappingScanner.Scanner_PeakBrightnessAddr_length);
            // Success needs exactly Scanner_PeakBrightnessAddr_length bytes. The status byte then
            // comes from the sender address that OpenDynamicEngineToHW writes. True is returned
            // even if that second read yields null, so callers must check status separately.
            if (data != null && data.Length == AddressMappingScanner.Scanner_PeakBrightnessAddr_length)
            {
                status = TGDataManager.MarsDataSend.ReceiveCommandBySender(ServerProxy, portInfo, 0x8B00001Au, "", 1);
                return true;
            }

            return false;
        }

        /// <summary>
        /// 获取当前有连接的扫描板
        /// </summary>
        /// <param name="commPort"></param>
        /// <param name="screenInfo"></param>
        private void GetFristAliveScan(string commPort, ILEDDisplayInfo screenInfo)
        {
            // Skips all work when commPort equals the stored port name. The position found for a
            // port is reused on later calls until a different port is passed.
            if (commPort.Equals(_scanBoardPositionNew.SelectedPortName))
            {
                return;
            }

            // Asks the polling accessor for a live scan board, blocking for up to 20 seconds. The
            // port name is stored before the result is checked, so the position chosen by either
            // branch below is cached for this port.
            var packInfo = GetAliveScan(ServerProxy, commPort, screenInfo);
            _scanBoardPositionNew.SelectedPortName = commPort;

            if (packInfo != null)
            {
                _scanBoardPositionNew.SenderIndex = packInfo.Sender;
                _scanBoardPositionNew.PortIndex = packInfo.Port;
                _scanBoardPositionNew.ScanBdIndex = packInfo.Scanner;
            }
            else
            {
                // When no live board is found, the first scan board in the screen's list is used.
                // If the screen has none, the sender, port and scan board indexes keep their
                // previous values even though the port name has already changed.
                ScanBoardRegionInfo scanInfo;
                screenInfo.GetFirstScanBoardInList(out scanInfo);
                if (scanInfo == null)
                {
                    return;
                }
                _scanBoardPositionNew.SenderIndex = scanInfo.SenderIndex;
                _scanBoardPositionNew.PortIndex = scanInfo.PortIndex;
                _scanBoardPositionNew.ScanBdIndex = scanInfo.ConnectIndex;
            }
        }

        /// <summary>
        /// 读扫描板参数
        /// </summary>
        /// <param name="commPort"></param>
        /// <param name="screenInfo"></param>
        public void ReadScanBDParam(string commPort, ILEDDisplayInfo screenInfo)
        {
           
            // Fills _scanBdProperty through three blocking reads: the function list, the parameter
            // block and the low-gray block. Each failure logs and returns early, leaving the
            // property partly updated. The method gives the caller no result, so SendGammaAndDepth
            // may then work with older values.
            GetFristAliveScan(commPort, screenInfo);
            string logMsg = _scanBoardPositionNew.SenderIndex.ToString() + "-" + _scanBoardPositionNew.PortIndex.ToString() + "-" + _scanBoardPositionNew.ScanBdIndex.ToString();
            
            //若接收卡不支持18bit2.0标记，则不读
            ScanFunctionList sfl = new ScanFunctionList();
            _scanFunctionDic = sfl.GetRvCardFunction(ServerProxy, _scanBoardPositionNew);
            // The support flag is recorded before the check, so a card without 18-bit 2.0 still
            // sets IsSupport18BitGammaV2 to false.
            _scanBdProperty.IsSupport18BitGammaV2 = _scanFunctionDic[ScanFunction.Scanner_18bit2_0_Model_Enable];
            if (!_scanFunctionDic[ScanFunction.Scanner_18bit2_0_Model_Enable])
            {
                SystemLogCtrl.Error(string.Format("ReadScanBDParam >> 接收卡功能列表不支持18bit2.0功能！ 接收卡位置：{0}", logMsg));
                return;
            }
            //读扫描板参数
            byte[] _rs_Setting = TGDataManager.MarsDataSend.ReceiveCommandByScanner(ServerProxy, _scanBoardPositionNew, AddressMappingScanner.Scanner_ParamAddr, "", AddressMappingScanner.Scanner_ParamAddr_length);
            // The parameter block must come back at exactly Scanner_ParamAddr_length bytes before
            // FromArray decodes it into the property.
            if (_rs_Setting == null || _rs_Setting.Length != AddressMappingScanner.Scanner_ParamAddr_length)
            {
                SystemLogCtrl.Error(string.Format("ReadScanBDParam >> 读接收卡参数失败！ 接收卡位置：{0}", logMsg));
                return;
            }
            _scanBdProperty.FromArray(_rs_Setting);


            //读取接收卡预留空间的数据，低灰参数的回读
            byte[] bPkg = TGDataManager.MarsDataSend.ReceiveCommandByScanner(ServerProxy, _scanBoardPositionNew, 0x06000200, "", 512);
            // The low-gray block is requested as 512 bytes from 0x06000200. Only a null or empty
            // reply counts as failure here; any other reply goes to GammaLowParams.
            if (bPkg == null || bPkg.Length == 0)
            {
                SystemLogCtrl.Error(string.Format("Read Scanner_LowSoftSpace >> 低灰相关参数回读失败！ 接收卡位置：{0}", logMsg));
                return;
            }

            // Only the four low-gray and low-pay X-bit values are copied into the property; the
            // rest of the decoded block is not kept.
            var sPkg = new global::LCT.Global.Global.GammaLowParams();
            sPkg.ToArray(bPkg);

            _scanBdProperty.LowGrayXbitClose = sPkg.LowGrayXbitClose;
            _scanBdProperty.LowGrayXbitOpen = sPkg.LowGrayXbitOpen;
            _scanBdProperty.LowPayXbitClose = sPkg.LowPayXbitClose;
            _scanBdProperty.LowPayXbitOpen = sPkg.LowPayXbitOpen;
        }


        /// <summary>
        /// 读发送卡功能列表
        /// </summary>
        /// <param name="selectedPortName"></param>
        /// <returns></returns>
        public Dictionary<SendFunction, bool> ReadSenderFunctionSupport(String selectedPortName)
        {
            // Blocking read of the function list of sender index 0x00 on the given comm port. The
            // dictionary is returned exactly as SenderFunctionList produces it.
            var sfl = new SenderFunctionList();
            return sfl.GetSenderFunction(ServerProxy, selectedPortName, 0x00);
        }

        /// <summary>
        /// 读扫描板功能列表
        /// </summary>
        /// <param name="screenInfo"></param>
        /// <returns></returns>
        public Dictionary<ScanFunction, bool> ReadScannerFunctionSupport(string selectedPortName, ILEDDisplayInfo screenInfo)
        {
            // Resolves the scan board through GetFristAliveScan first, so this call shares, and
            // may update, the cached position that ReadScanBDParam also uses.
            GetFristAliveScan(selectedPortName, screenInfo);

            string logMsg = _scanBoardPositionNew.SenderIndex.ToString() + "-" + _scanBoardPositionNew.PortIndex.ToString() + "-" + _scanBoardPositionNew.ScanBdIndex.ToString();
            SystemLogCtrl.Info(string.Format("IsSupportScannerABL >> 接收卡位置：{0}", logMsg));
            var sfl = new ScanFunctionList();
            return sfl.GetRvCardFunction(ServerProxy, _scanBoardPositionNew);
        }

        private PollingScannerRegisterAccessor.PackInfo GetAliveScan(ILCTServerBaseProxy serverProxy, string selectedPortName, ILEDDisplayInfo ledDisplay)
        {
            // Turns the promise-style GetFirstAliveScan into a blocking call. The Then handler
            // stores the result and sets the event, and this thread waits on that event.
            AutoResetEvent locker = new AutoResetEvent(false);
            PollingScannerRegisterAccessor asyncOperation = new PollingScannerRegisterAccessor(serverProxy);
            PollingScannerRegisterAccessor.PackInfo linkInfo = null;

            // A null or empty port name, or a null screen, returns null without starting the
            // query.
            if (string.IsNullOrEmpty(selectedPortName) || ledDisplay == null)
            {
                SystemLogCtrl.Info(string.Format("param is null,_selectedPortName：{0}", selectedPortName));
                return null;
            }

            // A rejected promise is logged and sets the event, so the wait ends at once and null
            // comes back.
            asyncOperation.GetFirstAliveScan(selectedPortName, ledDisplay).Then((ren) =>   //function(p){}  p从外传进来 ，p方法的声明
            {
                linkInfo = ren;
                locker.Set();
            })
            .Catch((Exception ex) =>
            {
                SystemLogCtrl.Error("GetAliveScan >> " + ex.Message);
                locker.Set();
            });

            // Waits at most 20 * 1000 ms, that is 20 seconds. On timeout only an info line is
            // logged, and linkInfo is returned as it stands, normally still null, so
            // GetFristAliveScan falls back to the screen's first scan board.
            if (locker.WaitOne(20 * 1000, false) == false)  
            {
                SystemLogCtrl.Info("locker.WaitOne == false");
            }
            return linkInfo;
        }

        #endregion

        #region 校正系数下载

        public void UpLoadCoefToHW(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList, byte[] data, SaveScreenInfoCallback callback)
        {
            // For each port, writes the color management coefficient data to all scan boards,
            // stores it to SPI flash, then moves on. The result arrives through callback. The list
            // must not be empty, since SetCoefToHW indexes it at once.
            List<AllPortListInfo> portInfoList = GetAllScreenPortList(allComScreenInfoList);
            SaveDataParams writeParams = new SaveDataParams();
            writeParams.WritePortInfoList = portInfoList;
            writeParams.Callback = callback;
            writeParams.CurWritePortIndex = 0;
            writeParams.SendData = data;
            SetCoefToHW(writeParams);
        }

        private void SetCoefToHW(SaveDataParams writeParams)
        {
            // Writes SendData to the current port's scan boards through the broadcast address.
            // CompleteSetCoefToHW continues the chain from there.
            AllPortListInfo portInfo = writeParams.WritePortInfoList[writeParams.CurWritePortIndex];

            PackageRequestWriteData request = TGProtocolParser.SetScanner_ColorManageCoefData(portInfo.CommPort, portInfo.PortAddrInfo.SenderIndex, portInfo.PortAddrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SaveToHW", false,
                writeParams.SendData,
                null, CompleteSetCoefToHW);
            request.UserToken = writeParams;
            ServerProxy.SendRequestWriteData(request);
        }

        private void CompleteSetCoefToHW(object sender, CompletePackageRequestEventArgs e)
        {
            SaveDataParams writeParams = (SaveDataParams)e.Request.UserToken;

            if (!CheckResultOK(e))
            {
                writeParams.InvokeCallback(false);
                return;
            }

            // Once the coefficients are accepted, the store-to-SPI-flash command is sent to the
            // same port with the value 7. SaveToHW sends the same command with the caller's byte
            // instead.
            PackageRequestWriteData request = TGProtocolParser.SetParameterStore2SpiFlash(writeParams.WritePortInfoList[writeParams.CurWritePortIndex].CommPort, writeParams.WritePortInfoList[writeParams.CurWritePortIndex].PortAddrInfo.SenderIndex,
                writeParams.WritePortInfoList[writeParams.CurWritePortIndex].PortAddrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SaveToHW", false, 7, null, CompleteSaveCoefToHW);
            request.UserToken = writeParams;
            ServerProxy.SendRequestWriteData(request);
        }

        private void CompleteSaveCoefToHW(object sender, CompletePackageRequestEventArgs e)
        {
            // CustomTransform.Delay(80, 10) runs before the store result is checked and before the
            // next port's coefficient write starts.
            CustomTransform.Delay(80, 10);
            SaveDataParams writeParams = (SaveDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                writeParams.InvokeCallback(false);
                return;
            }

            // Advances while another port remains. For example, with 3 ports, indexes 0 and 1
            // continue the chain and index 2 reports success.
            if (writeParams.CurWritePortIndex < writeParams.WritePortInfoList.Count - 1)
            {
                writeParams.CurWritePortIndex++;
                SetCoefToHW(writeParams);
            }
            else
            {
                writeParams.InvokeCallback(true);
            }
        }

        #endregion

        #region 3D屏 

        /// <summary>
        /// For each port, writes the 3D enable state and, when 3D is enabled, the 3D per-space data
        /// before moving on. The writes use the sender broadcast address, so each entry addresses
        /// all senders on its comm port, and entries sharing a comm port repeat the same writes.
        /// </summary>
        public void SetScreen3DEffectData(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList, Screen3DEffectInfo effectInfo, WriteScreen3DEffectInfoCallback callback)
        {
            List<AllPortListInfo> portInfoList = GetAllScreenPortList(allComScreenInfoList);
            Write3DDataParams writeParams = new Write3DDataParams();
            writeParams.WritePortInfoList = portInfoList;
            writeParams.EffectInfo = effectInfo;
            writeParams.Callback = callback;
            writeParams.CurWritePortIndex = 0;

            Write3DEnable(writeParams);
        }

        private void Write3DEnable(Write3DDataParams writeParams)
        {
            AllPortListInfo portInfo = writeParams.WritePortInfoList[writeParams.CurWritePortIndex];
            // The enable byte is 0xa8 when 3D is on and 0 when it is off. CompleteRead3DState
            // treats only 0xa8 as enabled, so the two sides must keep the same marker.
            byte enable = 0;
            if (writeParams.EffectInfo.Enable3DState)
            {
                enable = 0xa8;
            }
            PackageRequestWriteData request = TGProtocolParser.SetSender_Enable3DStateSpace(portInfo.CommPort, SystemAddress.SENDER_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "SetSender_Enable3DStateSpace", false,
                enable,
               null, Set3DEnableCompleteRequest);
            request.UserToken = writeParams;
            ServerProxy.SendRequestWriteData(request);
        }

        private void Set3DEnableCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            Write3DDataParams writeParams = (Write3DDataParams)e.Request.UserToken;

            if (!CheckResultOK(e))
            {
                writeParams.InvokeCallback(false);
                return;
            }
            // With 3D disabled, the per-space write is skipped and the chain goes straight to the
            // next port or to the final callback.
            if (writeParams.EffectInfo.Enable3DState)
            {
                Set3DPerInfo(writeParams);
            }
            else
            {
                if (writeParams.CurWritePortIndex < writeParams.WritePortInfoList.Count - 1)
                {
                    writeParams.CurWritePortIndex++;
                    Write3DEnable(writeParams);
                }
                else
                {
                    writeParams.InvokeCallback(true);
                }
            }
        }

        private void Set3DPerInfo(Write3DDataParams writeParams)
        {
            // Sends EffectInfo.DateInfo as the 3D per-space data to the sender broadcast address
            // of the current entry's comm port.
            PackageRequestWriteData request = TGProtocolParser.SetSender_ThreeDPerSpace(writeParams.WritePortInfoList[writeParams.CurWritePortIndex].CommPort, SystemAddress.SENDER_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "SetSender_ThreeDPerSpace", false,
                writeParams.EffectInfo.DateInfo,
                null, Set3DPerInfoCompleteRequest);
            request.UserToken = writeParams;
            ServerProxy.SendRequestWriteData(request);
        }

        private void Set3DPerInfoCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            Write3DDataParams writeParams = (Write3DDataParams)e.Request.UserToken;

            if (!CheckResultOK(e))
            {
                writeParams.InvokeCallback(false);
                return;
            }
            if (writeParams.CurWritePortIndex < writeParams.WritePortInfoList.Count - 1)
            {
                writeParams.CurWritePortIndex++;
                Write3DEnable(writeParams);
            }
            else
            {
                writeParams.InvokeCallback(true);
            }
        }

        /// <summary>
        /// 读屏特效3D数据
        /// </summary>
        /// <returns></returns>
        public bool ReadScreen3DEffectData(string commPort, ILEDDisplayInfo screenInfo, ReadScreen3DEEffectInfoCallback callback)
        {
            // Returns false only when the screen or its first scan board is missing. Otherwise it
            // starts the 3D read, and the data arrives through callback. Both 3D read requests
            // take only the comm port and the sender index.
            Read3DDataParams readParams = new Read3DDataParams();
            ScanBoardRegionInfo scanInfo = null;
            if (screenInfo == null)
            {
                return false;
            }
            screenInfo.GetFirstScanBoardInList(out scanInfo);
            if (scanInfo == null)
            {
                return false;
            }
            readParams.SenderIndex = scanInfo.SenderIndex;
            readParams.PortIndex = scanInfo.PortIndex;
            readParams.ConnectIndex = scanInfo.ConnectIndex;

            readParams.EffectInfo = new Screen3DEffectInfo();
            readParams.Callback = callback;
            readParams.CommPort = commPort;
            ReadEnable3DState(readParams);

            return true;
        }

        /// <summary>
        /// Params for the 3D read chain, with the same role as ReadDataParams. Both 3D completion
        /// handlers cast UserToken back to this type.
        /// </summary>
        public class Read3DDataParams
        {
            public string CommPort = "";

            public byte SenderIndex;
            public byte PortIndex;
            public ushort ConnectIndex;
            public Screen3DEffectInfo EffectInfo;
            public ReadScreen3DEEffectInfoCallback Callback;

            public void InvokeCallback(bool result)
            {
                if (Callback != null)
                {
                    Callback(result, EffectInfo);
                }
            }
        }

        private class Write3DDataParams
        {
            public List<AllPortListInfo> WritePortInfoList { get; set; }
            public int CurWritePortIndex;

            public Screen3DEffectInfo EffectInfo;
            public WriteScreen3DEffectInfoCallback Callback;

            public void InvokeCallback(bool result)
            {
                if (Callback != null)
                {
                    Callback(result);
                }
            }
        }

        private void ReadEnable3DState(Read3DDataParams readParams)
        {
            PackageRequestReadData request = TGProtocolParser.ReadSender_Enable3DStateSpace(readParams.CommPort, readParams.SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadSender_Enable3DStateSpace", null, CompleteRead3DState);
            request.UserToken = readParams;
            ServerProxy.SendRequestReadData(request);
        }

        private void CompleteRead3DState(object sender, CompletePackageRequestEventArgs e)
        {
            Read3DDataParams readParams = (Read3DDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                readParams.InvokeCallback(false);
                return;
            }

            byte data;
            // Any byte other than 0xa8 reads as 3D off. The chain then ends with success without
            // reading the per-space data.
            if (TGProtocolParser.ParseSender_Enable3DStateSpace(e.Request as PackageRequestReadData, out data))
            {
                if (data == 0xa8)
                {
                    readParams.EffectInfo.Enable3DState = true;
                    Read3DPer(readParams);
                }
                else
                {
                    readParams.EffectInfo.Enable3DState = false;
                    readParams.InvokeCallback(true);
                }
            }
            else
            {
                readParams.InvokeCallback(false);
            }
        }

        private void Read3DPer(Read3DDataParams read3DParams)
        {
            PackageRequestReadData request = TGProtocolParser.ReadSender_ThreeDPerSpace(read3DParams.CommPort, read3DParams.SenderIndex, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "ReadSender_ThreeDPerSpace", null, CompleteRead3DData);
            request.UserToken = read3DParams;
            ServerProxy.SendRequestReadData(request);
        }

        private void CompleteRead3DData(object sender, CompletePackageRequestEventArgs e)
        {
            Read3DDataParams readParams = (Read3DDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                readParams.InvokeCallback(false);
                return;
            }

            byte[] data;
            if (TGProtocolParser.ParseSender_ThreeDPerSpace(e.Request as PackageRequestReadData, out data))
            {
                // If parsing fails, DateInfo stays unset and the read reports failure.
                readParams.EffectInfo.DateInfo = data;
            }
            else
            {
                readParams.InvokeCallback(false);
                return;
            }
            readParams.InvokeCallback(true);
        }
        #endregion

        #region HDR

        /// <summary>
        /// 读屏特效数据
        /// </summary>
        /// <returns></returns>
        public bool ReadScreenHDREffectData(string commPort, ILEDDisplayInfo screenInfo, ReadScreenHDREffectInfoCallback callback)
        {
            // Starts a read chain in which every step shares CompleteReadHDRInfo and is identified
            // by its request tag: source signal state, selected signal type, HDR info, HDR10
            // minimum luminance, then HLG model. A step ends the chain early with success when HDR
            // is not active, or with false on a failed or unparsable reply.
            ReadHDRDataParams readParams = new ReadHDRDataParams();
            ScanBoardRegionInfo scanInfo = null;
            if (screenInfo == null)
            {
                return false;
            }
            screenInfo.GetFirstScanBoardInList(out scanInfo);
            if (scanInfo == null)
            {
                return false;
            }
            readParams.SenderIndex = scanInfo.SenderIndex;
            readParams.PortIndex = scanInfo.PortIndex;
            readParams.ConnectIndex = scanInfo.ConnectIndex;

            readParams.EffectInfo = new ScreenHDREffectInfo();
            readParams.Callback = callback;
            readParams.CommPort = commPort;
            ReadSourceSingal(readParams);

            return true;
        }

        /// <summary>
        /// Carries both the HDR read chain and the HLG gray depth chain. Each completed step adds
        /// one or two fields to EffectInfo.
        /// </summary>
        public class ReadHDRDataParams
        {
            public string CommPort = "";

            public byte SenderIndex;
            public byte PortIndex;
            public ushort ConnectIndex;
            public ScreenHDREffectInfo EffectInfo;
            public ReadScreenHDREffectInfoCallback Callback;

            public void InvokeCallback(bool result)
            {
                if (Callback != null)
                {
                    Callback(result, EffectInfo);
                }
            }
        }

        /// <summary>
        /// Unlike the other write params, its callback also receives EffectInfo, including the
        /// WriteHDRtypeInfo marker set by the public entry methods.
        /// </summary>
        private class WriteHDRDataParams
        {
            public List<AllPortListInfo> WritePortInfoList { get; set; }
            public int CurWritePortIndex;

            public ScreenHDREffectInfo EffectInfo;
            public WriteScreenHDREffectInfoCallback Callback;

            public void InvokeCallback(bool result)
            {
                if (Callback != null)
                {
                    Callback(result, EffectInfo);
                }
            }
        }

        //回读信源信号
        private void ReadSourceSingal(ReadHDRDataParams readParams)
        {
            // The tag given here is the key CompleteReadHDRInfo switches on. All five HDR read
            // requests share that handler, so each tag string must match one of its branches
            // exactly.
            PackageRequestReadData request = TGProtocolParser.ReadSourceSingalState(readParams.CommPort, readParams.SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadSourceSingalState", null, CompleteReadHDRInfo);
            request.UserToken = readParams;
            ServerProxy.SendRequestReadData(request);
        }
        private void ReadSelectSingalType(ReadHDRDataParams readParams)
        {
            PackageRequestReadData request = TGProtocolParser.ReadSelectSingalType(readParams.CommPort, readParams.SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadSelectSingalType", null, CompleteReadHDRInfo);
            request.UserToken = readParams;
            ServerProxy.SendRequestReadData(request);
        }
        private void ReadHDRInfo(ReadHDRDataParams readParams)
        {
            PackageRequestReadData request = TGProtocolParser.ReadSender_HDRInfo(readParams.CommPort, readParams.SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadHDRInfo", null, CompleteReadHDRInfo);
            request.UserToken = readParams;
            ServerProxy.SendRequestReadData(request);
        }

        private void ReadHDR10MinLum(ReadHDRDataParams readParams)
        {
            PackageRequestReadData request = TGProtocolParser.ReadSender_HDR10MinLum(readParams.CommPort, readParams.SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadHDR10MinLum", null, CompleteReadHDRInfo);
            request.UserToken = readParams;
            ServerProxy.SendRequestReadData(request);
        }

        private void ReadSender_HLGModel(ReadHDRDataParams readParams)
        {
            PackageRequestReadData request = TGProtocolParser.ReadSender_HLGModel(readParams.CommPort, readParams.SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadSender_HLGModel", null, CompleteReadHDRInfo);
            request.UserToken = readParams;
            ServerProxy.SendRequestReadData(request);
        }

        /// <summary>
        /// Each branch parses its own reply, stores what it learned in EffectInfo, and either sends
        /// the next read or ends the chain through InvokeCallback.
        /// </summary>
        private void CompleteReadHDRInfo(object sender, CompletePackageRequestEventArgs e)
        {
            ReadHDRDataParams readParams = (ReadHDRDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                readParams.InvokeCallback(false);
                return;
            }

            if (e.Request.Tag == "ReadSourceSingalState")
            {
                byte[] mSourceSingalStateData;
                if (TGProtocolParser.ParseSender_SourceSingalStateSpace(e.Request as PackageRequestReadData, out mSourceSingalStateData))
                {

                    // Bit 0x02 of the first source state byte gates HDR. For example, 0x03
                    // continues to the signal type read, while 0x01 stops with IsSupportHDR false
                    // and a successful callback.
                    if ((mSourceSingalStateData[0] & 0x02) == 0x02)
                    {
                        readParams.EffectInfo.IsSupportHDR = true;
                        ReadSelectSingalType(readParams);
                    }
                    else
                    {
                        readParams.EffectInfo.IsSupportHDR = false;
                        readParams.InvokeCallback(true);
                    }
                }
                else
                {
                    readParams.InvokeCallback(false);
                }
            }

            else if (e.Request.Tag == "ReadSelectSingalType")
            {
                byte[] mSelectSingalTypeData;
                if (TGProtocolParser.ParseSender_SelectSingalType(e.Request as PackageRequestReadData, out mSelectSingalTypeData))
                {
                    // Only a selected signal type of 0x4 continues to the HDR info read. Any other
                    // value marks HDR as unsupported and ends with success.
                    if (mSelectSingalTypeData[0] == 0x4)
                    {
                        readParams.EffectInfo.IsSupportHDR = true;
                        ReadHDRInfo(readParams);
                    }
                    else
                    {
                        readParams.EffectInfo.IsSupportHDR = false;
                        readParams.InvokeCallback(true);
                    }
                }
                else
                {
                    readParams.InvokeCallback(false);
                }
            }
            else if (e.Request.Tag == "ReadHDRInfo")
            {
                byte[] data;
                if (TGProtocolParser.ParseSender_HDRInfoSpace(e.Request as PackageRequestReadData, out data))
                {
                    // Reply layout: byte 0 is the HDR type, bytes 1 and 2 are the screen peak
                    // value with the low byte first, and byte 3 is the ambient light value.
                    // Example: 0xE8 in byte 1 and 0x03 in byte 2 give (0x03 << 8) + 0xE8 = 1000.
                    readParams.EffectInfo.AmbientLightValue = data[3];
                    readParams.EffectInfo.ScreenPeakLightValue = (data[2] << 8) + data[1];

                    // HDR10 and HLG both continue to the minimum luminance read and then the HLG
                    // model. Any other type marks HDR as off and ends the chain, leaving
                    // LowAshEffect and HLGModel unset.
                    if (data[0] == (byte)HDRType.HDR10)
                    {
                        readParams.EffectInfo.EnableHDRState = true;
                        readParams.EffectInfo.HDRSelectType = HDRType.HDR10;
                        ReadHDR10MinLum(readParams);
                    }
                    else if (data[0] == (byte)HDRType.HLG)
                    {
                        readParams.EffectInfo.EnableHDRState = true;
                        readParams.EffectInfo.HDRSelectType = HDRType.HLG;
                        ReadHDR10MinLum(readParams);
                    }
                    else
                    {
                        readParams.EffectInfo.EnableHDRState = false;
                        readParams.InvokeCallback(true);
                    }
                }
                else
                {
                    readParams.InvokeCallback(false);
                }
            }
            else if (e.Request.Tag == "ReadSender_HLGModel")
            {
                PackageRequestReadData request = e.Request as PackageRequestReadData;
                // hlgModel starts at HLG1_0 but is stored only when parsing succeeds. This is the
                // last HDR read, so success here ends the chain.
                HLGModel hlgModel = HLGModel.HLG1_0;
                if (TGProtocolParser.ParseHLGModel(request, out hlgModel))
                {
                    readParams.EffectInfo.HLGModel = hlgModel;
                    readParams.InvokeCallback(true);
                }
                else
                {
                    readParams.InvokeCallback(false);
                }

            }
            else if (e.Request.Tag == "ReadHDR10MinLum")
            {
                PackageRequestReadData request = e.Request as PackageRequestReadData;
                int data = 0;
                if (TGProtocolParser.ParseSender_HDR10MinLum(request, out data))
                {
                    // The minimum luminance is stored as LowAshEffect, the same field that
                    // SetHDRHDR10MinLum later sends as a byte.
                    readParams.EffectInfo.LowAshEffect = data;
                    ReadSender_HLGModel(readParams);
                }
                else
                {
                    readParams.InvokeCallback(false);
                }
            }
        }

        public bool ReadHLGGrayDepthAndBit(string commPort, ILEDDisplayInfo screenInfo, ReadScreenHDREffectInfoCallback callback)
        {
            // A separate two-step chain on the first scan board: the 18-bit enable, then the gray
            // depth. It fills Gray18BitEn and GrayDepth of a new ScreenHDREffectInfo. As with the
            // other reads, it returns false only for a missing screen or scan board.
            ReadHDRDataParams readParams = new ReadHDRDataParams();
            ScanBoardRegionInfo scanInfo = null;
            if (screenInfo == null)
            {
                return false;
            }
            screenInfo.GetFirstScanBoardInList(out scanInfo);
            if (scanInfo == null)
            {
                return false;
            }
            readParams.SenderIndex = scanInfo.SenderIndex;
            readParams.PortIndex = scanInfo.PortIndex;
            readParams.ConnectIndex = scanInfo.ConnectIndex;
            readParams.EffectInfo = new ScreenHDREffectInfo();
            readParams.Callback = callback;
            readParams.CommPort = commPort;
            ReadHLGGray18BitEn(readParams);
            return true;
        }

        //回读灰度级数
        private void ReadHLGGray18BitEn(ReadHDRDataParams readParams)
        {
            PackageRequestReadData request = TGProtocolParser.ReadScanner18BitEnable(readParams.CommPort, readParams.SenderIndex, readParams.PortIndex, readParams.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadHLGGray18BitEn", null, ReadDepthAndBitCompleteRequest);
            request.UserToken = readParams;
            ServerProxy.SendRequestReadData(request);
        }
        private void ReadHLGGrayDepth(ReadHDRDataParams readParams)
        {
            PackageRequestReadData request = TGProtocolParser.ReadGrayDepth(readParams.CommPort, readParams.SenderIndex, readParams.PortIndex, readParams.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadHLGGrayDepth", null, ReadDepthAndBitCompleteRequest);
            request.UserToken = readParams;
            ServerProxy.SendRequestReadData(request);
        }

        private void ReadDepthAndBitCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            ReadHDRDataParams readParams = (ReadHDRDataParams)e.Request.UserToken;

            PackageRequestReadData request = e.Request as PackageRequestReadData;

            if (!CheckResultOK(e))
            {
                readParams.InvokeCallback(false);
                return;
            }

            // Tag dispatch works as in CompleteReadHDRInfo. The 18-bit step sends the gray depth
            // read, and the gray depth step ends the chain.
            if (e.Request.Tag == "ReadHLGGray18BitEn")
            {
                bool enable;
                if (TGProtocolParser.ParseScanner18BitEnable(request, out enable))
                {
                    readParams.EffectInfo.Gray18BitEn = enable;
                    ReadHLGGrayDepth(readParams);
                }
                else
                {
                    readParams.InvokeCallback(false);
                }
            }
            else if (e.Request.Tag == "ReadHLGGrayDepth")
            {
                int data;
                if (TGProtocolParser.ParseGrayDepth(request, out data))
                {
                    readParams.EffectInfo.GrayDepth = data;
                    readParams.InvokeCallback(true);
                }
                else
                {
                    readParams.InvokeCallback(false);
                }
            }
        }

        /// <summary>
        /// 设置HDR
        /// </summary>
        /// <param name="allComScreenInfoList"></param>
        /// <param name="effectInfo"></param>
        /// <param name="callback"></param>
        public void SetScreenHDRData(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList, ScreenHDREffectInfo effectInfo, WriteScreenHDREffectInfoCallback callback)
        {
            // Marks EffectInfo.WriteHDRtypeInfo with the kind of write, then writes HDRSelectType
            // once for each distinct comm port and sender, using FindNextSenderIndex to skip
            // repeated entries.
            List<AllPortListInfo> portInfoList = GetAllScreenPortList(allComScreenInfoList);
            WriteHDRDataParams writeParams = new WriteHDRDataParams();
            writeParams.WritePortInfoList = portInfoList;
            writeParams.EffectInfo = effectInfo;
            writeParams.Callback = callback;
            writeParams.CurWritePortIndex = 0;

            writeParams.EffectInfo.WriteHDRtypeInfo = WriteHDRtype.HDRState;
            SetHDREnable(writeParams);
        }

        //设置特定环境光有效区域亮度值
        public void SetAmbientLight(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList, ScreenHDREffectInfo effectInfo, WriteScreenHDREffectInfoCallback callback)
        {
            // Follows the same pattern for the ambient light value. There is one write per
            // distinct comm port and sender, and the value is cast to a byte before sending.
            List<AllPortListInfo> portInfoList = GetAllScreenPortList(allComScreenInfoList);
            WriteHDRDataParams writeParams = new WriteHDRDataParams();
            writeParams.WritePortInfoList = portInfoList;
            writeParams.EffectInfo = effectInfo;
            writeParams.Callback = callback;
            writeParams.CurWritePortIndex = 0;

            writeParams.EffectInfo.WriteHDRtypeInfo = WriteHDRtype.AmbientLight;
            SetHDRAmbientLight(writeParams);
        }

        public void SetScreenPeakLight(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList, ScreenHDREffectInfo effectInfo, WriteScreenHDREffectInfoCallback callback)
        {
            // Writes the screen peak light value as two bytes, once per distinct comm port and
            // sender, after tagging the operation in WriteHDRtypeInfo.
            List<AllPortListInfo> portInfoList = GetAllScreenPortList(allComScreenInfoList);
            WriteHDRDataParams writeParams = new WriteHDRDataParams();
            writeParams.WritePortInfoList = portInfoList;
            writeParams.EffectInfo = effectInfo;
            writeParams.Callback = callback;
            writeParams.CurWritePortIndex = 0;

            writeParams.EffectInfo.WriteHDRtypeInfo = WriteHDRtype.ScreenPeakLight;
            SetHDRScreenPeakLight(writeParams);
        }

        public void SetHDR10MinLum(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList, ScreenHDREffectInfo effectInfo, WriteScreenHDREffectInfoCallback callback)
        {
            // Writes LowAshEffect as the HDR10 minimum luminance, once per distinct comm port and
            // sender.
            List<AllPortListInfo> portInfoList = GetAllScreenPortList(allComScreenInfoList);
            WriteHDRDataParams writeParams = new WriteHDRDataParams();
            writeParams.WritePortInfoList = portInfoList;
            writeParams.EffectInfo = effectInfo;
            writeParams.Callback = callback;
            writeParams.CurWritePortIndex = 0;

            writeParams.EffectInfo.WriteHDRtypeInfo = WriteHDRtype.HDR10MinLum;
            SetHDRHDR10MinLum(writeParams);
        }

        private void SetHDREnable(WriteHDRDataParams writeDataParam)
        {
            // Unlike the other HDR writes, this one addresses the current entry's own sender
            // index. It falls back to the sender broadcast address when the entry or its address
            // info is null.
            AllPortListInfo portInfo = writeDataParam.WritePortInfoList[writeDataParam.CurWritePortIndex];
            byte senderIndex = SystemAddress.SENDER_BROADCAST_ADDRESS;
            if (portInfo?.PortAddrInfo != null)
            {
                senderIndex = portInfo.PortAddrInfo.SenderIndex;
            }
            PackageRequestWriteData request = TGProtocolParser.SetSender_SetHDRType(portInfo?.CommPort, senderIndex, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "SetHDREnable", false,
                 writeDataParam.EffectInfo.HDRSelectType, null, (object s, CompletePackageRequestEventArgs e) =>
                 {
                     WriteHDRDataParams writeParams = (WriteHDRDataParams)e.Request.UserToken;
                     if (!CheckResultOK(e))
                     {
                         writeParams.InvokeCallback(false);
                         return;
                     }

                     // FindNextSenderIndex returns the next entry whose comm port or sender
                     // differs, or -1 when none is left. The search starts at the current entry,
                     // which never differs from itself, so a found index is always above the
                     // current one, and the > 0 test separates found from not found.
                     int sIndex = FindNextSenderIndex(writeParams);
                     if (sIndex > 0)
                     {
                         writeParams.CurWritePortIndex = sIndex;
                         SetHDREnable(writeParams);
                     }
                     else
                     {
                         writeParams.InvokeCallback(true);
                     }

                 });
            request.UserToken = writeDataParam;
            ServerProxy.SendRequestWriteData(request);
        }
       

        private void SetHDRAmbientLight(WriteHDRDataParams writeParams)
        {
            // Sends to the sender broadcast address of the current entry's comm port.
            // AmbientLightValue is cast to a byte, so only its low 8 bits are sent; for example,
            // 300 becomes 44.
            PackageRequestWriteData request = TGProtocolParser.SetSender_AmbientLight(writeParams.WritePortInfoList[writeParams.CurWritePortIndex].CommPort, SystemAddress.SENDER_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "SetHDRAmbientLight", false,
                (byte)writeParams.EffectInfo.AmbientLightValue,
                null, SetHDRValueCompleteRequest);
            request.UserToken = writeParams;
            ServerProxy.SendRequestWriteData(request);
        }

        private void SetHDRHDR10MinLum(WriteHDRDataParams writeParams)
        {
            PackageRequestWriteData request = TGProtocolParser.SetSender_HDR10MinLum(writeParams.WritePortInfoList[writeParams.CurWritePortIndex].CommPort, SystemAddress.SENDER_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "SetHDRHDR10MinLum", false,
                (byte)writeParams.EffectInfo.LowAshEffect,
                null, SetHDRValueCompleteRequest);
            request.UserToken = writeParams;
            ServerProxy.SendRequestWriteData(request);
        }

        private void SetHDRScreenPeakLight(WriteHDRDataParams writeParams)
        {
            AllPortListInfo portInfo = writeParams.WritePortInfoList[writeParams.CurWritePortIndex];
            // The peak value is split with the low byte first; for example, 1000 becomes 0xE8,
            // 0x03, the same order CompleteReadHDRInfo decodes. Bits above the 16th are dropped.
            byte[] peakLightArray = new byte[2];
            peakLightArray[0] = (byte)writeParams.EffectInfo.ScreenPeakLightValue;
            peakLightArray[1] = (byte)(writeParams.EffectInfo.ScreenPeakLightValue >> 8);


            PackageRequestWriteData request = TGProtocolParser.SetSender_ScreenPeakLight(portInfo.CommPort, SystemAddress.SENDER_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "SetScreenPeakLight", false,
                peakLightArray,
                null, SetHDRValueCompleteRequest);
            request.UserToken = writeParams;
            ServerProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// Shared completion for the ambient light, peak light and minimum luminance writes. The
        /// tag decides which write is repeated for the next distinct sender.
        /// </summary>
        private void SetHDRValueCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            WriteHDRDataParams writeParams = (WriteHDRDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                writeParams.InvokeCallback(false);
                return;
            }

            if (e.Request.Tag == "SetHDRAmbientLight")
            {
                int sIndex = FindNextSenderIndex(writeParams);
                if (sIndex > 0)
                {
                    writeParams.CurWritePortIndex = sIndex;
                    SetHDRAmbientLight(writeParams);
                }
                else
                {
                    writeParams.InvokeCallback(true);
                }
            }
            else if (e.Request.Tag == "SetScreenPeakLight")
            {
                int sIndex = FindNextSenderIndex(writeParams);
                if (sIndex > 0)
                {
                    writeParams.CurWritePortIndex = sIndex;
                    SetHDRScreenPeakLight(writeParams);
                }
                else
                {
                    writeParams.InvokeCallback(true);
                }
            }
            else if (e.Request.Tag == "SetHDRHDR10MinLum")
            {
                int sIndex = FindNextSenderIndex(writeParams);
                if (sIndex > 0)
                {
                    writeParams.CurWritePortIndex = sIndex;
                    SetHDRHDR10MinLum(writeParams);
                }
                else
                {
                    writeParams.InvokeCallback(true);
                }
            }
        }
       
        //设置HDRType
        public void SetScreenHDRType(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList, ScreenHDREffectInfo effectInfo, WriteScreenHDREffectInfoCallback callback)
        {
            // Writes HDRSelectType for each distinct sender. For HLG, each sender also gets the
            // gray depth and 18-bit bytes before the chain moves on.
            List<AllPortListInfo> portInfoList = GetAllScreenPortList(allComScreenInfoList);
            WriteHDRDataParams writeParams = new WriteHDRDataParams();
            writeParams.WritePortInfoList = portInfoList;
            writeParams.EffectInfo = effectInfo;
            writeParams.Callback = callback;
            writeParams.CurWritePortIndex = 0;

            SetHDRType(writeParams);
        }
        private void SetHDRType(WriteHDRDataParams writeParams)
        {
            PackageRequestWriteData request = TGProtocolParser.SetSender_SetHDRType(writeParams.WritePortInfoList[writeParams.CurWritePortIndex].CommPort, SystemAddress.SENDER_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "SetHDRType", false,
                 writeParams.EffectInfo.HDRSelectType,
                 null, SetHDRTypeCompleteRequest);
            request.UserToken = writeParams;
            ServerProxy.SendRequestWriteData(request);
        }

        private void SetGrayDepthAndBit(WriteHDRDataParams writeParams)
        {
            AllPortListInfo portInfo = writeParams.WritePortInfoList[writeParams.CurWritePortIndex];
            // Two-byte payload: byte 0 is GrayDepth cast to a byte, and byte 1 is 0x05 when
            // Gray18BitEn is set and 0x00 otherwise.
            byte[] BitInfo = new byte[2];
            BitInfo[0] = (byte)writeParams.EffectInfo.GrayDepth;
            if (writeParams.EffectInfo.Gray18BitEn)
            {
                BitInfo[1] = 0x05;
            }
            else
            {
                BitInfo[1] = 0x00;
            }
            PackageRequestWriteData request = TGProtocolParser.SetSender_GrayDepthAndBit(portInfo.CommPort, SystemAddress.SENDER_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "SetGrayDepthAndBit", false,
                BitInfo,
                null, SetHDRTypeCompleteRequest);
            request.UserToken = writeParams;
            ServerProxy.SendRequestWriteData(request);
        }

        private void SetHDRTypeCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            WriteHDRDataParams writeParams = (WriteHDRDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                writeParams.InvokeCallback(false);
                return;
            }
            if (e.Request.Tag == "SetHDRType")
            {
                // HDR10 moves straight to the next sender. HLG first sends SetGrayDepthAndBit,
                // whose completion then moves on to the next sender.
                if (writeParams.EffectInfo.HDRSelectType == HDRType.HDR10)
                {
                    int sIndex = FindNextSenderIndex(writeParams);
                    if (sIndex > 0)
                    {
                        writeParams.CurWritePortIndex = sIndex;
                        SetHDRType(writeParams);
                    }
                    else
                    {
                        writeParams.InvokeCallback(true);
                    }
                }
                else if (writeParams.EffectInfo.HDRSelectType == HDRType.HLG)
                {
                    SetGrayDepthAndBit(writeParams);
                }
            }
            else if (e.Request.Tag == "SetGrayDepthAndBit")
            {
                int sIndex = FindNextSenderIndex(writeParams);
                if (sIndex > 0)
                {
                    writeParams.CurWritePortIndex = sIndex;
                    SetHDRType(writeParams);
                }
                else
                {
                    writeParams.InvokeCallback(true);
                }
            }
        }

        /// <summary>
        /// 设置HLG模式
        /// </summary>
        /// <param name="allComScreenInfoList"></param>
        /// <param name="effectInfo"></param>
        /// <param name="callback"></param>
        public void SetScreenHLGModel(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList, ScreenHDREffectInfo effectInfo, WriteScreenHDREffectInfoCallback callback)
        {
            // Writes EffectInfo.HLGModel once for each distinct comm port and sender, through the
            // sender broadcast address.
            List<AllPortListInfo> portInfoList = GetAllScreenPortList(allComScreenInfoList);
            WriteHDRDataParams writeParams = new WriteHDRDataParams();
            writeParams.WritePortInfoList = portInfoList;
            writeParams.EffectInfo = effectInfo;
            writeParams.Callback = callback;
            writeParams.CurWritePortIndex = 0;

            SetHLGModel(writeParams);
        }
        private void SetHLGModel(WriteHDRDataParams writeParams)
        {
            PackageRequestWriteData request = TGProtocolParser.SetSender_HLGModel(writeParams.WritePortInfoList[writeParams.CurWritePortIndex].CommPort, SystemAddress.SENDER_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "SetHLGModel", false,
                writeParams.EffectInfo.HLGModel,
                null, SetHLGModelCompleteRequest);
            request.UserToken = writeParams;
            ServerProxy.SendRequestWriteData(request);
        }

        private void SetHLGModelCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            WriteHDRDataParams writeParams = (WriteHDRDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                writeParams.InvokeCallback(false);
                return;
            }
            else if (e.Request.Tag == "SetHLGModel")
            {
                int sIndex = FindNextSenderIndex(writeParams);
                if (sIndex > 0)
                {
                    writeParams.CurWritePortIndex = sIndex;
                    SetHLGModel(writeParams);
                }
                else
                {
                    writeParams.InvokeCallback(true);
                }
            }
        }

        #endregion

        #region 低延迟模式
        /// <summary>
        /// 读发送卡低延迟模式
        /// </summary>
        /// <param name="commPort"></param>
        /// <param name="screenInfo">屏信息</param>
        /// <param name="callback">读屏特效数据回调函数</param>
        /// <returns></returns>
        public bool ReadScreenLowDelayData(string commPort, ILEDDisplayInfo screenInfo, ReadScreenLowDelayInfoCallback callback)
        {
            // Reads the sender low delay mode, using the sender of the screen's first scan board.
            // ScanBoardIsSupportLowDelay is copied from _scannerFunctionDic, so it only carries a
            // real value after ReadScreenEffectData has filled that dictionary.
            ReadLowDelayDataParams readParams = new ReadLowDelayDataParams();
            ScanBoardRegionInfo scanInfo = null;
            if (screenInfo == null)
            {
                return false;
            }
            screenInfo.GetFirstScanBoardInList(out scanInfo);
            if (scanInfo == null)
            {
                return false;
            }
            readParams.SenderIndex = scanInfo.SenderIndex;
            readParams.PortIndex = scanInfo.PortIndex;
            readParams.ConnectIndex = scanInfo.ConnectIndex;
            
            readParams.EffectInfo = new ScreenLowDelayInfo();
            if (_scannerFunctionDic != null && _scannerFunctionDic.ContainsKey(ScannerFunctionListEnum.LowDelay_Scanner_time))
            {
                readParams.EffectInfo.ScanBoardIsSupportLowDelay = _scannerFunctionDic[ScannerFunctionListEnum.LowDelay_Scanner_time];
            }

            readParams.Callback = callback;
            readParams.CommPort = commPort;
            ReadEnableLowDelayState(readParams);
            return true;
        }


        /// <summary>
        /// Params for both low delay read paths. The sender path fills SenderLowDelayEn, and the
        /// scanner path fills ScanLowDelayEn.
        /// </summary>
        public class ReadLowDelayDataParams
        {
            public string CommPort = "";

            public byte SenderIndex;
            public byte PortIndex;
            public ushort ConnectIndex;
            public ScreenLowDelayInfo EffectInfo;
            public ReadScreenLowDelayInfoCallback Callback;

            public void InvokeCallback(bool result)
            {
                if (Callback != null)
                {
                    Callback(result, EffectInfo);
                }
            }
        }

        /// <summary>
        /// Params for the sender and scanner low delay write chains. CurWritePortIndex advances
        /// only after a port has been fully handled.
        /// </summary>
        private class WriteLowDelayDataParams
        {
            public List<AllPortListInfo> WritePortInfoList { get; set; }
            public int CurWritePortIndex;

            public ScreenLowDelayInfo EffectInfo;
            public WriteScreenLowDelayInfoCallback Callback;

            public void InvokeCallback(bool result)
            {
                if (Callback != null)
                {
                    Callback(result);
                }
            }
        }

        //获取发送卡低延迟模式
        private void ReadEnableLowDelayState(ReadLowDelayDataParams readParams)
        {

            PackageRequestReadData request = TGProtocolParser.ReadLowDelayMode(readParams.CommPort, readParams.SenderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadSender_LowDelayStateSpace", null, CompleteReadSenderLowDelayState);
            request.UserToken = readParams;
            ServerProxy.SendRequestReadData(request);
        }

        //回读获取发送卡模式
        private void CompleteReadSenderLowDelayState(object sender, CompletePackageRequestEventArgs e)
        {
            ReadLowDelayDataParams readParams = (ReadLowDelayDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                readParams.InvokeCallback(false);
                return;
            }

            LowDelayMode mode;
            if (TGProtocolParser.ParseSenderLowDelayMode(e.Request as PackageRequestReadData, out mode))
            {
                // Only LowDelayEnable_MODE_120 counts as enabled. Every other parsed mode reads as
                // off.
                if (mode == LowDelayMode.LowDelayEnable_MODE_120)
                {
                    readParams.EffectInfo.SenderLowDelayEn = true;
                }
                else
                {
                    readParams.EffectInfo.SenderLowDelayEn = false;
                }
                
            }
            else
            {
                readParams.InvokeCallback(false);
                return;
            }
            readParams.InvokeCallback(true);
        }

        /// <summary>
        /// 读扫描卡低延迟模式
        /// </summary>
        /// <param name="commPort">扫描板端口名称</param>
        /// <param name="screenInfo">屏信息</param>
        /// <param name="callback">读屏特效数据回调函数</param>
        /// <returns></returns>
        public bool ReadScreenScanLowDelayData( string commPort, ILEDDisplayInfo screenInfo, ReadScreenLowDelayInfoCallback callback)
        {
            // Prefers the scan board found through the sender port link status. It falls back to
            // the screen's first scan board when the status request reports false.
            ReadLowDelayDataParams readParams = new ReadLowDelayDataParams();
            ScanBoardRegionInfo scanInfo = null;
            if (screenInfo == null)
            {
                return false;
            }

            //获取亮着的发送卡
            SenderPortLinkStatusAccessor sapAccessor = new SenderPortLinkStatusAccessor(ServerProxy);
            List<ILEDDisplayInfo> screenInfoList = new List<ILEDDisplayInfo>() { screenInfo };
            // The lambda runs when the port status arrives and starts the scanner read from the
            // scan board that GetScreenScanInfo picks from that status.
            bool result = sapAccessor.GetScreenSenderPortStatus(commPort, screenInfoList, (senderPortStatusList => {
                new Action(() => {
                    ScanBoardRegionInfo scanInfo1 = sapAccessor.GetScreenScanInfo(screenInfo, senderPortStatusList);
                    readParams.SenderIndex = scanInfo1.SenderIndex;
                    readParams.PortIndex = scanInfo1.PortIndex;
                    readParams.ConnectIndex = scanInfo1.ConnectIndex;
                    readParams.EffectInfo = new ScreenLowDelayInfo();                    
                    readParams.Callback = callback;
                    readParams.CommPort = commPort;
                    ReadScanLowDelayState(readParams);
                }).Invoke();
            }));

            // The return value is the status call's result. When that result is false and the
            // screen has a scan board, the fallback still starts a read and reports through
            // callback.
            if (!result)
            {
                screenInfo.GetFirstScanBoardInList(out scanInfo);
                if (scanInfo == null)
                {
                    return false;
                }
                readParams.SenderIndex = scanInfo.SenderIndex;
                readParams.PortIndex = scanInfo.PortIndex;
                readParams.ConnectIndex = scanInfo.ConnectIndex;
                readParams.EffectInfo = new ScreenLowDelayInfo();
                readParams.Callback = callback;
                readParams.CommPort = commPort;
                ReadScanLowDelayState(readParams);
            }


            return result;
        }

        //扫描卡获取扫描板模式
        private void ReadScanLowDelayState(ReadLowDelayDataParams readParams)
        {
           
            PackageRequestReadData request = TGProtocolParser.ReadScannerLowDelayEnable(readParams.CommPort, readParams.SenderIndex, readParams.PortIndex, readParams.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadScannerLowDelayEnable", null, CompleteReadScanLowDelayEnable);
            request.UserToken = readParams;
            ServerProxy.SendRequestReadData(request);
        }

        //回读获取扫描板模式
        private void CompleteReadScanLowDelayEnable(object sender, CompletePackageRequestEventArgs e)
        {
            ReadLowDelayDataParams readParams = (ReadLowDelayDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                readParams.InvokeCallback(false);
                return;
            }

            bool enable = false;
            if (!TGProtocolParser.ParseScannerLowDelayEnable(e.Request as PackageRequestReadData, out enable))
            {
                readParams.InvokeCallback(false);
                return;
            }
            
            readParams.EffectInfo.ScanLowDelayEn = enable;
            
            readParams.InvokeCallback(true);
        }

        //设置发送卡低延迟模式
        public void SetScreenSenderLowDelayData(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList, ScreenLowDelayInfo effectInfo, WriteScreenLowDelayInfoCallback callback)
        {

            // For each port, writes the low delay mode to the port's own sender, waits, and reads
            // it back. Only a read-back that matches the requested state lets the chain continue
            // to the next port.
            List<AllPortListInfo> portInfoList = GetAllScreenPortList(allComScreenInfoList);
            WriteLowDelayDataParams writeParams = new WriteLowDelayDataParams();
            writeParams.WritePortInfoList = portInfoList;
            writeParams.EffectInfo = effectInfo;
            writeParams.Callback = callback;
            writeParams.CurWritePortIndex = 0;
            SetSenderLowDelayState(writeParams);
        }

        //设置扫描板低延迟模式
        public void SetScreenScanLowDelayData(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList, ScreenLowDelayInfo effectInfo, WriteScreenLowDelayInfoCallback callback)
        {
            // Writes ScanLowDelayEn to all scan boards of each port in turn. This path has no
            // read-back step.
            List<AllPortListInfo> portInfoList = GetAllScreenPortList(allComScreenInfoList);
            WriteLowDelayDataParams writeParams = new WriteLowDelayDataParams();
            writeParams.WritePortInfoList = portInfoList;
            writeParams.EffectInfo = effectInfo;
            writeParams.Callback = callback;
            writeParams.CurWritePortIndex = 0;
            SetScannerLowDelayState(writeParams);
        }

        //发送卡设置低延迟状态
        private void SetSenderLowDelayState(WriteLowDelayDataParams writeDataParam)
        {
            // A null or empty port list is reported as failure immediately, before any indexing.
            if (writeDataParam.WritePortInfoList == null || writeDataParam.WritePortInfoList.Count == 0) { writeDataParam.InvokeCallback(false); return; }
            AllPortListInfo portInfo = writeDataParam.WritePortInfoList[writeDataParam.CurWritePortIndex];

            LowDelayMode mode;
            // true maps to LowDelayEnable_MODE_120 and false to LowDelayNonEnable. These are the
            // two values OnCompleteReadLowDelay accepts on read-back.
            if(writeDataParam.EffectInfo.SenderLowDelayEn)
            {
                mode = LowDelayMode.LowDelayEnable_MODE_120;
            }
            else
            {
               mode = LowDelayMode.LowDelayNonEnable;
            }
            PackageRequestWriteData request = TGProtocolParser.SetLowDelayMode(portInfo.CommPort, portInfo.PortAddrInfo.SenderIndex, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "SetLowDelayMode", false,
               mode,
                null, CompletedSetSenderLowDelayState);
            request.UserToken = writeDataParam;
            ServerProxy.SendRequestWriteData(request);
         }

        //发送卡设置模式，回调函数
        private void CompletedSetSenderLowDelayState(object sender, CompletePackageRequestEventArgs e)
        {
            WriteLowDelayDataParams writeDataParams = (WriteLowDelayDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                writeDataParams.InvokeCallback(false);
                return;
            }
            //发送卡低延迟模式是保存到E2RPOM中的，需要等等
            CustomTransform.Delay(200, 5);
            ReadSenderLowDelayMode(writeDataParams);

        }

        private void ReadSenderLowDelayMode(WriteLowDelayDataParams writeDataParam)
        {
            AllPortListInfo portInfo = writeDataParam.WritePortInfoList[writeDataParam.CurWritePortIndex];
            PackageRequestReadData request = TGProtocolParser.ReadLowDelayMode(portInfo.CommPort, portInfo.PortAddrInfo.SenderIndex, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, "ReadSender_LowDelayStateSpace", null, OnCompleteReadLowDelay);
            request.UserToken = writeDataParam;
            ServerProxy.SendRequestReadData(request);
        }

        //回读获取发送卡模式
        private void OnCompleteReadLowDelay(object sender, CompletePackageRequestEventArgs e)
        {
            WriteLowDelayDataParams writeDataParams = (WriteLowDelayDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                writeDataParams.InvokeCallback(false);
                return;
            }

            LowDelayMode mode;
            if (TGProtocolParser.ParseSenderLowDelayMode(e.Request as PackageRequestReadData, out mode))
            {
                // The read-back must equal the requested mode. For example, requesting on and
                // reading LowDelayNonEnable fails the whole chain, and later ports are not
                // written.
                if ((writeDataParams.EffectInfo.SenderLowDelayEn && mode == LowDelayMode.LowDelayEnable_MODE_120) 
                    || (!writeDataParams.EffectInfo.SenderLowDelayEn && mode == LowDelayMode.LowDelayNonEnable))
                {
                    if (writeDataParams.CurWritePortIndex < writeDataParams.WritePortInfoList.Count - 1)
                    {
                        writeDataParams.CurWritePortIndex++;
                        SetSenderLowDelayState(writeDataParams);
                    }
                    else
                    {
                        writeDataParams.InvokeCallback(true);
                    }

                }
                else
                {
                    writeDataParams.InvokeCallback(false);
                }
                
            }
            else
            {
                writeDataParams.InvokeCallback(false);
            }
        }

        //扫描板设置低延迟状态
        private void SetScannerLowDelayState(WriteLowDelayDataParams writeDataParam)
        {
            AllPortListInfo portInfo = writeDataParam.WritePortInfoList[writeDataParam.CurWritePortIndex];

            PackageRequestWriteData request = TGProtocolParser.SetScannerLowDelayEnable(portInfo.CommPort, portInfo.PortAddrInfo.SenderIndex, portInfo.PortAddrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Write18BitEnable", false,
              writeDataParam.EffectInfo.ScanLowDelayEn,
               null, CompleteWriteScanLowDelayEnable);
            request.UserToken = writeDataParam;
            ServerProxy.SendRequestWriteData(request);
        }

        //扫描板设置模式后，回调函数
        private void CompleteWriteScanLowDelayEnable(object sender, CompletePackageRequestEventArgs e)
        {
            WriteLowDelayDataParams writeDataParams = (WriteLowDelayDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                writeDataParams.InvokeCallback(false);
                return;
            }

            if (writeDataParams.CurWritePortIndex < writeDataParams.WritePortInfoList.Count - 1)
            {
                writeDataParams.CurWritePortIndex++;
                SetScannerLowDelayState(writeDataParams);
            }
            else
            {
                writeDataParams.InvokeCallback(true);
            }
        }



        #endregion

        /// <summary>
        /// Another starting point for the effect read. It reads the scan card module ID, sets
        /// IsSupport from it, and then continues with ReadColorSupport.
        /// </summary>
        private void ReadScanCardModle(ReadDataParams readParams)
        {
            PackageRequestReadData request = TGProtocolParser.ReadA4ScanCardModle(readParams.CommPort, readParams.SenderIndex, readParams.PortIndex, readParams.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadScanCardModle", null, CompleteReadScanCardModle);
            request.UserToken = readParams;
            ServerProxy.SendRequestReadData(request);
        }

        private void CompleteReadScanCardModle(object sender, CompletePackageRequestEventArgs e)
        {
            ReadDataParams readParams = (ReadDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                readParams.InvokeCallback(false);
                return;
            }

            int scannerModuleID = GetScannerModuleID(e.Request as PackageRequestReadData);
            if (IsSupport18bit(scannerModuleID))
            {
                readParams.EffectInfo.IsSupport = true;
            }
            else
            {
                readParams.EffectInfo.IsSupport = false;
            }
            // Color support is read whatever the 18-bit result is. IsSupport only decides later
            // whether Read18BitEnable runs.
            ReadColorSupport(readParams);
        }

        /// <summary>
        /// The parse result is not checked. The method returns whatever ParseScanCardModle leaves
        /// in id, which starts at 0; 0 is not in the IsSupport18bit list, so that case counts as
        /// not 18-bit capable.
        /// </summary>
        private int GetScannerModuleID(PackageRequestReadData readPack)
        {
            int id = 0;
            TGProtocolParser.ParseScanCardModle(readPack, out id);
            return id;
        }

        /// <summary>
        /// 18-bit support is decided by a fixed list of six module IDs. Any other ID returns false.
        /// </summary>
        private bool IsSupport18bit(int moduleID)
        {
            switch (moduleID)
            {
                case 0x4187:
                case 0x4585:
                case 0x4520:
                case 0x4516:
                case 0x4509:
                case 0x4620:
                    {
                        return true;
                    }
            }
            return false;
        }

        private void ReadColorSupport(ReadDataParams readParams)
        {
            PackageRequestReadData request = TGProtocolParser.ReadScannerColorSupportInfo(readParams.CommPort, readParams.SenderIndex, readParams.PortIndex, readParams.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadColorSupport", null, CompleteReadColorSupportInfo);
            request.UserToken = readParams;
            ServerProxy.SendRequestReadData(request);
        }

        private void CompleteReadColorSupportInfo(object sender, CompletePackageRequestEventArgs e)
        {
            ReadDataParams readParams = (ReadDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                readParams.InvokeCallback(false);
                return;
            }

            byte data = 0;
            if (!TGProtocolParser.ParseScannerColorSupportInfo(e.Request as PackageRequestReadData, out data))
            {
                readParams.InvokeCallback(false);
                return;
            }
            // Bit 0x08 of the color support byte enables the color management reads. For example,
            // 0x0C continues to the coefficients, while 0x04 skips them.
            if ((data & 0x8) == 0x8)
            {
                readParams.EffectInfo.IsSupportColorManaage = true;
                ReadColorCoefData(readParams);
            }
            else
            {
                readParams.EffectInfo.IsSupportColorManaage = false;
                // Without color management, an 18-bit capable card still gets its 18-bit state and
                // ClearView read. Otherwise the chain ends here with success.
                if (readParams.EffectInfo.IsSupport)
                {
                    Read18BitEnable(readParams);
                }
                else
                {
                    readParams.InvokeCallback(true);
                } 
            }
        }

        /// <summary>
        /// A two-step read. A write of the value 5 through SetReadColorCoef comes first, and only
        /// after it succeeds does ReadCoefData read the coefficient data. SetColorTypeData sends
        /// the same command with the value 1.
        /// </summary>
        private void ReadColorCoefData(ReadDataParams readParams)
        {
            PackageRequestWriteData request = TGProtocolParser.SetReadColorCoef(readParams.CommPort, readParams.SenderIndex, readParams.PortIndex, readParams.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetReadCoef", false, 5, null, CompleteSetReadCoef);
            request.UserToken = readParams;
            ServerProxy.SendRequestWriteData(request);
        }

        private void CompleteSetReadCoef(object sender, CompletePackageRequestEventArgs e)
        {
            ReadDataParams readParams = (ReadDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                readParams.InvokeCallback(false);
                return;
            }
            ReadCoefData(readParams);
        }

        private void ReadCoefData(ReadDataParams readParams)
        {
            PackageRequestReadData request = TGProtocolParser.ReadColorManageCoefData(readParams.CommPort, readParams.SenderIndex, readParams.PortIndex, readParams.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ColorManageInfo", null, CompleteColorCoefData);
            request.UserToken = readParams;
            ServerProxy.SendRequestReadData(request);
        }

        private void CompleteColorCoefData(object sender, CompletePackageRequestEventArgs e)
        {
            ReadDataParams readParams = (ReadDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                readParams.InvokeCallback(false);
                return;
            }

            byte[] data = null;
            if (!TGProtocolParser.ParseScanner_ColorManageCoefData(e.Request as PackageRequestReadData, out data))
            {
                readParams.InvokeCallback(false);
                return;
            }
            // The coefficients are stored before the branch. On the color management path the
            // chain then reads the color info byte.
            readParams.EffectInfo.ColorCoefData = data;

            if (readParams.EffectInfo.IsSupportColorManaage)
            {
                ReadColorInfo(readParams);
            }
            else
            {
                readParams.InvokeCallback(true);
            }
        }

        private void ReadColorInfo(ReadDataParams readParams)
        {
            PackageRequestReadData request = TGProtocolParser.ReadScannerColorInfo(readParams.CommPort, readParams.SenderIndex, readParams.PortIndex, readParams.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadColorInfo", null, CompleteReadColorInfo);
            request.UserToken = readParams;
            ServerProxy.SendRequestReadData(request);
        }

        private void CompleteReadColorInfo(object sender, CompletePackageRequestEventArgs e)
        {
            ReadDataParams readParams = (ReadDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                readParams.InvokeCallback(false);
                return;
            }

            byte data = 0;
            if (!TGProtocolParser.ParseScannerColorInfo(e.Request as PackageRequestReadData, out data))
            {
                readParams.InvokeCallback(false);
                return;
            }
            readParams.EffectInfo.ColorData = data;
            // IsSupport decides whether the chain continues to the 18-bit and ClearView reads
            // after the color info.
            if (readParams.EffectInfo.IsSupport)
            {
                Read18BitEnable(readParams);
            }
            else
            {
                readParams.InvokeCallback(true);
            }
        }

        /// <summary>
        /// Writes the color info byte to every port, each followed by the SetReadColorCoef command
        /// with the value 1. A colorData of 0xFF adds a second pass over all ports. Only ColorData
        /// is set on the new ScreenEffectInfo.
        /// </summary>
        public void SetColorInfoData(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList, byte colorData, WriteScreenEffectInfoCallback callback)
        {
            List<AllPortListInfo> portInfoList = GetAllScreenPortList(allComScreenInfoList);
            WriteDataParams writeParams = new WriteDataParams();
            writeParams.WritePortInfoList = portInfoList;
            writeParams.EffectInfo = new ScreenEffectInfo();
            writeParams.EffectInfo.ColorData = colorData;
            writeParams.Callback = callback;
            writeParams.CurWritePortIndex = 0;

            WriteColorInfoData(writeParams);
        }

        private void WriteColorInfoData(WriteDataParams writeParams)
        {
            AllPortListInfo portInfo = writeParams.WritePortInfoList[writeParams.CurWritePortIndex];                       

            byte[] Data = new byte[1];
            Data[0] = writeParams.EffectInfo.ColorData;
            // The first pass sends 0x02 in place of 0xFF. The stored ColorData keeps 0xFF, so
            // CompleteSetetColorType can start the second pass.
            if (Data[0] == 0xFF)
            {
                Data[0] = 0x02;
            }
            PackageRequestWriteData request = TGProtocolParser.SetScannerColorInfo(portInfo.CommPort, portInfo.PortAddrInfo.SenderIndex, portInfo.PortAddrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "WriteColorInfoData", false,
                Data,
                null, CompleteWriteColorInfoData);
            request.UserToken = writeParams;
            ServerProxy.SendRequestWriteData(request);
        }

        private void CompleteWriteColorInfoData(object sender, CompletePackageRequestEventArgs e)
        {
            WriteDataParams writeParams = (WriteDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                writeParams.InvokeCallback(false);
                return;
            }
            SetColorTypeData(writeParams);
        }

        private void SetColorTypeData(WriteDataParams writeParams)
        {
            AllPortListInfo portInfo = writeParams.WritePortInfoList[writeParams.CurWritePortIndex];
            // Follows each color info write with SetReadColorCoef and the value 1, using an empty
            // tag. Its completion moves on to the next port.
            PackageRequestWriteData request = TGProtocolParser.SetReadColorCoef(portInfo.CommPort, portInfo.PortAddrInfo.SenderIndex, portInfo.PortAddrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "", false, 1, null, CompleteSetetColorType);
            request.UserToken = writeParams;
            ServerProxy.SendRequestWriteData(request);
        }

        private void CompleteSetetColorType(object sender, CompletePackageRequestEventArgs e)
        {
            WriteDataParams writeParams = (WriteDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                writeParams.InvokeCallback(false);
                return;
            }

            if (writeParams.CurWritePortIndex < writeParams.WritePortInfoList.Count - 1)
            {
                writeParams.CurWritePortIndex++;
                WriteColorInfoData(writeParams);
            }
            else
            {
                // After the last port, any value other than 255 ends with success. The value 255
                // resets the index to 0 and runs SetClose over all ports again.
                if (writeParams.EffectInfo.ColorData != 255)
                {
                    writeParams.InvokeCallback(true);
                }
                else
                {
                    writeParams.CurWritePortIndex = 0;
                    SetClose(writeParams);
                }
            }
        }

        private void SetClose(WriteDataParams writeParams)
        {
            // The second pass writes the original ColorData, 0xFF on this path, to each port
            // without a SetReadColorCoef step. It reuses the WriteColorInfoData tag.
            byte[] Data = new byte[1];
            Data[0] = writeParams.EffectInfo.ColorData;

            AllPortListInfo portInfo = writeParams.WritePortInfoList[writeParams.CurWritePortIndex];                       
            PackageRequestWriteData request = TGProtocolParser.SetScannerColorInfo(portInfo.CommPort, portInfo.PortAddrInfo.SenderIndex, portInfo.PortAddrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "WriteColorInfoData", false,
                Data,
                null, CompleteSetCloseData);
            request.UserToken = writeParams;
            ServerProxy.SendRequestWriteData(request);
        }

        private void CompleteSetCloseData(object sender, CompletePackageRequestEventArgs e)
        {
            WriteDataParams writeParams = (WriteDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                writeParams.InvokeCallback(false);
                return;
            }
            if (writeParams.CurWritePortIndex < writeParams.WritePortInfoList.Count - 1)
            {
                writeParams.CurWritePortIndex++;
                SetClose(writeParams);
            }
            else
            {
                writeParams.InvokeCallback(true);
            }
        }

        private void Read18BitEnable(ReadDataParams readParams)
        {
            PackageRequestReadData request = TGProtocolParser.ReadScanner18BitEnable(readParams.CommPort, readParams.SenderIndex, readParams.PortIndex, readParams.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Read18BitEnable", null, CompleteRead18BitEnable);
            request.UserToken = readParams;
            ServerProxy.SendRequestReadData(request);
        }

        private void CompleteRead18BitEnable(object sender, CompletePackageRequestEventArgs e)
        {
            ReadDataParams readParams = (ReadDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                readParams.InvokeCallback(false);
                return;
            }
            bool data = false;
            if (!TGProtocolParser.ParseScanner18BitEnable(e.Request as PackageRequestReadData, out data))
            {
                readParams.InvokeCallback(false);
                return;
            }
            // The 18-bit state is followed by the ClearView read, which ends the effect read
            // chain.
            readParams.EffectInfo.Enable18BitModel = data;
            ReadClearView(readParams);
        }

        private void ReadClearView(ReadDataParams readParams)
        {
            PackageRequestReadData request = TGProtocolParser.ReadClearViewInfo(readParams.CommPort, readParams.SenderIndex, readParams.PortIndex, readParams.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadClearView", null, CompleteReadClearView);
            request.UserToken = readParams;
            ServerProxy.SendRequestReadData(request);
        }

        private void CompleteReadClearView(object sender, CompletePackageRequestEventArgs e)
        {
            ReadDataParams readParams = (ReadDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                readParams.InvokeCallback(false);
                return;
            }
            ClearViewInfo info = null;
            if (!TGProtocolParser.ParseClearViewInfo(e.Request as PackageRequestReadData, out info))
            {
                readParams.InvokeCallback(false);
                return;
            }

            // The master/slave pair is mapped back to a UI value through ClearViewValMap. A pair
            // with no entry is reported as 0 instead of as a failure.
            readParams.EffectInfo.EnableClearView = info.Enable;
            int value = 0;
            if (!ClearViewValMap.FindClearViewValueByPair(new ClearViewValuePair() { MasterValue = info.MasterValue, SlaveValue = info.SlaveValue }, out value))
            {
                readParams.EffectInfo.ClearViewValue = 0;
            }
            else
            {
                readParams.EffectInfo.ClearViewValue = value;
            }
            readParams.InvokeCallback(true);
        }

        /// <summary>
        /// A request counts as successful only when packing succeeded, the port reported Success
        /// and the acknowledgment code is 0. Every completion handler here checks this before
        /// parsing its reply.
        /// </summary>
        private bool CheckResultOK(CompletePackageRequestEventArgs e)
        {
             if (e.Request.PackResult != PackageResults.ok
                || e.Request.CommResult != Nova.IO.Port.CommResults.Success
                || e.Request.AckCode != 0)
             {
                return false;
            }
            return true;
        }


        /// <summary>
        /// First step of the per-port write chain: the 18-bit enable is sent to all scan boards of
        /// the current port, followed by ClearView.
        /// </summary>
        private void Write18BitEnable(WriteDataParams writeParams)
        {
            AllPortListInfo portInfo = writeParams.WritePortInfoList[writeParams.CurWritePortIndex];
            PackageRequestWriteData request = TGProtocolParser.SetScanner18BitEnable(portInfo.CommPort, portInfo.PortAddrInfo.SenderIndex, portInfo.PortAddrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "Write18BitEnable", false,
                writeParams.EffectInfo.Enable18BitModel,
                null, CompleteWrite18BitEnable);
            request.UserToken = writeParams;
            ServerProxy.SendRequestWriteData(request);
        }

        private void CompleteWrite18BitEnable(object sender, CompletePackageRequestEventArgs e)
        {
            WriteDataParams writeParams = (WriteDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                writeParams.InvokeCallback(false);
                return;
            }
            WriteClearView(writeParams);
        }

        private void WriteClearView(WriteDataParams writeParams)
        {
            AllPortListInfo portInfo = writeParams.WritePortInfoList[writeParams.CurWritePortIndex];
            // ClearViewValue is turned into a master/slave pair. If the mapping has no pair for
            // it, entry 0 of ClearViewValMappingDict is used instead, so some pair is still
            // written for an unknown value.
            ClearViewValuePair pair = ClearViewValMap.FindClearViewValuePair(writeParams.EffectInfo.ClearViewValue);
            if (pair == null)
            {
                pair = ClearViewValMap.ClearViewValMappingDict[0];
            }

           ClearViewInfo info = new ClearViewInfo() { Enable = writeParams.EffectInfo.EnableClearView, MasterValue = pair.MasterValue, SlaveValue = pair.SlaveValue };


            PackageRequestWriteData request = TGProtocolParser.SetClearViewInfo(portInfo.CommPort, portInfo.PortAddrInfo.SenderIndex, portInfo.PortAddrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "WriteClearView", false,
                 info,
                 null, CompleteWriteClearView);
            request.UserToken = writeParams;
            ServerProxy.SendRequestWriteData(request);
        }

        private void CompleteWriteClearView(object sender, CompletePackageRequestEventArgs e)
        {
            WriteDataParams writeParams = (WriteDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                writeParams.InvokeCallback(false);
                return;
            }
            // After ClearView succeeds, the chain moves to the next port and starts again at
            // Write18BitEnable.
            if (writeParams.CurWritePortIndex < writeParams.WritePortInfoList.Count - 1)
            {
                writeParams.CurWritePortIndex++;
                Write18BitEnable(writeParams);
            }
            else
            {
                writeParams.InvokeCallback(true);
            }

        }

        /// <summary>
        /// Sends the store-to-SPI-flash command with SaveData to all scan boards of the current
        /// port. CompleteSaveToHW then moves on to the next port or ends the chain.
        /// </summary>
        private void SaveToHW(SaveDataParams writeParams)
        {
            AllPortListInfo portInfo = writeParams.WritePortInfoList[writeParams.CurWritePortIndex];
            PackageRequestWriteData request = TGProtocolParser.SetParameterStore2SpiFlash(portInfo.CommPort, portInfo.PortAddrInfo.SenderIndex, portInfo.PortAddrInfo.PortIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SaveToHW", false,
                writeParams.SaveData,
                null, CompleteSaveToHW);
            request.UserToken = writeParams;
            ServerProxy.SendRequestWriteData(request);
        }

        private void CompleteSaveToHW(object sender, CompletePackageRequestEventArgs e)
        {
            SaveDataParams writeParams = (SaveDataParams)e.Request.UserToken;
            if (!CheckResultOK(e))
            {
                writeParams.InvokeCallback(false);
                return;
            }
            if (writeParams.CurWritePortIndex < writeParams.WritePortInfoList.Count - 1)
            {
                writeParams.CurWritePortIndex++;
                SaveToHW(writeParams);
            }
            else
            {
                writeParams.InvokeCallback(true);
            }
        }

        /// <summary>
        /// Example: for the entries (COM1, sender 0), (COM1, sender 0), (COM1, sender 1) and
        /// current index 0, it returns 2. At index 2 no later entry differs, so it returns -1. Only
        /// the current entry is compared, so a sender that reappears after a different one is
        /// written again.
        /// </summary>
        private int FindNextSenderIndex(WriteHDRDataParams writeParams)
        {
            string comportName = writeParams.WritePortInfoList[writeParams.CurWritePortIndex].CommPort;
            byte senderIndex = writeParams.WritePortInfoList[writeParams.CurWritePortIndex].PortAddrInfo.SenderIndex;

            var nextSenderIndex = writeParams.WritePortInfoList.FindIndex(writeParams.CurWritePortIndex, w => w.CommPort != comportName || w.PortAddrInfo.SenderIndex != senderIndex);
            return nextSenderIndex;
        }

        #region 发送卡参数

        /// <summary>
        /// 读发送卡参数
        /// </summary>
        /// <param name="commPort"></param>
        /// <param name="screenInfo"></param>
        /// <param name="senderParameter"></param>
        /// <returns></returns>
        public bool ReadHDRSenderParameter(string commPort, ILEDDisplayInfo screenInfo, out HDRSenderParameter senderParameter)
        {
            // Blocking reads from sender 0, port 0 on the given comm port, whatever screenInfo
            // holds: a 512-byte block at 0x02200000 and one byte at 0x03100109. If either read
            // returns null, the result is false and senderParameter is left as a new, unfilled
            // object.
            senderParameter = new HDRSenderParameter();
            ScanBoardPositionNew portInfo = new ScanBoardPositionNew()
            {
                SelectedPortName = commPort,
                SenderIndex = 0,
                PortIndex = 0,
                ScanBdIndex = 0
            };
            byte[] _rs_Setting = TGDataManager.MarsDataSend.ReceiveCommandBySender(ServerProxy, portInfo, 0x02200000u,
                "", 512);

            byte[] data = TGDataManager.MarsDataSend.ReceiveCommandBySender(ServerProxy, portInfo, 0x03100109u,
                "", 1);
            if (_rs_Setting == null || data == null)
            {
                return false;
            }

            // The offsets line up with the write addresses in SendHDRSenderParameter. 0x02200140
            // is offset 320, where the 7-byte package starts (PQ mode, source max at 321-322,
            // rewrite flag at 323, rewrite value at 324-325, source mode at 326). 0x02200117 is
            // offset 279, the HDR mode byte.
            byte _pqmodeData = _rs_Setting[320];
            byte _selTvMode = _rs_Setting[326];
            // 16-bit values are stored low byte first. For example, 0xE8 at offset 321 and 0x03 at
            // offset 322 give 1000.
            int _wsourceHDRBrightMode = _rs_Setting[321] + (_rs_Setting[322] << 8);
            byte rewriteFlag = _rs_Setting[323];
            int _rewriteSourceMaxBright = _rs_Setting[324] + (_rs_Setting[325] << 8);
            byte _hdrModeData = _rs_Setting[279];

            byte _useGammaModeData = data[0];

            senderParameter.SourceMaxBright = _wsourceHDRBrightMode;
            senderParameter.IsReWriteSourceMaxBright = (rewriteFlag == 0x01);
            senderParameter.RewriteSourceMaxBright = _rewriteSourceMaxBright;

            SetHDRSenderParameter(senderParameter, _pqmodeData, _selTvMode, _hdrModeData, _useGammaModeData);

            return true;
        }

        /// <summary>
        /// Decodes the raw bytes into enums. For PQ mode, 0x58 is HDRMode, 0x78 is SDRMode and
        /// anything else is HDRMode. HDR mode uses the same two bytes but falls back to None.
        /// Source mode bytes 1, 2 and 3 give HDR10, HLG and SDR; other values give Null.
        /// </summary>
        private void SetHDRSenderParameter(HDRSenderParameter senderParameter, byte pqmodeData, byte sourceModeData, byte hDRModeData, byte useGammaModeData)
        {
            if (pqmodeData == 0x58)
            {
                senderParameter.PQMode = PQMode.HDRMode;
            }
            else if (pqmodeData == 0x78)
            {
                senderParameter.PQMode = PQMode.SDRMode;
            }
            else
            {
                senderParameter.PQMode = PQMode.HDRMode;
            }

            if (sourceModeData == 0x01)
            {
                senderParameter.SourceMode = SourceMode.HDR10;
            }
            else if (sourceModeData == 0x02)
            {
                senderParameter.SourceMode = SourceMode.HLG;
            }
            else if (sourceModeData == 0x03)
            {
                senderParameter.SourceMode = SourceMode.SDR;
            }
            else
            {
                senderParameter.SourceMode = SourceMode.Null;
            }

            if (hDRModeData == 0x58)
            {
                senderParameter.HDRMode = HDReModeState.HDRMode;
            }
            else if (hDRModeData == 0x78)
            {
                senderParameter.HDRMode = HDReModeState.SDRMode;
            }
            else
            {
                senderParameter.HDRMode = HDReModeState.None;
            }
            // The one-byte gamma mode is the byte SendHDRSenderParameter writes at 0x03100109 from
            // GetHDREnableModeData. So 0xAA, 0x55 and 0xA5 read back as BitMode170, BitMode85 and
            // BitMode165, and unknown bytes fall back to BitMode5.
            switch (useGammaModeData)
            {
                case 0x05:
                    {
                        senderParameter.UseGammaMode = HDEnableMode.BitMode5;
                        break;
                    }
                case 0x5a:
                    {
                        senderParameter.UseGammaMode = HDEnableMode.BitMode90;
                        break;
                    }
                case 0xa5:
                    {
                        senderParameter.UseGammaMode = HDEnableMode.BitMode165;
                        break;
                    }
                case 0xaa:
                    {
                        senderParameter.UseGammaMode = HDEnableMode.BitMode170;
                        break;
                    }
                case 0x55:
                    {
                        senderParameter.UseGammaMode = HDEnableMode.BitMode85;
                        break;
                    }
                case 0x78:
                    {
                        senderParameter.UseGammaMode = HDEnableMode.BitMode120;
                        break;
                    }
                default:
                    {
                        senderParameter.UseGammaMode = HDEnableMode.BitMode5;
                        break;
                    }
            }
        }

        
        
        #endregion

        #region 扫描卡参数

        /// <summary>
        /// 读扫描卡参数
        /// </summary>
        /// <param name="commPort"></param>
        /// <param name="screenInfo"></param>
        /// <param name="scanParameter"></param>
        /// <returns></returns>
        public bool ReadHDRScanParameter(string commPort, ILEDDisplayInfo screenInfo, out HDRScanParameter scanParameter)
        {
            // Reads 11 bytes at 0x060003C6 from the first scan board. The offsets match
            // SendHDRScanParameter's three writes: 0x060003C6 covers offsets 0-3, 0x060003CB
            // starts at offset 5 and 0x060003D0 at offset 10. Offsets 4, 8 and 9 are not decoded.
            scanParameter = new HDRScanParameter();
             ScanBoardRegionInfo scanInfo;
            screenInfo.GetFirstScanBoardInList(out scanInfo);
            if (scanInfo == null)
            {
                return false;
            }

           ScanBoardPositionNew portInfo = new ScanBoardPositionNew()
            {
                SelectedPortName = commPort,
                SenderIndex = scanInfo.SenderIndex,
                PortIndex = scanInfo.PortIndex,
                ScanBdIndex = scanInfo.ConnectIndex
            };
            byte[] rsSetting = TGDataManager.MarsDataSend.ReceiveCommandByScanner(ServerProxy, portInfo, 0x060003C6u,
                "", 11);
            if (rsSetting == null)
            {
                return false;
            }

            byte reWriteFlag = rsSetting[0];
            // 16-bit values are stored low byte first: the rewrite value at offsets 1-2 and the
            // screen max at offsets 6-7.
            int rewriteScreenMaxBright = rsSetting[1] + (rsSetting[2] << 8);
            byte envLightingValue = rsSetting[5];
            int screenMaxBright = rsSetting[6] + (rsSetting[7] << 8);
            byte clipLevel = rsSetting[3];
            byte lowPayValue = rsSetting[10];

            scanParameter.IsReWriteScreenMaxBright = (reWriteFlag == 0x01);
            scanParameter.ReWriteScreenMaxBrightReWrite = rewriteScreenMaxBright;
            scanParameter.SurroundLightingValue = envLightingValue;
            scanParameter.ScreenMaxBright = screenMaxBright;
            scanParameter.ClipLevel = clipLevel;
            scanParameter.LowPayValue = lowPayValue;

            return true;
        }


        #endregion

        #region 下发参数
        /// <summary>
        /// 下发发送卡参数
        /// </summary>
        /// <param name="allComScreenInfoList"></param>
        /// <param name="hdrSenderParameter"></param>
        /// <returns></returns>
        public bool SendHDRSenderParameter(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList, HDRSenderParameter hdrSenderParameter)
        {
            // Writes three values to each distinct sender: the 7-byte package at 0x02200140, the
            // HDR mode enum as one byte at 0x02200117, and the enable byte from
            // GetHDREnableModeData at 0x03100109. It stops with false at the first failure, after
            // logging the failing address.
            byte[] sendPackage = HDRSenderParameterToArray(hdrSenderParameter);
            byte[] data = new byte[] { (byte)hdrSenderParameter.HDRMode };
            byte hdrEnableMode = GetHDREnableModeData(hdrSenderParameter.HDRMode);
            // Grouped by comm port and sender index, so each sender on each comm port is written
            // once. The port index is the broadcast address anyway.
            List<AllPortListInfo> portInfoList = GetAllScreenPortList(allComScreenInfoList).GroupBy(port => new { port.CommPort, port.PortAddrInfo.SenderIndex })
                    .Select(group => group.First()).ToList();
            ScanBoardPositionNew portInfo = new ScanBoardPositionNew()
            {
                PortIndex = SystemAddress.PORT_BROADCAST_ADDRESS,
                ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
            };
            foreach (var port in portInfoList)
            {
                portInfo.SenderIndex = port.PortAddrInfo.SenderIndex;
                portInfo.SelectedPortName = port.CommPort;
                //下发HDR模式参数
                if (!TGDataManager.MarsDataSend.SendCommandBySender(ServerProxy, portInfo, 0x02200140u, string.Empty, sendPackage))
                {
                    SystemLogCtrl.Error(string.Format("发送发送卡{0}地址数据失败", 0x02200140u));
                    return false;
                }
                //下发是否HDR
                if (!TGDataManager.MarsDataSend.SendCommandBySender(ServerProxy, portInfo, 0x02200117u, string.Empty, data))
                {
                    SystemLogCtrl.Error(string.Format("发送发送卡{0}地址数据失败", 0x02200117u));
                    return false;
                }
                if (!TGDataManager.MarsDataSend.SendCommandBySender(ServerProxy, portInfo, 0x03100109u, string.Empty, new byte[] { hdrEnableMode }))
                {
                    SystemLogCtrl.Error(string.Format("发送发送卡{0}地址数据失败", 0x03100109u));
                    return false;
                }
            }
            return true;
        }

        

        /// <summary>
        /// HDRMode gives 0xAA, SDRMode gives 0x55, and anything else gives 0xA5.
        /// </summary>
        private byte GetHDREnableModeData(HDReModeState hDRMode)
        {
            switch (hDRMode)
            {
                case HDReModeState.HDRMode:
                    {
                        return 0xAA;
                    }
                case HDReModeState.SDRMode:
                    {
                        return 0x55;
                    }
                default:
                    {
                        return 0xA5;
                    }
            }
        }

        /// <summary>
        /// The layout matches read offsets 320-326 in ReadHDRSenderParameter. Example: source max
        /// 1000 with no rewrite and a rewrite value of 0 give the PQ byte, 0xE8, 0x03, 0x00, 0x00,
        /// 0x00, then the source mode byte. Values above 16 bits lose their top bits.
        /// </summary>
        private byte[] HDRSenderParameterToArray(HDRSenderParameter hdrSenderParameter)
        {
            return new byte[] { (byte)hdrSenderParameter.PQMode,
                (byte)(hdrSenderParameter.SourceMaxBright & 0xFF),
                (byte)((hdrSenderParameter.SourceMaxBright >> 8) & 0xFF),
                (hdrSenderParameter.IsReWriteSourceMaxBright?(byte)0x01:(byte)0x00),
                (byte)(hdrSenderParameter.RewriteSourceMaxBright & 0xFF),
                (byte)((hdrSenderParameter.RewriteSourceMaxBright >> 8) & 0xFF),
                (byte)hdrSenderParameter.SourceMode};
        }
        /// <summary>
        /// 下发扫描卡参数
        /// </summary>
        /// <param name="allComScreenInfoList"></param>
        /// <param name="hDRScanParam"></param>
        /// <returns></returns>
        public bool SendHDRScanParameter(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList, HDRScanParameter hDRScanParam)
        {
            // Sends three writes per port to all its scan boards: 4 bytes at 0x060003C6, 3 bytes
            // at 0x060003CB, and the low pay byte at 0x060003D0, in the layout
            // ReadHDRScanParameter decodes. The first failure logs the address and returns false.
            byte[] sendPackage = HDRScanParameterToArray(hDRScanParam);
            byte[] sendPackage2 = HDRScanParameterToArray2(hDRScanParam);
            byte[] sendPackage3 = new byte[] { (byte)hDRScanParam.LowPayValue };
            List<AllPortListInfo> portInfoList = GetAllScreenPortList(allComScreenInfoList);
            ScanBoardPositionNew portInfo = new ScanBoardPositionNew()
            {
                ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
            };
            foreach (var port in portInfoList)
            {
                portInfo.SenderIndex = port.PortAddrInfo.SenderIndex;
                portInfo.PortIndex = port.PortAddrInfo.PortIndex;
                portInfo.SelectedPortName = port.CommPort;
                if (!TGDataManager.MarsDataSend.SendCommandByScanner(ServerProxy, portInfo, 0x060003C6u, string.Empty, sendPackage))
                {
                    SystemLogCtrl.Error(string.Format("发送接收卡{0}地址数据失败", 0x060003C6u));
                    return false;
                }
                if (!TGDataManager.MarsDataSend.SendCommandByScanner(ServerProxy, portInfo, 0x060003CBu, string.Empty, sendPackage2))
                {
                    SystemLogCtrl.Error(string.Format("发送接收卡{0}地址数据失败", 0x060003CBu));
                    return false;
                }
                if (!TGDataManager.MarsDataSend.SendCommandByScanner(ServerProxy, portInfo, 0x060003D0u, string.Empty, sendPackage3))
                {
                    SystemLogCtrl.Error(string.Format("发送接收卡{0}地址数据失败", 0x060003D0u));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Bytes: rewrite flag, rewrite screen max low then high, clip level. For example, a
        /// rewrite value of 500 gives 0xF4, 0x01.
        /// </summary>
        private byte[] HDRScanParameterToArray(HDRScanParameter hDRScanParam)
        {
            return new byte[] { (byte)(hDRScanParam.IsReWriteScreenMaxBright? 0x01 : 0x00),
            (byte)(hDRScanParam.ReWriteScreenMaxBrightReWrite & 0xFF),
                (byte)((hDRScanParam.ReWriteScreenMaxBrightReWrite >> 8) & 0xFF),
                (byte)hDRScanParam.ClipLevel
                 };
        }

        /// <summary>
        /// Bytes: surrounding light value, then screen max low and high, landing at offsets 5-7 of
        /// the block ReadHDRScanParameter reads.
        /// </summary>
        private byte[] HDRScanParameterToArray2(HDRScanParameter hDRScanParam)
        {
            return new byte[] {(byte)hDRScanParam.SurroundLightingValue,
                (byte)(hDRScanParam.ScreenMaxBright & 0xFF),
                (byte)((hDRScanParam.ScreenMaxBright >> 8) & 0xFF) }; 

        }

        /// <summary>
        /// 下发Gamma表
        /// </summary>
        /// <param name="allComScreenInfoList"></param>
        /// <param name="hDRUIParameter"></param>
        /// <returns></returns>
        public bool SendHDRGammaTable(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList, HDRUIParameter hDRUIParameter)
        {
            // Generates one table from the UI parameters, converts it to bytes, and sends three
            // back-to-back copies in one write at 0x33200000 to every port. If generation fails,
            // it logs and returns false before anything is sent.
            bool result;

            int[] gammaArray;

            byte[] sendPackage = null;
            result = GetHDRGammaTable(hDRUIParameter, out gammaArray);
            if (!result)
            {
                SystemLogCtrl.Error("获取HDRGammaTable异常");
                return result;
            }

            sendPackage = GammaTableInfo.IntArrayToByteArray(gammaArray);
            // The list starts with one copy and AddRange appends two more, so the package is three
            // times the length of a single table.
            List<byte> byteeList = sendPackage.ToList();
            byteeList.AddRange(sendPackage);
            byteeList.AddRange(sendPackage);

            sendPackage = byteeList.ToArray();

            List<AllPortListInfo> portInfoList = GetAllScreenPortList(allComScreenInfoList);
            ScanBoardPositionNew portInfo = new ScanBoardPositionNew()
            {
                ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
            };
            foreach (var port in portInfoList)
            {
                portInfo.SenderIndex = port.PortAddrInfo.SenderIndex;
                portInfo.PortIndex = port.PortAddrInfo.PortIndex;
                portInfo.SelectedPortName = port.CommPort;
                result = TGDataManager.MarsDataSend.SendCommandByScanner(ServerProxy, portInfo, 0x33200000u, string.Empty, sendPackage);
                if (!result)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Picks the inputs for GenerateHDRGammaTable_Core. The clip level is used only when both
        /// the PQ mode and the HDR mode are HDRMode; otherwise it is 0. Rewritten brightness values
        /// replace the measured ones when their flags are set.
        /// </summary>
        private bool GetHDRGammaTable(HDRUIParameter hDRUIParameter,out int[] gammaArray)
        {
            HDRSenderParameter hdrSenderParameter = hDRUIParameter.HDRSenderParam;
            HDRScanParameter hDRScanParam = hDRUIParameter.HDRScanParam;
            int clipLevel = 0; ;
            if (hdrSenderParameter.PQMode == PQMode.HDRMode && hdrSenderParameter.HDRMode == HDReModeState.HDRMode)
            {
                clipLevel = hDRUIParameter.HDRScanParam.ClipLevel;
            }


            int sourceMaxBright = hdrSenderParameter.IsReWriteSourceMaxBright ? hdrSenderParameter.RewriteSourceMaxBright : hdrSenderParameter.SourceMaxBright;
            int reScreenBright = hDRScanParam.IsReWriteScreenMaxBright ? hDRScanParam.ReWriteScreenMaxBrightReWrite : hDRScanParam.ScreenMaxBright;
            // In PQ HDR mode, the source max is zeroed and the screen brightness is raised to at
            // least 100; in any other PQ mode, the screen brightness is zeroed. Example: PQ
            // HDRMode with a screen max of 80 and no rewrite sends 100 and a source max of 0.
            if (hdrSenderParameter.PQMode == PQMode.HDRMode)
            {
                sourceMaxBright = 0;
                if (reScreenBright < 100)
                {
                    reScreenBright = 100;
                }
            }
            else
            {
                reScreenBright = 0;
            }
            // The enable mode is 1 for SDRMode, 2 for HDRMode, and 0 for anything else. The
            // trailing arguments are fixed.
            byte hDREnableMode = 0;
            if (hdrSenderParameter.HDRMode == HDReModeState.SDRMode)
            {
                hDREnableMode = 1;
            }
            else if (hdrSenderParameter.HDRMode == HDReModeState.HDRMode)
            {
                hDREnableMode = 2;
            }
            byte lowPayValue = (byte)hDRScanParam.LowPayValue;
            byte surroundValue = (byte)hDRScanParam.SurroundLightingValue;
            return GammaDealCore.GenerateHDRGammaTable_Core(hDREnableMode, (ushort)reScreenBright, (byte)clipLevel, surroundValue,lowPayValue, sourceMaxBright,out gammaArray, 10, 10, 280, 262143);

        }
        #endregion

        /// <summary>
        /// Writes the single byte 0xFF to the brightness address of all scan boards on each port,
        /// and stops with false at the first failed port.
        /// </summary>
        public bool SendGlobalBrightness(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList)
        {
            List<AllPortListInfo> portInfoList = GetAllScreenPortList(allComScreenInfoList);
            ScanBoardPositionNew portInfo = new ScanBoardPositionNew()
            {
                ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
            };
            foreach (var port in portInfoList)
            {
                portInfo.SenderIndex = port.PortAddrInfo.SenderIndex;
                portInfo.PortIndex = port.PortAddrInfo.PortIndex;
                portInfo.SelectedPortName = port.CommPort;
                if (!TGDataManager.MarsDataSend.SendCommandByScanner(ServerProxy, portInfo, AddressMappingScanner.Scanner_Brightness, string.Empty, new byte[] { 0xFF }))
                {
                    SystemLogCtrl.Error("发送全局亮度失败");
                    return false;
                }
            }
            return true;

        }

        /// <summary>
        /// Writes 0x11 to 0x01000011 on all scan boards of each port, then polls CheckScannerIsFree
        /// once. The poll uses the position left by the last loop iteration, so only the last
        /// port's comm port, sender and port are checked, with the fixed arguments 0, 30000, 500
        /// and 12.
        /// </summary>
        public bool SendSolidify(Dictionary<string, List<ILEDDisplayInfo>> allComScreenInfoList)
        {
            List<AllPortListInfo> portInfoList = GetAllScreenPortList(allComScreenInfoList);
            ScanBoardPositionNew portInfo = new ScanBoardPositionNew()
            {
                ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
            };
            foreach (var port in portInfoList)
            {
                portInfo.SenderIndex = port.PortAddrInfo.SenderIndex;
                portInfo.PortIndex = port.PortAddrInfo.PortIndex;
                portInfo.SelectedPortName = port.CommPort;
                if (!TGDataManager.MarsDataSend.SendCommandByScanner(ServerProxy, portInfo, 0x01000011u, string.Empty, new byte[] { 0x11 }))
                {
                    return false;
                }
            }
            if (CommonMarsTransportOperate.CheckScannerIsFree(ServerProxy, portInfo.SelectedPortName, (byte)portInfo.SenderIndex, (byte)portInfo.PortIndex, 0, 30000, 500, 12).ReplyPackageResult != ReplyPackageResult.Success) return false;
            return true;

        }

    }
}
