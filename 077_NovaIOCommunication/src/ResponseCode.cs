namespace Nova.IO.Communication
{
    /// <summary>
    /// 错误码
    /// </summary>
    public enum ResponseCode
    {
        /// <summary>
        /// 请求成功
        /// </summary>
        Success = 0,

        /// <summary>
        /// 子板超时无响应
        /// </summary>
        SubDeviceTimeout_Failed = 1,

        /// <summary>
        /// 请求包校验和错误
        /// </summary>
        RequestPackageCheckOutError_Failed = 2,

        /// <summary>
        /// 响应包校验和错误
        /// </summary>
        ResponsePackageCheckOutError_Failed = 3,

        /// <summary>
        /// 无效的指令请求，当请求的数据无效时，返回此错误码
        /// </summary>
        InvalidCommand_Failed = 4,
        /// <summary>
        /// 返回数据长度并不符合预期/请求写文件与文件长度不符时，返回此错误码
        /// </summary>
        ReplyDataLengthError = 5,
        /// <summary>
        /// 固件包构造器构造，运行方式（超级终端/发送卡/接收卡） 与 数据编码（DVI默认编码、自定义编码、出厂编码）不支持对应版本， 当请求支持后，返回此错误码
        /// </summary>
        DviEncrypt_NotSupportSoftwareUpdate = 6
    }
}
