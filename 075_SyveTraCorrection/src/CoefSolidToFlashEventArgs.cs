namespace SyveTra.Correction
{
    using SyveTra.CorrectionProtocol;

    /// <summary> 系数固化完成返回数据 </summary>
    public class CoefSolidToFlashEventArgs : CorrectionEventArgs
    {
        /// <summary> Initializes a new instance of the <see cref="CoefSolidToFlashEventArgs" /> class. </summary>
        /// <param name="eventRes">The event res.</param>
        public CoefSolidToFlashEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes) { }

        /// <summary> Gets or sets the coef model. </summary>
        /// <value> The coef model. </value>
        public int CoefModel { get; set; }
    }
}
