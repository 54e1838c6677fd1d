namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 整屏范围信息
    /// </summary>
    public class ScreenMaxInfo
    {
        /// <summary>
        /// 整屏宽度
        /// </summary>
        public ushort ScreenX { get; set; }

        /// <summary>
        /// 整屏高度
        /// </summary>
        public ushort ScreenY { get; set; }

        /// <summary>
        /// 发送卡Index
        /// </summary>
        public byte Senderindex { get; set; }
    }
}
