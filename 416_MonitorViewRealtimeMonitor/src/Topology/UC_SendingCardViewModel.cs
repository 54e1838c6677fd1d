/*
 * Supplies one sending-card node of the topology view with the status icons and text it shows.
 * Static images are loaded once from the Monitor.Styles assembly and shared by every instance.
 * They are grouped into per-metric dictionaries keyed by alarm level, so a caller picks an icon by
 * looking up a level and assigns it to a main or backup image property. Each image property starts
 * on the gray default icon and, like the device and connection properties, is set through the base
 * class's SetProperty. Static initializers run in textual order, so each dictionary must stay
 * below the images it reads.
 */
using Monitor.BLL.Common;
using Monitor.View.Utilities.ViewMode;
using System;
using System.Collections.Generic;
using System.Windows.Media.Imaging;

namespace Monitor.View.RealtimeMonitor.Topology
{
    public class UC_SendingCardViewModel : ViewModelBase
    {
        #region 默认图片
        /// <summary>
        /// Relative pack URIs name image resources compiled into the Monitor.Styles assembly; as
        /// static fields they are built once, when the type is first initialized, and every card
        /// instance shares the same BitmapImage objects.
        /// </summary>
        private static BitmapImage NetDefault = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_net_gray.png", UriKind.Relative));
        private static BitmapImage NetGreen = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_net_green.png", UriKind.Relative));
        private static BitmapImage NetRed = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_net_red.png", UriKind.Relative));
        /// <summary>
        /// NetResources below maps Default to gray, Normal to green, Warning to yellow and Error to
        /// red; reading a level that has no entry through the indexer throws KeyNotFoundException,
        /// and because the dictionary is public static, any change to it affects every card.
        /// </summary>
        private static BitmapImage NetYellow = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_net_yellow.png", UriKind.Relative));
        //网络资料
        public static Dictionary<AlarmConfig.AlarmLevel, BitmapImage> NetResources = new Dictionary<AlarmConfig.AlarmLevel, BitmapImage>()
        {
            { AlarmConfig.AlarmLevel.Default,NetDefault},
            { AlarmConfig.AlarmLevel.Normal,NetGreen},
            { AlarmConfig.AlarmLevel.Warning,NetYellow},
            { AlarmConfig.AlarmLevel.Error,NetRed}
        };

        //箭头
        private static BitmapImage Arrow = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Topology/Arrow.png", UriKind.Relative));
        //箭头
        private static BitmapImage HArrow = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Topology/HArrow.png", UriKind.Relative));

        //温度
        private static BitmapImage TempDefault = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_temperature_gray.png", UriKind.Relative));
        /// <summary>
        /// Temperature icons use the same gray, green, yellow and red scheme, and
        /// TempuratureResources maps them to the same four alarm levels.
        /// </summary>
        private static BitmapImage TempGreen = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_temperature_green.png", UriKind.Relative));
        private static BitmapImage TempRed = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_temperature_red.png", UriKind.Relative));
        /// <summary>
        /// These four fields must stay above TempuratureResources, since a dictionary placed before
        /// them would read them while they are still null.
        /// </summary>
        private static BitmapImage TempYellow = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_temperature_yellow.png", UriKind.Relative));
        //温度资料
        public static Dictionary<AlarmConfig.AlarmLevel, BitmapImage> TempuratureResources = new Dictionary<AlarmConfig.AlarmLevel, BitmapImage>()
        {
            { AlarmConfig.AlarmLevel.Default,TempDefault},
            { AlarmConfig.AlarmLevel.Normal,TempGreen},
            { AlarmConfig.AlarmLevel.Warning,TempYellow},
            { AlarmConfig.AlarmLevel.Error,TempRed}
        };

        //电压
        private static BitmapImage VoltageDefault = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_voltage_gray.png", UriKind.Relative));
        /// <summary>
        /// Voltage icons follow the same four-level scheme; VoltageResources pairs Warning with the
        /// yellow icon and Error with the red one.
        /// </summary>
        private static BitmapImage VoltageGreen = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_voltage_green.png", UriKind.Relative));
        private static BitmapImage VoltageRed = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_voltage_red.png", UriKind.Relative));
        private static BitmapImage VoltageYellow = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_voltage_yellow.png", UriKind.Relative));
        //电压资料
        public static Dictionary<AlarmConfig.AlarmLevel, BitmapImage> VoltageResources = new Dictionary<AlarmConfig.AlarmLevel, BitmapImage>()
        {
            { AlarmConfig.AlarmLevel.Default,VoltageDefault},
            { AlarmConfig.AlarmLevel.Normal,VoltageGreen},
            { AlarmConfig.AlarmLevel.Warning,VoltageYellow},
            { AlarmConfig.AlarmLevel.Error,VoltageRed}
        };

