using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using Nova.Windows.Forms;
using SyveTra.Correction;
using SyveTra.CorrectionProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Correction;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using ChipType = SyveTra.GigabitSystem.Common.ChipType;
using SenderHWScreenParam = SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.SenderHWScreenParam;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The state members of the online-correction page that its partial files use and no file of the
    /// tree declares (written for the build; types from their uses across UC_OnLineCorrection*.cs),
    /// with the small members (constants, events, notifications) that those files call.
    /// </summary>
    public partial class UC_OnLineCorrection : UC_CorrectionUIBase
    {
        #region 界面控件与窗体

        /// <summary>收发信息列表（UpdateRecv 写入）</summary>
        private ListBox listBox_communication = new ListBox { Dock = DockStyle.Fill, HorizontalScrollbar = true };

        /// <summary>色块显示窗体的右键菜单</summary>
        private ContextMenuStrip contextMenuStrip_colorZoneMenu = new ContextMenuStrip();

        /// <summary>打屏用色块显示窗体</summary>
        private Frm_ColorZoneDisplay _colorZoneFrm = new Frm_ColorZoneDisplay();

        /// <summary>写系数时显示系数的窗体</summary>
        private Frm_WriteCoefficient _writeCoefficientFrm = new Frm_WriteCoefficient();

        /// <summary>显示文字场窗体</summary>
        private Frm_DisplayScreenText _frmDisplayText = new Frm_DisplayScreenText();

        /// <summary>全屏亮色校正的点灯窗体（硬件打屏和切换显示时隐藏）</summary>
        private Frm_ConfigColorDisplay _frmDisplay = new Frm_ConfigColorDisplay();

        #endregion

        #region 状态

        /// <summary>各屏进入校正前的 Gamma/亮度及接收卡属性，按屏序号存放</summary>
        private List<LastGammaBright> _lastInfoList = new List<LastGammaBright>();

        /// <summary>读/写箱体ID的结果</summary>
        private ScannerIDInfo _scannerIDInfo;

        /// <summary>多层校正（全灰阶）系数上传</summary>
        private SyveTra.GigabitSystem.UI.CoefUploadNew.CompositeCoefUpload _multiLayerBrightCoefUpload;

        private XmlSerializer _xmls;

        /// <summary>DVI 连接检测结果：1 未连接，2 已连接</summary>
        private List<int> _dviConnResult = new List<int>();

        private List<ScannerReadCoefInfo> _requestCoefInfo;
        private bool _requestCoefsRes;

        /// <summary>写系数线程</summary>
        private Thread _writeCoffThread;

        private ReadConfigRes _readScanPropertyRes;

        /// <summary>发送卡是否支持回字形打屏</summary>
        private bool _ifSupportDisplayReturn = true;
        private int _displayReturnCount;

        private int _flashRows;
        private int _flashCols;
        private Dictionary<string, FlashTopologyAndMeaasge> _dicFlashTop;
        private List<FlashCheckResultInfo> flashCheckResultInfos;
        private List<ErrorFlashCoefScannerInfo> _errorScanInfo = new List<ErrorFlashCoefScannerInfo>();
        private FlashCheckParams _flashCheckParams = new FlashCheckParams();
        private Rectangle _moduleFlashArea;

        private AutoResetEvent _waitForSetMrvID = new AutoResetEvent(false);
        private AutoResetEvent _waitForScannerIDMetux = new AutoResetEvent(false);
        private AutoResetEvent _waitForScanFileMetux = new AutoResetEvent(false);
        private AutoResetEvent _waitRequestCoefMetux = new AutoResetEvent(false);
        private AutoResetEvent _waitForCoefsCompletedMetux = new AutoResetEvent(false);
        private AutoResetEvent _autoUploading = new AutoResetEvent(false);
        private AutoResetEvent _autoResetEvent_correctUpload = new AutoResetEvent(false);
        private AutoResetEvent _autoResetEvent_multiLayerCorrectionCoefUpload = new AutoResetEvent(false);
        private AutoResetEvent _autoResetEvent_setMultiLayerCorrectionState = new AutoResetEvent(false);
        private AutoResetEvent _autoResetEvent_solidMultiLayerCorrectionState = new AutoResetEvent(false);
        private AutoResetEvent _autoResetEvent_solidMultiLayerCorrectionCoef = new AutoResetEvent(false);

        /// <summary>矩形区域平均系数：逐块读取结果、是否最后一块、是否出错</summary>
        private List<ushort[]> _isRectAverCoefs = new List<ushort[]>();
        private bool _isLastRectAverCoefs;
        private bool _isRectAverCoefsError;

        private DVICoefficientUpload _dviUploader;
        private SerialPortUploadCoefs _serUploader;
        private UploadCoefsMode _uploadMode = UploadCoefsMode.DVIUpload;
        private bool _isUpdateDataError;
        private bool _isLastUpdateData;
        private bool _isSupportNewHWCoefs;
        private bool _isSupportCompressCoefs;

        /// <summary>rcfgx 中的接收卡配置数据</summary>
        private byte[] _binByteData;

        /// <summary>上次读取时的设备表（比较端口变化）</summary>
        private Dictionary<string, EquipmentInfo> equipmentTable = new Dictionary<string, EquipmentInfo>();

        private bool _whetherConnectNew;
        private int _currentReadScreenIndex;
        private BLL.OnLineCorrectionContext _correctionContext = new BLL.OnLineCorrectionContext();
        private readonly object _syncLocker = new object();
        private readonly object _writeCoefOneTimeLock = new object();
        private ScreenOperationMode _lastScreenMode;

        /// <summary>最长等待系数上传完成的时间（ms）</summary>
        private int _coefUploadMaxWaitTime = 30 * 60 * 1000;

        private CorrectUploadEventArgs _correctUploadEventArgs;
        private MultiLayerCorrectionCoefUploadEventArgs _multiLayerCorrectionCoefUploadEventArgs;
        private SetMultiLayerCorrectionStateEventArgs _setMultiLayerCorrectionStateEventArgs;
        private SolidMultiLayerCorrectionStateEventArgs _solidMultiLayerCorrectionStateEventArgs;
        private SolidMultiLayerCorrectionCoefEventArgs _solidMultiLayerCorrectionCoefEventArgs;

        /// <summary>当前接收卡的芯片名（重建接收卡配置 xml 时替换）</summary>
        private string ChipTypeName = string.Empty;

        /// <summary>是否使用 DVI 视频（是则不发送硬件打屏指令）</summary>
        public bool IsuseDvi { get; set; }

        /// <summary>是否使用扩展屏</summary>
        public bool BoolCurScreen { get; set; }

        #endregion

        #region 常量

        /// <summary>产品功能列表文件</summary>
        private static readonly string PRODUCT_FUNCTIONCONFIG = Path.Combine(Application.StartupPath, "ProductFunctionConfig.xml");

        /// <summary>等待软件保存接收卡配置文件的时间（ms）</summary>
        private const int DefaultWaitScanFileTimeOut = 10000;

        /// <summary>扫描板/发送板模式刷新率缓存页登录的等待时间（ms）</summary>
        private const int WaitTime = 5000;

        // Sender register 0x12010000 reports which hardware pattern displays the card supports. The
        // tree gives the names only: placeholder codes.
        private readonly byte HWDisplayDefault1 = 0x01;
        private readonly byte HWDisplayDefault2 = 0x02;
        private readonly byte HWDisplayDefault3 = 0x03;
        private readonly byte HWDisplayDefault4 = 0x04;
        private readonly byte ChessboardDefault1 = 0x05;

        /// <summary>灯板 Flash 校验命令地址 (placeholder: the tree gives no address)</summary>
        private static readonly int WriteFlash = (int)AddressMapping.LightPlankFlashCoefValidityAddr;

        /// <summary>灯板 Flash 校验结果地址 (placeholder: the tree gives no address)</summary>
        private static readonly int FlashCheck = (int)AddressMapping.LightPlankFlashCoefCorrectnessAddr;

        /// <summary>请求的标记字符串</summary>
        private static class tagCorrectionCtrl
        {
            public const string SaveCoefsToFlash_Module = "SaveCoefsToFlash_Module";
            public const string SaveCoefsToFlash_Module_Complete = "SaveCoefsToFlash_Module_Complete";
            public const string RecLightPlankFlashTopology = "RecLightPlankFlashTopology";
            public const string RecLightPlankFlashCheck = "RecLightPlankFlashCheck";
            public const string SendFlashCheck = "SendFlashCheck";
        }

        /// <summary>监控开关命令码（监控客户端的命令）</summary>
        private enum OpenMonitorErrorCode
        {
            OPEN_MONITOR = Nova.Monitoring.Common.CommandCode.ResumeMonitorDataSend,
            CLOSE_MONITOR = Nova.Monitoring.Common.CommandCode.StopMonitorDataSend,
        }

        #endregion

        #region 事件

        public event NetConnectedEventHandler NetConnectedEvent;
        public event NetDisconnectedEventHandler NetDisconnectedEvent;
        public event SwitchStateChangingEventHandler SwitchStateChangingEvent;
        public event DisplayScreenMethodEventHandler DisplayScreenMethodEvent;
        public event ScreenIndexChangingEventHandler ScreenIndexChangingEvent;
        public event ScreenOperationModeChangingEventHandler ScreenOperationModeChangingEvent;
        public event EventHandler OnBeginUploadCoefsEvent;
        public event EventHandler OnEndUploadCoefsEvent;

        private void ScreenOperationModeChangingNotify(object sender, ScreenOperationModeChangingEventArgs e)
        {
            if (ScreenOperationModeChangingEvent != null)
            {
                ScreenOperationModeChangingEvent(sender, e);
            }
        }

        #endregion

        /// <summary>
        /// The correction manager sends the lock/display switches through the proxy, so it follows
        /// the proxy.
        /// </summary>
        public override ILCTServerBaseProxy ServerProxy
        {
            get { return base.ServerProxy; }
            set
            {
                base.ServerProxy = value;
                _coefManger = value == null ? null : new CorrectionManager(value);
                if (value == null)
                {
                    _serUploader = null;
                    _dviUploader = null;
                    return;
                }
                // The uploaders of WriteCoefficientCallBack: their completion and progress go to the
                // page's handlers (UC_OnLineCorrection.UploaderEvents.cs).
                _serUploader = new SerialPortUploadCoefs(value, _selectedPortName);
                _serUploader.CoefUploadCompleted += SerialPortUploader_CoefUploadCompleted;
                _serUploader.CoefUploadPercentChanged += SerUploader_CoefUploadPercentChanged;
                _dviUploader = new DVICoefficientUpload(value, _selectedPortName);
                _dviUploader.CoefUploadCompleted += DviUploader_CoefUploadCompleted;
                _dviUploader.CoefUploadPercentChanged += DviUploader_CoefUploadPercentChanged;
            }
        }

        #region 系数上传进度

        private void _coefUpload_CoefUploadProcessingInfo(object sender, CoefUploadProcessingInfoEventArgs e)
        {
            UpdateRecv(e.InfoMsg);
        }

        private void _coefUpload_CoefUploadPercentChanged(object sender, CoefUploadPercentChangedEventArgs e)
        {
            UpdateRecv2(e.CurPercent.ToString() + "%");
        }

        /// <summary>停止正在进行的多层校正系数上传</summary>
        private void ExitUpload()
        {
            if (_multiLayerBrightCoefUpload != null && !_multiLayerBrightCoefUpload.IsStopped())
            {
                _multiLayerBrightCoefUpload.CoefUploadProcessingInfo -= _coefUpload_CoefUploadProcessingInfo;
                _multiLayerBrightCoefUpload.CoefUploadPercentChanged -= _coefUpload_CoefUploadPercentChanged;
                _multiLayerBrightCoefUpload.Stop();
            }
        }

        #endregion

        #region 灯板Flash检查

        /// <summary>模组 Flash 操作结果写入信息列表</summary>
        private void UpdateMsgModuleOperationRes(bool isSuccess)
        {
            string key = isSuccess ? "ModuleFlashOperationSuccess" : "ModuleFlashOperationFailed";
            string msg = Frm_CorrectionConfig.GetLanguageInfo(key);
            UpdateRecv(string.IsNullOrEmpty(msg) ? key : msg);
        }

        /// <summary>
        /// Checks the next group of _flashCheckParams (each step is one port's update of the module
        /// area); the callback goes on until the last step.
        /// </summary>
        private void FlashCheckAccessorMethod(ModuleFlashNotifyParams notifyParams)
        {
            UpdateCoefParams param;
            if (!NextFlashCheckStep(out param))
            {
                _CorrectionTransactor.NotifySpeModuleFlashActionRes(notifyParams);
                return;
            }
            FlashCheckAccessor accessor = new FlashCheckAccessor(_serverProxy, param.CommPort);
            if (!accessor.FlashHWCheck(param.LedInfo, _moduleFlashArea, OnFlashCheckCallback, notifyParams))
            {
                UpdateMsgModuleOperationRes(false);
                _CorrectionTransactor.NotifySpeModuleFlashActionRes(notifyParams);
            }
        }

        /// <summary>
        /// The quick check compares the module flash with the coefficients of the step's update.
        /// </summary>
        private void FlashCheckAccessorExMethod(ModuleFlashNotifyParamsEx notifyParams)
        {
            UpdateCoefParams param;
            if (!NextFlashCheckStep(out param))
            {
                _CorrectionTransactor.NotifySpeModuleFlashActionResEx(notifyParams);
                return;
            }
            List<ushort> data = new List<ushort>();
            if (param.WriteCoefInfo != null)
            {
                foreach (WriteCoefficientInfo info in param.WriteCoefInfo)
                {
                    data.AddRange(info.Coefficient);
                }
            }
            FlashCheckAccessor accessor = new FlashCheckAccessor(_serverProxy, param.CommPort);
            if (!accessor.FlashQuickCheck(param.LedInfo, data.ToArray(), _moduleFlashArea, OnFlashCheckCallbackEx, notifyParams,
                _isSupportNewHWCoefs, _isSupportCompressCoefs))
            {
                UpdateMsgModuleOperationRes(false);
                _CorrectionTransactor.NotifySpeModuleFlashActionResEx(notifyParams);
            }
        }

        private bool NextFlashCheckStep(out UpdateCoefParams param)
        {
            param = null;
            _flashCheckParams.Index++;
            if (_flashCheckParams.UpdateCoefs == null || _flashCheckParams.Index >= _flashCheckParams.UpdateCoefs.Count)
            {
                return false;
            }
            param = _flashCheckParams.UpdateCoefs[_flashCheckParams.Index];
            return param != null;
        }

        #endregion

        #region Gamma

        /// <summary>
        /// 是否不需要发送Gamma表：这些芯片的屏发送亮度/Gamma会引起视频闪屏。
        /// </summary>
        private bool IsUnnecessarySetGamma(int screenIndex)
        {
            if (_lastInfoList == null || screenIndex < 0 || screenIndex >= _lastInfoList.Count)
            {
                return false;
            }
            var chip = _lastInfoList[screenIndex]?.ScanBdProp?.StandardLedModuleProp?.DriverChipType;
            return chip == ChipType.Chip_SCL8080 || chip == ChipType.Chip_SCL8081 || chip == ChipType.Chip_XM11202G || chip == ChipType.Chip_XM10480G || chip == ChipType.Chip_TBS3268;
        }

        #endregion

        #region 重载系数

        /// <summary>让一块接收卡从 Flash 重新读系数表</summary>
        private void SendReloadCoefficients(string commPort, byte senderIndex, byte portIndex, ushort scanBdIndex)
        {
            PackageRequestWriteData request = TGProtocolParser.SetCoefficientReloadFromSpiFlash(commPort, senderIndex, portIndex, scanBdIndex,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReloadCoefficients", false, 0, null, null);
            _serverProxy.SendRequestWriteData(request);
        }

        #endregion

        #region 打屏

        /// <summary>读取位图文件（复制一份，文件不被占用）；失败返回 null</summary>
        private Bitmap GetBitmapFromFile(string fileName, bool isCopy)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return null;
            }
            try
            {
                if (!isCopy)
                {
                    return new Bitmap(fileName);
                }
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (Image img = Image.FromStream(fs))
                {
                    return new Bitmap(img);
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("GetBitmapFromFile: " + ex.Message);
                return null;
            }
        }

        private void ShowScreenByScreenInfo(bool bShow, Color backColor)
        {
            ShowScreenByScreenInfo(bShow, backColor, null, false);
        }

        /// <summary>
        /// 在当前屏上显示色块窗体：覆盖整个屏，背景色 backColor，zoneInfo 为空时只显示背景；
        /// showAlong 时只显示这一块（清除其它色块）。
        /// </summary>
        private void ShowScreenByScreenInfo(bool bShow, Color backColor, ColorZoneInfo zoneInfo, bool showAlong)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => ShowScreenByScreenInfo(bShow, backColor, zoneInfo, showAlong)));
                return;
            }
            if (!bShow)
            {
                _colorZoneFrm.Hide();
                return;
            }
            if (_ledDisplayList == null || _currentScreenIndex < 0 || _currentScreenIndex >= _ledDisplayList.Count)
            {
                return;
            }
            _colorZoneFrm.Location = _ledDisplayList[_currentScreenIndex].GetScreenPosition();
            _colorZoneFrm.Size = _ledDisplayList[_currentScreenIndex].GetScreenSize();
            _colorZoneFrm.IsShowFrmEdge = false;
            _colorZoneFrm.TopMost = true;
            _colorZoneFrm.BackColor = backColor;
            if (!_colorZoneFrm.Visible)
            {
                _colorZoneFrm.Show();
            }
            if (zoneInfo == null)
            {
                return;
            }
            if (showAlong)
            {
                _colorZoneFrm.ClearAllZone();
            }
            if (_colorZoneFrm.ColorZoneCount > 0)
            {
                _colorZoneFrm.SetZoneInfo(0, zoneInfo);
            }
            else
            {
                _colorZoneFrm.AddZone(zoneInfo);
            }
            _colorZoneFrm.InvalidateDrawArea();
        }

        #endregion

        #region 校正开关与像素级指令

        /// <summary>
        /// 打开/关闭当前屏所有接收卡的校正（广播到每个发送卡的每个网口）。
        /// isLowGrayChroma 时色度校正也作用于低灰（不保留颜色信息位）。
        /// </summary>
        private void SendHWCorrectionSwitchState(bool isEnable, CorrectType correctType, bool isLowGrayChroma)
        {
            Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos;
            if (!CorrectionGlobal.GetSendCurrentSceenPartAddrInfo(_screenOperationMode, _ledDisplayList, _phyDisplayInfoList,
                _currentScreenIndex, _selectedPortName, out screenPortInfos))
            {
                SystemLogCtrl.Error("SendHWCorrectionSwitchState >> GetSendCurrentSceenPartAddrInfo failed");
                return;
            }
            foreach (KeyValuePair<string, List<ScreenPortAddrInfo>> pair in screenPortInfos)
            {
                foreach (ScreenPortAddrInfo portInfo in pair.Value)
                {
                    PackageRequestWriteData request = TGProtocolParser.SetCorrectionOn(pair.Key, portInfo.SenderIndex, portInfo.PortIndex,
                        SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetCorrectionOn", false,
                        isEnable, correctType, !isLowGrayChroma, null, null);
                    _serverProxy.SendRequestWriteData(request);
                }
            }
        }

        /// <summary>开关校正（像素级点屏后的遮挡）</summary>
        private void EnableCorrectionCallback(object sender, EnableCorrectionEventArgs e)
        {
            SendHWCorrectionSwitchState(e.EnableCorrection, CorrectType.ChromaCorrection, false);
            e.EventRes = ReplyPackageResult.Success;
        }

        /// <summary>像素级纯色点屏：在当前屏的像素区域显示 RGB 颜色</summary>
        private void SetDisplaySectionRGBByPixelCallback(object sender, SetDisplaySectionRGBByPixelEventArgs e)
        {
            if (!CheckRequsetAreaValid(e.BegPixelCol, e.BegPixelRow, e.EndPixelCol, e.EndPixelRow, _currentScreenIndex))
            {
                e.EventRes = ReplyPackageResult.ParameterError;
                return;
            }
            ColorZoneInfo zoneInfo = new ColorZoneInfo();
            zoneInfo.IsShowZoneEdgeLine = false;
            zoneInfo.Location = new Point(e.BegPixelCol, e.BegPixelRow);
            zoneInfo.Size = new Size(e.EndPixelCol - e.BegPixelCol + 1, e.EndPixelRow - e.BegPixelRow + 1);
            zoneInfo.BrightPercent = 100;
            zoneInfo.BackColor = Color.FromArgb(e.Red, e.Green, e.Blue);
            ShowScreenByScreenInfo(true, Color.Black, zoneInfo, true);
            e.EventRes = ReplyPackageResult.Success;
        }

        /// <summary>
        /// 像素级写系数：把像素区域的系数经串口上传到当前屏，上传结束（CoefUploadCompleted）时
        /// 给出结果并放行等待的写系数请求。
        /// </summary>
        private void WriteCoefsByPixelCallback(object sender, WriteCoefsByPixelEventArgs e)
        {
            if (_serUploader == null || _ledDisplayList == null || _currentScreenIndex >= _ledDisplayList.Count
                || !CheckRequsetAreaValid(e.BegPixelCol, e.BegPixelRow, e.EndPixelCol, e.EndPixelRow, _currentScreenIndex))
            {
                e.EventRes = ReplyPackageResult.ParameterError;
                _waitForCoefsCompletedMetux.Set();
                return;
            }
            WriteCoefficientInfo info = new WriteCoefficientInfo();
            info.areaRect = new Rectangle(e.BegPixelCol, e.BegPixelRow, e.EndPixelCol - e.BegPixelCol + 1, e.EndPixelRow - e.BegPixelRow + 1);
            info.Coefficient = e.CoefArray;
            CoefUploadCompletedEventHandler onCompleted = null;
            onCompleted = (s, args) =>
            {
                _serUploader.CoefUploadCompleted -= onCompleted;
                e.EventRes = args.Result == CoefOperationResult.Succeed ? ReplyPackageResult.Success : ReplyPackageResult.Failure;
                _waitForCoefsCompletedMetux.Set();
            };
            _serUploader.CoefUploadCompleted += onCompleted;
            _serUploader.SelectedPortName = _selectedPortName;
            _serUploader.StartUpload(e.CurrCoeftype, _ledDisplayList[_currentScreenIndex], _currentScreenIndex, new List<WriteCoefficientInfo> { info });
        }

        /// <summary>像素级保存系数：把像素区域覆盖的接收卡系数固化到 Flash</summary>
        private void SaveCoefsToFlashByPixelCallback(object sender, SaveCoefsToFlashByPixelEventArgs e)
        {
            if (_ledDisplayList == null || _currentScreenIndex >= _ledDisplayList.Count
                || !CheckRequsetAreaValid(e.BegPixelCol, e.BegPixelRow, e.EndPixelCol, e.EndPixelRow, _currentScreenIndex))
            {
                e.EventRes = ReplyPackageResult.ParameterError;
                return;
            }
            Rectangle area = new Rectangle(e.BegPixelCol, e.BegPixelRow, e.EndPixelCol - e.BegPixelCol + 1, e.EndPixelRow - e.BegPixelRow + 1);
            List<ScanBoardRegionInfo> scanBoards = _ledDisplayList[_currentScreenIndex].GetAreaScanBdList(area);
            if (scanBoards == null || scanBoards.Count == 0)
            {
                e.EventRes = ReplyPackageResult.ParameterError;
                return;
            }
            foreach (ScanBoardRegionInfo scanBoard in scanBoards)
            {
                PackageRequestWriteData request = TGProtocolParser.SetCoefficientStore2SpiFlash(_selectedPortName, scanBoard.SenderIndex, scanBoard.PortIndex,
                    scanBoard.ConnectIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SaveCoefsToFlashByPixel", false, 0, null, null);
                _serverProxy.SendRequestWriteData(request);
            }
            e.EventRes = ReplyPackageResult.Success;
        }

        #endregion

        #region 进入/退出校正

        /// <summary>
        /// 当前屏进入校正：保存进入前的 Gamma 表（退出时恢复），再按 GetEnterCorrectionSendParam 给出的
        /// 参数向屏的每个网口下发 Gamma 表（需要时）、HD 模式和全局亮度。
        /// </summary>
        private void EnterCorretion(int screenIndex)
        {
            if (_lastInfoList == null || screenIndex < 0 || screenIndex >= _lastInfoList.Count || _lastInfoList[screenIndex] == null)
            {
                return;
            }
            LastGammaBright last = _lastInfoList[screenIndex];
            ScanBoardProperty prop = last.ScanBdProp;
            if (last.LastGammaTable == null && prop != null)
            {
                last.LastGammaTable = (byte[])prop.RedGammaTable.Clone();
            }
            List<ScreenRequestParam> reqs;
            CorrectionEnterParam enterParam;
            if (!GetEnterCorrectionSendParam(screenIndex, 0, prop, out reqs, out enterParam))
            {
                return;
            }
            foreach (ScreenRequestParam req in reqs)
            {
                SendGammaBright(req.ComPort, req.SenderIndex, req.Port, enterParam.IsNeedSetGammaTable ? enterParam.Red8BitGamma : null,
                    enterParam.HDEnableMode, enterParam.GlobalBrightness, "_Enter");
            }
            last.IsEnterCorrenct = true;
        }

        /// <summary>
        /// 所有已进入校正的屏退出校正：ExitLast 恢复进入前保存的 Gamma 表，Currunt 下发接收卡属性中
        /// 当前的 Gamma 表；两者都恢复属性中的全局亮度。NoExit 不动作。
        /// </summary>
        private void AllExitCorrection(SetGammaType setGammaType)
        {
            if (setGammaType == SetGammaType.NoExit || _lastInfoList == null)
            {
                return;
            }
            for (int i = 0; i < _lastInfoList.Count; i++)
            {
                LastGammaBright last = _lastInfoList[i];
                if (last == null || !last.IsEnterCorrenct)
                {
                    continue;
                }
                byte[] gamma = setGammaType == SetGammaType.SetGamma_ExitLast ? last.LastGammaTable : last.ScanBdProp?.RedGammaTable;
                Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos;
                if (CorrectionGlobal.GetSendCurrentSceenPartAddrInfo(_screenOperationMode, _ledDisplayList, _phyDisplayInfoList,
                    i, _selectedPortName, out screenPortInfos))
                {
                    int brightness = last.ScanBdProp != null ? last.ScanBdProp.Brightness : 255;
                    foreach (KeyValuePair<string, List<ScreenPortAddrInfo>> pair in screenPortInfos)
                    {
                        foreach (ScreenPortAddrInfo portInfo in pair.Value)
                        {
                            SendGammaBright(pair.Key, portInfo.SenderIndex, portInfo.PortIndex, gamma, last.HDMode, brightness, "_Exit");
                        }
                    }
                }
                last.IsEnterCorrenct = false;
                last.LastGammaTable = null;
            }
            ShowScreenByScreenInfo(false, Color.Black);
        }

        private void SendGammaBright(string commPort, byte senderIndex, byte portIndex, byte[] gammaTable, HDEnableMode hdMode, int brightness, string tagSuffix)
        {
            PackageRequestWriteData request;
            if (gammaTable != null)
            {
                request = TGProtocolParser.SetRedGammaTableData(commPort, senderIndex, portIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, "SetRedGammaTable" + tagSuffix, false, gammaTable, null, null);
                _serverProxy.SendRequestWriteData(request);
            }
            request = TGProtocolParser.SetHDEnable(commPort, senderIndex, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetHDEnable" + tagSuffix, false, hdMode, null, null);
            _serverProxy.SendRequestWriteData(request);
            request = TGProtocolParser.SetGlobalBrightness(commPort, senderIndex, portIndex, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGlobalBrightness" + tagSuffix, false, brightness, null, null);
            _serverProxy.SendRequestWriteData(request);
        }

        #endregion

        #region 校正模式

        /// <summary>按端口设置接收卡校正模式：param[0] 标记字符串，param[1] 是否打开</summary>
        private void commonMethod_SetCorrectionModeEvent(bool isLast, string commPort, byte senderIndex, byte portIndex, params object[] param)
        {
            if (param == null || param.Length < 2)
            {
                return;
            }
            PackageRequestWriteData request = TGProtocolParser.SetScanConrectionMode(commPort, senderIndex, portIndex,
                SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, param[0].ToString(), (bool)param[1], false);
            _serverProxy.SendRequestWriteData(request);
        }

        /// <summary>打开/关闭发送卡与接收卡的校正模式（同校正客户端的校正模式开关请求）</summary>
        private void CorrectionTransactor_SetCorrectionModeSwitch(bool isOpen)
        {
            SetCorrectionModeEventArgs e = new SetCorrectionModeEventArgs(ReplyPackageResult.Success);
            e.IsOpen = isOpen;
            e.Devicetype = DeviceType.Both;
            CorrectionTransactor_SetCorrectionModeSwitchEvent(this, e);
        }

        #endregion

        #region 低灰均匀性

        // The tree names the registers but gives no addresses for them: placeholders, each in a slot of its own above
        // every other map's (240's AddressMapping.cs header), as the registers the first commit gives do not tie to
        // low-gray uniformity: 0x02000066 is the parameter table's byte 102, the low-gray compensation switch that
        // ScanBoardProperty.ToArray writes (0xA0 / 0x00), 0x02000200 the register state that 025's PollingScannerParam
        // polls (REGISTERSTATE_ADDR), 0x02000220 the receiving card's function table. The lengths
        // follow GetLowAshuniformityValue (one byte for the MBI chips, R/G/B at 10/16/22 for the MUL
        // and XM10480G layout, at 4/10/16 for XM11202G).
        private const uint LowAshuniformityAddr_MBI = 0x00C15000;
        private const uint LowAshuniformityAddr_MUL = 0x00C16000;
        private const uint LowAshuniformityAddr_XM11202G = 0x00C17000;

        /// <summary>低灰均匀性寄存器地址与读回长度</summary>
        private uint GetLowAshuniformityAddr(ChipType chipType, out int replyLen)
        {
            if (chipType == ChipType.Chip_MBI5252H || chipType == ChipType.Chip_MBI5252I)
            {
                replyLen = 1;
                return LowAshuniformityAddr_MBI;
            }
            if (chipType == ChipType.Chip_XM11202G)
            {
                replyLen = 17;
                return LowAshuniformityAddr_XM11202G;
            }
            replyLen = 23;
            return LowAshuniformityAddr_MUL;
        }

        /// <summary>
        /// 设置值是否在寄存器位宽内：MBI5252H/I 只用 R（3 位，0~7），其余芯片 R/G/B 各 5 位（0~31）。
        /// </summary>
        private bool IsSetLegalValue(ChipType chipType, LowAshunformitySetting setVal)
        {
            if (setVal == null)
            {
                return false;
            }
            if (chipType == ChipType.Chip_MBI5252H || chipType == ChipType.Chip_MBI5252I)
            {
                return setVal.RVal >= 0 && setVal.RVal <= 7;
            }
            return setVal.RVal >= 0 && setVal.RVal <= 31
                && setVal.GVal >= 0 && setVal.GVal <= 31
                && setVal.BVal >= 0 && setVal.BVal <= 31;
        }

        #endregion

        /// <summary>
        /// 计算得到的 Gamma 曲线（totalData，按 18 位满量程）转为接收卡的 16 位 Gamma 表字节（低字节在前），
        /// 与从接收卡读回的表（0x05000000，512 字节）格式相同。
        /// </summary>
        private byte[] GetGammaTable(int[] totalData)
        {
            if (totalData == null)
            {
                return null;
            }
            ushort[] table = new ushort[totalData.Length];
            for (int i = 0; i < totalData.Length; i++)
            {
                table[i] = (ushort)Math.Max(0, Math.Min(ushort.MaxValue, totalData[i] >> 2));
            }
            return global::Nova.Lct.Framework.Common.CommonHelper.UshortArrayToByteArray(table);
        }

        /// <summary>恢复接收卡命令完成后的界面处理（回到界面线程）</summary>
        private delegate void CompletedRestoreScanEventHandler(object sender, CompletePackageRequestEventArgs e);

        /// <summary>硬件打屏的显示帮助（色块窗体显示开关）</summary>
        private HWDisplayScreenHelp _displayHelp;

        public UC_OnLineCorrection()
        {
            this.Controls.Add(listBox_communication);
            InitializeListenStrip();
            _displayHelp = new HWDisplayScreenHelp(_colorZoneFrm);
        }

        #region 硬件打屏

        /// <summary>当前屏所有发送卡打满屏黑场（经 OnLineCorrectionContext 的黑场图案包）</summary>
        private void SetHWBlackScreen()
        {
            Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos;
            if (CorrectionGlobal.GetSendCurrentSceenPartAddrInfo(_screenOperationMode, _ledDisplayList, _phyDisplayInfoList,
                _currentScreenIndex, _selectedPortName, out screenPortInfos))
            {
                _correctionContext.SetHWBlackScreenPattern(_serverProxy, screenPortInfos);
            }
        }

        /// <summary>把各发送卡的打屏参数下发到当前屏（HTTP 或逐包，由 OnLineCorrectionContext 决定）</summary>
        private void SendHWScreenParam(List<SenderHWScreenParam> senderHWScreenParams)
        {
            Dictionary<string, List<ScreenPortAddrInfo>> screenPortInfos;
            if (senderHWScreenParams != null && CorrectionGlobal.GetSendCurrentSceenPartAddrInfo(_screenOperationMode, _ledDisplayList,
                _phyDisplayInfoList, _currentScreenIndex, _selectedPortName, out screenPortInfos))
            {
                _correctionContext.SendHWScreenParam(senderHWScreenParams, _serverProxy, screenPortInfos);
            }
        }

        #endregion
    }
}
