namespace SyveTra.GigabitSystem.NCPManager
{
    /// <summary>
    /// 发送包
    /// </summary>
    public class ModeSendPackageModel
    {
        /// <summary>
        /// 发送地址
        /// </summary>
        public uint sendAddr { get; set; }

        /// <summary>
        /// 数据长度
        /// </summary>
        public int dataLen { get { return date == null ? 0 : date.Length; } }

        /// <summary>
        /// 数据
        /// </summary>
        public byte[] date { get; set; }
    }
}
