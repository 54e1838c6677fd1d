namespace Nova.IO.Communication
{
    /// <summary>
    /// 数据转换器类型
    /// </summary>
    public enum DeviceType
    {
        /// <summary>
        /// 发送器
        /// </summary>
        SerialportDevice = 0,

        /// <summary>
        /// 扫描卡
        /// </summary>
        ScanCard = 1,

        /// <summary>
        /// 系列卡
        /// </summary>
        MultiFunctionCard = 2,

        /// <summary>
        /// 接收卡
        /// </summary>
        Distributor = 3,

        /// <summary>
        /// 3D发送卡
        /// </summary>
        Sender3D = 4
    }
}
