namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 色彩调整的参数信息
    /// </summary>
    public class ColorDataInfo
    {
        /// <summary>
        /// 红
        /// </summary>
        public int Red { get; set; }

        /// <summary>
        /// 绿
        /// </summary>
        public int Green { get; set; }

        /// <summary>
        /// 蓝
        /// </summary>
        public int Blue { get; set; }

        /// <summary>
        /// 白
        /// </summary>
        public int White { get; set; }
    }
}
