namespace Common.Params
{
    /// <summary>
    /// The function list of the selected receiver card: what the card firmware supports, filled
    /// when a controller is selected and read by the chip and image-quality views.
    /// </summary>
    public class ConstFunctionList
    {
        public static ConstFunctionList Instance { get; } = new ConstFunctionList();

        /// <summary>
        /// 是否支持多频率译码参数
        /// </summary>
        public bool IsMutiFreDecodeParam { get; set; }

        /// <summary>
        /// 是否支持BP数据组扩展
        /// </summary>
        public bool IsBPDataGroupExtend { get; set; }

        /// <summary>
        /// 是否支持扫描CBB
        /// </summary>
        public bool IsSupportScanCbb { get; set; }

        /// <summary>
        /// 是否支持扫描P615
        /// </summary>
        public bool IsSupportScanP615 { get; set; }

        /// <summary>
        /// 是否支持多模式
        /// </summary>
        public bool IsSupportMultiMode { get; set; }

        /// <summary>
        /// 多模式是否支持高位Gamma
        /// </summary>
        public bool IsMultiModeHighBitGamma { get; set; }

        /// <summary>
        /// 是否支持MG20
        /// </summary>
        public bool IsSupportMG20 { get; set; }

        /// <summary>
        /// 是否支持ABL亮度提升
        /// </summary>
        public bool IsSupportLumUpSC { get; set; }

        /// <summary>
        /// 是否支持高位深
        /// </summary>
        public bool IsSupportHighBitDepth { get; set; }

        /// <summary>
        /// 精细灰度3
        /// </summary>
        public bool FineGrayScale3 { get; set; }

        /// <summary>
        /// 颜色控制2
        /// </summary>
        public bool ColorControl2 { get; set; }

        /// <summary>
        /// 低效能模式
        /// </summary>
        public bool Low_effect { get; set; }

        /// <summary>
        /// 是否开启低延时
        /// </summary>
        public bool LowLatencyEnabled { get; set; }

        /// <summary>
        /// 程序的图像链路: 0 none given, 1 8-bit, 2 20-bit, 3 22-bit, 4 24-bit, 5 MG20.
        /// </summary>
        public int ImageLink { get; set; }

        /// <summary>
        /// 获取图像链路
        /// </summary>
        public int GetIntImageLink()
        {
            return ImageLink;
        }

        /// <summary>
        /// Whether the program runs the new gamma link, the 24-bit link or MG20 built on it.
        /// </summary>
        public bool GetIsNewGammaImageLink()
        {
            return ImageLink == 4 || ImageLink == 5;
        }
    }
}
