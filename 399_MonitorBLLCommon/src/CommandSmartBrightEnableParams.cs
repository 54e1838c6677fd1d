/*
 * Command payload that turns smart brightness on or off for the screen with the given serial
 * number.
 */
using Nova.Monitoring.Common;

namespace Monitor.BLL.Common
{
    public class CommandSmartBrightEnableParams : CommandParams
    {
        public CommandSmartBrightEnableParams(Command command) : base(command) { }

        public string ScreenSN { get; set; }

        public bool IsEnable { get; set; }
    }
}
