namespace UserverHttpController
{
    /// <summary>
    /// 常量类
    /// </summary>
    internal static class Constants
    {
        /// <summary>
        /// 包头标志位
        /// </summary>
        internal const ushort C_ResponseMark = 0x55AA;

        /// <summary>
        /// 包尾标志位
        /// </summary>
        internal const int C_CHECKOUT_CODE = 0x5555;

        /// <summary>
        /// 获取子卡数HttpUrl地址
        /// </summary>
        internal const string C_GetSubCardCountHttpUrl = "/unico/v1/node/netport-card-count";

        /// <summary>
        /// 请求Userver写Httpurl地址
        /// </summary>
        internal const string C_WriteRequestToUserverHttpUrl = "/unico/v1/cabinet/write-data";
        /// <summary>
        /// 请求Userver读Httpurl地址
        /// </summary>
        internal const string C_ReadRequestToUserverHttpUrl = "/unico/v1/cabinet/read-data";
    }
}
