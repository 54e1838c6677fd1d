using Monitor.HWAccesser.Common;

namespace Monitor.BLL.BaseService
{
    using Common;

    /// <summary>
    /// The scan bd connect state.
    /// </summary>
    class ScanBDConnectState
    {
        /// <summary>
        /// Gets or sets the scan bd address.
        /// </summary>
        public ScanBDReadAddressInfo ScanBDAddress { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is connected.
        /// </summary>
        public bool IsConnected { get; set; }
    }
}
