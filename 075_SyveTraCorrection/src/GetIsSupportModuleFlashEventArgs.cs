namespace SyveTra.Correction
{
    using SyveTra.CorrectionProtocol;

    /// <summary> 查询模组是否支持模组系数固化事件参数类 </summary>
    public class GetIsSupportModuleFlashEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// Kept as the raw reply text; nothing here parses it, and it stays null until assigned.
        /// </summary>
        public string isSupportStr { get; set; }

        /// <summary> Initializes a new instance of the <see cref="GetIsSupportModuleFlashEventArgs" /> class. </summary>
        /// <param name="eventRes">The event res.</param>
        public GetIsSupportModuleFlashEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes) { }
    }
}
