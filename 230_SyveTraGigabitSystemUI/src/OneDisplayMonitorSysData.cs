using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 一个显示屏的监测配置: 监测哪些项目, 温湿度阀值, 风扇和电源配置.
    /// Defaults follow the settings page (UC_OneDisplayMonitorSetting's designer values); the
    /// temperature and humidity thresholds are PLACEHOLDERS (the page's 21 and 3 are no defaults
    /// that the tree states).
    /// </summary>
    public class OneDisplayMonitorSysData : ICloneable
    {
        public bool IsUpdateSBStatus { get; set; } = true;

        public bool IsUpdateMCStatus { get; set; } = true;

        public bool IsUpdateTemperature { get; set; }

        public bool IsUpdateHumidity { get; set; }

        public bool IsUpdateSmoke { get; set; }

        public bool IsUpdateFan { get; set; }

        public bool IsUpdateRowLine { get; set; }

        public bool IsDisplaySBValtage { get; set; } = true;

        public bool IsUpdateMCVoltage { get; set; }

        public bool IsUpdateGeneralStatus { get; set; }

        /// <summary>温度报警阀值(摄氏度), PLACEHOLDER default</summary>
        public float TemperatureThreshold { get; set; } = 60;

        /// <summary>湿度报警阀值(%), PLACEHOLDER default</summary>
        public float HumidityThreshold { get; set; } = 60;

        /// <summary>温度显示单位</summary>
        public TemperatureType TempDisplayType { get; set; } = TemperatureType.Celsius;

        public ScanBdMonitoredParamUpdateInfo MCFanInfo { get; set; } = new ScanBdMonitoredParamUpdateInfo();

        public ScanBdMonitoredPowerInfo MCPowerInfo { get; set; } = new ScanBdMonitoredPowerInfo();

        public object Clone()
        {
            OneDisplayMonitorSysData data = (OneDisplayMonitorSysData)MemberwiseClone();
            data.MCFanInfo = MCFanInfo == null ? null : (ScanBdMonitoredParamUpdateInfo)MCFanInfo.Clone();
            data.MCPowerInfo = MCPowerInfo == null ? null : (ScanBdMonitoredPowerInfo)MCPowerInfo.Clone();
            return data;
        }
    }
}
