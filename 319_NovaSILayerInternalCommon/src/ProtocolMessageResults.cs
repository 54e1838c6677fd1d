namespace Nova.SILayer.InternalCommon
{
    public enum ProtocolMessageResults
    {
        /// <summary>
        /// Pending is 0, so a default-initialised result reads as Pending.
        /// </summary>
        Pending, //错误未决（尚未得到是否发生错误的结论）
        Ok, //没有发生协议错误
        CrcErr, //收到的消息Crc校验不正确
        LengthErr, //消息长度不符
        PortErr, //端口错误
        Timeout, //超时
        CodeErr, //错误码错误
        ForcedCancel, //强制取消
        /// <summary>
        /// The initial value of a package that has no result yet: the same as Pending.
        /// </summary>
        None = Pending
    };
}
