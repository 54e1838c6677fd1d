namespace AnalysisThirdGeneration
{
    /// <summary>
    /// 设备类型：数据包的 DeviceType 字节。The cards carry the names their callers use.
    /// </summary>
    public enum DeviceType
    {
        /// <summary>
        /// 发送卡
        /// </summary>
        Sender = 0,
        SenderCard = Sender,

        /// <summary>
        /// 接收卡
        /// </summary>
        ScanDB = 1,
        RevCard = ScanDB,

        /// <summary>
        /// 多功能卡
        /// </summary>
        FunctionCard = 2,
        MultiPorposeCard = FunctionCard,

        /// <summary>
        /// 分线器
        /// </summary>
        SplitCard = 3,
        Splitter = SplitCard
    }
}
