/*
 * A bindable view model for one node rectangle in a realtime topology view: the node's status
 * readings, alarm levels, status icons, size, position and tooltip visibility. Almost every
 * property stores a private field through the base SetProperty. A few setters also build other
 * values: Width and Height rebuild OnLoadRange, LeftPos and TopPos rebuild Position, and RecType
 * decides which tooltip sections are visible. Static icon sets, with one dictionary per kind keyed
 * by AlarmLevel, let callers pick an icon colour for an alarm level. Two commands ask a
 * dispatcher, resolved from the Ioc container, to start or cancel a screen test at this node. The
 * node is addressed by CurrentScreenAddress and three indices that are converted from one-based to
 * zero-based.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Monitor.BLL.Common;
using static Monitor.BLL.Common.AlarmConfig;
using Monitor.BLL.Communicate.Commands;
using Monitor.BLL.Service;
using Monitor.View.Mode;
using Monitor.View.Utilities.Command;
using Monitor.View.Utilities.ViewMode;
using Monitor.Ioc;

namespace Monitor.View.RealtimeMonitor.Topology
{
    /// <summary>
    /// Each setter passes the literal name of its own property to SetProperty, so renaming a
    /// property means renaming that string as well. A few backing fields are public, and writing
    /// them directly skips SetProperty entirely.
    /// </summary>
    public class UC_RectengleViewModel : ViewModelBase
    {
        private string _topologyContext;
        /// <summary>
        /// Public field behind BoxContextList. Replacing it through the field bypasses SetProperty.
        /// Adding or removing items uses the ObservableCollection's own change events instead.
        /// </summary>
        public ObservableCollection<UC_BoxContext> _boxContextList = new ObservableCollection<UC_BoxContext>();
        private string _topologyBoxContext;
        private bool _listContent;
        private bool txtContent;

        /// <summary>
        /// Every status icon starts as the red image of its set until a caller assigns another.
        /// These instance initializers can read the static images because static fields are set
        /// before any instance is constructed.
        /// </summary>
        private BitmapImage _BoxDoorImage = _BoxDoorRed;
        private BitmapImage _FansImage = _FansRed;
        private BitmapImage _BoxVoltageImage = _VoltageRed;
        private BitmapImage _SmogImage = _SmogRed;
        private BitmapImage _recvTempImage = _tempuratureRed;
        private BitmapImage _recvVoltImage = _VoltageRed;
        /// <summary>
        /// The receiving-card voltage icon and the monitoring-card voltage icon start with the same
        /// shared red voltage image as BoxVoltageImage.
        /// </summary>
        private BitmapImage _monitorVoltmage = _VoltageRed;
        private string _recvWorkStatus;
        private string _recvTemperature;
        private string _recvVoltage;
        /// <summary>
        /// Public fields behind RecvBackupTempurature and RecvBackupVoltage. Both start at 0, and
        /// assigning them directly does not go through SetProperty.
        /// </summary>
        public double _backupTempurate = 0;
        public double _backupVoltage = 0;
        private string _errorRate;
        /// <summary>
        /// Public field behind ErrorRateAlarm. Its initial value is the enum's default, unlike
        /// _topologyAlarmLevel, which is set to Normal explicitly.
        /// </summary>
        public AlarmConfig.AlarmLevel _errorRateAlarm;
        private string _BoxdoorStatus;
        /// <summary>
        /// Has no initializer, so FanSpeed returns null until a list is assigned. Each tuple pairs
        /// a string with its AlarmLevel.
        /// </summary>
        private List<Tuple<string, AlarmLevel>> _fanSpeed;
        private string _smog;
        private string _boxHumidity;
        public string _monitorWorkStatus;
        private bool _monitorCardToolTip;
        private string _modelTopologyContext;
        private bool _isNotMonitorCardToolTip;
        private string _moduleTemperature;
        private string _moduleVoltage;
        private string _flatCable;
        private string _lampBead;
        /// <summary>
        /// Each instance creates its own module canvas view model, exposed as ModuleRects. It stays
        /// non-null unless a caller assigns null.
        /// </summary>
        private UC_ModCanvasViewModel _modRectViewModel = new UC_ModCanvasViewModel();
        private TopoloTypes _recType;
        private Visibility _toolTipVis;
        private Visibility _boxToolTipVis;
        private Visibility _rcToolTipVis;
        private Visibility _moduleToolTipVis;
        private bool _GridVisibility;
        /// <summary>
        /// Of the four height values, only ReceivingCardHeight starts at 1. BoxHeight, ModuleHeight
        /// and NetworkHeight start at 0.
        /// </summary>
        private double _BoxHeight = 0;
        private double _ModuleHeight = 0;
        private double _ReceivingCardHeight = 1;
        private double _NetworkHeight = 0;
        /// <summary>
        /// Starts at Normal rather than the enum default.
        /// </summary>
        private AlarmLevel _topologyAlarmLevel = AlarmLevel.Normal;
        private double _Top;
        private double _Left;
        /// <summary>
        /// The initial coordinates start at 0. Nothing in this class copies them into Left and Top
        /// or back.
        /// </summary>
        private double _initLeft = 0;
        private double _initTop = 0;
        private int _width;
        private int _height;
        private bool _alarmed;
        private int _portIndex;
        private int _senderIndex;
        private int _connectIndex;
        private string _com;
        /// <summary>
        /// Written directly by the TopologyPosion setter without SetProperty, so changing
        /// TopologyPosion raises nothing from this class.
        /// </summary>
        private string _topologyPosion;
        private string _position;
        private string _onLoadRange;
        private int _leftPos;
        private int _topPos;
        private double _topoWidth;
        private double _topoHeight;
        private bool _BoxdoorChecked;
        private bool _FansChecked;
        private bool _BoxPowerChecked;
        private bool _boxBackPowerChecked;
        private bool _SmogChecked;
        private bool _boxHumidityChecked;
        private bool _monitorChecked;
        private bool _IsBoxTempuratureChecked;
        private bool recvTempChecked;
        private bool recvVolChecked;
        private bool recvWorkStatusChecked;
        private bool _exchageBackup;
        /// <summary>
        /// Both command fields start null and are created the first time LocalCommand or
        /// CancelLocalCommand is read.
        /// </summary>
        private ICommand _localCommand;
        private ICommand _cancleLocalCommand;

        /// <summary>
        /// 拓扑节点信息
        /// </summary>
        public string TopologyContext
        {
            get
            {
                return _topologyContext;
            }
            set
            {
                // A null or empty context is only traced to the debug output. It is still stored
                // and passed to SetProperty, so the node can end up with no text.
                if (string.IsNullOrEmpty(value))
                {
                    Debug.WriteLine("TopologyContext empty");
                }
                SetProperty(ref _topologyContext, value, "TopologyContext");
            }
        }
        public ObservableCollection<UC_BoxContext> BoxContextList
        {
            get
            {
                return _boxContextList;
            }
            set
            {
                SetProperty(ref _boxContextList, value, "BoxContextList");
            }
        }
        public string TopologyBoxContext
        {
            get
            {
                return _topologyBoxContext;
            }
            set
            {
                SetProperty(ref _topologyBoxContext, value, "TopologyBoxContext");
            }
        }

        /// <summary>
        /// ListContent and TxtContent are separate flags. Nothing here keeps them mutually
        /// exclusive.
        /// </summary>
        public bool ListContent
        {
            get
            {
                return _listContent;
            }
            set
            {
                SetProperty(ref _listContent, value, "ListContent");
            }
        }
        public bool TxtContent
        {
            get
            {
                return txtContent;
            }
            set
            {
                SetProperty(ref txtContent, value, "TxtContent");
            }
        }
        public BitmapImage BoxDoorImage
        {
            get
            {
                return _BoxDoorImage;
            }
            set
            {
                SetProperty(ref _BoxDoorImage, value, "BoxDoorImage");
            }
        }
        /// <summary>
        /// Relative pack-style URIs that point at image resources in the Monitor.Styles assembly.
        /// Each icon kind has four colours that share one path pattern and differ only in the file
        /// name suffix.
        /// </summary>
        private static BitmapImage _BoxDoorRed = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_door_red.png", UriKind.Relative));
        private static BitmapImage _BoxDoorGray = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_door_gray.png", UriKind.Relative));
        private static BitmapImage _BoxDoorGreen = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_door_green.png", UriKind.Relative));
        private static BitmapImage _BoxDoorYellow = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_door_yellow.png", UriKind.Relative));
        /// <summary>
        /// Maps the four levels Unknown, Normal, Error and Warning to the gray, green, red and
        /// yellow door icons, so DoorResource[AlarmLevel.Warning] returns the yellow door. The
        /// dictionary must stay below the image fields: static initializers run in textual order,
        /// and moving it higher would fill it with nulls. Indexing with any level that is not one
        /// of these four keys throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<AlarmConfig.AlarmLevel, BitmapImage> DoorResource = new Dictionary<AlarmConfig.AlarmLevel, BitmapImage>
        {
            { AlarmConfig.AlarmLevel.Unknown ,_BoxDoorGray},
            { AlarmConfig.AlarmLevel.Normal ,_BoxDoorGreen},
            { AlarmConfig.AlarmLevel.Error ,_BoxDoorRed},
            { AlarmConfig.AlarmLevel.Warning ,_BoxDoorYellow},
        };

        public BitmapImage FansImage
        {
            get
            {
                return _FansImage;
            }
            set
            {
                SetProperty(ref _FansImage, value, "FansImage");
            }
        }
        private static BitmapImage _FansRed = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_fan_red.png", UriKind.Relative));
        private static BitmapImage _FansGray = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_fan_gray.png", UriKind.Relative));
        private static BitmapImage _FansGreen = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_fan_green.png", UriKind.Relative));
        private static BitmapImage _FansYellow = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_fan_yellow.png", UriKind.Relative));
        /// <summary>
        /// The same four-level mapping for fan icons. Being static, this dictionary and its images
        /// are shared by every instance.
        /// </summary>
        public static Dictionary<AlarmConfig.AlarmLevel, BitmapImage> FanResource = new Dictionary<AlarmConfig.AlarmLevel, BitmapImage>
        {
            { AlarmConfig.AlarmLevel.Unknown ,_FansGray},
            { AlarmConfig.AlarmLevel.Normal ,_FansGreen},
            { AlarmConfig.AlarmLevel.Error ,_FansRed},
            { AlarmConfig.AlarmLevel.Warning ,_FansYellow},
        };

        /// <summary>
        /// 盒体电源,前
        /// </summary>
        public BitmapImage BoxVoltageImage
        {
            get
            {
                return _BoxVoltageImage;
            }
            set
            {
                SetProperty(ref _BoxVoltageImage, value, "BoxVoltageImage");
            }
        }
        /// <summary>
        /// An auto-property that starts as an empty list. Neither replacing the list nor changing
        /// its contents raises any notification from this class.
        /// </summary>
        public List<Tuple<string, AlarmLevel>> BoxPower { get; set; } = new List<Tuple<string, AlarmLevel>>();

        /// <summary>
        /// 盒体电源，后
        /// </summary>
        public List<Tuple<string, AlarmLevel>> BoxBackupPower = new List<Tuple<string, AlarmLevel>>();

        /// <summary>
        /// The voltage image set supplies the red default for BoxVoltageImage, RecvVoltImage and
        /// MonitorVoltmage, and it fills VoltageResource.
        /// </summary>
        private static BitmapImage _VoltageRed = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_voltage_red.png", UriKind.Relative));
        private static BitmapImage _VoltageGray = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_voltage_gray.png", UriKind.Relative));
        private static BitmapImage _VoltageGreen = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_voltage_green.png", UriKind.Relative));
        private static BitmapImage _VoltageYellow = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_voltage_yellow.png", UriKind.Relative));
        public static Dictionary<AlarmConfig.AlarmLevel, BitmapImage> VoltageResource = new Dictionary<AlarmConfig.AlarmLevel, BitmapImage>
        {
            { AlarmConfig.AlarmLevel.Unknown ,_VoltageGray},
            { AlarmConfig.AlarmLevel.Normal ,_VoltageGreen},
            { AlarmConfig.AlarmLevel.Error ,_VoltageRed},
            { AlarmConfig.AlarmLevel.Warning ,_VoltageYellow},
        };
        /// <summary>
        /// 烟雾传感
        /// </summary>
        public BitmapImage SmogImage
        {
            get
            {
                return _SmogImage;
            }
            set
            {
                SetProperty(ref _SmogImage, value, "SmogImage");
            }
        }

        private static BitmapImage _SmogRed = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_smog_red.png", UriKind.Relative));
        private static BitmapImage _SmogGray = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_smog_gray.png", UriKind.Relative));
        private static BitmapImage _SmogGreen = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_smog_green.png", UriKind.Relative));
        private static BitmapImage _SmogYellow = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_smog_yellow.png", UriKind.Relative));
        /// <summary>
        /// Named SmokeResource but filled from the _Smog images, with the same four levels mapped
        /// to gray, green, red and yellow.
        /// </summary>
        public static Dictionary<AlarmConfig.AlarmLevel, BitmapImage> SmokeResource = new Dictionary<AlarmConfig.AlarmLevel, BitmapImage>
        {
            { AlarmConfig.AlarmLevel.Unknown ,_SmogGray},
            { AlarmConfig.AlarmLevel.Normal ,_SmogGreen},
            { AlarmConfig.AlarmLevel.Error ,_SmogRed},
            { AlarmConfig.AlarmLevel.Warning ,_SmogYellow},
        };

        /// <summary>
        /// 接收卡温度
        /// </summary>
        public BitmapImage RecvTempImage
        {
            get
            {
                return _recvTempImage;
            }
            set
            {
                SetProperty(ref _recvTempImage, value, "RecvTempImage");
            }
        }
        private static BitmapImage _tempuratureRed = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_temperature_red.png", UriKind.Relative));
        private static BitmapImage _tempuratureGray = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_temperature_gray.png", UriKind.Relative));
        private static BitmapImage _tempuratureGreen = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_temperature_green.png", UriKind.Relative));
        private static BitmapImage _tempuratureYellow = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_temperature_yellow.png", UriKind.Relative));
        /// <summary>
        /// Maps alarm levels to temperature icons. Its red image is also the starting value of
        /// RecvTempImage.
        /// </summary>
        public static Dictionary<AlarmConfig.AlarmLevel, BitmapImage> TempurateResource = new Dictionary<AlarmConfig.AlarmLevel, BitmapImage>
        {
            { AlarmConfig.AlarmLevel.Unknown ,_tempuratureGray},
            { AlarmConfig.AlarmLevel.Normal ,_tempuratureGreen},
            { AlarmConfig.AlarmLevel.Error ,_tempuratureRed},
            { AlarmConfig.AlarmLevel.Warning ,_tempuratureYellow},
        };
        /// <summary>
        /// 接收卡电压
        /// </summary>
        public BitmapImage RecvVoltImage
        {
            get
            {
                return _recvVoltImage;
            }
            set
            {
                SetProperty(ref _recvVoltImage, value, "RecvVoltImage");
            }
        }

        /// <summary>
        /// 监控卡电压
        /// </summary>
        public BitmapImage MonitorVoltmage
        {
            get
            {
                return _monitorVoltmage;
            }
            set
            {
                SetProperty(ref _monitorVoltmage, value, "MonitorVoltmage");
            }
        }

        /// <summary>
        /// The receiving-card work status, temperature and voltage are kept as strings exactly as
        /// assigned. No parsing or formatting happens here.
        /// </summary>
        public string RecvWorkStatus
        {
            get
            {
                return _recvWorkStatus;
            }
            set
            {
                SetProperty(ref _recvWorkStatus, value, "RecvWorkStatus");
            }
        }

        public string RecvTemperature
        {
            get
            {
                return _recvTemperature;
            }
            set
            {
                SetProperty(ref _recvTemperature, value, "RecvTemperature");
            }
        }

        public string RecvVoltage
        {
            get
            {
                return _recvVoltage;
            }
            set
            {
                SetProperty(ref _recvVoltage, value, "RecvVoltage");
            }
        }

        /// <summary>
        /// Unlike the string readings above, the backup temperature and backup voltage are held as
        /// doubles.
        /// </summary>
        public double RecvBackupTempurature
        {
            get { return _backupTempurate; }
            set
            {
                SetProperty(ref _backupTempurate, value, "RecvBackupTempurature");
            }
        }

        public double RecvBackupVoltage
        {
            get { return _backupVoltage; }
            set
            {
                SetProperty(ref _backupVoltage, value, "RecvBackupVoltage");
            }
        }

        /// <summary>
        /// The error rate is held as text, and its level is kept separately in ErrorRateAlarm.
        /// Nothing here derives one from the other.
        /// </summary>
        public string ErrorRate
        {
            get
            {
                return _errorRate;
            }
            set
            {
                SetProperty(ref _errorRate, value, "ErrorRate");
            }
        }

        public AlarmConfig.AlarmLevel ErrorRateAlarm
        {
            get
            {
                return _errorRateAlarm;
            }
            set
            {
                SetProperty(ref _errorRateAlarm, value, "ErrorRateAlarm");
            }
        }

        /// <summary>
        /// A plain auto-property with no notification. Both scan commands read this address and its
        /// Com, so it must be set before either command runs; otherwise they throw
        /// NullReferenceException.
        /// </summary>
        public ScreenAddress CurrentScreenAddress { get; set; }

        public string BoxDoorStatus
        {
            get
            {
                return _BoxdoorStatus;
            }
            set
            {
                SetProperty(ref _BoxdoorStatus, value, "BoxDoorStatus");
            }
        }

        /// <summary>
        /// Only assigning a new list goes through SetProperty. Adding to or editing the current
        /// list does not.
        /// </summary>
        public List<Tuple<string, AlarmLevel>> FanSpeed
        {
            get
            {
                return _fanSpeed;
            }
            set
            {
                SetProperty(ref _fanSpeed, value, "FanSpeed");
            }
        }

        public string Smog
        {
            get
            {
                return _smog;
            }
            set
            {
                SetProperty(ref _smog, value, "Smog");
            }
        }

        /// <summary>
        /// Smog and BoxHumidity are stored as plain text beside their separate alarm-level
        /// properties.
        /// </summary>
        public string BoxHumidity
        {
            get
            {
                return _boxHumidity;
            }
            set
            {
                SetProperty(ref _boxHumidity, value, "BoxHumidity");
            }
        }

        /// <summary>
        /// Has no backing field and raises no notification. Only code in the same assembly can set
        /// it.
        /// </summary>
        public string BoxTempurature { get; internal set; }

        public string MonitorWorkStatus
        {
            get
            {
                return _monitorWorkStatus;
            }
            set
            {
                SetProperty(ref _monitorWorkStatus, value, "MonitorWorkStatus");
            }
        }

        /// <summary>
        /// MonitorCardToolTip and IsNotMonitorCardToolTip have separate fields. Nothing here keeps
        /// one the negation of the other.
        /// </summary>
        public bool MonitorCardToolTip
        {
            get
            {
                return _monitorCardToolTip;
            }
            set
            {
                SetProperty(ref _monitorCardToolTip, value, "MonitorCardToolTip");
            }
        }

        public bool IsNotMonitorCardToolTip
        {
            get
            {
                return _isNotMonitorCardToolTip;
            }
            set
            {
                SetProperty(ref _isNotMonitorCardToolTip, value, "IsNotMonitorCardToolTip");
            }
        }

        public string ModelTopologyContext
        {
            get
            {
                return _modelTopologyContext;
            }
            set
            {
                SetProperty(ref _modelTopologyContext, value, "ModelTopologyContext");
            }
        }

        public string ModuleTemperature
        {
            get
            {
                return _moduleTemperature;
            }
            set
            {
                SetProperty(ref _moduleTemperature, value, "ModuleTemperature");
            }
        }

        public string ModuleVoltage
        {
            get
            {
                return _moduleVoltage;
            }
            set
            {
                SetProperty(ref _moduleVoltage, value, "ModuleVoltage");
            }
        }

        public string FlatCable//排线状态
        {
            get
            {
                return _flatCable;
            }
            set
            {
                SetProperty(ref _flatCable, value, "FlatCable");
            }
        }

        public string LampBead
        {
            get
            {
                return _lampBead;
            }
            set
            {
                SetProperty(ref _lampBead, value, "LampBead");
            }
        }

        /// <summary>
        /// Assigning replaces the whole module canvas view model rather than updating the existing
        /// one.
        /// </summary>
        public UC_ModCanvasViewModel ModuleRects
        {
            get { return _modRectViewModel; }
            set
            {
                SetProperty(ref _modRectViewModel, value, "ModuleRects");
            }
        }

        public TopoloTypes RecType
        {
            get
            {
                return _recType;
            }
            set
            {
                // The field is stored first and SetToolTipVisible runs after it, because that
                // method switches on _recType. Reversing the two calls would set visibility for
                // the previous node type.
                SetProperty(ref _recType, value, "RecType");
                SetToolTipVisible();
            }
        }
        /// <summary>
        /// 整个拓扑视图数据显示
        /// </summary>
        public Visibility ToolTipVis
        {
            get
            {
                return _toolTipVis;
            }
            set
            {
                SetProperty(ref _toolTipVis, value, "ToolTipVis");
            }
        }
        public Visibility BoxToolTipVis
        {
            get
            {
                return _boxToolTipVis;
            }
            set
            {
                SetProperty(ref _boxToolTipVis, value, "BoxToolTipVis");
            }
        }

        public Visibility RCToolTipVis
        {
            get
            {
                return _rcToolTipVis;
            }
            set
            {
                SetProperty(ref _rcToolTipVis, value, "RCToolTipVis");
            }
        }

        public Visibility ModuleToolTipVis
        {
            get
            {
                return _moduleToolTipVis;
            }
            set
            {
                SetProperty(ref _moduleToolTipVis, value, "ModuleToolTipVis");
            }
        }

        public bool GridVisibility
        {
            get
            {
                return _GridVisibility;
            }
            set
            {
                SetProperty(ref _GridVisibility, value, "GridVisibility");
            }
        }

        /// <summary>
        /// The four height values are independent doubles. Nothing in this class sums or scales
        /// them.
        /// </summary>
        public double BoxHeight
        {
            get
            {
                return _BoxHeight;
            }
            set
            {
                SetProperty(ref _BoxHeight, value, "BoxHeight");
            }
        }
        public double ModuleHeight
        {
            get
            {
                return _ModuleHeight;
            }
            set
            {
                SetProperty(ref _ModuleHeight, value, "ModuleHeight");
            }
        }

        public double ReceivingCardHeight
        {
            get
            {
                return _ReceivingCardHeight;
            }
            set
            {
                SetProperty(ref _ReceivingCardHeight, value, "ReceivingCardHeight");
            }
        }
        public double NetworkHeight
        {
            get
            {
                return _NetworkHeight;
            }
            set
            {
                SetProperty(ref _NetworkHeight, value, "NetworkHeight");
            }
        }


        /// <summary>
        /// Holds one overall level for the node. This class does not derive it from the individual
        /// alarm properties.
        /// </summary>
        public AlarmLevel TopologyAlarmLevel
        {
            get
            {
                return _topologyAlarmLevel;
            }
            set
            {
                SetProperty(ref _topologyAlarmLevel, value, "TopologyAlarmLevel");
            }
        }
        /// <summary>
        /// Top and Left are the current placement, kept apart from InitTop and InitLeft.
        /// </summary>
        public double Top
        {
            get
            {
                return _Top;
            }
            set
            {
                SetProperty(ref _Top, value, "Top");
            }
        }
        public double Left
        {
            get
            {
                return _Left;
            }
            set
            {
                SetProperty(ref _Left, value, "Left");
            }
        }
        public double InitLeft
        {
            get
            {
                return _initLeft;
            }
            set
            {
                SetProperty(ref _initLeft, value, "InitLeft");

            }
        }
        public double InitTop
        {
            get
            {
                return _initTop;
            }
            set
            {
                SetProperty(ref _initTop, value, "InitTop");

            }
        }

        public int Width
        {
            get
            {
                return _width;
            }
            set
            {
                SetProperty(ref _width, value, "Width");
                // OnLoadRange is rebuilt from both dimensions on every Width change, so Width 128
                // with Height 64 gives "(128*64)". While Height is still 0, the interim text is
                // "(128*0)".
                OnLoadRange = string.Format("({0}*{1})", Width, Height);
            }
        }

        public int Height
        {
            get
            {
                return _height;
            }
            set
            {
                SetProperty(ref _height, value, "Height");
                // The same rebuild runs on a Height change, so the text always shows the latest
                // pair of Width and Height values.
                OnLoadRange = string.Format("({0}*{1})", Width, Height);
            }
        }
        public bool Alarmed
        {
            get
            {
                return _alarmed;
            }
            set
            {
                SetProperty(ref _alarmed, value, "Alarmed");
            }
        }

        /// <summary>
        /// The three indices feed both the "Sender-Port-Connect" fallback of TopologyPosion and the
        /// one-based to zero-based conversion in the scan commands.
        /// </summary>
        public int PortIndex
        {
            get
            {
                return _portIndex;
            }
            set
            {
                SetProperty(ref _portIndex, value, "PortIndex");
            }
        }
        public int SenderIndex
        {
            get
            {
                return _senderIndex;
            }
            set
            {
                SetProperty(ref _senderIndex, value, "SenderIndex");
            }
        }
        public int ConnectIndex
        {
            get
            {
                return _connectIndex;
            }
            set
            {
                SetProperty(ref _connectIndex, value, "ConnectIndex");
            }
        }

        /// <summary>
        /// This Com is separate from CurrentScreenAddress.Com, which is the one the scan commands
        /// pass on.
        /// </summary>
        public string Com
        {
            get
            {
                return _com;
            }
            set
            {
                SetProperty(ref _com, value, "Com");
            }
        }

        /// <summary>
        /// When nothing non-empty is stored, the getter composes "Sender-Port-Connect": SenderIndex
        /// 1, PortIndex 2 and ConnectIndex 3 give "1-2-3". The string is built on each read, so it
        /// follows later index changes.
        /// </summary>
        public string TopologyPosion
        {
            get
            {
                if (string.IsNullOrEmpty(_topologyPosion))
                {
                    return string.Format("{0}-{1}-{2}", SenderIndex, PortIndex, ConnectIndex);
                }
                return _topologyPosion;
            }
            // Whatever path runs, the stored value ends up as the assigned value. Storing null or
            // empty makes the next read return the composed fallback again.
            set
            {
                if (string.IsNullOrEmpty(_topologyPosion))
                {
                    _topologyPosion = string.Format("{0}-{1}-{2}", SenderIndex, PortIndex, ConnectIndex);

                }
                _topologyPosion = value;
            }
        }
        public string Position
        {
            get
            {
                return _position;
            }
            set
            {
                SetProperty(ref _position, value, "Position");
            }
        }
        public string OnLoadRange
        {
            get
            {
                return _onLoadRange;
            }
            set
            {
                SetProperty(ref _onLoadRange, value, "OnLoadRange");
            }
        }
        public int LeftPos
        {
            get
            {
                return _leftPos;
            }
            set
            {
                SetProperty(ref _leftPos, value, "LeftPos");
                // Position is rebuilt from both coordinates, so LeftPos 10 with TopPos 20 gives
                // "(10,20)".
                Position = string.Format("({0},{1})", LeftPos, TopPos);
            }
        }
        public int TopPos
        {
            get
            {
                return _topPos;
            }
            set
            {
                SetProperty(ref _topPos, value, "TopPos");
                // The same rebuild runs on a TopPos change, so Position always reflects the
                // current pair of coordinates.
                Position = string.Format("({0},{1})", LeftPos, TopPos);
            }
        }

        /// <summary>
        /// TopoWidth and TopoHeight are double sizes kept apart from the integer Width and Height
        /// that drive OnLoadRange.
        /// </summary>
        public double TopoWidth
        {
            get
            {
                return _topoWidth;
            }
            set
            {
                SetProperty(ref _topoWidth, value, "TopoWidth");
            }
        }

        /// <summary>
        /// DefaultWidth and DefaultHeight are plain auto-properties without notification. Nothing
        /// here links them to TopoWidth or TopoHeight.
        /// </summary>
        public double DefaultWidth { get; set; }

        public double TopoHeight
        {
            get
            {
                return _topoHeight;
            }
            set
            {
                SetProperty(ref _topoHeight, value, "TopoHeight");
            }
        }

        public double DefaultHeight { get; set; }
        /// <summary>
        /// Each Checked flag is an independent boolean. This class ties none of them to an icon or
        /// an alarm level.
        /// </summary>
        public bool BoxDoorChecked
        {
            get
            {
                return _BoxdoorChecked;
            }
            set
            {
                SetProperty(ref _BoxdoorChecked, value, "BoxDoorChecked");
            }
        }
        public bool FansChecked
        {
            get
            {
                return _FansChecked;
            }
            set
            {
                SetProperty(ref _FansChecked, value, "FansChecked");
            }
        }
        public bool BoxPowerChecked
        {
            get
            {
                return _BoxPowerChecked;
            }
            set
            {
                SetProperty(ref _BoxPowerChecked, value, "BoxPowerChecked");
            }
        }
        public bool BoxBackPowerChecked
        {
            get
            {
                return _boxBackPowerChecked;
            }
            set
            {
                SetProperty(ref _boxBackPowerChecked, value, "BoxBackPowerChecked");
            }
        }

        public bool SmogChecked
        {
            get
            {
                return _SmogChecked;
            }
            set
            {
                SetProperty(ref _SmogChecked, value, "SmogChecked");
            }
        }
        public bool BoxHumidityChecked
        {
            get
            {
                return _boxHumidityChecked;
            }
            set
            {
                SetProperty(ref _boxHumidityChecked, value, "BoxHumidityChecked");
            }
        }
        public bool MonitorChecked
        {
            get
            {
                return _monitorChecked;
            }
            set
            {
                SetProperty(ref _monitorChecked, value, "MonitorChecked");
            }
        }
        public bool IsBoxTempuratureChecked
        {
            get
            {
                return _IsBoxTempuratureChecked;
            }
            set
            {
                SetProperty(ref _IsBoxTempuratureChecked, value, "IsBoxTempuratureChecked");
            }
        }
        public bool RecvTempChecked
        {
            get
            {
                return recvTempChecked;
            }
            set
            {
                SetProperty(ref recvTempChecked, value, "RecvTempChecked");
            }
        }
        public bool RecvVolChecked
        {
            get
            {
                return recvVolChecked;
            }
            set
            {
                SetProperty(ref recvVolChecked, value, "RecvVolChecked");
            }
        }
        public bool RecvWorkStatusChecked
        {
            get
            {
                return recvWorkStatusChecked;
            }
            set
            {
                SetProperty(ref recvWorkStatusChecked, value, "RecvWorkStatusChecked");
            }
        }
        public bool ExchangeBackup
        {
            get
            {
                return _exchageBackup;
            }
            set
            {
                SetProperty(ref _exchageBackup, value, "ExchangeBackup");
            }
        }

        /// <summary>
        /// These alarm levels are plain auto-properties, so setting one raises no notification and
        /// changes no icon here. Only RecvTempAlarmLevel and RecvVoltageAlarmLevel can be set from
        /// outside the assembly.
        /// </summary>
        public AlarmConfig.AlarmLevel RecvTempAlarmLevel { get; set; }
        public AlarmConfig.AlarmLevel RecvVoltageAlarmLevel { get; set; }
        public AlarmConfig.AlarmLevel RecvWorkStatusAlarmLevel { get; internal set; }
        public AlarmConfig.AlarmLevel BoxTempuratureAlarm { get; internal set; }
        public AlarmConfig.AlarmLevel SmogAlarm { get; internal set; }
        public AlarmConfig.AlarmLevel BoxDoorAlarm { get; internal set; }
        public AlarmConfig.AlarmLevel BoxHumidityAlarm { get; internal set; }
        public AlarmConfig.AlarmLevel MonitorAlarm { get; internal set; }
        public AlarmConfig.AlarmLevel FlatCableAlarmLevel { get; internal set; }
        public AlarmConfig.AlarmLevel LamptStatusAlarm { get; internal set; }

        public ICommand LocalCommand
        {
            // Created on the first read and then cached. The can-execute predicate always returns
            // true, so the command stays enabled whatever the node's state.
            get { return _localCommand ?? (_localCommand = new RelayCommand<object>(LocalCommandSet, arg => true)); }
        }

        public ICommand CancelLocalCommand
        {
            get { return _cancleLocalCommand ?? (_cancleLocalCommand = new RelayCommand<object>(CancelLocalCommandSet, arg => true)); }
        }

        /// <summary>
        /// The power and fan levels and their context strings have internal setters and raise no
        /// notification.
        /// </summary>
        public AlarmConfig.AlarmLevel BoxPowerAlarm { get; internal set; }
        public string BoxPowerContext { get; internal set; }
        public string BoxBackPowerContext { get; internal set; }
        public AlarmConfig.AlarmLevel BoxBackPowerAlarm { get; internal set; }
        public AlarmConfig.AlarmLevel FansAlarm { get; internal set; }
        public string FansContext { get; internal set; }

        /// <summary>
        /// Resolves the dispatcher from the Ioc container on each call and asks it to start a
        /// screen test at this node. The one-based indices become zero-based: SenderIndex 1,
        /// PortIndex 2 and ConnectIndex 5 are sent as 0, 1 and 4. In an unchecked context, an index
        /// of 0 wraps to 255 for the byte arguments and to 65535 for ConnectIndex. The returned
        /// value is only held in a local.
        /// </summary>
        private void LocalCommandSet(object obj)
        {
            var icommandParamsDispatch = Ioc.Ioc.Get<ICommandParamsDispatch>();
            var run = icommandParamsDispatch.ScanBDScreenTest(CurrentScreenAddress, CurrentScreenAddress.Com,
                (byte)(SenderIndex - 1), (byte)(PortIndex - 1), (ushort)(ConnectIndex - 1));
        }
        /// <summary>
        /// Mirrors LocalCommandSet with the same lookup and the same index conversion, but sends
        /// the cancel request. A cancel reaches the node a start would reach only if
        /// CurrentScreenAddress and the indices are unchanged in between.
        /// </summary>
        private void CancelLocalCommandSet(object obj)
        {
            var icommandParamsDispatch = Ioc.Ioc.Get<ICommandParamsDispatch>();
            var stop = icommandParamsDispatch.CancelScanBDScreenTest(CurrentScreenAddress, CurrentScreenAddress.Com,
                (byte)(SenderIndex - 1), (byte)(PortIndex - 1), (ushort)(ConnectIndex - 1));
        }

        /// <summary>
        /// Shows the outer tooltip and exactly one section for box, receiving-card and module
        /// nodes, and hides the sections that do not apply.
        /// </summary>
        private void SetToolTipVisible()
        {
            switch (_recType)
            {
                case TopoloTypes.BoxModel:
                    {
                        ToolTipVis = Visibility.Visible;
                        BoxToolTipVis = Visibility.Visible;
                        RCToolTipVis = Visibility.Collapsed;
                        ModuleToolTipVis = Visibility.Collapsed;
                    }
                    break;

                case TopoloTypes.ReceivingCard:
                    {
                        ToolTipVis = Visibility.Visible;
                        BoxToolTipVis = Visibility.Collapsed;
                        RCToolTipVis = Visibility.Visible;
                        ModuleToolTipVis = Visibility.Collapsed;
                    }
                    break;

                case TopoloTypes.Module:
                    {
                        ToolTipVis = Visibility.Visible;
                        BoxToolTipVis = Visibility.Collapsed;
                        RCToolTipVis = Visibility.Collapsed;
                        ModuleToolTipVis = Visibility.Visible;
                    }
                    break;

                default:
                    {
                        // For any other type, only the outer tooltip is collapsed and the three
                        // section visibilities keep their previous values. After switching from
                        // Module to another type, ModuleToolTipVis is still Visible under a
                        // collapsed parent.
                        ToolTipVis = Visibility.Collapsed;
                        break;
                    }

            }
        }
    }
}