        //风扇
        private static BitmapImage FanDefault = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_fan_gray.png", UriKind.Relative));
        /// <summary>
        /// Fan icons make up a fourth identical group, indexed by alarm level through FanResources.
        /// </summary>
        private static BitmapImage FanGreen = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_fan_green.png", UriKind.Relative));
        private static BitmapImage FanRed = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_fan_red.png", UriKind.Relative));
        private static BitmapImage FanYellow = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_fan_yellow.png", UriKind.Relative));
        //风扇资料
        public static Dictionary<AlarmConfig.AlarmLevel, BitmapImage> FanResources = new Dictionary<AlarmConfig.AlarmLevel, BitmapImage>()
        {
            { AlarmConfig.AlarmLevel.Default,FanDefault},
            { AlarmConfig.AlarmLevel.Normal,FanGreen},
            { AlarmConfig.AlarmLevel.Warning,FanYellow},
            { AlarmConfig.AlarmLevel.Error,FanRed}
        };

        //DVI
        private static BitmapImage DVIDefault = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_dvi_gray.png", UriKind.Relative));
        /// <summary>
        /// DVI icons are the last static group, and the DVI dictionary after them is the final
        /// static initializer. The instance defaults further down read these static fields, which
        /// is fine because static fields are initialized before their first use.
        /// </summary>
        private static BitmapImage DVIGreen = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_dvi_green.png", UriKind.Relative));
        private static BitmapImage DVIRed = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_dvi_red.png", UriKind.Relative));
        private static BitmapImage DVIYellow = new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_dvi_yellow.png", UriKind.Relative));
        //DVI资料
        public static Dictionary<AlarmConfig.AlarmLevel, BitmapImage> DVIResources = new Dictionary<AlarmConfig.AlarmLevel, BitmapImage>()
        {
            { AlarmConfig.AlarmLevel.Default,DVIDefault},
            { AlarmConfig.AlarmLevel.Normal,DVIGreen},
            { AlarmConfig.AlarmLevel.Warning,DVIYellow},
            { AlarmConfig.AlarmLevel.Error,DVIRed}
        };
        #endregion

        #region 属性
        /// <summary>
        /// The main and backup network icons start gray. A caller changes them by assigning a
        /// dictionary entry; for example, NetResources[AlarmConfig.AlarmLevel.Warning] gives the
        /// yellow network icon.
        /// </summary>
        private BitmapImage _mainNetImage=NetDefault;
        /// <summary>
        /// 发送卡包含网线缺失数 图片
        /// </summary>
        public BitmapImage MainNetImage
        {
            get
            {
                return _mainNetImage;
            }
            set
            {
                // The explicit type argument matches the field type and behaves the same as the
                // inferred SetProperty call used by BackupDVIImage.
                SetProperty<BitmapImage>(ref _mainNetImage, value);
            }
        }

        private BitmapImage _backupNetImage=NetDefault;
        /// <summary>
        /// 接收卡包含网线缺失数 图片
        /// </summary>
        public BitmapImage BackupNetImage
        {
            get
            {
                return _backupNetImage;
            }
            set
            {
                SetProperty<BitmapImage>(ref _backupNetImage, value);
            }
        }

        /// <summary>
        /// The arrows have no alarm dictionary: these properties start on the static Arrow and
        /// HArrow images and change only if a caller assigns another image.
        /// </summary>
        private BitmapImage _ArrowImage = Arrow;
        /// <summary>
        /// 箭头
        /// </summary>
        public BitmapImage ArrowImage
        {
            get
            {
                return _ArrowImage;
            }
            set
            {
                SetProperty<BitmapImage>(ref _ArrowImage, value);
            }
        }
        private BitmapImage _HArrowImage = HArrow;
        /// <summary>
        /// 箭头
        /// </summary>
        public BitmapImage HArrowImage
        {
            get
            {
                return _HArrowImage;
            }
            set
            {
                SetProperty<BitmapImage>(ref _HArrowImage, value);
            }
        }

        /// <summary>
        /// The temperature pair starts on TempDefault. A caller would index TempuratureResources
        /// with the card's level, so Error yields the red temperature icon and Normal the green
        /// one.
        /// </summary>
        private BitmapImage _mainTempImage = TempDefault;

        /// <summary>
        /// 发送卡包含温度状态 图片
        /// </summary>
        public BitmapImage MainTempImage
        {
            get
            {
                return _mainTempImage;
            }
            set
            {
                SetProperty<BitmapImage>(ref _mainTempImage, value);
            }
        }
        private BitmapImage _backupTempImage = TempDefault;
        /// <summary>
        /// 接收卡包含温度状态 图片
        /// </summary>
        public BitmapImage BackupTempImage
        {
            get
            {
                return _backupTempImage;
            }
            set
            {
                SetProperty<BitmapImage>(ref _backupTempImage, value);
            }
        }



