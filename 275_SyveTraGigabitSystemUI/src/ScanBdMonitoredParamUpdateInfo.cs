using System;
using Nova.Xml.Serialization;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 监控卡风扇的监测配置: 数目(统一或按接收卡地址)和报警阀值(转速)
    /// </summary>
    public class ScanBdMonitoredParamUpdateInfo : ICloneable
    {
        public ScanBdMonitoredParamCountType CountType { get; set; } = ScanBdMonitoredParamCountType.Same;

        /// <summary>所有接收卡相同的数目 (default 3 as the settings page shows it)</summary>
        public byte SameCount { get; set; } = 3;

        /// <summary>接收卡地址 -> 数目</summary>
        public SerializableDictionary<string, byte> CountDicOfScanBd { get; set; }

        /// <summary>报警阀值 (default 60 as the settings page shows it)</summary>
        public int AlarmThreshold { get; set; } = 60;

        public object Clone()
        {
            ScanBdMonitoredParamUpdateInfo info = (ScanBdMonitoredParamUpdateInfo)MemberwiseClone();
            if (CountDicOfScanBd != null)
            {
                info.CountDicOfScanBd = new SerializableDictionary<string, byte>();
                foreach (var pair in CountDicOfScanBd) info.CountDicOfScanBd.Add(pair.Key, pair.Value);
            }
            return info;
        }
    }
}
