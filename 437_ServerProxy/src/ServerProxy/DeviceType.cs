namespace ServerProxy
{
    /// <summary>
    /// 设备类型
    /// </summary>
    public enum DeviceType
    {
        /// <summary>
        /// 发送卡
        /// </summary>
        Sender = 0,
        /// <summary>
        /// 接收卡
        /// </summary>
        ScanDB = 1,
        /// <summary>
        /// 多功能卡
        /// </summary>
        FunctionCard = 2,
        /// <summary>
        /// 发送卡（Sender 的另一名称）
        /// </summary>
        Nova = Sender,
        /// <summary>
        /// 多功能卡（FunctionCard 的另一名称）
        /// </summary>
        Func = FunctionCard
    }
}
