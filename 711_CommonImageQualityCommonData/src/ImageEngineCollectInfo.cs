using System.Collections.ObjectModel;
using Common.ImageQuality.Enum;
using Common.Public.Models;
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

        public MagicGrayInfo MagicGrayInfo { get; set; }
    }

    /// <summary>
    /// 魔术灰度：the magic-gray tables of the three colours and the low-gray table, as the
    /// engine gives them.
    /// </summary>
    public class MagicGrayInfo
    {
        public byte[] MagicGrayInfoR { get; set; }

        public byte[] MagicGrayInfoG { get; set; }

        public byte[] MagicGrayInfoB { get; set; }

        public byte[] LowGrayMGInfo { get; set; }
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

        /// <summary>
        /// The link the collection was made over, and whether it is a 24-bit one.
        /// </summary>
        public ImageLink CollectLink { get; set; }

        public bool Is24BitLink { get; set; }

        public byte[] RGray24bitCoeffs { get; set; }

        public byte[] GGray24bitCoeffs { get; set; }

        public byte[] BGray24bitCoeffs { get; set; }

        public byte[] Magnitudes24bit { get; set; }

        public byte[] Pwm_LutR { get; set; }

        public byte[] Pwm_LutG { get; set; }

        public byte[] Pwm_LutB { get; set; }

        public byte[] Quantilize_Model { get; set; }

        public byte[] Lute_white { get; set; }

        public byte[] Lute_white_index { get; set; }

        public byte[] LutWhiteLength { get; set; }

        public int GammaBitMax { get; set; }

        public int CollectGrayDepth { get; set; }

        /// <summary>
        /// 测量值与 22bit 校正系数
        /// </summary>
        public byte[] RMeasure { get; set; }

        public byte[] GMeasure { get; set; }

        public byte[] BMeasure { get; set; }

        public byte[] Coef_Cali_Red22bit { get; set; }

        public byte[] Coef_Cali_Green22bit { get; set; }

        public byte[] Coef_Cali_Blue22bit { get; set; }

        /// <summary>
        /// 目标亮度与扩展目标亮度
        /// </summary>
        public double[] Red_Lum_Target { get; set; }

        public double[] Green_Lum_Target { get; set; }

        public double[] Blue_Lum_Target { get; set; }

        public double[] Red_Lum_ExtendTarget { get; set; }

        public double[] Green_Lum_ExtendTarget { get; set; }

        public double[] Blue_Lum_ExtendTarget { get; set; }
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

        /// <summary>
        /// 采集设置：起始灰阶、位宽与位深，以及可选的目标色域
        /// </summary>
        public bool IsCheckStartGrayLevel { get; set; }

        public int SelectGrayLevelR { get; set; }

        public int SelectGrayLevelG { get; set; }

        public int SelectGrayLevelB { get; set; }

        public int SelectBitWide { get; set; }

        public int SelectBitDepth { get; set; }

        public ObservableCollection<KeyAndValue> ColourGamut_ItemSource { get; set; } = new ObservableCollection<KeyAndValue>();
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
