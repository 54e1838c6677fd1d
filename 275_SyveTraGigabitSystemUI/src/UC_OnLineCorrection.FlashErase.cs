using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using Novc.Platform.DAL.Player.Access;
using System.Threading;
using System.Windows.Forms;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Log;
using global::LCT.DataManager;
using global::LCT.Utils.Models;
using SyveTra.CorrectionProtocol;
using Nova.Control;
using Newtonsoft.Json;
using Nova.SiteManager;
using SyveTra.GigabitSystem.HWConfigAccessor;
using System.Linq;
using Nova.Correct.CommonEnum;
using SyveTra.Correction;
using Nova.Equipment.Protocol.TGProtocol;
using TGDataManager = LCT.DataManager.TGDataManager;
using CoefType = SyveTra.GigabitSystem.Common.CoefType;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 在线校正
    /// </summary>
    public partial class UC_OnLineCorrection : UC_CorrectionUIBase
    {
        private void _CorrectionTransactor_coefEraseByFlashEvent(object sender, CoefEraseByFlashEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            string info = RecvInfo + "CoefEraseByFlashEvent: " + args.EventRes.ToString();
            UpdateRecv(info);
            // Only a request that parsed successfully is acted on. Otherwise the parse result is
            // sent back unchanged.
            if (args.EventRes == ReplyPackageResult.Success)
            {
                CoefType coefType = (CoefType)args.CoefType;
                FlashModel flashType = (FlashModel)args.FlashType;
                UpdateRecv("FlashModel-CoefType:" + flashType.ToString() + "-" + coefType.ToString());
                Dictionary<string, List<ScreenPortAddrInfo>> screenPortAddrDic = null;
                // The erase runs only when the port and address layout of the current screen can
                // be resolved. A failure is reported as CorretionDataInvalid.
                if (CorrectionGlobal.GetSendCurrentSceenPartAddrInfo(_screenOperationMode, _ledDisplayList, _phyDisplayInfoList, _currentScreenIndex, _selectedPortName, out screenPortAddrDic))
                {
                    byte[] commandData = GetEraseCommandValue(coefType, flashType);
                    if (commandData == null)
                    {
                        UpdateRecv("CoefEraseByFlashEvent:This coefficient type is not supported");
                        args.EventRes = ReplyPackageResult.DataParsingFailure;
                    }
                    else
                    {
                        // Only the first byte is logged, because GetEraseCommandValue always
                        // returns a single-byte array.
                        UpdateRecv("CoefEraseByFlashEvent:Command value " + commandData[0].ToString());
                        bool ress = SendEraseCommand(screenPortAddrDic, commandData);
                        UpdateRecv("CoefEraseByFlashEvent: result - " + ress.ToString());
                        if (!ress)
                        {
                            args.EventRes = ReplyPackageResult.DataParsingFailure;
                            SystemLogCtrl.Error("_CorrectionTransactor_coefEraseByFlashEvent：擦除Flash系数轮训失败！ ");
                        }
                    }
                }
                else
                {
                    args.EventRes = ReplyPackageResult.DataParsingFailure;
                    SystemLogCtrl.Error("_CorrectionTransactor_coefEraseByFlashEvent：获取屏体信息失败！ ");
                }
            }
            else
            {
                UpdateRecv("CoefEraseByFlashEvent:Original data error");
            }

            info = ResponseInfo + "CoefEraseByFlashEvent: " + args.EventRes.ToString();
            UpdateRecv(info);


            _CorrectionTransactor.ReturnResultForMultiLayer(args.EventRes, string.Empty, recvRequestEventArgs);
        }

        private void _CorrectionTransactor_getModelTopologyEvent(object sender, GetModelTopologyEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            string info = RecvInfo + "GetModelTopologyEvent: " + args.EventRes.ToString();
            UpdateRecv(info);

            List<ScannerModuleTopologyInfo> scannerModuleTopologys = new List<ScannerModuleTopologyInfo>();
            if (_screenOperationMode == ScreenOperationMode.Single)
            {
                List<ScanBoardRegionInfo> scanCols = null;
                CorrectionGlobal.GetOneScreenScannersNew(_ledDisplayList[_currentScreenIndex], out scanCols);

                if (!GetModuleTopologyInfo(_selectedPortName, scanCols, ref scannerModuleTopologys))
                {
                    UpdateRecv("GetModelTopologyEvent: Acquisition failed");
                    args.EventRes = ReplyPackageResult.DataParsingFailure;
                }
            }
            else if (_screenOperationMode == ScreenOperationMode.SuperDisplayBaseSet)
            {
                foreach (OneScreenInfoOfSupperDisplay item in _phyDisplayInfo.ScreenCombineInfo.LedScreenInfoList)
                {
                    int screenIndex = item.ScreenIndex;
                    string key = item.CommPortName;
                    // The screen index is looked up in this port's configured list so that the
                    // matching entry of LedInfoDic is used. If the index is not found, FindIndex
                    // returns -1 and the indexer throws.
                    int findIndex = _phyDisplayInfo.CurConfigLedInfoIndexDic[key].FindIndex(p => p == screenIndex);

                    ILEDDisplayInfo ledDisplayInfo = _phyDisplayInfo.LedInfoDic[key][findIndex];
                    List<ScanBoardRegionInfo> scanCols = null;
                    CorrectionGlobal.GetOneScreenScannersNew(ledDisplayInfo, out scanCols);

                    if (!GetModuleTopologyInfo(item.CommPortName, scanCols, ref scannerModuleTopologys))
                    {
                        UpdateRecv("GetModelTopologyEvent: Acquisition failed");
                        args.EventRes = ReplyPackageResult.DataParsingFailure;
                        // The loop stops at the first failed screen. Topology already collected is
                        // not sent, because the result is no longer Sucess.
                        break;
                    }
                }
            }
            // The topology is serialized only on success with at least one entry. Any other mode
            // leaves the list empty, so ModelTopology keeps its incoming value.
            if (args.EventRes == ReplyPackageResult.Success)
            {
                if (scannerModuleTopologys.Count > 0)
                {
                    args.ModelTopology = JsonConvert.SerializeObject(scannerModuleTopologys);
                }
            }

            info = ResponseInfo + "GetModelTopologyEvent: " + args.EventRes.ToString();
            UpdateRecv(info);
            _CorrectionTransactor.ReturnResultForMultiLayer(args.EventRes, args.ModelTopology, recvRequestEventArgs);
        }

        private bool SendEraseCommand(Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos, byte[] data)
        {
            ScanBoardPositionNew scanBoardPosition = new ScanBoardPositionNew();
            // The erase goes to the broadcast scanner address, so it is sent once per sender and
            // port pair rather than once per receiver card.
            scanBoardPosition.ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS;
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                // The key and the list are both taken at index i. A dictionary that is not changed
                // during the loop enumerates Keys and Values in the same order, so each port name
                // stays paired with its list.
                scanBoardPosition.SelectedPortName = screenPortInfos.ElementAt(i).Key;
                List<ScreenPortAddrInfo> screenPortInfosList = screenPortInfos.Values.ElementAt(i);
                for (int j = 0; j < screenPortInfosList.Count; j++)
                {
                    // Polling happens only once, after the erase has gone to the last pair of the
                    // last port. The busy poll then targets that pair at MaxConnectIndex.
                    bool isSend = j == screenPortInfosList.Count - 1 && i == screenPortInfos.Count - 1;
                    scanBoardPosition.SenderIndex = screenPortInfosList[j].SenderIndex;
                    scanBoardPosition.PortIndex = screenPortInfosList[j].PortIndex;
                    TGDataManager.MarsDataSend.SendCommandByScanner(_serverProxy, scanBoardPosition, TGDataManager.AddressMappingScanner.Scanner_CoefEraseByFlashAddr, "CoefEraseByFlash", data);
                    if (isSend)
                    {
                        //下发指令后轮训
                        bool result = CheckScannerIsFree(new ScanBoardPosition()
                        {
                            SenderIndex = screenPortInfosList[j].SenderIndex, 
                            PortIndex = screenPortInfosList[j].PortIndex, 
                            ScanBdIndex = screenPortInfosList[j].MaxConnectIndex
                        }, screenPortInfos.ElementAt(i).Key);
                        return result;
                    }
                }
            }
            // This is reached only when nothing was polled: the dictionary is empty, or the last
            // port has an empty list. In that case the result is true.
            return true;
        }

        private byte[] GetEraseCommandValue(CoefType coefModel, FlashModel flashType)
        {
            byte[] data = null;

            // Only brightness and chroma coefficients have an erase value. FlashModel_1 selects
            // the first value, and any other flash model selects the second. Every other
            // coefficient type returns null, which the caller reports as unsupported.
            switch (coefModel)
            {
                case CoefType.common:
                    if (flashType == FlashModel.User)
                    {
                        data = new byte[] { 1 };
                    }
                    else
                    {
                        data = new byte[] { 2 };
                    }
                    break;
                case CoefType.Chroma:
                    if (flashType == FlashModel.User)
                    {
                        data = new byte[] { 3 };
                    }
                    else
                    {
                        data = new byte[] { 4 };
                    }
                    break;
                default:
                    data = null;
                    break;
            }

            return data;
        }
        #region 整合Flash
        /// <summary>
        /// 执行整合Flash命令（只需要灯板下发一次）
        /// </summary>
        /// <param name="coefModel">系数类型</param>
        /// <returns></returns>
        private bool ConsolidationFlash(CoefType coefModel, Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos)
        {
            // The result is overwritten by each send and by the final poll. A failed send returns
            // false at once, before any poll.
            bool result = true;
            //命令号
            int commandAddrValue = 0x01000005;
            byte[] data = new byte[] { 0x00 };
            // ChromAccCoef changes only the command address. AccComp keeps the default address and
            // changes only the data byte. Every other type uses the defaults.
            if (coefModel == CoefType.Chroma)
            {
                commandAddrValue = 0x010000B9;
            }
            else if (coefModel == CoefType.AccComp)
            {
                data = new byte[] { 0x05 };
            }

            ScanBoardPosition currentScanBoardPosition = new ScanBoardPosition();
            currentScanBoardPosition.ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS;
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                List<ScreenPortAddrInfo> screenPortInfosList = screenPortInfos.Values.ElementAt(i);
                int count = screenPortInfosList.Count;
                for (int j = 0; j < count; j++)
                {
                    // The last pair of each port is tagged "_Complete", but only the last pair of
                    // the last port is followed by a busy poll.
                    bool checkBusy = j == count - 1;
                    bool isSend = checkBusy && i == screenPortInfos.Count - 1;
                    currentScanBoardPosition.SenderIndex = screenPortInfosList[j].SenderIndex;
                    currentScanBoardPosition.PortIndex = screenPortInfosList[j].PortIndex;
                    result = CommonMarsTransportOperate.CommonSendCommand(_serverProxy,
                    screenPortInfos.ElementAt(i).Key, DeviceTypes.Module, currentScanBoardPosition, commandAddrValue
                    , checkBusy ? "SaveCoefsToFlash_Module_Complete" : "SaveCoefsToFlash_Module", data);
                    if (!result)
                    {
                        //写入失败
                        SystemLogCtrl.Info(string.Format("校正系数写入灯板flash：写入指令失败({0}-{1}-{2})！", screenPortInfosList[j].SenderIndex.ToString(), screenPortInfosList[j].PortIndex.ToString(), SystemAddress.SCANBOARD_BROADCAST_ADDRESS.ToString()));
                        return false;
                    }
                    if (isSend)
                    {
                        //轮训
                        result = CheckScannerIsFree(new ScanBoardPosition()
                        {
                            SenderIndex = screenPortInfosList[j].SenderIndex,
                            PortIndex = screenPortInfosList[j].PortIndex,
                            ScanBdIndex = screenPortInfosList[j].MaxConnectIndex
                        }, screenPortInfos.ElementAt(i).Key);
                    }
                }
            }

            return result;
        }

        private bool CheckScannerIsFree(ScanBoardPosition scanBoardPosition, string portName)
        {
            // This poll uses the given port name.
            // Sender and port indexes are cast to byte, so values above 255 wrap.
            Nova.Lct.Framework.Common.ResultData resultData = CommonMarsTransportOperate.CheckScannerIsFree(_serverProxy,
     portName, (byte)scanBoardPosition.SenderIndex, (byte)scanBoardPosition.PortIndex, scanBoardPosition.ScanBdIndex, 300000, 1000, 300);
            if (resultData.ReplyPackageResult == Nova.Lct.Framework.Common.ReplyPackageResult.Success)
            {
                // After a successful poll, the method waits another 500 ms before returning.
                Thread.Sleep(500);
                return true;
            }
            else
            {
                //接收卡忙碌
                SystemLogCtrl.Info(string.Format("校正系数写入灯板flash：轮训接收卡忙碌({0}-{1}-{2})！", scanBoardPosition.SenderIndex.ToString(), scanBoardPosition.PortIndex.ToString(), scanBoardPosition.ScanBdIndex.ToString()));
                return false;
            }
        }
        #endregion
        private void OnGetDeviceStatusEvent(object sender, DeviceStatusEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            string info = string.Empty;

            info = RecvInfo + "GetDeviceStatus" + ChangeCommuResultToString(args.EventRes);

            UpdateRecv(info);

            List<DeviceStatu> deviceStus = new List<DeviceStatu>();
            if (_serverProxy != null)
            {
                foreach (var item in _serverProxy.EquipmentTable)
                {
                    // A port now in the proxy table but not in the stored table is reported with
                    // Status 0.
                    if (!this.equipmentTable.Keys.Contains(item.Key))
                    {
                        DeviceStatu deviceStu = new DeviceStatu() { PortName = item.Key, Status = 0 };
                        deviceStus.Add(deviceStu);
                    }
                }

                foreach (var item in this.equipmentTable)
                {
                    // A port in the stored table but no longer in the proxy table is reported with
                    // Status 1.
                    if (!_serverProxy.EquipmentTable.Keys.Contains(item.Key))
                    {
                        DeviceStatu deviceStu = new DeviceStatu() { PortName = item.Key, Status = 1 };
                        deviceStus.Add(deviceStu);
                    }
                }


                // The stored table is replaced, so the next request reports only changes since
                // this one.
                this.equipmentTable = _serverProxy.EquipmentTable;
            }
            // With no proxy, or no change, the list is empty and serializes to "[]".
            string res = JsonConvert.SerializeObject(deviceStus);
            info = ResponseInfo + "GetDeviceStatus" + ChangeCommuResultToString(args.EventRes);

            UpdateRecv(info);

            //处理返回
            _CorrectionTransactor.ReturnResultForMultiLayer(args.EventRes, res, recvRequestEventArgs);
        }

        private void _CorrectionTransactor_IsSupportFlashEvent(object sender, SyveTra.Correction.GetIsSupportModuleFlashEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            string info = string.Empty;

            info = RecvInfo + "GetIsSupportModuleFlashEvent" + ChangeCommuResultToString(args.EventRes);

            UpdateRecv(info);

            string resultJsonStr = string.Empty;

            // The error list is cleared first so the reply reflects only this check.
            _errorScanInfo.Clear();
            ScanBoardPosition curScreenPos = GetCurScreenScan(_screenOperationMode, out string commPort);
            info = string.Format("ScanBoardPosition: {0}-{1}-{2}", curScreenPos.SenderIndex, curScreenPos.PortIndex, curScreenPos.ScanBdIndex);

            UpdateRecv(info);
            try
            {
                //设置硬件为写flash状态
                if (!SetHWWriteFlash(curScreenPos, commPort))
                {
                    AddErrorScanInfo(curScreenPos, FlashCheckErrorType.CommunicationError, 0, 0, 0, 0);
                    args.EventRes = ReplyPackageResult.DataParsingFailure;

                    SystemLogCtrl.Info("下发指令失败！ ");
                }
                else
                {
                    CustomTransform.Delay(1000, WaitTime / 50);

                    //轮训(组合软件)判断硬件接收卡是否空闲
                    ResultData rd = CorrectionGlobal.CheckScannerIsFree(_serverProxy, commPort, (byte)curScreenPos.SenderIndex, (byte)curScreenPos.PortIndex, curScreenPos.ScanBdIndex, 10000, 500, 20);
                    // A busy receiver card marks the reply invalid, but the topology and check
                    // reads below still run.
                    if (rd.ReplyPackageResult != ReplyPackageResult.Success)
                    {
                        args.EventRes = ReplyPackageResult.DataParsingFailure;

                        SystemLogCtrl.Info("接收卡忙碌 ");
                    }
                    //读取硬件拓扑信息
                    byte[] bLightPlankFlashTop = ReceiveFlashTopology((int)AddressMapping.LightPlankFlashTopologyAddr, AddressMapping.LightPlankFlashTopologyOccupancy, "RecLightPlankFlashTopology", curScreenPos, commPort);
                    if (bLightPlankFlashTop != null)
                    {
                        _dicFlashTop = AnayTopology(bLightPlankFlashTop);
                        // A failed topology parse only records an error. The check read still runs,
                        // and the flash comparison is then skipped.
                        if (_dicFlashTop == null || _dicFlashTop.Count == 0)
                        {
                            AddErrorScanInfo(curScreenPos, FlashCheckErrorType.FlashTopologyError, 0, 0, 0, 0);
                        }
                        //读取硬件flash核查信息
                        byte[] bLightPlankFlashCheck = ReceiveFlashTopology(FlashCheck, _flashRows * _flashCols * 4, "RecLightPlankFlashCheck", curScreenPos, commPort);
                        if (ParseCheckModuleFlashResult(bLightPlankFlashCheck, _flashRows, out flashCheckResultInfos))
                        {
                            if (_dicFlashTop != null && _dicFlashTop.Count > 0)
                            {
                                IsCheckHWFlash(curScreenPos);
                            }
                            LogDisplay(_errorScanInfo);

                            // Convert.ToInt32(bool) gives "1" when no error was recorded and "0"
                            // otherwise. This string is only set when the check bytes parsed;
                            // every other path replies with an empty string.
                            resultJsonStr = Convert.ToInt32(_errorScanInfo.Count == 0).ToString();
                        }
                        else
                        {
                            args.EventRes = ReplyPackageResult.DataParsingFailure;
                        }
                    }
                    else
                    {
                        args.EventRes = ReplyPackageResult.DataParsingFailure;
                    }
                }
            }
            catch (Exception ex)
            {
                args.EventRes = ReplyPackageResult.Failed;
                SystemLogCtrl.Error("_CorrectionTransactor_IsSupportFlashEvent >> 出现异常 :" + ex.Message);
            }

            info = ResponseInfo + "GetIsSupportModuleFlashEvent" + ChangeCommuResultToString(args.EventRes);

            UpdateRecv(info);
            //处理返回
            _CorrectionTransactor.ReturnResultForMultiLayer(args.EventRes, resultJsonStr, recvRequestEventArgs);
        }
        

        /// <summary>
        /// 获取当前屏扫描板
        /// </summary>
        private ScanBoardPosition GetCurScreenScan(ScreenOperationMode mode, out string commPort)
        {
            ScanBoardPosition scanBoardPosition = new ScanBoardPosition();
            commPort = _selectedPortName;

            ScreenGetPortEnum getPortResult = CorrectionGlobal.GetScanPoint(_serverProxy, mode,
                _currentScreenIndex, _selectedPortName, _ledDisplayList, _phyDisplayInfoList,
                out commPort, out ScanBoardRegionInfo scanRegionInfo);
            // If the index is out of range or no region is found, the position keeps its default
            // indexes, while commPort still holds what GetScanPoint returned.
            if (getPortResult != ScreenGetPortEnum.IndexOut && scanRegionInfo != null)
            {
                scanBoardPosition.SenderIndex = scanRegionInfo.SenderIndex;
                scanBoardPosition.PortIndex = scanRegionInfo.PortIndex;
                scanBoardPosition.ScanBdIndex = scanRegionInfo.ConnectIndex;
            }
            return scanBoardPosition;
        }
        /// <summary>
        /// 发送开始读取flash
        /// </summary>
        /// <param name="scanBoardPosition"></param>
        /// <param name="commPort"></param>
        /// <returns></returns>
        private bool SetHWWriteFlash(ScanBoardPosition scanBoardPosition, string commPort)
        {
            return CorrectionGlobal.CommonSendCommand(_serverProxy, commPort, DeviceTypes.Module,
            (byte)scanBoardPosition.SenderIndex, (byte)scanBoardPosition.PortIndex,
            (ushort)scanBoardPosition.ScanBdIndex, WriteFlash, "SendFlashCheck",
            new byte[] { 0x04 });
        }
        /// <summary>
        /// 接收flash拓扑信息
        /// </summary>
        /// <returns></returns>
        private byte[] ReceiveFlashTopology(int addr, int len, string tag, ScanBoardPosition scanBoardPosition, string commPort)
        {
            return CorrectionGlobal.CommonReceiveCommand(_serverProxy, commPort,
                (byte)scanBoardPosition.SenderIndex, (byte)scanBoardPosition.PortIndex,
                (ushort)scanBoardPosition.ScanBdIndex, addr, tag, len);
        }

