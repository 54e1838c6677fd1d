namespace Nova.Lct.Framework.Common
{
    /// <summary>
    /// 指令返回值 (written for the build: the tree does not hold this enum; only the names its
    /// callers use). The codes follow the controller's reply codes that 028's Mars proxy copy
    /// (BRARARIO.MarsProxy.Mode.ReplyPackageResult) gives: 0 success, -1 failure (the callers
    /// also write it as (ReplyPackageResult)(-1)), 2 receive error, 6 not supported, 8 parameter
    /// error, 9 exception, 10 data error, 11 cancelled, 254 unknown, 255 time-out. Names of the same
    /// outcome are second names of that code; the outcomes that code list lacks are numbered
    /// from 0x100 up, apart from it. The correction link's own result codes are another enum
    /// (SyveTra.CorrectionProtocol.ReplyPackageResult, 425).
    /// </summary>
    public enum ReplyPackageResult
    {
        Success = 0,
        Succeed = Success,
        OK = Success,
        ResultOk = Success,
        Complete_OK = Success,

        Fail = -1,
        Failure = Fail,
        ResultsFail = Fail,
        OperatesFail = Fail,
        PollingScannerRegister_Fail = Fail,

        /// <summary>
        /// 接收错误或超时
        /// </summary>
        ERR_COMMUICATION = 2,
        DL_READ_SCANBOARD_ERROR = ERR_COMMUICATION,

        /// <summary>
        /// 操作不支持
        /// </summary>
        NotSupport = 6,
        PortModuleNotSupported = NotSupport,
        CurrentChipIsNotSupported = NotSupport,

        /// <summary>
        /// 参数错误
        /// </summary>
        ParaErr = 8,
        CoordinateNotSet = ParaErr,

        /// <summary>
        /// 爆出异常
        /// </summary>
        ExceptionIn = 9,

        /// <summary>
        /// 传送的内容错误
        /// </summary>
        DataError = 10,
        DataParseError = DataError,
        ContentDateMismatchError = DataError,
        PollingScannerRegister_DataError = DataError,

        /// <summary>
        /// 取消传送
        /// </summary>
        Stopped = 11,

        /// <summary>
        /// 未知错误
        /// </summary>
        Unknown = 254,
        LocalUnKnownError = Unknown,
        OtherError = Unknown,

        /// <summary>
        /// 超时错误
        /// </summary>
        TimeOut = 255,
        Timeout = TimeOut,
        LocalTimeOut = TimeOut,
        ResultOutTime = TimeOut,
        UpdateFail_TIME_OUT = TimeOut,

        /// <summary>
        /// 无结果 (no reply to match; not in the controller's code list)
        /// </summary>
        NoResult = 0x100,

        /// <summary>
        /// 成功，但回复消息未处理 (not in the controller's code list)
        /// </summary>
        ResultOkAndReturnMessageNotProcessed = 0x101,

        /// <summary>
        /// 继续: a second name of success. 690's CommonMarsTransportOperate answers a free receiving card
        /// (CheckScannerIsFree, CheckScannerNCPReduction, CheckOneComScannerIsFree) with it, and every
        /// caller of those reads that answer as Success (SUCCESS, OK).
        /// </summary>
        Continue = Success,
        // Further second names
        Successful = Success,
        SUCCESS = Success,
        AllSuccess = Success,
        REPLY_TIMEOUT = TimeOut,
        // Name the DP3365S extend page (129) uses.
        FAILURE = Failure,
        // Name the CFD555B extend page (134) uses.
        Error = Failure,
        // The send failure the DP3368 extend page (121) reports; numbered apart.
        ServiceException = 0x1F00,
        // The result the ICND3065 page (195) reports for a refused send; numbered apart.
        TemporaryCode = 0x2000,
        // Names the DP3153 extend page (088) uses: success, and a send refused while another runs (numbered apart).
        NoError = Success,
        InvokerBusy = 0x2600,
        // Name the MBI5762 extend page (227) uses.
        Failed = Failure,
        // Name the SM16380SH page (289) uses for an unknown error.
        ERR_UNKNOWNERROR = Unknown,
        // Names the CFD465A extend page (317) uses for a send that went through and one that failed on the link.
        Ok = Success,
        LCTCommunicationError = ERR_COMMUICATION,
        // Name the ICND3069 extend page (329) reports a send that got no reply with.
        NoReply = TimeOut,
        // Names the DP5125H extend page (069) uses.
        ReplyAck = Success,
        ReplyError = Failure,
        // Name the module-ID pages (302) report a busy or unread receiving card under.
        FAILURE_OTHERS = OtherError,
        // The hardware holds no screen information (276's multi-screen page reads it back and asks
        // for a screen to be set up); no code in the tree (numbered apart: team block 0x5300).
        NoScreenInfo = 0x5300,
    }
}
