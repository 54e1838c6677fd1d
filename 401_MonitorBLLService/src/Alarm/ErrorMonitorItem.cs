/*
 * Base error entry. It holds the monitor type, alarm level, offending items, error time and a
 * composite format template. ToDescription fills the template's placeholders from ErrorObjs in
 * order. Subclasses fill ErrorObjs and set a default template, and ApplyTemplateProvider can swap
 * that template for one looked up by monitor type.
 */
using Monitor.BLL.Common;
using System.Collections.Generic;
using Monitor.HWAccesser.Common;
using System.Linq;
using System;

namespace Monitor.BLL.Service.Alarm
{
    class ErrorMonitorItem
    {
        public List<string> ErrorObjs
        {
            get {
               return _errorObjs;
            }
            set
            {
                _errorObjs = value;
            }
        }

        public string ErrorDescription { get; set; }

        public SystemMonitorType MonitorType { get; set; }

        public AlarmConfig.AlarmLevel Level { get; set; }

        public List<MonitorItem> ErrorItems { get; set; }

        public DateTime ErrorTime { get; set; }

        /// <summary>
        /// Starts as an empty list, so ErrorObjs is never null unless a caller assigns null.
        /// </summary>
        List<string> _errorObjs = new List<string>();

        public IErrorTemplateProvider TemplateProvider { get; set; }
        public virtual string ErrorTemplate { get; set; }



        public ErrorMonitorItem(SystemMonitorType monitorType, 
            AlarmConfig.AlarmLevel level,            
            List<MonitorItem> Items)
        {
            MonitorType = monitorType;
            Level = level;
            ErrorItems = Items;
            
        }

        /// <summary>
        /// A null state is formatted as the name of the normal level; otherwise the state's level
        /// name is used.
        /// </summary>
        public virtual string FormatAlarmState(MonitorItemAlarmState state)
        {
            if(state == null)
            {
                return AlarmConfig.AlarmLevel.LevelNormal.ToString();
            }
            else
                return state.Level.ToString();            
        }

        /// <summary>
        /// Example: template "Sender:{0},DVI:{1},State,{2}" with ErrorObjs ["a","b","c"] gives
        /// "Sender:a,DVI:b,State,c". String.Format throws FormatException if the template refers to
        /// an index beyond the list's count.
        /// </summary>
        public virtual string ToDescription()
        {
            return String.Format(ErrorTemplate,ErrorObjs.ToArray());

        }

        /// <summary>
        /// Leaves the current template in place when no provider is set.
        /// </summary>
        public virtual void ApplyTemplateProvider()
        {
            if (TemplateProvider != null)
            {
                ErrorTemplate = TemplateProvider.GetErrorItemErrorTemplate(MonitorType);
            }
        }
    }
}