#if UC_ONLINECORRECTION_COPY // repeats members that UC_OnLineCorrection.ImageEngine.cs holds fuller
        private Dictionary<string, FlashTopologyAndMeaasge> AnayTopology(byte[] data)
        {
            Dictionary<string, FlashTopologyAndMeaasge> topology = new Dictionary<string, FlashTopologyAndMeaasge>();
            if (data == null)
                return topology;
            // Rows and columns are stored in the fields even when the header check below fails.
            // The caller later sizes the flash-check read as _flashRows * _flashCols * 4 from
            // these fields, so the topology must be parsed before that read.
            _flashRows = data[2];
            _flashCols = data[3];
            // The records are parsed only when the header bytes are 0x02 and 0x05. Otherwise an
            // empty dictionary is returned.
            if (data[0] == 0x02 && data[1] == 0x05)
            {
                FlashTopologyAndMeaasge dataTemp = new FlashTopologyAndMeaasge();
                //扫描板模组FLASH读取信息扫描板从硬件同步读取的灯板模组FLASH拓扑信息
                for (int i = 1, cols = 0, rowIndex = -1; i <= _flashRows * _flashCols; i++)
                {
                    // Positions go down a column first. With rows = 2 and cols = 3, the keys come
                    // out as "0-0", "1-0", "0-1", "1-1", "0-2", "1-2", so every key is unique and
                    // Add cannot hit a duplicate.
                    if (i > 1 && (i - 1) % (_flashRows) == 0)
                    {
                        rowIndex = -1;
                        cols++;
                    }
                    rowIndex++;
                    // Each flash record is 16 bytes, and record i starts at 16 * i with i from 1,
                    // so the first 16 bytes are the header. Data shorter than 16 * (rows * cols +
                    // 1) bytes makes this indexing throw.
                    dataTemp.ThisFlashExist = data[16 * i + 0] == 0x05;//FLASH连接情况标记,0x05 代表FLASH 连接,其它任何数据标记FLASH  没有连接。
                    dataTemp.SerialNumOfThisBus = data[16 * i + 2];//本总线承载FLASH  的总数量。
                    dataTemp.TotalFlashCascadedOnThisBus = data[16 * i + 3];//本总线承载FLASH  的级联数量。
                    dataTemp.FlashSerialNumOnThisBus = data[16 * i + 4];//FLASH  在本总线级联方式下的序号
                    // The 16-bit fields are low byte first. For example, bytes 0x40 at +5 and 0x01
                    // at +6 give a start column of 0x0140 = 320.
                    dataTemp.StartXOfThisFlash = (data[16 * i + 6] << 8) + data[16 * i + 5];//此FLASH  里存放的小模组数据整体在特殊点阵图中的起始列坐标
                    dataTemp.StartYOfThisFlash = (data[16 * i + 8] << 8) + data[16 * i + 7];//此FLASH  里存放的小模组数据整体在特殊点阵图中的起始行坐标
                    dataTemp.PixelColsOfThisFlash = (data[16 * i + 10] << 8) + data[16 * i + 9];//此FLASH  里存放的小模组数据整体在特殊点阵图中所占有的 像素的列数
                    dataTemp.PixelRowsOfThisFlash = (data[16 * i + 12] << 8) + data[16 * i + 11];//此FLASH  里存放的小模组数据整体在特殊点阵图中所占有的 像素的行数
                    topology.Add(rowIndex.ToString() + "-" + cols.ToString(), (FlashTopologyAndMeaasge)dataTemp.Clone());
                }
            }
            return topology;
        }

        public void AddErrorScanInfo(ScanBoardPosition scanBoardPosition, FlashCheckErrorType errorType, int startX, int startY, int width, int height)
        {
            ErrorFlashCoefScannerInfo data = new ErrorFlashCoefScannerInfo();
            // The indexes are stored one-based. For example, sender 0 is reported as 1.
            data.SenderIndex = scanBoardPosition.SenderIndex + 1;
            data.PortIndex = scanBoardPosition.PortIndex + 1;
            data.ScannerIndex = scanBoardPosition.ScanBdIndex + 1;
            data.ErrorType = errorType;
            _errorScanInfo.Add(data);
        }
