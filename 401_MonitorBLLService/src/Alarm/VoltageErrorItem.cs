/*
 * Builds an error item from one sender voltage reading. The type is fixed to WorkVoltage, and the
 * level and time come from the reading. The description arguments are the sender address, the
 * value with its validity flag, and the alarm state.
 */
using Monitor.BLL.Common;
using static Monitor.BLL.Common.AlarmConfig;
using Monitor.HWAccesser.Common;
using System.Collections.Generic;

namespace Monitor.BLL.Service.Alarm
{
    /// <summary>
    /// 电压错误项
    /// </summary>
    internal class VoltageErrorItem : SenderErrorMonitorItem
    {
        public VoltageErrorItem(SenderVoltage portrude, SenderAddress address)
            : base(SystemMonitorType.WorkVoltage, portrude.AlarmState.Level, portrude)
        {
            Address = address;
            ErrorTime = portrude.Time;
            ErrorTemplate = "Sender:{0},Voltage:{1},State,{2}";
            ErrorObjs = new System.Collections.Generic.List<string>();
            ErrorObjs.Add(FormatSenderAddress(address));
            // The value and its validity flag are joined with a dash, so 5 and false give
            // "5-False".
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
                // This uses the WorkVoltage key shared with ScanBDVoltageErrorItem, so one
                // provider template must fit both items' three arguments.
                ErrorTemplate = TemplateProvider.GetErrorItemErrorTemplate(SystemMonitorType.WorkVoltage);
            }
        }
    }
}
