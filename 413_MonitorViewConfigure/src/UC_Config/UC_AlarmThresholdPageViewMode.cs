/*
 * Backs the alarm-threshold page, where three multi-thumb sliders show the temperature, fan-speed
 * and voltage limits of the selected screen, alongside a Celsius/Fahrenheit choice. UpdateUI reads
 * the saved unit and the screen's ConfigAlarm, which holds temperature in Celsius, and moves the
 * slider thumbs. The save commands copy the thumbs back into that same ConfigAlarm, converting
 * temperature to Celsius. They then write it to the selected screen or to every screen in the
 * selector. Changing Scale rescales the temperature slider's range and thumb in place, and saving
 * does nothing until UpdateUI has loaded a ConfigAlarm.
 */
using Monitor.BLL.Common;
using Monitor.HWAccesser.Common;
using Monitor.View.Configure.UC_Config.Common;
using Monitor.View.DataConvert.Config;
using Monitor.View.Dialog;
using Monitor.View.Mode;
using Monitor.View.Slider;
using Monitor.View.Utilities;
using Monitor.View.Utilities.Command;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Monitor.View.Configure.UC_Config
{
    public class UC_AlarmThresholdPageViewMode : UIScreenModel
    {
        #region 变量

        /// <summary>
        /// Read once from application resources when the type is initialised, and shared by all
        /// instances.
        /// </summary>
        private static SolidColorBrush warningBrush = (SolidColorBrush)Application.Current.Resources["WarningBackground"];
        private static SolidColorBrush errorBrush = (SolidColorBrush)Application.Current.Resources["ErrorBackground"];
        private static SolidColorBrush normalBrush = (SolidColorBrush)Application.Current.Resources["NormalBackground"];

        /// <summary>
        /// ConfigAlarm实例
        /// </summary>
        private ConfigAlarm _configAlarm = null;

        /// <summary>
        /// 顶部文字提示
        /// </summary>
        private bool _isTopText;

        /// <summary>
        /// 显示状态框的字
        /// </summary>
        private bool _isStatusBox;

        /// <summary>
        /// 语音播报
        /// </summary>
        private bool _isVoice;

        /// <summary>
        /// 界面模块闪烁
        /// </summary>
        private bool _isTemplateTwinkle;

        /// <summary>
        /// 温度滑动条
        /// </summary>
        private MultiSliderViewModel _temperatureSlider = new MultiSliderViewModel(18, 235, -30, 120, 0, temperatureSliderBrush, new double[] { 60 });

        /// <summary>
        /// 风扇转速滑动条
        /// </summary>
        private MultiSliderViewModel _fanSpeedSlider = new MultiSliderViewModel(18, 235, 0, 20000, 0, fanSliderBrush, new double[] { 500 });

        /// <summary>
        /// 电压滑动条
        /// </summary>
        private MultiSliderViewModel _voltageSlider = new MultiSliderViewModel(18, 235, 0, 12, 1, voltageSliderBrush, new double[] { 3, 5, 8 });

        /// <summary>
        /// 单位
        /// </summary>
        private ScaleEnum _scale;
        /// <summary>
        /// Only UpdateUI takes this lock, so concurrent reloads do not interleave; the save paths
        /// do not use it.
        /// </summary>
        object _uiLockObj = new object();

        /// <summary>
        /// Static initialisers run in textual order, so these lists must stay below the three
        /// brushes they use. The slider fields above still receive them, because all statics are
        /// set before any instance exists. Each list holds one brush more than its slider's
        /// starting thumb values: two for temperature and fan, and four for voltage's three thumbs.
        /// </summary>
        private static List<SolidColorBrush> temperatureSliderBrush = new List<SolidColorBrush>() { normalBrush, warningBrush };
        private static List<SolidColorBrush> fanSliderBrush = new List<SolidColorBrush>() { warningBrush, normalBrush };
        private static List<SolidColorBrush> voltageSliderBrush = new List<SolidColorBrush>() { errorBrush, warningBrush, normalBrush, errorBrush };

        #endregion

        #region 属性

        /// <summary>
        /// 顶部文字提示
        /// </summary>
        public bool IsTopText
        {
            get { return _isTopText; }
            set { SetProperty(ref _isTopText, value, "IsTopText"); }
        }

        /// <summary>
        /// 显示状态框的字
        /// </summary>
        public bool IsStatusBox
        {
            get { return _isStatusBox; }
            set { SetProperty(ref _isStatusBox, value, "IsStatusBox"); }
        }

        /// <summary>
        /// 语音播报
        /// </summary>
        public bool IsVoice
        {
            get { return _isVoice; }
            set { SetProperty(ref _isVoice, value, "IsVoice"); }
        }

        /// <summary>
        /// 界面模块闪烁
        /// </summary>
        public bool IsTemplateTwinkle
        {
            get { return _isTemplateTwinkle; }
            set { SetProperty(ref _isTemplateTwinkle, value, "IsTemplateTwinkle"); }
        }

        /// <summary>
        /// 温度滑动条
        /// </summary>
        public MultiSliderViewModel TemperatureSlider
        {
            get { return _temperatureSlider; }
            set { SetProperty(ref _temperatureSlider, value, "TemperatureSlider"); }
        }

        /// <summary>
        /// 风扇转速滑动条
        /// </summary>
        public MultiSliderViewModel FanSpeedSlider
        {
            get { return _fanSpeedSlider; }
            set { SetProperty(ref _fanSpeedSlider, value, "FanSpeedSlider"); }
        }

        /// <summary>
        /// 电压滑动条
        /// </summary>
        public MultiSliderViewModel VoltageSlider
        {
            get { return _voltageSlider; }
            set { SetProperty(ref _voltageSlider, value, "VoltageSlider"); }
        }

        /// <summary>
        /// 单位
        /// </summary>
        public ScaleEnum Scale
        {
            get => _scale;
            set
            {
                // The early return matters, because each call of SwitchScale converts the current
                // slider values again. Setting the same unit twice would otherwise convert twice.
                if (_scale == value)
                    return;

                // The conversion runs before the field changes, and SwitchScale picks its
                // direction from the new value, not from _scale.
                this.SwitchScale(value);

                SetProperty(ref _scale, value, nameof(Scale));
            }
        }

        /// <summary>
        /// 单位选项列表
        /// </summary>
        public List<ComboOption> ScaleOptions => _scaleOptions;

        /// <summary>
        /// 单位选项列表
        /// </summary>
        private static List<ComboOption> _scaleOptions = new List<ComboOption>()
        {
            new ComboOption{ Title = "℃", Value= ScaleEnum.Centigrade},
            new ComboOption{ Title = "℉", Value= ScaleEnum.Fahrenheit}
        };
        #endregion

        #region Command
        /// <summary>
        /// 保存命令
        /// </summary>
        private ICommand _saveCommand;

        /// <summary>
        /// 保存命令
        /// </summary>
        public ICommand SaveCommand
        {
            // Created on first access and always executable.
            get { return _saveCommand ?? (_saveCommand = new RelayCommand<Object>(SaveSetting, (arg) => true)); }
        }

        /// <summary>
        /// 执行SaveSetting命令
        /// </summary>
        /// <param name="obj">运行SaveSetting的参数</param>
        public void SaveSetting(Object obj)
        {
            // Saves to the selected screen only.
            SetUIData();
        }

        /// <summary>
        /// 保存所有命令
        /// </summary>
        private ICommand _saveAllCommand;

        /// <summary>
        /// 保存所有命令
        /// </summary>
        public ICommand SaveAllCommand
        {
            get { return _saveAllCommand ?? (_saveAllCommand = new RelayCommand<Object>(SaveAllSetting, (arg) => true)); }
        }

        /// <summary>
        /// 执行SaveAllSetting命令
        /// </summary>
        /// <param name="obj">运行SaveAllSetting的参数</param>
        public void SaveAllSetting(Object obj)
        {
            SetUIDataToAllScreen();
        }
        #endregion

        #region 公共函数
        /// <summary>
        /// 控制滑动条数据更新显示
        /// </summary>
        public void UpdateUI()
        {
            lock (_uiLockObj)
            {
                // With no selected screen nothing changes, and the previous ConfigAlarm stays in
                // place.
                if (this.ScreenSummaryViewMode.Screen == null)
                    return;
                try
                {
                    // Any failure reading the stored unit is swallowed and the current unit is
                    // kept. A different stored unit goes through the Scale setter, so the slider
                    // range is rescaled before the thumbs are set below.
                    this.Scale = KeyValueHelper.Get<ScaleEnum>(TemperatureScaleHelper.TemperatureScaleKey);
                }
                catch (Exception)
                { }

                AlarmDataCovert _alarmDataCovert = new AlarmDataCovert();
                // A null result leaves every thumb at its previous value, and with _configAlarm
                // null both save commands do nothing.
                this._configAlarm = _alarmDataCovert.GetAlarmInfo(this.ScreenSummaryViewMode.Screen.ScreenAddress);

                if (this._configAlarm != null)
                {
                    // The stored temperature is in Celsius and is converted only for Fahrenheit
                    // display, matching ToCentigrade on save.
                    this.TemperatureSlider.ThumbFirst = this.Scale == ScaleEnum.Centigrade ? this._configAlarm.Temperature : TemperatureScaleHelper.ToFahrenheit(this._configAlarm.Temperature);
                    this.FanSpeedSlider.ThumbFirst = this._configAlarm.Fan;
                    // Voltage thumbs run from low to high: the first is LowFaultPower, the second
                    // HighAlarmPower and the third HighFaultPower.
                    this.VoltageSlider.ThumbFirst = this._configAlarm.LowFaultPower;
                    this.VoltageSlider.ThumbSecond = this._configAlarm.HighAlarmPower;
                    this.VoltageSlider.ThumbThird = this._configAlarm.HighFaultPower;
                }
            }
        }
        #endregion

        #region 设置设备
        /// <summary>
        /// 根据UI界面的设置，存储到配置文件中，并且下发到站点中
        /// </summary>
        private void SetUIData()
        {
            if (this._configAlarm != null)
            {
                this.SetConfigAlarm();

                AlarmDataCovert dataCovert = new AlarmDataCovert();
                // The success message appears only when the write returns true; a false result
                // shows nothing.
                if (dataCovert.SetConfigAlarm(this._configAlarm))
                {
                    NovaMessageBox.Show(Application.Current.Resources["SaveSuccess"].ToString(), DialogTypeEnum.Normal);
                }
            }
        }

        /// <summary>
        /// 保存到所有设备
        /// </summary>
        private void SetUIDataToAllScreen()
        {
            if (_configAlarm != null)
            {
                //保存UI数据
                this.SetConfigAlarm();

                //获取所有选中的设备
                List<ScreenAddress> screens = new List<ScreenAddress>();
                // Every entry in the selector is included, not only the one shown, and each gets
                // the same ConfigAlarm values.
                foreach (ScreenInfo info in this.ScreenSummaryViewMode.ScreenCombox)
                {
                    ScreenAddress screenAddr = info.ScreenAddress;
                    screens.Add(screenAddr);
                }
                AlarmDataCovert alarmDataCovert = new AlarmDataCovert();
                if (alarmDataCovert.SetConfigListAlarm(this._configAlarm, screens))
                {
                    NovaMessageBox.Show(Application.Current.Resources["SaveSuccess"].ToString(), DialogTypeEnum.Normal);
                }
            }
        }

        /// <summary>
        /// 将UI中的数据存储到ConfigAlarm类中
        /// </summary>
        private void SetConfigAlarm()
        {
            //存储温度单位
            try
            {
                // The unit and the temperature share one try block, so if saving the unit throws,
                // the temperature keeps its loaded value.
                KeyValueHelper.Save(TemperatureScaleHelper.TemperatureScaleKey, Scale);
                this._configAlarm.Temperature = Scale == ScaleEnum.Centigrade ? TemperatureSlider.ThumbFirst : TemperatureScaleHelper.ToCentigrade(TemperatureSlider.ThumbFirst);
            }
            catch { }
            //风扇转速
            try
            {
                // Convert.ToInt32 rounds to nearest with ties to even, so a thumb at 500.5 stores
                // 500 and one at 501.5 stores 502. A failed conversion leaves Fan unchanged.
                this._configAlarm.Fan = Convert.ToInt32(this.FanSpeedSlider.ThumbFirst);
            }
            catch { }
            //电压
            this._configAlarm.LowFaultPower = this.VoltageSlider.ThumbFirst;
            this._configAlarm.HighFaultPower = this.VoltageSlider.ThumbThird;

            // No slider shows LowAlarmPower, so it is always saved equal to LowFaultPower from the
            // first voltage thumb.
            this._configAlarm.LowAlarmPower = this.VoltageSlider.ThumbFirst;
            this._configAlarm.HighAlarmPower = this.VoltageSlider.ThumbSecond;
        }

        /// <summary>
        /// 切换设备对象，加载新设备参数
        /// </summary>
        public override void ScreenChange()
        {
            // Reloads the unit and thresholds for the newly selected screen through the same path
            // as the initial load.
            UpdateUI();
        }
        #endregion

        #region 辅助方法
        /// <summary>
        /// 切换温度单位时调用的操作
        /// </summary>
        /// <param name="value"></param>
        private void SwitchScale(ScaleEnum value)
        {
            // Only the two listed units are handled. Any other value converts nothing, although
            // the Scale setter still stores it.
            switch (value)
            {
                case ScaleEnum.Centigrade:
                    this.SwitchToCentigrade();
                    break;
                case ScaleEnum.Fahrenheit:
                    this.SwitchToFahrenheit();
                    break;
            }
        }

        /// <summary>
        /// 切换为华氏温度
        /// </summary>
        private void SwitchToFahrenheit()
        {
            // 转换温度滑块数值
            this.TemperatureSlider.Min = TemperatureScaleHelper.ToFahrenheit(this.TemperatureSlider.Min);
            // Only the temperature slider changes here; the fan and voltage values do not depend
            // on the unit.
            this.TemperatureSlider.Max = TemperatureScaleHelper.ToFahrenheit(this.TemperatureSlider.Max);
            this.TemperatureSlider.ThumbFirst = TemperatureScaleHelper.ToFahrenheit(this.TemperatureSlider.ThumbFirst);
        }

        /// <summary>
        /// 切换为摄氏度
        /// </summary>
        private void SwitchToCentigrade()
        {
            // 转换温度滑块数值
            this.TemperatureSlider.Min = TemperatureScaleHelper.ToCentigrade(this.TemperatureSlider.Min);
            // The inverse of SwitchToFahrenheit, applied to the same three values in the same
            // order.
            this.TemperatureSlider.Max = TemperatureScaleHelper.ToCentigrade(this.TemperatureSlider.Max);
            this.TemperatureSlider.ThumbFirst = TemperatureScaleHelper.ToCentigrade(this.TemperatureSlider.ThumbFirst);
        }

        #endregion // 辅助方法
    }

    /// <summary>
    /// 选项
    /// </summary>
    public class ComboOption
    {
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        public ScaleEnum Value { get; set; }
    }
}
