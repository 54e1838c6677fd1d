/*
 * Carries smart-brightness configuration changes. Each SmartBrightConfigChangeInfo pairs a screen
 * address with its brightness config and its sender and scan-board info, and the event args hold a
 * list of them plus the inherited change type.
 */
using Monitor.BLL.BaseService;
using Monitor.BLL.Common;
using Monitor.BLL.Service.Config;
using System.Collections.Generic;

namespace Monitor.BLL.Service.Smart
{

    public class SmartBrightConfigChangeInfo
    {
        public ScreenAddress Address { get; set; }

        public SmartBrightConfig SmartBrightConfig { get; set; }

        public SenderAddressCollection SystemSenderInfo { get; set; }

        public ScanBDReadAddressCollection SystemScanBDInfo { get; set; }

    }

    public class SmartBrightConfigChangeEventArgs:ConfigChangeEventArgs
    {
        public List<SmartBrightConfigChangeInfo> SmartBrightConfigs { get; set; }

        /// <summary>
        /// False when the list is null or empty, so handlers can skip events with nothing to apply.
        /// </summary>
        public bool VertifyOK()
        {
            if (this == null || this.SmartBrightConfigs == null || this.SmartBrightConfigs.Count == 0)
            {
                return false;
            }

            return true;
        }
    }
}
