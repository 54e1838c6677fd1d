#region 引用包

using DistributeLoadProgram;
#if IMAGEQUALITY_EDIT // 171's ImagequalityEdit is out of its part's build (its state and designer are in no file)
using ImagequalityEngine;
#endif
using LCT.Utils.Helpers;
using LightspotCorrectionTool;
using Nova.Control.ModuleCabinetControl;
using Nova.FuncCard.UI;
using Nova.Lct.Framework.Common;
using Nova.Net.Mail;
using SystemType = Nova.Lct.Framework.Common.SystemType;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.HardwareInfo;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.Control;
using SyveTra.GigabitSystem.DataBase;
using SyveTra.GigabitSystem.EDID;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.SystemConfig;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewNcpSend;
using SyveTra.GigabitSystem.UI.BitErrorRateDetection;
using SyveTra.GigabitSystem.UI.src.service;
using SyveTra.Message.Client;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;

#endregion

namespace Nova.GigabitController
{
    public partial class FormMain : Form, ILCTFunctionForm
    {
        private SyveTra.GigabitSystem.HWConfigAccessor.ScanBoardProgramVersion scanBoardCardVer;

        private const int DELAYTIME = 500;
        private const int DELAYCYCTIME = 30;
        /// <summary>
        /// 28 is 0x1C, the Win32 WM_ACTIVATEAPP message, which is sent when activation moves
        /// between this application and another one.
        /// </summary>
        private const int WM_ACTIVATEAPP = 28;

        private NetworkInterfaceChangeTracker netChangeTracker;

        #region

