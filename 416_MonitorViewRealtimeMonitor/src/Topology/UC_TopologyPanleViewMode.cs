using System;
using System.Collections.Generic;
using System.Linq;
using Monitor.View.Utilities.ViewMode;
using System.Windows.Input;
using Monitor.View.Utilities.Command;
using System.Windows;
using System.Threading;
using Monitor.BLL.Common;
using Monitor.View.DataConvert;
using Monitor.BLL.Service;
using Monitor.View.RealtimeMonitor.Control;
using Monitor.View.Mode;
using Monitor.Ioc;
using System.Collections.ObjectModel;
using Monitor.BLL.Service.MonitorDB;
using System.Windows.Threading;

namespace Monitor.View.RealtimeMonitor.Topology
{
    public class UC_TopologyPanleViewMode : ViewModelBase
    {
        private List<AlarmConfig.AlarmLevel> AlarmLevels;
        public UC_BoxTopologyViewModel _boxHeader;
        public UC_BoxTopologyViewModel BoxHeader
        {
            get
            {
                // On first read the box header is created with humidity already checked, and only
                // after that is BoxHeaderCheckedChanged attached, so each lazily created header is
                // wired once. A header assigned through the setter gets no handler from this
                // class.
                if (_boxHeader == null)
                {
                    _boxHeader = new UC_BoxTopologyViewModel();
                    _boxHeader.HumidityStatus = true;
                    _boxHeader.OnCheckBoxStausChanged += BoxHeaderCheckedChanged;
                }
                return _boxHeader;
            }
            set
            {
                SetProperty(ref _boxHeader, value,"BoxHeader");
            }
        }

        public UC_ModelTopologyViewModel _moduleHeader;
        public UC_ModelTopologyViewModel ModuleHeader
        {
            get
            {
                // Same lazy pattern as the box header: the first read creates the module header
                // and attaches OnModuleHeaderCheckedChanged. InitHeaderCheckbox later sets its
                // model type and which options are visible and checked.
                if (_moduleHeader == null)
                {
                    _moduleHeader = new UC_ModelTopologyViewModel();
                    _moduleHeader.OnCheckBoxStausChanged += OnModuleHeaderCheckedChanged;
                }
                return _moduleHeader;
            }
            set
            {
                SetProperty(ref _moduleHeader, value,"ModuleHeader");
            }
        }

        public UC_ReceveCardTopologyViewModel _reciveHeader;
        public UC_ReceveCardTopologyViewModel ReceiveHeader
        {
            get
            {
                // The first read creates the receiving-card header and attaches
                // OnReceiveCheckBoxStatusChanged, so checkbox changes on it recompute the
                // receiving-card view.
                if (_reciveHeader == null)
                {
                    _reciveHeader = new UC_ReceveCardTopologyViewModel();
                    _reciveHeader.OnCheckBoxStausChanged += OnReceiveCheckBoxStatusChanged;
                }
                return _reciveHeader;
            }
            set
            {
                SetProperty(ref _reciveHeader, value,"ReceiveHeader");
            }
        }

        public UC_NetworkTopologyViewModel _networkHeader;
        public UC_NetworkTopologyViewModel NetWorkHeader
        {
            get
            {
                // Unlike the other three headers, no checkbox handler is attached here. In this
                // class the network view is refreshed only through LeftButtonClick("_Network"),
                // and InitHeaderCheckbox sets ErrorRateStatus from the config.
                if (_networkHeader == null)
                {
                    _networkHeader = new UC_NetworkTopologyViewModel();
                }
                return _networkHeader;
            }
            set
            {
                SetProperty(ref _networkHeader, value,"NetWorkHeader");
            }
        }
        /// <summary>
        /// Holds the canvas rectangles and is created by DrawTopology on its first draw, so code
        /// that loops over CanvasDataList needs a topology to have been drawn first.
        /// </summary>
        private UC_TopologyCanvasViewModel _TopoList;
        public UC_TopologyCanvasViewModel TopoList
        {
            get { return _TopoList; }
            set { SetProperty(ref _TopoList, value, "TopoList"); }
        }
        /// <summary>
        /// Created on demand inside the work that DrawSndCardList posts to the UI thread.
        /// </summary>
        private UC_SendingCardListViewModel _SendingCardList;
        public UC_SendingCardListViewModel SendingCardList
        {
            get { return _SendingCardList; }
            set { SetProperty(ref _SendingCardList, value, "SendingCardList"); }
        }
        /// <summary>
        /// True when the config enables at least one of the eight box metrics. Set by
        /// InitHeaderCheckbox.
        /// </summary>
        private bool _boxConfiged;
        public bool BoxConfiged
        {
            get { return _boxConfiged; }
            set { SetProperty(ref _boxConfiged, value, "BoxConfiged"); }
        }

        /// <summary>
        /// The four *HeadVisibility flags mark the active header. LeftButtonClick sets exactly one
        /// of them true, and SetRectengleViewModel uses them to decide which part of a live update
        /// to apply.
        /// </summary>
        private bool boxHeadVisibility = false;

        public bool BoxHeadVisibility
        {
            get { return boxHeadVisibility; }
            set { SetProperty(ref boxHeadVisibility, value, "BoxHeadVisibility"); }
        }

        private bool receiveHeadVisibility = false;

        public bool ReceiveHeadVisibility
        {
            get { return receiveHeadVisibility; }
            set { SetProperty(ref receiveHeadVisibility, value, "ReceiveHeadVisibility"); }
        }
        private bool moduleHeadVisibility = false;
        public bool ModuleHeadVisibility
        {
            get { return moduleHeadVisibility; }
            set { SetProperty(ref moduleHeadVisibility, value, "ModuleHeadVisibility"); }
        }
        private bool networkHeadVisibility = false;
        public bool NetworkHeadVisibility
        {
            get { return networkHeadVisibility; }
            set { SetProperty(ref networkHeadVisibility, value, "NetworkHeadVisibility"); }
        }

