namespace SyveTra.Correction
{
    using SyveTra.CorrectionProtocol;

    /// <summary> 获取可用2053IP核结果信息事件参数类 </summary>
    public class Enable2053IPCoreEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// Defaults to false, so a reply that never sets IsEnable reads as no usable IP core, the
        /// same as an explicit false.
        /// </summary>
        private bool _isEnable = false;
        
        /// <summary> Initializes a new instance of the <see cref="Enable2053IPCoreEventArgs" /> class. </summary>
        /// <param name="eventRes">The event res.</param>
        public Enable2053IPCoreEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes) { }

        /// <summary> Gets or sets a value indicating whether this instance is enable. </summary>
        /// <value> true if this instance is enable; otherwise, false. </value>
        public bool IsEnable
        {
            get { return _isEnable; }
            set { _isEnable = value; }
        }
    }
}