#endif
        /// <summary>
        /// 解析holo芯片flash核查结果
        /// </summary>
        /// <param name="bLightPlankFlashCheck"></param>
        /// <param name="rows">列数</param>
        /// <param name="flashCheckResultInfos"></param>
        /// <returns></returns>
        public bool ParseCheckModuleFlashResult(byte[] bLightPlankFlashCheck, int rows, out List<FlashCheckResultInfo> flashCheckResultInfos)
        {
            flashCheckResultInfos = new List<FlashCheckResultInfo>();
            // Null or empty check data counts as a parse failure, and the caller then replies
            // CorretionDataInvalid.
            if (bLightPlankFlashCheck == null || bLightPlankFlashCheck.Length == 0)
            {
                return false;
            }
            // Each entry is 4 bytes: the check result, the flash type, and a 16-bit check code
            // with its low byte first. A length that is not a multiple of 4 makes the i + 1 to i +
            // 3 reads throw.
            for (int i = 0, lenthNum = 0, rowIndex = 0; i < bLightPlankFlashCheck.Length; i += 4)
            {
                if (lenthNum == rows)
                {
                    lenthNum = 0;
                    rowIndex++;
                }
                FlashCheckResultInfo tempFlashCheckResultInfo = new FlashCheckResultInfo();
                // lenthNum cycles from 0 to rows - 1 and goes into FlashRow, and rowIndex goes
                // into FlashCol. This is the same column-first order AnayTopology uses, so
                // "FlashRow-FlashCol" matches its keys. With rows = 2, entries 0 to 3 map to 0-0,
                // 1-0, 0-1, 1-1.
                tempFlashCheckResultInfo.FlashCol = rowIndex;
                tempFlashCheckResultInfo.FlashRow = lenthNum;
                tempFlashCheckResultInfo.FlashCheckResult = bLightPlankFlashCheck[i];
                tempFlashCheckResultInfo.FlashType = bLightPlankFlashCheck[i + 1];
                tempFlashCheckResultInfo.CheckCodeValue = (ushort)((bLightPlankFlashCheck[i + 3] << 8) + bLightPlankFlashCheck[i + 2]);
                flashCheckResultInfos.Add(tempFlashCheckResultInfo);
                lenthNum++;
            }
            return true;
        }
        /// <summary>
        /// 判断硬件flash核查状态
        /// </summary>
        /// <param name="scanBoardPosition"></param>
