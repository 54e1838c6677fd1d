/*
 * Starts up the main controller window. The constructor warms a chip UI cache in the background
 * and starts a load timer. The Load handler shows a splash form, sets menu visibility from config
 * settings, ends processes named for the monitor manager, brightness tool and server, and builds
 * file paths. It then starts background tasks that launch the server process, hook up monitoring
 * and load chip data, while the UI thread picks fonts and a language, waiting up to 15 seconds for
 * program config. Before returning it waits on the tasks stored in tasksFormLoad and reports any
 * error those tasks wrote to shared fields. Several public properties pass new values on to child
 * configuration forms that are open.
 */
using System;
using HardwareInfo = SyveTra.GigabitSystem.Common.HardwareInfo;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Configuration;
using System.Threading;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Threading.Tasks;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.HWPointDetect;
using Nova.GigabitController.Properties;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.DataBase;
using Nova.Lct.Framework.Common.Config;
using SyveTra.GigabitSystem.Control;
using Nova.Lct.Framework.Common;
using SystemType = Nova.Lct.Framework.Common.SystemType;
using System.Threading;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.MonitorClientManager;
using Nova.Diagnostics;
using Nova.Drawing;

namespace Nova.GigabitController
{
    public partial class FormMain : Form, ILCTFunctionForm
    {
        #region 定义

        private SaveDataToHWInfo _saveDataToHWInfo = new SaveDataToHWInfo();
        private readonly string SERVER_NAME = "MarsServerProvider";
        private readonly string SERVER_FORM_NAME = "A7F89E4D-04F4-46a6-9754-A334B3E8FEE5";
        private readonly string PLUG_IN_NAME = "NovaTestTool.exe";
        private readonly string NEWPLUG_IN_NAME = "TestTool.exe";//新测试工具程序
        private readonly string NEWPLUGNAME = "TestTool";//新测试工具名字，用于启动关闭
        private readonly string MONITORMANAGER_IN_NAME = "NovaMonitorManager";
        private readonly string MONITOR_DAEMON_NAME = "MonitorDaemon";
        private readonly string BRIGHTTOOL_IN_NAME = "BrightAdjustTool";
        private readonly string AUTOUPDATE_IN_NAME = "SyveTra.AutoUpdater";
        private readonly string STR_LANG_ZHCN = "zh-CN";//中文简体的标志
        private readonly string STR_LANG_KOKR = "ko-KR";

        /// <summary>
        /// Default fonts per language. FormMain_Load replaces the Korean font with Batang, and the
        /// Chinese font with Microsoft YaHei or 宋体, when those families are installed.
        /// </summary>
        private Font _zhchFont = new Font("宋体", 9);
        private Font _kokrFont = new Font("Arial", 8.5f);
        private Font _enFont = new Font("Arial", 8.5f);

        /// <summary>
        /// Both paths are fixed when the form is constructed, relative to the executable's folder.
        /// PRODUCT_INFOFILE is also passed to Frm_CorrectionConfig during load.
        /// </summary>
        private string PRODUCT_INFOFILE = Application.StartupPath + "\\Resource\\CopyRight.xml";
        private string ABOUT_BOX_PIC = Application.StartupPath + "\\Resource\\AboutImage.png";
        
        private string _windowsName = String.Empty;
        private bool _bIsFirstDataCome = true;
        private Dictionary<string, string> _commPortSNDic = new Dictionary<string, string>();//端口号和序列号对应关系
        private SenderProperty _senderProp = new SenderProperty();
        private List<ILEDDisplayInfo> _ledDisplayInfoList = new List<ILEDDisplayInfo>();
        private Dictionary<string, List<ILEDDisplayInfo>> _allCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>>();
        private List<PhysicalDisplayInfo> _phyDisplayInfoList = new List<PhysicalDisplayInfo>();

        private Dictionary<string, List<SenderRedundancyInfo>> _oldSenderRedundancyDic = new Dictionary<string, List<SenderRedundancyInfo>>(); //以前通讯端口下的冗余接收卡信息，转换成以SN号为索引。
        private Dictionary<string, List<SenderRedundancyInfo>> _senderRedundancyDic = new Dictionary<string, List<SenderRedundancyInfo>>(); //以通讯端口或者SN为索引的冗余接收卡信息。
        private Dictionary<string, List<SenderModulationInfo>> _senderModulationDict = new Dictionary<string, List<SenderModulationInfo>>(); //以通讯端口或者SN为索引的发送卡调制方式信息。
        private List<SenderModulationInfo> _senderModulationInfoList = new List<SenderModulationInfo>();
        private List<SenderRedundancyInfo> _senderReduInfoList = new List<SenderRedundancyInfo>();
        /// <summary>
        /// The setter stores the list and passes it on to the screen-config child form, but only
        /// when that form exists and is not disposed. A form created later does not get earlier
        /// values through this setter.
        /// </summary>
        [Browsable(false)]
        public List<SenderRedundancyInfo> SenderReduInfoList
        {
            get { return _senderReduInfoList; }
            set
            {
                _senderReduInfoList = value;

                if (_ledScreenConfig != null && !_ledScreenConfig.IsDisposed)
                {
                    _ledScreenConfig.SenderReduInfoList = _senderReduInfoList;
                }
            }
        }

