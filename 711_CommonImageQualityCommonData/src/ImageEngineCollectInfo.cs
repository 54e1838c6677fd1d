using Nova.DMLayer.Object;

namespace Common.ImageQuality.CommonData
{
    /// <summary>
    /// 图像引擎采集结果：一个模式、一个帧频的精细灰度系数、色域、画质开关和亮度信息；
    /// 箱体文件中作为 ChipListImageQuality 的值以 JSON 文本保存。
    /// </summary>
    public class ImageEngineCollectInfo
    {
        public LEDFineGrayInfo FineGrayInfo { get; set; }

        public LEDColorGamutInfo ColorGamutInfo { get; set; }

        public ImageQualityConfig ImageQualityConfig { get; set; } = new ImageQualityConfig();

        public LEDBrightInfo LEDBrightInfo { get; set; }

        /// <summary>
        /// 灰度扩展位数
        /// </summary>
        public int GrayExtendBit { get; set; }
    }

    /// <summary>
    /// 精细灰度系数：R、G、B 的灰度系数表与幅值
    /// </summary>
    public class LEDFineGrayInfo
    {
        public byte[] RGrayCoeffs { get; set; }

        public byte[] GGrayCoeffs { get; set; }

        public byte[] BGrayCoeffs { get; set; }

        public byte[] Magnitudes { get; set; }
    }

    /// <summary>
    /// 色域：LED 的原始色域与目标色域
    /// </summary>
    public class LEDColorGamutInfo
    {
        public ColorGamut LEDColorGamnut { get; set; }

        public ColorGamut TargetColorGamnut { get; set; }
    }

    /// <summary>
    /// 画质开关：22bit、手动灰阶、18bit 与魔术灰度
    /// </summary>
    public class ImageQualityConfig
    {
        public bool IsO22bit { get; set; }

        public bool IsOGrayscale { get; set; }

        public bool Is18Bit { get; set; }

        public bool IsOMagicGray { get; set; }
    }

    /// <summary>
    /// 亮度信息（nit）
    /// </summary>
    public class LEDBrightInfo
    {
        public double MaxBrightness { get; set; }

        public double PeakBrightness { get; set; }
    }
}
