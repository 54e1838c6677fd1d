/*
 * Builds an error item from one scan board humidity reading of type ScanBDDumidity. The type is
 * fixed to ScanBDHumidity, and the level and time come from the reading. The description arguments
 * are the region address, the value with its validity flag, and the alarm state.
 */
using Monitor.BLL.Common;
using static Monitor.BLL.Common.AlarmConfig;
using Monitor.HWAccesser.Common;
using System.Collections.Generic;

namespace Monitor.BLL.Service.Alarm
{
    /// <summary>
    /// 扫描板湿度错误
    /// </summary>
    internal class ScanBDHumidityErrorItem : ScanBDErrorMonitorItem
    {
        public ScanBDHumidityErrorItem(ScanBDDumidity state, ScanBDReadAddressInfo address)
            : base(SystemMonitorType.ScanBDHumidity, state.AlarmState.Level, state)
        {
            Address = address;
            ErrorTime = state.Time;
            ErrorTemplate = "ScanBD:{0},Humidity:{1},State,{2}";
            ErrorObjs = new System.Collections.Generic.List<string>();
            ErrorObjs.Add(FormatScanBDReadRegionAddress(address));
            // The value and its validity flag are joined with a dash, so 45 and true give
            // "45-True".
            ErrorObjs.Add(string.Join("-", state.Value.Value, state.Value.IsValid));
            ErrorObjs.Add(FormatAlarmState(state.AlarmState));
        }
        public override string ToDescription()
        {
            return base.ToDescription();
        }
        public override void ApplyTemplateProvider()
        {
            if (TemplateProvider != null)
            {
                // Without a provider the built-in template stays. A provider template must take
                // the same three arguments, because ErrorObjs are left unchanged.
                ErrorTemplate = TemplateProvider.GetErrorItemErrorTemplate(SystemMonitorType.ScanBDHumidity);
            }
        }
    }
}
