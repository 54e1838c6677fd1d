/*
 * Builds an error item from one scan board back power reading. The type is fixed to
 * ScanBDBackPowerState, and the level and time come from the reading. The description arguments
 * are the board's region address, the joined power states and the alarm state, in template order.
 */
using Monitor.BLL.Common;
using static Monitor.BLL.Common.AlarmConfig;
using Monitor.HWAccesser.Common;
using System.Linq;

namespace Monitor.BLL.Service.Alarm
{
    /// <summary>
    /// 扫描板背光电源状态错误报警项
    /// </summary>
    internal class ScanBDBackPowerStateErrorItem : ScanBDErrorMonitorItem
    {
        public ScanBDBackPowerStateErrorItem(ScanBDBackPowerState state, ScanBDReadAddressInfo address)
            : base(SystemMonitorType.ScanBDBackPowerState, state.AlarmState.Level, state)
        {
            Address = address;
            ErrorTime = state.Time;
            ErrorTemplate = "ScanBD:{0},BackPower:{1},State,{2}";
            ErrorObjs = new System.Collections.Generic.List<string>();
            ErrorObjs.Add(FormatScanBDReadRegionAddress(address));
            // Each power state is printed and joined with dashes, so states printing as 1, 0 give
            // "1-0"; an empty set gives "".
            ErrorObjs.Add(string.Join("-",
                state.PowerStates.Select(a => a.ToString())));
            ErrorObjs.Add(FormatAlarmState(state.AlarmState));
        }
        public override string ToDescription()
        {
            return base.ToDescription();
        }
        public override void ApplyTemplateProvider()
        {
            // Without a provider the built-in template stays. A provider template must accept the
            // same three arguments, because ErrorObjs are left unchanged.
            if (TemplateProvider != null)
            {
                ErrorTemplate = TemplateProvider.GetErrorItemErrorTemplate(SystemMonitorType.ScanBDBackPowerState);
            }
        }
    }
}