#if UC_ONLINECORRECTION_COPY // repeats members that UC_OnLineCorrection.ImageEngine.cs holds fuller
        private void IsCheckHWFlash(ScanBoardPosition scanBoardPosition)
        {
            foreach (FlashCheckResultInfo info in flashCheckResultInfos)
            {
                // This lookup throws if the topology has no such key, for example when the header
                // check failed and the dictionary is empty. The catch in the calling handler then
                // replies CommuError.
                FlashTopologyAndMeaasge topology = _dicFlashTop[info.FlashRow.ToString() + "-" + info.FlashCol.ToString()];
                // A flash the topology marks as present must report 0x05, and an absent one must
                // report 0x03. The loop stops at the first mismatch, so one check adds at most one
                // error of this kind.
                if ( (topology.ThisFlashExist && info.FlashCheckResult != 0x05) || (!topology.ThisFlashExist && info.FlashCheckResult != 0x03) )
                {
                    AddErrorScanInfo(scanBoardPosition, FlashCheckErrorType.BusyModuleFlashIllegallyShielded, topology.StartXOfThisFlash, topology.StartYOfThisFlash, topology.PixelColsOfThisFlash, topology.PixelRowsOfThisFlash);
                    break;
                }
            }
        }
        private void LogDisplay(List<ErrorFlashCoefScannerInfo> _errorScanInfo)
        {
            if (_errorScanInfo == null || _errorScanInfo.Count == 0)
                return;
            string info;
            for (int i = 0; i < _errorScanInfo.Count; i++)
            {
                info = string.Format("Result: {0}-{1}-{2}-{3}", _errorScanInfo[i].SenderIndex, _errorScanInfo[i].PortIndex, _errorScanInfo[i].ScannerIndex, _errorScanInfo[i].ErrorType);
                UpdateRecv(info);
            }
        }
