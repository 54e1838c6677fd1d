/*
 * Holds the bindable state for a cabinet status bar: one icon image and one Visibility for each of
 * nine monitored items (receiving card, temperature, monitoring card, smoke, fan, power, line,
 * door, module), plus a summary text. UpdateScanBoardStatus maps each AlarmLevel of a
 * ScanBoardInfo to a gray, green, yellow or red image. Before doing so, it forces several sensor
 * levels to Error when the monitoring card itself is in Error. SetScanBoardVisbile decides which
 * icons are shown from the MonitorConfig feature flags and, when an item is given, from whether
 * each level appears in the configured alarm-level list. The MonitorConfig overload of
 * UpdateScanBoardStatus runs both steps in that order, so visibility is judged on levels already
 * changed by the cascade.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Imaging;
using Monitor.View.Mode;
using Monitor.View.Utilities.ViewMode;

namespace Monitor.View.TotalStateControls.BasicsControls
{
    //ScanBoardStatusBar的ViewMode
    public class ScanBoardStatusBarViewMode : ViewModelBase
    {
        //提示信息
        private string _scanTipsInfo;

        //接收卡
        private static BitmapImage _receivingGray = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_receiving_gray.png", System.UriKind.Relative));
        /// <summary>
        /// The green, red and yellow images are instance fields, so each view model instance
        /// creates its own copies; only the gray image of each group is static and shared.
        /// </summary>
        private BitmapImage _receivingGreen = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_receiving_green.png", System.UriKind.Relative));
        private BitmapImage _receivingRed = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_receiving_red.png", System.UriKind.Relative));
        private BitmapImage _receivingYellow = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_receiving_yellow.png", System.UriKind.Relative));
        /// <summary>
        /// Starts gray because the gray image is static: an instance field initializer may read a
        /// static field but not another instance field, so none of the colored images could be used
        /// as the starting value here.
        /// </summary>
        private BitmapImage _receiveCardImage = _receivingGray;
        /// <summary>
        /// Within this class, only one of the four receiving-card images above is ever assigned,
        /// chosen by ScanBoardstateLevel; the setter routes through ViewModelBase.SetProperty with
        /// a lambda naming this property.
        /// </summary>
        public BitmapImage ReceiveCardImage
        {
            get { return _receiveCardImage; }
            set
            {
                SetProperty(ref _receiveCardImage, value, () => ReceiveCardImage);
            }
        }

        //温度
        private static BitmapImage _tImageGray = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_temperature_gray.png", System.UriKind.Relative));
        private BitmapImage _tImageGreen = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_temperature_green.png", System.UriKind.Relative));
        private BitmapImage _tImageRed = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_temperature_red.png", System.UriKind.Relative));
        private BitmapImage _tImageYellow = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_temperature_yellow.png", System.UriKind.Relative));
        /// <summary>
        /// Same pattern as the receiving-card icon: it starts with the shared gray image and is
        /// switched by TemperatureLevel.
        /// </summary>
        private BitmapImage _temperatureImage = _tImageGray;
        public BitmapImage TemperatureImage
        {
            get { return _temperatureImage; }
            set
            {
                SetProperty(ref _temperatureImage, value, () => TemperatureImage);
            }
        }

        //监控卡
        private static BitmapImage _mImageGray = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_monitoring_gray.png", System.UriKind.Relative));
        private BitmapImage _mImageGreen = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_monitoring_green.png", System.UriKind.Relative));
        private BitmapImage _mImageRed = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_monitoring_red.png", System.UriKind.Relative));
        private BitmapImage _mImageYellow = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_monitoring_yellow.png", System.UriKind.Relative));
        /// <summary>
        /// Driven by MonitorCardLevel, which is also the level that can push six other icons to
        /// red.
        /// </summary>
        private BitmapImage _monitorCardImage = _mImageGray;
        public BitmapImage MonitorCardImage
        {
            get { return _monitorCardImage; }
            set
            {
                SetProperty(ref _monitorCardImage, value, () => MonitorCardImage);
            }
        }

        //烟感
        private static BitmapImage _sImageGray = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_smog_gray.png", System.UriKind.Relative));
        private BitmapImage _sImageGreen = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_smog_green.png", System.UriKind.Relative));
        private BitmapImage _sImageRed = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_smog_red.png", System.UriKind.Relative));
        private BitmapImage _sImageYellow = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_smog_yellow.png", System.UriKind.Relative));
        /// <summary>
        /// Driven by SmokeLevel; the property and its fields use the name smog for the same item.
        /// </summary>
        private BitmapImage _smogImage = _sImageGray;
        public BitmapImage SmogImage
        {
            get { return _smogImage; }
            set
            {
                SetProperty(ref _smogImage, value, () => SmogImage);
            }
        }

        //风扇
        private static BitmapImage _fImageGray = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_fan_gray.png", System.UriKind.Relative));
        private BitmapImage _fImageGreen = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_fan_green.png", System.UriKind.Relative));
        private BitmapImage _fImageRed = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_fan_red.png", System.UriKind.Relative));
        private BitmapImage _fImageYellow = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_fan_yellow.png", System.UriKind.Relative));
        /// <summary>
        /// Driven by FanLevel.
        /// </summary>
        private BitmapImage _fanImage = _fImageGray;
        public BitmapImage FanImage
        {
            get { return _fanImage; }
            set
            {
                SetProperty(ref _fanImage, value, () => FanImage);
            }
        }

        //电源
        private static BitmapImage _pImageGray = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_power_gray.png", System.UriKind.Relative));
        private BitmapImage _pImageGreen = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_power_green.png", System.UriKind.Relative));
        private BitmapImage _pImageRed = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_power_red.png", System.UriKind.Relative));
        private BitmapImage _pImageYellow = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_power_yellow.png", System.UriKind.Relative));
        /// <summary>
        /// Driven by PowerLevel.
        /// </summary>
        private BitmapImage _powerImage = _pImageGray;
        public BitmapImage PowerImage
        {
            get { return _powerImage; }
            set
            {
                SetProperty(ref _powerImage, value, () => PowerImage);
            }
        }

        //线路
        private static BitmapImage _wImageGray = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_line_gray.png", System.UriKind.Relative));
        private BitmapImage _wImageGreen = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_line_green.png", System.UriKind.Relative));
        private BitmapImage _wImageRed = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_line_red.png", System.UriKind.Relative));
        private BitmapImage _wImageYellow = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_line_yellow.png", System.UriKind.Relative));
        /// <summary>
        /// Driven by LineLevel, while its visibility is gated by the HasModWinding flag.
        /// </summary>
        private BitmapImage _wiringImage = _wImageGray;
        public BitmapImage WiringImage
        {
            get { return _wiringImage; }
            set
            {
                SetProperty(ref _wiringImage, value, () => WiringImage);
            }
        }

        //门禁
        private static BitmapImage _bImageGray = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_door_gray.png", System.UriKind.Relative));
        private BitmapImage _bImageGreen = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_door_green.png", System.UriKind.Relative));
        private BitmapImage _bImageRed = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_door_red.png", System.UriKind.Relative));
        private BitmapImage _bImageYellow = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_door_yellow.png", System.UriKind.Relative));
        /// <summary>
        /// Driven by BoxDoorLevel, with visibility gated by HasBoxDoorStatus.
        /// </summary>
        private BitmapImage _boxDoorImage = _bImageGray;
        public BitmapImage BoxDoorImage
        {
            get { return _boxDoorImage; }
            set
            {
                SetProperty(ref _boxDoorImage, value, () => BoxDoorImage);
            }
        }

        //模
        private static BitmapImage _moduleImageGray = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_module_gray.png", System.UriKind.Relative));
        private BitmapImage _moduleImageGreen = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_module_green.png", System.UriKind.Relative));
        private BitmapImage _moduleImageRed = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_module_red.png", System.UriKind.Relative));
        private BitmapImage _moduleImageYellow = new BitmapImage(new System.Uri("/Monitor.Styles;component/Images/Screen/icon_module_yellow.png", System.UriKind.Relative));
        /// <summary>
        /// Driven by ModuleLevel, which the monitoring-card cascade does not touch.
        /// </summary>
        private BitmapImage _moduleImage = _moduleImageGray;
        public BitmapImage ModuleImage
        {
            get { return _moduleImage; }
            set
            {
                SetProperty(ref _moduleImage, value, () => ModuleImage);
            }
        }

        //other
        public string ScanTipsInfo
        {
            // Summary text built from strTip. The constructor fills it with the unknown text in
            // all three slots, and it is later rewritten by UpdateScanBoardStatus and
            // UpdataScanBoadCount.
            get { return _scanTipsInfo; }
            set
            {
                SetProperty(ref _scanTipsInfo, value, () => ScanTipsInfo);
            }
        }

        /// <summary>
        /// The Visibility backing fields have no initializer, so they start at the enum default
        /// Visible; every icon is shown until one of the SetScanBoardVisbile overloads runs.
        /// </summary>
        private Visibility _receiveCardVisibie;
        public Visibility ReceiveCardVisibie
        {
            get { return _receiveCardVisibie; }
            set
            {
                SetProperty(ref _receiveCardVisibie, value, () => ReceiveCardVisibie);
            }
        }

        private Visibility _temperatureVisibie;
        public Visibility TemperatureVisibie
        {
            get { return _temperatureVisibie; }
            set
            {
                SetProperty(ref _temperatureVisibie, value, () => TemperatureVisibie);
            }
        }

        private Visibility _monitorCardVisibie;
        public Visibility MonitorCardVisibie
        {
            get { return _monitorCardVisibie; }
            set
            {
                SetProperty(ref _monitorCardVisibie, value, () => MonitorCardVisibie);
            }
        }

        private Visibility _smogVisibie;
        public Visibility SmogVisibie
        {
            get { return _smogVisibie; }
            set
            {
                SetProperty(ref _smogVisibie, value, () => SmogVisibie);
            }
        }


        private Visibility _fanVisibie;
        public Visibility FanVisibie
        {
            get { return _fanVisibie; }
            set
            {
                SetProperty(ref _fanVisibie, value, () => FanVisibie);
            }
        }

        private Visibility _powerVisibie;
        public Visibility PowerVisibie
        {
            get { return _powerVisibie; }
            set
            {
                SetProperty(ref _powerVisibie, value, () => PowerVisibie);
            }
        }

        private Visibility _wiringVisibie;
        public Visibility WiringVisibie
        {
            get { return _wiringVisibie; }
            set
            {
                SetProperty(ref _wiringVisibie, value, () => WiringVisibie);
            }
        }

        private Visibility _boxDoorVisibie;
        public Visibility BoxDoorVisibie
        {
            get { return _boxDoorVisibie; }
            set
            {
                SetProperty(ref _boxDoorVisibie, value, () => BoxDoorVisibie);
            }
        }

        private Visibility _moduleVisibie;
        public Visibility ModuleVisibie
        {
            get { return _moduleVisibie; }
            set
            {
                SetProperty(ref _moduleVisibie, value, () => ModuleVisibie);
            }
        }

        /// <summary>
        /// Format template with three placeholders: {0} is the total cabinet count, {1} the faulty
        /// count and {2} the warning count. The constructor replaces this literal through
        /// GetResource.
        /// </summary>
        private string strTip = "箱体：总数:{0}  故障:{1} 告警:{2}";
        /// <summary>
        /// Text written into any count that is not yet known: all three slots at construction, and
        /// the fault and warning slots in UpdataScanBoadCount.
        /// </summary>
        private string strUnKnow = "未知";

        public ScanBoardStatusBarViewMode()
        {
            // Both strings are reloaded through GetResource, each with a key and the same literal
            // as its second argument, so the field initializers only hold until this point.
            // strUnKnow and strTip must both be set before the tip is formatted on the next line.
            strUnKnow = GetResource("ScanBdUKStr", "未知");
            strTip = GetResource("ScanBdInfoStr", "箱体：总数:{0}  故障:{1} 告警:{2}");
            // Builds the tip with the unknown text in all three slots, so the bar has text before
            // any status arrives.
            ScanTipsInfo = string.Format(strTip, strUnKnow, strUnKnow, strUnKnow);
        }

        /// <summary>
        /// Refreshes the summary text and all nine icon images from one ScanBoardInfo, leaving
        /// visibility untouched.
        /// </summary>
        public void UpdateScanBoardStatus(ScanBoardInfo item, List<BLL.Common.AlarmConfig.AlarmLevel> alarmConfig)
        {
            if (item == null)
            {
                //界面刷新的回调方法在任何地方都能调用，所以有可能screenPart对应的扫描板状态是放进集合中的
                return;
            }
            // Runs before the switches so that, after a monitoring-card Error, the forced Error
            // levels are already in item when the images are picked.
            UpdateSBAlarmByMonCard(item);
            // Example: ScanBoardCount 12, ErrorScanBoardCount 1 and WarningScanBoardCount 2 fill
            // {0}, {1} and {2}; with the built-in template this gives 箱体：总数:12  故障:1 告警:2.
            ScanTipsInfo = string.Format(strTip, item.ScanBoardCount.ToString(), item.ErrorScanBoardCount.ToString(), item.WarningScanBoardCount.ToString());
            // Each switch maps None to gray, Normal to green, Warning to yellow and Error to red.
            // No switch has a default branch, so any other AlarmLevel value leaves that icon's
            // image as it was. ScanBoardstateLevel is outside the cascade and keeps its own value.
            switch (item.ScanBoardstateLevel)
            {
                case BLL.Common.AlarmConfig.AlarmLevel.None:
                    ReceiveCardImage = _receivingGray;
                    break;
                case BLL.Common.AlarmConfig.AlarmLevel.Normal:
                    ReceiveCardImage = _receivingGreen;
                    break;
                case BLL.Common.AlarmConfig.AlarmLevel.Warning:
                    ReceiveCardImage = _receivingYellow;
                    break;
                case BLL.Common.AlarmConfig.AlarmLevel.Error:
                    ReceiveCardImage = _receivingRed;
                    break;
            }

            // After a monitoring-card Error, this level has already been set to Error, so the
            // temperature icon turns red whatever temperature was reported.
            switch (item.TemperatureLevel)
            {
                case BLL.Common.AlarmConfig.AlarmLevel.None:
                    TemperatureImage = _tImageGray;
                    break;
                case BLL.Common.AlarmConfig.AlarmLevel.Normal:
                    TemperatureImage = _tImageGreen;
                    break;
                case BLL.Common.AlarmConfig.AlarmLevel.Warning:
                    TemperatureImage = _tImageYellow;
                    break;
                case BLL.Common.AlarmConfig.AlarmLevel.Error:
                    TemperatureImage = _tImageRed;
                    break;
            }
            // The monitoring-card level is never changed by the cascade; its Error is what
            // triggers the cascade.
            switch (item.MonitorCardLevel)
            {
                case BLL.Common.AlarmConfig.AlarmLevel.None:
                    MonitorCardImage = _mImageGray;
                    break;
                case BLL.Common.AlarmConfig.AlarmLevel.Normal:
                    MonitorCardImage = _mImageGreen;
                    break;
                case BLL.Common.AlarmConfig.AlarmLevel.Warning:
                    MonitorCardImage = _mImageYellow;
                    break;
                case BLL.Common.AlarmConfig.AlarmLevel.Error:
                    MonitorCardImage = _mImageRed;
                    break;
            }
            // Smoke, fan, power, line and door levels in the following switches are also forced to
            // Error by a monitoring-card Error, so all five show red in that case.
            switch (item.SmokeLevel)
            {
                case BLL.Common.AlarmConfig.AlarmLevel.None:
                    SmogImage = _sImageGray;
                    break;
                case BLL.Common.AlarmConfig.AlarmLevel.Normal:
                    SmogImage = _sImageGreen;
                    break;
                case BLL.Common.AlarmConfig.AlarmLevel.Warning:
                    SmogImage = _sImageYellow;
                    break;
                case BLL.Common.AlarmConfig.AlarmLevel.Error:
                    SmogImage = _sImageRed;
                    break;
            }

            switch (item.FanLevel)
            {
                case BLL.Common.AlarmConfig.AlarmLevel.None:
                    FanImage = _fImageGray;
                    break;
                case BLL.Common.AlarmConfig.AlarmLevel.Normal:
                    FanImage = _fImageGreen;
                    break;
                case BLL.Common.AlarmConfig.AlarmLevel.Warning:
                    FanImage = _fImageYellow;
                    break;
                case BLL.Common.AlarmConfig.AlarmLevel.Error:
                    FanImage = _fImageRed;
                    break;
            }

            switch (item.PowerLevel)
            {
                case BLL.Common.AlarmConfig.AlarmLevel.None:
                    PowerImage = _pImageGray;
                    break;
                case BLL.Common.AlarmConfig.AlarmLevel.Normal:
                    PowerImage = _pImageGreen;
                    break;
                case BLL.Common.AlarmConfig.AlarmLevel.Warning:
                    PowerImage = _pImageYellow;
                    break;
                case BLL.Common.AlarmConfig.AlarmLevel.Error:
                    PowerImage = _pImageRed;
                    break;
            }

            switch (item.LineLevel)
            {
                case BLL.Common.AlarmConfig.AlarmLevel.None:
                    WiringImage = _wImageGray;
                    break;
                case BLL.Common.AlarmConfig.AlarmLevel.Normal:
                    WiringImage = _wImageGreen;
                    break;
                case BLL.Common.AlarmConfig.AlarmLevel.Warning:
                    WiringImage = _wImageYellow;
                    break;
                case BLL.Common.AlarmConfig.AlarmLevel.Error:
                    WiringImage = _wImageRed;
                    break;
            }

            switch (item.BoxDoorLevel)
            {
                case BLL.Common.AlarmConfig.AlarmLevel.None:
                    BoxDoorImage = _bImageGray;
                    break;
                case BLL.Common.AlarmConfig.AlarmLevel.Normal:
                    BoxDoorImage = _bImageGreen;
                    break;
                case BLL.Common.AlarmConfig.AlarmLevel.Warning:
                    BoxDoorImage = _bImageYellow;
                    break;
                case BLL.Common.AlarmConfig.AlarmLevel.Error:
                    BoxDoorImage = _bImageRed;
                    break;
            }
            // ModuleLevel is not cascaded, so the module icon keeps its own reported level even
            // while the monitoring card is in Error.
            switch (item.ModuleLevel)
            {
                case BLL.Common.AlarmConfig.AlarmLevel.None:
                    ModuleImage = _moduleImageGray;
                    break;

                case BLL.Common.AlarmConfig.AlarmLevel.Normal:
                    ModuleImage = _moduleImageGreen;
                    break;

                case BLL.Common.AlarmConfig.AlarmLevel.Warning:
                    ModuleImage = _moduleImageYellow;
                    break;

                case BLL.Common.AlarmConfig.AlarmLevel.Error:
                    ModuleImage = _moduleImageRed;
                    break;

            }
        }

        /// <summary>
        /// Config-only visibility: the receiving-card icon is always shown, and every other icon
        /// follows its MonitorConfig feature flag without looking at alarm levels. ScreenConfig
        /// must not be null, since its flags are read directly.
        /// </summary>
        public void SetScanBoardVisbile(MonitorConfig ScreenConfig)
        {
            ReceiveCardVisibie = Visibility.Visible;
            // Each flag maps to Visible or Collapsed; unlike Hidden, Collapsed also gives up the
            // icon's layout space in WPF.
            TemperatureVisibie = (ScreenConfig.HasBoxTempurature) ? Visibility.Visible : Visibility.Collapsed;
            MonitorCardVisibie = (ScreenConfig.HasMonitorCard) ? Visibility.Visible : Visibility.Collapsed;
            SmogVisibie = (ScreenConfig.HasSmoke) ? Visibility.Visible : Visibility.Collapsed;
            FanVisibie = (ScreenConfig.HasBoxFanSpeed) ? Visibility.Visible : Visibility.Collapsed;
            PowerVisibie = (ScreenConfig.HasBoxPower) ? Visibility.Visible : Visibility.Collapsed;
            WiringVisibie = (ScreenConfig.HasModWinding) ? Visibility.Visible : Visibility.Collapsed;
            BoxDoorVisibie = (ScreenConfig.HasBoxDoorStatus) ? Visibility.Visible : Visibility.Collapsed;
            ModuleVisibie = (ScreenConfig.HasModule) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Visibility with alarm filtering. With no item, it falls back to the config-only
        /// overload. Otherwise an icon is Visible only when its feature flag is set and its level
        /// passes IsVisibileByAlarm against ScreenConfig.AlarmLevel.
        /// </summary>
        public void SetScanBoardVisbile(ScanBoardInfo item, MonitorConfig ScreenConfig)
        {
            if (item == null)
            {
                SetScanBoardVisbile(ScreenConfig);
            }
            else
            {
                // The receiving-card icon has no feature flag and depends on the alarm filter
                // alone, so it can be collapsed here even though the config-only overload always
                // shows it.
                if (IsVisibileByAlarm(item.ScanBoardstateLevel, ScreenConfig.AlarmLevel))
                {
                    ReceiveCardVisibie = Visibility.Visible;
                }
                else
                {
                    ReceiveCardVisibie = Visibility.Collapsed;
                }

                // Example: HasBoxTempurature is true and AlarmLevel is [Warning, Error]. A
                // TemperatureLevel of Normal makes IsVisibileByAlarm return false, so the icon
                // collapses; a level of Error or None keeps it visible.
                if (ScreenConfig.HasBoxTempurature && IsVisibileByAlarm(item.TemperatureLevel, ScreenConfig.AlarmLevel))
                {
                    TemperatureVisibie = Visibility.Visible;
                }
                else
                {
                    TemperatureVisibie = Visibility.Collapsed;
                }

                // When the monitoring card is in Error, this icon stays only if Error is in the
                // list, and the six cascaded icons face that same Error test.
                if (ScreenConfig.HasMonitorCard && IsVisibileByAlarm(item.MonitorCardLevel, ScreenConfig.AlarmLevel))
                {
                    MonitorCardVisibie = Visibility.Visible;
                }
                else
                {
                    MonitorCardVisibie = Visibility.Collapsed;
                }

                if (ScreenConfig.HasSmoke && IsVisibileByAlarm(item.SmokeLevel, ScreenConfig.AlarmLevel))
                {
                    SmogVisibie = Visibility.Visible;
                }
                else
                {
                    SmogVisibie = Visibility.Collapsed;
                }

                // The flags and the alarm test are combined with a short-circuit &&, so
                // IsVisibileByAlarm is not called when the feature flag is off.
                if (ScreenConfig.HasBoxFanSpeed && IsVisibileByAlarm(item.FanLevel, ScreenConfig.AlarmLevel))
                {
                    FanVisibie = Visibility.Visible;
                }
                else
                {
                    FanVisibie = Visibility.Collapsed;
                }

                if (ScreenConfig.HasBoxPower && IsVisibileByAlarm(item.PowerLevel, ScreenConfig.AlarmLevel))
                {
                    PowerVisibie = Visibility.Visible;
                }
                else
                {
                    PowerVisibie = Visibility.Collapsed;
                }

                if (ScreenConfig.HasModWinding && IsVisibileByAlarm(item.LineLevel, ScreenConfig.AlarmLevel))
                {
                    WiringVisibie = Visibility.Visible;
                }
                else
                {
                    WiringVisibie = Visibility.Collapsed;
                }

                if (ScreenConfig.HasBoxDoorStatus && IsVisibileByAlarm(item.BoxDoorLevel, ScreenConfig.AlarmLevel))
                {
                    BoxDoorVisibie = Visibility.Visible;
                }
                else
                {
                    BoxDoorVisibie = Visibility.Collapsed;
                }

                // The module level is tested as reported, since the cascade leaves it unchanged.
                if (ScreenConfig.HasModule && IsVisibileByAlarm(item.ModuleLevel, ScreenConfig.AlarmLevel))
                {
                    ModuleVisibie = Visibility.Visible;
                }
                else
                {
                    ModuleVisibie = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Shows a known cabinet count while fault and warning counts are still unknown. Example:
        /// count 8 puts 8 in {0} and strUnKnow in {1} and {2}.
        /// </summary>
        public void UpdataScanBoadCount(int count)
        {
            ScanTipsInfo = string.Format(strTip, count.ToString(), strUnKnow, strUnKnow);
        }


        /// <summary>
        /// Combined refresh: images first, then visibility, so the visibility checks see levels
        /// already raised by UpdateSBAlarmByMonCard. With a null item, the first call returns at
        /// once and the second falls back to config-only visibility.
        /// </summary>
        public void UpdateScanBoardStatus(ScanBoardInfo item, MonitorConfig ScreenConfig)
        {
            UpdateScanBoardStatus(item, ScreenConfig.AlarmLevel);
            SetScanBoardVisbile(item, ScreenConfig);
        }

        /// <summary>
        /// 用监控卡的类型更新扫描板信息
        /// </summary>
        /// <param name="item"></param>
        private void UpdateSBAlarmByMonCard(ScanBoardInfo item)
        {
            // A monitoring-card Error forces the door, power, temperature, smoke, fan and line
            // levels on item to Error; ModuleLevel and ScanBoardstateLevel are left alone. Any
            // other monitoring-card level changes nothing.
            if (item.MonitorCardLevel == BLL.Common.AlarmConfig.AlarmLevel.Error)
            {
                item.BoxDoorLevel = BLL.Common.AlarmConfig.AlarmLevel.Error;
                item.PowerLevel = BLL.Common.AlarmConfig.AlarmLevel.Error;
                item.TemperatureLevel = BLL.Common.AlarmConfig.AlarmLevel.Error;
                item.SmokeLevel = BLL.Common.AlarmConfig.AlarmLevel.Error;
                item.FanLevel = BLL.Common.AlarmConfig.AlarmLevel.Error;
                item.LineLevel = BLL.Common.AlarmConfig.AlarmLevel.Error;
            }
        }

        /// <summary>
        /// Returns false when the list is null, even for None. Otherwise None is always shown, and
        /// any other level is shown only if it appears in the list. An empty list therefore hides
        /// every level except None.
        /// </summary>
        private bool IsVisibileByAlarm(BLL.Common.AlarmConfig.AlarmLevel alarmLevel, List<BLL.Common.AlarmConfig.AlarmLevel> alarmConfig)
        {
            bool hasLevel = false;
            if (alarmConfig == null) return false;
            if (alarmLevel == BLL.Common.AlarmConfig.AlarmLevel.None) return true;

            // The loop scans the whole list without stopping early; the result only says whether
            // alarmLevel occurs at least once, so duplicates in the list make no difference.
            foreach (var level in alarmConfig)
            {
                if (level == alarmLevel) hasLevel = true;
            }
            return hasLevel;
        }
    }
}
