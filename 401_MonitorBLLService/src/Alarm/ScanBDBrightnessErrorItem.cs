/*
 * Builds an error item from one scan board brightness reading. The type is fixed to
 * ScanBDBrightness, and the level and time come from the reading. The description arguments are
 * the region address, the brightness value and the alarm state, in template order {0}, {1}, {2}.
 */
using Monitor.BLL.Common;
using static Monitor.BLL.Common.AlarmConfig;
using Monitor.HWAccesser.Common;

namespace Monitor.BLL.Service.Alarm
{
    /// <summary>
    /// 亮度等级错误项
    /// </summary>
    internal class ScanBDBrightnessErrorItem : ScanBDErrorMonitorItem
    {
        public ScanBDBrightnessErrorItem(ScanBDBrightness state, ScanBDReadAddressInfo address)
            : base(SystemMonitorType.ScanBDBrightness, state.AlarmState.Level, state)
        {
            Address = address;
            ErrorTime = state.Time;
            ErrorTemplate = "ScanBD:{0},Brightness:{1},State,{2}";
            ErrorObjs = new System.Collections.Generic.List<string>();
            ErrorObjs.Add(FormatScanBDReadRegionAddress(address));
            ErrorObjs.Add(state.BrightnessValue.ToString());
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
                ErrorTemplate = TemplateProvider.GetErrorItemErrorTemplate(SystemMonitorType.ScanBDBrightness);
            }
        }
    }
}
