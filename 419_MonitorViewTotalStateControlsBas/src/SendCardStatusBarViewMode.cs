/*
 * Holds the display state of one send-card status bar: five indicators (temperature, voltage, fan,
 * video signal, network port), each with an image and a visibility, plus a tip string.
 * UpdateSCPart writes the tip as count*type, and UpdataAlarmLevel picks each indicator's image
 * from its AlarmLevel among gray, green, yellow and red. SetSendCardVisbile shows indicators from
 * config flags alone, while SetSenCardVisbile also requires the indicator's level to appear in
 * config.AlarmLevel. The MonitorConfig overload of UpdateSendCardStatus runs the image update and
 * then the alarm-filtered visibility; ScreenPartViewMode calls it when it pushes monitoring data
 * into the bar.
 */
using Monitor.View.Mode;
using Monitor.View.Utilities.ViewMode;
using System;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Collections.Generic;
using static Monitor.BLL.Common.AlarmConfig;

namespace Monitor.View.TotalStateControls.BasicsControls
{
    /// <summary>
    /// 发送卡信息面板view 页面赋值处理类
    /// </summary>
    public class SendCardStatusBarViewMode : ViewModelBase
    {
        #region 变量申明

        /// <summary>
        /// Gray images are static because the current-image fields below are initialised from them,
        /// and C# forbids an instance field initializer from reading another instance field; the
        /// gray bitmaps are therefore shared by every instance while the coloured ones are created
        /// per instance.
        /// </summary>
        private static BitmapImage _tImageGray = new BitmapImage(
            new Uri("/Monitor.Styles;component/Images/Screen/icon_temperature_gray.png", UriKind.Relative));
        private BitmapImage _tImageGreen = new BitmapImage(
            new Uri("/Monitor.Styles;component/Images/Screen/icon_temperature_green.png", UriKind.Relative));
        private BitmapImage _tImageRed = new BitmapImage(
            new Uri("/Monitor.Styles;component/Images/Screen/icon_temperature_red.png", UriKind.Relative));
        private BitmapImage _tImageYellow = new BitmapImage(
            new Uri("/Monitor.Styles;component/Images/Screen/icon_temperature_yellow.png", UriKind.Relative));
        /// <summary>
        /// Each of the five current-image fields starts gray and changes only when UpdataAlarmLevel
        /// sees one of the four named levels.
        /// </summary>
        private BitmapImage _temperatureImage = _tImageGray;
        /// <summary>
        /// Left at default(Visibility), which is Visible, so all five indicators show until one of
        /// the visibility methods runs; the other four visibility fields behave the same way.
        /// </summary>
        private Visibility _temperatureVisibie;

        private static BitmapImage _vImageGray =
            new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_voltage_gray.png", UriKind.Relative));
        private BitmapImage _vImageGreen =
            new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_voltage_green.png", UriKind.Relative));
        private BitmapImage _vImageRed =
            new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_voltage_red.png", UriKind.Relative));
        private BitmapImage _vImageYellow =
            new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_voltage_yellow.png", UriKind.Relative));
        private BitmapImage _voltageImage = _vImageGray;
        private Visibility _voltageVisibie;

        private static BitmapImage _fImageGray =
            new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_fan_gray.png", UriKind.Relative));
        private BitmapImage _fImageGreen =
            new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_fan_green.png", UriKind.Relative));
        private BitmapImage _fImageRed =
            new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_fan_red.png", UriKind.Relative));
        private BitmapImage _fImageYellow =
            new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_fan_yellow.png", UriKind.Relative));
        private BitmapImage _fanImage = _fImageGray;
        private Visibility _fanVisibie;

        private static BitmapImage _dImageGray =
            new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_dvi_gray.png", UriKind.Relative));
        private BitmapImage _dImageGreen =
            new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_dvi_green.png", UriKind.Relative));
        private BitmapImage _dImageRed =
            new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_dvi_red.png", UriKind.Relative));
        private BitmapImage _dImageYellow =
            new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_dvi_yellow.png", UriKind.Relative));
        private BitmapImage _dviImage = _dImageGray;
        private Visibility _dviVisibie;

