using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.Correction;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Correction.CorrectionSwitchOperate;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The online-correction page's start and stop (written: no file of the tree creates the page's
    /// CorrectionTransactor or subscribes its handlers): a strip above the message list with this
    /// machine's IPv4 addresses (GetLocalIPCollection), the port (the transactor's example, 5000:
    /// it listens on 5000/5001 and, for the newer interface, 6000/6001), 开始 and 停止. 开始 reads
    /// the screens' receiving cards, creates the transactor, subscribes each handler of the page to
    /// the transactor event whose delegate and name it matches, and listens; 停止, the client's
    /// leaving and the window's closing end it. Also the state the handlers read: one
    /// LastGammaBright and one DisplayOneScreenInfo per screen, and the first physical display.
    /// </summary>
    public partial class UC_OnLineCorrection
    {
        private ComboBox comboBox_localIP;
        private NumericUpDown numericUpDown_port;
        private Button button_startListen;
        private Button button_stopListen;

        /// <summary>默认端口（校正服务的例子：5000/5001，新接口 6000/6001）</summary>
        private const int DEFAULT_LISTEN_PORT = 5000;

        /// <summary>监听条：本机IP、端口、开始、停止（构造时放在信息列表上方）</summary>
        private void InitializeListenStrip()
        {
            List<string> ipList;
            GetLocalIPCollection(out ipList);
            comboBox_localIP = new ComboBox { Name = "comboBox_localIP", Width = 130 };
            comboBox_localIP.Items.AddRange(ipList.ToArray());
            if (comboBox_localIP.Items.Count > 0)
            {
                comboBox_localIP.SelectedIndex = 0;
            }
            // p+1001 must still be a port
            numericUpDown_port = new NumericUpDown { Name = "numericUpDown_port", Minimum = 1, Maximum = ushort.MaxValue - 1001, Value = DEFAULT_LISTEN_PORT, Width = 70 };
            button_startListen = new Button { Name = "button_startListen", AutoSize = true };
            button_stopListen = new Button { Name = "button_stopListen", AutoSize = true, Enabled = false };
            button_startListen.Click += (s, e) => StartListening();
            button_stopListen.Click += (s, e) => StopListening();
            NetConnectedEvent += (s, e) => SetListenButtons(true);
            // The client left: the page has left correction (NetDisconnected); the listener ends
            // too, after the network thread's call has returned, so 开始 starts anew.
            NetDisconnectedEvent += (s, e) =>
            {
                _isClientConnected = false;
                BeginInvoke(new MethodInvoker(StopListening));
            };

            FlowLayoutPanel strip = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, WrapContents = false };
            strip.Controls.Add(new Label { Text = CustomTransform.GetLanguageStringDefault("LocalIP", Frm_CorrectionConfig.HsLangTable, "本机IP"), AutoSize = true, Anchor = AnchorStyles.Left });
            strip.Controls.Add(comboBox_localIP);
            strip.Controls.Add(new Label { Text = CustomTransform.GetLanguageStringDefault("Port", Frm_CorrectionConfig.HsLangTable, "端口"), AutoSize = true, Anchor = AnchorStyles.Left });
            strip.Controls.Add(numericUpDown_port);
            button_startListen.Text = CustomTransform.GetLanguageStringDefault("StartListen", Frm_CorrectionConfig.HsLangTable, "开始");
            button_stopListen.Text = CustomTransform.GetLanguageStringDefault("StopListen", Frm_CorrectionConfig.HsLangTable, "停止");
            strip.Controls.Add(button_startListen);
            strip.Controls.Add(button_stopListen);
            this.Controls.Add(strip);
        }

        /// <summary>开始/停止按钮：监听中（或已连接）只能停止，否则只能开始</summary>
        private void SetListenButtons(bool isListening)
        {
            button_startListen.Enabled = !isListening;
            button_stopListen.Enabled = isListening;
            comboBox_localIP.Enabled = !isListening;
            numericUpDown_port.Enabled = !isListening;
        }

        #region 显示屏状态

        /// <summary>
        /// 每块屏一个进入校正前的记录（LastGammaBright）和一个显示屏信息（锁屏/解锁用：端口与接收卡）。
        /// </summary>
        public override List<ILEDDisplayInfo> LEDDisplayInfoList
        {
            get { return base.LEDDisplayInfoList; }
            set
            {
                base.LEDDisplayInfoList = value;
                _lastInfoList = new List<LastGammaBright>();
                _ScreenInfo = new List<DisplayOneScreenInfo>();
                if (value == null)
                {
                    return;
                }
                for (int i = 0; i < value.Count; i++)
                {
                    _lastInfoList.Add(new LastGammaBright());
                    DisplayScreenInfo screen = new DisplayScreenInfo { Index = i, CommPort = _selectedPortName };
                    for (int j = 0; j < value[i].ScannerCount; j++)
                    {
                        ScanBoardRegionInfo card = value[i][j];
                        screen.MrvInfoList.Add(new MrvInfo
                        {
                            SenderIndex = card.SenderIndex, PortIndex = card.PortIndex, ConnectIndex = card.ConnectIndex,
                            X = card.X, Y = card.Y, Width = card.Width, Height = card.Height,
                        });
                    }
                    Point position = value[i].GetScreenPosition();
                    _ScreenInfo.Add(new DisplayOneScreenInfo { ScreenX = position.X, ScreenY = position.Y, DisplayScreenInfo = screen });
                }
            }
        }

        /// <summary>物理显示屏；第一块是本页的（组屏时按它取各屏区域）</summary>
        public override List<PhysicalDisplayInfo> PhyDisplayInfoList
        {
            get { return base.PhyDisplayInfoList; }
            set
            {
                base.PhyDisplayInfoList = value;
                _phyDisplayInfo = _phyDisplayInfoList.Count > 0 ? _phyDisplayInfoList[0] : null;
            }
        }

        /// <summary>
        /// 开始时读回每块屏第一块接收卡的参数表（进入/退出校正据此下发与还原 Gamma、亮度）和其发送卡的
        /// HD 模式；读不到的保留默认值。
        /// </summary>
        private void ReadScreensCardState()
        {
            if (_serverProxy == null || _ledDisplayList == null)
            {
                return;
            }
            CorrectionSwitchController reader = new CorrectionSwitchController(_serverProxy);
            for (int i = 0; i < _ledDisplayList.Count && i < _lastInfoList.Count; i++)
            {
                ScanBoardRegionInfo card;
                _ledDisplayList[i].GetFirstScanBoardInList(out card);
                if (card == null)
                {
                    continue;
                }
                byte[] param;
                ScanBoardProperty prop = new ScanBoardProperty();
                if (reader.GetBaseParamFromRecvCard(0, _selectedPortName, card.SenderIndex, card.PortIndex, card.ConnectIndex, out param) && prop.FromArray(param))
                {
                    _lastInfoList[i].ScanBdProp = prop;
                }
                else
                {
                    SystemLogCtrl.Error("UC_OnLineCorrection >> ReadScreensCardState >> screen " + i + ": receiving card parameters not read");
                }
                HDEnableMode hdMode;
                if (reader.GetHDEnableFromSenderCard(0, _selectedPortName, card.SenderIndex, out hdMode))
                {
                    _lastInfoList[i].HDMode = hdMode;
                }
            }
        }

        #endregion

        #region 开始/停止

        private string _listenAddress = string.Empty;

        /// <summary>开始：建立校正服务，订阅本页的处理，在所选 IP 与端口上监听</summary>
        private void StartListening()
        {
            if (_CorrectionTransactor != null)
            {
                return;
            }
            string ip = comboBox_localIP.Text.Trim();
            int port = (int)numericUpDown_port.Value;
            _listenAddress = ip + ":" + port;
            SetListenButtons(true);
            ReadScreensCardState();
            _CorrectionTransactor = new CorrectionTransactor();
            JoinTransactor(_CorrectionTransactor, true);
            // ServerStartedEvent / ServerStartedFailedEvent tell the outcome.
            _CorrectionTransactor.StartListen(ip, port);
        }

        /// <summary>
        /// 停止：已连接时先退出校正（同客户端断开），再结束监听、取消订阅。
        /// </summary>
        private void StopListening()
        {
            CorrectionTransactor transactor = _CorrectionTransactor;
            if (transactor == null)
            {
                return;
            }
            JoinTransactor(transactor, false);
            transactor.EndListen();
            _CorrectionTransactor = null;
            if (_isClientConnected)
            {
                _isClientConnected = false;
                NetDisconnected(this, EventArgs.Empty);
            }
            UpdateRecv(CustomTransform.GetLanguageStringDefault("ServerStopped", Frm_CorrectionConfig.HsLangTable, "停止监听") + " " + _listenAddress);
            SetListenButtons(false);
        }

        /// <summary>窗口关闭时结束监听</summary>
        protected override void OnParentFormClosed(object sender, FormClosedEventArgs e)
        {
            base.OnParentFormClosed(sender, e);
            StopListening();
        }

        private bool _isClientConnected;

        private void CorrectionTransactor_ServerStartedEvent(object sender, EventArgs e)
        {
            UpdateRecv(CustomTransform.GetLanguageStringDefault("ServerStarted", Frm_CorrectionConfig.HsLangTable, "开始监听") + " " + _listenAddress);
        }

        /// <summary>监听失败：记下，回到未开始</summary>
        private void CorrectionTransactor_ServerStartedFailedEvent(object sender, EventArgs e)
        {
            UpdateRecv(CustomTransform.GetLanguageStringDefault("ServerStartedFailed", Frm_CorrectionConfig.HsLangTable, "监听失败") + " " + _listenAddress);
            BeginInvoke(new MethodInvoker(StopListening));
        }

        private void CorrectionTransactor_ConnectedEvent(object sender, EventArgs e)
        {
            ClientConnected(false);
        }

        private void CorrectionTransactor_ConnectedNewEvent(object sender, EventArgs e)
        {
            ClientConnected(true);
        }

        /// <summary>
        /// 校正客户端连上（网络线程）：记下接口（新接口时 _whetherConnectNew），界面线程上记入信息列表
        /// 并通知（NetConnectedNotify）。
        /// </summary>
        private void ClientConnected(bool isNewInterface)
        {
            _whetherConnectNew = isNewInterface;
            _isClientConnected = true;
            BeginInvoke(new MethodInvoker(() =>
            {
                UpdateRecv(CustomTransform.GetLanguageStringDefault("NetConnected", Frm_CorrectionConfig.HsLangTable, "校正客户端已连接")
                    + (isNewInterface ? " (" + CustomTransform.GetLanguageStringDefault("NewInterface", Frm_CorrectionConfig.HsLangTable, "新接口") + ")" : string.Empty));
                NetConnectedNotify(this, EventArgs.Empty);
            }));
        }

        /// <summary>
        /// 订阅（join）或取消订阅本页对校正服务各事件的处理：每个处理订阅到委托与名字都相符的那个事件。
        /// 处理在服务的网络线程上运行，碰界面的地方各自回到界面线程。
        /// </summary>
        private void JoinTransactor(CorrectionTransactor t, bool join)
        {
            if (join)
            {
                t.ServerStartedEvent += CorrectionTransactor_ServerStartedEvent;
                t.ServerStartedFailedEvent += CorrectionTransactor_ServerStartedFailedEvent;
                t.ConnectedEvent += CorrectionTransactor_ConnectedEvent;
                t.ConnectedNewEvent += CorrectionTransactor_ConnectedNewEvent;
                t.DisconnectedEvent += NetDisconnected;
                t.DisconnectedNewEvent += NetDisconnected;
                t.CheckScreenInfoEvent += CheckScreenInfoCallback;
                t.KillDisplayEvent += KillDisplayCallback;
                t.SetDisplaySectionEvent += SetDisplaySectionCallback;
                t.SetDisplaySectionRGBEvent += SetDisplaySectionRGBCallback;
                t.WriteCoefsEvent += WriteCoefsCallback;
                t.SaveCoefsToFlashEvent += SaveCoefsToFlashCallback;
                t.EnableCorrectionEvent += EnableCorrectionCallback;
                t.SetDisplaySectionByPixelEvent += SetDisplaySectionByPixelCallback;
                t.SetDisplaySectionRGBByPixelEvent += SetDisplaySectionRGBByPixelCallback;
                t.WriteCoefsByPixelEvent += WriteCoefsByPixelCallback;
                t.SaveCoefsToFlashByPixelEvent += SaveCoefsToFlashByPixelCallback;
                t.QuicklyAdjustLinesEvent += QuicklyAdjustLinesCallback;
                t.SolidifyEvent += SolidifyCallback;
                t.SetCorrectionModeSwitchEvent += CorrectionTransactor_SetCorrectionModeSwitchEvent;
                t.SetCorrectionScreenNameEvent += OnSetCorrectionScreenNameEvent;
                t.SetCurrentScreenUseModeEvent += OnSetCurrentScreenUseModeEvent;
                t.NotifyHWDisplayScreenEvent += OnNotifyHWDisplayScreenEvent;
                t.GetDVIConnectResEvent += OnGetDVIConnectResEvent;
                t.GetDisplayComPortEvent += OnGetDisplayComPort;
                t.GetDeviceTypeEvent += OnCorrectionTransactor_GetDeviceTypeEvent;
                t.GetDeviceWaitTimeEvent += _CorrectionTransactor_GetDeviceWaitTimeEvent;
                t.GetFlashDelayTimeEvent += OnGetModeDelayTimeEvent;
                t.GetControllerVersionEvent += OnGetControllerVersionEvent;
                t.GetCorrectionConfigEvent += _CorrectionTransactor_GetCorrectionConfigEvent;
                t.SetUploadCoefsModeEvent += OnSetUploadCoefsEvent;
                t.GetFileRequestEvent += OnGetFileRequestEvent;
                t.SendDataRequestEvent += OnSendDataRequestEvent;
                t.GetDataRequestEvent += OnGetDataRequestEvent;
                t.SendPassthroughDataEvent += OnSendPassthroughData;
                t.ReadPassthroughDataEvent += OnReadPassthroughData;
                t.SetCustomBitmapEvent += OnSetCustomBitmapEvent;
                t.OnDisplayTextToScreenEvent += _CorrectionTransactor_OnDisplayTextToScreenEvent;
                t.SetReloadCoefficientEvent += OnSetReloadCoefficients;
                t.SetCorrectModePixelEvent += OnSetCorrectModePixelEvent;
                t.GetRectAverCoefsEvent += OnGetRectAverCoefsEvent;
                t.ModuleFlashOperationEvent += OnModuleFlashOperationEvent;
                t.GetFirstScannerIDEvent += OnGetFirstScannerIDEvent;
                t.SetFirstScannerIDEvent += OnSetFirstScannerIDEvent;
                t.SetMrvIDEvent += _CorrectionTransactor_SetMrvIDEvent;
                t.GetNcpIsAvailEvent += _CorrectionTransactor_GetNcpIsAvailEvent;
                t.GetNcpFileEvent += _CorrectionTransactor_GetNcpFileEvent;
                t.CheckNcpFileEvent += _CorrectionTransactor_CheckNcpFileEvent;
                t.GetNcpFileInfo += _CorrectionTransactor_GetNcpFileInfoEvent;
                t.SendNcpFileEvent += _CorrectionTransactor_SendNcpFileEvent;
                t.ImagEngiIsDoneEvent += _CorrectionTransactor_ImagEngiIsDoneEvent;
                t.GetImagEngiSwitchEvent += _CorrectionTransactor_GetImagEngiSwitchEvent;
                t.coefSolidToFlashEvent += _CorrectionTransactor_coefSolidToFlashEvent;
                t.deviceStatusEvent += OnGetDeviceStatusEvent;
                t.GetModuleTopologyInfoEvent += _CorrectionTransactor_GetModuleTopologyInfoEvent;
                t.GetIsModuleFlashSupportEvent += _CorrectionTransactor_GetIsModuleFlashSupportEvent;
                t.GetIsSupportModuleFlashEvent += _CorrectionTransactor_IsSupportFlashEvent;
                t.getSwitchStateEvent += _CorrectionTransactor_GetSwitchStateEvent;
                t.getGammaTableEvent += _CorrectionTransactor_GetGammaTableEvent;
                t.SetBrightDarkLineFixStateEvent += _CorrectionTransactor_SetBrightDarkLineFixStateEvent;
                t.cancelBrightDarkLineFixCoefUploadEvent += _CorrectionTransactor_cancelBrightDarkLineFixCoefUploadEvent;
                t.pointToPointDisplayScreenEvent += _CorrectionTransactor_PointToPointDisplayScreenEvent;
                t.multiLayerCorrectionCoefUploadEvent += _CorrectionTransactor_MultiLayerCorrectionCoefUploadEvent;
                t.setMultiLayerCorrectionStateEvent += _CorrectionTransactor_SetMultiLayerCorrectionStateEvent;
                t.solidMultiLayerCorrectionStateEvent += _CorrectionTransactor_SolidMultiLayerCorrectionStateEvent;
                t.solidMultiLayerCorrectionCoefEvent += _CorrectionTransactor_SolidMultiLayerCorrectionCoefEvent;
                t.setEffectSwitchStateEvent += _CorrectionTransactor_SetEffectSwitchStateEvent;
                t.returnScreenDisplayEvent += _CorrectionTransactor_ReturnScreenDisplayEvent;
                t.chessboardScreenDisplayEvent += _CorrectionTransactor_ChessboardScreenDisplayEvent;
                t.getSupportChessboardScreenDisplayEvent += _CorrectionTransactor_GetSupportChessboardScreenDisplayEvent;
                t.sT_SubPixInfoEvent += _CorrectionTransactor_GetCorrectionST_SubPixInfEvent;
                t.SetCurrentIndexGammaEvent += CorrectionTransactor_SetCurrentIndexGammaEvent;
                t.SetLowCorrectionModeEvent += CorrectionTransactor_SetLowCorrectionModeEvent;
                t.SetLowCorrectionStateEvent += CorrectionTransactor_SetLowCorrectionStateEvent;
                t.SetLowAshuniformityEvent += CorrectionTransactor_SetLowAshuniformityEvent;
                t.coefEraseByFlashEvent += _CorrectionTransactor_coefEraseByFlashEvent;
                t.getModelTopologyEvent += _CorrectionTransactor_getModelTopologyEvent;
            }
            else
            {
                t.ServerStartedEvent -= CorrectionTransactor_ServerStartedEvent;
                t.ServerStartedFailedEvent -= CorrectionTransactor_ServerStartedFailedEvent;
                t.ConnectedEvent -= CorrectionTransactor_ConnectedEvent;
                t.ConnectedNewEvent -= CorrectionTransactor_ConnectedNewEvent;
                t.DisconnectedEvent -= NetDisconnected;
                t.DisconnectedNewEvent -= NetDisconnected;
                t.CheckScreenInfoEvent -= CheckScreenInfoCallback;
                t.KillDisplayEvent -= KillDisplayCallback;
                t.SetDisplaySectionEvent -= SetDisplaySectionCallback;
                t.SetDisplaySectionRGBEvent -= SetDisplaySectionRGBCallback;
                t.WriteCoefsEvent -= WriteCoefsCallback;
                t.SaveCoefsToFlashEvent -= SaveCoefsToFlashCallback;
                t.EnableCorrectionEvent -= EnableCorrectionCallback;
                t.SetDisplaySectionByPixelEvent -= SetDisplaySectionByPixelCallback;
                t.SetDisplaySectionRGBByPixelEvent -= SetDisplaySectionRGBByPixelCallback;
                t.WriteCoefsByPixelEvent -= WriteCoefsByPixelCallback;
                t.SaveCoefsToFlashByPixelEvent -= SaveCoefsToFlashByPixelCallback;
                t.QuicklyAdjustLinesEvent -= QuicklyAdjustLinesCallback;
                t.SolidifyEvent -= SolidifyCallback;
                t.SetCorrectionModeSwitchEvent -= CorrectionTransactor_SetCorrectionModeSwitchEvent;
                t.SetCorrectionScreenNameEvent -= OnSetCorrectionScreenNameEvent;
                t.SetCurrentScreenUseModeEvent -= OnSetCurrentScreenUseModeEvent;
                t.NotifyHWDisplayScreenEvent -= OnNotifyHWDisplayScreenEvent;
                t.GetDVIConnectResEvent -= OnGetDVIConnectResEvent;
                t.GetDisplayComPortEvent -= OnGetDisplayComPort;
                t.GetDeviceTypeEvent -= OnCorrectionTransactor_GetDeviceTypeEvent;
                t.GetDeviceWaitTimeEvent -= _CorrectionTransactor_GetDeviceWaitTimeEvent;
                t.GetFlashDelayTimeEvent -= OnGetModeDelayTimeEvent;
                t.GetControllerVersionEvent -= OnGetControllerVersionEvent;
                t.GetCorrectionConfigEvent -= _CorrectionTransactor_GetCorrectionConfigEvent;
                t.SetUploadCoefsModeEvent -= OnSetUploadCoefsEvent;
                t.GetFileRequestEvent -= OnGetFileRequestEvent;
                t.SendDataRequestEvent -= OnSendDataRequestEvent;
                t.GetDataRequestEvent -= OnGetDataRequestEvent;
                t.SendPassthroughDataEvent -= OnSendPassthroughData;
                t.ReadPassthroughDataEvent -= OnReadPassthroughData;
                t.SetCustomBitmapEvent -= OnSetCustomBitmapEvent;
                t.OnDisplayTextToScreenEvent -= _CorrectionTransactor_OnDisplayTextToScreenEvent;
                t.SetReloadCoefficientEvent -= OnSetReloadCoefficients;
                t.SetCorrectModePixelEvent -= OnSetCorrectModePixelEvent;
                t.GetRectAverCoefsEvent -= OnGetRectAverCoefsEvent;
                t.ModuleFlashOperationEvent -= OnModuleFlashOperationEvent;
                t.GetFirstScannerIDEvent -= OnGetFirstScannerIDEvent;
                t.SetFirstScannerIDEvent -= OnSetFirstScannerIDEvent;
                t.SetMrvIDEvent -= _CorrectionTransactor_SetMrvIDEvent;
                t.GetNcpIsAvailEvent -= _CorrectionTransactor_GetNcpIsAvailEvent;
                t.GetNcpFileEvent -= _CorrectionTransactor_GetNcpFileEvent;
                t.CheckNcpFileEvent -= _CorrectionTransactor_CheckNcpFileEvent;
                t.GetNcpFileInfo -= _CorrectionTransactor_GetNcpFileInfoEvent;
                t.SendNcpFileEvent -= _CorrectionTransactor_SendNcpFileEvent;
                t.ImagEngiIsDoneEvent -= _CorrectionTransactor_ImagEngiIsDoneEvent;
                t.GetImagEngiSwitchEvent -= _CorrectionTransactor_GetImagEngiSwitchEvent;
                t.coefSolidToFlashEvent -= _CorrectionTransactor_coefSolidToFlashEvent;
                t.deviceStatusEvent -= OnGetDeviceStatusEvent;
                t.GetModuleTopologyInfoEvent -= _CorrectionTransactor_GetModuleTopologyInfoEvent;
                t.GetIsModuleFlashSupportEvent -= _CorrectionTransactor_GetIsModuleFlashSupportEvent;
                t.GetIsSupportModuleFlashEvent -= _CorrectionTransactor_IsSupportFlashEvent;
                t.getSwitchStateEvent -= _CorrectionTransactor_GetSwitchStateEvent;
                t.getGammaTableEvent -= _CorrectionTransactor_GetGammaTableEvent;
                t.SetBrightDarkLineFixStateEvent -= _CorrectionTransactor_SetBrightDarkLineFixStateEvent;
                t.cancelBrightDarkLineFixCoefUploadEvent -= _CorrectionTransactor_cancelBrightDarkLineFixCoefUploadEvent;
                t.pointToPointDisplayScreenEvent -= _CorrectionTransactor_PointToPointDisplayScreenEvent;
                t.multiLayerCorrectionCoefUploadEvent -= _CorrectionTransactor_MultiLayerCorrectionCoefUploadEvent;
                t.setMultiLayerCorrectionStateEvent -= _CorrectionTransactor_SetMultiLayerCorrectionStateEvent;
                t.solidMultiLayerCorrectionStateEvent -= _CorrectionTransactor_SolidMultiLayerCorrectionStateEvent;
                t.solidMultiLayerCorrectionCoefEvent -= _CorrectionTransactor_SolidMultiLayerCorrectionCoefEvent;
                t.setEffectSwitchStateEvent -= _CorrectionTransactor_SetEffectSwitchStateEvent;
                t.returnScreenDisplayEvent -= _CorrectionTransactor_ReturnScreenDisplayEvent;
                t.chessboardScreenDisplayEvent -= _CorrectionTransactor_ChessboardScreenDisplayEvent;
                t.getSupportChessboardScreenDisplayEvent -= _CorrectionTransactor_GetSupportChessboardScreenDisplayEvent;
                t.sT_SubPixInfoEvent -= _CorrectionTransactor_GetCorrectionST_SubPixInfEvent;
                t.SetCurrentIndexGammaEvent -= CorrectionTransactor_SetCurrentIndexGammaEvent;
                t.SetLowCorrectionModeEvent -= CorrectionTransactor_SetLowCorrectionModeEvent;
                t.SetLowCorrectionStateEvent -= CorrectionTransactor_SetLowCorrectionStateEvent;
                t.SetLowAshuniformityEvent -= CorrectionTransactor_SetLowAshuniformityEvent;
                t.coefEraseByFlashEvent -= _CorrectionTransactor_coefEraseByFlashEvent;
                t.getModelTopologyEvent -= _CorrectionTransactor_getModelTopologyEvent;
            }
        }

        #endregion
    }
}
