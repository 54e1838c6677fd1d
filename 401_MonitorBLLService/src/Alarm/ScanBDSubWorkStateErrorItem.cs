/*
 * Builds an error item from one scan board sub work state reading. The type is fixed to
 * ScanBDSubWorkState, and the level and time come from the reading. The description arguments are
 * the region address, the printed work state and the alarm state, in template order {0}, {1}, {2}.
 */
using Monitor.BLL.Common;
using static Monitor.BLL.Common.AlarmConfig;
using Monitor.HWAccesser.Common;

namespace Monitor.BLL.Service.Alarm
{
    /// <summary>
    /// 扫描板智能模块工作状态错误
    /// </summary>
    internal class ScanBDSubWorkStateErrorItem : ScanBDErrorMonitorItem
    {
        public ScanBDSubWorkStateErrorItem(ScanBDSubWorkState state, ScanBDReadAddressInfo address)
            : base(SystemMonitorType.ScanBDSubWorkState, state.AlarmState.Level, state)
        {
            Address = address;
            ErrorTime = state.Time;
            ErrorTemplate = "ScanBD:{0},SubWorkState:{1},State,{2}";
            ErrorObjs = new System.Collections.Generic.List<string>();
            ErrorObjs.Add(FormatScanBDReadRegionAddress(address));
            ErrorObjs.Add(state.WorkState.ToString());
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
                ErrorTemplate = TemplateProvider.GetErrorItemErrorTemplate(SystemMonitorType.ScanBDSubWorkState);
            }
        }
    }
}
