/*
 * Builds an error item from one sender temperature reading. The type is fixed to Temperature, and
 * the level and time come from the reading. The description arguments are the sender address, the
 * value with its validity flag, and the alarm state.
 */
using Monitor.BLL.Common;
using static Monitor.BLL.Common.AlarmConfig;
using Monitor.HWAccesser.Common;

namespace Monitor.BLL.Service.Alarm
{
    /// <summary>
    /// 温度错误项
    /// </summary>
    internal class TemperatureErrorItem : SenderErrorMonitorItem
    {
        public TemperatureErrorItem(SenderTemperature portrude, SenderAddress address)
            : base(SystemMonitorType.Temperature, portrude.AlarmState.Level, portrude)
        {
            Address = address;
            ErrorTime = portrude.Time;
            ErrorTemplate = "Sender:{0},Temperature:{1},State,{2}";
            ErrorObjs = new System.Collections.Generic.List<string>();
            ErrorObjs.Add(FormatSenderAddress(address));
            // The value and its validity flag are joined with a dash, so 40 and true give
            // "40-True".
            ErrorObjs.Add(string.Join("-", portrude.Value.Value, portrude.Value.IsValid));
            ErrorObjs.Add(FormatAlarmState(portrude.AlarmState));
        }
        public override string ToDescription()
        {
            return base.ToDescription();
        }
        public override void ApplyTemplateProvider()
        {
            if (TemplateProvider != null)
            {
                // This uses the Temperature key shared with ScanBDTemperatureErrorItem, so one
                // provider template must fit both items' three arguments.
                ErrorTemplate = TemplateProvider.GetErrorItemErrorTemplate(SystemMonitorType.Temperature);
            }
        }
    }
}
