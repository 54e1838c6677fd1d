namespace UserverHttpController
{
    /// <summary>
    /// 响应码
    /// </summary>
    public enum ResponseCode
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success,

        /// <summary>
        /// 等待子设备响应超时_返回失败
        /// </summary>
        SubDeviceTimeout_Failed,

        /// <summary>
        /// 请求包校验出错_返回失败
        /// </summary>
        RequestPackageCheckOutError_Failed,

        /// <summary>
        /// 响应包校验出错_返回失败
        /// </summary>
        ResponsePackageCheckOutError_Failed,

        /// <summary>
        /// 无效指令_返回失败
        /// </summary>
        InvalidCommand_Failed,

        /// <summary>
        /// 回令数据长度错误_返回失败
        /// </summary>
        ReplyDataLengthError,

        /// <summary>
        /// DVI密钥未保存_不支持软件升级
        /// </summary>
        DviEncrypt_NotSupportSoftwareUpdate
    }
}
