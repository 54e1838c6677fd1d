namespace ProtocalLibComomon
{
    /// <summary>
    /// Result of sending or reading one package. Success is the default value; the callers name
    /// it in several ways, so those names stand for the same value.
    /// </summary>
    public enum PackageResult
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success = 0,
        Successful = Success,
        Succeed = Success,
        Sucess = Success,
        SUCCESS = Success,
        OK = Success,
        PackageResultNoError = Success,
        WriteSucesss = Success,
        /// <summary>
        /// 读取成功并带回数据
        /// </summary>
        CorrectWithDat = Success,

        /// <summary>
        /// 失败
        /// </summary>
        Failed = 1,

        /// <summary>
        /// 超时
        /// </summary>
        TimeOutError = 2,

        /// <summary>
        /// 发送失败
        /// </summary>
        SendFail = 3,

        /// <summary>
        /// 接收单包错误
        /// </summary>
        RevSingleEWrong = 4,

        /// <summary>
        /// 接收错误
        /// </summary>
        RevEWrong = 5,

        /// <summary>
        /// 接收校验和错误
        /// </summary>
        RevCheckSumWrong = 6,

        /// <summary>
        /// 请求参数异常
        /// </summary>
        RequestParameterException = 7,

        /// <summary>
        /// 组包异常
        /// </summary>
        AssembleException = 8,

        /// <summary>
        /// 参数计算异常
        /// </summary>
        ParamCalculationException = 9,

        /// <summary>
        /// 数据生成异常
        /// </summary>
        DATA_GERERATE_EXCEPTION = 10,

        /// <summary>
        /// 通讯方式不支持
        /// </summary>
        COMMUNICATION_NOT_SUPPORT = 11
    }
}
