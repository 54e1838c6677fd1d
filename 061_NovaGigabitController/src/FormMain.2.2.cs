/*
 * Holds the main window's shared state and its start-up path. FormMain_Load loads the program
 * configuration, falling back to defaults, and picks the interface language from the menu. The
 * Lite product type branches off early; otherwise Load shows a splash form, ends leftover helper
 * processes, builds tool and help file paths and starts the asynchronous load work. It then
 * chooses fonts, applies the language and closes the splash. Last, it waits for every non-null
 * task in tasksFormLoad and reports any load error through OnExceptionProcess. The HWCardType and
 * SelectedPortName setters copy new values into whichever child configuration forms are still
 * open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.HWPointDetect;
using SyveTra.GigabitSystem.Log;

namespace Nova.GigabitController
{
    #region 程序主界面

    /// <summary>
    /// 程序主界面
    /// </summary>
    public partial class FormMain : Form, SyveTra.GigabitSystem.Common.ILCTFunctionForm
    {

        #region 宏定义

        /// <summary>
        /// 主界面的名字。
        /// </summary>
        private string _windowsName = string.Empty;
        /// <summary>
        /// Public copy of the window caption, set from this.Text during Load, after _windowsName
        /// has been built from the same text.
        /// </summary>
        public string FormTitle = string.Empty;

        /// <summary>
        /// xcenter程序路径
        /// </summary>
        private readonly string baseXCenterPaht = AppDomain.CurrentDomain.BaseDirectory + "xcenter\\xcenter_win.exe";

        /// <summary>
        /// xcenter进程名
        /// </summary>
        private readonly string XCenterProcessName = "xcenter_win";

        /// <summary>
        /// 监视服务
        /// </summary>
        private readonly string SERVER_NAME = "MarsServerProvider";

        /// <summary>
        /// Fixed identifier string; the Lite variant below is this same string with "-Lite"
        /// appended.
        /// </summary>
        private readonly string SERVER_FORM_NAME = "A7F89E4D-04F4-46a6-9754-A334B3E8FEE5";
        private readonly string SERVER_FORM_NAME_Lite = "A7F89E4D-04F4-46a6-9754-A334B3E8FEE5-Lite";

        /// <summary>
        /// 测试工具
        /// </summary>
        private readonly string PLUG_IN_NAME = "NovaTestTool.exe";

        /// <summary>
        /// 新的b测试工具
        /// </summary>
        private readonly string NEWPLUG_IN_NAME = "TestTool.exe";

        /// <summary>
        /// Same text as NEWPLUG_IN_NAME without the ".exe" extension.
        /// </summary>
        private readonly string NEWPLUGNAME = "TestTool";

        /// <summary>
        /// 监视管理程序
        /// </summary>
        private readonly string MONITORMANAGER_IN_NAME = "NovaMonitorManager";

        /// <summary>
        /// 监视管理守护线程
        /// </summary>
        private readonly string MONITOR_DAEMON_NAME = "MonitorDaemon";

        /// <summary>
        /// 模组亮度校正工具
        /// </summary>
        private readonly string BRIGHTTOOL_IN_NAME = "BrightAdjustTool";

        /// <summary>
        /// 自动升级工具
        /// </summary>
        private readonly string AUTOUPDATE_IN_NAME = "SyveTra.AutoUpdater";

        /// <summary>
        /// 简体中文
        /// </summary>
        private readonly string STR_LANG_ZHCN = "zh-CN";

        /// <summary>
        /// 韩语
        /// </summary>
        private readonly string STR_LANG_KOKR = "ko-KR";

        /// <summary>
        /// 汉字字体
        /// </summary>
        private Font _zhchFont = new Font("宋体", 9.0f);
        /// <summary>
        /// 韩文字体
        /// </summary>
        private Font _kokrFont = new Font("Arial", 8.5f);
        /// <summary>
        /// 英文字体
        /// </summary>
        private Font _enFont = new Font("Arial", 8.5f);

        /// <summary>
        /// 语言环境配置文件的名字
        /// </summary>
        private string LANG_CONFIG_FILE = APPLICATION_LANG_PATH + "LanguageConfig.xml";

        /// <summary>
        /// 产品版权信息文件
        /// </summary>
        private string PRODUCT_INFOFILE = System.Windows.Forms.Application.StartupPath + "\\Resource\\CopyRight.xml";

        /// <summary>
        /// About窗口显示的图片
        /// </summary>
        private string ABOUT_BOX_PIC = System.Windows.Forms.Application.StartupPath + "\\Resource\\AboutImage.png";

        /// <summary>
        /// 标识是否是第一次来数据包
        /// </summary>
        private bool _bIsFirstDataCome = true;

        #endregion 宏定义

        #region 变量
        /// <summary>
        /// Attached to this form in FormMain_Load only after the installed-font scan has chosen the
        /// language fonts.
        /// </summary>
        private Nova.Drawing.FontAdjuster _fontAdjust = new Nova.Drawing.FontAdjuster();

        private SyveTra.GigabitSystem.Common.SaveDataToHWInfo _saveDataToHWInfo = new SyveTra.GigabitSystem.Common.SaveDataToHWInfo();

        /// <summary>
        /// Setting this static list also pushes the same reference to the static lists on
        /// Form_LEDScreenConfig and ScanBoard5036Capability, so all three stay in step. Assigning
        /// the backing field directly would skip that propagation.
        /// </summary>
        public static List<SyveTra.GigabitSystem.Files.OEDiscriptionItem> OEDiscriptionItemList
        {
            set
            {
                // The backing field is stored first, so the getter already returns the new list
                // while the two copies below are being made.
                _oeDiscriptionItemList = value;
                // Shares the list reference rather than a copy, so later changes to the list's
                // items show through in all three places.
                Form_LEDScreenConfig.OEDiscriptionItemList = value;
                ScanBoard5036Capability.OEDiscriptionItemList = value;
            }
            get
            {
                return _oeDiscriptionItemList;
            }
        }

        List<string> _DeviceList = new List<string>();
        int TestToolSetType = 1;
        /// <summary>
        /// 多发送卡通讯字典集
        /// </summary>
        private Dictionary<string, string> _commPortSNDic = new Dictionary<string, string>();

        /// <summary>
        /// 发送卡属性
        /// </summary>
        private SenderProperty _senderProp = new SenderProperty();

        /// <summary>
        /// LED屏的显示信息
        /// </summary>
        private List<ILEDDisplayInfo> _ledDisplayInfoList = new List<ILEDDisplayInfo>();

        /// <summary>
        /// 多通讯口LED屏的显示信息集
        /// </summary>
        private Dictionary<string, List<ILEDDisplayInfo>> _allCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>>();

        /// <summary>
        /// 存储物理屏的亮度系数
        /// </summary>
        private List<PhysicalDisplayInfo> _phyDisplayInfoList = new List<PhysicalDisplayInfo>();

        #region 发送卡冗余切换

        /// <summary>
        /// 上一次选择的冗余切换项
        /// 由控制卡串口名决定，每个控制卡都有一个冗余项集合
        /// </summary>
        private Dictionary<string, List<SenderRedundancyInfo>> _oldSenderRedundancyDic = new Dictionary<string, List<SenderRedundancyInfo>>();

        /// <summary>
        /// 当前冗余切换项
        /// </summary>
        private Dictionary<string, List<SenderRedundancyInfo>> _senderRedundancyDic = new Dictionary<string, List<SenderRedundancyInfo>>();



        #endregion 发送卡冗余切换
        #region 发送卡调制模式

        /// <summary>
        /// 发送卡集合，保存发送卡的面积和调制模式
        /// </summary>
        private Dictionary<string, List<SenderModulationInfo>> _senderModulationDict = new Dictionary<string, List<SenderModulationInfo>>();
        private List<SenderModulationInfo> _senderModulationInfoList = new List<SenderModulationInfo>();

        private List<SenderRedundancyInfo> _senderReduInfoList = new List<SenderRedundancyInfo>();

        /// <summary>
        /// 图形扩展板DVI配置信息
        /// </summary>
        private GraphicsDVIPortInfo _graphicsDVIPortInfo = new GraphicsDVIPortInfo();
        #endregion 发送卡调制模式
        /// <summary>
        /// 发送卡版本信息
        /// </summary>
        private string _serverVersion = "";

        /// <summary>
        /// 启动的其它程序。在退出时关闭
        /// </summary>
        private List<Process> _myStartProcessList = new List<Process>();

        /// <summary>
        /// 上一次操作的Device SN
        /// </summary>
        private string _lastDeviceSN = "SS";
        
        /// <summary>
        /// 当前操作的Device SN
        /// </summary>
        private string _curDeviceSN = string.Empty;

        #region 各程序集语言文件名变量
        /// <summary>
        ///  存储语言文件名
        /// </summary>
        private string _ledScreenConfigLangFile = "";
        /// <summary>
        /// DingBossReload界面 语言文件名
        /// </summary>
        private string _pingBossReloadLangFile = "";
        /// <summary>
        /// Language file names for further child forms; each starts empty and is filled in
        /// elsewhere.
        /// </summary>
        private string _quickScreenConfigLangFile = "";
        private string _proHDLangFile = "";
        private string _displayAdjustLangFile = "";
        private string _databaseLangFile = "";
        private string _protocalLangFile = "";
        private string _correctionLangFile = "";
        private string _screenCtrlLangFile = "";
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
        /// <summary>
        /// Section name used to find a form's entry in the language configuration; the STR_ fields
        /// below play the same role for other forms.
        /// </summary>
        private string STR_SCREEN_CONFIG = "LEDScreenConfig";
        /// <summary>
        /// pingBossReload界面
        /// </summary>
        private string STR_PingBossReload_CONFIG = "FrmLEDScreenReload";
        /// <summary>
        /// 快速接收卡配置界面
        /// </summary>
        private string STR_QUICK_SCREEN_CONFIG = "LEDQuickScreenConfig";
        /// <summary>
        /// Section-name string for the HD program-loading form, following the same pattern as the
        /// other STR_ fields.
        /// </summary>
        private string STR_PROHD_LOADP = "Frm_NovaProHD";
        /// <summary>
        /// 显示器分辨率适配界面 语言文件配置字段
        /// </summary>
        private string STR_DISPLAY_ADJUST = "Frm_DisplayAdjustment";
        /// <summary>
        /// 库文件管理界面语言文件字段
        /// </summary>
        private string STR_DATABASE = "Form_ModuleCabinet";
        /// <summary>
        /// 通讯协议界面 语言文件配置字段
        /// </summary>
        private string STR_PROTOCAL = "Protocal";
        /// <summary>
        /// 校正界面 语言文件配置字段
        /// </summary>
        private string STR_CORRECTION = "Correction";
        /// <summary>
        /// 配置界面 语言文件配置字段
        /// </summary>
        private string STR_SCREEN_CONTROL = "ScreenControl";
        /// <summary>
        /// 监视管理界面 语言文件配置字段
        /// </summary>
        private string STR_MONITOR = "Frm_MonitorStatusDisplay";
        /// <summary>
        /// 功能卡管理界面 语言文件配置字段
        /// </summary>
        private string STR_FUNC_CARD = "Frm_FuncCardManagement";
        /// <summary>
        /// 主界面 语言文件配置字段
        /// </summary>
        private string STR_FORMMAIN = "FormMain";
        /// <summary>
        /// 硬件信息界面 语言文件配置字段
        /// </summary>
        private string STR_HWINFO = "Frm_HWInfo";
        /// <summary>
        /// 多控制卡界面 语言文件配置字段
        /// </summary>
        private string STR_COMMUNICATION = "CommunicationMessageForm";
        /// <summary>
        /// EDID写入界面 语言文件配置字段
        /// </summary>
        private string STR_EDID = "EDID";
        /// <summary>
        /// 多屏管理界面 语言文件配置字段
        /// </summary>
        private string STR_SCREENMANAGER = "Frm_ConfigCombineDisplay";
        /// <summary>
        /// 坏点侦测界面 语言文件配置字段
        /// </summary>
        private string STR_POINTDETECT = "PointDetect";
        /// <summary>
        /// 产线接口参数设置界面
        /// </summary>
        private string STR_STORESETTING = "FrmStoreSetting";
        /// <summary>
        /// More section-name strings. Each value is the literal name of a form or tool.
        /// </summary>
        private string STR_PROFESSOR = "Form_ProfessorSetting";
        private string STR_EXTERNALPROGRAM = "Form_ExternalProgram";
        private string STR_LIGHTPLANKFLASH = "Frm_LightPlankFlash";
        private string STR_VIRTUALMODE = "Frm_VirtualMode";
        private string STR_SCANBDREPLAY = "Frm_ScanBdRelay";
        private string STR_SENDER660_CFG = "Frm_Sender660Setting";
        /// <summary>
        /// 多批次控制界面 语言文件配置字段
        /// </summary>
        private string STR_MULTIBATCHCONTROL = "Frm_MultiBatchControl";
        /// <summary>
        /// Section-name strings for further tools and forms, kept next to the language file name
        /// fields declared below.
        /// </summary>
        private string STR_LIGHTSPOT_CORRECTION = "LightspotCorrectionTool";
        private string STR_ADJUSTLINES = "Form_AdjustLines";
        private string STR_FRMLOADPROGRAM = "Frm_LoadProgram";
        private string STR_VIDEOCONTROL = "VideoControl";
        private string STR_SCREENEFFECT_ADJUST = "Form_ScreenEffectAdjust";
        private string STR_BITRATEDETECTION = "BitErrorRateDetection";
        private string STR_HWVERINFO = "CommonBusinessController";
        private string STR_DISTRIBUTOR = "ProgramLoaderDistributor";
        private string STR_SENDER3D = "ProgramLoaderSender3D";

        /// <summary>
        /// 除湿机
        /// </summary>
        private string STR_BOX_DEHUMID = "Frm_Dehumid";
        /// <summary>
        /// 黑屏休眠
        /// </summary>
        private string STR_BLACKSCREENSLEEP = "Frm_BlackScreenSleep";
        /// <summary>
        /// Language file names that start empty, in the same style as the earlier group.
        /// </summary>
        private string _frm_AdjustLinesFile = "";
        private string _frm_LightspotCorrectionFile = "";
        private string _frm_VideoControl = "";
        private string _form_ScreenEffectAdjustLangFile = "";
        private string _hwInfoFile = "";
        private string _bitErrorRateDetectionLangFile = "";
        /// <summary>
        /// 带屏码流分发界面低栏加载控制界面 语言文件名
        /// </summary>
        private string _distributorLangFile = "";
        /// <summary>
        /// 3D屏码流发送界面 语言文件名
        /// </summary>
        private string _sender3DLangFile = "";
        /// <summary>
        /// 除湿机
        /// </summary>
        private string _boxDehumidLangFile = "";
        /// <summary>
        /// 黑屏休眠
        /// </summary>
        private string _blackScreenSleepLangFile = "";
        #endregion

        /// <summary>
        /// 就是从接收卡通讯端口读出芯片类型后、直接获取的芯片的固有属性，
        /// 如扫描方式、串过的数量等，但不包含与驱动方式相关的级数、行数等
        /// </summary>
        private Dictionary<ChipType, ChipInfo> _chipInherentPropertyDict = new Dictionary<ChipType, ChipInfo>();
        
        /// <summary>
        /// 软件上一次用的DPI
        /// </summary>
        private Size _lastDPI = new Size(1024, 768);

        /// <summary>
        /// 倒计时总秒数
        /// </summary>
        private int TOTAL_COUNTDOWN = 5;

        /// <summary>
        /// 倒计时提示框
        /// </summary>
        private CustomMessageBox _countdownForm = new CustomMessageBox();

        /// <summary>
        /// 当前控制时间
        /// </summary>
        private DateTime _curCtrlTime = DateTime.Now;

        /// <summary>
        /// 是否关闭显示器分辨率适配
        /// </summary>
        private bool _isColseDisplayAdjustment = true;

        /// <summary>
        /// 异步系统IP
        /// </summary>
        private string _asySystemIP = "";

        /// <summary>
        /// 异步系统端口
        /// </summary>
        private int _asySystemPort = 9966;

        /// <summary>
        /// 应用程序配置
        /// </summary>
        private System.Configuration.Configuration _appConfig = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);


        #endregion 变量

        #region 构造

        /// <summary>
        /// FormMain窗体构造函数
        /// </summary>
        public FormMain()
        {
            // Runs before InitializeComponent, so the measured time includes control creation.
            // stopwatch is declared further down, but C# runs field initializers before the
            // constructor body, so the field is never null here.
            stopwatch.Start();
            SystemLogCtrl.Info("LCT启动");
            //加载程序集的时候，使用的是程序集目录，而不是当前的工作目录。
            //为了应用软件扩充的方便，将AppDomain.CurrentDomain.BaseDirectory封装为CurrentDir使用。
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;

            // Called after the current directory is switched, so any relative path resolved while
            // the controls are built points at the application base directory rather than the
            // launch directory.
            InitializeComponent();
        }

        #endregion 构造

        #region 窗体加载

        /// <summary>
        /// 主界面加载
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Declared outside the try block so that the catch block can close the splash form and
            // dispose its image if an exception interrupts start-up.
            FrmInitial frmInitial = null;
            Image splashImage = null;
            try
            {
                // With no configuration file on disk, a default configuration with the default
                // resolution is created before the load attempt below.
                if (!File.Exists(ConstValue.APPLICATION_CONFIG_FILE))
                {
                    _programConfig = new ProgramConfig();
                    _programConfig.SetDefaultResolution();
                }
                SystemLogCtrl.Info("0701主界面加载2");
                // On a failed load the out value is replaced by a fresh default configuration, so
                // _programConfig is never left null past this point.
                if (!ProgramConfig.LoadConfigFile(ConstValue.APPLICATION_CONFIG_FILE, out _programConfig))
                {
                    _programConfig = new ProgramConfig();
                    _programConfig.SetDefaultResolution();
                }
                SystemLogCtrl.Info("0701主界面加载3");
                // Fills the language menu; the loop below reads the items it leaves there.
                AddLaguaageItem();
                SystemLogCtrl.Info("0701主界面加载4");
                // zh-CN is the starting language. It is kept if neither the saved language nor a
                // zh-CN menu item is found.
                string curLangTag = STR_LANG_ZHCN;
                // -1 means no zh-CN item has been seen yet; the fallback below checks for this
                // value.
                int zhcnItemIndex = -1;
                bool isLastLangFound = false;
                SystemLogCtrl.Info("0701主界面加载5");
                // Compares each item's string Tag with the saved language, ignoring case. The
                // matching item is checked and every other item is unchecked. Example: a saved
                // "EN-us" matches a Tag of "en-US". Each item must be a ToolStripMenuItem with a
                // non-null string Tag; otherwise the cast or ToLower throws and the outer catch
                // reports the error. If several tags match, the last one sets curLangTag.
                for (int i = 0; i < ToolStripMenuItem_language.DropDownItems.Count; i++)
                {
                    ToolStripMenuItem langItem = (ToolStripMenuItem)ToolStripMenuItem_language.DropDownItems[i];
                    if (((string)langItem.Tag).ToLower() == _programConfig.LastLangExtern.ToLower())
                    {
                        langItem.Checked = true;
                        curLangTag = (string)langItem.Tag;
                        isLastLangFound = true;
                    }
                    else
                    {
                        langItem.Checked = false;
                    }
                    // Records the zh-CN item's index during the same pass, so the fallback below
                    // needs no second search.
                    if (((string)langItem.Tag).ToLower() == STR_LANG_ZHCN.ToLower())
                    {
                        zhcnItemIndex = i;
                    }
                }
                SystemLogCtrl.Info("0701主界面加载6");
                // When the saved language has no menu item, the zh-CN item is checked instead. If
                // there is no zh-CN item either, nothing is checked and curLangTag remains
                // "zh-CN".
                if (!isLastLangFound && zhcnItemIndex != -1)
                {
                    ToolStripMenuItem zhcnItem = (ToolStripMenuItem)ToolStripMenuItem_language.DropDownItems[zhcnItemIndex];
                    zhcnItem.Checked = true;
                    curLangTag = (string)zhcnItem.Tag;
                }
                SystemLogCtrl.Info("0701主界面加载7");
                // Lite builds hand off to FormMain_Load_For_Lite and return at once. They skip the
                // exception handler hookup, the splash form, the process cleanup and the async
                // loads below.
                if (Nova.Lct.Framework.Global.Global.G_ProductType == Nova.Lct.Framework.Common.ProductType.Lite)
                {
                    FormMain_Load_For_Lite(sender);
                    return;
                }
                LoadStr();
                // When PingBoss is not to be shown, its three menu and toolbar entries are hidden.
                if (!Nova.Lct.Framework.Common.Config.PingBossConfig.GetInstance.PingBossShow)
                {
                    toolStripButton_CareRegistration.Visible = false;
                    ToolStripMenuItem_PingBossPrivatization.Visible = false;
                    ToolStripMenuItem_NovaiCare.Visible = false;
                }
                // The global exception handlers are wired here, after the Lite branch, so from
                // here on unhandled UI and non-UI exceptions reach OnExceptionProcess and
                // OnExceptionProcessNonUI.
                Nova.Diagnostics.ExceptionHandle.InitializeNonUIUnhandledExceptionHandler();
                Nova.Diagnostics.ExceptionHandle.UIExceptionEvent += new Nova.Diagnostics.ExceptionHandle.ExceptionEventHandler(OnExceptionProcess);
                Nova.Diagnostics.ExceptionHandle.NonUIExceptionEvent += new Nova.Diagnostics.ExceptionHandle.ExceptionEventHandler(OnExceptionProcessNonUI);

                frmInitial = new FrmInitial();
                // The background image is optional; without the file the splash form shows with
                // its default look.
                string splashImagePath = System.Windows.Forms.Application.StartupPath + "\\Resource\\main.jpg";
                splashImage = null;
                if (File.Exists(splashImagePath))
                {
                    // Image.FromFile keeps the file open until the image is disposed, which
                    // happens once the splash form is closed, or in the catch block.
                    splashImage = Image.FromFile(splashImagePath);
                    frmInitial.BackgroundImage = splashImage;
                }
                frmInitial.TopMost = true;
                frmInitial.ShowInTaskbar = false;
                frmInitial.StartPosition = FormStartPosition.CenterScreen;
                frmInitial.Show();
                // Load runs on the UI thread and blocks it, so DoEvents lets the splash form paint
                // before the slower steps begin.
                System.Windows.Forms.Application.DoEvents();

                // An empty DormancyMode setting hides the black-screen menu item. Any other value
                // is parsed with Convert.ToInt16 and shows the item only when it equals 1. A value
                // that is not a number throws and ends up in the outer catch.
                if (Nova.Lct.Framework.Common.Config.Config.GetSetting("DormancyMode") != ""
                    && Convert.ToInt16(Nova.Lct.Framework.Common.Config.Config.GetSetting("DormancyMode")) == 1)
                {
                    ToolStripMenuItem_BlackScreen.Visible = true;
                }
                else
                {
                    ToolStripMenuItem_BlackScreen.Visible = false;
                }

                // The monitor info control is created only once. It is docked to fill the monitor
                // group box, and the no-screen panel is brought to the front so that it covers the
                // control at first.
                if (_uc_MonitorInfo == null)
                {
                    _uc_MonitorInfo = new UC_ErrInfo();
                    _uc_MonitorInfo.OneErrInfoFrm.ClickFaultOrAlarmInfoEvent += new ClickOneTypeFaultOrAlarmInfoEventHandler(OnOneErrInfoFrm_ClickErrInfoEvent);
                    _uc_MonitorInfo.Parent = groupBox_MonitorInfo;
                    _uc_MonitorInfo.Dock = DockStyle.Fill;
                    panel_noScreenInfo.BringToFront();
                }
                System.Windows.Forms.Application.DoEvents();

                // Ends any running instances of these three helper programs before the new session
                // starts them again.
                KillProgramProc(MONITORMANAGER_IN_NAME);
                KillProgramProc(BRIGHTTOOL_IN_NAME);
                KillProgramProc(SERVER_NAME);

                Version productVersion = new Version(System.Windows.Forms.Application.ProductVersion);
                _windowsName = this.Text + " Ver" + productVersion.Major.ToString() + "." + productVersion.Minor.ToString();

                // Tool paths are rooted at the startup folder. The new test tool has separate
                // 64-bit and 32-bit folders holding the same executable name.
                SERVER_PATH = System.Windows.Forms.Application.StartupPath + "\\MarsServerProvider\\" + SERVER_NAME + ".exe";
                PLUG_IN_PATH = System.Windows.Forms.Application.StartupPath + "\\NovaTestTool\\" + PLUG_IN_NAME;
                NEWPLUG_IN_PATH_64 = System.Windows.Forms.Application.StartupPath + "\\TestTool_64\\" + NEWPLUG_IN_NAME;
                NEWPLUG_IN_PATH_32 = System.Windows.Forms.Application.StartupPath + "\\TestTool_32\\" + NEWPLUG_IN_NAME;
                // Points at calc.exe in the Windows system folder rather than the application
                // folder.
                CACULATOR_PATH = Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\calc.exe";
                Frm_CorrectionConfig.PRODUCT_INFOFILE = PRODUCT_INFOFILE;
                // The manual and notes paths below depend on HELP_FILE_PATH, so it must be set
                // first.
                HELP_FILE_PATH = System.Windows.Forms.Application.StartupPath + "\\help\\";
                MANUAL_FILE_NAME_EN = HELP_FILE_PATH + "Nova M3 LED Display Control System User Manual.pdf";
                MANUAL_FILE_NAME_ZHCN = HELP_FILE_PATH + "Nova M3系列控制系统使用手册.pdf";
                NOTE_FILE_NAME_EN = HELP_FILE_PATH + "SyveTra-Mars Points Of Attention.pdf";
                NOTE_FILE_NAME_ZHCH = HELP_FILE_PATH + "SyveTra-Mars注意事项.pdf";
                FormTitle = this.Text;

                // Starts the asynchronous start-up work; Load collects these tasks at the
                // Task.WaitAll below, after the UI setup is done.
                FormMain_Load_AsyncBusiness_MarsStart();
                FormMain_Load_AsyncBusiness_Chip();
                FormMain_Load_AsyncBusiness_Common();

                // Scans the installed font families. Batang replaces the Korean font. Microsoft
                // YaHei and 宋体 both write _zhchFont, so whichever of them comes later in the
                // enumeration wins. With none of them installed, the field defaults stay.
                InstalledFontCollection installedFonts = new InstalledFontCollection();
                foreach (FontFamily fontFamily in installedFonts.Families)
                {
                    if (fontFamily.Name == "Batang")
                    {
                        _kokrFont = new Font("Batang", 8.5f);
                    }
                    else if (fontFamily.Name == "Microsoft YaHei")
                    {
                        _zhchFont = new Font("Microsoft YaHei", 9.0f);
                    }
                    else if (fontFamily.Name == "宋体")
                    {
                        _zhchFont = new Font("宋体", 9.0f);
                    }
                }
                // Attached after the font choice, so the adjuster works with the final font
                // fields.
                _fontAdjust.Attach(this);

                // The communication message form is created once, around the shared _proxy.
                if (_commuMessageForm == null)
                {
                    _commuMessageForm = new Form_CommunicationMessage(_proxy);
                }
                // Applies the language chosen by the menu loop above.
                UpdateLanguage(curLangTag);
                // For any language other than zh-CN, the button caption is overwritten after
                // UpdateLanguage has run, so this English text is the one that stays on the
                // button.
                if (!ConstValue.LangType.Equals("zh-CN"))
                {
                    toolStripButton_selfConfig.Text = "PingBoss Config";
                }
                SetAutoUpgradeEnable();
                ChangeSystemDisplay();
                MainStartPosition();
                CreateDefaultPasswordFile();
                GetPassWord();
                // Automatic update handling starts only when online upgrade is supported.
                if (IsSupportOnlineUpgrade())
                {
                    FormMain_Load_AutoUpdate();
                }

                // The splash form is closed and its image released before the wait below, so the
                // splash does not stay on top while the tasks finish.
                frmInitial.Close();
                if (splashImage != null)
                {
                    splashImage.Dispose();
                }
                menuStrip_Main.CanOverflow = true;
                string iconPath = System.Windows.Forms.Application.StartupPath + "\\Resource\\logo.ico";
                if (File.Exists(iconPath))
                {
                    Icon = new Icon(iconPath);
                }

                // tasksFormLoad has ten slots and unfilled slots stay null, which Task.WaitAll
                // rejects, so only the non-null tasks are passed. If any task faulted, WaitAll
                // throws an AggregateException that the catch below reports.
                Task.WaitAll(tasksFormLoad.Where(task => task != null).ToArray());
                StartCustomPowerControl(false);
                // A flagged load error with no stored exception is still reported, through a
                // generic exception that points to the log.
                if (loadExistError)
                {
                    Exception loadException = exceptionWhenLoad ?? new Exception("FormMain load error, see log for details");
                    string errMsg = "Exception:" + loadException.Message + "\r\n" + loadException.GetType().ToString()
                        + "\r\nStack Trace:\r\n" + loadException.StackTrace;
                    OnExceptionProcess(sender, loadException, errMsg);
                }
            }
            catch (Exception ex)
            {
                // The splash form may already be closed or disposed if the exception came after
                // the normal close, so it is closed only when it is still alive.
                if (frmInitial != null && !frmInitial.IsDisposed)
                {
                    frmInitial.Close();
                }
                if (splashImage != null)
                {
                    splashImage.Dispose();
                }
                // Builds the same message layout as the normal error path: message, exception type
                // and stack trace.
                string errMsg = "Exception:" + ex.Message + "\r\n" + ex.GetType().ToString()
                    + "\r\nStack Trace:\r\n" + ex.StackTrace.ToString();
                OnExceptionProcess(sender, ex, errMsg);
            }
        }

        #endregion 窗体加载

        #region 属性定义

        #region 用户登录信息

        /// <summary>
        /// 用户登录信息
        /// </summary>
        private UserLoginInfo _userLoginInfo = new UserLoginInfo();

        #endregion 用户登录信息

        #region 版权、公司信息

        /// <summary>
        /// 公司名称
        /// </summary>
        private String _productCompany = "Example Vision Systems Inc";

        /// <summary>
        /// 产品版权信息
        /// </summary>
        private String _productCopyRight = "CopyRight (C) 2015 Example Vision.All rights reserved.";

        /// <summary>
        /// 公司的联系地址
        /// </summary>
        private String _companyURLAddress = "www.examplevision.example";

        #endregion 版权、公司信息

        #region 控制串口显示映射

        /// <summary>
        /// 加锁以屏蔽Timer的不适当的重入或中断
        /// </summary>
        private int _interlocked = 1;

        /// <summary>
        /// 连接Proxy状态信息
        /// </summary>
        private FrmConnectInfo _frmConnectInfo = new FrmConnectInfo();

        #endregion 控制串口显示映射

        #region Frm_AdjustLines界面精简

        /// <summary>
        /// Frm_AdjustLines单行逐点界面
        /// </summary>
        private NewAdjustLines _newAdjustLines = new NewAdjustLines();
        #endregion Frm_AdjustLines界面精简

        /// <summary>
        ///是否允许自动调整
        /// </summary>
        private bool _isEnableAutoAdjust = true;

        /// <summary>
        /// 是否开启发送卡
        /// </summary>
        private bool _isSenderEnable = true;


        /// <summary>
        /// Backing field for SelectedPortName; writing it directly skips the propagation done by
        /// the setter.
        /// </summary>
        String _selectedPortName = string.Empty;
        
        string SelectedPortNameDefault = "";

        /// <summary>
        /// 硬件卡类型。
        /// </summary>
        private NSCardType _hwCardType = NSCardType.UNKNOWN;

       

        /// <summary>
        /// Stores the card type and copies it into the screen configuration and reload forms, but
        /// only when they exist and are not disposed. Forms opened later do not receive the value
        /// from this setter.
        /// </summary>
        public NSCardType HWCardType
        {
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
            get
            {
                return _hwCardType;
            }
        }
        /// <summary>
        /// Copies the new port name into the three configuration forms that are still alive. It
        /// also clears the brightness records in lastscreenLum, so values recorded for the previous
        /// port are not reused.
        /// </summary>
        public String SelectedPortName
        {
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
                // lastscreenLum has an initializer, so this null check only matters if the field
                // is later set to null.
                if (lastscreenLum != null)
                    lastscreenLum.Clear();
            }
            get
            {
                return _selectedPortName;
            }
        }

        /// <summary>
        /// 图像品质管控帧率展示导出窗体的PID
        /// </summary>
        public int _imagequalityEditPID { set; get; } = 0;
        #endregion 属性定义

        /// <summary>
        /// 通知列表
        /// </summary>
        public List<string> _notifyList = new List<string>();

        /// <summary>
        /// 启动计时
        /// </summary>
        private Stopwatch stopwatch = new Stopwatch();

        /// <summary>
        /// 主界面加载时的异步任务
        /// </summary>
        private Task[] tasksFormLoad = new Task[10];

        /// <summary>
        /// 程序配置加载完成事件
        /// </summary>
        private AutoResetEvent _programConfigAutoResetEvent = new AutoResetEvent(false);

        /// <summary>
        /// Lite版本中可用的控件名
        /// </summary>
        private readonly string[] _liteEnableControlNames = new string[] { "menuStrip_Main", "toolStrip_Main", "groupBox_connectInfo", "statusStrip_Main", "toolStripMenuItem_system", "ToolStripMenuItem_language" };

        /// <summary>
        /// 控件队列
        /// </summary>
        private Queue<Component> controlQueue = new Queue<Component>();

        /// <summary>
        /// 坏点检测执行者
        /// </summary>
        private DetectPointPerformer _detectPerformer = new DetectPointPerformer(ConstValue.CHIP_RAMTABLE_FILENAME);

        /// <summary>
        /// 定时坏点检测信息文件
        /// </summary>
        private readonly string FILENAME = ConstValue.CONFIG_FOLDER + "TimePointDetectInfo.xml";

        /// <summary>
        /// Port name kept separately from SelectedPortName; it starts empty.
        /// </summary>
        private string _portName = string.Empty;

        /// <summary>
        /// Display-info dictionary kept alongside _allCommPortLedDisplayDic and separate from it.
        /// </summary>
        private Dictionary<string, List<ILEDDisplayInfo>> _allLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>>();

        /// <summary>
        /// 当前屏的芯片类型
        /// </summary>
        private ChipType _curScreenChipType = ChipType.Unknown;

        /// <summary>
        /// 邮件通知的坏点检测信息
        /// </summary>
        private List<EmailPointDetectInfo> _emailPointDetectInfoList = new List<EmailPointDetectInfo>();

        /// <summary>
        /// An object that carries no data. Only its identity can be of use.
        /// </summary>
        private object _sendObj = new object();

        /// <summary>
        /// 邮件通知配置文件
        /// </summary>
        private string _saveFileName = ConstValue.EMAIL_NOTIFY_CONFIG_FILE;

        /// <summary>
        /// Starts at -1.
        /// </summary>
        private int _pointDetectMinute = -1;

        private object _obj = new object();

        /// <summary>
        /// Tag strings whose values are the same as their field names.
        /// </summary>
        private string WriteSenderCardToGetScanerCountTag = "WriteSenderCardToGetScanerCount";
        private string ReadScanerCountOfSenderCardTag = "ReadScanerCountOfSenderCard";

        /// <summary>
        /// 设备状态信息
        /// </summary>
        private List<EquipmentStateInfo> _portListInfo = new List<EquipmentStateInfo>();

        /// <summary>
        /// 自动刷新是否完成
        /// </summary>
        private bool AutoRefreshIsFinish = true;

        /// <summary>
        /// 自动刷新最大次数
        /// </summary>
        private int AutoRefreshMaxCount = 3;

        /// <summary>
        /// 刷新间隔（毫秒）
        /// </summary>
        private int RefreshInterval = 3000;

        private Dictionary<String, bool> isSupportDehumid_ = new Dictionary<string, bool>();
        /// <summary>
        /// The getter returns the live dictionary, so callers can add or change entries in place.
        /// The setter replaces the whole reference.
        /// </summary>
        public Dictionary<String, bool> IsSupportDehumid
        {
            set { isSupportDehumid_ = value; }
            get { return isSupportDehumid_; }
        }

        // 数据记录对象
        private Dictionary<int, int> lastscreenLum = new Dictionary<int, int>();
    }

    #endregion 程序主界面
}
