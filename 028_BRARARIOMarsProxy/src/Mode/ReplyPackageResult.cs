namespace BRARARIO.MarsProxy.Mode
{
    /// <summary>
    /// 指令返回值
    /// </summary>
    public enum ReplyPackageResult
    {
        /// <summary>
        /// 操作成功 
        /// </summary>
        ok = 0,

        /// <summary>
        /// 显示屏信息错误(特殊调色)
        /// </summary>
        scrInfoErr = 1,

        /// <summary>
        /// 接收错误或超时 
        /// </summary>
        recvErrResp = 2,
        /// <summary>
        /// 硬件异常 (不忙)
        /// </summary>
        hardwareExcp = 3,

        /// <summary>
        /// 上位机接收控制器信息错误 
        /// </summary>
        lctRecvDataErr = 4,

        /// <summary>
        /// 上位机接收控制器文件错误 
        /// </summary>
        lctRecvFileErr = 5,

        /// <summary>
        /// 操作不支持 
        /// </summary>
        notSupport = 6,

        /// <summary>
        /// 文件错误 (FPGA文件错误,Logo格式错误,MCU文件错误)
        /// </summary>
        fileErr = 7,

        /// <summary>
        /// 参数错误 (屏参,亮度等级)
        /// </summary>
        paraErr = 8,

        /// <summary>
        /// 失败 
        /// </summary>
        Failed = -1,
        /// <summary>
        /// 爆出异常
        /// </summary>
        RaiseAnException = 9,

        /// <summary>
        /// 传送的内容错误
        /// </summary>
        DataError = 10,

        /// <summary>
        /// 取消传送
        /// </summary>
        Cancelled = 11,

        /// <summary>
        /// 发送文件不存在 
        /// </summary>
        fileSendNotExist = 249,

        /// <summary>
        /// 磁盘空间不足 
        /// </summary>
        deviceSpaceNoEnough = 250,

        /// <summary>
        /// 文件数据不足 
        /// </summary>
        fileDataNotEnough = 251,

        /// <summary>
        /// 整包文件校验不正确 
        /// </summary>
        fileCrcErr = 252,

        /// <summary>
        /// CheckCode Error 
        /// </summary>
        createCheckCodeError = 253,

        /// <summary>
        /// 未知错误 
        /// </summary>
        unkonwn = 254,

        /// <summary>
        /// 超时错误 
        /// </summary>
        timeout = 255,

    
    }

}