        /// <summary>
        /// Zoom percentage, where 100 shows the base geometry built by DrawTopology. The setter
        /// rescales only on a real change, so the default of 100 keeps the first SliderValue = 100
        /// in UpdateScreenAddress from touching TopoList before any topology exists.
        /// </summary>
        private double _sliderValue = 100d;
        public double SliderValue
        {
            get { return _sliderValue; }
            set
            {
                if (_sliderValue != value)
                {
                    SetProperty(ref _sliderValue, value, "SliderValue");
                    OnSliderValuesChanged(value);
                }
            }
        }
        /// <summary>
        /// Stays false until DrawTopology has drawn at least one rectangle; UpdateScreenAddress
        /// turns it off again for each new screen.
        /// </summary>
        private bool _sliderEnable = false;
        public bool SliderEnable
        {
            get {return _sliderEnable;}
            set { SetProperty(ref _sliderEnable, value, "SliderEnable"); }
        }
        /// <summary>
        /// Localised name of the metric the tallies currently describe.
        /// </summary>
        private string _summaryStr;
        public string SummaryStr
        {
            get { return _summaryStr; }
            set
            {
                SetProperty(ref _summaryStr, value, "SummaryStr");
            }
        }
        /// <summary>
        /// Counts rectangles per alarm level for the current metric. StatisticsAlarms recomputes
        /// all three from scratch, while the list-based box metrics and the smart-module branches
        /// zero them first and then add one per rectangle.
        /// </summary>
        private int _normalNum;
        public int NormalNum
        {
            get { return _normalNum; }
            set
            {
                SetProperty(ref _normalNum, value, "NormalNum");
            }
        }
        private int _warnningNum;
        public int WarnningNum
        {
            get { return _warnningNum; }
            set
            {
                SetProperty(ref _warnningNum, value, "WarnningNum");
            }
        }
        private int _errorNum;
        public int ErrorNum
        {
            get { return _errorNum; }
            set
            {
                SetProperty(ref _errorNum, value, "ErrorNum");
            }
        }
        /// <summary>
        /// Full-scale brightness, used as the denominator of the fraction and the percentage in
        /// UpdateScreenInfo.
        /// </summary>
        private readonly int MaxBrightness = 255;
        /// <summary>
        /// Holds either "value/255   percent%" or the Unknown resource string, as formatted by
        /// UpdateScreenInfo.
        /// </summary>
        private string _screenBrightnessValue = string.Empty;
        public string ScreenBrightnessValue
        {
            get { return _screenBrightnessValue; }
            set { SetProperty(ref _screenBrightnessValue, value, "ScreenBrightnessValue"); }
        }
        private string _envirBrightnessValue = string.Empty;
        public string EnvirBrightnessValue
        {
            get { return _envirBrightnessValue; }
            set { SetProperty(ref _envirBrightnessValue, value, "EnvirBrightnessValue"); }
        }
        private ICommand _buttonClick;
        private LoadingDialog LoadDialog;
        /// <summary>
        /// Can always execute. The command parameter is the view name that LeftButtonClick switches
        /// on.
        /// </summary>
        public ICommand ButtonClick
        {
            get
            {
                if (_buttonClick == null)
                {
                    _buttonClick = new RelayCommand<object>(LeftButtonClick, arg => true);
                }
                return _buttonClick;
            }
        }
        /// <summary>
        /// Switches the canvas to one of four views, chosen by the parameter's ToString: _Box,
        /// _ReceivingCard, _Module or _Network; any other value does nothing. Each view makes its
        /// own header visible and hides the other three. It gives every rectangle the matching
        /// RecType, a 1 in the matching height flag and 0 in the others, and then recomputes the
        /// tallies for the option that header has checked. The method returns early when there is
        /// no parameter or no canvas yet.
        /// </summary>
        private void LeftButtonClick(object obj)
        {
            if (obj == null) return;
            if (TopoList == null || TopoList.CanvasDataList == null)
                return;
            string str = obj.ToString();
            switch (str)
            {
                case "_Box":
                    // The tallies are zeroed first because ResetBoxMonitorAlarm adds to them one
                    // rectangle at a time for power, backup power and fans instead of recounting.
                    NormalNum = ErrorNum = WarnningNum = 0;
                    BoxHeadVisibility = true;
                    ModuleHeadVisibility = false;
                    ReceiveHeadVisibility = false;
                    NetworkHeadVisibility = false;
                    foreach (var oneModel in TopoList.CanvasDataList)
                    {
                        var rect = oneModel;
                        var viewModel = rect.DataContext as UC_RectengleViewModel;
                        viewModel.RecType = TopoloTypes.Box;
                        viewModel.BoxHeight = 1;
                        viewModel.ModuleHeight = 0;
                        viewModel.ReceivingCardHeight = 0;
                        viewModel.NetworkHeight = 0;
                        ResetBoxMonitorAlarm(viewModel);
                    }
                    break;
                case "_ReceivingCard":
                    BoxHeadVisibility = false;
                    ModuleHeadVisibility = false;
                    ReceiveHeadVisibility = true;
                    NetworkHeadVisibility = false;
                    foreach (var oneModel in TopoList.CanvasDataList)
                    {
                        var rect = oneModel;
                        var viewModel = rect.DataContext as UC_RectengleViewModel;
                        viewModel.RecType = TopoloTypes.ReceivingCard;
                        viewModel.BoxHeight = 0;
                        viewModel.ModuleHeight = 0;
                        viewModel.ReceivingCardHeight = 1;
                        viewModel.NetworkHeight = 0;
                        // Only the first checked receiving-card option is shown, in the order work
                        // status, voltage, temperature. StatisticsAlarms runs inside the loop, so
                        // after the last rectangle the tallies reflect the whole canvas.
                        if (ReceiveHeader.RcvWorkStatus)
                        {
                            viewModel.TopologyAlarmLevel = viewModel.RecvWorkStatusAlarmLevel;
                            viewModel.TopologyContext = viewModel.RecvWorkStatus;
                            StatisticsAlarms(GetResource("WorkState","工作状态"));
                        }
                        else if (ReceiveHeader.ReceiveVoltageStatus)
                        {
                            viewModel.TopologyAlarmLevel = viewModel.RecvVoltageAlarmLevel;
                            viewModel.TopologyContext = viewModel.RecvVoltage;
                            StatisticsAlarms(GetResource("Voltage","电压"));
                        }
                        else if (ReceiveHeader.TemperatuerStatus)
                        {
                            viewModel.TopologyAlarmLevel = viewModel.RecvTempAlarmLevel;
                            viewModel.TopologyContext = viewModel.RecvTemperature;
                            StatisticsAlarms(GetResource("Temperatuer","温度"));
                        }                        

                    }
                    break;
                case "_Module":
                    BoxHeadVisibility = false;
                    ModuleHeadVisibility = true;
                    ReceiveHeadVisibility = false;
                    NetworkHeadVisibility = false;
                    foreach (var oneModel in TopoList.CanvasDataList)
                    {
                        var rect = oneModel;
                        var viewModel = rect.DataContext as UC_RectengleViewModel;
                        viewModel.RecType = TopoloTypes.Module;
                        viewModel.BoxHeight = 0;
                        viewModel.ModuleHeight = 1;
                        viewModel.ReceivingCardHeight = 0;
                        viewModel.NetworkHeight = 0;
                    }
                    // The module view reuses the header's checkbox handler, which resets the
                    // tallies and applies whichever module option is checked. The handler does not
                    // read its EventArgs, so null is passed.
                    OnModuleHeaderCheckedChanged(ModuleHeader,null);
                    break;
                case "_Network":
                    BoxHeadVisibility = false;
                    ModuleHeadVisibility = false;
                    ReceiveHeadVisibility = false;
                    NetworkHeadVisibility = true;
                    foreach (var oneModel in TopoList.CanvasDataList)
                    {
                        var rect = oneModel;
                        var viewModel = rect.DataContext as UC_RectengleViewModel;
                        viewModel.RecType = TopoloTypes.Network;
                        viewModel.BoxHeight = 0;
                        viewModel.ModuleHeight = 0;
                        viewModel.ReceivingCardHeight = 0;
                        viewModel.NetworkHeight = 1;
                        // The network view clears each rectangle's topology alarm level, so the
                        // tallies below count ErrorRateAlarm instead of TopologyAlarmLevel.
                        viewModel.TopologyAlarmLevel = AlarmConfig.AlarmLevel.Unknown;

                    }
                    // Example: three rectangles with error-rate alarms Normal, Warning, Normal
                    // give NormalNum 2, WarnningNum 1 and ErrorNum 0. Rectangles at Unknown or
                    // Invalid fall into no tally.
                    NormalNum = TopoList.CanvasDataList.Count(r => (r.DataContext as UC_RectengleViewModel).ErrorRateAlarm == AlarmConfig.AlarmLevel.Normal);
                    WarnningNum = TopoList.CanvasDataList.Count(r => (r.DataContext as UC_RectengleViewModel).ErrorRateAlarm == AlarmConfig.AlarmLevel.Warning);
                    ErrorNum = TopoList.CanvasDataList.Count(r => (r.DataContext as UC_RectengleViewModel).ErrorRateAlarm == AlarmConfig.AlarmLevel.Error);
                    SummaryStr = GetResource("ErrorRate", "误码率");
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Applies the first checked box option to one rectangle, in the order temperature, power,
        /// backup power, smoke, door, humidity, fans, monitor card. Single-value options set the
        /// rectangle's level and text and recount the whole canvas. The list options (power, backup
        /// power, fans) instead add one to a tally for this rectangle, so the caller must zero the
        /// tallies before it loops.
        /// </summary>
        private void ResetBoxMonitorAlarm(UC_RectengleViewModel retcModel)
        {
            if (BoxHeader.BoxTempurature)
            {
                retcModel.TopologyAlarmLevel = retcModel.BoxTempuratureAlarm;
                retcModel.TopologyBoxContext = retcModel.BoxTempurature;
                StatisticsAlarms(GetResource("Temperatuer", "温度"));
            }
            else if (BoxHeader.BoxPowerStatus)
            {
                // A non-empty reading list is shown as one row per entry, with text from Item1 and
                // alarm from Item2, and the rectangle's own level becomes Unknown. The rectangle
                // counts as Normal when no entry's level is numerically above Normal, otherwise as
                // Warning; for example entries at Normal and Warning add one to WarnningNum. A
                // null or empty list instead shows BoxPowerContext with BoxPowerAlarm, which
                // SetBoxTopology sets to Error, and adds one to ErrorNum.
                if (retcModel.BoxPower?.Count > 0)
                {
                    retcModel.TopologyAlarmLevel = AlarmConfig.AlarmLevel.Unknown;
                    retcModel.ListContent = true;
                    retcModel.TxtContent = false;
                    retcModel.BoxContextList = new ObservableCollection<UC_BoxContext>();
                    foreach (var rc in retcModel.BoxPower)
                    {
                        retcModel.BoxContextList.Add(new UC_BoxContext
                        {
                            DataContext = new BoxContext
                            {
                                Context = rc.Item1.ToString(),
                                Alarm = rc.Item2
                            }
                        });
                    }

                    if (!retcModel.BoxPower.Exists(r => r.Item2 > AlarmConfig.AlarmLevel.Normal))
                    {
                        NormalNum++;
                    }
                    else
                    {
                        WarnningNum++;
                    }
                }
                else
                {
                    retcModel.ListContent = false;
                    retcModel.TxtContent = true;
                    retcModel.TopologyBoxContext = retcModel.BoxPowerContext;
                    retcModel.TopologyAlarmLevel = retcModel.BoxPowerAlarm;
                    ErrorNum++;
                }
                // SummaryStr is set directly rather than through StatisticsAlarms, because a
                // recount would overwrite the per-rectangle increments made above.
                SummaryStr = GetResource("Power", "供电");
            }
            else if (BoxHeader.BoxPowerBackup)
            {
                // Handled the same way as power, but using the backup readings, and
                // BoxBackPowerContext with BoxBackPowerAlarm when no readings exist.
                if (retcModel.BoxBackupPower?.Count > 0)
                {
                    retcModel.TopologyAlarmLevel = AlarmConfig.AlarmLevel.Unknown;
                    retcModel.ListContent = true;
                    retcModel.TxtContent = false;
                    retcModel.BoxContextList = new ObservableCollection<UC_BoxContext>();
                    foreach (var rc in retcModel.BoxBackupPower)
                    {
                        retcModel.BoxContextList.Add(new UC_BoxContext
                        {
                            DataContext = new BoxContext
                            {
                                Context = rc.Item1.ToString(),
                                Alarm = rc.Item2
                            }
                        });
                    }
                    if (!retcModel.BoxBackupPower.Exists(r => r.Item2 > AlarmConfig.AlarmLevel.Normal))
                    {
                        NormalNum++;
                    }
                    else
                    {
                        WarnningNum++;
                    }
                }
                else
                {
                    retcModel.ListContent = false;
                    retcModel.TxtContent = true;
                    retcModel.TopologyBoxContext = retcModel.BoxBackPowerContext;
                    retcModel.TopologyAlarmLevel = retcModel.BoxBackPowerAlarm;
                    ErrorNum++;
                }
                SummaryStr = GetResource("PowerBackup", "备份电源");
            }
            else if (BoxHeader.SmogStatus)
            {
                retcModel.TopologyAlarmLevel = retcModel.SmogAlarm;
                retcModel.TopologyBoxContext = retcModel.Smog;
                StatisticsAlarms(GetResource("Smoke", "烟雾"));

            }
            else if (BoxHeader.BoxsDoorStatus)
            {
                retcModel.TopologyAlarmLevel = retcModel.BoxDoorAlarm;
                retcModel.TopologyBoxContext = retcModel.BoxDoorStatus;
                StatisticsAlarms(GetResource("BoxsDoor", "箱门"));
            }
            else if (BoxHeader.HumidityStatus)
            {
                retcModel.TopologyAlarmLevel = retcModel.BoxHumidityAlarm;
                retcModel.TopologyBoxContext = retcModel.BoxHumidity;
                StatisticsAlarms(GetResource("Humidity", "湿度"));
            }
            else if (BoxHeader.FansStatus)
            {
                // Handled the same way as power, but using fan speeds, and FansContext with
                // FansAlarm when no speeds exist.
                if (retcModel.FanSpeed?.Count > 0)
                {
                    retcModel.TopologyAlarmLevel = AlarmConfig.AlarmLevel.Unknown;
                    retcModel.ListContent = true;
                    retcModel.TxtContent = false;
                    retcModel.BoxContextList = new ObservableCollection<UC_BoxContext>();
                    foreach (var rc in retcModel.FanSpeed)
                    {
                        retcModel.BoxContextList.Add(new UC_BoxContext
                        {
                            DataContext = new BoxContext
                            {
                                Context = rc.Item1.ToString(),
                                Alarm = rc.Item2
                            }
                        });
                    }

                    if (!retcModel.FanSpeed.Exists(r => r.Item2 > AlarmConfig.AlarmLevel.Normal))
                    {
                        NormalNum++;
                    }
                    else
                    {
                        WarnningNum++;
                    }
                }
                else
                {
                    retcModel.ListContent = false;
                    retcModel.TxtContent = true;
                    retcModel.TopologyAlarmLevel = retcModel.FansAlarm;
                    retcModel.TopologyBoxContext = retcModel.FansContext;
                    ErrorNum++;
                }
                SummaryStr = GetResource("Fans", "风扇");
            }
            else if (BoxHeader.MonitorStatus)
            {
                retcModel.TopologyAlarmLevel = retcModel.MonitorAlarm;
                retcModel.TopologyBoxContext = retcModel.MonitorWorkStatus;
                StatisticsAlarms(GetResource("MonitorCard", "监控卡")); ;
            }
        }
        /// <summary>
        /// Rescales every rectangle and its modules from their stored initial geometry, then
        /// resizes the canvas to fit.
        /// </summary>
        private void OnSliderValuesChanged(double sliderValue)
        {
            // Serialises concurrent rescale calls on this instance.
            lock (this)
            {
                // diffPort is the zoom factor: a slider value of 150 gives 1.5, so a rectangle
                // with DefaultWidth 100 and InitLeft 40 becomes 150 wide at Left 60, with its
                // right edge at 210. Scaling always starts from the initial values, so repeated
                // zooms do not compound.
                double diffPort = sliderValue / 100d;
                double x = 0;
                double y = 0;
                foreach (var oneItem in TopoList.CanvasDataList)
                {
                    UC_RectengleViewModel rctModel = oneItem.DataContext as UC_RectengleViewModel;
                    rctModel.TopoWidth = diffPort * rctModel.DefaultWidth;
                    rctModel.TopoHeight = diffPort * rctModel.DefaultHeight;
                    rctModel.Left = rctModel.InitLeft * diffPort;
                    rctModel.Top = rctModel.InitTop * diffPort;
                    // x and y keep the largest right and bottom edges seen so far; they become the
                    // canvas size, so the scroll area fits the zoomed content.
                    x = x > (rctModel.Left + rctModel.TopoWidth) ? x : (rctModel.Left + rctModel.TopoWidth);
                    y = y > (rctModel.Top + rctModel.TopoHeight) ? y : (rctModel.Top + rctModel.TopoHeight);
                    // Modules inside the rectangle are scaled by the same factor from their own
                    // initial geometry, and the module container is then resized to match the
                    // rectangle.
                    foreach (var ofModel in rctModel.ModuleRects.ModuleList)
                    {
                        UC_ModuleRectViewModel modModel = ofModel.DataContext as UC_ModuleRectViewModel;
                        modModel.RectHeight = diffPort * modModel.InitHeight;
                        modModel.RectWidth = diffPort * modModel.InitWidth;
                        modModel.RectLeft = diffPort * modModel.InitLeft;
                        modModel.RectTop = diffPort * modModel.InitTop;
                    }
                    rctModel.ModuleRects.ModHeight = rctModel.TopoHeight;
                    rctModel.ModuleRects.ModWidth = rctModel.TopoWidth;
                }
                TopoList.CanvasHeight = y;
                TopoList.CanvasWidth = x;
            }
        }
        /// <summary>
        /// Queued to the application dispatcher, so the update runs asynchronously after the event
        /// returns. With ExceptOnly set, rectangles without an alarm are hidden and skipped. Each
        /// checked option is applied in turn: it copies its reading onto the rectangle, records the
        /// choice in CurMonitorConfig and recounts. When several options are checked, the last one
        /// applied (work status) is what the rectangle ends up showing.
        /// </summary>
        private void OnReceiveCheckBoxStatusChanged(object handler, EventArgs args)
        {
            Application.Current.Dispatcher.InvokeAsync(() =>
            {
                var modelHeader = (UC_ReceveCardTopologyViewModel)handler;
                foreach (var oneModel in TopoList.CanvasDataList)
                {
                    var rect = oneModel;
                    var viewModel = rect.DataContext as UC_RectengleViewModel;
                    if (modelHeader.ExceptOnly && !viewModel.Alarmed)
                    {
                        (rect.DataContext as UC_RectengleViewModel).GridVisibility = false;
                        continue;
                    }
                    viewModel.GridVisibility = true;
                    if (modelHeader.TemperatuerStatus)
                    {
                        viewModel.RecvTempChecked = modelHeader.TemperatuerStatus;
                        // The shared config flag is written only in this branch, that is, only
                        // when the option is checked. CurMonitorConfig must therefore already be
                        // loaded.
                        CurMonitorConfig.HasRcvTempurature = modelHeader.TemperatuerStatus;
                        viewModel.TopologyAlarmLevel = viewModel.RecvTempAlarmLevel;
                        viewModel.TopologyContext = viewModel.RecvTemperature;
                        StatisticsAlarms( GetResource("Temperatuer","温度"));                           
                    }
                    if (modelHeader.ReceiveVoltageStatus)
                    {
                        viewModel.RecvVolChecked = modelHeader.ReceiveVoltageStatus;
                        CurMonitorConfig.HasRcvVoltage = modelHeader.ReceiveVoltageStatus;
                        viewModel.TopologyAlarmLevel = viewModel.RecvVoltageAlarmLevel;
                        viewModel.TopologyContext = viewModel.RecvVoltage;
                        StatisticsAlarms( GetResource("Voltage","电压"));    
                    }
                    if (modelHeader.RcvWorkStatus)
                    {
                        viewModel.RecvWorkStatusChecked = modelHeader.RcvWorkStatus;
                        CurMonitorConfig.HasRcvWorkStatus = modelHeader.RcvWorkStatus;
                        viewModel.TopologyAlarmLevel = viewModel.RecvWorkStatusAlarmLevel;
                        viewModel.TopologyContext = viewModel.RecvWorkStatus;
                        StatisticsAlarms(GetResource("WorkState","工作状态"));                           
                    }
                }
            });
        }

        /// <summary>
        /// Sets the summary label and recounts every rectangle on the canvas by its
        /// TopologyAlarmLevel. Hidden rectangles are counted too, since only the level is checked,
        /// and rectangles at Unknown or Invalid fall into no tally. Because it overwrites all three
        /// tallies, any increments made before the call are replaced.
        /// </summary>
        private void StatisticsAlarms(string summeryStr)
        {
            SummaryStr = summeryStr;
            NormalNum = TopoList.CanvasDataList.Count(r => (r.DataContext as UC_RectengleViewModel).TopologyAlarmLevel == AlarmConfig.AlarmLevel.Normal);
            WarnningNum = TopoList.CanvasDataList.Count(r => (r.DataContext as UC_RectengleViewModel).TopologyAlarmLevel == AlarmConfig.AlarmLevel.Warning);
            ErrorNum = TopoList.CanvasDataList.Count(r => (r.DataContext as UC_RectengleViewModel).TopologyAlarmLevel == AlarmConfig.AlarmLevel.Error);

        }

        /// <summary>
        /// Queued to the dispatcher. It resets the tallies, then, for each visible rectangle,
        /// applies the first checked box option in the order temperature, power, backup power,
        /// smoke, door, fans (only while humidity is unchecked), humidity, monitor card. The chosen
        /// option is recorded both in CurMonitorConfig and on the rectangle. ExceptOnly hides and
        /// skips rectangles that have no alarm.
        /// </summary>
        private void BoxHeaderCheckedChanged(object sender, EventArgs e)
        {
            Application.Current.Dispatcher.InvokeAsync(() =>
            {
                var viewModel = sender as UC_BoxTopologyViewModel;
                ErrorNum = NormalNum = WarnningNum = 0;
                foreach (var rectengl in TopoList.CanvasDataList)
                {
                    var rect = rectengl;
                    var rectModel = rect.DataContext as UC_RectengleViewModel;
                    if (viewModel.ExceptOnly && !rectModel.Alarmed)
                    {
                        rectModel.GridVisibility = false;
                        continue;
                    }
                    rectModel.GridVisibility = true;
                    // Which option applies is read from BoxHeader, while the values recorded come
                    // from the sender; the two are the same object when the event comes from the
                    // lazily created header.
                    if (BoxHeader.BoxTempurature)
                    {
                        rectModel.TxtContent = true;
                        rectModel.ListContent = false;
                        rectModel.TopologyAlarmLevel = rectModel.BoxTempuratureAlarm;
                        CurMonitorConfig.HasBoxTempurature = viewModel.BoxTempurature;
                        rectModel.IsBoxTempuratureChecked = viewModel.BoxTempurature;
                        rectModel.TopologyBoxContext = rectModel.BoxTempurature.ToString();
                        StatisticsAlarms(GetResource("Temperatuer", "温度"));
                    }
                    else if (BoxHeader.BoxPowerStatus)
                    {
                        rectModel.TxtContent = false;
                        rectModel.ListContent = true;
                        rectModel.TopologyAlarmLevel = AlarmConfig.AlarmLevel.Unknown;
                        rectModel.BoxPowerChecked = viewModel.BoxPowerStatus;
                        CurMonitorConfig.HasBoxPower = viewModel.BoxPowerStatus;
                        rectModel.BoxContextList = new ObservableCollection<UC_BoxContext>();
                        // Only null is tested here. An empty but non-null list therefore produces
                        // an empty row list and, because Exists finds no entry above Normal, adds
                        // one to NormalNum.
                        if (rectModel.BoxPower != null)
                        {
                            foreach (var rc in rectModel.BoxPower)
                            {
                                rectModel.BoxContextList.Add(new UC_BoxContext
                                {
                                    DataContext = new BoxContext
                                    {
                                        Context = rc.Item1.ToString(),
                                        Alarm = rc.Item2
                                    }
                                });
                            }

                            if (!rectModel.BoxPower.Exists(r => r.Item2 > AlarmConfig.AlarmLevel.Normal))
                            {
                                NormalNum++;
                            }
                            else
                            {
                                WarnningNum++;
                            }
                        }
                        else
                        {
                            rectModel.ListContent = false;
                            rectModel.TxtContent = true;
                            rectModel.TopologyBoxContext = rectModel.BoxPowerContext;
                            rectModel.TopologyAlarmLevel = rectModel.BoxPowerAlarm;
                            ErrorNum++;
                        }
                        SummaryStr = GetResource("Power", "供电");
                    }
                    else if (BoxHeader.BoxPowerBackup)
                    {
                        rectModel.TxtContent = false;
                        rectModel.ListContent = true;
                        rectModel.TopologyAlarmLevel = AlarmConfig.AlarmLevel.Unknown;
                        rectModel.BoxBackPowerChecked = viewModel.BoxPowerBackup;
                        CurMonitorConfig.HasBoxBackupPower = viewModel.BoxPowerBackup;
                        rectModel.BoxContextList = new ObservableCollection<UC_BoxContext>();
                        // Unlike the power branch, this tests Count > 0, so an empty list falls
                        // through to the text display and adds one to ErrorNum.
                        if (rectModel.BoxBackupPower?.Count > 0)
                        {
                            foreach (var rc in rectModel.BoxBackupPower)
                            {
                                rectModel.BoxContextList.Add(new UC_BoxContext
                                {
                                    DataContext = new BoxContext
                                    {
                                        Context = rc.Item1.ToString(),
                                        Alarm = rc.Item2
                                    }
                                });
                            }

                            if (!rectModel.BoxBackupPower.Exists(r => r.Item2 > AlarmConfig.AlarmLevel.Normal))
                            {
                                NormalNum++;
                            }
                            else
                            {
                                WarnningNum++;
                            }
                        }
                        else
                        {
                            rectModel.ListContent = false;
                            rectModel.TxtContent = true;
                            rectModel.TopologyBoxContext = rectModel.BoxBackPowerContext;
                            rectModel.TopologyAlarmLevel = rectModel.BoxBackPowerAlarm;
                            ErrorNum++;
                        }
                        SummaryStr = GetResource("PowerBackup", "备份电源");
                    }
                    else if (BoxHeader.SmogStatus)
                    {
                        rectModel.TxtContent = true;
                        rectModel.ListContent = false;
                        rectModel.SmogChecked = viewModel.SmogStatus;
                        CurMonitorConfig.HasSmoke = viewModel.SmogStatus;
                        rectModel.TopologyAlarmLevel = rectModel.SmogAlarm;
                        rectModel.TopologyBoxContext = rectModel.Smog;
                        StatisticsAlarms(GetResource("Smoke", "烟雾"));

                    }
                    else if (BoxHeader.BoxsDoorStatus)
                    {
                        rectModel.TxtContent = true;
                        rectModel.ListContent = false;
                        rectModel.BoxDoorChecked = viewModel.BoxsDoorStatus;
                        CurMonitorConfig.HasBoxDoorStatus = viewModel.BoxsDoorStatus;
                        rectModel.TopologyAlarmLevel = rectModel.BoxDoorAlarm;
                        rectModel.TopologyBoxContext = rectModel.BoxDoorStatus;
                        StatisticsAlarms(GetResource("BoxsDoor", "箱门"));
                    }
                    else if (BoxHeader.FansStatus && !BoxHeader.HumidityStatus)
                    {
                        rectModel.TxtContent = false;
                        rectModel.ListContent = true;
                        rectModel.FansChecked = viewModel.FansStatus;
                        CurMonitorConfig.HasBoxFanSpeed = viewModel.FansStatus;
                        rectModel.TopologyAlarmLevel = AlarmConfig.AlarmLevel.Unknown;
                        rectModel.BoxContextList = new ObservableCollection<UC_BoxContext>();
                        if (rectModel.FanSpeed?.Count > 0)
                        {
                            foreach (var rc in rectModel.FanSpeed)
                            {
                                rectModel.BoxContextList.Add(new UC_BoxContext
                                {
                                    DataContext = new BoxContext
                                    {
                                        Context = rc.Item1.ToString(),
                                        Alarm = rc.Item2
                                    }
                                });
                            }
                            if (!rectModel.FanSpeed.Exists(r => r.Item2 > AlarmConfig.AlarmLevel.Normal))
                            {
                                NormalNum++;
                            }
                            else
                            {
                                WarnningNum++;
                            }
                        }
                        else
                        {
                            rectModel.ListContent = false;
                            rectModel.TxtContent = true;
                            rectModel.TopologyAlarmLevel = rectModel.FansAlarm;
                            rectModel.TopologyBoxContext = rectModel.FansContext;
                            ErrorNum++;
                        }
                        SummaryStr = GetResource("Fans", "风扇");
                    }
                    else if (BoxHeader.HumidityStatus)
                    {
                        rectModel.TxtContent = true;
                        rectModel.ListContent = false;
                        rectModel.BoxHumidityChecked = viewModel.HumidityStatus;
                        CurMonitorConfig.HasBoxHumidity = viewModel.HumidityStatus;
                        rectModel.TopologyAlarmLevel = rectModel.BoxHumidityAlarm;
                        rectModel.TopologyBoxContext = rectModel.BoxHumidity;
                        StatisticsAlarms(GetResource("Humidity","湿度"));
                    }
                    else if (BoxHeader.MonitorStatus)
                    {
                        rectModel.TxtContent = true;
                        rectModel.ListContent = false;
                        rectModel.MonitorChecked = viewModel.MonitorStatus;
                        CurMonitorConfig.HasMonitorCard =viewModel.MonitorStatus;
                        rectModel.TopologyAlarmLevel = rectModel.MonitorAlarm;
                        rectModel.TopologyBoxContext = rectModel.MonitorWorkStatus;
                        StatisticsAlarms( GetResource("MonitorCard", "监控卡"));
                    }

                }
            });
        }


        /// <summary>
        /// Resets the tallies, hides non-alarmed rectangles when ExceptOnly is set, and applies the
        /// first checked module option to the rest. Each visible rectangle's update is queued as
        /// its own dispatcher operation, so those updates run after this loop finishes, and the
        /// tallies grow as they run. For smart modules each rectangle adds one tally: Error when it
        /// has no modules, Warning when any module's level is above Normal, otherwise Normal.
        /// </summary>
        private void OnModuleHeaderCheckedChanged(object sender, EventArgs e)
        {
            Application.Current.Dispatcher.InvokeAsync(() =>
            {
                NormalNum = WarnningNum = ErrorNum = 0;
                UC_ModelTopologyViewModel modelHeader = sender as UC_ModelTopologyViewModel;
                foreach (var oneItem in TopoList.CanvasDataList)
                {
                    var rect = oneItem;
                    var rectModel = rect.DataContext as UC_RectengleViewModel;
                    if (modelHeader.ExceptOnly && !rectModel.Alarmed)
                    {
                        rectModel.GridVisibility = false;
                        continue;
                    }
                    rectModel.GridVisibility = true;
                    if (ModuleHeader.ModuleVoltageStatus)
                    {
                        // rectModel is declared inside the loop, so each queued operation keeps
                        // its own rectangle.
                        Application.Current.Dispatcher.InvokeAsync(() =>
                        {
                            if (ModuleHeader.UCModelType == UC_ModelTopologyViewModel.ModelType.SmartModel)
                            {
                                foreach (var oneModel in rectModel.ModuleRects.ModuleList)
                                {
                                    var modRect = oneModel.DataContext as UC_ModuleRectViewModel;
                                    modRect.VoltageVisible = true;
                                    modRect.TempuratureVisible = false;
                                    modRect.WorkTimeVisible = false;
                                    modRect.ModWindingVisible = false;
                                    modRect.LamptStatusVisible = false;
                                    modRect.ModAlarmLevel = modRect.ModVoltageAlarm;
                                }
                                rectModel.MonitorCardToolTip = false;
                                rectModel.IsNotMonitorCardToolTip = true;
                                rectModel.TopologyAlarmLevel = AlarmConfig.AlarmLevel.Unknown;
                                if (rectModel.ModuleRects.ModuleList.Count == 0)
                                {
                                    ErrorNum++;
                                }
                                else
                                {
                                    // Example: modules at Normal, Normal, Warning give a count of
                                    // 1, so this rectangle adds one to WarnningNum, while three
                                    // Normal modules add one to NormalNum instead.
                                    var warnningCount = rectModel.ModuleRects.ModuleList.Count(r => (r.DataContext as UC_ModuleRectViewModel).ModAlarmLevel > AlarmConfig.AlarmLevel.Normal);
                                    if (warnningCount > 0)
                                    {
                                        WarnningNum++;
                                    }
                                    else
                                    {
                                        NormalNum++;
                                    }
                                }
                            }
                            else if (ModuleHeader.UCModelType == UC_ModelTopologyViewModel.ModelType.MonitorCard)
                            {
                                // Monitor-card screens have no per-module voltage, so the
                                // rectangle is marked Invalid and no tally changes.
                                rectModel.TopologyAlarmLevel = AlarmConfig.AlarmLevel.Invalid;
                            }
                        });
                        // Set outside the queued operation, unlike the other module options, which
                        // set SummaryStr from inside theirs.
                        SummaryStr = GetResource("Module","模组") +GetResource("Voltage","电压");
                    }
                    else if (ModuleHeader.ModuleTemperatuerStatus)
                    {
                        Application.Current.Dispatcher.InvokeAsync(() =>
                        {
                            if (ModuleHeader.UCModelType == UC_ModelTopologyViewModel.ModelType.SmartModel)
                            {
                                foreach (var oneModel in rectModel.ModuleRects.ModuleList)
                                {
                                    var modRect = oneModel.DataContext as UC_ModuleRectViewModel;
                                    modRect.VoltageVisible = false;
                                    modRect.TempuratureVisible = true;
                                    modRect.WorkTimeVisible = false;
                                    modRect.ModWindingVisible = false;
                                    modRect.LamptStatusVisible = false;
                                    modRect.ModAlarmLevel = modRect.ModTempAlarm;
                                }
                                rectModel.MonitorCardToolTip = false;
                                rectModel.IsNotMonitorCardToolTip = true;
                                rectModel.TopologyAlarmLevel = AlarmConfig.AlarmLevel.Unknown;
                                if (rectModel.ModuleRects.ModuleList.Count == 0)
                                {
                                    ErrorNum++;
                                }
                                else
                                {
                                    var warnningCount = rectModel.ModuleRects.ModuleList.Count(r => (r.DataContext as UC_ModuleRectViewModel).ModAlarmLevel > AlarmConfig.AlarmLevel.Normal);
                                    if (warnningCount > 0)
                                    {
                                        WarnningNum++;
                                    }
                                    else
                                    {
                                        NormalNum++;
                                    }
                                }
                            }
                            else if (ModuleHeader.UCModelType == UC_ModelTopologyViewModel.ModelType.MonitorCard)
                            {
                                rectModel.TopologyAlarmLevel = AlarmConfig.AlarmLevel.Invalid;
                            }
                            SummaryStr = GetResource("Module", "模组") + GetResource("Temperatuer", "温度");

                        });
                    }
                    else if (ModuleHeader.ModWorkTime)
                    {
                        Application.Current.Dispatcher.InvokeAsync(() =>
                        {
                            if (ModuleHeader.UCModelType == UC_ModelTopologyViewModel.ModelType.SmartModel)
                            {
                                foreach(var oneModel in rectModel.ModuleRects.ModuleList)
                                {
                                    var modRect = oneModel.DataContext as UC_ModuleRectViewModel;
                                    modRect.VoltageVisible = false;
                                    modRect.TempuratureVisible = false;
                                    modRect.WorkTimeVisible = true;
                                    modRect.ModWindingVisible = false;
                                    modRect.LamptStatusVisible = false;
                                    // Work time carries no alarm, so every module is Invalid and
                                    // this option adds nothing to the tallies, which stay at the
                                    // zero set above.
                                    modRect.ModAlarmLevel = AlarmConfig.AlarmLevel.Invalid;
                                }
                                rectModel.MonitorCardToolTip = false;
                                rectModel.IsNotMonitorCardToolTip = true;
                                rectModel.TopologyAlarmLevel = AlarmConfig.AlarmLevel.Unknown;
                            }
                            else if(ModuleHeader.UCModelType == UC_ModelTopologyViewModel.ModelType.MonitorCard)
                            {
                                rectModel.TopologyAlarmLevel = AlarmConfig.AlarmLevel.Invalid;
                            }
                            SummaryStr = GetResource("ModWorkTime","工作时间");
                        });
                    }
                    else if (ModuleHeader.FlexibleCableStatus)
                    {
                        Application.Current.Dispatcher.InvokeAsync(() =>
                        {
                            if (ModuleHeader.UCModelType == UC_ModelTopologyViewModel.ModelType.SmartModel)
                            {
                                foreach (var oneModel in rectModel.ModuleRects.ModuleList)
                                {
                                    var modRect = oneModel.DataContext as UC_ModuleRectViewModel;
                                    modRect.VoltageVisible = false;
                                    modRect.TempuratureVisible = false;
                                    modRect.WorkTimeVisible = false;
                                    modRect.ModWindingVisible = true;
                                    modRect.LamptStatusVisible = false;
                                    modRect.ModAlarmLevel = modRect.ModWindingAlarm;
                                }
                                rectModel.MonitorCardToolTip = false;
                                rectModel.IsNotMonitorCardToolTip = true;
                                rectModel.TopologyAlarmLevel = AlarmConfig.AlarmLevel.Unknown;

                                if (rectModel.ModuleRects.ModuleList.Count == 0)
                                {
                                    ErrorNum++;
                                }
                                else
                                {
                                    var warnningCount = rectModel.ModuleRects.ModuleList.Count(r => (r.DataContext as UC_ModuleRectViewModel).ModAlarmLevel > AlarmConfig.AlarmLevel.Normal);
                                    if (warnningCount > 0)
                                    {
                                        WarnningNum++;
                                    }
                                    else
                                    {
                                        NormalNum++;
                                    }
                                }
                                SummaryStr = GetResource("FlexibleCable", "排线");
                            }
                            else if (ModuleHeader.UCModelType == UC_ModelTopologyViewModel.ModelType.MonitorCard)
                            {
                                // A monitor-card screen has one flat-cable level per rectangle. It
                                // is converted to display text, and the tallies come from a full
                                // recount rather than from increments.
                                rectModel.TopologyAlarmLevel = rectModel.FlatCableAlarmLevel;
                                rectModel.ModelTopologyContext = Monitor.View.DataConvert.DeviceWorkStateTypeExtend.ConvertModWindingTostring(rectModel.FlatCableAlarmLevel);
                                rectModel.MonitorCardToolTip = true;
                                rectModel.IsNotMonitorCardToolTip = false;
                                StatisticsAlarms(GetResource("FlexibleCable","排线"));
                            }
                        });
                    }
                    else if (ModuleHeader.LamptStatus)
                    {
                        Application.Current.Dispatcher.InvokeAsync(() =>
                        {
                            if (ModuleHeader.UCModelType == UC_ModelTopologyViewModel.ModelType.SmartModel)
                            {
                                foreach (var oneModel in rectModel.ModuleRects.ModuleList)
                                {
                                    var modRect = oneModel.DataContext as UC_ModuleRectViewModel;
                                    modRect.VoltageVisible = false;
                                    modRect.TempuratureVisible = false;
                                    modRect.WorkTimeVisible = false;
                                    modRect.ModWindingVisible = false;
                                    modRect.LamptStatusVisible = true;
                                    modRect.ModAlarmLevel = modRect.LamptStatusAlarm;
                                }
                                rectModel.MonitorCardToolTip = false;
                                rectModel.IsNotMonitorCardToolTip = true;
                                rectModel.TopologyAlarmLevel = AlarmConfig.AlarmLevel.Unknown;
                                if (rectModel.ModuleRects.ModuleList.Count == 0)
                                {
                                    ErrorNum++;
                                }
                                else
                                {
                                    var warnningCount = rectModel.ModuleRects.ModuleList.Count(r => (r.DataContext as UC_ModuleRectViewModel).ModAlarmLevel > AlarmConfig.AlarmLevel.Normal);
                                    if (warnningCount > 0)
                                    {
                                        WarnningNum++;
                                    }
                                    else
                                    {
                                        NormalNum++;
                                    }
                                }
                                SummaryStr = GetResource("DeadLamp","死灯");
                            }
                            else if (ModuleHeader.UCModelType == UC_ModelTopologyViewModel.ModelType.MonitorCard)
                            {
                                // As with flat cable on a monitor card: the rectangle shows its
                                // lamp-bead text at the lamp-status level, and the canvas is
                                // recounted.
                                rectModel.TopologyAlarmLevel = rectModel.LamptStatusAlarm;
                                rectModel.ModelTopologyContext = rectModel.LampBead;
                                rectModel.MonitorCardToolTip = true;
                                rectModel.IsNotMonitorCardToolTip = false;
                                StatisticsAlarms(GetResource("DeadLamp","死灯"));
                            }
                            else 
                            {
                                // Reached for ModelType.None, to which InitHeaderCheckbox gives
                                // lamp status; the rectangle shows no alarm level.
                                rectModel.TopologyAlarmLevel = AlarmConfig.AlarmLevel.Unknown;
                            }
                        });
                    }
                }
            });
        }

        /// <summary>
        /// Loaded by InitHeaderCheckbox and updated by the checkbox handlers, which write the Has*
        /// flag of each option as it is applied.
        /// </summary>
        public MonitorConfig CurMonitorConfig { get; set; }

        /// <summary>
        /// Entry point for showing a screen. All of the work is queued to the UI dispatcher and
        /// runs after this call returns. InitEvent comes first so service updates for the new
        /// screen are caught. InitHeaderCheckbox precedes the draws because SetBoxTopology and
        /// SetReceiveCardTopology read the header flags, and DrawTopology must precede
        /// DrawRcvCardList because receiving-card data is matched to the rectangles it creates.
        /// </summary>
        public void UpdateScreenAddress(ScreenAddress screenAddr)
        {
            Application.Current.Dispatcher.InvokeAsync(() =>
            {
                CurScreenInfo = screenAddr;
                // Kept disabled until DrawTopology has drawn rectangles for the new screen.
                SliderEnable = false;
                InitEvent();
                BoxHeadVisibility = true;
                // Resets the zoom. If the previous screen was zoomed, this rescales its old
                // rectangles; DrawTopology then replaces them at 100.
                SliderValue = 100;
                // 3.更新屏幕亮度
                UpdateScreenInfo(screenAddr);

                //4.初始化头部样式
                InitHeaderCheckbox(screenAddr);
                // 1.绘制发送卡
                var sndCardList = convert.GetSendingCardList(screenAddr);
                // DrawSndCardList posts its own work to the dispatcher, so the sending-card list
                // fills in only after this queued operation has finished.
                DrawSndCardList(sndCardList);

                // 2.绘制拓扑
                var topology = convert.GetTopologyRects(screenAddr);
                DrawTopology(topology);

                //3.绘制接收卡
                var rcvCards = convert.GetReceiveCardList(screenAddr);
                convert.AddReceiveCardModelInfo(screenAddr, rcvCards);
                DrawRcvCardList(rcvCards);
                //5.箱体状态
                BoxHeadVisibility = false;
                ReceiveHeadVisibility = true;

                // Ends in the receiving-card view, which applies the first checked receiving
                // option to every rectangle. The StatisticsAlarms call after it then relabels the
                // summary as work state and recounts, replacing whatever label the view switch
                // chose.
                LeftButtonClick("_ReceivingCard");
                StatisticsAlarms(GetResource("WorkState","工作状态"));
            });
        }
        /// <summary>
        /// Redraws the current screen when the service reports freshly read screens. It installs a
        /// dispatcher synchronisation context on the calling thread and posts to it, and the posted
        /// callback then queues the drawing with InvokeAsync, so the work reaches the UI thread in
        /// two asynchronous hops. Unlike UpdateScreenAddress, it does not change CurScreenInfo,
        /// re-hook events or disable the slider.
        /// </summary>
        private void DrawScreenTopology(ScreenAddress screenAddr)
        {
            SynchronizationContext origContext = new DispatcherSynchronizationContext(Application.Current.Dispatcher);
            SynchronizationContext.SetSynchronizationContext(origContext);
            SynchronizationContext.Current.Post(pl =>
            {
                // The catch covers the InvokeAsync call that schedules the drawing; the queued
                // drawing itself runs later, outside this try.
                try {
                    Application.Current.Dispatcher.InvokeAsync(() =>
                    {
                        BoxHeadVisibility = true;
                        SliderValue = 100;
                        // 1.更新屏幕亮度
                        UpdateScreenInfo(screenAddr);

                        //2.初始化头部样式
                        InitHeaderCheckbox(screenAddr);
                        // 3.绘制发送卡
                        var sndCardList = convert.GetSendingCardList(screenAddr);
                        DrawSndCardList(sndCardList);

                        // 4.绘制拓扑
                        var topology = convert.GetTopologyRects(screenAddr);
                        DrawTopology(topology);

                        //5.绘制接收卡
                        var rcvCards = convert.GetReceiveCardList(screenAddr);
                        convert.AddReceiveCardModelInfo(screenAddr, rcvCards);
                        DrawRcvCardList(rcvCards);
                        //6.状态刷新
                        BoxHeadVisibility = false;
                        ReceiveHeadVisibility = true;

                        LeftButtonClick("_ReceivingCard");
                        StatisticsAlarms(GetResource("WorkState","工作状态"));
                    });
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }, null);
        }
        /// <summary>
        /// Formats both brightness readings as value/255 followed by a one-decimal percentage. For
        /// example, 128 gives "128/255   50.2%" since 128 × 100 / 255 ≈ 50.196. A null reading
        /// makes the lifted &gt;= comparison false, as does a negative value, and the Unknown
        /// application resource is shown instead.
        /// </summary>
        private void UpdateScreenInfo(ScreenAddress screenAddr)
        {
            var system_screenBrightness = monitorDBManagerService.GetSystemScreenBrightness(screenAddr);
            if (system_screenBrightness?.BrightnessValue >= 0)
            {
                ScreenBrightnessValue = $"{system_screenBrightness.BrightnessValue}/{MaxBrightness}   {(system_screenBrightness.BrightnessValue * 100f / MaxBrightness):F1}%";
            }
            else
            {
                ScreenBrightnessValue = (string)Application.Current.Resources["Unknown"];
            }

            var system_envBrightness = monitorDBManagerService.GetSystemScreenEnvironmentBrightness(screenAddr);
            if (system_envBrightness?.Brightness >= 0)
            {
                EnvirBrightnessValue = $"{system_envBrightness.Brightness}/{MaxBrightness}   {(system_envBrightness.Brightness * 100f / MaxBrightness):F1}%";
            }
            else
            {
                EnvirBrightnessValue = (string)Application.Current.Resources["Unknown"];
            }
        }

        /// <summary>
        /// The screen this panel shows. Every service event handler compares against it and ignores
        /// events for other screens.
        /// </summary>
        public ScreenAddress CurScreenInfo { get; set; }

        /// <summary>
        /// 智能模组信息
        /// </summary>
        public List<TopologySmartModel> SmartModes { get; private set; }

        /// <summary>
        /// Loads the monitor config, reusing the cached one when its MainScreen already equals the
        /// screen's Com, and copies its Has* flags into the headers. Each box option is made
        /// visible and checked exactly when the config enables it. When no config is found, the
        /// method returns without touching the headers.
        /// </summary>
        private void InitHeaderCheckbox(ScreenAddress screenAddr)
        {
            if (CurMonitorConfig?.MainScreen != screenAddr.Com)
            {
                CurMonitorConfig = configConvert.GetMonitorConfig(screenAddr);
            }
            if (CurMonitorConfig == null)
            {
                return;
            }
            AlarmLevels = CurMonitorConfig.AlarmLevel;
            // Adds Invalid to the configured alarm levels when it is missing, so the list includes
            // it after this method.
            if (!AlarmLevels.Contains(AlarmConfig.AlarmLevel.Invalid))
            {
                AlarmLevels.Add(AlarmConfig.AlarmLevel.Invalid);
            }

            BoxHeader.BoxTempuretureVisible = CurMonitorConfig.HasBoxTempurature;
            BoxHeader.BoxTempurature = CurMonitorConfig.HasBoxTempurature;
            BoxHeader.MonitorVisible = CurMonitorConfig.HasMonitorCard;
            BoxHeader.MonitorStatus = CurMonitorConfig.HasMonitorCard;
            BoxHeader.FanVisible = CurMonitorConfig.HasBoxFanSpeed;
            BoxHeader.FansStatus = CurMonitorConfig.HasBoxFanSpeed;
            BoxHeader.HumidityVisible = CurMonitorConfig.HasBoxHumidity;
            BoxHeader.HumidityStatus = CurMonitorConfig.HasBoxHumidity;
            BoxHeader.BoxDoorVisible = CurMonitorConfig.HasBoxDoorStatus;
            BoxHeader.BoxsDoorStatus = CurMonitorConfig.HasBoxDoorStatus;
            BoxHeader.SmokeVisible = CurMonitorConfig.HasSmoke;
            BoxHeader.SmogStatus = CurMonitorConfig.HasSmoke;
            BoxHeader.BoxPowerBackupVisible = CurMonitorConfig.HasBoxBackupPower;
            BoxHeader.BoxPowerBackup = CurMonitorConfig.HasBoxBackupPower;
            BoxHeader.BoxPowerVisible = CurMonitorConfig.HasBoxPower;
            BoxHeader.BoxPowerStatus = CurMonitorConfig.HasBoxPower;
            if (CurMonitorConfig.HasBoxDoorStatus || CurMonitorConfig.HasBoxTempurature || CurMonitorConfig.HasBoxPower ||
                CurMonitorConfig.HasBoxBackupPower || CurMonitorConfig.HasSmoke || CurMonitorConfig.HasBoxHumidity ||
                CurMonitorConfig.HasBoxFanSpeed || CurMonitorConfig.HasMonitorCard)
            {
                BoxConfiged = true;
            }
            else
            {
                BoxConfiged = false;
            }

            ReceiveHeader.ShowBackupVisiable = CurMonitorConfig.HasBackupRcvCard;
            ReceiveHeader.ReceiveVoltageStatus = CurMonitorConfig.HasRcvVoltage;
            ReceiveHeader.TemperatuerStatus = CurMonitorConfig.HasRcvTempurature;
            ReceiveHeader.RcvWorkStatus = CurMonitorConfig.HasRcvWorkStatus;
            // The module header has three modes. A monitor card takes precedence and checks flat
            // cable when configured, otherwise lamp status. Smart modules copy each configured
            // option, and with neither every option is hidden and lamp status is checked.
            if (CurMonitorConfig.HasMonitorCard)
            {
                ModuleHeader.UCModelType = UC_ModelTopologyViewModel.ModelType.MonitorCard;
                ModuleHeader.ModuleVoltageStatusVisible = false;
                ModuleHeader.FlexibleCableStatusVisible = CurMonitorConfig.HasModWinding;
                ModuleHeader.ModuleTemperatuerStatusVisible = false;
                ModuleHeader.ModWorkTimeVisible = false;
                if (CurMonitorConfig.HasModWinding)
                {
                    ModuleHeader.FlexibleCableStatus = true;
                }
                else
                {
                    ModuleHeader.LamptStatus = true;
                }
            }
            else if (CurMonitorConfig.HasModule)
            {
                ModuleHeader.UCModelType = UC_ModelTopologyViewModel.ModelType.SmartModel;
                ModuleHeader.ModWorkTimeVisible = CurMonitorConfig.HasModWorkTime;
                ModuleHeader.FlexibleCableStatusVisible = CurMonitorConfig.HasModWinding;
                ModuleHeader.FlexibleCableStatus = CurMonitorConfig.HasModWinding;
                ModuleHeader.ModuleVoltageStatusVisible = CurMonitorConfig.HasModVoltage;
                ModuleHeader.ModuleVoltageStatus = CurMonitorConfig.HasModVoltage;
                ModuleHeader.ModuleTemperatuerStatusVisible = CurMonitorConfig.HasModTempurature;
                ModuleHeader.ModuleTemperatuerStatus = CurMonitorConfig.HasModTempurature;
            }
            else
            {
                ModuleHeader.UCModelType = UC_ModelTopologyViewModel.ModelType.None;
                ModuleHeader.ModuleVoltageStatusVisible = false;
                ModuleHeader.ModuleTemperatuerStatusVisible = false;
                ModuleHeader.ModWorkTimeVisible = false;
                ModuleHeader.FlexibleCableStatusVisible = false;
                ModuleHeader.LamptStatus = true;
            }
            NetWorkHeader.ErrorRateStatus = CurMonitorConfig.HasRcvErrorRate;

        }

        /// <summary>
        /// Copies each receiving card's data into the rectangle with the same Com, ConnectIndex,
        /// PortIndex and SenderIndex, so DrawTopology must have filled the canvas first.
        /// Dispatcher.CurrentDispatcher.Invoke runs synchronously when called on the UI thread, as
        /// it is from UpdateScreenAddress. DoEvents after each card lets queued rendering and input
        /// run. An exception for one card is logged and the loop moves on to the next.
        /// </summary>
        private void DrawRcvCardList(List<TopologyRcvCard> rcvCards)
        {
            Console.WriteLine("开始绘制接收卡！");
            if (rcvCards == null)
                return;
            foreach (var item in rcvCards)
            {
                try
                {
                    Dispatcher.CurrentDispatcher.Invoke(() =>
                    {
                        // FirstOrDefault yields null when no rectangle has these four keys;
                        // InitRectengleViewModel handles that case.
                        var rctViewModel = TopoList.CanvasDataList.FirstOrDefault(r => (r.DataContext as UC_RectengleViewModel).Com == item.Com &&
                        (r.DataContext as UC_RectengleViewModel).ConnectIndex == item.ConnectIndex &&
                        (r.DataContext as UC_RectengleViewModel).PortIndex == item.PortIndex &&
                        (r.DataContext as UC_RectengleViewModel).SenderIndex == item.SenderIndex);
                        InitRectengleViewModel(item, rctViewModel);
                    });
                    DoEvents();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Rebuilds the sending-card list. The work is queued to a pool thread, which installs a
        /// dispatcher synchronisation context and posts back to the UI thread, so the list is
        /// rebuilt asynchronously after this method returns; the list view model is only created
        /// there. Each card gets its position in the input list as SenderIndex, plus status images
        /// picked by alarm level from the view model's resource tables. An exception stops the
        /// loop, leaving the cards added so far.
        /// </summary>
        private  void DrawSndCardList(List<TopologySdrCard> sdrCards)
        {
            Console.WriteLine("开始绘制发送卡！");
            if (sdrCards == null)
                return;
            ThreadPool.QueueUserWorkItem(a =>
            {
                SynchronizationContext origContext = new DispatcherSynchronizationContext(Application.Current.Dispatcher);
                SynchronizationContext.SetSynchronizationContext(origContext);
                SynchronizationContext.Current.Post(pl =>
                {
                    try
                    {
                        if (SendingCardList == null)
                        {
                            SendingCardList = new UC_SendingCardListViewModel();
                        }
                        // Cleared first so that a redraw replaces the list instead of extending
                        // it.
                        SendingCardList.SendingCard.Clear();
                        for (int i = 0; i < sdrCards.Count; i++)
                        {
                            UC_SendingCard sender=new UC_SendingCard();
                            (sender.DataContext as UC_SendingCardViewModel).MainDevice = sdrCards[i].Name;
                            (sender.DataContext as UC_SendingCardViewModel).MainConn = sdrCards[i].Com;
                            (sender.DataContext as UC_SendingCardViewModel).MainVoltageImage = UC_SendingCardViewModel.VoltageResources[sdrCards[i].MainVoltageAlarm];
                            (sender.DataContext as UC_SendingCardViewModel).MainDVIImage = UC_SendingCardViewModel.DVIResources[sdrCards[i].MainDVIAlarm];
                            (sender.DataContext as UC_SendingCardViewModel).MainNetImage = UC_SendingCardViewModel.NetResources[sdrCards[i].MainNetAlarm];
                            (sender.DataContext as UC_SendingCardViewModel).IsSelfBackup = sdrCards[i].IsSelfRude;
                            (sender.DataContext as UC_SendingCardViewModel).ShowBackup = sdrCards[i].HasBackup;
                            (sender.DataContext as UC_SendingCardViewModel).SenderIndex = i;
                            // The backup connection, device name and images are filled in only for
                            // cards that have a backup; other cards keep their defaults.
                            if (sdrCards[i].HasBackup)
                            {
                                (sender.DataContext as UC_SendingCardViewModel).BackupConn = sdrCards[i].BackUpCom;
                                (sender.DataContext as UC_SendingCardViewModel).BackupDevice = sdrCards[i].SenderRudeInfos;
                                (sender.DataContext as UC_SendingCardViewModel).BackupVoltageImage = UC_SendingCardViewModel.VoltageResources[sdrCards[i].BackupVoltageAlarm];
                                (sender.DataContext as UC_SendingCardViewModel).BackupDVIImage = UC_SendingCardViewModel.DVIResources[sdrCards[i].BackupDVIAlarm];
                                (sender.DataContext as UC_SendingCardViewModel).BackupNetImage = UC_SendingCardViewModel.NetResources[sdrCards[i].BackupNetAlarm];
                            }
                            SendingCardList.SendingCard.Add(sender);
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }, null);
            });
        }     
        /// <summary>
        /// Static, so all panels share one pool of rectangle controls. DrawTopology returns the old
        /// controls to it and takes new ones from it.
        /// </summary>
        private static UC_RectangleCache _cache = new UC_RectangleCache();
        /// <summary>
        /// Replaces the canvas contents with one rectangle per topology entry. Raw coordinates are
        /// scaled by 100/128, so an entry at X 256 with Width 64 gets Left 200 and a width of 50;
        /// these become the initial values the slider scales from. Every rectangle starts visible,
        /// in the receiving-card view, at Normal, and the canvas is sized to the furthest right and
        /// bottom edges. An empty list leaves an empty canvas and the slider disabled.
        /// </summary>
        private void DrawTopology(List<TopologyRect> topologies)
        {
            Console.WriteLine("开始绘制拓扑！");
            if (TopoList != null)
            {
                // The old controls go back to the cache before the collection is cleared, so the
                // next GetUC_RectangleAndSetUsed can hand them out again.
                _cache.SetUC_RectangleUnUsed(TopoList.CanvasDataList?.ToList());
                TopoList.CanvasDataList.Clear();
            }
            else
            {
                TopoList = new UC_TopologyCanvasViewModel();
                TopoList.CanvasDataList = new ObservableCollection<UC_Rectangle>();
            }
            if (topologies.Count > 0)
            {
                double Canvas_firstX = 128;
                double x = 0d;
                double y = 0d;
                int i = 0;
                foreach (var item in topologies)
                {
                    i++;
                    // The control may be reused from the shared cache, so its identity, position
                    // and size are all set again below.
                    var cell = _cache.GetUC_RectangleAndSetUsed();
                    var ucModel = cell.DataContext as UC_RectengleViewModel;
                    ucModel.CurrentScreenAddress = CurScreenInfo;
                    ucModel.ConnectIndex = item.ConnectIndex;
                    ucModel.PortIndex = item.PortIndex;
                    ucModel.Com = item.Com;
                    ucModel.SenderIndex = item.SenderIndex;
                    // LeftPos, TopPos, Width and Height keep the raw, unscaled values.
                    ucModel.LeftPos = item.X;
                    ucModel.TopPos = item.Y;
                    ucModel.Width = item.Width;
                    ucModel.Height = item.Height;
                    // Left/Top and InitLeft/InitTop start out equal; the Init values stay fixed as
                    // the base for zooming.
                    ucModel.Left = ucModel.InitLeft = item.X * 100d / Canvas_firstX;
                    ucModel.Top = ucModel.InitTop = item.Y * 100d / Canvas_firstX;
                    ucModel.DefaultWidth = item.Width * 100d / Canvas_firstX;
                    ucModel.TopoWidth = item.Width * 100d / Canvas_firstX;
                    ucModel.DefaultHeight = item.Height * 100d / Canvas_firstX;
                    ucModel.TopoHeight = item.Height * 100d / Canvas_firstX;
                    x = x > (ucModel.Left + ucModel.TopoWidth) ? x : (ucModel.Left + ucModel.TopoWidth);
                    y = y > (ucModel.Top + ucModel.TopoHeight) ? y : (ucModel.Top + ucModel.TopoHeight);
                    ucModel.BoxHeight = 0;
                    ucModel.ModuleHeight = 0;
                    ucModel.ReceivingCardHeight = 1;
                    ucModel.NetworkHeight = 0;
                    // Every rectangle starts at Normal until receiving-card data or a view switch
                    // sets its real level.
                    ucModel.TopologyAlarmLevel = AlarmConfig.AlarmLevel.Normal;
                    ucModel.GridVisibility = true;
                    TopoList.CanvasDataList.Add(cell);

                    // Pumps the dispatcher once every 20 rectangles; with 45 entries it runs after
                    // the 20th and the 40th.
                    if (i % 20 == 0)
                    {
                        DoEvents();
                    }
                }
                TopoList.CanvasWidth = x;
                TopoList.CanvasHeight = y;
                SliderEnable = true;
            }
        }
        /// <summary>
        /// 延缓到后台线程的实现
        /// </summary>
        /// <param name="dispatcher">UI线程Dispatcher </param>
        public static void DoEvents(Dispatcher dispatcher)
        {
            // Queues a background-priority callback that ends the frame, then runs a nested
            // message loop on the calling thread until that callback runs. Work already queued on
            // the dispatcher at higher priority is processed first.
            DispatcherFrame frame = new DispatcherFrame();
            dispatcher.BeginInvoke(DispatcherPriority.Background,
                        new Action<object>(obj =>
                        {
                            DispatcherFrame objFrame = obj as DispatcherFrame;
                            objFrame.Continue = false;
                        }), frame);
            Dispatcher.PushFrame(frame);
        }

        /// <summary>
        /// A cached delegate, so DoEvents does not create a new callback on every call.
        /// </summary>
        static DispatcherOperationCallback mExitFrameCallback = new DispatcherOperationCallback(ExitFrame);

        static object ExitFrame(object state)
        {
            DispatcherFrame frame = state as DispatcherFrame;
            frame.Continue = false;
            return null;
        }

        /// <summary>
        /// 延缓到后台线程的实现
        /// </summary>
        public static void DoEvents()
        {
            // Uses the same nested-frame technique against the calling thread's own dispatcher. If
            // the frame ends before the exit callback has run, the still-pending operation is
            // aborted.
            DispatcherFrame frame = new DispatcherFrame();
            DispatcherOperation dispatcherOperation = Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, mExitFrameCallback, frame);
            Dispatcher.PushFrame(frame);


            if (dispatcherOperation.Status != DispatcherOperationStatus.Completed)
                dispatcherOperation.Abort();
        }

        /// <summary>
        /// Fills a rectangle's view model with one receiving card's box, receiving-card and module
        /// data. When no rectangle matched, a fresh view model is filled instead. SmartModes is
        /// overwritten on each call, so after DrawRcvCardList it holds the modules of the last card
        /// processed.
        /// </summary>
        private void InitRectengleViewModel(TopologyRcvCard item, UC_Rectangle oneUC_Rectangle)
        {
            UC_RectengleViewModel viewModel = null;
            if (oneUC_Rectangle != null)
            {
                viewModel = oneUC_Rectangle.DataContext as UC_RectengleViewModel;
            }
            if (viewModel == null)
                viewModel = new UC_RectengleViewModel();
            viewModel.CurrentScreenAddress = CurScreenInfo;
            viewModel.GridVisibility = true;
            viewModel.ConnectIndex = item.ConnectIndex;
            viewModel.PortIndex = item.PortIndex;
            viewModel.SenderIndex = item.SenderIndex;
            SetBoxTopology(item, viewModel);
            SetReceiveCardTopology(item, viewModel);
            SmartModes = item.SmartModels;
            SetSmartModelTopology(item.SmartModels, viewModel);
            viewModel.Alarmed = item.Alarmed;
        }

        /// <summary>
        /// Adds a module rectangle for each smart module that has fixed layout info, scaled by the
        /// current zoom so it fits a rectangle that may already be zoomed. For example, Rows 16,
        /// Cols 32 and X 32 at slider 150 give height 24, width 48 and left 48. New modules are
        /// appended to the view model's list, and the container is sized to the parent rectangle.
        /// Null or empty input leaves the view model unchanged.
        /// </summary>
        private void SetSmartModelTopology(List<TopologySmartModel> smartModels, UC_RectengleViewModel viewModel)
        {
            if (smartModels == null || smartModels.Count == 0)
                return;
            double diffPort = SliderValue / 100d;
            double rectWidth = 0d;
            double rectHeight = 0d;
            foreach (var soonModel in smartModels)
            {
                if (soonModel == null || soonModel.ModelFixInfo == null)
                {
                    continue;
                }
                UC_ModuleRect rect = new UC_ModuleRect();
                UC_ModuleRectViewModel rectViewModel = rect.DataContext as UC_ModuleRectViewModel;
                // Rows map to height and Cols to width. These are the unscaled values that
                // OnSliderValuesChanged later scales from.
                rectViewModel.InitHeight = soonModel.ModelFixInfo.Rows;
                rectViewModel.InitWidth = soonModel.ModelFixInfo.Cols;
                rectViewModel.InitLeft = soonModel.ModelFixInfo.X;
                rectViewModel.InitTop = soonModel.ModelFixInfo.Y;
                rectViewModel.SerialNumOfThisBus = soonModel.ModelFixInfo.SerialNumOfThisBus;
                rectViewModel.FlashSerialNumOnThisBus = soonModel.ModelFixInfo.FlashSerialNumOnThisBus;

                rectViewModel.RectHeight = diffPort * rectViewModel.InitHeight;
                rectViewModel.RectWidth = diffPort * rectViewModel.InitWidth;
                rectViewModel.RectLeft = diffPort * rectViewModel.InitLeft;
                rectViewModel.RectTop = diffPort * rectViewModel.InitTop;
                rectWidth = rectWidth > (rectViewModel.RectLeft + rectViewModel.RectWidth) ? rectWidth : (rectViewModel.RectLeft + rectViewModel.RectWidth);
                rectHeight = rectHeight > (rectViewModel.RectTop + rectViewModel.RectHeight) ? rectHeight : (rectViewModel.RectTop + rectViewModel.RectHeight);

                rectViewModel.ModTempurature = soonModel.ModTemperature;
                rectViewModel.ModVoltage = soonModel.ModVoltage;
                rectViewModel.WorkTime = soonModel.ModWorkTime;
                rectViewModel.ModWinding = soonModel.ModWinding;
                rectViewModel.ModWindingDescription = soonModel.ModWindingDescription;
                rectViewModel.ModVoltageAlarm = soonModel.ModVoltageAlarm;
                rectViewModel.ModTempAlarm = soonModel.ModTempAlarm;
                rectViewModel.ModWindingAlarm = soonModel.ModWindingAlarm;
                rectViewModel.LamptStatusAlarm = soonModel.ModSpotCheckAlarm;
                rectViewModel.LamptStatus = soonModel.ModSpotCheckDescription;
                viewModel.ModuleRects.ModuleList.Add(rect);
            }
            // Sized to the parent rectangle's current zoomed size, which OnSliderValuesChanged
            // keeps in step when the zoom changes.
            viewModel.ModuleRects.ModHeight = viewModel.TopoHeight;
            viewModel.ModuleRects.ModWidth = viewModel.TopoWidth;
        }
        /// <summary>
        /// Used for live receiving-card updates: besides the common fields and the alarmed flag, it
        /// refreshes only the data for the active header. The box view refreshes box data, the
        /// receiving-card view refreshes card data, and the network view copies just the error
        /// rate; the module view refreshes nothing further.
        /// </summary>
        private UC_RectengleViewModel SetRectengleViewModel(TopologyRcvCard item, UC_Rectangle oneUC_Rectangle)
        {
            UC_RectengleViewModel viewModel = null;
            if (oneUC_Rectangle != null)
            {
                viewModel = oneUC_Rectangle.DataContext as UC_RectengleViewModel;
            }
            if (viewModel == null)
                viewModel = new UC_RectengleViewModel();
            viewModel.CurrentScreenAddress = CurScreenInfo;
            viewModel.GridVisibility = true;
            viewModel.ConnectIndex = item.ConnectIndex;
            viewModel.PortIndex = item.PortIndex;
            viewModel.SenderIndex = item.SenderIndex;
            if (BoxHeadVisibility)//箱体状态
            {
                SetBoxTopology(item, viewModel);
            }
            else if (ReceiveHeadVisibility)//接收卡
            {
                SetReceiveCardTopology(item, viewModel);
            }
            else if (ModuleHeadVisibility)//模组
            {
            }
            else if (NetworkHeadVisibility)//误码率
            {
                // In the network view, only the error rate and its alarm are updated; the
                // rectangle's other readings keep their earlier values.
                viewModel.ErrorRate = item.ErrorCode;
                viewModel.ErrorRateAlarm = item.ErrorCodeAlarm;
            }
            viewModel.Alarmed = item.Alarmed;
            return viewModel;
        }
        /// <summary>
        /// Copies every box reading and alarm onto the view model, then displays the first checked
        /// box option in the same order as ResetBoxMonitorAlarm. The fallback alarms for power,
        /// backup power and fans are set to Error and are used when their reading list is null or
        /// empty. List options refill the existing BoxContextList and change no tallies, whereas
        /// single-value options recount the whole canvas.
        /// </summary>
        private void SetBoxTopology(TopologyRcvCard item, UC_RectengleViewModel viewModel)
        {
            viewModel.BoxTempurature = item.BoxTempurature;
            viewModel.BoxTempuratureAlarm = item.BoxTempuratureAlarm;
            viewModel.BoxPower = item.BoxPower;
            viewModel.BoxBackupPower = item.BoxBackupPower;
            viewModel.Smog = item.Smoke;
            viewModel.SmogAlarm = item.SmokeAlarm;
            viewModel.BoxDoorStatus = item.BoxDoor;
            viewModel.BoxDoorAlarm = item.BoxDoorAlarm;
            viewModel.BoxHumidity = item.BoxHumidity;
            viewModel.BoxHumidityAlarm = item.BoxHumidityAlarm;
            viewModel.FanSpeed = item.FansSpeed;
            viewModel.MonitorWorkStatus = item.MonitorWorkStatus;
            viewModel.MonitorAlarm = item.MonitorAlarm;
            viewModel.FlatCableAlarmLevel = item.ModWindingAlarm;
            viewModel.FlatCable = item.ModWinding;
            viewModel.LamptStatusAlarm = item.LamptStatusAlarm;
            viewModel.LampBead = item.LampBead;
            viewModel.BoxPowerAlarm = AlarmConfig.AlarmLevel.Error;
            viewModel.BoxPowerContext = item.BoxPowerContext;
            viewModel.BoxBackPowerAlarm = AlarmConfig.AlarmLevel.Error;
            viewModel.BoxBackPowerContext = item.BoxBackupPowerContext;
            viewModel.FansAlarm = AlarmConfig.AlarmLevel.Error;
            viewModel.FansContext = item.FansSpeedContext;
            if (BoxHeader.BoxTempurature)
            {
                viewModel.TopologyAlarmLevel = item.BoxTempuratureAlarm;
                viewModel.TopologyBoxContext = item.BoxTempurature.ToString();
                StatisticsAlarms(GetResource("Temperatuer","温度"));
                viewModel.TxtContent = true;
                viewModel.ListContent = false;
            }
            else if (BoxHeader.BoxPowerStatus)
            {
                viewModel.TxtContent = false;
                viewModel.ListContent = true;
                viewModel.TopologyAlarmLevel = AlarmConfig.AlarmLevel.Unknown;
                if (item.BoxPower?.Count > 0)
                {
                    // The list is cleared and refilled in place, so the view model's
                    // BoxContextList must already exist.
                    viewModel.BoxContextList.Clear();
                    foreach (var rc in item.BoxPower)
                    {
                        viewModel.BoxContextList.Add(new UC_BoxContext
                        {
                            DataContext = new BoxContext
                            {
                                Context = rc.Item1.ToString(),
                                Alarm = rc.Item2
                            }
                        });
                    }
                }
                else
                {
                    viewModel.TxtContent = true;
                    viewModel.ListContent = false;
                    viewModel.TopologyAlarmLevel = viewModel.BoxPowerAlarm;
                    viewModel.TopologyBoxContext = viewModel.BoxPowerContext;
                }
            }
            else if (BoxHeader.BoxPowerBackup)
            {
                viewModel.TxtContent = false;
                viewModel.ListContent = true;
                viewModel.TopologyAlarmLevel = AlarmConfig.AlarmLevel.Unknown;
                if (item.BoxBackupPower?.Count > 0)
                {
                    viewModel.BoxContextList.Clear();
                    foreach (var rc in item.BoxBackupPower)
                    {
                        viewModel.BoxContextList.Add(new UC_BoxContext
                        {
                            DataContext = new BoxContext
                            {
                                Context = rc.Item1.ToString(),
                                Alarm = rc.Item2
                            }
                        });
                    }
                }
                else
                {
                    viewModel.TxtContent = true;
                    viewModel.ListContent = false;
                    viewModel.TopologyAlarmLevel = viewModel.BoxBackPowerAlarm;
                    viewModel.TopologyBoxContext = viewModel.BoxBackPowerContext;
                }
            }
            else if (BoxHeader.SmogStatus)
            {
                viewModel.TxtContent = true;
                viewModel.ListContent = false;
                viewModel.TopologyAlarmLevel = item.SmokeAlarm;
                viewModel.TopologyBoxContext = item.Smoke;
                StatisticsAlarms(GetResource("Smoke", "烟雾"));

            }
            else if (BoxHeader.BoxsDoorStatus)
            {
                viewModel.TxtContent = true;
                viewModel.ListContent = false;
                viewModel.TopologyAlarmLevel = item.BoxDoorAlarm;
                viewModel.TopologyBoxContext = item.BoxDoor;
                StatisticsAlarms(GetResource("BoxsDoor", "箱门"));
            }
            else if (BoxHeader.HumidityStatus)
            {
                viewModel.TxtContent = true;
                viewModel.ListContent = false;
                viewModel.TopologyAlarmLevel = item.BoxHumidityAlarm;
                viewModel.TopologyBoxContext = item.BoxHumidity.ToString();
                StatisticsAlarms(GetResource("Humidity","湿度"));
            }
            else if (BoxHeader.FansStatus)
            {
                viewModel.TxtContent = false;
                viewModel.ListContent = true;
                viewModel.TopologyAlarmLevel = AlarmConfig.AlarmLevel.Unknown;
                if (item.FansSpeed?.Count > 0)
                {
                    viewModel.BoxContextList.Clear();
                    foreach (var rc in item.FansSpeed)
                    {
                        viewModel.BoxContextList.Add(new UC_BoxContext
                        {
                            DataContext = new BoxContext
                            {
                                Context = rc.Item1.ToString(),
                                Alarm = rc.Item2
                            }
                        });
                    }
                }
                else
                {
                    viewModel.TxtContent = true;
                    viewModel.ListContent = false;
                    viewModel.TopologyAlarmLevel = viewModel.FansAlarm;
                    viewModel.TopologyBoxContext = viewModel.FansContext;
                }
            }
            else if (BoxHeader.MonitorStatus)
            {
                viewModel.TxtContent = true;
                viewModel.ListContent = false;
                viewModel.TopologyAlarmLevel = item.MonitorAlarm;
                viewModel.TopologyBoxContext = item.MonitorWorkStatus;
                StatisticsAlarms( GetResource("MonitorCard", "监控卡")); ;
            }
        }
        /// <summary>
        /// Copies the receiving card's readings, alarms and error rate. When a config is loaded, it
        /// also mirrors the config's temperature and voltage options onto the view model. It then
        /// shows the first checked option in the order work status, temperature, voltage, and
        /// recounts the canvas.
        /// </summary>
        private void SetReceiveCardTopology(TopologyRcvCard item, UC_RectengleViewModel viewModel)
        {
            viewModel.RecvWorkStatus = item.RcvWorkStatus;
            viewModel.RecvWorkStatusAlarmLevel = item.RcvWorkStatusAlarm;
            viewModel.RecvTemperature = item.RcvTempurature;
            viewModel.RecvTempAlarmLevel = item.RcvTempAlarm;
            viewModel.RecvVoltage = item.RcvVoltage;
            viewModel.RecvVoltageAlarmLevel = item.RcvVoltageAlarm;
            viewModel.ErrorRate = item.ErrorCode;
            viewModel.ErrorRateAlarm = item.ErrorCodeAlarm;
            if (CurMonitorConfig != null)
            {
                viewModel.RecvTempChecked = CurMonitorConfig.HasRcvTempurature;
                viewModel.RecvVolChecked = CurMonitorConfig.HasRcvVoltage;
            }
            if (ReceiveHeader.RcvWorkStatus)
            {
                viewModel.TopologyAlarmLevel = viewModel.RecvWorkStatusAlarmLevel;
                viewModel.TopologyContext = viewModel.RecvWorkStatus;
                StatisticsAlarms(GetResource("WorkState","工作状态"));
            }
            else if (ReceiveHeader.TemperatuerStatus)
            {
                viewModel.TopologyAlarmLevel = viewModel.RecvTempAlarmLevel;
                viewModel.TopologyContext = viewModel.RecvTemperature;
                StatisticsAlarms(GetResource("Temperatuer","温度"));
            }
            else if (ReceiveHeader.ReceiveVoltageStatus)
            {
                viewModel.TopologyAlarmLevel = viewModel.RecvVoltageAlarmLevel;
                viewModel.TopologyContext = viewModel.RecvVoltage;
                StatisticsAlarms(GetResource("Voltage","电压"));
            }
        }
        /// <summary>
        /// Turns the monitoring service's data for a screen into the sending-card, topology and
        /// receiving-card lists drawn here.
        /// </summary>
        private TopologyDataConvert convert = new TopologyDataConvert();
        /// <summary>
        /// Resolved from the Ioc container when this view model is constructed.
        /// </summary>
        private IMonitorDBManagerService monitorDBManagerService = Monitor.Ioc.Ioc.Get<IMonitorDBManagerService>();
        private MonitorConfigConvert configConvert = new MonitorConfigConvert();

        /// <summary>
        /// Removing each handler before adding it keeps exactly one subscription per handler, even
        /// though UpdateScreenAddress calls this for every screen. Removing a handler that was
        /// never added does nothing.
        /// </summary>
        private void InitEvent()
        {
            monitorDBManagerService.OnSystemScreenReadComplate -= MonitorDBManagerService_OnSystemScreenChange;
            monitorDBManagerService.OnReceiveScanBDMonitor -= ReceiveScreenMonitorComplete;
            monitorDBManagerService.OnReceiveScreenMonitor -= MonitorDBManagerService_OnReceiveScreenMonitor;
            monitorDBManagerService.OnReceiveScreenSenderMonitor -= MonitorDBManagerService_OnReceiveScreenSenderMonitor;
            monitorDBManagerService.OnScreenSpotCheakComplate -= MonitorDBManagerService_OnScreenSpotCheakComplate;

            monitorDBManagerService.OnSystemScreenReadComplate += MonitorDBManagerService_OnSystemScreenChange;
            monitorDBManagerService.OnReceiveScanBDMonitor += ReceiveScreenMonitorComplete;
            monitorDBManagerService.OnReceiveScreenMonitor += MonitorDBManagerService_OnReceiveScreenMonitor;
            monitorDBManagerService.OnReceiveScreenSenderMonitor += MonitorDBManagerService_OnReceiveScreenSenderMonitor;
            monitorDBManagerService.OnScreenSpotCheakComplate += MonitorDBManagerService_OnScreenSpotCheakComplate;
        }

        private void MonitorDBManagerService_OnScreenSpotCheakComplate(object sender, MonitorScreenSpotCheakEventArgs e)
        {

        }

        /// <summary>
        /// Ignores other screens using ScreenAddress's == operator. No dispatcher hop is needed
        /// here, because DrawSndCardList posts its own work to the UI thread.
        /// </summary>
        private void MonitorDBManagerService_OnReceiveScreenSenderMonitor(object sender, MonitorDBReceiveSenderMonitorEventArgs e)
        {
            ScreenAddress screen = e.ScreenAddress;
            if (screen!=CurScreenInfo)
            {
                return;
            }
            // Reached only when the event's screen equals CurScreenInfo, so a null screen gets
            // past the first test only while no screen is shown.
            if (screen != null)
            {
                var sndCardList = convert.GetSendingCardList(e.ScreenAddress);
                DrawSndCardList(sndCardList);
            }
        }

        /// <summary>
        /// Redraws the sending cards when monitor data for the whole screen arrives. The conversion
        /// is wrapped in InvokeAsync so it runs on the UI thread.
        /// </summary>
        private void MonitorDBManagerService_OnReceiveScreenMonitor(object sender, MonitorDBReceiveScreenMonitorDataEventArgs e)
        {
            if (e.Monitor.Screen == CurScreenInfo)
            {
                Application.Current.Dispatcher.InvokeAsync(() =>
                {
                    var sndCardList = convert.GetSendingCardList(e.Monitor.Screen);
                    DrawSndCardList(sndCardList);
                });
            }
        }

        /// <summary>
        /// Redraws the whole topology when the list of screens just read contains the current
        /// screen, compared with Equals; lists without it are ignored.
        /// </summary>
        private void MonitorDBManagerService_OnSystemScreenChange(object sender, MonitorDBScreenReadComplateEventArgs e)
        {
            var screens = e.Screens;
            if (screens?.Find(r => r.Address.Equals(CurScreenInfo)) != null)
            {
                DrawScreenTopology(CurScreenInfo);
            }
        }

        /// <summary>
        /// Applies one receiving card's new monitor data to its rectangle, using a local converter
        /// that shadows the field. The update uses a synchronous Invoke, so the raising thread
        /// waits until the UI has applied it. The rectangle is matched by the same four keys as in
        /// DrawRcvCardList, and a missing canvas yields a null rectangle.
        /// </summary>
        private void ReceiveScreenMonitorComplete(object sender, MonitorDBReceiveScanBDMonitorEventArgs e)
        {
            TopologyDataConvert convert = new TopologyDataConvert();
            ScreenAddress screen = e.ScreenAddress;
            if (screen != CurScreenInfo)
            {
                return;
            }
            var model = convert.ConvertModel(e.Monitor, screen);
            // Logs the update time to the millisecond, together with the card's
            // sender-port-connect index.
            Console.WriteLine($"接收卡刷新时间：{DateTime.Now.ToString("HH:mm:ss.fff")},接收卡序号：{model.SenderIndex}-{model.PortIndex}-{model.ConnectIndex}");
            Application.Current.Dispatcher.Invoke(() =>
            {
                var rct = TopoList?.CanvasDataList?.FirstOrDefault(r => (r.DataContext as UC_RectengleViewModel).Com == model.Com && (r.DataContext as UC_RectengleViewModel).ConnectIndex == model.ConnectIndex && (r.DataContext as UC_RectengleViewModel).PortIndex == model.PortIndex && (r.DataContext as UC_RectengleViewModel).SenderIndex == model.SenderIndex);
                // The returned view model is not kept; when a rectangle matched, its own view
                // model has already been updated in place.
                SetRectengleViewModel(model, rct);
            });
        }

        /// <summary>
        /// Opens the spot-check window for a clicked scan board or module, but only while the
        /// module view is shown with lamp status checked. Monitor-card screens look the data up by
        /// sender, port and connect index, and smart-module screens also pass the module's flash
        /// serial and bus serial numbers. The window is modal and centred, and nothing opens when
        /// no spot-check data exists.
        /// </summary>
        internal void RectengClick(RectengInfo rectengInfo)
        {
            if (ModuleHeader == null)
                return;
            if (ModuleHeadVisibility == false)
                return;
            if (ModuleHeader.LamptStatus == false)
                return;
            if (ModuleHeader.UCModelType == UC_ModelTopologyViewModel.ModelType.MonitorCard && rectengInfo.ClickType == RectengClickType.ScanBDClick && rectengInfo.ScanBDInfo != null)
            {
                var scanSpotCheak = convert.GetScanBDSpotCheak(CurScreenInfo, rectengInfo.SenderIndex, rectengInfo.PortIndex, rectengInfo.ConnectIndex);
                var pointColor = GetonePointInfo(scanSpotCheak, rectengInfo.ScanBDInfo.ScanBDHeight, rectengInfo.ScanBDInfo.ScanBDWidth);
                if (pointColor != null)
                {
                    Window_SpotCheakExhibition win_monitorData = new Window_SpotCheakExhibition();
                    win_monitorData.InitSpotCheakTitle(scanSpotCheak.ScanSpotCheakCount);
                    win_monitorData.InitSpotCheakData(pointColor);
                    win_monitorData.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    win_monitorData.ShowDialog();
                }
            }
            else if (ModuleHeader.UCModelType == UC_ModelTopologyViewModel.ModelType.SmartModel && rectengInfo.ClickType == RectengClickType.SmartModelClick && rectengInfo.ModelRectengInfo != null)
            {
                var modelSpotCheak = convert.GetScanBDSpotCheak(CurScreenInfo, rectengInfo.SenderIndex, rectengInfo.PortIndex, rectengInfo.ConnectIndex, rectengInfo.ModelRectengInfo.FlashSerialNumOnThisBus, rectengInfo.ModelRectengInfo.SerialNumOfThisBus);
                var pointColor = GetonePointInfo(modelSpotCheak, rectengInfo.ModelRectengInfo.ModelHeight, rectengInfo.ModelRectengInfo.ModelWidth);
                if (pointColor != null)
                {
                    Window_SpotCheakExhibition win_monitorData = new Window_SpotCheakExhibition();
                    win_monitorData.InitSpotCheakTitle(modelSpotCheak.ScanSpotCheakCount);
                    win_monitorData.InitSpotCheakData(pointColor);
                    win_monitorData.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    win_monitorData.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Builds a height × width grid of spot-check colours, indexed row first. Each cell is
        /// looked up with Point(column, row), matching the dictionary's X/Y order; for example,
        /// height 2 and width 3 look up (0,0) through (2,1). Cells with no recorded error keep the
        /// enum's default value, and null data returns null, which the caller treats as nothing to
        /// show.
        /// </summary>
        private SpotCheakColorType[,] GetonePointInfo(ModelSpotCheakErrorData scanSpotData, int height, int width)
        {
            if (scanSpotData == null)
                return null;
            // The dimensions come from the caller's height and width, so zero in either gives an
            // empty grid.
            SpotCheakColorType[,] res = new SpotCheakColorType[height, width];
            for (int i = 0; i < height; i++)
            {
                for (int j = 0; j < width; j++)
                {
                    System.Drawing.Point oneloc = new System.Drawing.Point(j, i);
                    if (scanSpotData.ErrorPointLocationDIC.ContainsKey(oneloc))
                    {
                        res[i, j] = scanSpotData.ErrorPointLocationDIC[oneloc];
                    }
                }
            }
            return res;
        }
    }
}