        private GraphicsDVIPortInfo _graphicsDVIPortInfo = new GraphicsDVIPortInfo();
        private string _serverVersion = "";
        private List<System.Diagnostics.Process> _myStartProcessList = new List<System.Diagnostics.Process>();//启动工程列表        
        private string _lastDeviceSN = "SS";
        private string _curDeviceSN = string.Empty;

        FontAdjuster _fontAdjust = new FontAdjuster(); //添加多语言界面调整

        private string LANG_CONFIG_FILE = APPLICATION_LANG_PATH + "LanguageConfig.xml";
        private string STR_SCREEN_CONFIG = "LEDScreenConfig";//对应初始化掉语言文件的文件ID
        private string STR_PingBossReload_CONFIG = "FrmLEDScreenReload";
        private string STR_QUICK_SCREEN_CONFIG = "LEDQuickScreenConfig";
        private string STR_PROHD_LOADP = "Frm_NovaProHD";
        private string STR_DISPLAY_ADJUST = "Frm_DisplayAdjustment";
        private string STR_DATABASE = "Form_ModuleCabinet";
        private string STR_PROTOCAL = "Protocal";
        private string STR_CORRECTION = "Correction";
        private string STR_SCREEN_CONTROL = "ScreenControl";
        private string STR_MONITOR = "Frm_MonitorStatusDisplay";
        private string STR_FUNC_CARD = "Frm_FuncCardManagement";
        private string STR_FORMMAIN = "FormMain";
        private string STR_HWINFO = "Frm_HWInfo";
        private string STR_COMMUNICATION = "CommunicationMessageForm";
        private string STR_EDID = "EDID";
        private string STR_SCREENMANAGER = "Frm_ConfigCombineDisplay";
        private string STR_POINTDETECT = "PointDetect";
        private string STR_STORESETTING = "FrmStoreSetting";
        private string STR_PROFESSOR = "Form_ProfessorSetting";
        private string STR_EXTERNALPROGRAM = "Form_ExternalProgram";
        private string STR_LIGHTPLANKFLASH = "Frm_LightPlankFlash";
        private string STR_VIRTUALMODE = "Frm_VirtualMode";
        private string STR_SCANBDREPLAY = "Frm_ScanBdRelay";
        private string STR_SENDER660_CFG = "Frm_Sender660Setting";
        private string STR_MULTIBATCHCONTROL = "Frm_MultiBatchControl";
        private string STR_LIGHTSPOT_CORRECTION = "LightspotCorrectionTool";
        private string STR_ADJUSTLINES = "Form_AdjustLines";
        private string STR_FRMLOADPROGRAM = "Frm_LoadProgram";
        private string STR_VIDEOCONTROL = "VideoControl";
        private string STR_SCREENEFFECT_ADJUST = "Form_ScreenEffectAdjust";
        private string STR_BITRATEDETECTION = "BitErrorRateDetection";
        private string STR_HWVERINFO = "CommonBusinessController";
        private string STR_DISTRIBUTOR = "ProgramLoaderDistributor";
        private string STR_SENDER3D = "ProgramLoaderSender3D";
        private string STR_BOX_DEHUMID = "Frm_Dehumid";
        private string STR_BLACKSCREENSLEEP = "Frm_BlackScreenSleep";
        private string STR_CABINETSMAIN = "Frm_CabinetsMaintenance";

