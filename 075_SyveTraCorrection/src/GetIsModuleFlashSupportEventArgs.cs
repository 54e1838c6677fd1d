namespace SyveTra.Correction
{
    using SyveTra.CorrectionProtocol;

    /// <summary> 查询屏是否支持模组系数固化事件参数类 </summary>
    public class GetIsModuleFlashSupportEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// Holds the screen-level support answer as unparsed text; it is null until set, so check
        /// before use.
        /// </summary>
        public string isSupportStr { get; set; }

        /// <summary> Initializes a new instance of the <see cref="GetIsModuleFlashSupportEventArgs" /> class. </summary>
        /// <param name="eventRes">The event res.</param>
        public GetIsModuleFlashSupportEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes) { }
    }
}
