namespace SyveTra.Correction
{
    using SyveTra.CorrectionProtocol;

    /// <summary> 获取设备下位机连接显示器数量事件参数类 </summary>
    public class GetDisplayCountEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// Zero is both the default and a possible real count, so it does not by itself show that
        /// the query failed.
        /// </summary>
        private int _displayCount = 0;

        /// <summary> Gets or sets the number of the display. </summary>
        /// <value> The display count. </value>
        public int DisplayCount
        {
            get { return _displayCount; }
            set { _displayCount = value; }
        }

        /// <summary> Initializes a new instance of the <see cref="GetDisplayCountEventArgs" /> class. </summary>
        /// <param name="eventRes">The event res.</param>
        public GetDisplayCountEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes) { }
    }
}
