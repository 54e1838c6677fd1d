/*
 * Contract that supplies the error description format template for a given monitor type.
 */
using Monitor.BLL.Common;

namespace Monitor.BLL.Service.Alarm
{
    interface IErrorTemplateProvider
    {
        string GetErrorItemErrorTemplate(SystemMonitorType type);
    }
}