        /// <summary>
        /// 是否支持箱体除湿标志
        /// </summary>
        public Dictionary<string, bool> IsSupportDehumid { get; set; } = new Dictionary<string, bool>();
        private string _ledScreenConfigLangFile = "";
        private string _pingBossReloadLangFile = "";
        private string _quickScreenConfigLangFile = "";
        private string _proHDLangFile = "";
        private string _displayAdjustLangFile = "";
        private string _databaseLangFile = "";
        private string _protocalLangFile = "";
        private string _correctionLangFile = "";
        private string _screenCtrlLangFile ="";
        private string _frmScreenManagerLangFile = "";
        private string _frmMainLangFile = "";
        private string _monitorStatusLangFile = "";
        private string _frmFuncCardLangFile = "";
        private string _frmUserLoginLangFile = "";
        private string _frmAsyncLoginLangFile = "";
        private string _frmHWInfoLangFile = "";
        private string _frmGlobalLangFile = "";
        private string _frmCommunicationLangFile = "";
        private string _frmWriteEDIDLangFile = "";
        private string _frmPointDetectLangFile = "";
        private string _frmStroeSettingFile = "";
        private string _frmProfessorFile = "";
        private string _frmExternalProgramLangFile = "";
        private string _frmLightPlankFlashLangFile = "";
        private string _frmVirtualModeLangFile = "";
        private string _frmScanBdRelayLangFile = "";
        private string _frmSender660LangFile = "";
        private string _multiBatchControlFile = "";
        private string _frmLoadProgram = "";
        private string _testToolsLangFlag = "";
        private string _frm_AdjustLinesFile = "";
        private string _frm_LightspotCorrectionFile = "";
        private string _frm_VideoControl = "";
        private string _form_ScreenEffectAdjustLangFile = "";
        private string _hwInfoFile = "";
        private string _bitErrorRateDetectionLangFile = "";
        private string _distributorLangFile = "";
        private string _sender3DLangFile = "";
        private string _boxDehumidLangFile = "";
        private string _blackScreenSleepLangFile = "";
        private string _frmCabinetsMaintenanceFile = "";

        private Dictionary<ChipType, ChipInfo> _chipInherentPropertyDict = new Dictionary<ChipType, ChipInfo>();

        private Size _lastDPI = new Size(1024, 768);

        private int TOTAL_COUNTDOWN = 5;        //默认存储倒计时5秒
        private CustomMessageBox _countdownForm = new CustomMessageBox();

        private DateTime _curCtrlTime = DateTime.Now;

        // 是否断开Display Adjustment窗口和控制器，在释放资源时刻使用，用于断开控制器的连接
        private bool _isColseDisplayAdjustment = true;
        
        /// <summary>
        /// 1.存储异步设备IP地址字段
        /// </summary>
        private string _asySystemIP = ""; 
        /// <summary>
        /// 1.存储异步设备端口字段
        /// </summary>
        private int _asySystemPort = 9966;
        /// <summary>
        /// 存储配置信息类
        /// </summary>
        private System.Configuration.Configuration _appConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None); 

        // 当前登录用户信息
        private SyveTra.GigabitSystem.Common.UserLoginInfo _userLoginInfo = new SyveTra.GigabitSystem.Common.UserLoginInfo();

        private string _productCompany = "Xi'an TalreRex Tech Co.,Ltd";
        private string _productCopyRight = "CopyRight (C) 2015 TalreRex.All rights reserved.";
        private string _companyURLAddress = "www.talrerex.example";

        private int _interlocked = 1;

        private int TestToolSetType = 1;    //  按配置工具的类型分类的LCT中测试工具的位置：   1： 顶级目录， 2：向下一级目录

        private FrmConnectInfo _frmConnectInfo = new FrmConnectInfo();

        private NewAdjustLines _newAdjustLines = new NewAdjustLines();
        private bool _isEnableAutoAdjust = true;
        private bool _isSenderEnable = true;

        private List<string> _DeviceList = new List<string>();
        private DetectPointPerformer _detectPerformer = new DetectPointPerformer(ConstValue.CHIP_RAMTABLE_FILENAME);
        private readonly string FILENAME = ConstValue.CONFIG_FOLDER + "TimePointDetectInfo.xml";
        private string _portName = string.Empty;
        private Dictionary<string, List<ILEDDisplayInfo>> _allLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>>();
        private ChipType _curScreenChipType = ChipType.Unknown;
        private List<EmailPointDetectInfo> _emailPointDetectInfoList = new List<EmailPointDetectInfo>();
        private object _sendObj = new object();
        private string _saveFileName = ConstValue.EMAIL_NOTIFY_CONFIG_FILE;
        private int _pointDetectMinute = -1;
        private object _obj = new object();
        private string SelectedPortNameDefault = "";
        private string WriteSenderCardToGetScanerCountTag = "WriteSenderCardToGetScanerCount";
        private string ReadScanerCountOfSenderCardTag = "ReadScanerCountOfSenderCard";
        private List<EquipmentStateInfo> _portListInfo = new List<EquipmentStateInfo>();
        private bool AutoRefreshIsFinish = true;
        private int AutoRefreshMaxCount = 3;
        private int RefreshInterval = 3000;

