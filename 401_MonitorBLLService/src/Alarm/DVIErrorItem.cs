/*
 * Error entry for a sender's DVI state. Its default template has three placeholders, filled in
 * order with the formatted sender address, a summary of the DVI values and the alarm level. The
 * level and the time are taken from the DVI value.
 */
using System.Collections.Generic;
using Monitor.BLL.Common;
using Monitor.HWAccesser.Common;

namespace Monitor.BLL.Service.Alarm
{
    class DVIErrorItem : SenderErrorMonitorItem
    {
        public DVIErrorItem(DVIStateValue dvivalue,SenderAddress address):base(SystemMonitorType.DVIState,dvivalue.AlarmState.Level, dvivalue)
        {
            Address = address;
            ErrorTime = dvivalue.Time;
            ErrorTemplate = "Sender:{0},DVI:{1},State,{2}";
            ErrorObjs = new List<string>();
            ErrorObjs.Add(FormatSenderAddress(address));
            // Type, rate and validity are joined with single spaces; for example, a rate of 60
            // with IsValid true ends in "60 True".
            ErrorObjs.Add(dvivalue.DviType + " " + dvivalue.DVIRate + " " + dvivalue.IsValid.ToString());
            // A DVI value with no alarm state is shown as the normal level.
            ErrorObjs.Add(FormatAlarmState(dvivalue.AlarmState));
        }

        public override string ToDescription()
        {
            return base.ToDescription();
        }

        /// <summary>
        /// The default template is replaced only when a provider is set. A provider template must
        /// keep placeholders {0}–{2}, matching the order of ErrorObjs.
        /// </summary>
        public override void ApplyTemplateProvider()
        {
            if(TemplateProvider != null)
            {
                ErrorTemplate = TemplateProvider.GetErrorItemErrorTemplate(SystemMonitorType.DVIState);
            }
        }
    }
}