        /// <summary>
        /// The native export must use Cdecl, because with the wrong calling convention the stack is
        /// left unbalanced after the call. GammaOutput is written by native code, so the caller
        /// must pass a pointer to memory that stays fixed for the whole call and is large enough
        /// for the table the DLL writes.
        /// </summary>
        [DllImport("IcnGamma.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe int Gamma(int* GammaOutput, int nDataMax, int nRefreshRate, int nPwmOpt,
            bool bReverse);

        /// <summary>
        /// This has the same contract as Gamma plus one more flag. Arguments are marshalled by
        /// position, so the parameter order must match the native signature exactly.
        /// </summary>
        [DllImport("IcnGamma.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe int ExtendedGamma(int* GammaOutput, int nDataMax, int nRefreshRate, int nPwmOpt,
            bool bReverse, bool bIs18Bit);

        /// <summary>
        /// SuppressUnmanagedCodeSecurity skips the runtime's permission stack walk on each call.
        /// TerminateProcess ends the target at once, and none of that process's cleanup code runs.
        /// </summary>
        [DllImport("kernel32")]
        [SuppressUnmanagedCodeSecurity]
        private static extern long TerminateProcess(int handle, int exitCode);


        /// <summary>
        /// This returns the active window only if it belongs to the calling thread's message queue;
        /// otherwise the result is 0.
        /// </summary>
        [DllImport("user32")]
        private static extern int GetActiveWindow();

        /// <summary>
        /// Unlike GetActiveWindow, this returns the foreground window even when another application
        /// owns it.
        /// </summary>
        [DllImport("user32")]
        private static extern int GetForegroundWindow();

        /// <summary>
        /// 获取设备支持的色彩数量
        /// </summary>
        /// <param name="hDC"></param>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        [DllImport("Gdi32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern int GetDeviceCaps(
            IntPtr hDC, // handle to DC
            int nIndex // index of capability
        );

        /// <summary>
        /// 获取桌面窗口的句柄
        /// </summary>
        /// <returns></returns>
        [DllImport("User32.dll")]
        public static extern IntPtr GetDesktopWindow();

        /// <summary>
        /// 使用指定的句柄获取窗口的设备描述表
        /// </summary>
        /// <param name="hWnd"></param>
        /// <returns></returns>
        [DllImport("User32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);

        /// <summary>
        /// 改变一个子窗体、顶层窗体或弹出窗体的大小、位置和Z排序。这些窗体以它们在屏幕上出现的顺序排序，顶层的窗体排在最前面
        /// </summary>
        /// <param name="hWnd">窗体的句柄</param>
        /// <param name="hWndInsertAfter">在Z排序中的位于被置位的窗口前的窗口句柄</param>
        /// <param name="X">窗体左侧的位置</param>
        /// <param name="Y">窗体顶端的位置</param>
        /// <param name="cx">窗体的宽度，单位为象素</param>
        /// <param name="cy">窗体的高度，单位为象素</param>
        /// <param name="uFlags">窗体尺寸和定位的标志</param>
        /// <returns>非0表示成功，0表示失败</returns>
        [DllImport("user32.dll")]
        public static extern int SetWindowPos(int hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        #endregion

        #region 与服务器通信

        private const int REGISTER_TO_SERVER_INTERVAL = 10000;
        private string SERVER_PATH;
        private string PLUG_IN_PATH;


        private string NEWPLUG_IN_PATH_64; //64位插件程序路径
        private string NEWPLUG_IN_PATH_32; //32位插件程序路径


        private string CACULATOR_PATH;

        private string HELP_FILE_PATH; // 帮助文件路径
        private string MANUAL_FILE_NAME_EN; //英文用户手册文件名
        private string MANUAL_FILE_NAME_ZHCN; //中文用户手册文件名
        private string NOTE_FILE_NAME_EN;
        private string NOTE_FILE_NAME_ZHCH;

        private string _pwdPingBossConfigAll;

        private string ADVANCED_USER_PW; // 高级用户
        private string DEBUGER_USER_PW;

        private string DEMOUGER_USER_PW; // 展示指导用户
        private string _password;

        private string _pwdPingBossConfig;

        private string _passwordP;

        private string _passwordP2;

        private string _passwordSID;

        private string _passwordP1;

        private string _correcPW;

        private string _edidPW;

        private int _curIndexPingConfig;
        private int _curIndexPingConfigAll;
        private int _currentIndex;
        private int _currentIndexP;
        private int _currentIndexP2;
        private int _currentIndexProgram;
        private int _currentIndexP1;
        private int _currentCorrect;

        private bool _isCurShowSelfTest;
        private int _curEdidPWIndex;

        private const int SENDERVIRTUALINTERVAL = 120000; //定义发送卡工具虚拟账号注册心跳包间隔

        /// <summary>
        ///     重新注册计时器
        /// </summary>
        private System.Threading.Timer _reRegisterTimer;


        /// <summary>
        ///     服务代理类
        /// </summary>
        private ILCTServerBaseProxy _proxy;

        #endregion

        #region 扫描板属性

        /// <summary>
        /// The ScanBoardProp setter copies into this instance instead of replacing it, and open
        /// windows are handed this same reference. Swapping the instance would leave those windows
        /// holding the old object.
        /// </summary>
        private ScanBoardProperty _scanBoardProp;

        /// <summary>
        ///     临时端口LED设备管理Dict
        /// </summary>
        private Dictionary<string, List<ILEDDisplayInfo>> _tempCommPortLedDisplayDict;

        /// <summary>
        ///     临时冗余Dict
        /// </summary>
        private Dictionary<string, List<SenderRedundancyInfo>> _tempRedundancyDict;

        /// <summary>
        ///     临时SenderModulation的Dict
        /// </summary>
        private Dictionary<string, List<SenderModulationInfo>> _tempSenderModulationDict;

        private SyveTra.GigabitSystem.HWConfigAccessor.ScanBoardProgramVersion _scanBoardVersionInfo;

        private List<ReadSysCOMInfo> _sysCOMReadList;

        private Dictionary<string, SenderProperty> _sysCOMSenderDict;

        private List<string> _sysCOMNameList;

        private int _curReadSenderIndex;
        private int _curReadComIndex;
        private int _curReadModulationIndex;

        /// <summary>
        ///     异步设备选中的设备信息
        /// </summary>
        public AsyncDeviceInfo SelectDeviceInfo;

        #endregion

        #region 内部变量

        /// <summary>
        ///     模组数据库管理
        /// </summary>
        private ModuleCabinetDataBase _moduleCabinetDB;

        /// <summary>
        ///     标记是否已连接服务器
        /// </summary>
        private bool _isConnectServer;

        /// <summary>
        ///     屏体信息访问器，提供屏体列表以及当前屏信息
        /// </summary>
        private ScreenInfoAccessor _screenInfoAccessor;

        /// <summary>
        ///     控制器访问器，提供控制器列表以及当前控制器信息
        /// </summary>
        private SenderPropertyAccessor _senderPropAccessor;

        /// <summary>
        ///     发送卡Modulation配置访问器，提供发送卡Modulation列表以及当前信息
        /// </summary>
        private SenderModulationInfoAccessor _senderModulationInfoAccessor;

        /// <summary>
        ///     开启面板展示
        /// </summary>
        private bool _isDemoMode;

        private CombineDisplayFileWatcher _combineFileMonitorWatcher;

        private SerialPortMatch _serialPortMatch;

        /// <summary>
        ///     模组管理
        /// </summary>
        private Form_ModuleCabinet _dataBaseManager;

        /// <summary>
        ///     LED配置
        /// </summary>
        public Form_LEDScreenConfig _ledScreenConfig;

        private FrmLEDScreenReload _ledScreenReload;

        /// <summary>
        ///     通讯消息
        /// </summary>
        private Form_CommunicationMessage _commuMessageForm;

        /// <summary>
        ///     快速调节线段
        /// </summary>
        private Form_AdjustLines _frm_AdjustLines;

        /// <summary>
        ///     亮度，温度补偿设置
        /// </summary>
        private FrmMain_DisplayAdjustment _displayAdjustment;

        /// <summary>
        ///     功能卡管理
        /// </summary>
        private ScannerFunctionManagmentAccessor _scannnerFunction;

        /// <summary>
        ///     校正配置
        /// </summary>
        private Frm_CorrectionConfig _correctionFrm;

        /// <summary>
        ///     屏体控制
        /// </summary>
        private Frm_ScreenCtrl _screenCtrl;

        /// <summary>
        ///     功能卡管理
        /// </summary>
        private Frm_FuncCardManagement _frmFuncCard;

        /// <summary>
        ///     快速屏体配置
        /// </summary>
        private Frm_SmartConfigScreen _quickScreenConfig;

        /// <summary>
        ///     监控信息
        /// </summary>
        private UC_ErrInfo _uc_MonitorInfo;

        /// <summary>
        ///     透字线，预存储，自校正线，旁路系数设置
        /// </summary>
        private Frm_GlobalSetting _frmGlobalSetting;

        /// <summary>
        ///     自检
        /// </summary>
        private FrmPointDetect _frmPointDetect;

        /// <summary>
        ///     预存储设置
        /// </summary>
        private FrmStoreSetting _frmStroeSetting;

        /// <summary>
        ///     调试页面
        /// </summary>
        private FrmDebuger _frmDebuger;

        /// <summary>
        ///     EDID写入
        /// </summary>
        private Form_WriteEDID _frmWriteEDID;

        /// <summary>
        ///     硬件信息界面
        /// </summary>
        private Frm_HWInfo _frmHwInfo;

        /// <summary>
        ///     级联菜单
        /// </summary>
        private Frm_ConfigCombineDisplay _frmCombineManager;

        /// <summary>
        ///     专家设置
        /// </summary>
        private Form_ProfessorSetting _frmProfessor;

        /// <summary>
        ///     扫描板总控
        /// </summary>
        private Frm_ScanBdRelay _frmScanBdRelay;

        /// <summary>
        ///     发送卡设置
        /// </summary>
        private Frm_Sender660Setting _frmSender660Setting;

        /// <summary>
        ///     批量控制
        /// </summary>
        private Frm_MultiBatchControl _multiBatchControl;

        /// <summary>
        ///     批量固化按钮
        /// </summary>
        private Frm_LoadProgram _loadProgram;

        /// <summary>
        ///     硬件信息
        /// </summary>
        private UC_HWVersionInfo uC_HWInfo;

#if IMAGEQUALITY_EDIT // no code of FormMain uses this field; 171's ImagequalityEdit is out of its part's build
        private ImagequalityEdit Imagequality;
#endif

        /// <summary>
        ///     消息框是否显示
        /// </summary>
        private bool _bShowMessageForm;

        private SelfTest _selfTestFrm;
        private SoftSpaceTest _softSpaceTestFrm;

        /// <summary>
        ///     Ping Boss 专属硬件配置
        /// </summary>
        private FrmPingBossHWConfig _PingBossConfig;

        private FrmSystemConfig _PingBossConfigAll;

        private FrmPingBossServerCfg frmPingBossServerCfg;

        #endregion

        #region 属性

        /// <summary>
        ///     服务代理
        /// </summary>
        [Browsable(false)]
        public ILCTServerBaseProxy Proxy
        {
            get { return _proxy; }
            // Every window that is open when the proxy changes gets the new one. Windows created
            // later must take the proxy themselves. Unlike the other setters, this one does not
            // check IsDisposed.
            set
            {
                _proxy = value;
                if (_ledScreenConfig != null) _ledScreenConfig.ServerProxy = _proxy;
                if (_commuMessageForm != null) _commuMessageForm.ServerProxy = _proxy;
                if (_correctionFrm != null) _correctionFrm.ServerProxy = _proxy;
                if (_selfTestFrm != null) _selfTestFrm.ServerProxy = _proxy;
                if (_frmPointDetect != null) _frmPointDetect.ServerProxy = _proxy;
                if (_quickScreenConfig != null) _quickScreenConfig.ServerProxy = _proxy;
                // The cast makes LCTServerMessageProxy the only accepted implementation; any other
                // ILCTServerBaseProxy throws InvalidCastException here, after the windows above
                // have already been updated. A null value passes the cast and clears
                // PingBossHelper.DeviceProxy as well.
                PingBossHelper.DeviceProxy = (LCTServerMessageProxy)_proxy;
            }
        }

        /// <summary>
        ///     设置扫描board属性
        /// </summary>
        [Browsable(false)]
        public ScanBoardProperty ScanBoardProp
        {
            set
            {
                // A null value is ignored, so the property cannot be cleared and the last values
                // stay in place.
                if (value != null)
                {
                    // The values are copied into the existing _scanBoardProp, so its identity
                    // never changes. The two windows below receive that shared object, not the
                    // incoming value.
                    value.CopyTo(_scanBoardProp);
                    //设置属性时，同时更新控制器配置访问器中的扫描板属性
                    if (_ledScreenConfig != null) _ledScreenConfig.ScanBoardProp = _scanBoardProp;
                    if (_quickScreenConfig != null)
                        _quickScreenConfig.ScanBoardProp = _scanBoardProp;
                }
            }
        }

        /// <summary>
        ///     设置led屏幕的信息
        /// </summary>
        [Browsable(false)]
        public List<ILEDDisplayInfo> LEDDisplayInfoList
        {
            get { return _ledDisplayInfoList; }
            set
            {
                // The list is stored by reference, so later edits to it by the caller show up here
                // without a new assignment.
                _ledDisplayInfoList = value;
                // A disposed config window is skipped, because a closed form keeps a non-null
                // reference in this field.
                if (_ledScreenConfig != null &&
                    !_ledScreenConfig.IsDisposed)
                    _ledScreenConfig.LEDDisplayInfo = value;
                // Both null and an empty list count as "no screen" and show panel_noScreenInfo.
                // For example, an empty list with Count 0 hides the real screen view exactly as
                // null does.
                if (_ledDisplayInfoList != null && _ledDisplayInfoList.Count > 0)
                    panel_noScreenInfo.Visible = false;
                else
                    panel_noScreenInfo.Visible = true;
            }
        }

        /// <summary>
        ///     所有LED小屏体信息
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            get { return _allCommPortLedDisplayDic; }
            set
            {
                // The field must be assigned first, because the physical screen list below is
                // built from it.
                _allCommPortLedDisplayDic = value;
                List<SupperDisplayInfo> supperDisplayInfos;
                // The super display config file is read again on every assignment; nothing is
                // cached between sets.
                SupperDisplayConfigFile.LoadAllSupperDisplayInfo(ConfigFile.SUPPERDISPLAY_CONFIGSNFILE, out supperDisplayInfos);
                var phyDisplayInfoList =
                    ConstructPhysicalDisplaynInfo.ConstructPhysicalDisplay(_allCommPortLedDisplayDic,
                        supperDisplayInfos, _commPortSNDic);
                // A null result is replaced with an empty list, so PhyDisplayInfoList and the
                // windows fed from it never receive null.
                if (phyDisplayInfoList == null)
                    phyDisplayInfoList = new List<PhysicalDisplayInfo>();
                // This goes through the property rather than the field, so _screenCtrl is
                // refreshed too. It must come before the _frmProfessor step, which reads
                // _phyDisplayInfoList and would otherwise get the previous list.
                PhyDisplayInfoList = phyDisplayInfoList;
                // Each open, undisposed window gets the same dictionary reference. Windows that
                // are closed or not yet created are skipped and must read the current value when
                // they open.
                if (_correctionFrm != null && !_correctionFrm.IsDisposed)
                    _correctionFrm.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;
                if (_frmPointDetect != null && !_frmPointDetect.IsDisposed)
                    _frmPointDetect.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;
                if (_frmStroeSetting != null && !_frmStroeSetting.IsDisposed)
                    _frmStroeSetting.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;
                // _frmProfessor takes the derived physical list, not the dictionary, so it depends
                // on the assignment above having run.
                if (_frmProfessor != null && !_frmProfessor.IsDisposed)
                    _frmProfessor.PhysicalDisplayInfoList = _phyDisplayInfoList;
                if (_frmScanBdRelay != null && !_frmScanBdRelay.IsDisposed)
                    _frmScanBdRelay.AllCommPortLedDisplayDic = _allCommPortLedDisplayDic;
                if (_selfTestFrm != null && !_selfTestFrm.IsDisposed)
                    _selfTestFrm.AllLedDisplayDic = _allCommPortLedDisplayDic;
            }
        }

        /// <summary>
        ///     物理屏
        /// </summary>
        [Browsable(false)]
        public List<PhysicalDisplayInfo> PhyDisplayInfoList
        {
            get { return _phyDisplayInfoList; }
            set
            {
                // Null is passed on unchanged here; only the AllCommPortLedDisplayDic path turns
                // null into an empty list.
                _phyDisplayInfoList = value;
                if (_screenCtrl != null && !_screenCtrl.IsDisposed)
                    _screenCtrl.PhysicalDisplayInfoList = _phyDisplayInfoList;
            }
        }

        /// <summary>
        ///     冗余备份，
        ///     <COM口，冗余备份配置信息>
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, List<SenderRedundancyInfo>> SenderReduInfoDic
        {
            get { return _senderRedundancyDic; }
            set
            {
                // Only the function card window receives the redundancy data. It is keyed by COM
                // port name and passed by reference.
                _senderRedundancyDic = value;
                if (_frmFuncCard != null && !_frmFuncCard.IsDisposed)
                    _frmFuncCard.CurSenderRedundancyDic = _senderRedundancyDic;
            }
        }

        /// <summary>
        ///     Modulation配置信息
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, List<SenderModulationInfo>> SenderModulationInfoDic
        {
            get { return _senderModulationDict; }
            // Unlike SenderModulationInfoList, this setter notifies no window. Open windows keep
            // whatever dictionary they were given before.
            set { _senderModulationDict = value; }
        }

        /// <summary>
        ///     Modulation配置信息
        /// </summary>
        [Browsable(false)]
        public List<SenderModulationInfo> SenderModulationInfoList
        {
            get { return _senderModulationInfoList; }
            set
            {
                // Only the LED screen config window receives this list, and only while it is open
                // and not disposed.
                _senderModulationInfoList = value;
                if (_ledScreenConfig != null && !_ledScreenConfig.IsDisposed)
                    _ledScreenConfig.SenderModulationInfoList = _senderModulationInfoList;
            }
        }

        /// <summary>
        /// This wraps _scanBoardVersionInfo only. The scanBoardCardVer field of the same type is
        /// separate and is neither read nor set through this property.
        /// </summary>
        public SyveTra.GigabitSystem.HWConfigAccessor.ScanBoardProgramVersion ScanBoardVersionInfo
        {
            get { return _scanBoardVersionInfo; }
            set { _scanBoardVersionInfo = value; }
        }

        #endregion

        #region 系统新专属

        /// <summary>
        /// 0x001A is WM_SETTINGCHANGE, which is broadcast when a system-wide setting changes.
        /// </summary>
        private const int WM_SETTINGCHANGE = 0x001A;
        /// <summary>
        /// 0x007E is WM_DISPLAYCHANGE, which is sent after the display resolution changes.
        /// </summary>
        private const int WM_DISPLAYCHANGE = 0x007E;

        private int _currentCount;
        private ProgramConfig _programConfig;

        #endregion

        #region 锁

        /// <summary>
        ///     处理弹出框
        /// </summary>
        private Form_ProcessingEx _processForm;

        /// <summary>
        ///     系统类型
        /// </summary>
        private SystemType _curSystemType, _lastSystemType;

        private Hashtable _hsLangTable;
        private Hashtable _hsProtocalTable;
        private int _stripBtLockState;
        private int _closeFormLockState;
        private Form _curForm;

        /// <summary>
        ///     标记主界面是否失活
        /// </summary>
        private bool _isMainDeactivated;

        private int _controlSystemCount, _otherDeviceCount;
        private Font _softwareFont;

        #endregion

        /// <summary>
        ///     显示错误界面，不用创建新实例
        /// </summary>
        private Hashtable _errorFrmHashTable;

        /// <summary>
        ///     标记是否无实体屏体，如果有下位机插上此值为否
        /// </summary>
        private bool _isNoHardware;

        private bool _bManualChangeSys;
        #region controlmethodology

        private Form_PlutoDisplayTest _displayTest;

        #region 系统类别和扫描板读取

        /// <summary>
        ///     硬件信息
        /// </summary>
        private HardwareInfo _hardwareInfo;

        /// <summary>
        /// Volatile makes each read see the latest write from any thread. It does not make a check
        /// followed by a set into one atomic step.
        /// </summary>
        private volatile bool loadExistError = false;

        private Exception exceptionWhenLoad;

        /// <summary>
        /// Volatile does not make ++ or += atomic. If several threads increment this field, they
        /// need Interlocked to avoid lost counts.
        /// </summary>
        private volatile int taskFormLoadIndex = 0;

        private SyveTra.Ncp.Manager.NcpFileModel.ScanBdShowType _curScanBdState;

        private DataFromScannerForNcp _readFromScannerForNcp;

        private int tryCount = 0;

        #endregion

        #endregion

        #region 校正

        private TimePointDetectInfo _timePointDetectInfo;
        private ILEDDisplayInfo _oneLedDisplayInfo;

        private int _screenIndex;

        #region 错点检测

        /// <summary>
        ///     错点检测配置
        /// </summary>
        private PointDetectConfig _pointDetectConfig;

        #endregion

        #endregion

        private EMailSendError _emailSender;
        private Form_BitErrorRateMain _bitErrorFrm;
        private Frm_DisplayModuleID _frm_DisplayModuleId;
        private string _curLangFlag;
        private Form_LightspotCorrection _lightspotCorrectionFrm;
        private Form_DHCPServer DHCPServer;

        public Dictionary<ScannerFunctionListEnum, bool> func;

        private Form_ComplexScanBoardList _frm_ComplexScanBoardList;
        private DateTime? LastAutoRefreshScanCardFinishDate;//上一次自动刷新扫描卡状态完成时间
        private int CurrentRefreshCount;
        #region 热保护柜温湿度设备
        /// <summary>
        ///精简版传递给温湿度设备的服务对象，接收发送卡发送的数据
        /// </summary>
        private ReceiveFromSenderService _dehumidReceiveService = null;
        #endregion 

        /// <summary>
        /// 黑屏休眠设置界面
        /// </summary>
        private Frm_BlackScreenSleep frmBlackScreenSleep;

        private IContainer components;
        private MenuStrip menuStrip_Main;
        private StatusStrip statusStrip_Main;
        private ToolStripMenuItem toolStripMenuItem_system;
        private ToolStripMenuItem toolStripMenuItem_control;
        private ToolStripMenuItem toolStripMenuItem_setting;
        private ToolStripMenuItem toolStripMenuItem_help;
        private ToolStripMenuItem toolStripMenuItem_plugIn;
        private ToolStripStatusLabel toolStripStatusLabel_ServerInfo;
        private ToolStripStatusLabel toolStripStatusLabel_ServerStatus;
        private ToolStripMenuItem toolStripMenuItem_Reconnect;
        private ToolStripMenuItem toolStripMenuItem_CommuMessageList;
        /// <summary>
        /// System.Threading is not imported and _reRegisterTimer is fully qualified, so a bare
        /// Timer here is System.Windows.Forms.Timer. Its Tick runs on the UI thread. The
        /// _reRegisterTimer callbacks run on a pool thread and must marshal to the form before
        /// touching controls.
        /// </summary>
        private System.Windows.Forms.Timer timer_countDown;
        private Label label_ControlSystem;
        private Label label_ControlSystemCount;
        private Label label_OtherDevice;
        private Label label_OtherDeviceCount;
        private GroupBox groupBox_connectInfo;
        private LinkLabel linkLabel1;
        private ToolStripMenuItem ToolStripMenuItem_caculator;
        private ToolStripMenuItem ToolStripMenuItem_graphicControl;
        private ToolStripMenuItem ToolStripMenuItem_aboutFrom;
        private ToolStripSeparator toolStripSeparator6;
        private Label label_sysTpeyInfo;
        private Label label_sysTpey;
        private LinkLabel linkLabel_changeSystem;
        private Label label_connectedStatus;
        private Label label_connectedStatusInfo;
        private Label label_remoteAddr;
        private Label label_remoteAddrInfo;
        private ToolStripMenuItem ToolStripMenuItem_device;
        private GroupBox groupBox_MonitorInfo;
        private ToolStripMenuItem ToolStripMenuItem_user;
        private ToolStripMenuItem ToolStripMenuItem_AdvanceLogin;
        private ToolStripMenuItem ToolStripMenuItem_AdvanceLogout;
        private ToolStripMenuItem ToolStripMenuItem_language;
        private ToolStripMenuItem ToolStripMenuItem_china_zhcn;
        private ToolStripMenuItem ToolStripMenuItem_english_en;
        private ToolStripMenuItem ToolStripMenuItem_Information;
        private ToolStripMenuItem ToolStripMenuItem_libManage;
        private ToolStripMenuItem ToolStripMenuItem_CreateDB;
        private ToolStripMenuItem ToolStripMenuItem_selectDB;
        private ToolStripMenuItem ToolStripMenuItem_calibration;
        private ToolStripMenuItem ToolStripMenuItem_monitor;
        private ToolStripMenuItem ToolStripMenuItem_globalParams;
        private Panel panel_noScreenInfo;
        private Panel panel_Syn;
        private Panel panel_Asyn;
        private Label label_AsynType;
        private Label label_AsynComInfo;
        private Label label_AsynTypeInfo;
        private Label label_AsynCom;
        private Label label_AsynTypeCount;
        private Label label_AsynTypeCountInfo;
        private ToolStripMenuItem ToolStripMenuItem_managerLib;
        private ToolStripMenuItem ToolStripMenuItem_debugerLogin;
        private ToolStripMenuItem ToolStripMenuItem_debugPage;
        private LinkLabel linkLabel_DetailInfo;
        private LinkLabel label_noScreenInfo;
        private ToolStripMenuItem ToolStripMenuItem_pointDetect;
        private ToolStripMenuItem ToolStripMenuItem_enterDemo;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem ToolStripMenuItem_userDocument;
        private LinkLabel linkLabel_LastCtrlInfo;
        private ToolStripMenuItem EToolStripMenuItem_externalProgram;
        private ToolStripMenuItem ToolStripMenuItem_settingSender660;
        private ToolStripMenuItem MultiBatch_ToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem_LoadProgram;
        private ToolStripMenuItem ToolStripMenuItem_SetStart;
        private ToolStripMenuItem ToolStripMenuItem_ConfigImpExp;
        private ToolStripMenuItem ToolStripMenuItem_Demo;
        private System.Windows.Forms.Timer timer_PointCheck;
        private ToolStripMenuItem ToolStripMenuItem_UpdatePassWord;
        private ToolStripMenuItem ToolStripMenuItem_QuicklyAdjustLines;
        private ToolStripMenuItem ToolStripMenuItem_VideoControl;
        private ToolStripMenuItem ToolStripMenuItem_SystemSetting;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem ToolStripMenuItem_UpdateInfo;
        private ToolStripMenuItem ToolStripMenuItem_screenConfig;
        private ToolStripMenuItem ToolStripMenuItem_brightness;
        private ToolStripMenuItem ToolStripMenuItem_funcCard;
        private ToolStripMenuItem ToolStripMenuItem_hwInfo;
        private ToolStripMenuItem ToolStripMenuItem_combineManager;
        private ToolStripMenuItem ToolStripMenuItem_prestorePicture;
        private ToolStripMenuItem ToolStripMenuItem_expertConfigure;
        private ToolStripMenuItem ToolStripMenuItem_ScanBoardRelay;
        private ToolStripMenuItem ToolStripMenuItem_NovaiCare;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem ToolStripMenuItem_screenEffectAdjust;
        private ToolStripMenuItem ToolStripMenuItem_MouduelId;
        private System.Windows.Forms.Timer timer_heartbitWithMonitor;
        private ToolStripMenuItem ToolStripMenuItem_LoginAsynDevice;
        private ToolStripMenuItem ToolStripMenuItem_testTool;
        private ToolStripMenuItem ToolStripMenuItem_More;
        private ToolStripMenuItem ToolStripMenuItem_CLDClear;
        private ToolStripMenuItem ToolStripMenuItem_LightspotCorrection;
        private ToolStripMenuItem ToolStripMenuItem_ERB;
        private ToolStripMenuItem ToolStripMenuItem_DHCP;
        private ToolStripMenuItem SenderRelayToolStripMenuItem;
        private ToolStripMenuItem ToolStripMenuItem_AutoUpdate;
        private ToolStripMenuItem EquiSetToolStripMenuItem;
        private ToolStripMenuItem LightToolStripMenuItem;
        private ToolStripMenuItem ThresholdToolStripMenuItem;
        private ToolStripButton toolStripButton_CareRegistration;
        private ToolStripSeparator toolStripSeparator_QuickScreenConfig;
        private ToolStripButton toolStripButton_LED;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton_Brightness;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButton_dataBaseManager;
        private ToolStripSeparator toolStripSeparator_cabinet;
        private ToolStripButton toolStripButton_correction;
        private ToolStripSeparator toolStripSeparator_correction;
        private ToolStripButton toolStripButton_screenCotrol;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton toolStripButton_sysMonitor;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton toolStripButton_functionCard;
        private ToolStripSeparator toolStripSeparator_funcCard;
        private ToolStripButton toolStripButtonTestTool;
        private ToolStripButton toolStripButton_QuickScreenConfig;
        private ToolStripButton toolStripButton_globalControl;
        private ToolStripButton toolStripButton_pointDetect;
        private ToolStripButton toolStripButton_ImagequalityEngine;
        private ToolStripSeparator toolStripSeparator_ImagequalityEngine;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton_SysCfg;
        private ToolStripButton toolStripButton_selfConfig;
        private ToolStripButton toolStripButton_selfTest;
        private ToolStrip toolStrip_Main;
        private ToolStripMenuItem ToolStripMenuItem_HWSaveCfg;
        private System.Windows.Forms.Timer timerRefrshScanCard;
        private ToolStripSeparator toolStripSeparator_CareRegistration;
        private ToolStripMenuItem SmartAIToolStripMenuItem;
        private ToolStripMenuItem ToolStripMenuItem_GreenUpdate;
        private ToolStripMenuItem toolStripButton_NCPSender;
        private ToolStripMenuItem ToolStripMenuItem_PingBossPrivatization;
        private ToolStripMenuItem ToolStripMenuItem_BoxDehumid;
        private ToolStripMenuItem ToolStripMenuItem_BlackScreen;
        private ToolStripMenuItem ToolStripMenuItem_ThermalCompensation;
        private ToolStripMenuItem ToolStripMenuItem_TestToolSet;
        private ToolStripMenuItem ToolStripMenuItem_exportLog;
        private ToolStripMenuItem toolStripMenuItem_logExport;
        private ToolStripMenuItem ToolStripMenuItem_deviceCommu;
        private ToolStripMenuItem ToolStripMenuItem_CabinetsMaintenance;
        private ToolStripButton toolStripButton_ProgramUpgrade;
        private ToolStripSeparator toolStripSeparator_ProgramUpgrade;
    }
}