        private static BitmapImage _pImageGray =
            new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_net_gray.png", UriKind.Relative));
        private BitmapImage _pImageGreen =
            new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_net_green.png", UriKind.Relative));
        private BitmapImage _pImageRed =
            new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_net_red.png", UriKind.Relative));
        private BitmapImage _pImageYellow =
            new BitmapImage(new Uri("/Monitor.Styles;component/Images/Screen/icon_net_yellow.png", UriKind.Relative));
        private BitmapImage _portImage = _pImageGray;
        private Visibility _portVisibie;
        /// <summary>
        /// Tip text for the bar; the constructor gives it a placeholder and UpdateSCPart replaces
        /// it once card data arrives.
        /// </summary>
        private string _senderTipsInfo;


        #endregion

        #region 属性
        /// <summary>
        /// 温度Img
        /// </summary>
        public BitmapImage TemperatureImage
        {
            get { return _temperatureImage; }
            set { SetProperty(ref _temperatureImage, value); }
        }
        /// <summary>
        /// 电压Img
        /// </summary>
        public BitmapImage VoltageImage
        {
            get { return _voltageImage; }
            set { SetProperty(ref _voltageImage, value); }
        }

        /// <summary>
        /// 风扇Img
        /// </summary>
        public BitmapImage FanImage
        {
            get { return _fanImage; }
            set { SetProperty(ref _fanImage, value); }
        }

        /// <summary>
        /// 视频信号DVI
        /// </summary>
        public BitmapImage DVIImage
        {
            get { return _dviImage; }
            set { SetProperty(ref _dviImage, value); }
        }

        /// <summary>
        /// 网口IMg
        /// </summary>
        public BitmapImage PortImage
        {
            get { return _portImage; }
            set { SetProperty(ref _portImage, value); }
        }

        /// <summary>
        /// 温度图片
        /// </summary>
        public Visibility TemperatureVisibie
        {
            get { return _temperatureVisibie; }
            set { SetProperty(ref _temperatureVisibie, value); }
        }

        /// <summary>
        /// 电压图片
        /// </summary>
        public Visibility VoltageVisibie
        {
            get { return _voltageVisibie; }
            set { SetProperty(ref _voltageVisibie, value); }
        }

        /// <summary>
        /// 风扇图片
        /// </summary>
        public Visibility FanVisibie
        {
            get { return _fanVisibie; }
            set { SetProperty(ref _fanVisibie, value); }
        }

        /// <summary>
        /// 视频信号图片
        /// </summary>
        public Visibility DVIVisibie
        {
            get { return _dviVisibie; }
            set { SetProperty(ref _dviVisibie, value); }
        }

        /// <summary>
        /// 网口图片
        /// </summary>
        public Visibility PortVisibie
        {
            get { return _portVisibie; }
            set { SetProperty(ref _portVisibie, value); }
        }

        /// <summary>
        /// 右边主提示信息
        /// </summary>
        public string SenderTipsInfo
        {
            get { return _senderTipsInfo; }
            set { SetProperty(ref _senderTipsInfo, value); }
        }
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public SendCardStatusBarViewMode()
        {
            // Initial text is looked up by resource key with a fallback literal, and is assigned
            // to the backing field directly, bypassing SetProperty, while the object is still
            // being constructed.
            _senderTipsInfo = GetResource("ScanBdUKStr", "未知");
        }

