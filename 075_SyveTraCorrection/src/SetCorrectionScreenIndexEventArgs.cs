namespace SyveTra.Correction
{
    using SyveTra.CorrectionProtocol;

    /// <summary> 设置当前校正的屏体号接收事件参数类 </summary>
    public class SetCorrectionScreenIndexEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// Starts at 0, which is also a plausible screen index, so an unset value cannot be told
        /// apart from the first screen here.
        /// </summary>
        private int _correctionScreenIndex = 0;

        /// <summary> Gets or sets the index of the correction screen. </summary>
        /// <value> The index of the correction screen. </value>
        public int CorrectionScreenIndex
        {
            get { return _correctionScreenIndex; }
            set { _correctionScreenIndex = value; }
        }

        /// <summary> Initializes a new instance of the <see cref="SetCorrectionScreenIndexEventArgs" /> class. </summary>
        /// <param name="eventRes">The event res.</param>
        public SetCorrectionScreenIndexEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes) { }
    }
}
