namespace Nova.IO.Port
{
    /// <summary>
    /// 通讯结果：一个请求包在端口上的通讯结果。
    /// The success value carries the names its callers use (Ok in Nova.Message.Common's package
    /// constructors, CRC_SUCCESSFUL as the package default, Success in the port's processor).
    /// </summary>
    public enum CommResults
    {
        /// <summary>
        /// 通讯成功
        /// </summary>
        Ok = 0,

        /// <summary>
        /// 通讯成功（校验正确）
        /// </summary>
        CRC_SUCCESSFUL = Ok,

        /// <summary>
        /// 通讯成功
        /// </summary>
        Success = Ok,

        /// <summary>
        /// 通讯完成
        /// </summary>
        RESULT_DONE = Ok,

        /// <summary>
        /// 通讯成功
        /// </summary>
        RESULT_SUCCESS = Ok,
        /// 通讯成功
        /// </summary>
        OK = Ok,

        /// <summary>
        /// 通讯成功(the FM6565 extend page's name)
        /// </summary>
        CR_OK = Ok,

        /// <summary>
        /// 发送成功(the low-brightness performer's name)
        /// </summary>
        SendSuccess = Ok,
        // Second name the ICN2065 chip part (210) tests for a sent command.
        SendCmdSuccessed = Ok,
        // Second name the MBS7752 chip part (216) tests.
        SOK = Ok,
        // Second name the MBI5759B chip part (219) tests.
        ICP_SUCCESS = Ok,
        // Second name the receiving-card polling accessor (690) tests for a completed transfer.
        Completed = Ok,

        /// <summary>
        /// 通讯完成(the CFD435A extend page's name)
        /// </summary>
        Finish = Ok,
        // Second name the FM6356 extend page (017) tests for a received reply.
        ReceiveSucceed = Ok,
        // Second name the FM6565CE extend page (039) tests.
        COMM_SUCCESS = Ok,

        /// <summary>
        /// 超时，没有回应
        /// </summary>
        TimeOut,

        /// <summary>
        /// 超时(the point-detect part's name)
        /// </summary>
        Timeout = TimeOut,

        /// <summary>
        /// 端口未打开
        /// </summary>
        PortNotOpen,

        /// <summary>
        /// 请求被终止
        /// </summary>
        Terminate,

        /// <summary>
        /// 拆包失败（校验错误）
        /// </summary>
        UnpackageError,

        /// <summary>
        /// 命令码错误
        /// </summary>
        CommandError,

        /// <summary>
        /// 回复包长度与期望长度不符
        /// </summary>
        LengthError,

        Successful = Ok,
        Ack = Ok,
        R_OK = Ok,
        // Name the FM7239 decode page (070) uses for no communication error.
        NONE = Ok,
        NoError = Ok,
        Successed = Ok,
        // Names the AP6111L (016), GS8208 (187) and MBI5754B (050) extend pages use for success.
        Suc = Ok,
        SUCCESS = Ok,
        Succeed = Ok,
        // Name the ICND2126 extend page (169) uses for success.
        CR_SUCCESS = Ok,
        // Name the CFD304 extend page (385) uses for success.
        Complete = Ok,
        // Names the hardware-config accessors (025) use for a completed transfer
        COMM_COMPLETED = Ok,
        CommPass = Ok,
        RESULT_OK = Ok,
        RES_OK = Ok,
        // Name the RT5967 extend page (177) uses for success.
        CommSucceed = Ok,
        // Name the UCS512_V2 extend page (203) uses for a completed request.
        RESULT_COMPLETE = Ok,
        // Name the DP3264 extend page (174) uses for a finished request.
        RESULT_FINISH = Ok,
        // Second name the MBI5762 extend page (227) tests for a received reply.
        PORT_RCVDDATA_SUCCESSFUL = Ok,
        // Name the MBI5251 chip part (285) uses for success.
        Normal = Ok,
        // Second name the LS9737 decode page (270) tests for a received reply.
        COMM_OK = Ok,
        // Name the CNS7263 page (290) uses for success.
        ERR_NONE = Ok,
        // The old program loader's (426) "no result yet"; no code in the tree, so numbered apart.
        PENDING = 0x3510,
    }
}
