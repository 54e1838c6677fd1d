namespace SyveTra.GigabitSystem.UI.NewChip
{
    /// <summary>
    /// 解码芯片
    /// </summary>
    public class DecodeChipSource
    {
        /// <summary>
        /// 解码芯片类型
        /// </summary>
        public Common.DecodeType DecodeChipType { get; set; }
        /// <summary>
        /// 解码芯片类型字符串
        /// </summary>
        public string DecodeChipTypeStr { get; set; }
    }
}
