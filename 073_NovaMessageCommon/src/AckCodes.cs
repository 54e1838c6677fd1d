namespace Nova.Message.Common
{
    /// <summary>
    /// 应答码：回复包的控制字节（PackageBase.AckCode）。0 表示设备已执行请求。
    /// Byte constants, so callers can compare AckCode with or without a cast; the success value
    /// carries the names its callers use (OK, Success).
    /// </summary>
    public static class AckCodes
    {
        /// <summary>
        /// 执行成功
        /// </summary>
        public const byte OK = 0;

        /// <summary>
        /// 执行成功
        /// </summary>
        public const byte Success = OK;
    }
}
