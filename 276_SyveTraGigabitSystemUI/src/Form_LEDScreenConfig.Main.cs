using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Drawing;
using Nova.GigabitController;
using Nova.Message.Common;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.DataBase;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 屏体配置窗体的主体部分（构造、状态、属性、多语言）：the other pieces of the form use these
    /// members; the form's own main file is not in the tree.
    /// </summary>
    public partial class Form_LEDScreenConfig : Form, IHardwareConfig, ILCTFunctionForm
    {
        private delegate void ShowProcessFormDele(string msg, bool isShowCancelButton);
        private delegate void CloseProcessFormDele();
        private delegate void SetProcessInfoDele(string msg);
        private delegate void ShowCustomMessageBoxDele(Form parent, string sMsg, string sTitle, MessageBoxButtons Button, MessageBoxIconType messageType);

        /// <summary>
        /// 异步卡连接后等待注册包的时间。PLACEHOLDER: no file in the tree gives this wait.
        /// </summary>
        private const int RegisterScreenInfoWaitTimeoutMs = 3000;

        #region 静态成员（各页面共用）
        /// <summary>屏体配置多语言表（键为小写）</summary>
        public static Hashtable HsLangTable { get; private set; } = new Hashtable();
        /// <summary>协议枚举多语言表（键为小写）</summary>
        public static Hashtable HsProtocalTable { get; private set; } = new Hashtable();
        public static string LanguageFileName { get; private set; } = "";
        public static string ProxyLangName { get; private set; } = "";
        public static Font CurrentFont { get; private set; }
        public static FontAdjuster FontAdjuster { get; } = new FontAdjuster();
        /// <summary>当前发送卡网口数</summary>
        public static int HWPortCount { get; private set; }
        /// <summary>当前串口下发送卡数</summary>
        public static int HWSenderCount { get; private set; }
        public static List<SyveTra.GigabitSystem.Files.OEDiscriptionItem> OEDiscriptionItemList { get; set; }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private ILCTServerBaseProxy _serverProxy;
        private string _selectedPortName = "";
        private NSCardType _hwCardType;
        private SenderProperty _senderProp;
        private ScanBoardProperty _scanBdProperty;
        private GraphicsDVIPortInfo _graphicsDVIInfo;
        private List<ILEDDisplayInfo> _ledDisplayInfo;
        private Dictionary<ChipType, ChipInfo> _chipBuildInAttributeDict;
        private ModuleCabinetDataBase _moduleCabinetDB;
        private ProgramConfig _programConfig;
        private List<SenderRedundancyInfo> _senderReduInfoList;
        private List<SenderModulationInfo> _senderModulationInfoList = new List<SenderModulationInfo>();
        private SaveDataToHWInfo _saveDataToHWInfo;
        private bool _isDemoMode;
        private bool _isTestMode;
        private SyveTra.Ncp.Manager.NcpFileModel.ScanBdShowType _scanBdShow;
        private string _password = "";
        private string _refreshIsValid = "刷新率超出驱动芯片支持的范围！";
        private string _refreshIsValidAlert = "";

        private Form_ProcessingEx _processForm;
        private Form_BackUpStatus _backUpProcessForm;
        private BackUpSystemParamAccessor _backUpSystemAccessor;
        private RestoreSystemParamAccessor _restoreSystemAccessor;
        private Dictionary<RestoreRes, CompleteRestoreEventHandler> _retoreSateFuncMapping;
        private byte _backUpSendIndex;
        private bool _isStopMonitor;

        private readonly object _isReduOrScreenInfoCpMetuc = new object();
        private bool _isReduInfoComplete;
        private bool _isScreenInfoComplete;
        private bool _isSaveToHWSuccessful;
        private bool saveToHWResult;
        private bool _solidify;
        private bool _IsScreenConfigToHw;
        private bool _curScanBdIsNcp;
        private string asyncFTPPath;
        /// <summary>写主卡标志请求的标记，其完成时继续保存</summary>
        private readonly string _writeMasterFlagComplete = "WriteMasterFlagComplete";
        private TreeNode mSelectNode;

        public event ReturnToQuickConfigModeEventHandler ReturnToQuickConfigModeEvent;
        public event SenderModulationInfoChangedEventHandler SenderModulationInfoChangedEvent;
        public event ScreenInfoChangedEventHandler ScreenInfoChangedEvent;

        public Form_LEDScreenConfig(ILCTServerBaseProxy serverProxy, SenderProperty senderProp, ScanBoardProperty scanBoardProp,
            ModuleCabinetDataBase moduleCabinetDB, GraphicsDVIPortInfo graphicsDVIInfo, List<ILEDDisplayInfo> ledDisplayInfo,
            Dictionary<ChipType, ChipInfo> chipBuildInAttributeDict, NSCardType hwCardType, string selectedPortName,
            ProgramConfig programConfig, bool isAsynchronous)
        {
            _serverProxy = serverProxy;
            _senderProp = senderProp;
            _scanBdProperty = scanBoardProp;
            _moduleCabinetDB = moduleCabinetDB;
            _graphicsDVIInfo = graphicsDVIInfo;
            _ledDisplayInfo = ledDisplayInfo;
            _chipBuildInAttributeDict = chipBuildInAttributeDict;
            _hwCardType = hwCardType;
            _selectedPortName = selectedPortName ?? "";
            _programConfig = programConfig;
            isTheAsynchronous = isAsynchronous;

            HWPortCount = CustomTransform.GetPortNumber(hwCardType);
            HWSenderCount = serverProxy != null && serverProxy.EquipmentTable.ContainsKey(_selectedPortName)
                ? serverProxy.EquipmentTable[_selectedPortName].EquipTypeCount : 1;

            InitializeComponent();
            UC_LEDScreenConfig_Multiply.SenderModulationInfoChangedEvent += OnSenderModulationInfoChanged;
            UC_ScanBoardConfig.ReturnToQuickConfigModeEvent += UC_ScanBoardConfig_ReturnToQuickConfig;
            UC_LEDScreenConfig_Multiply.ScreenInfoChangedEvent += (sender, e) =>
            {
                if (ScreenInfoChangedEvent != null)
                {
                    ScreenInfoChangedEvent(this, e);
                }
            };
        }

        #region 属性
        /// <summary>是否异步卡</summary>
        public bool isTheAsynchronous { get; set; }

        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set
            {
                _serverProxy = value;
                UC_SendCardConfig.ServerProxy = value;
                UC_ScanBoardConfig.ServerProxy = value;
                UC_LEDScreenConfig_Multiply.ServerProxy = value;
                UC_NcpManager.LCTServerProxy = value;
            }
        }

        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set { _selectedPortName = value ?? ""; }
        }

        public SenderProperty SenderProp
        {
            get { return _senderProp; }
            set { _senderProp = value; }
        }

        public ScanBoardProperty ScanBoardProp
        {
            get { return _scanBdProperty; }
            set { _scanBdProperty = value; }
        }

        public NSCardType HWCardType
        {
            get { return _hwCardType; }
            set { _hwCardType = value; }
        }

        public GraphicsDVIPortInfo GraphicsDVIInfo
        {
            get { return _graphicsDVIInfo; }
            set
            {
                _graphicsDVIInfo = value;
                UC_SendCardConfig.GraphicsDVIInfo = value;
            }
        }

        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict
        {
            get { return _chipBuildInAttributeDict; }
        }

        public List<ILEDDisplayInfo> LEDDisplayInfo
        {
            get { return _ledDisplayInfo; }
            set
            {
                _ledDisplayInfo = value;
                UC_ScanBoardConfig.LedDisplayInfoList = value;
                UC_LEDScreenConfig_Multiply.LedDisplayList = value;
                UC_NcpManager.LEDDisplayInfo = value;
            }
        }

        public ModuleCabinetDataBase ModuleCabinetDB
        {
            get { return _moduleCabinetDB; }
            set
            {
                _moduleCabinetDB = value;
                UC_ScanBoardConfig.ModuleCabinetDB = value;
            }
        }

        /// <summary>接收卡程序版本信息</summary>
        public ScanBoardProgramVersion ScanBoardInfo
        {
            get { return UC_ScanBoardConfig.ScanBoardProgramVerInfo; }
            set { UC_ScanBoardConfig.ScanBoardProgramVerInfo = value; }
        }

        public List<SenderRedundancyInfo> SenderReduInfoList
        {
            get { return _senderReduInfoList; }
            set
            {
                _senderReduInfoList = value;
                UC_SendCardConfig.SenderReduInfoList = value;
                UC_LEDScreenConfig_Multiply.SenderReduInfoList = value;
            }
        }

        public List<SenderModulationInfo> SenderModulationInfoList
        {
            get { return _senderModulationInfoList; }
            set
            {
                _senderModulationInfoList = value ?? new List<SenderModulationInfo>();
                UC_LEDScreenConfig_Multiply.SenderModulationInfoList = value;
            }
        }

        public SaveDataToHWInfo SaveDataToHW
        {
            get { return _saveDataToHWInfo; }
            set
            {
                _saveDataToHWInfo = value;
                UC_ScanBoardConfig.SaveDataToHW = value;
                UC_LEDScreenConfig_Multiply.SaveDataToHW = value;
            }
        }

        /// <summary>演示（无硬件）模式</summary>
        public bool IsDemoMode
        {
            get { return _isDemoMode; }
            set
            {
                _isDemoMode = value;
                UC_ScanBoardConfig.IsDemoMode = value;
                UC_LEDScreenConfig_Multiply.IsDemoMode = value;
            }
        }

        public bool IsTestMode
        {
            get { return _isTestMode; }
            set
            {
                _isTestMode = value;
                UC_ScanBoardConfig.IsTestMode = value;
                UC_LEDScreenConfig_Multiply.IsTestMode = value;
            }
        }

        /// <summary>扫描板（NCP）连接显示状态</summary>
        public SyveTra.Ncp.Manager.NcpFileModel.ScanBdShowType ScanBdShow
        {
            get { return _scanBdShow; }
            set
            {
                _scanBdShow = value;
                UC_NcpManager.ScanBdShow = value;
            }
        }

        public string NcpLangFileName
        {
            get { return UC_NcpManager.NCPLangFileName; }
            set { UC_NcpManager.NCPLangFileName = value; }
        }

        /// <summary>冗余信息已发送到硬件，等待固化</summary>
        public bool IsSentReduInfo
        {
            get { return UC_SendCardConfig.IsSentReduInfo; }
            set { UC_SendCardConfig.IsSentReduInfo = value; }
        }

        /// <summary>配置由文件加载（不显示NCP管理按钮）</summary>
        public bool IsFileLoad { get; set; }

        /// <summary>在线检测中：切换页面不改变按钮和大小</summary>
        public bool IsOnlineCheck { get; set; }

        /// <summary>异步卡升级后关闭本窗体（不再弹出备份）</summary>
        public bool IsUpgradeToCloseThisForm { get; set; }

        /// <summary>发送到硬件时屏体页在屏幕上的位置和大小</summary>
        public Point ThisLocation;
        public Size ThisSize;
        #endregion

        #region 多语言与字体
        /// <summary>
        /// 读取屏体配置和协议枚举的多语言表，供各页面共用
        /// </summary>
        public static void UpdateStaticLanguage(string langFileName, string proxyLangName)
        {
            LanguageFileName = langFileName ?? "";
            ProxyLangName = proxyLangName ?? "";
            Hashtable langTable;
            Hashtable protocalTable;
            MultiLanguageUtils.ReadLanguageResource(LanguageFileName, "Form_LEDScreenConfig_String", out langTable);
            MultiLanguageUtils.ReadLanguageResource(ProxyLangName, "ProtocolEnum_Interface", out protocalTable);
            HsLangTable = langTable;
            HsProtocalTable = protocalTable;
        }

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            UpdateStaticLanguage(langFileName, proxyLangName);
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            CustomTransform.GetLanguageString("RefreshIsValid", HsLangTable, out _refreshIsValid);
            CustomTransform.GetLanguageString("RefreshIsValidAlert", HsLangTable, out _refreshIsValidAlert);
            if (string.IsNullOrEmpty(_refreshIsValid))
            {
                _refreshIsValid = "刷新率超出驱动芯片支持的范围！";
            }
            return UC_LEDScreenConfig_Multiply.UpdateLanguage(langFileName, proxyLangName);
        }

        public bool UpdateFont(Font windowFont)
        {
            if (windowFont == null)
            {
                return false;
            }
            CurrentFont = windowFont;
            FontAdjuster.Attach(this);
            UC_NcpManager.SoftwareFont = windowFont;
            return FontAdjuster.UpdateFont(windowFont);
        }

        /// <summary>
        /// 取多语言文字，表中没有时用默认文字
        /// </summary>
        public string GetLangTextFromLangAdjustTable(string key, string defaultText)
        {
            string text;
            return CustomTransform.GetLanguageString(key, HsLangTable, out text) ? text : defaultText;
        }

        /// <summary>
        /// 演示模式下不能操作硬件的提示
        /// </summary>
        public static void ShowDemoModeMsg()
        {
            string msg;
            if (!CustomTransform.GetLanguageString("DemoModeNotSupport", HsLangTable, out msg))
            {
                msg = "演示模式下不支持此操作！";
            }
            CustomMessageBox.ShowCustomMessageBox(null, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
        }
        #endregion

        #region 窗体事件
        private void Form_LEDScreenConfig_Load(object sender, EventArgs e)
        {
            UC_SendCardConfig.ServerProxy = _serverProxy;
            UC_SendCardConfig.SelectedPortName = _selectedPortName;
            UC_SendCardConfig.SenderProp = _senderProp;
            UC_SendCardConfig.GraphicsDVIInfo = _graphicsDVIInfo;

            UC_ScanBoardConfig.ServerProxy = _serverProxy;
            UC_ScanBoardConfig.SelectedPortName = _selectedPortName;
            UC_ScanBoardConfig.SenderProp = _senderProp;
            UC_ScanBoardConfig.ScanBoardProp = _scanBdProperty;
            UC_ScanBoardConfig.LedDisplayInfoList = _ledDisplayInfo;
            UC_ScanBoardConfig.ChipBuildInAttributeDict = _chipBuildInAttributeDict;
            UC_ScanBoardConfig.HWCardType = _hwCardType;
            UC_ScanBoardConfig.ModuleCabinetDB = _moduleCabinetDB;

            UC_LEDScreenConfig_Multiply.ServerProxy = _serverProxy;
            UC_LEDScreenConfig_Multiply.SelectedPortName = _selectedPortName;
            UC_LEDScreenConfig_Multiply.HWDeviceType = _hwCardType;
            UC_LEDScreenConfig_Multiply.SenderProp = _senderProp;
            UC_LEDScreenConfig_Multiply.ScanBoardProp = _scanBdProperty;
            UC_LEDScreenConfig_Multiply.GraphicsDVIInfo = _graphicsDVIInfo;
            UC_LEDScreenConfig_Multiply.LedDisplayList = _ledDisplayInfo;

            UC_NcpManager.LCTServerProxy = _serverProxy;
            UC_NcpManager.PortName = _selectedPortName;
            UC_NcpManager.ScanBoardProperty = _scanBdProperty;
            UC_NcpManager.LEDDisplayInfo = _ledDisplayInfo;
        }

        /// <summary>
        /// 每次显示时按当前页重新布置按钮和窗体大小（窗体关闭后可再次显示）
        /// </summary>
        private void Form_LEDScreenConfig_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                tabControl_LEDSCreenConfig_SelectedIndexChanged(tabControl_LEDSCreenConfig, EventArgs.Empty);
            }
        }

        private void Form_LEDScreenConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseProcessForm();
            if (_isStopMonitor)
            {
                MonitorClientManager.MonitorClient.Instance().ResumeMonitorDataSend("BackUpSystemConfig");
                _isStopMonitor = false;
            }
        }

        /// <summary>
        /// 返回出厂设置流程结束（成功或失败）后底部按钮恢复可用
        /// </summary>
        private void EnsureBottomBarEnabledAfterReturnFactoryFlow()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(EnsureBottomBarEnabledAfterReturnFactoryFlow));
                return;
            }
            crystalButton_returnFactory.Enabled = true;
            crystalButton_saveToHW.Enabled = true;
            crystalButton_saveSysConfig.Enabled = true;
            crystalButton_exportScreenConfig.Enabled = true;
            crystalButton_closeFrm.Enabled = true;
        }

        private void OnSenderModulationInfoChanged(object sender, SenderModulationInfoChangedEventArgs e)
        {
            if (SenderModulationInfoChangedEvent != null)
            {
                SenderModulationInfoChangedEvent(this, e);
            }
        }
        #endregion

        #region 保存到硬件
        /// <summary>
        /// 写请求完成：the reply is taken apart and handed to RequestComplete.
        /// </summary>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            RecvedPackageRequestEventArgs recvArgs = e;
            PackageRequestWrite request = recvArgs == null ? null : recvArgs.Request as PackageRequestWrite;
            if (request != null)
            {
                RequestComplete(request.PackResult, request.CommResult, (AckResults)request.AckCode, request.Tag, request.UserToken);
            }
        }

        /// <summary>
        /// 保存冗余、屏体和发送卡特性信息到硬件。The writes complete asynchronously: once both the
        /// redundancy and the screen info report, their callbacks send the save command. The
        /// progress form stays up until the flow closes it.
        /// </summary>
        public void SaveToHardware()
        {
            lock (_isReduOrScreenInfoCpMetuc)
            {
                _isSaveToHWSuccessful = true;
                _isReduInfoComplete = false;
                _isScreenInfoComplete = false;
                _isSenderModulationSavedBeforeRedu = false;
            }

            string msg;
            // A write that cannot start (no server, data that does not convert) never calls back,
            // so the save stops here instead of waiting for it.
            HWSoftwareSpaceRes res = HWSoftwareSpaceRes.NoServerObject;
            if (_serverProxy != null)
            {
                List<SenderModulationInfo> modulationList = UC_LEDScreenConfig_Multiply.SenderModulationInfoList;
                if (modulationList != null)
                {
                    new SenderModulationInfoAccessor(_serverProxy, _hwCardType, _selectedPortName)
                        .SaveSenderModulationInfoToHW(modulationList, OnSaveSenderModulationInfoCompelete);
                }
                res = new RedundancyInfoAccessor(_serverProxy, _hwCardType, _selectedPortName)
                    .SaveReduInfoToHW(_senderReduInfoList ?? new List<SenderRedundancyInfo>(), OnSaveReduInfoComplete);
            }
            if (res == HWSoftwareSpaceRes.OK)
            {
                res = new ScreenInfoAccessor(_serverProxy, _hwCardType, _selectedPortName)
                    .SaveDviScreenInfoToHW(_graphicsDVIInfo, UC_LEDScreenConfig_Multiply.LedDisplayList, OnSaveScreenInfoCompelete);
            }
            if (res != HWSoftwareSpaceRes.OK)
            {
                saveToHWResult = false;
                if (!CustomTransform.GetLanguageString("SaveFullParamsError", HsLangTable, out msg))
                {
                    msg = "保存信息到硬件失败!";
                }
                ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }

            if (!CustomTransform.GetLanguageString("ServerSavingParams", HsLangTable, out msg))
            {
                msg = "正在保存硬件信息，请稍后...";
            }
            ShowProcessForm(msg, false);
        }
        #endregion
    }
}
