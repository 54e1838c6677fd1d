/*
 * Runs a Windows Forms monitoring window for LED display hardware. It holds the server proxy,
 * physical-screen and redundancy data, and a hardware status monitor with a sender DVI reader, all
 * driven by monitor events and timers. The constructor wires the proxy and UI events, loads run,
 * e-mail and control configuration from disk, builds the monitor objects, and selects the
 * fault-info tab. Public members then let the host start, pause, resume or stop monitoring, push
 * new screen data into the running monitor, jump to a page and display type, open the control log
 * viewer, and remap serial ports in the saved power control rules.
 */
using System;
using Nova.Xml;
using System.Drawing;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using Nova.Xml.Serialization;
using Nova.Runtime.Serialization;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.Monitor;
using SyveTra.GigabitSystem.Language;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Windows.Forms;
using Nova.Control.DoubleBufferControl;
using Nova.Net.Mail;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 窗体，显示屏设备运行状态
    /// </summary>
    public partial class Frm_MonitorStatusDisplay : Form,ILCTFunctionForm
    {
        #region 常量、变量
        /// <summary>
        /// 文件名
        /// </summary>
        private const string FILENAME = "Record";
        /// <summary>
        /// 发送文件名
        /// </summary>
        private const string SENDFILE = "Statistics";
        /// <summary>
        /// 当前屏幕，监控数据对象
        /// </summary>
        private MarsScreenMonitorDataViewer _oneScreenMonitorInfo = null;
        /// <summary>
        /// 当前屏幕,发送卡状态对象
        /// </summary>
        private UC_SenderStatus _senderStatusUC = null;
        /// <summary>
        /// 监控线程对象
        /// </summary>
        private HWStatusMonitor _monitorHWStatus = null;
        /// <summary>
        /// 与服务器通讯代理
        /// </summary>
        private LCTServerMessageProxy _serverProxy = null;
        /// <summary>
        /// 显示物理屏映射信息
        /// </summary>
        private List<PhysicalDisplayInfo> _physicalDisplayInfoList = null;
        /// <summary>
        /// 亮度调节对应的屏信息
        /// </summary>
        private Dictionary<string, List<ILEDDisplayInfo>> _screenInfoDic = null;
        /// <summary>
        /// 查询发送卡运行状态是否具备主备
        /// </summary>
        private Dictionary<string, List<SenderRedundancyInfo>> _curSenderRedundancyDic = null;
        /// <summary>
        /// 系统显示画面
        /// </summary>
        private MonitorDisplayType _curType = MonitorDisplayType.SystemStatusType;
        /// <summary>
        /// 智能型操作提示信息列表
        /// </summary>
        private List<MarsScreenMonitorDataViewer> _marsMonitorDisplayList = new List<MarsScreenMonitorDataViewer>();
        /// <summary>
        /// 监控数据
        /// </summary>
        private Dictionary<string, Dictionary<string, ScannerMonitorData>> _monitorDataDicDic = null;
        /// <summary>
        /// 发送卡运行状态信息
        /// </summary>
        private Dictionary<string, ReadOneCommPortStatusResInfo> _monitorResInfDic = null;
        /// <summary>
        /// 是完成监控数据的刷新
        /// </summary>
        private bool _isHasRefreshMonitorData = false;
        /// <summary>
        /// 监控系统信息
        /// </summary>
        private MonitorSysData _monitorSysData = null;
        /// <summary>
        /// 配置信息保存
        /// </summary>
        private DataAccessor _configInfoSave = null;
        /// <summary>
        /// 是否要关闭监控窗口
        /// </summary>
        private bool _isCloseFrm = false;
        /// <summary>
        /// 是否线程已开启
        /// </summary>
        private bool _isMonitorThreadStart = false;
        /// <summary>
        /// 是否已加载显示画面
        /// </summary>
        private bool _frmIsLoaded = false;
        /// <summary>
        /// 互斥对象
        /// </summary>
        private object _updateDisplayObj = new object();
        /// <summary>
        /// 设置是否监控刷新监控通讯口状态
        /// </summary>
        private bool _updateStatusFinish = false;
        /// <summary>
        /// 判断是否要智能跳转画面
        /// </summary>
        private bool _setCurDisplayPage = false;
        /// <summary>
        /// 是否判断设置了 显示类型信息
        /// </summary>
        private bool _isSettingDisplayInfo = false;
        /// <summary>
        /// 是否需要重新设置监控类型
        /// </summary>
        private bool _isNeedRefreshMonitorType = false;
        /// <summary>
        /// 下次刷新本页面监控信息的时间
        /// </summary>
        private int _nextRefreshTime = 0;
        /// <summary>
        /// 1：倒数下次预读时间；2：预读完下屏倒计时
        /// </summary>
        private TimerRunType _curTimeRunType = TimerRunType.DisplayNextRefreshTime;
        /// <summary>
        /// 协议解析类，只有当配置文件发生改变的时候  再重新加载   2014-5-14
        /// </summary>
        private SyveTra.GigabitSystem.Language.ProtocalLanguageParser _protocalLangParser = new SyveTra.GigabitSystem.Language.ProtocalLanguageParser("");
        /// <summary>
        /// 协议文件信息
        /// </summary>
        private string _protocalFileName = "";
        /// <summary>
        /// 是否首次显示
        /// </summary>
        private bool _isFirstVisibe = false;
        /// <summary>
        /// 是否已有设备信息
        /// </summary>
        private bool _isHasDisplayInfo = false;
        /// <summary>
        /// 当前类型显示的比例值
        /// </summary>
        private int _curRatioZoom = 40;
        /// <summary>
        /// 是否物理屏或设备连接信息发生改变
        /// </summary>
        private bool _isPhysicalDisplayChanged = false;
        /// <summary>
        /// 窗口名称
        /// </summary>
        private readonly string CLASS_NAME = "Frm_MonitorStatusDisplay";
        /// <summary>
        /// 保存配置信息的，路径及名称，2014-7-4
        /// </summary>
        private string _saveFileName = ConstValue.EMAIL_NOTIFY_CONFIG_FILE;
        /// <summary>
        /// 保存异常信息的路径
        /// </summary>
        private string _emailLogPath = ConstValue.EMAIL_NOTIFY_LOG_PATH;
        /// <summary>
        /// 邮件配置信息
        /// </summary>
        private EMailNotifyConfig _emailConfig = null;
        /// <summary>
        /// 配置信息有没有修改
        /// </summary>
        private bool _isEMailConfigChanged = false;
        /// <summary>
        /// 邮件发送，目前支持的方式2 次
        /// </summary>
        private EMailSendError _emailSender = null;
        /// <summary>
        /// 每次发送4次
        /// </summary>
        private int _currentSendCount = 0;
        /// <summary>
        /// 是否发送
        /// </summary>
        private bool _isNotifyFaultEMail = false;

        /// <summary>
        /// 交换网产品的烟雾告警信息
        /// </summary>
        private List<int> _curSmokeAlarmCntList = null;
        /// <summary>
        /// 保存每60次刷新的温湿度状态信息
        /// </summary>
        private List<TempAndHumiStatisticsInfo> _curTempStatisInfoList = null;
        /// <summary>
        /// 保存每60次刷新的温湿度状态信息
        /// </summary>
        private List<TempAndHumiStatisticsInfo> _curHumiStatisInfoList = null;
        /// <summary>
        /// 保存每60次刷新的  机柜+单元板的故障信息
        /// </summary>
        private Nova.Xml.Serialization.SerializableDictionary<string, MonitorErrData> _curFaultInfoDic = null;
        /// <summary>
        /// 保存每60次刷新的  机柜+单元板的告警信息
        /// </summary>
        private Nova.Xml.Serialization.SerializableDictionary<string, MonitorErrData> _curAlarmInfoDic = null;

		/// <summary>
		/// 监控所有的状态信息  2014-9-3
		/// </summary>
        private MonitorAllTypeInfo _curMonitorTypeInfo = null;
        /// <summary>
        /// 当前,监控返回正确的数据列表 2014-8-13
        /// </summary>
        private MonitorIsValidInfo _curMonitorValidInfo = null;
        /// <summary>
        /// 60次刷新监控之前的，，温湿度状态信息
        /// </summary>
        private List<TempAndHumiStatisticsInfo> _lastTempStatisInfo = null;
        /// <summary>
        /// 60次刷新监控之前的，，温湿度状态信息
        /// </summary>
        private List<TempAndHumiStatisticsInfo> _lastHumiStatisInfo = null;
        /// <summary>
        /// 60次刷新监控之前的，，故障信息
        /// </summary>
        private Dictionary<string, MonitorErrData> _lastFaultInfoDic = null;
        /// <summary>
        /// 60次刷新监控之前的，，告警信息
        /// </summary>
        private Dictionary<string, MonitorErrData> _lastAlarmInfoDic = null;
        /// <summary>
        /// 每发送4次+1，发送60次则恢复
        /// </summary>
        private int _syetemRefreshIndex = 0;
        /// <summary>
        /// 判断上多少次发送事件，进行发送
        /// </summary>
        private int _sendEMailFile = 0;
        /// <summary>
        /// 当前，系统运行状态记录数据
        /// </summary>
        private SystemRunRecordData _systemRunRecordData = null;
        /// <summary>
        /// 监控的DateTime时间
        /// </summary>
        private DateTime _dateTime = new DateTime(DateTime.MaxValue.Ticks);
        /// <summary>
        /// 当前发送的模式
        /// </summary>
        private EMailSendModel _emailSendModel = EMailSendModel.None;
        /// <summary>
        /// 是否发送成功
        /// </summary>
        private bool _isSend = false;

        /// <summary>
        /// 读取发送卡dvi状态的信息
        /// </summary>
        private ReadSenderDviInfo _readSenderStatus = null;

        /// <summary>
        /// 保存，每一个发送卡的，接口状态信息  2011-11-4 
        /// </summary>
        private Dictionary<string, List<WorkStatusType>> _senderStatusDic = null;
        /// <summary>
        /// 数量为4的dic
        /// </summary>
        private Dictionary<string, List<ValueInfo>> _senderRefreshDic = null;
		/// <summary>
		/// 控制文件名称
		/// </summary>
        private string _ctrlFileName = ConstValue.MONITOR_CONTROL_CONFIG_FILE;
        /// <summary>
        /// 日志文件日志
        /// </summary>
        private string _ctrlLogFolderName = ConstValue.MONITOR_CONTROL_LOG_PATH;
        /// <summary>
        /// 系统控制文件信息
        /// </summary>
        private MonitorCtrlConfigFile _ctrlConfigFile = null;
        /// <summary>
        /// 系统控制信息
        /// </summary>
        private MonitorCtrlConfigInfo _ctrlConfigInfo = null;
        /// <summary>
        /// 系统控制操作对象
        /// </summary>
        private MonitorCtrlOperate _ctrlOperater = null;
        /// <summary>
        /// 相应规则的，规则信息
        /// </summary>
        private Dictionary<int, List<IMonitorCtrlInfo>> _allDisplayLastCtrlDic = null;
        /// <summary>
        /// 控制返回来的
        /// </summary>
        private Dictionary<int, List<IMonitorCtrlRes>> _allDisplayCtrlResDic = null;
        /// <summary>
        /// 每个屏幕，上次调节亮度的信息
        /// </summary>
        private Dictionary<int, Dictionary<int, byte>> _displayLastBrightDic = null;
        /// <summary>
        /// 每个屏幕，上次调节制冷的信息
        /// </summary>
        private Dictionary<int, List<int>> _displayOpenCoolingDic = null;
        /// <summary>
        /// 上次控制信息现实时间
        /// </summary>
        private DateTime _lastCtrlInfoDisplayTime = DateTime.Now;
        /// <summary>
        /// 控制是否改变，改变刷新界面控制日志显示
        /// </summary>
        private bool _isCtrlConfigInfoChanged = false;
        #endregion

        #region 构造函数
        /// <summary>
        /// 创建对象实例
        /// </summary>
        /// <param name="serverProxy">LCT和服务器通讯类</param>
        /// <param name="physicalScreenInfoList">物理屏显示基本信息</param>
        /// <param name="screenInfoDic">显示基本信息</param>
        /// <param name="senderRedundancyDic">发送卡是主备 信息</param>
        public Frm_MonitorStatusDisplay(LCTServerMessageProxy serverProxy, List<PhysicalDisplayInfo> physicalScreenInfoList,
            Dictionary<string, List<ILEDDisplayInfo>> screenInfoDic, Dictionary<string, List<SenderRedundancyInfo>> senderRedundancyDic)
        {
            // Designer setup has to run first, because later steps use designer-created controls
            // such as ErrInfoUC and the pop buttons.
            InitializeComponent();

            // The caller's collections are stored by reference, with no copy, so changes the
            // caller makes to them later are visible here.
            this._serverProxy = serverProxy;
            this._physicalDisplayInfoList = physicalScreenInfoList;
            this._screenInfoDic = screenInfoDic;
            this._curSenderRedundancyDic = senderRedundancyDic;

            // These collections are created before the config and last-run loaders and the monitor
            // setup below run, so that code never meets a null dictionary here.
            this._monitorDataDicDic = new Dictionary<string, Dictionary<string, ScannerMonitorData>>();
            this._monitorResInfDic = new Dictionary<string, ReadOneCommPortStatusResInfo>();
            this._senderStatusDic = new Dictionary<string, List<WorkStatusType>>();
            this._curFaultInfoDic = new Nova.Xml.Serialization.SerializableDictionary<string, MonitorErrData>();
            this._curAlarmInfoDic = new Nova.Xml.Serialization.SerializableDictionary<string, MonitorErrData>();
            this._lastFaultInfoDic = new Dictionary<string, MonitorErrData>();
            this._lastAlarmInfoDic = new Dictionary<string, MonitorErrData>();

            // Passing null for both arguments lets the method fit the callback signature that
            // OpenCtrlLogPreviewFrm also hands to the log dialog.
            this.ResetAllCtrlInfo(null, null);

            // A null proxy is accepted: the window still builds, but it gets no registration-error
            // or equipment-change notices from the server.
            if (null != this._serverProxy)
            {
                this._serverProxy.NotifyRegisterErrEvent += new NotifyRegisterErrEventHandler(this.ServerProxy_NotifyRegisterErrEvent);
                this._serverProxy.EquipmentChangeEvent += new System.EventHandler(this.ServerProxy_EquipmentChangeEvent);
            }

            // Clicking a fault or alarm entry in the error panel's pop-up form is routed back to
            // this window.
            this.ErrInfoUC.OneErrInfoFrm.ClickFaultOrAlarmInfoEvent += new ClickOneTypeFaultOrAlarmInfoEventHandler(this.OneErrInfoFrm_ClickErrInfoEvent);
            // Monitoring starts with no display info and no refreshed data; the thread flag stays
            // false even though the monitor object is built below, so StartMonitorThread must
            // still be called.
            this._isHasDisplayInfo = false;
            this._isHasRefreshMonitorData = false;
            this._isMonitorThreadStart = false;
            this._frmIsLoaded = false;
            // Begins as true, so the first status refresh is not treated as still running.
            this._updateStatusFinish = true;
            this._setCurDisplayPage = false;
            // Marks the next show as the first one, which later handling can use to tell the
            // initial display apart.
            this._isFirstVisibe = true;
            this._isSettingDisplayInfo = false;
            // Forces the monitor type to be set on the first refresh instead of waiting for a
            // change.
            this._isNeedRefreshMonitorType = true;
            this._isCtrlConfigInfoChanged = false;

            // Fresh, empty state objects, so nothing from an earlier monitor carries into this
            // instance.
            this._curMonitorTypeInfo = new MonitorAllTypeInfo();
            this._curMonitorValidInfo = new MonitorIsValidInfo();

            // Runs before the config and last-run files are loaded, so those loaders see display
            // info that has already been checked.
            this.DetectDisplayInfoVaild(this._physicalDisplayInfoList);
            this.LoadConfigFile();//加载配置文件
            this.LoadLastRunStatusFile();//加载，软件上次运行状态信息

            // The path comes from the field initialised to ConstValue.EMAIL_NOTIFY_CONFIG_FILE,
            // and the loaded settings are handed straight to the e-mail sender.
            this._emailConfig = this.LoadEMailSettingConfigFile(this._saveFileName);//加载邮件配置信息

            // The sender reports through this out value whether its log config loaded; the
            // constructor never reads it afterwards.
            bool isLoadLogConfig = false;
            this._emailSender = new EMailSendError(this._emailConfig, out isLoadLogConfig);

            // The constructor builds the monitor here but does not call Initialize on it;
            // StartMonitorThread does that and enables the refresh timer.
            this.InitMonitorThread();//初始化并且开启_monitorHWStatus监控线程

            // The control config must be loaded before InitMonitorCtrl, which sets up control
            // handling from it.
            this.InitSenderDviStatus();//初始化，发送卡的状态信息
            this.LoadCtrlConfigInfo();
            this.InitMonitorCtrl();

            // The button images are set in code from the project's resources, not in the designer.
            popButton_Status.Image = SyveTra.GigabitSystem.UI.Properties.Resources.SBStatus;
            popButton_MCStatus.Image = SyveTra.GigabitSystem.UI.Properties.Resources.MonitorCard;
            popButton_Temperature.Image = SyveTra.GigabitSystem.UI.Properties.Resources.Temperature;
            popButton_Humidity.Image = SyveTra.GigabitSystem.UI.Properties.Resources.Humidity;
            popButton_Smoke.Image = SyveTra.GigabitSystem.UI.Properties.Resources.Smoke;
            popButton_Fan.Image = SyveTra.GigabitSystem.UI.Properties.Resources.Fan;
            popButton_Power.Image = SyveTra.GigabitSystem.UI.Properties.Resources.Power;
            popButton_SenderStatus.Image = SyveTra.GigabitSystem.UI.Properties.Resources.SenderStatus;
            popButton_RowLine.Image = SyveTra.GigabitSystem.UI.Properties.Resources.Cabinet;
            popButton_GeneralStatus.Image = SyveTra.GigabitSystem.UI.Properties.Resources.Cabinet_Door;
            // The handler is called directly with null sender and args, so the fault-info tab is
            // the one showing when the window first opens.
            this.tabStripButton_FaultInfo_Click(null, null);
        }
        #endregion

		/// <summary>
        /// 查看日志详细内容
		/// </summary>
		/// <param name="parentForm">父窗体</param>
		/// <param name="ctrlTime">控制时间</param>
		/// <param name="ctrlResDic">机房控制返回的结果信息</param>
        public void OpenCtrlLogPreviewFrm(Form parentForm, DateTime ctrlTime, Dictionary<int, List<IMonitorCtrlRes>> ctrlResDic)
        {
            // Old control logs are deleted before the dialog opens, so the viewer only lists
            // entries that remain in the log folder.
            this.DeleteInvalidCtrlLog();
            // ResetAllCtrlInfo goes to the dialog as a callback, so the dialog can clear this
            // window's stored control state.
            Frm_DealWithCtrlInfo frm = new Frm_DealWithCtrlInfo(this._ctrlLogFolderName, ctrlTime, ctrlResDic, this.ResetAllCtrlInfo);
            // ShowDialog is modal, so this call blocks until the user closes the log viewer.
            frm.ShowDialog(parentForm);
        }

        //外部接口
        #region 属性接口
        /// <summary>
        /// 发送卡主备情况。合法保存的DIC key 为cardID=comm+FCAddress      2012-2-25
        /// </summary>
        public Dictionary<string, List<SenderRedundancyInfo>> CurSenderRedundancyDic
        {
            // Returns the stored reference itself, so a caller that edits the result edits the
            // dictionary this window holds.
            get { return this._curSenderRedundancyDic; }
            set
            {
                // The new value goes to the live monitor before it is stored; when monitoring is
                // stopped (monitor null), it is only kept in the field.
                if (null != this._monitorHWStatus)
                {
                    this._monitorHWStatus.CurSenderRedundancyDic = value;
                }
                this._curSenderRedundancyDic = value;
            }
        }

        /// <summary>
        /// 屏信息列表
        /// </summary>
        public Dictionary<string, List<ILEDDisplayInfo>> ScreenInfoList
        {
            get { return this._screenInfoDic; }
            set
            {
                // Same pattern as CurSenderRedundancyDic: update the running monitor if one
                // exists, then keep the value locally.
                if (null != this._monitorHWStatus)
                {
                    this._monitorHWStatus.LedDisplayInfoDic = value;
                }
                this._screenInfoDic = value;
            }
        }

        /// <summary>
        /// 物理屏屏显模式
        /// </summary>
        public List<PhysicalDisplayInfo> PhysicalScreenInfoList
        {
            get { return this._physicalDisplayInfoList; }
            set
            {
                // The setter does not assign the field here; storing the value and reacting to the
                // change are left to PhysicalDisplayInfoIsChanged.
                this.PhysicalDisplayInfoIsChanged(value);
            }
        }

        /// <summary>
        /// 监控线程实体，当前实体
        /// </summary>
        public HWStatusMonitor curMonitorThread
        {
            // Returns null after StopMonitorThread until the monitor is built again.
            get { return this._monitorHWStatus; }
        }

        /// <summary>
        /// 是否要关闭监控窗口
        /// </summary>
        public bool IsCloseFrm
        {
            get { return this._isCloseFrm; }
            set
            {
                // Setting false only records the value; only true triggers Close.
                this._isCloseFrm = value;//需要关闭窗口
                if (this._isCloseFrm == true)
                {
                    //关闭监控窗口
                    this.Close();
                }
            }
        }

		/// <summary>
		/// Being an event, outside code can only add or remove handlers, unlike the two public
		/// delegate fields below, which any caller may overwrite or invoke.
		/// </summary>
		public event SetPowerModeIsManualEventHandler SetPowerPageIsManualEvent;
        /// <summary>
        /// 监控控制通知
        /// </summary>
        public MonitorControlEventHandler MonitorControlEvent = null;
        /// <summary>
        /// 监控故障通知
        /// </summary>
        public MonitorErrNotifyEventHandler MonitorErrNotifyEvent = null;
        #endregion

        #region 公共方法
        /// <summary>
        /// 设置显示的页面及显示类型
        /// </summary>
        /// <param name="tabPageName">页面名称</param>
        /// <param name="curType">显示类型</param>
        public void SetDisplayPagesAndType(string tabPageName, MonitorDisplayType curType)
        {
            // The screen layout is loaded on the first call only; the flag keeps later calls from
            // rebuilding it.
            if (!this._frmIsLoaded)
            {
                this._frmIsLoaded = true;
                this.FrmLoadScreenInfo();
            }

            // Stays -1 when no tab matches. In that case the current tab is kept, but the display
            // type below is still changed.
            int pageIndex = -1;
            // Tabs are matched by exact, case-sensitive caption text. For example, with tabs
            // "Screen1" and "Screen2", passing "Screen2" selects index 1.
            for (int i = 0; i < this.tabControl_ScreenLayout.TabCount; i++)
            {
                if (this.tabControl_ScreenLayout.TabPages[i].Text == tabPageName)
                {
                    pageIndex = i;
                    break;
                }
            }
            if (pageIndex >= 0 && pageIndex < this.tabControl_ScreenLayout.TabCount)
            {
                this.tabControl_ScreenLayout.SelectedIndex = pageIndex;
            }
            // Runs whether or not a tab matched, so the display type always follows curType.
            this.ChangedTheDisplayType(curType);
        }

        /// <summary>
        /// 查看发送卡DVI信息
        /// </summary>
        public void ViewSenderDviInfo()
        {
            // Just switches the view to the sender DVI status display; reading DVI data is left to
            // the DVI reader's own events.
            this.ChangedTheDisplayType(MonitorDisplayType.SenderDviStatusType);
        }

        /// <summary>
        /// 开启监控线程
        /// </summary>
        public void StartMonitorThread()
        {
            // A second call while monitoring is running does nothing, so Initialize and the timer
            // setup happen once per start.
            if (this._isMonitorThreadStart)
            {
                return;
            }
            // The flag is set before the monitor is rebuilt and initialised, and it is what lets
            // PauseMonitorThread and ResumeMonitorThread act.
            this._isMonitorThreadStart = true;
            // StopMonitorThread nulls the monitor and the DVI reader; InitMonitorThread builds both.
            if (null == this._monitorHWStatus)
            {
                this.InitMonitorThread();
            }
            // Every start calls Initialize, both on the monitor built in the constructor and on
            // one rebuilt after a stop.
            this._monitorHWStatus.Initialize();
            // Puts the timer into the countdown-to-next-refresh mode and turns it on.
            this.SetTimeIntervalAndEnableTimer(TimerRunType.DisplayNextRefreshTime);
        }

        /// <summary>
        /// 停止监控线程
        /// </summary>
        public void StopMonitorThread()
        {
            // Each handler is removed with a new delegate instance; this works because delegate
            // equality compares target and method, so the handlers attached at setup are detached.
            if (null != this._monitorHWStatus)
            {
                this._monitorHWStatus.BeginRefreshOneCommPortEvent -= new BeginRefreshOneCommPortEventHandler(this.MonitorHWStatus_BeginRefreshOneCommPortEvent);
                this._monitorHWStatus.CompleteRefreshOneCommPortEvent -= new CompleteRefreshOneCommPortEventHandler(this.MonitorHWStatus_CompleteRefreshOneCommPortEvent);
                this._monitorHWStatus.BeginRefreshAllCommPortStatusEvent -= new BeginRefreshAllCommPortEventHandler(this.MonitorHWStatus_BeginRefreshAllCommPortEvent);
                this._monitorHWStatus.CompleteRefreshAllCommPortEvent -= new CompleteRefreshAllCommPortEventHandler(this.MonitorHWStatus_CompleteRefreshAllCommPortEvent);
                this._monitorHWStatus.RefreshThreadIsPauseEvent -= new System.EventHandler(this.MonitorHWStatus_RefreshThreadIsPauseEvent);
                this._monitorHWStatus.RefreshThreadIsResumeEvent -= new System.EventHandler(this.MonitorHWStatus_RefreshThreadIsResumeEvent);
                this._monitorHWStatus.BeginReadSBMonitorInfoEvent -= new BeginReadSBMonitorInfoEventHandler(this.MonitorHWStatus_BeginReadSBMonitorInfoEvent);
                this._monitorHWStatus.CompleteReadSBMonitorInfoEvent -= new CompleteReadSBMonitorInfoEventHandler(this.MonitorHWStatus_CompleteReadSBMonitorInfoEvent);
                // Handlers are detached before Dispose, so no event raised during shutdown reaches
                // this form.
                this._monitorHWStatus.Dispose();
                // Setting the field to null is what makes StartMonitorThread rebuild the monitor
                // next time.
                this._monitorHWStatus = null;
            }
            // The DVI reader is torn down the same way: unhook, dispose, clear.
            if (null != this._readSenderStatus)
            {
                this._readSenderStatus.BeginReadOneSenderDviEvent -= new BeginReadOneSenderDviEventHandler(this.ReadSenderStatus_BeginReadOneSenderDviEvent);
                this._readSenderStatus.BeginRefreshDviInfoEvent -= new System.EventHandler(this.ReadSenderStatus_BeginRefreshDviInfoEvent);
                this._readSenderStatus.CompleteReadOneSenderDviEvent -= new CompleteReadOneSenderDviEventHandler(this.ReadSenderStatus_CompleteReadOneSenderDviEvent);
                this._readSenderStatus.CompleteRefreshDviInfoEvent -= new CompleteRefreshSenderDviEventHandler(this.ReadSenderStatus_CompleteRefreshDviInfoEvent);
                this._readSenderStatus.Dispose();
                this._readSenderStatus = null;
            }
            // Stops the refresh countdown display, so it does not keep ticking with no monitor
            // behind it.
            this.timer_ReadPercent.Enabled = false;
            // Clearing the flag turns Pause and Resume into no-ops and lets StartMonitorThread run
            // again.
            this._isMonitorThreadStart = false;
        }

        /// <summary>
        /// 暂停监控线程
        /// </summary>
        public void PauseMonitorThread()
        {
            // The guard uses the start flag rather than a null check. Before the first
            // StartMonitorThread, or after StopMonitorThread, the call returns at once.
            if (!this._isMonitorThreadStart)
            {
                return;
            }
            // Only the refresh thread is paused; the monitor object and its event handlers stay in
            // place.
            this._monitorHWStatus.PauseRefreshThread();
        }

        /// <summary>
        /// 恢复监控线程
        /// </summary>
        public void ResumeMonitorThread()
        {
            // Same guard as PauseMonitorThread, so a resume without a running monitor is ignored.
            if (!this._isMonitorThreadStart)
            {
                return;
            }
            this._monitorHWStatus.ResumeRefreshThead();
        }

        /// <summary>
        /// 按串口匹配信息更新控制配置中的串口
        /// </summary>
        public void UpdateConfigSerialPort()
        {
            // The match table is loaded before the config check, so it is read even when there are
            // no control rules to update.
            CommPortMatchInfo matchInfo = null;
            CommPortMatchInfoFile.LoadMatchInfo(ConfigFile.LCT_SERIALMATCH_CONFIGFILE, out matchInfo);

            // With no control config or an empty rule list, the method returns without saving
            // anything.
            if (this._ctrlConfigInfo == null || this._ctrlConfigInfo.MonitorCtrlInfoList == null
                || this._ctrlConfigInfo.MonitorCtrlInfoList.Count <= 0)
            {
                return;
            }

            // Scratch variables reused for each rule in the loop below.
            CtrlPowerOffConfigInfo powerOffInfo = null;
            CtrlPowerOnConfigInfo powerOnInfo = null;
            string commPort = "";
            // Only power-off and power-on rules carry serial-port addresses here; rules of any
            // other operate type are skipped and left unchanged.
            for (int i = 0; i < this._ctrlConfigInfo.MonitorCtrlInfoList.Count; i++)
            {
                if (this._ctrlConfigInfo.MonitorCtrlInfoList[i] == null)
                {
                    continue;
                }
                if (this._ctrlConfigInfo.MonitorCtrlInfoList[i].OperateType == ControlOperateType.PowerOff)
                {
                    // A direct cast, so each rule marked PowerOff is expected to be a
                    // CtrlPowerOffConfigInfo object.
                    powerOffInfo = (CtrlPowerOffConfigInfo)this._ctrlConfigInfo.MonitorCtrlInfoList[i];
                    if (powerOffInfo == null || powerOffInfo.CtrlPowerList == null || powerOffInfo.CtrlPowerList.Count <= 0)
                    {
                        continue;
                    }
                    for (int j = 0; j < powerOffInfo.CtrlPowerList.Count; j++)
                    {
                        if (powerOffInfo.CtrlPowerList[j] == null || powerOffInfo.CtrlPowerList[j].FCAddrInfo == null
                            || powerOffInfo.CtrlPowerList[j].FCAddrInfo.CommPort == null)
                        {
                            continue;
                        }
                        commPort = powerOffInfo.CtrlPowerList[j].FCAddrInfo.CommPort;
                        // A port is rewritten only when it has a mapping that differs from itself.
                        // For example, "COM3" mapped to "COM5" becomes "COM5"; "COM3" mapped to
                        // "COM3", or a port with no entry, is left as it is.
                        if (matchInfo.CommPortMatchDic.ContainsKey(commPort) && commPort != matchInfo.CommPortMatchDic[commPort])
                        {
                            // The address object is changed in place, so the rule in the list
                            // already holds the new port.
                            powerOffInfo.CtrlPowerList[j].FCAddrInfo.CommPort = matchInfo.CommPortMatchDic[commPort];
                        }
                    }
                    // Writing the same reference back into the list does not change what the list
                    // holds.
                    this._ctrlConfigInfo.MonitorCtrlInfoList[i] = powerOffInfo;
                }
                else if (this._ctrlConfigInfo.MonitorCtrlInfoList[i].OperateType == ControlOperateType.PowerOn)
                {
                    // Same remapping as the power-off branch, applied to power-on rules.
                    powerOnInfo = (CtrlPowerOnConfigInfo)this._ctrlConfigInfo.MonitorCtrlInfoList[i];
                    if (powerOnInfo == null || powerOnInfo.CtrlPowerList == null || powerOnInfo.CtrlPowerList.Count <= 0)
                    {
                        continue;
                    }
                    for (int j = 0; j < powerOnInfo.CtrlPowerList.Count; j++)
                    {
                        if (powerOnInfo.CtrlPowerList[j] == null || powerOnInfo.CtrlPowerList[j].FCAddrInfo == null
                            || powerOnInfo.CtrlPowerList[j].FCAddrInfo.CommPort == null)
                        {
                            continue;
                        }
                        commPort = powerOnInfo.CtrlPowerList[j].FCAddrInfo.CommPort;
                        if (matchInfo.CommPortMatchDic.ContainsKey(commPort) && commPort != matchInfo.CommPortMatchDic[commPort])
                        {
                            powerOnInfo.CtrlPowerList[j].FCAddrInfo.CommPort = matchInfo.CommPortMatchDic[commPort];
                        }
                    }
                    // As in the power-off branch, the rule object has already been changed in
                    // place.
                    this._ctrlConfigInfo.MonitorCtrlInfoList[i] = powerOnInfo;
                }
            }
            // Saves whenever the rule list is non-empty, even if no port changed.
            this.SaveCtrlConfigInfo();
        }
        #endregion

        #region 控件
        /// <summary>
        /// Designer-managed container; components added to it are released when the form disposes
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl_ScreenLayout;
        private Nova.Control.CrystalButton crystalButton_MonitorSetting;
        private Nova.Control.CrystalButton crystalButton_NotifySetting;
        private Nova.Control.CrystalButton crystalButton_HistoryRecord;
        private Nova.Control.CrystalButton crystalButton_Refresh;
        /// <summary>
        /// StopMonitorThread disables this timer. SetTimeIntervalAndEnableTimer is what
        /// StartMonitorThread calls to configure and turn on the timer for refresh countdowns.
        /// </summary>
        private System.Windows.Forms.Timer timer_ReadPercent;
        private Nova.Control.Button.PopButton popButton_Status;
        private Nova.Control.Button.PopButton popButton_Temperature;
        private Nova.Control.Button.PopButton popButton_Humidity;
        private Nova.Control.Button.PopButton popButton_Smoke;
        private Nova.Control.Button.PopButton popButton_Fan;
        private Nova.Control.Button.PopButton popButton_Power;
        private System.Windows.Forms.Label label_Notice;
        private System.Windows.Forms.StatusStrip statusStrip_ReadHWStatus;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_ReadStatusInfo;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar_ReadStatusPercent;
        private Nova.Control.DoubleBufferControl.DoubleBufferTableLayoutPanel dbfTableLayoutPanel;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel doubleBufferPanel_StatusDisplay;
        private Messir.Windows.Forms.TabStrip tabStrip_InfoOperate;
        private Messir.Windows.Forms.TabStripButton tabStripButton_FaultInfo;
        /// <summary>
        /// The constructor subscribes to the click event of this control's OneErrInfoFrm, so the
        /// control must exist once InitializeComponent has run.
        /// </summary>
        private UC_ErrInfo ErrInfoUC;
        private System.Windows.Forms.ToolTip toolTip_Notice;
        private Nova.Control.Button.PopButton popButton_SenderStatus;
        private System.Windows.Forms.Button button_CloseInfo;
        private Messir.Windows.Forms.TabStripButton tabStripButton_OperateInfo;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel doubleBufferPanel_Info;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel doubleBufferPanel1;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel doubleBufferPanel_SenderStatus;
        private Nova.Control.Button.PopButton popButton_RowLine;
        private Nova.Control.Button.PopButton popButton_MCStatus;
        private UC_OperInfoDisplay uC_OperInfoDisplay;
        private Nova.Control.Button.PopButton popButton_GeneralStatus;
        private System.Windows.Forms.Label label_TimeS;
        private System.Windows.Forms.Label label_TimeNone;
        private System.Windows.Forms.Label label_PeriodS;
        private System.Windows.Forms.Label label_PeriodNone;
        private System.Windows.Forms.Label label_NextRefreshTimesValue;
        private System.Windows.Forms.Label label_RefreshPeriodValue;
        private System.Windows.Forms.Label label_NextRefreshTimes;
        private System.Windows.Forms.Label label_RefreshPeriod;
        private Nova.Control.CrystalButton crystalButton_MonitorCtrl;
        private Nova.Control.CrystalButton crystalButton_MonitorCtrlLog;
        private System.Windows.Forms.LinkLabel linkLabel_LastCtrlInfo;
        private System.Windows.Forms.Timer timer_DeleteInvalidLog;
        private Nova.Control.DoubleBufferControl.DoubleBufferPanel doubleBufferPanel2;
        #endregion
    }
}
