/*
 * Builds an error item from one sender redundancy reading. The type is fixed to PortRude, and the
 * level and time come from the reading. The three description arguments follow the template's {0},
 * {1}, {2} order.
 */
using Monitor.BLL.Common;
using static Monitor.BLL.Common.AlarmConfig;
using Monitor.HWAccesser.Common;
using System.Linq;

namespace Monitor.BLL.Service.Alarm
{
    /// <summary>
    /// 端口冗余状态错误项
    /// </summary>
    internal class PortSlaveErrorItem : SenderErrorMonitorItem
    {
        public PortSlaveErrorItem(SenderReduState portrude, SenderAddress address)
            : base(SystemMonitorType.PortRude, portrude.AlarmState.Level, portrude)
        {
            Address = address;
            ErrorTime = portrude.Time;
            ErrorTemplate = "Sender:{0},PortRude:{1},State,{2}";
            ErrorObjs = new System.Collections.Generic.List<string>();
            ErrorObjs.Add(FormatSenderAddress(address));
            ErrorObjs.Add(string.Join("-",
                portrude.ReduStates.Select(a => a.ToString())));
            ErrorObjs.Add(FormatAlarmState(portrude.AlarmState));
        }
        public override string ToDescription()
        {
            return base.ToDescription();
        }
        public override void ApplyTemplateProvider()
        {
            // A provider template replaces the built-in one, but ErrorObjs stay as built, so the
            // new template must take the same three arguments.
            if (TemplateProvider != null)
            {
                ErrorTemplate = TemplateProvider.GetErrorItemErrorTemplate(SystemMonitorType.PortRude);
            }
        }

    }
}
