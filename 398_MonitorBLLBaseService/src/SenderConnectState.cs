using Monitor.HWAccesser.Common;

namespace Monitor.BLL.BaseService
{
    using Common;

    /// <summary>
    /// The sender connect state.
    /// </summary>
    class SenderConnectState
    {
        /// <summary>
        /// Gets or sets the sender address.
        /// </summary>
        public SenderAddress SenderAddress { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is connected.
        /// </summary>
        public bool IsConnected { get; set; }
    }
}