        /// <summary>
        /// The voltage pair starts on the gray VoltageDefault icon until a level looked up in
        /// VoltageResources is assigned.
        /// </summary>
        private BitmapImage _mainVoltageIamge = VoltageDefault;
        /// <summary>
        /// 发送卡包含电压状态 图片
        /// </summary>
        public BitmapImage MainVoltageImage
        {
            get
            {
                return _mainVoltageIamge;
            }
            set
            {
                SetProperty<BitmapImage>(ref _mainVoltageIamge, value);
            }
        }
        private BitmapImage _backupVoltageIamge = VoltageDefault;
        /// <summary>
        /// 接收卡包含电压状态 图片
        /// </summary>
        public BitmapImage BackupVoltageImage
        {
            get
            {
                return _backupVoltageIamge;
            }
            set
            {
                SetProperty<BitmapImage>(ref _backupVoltageIamge, value);
            }
        }


        /// <summary>
        /// The fan pair starts on FanDefault; a Warning lookup in FanResources would switch it to
        /// the yellow fan icon.
        /// </summary>
        private BitmapImage _mainFanImage = FanDefault;
        /// <summary>
        /// 发送卡包含风扇转速 图片 
        /// </summary>
        public BitmapImage MainFanImage
        {
            get
            {
                return _mainFanImage;
            }
            set
            {
                SetProperty<BitmapImage>(ref _mainFanImage, value);
            }
        }

        private BitmapImage _backupFanImage = FanDefault;
        /// <summary>
        /// 接收卡包含风扇转速 图片 
        /// </summary>
        public BitmapImage BackupFanImage
        {
            get
            {
                return _backupFanImage;
            }
            set
            {
                SetProperty<BitmapImage>(ref _backupFanImage, value);
            }
        }


        /// <summary>
        /// The DVI pair starts on DVIDefault and takes its colored icons from DVIResources in the
        /// same way as the other metrics.
        /// </summary>
        private BitmapImage _mainDVIImage = DVIDefault;
        /// <summary>
        /// 发送卡包含DVI状态 图片
        /// </summary>
        public BitmapImage MainDVIImage
        {
            get
            {
                return _mainDVIImage;
            }
            set
            {
                SetProperty<BitmapImage>(ref _mainDVIImage, value);
            }
        }

        private BitmapImage _backupDVIImage = DVIDefault;
        /// <summary>
        /// 接收卡包含DVI状态 图片
        /// </summary>
        public BitmapImage BackupDVIImage
        {
            get
            {
                return _backupDVIImage;
            }
            set
            {
                SetProperty(ref _backupDVIImage, value);
            }
        }

        /// <summary>
        /// Defaults to false. Only the flag is stored: nothing in this class changes the backup
        /// images or ShowBackup when it flips.
        /// </summary>
        private bool _isSelfBackUp = false;
        /// <summary>
        /// 当前设备是否 自备份设备
        /// </summary>
        public bool IsSelfBackup
        {
            get
            {
                return _isSelfBackUp;
            }
            set
            {
                SetProperty(ref _isSelfBackUp, value);
            }
        }
        #endregion

        #region 01 拓扑图显示设备

        /// <summary>
        /// The main device and connection text both start null until assigned.
        /// </summary>
        private string _MainDevice;

        public string MainDevice
        {
            get { return _MainDevice; }
            set
            {
                SetProperty(ref _MainDevice, value);
             
            }
        }

        private string _MainConn;

        public string MainConn
        {
            get { return _MainConn; }
            set
            {
                SetProperty(ref _MainConn, value);

            }
        }


        /// <summary>
        /// This backing field is public, so code can write _ShowBackup directly and skip
        /// SetProperty; assigning ShowBackup is the path that goes through it.
        /// </summary>
        public bool _ShowBackup;

        public bool ShowBackup
        {
            get { return _ShowBackup; }
            set
            {
                SetProperty(ref _ShowBackup, value);

            }
        }

        /// <summary>
        /// Starts null. Assigning a new list goes through SetProperty, but adding items to or
        /// removing items from the existing List&lt;T&gt; does not, because List&lt;T&gt; raises no
        /// collection-change events; assign a new list for the change to pass through SetProperty.
        /// </summary>
        List<Monitor.View.Mode.SenderRudeInfo> _BackupDevice;

        public List<Monitor.View.Mode.SenderRudeInfo> BackupDevice
        {
            get { return _BackupDevice; }
            set
            {
                SetProperty(ref _BackupDevice, value);

            }
        }


        /// <summary>
        /// The backup connection text starts null, like MainConn.
        /// </summary>
        private string _BackupConn;
        public string BackupConn
        {
            get { return _BackupConn; }
            set
            {
                SetProperty(ref _BackupConn, value);

            }
        }

        /// <summary>
        /// Plain auto-property that starts at 0. Unlike every other property here, it is not set
        /// through SetProperty.
        /// </summary>
        public int SenderIndex { get; set; }
        #endregion


    }
}
