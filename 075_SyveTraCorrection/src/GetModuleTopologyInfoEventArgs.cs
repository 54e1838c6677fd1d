namespace SyveTra.Correction
{
    using SyveTra.CorrectionProtocol;

    /// <summary> 获取表面级别上模组拓扑信息事件参数类 </summary>
    public class GetModuleTopologyInfoEventArgs : CorrectionEventArgs
    {
        /// <summary> Gets or sets the result json string. </summary>
        /// <value> The result json string. </value>
        public string resultJsonStr { get; set; }

        /// <summary> Initializes a new instance of the <see cref="GetModuleTopologyInfoEventArgs" /> class. </summary>
        /// <param name="eventRes">The event res.</param>
        public GetModuleTopologyInfoEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes) { }
    }
}
