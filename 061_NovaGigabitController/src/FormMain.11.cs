/*
 * Holds the main controller window's state and shares it with its child windows. Paths come from
 * app settings, and each tool window has a reference field. The data properties each store the
 * value they are given and then pass it to any child window that is currently open. Setting
 * AllCommPortLedDisplayDic also rebuilds the physical display list and passes it on through
 * PhyDisplayInfoList, so one assignment reaches several windows. The file ends with native imports
 * for building gamma tables and for Win32 window and device-context calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DistributeLoadProgram;
using ImagequalityEngine;
using LCT.Utils.Helpers;
using LightspotCorrectionTool;
using Nova.Control.ModuleCabinetControl;
using Nova.FuncCard.UI;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.HardwareInfo;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.Control;
using SyveTra.GigabitSystem.DataBase;
using SyveTra.GigabitSystem.EDID;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.BitErrorRateDetection;
using SyveTra.GigabitSystem.UI.src.service;
using SyveTra.Message.Client;
using SyveTra.Ncp.Manager;
using SyveTra.Ncp.Manager.NcpFileModel;

namespace Nova.GigabitController
{
    /// <summary>
    /// FormMain 的摘要说明。
    /// </summary>
    public partial class FormMain : Form, ILCTFunctionForm
    {
        #region#常量

        /// <summary>
        /// 延迟执行耗时操作
        /// </summary>
        private const int DELAYTIME = 500;

        /// <summary>
        /// 延迟执行耗时循环操作
        /// </summary>
        private const int DELAYCYCTIME = 30;

        /// <summary>
        /// Windows消息常量——激活应用程序
        /// </summary>
        private const int WM_ACTIVATEAPP = 0x001C;

        /// <summary>
        /// 检测网络连接的变化
        /// </summary>
        private NetworkInterfaceChangeTracker netChangeTracker;

        /// <summary>
        /// 重新注册到服务器的时间间隔：10s
        /// </summary>
        private const int REGISTER_TO_SERVER_INTERVAL = 10000;

        /// <summary>
        /// 发送反码查询的时间间隔，防止掉线
        /// </summary>
        private const int SENDERVIRTUALINTERVAL = 120000;
        #endregion


        #region#private string member variable

        // Server Path
        private string SERVER_PATH = System.Configuration.ConfigurationManager.AppSettings["SERVER_PATH"];
        // Plug_in path
        private string PLUG_IN_PATH;
        //New plug_in path
        private string NEWPLUG_IN_PATH_64;
        /// <summary>
        /// The two plug-in paths have no initializer, unlike SERVER_PATH just above. They stay null
        /// until some code assigns them, so anything that combines them into a path must run after
        /// that assignment.
        /// </summary>
        private string NEWPLUG_IN_PATH_32;
        // Caculator path
        private string CACULATOR_PATH = System.Configuration.ConfigurationManager.AppSettings["CACULATOR_PATH"];
        // help path
        private string HELP_FILE_PATH = System.Configuration.ConfigurationManager.AppSettings["HELP_FILE_PATH"];

        /// <summary>
        /// The manual and note file names have no initializer and stay null until assigned.
        /// Combining them with HELP_FILE_PATH before that gives a path with a null part.
        /// </summary>
        private string MANUAL_FILE_NAME_EN;
        private string MANUAL_FILE_NAME_ZHCN;
        private string NOTE_FILE_NAME_EN;
        private string NOTE_FILE_NAME_ZHCH;

        // Register to server timer
        private System.Threading.Timer _reRegisterTimer = null;

        /// <summary>
        /// These are fixed strings kept as instance fields. Each FormMain instance gets its own
        /// copy of the references at construction, and nothing here changes them afterwards.
        /// </summary>
        private string _pwdPingBossConfigAll = "<PINGBOSS_CONFIG_ALL_PASSWORD>";
        /// <summary>
        /// Field initializers run in declaration order before the constructor body.
        /// PingBossSettingHelper.HardwarePasswordAtive.PasswordHW is therefore read once, when the
        /// form is created. If that setting later gets a new string, this field still holds the old
        /// one.
        /// </summary>
        private string ADVANCED_USER_PW = PingBossSettingHelper.HardwarePasswordAtive.PasswordHW;
        private string DEBUGER_USER_PW ="<DEBUGER_USER_PASSWORD>";
        private string DEMOUGER_USER_PW="<DEMO_USER_PASSWORD>";

        private string _password = "<EXPERIENCE_PASSWORD>";
        /// <summary>
        /// This reads the same hardware password source as ADVANCED_USER_PW, at the same moment
        /// during construction. The two fields start out holding the same string.
        /// </summary>
        private string _pwdPingBossConfig = PingBossSettingHelper.HardwarePasswordAtive.PasswordHW;
        private string _passwordP = "<PASSWORD_P>";
        private string _passwordP2 = "<PASSWORD_P2>";
        private string _passwordSID = "<PASSWORD_SID>";
        private string _passwordP1 = "<PASSWORD_P1>";
        private string _correcPW = "<CORRECTION_PASSWORD>";
        private string _edidPW = "<EDID_PASSWORD>";

        /// <summary>
        /// These counters all start at 0 when the form is constructed. The self-test flag below
        /// starts false.
        /// </summary>
        private int _curIndexPingConfig = 0;
        private int _curIndexPingConfigAll = 0;
        private int _currentIndex = 0;
        private int _currentIndexP = 0;
        private int _currentIndexP2 = 0;
        private int _currentIndexProgram = 0;
        private int _currentIndexP1 = 0;
        private int _currentCorrect = 0;
        private bool _isCurShowSelfTest = false;
        private int _curEdidPWIndex = 0;


        /// <summary>
        /// This is the backing field for Proxy. Assign through the property instead of this field,
        /// so that the open child windows and PingBossHelper.DeviceProxy receive the new proxy too.
        /// Writing the field directly would leave them using the previous one.
        /// </summary>
        private ILCTServerBaseProxy _proxy;
        /// <summary>
        /// The ScanBoardProp setter copies incoming values into this object instead of replacing
        /// it. That means this field must already refer to an instance before the setter runs. The
        /// child windows it is handed to then share this single instance.
        /// </summary>
        private ScanBoardProperty _scanBoardProp;
        private Dictionary<string, List<ILEDDisplayInfo>> _tempCommPortLedDisplayDict;
        private Dictionary<string, List<SenderRedundancyInfo>> _tempRedundancyDict; // 发送卡冗余配置信息字典
        private Dictionary<string, List<SenderModulationInfo>> _tempSenderModulationDict; // 屏体调节系数信息字典

        private ScanBoardProgramVersion _scanBoardVersionInfo; // 接收卡程序版本信息
        /// <summary>
        /// This list has no initializer and is null until assigned. The COM sender dictionary, name
        /// list and read indices below are in the same state: the collections are null and the
        /// indices are 0.
        /// </summary>
        private List<ReadSysCOMInfo> _sysCOMReadList;           // 读取系统COM口的列表

        private Dictionary<string, SenderProperty> _sysCOMSenderDict;
        
        private List<string> _sysCOMNameList;
        private int _curReadSenderIndex;
        private int _curReadComIndex;
        private int _curReadModulationIndex;

        // To store Asynchronize device ethernet login information
        public AsyncDeviceInfo SelectDeviceInfo;

        /// <summary>
        /// This has no initializer and is null until assigned.
        /// </summary>
        private ModuleCabinetDataBase _moduleCabinetDB;

        //#status

        private bool _isConnectServer = false;                   // Server status
        /// <summary>
        /// The three accessors below have no initializer and are null until assigned. Check for
        /// null before any call on them.
        /// </summary>
        private ScreenInfoAccessor _screenInfoAccessor;
        private SenderPropertyAccessor _senderPropAccessor;
        private SenderModulationInfoAccessor _senderModulationInfoAccessor;       // 智能调节保存到下位机 
        /// <summary>
        /// This starts false, so the form begins outside demo mode.
        /// </summary>
        private bool _isDemoMode = false;

        /// <summary>
        /// The file watcher and serial port matcher are null until created.
        /// </summary>
        private CombineDisplayFileWatcher _combineFileMonitorWatcher;
        private SerialPortMatch _serialPortMatch;

        #endregion
        #region #窗体

        /// <summary>
        /// Every child window reference starts null. The property setters below check for null, and
        /// most also check IsDisposed, before forwarding data. A window that was never opened, or
        /// that has been closed, is skipped instead of causing an exception.
        /// </summary>
        private Form_ModuleCabinet _dataBaseManager = null;
        /// <summary>
        /// Unlike the other window references, this one is public, so code outside FormMain can
        /// read or replace it directly.
        /// </summary>
        public Form_LEDScreenConfig _ledScreenConfig = null;
        private FrmLEDScreenReload _ledScreenReload = null;
        private Form_CommunicationMessage _commuMessageForm = null;
        private Form_AdjustLines _frm_AdjustLines = null;
        private FrmMain_DisplayAdjustment _displayAdjustment = null;
        private ScannerFunctionManagmentAccessor _scannnerFunction = null;        
        private Frm_CorrectionConfig _correctionFrm = null;
        private Frm_ScreenCtrl _screenCtrl = null;
        private Frm_FuncCardManagement _frmFuncCard = null;
        private Frm_SmartConfigScreen _quickScreenConfig = null;
        private UC_ErrInfo _uc_MonitorInfo = null;
        private Frm_GlobalSetting _frmGlobalSetting = null;
        private FrmPointDetect _frmPointDetect = null;
        private FrmStoreSetting _frmStroeSetting = null;
        private FrmDebuger _frmDebuger = null;
        private Form_WriteEDID _frmWriteEDID = null;
        private Frm_HWInfo _frmHwInfo = null;
        private Frm_ConfigCombineDisplay _frmCombineManager = null;
        private Form_ProfessorSetting _frmProfessor = null;
        private Frm_ScanBdRelay _frmScanBdRelay = null;
        private Frm_Sender660Setting _frmSender660Setting = null;

        /// <summary>
        /// The batch control and program loading windows are null until created.
        /// </summary>
        private Frm_MultiBatchControl _multiBatchControl = null;

        private Frm_LoadProgram _loadProgram = null;
        
        /// <summary>
        /// The hardware version control and the image quality editor are null until created.
        /// </summary>
        private UC_HWVersionInfo uC_HWInfo = null;

        private ImagequalityEdit Imagequality = null;
        /// <summary>
        /// 消息显示开关
        /// </summary>
        private bool _bShowMessageForm = false;
        
        /// <summary>
        /// The self-test window receives both the server proxy and the per-port display dictionary
        /// from the setters below.
        /// </summary>
        private SelfTest _selfTestFrm = null; // 自检
        private SoftSpaceTest _softSpaceTestFrm = null;        // space test
        /// <summary>
        /// Ping Boss 硬件参数管理
        /// </summary>
        private FrmPingBossHWConfig _PingBossConfig = null;
        /// <summary>
        /// The system configuration window and the server configuration window below are null until
        /// created.
        /// </summary>
        private FrmSystemConfig _PingBossConfigAll = null;

        private FrmPingBossServerCfg frmPingBossServerCfg = null;

        /// <summary>
        /// Windows消息常量——系统设置改变、显示设置改变
        /// </summary>
        private const int WM_SETTINGCHANGE = 0x001A;
        private const int WM_DISPLAYCHANGE = 0x007E;
        #endregion



        /// <summary>
        /// This starts at 0.
        /// </summary>
        private int _currentCount = 0;

        /// <summary>
        /// configure data.
        /// </summary>
        private ProgramConfig _programConfig;

        /// <summary>
        /// used to display the dialog
        /// </summary>
        private Form_ProcessingEx _processForm;

        /// <summary>
        /// This is compared against _lastSystemType, as the comment below describes. Both have no
        /// initializer, so each starts at the enum's zero value until assigned.
        /// </summary>
        private Nova.Lct.Framework.Common.SystemType _curSystemType;

        // 当authority改变的时候很可能system type改变， 这个时候应该判断上次的是否与现在的一样，如果不一样， 则应该改变系统类型
        private Nova.Lct.Framework.Common.SystemType _lastSystemType;

        /// <summary>
        /// FormMain's multilingual
        /// </summary>
        private Hashtable _hsLangTable;
        /// <summary>
        /// Both language tables are null until loaded. A lookup made before loading would
        /// dereference null.
        /// </summary>
        private Hashtable _hsProtocalTable;

        // Lock/unlock 换语言变黑屏
        private int _stripBtLockState = 0;
        /// <summary>
        /// This starts at 0, the same as the toolbar lock state above.
        /// </summary>
        private int _closeFormLockState = 0;

        /// <summary>
        /// This holds a reference to a form and is null until assigned.
        /// </summary>
        private System.Windows.Forms.Form _curForm;


        /// <summary>
        /// This starts false, the bool default.
        /// </summary>
        private bool _isMainDeactivated;                    // 判断MainForm是否是鼠标点击外部区域，从inactivate到activate

        /// <summary>
        /// These counts start at 0, the int default.
        /// </summary>
        private int _controlSystemCount;
        private int _otherDeviceCount;

        /// <summary>
        /// This has no initializer and is null until a font is assigned.
        /// </summary>
        private Font _softwareFont;
        /// <summary>
        /// This is created at construction, so it is never null to begin with and can be added to
        /// straight away.
        /// </summary>
        private Hashtable _errorFrmHashTable = new Hashtable();

        /// <summary>
        /// there is no led hardware.
        /// </summary>
        private bool _isNoHardware = false;
        /// <summary>
        /// This starts false.
        /// </summary>
        private bool _bManualChangeSys = false;

        /// <summary>
        /// The display test window is null until created.
        /// </summary>
        private Form_PlutoDisplayTest _displayTest = null;

        /// <summary>
        /// 硬件信息
        /// </summary>
        private HardwareInfo _hardwareInfo;
        #region#Ncp新增

        /// <summary>
        /// task forms load or not
        /// we also need to use a volatile variable to check whether an exception is thrown during task loading control
        /// </summary>
        private volatile bool loadExistError = false;

        /// <summary>
        /// save the exception information
        /// </summary>
        private Exception exceptionWhenLoad = null;

        //Ncp需要
        /// <summary>
        /// if form loads finished ,we need to inform the monitor maanager ,and the message form
        /// this value is increased 1 every time when all the things are done in a task
        /// </summary>
        private volatile int taskFormLoadIndex = 0;

        /// <summary>
        /// 当前接收卡显示状态
        /// </summary>
        private ScanBdShowType _curScanBdState = ScanBdShowType.ShowAllScannerCard;

        /// <summary>
        /// read from scanner for ncp manager
        /// </summary>
        private DataFromScannerForNcp _readFromScannerForNcp;
        #endregion

        /// <summary>
        /// This starts at 0. It counts runs of the task named in the comment, not successful
        /// replies.
        /// </summary>
        private int tryCount = 0;// "WaitLoadCommPortAndCreateLEDInfoTask" run times while we can not receive answer from the hardware

        // 上次的时段探测信息
        private TimePointDetectInfo _timePointDetectInfo = new TimePointDetectInfo();

        // 新组织的全局LEDScreenInfo
        private ILEDDisplayInfo _oneLedDisplayInfo = null;

        /// <summary>
        /// This starts at -1 instead of 0, a value that no zero-based list index can take. Code
        /// that uses it as an index must handle -1 first.
        /// </summary>
        private int _screenIndex = -1;
        /// <summary>
        /// for the point detect config
        /// </summary>
        private PointDetectConfig _pointDetectConfig;
        /// <summary>
        /// The point detect configuration above and this mail sender have no initializer and are
        /// null until assigned.
        /// </summary>
        private EMailSendError _emailSender;

        /// <summary>
        /// This captures the construction time once, as text in the current culture's date format.
        /// Parsing it back depends on that same culture.
        /// </summary>
        private string _softwareBeginTime = DateTime.Now.ToString();
        /// <summary>
        /// This starts at 0.
        /// </summary>
        private int _reconnectCount = 0;

        // 比特误码仪界面
        private Form_BitErrorRateMain _bitErrorFrm = null;

        /// <summary>
        /// to display the module id
        /// </summary>
        private Frm_DisplayModuleID _frm_DisplayModuleId = null;


        // 当前语言
        private string _curLangFlag;

        // 点光源校正工具
        private Form_LightspotCorrection _lightspotCorrectionFrm = null;

        /// <summary>
        /// The DHCP server window is null until created.
        /// </summary>
        private Form_DHCPServer DHCPServer = null;

        /// <summary>
        /// This is public and created empty, so callers can add entries at once. Its indexer throws
        /// KeyNotFoundException for a function that was never added, while TryGetValue or
        /// ContainsKey return false instead.
        /// </summary>
        public Dictionary<ScannerFunctionListEnum, bool> func = new Dictionary<ScannerFunctionListEnum, bool>() { };

        /// <summary>
        /// This field has no access modifier, so it is private by C# default. It is null until the
        /// window is created.
        /// </summary>
        Form_ComplexScanBoardList _frm_ComplexScanBoardList = null;

        /// <summary>
        /// This is nullable, so the case where no automatic refresh has finished yet is null rather
        /// than a placeholder date. Check HasValue before reading Value.
        /// </summary>
        private DateTime? LastAutoRefreshScanCardFinishDate;
        /// <summary>
        /// This starts at 0.
        /// </summary>
        private int CurrentRefreshCount;//刷新计数

        /// <summary>
        /// The dehumidification receive service and the sleep window are null until created.
        /// </summary>
        private ReceiveFromSenderService _dehumidReceiveService;

        private Frm_BlackScreenSleep frmBlackScreenSleep;

        /// <summary>
        /// This is the container that owns the designer-created components, such as the timers.
        /// Disposing it disposes them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// These are the designer-declared controls for the menus, status bar, labels, panels and
        /// toolbar. They hold their instances once the designer initialization has run.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip_Main;
        private System.Windows.Forms.StatusStrip statusStrip_Main;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_system;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_control;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_setting;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_help;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_plugIn;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_ServerInfo;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_ServerStatus;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Reconnect;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_CommuMessageList;
        /// <summary>
        /// This is a Windows Forms timer. Its Tick event runs on the UI thread, so handlers can
        /// touch the controls directly, but long work in a handler blocks the window.
        /// </summary>
        private System.Windows.Forms.Timer timer_countDown;
        private System.Windows.Forms.Label label_ControlSystem;
        private System.Windows.Forms.Label label_ControlSystemCount;
        private System.Windows.Forms.Label label_OtherDevice;
        private System.Windows.Forms.Label label_OtherDeviceCount;
        private System.Windows.Forms.GroupBox groupBox_connectInfo;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_caculator;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_graphicControl;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_aboutFrom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.Label label_sysTpeyInfo;
        private System.Windows.Forms.Label label_sysTpey;
        private System.Windows.Forms.LinkLabel linkLabel_changeSystem;
        private System.Windows.Forms.Label label_connectedStatus;
        private System.Windows.Forms.Label label_connectedStatusInfo;
        private System.Windows.Forms.Label label_remoteAddr;
        private System.Windows.Forms.Label label_remoteAddrInfo;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_device;
        private System.Windows.Forms.GroupBox groupBox_MonitorInfo;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_user;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_AdvanceLogin;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_AdvanceLogout;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_language;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_china_zhcn;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_english_en;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Information;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_libManage;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_CreateDB;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_selectDB;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_calibration;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_monitor;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_globalParams;
        private System.Windows.Forms.Panel panel_noScreenInfo;
        private System.Windows.Forms.Panel panel_Syn;
        private System.Windows.Forms.Panel panel_Asyn;
        private System.Windows.Forms.Label label_AsynType;
        private System.Windows.Forms.Label label_AsynComInfo;
        private System.Windows.Forms.Label label_AsynTypeInfo;
        private System.Windows.Forms.Label label_AsynCom;
        private System.Windows.Forms.Label label_AsynTypeCount;
        private System.Windows.Forms.Label label_AsynTypeCountInfo;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_managerLib;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_debugerLogin;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_debugPage;
        private System.Windows.Forms.LinkLabel linkLabel_DetailInfo;
        private System.Windows.Forms.LinkLabel label_noScreenInfo;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_pointDetect;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_enterDemo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_userDocument;
        private System.Windows.Forms.LinkLabel linkLabel_LastCtrlInfo;
        private System.Windows.Forms.ToolStripMenuItem EToolStripMenuItem_externalProgram;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_settingSender660;
        private System.Windows.Forms.ToolStripMenuItem MultiBatch_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_LoadProgram;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_SetStart;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ConfigImpExp;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Demo;
        /// <summary>
        /// This is also a Windows Forms timer, ticking on the UI thread like timer_countDown.
        /// </summary>
        private System.Windows.Forms.Timer timer_PointCheck;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_UpdatePassWord;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_QuicklyAdjustLines;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_VideoControl;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_SystemSetting;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_UpdateInfo;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_screenConfig;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_brightness;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_funcCard;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_hwInfo;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_combineManager;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_prestorePicture;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_expertConfigure;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ScanBoardRelay;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_NovaiCare;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_screenEffectAdjust;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_MouduelId;
        /// <summary>
        /// This Windows Forms timer also ticks on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer timer_heartbitWithMonitor;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_LoginAsynDevice;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_testTool;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_More;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_CLDClear;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_LightspotCorrection;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ERB;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_DHCP;
        private System.Windows.Forms.ToolStripMenuItem SenderRelayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_AutoUpdate;
        private System.Windows.Forms.ToolStripMenuItem EquiSetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem LightToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ThresholdToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton_CareRegistration;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_QuickScreenConfig;
        private System.Windows.Forms.ToolStripButton toolStripButton_LED;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton_Brightness;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton_dataBaseManager;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_cabinet;
        private System.Windows.Forms.ToolStripButton toolStripButton_correction;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_correction;
        private System.Windows.Forms.ToolStripButton toolStripButton_screenCotrol;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton toolStripButton_sysMonitor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripButton_functionCard;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_funcCard;
        private System.Windows.Forms.ToolStripButton toolStripButtonTestTool;
        private System.Windows.Forms.ToolStripButton toolStripButton_QuickScreenConfig;
        private System.Windows.Forms.ToolStripButton toolStripButton_globalControl;
        private System.Windows.Forms.ToolStripButton toolStripButton_pointDetect;
        private System.Windows.Forms.ToolStripButton toolStripButton_ImagequalityEngine;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_ImagequalityEngine;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton_SysCfg;
        private System.Windows.Forms.ToolStripButton toolStripButton_selfConfig;
        private System.Windows.Forms.ToolStripButton toolStripButton_selfTest;
        private System.Windows.Forms.ToolStrip toolStrip_Main;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_HWSaveCfg;
        /// <summary>
        /// This Windows Forms timer also ticks on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer timerRefrshScanCard;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_CareRegistration;
        private System.Windows.Forms.ToolStripMenuItem SmartAIToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_GreenUpdate;
        private System.Windows.Forms.ToolStripMenuItem toolStripButton_NCPSender;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_PingBossPrivatization;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_BoxDehumid;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_BlackScreen;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ThermalCompensation;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_TestToolSet;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_exportLog;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_logExport;
        private System.Windows.Forms.ToolStripButton toolStripButton_ScanBoard;

        /// <summary>
        /// Gets the proxy
        /// Proxy used to send command message
        /// 
        /// </summary>
        [Browsable(false)]
        public ILCTServerBaseProxy Proxy
        {
            // This returns the stored proxy as it is, and may be null if none was ever set.
            get { return _proxy; }
            // The setter stores the proxy and then passes it to six child windows. For each one it
            // checks only for null, not for IsDisposed, before assigning.
            set
            {
                // The field is stored first, so every window updated below receives the same
                // instance that the getter returns.
                _proxy = value;

                if (_ledScreenConfig != null)
                {
                    _ledScreenConfig.ServerProxy = _proxy;
                }

                if (_commuMessageForm != null)
                {
                    _commuMessageForm.ServerProxy = _proxy;
                }

                if (_correctionFrm != null)
                {
                    _correctionFrm.ServerProxy = _proxy;
                }

                if (_selfTestFrm != null)
                {
                    _selfTestFrm.ServerProxy = _proxy;
                }

                if (_frmPointDetect != null)
                {
                    _frmPointDetect.ServerProxy = _proxy;
                }

                if (_quickScreenConfig != null)
                {
                    _quickScreenConfig.ServerProxy = _proxy;
                }

                // This explicit cast throws InvalidCastException if the assigned proxy is some
                // other ILCTServerBaseProxy type. A null proxy casts to null without error, so
                // PingBossHelper.DeviceProxy also becomes null.
                PingBossHelper.DeviceProxy = (LCTServerMessageProxy)_proxy;
            }
        }

        /// <summary>
        /// The property is write-only. No getter exists, so the current scan board settings cannot
        /// be read back through it.
        /// </summary>
        [Browsable(false)]
        public ScanBoardProperty ScanBoardProp
        {
            set
            {
                // A null value is ignored. In that case the stored object and the windows keep
                // their previous settings.
                if (value != null)
                {
                    // CopyTo writes the incoming values into the existing object instead of
                    // swapping references. This is why _scanBoardProp must be non-null before this
                    // setter is used.
                    value.CopyTo(_scanBoardProp);

                    // Both windows receive the same shared _scanBoardProp instance, not the
                    // caller's object.
                    if (_ledScreenConfig != null)
                    {
                        _ledScreenConfig.ScanBoardProp = _scanBoardProp;
                    }

                    if (_quickScreenConfig != null)
                    {
                        _quickScreenConfig.ScanBoardProp = _scanBoardProp;
                    }


                }
            }
        }



        /// <summary>
        /// This is a pass-through to _ledDisplayInfoList, which this setter also uses to decide
        /// whether the no-screen panel is visible.
        /// </summary>
        [Browsable(false)]
        public List<ILEDDisplayInfo> LEDDisplayInfoList
        {
            // The getter returns the stored list itself, so changes a caller makes to it are
            // visible here without going through the setter.
            get { return _ledDisplayInfoList; }
            set
            {
                _ledDisplayInfoList = value;

                // The LED screen configuration window is updated only while it exists and is not
                // disposed. A closed window is skipped without error.
                if (_ledScreenConfig != null && !_ledScreenConfig.IsDisposed)
                {
                    _ledScreenConfig.LEDDisplayInfo = value;
                }

                // 如果没有屏体信息则显示“点击选择配置屏体信息”
                if (_ledDisplayInfoList != null && _ledDisplayInfoList.Count > 0)
                {
                    // 存在屏体信息隐藏
                    this.panel_noScreenInfo.Visible = false;
                }
                else
                {
                    // 不存在屏体信息显示
                    this.panel_noScreenInfo.Visible = true;
                }
            }
        }

        /// <summary>
        /// Setting this property updates the physical display list as well as several child windows
        /// that share the per-port display dictionary.
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            get
            {
                // This returns the stored dictionary reference and may be null if nothing has been
                // assigned.
                return _allCommPortLedDisplayDic;
            }
            set
            {
                // The dictionary is stored first because the construction step below reads this
                // field, not the value passed in.
                _allCommPortLedDisplayDic = value;
                // Get all physical displays

                List<SupperDisplayInfo> supperDisplayInfoList;
                // This reads the super display definitions from the configuration file given by
                // ConfigFile.SUPPERDISPLAY_CONFIGSNFILE into an out list. That list is passed on
                // to the construction step below.
                SupperDisplayConfigFile.LoadAllSupperDisplayInfo(ConfigFile.SUPPERDISPLAY_CONFIGSNFILE, out supperDisplayInfoList);
                // This combines three inputs into physical displays: the per-port display
                // dictionary, the super display list and _commPortSNDic.
                var phyDisplayInfoList = ConstructPhysicalDisplaynInfo.ConstructPhysicalDisplay(_allCommPortLedDisplayDic, supperDisplayInfoList, _commPortSNDic);
                // A null result is replaced with an empty list. The screen control window and the
                // other users of the physical display list then get an empty list instead of null.
                if (phyDisplayInfoList == null)
                {
                    phyDisplayInfoList = new List<PhysicalDisplayInfo>();
                }
                // The list is assigned through the property rather than the field, so the open
                // screen control window is updated as well. This must come before the
                // _frmProfessor update below, which reads _phyDisplayInfoList. Moving it later
                // would give that window the old list.
                this.PhyDisplayInfoList = phyDisplayInfoList;

                // 修正系数表
                if (_correctionFrm != null && !_correctionFrm.IsDisposed)
                {
                    // Each following window gets the new dictionary only while it exists and is
                    // not disposed. A closed window is skipped without error.
                    _correctionFrm.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;
                }

                // 设置列表
                if (_frmPointDetect != null && !_frmPointDetect.IsDisposed)
                {
                    _frmPointDetect.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;
                }
                if (_frmStroeSetting != null && !_frmStroeSetting.IsDisposed)
                {
                    _frmStroeSetting.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;
                }

                //脉冲控制
                if (_frmProfessor != null && !_frmProfessor.IsDisposed)
                {
                    // This window receives the physical display list built above, not the per-port
                    // dictionary that the neighbouring windows receive.
                    _frmProfessor.PhysicalDisplayInfoList = _phyDisplayInfoList;  //脉冲控制
                }

                if (_frmScanBdRelay != null && !_frmScanBdRelay.IsDisposed)
                {
                    _frmScanBdRelay.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;
                }

                if ((_selfTestFrm != null) && (!_selfTestFrm.IsDisposed))
                {
                    // The self-test window gets the same dictionary through a property named
                    // AllLedDisplayDic.
                    _selfTestFrm.AllLedDisplayDic = _allCommPortLedDisplayDic;
                }

            }
        }

        /// <summary>
        /// Besides its own setter, this property is also set from the AllCommPortLedDisplayDic
        /// setter. Whichever runs last decides what the screen control window holds.
        /// </summary>
        [Browsable(false)]
        public List<PhysicalDisplayInfo> PhyDisplayInfoList
        {
            get { return _phyDisplayInfoList; }
            set
            {
                _phyDisplayInfoList = value;

                // Only the screen control window is updated here, and only while it exists and is
                // not disposed.
                if (_screenCtrl != null && !_screenCtrl.IsDisposed)
                {
                    _screenCtrl.PhysicalDisplayInfoList = _phyDisplayInfoList;
                }
            }
        }
       
        /// <summary>
        /// 发送卡冗余配置
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, List<SenderRedundancyInfo>> SenderReduInfoDic
        {
            // This returns the stored dictionary and may be null if nothing has been assigned.
            get
            {
                return _senderRedundancyDic;
            }
            set
            {
                // The dictionary goes only to the function card management window. The list
                // version below goes to the LED screen configuration window instead.
                _senderRedundancyDic = value;

                if (_frmFuncCard != null && !_frmFuncCard.IsDisposed)
                {
                    _frmFuncCard.CurSenderRedundancyDic = _senderRedundancyDic;
                }
            }
        }


        /// <summary>
        /// 获取或者设置调节系数表
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, List<SenderModulationInfo>> SenderModulationInfoDic
        {
            // Unlike the neighbouring properties, this one only stores the dictionary and notifies
            // no child window.
            get
            {
                return _senderModulationDict;
            }
            set
            {
                _senderModulationDict = value;
            }
        }


        [Browsable(false)]
        public List<SenderModulationInfo> SenderModulationInfoList
        {
            get { return _senderModulationInfoList; }
            set
            {
                // The list is stored and then passed to the LED screen configuration window if
                // that window is open and not disposed.
                _senderModulationInfoList = value;
                if ((_ledScreenConfig != null) && !_ledScreenConfig.IsDisposed)
                {
                    _ledScreenConfig.SenderModulationInfoList = _senderModulationInfoList;
                }
            }
        }

        /// <summary>
        /// This is a plain pass-through with no child window update. It also lacks the
        /// Browsable(false) attribute that the other properties carry, so a designer property grid
        /// would show it.
        /// </summary>
        public ScanBoardProgramVersion ScanBoardVersionInfo
        {
            get { return _scanBoardVersionInfo; }
            set { _scanBoardVersionInfo = value; }
        }

        /// <summary>
        /// This list and SenderReduInfoDic above are stored separately. Setting one does not update
        /// the other.
        /// </summary>
        [Browsable(false)]
        public List<SenderRedundancyInfo> SenderReduInfoList
        {
            get { return _senderReduInfoList; }
            set
            {
                // The list is stored and then passed to the LED screen configuration window if
                // that window is open and not disposed.
                _senderReduInfoList = value;
                if ((_ledScreenConfig != null) && !_ledScreenConfig.IsDisposed)
                {
                    _ledScreenConfig.SenderReduInfoList = _senderReduInfoList;
                }
            }
        }
        /// <summary>
        /// This native gamma routine writes into an int buffer through a raw pointer. Callers need
        /// an unsafe context and a fixed or pinned buffer large enough for everything the native
        /// code writes. The other arguments are passed through by value.
        /// </summary>
        [DllImport("IcnGamma.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "Gamma")]
        unsafe static extern int Gamma(int* GammaOutput, int nDataMax, int nRefreshRate, int nPwmOpt, bool bReverse);

        /// <summary>
        /// This is the same kind of call as Gamma, with one extra bIs18Bit flag. The same buffer
        /// rules apply: an unsafe context, and a fixed or pinned array large enough for the native
        /// output.
        /// </summary>
        [DllImport("IcnGamma.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "ExtendedGamma")]
        unsafe static extern int ExtendedGamma(int* GammaOutput, int nDataMax, int nRefreshRate, int nPwmOpt, bool bReverse, bool bIs18Bit);
        #region kernel32 APIs
        /// <summary>
        /// SuppressUnmanagedCodeSecurity skips the code access security stack walk on each call to
        /// this import. The declared signature takes the process handle as an int.
        /// </summary>
        [System.Security.SuppressUnmanagedCodeSecurity]
        [DllImport("kernel32")]
        private static extern long TerminateProcess(int handle, int exitCode);
        #endregion
        /// <summary>
        /// The user32 handle is returned as an int rather than an IntPtr.
        /// </summary>
        [DllImport("user32")]
        extern private static int GetActiveWindow();

        /// <summary>
        /// This returns the foreground window's handle as an int, the same way as GetActiveWindow
        /// above.
        /// </summary>
        [DllImport("user32", EntryPoint = "GetForegroundWindow")]
        private static extern int GetForegroundWindow();

        /// <summary>
        /// GetDeviceCaps reads one device capability, selected by nIndex, from a device context. It
        /// is used together with the desktop window and GetDC imports that follow. A DC obtained
        /// from GetDC should later be returned with ReleaseDC.
        /// </summary>
        [DllImport("Gdi32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi, CharSet = System.Runtime.InteropServices.CharSet.Auto, ExactSpelling = true)]
        extern public static int GetDeviceCaps(IntPtr hDC, int nIndex);

        //通过调用GetDesktopWindow()来获得桌面窗口句
        [DllImport("User32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        extern public static IntPtr GetDesktopWindow();
        //通过调用GetDC（）来获得包含整个窗口绘图结构的DC
        [DllImport("User32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        extern public static IntPtr GetDC(IntPtr hWnd);

        /// <summary>
        /// 改变窗体的显示位置
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int SetWindowPos(int hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
    }
}
