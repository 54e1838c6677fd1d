/*
 * Pairs a smart brightness service with its context, which bundles the config with the sender and
 * scan board address collections.
 */
using Monitor.BLL.Common;
using Monitor.HWAccesser.Common.SmartBright;

namespace Monitor.BLL.BaseService.SmartBright
{
    public class SmartBrightServiceCombination
    {
        public SmartBrightServiceContext SmartBrightServiceContext;
        public SmartBrightService SmartBrightService;
    }

    public class SmartBrightServiceContext
    {
        public SmartBrightConfig SmartBrightConfig
        { get; set; }

        public SenderAddressCollection SystemSenderInfo
        { get; set; }

        public ScanBDReadAddressCollection SystemScanBDInfo
        { get; set; }

        public SmartBrightServiceContext(SmartBrightConfig smartBrightConfig, SenderAddressCollection systemSenderInfo, ScanBDReadAddressCollection systemScanBDInfo)
        {
            SmartBrightConfig = smartBrightConfig;
            SystemSenderInfo = systemSenderInfo;
            SystemScanBDInfo = systemScanBDInfo;
        }

        /// <summary>
        /// Builds a fresh config carrying only the screen address; the sender and scan board info
        /// stay null.
        /// </summary>
        public SmartBrightServiceContext(ScreenAddress address)
        {
            this.SmartBrightConfig = new SmartBrightConfig();
            SmartBrightConfig.Address = address;
        }
    }
}
