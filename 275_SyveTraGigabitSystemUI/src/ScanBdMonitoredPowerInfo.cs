using System;
using Nova.Xml.Serialization;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 监控卡电源的监测配置: 数目(统一或按接收卡地址)和报警阀值(电压, 0~12V)
    /// </summary>
    public class ScanBdMonitoredPowerInfo : ICloneable
    {
        public ScanBdMonitoredParamCountType CountType { get; set; } = ScanBdMonitoredParamCountType.Same;

        /// <summary>所有接收卡相同的数目 (default 3 as the settings page shows it)</summary>
        public byte SameCount { get; set; } = 3;

        /// <summary>接收卡地址 -> 数目</summary>
        public SerializableDictionary<string, byte> CountDicOfScanBd { get; set; }

        /// <summary>报警电压 (default 0 as the settings page shows it)</summary>
        public float AlarmThreshold { get; set; }

        public object Clone()
        {
            ScanBdMonitoredPowerInfo info = (ScanBdMonitoredPowerInfo)MemberwiseClone();
            if (CountDicOfScanBd != null)
            {
                info.CountDicOfScanBd = new SerializableDictionary<string, byte>();
                foreach (var pair in CountDicOfScanBd) info.CountDicOfScanBd.Add(pair.Key, pair.Value);
            }
            return info;
        }
    }
}
