using System;

namespace Nova.DMLayer.Object.ChipManager
{
    /// <summary>
    /// Process-wide static settings read by the Gamma table methods. A change affects every table
    /// built afterwards. The data path depth defaults to 18.
    /// </summary>
    public class NewGammaParam
    {
        /// <summary>
        /// 数据通路位数默认18bit
        /// </summary>
        public static int data_path_bit_depth = 18;

        /// <summary>
        /// 低灰斜率
        /// </summary>
        public static int lowgray_set { get; set; }

        /// <summary>
        /// 低灰补偿值
        /// </summary>
        public static int gamma_comp { get; set; }

        /// <summary>
        /// 强补新方案继续使用老方案的走线 设置为false表示仍然使用老走线，设置为true表示新走线
        /// </summary>
        public static bool is24bitGamma { get; set; } = false;
    }
}
