/*
 * Shared smart brightness constants; the two interval bounds clamp the auto adjustment interval in
 * SmartBrightConfigManager.Init.
 */
using Monitor.BLL.Common;
using Monitor.HWAccesser.Common.SmartBright;

namespace Monitor.BLL.BaseService.SmartBright
{
    public static class SmartBrightSetting
    {
        public static readonly int TIMER_TINTERVAL = 20;
        public static readonly int DEFAULT_AUTO_BRIHT_INTERVAL_MIN = 90;
        public static readonly int DEFAULT_AUTO_BRIHT_INTERVAL_MAX = 300;
    }
}