#endif
        #region 新校正调用使用的模组相关函数
        /// <summary>
        /// 获取模组拓扑信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <param name="recvRequestEventArgs"></param>
        private void _CorrectionTransactor_GetModuleTopologyInfoEvent(object sender, GetModuleTopologyInfoEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            string info = RecvInfo + " GetModuleTopologyInfoEvent " + ChangeCommuResultToString(args.EventRes);

            UpdateRecv(info);

            List<ModuleTopologyInfo> moduleTopologys = new List<ModuleTopologyInfo>();
            if (_screenOperationMode == ScreenOperationMode.Single)
            {
                if (SyveTra.LctCommon.Global.IsDemoMode)
                {
                    // Demo mode answers with six fixed 120 x 90 modules laid out in a 2-wide,
                    // 3-high grid, 240 x 270 pixels in all, without touching hardware.
                    ModuleTopologyInfo moduleTopologyInfo = new ModuleTopologyInfo() { id = "111", x = 0, y = 0, width = 120, height = 90 };
                    moduleTopologys.Add(moduleTopologyInfo);
                    moduleTopologyInfo = new ModuleTopologyInfo() { id = "222", x = 120, y = 0, width = 120, height = 90 };
                    moduleTopologys.Add(moduleTopologyInfo);
                    moduleTopologyInfo = new ModuleTopologyInfo() { id = "333", x = 0, y = 90, width = 120, height = 90 };
                    moduleTopologys.Add(moduleTopologyInfo);
                    moduleTopologyInfo = new ModuleTopologyInfo() { id = "444", x = 120, y = 90, width = 120, height = 90 };
                    moduleTopologys.Add(moduleTopologyInfo);
                    moduleTopologyInfo = new ModuleTopologyInfo() { id = "555", x = 0, y = 180, width = 120, height = 90 };
                    moduleTopologys.Add(moduleTopologyInfo);
                    moduleTopologyInfo = new ModuleTopologyInfo() { id = "666", x = 120, y = 180, width = 120, height = 90 };
                    moduleTopologys.Add(moduleTopologyInfo);
                }
                else
                {
                    //单屏
                    List<ScanBoardRegionInfo> scanCols = null;
                    CorrectionGlobal.GetOneScreenScanners(_ledDisplayList[_currentScreenIndex], out scanCols);

                    // The module read command is sent only in single-screen mode, before the
                    // modules are collected. The super display branch does not send it.
                    CorrectionGlobal.SendGetModuleTopologyInfoReadCmd(_serverProxy, _selectedPortName);

                    GetModuleTopo(scanCols, ref moduleTopologys);
                }
            }
            else if (_screenOperationMode == ScreenOperationMode.SuperDisplayBaseSet)
            {
                //大屏拼接
                foreach (PhysicalDisplayInfo phyDisplayInfo in _phyDisplayInfoList)
                {
                    foreach (OneScreenInfoOfSupperDisplay item in phyDisplayInfo.ScreenCombineInfo.LedScreenInfoList)
                    {
                        int screenIndex = item.ScreenIndex;
                        string key = item.CommPortName;
                        int findIndex = phyDisplayInfo.CurConfigLedInfoIndexDic[key].FindIndex(p => p == screenIndex);

                        ILEDDisplayInfo ledDisplayInfo = phyDisplayInfo.LedInfoDic[key][findIndex];
                        List<ScanBoardRegionInfo> scanCols = null;
                        CorrectionGlobal.GetOneScreenScanners(ledDisplayInfo, out scanCols);

                        GetModuleTopo(scanCols, ref moduleTopologys);
                    }
                }
            }

            for (int i = 0; i < moduleTopologys.Count; i++)
            {
                ModuleTopologyInfo moduleTopologyInfo = moduleTopologys[i];
                info = string.Format("模组id-{0},x-{1},y-{2},weight-{3},height-{4}", moduleTopologyInfo.id, moduleTopologyInfo.x, moduleTopologyInfo.y, moduleTopologyInfo.width, moduleTopologyInfo.height);
                UpdateRecv(info);
            }

            // The list is always serialized, so an unsupported mode or an empty layout is answered
            // with "[]".
            args.resultJsonStr = JsonConvert.SerializeObject(moduleTopologys);

            info = ResponseInfo + "GetModuleTopologyInfoEvent" + ChangeCommuResultToString(args.EventRes);

            UpdateRecv(info);
            // The reply is sent through the new correction interface and is keyed by command, not
            // by the incoming request arguments.
            _CorrectionTransactor.ReturnResultForNewCorrectionInterface(args.EventRes, args.resultJsonStr, LCTCommands.GetModuleTopologyInfo);
        }
        #endregion
    }
}
