/*
 * View model for one screen's hardware-monitoring settings page. UpdateUI reads the selected
 * screen's MonitorItemConfig and maps it onto bindable flags, counts and radio-button pairs.
 * UpdateDisplay then enables or clears options based on which devices are connected: MC, Hub or
 * SmartModule. The Advance setting command opens a Rectangles dialog for one monitor type and
 * stores the list it returns. The save commands turn the current state into a MonitorItemConfig
 * through GetConfig and write it to the selected screen or to every listed screen. All of this
 * works on ScreenSummaryViewMode.Screen. The four per-position lists are loaded lazily for that
 * screen's address and reset to null on each reload.
 */
using Monitor.BLL.Common;
using Monitor.BLL.Service.MonitorDB;
using Monitor.Ioc;
using Monitor.View.Configure.BasicsControls;
using Monitor.View.DataConvert.Config;
using Monitor.View.Dialog;
using Monitor.View.Mode;
using Monitor.View.Mode.Configure;
using Monitor.View.Utilities.Command;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Monitor.View.Configure.UC_Config
{
    public class UC_HardwarePageViewMode : Common.UIScreenModel
    {
        #region 初始化
        /// <summary>
        /// Shared converter used only by the lazy list getters; UpdateUI and the save methods
        /// create their own instances.
        /// </summary>
        MonitorItemDataConvert configDataCovert = new MonitorItemDataConvert();
        /// <summary>
        /// Resolves the database service from the container on every call instead of caching it.
        /// </summary>
        private IMonitorDBManagerService GetDBManagerService()
        {
            return Ioc.Ioc.Get<IMonitorDBManagerService>();
        }

        /// <summary>
        /// 是否连接MC主机
        /// </summary>
        private bool _isConnectMC;
        public bool IsConnectMC
        {
            get { return _isConnectMC; }
            set { SetProperty(ref _isConnectMC, value, "IsConnectMC"); }
        }

        /// <summary>
        /// 是否连接Hub主机
        /// </summary>
        private bool _isConnectHubMC;
        public bool IsConnectHubMC
        {
            get { return _isConnectHubMC; }
            set { SetProperty(ref _isConnectHubMC, value, "IsConnectHubMC"); }
        }

        /// <summary>
        /// 监控箱号是否可编辑
        /// </summary>
        private bool _isEnableBox = true;
        public bool IsEnableBox
        {
            get
            {
                return _isEnableBox;
            }
            set
            {
                SetProperty(ref _isEnableBox, value, "IsEnableBox");
            }
        }

        /// <summary>
        /// 是否连接SmartModule设备
        /// </summary>
        private bool _isConectSmartModule;
        public bool IsConectSmartModule
        {
            get { return _isConectSmartModule; }
            set { SetProperty(ref _isConectSmartModule, value, "IsConectSmartModule"); }
        }

        private bool _isShowSmartModule = true;

        public bool IsShowSmartModule
        {
            get { return _isShowSmartModule; }
            set { SetProperty(ref _isShowSmartModule, value, "IsShowSmartModule"); }
        }


        private bool _isModuleVoltageEnabled = false;

        /// <summary>
        /// Set by UpdateDisplay to match IsConectSmartModule; when false, UpdateDisplay also clears
        /// IsModuleVoltage.
        /// </summary>
        public bool IsModuleVoltageEnabled
        {
            get { return _isModuleVoltageEnabled; }
            set { SetProperty(ref _isModuleVoltageEnabled, value, "IsModuleVoltageEnabled"); }
        }

        private bool _isModuleTempuratureEnabled = false;

        /// <summary>
        /// Set by UpdateDisplay to match IsConectSmartModule; when false, UpdateDisplay also clears
        /// IsModuleTempurature.
        /// </summary>
        public bool IsModuleTempuratureEnabled
        {
            get { return _isModuleTempuratureEnabled; }
            set { SetProperty(ref _isModuleTempuratureEnabled, value, "IsModuleTempuratureEnabled"); }
        }


        /// <summary>
        /// 是否刷新箱体湿度
        /// </summary>
        private bool _isRefreshBoxHumidity;
        public bool IsRefreshBoxHumidity
        {
            get { return _isRefreshBoxHumidity; }
            set { SetProperty(ref _isRefreshBoxHumidity, value, "IsRefreshBoxHumidity"); }
        }

        /// <summary>
        /// 是否刷新箱体电源
        /// </summary>
        private bool _isRefreshBoxPower;
        public bool IsRefreshBoxPower
        {
            get { return _isRefreshBoxPower; }
            set { SetProperty(ref _isRefreshBoxPower, value, "IsRefreshBoxPower"); }
        }

        /// <summary>
        /// 箱体电源数量是否相同
        /// </summary>  
        private bool _isSameBoxPower;
        /// <summary>
        /// Forms a radio pair with IsDiffBoxPower. Setting one to true first sets the other to
        /// false. Only a true value triggers the cross-update, so the two setters never recurse:
        /// IsDiffBoxPower = true sets IsSameBoxPower = false, which stops there.
        /// </summary>
        public bool IsSameBoxPower
        {
            get
            {
                return _isSameBoxPower;
            }
            set
            {
                if (value) IsDiffBoxPower = false;
                SetProperty(ref _isSameBoxPower, value, "IsSameBoxPower");
            }
        }

        /// <summary>
        /// 电源个数
        /// </summary>
        public int _boxPowerCount = 1;
        /// <summary>
        /// Power supply count applied to every box. GetConfig writes it only while IsSameBoxPower
        /// is selected.
        /// </summary>
        public int BoxPowerCount
        {
            get
            {
                return _boxPowerCount;
            }
            set
            {
                SetProperty(ref _boxPowerCount, value, "BoxPowerCount");
            }
        }

        /// <summary>
        /// 箱体电源数量是否不同
        /// </summary>  
        private bool _isDiffBoxPower;
        public bool IsDiffBoxPower
        {
            get { return _isDiffBoxPower; }
            set
            {
                if (value) IsSameBoxPower = false;
                SetProperty(ref _isDiffBoxPower, value, "IsDiffBoxPower");
            }
        }

        /// <summary>
        /// 不同电源个数
        /// </summary>
        public List<RectangleItem> _diffBoxPowerCount;
        /// <summary>
        /// Lazily loaded per-box power supply layout (PowerSupplyArray) for the current screen
        /// address. Setting it to null makes the next read fetch it again, which needs
        /// ScreenSummaryViewMode.Screen to be non-null. The advanced power dialog replaces it with
        /// the edited list.
        /// </summary>
        public List<RectangleItem> DiffBoxPowerCount
        {
            get
            {
                if (_diffBoxPowerCount == null)
                {
                    _diffBoxPowerCount = configDataCovert.GetSeniorInfo(ScreenSummaryViewMode.Screen.ScreenAddress,
                        SystemMonitorType.PowerSupplyArray);
                }
                return _diffBoxPowerCount;
            }
            set { SetProperty(ref _diffBoxPowerCount, value, "DiffBoxPowerCount"); }
        }

        /// <summary>
        /// 是否备用电源检测
        /// </summary>
        private bool _isMultipPowerBackup;
        public bool IsMultipPowerBackup
        {
            get { return _isMultipPowerBackup; }
            set { SetProperty(ref _isMultipPowerBackup, value, "IsMultipPowerBackup"); }
        }

        /// <summary>
        /// 烟雾
        /// </summary>
        private bool _isSmoke;
        public bool IsSmoke
        {
            get { return _isSmoke; }
            set { SetProperty(ref _isSmoke, value, "IsSmoke"); }
        }

        

        /// <summary>
        /// 解绕信号
        /// </summary>
        private bool _isRowLine;
        public bool IsRowLine
        {
            get { return _isRowLine; }
            set { SetProperty(ref _isRowLine, value, "IsRowLine"); }
        }

        /// <summary>
        /// 是否刷新柜门状态
        /// </summary>
        private bool _isUpdateGeneralStatus;
        public bool IsUpdateGeneralStatus
        {
            get { return _isUpdateGeneralStatus; }
            set { SetProperty(ref _isUpdateGeneralStatus, value, "IsUpdateGeneralStatus"); }
        }

        /// <summary>
        /// 风扇
        /// </summary>
        private bool _isFan;
        public bool IsFan
        {
            get { return _isFan; }
            set { SetProperty(ref _isFan, value, "IsFan"); }
        }

        private bool _isAllSameFansCount;
        /// <summary>
        /// Radio pair with IsSepConfigFans. Setting one to true clears the other, the same way as
        /// the box power pair.
        /// </summary>
        public bool IsAllSameFansCount
        {
            get
            {
                return _isAllSameFansCount;
            }
            set
            {
                if (value) IsSepConfigFans = false;
                SetProperty(ref _isAllSameFansCount, value, "IsAllSameFansCount");
            }
        }


        /// <summary>
        /// 风扇个数
        /// </summary>
        public int _fanCount=1;
        /// <summary>
        /// Fan count applied to every box. GetConfig uses it only when IsAllSameFansCount is
        /// selected.
        /// </summary>
        public int FanCount
        {
            get
            {
                return _fanCount;
            }
            set
            {
                SetProperty(ref _fanCount, value, "FanCount");
            }
        }

        private bool _isSepConfigFans;
        public bool IsSepConfigFans
        {
            get { return _isSepConfigFans; }
            set
            {
                if (value) IsAllSameFansCount = false;
                SetProperty(ref _isSepConfigFans, value, "IsSepConfigFans");
            }
        }

        /// <summary>
        /// 不同风扇个数
        /// </summary>
        public List<RectangleItem> _diffFansCount;
        /// <summary>
        /// Lazily loaded per-box fan layout (FanArray) for the current screen. It is reset to null
        /// by UpdateUI and replaced by the fan advanced dialog.
        /// </summary>
        public List<RectangleItem> DiffFansCount
        {
            get
            {
                if (_diffFansCount == null)
                {
                    _diffFansCount = configDataCovert.GetSeniorInfo(ScreenSummaryViewMode.Screen.ScreenAddress,
                        SystemMonitorType.FanArray);
                }
                return _diffFansCount;
            }
            set { SetProperty(ref _diffFansCount, value, "DiffFansCount"); }
        }

        /// <summary>
        /// 模块输入电压
        /// </summary>
        private bool _isModuleVoltage;
        public bool IsModuleVoltage
        {
            get { return _isModuleVoltage; }
            set { SetProperty(ref _isModuleVoltage, value, "IsModuleVoltage"); }
        }

        /// <summary>
        /// 模块温度
        /// </summary>
        private bool _isModuleTempurature;
        public bool IsModuleTempurature
        {
            get { return _isModuleTempurature; }
            set { SetProperty(ref _isModuleTempurature, value, "IsModuleTempurature"); }
        }

        private bool _isRowLineEnabled = false;

        /// <summary>
        /// Winding option is available only with MC or SmartModule connected. UpdateDisplay
        /// computes this flag and clears IsRowLine when it is false.
        /// </summary>
        public bool IsRowLineEnabled
        {
            get { return _isRowLineEnabled; }
            set { SetProperty(ref _isRowLineEnabled, value, "IsRowLineEnabled"); }
        }

        private bool _humidityEnabled = false;

        /// <summary>
        /// This flag and the four below are all set together by UpdateDisplay, true exactly when MC
        /// or Hub is connected.
        /// </summary>
        public bool HumidityEnabled
        {
            get { return _humidityEnabled; }
            set { SetProperty(ref _humidityEnabled, value, "HumidityEnabled"); }
        }

        private bool _smokeEnabled = false;

        public bool SmokeEnabled
        {
            get { return _smokeEnabled; }
            set { SetProperty(ref _smokeEnabled, value, "SmokeEnabled"); }
        }

        private bool _doorSwitchEnabled = false;

        public bool DoorSwitchEnabled
        {
            get { return _doorSwitchEnabled; }
            set { SetProperty(ref _doorSwitchEnabled, value, "DoorSwitchEnabled"); }
        }

        private bool _fansEnabled = false;

        public bool FansEnabled
        {
            get { return _fansEnabled; }
            set { SetProperty(ref _fansEnabled, value, "FansEnabled"); }
        }

        private bool _powerSupplyEnabled = false;

        public bool PowerSupplyEnabled
        {
            get { return _powerSupplyEnabled; }
            set { SetProperty(ref _powerSupplyEnabled, value, "PowerSupplyEnabled"); }
        }

        private bool _isSamePowerBackup=true;
        /// <summary>
        /// Radio pair with IsDiffPowerBackup, defaulting to the same-count option. UpdateUI also
        /// falls back to it when multiple power backup is off.
        /// </summary>
        public bool IsSamePowerBackup
        {
            get
            {
                return _isSamePowerBackup;
            }
            set
            {
                if (value) IsDiffPowerBackup = false;
                SetProperty(ref _isSamePowerBackup, value, "IsSamePowerBackup");
            }
        }

        /// <summary>
        /// 电源个数
        /// </summary>
        private int _powerBackupCount = 1;
        /// <summary>
        /// Backup power count used when IsSamePowerBackup is selected. UpdateUI resets it to 1 when
        /// multiple power backup is off.
        /// </summary>
        public int PowerBackupCount
        {
            get
            {
                return _powerBackupCount;
            }
            set
            {
                SetProperty(ref _powerBackupCount, value, "PowerBackupCount");
            }
        }

        private bool _isDiffPowerBackup = false;
        public bool IsDiffPowerBackup
        {
            get { return _isDiffPowerBackup; }
            set
            {
                if (value) IsSamePowerBackup = false;
                SetProperty(ref _isDiffPowerBackup, value, "IsDiffPowerBackup");
            }
        }

        /// <summary>
        /// 不同电源个数
        /// </summary>
        public List<RectangleItem> _diffPowerBackupCount;
        /// <summary>
        /// Lazily loaded per-box backup power layout, fetched with SystemMonitorType.SwitchTopology
        /// for the current screen address.
        /// </summary>
        public List<RectangleItem> DiffPowerBackupCount
        {
            get
            {
                if (_diffPowerBackupCount == null)
                {
                    _diffPowerBackupCount = configDataCovert.GetSeniorInfo(ScreenSummaryViewMode.Screen.ScreenAddress,
                        SystemMonitorType.SwitchTopology);
                }
                return _diffPowerBackupCount;
            }
            set { SetProperty(ref _diffPowerBackupCount, value, "DiffPowerBackupCount"); }
        }

        /// <summary>
        /// 交换机
        /// </summary>
        public List<RectangleItem> _MCConfig;
        /// <summary>
        /// Lazily loaded MC layout, fetched with SystemMonitorType.FloorSet. GetConfig serializes
        /// it only while IsConnectMC is true.
        /// </summary>
        public List<RectangleItem> MCConfig
        {
            get
            {
                if (_MCConfig == null)
                {
                    _MCConfig = configDataCovert.GetSeniorInfo(ScreenSummaryViewMode.Screen.ScreenAddress,
                        SystemMonitorType.FloorSet);
                }
                return _MCConfig;
            }
            set { SetProperty(ref _MCConfig, value, "MCConfig"); }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Serializes UpdateUI calls so two reloads cannot interleave their property writes.
        /// </summary>
        private object _uiLockObj = new object();
        /// <summary>
        /// Reloads every bound value from the stored config of the selected screen. The order
        /// matters: connection flags first, then options and their radio pairs, then cache reset,
        /// then UpdateDisplay.
        /// </summary>
        public void UpdateUI()
        {
            lock (_uiLockObj)
            {
                // With no screen selected nothing is changed, so the page keeps the previous
                // values.
                if (ScreenSummaryViewMode.Screen == null) return;
                MonitorItemDataConvert dataConvert = new MonitorItemDataConvert();
                MonitorItemConfig mic = dataConvert.GetMonitorItemConfig(ScreenSummaryViewMode.Screen.ScreenAddress);
                IsConnectMC = mic.HasMonitorCard;
                IsConnectHubMC = mic.HasMonitorHub;
                IsConectSmartModule = mic.HasSamrtModule;

                IsRefreshBoxHumidity = mic.HasBoxHumidity;

                IsUpdateGeneralStatus = mic.HasBoxDoor;

                IsFan = mic.HasFans;
                // When fans are configured per box, FanCount is left as it was, because only the
                // per-box list applies.
                if (mic.HasSepMonitorFans)
                {
                    IsSepConfigFans = true;
                }
                else
                {
                    IsAllSameFansCount = true;
                    FanCount = mic.FansCount;
                }
                IsRefreshBoxPower = mic.HasBoxPower;
                // Same choice as for fans: the per-box list or one shared BoxPowerCount taken from
                // the config.
                if (mic.HasSepMonitorPower)
                {
                    IsDiffBoxPower = true;
                }
                else
                {
                    IsSameBoxPower = true;
                    BoxPowerCount = mic.BoxPowerCount;
                }

                IsSmoke = mic.HasSmoke;

                IsRowLine = mic.HasWinding;

                IsModuleVoltage = mic.HasModuleVoltage;
                IsModuleTempurature = mic.HasModuleTempurature;
                IsMultipPowerBackup = mic.HasMultipPower;
                // When multiple power backup is off, the backup radio pair and count go back to
                // their defaults, so values from the previously shown screen do not carry over.
                if (IsMultipPowerBackup)
                {
                    if (mic.HasSepMonitorPowerBackup)
                    {
                        IsDiffPowerBackup = true;
                    }
                    else
                    {
                        IsSamePowerBackup = true;
                        PowerBackupCount = mic.PowerBackupCount;
                    }
                }
                else
                {
                    IsSamePowerBackup = true;
                    PowerBackupCount = 1;
                }
                

                // Clearing the cached lists makes each lazy getter reload from the newly selected
                // screen on its next read, instead of showing the previous screen's layout.
                MCConfig = null;
                DiffFansCount = null;
                DiffBoxPowerCount = null;
                DiffPowerBackupCount = null;
                // Runs last so the enabled flags follow the loaded connection flags and any option
                // not allowed by them is cleared.
                UpdateDisplay();
            }
        }
        #endregion

        #region Commands

        private ICommand _advanceSetting;
        public ICommand AdvanceSetting
        {
            get
            {
                // Created once on first access; CanExecute always returns true, so
                // AdvanceSettingClick does its own checks.
                return _advanceSetting ?? (_advanceSetting = new RelayCommand<object>(AdvanceSettingClick,
                    (arg) => true));
            }
        }
        /// <summary>
        /// Opens the layout dialog chosen by obj, a SeniorType member name passed from the view.
        /// The SeniorType cases map to lists as follows: hubSet to FloorSet/MCConfig, _FanAdvSet to
        /// FanArray/DiffFansCount, _PowerSet to PowerSupplyArray/DiffBoxPowerCount, _PowerBackupSet
        /// to SwitchTopology/DiffPowerBackupCount.
        /// </summary>
        private void AdvanceSettingClick(object obj)
        {
            if (obj == null) return;
            if (ScreenSummaryViewMode?.Screen?.ScreenAddress == null)
                return;


            // The screen's topology from the database is what the dialog draws; without it no
            // dialog is shown.
            SystemScreenInfo systemScreenInfo = GetDBManagerService().GetSystemScreenInfo(ScreenSummaryViewMode.Screen.ScreenAddress);
            if (systemScreenInfo == null)
            {
                return;
            }
            // Enum.Parse throws if obj's text is not a SeniorType member name.
            var seniorType = (SeniorType)Enum.Parse(typeof(SeniorType), obj.ToString());
            switch (seniorType)
            {
                // Each case follows the same steps. It creates a modal dialog centred on the main
                // window and seeds it with the topology, the address, the monitor type and the
                // current list. After ShowDialog returns, it copies the dialog's PathList back
                // into the matching property.
                case SeniorType.hubSet:
                    Rectangles rectangles = new Rectangles();
                    rectangles.Owner = Application.Current.MainWindow;
                    rectangles.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    RectanglesViewMode rectanglesViewMode = (RectanglesViewMode)rectangles.DataContext;
                    rectanglesViewMode.DarwRectang(systemScreenInfo.Topologys, ScreenSummaryViewMode.Screen.ScreenAddress,
                        SystemMonitorType.FloorSet, MCConfig);
                    rectangles.ShowDialog();
                    // ToList stores a new list in MCConfig, so later edits to the dialog's
                    // PathList do not change it.
                    MCConfig = rectanglesViewMode.PathList.ToList();
                    break;
                case SeniorType._FanAdvSet:
                    Rectangles fans = new Rectangles();
                    fans.Owner = Application.Current.MainWindow;
                    fans.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    RectanglesViewMode fansViewMode = (RectanglesViewMode)fans.DataContext;
                    fansViewMode.DarwRectang(systemScreenInfo.Topologys, ScreenSummaryViewMode.Screen.ScreenAddress,
                        SystemMonitorType.FanArray, DiffFansCount);
                    fans.ShowDialog();
                    DiffFansCount = fansViewMode.PathList.ToList();
                    break;
                case SeniorType._PowerSet:
                    Rectangles power = new Rectangles();
                    power.Owner = Application.Current.MainWindow;
                    power.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    RectanglesViewMode powerViewMode = (RectanglesViewMode)power.DataContext;
                    powerViewMode.DarwRectang(systemScreenInfo.Topologys, ScreenSummaryViewMode.Screen.ScreenAddress,
                        SystemMonitorType.PowerSupplyArray, DiffBoxPowerCount);
                    power.ShowDialog();
                    DiffBoxPowerCount = powerViewMode.PathList.ToList();
                    break;
                case SeniorType._PowerBackupSet:
                    Rectangles powerBackup = new Rectangles();
                    powerBackup.Owner = Application.Current.MainWindow;
                    powerBackup.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    RectanglesViewMode powerBackupViewMode = (RectanglesViewMode)powerBackup.DataContext;
                    powerBackupViewMode.DarwRectang(systemScreenInfo.Topologys, ScreenSummaryViewMode.Screen.ScreenAddress,
                        SystemMonitorType.SwitchTopology, DiffPowerBackupCount);
                    powerBackup.ShowDialog();
                    DiffPowerBackupCount = powerBackupViewMode.PathList.ToList();
                    break;
                default:
                    break;
            }
        }

        private ICommand _saveCommand;
        public ICommand SaveCommand
        {
            get
            {
                return _saveCommand ?? (_saveCommand = new RelayCommand<object>(SaveSetting,
                    (arg) => true));
            }
        }
        /// <summary>
        /// Saves the current page state for the selected screen only. The success message appears
        /// only when SetMonitorItemConfig returns true; a false result shows nothing.
        /// </summary>
        public void SaveSetting(object obj)
        {
            ScreenInfo sc = ScreenSummaryViewMode.Screen;
            if (sc == null) return;
            MonitorItemDataConvert result = new MonitorItemDataConvert();
            bool isScusses = result.SetMonitorItemConfig(GetConfig(), sc.ScreenAddress);
            if (isScusses)
                NovaMessageBox.Show(Application.Current.Resources["SaveSuccess"].ToString(), DialogTypeEnum.Success);
        }

        private ICommand _saveAllScreenCommand;
        public ICommand SaveAllScreenCommand
        {
            get
            {
                return _saveAllScreenCommand ?? (_saveAllScreenCommand = new RelayCommand<object>(SaveAllScreenSetting,
                    (arg) => true));
            }
        }
        /// <summary>
        /// Applies the current page state to every screen in ScreenCombox. The selected screen's
        /// address is also passed to SetMonitorItemConfig alongside the list.
        /// </summary>
        public void SaveAllScreenSetting(object obj)
        {
            ScreenInfo sc = ScreenSummaryViewMode.Screen;
            if (sc == null) return;
            List<ScreenAddress> screenList = new List<ScreenAddress>();
            // The list includes the selected screen itself, as long as it appears in ScreenCombox.
            foreach (ScreenInfo sreenInfo in ScreenSummaryViewMode.ScreenCombox)
            {
                ScreenAddress screenAddress = sreenInfo.ScreenAddress;
                screenList.Add(screenAddress);
            }

            MonitorItemDataConvert result = new MonitorItemDataConvert();
            bool isScusses = result.SetMonitorItemConfig(GetConfig(), screenList, ScreenSummaryViewMode.Screen.ScreenAddress);
            if (isScusses)
                NovaMessageBox.Show(Application.Current.Resources["SaveSuccess"].ToString(), DialogTypeEnum.Success);
        }

        private ICommand _checkBoxClickedCommand;
        public ICommand CheckBoxClickedCommand
        {
            get
            {
                return _checkBoxClickedCommand ?? (_checkBoxClickedCommand = new RelayCommand<object>(CheckBoxClicked,
                    (arg) => true));
            }
        }
        /// <summary>
        /// Keeps the connection checkboxes consistent. obj is the checkbox code 1 (MC), 2 (Hub) or
        /// 3 (SmartModule); int.Parse throws on non-numeric text. Example: MC is on and the user
        /// ticks Hub, so case 2 turns MC off. Ticking MC again runs case 1 and turns both Hub and
        /// SmartModule off. Hub and SmartModule may be on together.
        /// </summary>
        public void CheckBoxClicked(object obj)
        {
            int intParam = int.Parse(obj.ToString());
            switch (intParam)
            {
                case 1:
                    if (IsConnectMC)
                    {
                        IsConnectHubMC = false;
                        IsConectSmartModule = false;
                    }
                    break;
                case 2:
                    if (IsConnectHubMC)
                    {
                        IsConnectMC = false;
                    }
                    break;
                case 3:
                    if (IsConectSmartModule)
                    {
                        IsConnectMC = false;
                    }
                    break;
                default:
                    break;
            }
            // Runs after every click, including unchecking or an unknown code, so the enabled
            // flags always reflect the final connection state.
            UpdateDisplay();
        }

        /// <summary>
        /// Builds a fresh MonitorItemConfig from the page state. Fields are assigned only when
        /// their option applies; any field not assigned keeps MonitorItemConfig's own default.
        /// </summary>
        private MonitorItemConfig GetConfig()
        {
            MonitorItemConfig config = new MonitorItemConfig();
            config.HasMonitorCard = IsConnectMC;
            config.HasMonitorHub = IsConnectHubMC;
            config.HasSamrtModule = IsConectSmartModule;

            if (IsConnectMC)
            {
                // Reading MCConfig here triggers its lazy load if it is still null.
                config.SepMCConfig = MCConfig.ToParameterList();
            }

            // Humidity, smoke, door, fans and box power are written only when MC or Hub is
            // connected, which matches the options UpdateDisplay enables.
            if (IsConnectMC || IsConnectHubMC)
            {
                config.HasBoxHumidity = IsRefreshBoxHumidity;
                config.HasSmoke = IsSmoke;
                config.HasBoxDoor = IsUpdateGeneralStatus;
                // Exactly one of FansCount or the per-box fan list is written, depending on which
                // radio option is selected.
                if (IsFan)
                {
                    config.HasFans = IsFan;
                    if (IsAllSameFansCount)
                    {
                        config.FansCount = FanCount;
                    }
                    else if (IsSepConfigFans)
                    {
                        config.HasSepMonitorFans = IsSepConfigFans;
                        config.SepFansConfig = DiffFansCount.ToParameterList();
                    }
                }
                // Same pattern as fans: either the shared BoxPowerCount or the per-box power list.
                if (IsRefreshBoxPower)
                {
                    config.HasBoxPower = IsRefreshBoxPower;
                    if (IsSameBoxPower)
                    {
                        config.BoxPowerCount = BoxPowerCount;
                    }
                    else if (IsDiffBoxPower)
                    {
                        config.HasSepMonitorPower = IsDiffBoxPower;
                        config.SepPowerConfig = DiffBoxPowerCount.ToParameterList();
                    }
                }
            }

            // These three are copied whatever the connection state. UpdateDisplay has already
            // forced them to false when their devices are not connected.
            config.HasWinding = IsRowLine;
            config.HasModuleVoltage = IsModuleVoltage;
            config.HasModuleTempurature = IsModuleTempurature;
            // Backup power follows the same same-count-or-per-box pattern, gated on
            // IsMultipPowerBackup.
            if (IsMultipPowerBackup)
            {
                config.HasMultipPower = IsMultipPowerBackup;
                if (IsSamePowerBackup)
                {
                    config.PowerBackupCount = PowerBackupCount;
                }
                else if (IsDiffPowerBackup)
                {
                    config.HasSepMonitorPowerBackup = IsDiffPowerBackup;
                    config.SepPowerBackupConfig = DiffPowerBackupCount.ToParameterList();
                }
            }
            return config;
        }

        /// <summary>
        /// 更新界面显示
        /// </summary>
        private void UpdateDisplay()
        {
            // Dependency rule. Environment and box options need MC or Hub; winding needs MC or
            // SmartModule; module voltage and temperature need SmartModule.
            var ismcOrHub = IsConnectMC || IsConnectHubMC;
            PowerSupplyEnabled = FansEnabled = DoorSwitchEnabled = SmokeEnabled = HumidityEnabled = ismcOrHub;
            // Without MC or Hub, the dependent options are cleared and their radio pairs and
            // counts reset to the same-count choice with a count of 1. A later save therefore
            // carries no stale values.
            if (!ismcOrHub)
            {
                IsRefreshBoxPower = IsFan = IsUpdateGeneralStatus = IsSmoke = IsRefreshBoxHumidity = false;
                IsSameBoxPower = IsAllSameFansCount = true;
                FanCount = BoxPowerCount = 1;
            }

            // Example: with only Hub connected, IsRowLineEnabled is false, so IsRowLine is
            // cleared.
            IsRowLineEnabled = IsConnectMC || IsConectSmartModule;
            if (!IsRowLineEnabled)
            {
                IsRowLine = false;
            }

            // Both module flags follow SmartModule alone, so connecting only MC disables and
            // clears voltage and temperature.
            IsModuleTempuratureEnabled = IsModuleVoltageEnabled = IsConectSmartModule;
            if (!IsModuleVoltageEnabled)
            {
                IsModuleVoltage = false;
            }
            if (!IsModuleTempuratureEnabled)
            {
                IsModuleTempurature = false;
            }
        }

        #endregion

        /// <summary>
        /// Called when the selected screen changes; reloads the whole page for the new screen.
        /// </summary>
        public override void ScreenChange()
        {
            UpdateUI();
        }
    }
}
