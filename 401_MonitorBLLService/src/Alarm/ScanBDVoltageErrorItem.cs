/*
 * Builds an error item from one ScamBDWorkVoltage reading, with level and time from the reading.
 * The description arguments are the region address, the value with its validity flag, and the
 * alarm state.
 */
using Monitor.BLL.Common;
using static Monitor.BLL.Common.AlarmConfig;
using Monitor.HWAccesser.Common;

namespace Monitor.BLL.Service.Alarm
{
    /// <summary>
    /// 电压错误项
    /// </summary>
    internal class ScanBDVoltageErrorItem : ScanBDErrorMonitorItem
    {
        public ScanBDVoltageErrorItem(ScamBDWorkVoltage state, ScanBDReadAddressInfo address)
            : base(SystemMonitorType.WorkVoltage, state.AlarmState.Level, state)
        {
            Address = address;
            ErrorTime = state.Time;
            ErrorTemplate = "ScanBD:{0},Voltage:{1},State,{2}";
            ErrorObjs = new System.Collections.Generic.List<string>();
            ErrorObjs.Add(FormatScanBDReadRegionAddress(address));
            // The value and its validity flag are joined with a dash, so 5 and true give "5-True".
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
                // This uses the WorkVoltage key, the same one the sender VoltageErrorItem passes,
                // so a provider returns one template for both.
                ErrorTemplate = TemplateProvider.GetErrorItemErrorTemplate(SystemMonitorType.WorkVoltage);
            }
        }
    }
}
