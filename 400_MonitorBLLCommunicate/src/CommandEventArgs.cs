/*
 * Event payload wrapping one received Command, which may be null.
 */
using Nova.Monitoring.Common;

namespace Monitor.BLL.Communicate
{
    class CommandEventArgs
    {
        public Command Command { get; set; }
    }
}
