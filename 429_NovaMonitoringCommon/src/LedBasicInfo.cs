namespace Nova.Monitoring.Common
{
    /// <summary>
    /// 监控发来的屏体基本信息
    /// </summary>
    public class LedBasicInfo
    {
        /// <summary>
        /// 屏体SN
        /// </summary>
        public string Sn { get; set; }

        /// <summary>
        /// 串口名
        /// </summary>
        public string Commport { get; set; }

        /// <summary>
        /// 屏体在该串口上的索引号
        /// </summary>
        public int LedIndexOfCom { get; set; }
    }
}
