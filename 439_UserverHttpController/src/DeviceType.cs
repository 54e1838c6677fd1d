namespace UserverHttpController
{
    /// <summary>
    /// 设备类型
    /// </summary>
    public enum DeviceType
    {
        /// <summary>
        /// 屏
        /// </summary>
        SerialportDevice,

        /// <summary>
        /// 扫描卡
        /// </summary>
        ScanCard,

        /// <summary>
        /// 多功能卡
        /// </summary>
        MultiFunctionCard,

        /// <summary>
        /// 驱动
        /// </summary>
        Distributor,

        /// <summary>
        /// 3D
        /// </summary>
        Sender3D,
    }
}
