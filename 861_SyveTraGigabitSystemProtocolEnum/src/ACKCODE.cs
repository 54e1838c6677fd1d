namespace SyveTra.GigabitSystem.ProtocolEnum
{
    /// <summary>
    /// 应答码：回复包的控制字节（PackageRequest.AckCode）。
    /// Byte constants, so callers compare AckCode directly; 0 means the device carried out the
    /// request, as Nova.Message.Common.AckCodes.OK.
    /// </summary>
    public static class ACKCODE
    {
        /// <summary>
        /// 应答：设备已执行请求
        /// </summary>
        public const byte ACK = 0;
    }
}
