using System;
using System.Collections.Generic;
using Nova.Resource.Language;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Log;
using System.Linq;
using SyveTra.GigabitSystem.HWConfigAccessor;
using Nova.Lct.Framework.Common;
using System.Threading;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.Correction;
using Nova.SiteManager;
using Newtonsoft.Json;
using CoefType = SyveTra.GigabitSystem.Common.CoefType;
using ReplyPackageResult = SyveTra.CorrectionProtocol.ReplyPackageResult;
using SyveTra.GigabitSystem.UI.NcpFileModel;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 在线校正方法界面（拼接校正），操作快速校正服务
    /// </summary>
    public partial class UC_OnLineCorrection : UC_CorrectionUIBase
    {
        /// <summary>
        /// 下发模组Ncp文件
        /// </summary>
        ///  <param name="scanBoardRegionInfo">屏体第一个接收卡与端口</param>
        ///  <param name="cabinetInfoAll">模组箱体模式ncp文件信息 .xml</param>
        ///  <param name="cabinetName">模组箱体名称</param>
        ///  <param name="mode">模组箱体模式名称</param> 
        /// 
        /// <returns></returns>
        private bool SendNcp(ScanBoardRegionInfo scanBoardRegionInfo, NcpFileModelRoot cabinetInfoAll, string cabinetName, string mode)
        {
            bool flag =false ;
            NCPFileModel_Cabinet cabinetInfo;
            NCPFileModel_Model modelInfo;
            string modleNcpFile;
            List<ScanBoardPosition> ScannerPortInfoList;
            NcpSendHelper ncpHelper;
            try
            {
               // First() throws when the cabinet or mode name is not in the file. The catch turns
               // this into a logged false.
               cabinetInfo = cabinetInfoAll.cabinetFileInfoList.First(m => m.cabinetName.Equals(cabinetName));//匹配箱体名称
               modelInfo = cabinetInfo.modelFileInfoList.First(m => m.modeName.Equals(mode));//匹配箱体模式
               modleNcpFile = modelInfo.modeBinFilePath;

               //构建基本模组信息
               ScannerPortInfoList = new List<ScanBoardPosition>();
               // The NCP file is sent starting from this single position, which is the first
               // receiver card and port of the screen.
               ScannerPortInfoList.Add(new ScanBoardPosition()
               {
                   SenderIndex = scanBoardRegionInfo.SenderIndex,
                   PortIndex = scanBoardRegionInfo.PortIndex,
                   ScanBdIndex = scanBoardRegionInfo.ConnectIndex
               });
               ncpHelper = new NcpSendHelper(_serverProxy, _selectedPortName, ParentForm, Frm_CorrectionConfig.HsLangTable);
               flag = ncpHelper.SendAllNCPBinFileToScanner(ScannerPortInfoList, modleNcpFile, null, cabinetInfo);
            }
            catch (Exception e)
            {
                SystemLogCtrl.Error(e.Message);
                return false;
            }
            return flag;
        }

        private void _CorrectionTransactor_ImagEngiIsDoneEvent(
            object sender, ImagEngiIsDoneEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            string info;
            ImaEngParam param = new ImaEngParam();
            info = RecvInfo + " ImagEngiIsDoneEvent " + ChangeCommuResultToString(args.EventRes);
            UpdateRecv(info);

            ScreenGetPortEnum IsGet;
            ScanBoardRegionInfo scanBoardRegionInfo;
            string toPortName;
            IsGet = CorrectionGlobal.GetScanPoint(_serverProxy, _screenOperationMode, _currentScreenIndex,
                                                 _selectedPortName, _ledDisplayList, _phyDisplayInfoList,
                                                 out toPortName, out scanBoardRegionInfo);
            // If no scan board can be located, the reply still goes out with Failure and a default
            // (all false) state.
            if (IsGet == ScreenGetPortEnum.IndexOut)
            {
                string logString = Frm_CorrectionConfig.GetLanguageInfo("ScanBdInfoFailed") + "！";
                args.EventRes = ReplyPackageResult.Failure;
                info = "ImagEngiIsDoneEvent：" + logString;
                UpdateRecv(info);
            }
            else
            {
                bool readRes;
                byte[] state;
                readRes = CorrectionGlobal.IsImagEngiDone(_serverProxy, _selectedPortName, scanBoardRegionInfo.SenderIndex, scanBoardRegionInfo.PortIndex,
                          scanBoardRegionInfo.ConnectIndex, out state);
                info = string.Format("pos: {0}-{1}-{2} readRes: {3}", scanBoardRegionInfo.SenderIndex, scanBoardRegionInfo.PortIndex,
                    scanBoardRegionInfo.ConnectIndex, readRes);
                UpdateRecv(info);
                if (readRes)
                {
                    // A state byte of 0x05 means the feature is on. Byte 0 is colour management
                    // and byte 1 is fine grayscale. The state bytes are read only when readRes is
                    // true.
                    param.ColorMangement = (state[0] == 0x05);
                    param.FineGray = (state[1] == 0x05);
                    info = string.Format("state: ColorMangement:{0} FineGray:{1}", param.ColorMangement, param.FineGray);
                    UpdateRecv(info);
                }
                else
                {
                    args.EventRes = ReplyPackageResult.Failure;
                }
            }
            info = ResponseInfo + " ImagEngiIsDoneEvent: " + args.EventRes.ToString();
            UpdateRecv(info);
            UpdateRecv(string.Format(GetLanguageString("ReturnResultToCorrectionClient")+"{0}！",
                _CorrectionTransactor.ReturnResultForMultiLayer( args.EventRes,JsonConvert.SerializeObject(param) , recvRequestEventArgs)
                                                          ? GetLanguageString("Success") : GetLanguageString("Failure")));
        }

        private void _CorrectionTransactor_GetImagEngiSwitchEvent(
            object sender, GetImagEngiSwitchEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            string info;
            ImaEngSwitch swith = new ImaEngSwitch();
            info = RecvInfo + " GetImagEngiSwitch " + ChangeCommuResultToString(args.EventRes);
            UpdateRecv(info);

            ScreenGetPortEnum IsGet;
            ScanBoardRegionInfo scanBoardRegionInfo;
            string toPortName;
            IsGet = CorrectionGlobal.GetScanPoint(_serverProxy, _screenOperationMode, _currentScreenIndex,
                                                 _selectedPortName, _ledDisplayList, _phyDisplayInfoList,
                                                 out toPortName, out scanBoardRegionInfo);
            if (IsGet == ScreenGetPortEnum.IndexOut)
            {
                string logString = Frm_CorrectionConfig.GetLanguageInfo("ScanBdInfoFailed") + "！";
                args.EventRes = ReplyPackageResult.Failure;
                info = "GetImagEngiSwitch：" + logString;
                UpdateRecv(info);
            }
            else
            {
                bool readRes = CorrectionGlobal.ImagEngiSwitchState(_serverProxy, _selectedPortName, scanBoardRegionInfo.SenderIndex,
                     scanBoardRegionInfo.PortIndex,
                          scanBoardRegionInfo.ConnectIndex, out swith);
                info = string.Format("pos: {0}-{1}-{2} readRes: {3} Xbit:{4} FineGray{5}", scanBoardRegionInfo.SenderIndex, scanBoardRegionInfo.PortIndex,
                    scanBoardRegionInfo.ConnectIndex, readRes,swith.XbitSwitch,swith.FineGraySwitch);
                UpdateRecv(info);
                // The switch values are logged and sent even when the read fails. In that case the
                // reply carries Failure.
                if (!readRes)
                {
                    args.EventRes = ReplyPackageResult.Failure;
                }
            }
            info = ResponseInfo + " GetImagEngiSwitch: " + args.EventRes.ToString();
            UpdateRecv(info);
            UpdateRecv(string.Format(GetLanguageString("ReturnResultToCorrectionClient") + "{0}！",
                _CorrectionTransactor.ReturnResultForMultiLayer(args.EventRes,JsonConvert.SerializeObject(swith) , recvRequestEventArgs)
                                                          ? GetLanguageString("Success") : GetLanguageString("Failure")));

        }

        void _CorrectionTransactor_coefSolidToFlashEvent(object sender, CoefSolidToFlashEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            string temp = string.Empty;
            temp = RecvInfo + "CoefSolidToFlashEvent" + ChangeCommuResultToString(args.EventRes);
            UpdateRecv(temp);
            // The client's coefficient model number is cast directly to CoefType, so both sides
            // must use the same numbering.
            CoefType type = (CoefType)args.CoefModel;
            UpdateRecv("CoefSolidToFlashEvent:" + args.CoefModel.ToString());

            Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos = null;

            if (!CorrectionGlobal.GetSendCurrentSceenPartAddrInfo(_screenOperationMode,
                                                                  _ledDisplayList,
                                                                  _phyDisplayInfoList,
                                                                  _currentScreenIndex,
                                                                  _selectedPortName,
                                                                  out screenPortInfos))
            {
                args.EventRes = ReplyPackageResult.Failure;
                SystemLogCtrl.Info("_CorrectionTransactor_coefSolidToFlashEvent：获取屏体信息失败！ ");
            }
            else
            {
                bool res = ConsolidationFlash(type, screenPortInfos);
                if (res)
                {
                    // The brightness save runs only after the whole-screen save has succeeded.
                    // Either failure reports Failure to the client.
                    if (type == CoefType.COEFTYPE_WHOLE) //整屏修正系数保存时，也保存平坦化修正系数，平坦化修正系数复用亮度修正系数
                    {
                        res = ConsolidationFlash(CoefType.common, screenPortInfos);
                        if (!res)
                        {
                            args.EventRes = ReplyPackageResult.Failure;
                        }
                    }
                }
                else
                {
                    args.EventRes = ReplyPackageResult.Failure;
                }
            }

            temp = ResponseInfo + "CoefSolidToFlashEvent" + ChangeCommuResultToString(args.EventRes);
            UpdateRecv(temp);
            _CorrectionTransactor.ReturnResultForMultiLayer(args.EventRes, string.Empty, recvRequestEventArgs);
        }

#if UC_ONLINECORRECTION_COPY // repeats members that UC_OnLineCorrection.FlashErase.cs holds fuller
        private bool ConsolidationFlash(CoefType coefModel, Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos)
        {
            bool res = true;
            // Whole-screen coefficients go to a different flash address. Chroma sends a one-byte
            // payload of 0x05, while the other types send a single zero byte.
            int flashAddr = 0x1000005;
            byte[] data = new byte[1];
            if (coefModel == CoefType.COEFTYPE_WHOLE)
            {
                flashAddr = 0x10000B9;
            }
            else if (coefModel == CoefType.Chroma)
            {
                data = new byte[] { 0x05 };
            }

            ScanBoardPosition scanBoardPosition = new ScanBoardPosition();
            scanBoardPosition.ScanBdIndex = SystemAddress.SCANBOARD_BROADCAST_ADDRESS;
            // One broadcast write is sent per port of every sender group, keyed by port name. Only
            // the last port of a group uses the "Complete" tag. The busy check waits only after
            // the very last port of the last group.
            for (int i = 0; i < screenPortInfos.Count; i++)
            {
                List<ScreenPortAddrInfo> screenPortAddrInfos = screenPortInfos.Values.ElementAt(i);
                int portCount = screenPortAddrInfos.Count;
                for (int j = 0; j < portCount; j++)
                {
                    // For example, with two groups of 3 and 2 ports, the Complete tag goes on j =
                    // 2 of group 0 and j = 1 of group 1. Only that final write is followed by the
                    // idle wait.
                    bool IsSendBroad = j == portCount - 1;
                    bool IsComplete = IsSendBroad && i == screenPortInfos.Count - 1;
                    scanBoardPosition.SenderIndex = screenPortAddrInfos[j].SenderIndex;
                    scanBoardPosition.PortIndex = screenPortAddrInfos[j].PortIndex;
                    res = CommonMarsTransportOperate.CommonSendCommand(_serverProxy, screenPortInfos.Keys.ElementAt(i), DeviceTypes.Scanner,
                       scanBoardPosition, flashAddr, IsSendBroad ?
                        tagCorrectionCtrl.SaveCoefsToFlash_Module_Complete : tagCorrectionCtrl.SaveCoefsToFlash_Module, data);
                    if (!res)
                    {
                        SystemLogCtrl.Info(string.Format("校正系数写入灯板flash：写入指令失败({0}-{1}-{2})！", screenPortAddrInfos[j].SenderIndex.ToString(), screenPortAddrInfos[j].PortIndex.ToString(), SystemAddress.SCANBOARD_BROADCAST_ADDRESS.ToString()));
                        // The first failed write ends the whole save, and the remaining ports are
                        // not written.
                        return false;
                    }
                    if (IsComplete)
                    {
                        res = CheckScannerIsFree(new ScanBoardPosition() { SenderIndex = screenPortAddrInfos[j].SenderIndex, PortIndex = screenPortAddrInfos[j].PortIndex, ScanBdIndex = screenPortAddrInfos[j].MaxConnectIndex }, screenPortInfos.Keys.ElementAt(i));
                    }
                }
            }
            return res;
        }

        private bool CheckScannerIsFree(ScanBoardPosition scanBoardPosition)
        {
            return CheckScannerIsFree(scanBoardPosition, _selectedPortName);
        }

        private bool CheckScannerIsFree(ScanBoardPosition scanBoardPosition, string portName)
        {
            ResultData res = CommonMarsTransportOperate.CheckScannerIsFree(_serverProxy, portName, (byte)scanBoardPosition.SenderIndex,
                                                                          (byte)scanBoardPosition.PortIndex, scanBoardPosition.ScanBdIndex,
                                                                          300 * 1000, 1000, UPLOAD_TIME);
            if (res.ReplyPackageResult == Nova.Lct.Framework.Common.ReplyPackageResult.Success)
            {
                Thread.Sleep(500);
                return true;
            }
            else
            {
                SystemLogCtrl.Info(string.Format("校正系数写入灯板flash：轮训接收卡忙碌({0}-{1}-{2})！", scanBoardPosition.SenderIndex.ToString(), scanBoardPosition.PortIndex.ToString(), scanBoardPosition.ScanBdIndex.ToString()));
                return false;
            }
        }

        void OnGetDeviceStatusEvent(object sender, DeviceStatusEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            string temp = string.Empty;
            temp = RecvInfo + "GetDeviceStatus" + ChangeCommuResultToString(args.EventRes);
            UpdateRecv(temp);
            List<DeviceStatu> deviceStatus = new List<DeviceStatu>();
            if (_serverProxy != null)
            {
                foreach (var newPort in _serverProxy.EquipmentTable)
                {
                    if (!equipmentTable.Keys.Contains(newPort.Key))
                    {
                        deviceStatus.Add(new DeviceStatu() { PortName = newPort.Key, Status = 0 });
                    }
                }
                foreach (var oldPort in equipmentTable)
                {
                    if (!_serverProxy.EquipmentTable.Keys.Contains(oldPort.Key))
                    {
                        deviceStatus.Add(new DeviceStatu() { PortName = oldPort.Key, Status = 1 });
                    }
                }
                // The snapshot is replaced only after both differences are taken. The next request
                // then reports only changes since this one. When _serverProxy is null the snapshot
                // stays and the reply is an empty list.
                equipmentTable = _serverProxy.EquipmentTable;
            }
            temp = ResponseInfo + "GetDeviceStatus" + ChangeCommuResultToString(args.EventRes);
            UpdateRecv(temp);
            _CorrectionTransactor.ReturnResultForMultiLayer(args.EventRes, JsonConvert.SerializeObject(deviceStatus), recvRequestEventArgs);
        }

        void _CorrectionTransactor_IsSupportFlashEvent(object sender, GetIsSupportModuleFlashEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            string temp = string.Empty;
            temp = RecvInfo + "GetIsSupportModuleFlashEvent" + ChangeCommuResultToString(args.EventRes);
            UpdateRecv(temp);
            string result = string.Empty;
            // Errors from any earlier check are cleared, so the reply reflects only this request.
            _errorScanInfo.Clear();
            ScanBoardPosition curScreenScan = GetCurScreenScan(_screenOperationMode);
            temp = string.Format("ScanBoardPosition: {0}-{1}-{2}", curScreenScan.SenderIndex, curScreenScan.PortIndex, curScreenScan.ScanBdIndex);
            UpdateRecv(temp);
            if (!SetHWWriteFlash(curScreenScan))
            {
                AddErrorScanInfo(curScreenScan, FlashCheckErrorType.SendCommandFailed, 0, 0, 0, 0);
                args.EventRes = ReplyPackageResult.Failure;
                SystemLogCtrl.Info("下发指令失败！ ");
            }
            else
            {
                // Give the receiver card time to start the flash check before polling whether it
                // is busy. A busy result marks the reply as failed, but the topology is still
                // read.
                CustomTransform.Delay(1000, WaitTime / 50);
                ResultData res = CorrectionGlobal.CheckScannerIsFree(_serverProxy, _selectedPortName, (byte)curScreenScan.SenderIndex,
                    (byte)curScreenScan.PortIndex, (ushort)curScreenScan.ScanBdIndex, 10 * 1000, 500, 20);
                if (res.ReplyPackageResult != Nova.Lct.Framework.Common.ReplyPackageResult.Success)
                {
                    args.EventRes = ReplyPackageResult.Failure;
                    SystemLogCtrl.Info("接收卡忙碌 ");
                }
                byte[] data = ReceiveFlashTopology((int)AddressMapping.LightPlankFlashTopologyAddr,
                    AddressMapping.LightPlankFlashTopologyOccupancy, tagCorrectionCtrl.RecLightPlankFlashTopology, curScreenScan);
                if (data != null)
                {
                    _dicFlashTop = AnayTopology(data);
                    if (_dicFlashTop == null || _dicFlashTop.Count == 0)
                    {
                        AddErrorScanInfo(curScreenScan, FlashCheckErrorType.CoordinationFailureInTwoRelatedFlashes, 0, 0, 0, 0);
                    }
                    // The length depends on _flashRows and _flashCols, which AnayTopology sets
                    // from the topology header just read. The topology therefore has to be read
                    // before this block.
                    byte[] checkModuleFlashResultInfo = ReceiveFlashTopology(FlashCheck, 
                        _flashRows * _flashCols * 4, tagCorrectionCtrl.RecLightPlankFlashCheck, curScreenScan);
                   
                    if (ParseCheckModuleFlashResult(checkModuleFlashResultInfo, _flashRows, out flashCheckResultInfos))
                    {
                        if (_dicFlashTop != null && _dicFlashTop.Count > 0)
                        {
                            IsCheckHWFlash(curScreenScan);
                        }
                        LogDisplay(_errorScanInfo);
                        // The reply is "1" only when no error of any kind was collected, and "0"
                        // otherwise.
                        result = Convert.ToInt32(_errorScanInfo.Count == 0).ToString();
                    }
                    else
                    {
                        args.EventRes = ReplyPackageResult.Failure;
                    }
                }
                else
                {
                    args.EventRes = ReplyPackageResult.Failure;
                }
            }
            temp = ResponseInfo + "GetIsSupportModuleFlashEvent" + ChangeCommuResultToString(args.EventRes);
            UpdateRecv(temp);
            _CorrectionTransactor.ReturnResultForMultiLayer(args.EventRes, result, recvRequestEventArgs);
        }
#endif

        private ScanBoardPosition GetCurScreenScan(ScreenOperationMode mode)
        {
            ScanBoardPosition curScreenScan = new ScanBoardPosition();
            ILEDDisplayInfo tmpScreenInfo = LEDDisplayInfoList[_currentScreenIndex];
            if (mode == ScreenOperationMode.MultiLayerMode)
            {
                // In multi-layer mode the first LED display of the first layer of the physical
                // screen is used instead of the logical screen entry.
                tmpScreenInfo = _phyDisplayInfoList[_currentScreenIndex].LedInfoDic.Values.ElementAt(0)[0];
            }
            
            SyveTra.GigabitSystem.PollingScannerRegister.PollingScannerRegisterAccessor.PackInfo scanPack =
                CorrectionGlobal.GetAliveScan(_serverProxy, _selectedPortName, tmpScreenInfo);
            // The board reported as alive by polling is preferred. The first scan board in the
            // display's list is used only when polling finds none.
            if (scanPack != null)
            {
                curScreenScan.SenderIndex = scanPack.Sender;
                curScreenScan.PortIndex = scanPack.Port;
                curScreenScan.ScanBdIndex = scanPack.Scanner;
            }
            else
            {
                ScanBoardRegionInfo scanBoardRegionInfo;
                tmpScreenInfo.GetFirstScanBoardInList(out scanBoardRegionInfo);
                curScreenScan.SenderIndex = scanBoardRegionInfo.SenderIndex;
                curScreenScan.PortIndex = scanBoardRegionInfo.PortIndex;
                curScreenScan.ScanBdIndex = scanBoardRegionInfo.ConnectIndex;
            }
            return curScreenScan;
        }

        private bool SetHWWriteFlash(ScanBoardPosition scanBoardPosition)
        {
            return CorrectionGlobal.CommonSendCommand(_serverProxy,
                 _selectedPortName, DeviceTypes.Scanner,
               (byte)scanBoardPosition.SenderIndex, (byte)scanBoardPosition.PortIndex,
               (ushort)scanBoardPosition.ScanBdIndex, WriteFlash,
               tagCorrectionCtrl.SendFlashCheck, new byte[] { 0x04 });
        }

        private byte[] ReceiveFlashTopology(int addr, int len, string tag, ScanBoardPosition scanBoardPosition)
        {
            return CorrectionGlobal.CommonReceiveCommand(_serverProxy, _selectedPortName, (byte)scanBoardPosition.SenderIndex,
                (byte)scanBoardPosition.PortIndex, (ushort)scanBoardPosition.ScanBdIndex, addr, tag, len);
        }

        private Dictionary<string, FlashTopologyAndMeaasge> AnayTopology(byte[] data)
        {
            Dictionary<string, FlashTopologyAndMeaasge> flashTopology = new Dictionary<string, FlashTopologyAndMeaasge>();
            if (data == null)
            {
                return flashTopology;
            }
            _flashRows = data[2];
            _flashCols = data[3];
            // Records are parsed only when the first two bytes match these markers. Otherwise an
            // empty dictionary is returned, and the caller records this as a coordination error
            // between the two flashes.
            if ((data[0] == 0x02) && (data[1] == 0x05))
            {
                FlashTopologyAndMeaasge tmpFlash = new FlashTopologyAndMeaasge();
                // Entries are read column by column. Row counts up to _flashRows and then wraps to
                // the next column. For example, with _flashRows = 2 and _flashCols = 3, i = 1..6
                // gives keys 0-0, 1-0, 0-1, 1-1, 0-2, 1-2.
                for (int i = 1, column = 0, row = -1; i <= _flashRows * _flashCols; i++)
                {
                    if (i > 1 && (i - 1) % _flashRows == 0)//以排的方式查询 需要偏移量
                    {
                        row = -1;
                        column++;
                    }
                    row++;
                    // Each flash takes a 16-byte record, and record i starts at byte 16 * i.
                    // Record 0 is the header that holds the markers and the row and column counts.
                    // The multi-byte fields are little-endian, so bytes 0x20, 0x01 at +5/+6 give a
                    // StartX of 0x0120 = 288.
                    tmpFlash.ThisFlashExist = (data[16 * i] == 0x05);//Flash是否存在
                    tmpFlash.SerialNumOfThisBus = data[16 * i + 2];//该Flash所在总线流水号
                    tmpFlash.TotalFlashCascadedOnThisBus = data[16 * i + 3];//该总线上Flash的总个数
                    tmpFlash.FlashSerialNumOnThisBus = data[16 * i + 4];//该Flash在总线上的流水号
                    tmpFlash.StartXOfThisFlash = (data[16 * i + 6] << 8) + data[16 * i + 5];//本Flash所占像素点范围，列-行
                    tmpFlash.StartYOfThisFlash = (data[16 * i + 8] << 8) + data[16 * i + 7];//本Flash所占像素点范围，列-行
                    tmpFlash.PixelColsOfThisFlash = (data[16 * i + 10] << 8) + data[16 * i + 9];//本Flash所占像素点范围，列-行
                    tmpFlash.PixelRowsOfThisFlash = (data[16 * i + 12] << 8) + data[16 * i + 11];//本Flash所占像素点范围，列-行

                    // tmpFlash is reused for every entry, so each entry is added as a clone.
                    // Adding the same object would leave every key pointing at the last record
                    // read.
                    flashTopology.Add(row.ToString() + "-" + column.ToString(), (FlashTopologyAndMeaasge)tmpFlash.Clone());
                }
            }
            return flashTopology;
        }

        public void AddErrorScanInfo(ScanBoardPosition scanBoardPosition, FlashCheckErrorType errorType, int startX, int startY, int width, int height)
        {
            ErrorFlashCoefScannerInfo info = new ErrorFlashCoefScannerInfo();

            // Indices are stored 1-based for display. The pixel range arguments are accepted but
            // not stored here.
            info.SenderIndex = scanBoardPosition.SenderIndex + 1;
            info.PortIndex = scanBoardPosition.PortIndex + 1;
            info.ScannerIndex = scanBoardPosition.ScanBdIndex + 1;
            info.ErrorType = errorType;

            _errorScanInfo.Add(info);
        }

#if UC_ONLINECORRECTION_COPY // repeats members that UC_OnLineCorrection.FlashErase.cs holds fuller
        public bool ParseCheckModuleFlashResult(byte[] bLightPlankFlashCheck, int rows, out List<FlashCheckResultInfo> flashCheckResultInfos)
        {
            flashCheckResultInfos = new List<FlashCheckResultInfo>();
            if (bLightPlankFlashCheck == null || bLightPlankFlashCheck.Length == 0)
            {
                return false;
            }
            // Each check result is 4 bytes: result, module type, then a little-endian check code.
            // Like the topology, this walk wraps after `rows` entries. Here the running counter
            // named column holds the row, so FlashRow and FlashCol are set crosswise to produce
            // the same "row-column" keys as AnayTopology.
            for (int i = 0, column = 0, row = 0; i < bLightPlankFlashCheck.Length; i += 4)
            {
                if (column == rows)
                {
                    column = 0;
                    row++;
                }
                FlashCheckResultInfo flashCheckResultInfo = new FlashCheckResultInfo();
                flashCheckResultInfo.FlashCol = row;
                flashCheckResultInfo.FlashRow = column;
                flashCheckResultInfo.FlashCheckResult = bLightPlankFlashCheck[i];//检测结果
                flashCheckResultInfo.FlashType = bLightPlankFlashCheck[i + 1];//灯板类型
                flashCheckResultInfo.CheckCodeValue = (ushort)((bLightPlankFlashCheck[i + 3] << 8) + bLightPlankFlashCheck[i + 2]);//检测码值，用于升级出厂值
                flashCheckResultInfos.Add(flashCheckResultInfo);
                column++;

            }
            return true;
        }
#endif

        private void IsCheckHWFlash(ScanBoardPosition scanBoardPosition)
        {
            foreach (FlashCheckResultInfo item in flashCheckResultInfos)
            {
                // The key is built the same way as in AnayTopology. A check result with no
                // matching topology entry throws KeyNotFoundException.
                FlashTopologyAndMeaasge flashTopo = _dicFlashTop[item.FlashRow.ToString() + "-" + item.FlashCol.ToString()];
                // A flash that is present must report 0x05, and an absent position must report 3.
                // Any other combination records one error and stops the scan, so at most one flash
                // error is added per check.
                if ((flashTopo.ThisFlashExist && item.FlashCheckResult != 0x05) ||
                    ((!flashTopo.ThisFlashExist) && (item.FlashCheckResult != 3)))
                {
                    AddErrorScanInfo(scanBoardPosition, FlashCheckErrorType.FlashTopologyError, flashTopo.StartXOfThisFlash, flashTopo.StartYOfThisFlash,
                        flashTopo.PixelColsOfThisFlash, flashTopo.PixelRowsOfThisFlash);
                    return;
                }
            }
        }
        private void LogDisplay(List<ErrorFlashCoefScannerInfo> _errorScanInfo)
        {
            if (_errorScanInfo != null && _errorScanInfo.Count != 0)
            {
                for (int i = 0; i < _errorScanInfo.Count; i++)
                {
                    string result = string.Format("Result: {0}-{1}-{2}-{3}", _errorScanInfo[i].SenderIndex, _errorScanInfo[i].PortIndex,
                        _errorScanInfo[i].ScannerIndex, _errorScanInfo[i].ErrorType);
                    UpdateRecv(result);
                }
            }
        }


    }
}
