/*
 * Builds an error item from one sender work state reading. The type is fixed to WorkState, and the
 * level and time come from the reading. The description arguments are the sender address, the
 * printed work state and the alarm state, in template order {0}, {1}, {2}.
 */
using Monitor.BLL.Common;
using static Monitor.BLL.Common.AlarmConfig;
using Monitor.HWAccesser.Common;
using System.Collections.Generic;

namespace Monitor.BLL.Service.Alarm
{
    /// <summary>
    /// 发送卡工作状况错误项
    /// </summary>
    internal class SenderWorkStateErrorItem : SenderErrorMonitorItem
    {
        public SenderWorkStateErrorItem(SenderWorkState portrude, SenderAddress address)
            : base(SystemMonitorType.WorkState, portrude.AlarmState.Level, portrude)
        {
            Address = address;
            ErrorTime = portrude.Time;
            ErrorTemplate = "Sender:{0},WorkState:{1},State,{2}";
            ErrorObjs = new System.Collections.Generic.List<string>();
            ErrorObjs.Add(FormatSenderAddress(address));
            ErrorObjs.Add(portrude.WorkState.ToString());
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
                // Without a provider the built-in template stays. A provider template must take
                // the same three arguments, because ErrorObjs are left unchanged.
                ErrorTemplate = TemplateProvider.GetErrorItemErrorTemplate(SystemMonitorType.WorkState);
            }
        }
    }
}
