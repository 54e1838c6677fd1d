/*
 * Handles requests from the correction transactor and completion callbacks from the coefficient
 * uploaders for the online correction control. Transactor events query device facts (flash
 * support, connection type, COM port, wait time, function list), switch correction mode on senders
 * and scan boards, show text on the screen, and relay passthrough reads and writes to the server
 * proxy, with answers returned through _CorrectionTransactor. Coefficient upload runs in
 * WriteCoefficientCallBack, which walks the groups, flags the last one and starts the DVI or
 * serial uploader; on the serial path it blocks on _autoUploading until
 * SerialPortUploader_CoefUploadCompleted sets it. The loop and the completion handler share
 * _isLastUpdateData and _isUpdateDataError, so success is reported only for the last group and the
 * loop stops once an error is flagged. Work that touches forms is marshaled to the UI thread with
 * Invoke or BeginInvoke.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Nova.Control;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using SyveTra.Correction;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Correction;
using SyveTra.GigabitSystem.Log;
using Nova.Windows.Forms;
using System.IO;
using Nova.Message.Common;
using Nova.SiteManager;
#endregion

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    ///     联机校正界面。
    /// </summary>
    public partial class UC_OnLineCorrection : UC_CorrectionUIBase
    {
        #region Methods

        #region protected method



        /// <summary>
        /// 将扫描信息集合中的灯板拓扑读取出来。
        /// </summary>
        /// <param name="scanList">扫描板信息</param>
        /// <param name="moduleTopologyInfoList">灯板拓扑</param>
        private void GetModuleTopo(List<ScanBoardRegionInfo> scanList, ref List<ModuleTopologyInfo> moduleTopologyInfoList)
        {
            // Each region's scan board data is read first because the module topology read takes
            // it as input. Results from every board are appended to the caller's list, which is
            // not cleared here, so calling twice with the same list doubles its contents.
            for (int i = 0; i < scanList.Count; i++)
            {
                ScanBoardRegionInfo singleRegion = scanList[i];

                ScanBoardProperty currentScanBoardData = CorrectionGlobal.ReadOneScanBoardData(
                    _serverProxy, _selectedPortName, singleRegion);

                moduleTopologyInfoList.AddRange(CorrectionGlobal.ReadOneScanBoardModuleTopologyInfo(
                    _serverProxy, _selectedPortName, singleRegion.SenderIndex, singleRegion.PortIndex,
                    singleRegion.ConnectIndex, currentScanBoardData));
            }
        }

        /// <summary>
        /// 获得扫描卡灯板拓扑。
        /// </summary>
        /// <param name="selectedPortName">端口号</param>
        /// <param name="scanList">扫描板信息</param>
        /// <param name="ScannerModuleTopologyInfoList">灯板拓扑</param>
        /// <returns>true-成功，false-失败</returns>
        private bool GetModuleTopologyInfo(string selectedPortName, List<ScanBoardRegionInfo> scanList,
            ref List<ScannerModuleTopologyInfo> ScannerModuleTopologyInfoList)
        {
            // Builds one ScannerModuleTopologyInfo per scan region. Each entry copies the region's
            // indices, start position and size, and attaches that board's module topology. The
            // method stops at the first board with no topology. Any exception is logged and turned
            // into false.
            try
            {
                for (int i = 0; i < scanList.Count; i++)
                {
                    ScannerModuleTopologyInfo scannermoduletopologyinfo = new ScannerModuleTopologyInfo();

                    ScanBoardRegionInfo singleRegion = scanList[i];

                    ScanBoardProperty currentScanBoardData = CorrectionGlobal.ReadOneScanBoardData(
                     _serverProxy, selectedPortName, singleRegion);

                    scannermoduletopologyinfo.SelectedPortName = selectedPortName;
                    scannermoduletopologyinfo.SenderIndex = singleRegion.SenderIndex;
                    scannermoduletopologyinfo.PortIndex = singleRegion.PortIndex;
                    scannermoduletopologyinfo.ConnectIndex = singleRegion.ConnectIndex;
                    scannermoduletopologyinfo.StartX = singleRegion.X;
                    scannermoduletopologyinfo.StartY = singleRegion.Y;
                    scannermoduletopologyinfo.Width = singleRegion.Width;
                    scannermoduletopologyinfo.Height = singleRegion.Height;
                    scannermoduletopologyinfo.ModuleTopologyInfoList = CorrectionGlobal.ReadOneScanBoardModuleTopologyInfo(
                        _serverProxy, selectedPortName, singleRegion.SenderIndex, singleRegion.PortIndex,
                        singleRegion.ConnectIndex, currentScanBoardData);
                    // A null or empty topology counts as failure. Entries already added for
                    // earlier regions stay in the caller's list, so false can come with a partly
                    // filled list. For example, with three regions where the second fails, the
                    // list holds one entry.
                    if (scannermoduletopologyinfo.ModuleTopologyInfoList == null || scannermoduletopologyinfo.ModuleTopologyInfoList.Count == 0)
                    {
                        // The key combines port name, sender, port and connect index, so the log
                        // names the exact board that failed.
                        string key = CorrectionGlobal.GetKey(
                            selectedPortName, singleRegion.SenderIndex, singleRegion.PortIndex, singleRegion.ConnectIndex);
                        SystemLogCtrl.Error("UC_OnLineCorrection >> GetModuleTopologyInfo >> ：获取灯板拓扑失败!【" + key + "】");
                        return false;
                    }
                    // Entries are added only after the check, so every entry in the list carries a
                    // non-empty topology.
                    ScannerModuleTopologyInfoList.Add(scannermoduletopologyinfo);
                }
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("UC_OnLineCorrection >> GetModuleTopologyInfo >> 获取灯板拓扑异常：" + ex.Message);
                return false;
            }
        }

        #endregion

        #region 通信端口 事件通知

        //Returns the result of the operation.
        private void _CorrectionTransactor_GetIsModuleFlashSupportEvent(Object sender, GetIsModuleFlashSupportEventArgs args, RecvRequestEventArgs recvRequestEventArgs)
        {
            // Support is computed only in MODE_SCREENSEG mode. In other modes args.isSupportStr is
            // sent back unchanged.
            if (_screenOperationMode == ScreenOperationMode.MODE_SCREENSEG)
            {
                List<ScanBoardRegionInfo> scaninfolist;
                CorrectionGlobal.GetOneScreenScanners(_ledDisplayList[_currentScreenIndex], out scaninfolist);
                // Only the first scan board of the current screen is examined. An empty scanner
                // list would throw ArgumentOutOfRangeException here.
                ScanBoardRegionInfo scanregioninfo = scaninfolist[0];
                var scanboardinfo = CorrectionGlobal.ReadOneScanBoardData(_serverProxy, _selectedPortName, scanregioninfo);

                // Starts as true and turns false at the first flash entry that does not exist. An
                // empty flash list therefore yields "True", since bool.ToString gives "True" or
                // "False".
                bool bsupport = true;
                for (int i = 0; i < scanboardinfo.FlashPTopology.FlashTopologyAndMeaasges.Count; i++)
                {
                    if (!scanboardinfo.FlashPTopology.FlashTopologyAndMeaasges[i].ThisFlashExist)
                    {
                        bsupport = false;
                        break;
                    }
                }

                args.isSupportStr = bsupport.ToString();
            }

            // The reply goes out in every mode, tagged with the GetIsSupportNewDecoder command.
            _CorrectionTransactor.ReturnResultForNewCorrectionInterface(
                args.EventRes, args.isSupportStr, LCTCommands.GetIsSupportNewDecoder);
        }

        /// <summary>
        /// 获取校正配置 - 某些屏的某些功能无法设置（比如：由于双卡拼接导致不能单开某个程序，导致改组件无法进入）
        /// </summary>
        private void _CorrectionTransactor_GetCorrectionConfigEvent(object sender, GetCorrectionConfigEventArgs e)
        {
            // The FunctionList node of the product function XML is serialized to JSON for the
            // requester. A missing file yields an empty string plus an info log rather than an
            // error result.
            if (File.Exists(PRODUCT_FUNCTIONCONFIG))
            {
                ProtocolDatagramCodec codec = new SyveTra.CorrectionProtocol.ProtocolDatagramCodec();

                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.Load(PRODUCT_FUNCTIONCONFIG);
                System.Xml.XmlNode functionXmlNode = xmlDoc.SelectSingleNode("FunctionList");
                e.FunctionString = codec.GetJsonSerialization(functionXmlNode, true);
            }
            else
            {
                e.FunctionString = "";
                SystemLogCtrl.Info(string.Format("{0}功能列表文件不存在", PRODUCT_FUNCTIONCONFIG));
            }

        }

        /// <summary>
        /// 校正免测模式 -- 打开或关闭校正模式(发送卡或扫描板)
        /// </summary>
        private void CorrectionTransactor_SetCorrectionModeSwitchEvent(object sender, SetCorrectionModeEventArgs e)
        {

            // Collects the COM ports to address. In SuperDisplayBaseSet mode these are the
            // distinct ports of the current physical display's combined screens; otherwise the
            // list holds only the selected port.
            List<string> comlist = new List<string>();

            if (_screenOperationMode == ScreenOperationMode.SuperDisplayBaseSet)
            {
                // With no ScreenCombineInfo the list stays empty. The loop then does nothing, yet
                // the event still reports Success.
                if (PhyDisplayInfoList[_currentScreenIndex].ScreenCombineInfo != null)
                {
                    // Grouping by port name gives one entry per distinct port, in order of first
                    // appearance. For example, ports A, A, B become [A, B].
                    comlist = PhyDisplayInfoList[_currentScreenIndex].ScreenCombineInfo.LedScreenInfoList
                        .GroupBy(item => new { com = item.CommPortName })
                        .Select(x => x.Key.com).ToList();
                }
            }
            else
            {
                comlist.Add(_selectedPortName);
            }

            SystemLogCtrl.Info(string.Format("comlist.count:{0}", comlist.Count));

            foreach (string com in comlist)
            {
                #region 按成员设置发送方校正模式
                if (e.Devicetype == DeviceType.Sender || e.Devicetype == DeviceType.Both)
                {
                    // Both completion callbacks are null, so the outcome of this request is never
                    // checked. The text added below reports the requested state, not a confirmed
                    // one.
                    PackageRequestWriteData request = TGProtocolParser.SetSenderConrectionMode(
                        com,
                        255,
                        SyveTra.GigabitSystem.Common.CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        "SetSenderCorrectionMode",
                        e.IsOpen,
                        false,
                        null, null);

                    _serverProxy.SendRequestWriteData(request);

                    //update recv list
                    string recvs = "";
                    if (e.IsOpen)
                    {
                        recvs = Frm_CorrectionConfig.GetLanguageInfo("SetSenderCorrectionMode") + Frm_CorrectionConfig.GetLanguageInfo("CorrectionOpen");
                    }
                    else
                    {
                        recvs = Frm_CorrectionConfig.GetLanguageInfo("SetSenderCorrectionMode") + Frm_CorrectionConfig.GetLanguageInfo("CorrectionClose");
                    }

                    UpdateRecv(recvs);
                }
                #endregion

                #region 按成员设置扫描板校正模式
                if (e.Devicetype == DeviceType.Scan || e.Devicetype == DeviceType.Both)
                {
                    // Only the final port in the list passes true. A single-port list therefore
                    // always passes true.
                    bool bIsLastCom = false;

                    if (com == comlist.Last())
                    {
                        bIsLastCom = true;
                    }

                    commonMethod_SetCorrectionModeEvent(bIsLastCom, com,
                        255, //sender
                        255, //port
                        new object[] { "SetScanCorrectionMode", e.IsOpen });
                }
                #endregion
            }

            // Success is reported after a short delay, whatever the per-port requests returned,
            // since none of their results are checked in this method.
            CustomTransform.Delay(50, 10);

            e.EventRes = ReplyPackageResult.Success;
        }

        /// <summary>
        /// 获取扫描板/发送板模式刷新率缓存页登录的等待时间
        /// </summary>
        private void _CorrectionTransactor_GetDeviceWaitTimeEvent(object sender, GetDeviceWaitTimeEventArgs args)
        {
            //发送板和扫描板统一使用同一个接口，前提条件是发送板和扫描板的校正状态已经在软件中区分了
            if (args.EventRes == ReplyPackageResult.Success)
            {
                // WaitTime is copied only when the incoming result is Success; otherwise the args
                // are left as they arrived.
                args.WaitTime = WaitTime;
            }
        }

        /// <summary>
        /// 获得控制器类型。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnCorrectionTransactor_GetDeviceTypeEvent(object sender,
            SyveTra.Correction.GetDeviceTypeEventArgs args)
        {
            // A connection type is resolved only when the incoming result is Success. Otherwise
            // ConType stays as it arrived and is still reported below.
            if (args.EventRes == ReplyPackageResult.Success)
            {
                if (_screenOperationMode == ScreenOperationMode.MODE_SCREENSEG)
                {
                    // A null proxy, an empty port name, or a port missing from EquipmentTable all
                    // yield Unknown rather than an exception.
                    if (_serverProxy != null && !string.IsNullOrEmpty(SelectedPortName) 
                        && _serverProxy.EquipmentTable.ContainsKey(SelectedPortName))
                    {
                        //异步
                        bool bisasync = false;
                        int modelid = _serverProxy.EquipmentTable[SelectedPortName].ModuleID;
                        // Asynchronous requires all three tests to hold: the hardware list marks
                        // the model ID as asynchronous, and the model maps to neither a TU device
                        // nor a Mee async type. Any other combination gives ChronousModle.
                        bisasync = Common.HardwareInfo.HardwareInfoList.IsAsynchronous(modelid) == true
                            && //不是T一体机
                            CustomTransform.IsTUDevice(CustomTransform.ModelIdToNSCarType(modelid)) == false
                            && //不是Mee机型
                            CustomTransform.IsMeeASync(CustomTransform.ModelIdToNSCarType(modelid)) == false;

                        args.ConType = bisasync ? DeviceConnectionType.AsyncModle : DeviceConnectionType.ChronousModle;
                    }
                    else
                    {
                        //未知类型
                        args.ConType = DeviceConnectionType.Unknown;
                    }
                }
                else
                {
                    //未知类型
                    args.ConType = DeviceConnectionType.Unknown;
                }
            }
            // The text is built from whatever ConType the args hold, so a failed request still
            // logs a type, usually the one passed in.
            string RecvInfoTemp = string.Empty;
            switch (args.ConType)
            {
                case DeviceConnectionType.ChronousModle:
                    RecvInfoTemp = Frm_CorrectionConfig.GetLanguageInfo("DeviceType") + Frm_CorrectionConfig.GetLanguageInfo("Chronous");
                    break;
                case DeviceConnectionType.AsyncModle:
                    RecvInfoTemp = Frm_CorrectionConfig.GetLanguageInfo("DeviceType") + Frm_CorrectionConfig.GetLanguageInfo("Async");
                    break;
                default:
                    RecvInfoTemp = Frm_CorrectionConfig.GetLanguageInfo("DeviceType") + Frm_CorrectionConfig.GetLanguageInfo("Unknown");
                    break;
            }
            UpdateRecv(RecvInfoTemp);
        }

        /// <summary>
        /// 控制器显示文字。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _CorrectionTransactor_OnDisplayTextToScreenEvent(object sender, DisplayTextToScreenEventArgs e)
        {
            // The event may arrive off the UI thread. BeginInvoke re-enters this method on the UI
            // thread without waiting, so the raiser continues at once. The result text is logged
            // on every call, but the screen changes only on Success.
            if (!this.InvokeRequired)
            {
                string s = RecvInfo + "SetDisplaySectionRGBByPixel" + ChangeCommuResultToString(e.EventRes);
                UpdateRecv(s);
                if (e.EventRes == ReplyPackageResult.Success)
                {
                    DisplayScreenTextInfo info = e.ScreenTextInfo;
                    // Other display windows are hidden before the text window is laid out, so only
                    // the text shows.
                    SetOtherDisplayHide();
                    DisplayTextToScreen(info);
                }
            }
            else
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    _CorrectionTransactor_OnDisplayTextToScreenEvent(sender, e);
                }));

            }


        }

        /// <summary>
        /// 在控制器显示文字。
        /// </summary>
        /// <param name="info"></param>
        private void DisplayTextToScreen(DisplayScreenTextInfo info)
        {
            // The text window is placed and sized to the requested region in screen coordinates.
            // ShowMode 0 passes true to UpdateScreenFrm; any other value passes false.
            _frmDisplayText.Location = new Point(info.StartX, info.StartY);
            _frmDisplayText.Width = info.Width;
            _frmDisplayText.Height = info.Height;
            _frmDisplayText.SetDisplaySectionText(info);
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
        /// 开关显示文字场
        /// </summary>
        /// <param name="isshow"></param>
        private void SwitchDisplayTextScreen(bool isshow)
        {

            // This only hides. Passing true does nothing, and nothing happens when the window is
            // null or already hidden.
            if (_frmDisplayText != null && _frmDisplayText.Visible)
            {
                if (!isshow)
                {
                    _frmDisplayText.Hide();
                }
            }
        }

        /// <summary>
        /// 隐藏其它显示场。
        /// </summary>
        private void SetOtherDisplayHide()
        {
            // Hides the main display form if it is visible, then calls ShowScreenByScreenInfo with
            // false, black and an empty ColorZoneInfo.
            if (_frmDisplay != null && _frmDisplay.Visible)
            {
                _frmDisplay.Hide();
            }
            ShowScreenByScreenInfo(false, Color.Black, new ColorZoneInfo(), false);
        }


        #endregion

        #region 大屏模式支持相关事件

        /// <summary>
        /// 获取显示屏通信点号
        /// </summary>
        private void OnGetDisplayComPort(object sender, GetDisplayComPortEventArgs e)
        {
            // The port is filled in only when the incoming result is Success. SuperDisplayBaseSet
            // mode is always rejected, and so is a ScreenIndex greater than the display count.
            // Otherwise the selected port is returned whatever the index.
            if (e.EventRes == ReplyPackageResult.Success)
            {
                if (_screenOperationMode == ScreenOperationMode.SuperDisplayBaseSet
                    || (e.ScreenIndex > _ledDisplayList.Count))
                {
                    e.EventRes = ReplyPackageResult.ParameterError;
                }
                else
                    e.ComPort = _selectedPortName;
            }
        }

        #endregion

        #region 其它模式下相关通信事件

        /// <summary>
        /// 发送透传数据
        /// </summary>
        private void OnSendPassthroughData(object sender, PassthroughPackEventArgs e)
        {
            // Addressing, payload and timeout are all taken from the pack. The pack itself is
            // stored as UserToken so the completion callback can update and return the same
            // object.
            string comPort = e.PassthroughPack.ComPort;
            byte senderIndex = e.PassthroughPack.SenderIndex;
            byte portAddr = e.PassthroughPack.PortAddr;
            ushort scanAddr = e.PassthroughPack.ScanAddr;
            uint registerAddr = e.PassthroughPack.RegisterAddr;
            byte[] data = e.PassthroughPack.Data;
            int dataLength = e.PassthroughPack.DataLength;
            int timeout = e.PassthroughPack.TimeOut;
            string userTag = e.PassthroughPack.PackSN;

            PackageRequestWriteData request = TGProtocolParser.WriteCorrectionDataToScan(
                comPort, senderIndex, portAddr, scanAddr, registerAddr,
                timeout,
                userTag,
                false,
                data, dataLength,
                null,
                CompletePassthrouhWriteData);
            request.UserToken = e.PassthroughPack;

            _serverProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// A write counts as failed when any of pack result, communication result or ack code is
        /// not OK. Either way the transactor is notified only when the request Tag equals the
        /// pack's PackSN; on a mismatch the callback ends without notifying.
        /// </summary>
        private void CompletePassthrouhWriteData(object sender, CompletePackageRequestEventArgs e)
        {
            // Both casts assume the token set in OnSendPassthroughData. With any other token, info
            // is null and reading PackSN would throw.
            PackageRequestWriteData request = e.Request as PackageRequestWriteData;
            PassthroughPack info = request.UserToken as PassthroughPack;

            string packSN = info.PackSN;
            if ((e.Request.PackResult != PackageResults.ok ||
                e.Request.CommResult != CommResults.Successful) ||
                (e.Request.AckCode != (uint)AckCodes.OK))
            {
                SystemLogCtrl.Info(string.Format("Error!!!e.Request.PackResult：{0}，e.Request.CommResult：{1}，e.Request.AckCode：{2}", e.Request.PackResult, e.Request.CommResult, e.Request.AckCode));

                if (e.Request.Tag == packSN)
                {
                    info.PassthroughRequestResult = PassthroughRequestResult.ExecuteRequestError;
                    _CorrectionTransactor.NotifyPassthroughData(info);
                }
            }
            else
            {

                if (e.Request.Tag == packSN)
                {
                    info.PassthroughRequestResult = PassthroughRequestResult.Success;
                    _CorrectionTransactor.NotifyPassthroughData(info);
                }
            }
        }

        /// <summary>
        /// 发送读取透传数据
        /// </summary>
        private void OnReadPassthroughData(object sender, PassthroughPackEventArgs e)
        {
            // A read carries no payload. DataLength here is the number of bytes requested, and the
            // callback later replaces it with the size actually parsed.
            string comPort = e.PassthroughPack.ComPort;
            byte senderIndex = e.PassthroughPack.SenderIndex;
            byte portAddr = e.PassthroughPack.PortAddr;
            ushort scanAddr = e.PassthroughPack.ScanAddr;
            uint registerAddr = e.PassthroughPack.RegisterAddr;
            int dataLength = e.PassthroughPack.DataLength;
            string userTag = e.PassthroughPack.PackSN;
            int timeout = e.PassthroughPack.TimeOut;
            PackageRequestReadData request = TGProtocolParser.ReadCorrectionDataToScan(
                comPort, senderIndex, portAddr, scanAddr, registerAddr, dataLength,
                timeout,
                userTag,
                null,
                CompletePassthrouhReadData);
            request.UserToken = e.PassthroughPack;
            _serverProxy.SendRequestReadData(request);
        }


        private void CompletePassthrouhReadData(object sender, CompletePackageRequestEventArgs e)
        {
            PackageRequestReadData request = e.Request as PackageRequestReadData;
            PassthroughPack info = request.UserToken as PassthroughPack;

            string packSN = info.PackSN;
            if ((e.Request.PackResult != PackageResults.ok ||
                e.Request.CommResult != CommResults.Successful) ||
                (e.Request.AckCode != (uint)AckCodes.OK))
            {
                SystemLogCtrl.Info(string.Format("Error!!!e.Request.PackResult：{0}，e.Request.CommResult：{1}，e.Request.AckCode：{2}", e.Request.PackResult, e.Request.CommResult, e.Request.AckCode));
                if (e.Request.Tag == packSN)
                {
                    info.PassthroughRequestResult = PassthroughRequestResult.ExecuteRequestError;
                    _CorrectionTransactor.NotifyPassthroughData(info);
                }
            }
            else
            {
                if (e.Request.Tag == packSN)
                {
                    byte[] data = null;
                    int dataSize;

                    // A response that passes the transport checks but fails to parse is still
                    // reported as ExecuteRequestError.
                    if (!TGProtocolParser.ParseCorrectionData(request, out data, out dataSize))
                    {
                        info.PassthroughRequestResult = PassthroughRequestResult.ExecuteRequestError;
                        _CorrectionTransactor.NotifyPassthroughData(info);
                        return;
                    }

                    // On success the pack's Data and DataLength are overwritten with the parsed
                    // bytes before the same pack is handed back.
                    info.Data = data;
                    info.DataLength = dataSize;
                    info.PassthroughRequestResult = PassthroughRequestResult.Success;
                    _CorrectionTransactor.NotifyPassthroughData(info);
                }
            }
        }
        #endregion

        #region Dvi上传系数事件
        /// <summary>
        /// Runs on the UI thread; a call from another thread is re-issued through Invoke, which
        /// blocks the caller until this finishes. The support flags are stored first on every call,
        /// whatever the result.
        /// </summary>
        private void DviUploader_CoefUploadCompleted(object sender, CoefUploadCompletedEventArgs e)
        {
            // 通知上传系数结果
            if (!this.InvokeRequired)
            {
                _isSupportNewHWCoefs = e.IsSupportNewHWCoefs;
                _isSupportCompressCoefs = e.IsSupportCompressCoefs;

                // Success for a group other than the last returns without reporting and without
                // raising OnEndUploadCoefsEvent. Only the last group's success reaches the
                // transactor.
                if (e.Result == CoefOperationResult.Succeed)
                {
                    //整屏系数分割成多组，只有全部写成功才算成功
                    if (!_isLastUpdateData)
                    {
                        return;
                    }

                    string Recv = Frm_CorrectionConfig.GetLanguageInfo("CofeLoadOK");
                    UpdateRecv(Recv);
                    _CorrectionTransactor.UploadCoefficientsResult(NetFreamResults.Success);
                }
                else
                {
                    // Setting the error flag makes WriteCoefficientCallBack stop after the current
                    // group.
                    _isUpdateDataError = true;
                    string Recv = Frm_CorrectionConfig.GetLanguageInfo("CofeLoadFail");
                    UpdateRecv(Recv);
                    // WriteCoefError is the default, so result codes not tested below map the same
                    // way as CommunicationError. NoScreenInfo and SizeError map to CoefSizeError.
                    NetFreamResults Res = NetFreamResults.WriteCoefError;//_isUpdateDataError = true下的上传组件系数通信错误
                    if (e.Result == CoefOperationResult.CommunicationError)
                    {
                        Res = NetFreamResults.WriteCoefError;
                    }
                    else if (e.Result == CoefOperationResult.NoScreenInfo || e.Result == CoefOperationResult.SizeError)
                    {
                        Res = NetFreamResults.CoefSizeError;
                    }
                    _CorrectionTransactor.UploadCoefficientsResult(Res);
                }

                // The end event fires after the final group succeeds or after any failure, so a
                // failed run raises it at most once per failing group.
                OnEndUploadCoefsEvent(this, EventArgs.Empty);
            }
            else
            {
                // Exceptions from Invoke, for example once the control is disposed, are swallowed,
                // and the result is then never reported.
                try
                {
                    DviUploader_CoefUploadCompletedDele dele = new DviUploader_CoefUploadCompletedDele(DviUploader_CoefUploadCompleted);
                    this.Invoke(dele, new object[] { sender, e });
                }
                catch
                { }
            }
        }

        /// <summary>
        /// 上传系数过程提示。
        /// </summary>
        private void DviUploader_CoefUploadProcessing(object sender, CoefUploadProcessingEventArgs e)
        {
            // This local shadows the RecvInfo member used elsewhere. Unlisted processing types
            // leave it empty, and the empty text is still passed to UpdateRecv.
            string RecvInfo = string.Empty;
            if (e.CoefProcessingType == CoefProcessingType.KillScreen)
            {
                RecvInfo = Frm_CorrectionConfig.GetLanguageInfo("ScreenText") + _currentScreenIndex.ToString() + Frm_CorrectionConfig.GetLanguageInfo("Kill");
            }
            else if (e.CoefProcessingType == CoefProcessingType.Uploading)
            {
                RecvInfo = Frm_CorrectionConfig.GetLanguageInfo("ScreenText") + _currentScreenIndex.ToString() + Frm_CorrectionConfig.GetLanguageInfo("Coff");
            }
            else if (e.CoefProcessingType == CoefProcessingType.ShowNormalScreen)
            {
                RecvInfo = Frm_CorrectionConfig.GetLanguageInfo("ScreenText") + _currentScreenIndex.ToString() + Frm_CorrectionConfig.GetLanguageInfo("Display");
            }

            UpdateRecv(RecvInfo);
        }

        /// <summary>
        /// Progress events from both uploaders end here and are ignored.
        /// </summary>
        private void DviUploader_CoefUploadPercentChanged(object sender, CoefUploadPercentChangedEventArgs e)
        {

        }
        #endregion

        #region Ser上传系数事件
        /// <summary>
        /// 上传系数完成
        /// </summary>
        private void SerialPortUploader_CoefUploadCompleted(object sender, CoefUploadCompletedEventArgs e)
        {
            // 通知上传系数结果
            _isSupportNewHWCoefs = e.IsSupportNewHWCoefs;
            // The flags are also set again inside the DVI handler on the UI thread.
            _isSupportCompressCoefs = e.IsSupportCompressCoefs;

            // The result is processed through the same path as the video link. Only then is the
            // worker thread blocked in WaitOne for this group released, so it sees the error flag.
            DviUploader_CoefUploadCompleted(sender, e);

            // Set runs even when the handler's Invoke failed, because that failure is swallowed
            // there. The worker therefore is not left blocked on this path.
            _autoUploading.Set();
        }

        private void SerUploader_CoefUploadPercentChanged(object sender, CoefUploadPercentChangedEventArgs e)
        {
            DviUploader_CoefUploadPercentChanged(sender, e);
        }

        #endregion

        #region 其他私有函数

        /// <summary>
        /// 获取本机IPv4地址集合。
        /// </summary>
        /// <param name="ipList"></param>
        private void GetLocalIPCollection(out List<string> ipList)
        {

            // Only IPv4 addresses of the local host name are kept; IPv6 entries are skipped.
            ipList = new List<string>();
            IPAddress[] ips = System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName());
            foreach (IPAddress item in ips)
            {
                if (item.AddressFamily == AddressFamily.InterNetwork)
                {
                    ipList.Add(item.ToString());
                }
            }
        }
        /// <summary>
        /// 将通信结果转换为多语言文本。
        /// </summary>
        /// <param name="Res"></param>
        /// <returns></returns>
        private string ChangeCommuResultToString(ReplyPackageResult Res)
        {
            // The enum name is used as the language key. For example, ReplyPackageResult.Success
            // looks up "Success".
            string s = Frm_CorrectionConfig.GetLanguageInfo(Res.ToString());
            return s;
        }


        #endregion

        #region Delegate

        /// <summary>
        /// 写系数回调函数
        /// </summary>
        private void WriteCoefficientCallBack(object state)
        {
            // Runs on a worker thread with an UploadCoefsParamsters state. A disposing or disposed
            // control reports CommunicationError. Every exit path of this method clears
            // _writeCoffThread.
            if (!(this != null && (!base.Disposing) && !IsDisposed))
            {
                //界面已关闭。
                _CorrectionTransactor.UploadCoefficientsResult(NetFreamResults.CommunicationError);
                this._writeCoffThread = null;
                return;
            }

            try
            {
                bool IsSuccess = false;

                if (this._screenOperationMode == ScreenOperationMode.SuperDisplayBaseSet)
                {
                    //超级屏先调试锁和开关
                    foreach (PhysicalDisplayInfo phy in this._phyDisplayInfoList)
                    {
                        // In SuperDisplayBaseSet mode the lock switch command goes to each
                        // physical display before any coefficients. The first failure aborts with
                        // OpenOrCloseScreenError, before OnBeginUploadCoefsEvent is raised.
                        IsSuccess = this._coefManger.SendAllScreenLockSwitchCmd(false, 0, phy.LedInfoDic);
                        if (!IsSuccess)
                        {
                            SystemLogCtrl.Info("Can not SendAllScreenLockSwitchCmd");
                            _CorrectionTransactor.UploadCoefficientsResult(NetFreamResults.OpenOrCloseScreenError);
                            this._writeCoffThread = null;
                            return;
                        }
                    }
                }

                this.OnBeginUploadCoefsEvent(this, EventArgs.Empty);
                UploadCoefsParamsters parameter = (UploadCoefsParamsters)state;

                // LineCount counts down to mark the last group. With three groups it reads 2, 1, 0
                // after each decrement, so only the third sets _isLastUpdateData. With no groups
                // the loop does nothing and no result is reported.
                int LineCount = parameter.WriteCoefsInfos.Count;
                // Both flags are reset before the loop so state from an earlier run cannot end
                // this one early or mark it finished.
                _isLastUpdateData = false;
                _isUpdateDataError = false;
                //超级屏多屏系数合并也在此处下发
                #region 下发系数到显示屏
                foreach (UpdateCoefParams UpdateParam in parameter.WriteCoefsInfos)
                {
                    LineCount--;
                    if (_screenOperationMode == ScreenOperationMode.SuperDisplayBaseSet)
                    {
                        string RecvInfo = string.Empty;
                        Rectangle wholerc = new Rectangle(UpdateParam.LedInfo.GetScreenPosition(), UpdateParam.LedInfo.GetScreenSize());
                        // The log text uses the first WriteCoefInfo entry's area together with the
                        // whole screen's rectangle.
                        Rectangle singlerc = new Rectangle(UpdateParam.WriteCoefInfo[0].areaRect.Location, UpdateParam.WriteCoefInfo[0].areaRect.Size);
                        RecvInfo = string.Format("{0}\n{1}", Frm_CorrectionConfig.GetLanguageInfo("ScreenText") + wholerc.ToString(), singlerc.ToString());
                        UpdateRecv(RecvInfo);
                    }


                    if (LineCount == 0)
                    {
                        //最后一组系数。
                        _isLastUpdateData = true;

                    }

                    // Groups may target different ports, so both uploaders are pointed at each
                    // group's CommPort before it starts.
                    if (_dviUploader != null)
                    {
                        _dviUploader.SelectedPortName = UpdateParam.CommPort;
                    }
                    if (_serUploader != null)
                    {
                        _serUploader.SelectedPortName = UpdateParam.CommPort;
                    }

                    if (parameter.UploadCoefsModeType == UploadCoefsMode.DVIUpload)
                    {

                        Dictionary<string, List<ScreenPortAddrInfo>> DictComPort = null;

                        // The port map is rebuilt for each group. When Ret is IndexOut the check
                        // short-circuits before DictComPort.Count is read. An index error or an
                        // empty map aborts with Failed.
                        ScreenGetPortEnum Ret = CommonMethod.ScreenPortProcess(_screenOperationMode, _currentScreenIndex,
                            _selectedPortName, this._ledDisplayList, this._phyDisplayInfoList, out DictComPort, false);
                        if (Ret == ScreenGetPortEnum.IndexOut || DictComPort.Count == 0)
                        {
                            Log.SystemLogCtrl.Info(string.Format("ScreenGetPortEnum:{0}", Ret));
                            _CorrectionTransactor.UploadCoefficientsResult(NetFreamResults.Failed);
                            this._writeCoffThread = null;
                            return;
                        }

                        _dviUploader.IsUseExtendScreen = this.BoolCurScreen;
                        _dviUploader.StartUpload(_screenOperationMode, UpdateParam.LedInfo,
                            DictComPort, _currentScreenIndex,
                            // 写系数
                            UpdateParam.WriteCoefInfo, parameter.CoefType);
                    }
                    else if (parameter.UploadCoefsModeType == UploadCoefsMode.SerialPortUpload)
                    {
                        // The reset comes before the start so a Set left from an earlier group
                        // cannot let WaitOne return early. WaitOne has no timeout, so the thread
                        // waits until SerialPortUploader_CoefUploadCompleted signals.
                        _autoUploading.Reset();
                        _serUploader.StartUpload(parameter.CoefType, UpdateParam.LedInfo,
                        _currentScreenIndex, UpdateParam.WriteCoefInfo);
                        _autoUploading.WaitOne();
                    }

                    // Checked after each group. On the serial path the flag is already set before
                    // the thread is released. On the DVI path it is seen only if that completion
                    // has already run.
                    if (_isUpdateDataError)
                    {
                        break;
                    }
                }
                #endregion

                // SelectedPortName is reassigned through the property from the field after the
                // loop has pointed the uploaders at each group's port.
                SelectedPortName = this._selectedPortName;
                this._writeCoffThread = null;
            }
            catch (Exception e)
            {
                // Any exception in the loop is reported as CommunicationError and only its message
                // is logged.
                _CorrectionTransactor.UploadCoefficientsResult(NetFreamResults.CommunicationError);
                this._writeCoffThread = null;
                Log.SystemLogCtrl.Error(e.Message);
            }
        }

        /// <summary>
        /// 上传系数界面刷新私有委托。
        /// </summary>
        private void RePaintWriteCoefficientFrm(Bitmap bmp)
        {

            // Calls from other threads go through Invoke, and exceptions from it are swallowed.
            // The old background is disposed and replaced by a clone, so the caller keeps
            // ownership of bmp and may dispose it afterwards.
            if (!this.InvokeRequired)
            {
                _colorZoneFrm.Hide();
                if (_writeCoefficientFrm.BackgroundImage != null)
                {
                    _writeCoefficientFrm.BackgroundImage.Dispose();
                }
                _writeCoefficientFrm.BackgroundImage = (Image)bmp.Clone();
            }
            else
            {
                try
                {
                    RePaintWriteCoefficientFrmDele dele = new RePaintWriteCoefficientFrmDele(RePaintWriteCoefficientFrm);
                    this.Invoke(dele, new object[] { bmp });
                }
                catch
                { }
            }
        }
        #endregion

        #endregion

    }
}
