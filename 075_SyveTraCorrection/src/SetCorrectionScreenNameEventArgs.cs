namespace SyveTra.Correction
{
    using SyveTra.CorrectionProtocol;

    /// <summary> 设置当前校正的屏名称接收事件参数类 </summary>
    public class SetCorrectionScreenNameEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// Starts empty rather than null so the name can be read without a null check, though the
        /// setter still stores null if given.
        /// </summary>
        private string _correctionScreenName = string.Empty;

        /// <summary> Gets or sets the name of the correction screen. </summary>
        /// <value> The name of the correction screen. </value>
        public string CorrectionScreenName
        {
            get { return _correctionScreenName; }
            set { _correctionScreenName = value; }
        }

        /// <summary> Initializes a new instance of the <see cref="SetCorrectionScreenNameEventArgs" /> class. </summary>
        /// <param name="eventRes">The event res.</param>
        public SetCorrectionScreenNameEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes) { }
    }
}
