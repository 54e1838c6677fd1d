using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 控制卡芯片版本获取方式
    /// </summary>
    public class VersionDetailInfo
    {
        /// <summary>
        /// 发送卡的端口号
        /// </summary>
        public byte SenderIndex = 0;

        /// <summary>
        /// 扫描板上面的端口
        /// </summary>
        public byte PortIndex = 0;

        /// <summary>
        /// 扫描板的ID
        /// </summary>
        public int ScanIndex = 0;

        /// <summary>
        /// 扫描板通道数 
        /// </summary>
        public byte BusIndex = 0;

        /// <summary>
        /// 扫描板上面带的芯片的数量
        /// </summary>
        public byte PerNumberIndex = 0;
    }
}
