namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 灰度表中一个子场的OE宽度信息
    /// </summary>
    public class GrayBitInfo
    {
        /// <summary>
        /// 子场的OE宽度（GCLK个数）
        /// </summary>
        public int OeWidthValue { get; set; }

        public GrayBitInfo()
        {
        }

        public GrayBitInfo(int oeWidthValue)
        {
            OeWidthValue = oeWidthValue;
        }
    }
}