        #endregion

        #region  公开属性
        
        private NSCardType _hwCardType = NSCardType.GCT570_CardType;
        /// <summary>
        /// Setting the card type forwards the value to the screen-config and screen-reload forms.
        /// Each form is checked separately, and a null or disposed one is skipped.
        /// </summary>
        public NSCardType HWCardType
        {
            get { return _hwCardType; }
            set
            {
                _hwCardType = value;
                if (_ledScreenConfig != null && !_ledScreenConfig.IsDisposed)
                {
                    _ledScreenConfig.HWCardType = value;
                }
                if (_ledScreenReload != null && !_ledScreenReload.IsDisposed)
                {
                    _ledScreenReload.HWCardType = value;
                }
            }
        }

        private string _selectedPortName = string.Empty;
        /// <summary>
        /// The setter passes the port name to the screen-config, screen-reload and quick-config
        /// forms when each is alive. It then clears lastscreenLum, so entries gathered under the
        /// previous port do not carry over to the new one.
        /// </summary>
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set
            {
                _selectedPortName = value;
                if (_ledScreenConfig != null && !_ledScreenConfig.IsDisposed)
                {
                    _ledScreenConfig.SelectedPortName = _selectedPortName;


                }
                if (_ledScreenReload != null && !_ledScreenReload.IsDisposed)
                {
                    _ledScreenReload.SelectedPortName = _selectedPortName;


                }

                if (_quickScreenConfig != null && !_quickScreenConfig.IsDisposed)
                {
                    _quickScreenConfig.SelectedPortName = _selectedPortName;
                }
                if (lastscreenLum != null)
                {
                    lastscreenLum.Clear();
                }
            }
        }
        private Dictionary<int, int> lastscreenLum = new Dictionary<int, int>();


        public int _imagequalityEditPID { get; set; }


        /// <summary>
        /// Static, so every FormMain instance shares one list. The setter also replaces the
        /// reference held by Form_LEDScreenConfig and ScanBoard5036Capability, which keeps the
        /// three holders pointing at the same value.
        /// </summary>
        private static List<OEDiscriptionItem> _oeDiscriptionItemList = new List<OEDiscriptionItem>();
        /// <summary>
        /// 描述oe入口点的列表
        /// </summary>
        public static List<OEDiscriptionItem> OEDiscriptionItemList
        {
            get { return _oeDiscriptionItemList; }
            set
            {
                _oeDiscriptionItemList = value;
                Form_LEDScreenConfig.OEDiscriptionItemList = value;
                ScanBoard5036Capability.OEDiscriptionItemList = value;
            }
        }

        /// <summary>
        /// 控件标题文本
        /// </summary>
        public string FormTitle = string.Empty;

        #endregion

        public List<string> _notifyList = new List<string>();
        Stopwatch stopwatch = new Stopwatch();
        /// <summary>
        /// Ten fixed slots for load tasks. Only the non-null entries are awaited at the end of
        /// FormMain_Load, so unused slots are harmless.
        /// </summary>
        Task[] tasksFormLoad = new Task[10];
        /// <summary>
        /// Starts unsignaled. FormMain_Load blocks on it for up to 15 seconds before reading
        /// _programConfig for the last language.
        /// </summary>
        AutoResetEvent _programConfigAutoResetEvent = new AutoResetEvent(false);
        #region 函数
        public FormMain()
        {
            // Fire-and-forget warm-up of the NovaLum decode-type control. A failure is only logged
            // and does not stop the form from being created.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    ChipUIMaker.GetDecodeTypeBaseControl(DecodeType.NovaLum);
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error("LCT加载芯片失败" + ex.ToString());
                }
            });
            // Started before InitializeComponent and stopped at the end of FormMain_Load, so the
            // logged time covers both component setup and loading.
            stopwatch.Start();
            InitializeComponent();
        }

        /// <summary>
        /// Everything on the UI thread runs in one try block. An escaping exception closes the
        /// splash, frees its image and goes to OnExceptionProcess. Background task failures are
        /// gathered and reported once the awaited tasks finish. The elapsed time is logged on both
        /// paths.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            FrmInitial frmInitial = null;
            Image bgImage = null;
            try
            {
                #region 添加路由器相关代码
                this.SetDHCP();
                #endregion
                LoadStr();
                #region 隐藏PB服务
                // When PingBossShow is false, the three related toolbar and menu entries are
                // hidden. Otherwise they keep the visibility set in the designer.
                if (!PingBossConfig.GetInstance.PingBossShow)
                {
                    this.toolStripButton_CareRegistration.Visible = false;
                    this.ToolStripMenuItem_PingBossPrivatization.Visible = false;
                    this.ToolStripMenuItem_NovaiCare.Visible = false;
                }
                #endregion

                // Subscribed before the splash appears and before any background task starts, so
                // exceptions from every later step have handlers attached.
                ExceptionHandle.InitializeNonUIUnhandledExceptionHandler();
                ExceptionHandle.UIExceptionEvent += new ExceptionHandle.ExceptionEventHandler(OnExceptionProcess);
                ExceptionHandle.NonUIExceptionEvent += new ExceptionHandle.ExceptionEventHandler(OnExceptionProcessNonUI);

                #region 显示界面

                frmInitial = new FrmInitial();

                string imgPath = System.Windows.Forms.Application.StartupPath + "\\Resource\\main.jpg";

                // When main.jpg is missing, the splash appears without a background. The loaded
                // image is kept in bgImage so it can be disposed after the splash closes.
                if (File.Exists(imgPath))
                {
                    bgImage = Image.FromFile(imgPath);
                    frmInitial.BackgroundImage = bgImage;
                }
                frmInitial.TopMost = true;
                frmInitial.ShowInTaskbar = false;
                frmInitial.StartPosition = FormStartPosition.CenterScreen;
                frmInitial.Show();
                // Lets the TopMost splash paint before the long synchronous steps below hold up
                // the message loop.
                Application.DoEvents();
                #endregion

                #region 添加控件卡灭配置判断
                // An empty setting hides the item. A numeric value shows it only when it equals 1:
                // "1" shows it, while "0" or "2" hide it. A non-numeric value makes
                // Convert.ToInt16 throw, which lands in the outer catch. BoxMaintenance below
                // follows the same rule.
                if (Config.GetSetting("DormancyMode") != "" && Convert.ToInt16(Config.GetSetting("DormancyMode")) == 1)
                {
                    this.ToolStripMenuItem_BlackScreen.Visible = true;
                }
                else
                {
                    this.ToolStripMenuItem_BlackScreen.Visible = false;
                }
                if (Config.GetSetting("BoxMaintenance") != "" && Convert.ToInt16(Config.GetSetting("BoxMaintenance")) == 1)
                {
                    this.ToolStripMenuItem_CabinetsMaintenance.Visible = true;
                }
                else
                {
                    this.ToolStripMenuItem_CabinetsMaintenance.Visible = false;
                }
                #endregion

                #region 初始化报警信息面板
                // The error panel is built only once. panel_noScreenInfo is brought to the front
                // so it stays above the newly docked panel.
                if (_uc_MonitorInfo == null)
                {
                    _uc_MonitorInfo = new UC_ErrInfo();
                    _uc_MonitorInfo.OneErrInfoFrm.ClickFaultOrAlarmInfoEvent += new ClickOneTypeFaultOrAlarmInfoEventHandler(OnOneErrInfoFrm_ClickErrInfoEvent);
                    _uc_MonitorInfo.Parent = this.groupBox_MonitorInfo;
                    _uc_MonitorInfo.Dock = DockStyle.Fill;
                    panel_noScreenInfo.BringToFront();
                }
                Application.DoEvents();
                #endregion

                #region 关闭监控程序
                // These processes are ended before FormMain_Load_AsyncBusiness_MarsStart launches
                // the server executable again.
                KillProgramProc(MONITORMANAGER_IN_NAME);
                KillProgramProc(BRIGHTTOOL_IN_NAME);

                KillProgramProc(SERVER_NAME);
                #endregion

                #region 标题文本处理
                Version appVer = new Version(Application.ProductVersion);
                _windowsName = this.Text
                    + " Ver" + appVer.Major.ToString()
                        + "." + appVer.Minor.ToString();
                #endregion

                #region 运行前相关路径处理
                
                // Must be set before FormMain_Load_AsyncBusiness_MarsStart, which reads it. For
                // example, StartupPath C:\App gives
                // C:\App\MarsServerProvider\MarsServerProvider.exe.
                SERVER_PATH = Path.Combine(System.Windows.Forms.Application.StartupPath, "MarsServerProvider", SERVER_NAME + ".exe");
                PLUG_IN_PATH = System.Windows.Forms.Application.StartupPath + "\\NovaTestTool\\" + PLUG_IN_NAME;
                // Separate folders hold the 64-bit and 32-bit copies of the test tool.
                NEWPLUG_IN_PATH_64 = System.Windows.Forms.Application.StartupPath + "\\TestTool_64\\" + NEWPLUG_IN_NAME;
                NEWPLUG_IN_PATH_32 = System.Windows.Forms.Application.StartupPath + "\\TestTool_32\\" + NEWPLUG_IN_NAME;
                CACULATOR_PATH = Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\calc.exe";

                Frm_CorrectionConfig.PRODUCT_INFOFILE = PRODUCT_INFOFILE;
                #endregion
                HELP_FILE_PATH = System.Windows.Forms.Application.StartupPath + "\\help\\";
                MANUAL_FILE_NAME_EN = HELP_FILE_PATH + "Nova M3 LED Display Control System User Manual.pdf";
                MANUAL_FILE_NAME_ZHCN = HELP_FILE_PATH + "Nova M3系列控制系统使用手册.pdf";
                NOTE_FILE_NAME_EN = HELP_FILE_PATH + "SyveTra-Mars Points Of Attention.pdf";
                NOTE_FILE_NAME_ZHCH = HELP_FILE_PATH + "SyveTra-Mars注意事项.pdf";
                FormTitle = this.Text;

                #region Async
                // These calls start background tasks and return at once. The UI steps below run
                // alongside them, and only tasks stored in tasksFormLoad are awaited before load
                // ends.
                FormMain_Load_AsyncBusiness_MarsStart();
                FormMain_Load_AsyncBusiness_Chip();
                FormMain_Load_AsyncBusiness_Common();
                #endregion
                #region 字体选择
                // Checks every installed family. Either Chinese family can win, because the one
                // that appears later in the enumeration overwrites _zhchFont.
                System.Drawing.Text.InstalledFontCollection fontCollection = new System.Drawing.Text.InstalledFontCollection();
                foreach (System.Drawing.FontFamily FontFamily in fontCollection.Families)
                {
                    if (FontFamily.Name == "Batang")
                    {
                        _kokrFont = new Font("Batang", 8.5f);
                    }
                    else if (FontFamily.Name == "Microsoft YaHei")
                    {
                        _zhchFont = new Font("Microsoft YaHei", 9);
                    }
                    else if (FontFamily.Name == "宋体")
                    {
                        _zhchFont = new Font("宋体", 9);
                    }
                }
                #endregion

                #region 初始化自动重排功能
                _fontAdjust.Attach(this);
                #endregion

                #region 初始化通讯消息窗口
                // Created once, with whatever _proxy holds at this moment.
                if (_commuMessageForm == null)
                {
                    _commuMessageForm = new Form_CommunicationMessage(_proxy);
                }
                #endregion

                #region 新增的语言选择

                AddLaguaageItem();
                string langSelected = STR_LANG_ZHCN;
                int foundZhCnIndex = -1;
                bool foundLastLang = false;
                // On timeout WaitOne returns false, and the loop still reads
                // _programConfig.LastLangExtern.
                _programConfigAutoResetEvent.WaitOne(15 * 1000);
                // Compares each item's Tag with the saved language, ignoring case. For example, a
                // saved "EN-US" checks the item tagged "en-US" and unchecks the rest. The index of
                // the zh-CN item is noted along the way for the fallback.
                for (int Lang = 0; Lang < ToolStripMenuItem_language.DropDownItems.Count; Lang++)
                {
                    ToolStripMenuItem lang = (ToolStripMenuItem)ToolStripMenuItem_language.DropDownItems[Lang];
                    if (_programConfig.LastLangExtern.ToLower() == ((string)lang.Tag).ToLower())
                    {
                        
                        lang.Checked = true;
                        langSelected = (string)lang.Tag;
                        foundLastLang = true;
                    }
                    else
                    {
                        lang.Checked = false;
                    }

                    if (((string)lang.Tag).ToLower() == STR_LANG_ZHCN.ToLower())
                    {
                        foundZhCnIndex = Lang;
                    }
                }

                // Without a saved match, the zh-CN item is checked. If that item is also absent,
                // langSelected keeps its default "zh-CN" and nothing is checked.
                if (!foundLastLang && foundZhCnIndex != -1)
                {
                    ToolStripMenuItem zhcn = (ToolStripMenuItem)ToolStripMenuItem_language.DropDownItems[foundZhCnIndex];
                    zhcn.Checked = true;
                    langSelected = (string)zhcn.Tag;
                }
                UpdateLanguage(langSelected);
                AddHelpDoctumentItem();
                ChangeToolStripStatus(_userLoginInfo.UserLoginType);
                #endregion
                #region 初始化PB面板
                // A case-sensitive comparison: any LangType other than exactly "zh-CN" renames the
                // button to the English text.
                if (!ConstValue.LangType.Equals(STR_LANG_ZHCN))
                {
                    this.toolStripButton_selfConfig.Text = "PingBoss Config";
                }
                #endregion
                #region 设置自动升级菜单
                SetAutoUpgradeEnable();
                #endregion
                #region 修改触屏的显示
                ChangeSystemDisplay();
                #endregion
                #region 初始化启动位置
                this.MainStartPosition();
                #endregion
                #region 创建默认的密码文本

                CreateDefaultPasswordFile();
                #endregion
                #region 获取已有的用户密码
                GetPassWord();
                #endregion
                #region 初始化自动升级
                // Reads the same app setting that SetAutoUpgradeEnable used for the menu, so the
                // menu item and the updater are enabled together.
                if (IsSupportOnlineUpgrade())
                {
                    FormMain_Load_AutoUpdate();
                }
                #endregion

                // The splash is closed before the image it displays is disposed.
                frmInitial.Close();
               
                if (bgImage != null)
                {
                    bgImage.Dispose();
                }
                menuStrip_Main.CanOverflow = true;

                string strIcoPath = System.Windows.Forms.Application.StartupPath +
                                    "\\Resource\\logo.ico";
                if (System.IO.File.Exists(strIcoPath))
                {
                    this.Icon = new System.Drawing.Icon(strIcoPath);
                }

                // Blocks the UI thread until every stored load task ends. The null slots are
                // filtered out because Task.WaitAll throws on null elements. Tasks not stored in
                // the array, such as the server start, are not waited for.
                Task.WaitAll(tasksFormLoad.Where((m) => { return m != null; }).ToArray());

                // Starts only after the awaited load tasks finish, and runs on its own task
                // without being awaited.
                Task.Factory.StartNew(() => { StartPowerThread(); });

                // Background load tasks record failures in loadExistError and exceptionWhenLoad
                // instead of throwing. Only what has been recorded by the time this check runs is
                // reported. If several tasks failed, only the exception written last is shown, or a
                // general one when none was stored.
                if (loadExistError)
                {
                    Exception loadException = exceptionWhenLoad ?? new Exception("FormMain load error, see log for details");
                    string errInfo = "Exception:" + loadException.Message + "\r\n" +
                         loadException.GetType().ToString() + "\r\nStack Trace:\r\n" +
                         loadException.StackTrace;
                    OnExceptionProcess(sender, loadException, errInfo);
                }
            }
            catch (Exception ex)
            {
                // The splash may already be closed or disposed when the exception comes from a
                // later step, so it is closed only while still alive.
                if (frmInitial != null && !frmInitial.IsDisposed)
                {
                    frmInitial.Close();
                }
                if (bgImage != null)
                {
                    bgImage.Dispose();
                }
                string errInfo = "Exception:" + ex.Message + "\r\n" +
                     ex.GetType().ToString() + "\r\nStack Trace:\r\n" +
                     ex.StackTrace.ToString();
                OnExceptionProcess(sender, ex, errInfo);
            }
            // Stopped here on both the success and the exception path, then logged in
            // milliseconds.
            stopwatch.Stop();
            SystemLogCtrl.Info($"FormMain_Load finished ......{stopwatch.ElapsedMilliseconds}");
        }

        private void SetAutoUpgradeEnable()
        {
            ToolStripMenuItem_AutoUpdate.Visible = IsSupportOnlineUpgrade();
        }
        /// <summary>
        /// Returns true only when the SupportOnlineUpgrader key exists and parses as a boolean with
        /// the value true, for example "True" or "true". A missing key or a value such as "yes"
        /// gives false.
        /// </summary>
        private bool IsSupportOnlineUpgrade()
        {
            if (ConfigurationManager.AppSettings.AllKeys.Contains("SupportOnlineUpgrader"))
            {
                bool valuue;
                if (bool.TryParse(ConfigurationManager.AppSettings["SupportOnlineUpgrader"], out valuue))
                {
                    return valuue;
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        #region Async & Sync
        private void FormMain_Load_AsyncBusiness_MarsStart()
        {
            // Not stored in tasksFormLoad, so FormMain_Load can finish while this work is still
            // running.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // When the server executable is missing, the whole sequence is skipped: no
                    // process, no proxy, no timer and no registration.
                    if (File.Exists(SERVER_PATH))
                    {
                        System.Diagnostics.Process.Start(SERVER_PATH);
                        CustomTransform.Delay(1500, 10);
                        // Monitor setup runs on a further task, so proxy creation and registration
                        // below do not wait for OpenMonitor.
                        Task.Factory.StartNew(() =>
                        {
                            MonitorClient.Instance().ApplicationPath = System.Windows.Forms.Application.StartupPath;
                            MonitorClient.Instance().ReRegisterMonitorEvent += FormMain_ReRegisterMonitorEvent;
                            MonitorClient.Instance().GetErrorMonitorDataEvent += FormMain_GetErrorMonitorDataEvent;
                            MonitorClient.Instance().OpenMonitor(false);
                        });

                        createProxy(SystemType.Gigabit);

                        // Both due time and period are Timeout.Infinite, so the timer stays idle
                        // until something calls Change on it.
                        _reRegisterTimer = new System.Threading.Timer(new TimerCallback(TimerRegisterToServerCallBack), null, Timeout.Infinite, Timeout.Infinite);

                        // Lets DeviceStateQuerier ask the hardware info list whether a model ID is
                        // asynchronous, without referencing HardwareInfo itself.
                        DeviceStateQuerier.VerifyModelIDIsAsync = (modelid)=> { return HardwareInfo.HardwareInfoList.IsAsynchronous(modelid); };
                        initalizeProxy(SystemType.Gigabit);
                        Application.DoEvents();
                        //监听Device相关事件
                        if (RegisterToServer(SystemType.Gigabit))
                        {
                            // After a successful registration, the equipment-change handler runs
                            // once, with null sender and args.
                            OnEquipmentChangeEvent(null, null);
                        }
                    }

                }
                catch (Exception ex)
                {
                    // The error is stored rather than rethrown, so the task ends normally, and
                    // FormMain_Load reads these shared fields after its wait.
                    exceptionWhenLoad = ex;
                    loadExistError = true;
                    SystemLogCtrl.Error("Error:" + ex.ToString());
                }
            });
        }
        private void FormMain_Load_AsyncBusiness_Chip()
        {
            // Not stored in tasksFormLoad, so load completion does not wait for the scan board
            // properties.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    _scanBoardProp = new ScanBoardProperty();
                    // a is true when the scan profile fails to load. b is true when the profile's
                    // driver chip is not supported, and it is evaluated even when a is already
                    // true.
                    bool a = !RcfgxXml.LoadScanProFileBySuffix(ConstValue.SCANNER_PAGE_CONFIG_FILE, null, ref _scanBoardProp);
                    bool b = !ChipInherentProperty.IsSupport(_scanBoardProp.StandardLedModuleProp.DriverChipType);
                    // Either condition re-initialises the properties. For example, a profile that
                    // loads but names an unsupported chip gives a false and b true, so
                    // InitScanBDProp still runs.
                    if (a||b)//判断芯片是否支持
                    {
                        InitScanBDProp(_scanBoardProp);
                    }
                }
                catch (Exception ex)
                {
                    exceptionWhenLoad = ex;
                    loadExistError = true;
                    SystemLogCtrl.Error(">Error:" + ex.ToString());
                }
            });

            // Stored in the next slot of tasksFormLoad, so FormMain_Load waits for the chip
            // dictionary and version info before finishing.
            tasksFormLoad[taskFormLoadIndex++] = Task.Factory.StartNew(() =>
            {
                try
                {
                    ChipInherentProperty chipInherentProperty = new ChipInherentProperty();
                    // Replaces the whole dictionary with the one built by ChipInherentProperty,
                    // rather than merging into the old one.
                    _chipInherentPropertyDict = chipInherentProperty.ChipInherentPropertyDict;

                    // Directory.CreateDirectory does nothing when the folder already exists, so
                    // this is safe to run on every start.
                    Directory.CreateDirectory(ConstValue.COMMONDATA_PATH);
                    //加载数据必须放在新增发送卡支持后
                    if (!ChipVersionManagement.ReadChipLibVersionInfo(System.Windows.Forms.Application.StartupPath + "\\config\\ChipVersionConfig.xml"))
                    {
                        // A failed version file read is logged at Info level only, and
                        // loadExistError is not set, so no error is shown at the end of load.
                        SystemLogCtrl.Info("芯片库版本配置文件加载失败！");
                    }
                }
                catch (Exception ex)
                {
                    exceptionWhenLoad = ex;
                    loadExistError = true;
                    SystemLogCtrl.Error("Error:" + ex.ToString());
                }
            });
        }

        #endregion
        #endregion
    }
}
