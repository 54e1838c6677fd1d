namespace SyveTra.Correction
{
    using SyveTra.CorrectionProtocol;

    /// <summary> 设备状态事件参数类 </summary>
    public class DeviceStatusEventArgs : CorrectionEventArgs
    {
        /// <summary> Initializes a new instance of the <see cref="DeviceStatusEventArgs" /> class. </summary>
        /// <param name="eventRes">The event res.</param>
        public DeviceStatusEventArgs(ReplyPackageResult eventRes = default(ReplyPackageResult))
            : base(eventRes) { }
    }
}
