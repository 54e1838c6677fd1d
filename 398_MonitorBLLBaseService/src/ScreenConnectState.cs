using Monitor.HWAccesser.Common;

namespace Monitor.BLL.BaseService
{
    using System.Collections.Generic;
    using Common;

    /// <summary>
    /// The screen connect state.
    /// </summary>
    class ScreenConnectState
    {
        /// <summary>
        /// Identifies the screen that the sender and receiving-board entries below belong to.
        /// </summary>
        public ScreenAddress Address { get; set; }

        /// <summary>
        /// Gets or sets the sender connects.
        /// </summary>
        public Dictionary<SenderAddress, SenderConnectState> SenderConnects { get; set; }

        /// <summary>
        /// Gets or sets the scan bd connects.
        /// </summary>
        public Dictionary<ScanBDReadAddressInfo, ScanBDConnectState> ScanBDConnects { get; set; }
    }
}
