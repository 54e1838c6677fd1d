using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 写数据包
    /// </summary>
    public class SendWriteDataPackages
    {
        /// <summary>
        /// 高地址
        /// </summary>
        public ushort HighAddr { get; set; }

        /// <summary>
        /// 低地址
        /// </summary>
        public ushort LowAddr { get; set; }

        /// <summary>
        /// 控制器接收到数据后在内部将数据更新到芯片所用的时间
        /// </summary>
        public ushort Timeout { get; set; }

        /// <summary>
        /// 所要发送的数据，帧长度 = FrameNum * 2
        /// </summary>
        public byte[] SendData { get; set; }
    }
}
