namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// 校正命令的处理结果，作为回复包的结果码(byte)发回客户端。
    /// </summary>
    public enum ReplyPackageResult
    {
        /// <summary>
        /// 成功
        /// </summary>
        Successful = 0,
        Ok = Successful,
        Success = Successful,
        success = Successful,

        /// <summary>
        /// 失败
        /// </summary>
        Failed,
        Fail = Failed,
        Failure = Failed,

        /// <summary>
        /// 客户端协议错误
        /// </summary>
        ClientProtocolError,

        /// <summary>
        /// 客户端超时
        /// </summary>
        ClientTimeout,

        /// <summary>
        /// 服务端写文件错误
        /// </summary>
        ServerWriteFileError,

        /// <summary>
        /// 服务端读文件错误
        /// </summary>
        ServerReadFileError,

        /// <summary>
        /// 服务端参数无效
        /// </summary>
        ServerParamInvalid,

        /// <summary>
        /// 请求参数解析失败
        /// </summary>
        ParamParsingFailure,

        /// <summary>
        /// 数据解析失败
        /// </summary>
        DataParsingFailure,

        /// <summary>
        /// 系数不匹配
        /// </summary>
        ServerCoefMatch,

        /// <summary>
        /// 服务端错误
        /// </summary>
        ServerError,

        /// <summary>
        /// 参数错误
        /// </summary>
        ParameterError,

        /// <summary>
        /// 非法操作
        /// </summary>
        Illegal,

        /// <summary>
        /// 无结果
        /// </summary>
        None,

        /// <summary>
        /// 请求包不完整(随请求的文件未收全)；与 PackageIntegralityType 同名，按名称对应
        /// </summary>
        NotIntegrality,

        /// <summary>
        /// 校正已取消
        /// </summary>
        CorrectionCancelled,

        /// <summary>
        /// 校正系数已存在
        /// </summary>
        CorrectionCoefAlreadyExist,
        // Names the correction accessors of 025 use: the same outcome where it matches; a success whose reply message is left unprocessed has no code (numbered apart)
        ResultOk = Successful,
        Succeed = Successful,
        Complete_OK = Successful,
        ResultsFail = Failed,
        OperatesFail = Failed,
        PollingScannerRegister_Fail = Failed,
        Timeout = ClientTimeout,
        ResultOutTime = ClientTimeout,
        ExceptionIn = ServerError,
        PollingScannerRegister_DataError = DataParsingFailure,
        CoordinateNotSet = ParameterError,
        Stopped = CorrectionCancelled,
        ResultOkAndReturnMessageNotProcessed = 0x100,
        // The area-coefficient page (275) ends a read silently on this result: no module of the 3155 kind to send to; no code in the tree (numbered apart).
        No3155ModuleSend = 0x4300,
    }
}
