namespace Nova.Monitoring.UI.ScannerStatusDisplay
{
    /// <summary>
    /// 保存一个组RGB状态信息的索引信息(-1表示未映射)
    /// </summary>
    public class RGBIndexInfo
    {
        /// <summary>
        /// R索引
        /// </summary>
        public int RIndex = -1;
        /// <summary>
        /// G索引
        /// </summary>
        public int GIndex = -1;
        /// <summary>
        /// B索引
        /// </summary>
        public int BIndex = -1;
        /// <summary>
        /// 虚红索引
        /// </summary>
        public int VRIndex = -1;
    }
}
