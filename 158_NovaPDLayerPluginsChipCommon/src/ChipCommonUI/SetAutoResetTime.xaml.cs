/*
 * A dialog that collects an automatic reset schedule: an interval in days and a time of day. The
 * values are stored in an AutoResetSetInfo, which the caller reads back through the
 * AutoResetSetInfo property after the window closes. Only the setting button writes into that
 * object; closing the window any other way leaves it unchanged.
 */
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.UI.Wpf.Controls;
using System;
using System.Windows;

namespace ChipCommonUI
{
    public class AutoResetSetInfo
    {
        /// <summary>
        /// 每天重置时间(时分秒)
        /// </summary>
        public DateTime ResetTime { get; set; }

        /// <summary>
        /// 间隔天数
        /// </summary>
        public byte IntervalDays { get; set; }
    }

    /// <summary>
    /// SetAutoResetTime.xaml 的交互逻辑
    /// </summary>
    public partial class SetAutoResetTime : Window
    {
        private AutoResetSetInfo _autoResetSetInfo = new AutoResetSetInfo();

        public SetAutoResetTime()
        {
            InitializeComponent();
        }

        public AutoResetSetInfo AutoResetSetInfo
        {
            get { return _autoResetSetInfo; }
            set { _autoResetSetInfo = value; }
        }

        private void button_Setting_Click(object sender, RoutedEventArgs e)
        {
            _autoResetSetInfo.IntervalDays = (byte)num_IntervalDays.Value;
            _autoResetSetInfo.ResetTime = DateTime.Now;
            // Only the hour and minute come from the inputs. The date part is a fixed constant and
            // seconds are zero, so readers of ResetTime should use just its time of day.
            _autoResetSetInfo.ResetTime = new DateTime(2017, 1, 1, (int)num_Hour.Value, (int)num_Minute.Value, 0);
            Close();
        }
    }
}