        /// <summary>
        /// 更新发送卡ViewModel的属性值-只更新图片显示
        /// </summary>
        /// <param name="item"></param>
        /// <param name="alarmConfig"></param>
        public void UpdateSendCardStatus(SendCardInfo item, List<AlarmLevel> alarmConfig)
        {
            // A null item leaves all five images unchanged; this overload touches only images,
            // never visibility.
            if (item == null)
                return;
            UpdataAlarmLevel(item);
        }
        /// <summary>
        /// 更新发送卡ViewModel的属性值- 全部更新
        /// </summary>
        /// <param name="sendCardInfo"></param>
        public void UpdateSCPart(SendCardInfo sendCardInfo)
        {
            if (sendCardInfo != null)
            {
                // For example a count of 2 and a type X give the text 2*X; a null argument keeps
                // whatever text was there before.
                SenderTipsInfo = sendCardInfo.SendCardCount + "*" + sendCardInfo.SendCardType;
            }
        }
        /// <summary>
        /// 设置可视化,没告警时的
        /// </summary>
        /// <param name="ScreenConfig"></param>
        public void SetSendCardVisbile(MonitorConfig ScreenConfig)
        {
            // A null config keeps the current visibilities; otherwise each indicator is shown
            // exactly when its config flag is set, whatever its alarm level.
            if (ScreenConfig == null)
                return;
            TemperatureVisibie = ScreenConfig.HasSdrTempurature ? Visibility.Visible : Visibility.Collapsed;
            VoltageVisibie = ScreenConfig.HasSdrVoltage ? Visibility.Visible : Visibility.Collapsed;
            FanVisibie = ScreenConfig.HasSdrFans ? Visibility.Visible : Visibility.Collapsed;
            DVIVisibie = ScreenConfig.HasVideoSignal ? Visibility.Visible : Visibility.Collapsed;
            PortVisibie = ScreenConfig.HasSdrPort ? Visibility.Visible : Visibility.Collapsed;
        }
        /// <summary>
        /// 设置可视化,有告警时
        /// </summary>
        /// <param name="item"></param>
        /// <param name="ScreenConfig"></param>
        public void SetSenCardVisbile(SendCardInfo item, MonitorConfig ScreenConfig)
        {
            // A null item leaves visibilities unchanged, unlike SetSendCardVisbile, which acts on
            // config alone; ScreenConfig must be non-null because it is read without a check.
            if (item == null)
            {
                return;
            }
            // Example: with AlarmLevel holding Yellow and Red, a Red temperature with
            // HasSdrTempurature set shows the icon, while a Green level or a cleared flag
            // collapses it; the other four indicators follow the same rule.
            if (ScreenConfig.HasSdrTempurature && IsVisibileByAlarm(item.TemperatureLevel, ScreenConfig.AlarmLevel))
            {
                TemperatureVisibie = Visibility.Visible;
            }
            else
                TemperatureVisibie = Visibility.Collapsed;

            if (ScreenConfig.HasSdrVoltage && IsVisibileByAlarm(item.VoltageLevel, ScreenConfig.AlarmLevel))
            {
                VoltageVisibie = Visibility.Visible;
            }
            else
                VoltageVisibie = Visibility.Collapsed;
            if (ScreenConfig.HasSdrFans && IsVisibileByAlarm(item.FanLevel, ScreenConfig.AlarmLevel))
            {
                FanVisibie = Visibility.Visible;
            }
            else
                FanVisibie = Visibility.Collapsed;
            if (ScreenConfig.HasVideoSignal && IsVisibileByAlarm(item.DVILevel, ScreenConfig.AlarmLevel))
            {
                DVIVisibie = Visibility.Visible;
            }
            else
                DVIVisibie = Visibility.Collapsed;
            if (ScreenConfig.HasSdrPort && IsVisibileByAlarm(item.PortLevel, ScreenConfig.AlarmLevel))
            {
                PortVisibie = Visibility.Visible;
            }
            else
                PortVisibie = Visibility.Collapsed;
        }
        /// <summary>
        /// 更新发送卡ViewModel的属性值-- 根据告警信息更新
        /// </summary>
        /// <param name="item"></param>
        /// <param name="ScreenConfig"></param>
        public void UpdateSendCardStatus(SendCardInfo item,MonitorConfig ScreenConfig)
        {
            if (item!=null)
            {
                // ScreenConfig.AlarmLevel selects the list overload, which sets the images first;
                // the visibility pass after it then hides any indicator whose level is not listed
                // in the config.
                UpdateSendCardStatus(item, ScreenConfig.AlarmLevel);
                SetSenCardVisbile(item, ScreenConfig);
            }
        }
        /// <summary>
        /// 更新告警信息
        /// </summary>
        /// <param name="item"></param>
        private void UpdataAlarmLevel(SendCardInfo item)
        {
            if (item==null)
            {
                return;
            }
            #region 温度告警
            // Each switch maps the four named levels to the matching bitmap, and any other
            // AlarmLevel value leaves the current image as it was; for example a Yellow
            // TemperatureLevel sets TemperatureImage to the yellow temperature bitmap.
            switch (item.TemperatureLevel)
            {
                case AlarmLevel.Gray:
                    TemperatureImage = _tImageGray;
                    break;
                case AlarmLevel.Green:
                    TemperatureImage = _tImageGreen;
                    break;
                case AlarmLevel.Yellow:
                    TemperatureImage = _tImageYellow;
                    break;
                case AlarmLevel.Red:
                    TemperatureImage = _tImageRed;
                    break;
            }
            #endregion

            #region 电压告警
            switch(item.VoltageLevel)
            {
                case AlarmLevel.Gray:
                    VoltageImage = _vImageGray;
                    break;
                case AlarmLevel.Green:
                    VoltageImage = _vImageGreen;
                    break;
                case AlarmLevel.Yellow:
                    VoltageImage = _vImageYellow;
                    break;
                case AlarmLevel.Red:
                    VoltageImage = _vImageRed;
                    break;
            }
            #endregion

            #region 风扇告警
            switch (item.FanLevel)
            {
                case AlarmLevel.Gray:
                    FanImage = _fImageGray;
                    break;
                case AlarmLevel.Green:
                    FanImage = _fImageGreen;
                    break;
                case AlarmLevel.Yellow:
                    FanImage = _fImageYellow;
                    break;
                case AlarmLevel.Red:
                    FanImage = _fImageRed;
                    break;
            }
            #endregion
            #region 视频告警
            // DVILevel drives the video-signal image; its visibility is gated by the
            // HasVideoSignal flag in the visibility methods.
            switch (item.DVILevel)
            {
                case AlarmLevel.Gray:
                    DVIImage = _dImageGray;
                    break;
                case AlarmLevel.Green:
                    DVIImage = _dImageGreen;
                    break;
                case AlarmLevel.Yellow:
                    DVIImage = _dImageYellow;
                    break;
                case AlarmLevel.Red:
                    DVIImage = _dImageRed;
                    break;
            }
            #endregion
            #region 网口告警
            // The port image follows the same four-way mapping and is the last of the five
            // indicators updated.
            switch (item.PortLevel)
            {
                case AlarmLevel.Gray:
                    PortImage = _pImageGray;
                    break;
                case AlarmLevel.Green:
                    PortImage = _pImageGreen;
                    break;
                case AlarmLevel.Yellow:
                    PortImage = _pImageYellow;
                    break;
                case AlarmLevel.Red:
                    PortImage = _pImageRed;
                    break;
            }
            #endregion
        }
        /// <summary>
        /// Returns true when alarmLevel equals any entry of alarmConfig. A null or empty list
        /// yields false, so with no configured levels SetSenCardVisbile collapses every indicator.
        /// Duplicate entries do not change the result, and scanning past a match gives the same
        /// outcome.
        /// </summary>
        private bool IsVisibileByAlarm(AlarmLevel alarmLevel, List<AlarmLevel> alarmConfig)
        {
            bool visibil = false;
            if (alarmConfig == null)
                return false;
            foreach (var p in alarmConfig)
            {
                if (p == alarmLevel)
                    visibil = true;
            }

            return visibil;
        }
    }
}
