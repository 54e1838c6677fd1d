/*
 * Holds one alarm setup as plain settable values: a temperature, a fan figure, low and high power
 * limits at alarm and fault levels, two bad-lamp limits, and an AlarmConfig reference.
 */
using System.Resources;
using Monitor.BLL.Common;
using Monitor.BLL.Service;
using Monitor.Ioc;


namespace Monitor.View.Mode
{
    public class ConfigAlarm
    {
        public double Temperature { get; set; }
        public int Fan { get; set; }
        public double LowAlarmPower { get; set; }
        public double HighAlarmPower { get; set; }
        public double LowFaultPower { get; set; }
        public double HighFaultPower { get; set; }
        public double LowAlarmBadLamp { get; set; }
        public double LowFaultBadLamp { get; set; }
        public AlarmConfig AlarmCfg { get; set; }
    }
}
