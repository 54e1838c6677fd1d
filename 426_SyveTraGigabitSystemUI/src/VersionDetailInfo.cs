namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 版本详细信息
    /// </summary>
    public class VersionDetailInfo
    {
        /// <summary>
        /// 发送卡索引
        /// </summary>
        public byte SenderIndex;

        /// <summary>
        /// 端口索引
        /// </summary>
        public byte PortIndex;

        /// <summary>
        /// 扫描板索引
        /// </summary>
        public int ScanIndex;
    }
}
