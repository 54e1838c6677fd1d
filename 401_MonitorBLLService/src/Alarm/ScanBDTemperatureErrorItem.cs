/*
 * Builds an error item from one scan board temperature reading, with level and time from the
 * reading. The description arguments are the region address, the value with its validity flag, and
 * the alarm state.
 */
using Monitor.BLL.Common;
using static Monitor.BLL.Common.AlarmConfig;
using Monitor.HWAccesser.Common;

namespace Monitor.BLL.Service.Alarm
{
    /// <summary>
    /// 温度错误项
    /// </summary>
    internal class ScanBDTemperatureErrorItem : ScanBDErrorMonitorItem
    {
        public ScanBDTemperatureErrorItem(ScanBDTemperature state, ScanBDReadAddressInfo address)
            : base(SystemMonitorType.Temperature, state.AlarmState.Level, state)
        {
            Address = address;
            ErrorTime = state.Time;
            ErrorTemplate = "ScanBD:{0},Temperature:{1},State,{2}";
            ErrorObjs = new System.Collections.Generic.List<string>();
            ErrorObjs.Add(FormatScanBDReadRegionAddress(address));
            // The value and its validity flag are joined with a dash, so 38 and false give
            // "38-False".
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
                // This uses the general Temperature key, the same one the sender
                // TemperatureErrorItem passes, so a provider returns one template for both.
                ErrorTemplate = TemplateProvider.GetErrorItemErrorTemplate(SystemMonitorType.Temperature);
            }
        }
    }
}
