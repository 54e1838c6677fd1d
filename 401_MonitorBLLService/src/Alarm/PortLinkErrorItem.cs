/*
 * Builds an error item from one sender port link reading. The type is fixed to PortLink, and the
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
    /// 端口连接错误项
    /// </summary>
    internal class PortLinkErrorItem : SenderErrorMonitorItem
    {
        public PortLinkErrorItem(SenderPortLink portlink, SenderAddress address)
            : base(SystemMonitorType.PortLink, portlink.AlarmState.Level, portlink)
        {
            Address = address;
            ErrorTime = portlink.Time;
            ErrorTemplate = "Sender:{0},PortLink:{1},State,{2}";
            ErrorObjs = new System.Collections.Generic.List<string>();
            ErrorObjs.Add(FormatSenderAddress(address));
            // Each link is printed and joined with dashes, so links printing as 1, 0, 1 give
            // "1-0-1"; an empty set gives "".
            ErrorObjs.Add(string.Join("-",
                portlink.PortLinks.Select(a => a.ToString())));
            ErrorObjs.Add(FormatAlarmState(portlink.AlarmState));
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
                ErrorTemplate = TemplateProvider.GetErrorItemErrorTemplate(SystemMonitorType.PortLink);
            }
        }

    }
}
