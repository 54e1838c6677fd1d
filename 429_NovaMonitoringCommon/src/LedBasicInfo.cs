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

        public string AliaName { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public int PointCount { get; set; }

        public bool IsSupportPointDetect { get; set; }

        public bool IsSupperDisplay { get; set; }

        /// <summary>
        /// 屏体的部件数量（发送卡、接收卡、监控卡）
        /// </summary>
        public System.Collections.Generic.List<PartInfo> PartInfos { get; set; }

        /// <summary>
        /// 联播屏下的各个屏体
        /// </summary>
        public System.Collections.Generic.List<LedBasicInfo> SubLedBasicInfo { get; set; }
    }
}
