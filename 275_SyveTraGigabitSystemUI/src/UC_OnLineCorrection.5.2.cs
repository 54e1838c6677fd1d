/*
 * Handles the correction transactor's requests for the online-correction control. It answers
 * queries such as module topology, flash support, the function list, device type, wait time and
 * COM port. It also switches correction mode on senders and scan boards, shows text on screen, and
 * relays passthrough reads and writes to scan boards through _serverProxy. The handlers share the
 * control's state: _screenOperationMode, _currentScreenIndex, _ledDisplayList, _selectedPortName
 * and _serverProxy. Passthrough and coefficient-upload results return to the transactor from
 * completion callbacks. Handlers that touch forms first marshal onto the UI thread with Invoke or
 * BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
namespace SyveTra.GigabitSystem.UI
{
    using System.IO;
    using SyveTra.GigabitSystem.DataClass;
    using Nova.Equipment.Protocol.TGProtocol;
    using Nova.Message.Common;
    using Nova.Windows.Forms;
    using System.Threading;
    using Nova.IO.Port;
    using System.Xml;
    using SyveTra.CorrectionProtocol;
    using Nova.Control;
    using SyveTra.Correction;
    using SyveTra.GigabitSystem.Log;
    using Nova.SiteManager;
    using Newtonsoft.Json;

    public partial class UC_OnLineCorrection : UC_CorrectionUIBase
    {
        #region 接口联调

        /// <summary>
        /// 获取模组拓扑图信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <param name="recvRequestEventArgs"></param>
        private void _CorrectionTransactor_GetModuleTopologyInfoEvent(object sender, GetModuleTopologyInfoEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {          
            // Logs the request's arrival with its incoming result code before any topology is
            // gathered, so the log shows the request even if reading boards later throws.
            string recvInfo = RecvInfo + " GetModuleTopologyInfoEvent " + ChangeCommuResultToString(args.EventRes);
            UpdateRecv(recvInfo);
            // One list collects the modules of every scanner read. In combined mode it gathers all
            // screens of all physical displays into a single reply. In any mode other than Single
            // or Comb it stays empty.
            List<ModuleTopologyInfo> moduleTopologyInfos = new List<ModuleTopologyInfo>();
            if (_screenOperationMode == ScreenOperationMode.Single)
            {
                // Demo mode returns six fixed 120x90 modules laid out in two columns (x 0 and 120)
                // and three rows (y 0, 90 and 180). Together they cover a 240x270 area, so the
                // reply can be tested without hardware.
                if (SyveTra.LctCommon.Global.IsDemoMode)
                {
                    ModuleTopologyInfo info = new ModuleTopologyInfo();                    
                    info.id = "111";
                    info.x = 0;
                    info.y = 0;
                    info.width = 120;
                    info.height = 90;
                    moduleTopologyInfos.Add(info);

                    info = new ModuleTopologyInfo();
                    info.id = "222";
                    info.x = 120;
                    info.y = 0;
                    info.width = 120;
                    info.height = 90;
                    moduleTopologyInfos.Add(info);

                    info = new ModuleTopologyInfo();
                    info.id = "333";
                    info.x = 0;
                    info.y = 90;
                    info.width = 120;
                    info.height = 90;
                    moduleTopologyInfos.Add(info);

                    info = new ModuleTopologyInfo();
                    info.id = "444";
                    info.x = 120;
                    info.y = 90;
                    info.width = 120;
                    info.height = 90;
                    moduleTopologyInfos.Add(info);

                    info = new ModuleTopologyInfo();
                    info.id = "555";
                    info.x = 0;
                    info.y = 180;
                    info.width = 120;
                    info.height = 90;
                    moduleTopologyInfos.Add(info);

                    info = new ModuleTopologyInfo();
                    info.id = "666";
                    info.x = 120;
                    info.y = 180;
                    info.width = 120;
                    info.height = 90;
                    moduleTopologyInfos.Add(info);
                }
                else
                {
                    List<ScanBoardRegionInfo> scannerRegionList;
                    // Fills scannerRegionList with the scan-board regions of the current screen
                    // only, chosen by _currentScreenIndex.
                    CorrectionGlobal.GetOneScreenScanners(_ledDisplayList[_currentScreenIndex], out scannerRegionList);
                    
                    // A module-topology read command goes out on the selected port before the
                    // per-board reads in GetModuleTopo.
                    CorrectionGlobal.SendGetModuleTopologyInfoReadCmd(_serverProxy, _selectedPortName);
                    GetModuleTopo(scannerRegionList, ref moduleTopologyInfos);
                    
                }
            }
            else if (_screenOperationMode == ScreenOperationMode.Comb) //多屏模式
            {
                // Combined mode walks every physical display and every LED screen in it, not just
                // the one at _currentScreenIndex.
                foreach (var phyDisplayInfo in _phyDisplayInfoList)
                {

                    foreach (var screenInfo in phyDisplayInfo.ScreenCombineInfo.LedScreenInfoList)
                    {
                        int index = screenInfo.ScreenIndex;
                        // The screen's position in the port's configured index list selects the
                        // entry at the same position in LedInfoDic for that port. For example, if
                        // the list for COM3 is [2, 5] and ScreenIndex is 5, mycount is 1 and the
                        // second display info under COM3 is used.
                        int mycount = phyDisplayInfo.CurConfigLedInfoIndexDic[screenInfo.CommPortName].FindIndex(item => item == index);
                        ILEDDisplayInfo ledDisplayInfo = phyDisplayInfo.LedInfoDic[screenInfo.CommPortName][mycount];
                        List<ScanBoardRegionInfo> scannerRegionList;
                        CorrectionGlobal.GetOneScreenScanners(ledDisplayInfo, out scannerRegionList);
                        GetModuleTopo(scannerRegionList, ref moduleTopologyInfos);
                    }
                }
            }
            // Echoes each module's id, position and size to the log so the reply can be checked by
            // eye.
            for (int i = 0; i < moduleTopologyInfos.Count; i++)
            {
                ModuleTopologyInfo info = moduleTopologyInfos[i];
               recvInfo = String.Format("模组id-{0},x-{1},y-{2},weight-{3},height-{4}", info.id, info.x, info.y, info.width, info.height);
                UpdateRecv(recvInfo);
            }
            // The collected list becomes the reply payload; an empty list serializes to "[]".
            args.resultJsonStr = JsonConvert.SerializeObject(moduleTopologyInfos);
            recvInfo = ResponseInfo + "GetModuleTopologyInfoEvent" + ChangeCommuResultToString(args.EventRes);
            UpdateRecv(recvInfo);

            // The reply carries args.EventRes as it arrived, because nothing in this handler
            // changes it.
            _CorrectionTransactor.ReturnResultForNewCorrectionInterface(args.EventRes, args.resultJsonStr, SyveTra.CorrectionProtocol.LCTCommands.GetModuleTopologyInfo);
        }



        /// <summary>
        /// For each scan-board region it first reads the board's properties, then passes them with
        /// the region's sender, port and connect indices to read that board's modules.
        /// ReadOneScanBoardData must come first because its result feeds the topology read. Modules
        /// are appended in region order, so the caller's list grows across calls.
        /// </summary>
        private void GetModuleTopo(List<ScanBoardRegionInfo> scanList, ref List<ModuleTopologyInfo> moduleTopologyInfoList)
        {
            for (int i = 0; i < scanList.Count; i++)
            {
                ScanBoardRegionInfo scannerRegion = scanList[i];
                ScanBoardProperty scannerInfo = CorrectionGlobal.ReadOneScanBoardData(_serverProxy, _selectedPortName, scannerRegion);

                moduleTopologyInfoList.AddRange(
                    CorrectionGlobal.ReadOneScanBoardModuleTopologyInfo(
                    _serverProxy, _selectedPortName, scannerRegion.SenderIndex, scannerRegion.PortIndex, scannerRegion.ConnectIndex, scannerInfo));
            }
        }


        /// <summary>
        /// 获取是否支持写FLASH功能配置是否成功通道号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <param name="recvRequestEventArgs"></param>
        private void _CorrectionTransactor_GetIsModuleFlashSupportEvent(object sender, GetIsModuleFlashSupportEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            // Support is worked out only in single-screen mode; in any other mode
            // args.isSupportStr is returned as received.
            if (_screenOperationMode == ScreenOperationMode.Single)
            {
                List<ScanBoardRegionInfo> scannerRegionList;
                CorrectionGlobal.GetOneScreenScanners(_ledDisplayList[_currentScreenIndex], out scannerRegionList);
                // Only the first scan-board region of the current screen is read, so the region
                // list must not be empty here.
                ScanBoardRegionInfo scannerRegion = scannerRegionList[0];
                ScanBoardProperty scannerInfo = CorrectionGlobal.ReadOneScanBoardData(_serverProxy, _selectedPortName, scannerRegion);
                // Support stays true only if every flash position in the board's topology reports
                // ThisFlashExist. The loop stops at the first missing one, and a topology with no
                // entries leaves it true.
                bool modelflashSupport = true;
                for (int i = 0; i < scannerInfo.FlashPTopology.FlashTopologyAndMeaasges.Count; i++)
                {
                    if (!scannerInfo.FlashPTopology.FlashTopologyAndMeaasges[i].ThisFlashExist)
                    {
                        modelflashSupport = false;
                        break;
                    }
                }
                // The flag travels as text, so the receiver gets "True" or "False" from
                // bool.ToString.
                args.isSupportStr = modelflashSupport.ToString();

            }
            _CorrectionTransactor.ReturnResultForNewCorrectionInterface(args.EventRes, args.isSupportStr, SyveTra.CorrectionProtocol.LCTCommands.GetIsModuleFlashSupport);
        }
        /// <summary>
        /// 获取配置信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _CorrectionTransactor_GetCorrectionConfigEvent(object sender, GetCorrectionConfigEventArgs e)
        {
            // When the product function file exists, its FunctionList node is converted to JSON
            // for the reply. Otherwise the reply is an empty string and the absence is logged.
            if (File.Exists(PRODUCT_FUNCTIONCONFIG))
            {
                ProtocolDatagramCodec pdc = new ProtocolDatagramCodec();
                XmlDocument document = new XmlDocument();
                // With XmlResolver set to null, Load does not fetch external resources such as
                // DTDs referenced by the file.
                document.XmlResolver = null;
                document.Load(PRODUCT_FUNCTIONCONFIG);
                // The path is taken from the document node, so it matches only a root element
                // named FunctionList.
                XmlNode productConfigNodeTmp = document.SelectSingleNode("FunctionList");

                e.FunctionString = pdc.GetJsonSerialization(productConfigNodeTmp, true);                
            }
            else
            {
                e.FunctionString = "";
                SystemLogCtrl.Info($"{PRODUCT_FUNCTIONCONFIG}功能列表文件不存在");
            }
        }

        private void CorrectionTransactor_SetCorrectionModeSwitchEvent(object sender, SetCorrectionModeEventArgs e)
        {
            // Builds the set of COM ports to address. In combined mode these are the ports used by
            // the current physical display's screens; otherwise only the selected port is used.
            List<string> comList = new List<string>();
            if (_screenOperationMode == ScreenOperationMode.Comb)
            {
                if (PhyDisplayInfoList[_currentScreenIndex].ScreenCombineInfo != null)
                {
                    // Grouping on CommPortName and taking the keys removes duplicates in
                    // first-seen order. For example, screens on COM3, COM3 and COM4 give [COM3,
                    // COM4].
                    comList = PhyDisplayInfoList[_currentScreenIndex].ScreenCombineInfo.LedScreenInfoList.GroupBy(item => new { item.CommPortName }).Select(x => x.Key.CommPortName).ToList();
                }
            }
            else
            {
                comList.Add(_selectedPortName);
            }
            SystemLogCtrl.Info($"comlist.count:{comList.Count}");
            foreach (var com in comList)
            {
                // The sender-side command goes out when the device type is Sender or Both. IsOpen
                // picks between the open and close log texts.
                if (e.Devicetype == SyveTra.CorrectionProtocol.DeviceType.Sender || e.Devicetype == SyveTra.CorrectionProtocol.DeviceType.Both)
                {
                    PackageRequestWriteData request = TGProtocolParser.SetSenderConrectionMode(com, (byte) 0xff,
                                                                                                CommandTimeOut
                                                                                                    .SENDER_SIMPLYCOMMAND_TIMEOUT,
                                                                                                "SetSenderCorrectionMode",
                                                                                                e.IsOpen);
                    _serverProxy.SendRequestWriteData(request);
                    string info = "";
                    if (e.IsOpen)
                    {
                        info = Frm_CorrectionConfig.GetLanguageInfo("SetSenderCorrectionMode")+
                              Frm_CorrectionConfig.GetLanguageInfo("CorrectionOpen");
                    }
                    else
                    {
                        info = Frm_CorrectionConfig.GetLanguageInfo("SetSenderCorrectionMode") + 
                            Frm_CorrectionConfig.GetLanguageInfo("CorrectionClose");
                    }
                    UpdateRecv(info);
                }
                // The scan-board side is handled when the device type is Scan or Both, through the
                // shared commonMethod_SetCorrectionModeEvent.
                if (e.Devicetype == SyveTra.CorrectionProtocol.DeviceType.Scan || e.Devicetype == SyveTra.CorrectionProtocol.DeviceType.Both)
                {
                    bool updateEnd = false;
                    // updateEnd is true only for the last port in comList, so the scan-side method
                    // can tell which call is the final one. The ports are distinct, so exactly one
                    // call gets true.
                    if (com == comList.Last())
                    {
                        updateEnd = true;
                    }
                    commonMethod_SetCorrectionModeEvent(updateEnd, com, 0xFF, 0xFF, "SetScanCorrectionMode", e.IsOpen);
                }
            }
            // After a short delay following the last command, Success is reported without any
            // request outcome being inspected here.
            CustomTransform.Delay(50, 10);
            e.EventRes = ReplyPackageResult.Success;
        }
       
        /// <summary>
        /// 获取等待时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void _CorrectionTransactor_GetDeviceWaitTimeEvent(object sender, GetDeviceWaitTimeEventArgs args)
        {
                // WaitTime is filled only when the incoming request was parsed successfully;
                // otherwise args are left as received.
                if (args.EventRes == ReplyPackageResult.Success)
                    args.WaitTime = WaitTime;
        }


        private void OnCorrectionTransactor_GetDeviceTypeEvent(object sender, GetDeviceTypeEventArgs args)
        {
                // Only single-screen mode with a proxy and a known selected port gets a real
                // answer. The device is asynchronous when the hardware table marks its module ID
                // as asynchronous and the ID does not map to a TU device. Every other case is
                // Unknown.
                if (args.EventRes == ReplyPackageResult.Success)
                {
                    if (_screenOperationMode == ScreenOperationMode.Single)
                    {
                        if (_serverProxy != null && !string.IsNullOrEmpty(SelectedPortName) && _serverProxy.EquipmentTable.ContainsKey(SelectedPortName))
                        {
                            bool isAsynchronousDev = HardwareInfo.HardwareInfoList.IsAsynchronous((int)_serverProxy.EquipmentTable[SelectedPortName].ModuleID)
                                && !CustomTransform.IsTUDevice(CustomTransform.ModelIdToNSCarType((int)_serverProxy.EquipmentTable[SelectedPortName].ModuleID));
                            args.ConType = isAsynchronousDev ? DeviceConnectionType.AsyncModle : DeviceConnectionType.ChronousModle;
                        }
                        else
                        {
                            args.ConType = DeviceConnectionType.Unknown;
                        }
                    }
                    else
                    {
                        args.ConType = DeviceConnectionType.Unknown;
                    }
                }
            // Logging runs even when EventRes is not Success, in which case ConType is logged as
            // it arrived.
            string info = string.Empty;
            switch (args.ConType)
            {
                case DeviceConnectionType.ChronousModle:
                    info = Frm_CorrectionConfig.GetLanguageInfo("DeviceType") + Frm_CorrectionConfig.GetLanguageInfo("Chronous");
                    break;
                case DeviceConnectionType.AsyncModle:
                     info = Frm_CorrectionConfig.GetLanguageInfo("DeviceType") + Frm_CorrectionConfig.GetLanguageInfo("Async");
                    break;
                default:
                     info = Frm_CorrectionConfig.GetLanguageInfo("DeviceType") + Frm_CorrectionConfig.GetLanguageInfo("Unknown");
                    break;
            };
           UpdateRecv(info);

        }

        /// <summary>
        /// 显示字库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _CorrectionTransactor_OnDisplayTextToScreenEvent(object sender, DisplayTextToScreenEventArgs e)
        {
            // Called from a worker thread, the handler re-posts itself with BeginInvoke and
            // returns at once. The form work then runs later on the UI thread.
            if (!this.InvokeRequired)
            {

                string recvInfo = RecvInfo + "SetDisplaySectionRGBByPixel" + ChangeCommuResultToString(e.EventRes);
                UpdateRecv(recvInfo);
                if (e.EventRes == ReplyPackageResult.Success)
                {
                    DisplayScreenTextInfo pack = e.ScreenTextInfo;
                    // Other screen outputs are hidden first so only the text form shows on the
                    // display.
                    SetOtherDisplayHide();
                    DisplayTextToScreen(pack);
                }
            }
            else
            {
                this.BeginInvoke(new MethodInvoker(delegate()
                {
                    _CorrectionTransactor_OnDisplayTextToScreenEvent(sender, e);
                }));
            }
        }
        /// <summary>
        /// 现实文字到屏幕
        /// </summary>
        /// <param name="info"></param>
        private void DisplayTextToScreen(DisplayScreenTextInfo info)
        {
            // The text form is placed and sized by StartX, StartY, Width and Height before its
            // text is set, so the text is laid out in the final bounds.
            _frmDisplayText.Location = new Point(info.StartX, info.StartY);
            _frmDisplayText.Width = info.Width;
            _frmDisplayText.Height = info.Height;
            _frmDisplayText.SetDisplaySectionText(info);

            // A ShowMode of 0 passes true to UpdateScreenFrm, and any other value passes false.
            if (info.ShowMode == 0)
            {
                _frmDisplayText.UpdateScreenFrm(true);
            }
            else
            {
                _frmDisplayText.UpdateScreenFrm(false);
            }
        }


        /// <summary>
        /// 切换显示文字内容到屏幕
        /// </summary>
        /// <param name="isshow"></param>
        private void SwitchDisplayTextScreen(bool isshow)
        {
            // Only hiding happens here; with isshow true nothing changes, and the text form is
            // shown only through DisplayTextToScreen.
            if (_frmDisplayText != null && _frmDisplayText.Visible)
            {
                if (!isshow)
                {
                    _frmDisplayText.Hide();
                }
            }
        }
        /// <summary>
        /// 设置隐藏内存,色度等其他显示
        /// </summary>
        private void SetOtherDisplayHide()
        {
            // Hides the display form if it is visible, then calls ShowScreenByScreenInfo with
            // false and black to switch off the other screen output.
            if (_frmDisplay != null && _frmDisplay.Visible == true)
            {
                _frmDisplay.Hide();
            }
            ShowScreenByScreenInfo(false, Color.Black, new ColorZoneInfo(), false);
        }

        /// <summary>
        /// 获取端口,项目用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnGetDisplayComPort(object sender, GetDisplayComPortEventArgs e)
        {
                if (e.EventRes == ReplyPackageResult.Success)
                {
                    // Combined mode, or a ScreenIndex above the screen count, yields
                    // ParameterError. Otherwise the reply is the currently selected port;
                    // ScreenIndex is not used to look up a port.
                    if (_screenOperationMode == ScreenOperationMode.Comb || e.ScreenIndex > _ledDisplayList.Count)
                    {
                        e.EventRes = ReplyPackageResult.ParameterError;
                    }                    
                    else
                        e.ComPort = _selectedPortName;
                }

        }

        /// <summary>
        /// 写透传数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnSendPassthroughData(object sender, PassthroughPackEventArgs e)
        {
            // Copies the passthrough fields into a scan-board write request. PackSN is passed as
            // the request's tag and CompletePassthrouhWriteData as its completion callback.
            string port = e.PassthroughPack.ComPort;
            byte senderIndex = e.PassthroughPack.SenderIndex;
            byte port_address = e.PassthroughPack.PortAddr;
            ushort scan_address = e.PassthroughPack.ScanAddr;
            uint register_address = e.PassthroughPack.RegisterAddr;
            byte[] data = e.PassthroughPack.Data;
            int length = e.PassthroughPack.DataLength;
            int timeout = e.PassthroughPack.TimeOut;
            string packSn = e.PassthroughPack.PackSN;
            PackageRequestWriteData request = TGProtocolParser.WriteCorrectionDataToScan(port, senderIndex, port_address,
                scan_address, register_address, timeout, packSn, false, data, length, null,
                new CompletePackageRequestEventHandler(CompletePassthrouhWriteData));
            // The pack rides along as UserToken so the completion callback can recover it and
            // report back on the same object.
            request.UserToken = e.PassthroughPack;
            _serverProxy.SendRequestWriteData(request);
        }


        void CompletePassthrouhWriteData(object sender, CompletePackageRequestEventArgs e)
        {
            // The pack is recovered from UserToken, and its PackSN is the tag expected on the
            // completed request.
            PackageRequestWriteData request = e.Request as PackageRequestWriteData;
            PassthroughPack pPack = request.UserToken as PassthroughPack;
            string tag = pPack.PackSN;
            // Success needs all three checks: PackResult ok, CommResult Success and AckCode 0. Any
            // other combination is logged and counts as a failure.
            if (e.Request.PackResult != PackageResults.ok || e.Request.CommResult != CommResults.Success || e.Request.AckCode != 0x00)
            {
                SystemLogCtrl.Info($"Error!!!e.Request.PackResult：{e.Request.PackResult}，e.Request.CommResult：{e.Request.CommResult}，e.Request.AckCode：{e.Request.AckCode}");
                // The transactor is notified only when the request tag equals the pack's PackSN; a
                // mismatched tag produces no notification.
                if (e.Request.Tag == tag)
                {
                    pPack.PassthroughRequestResult = PassthroughRequestResult.Failed;
                    _CorrectionTransactor.NotifyPassthroughData(pPack);
                }
            }
            else
            {
                if (e.Request.Tag == tag)
                {
                    pPack.PassthroughRequestResult = PassthroughRequestResult.Succeed;
                    _CorrectionTransactor.NotifyPassthroughData(pPack);
                }
            }
        }
        /// <summary>
        /// 读透传数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnReadPassthroughData(object sender, PassthroughPackEventArgs e)
        {
            string port = e.PassthroughPack.ComPort;
            byte senderIndex = e.PassthroughPack.SenderIndex;
            byte port_address = e.PassthroughPack.PortAddr;
            ushort scan_address = e.PassthroughPack.ScanAddr;
            uint register_address = e.PassthroughPack.RegisterAddr;
            int length = e.PassthroughPack.DataLength;
            string packSn = e.PassthroughPack.PackSN;
            int timeout = e.PassthroughPack.TimeOut;
            // Mirrors the write path. The read request asks for DataLength bytes at the register
            // address and carries the pack for CompletePassthrouhReadData.
            PackageRequestReadData request = TGProtocolParser.ReadCorrectionDataToScan(port, senderIndex, port_address,
                scan_address, register_address, length, timeout, packSn, null, new CompletePackageRequestEventHandler(CompletePassthrouhReadData));
            request.UserToken = e.PassthroughPack;
            _serverProxy.SendRequestReadData(request);
        }

        void CompletePassthrouhReadData(object sender, CompletePackageRequestEventArgs e)
        {
            PackageRequestReadData request = e.Request as PackageRequestReadData;
            PassthroughPack pPack = request.UserToken as PassthroughPack;
            string tag = pPack.PackSN;
            // Uses the same three-part success test as the write callback, and the same tag match
            // gates notification.
            if (e.Request.PackResult != PackageResults.ok || e.Request.CommResult != CommResults.Success || e.Request.AckCode != 0x00)
            {
                SystemLogCtrl.Info($"Error!!!e.Request.PackResult：{e.Request.PackResult}，e.Request.CommResult：{e.Request.CommResult}，e.Request.AckCode：{e.Request.AckCode}");
                if (e.Request.Tag == tag)
                {
                    pPack.PassthroughRequestResult = PassthroughRequestResult.Failed;
                    _CorrectionTransactor.NotifyPassthroughData(pPack);
                }
            }
            else
            {
                if (e.Request.Tag == tag)
                {
                    byte[] returnData = null;
                    int returnLength;
                    // On success the payload is parsed out of the request, and the pack's Data and
                    // DataLength are replaced with the returned bytes. If parsing fails, the pack
                    // is marked Failed and keeps its previous data.
                    if (!TGProtocolParser.ParseCorrectionData(request, out returnData, out returnLength))
                    {
                        pPack.PassthroughRequestResult = PassthroughRequestResult.Failed;
                    }
                    else
                    {
                        pPack.Data = returnData;
                        pPack.DataLength = returnLength;
                        pPack.PassthroughRequestResult = PassthroughRequestResult.Succeed;
                    }
                    _CorrectionTransactor.NotifyPassthroughData(pPack);
                }
            }
        }
        /// <summary>
        /// 上传系数完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DviUploader_CoefUploadCompleted(object sender, CoefUploadCompletedEventArgs e)
        {
            if (!this.InvokeRequired)
            {
                // Capability flags reported by the uploader are stored on the UI thread before the
                // result is handled.
                _isSupportNewHWCoefs = e.IsSupportNewHWCoefs;
                _isSupportCompressCoefs = e.IsSupportCompressCoefs;


                if (e.Result == CoefOperationResult.Succeed)
                {
                    // Success for any part other than the last returns early. Nothing is reported
                    // to the transactor and the end event is not raised.
                    if (!_isLastUpdateData)
                    {
                        return;
                    }
                    string info= Frm_CorrectionConfig.GetLanguageInfo("CofeLoadOK");
                    UpdateRecv(info);
                    _CorrectionTransactor.UploadCoefficientsResult(NetFreamResults.Succeed);

                }
                else
                {
                    // A failure sets _isUpdateDataError and maps the result: NoScreenInfo and
                    // SizeError become ScreenInfoError, and every other failure becomes
                    // DataAreLost.
                    _isUpdateDataError = true;
                    string info= Frm_CorrectionConfig.GetLanguageInfo("CofeLoadFail");
                    UpdateRecv(info);
                    NetFreamResults result = NetFreamResults.DataAreLost;
                    if (e.Result == CoefOperationResult.CommunicationError)
                        result = NetFreamResults.DataAreLost;
                    else if (e.Result == CoefOperationResult.NoScreenInfo || e.Result == CoefOperationResult.SizeError)
                    {
                        result = NetFreamResults.ScreenInfoError;
                    }
                    _CorrectionTransactor.UploadCoefficientsResult(result);


                }
                // The end event fires after the last part succeeds or after any failure.
                OnEndUploadCoefsEvent(this, EventArgs.Empty);


            }
            else
            {
                try
                {
                    // From a worker thread the handler re-enters itself through a blocking Invoke.
                    // Any exception raised while marshalling or handling is discarded.
                    var TLoadMessage = new DviUploader_CoefUploadCompletedDele(DviUploader_CoefUploadCompleted);
                    this.Invoke(TLoadMessage, new object[] { sender, e });
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 上传系数进程，发送给后台
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DviUploader_CoefUploadProcessing(object sender, CoefUploadProcessingEventArgs e)
        {
            // Each processing stage logs the screen index with its stage text; a stage not listed
            // logs an empty string.
            string recvInfo = string.Empty;
            if (e.CoefProcessingType == CoefProcessingType.KillScreen)
            {
                recvInfo = Frm_CorrectionConfig.GetLanguageInfo("ScreenText") + _currentScreenIndex.ToString() + Frm_CorrectionConfig.GetLanguageInfo("Kill");
            }            
            else if (e.CoefProcessingType == CoefProcessingType.Uploading)            
            {
                recvInfo = Frm_CorrectionConfig.GetLanguageInfo("ScreenText") + _currentScreenIndex.ToString() + Frm_CorrectionConfig.GetLanguageInfo("Coff");
            }            
            else if (e.CoefProcessingType == CoefProcessingType.ShowNormalScreen)
            {
                recvInfo = Frm_CorrectionConfig.GetLanguageInfo("ScreenText") + _currentScreenIndex.ToString() + Frm_CorrectionConfig.GetLanguageInfo("Display");
            }
            UpdateRecv(recvInfo);
        }
        /// <summary>
        /// 上传系数进度改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DviUploader_CoefUploadPercentChanged(object sender, CoefUploadPercentChangedEventArgs e)
        {

        }
        /// <summary>
        /// 串口发送数据给后台
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SerialPortUploader_CoefUploadCompleted(object sender, CoefUploadCompletedEventArgs e)
        {
            // The serial path stores the capability flags and signals _autoUploading before
            // reporting. It then reuses the DVI completion logic, so the same early return and
            // result mapping apply.
            _isSupportNewHWCoefs = e.IsSupportNewHWCoefs;
            _isSupportCompressCoefs = e.IsSupportCompressCoefs;
            _autoUploading.Set();
            DviUploader_CoefUploadCompleted(sender, e);
        }
        /// <summary>
        /// 串口发送进度改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SerUploader_CoefUploadPercentChanged(object sender, CoefUploadPercentChangedEventArgs e)
        {
            // Progress is forwarded to the DVI handler, whose body is empty, so progress changes
            // have no effect.
            DviUploader_CoefUploadPercentChanged(sender, e);
        }


        /// <summary>
        /// 获取本地IP集合
        /// </summary>
        /// <param name="ipList">本地IP地址集合</param>
        private void GetLocalIPCollection(out List<string> ipList)
        {
            // The out list is always created, and only IPv4 addresses of the local host are added;
            // IPv6 entries are skipped.
            ipList = new List<string>();
            IPAddress[] addressList = Dns.GetHostAddresses(Dns.GetHostName());
            foreach (IPAddress ipAddress in addressList)
            {
                if (ipAddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    ipList.Add(ipAddress.ToString());
                }
            }
        }

        #endregion

        private string ChangeCommuResultToString(ReplyPackageResult Res)
        {
            string info = "";
            if (Res == ReplyPackageResult.Success)
            {
                info = "成功!";
            }
            else if (Res == ReplyPackageResult.DataParsingFailure)
            {
                info = "失败: 数据不足或CRC校验错误!";
            }
            else if (Res == ReplyPackageResult.DataParsingFailure)
            {
                info = "失败: 文件CRC校验错误!";
            }
            else if (Res == ReplyPackageResult.Failed)
            {
                info = "失败: 硬件操作失败!";
            }
            else if (Res == ReplyPackageResult.Timeout)
            {
                info = "失败: 超时!";
            }
            else if (Res == ReplyPackageResult.ParameterError)
            {
                info = "失败: 屏幕信息错误!";
            }
            // The returned text is the language lookup keyed by the enum name. For example,
            // ReplyPackageResult.Timeout looks up "Timeout".
            info = Frm_CorrectionConfig.GetLanguageInfo(Res.ToString());
            return info;
        }
    }
}
