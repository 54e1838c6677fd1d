/*
 * Declares an empty internal class with no members or behavior.
 */
using Monitor.BLL.Common;

namespace Monitor.BLL.Service.Alarm
{
    class ErrorMonitorItemFormat
    {
    }
}
