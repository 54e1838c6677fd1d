namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// 透传请求的执行结果，随透传包（JSON）发回客户端。
    /// The tree gives the names only: the codes are placeholders from the 0x4400 block.
    /// </summary>
    public enum PassthroughRequestResult
    {
        /// <summary>执行成功</summary>
        Success = 0x4400,
        /// <summary>请求执行失败（通讯、应答或解析错误）</summary>
        ExecuteRequestError = 0x4401,
    }
}
