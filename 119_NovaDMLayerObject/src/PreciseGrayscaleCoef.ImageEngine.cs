namespace Nova.DMLayer.Object
{
    /// <summary>
    /// The image-engine data of a precise-grayscale coefficient that the chip pages (158) keep
    /// with it: the link it was collected over (an ImageLink code), the 24-bit coefficient tables,
    /// the PWM and white look-up tables, the magic-gray data, the colour measurements and the
    /// collection settings. The tables are kept as the bytes the engine gives.
    /// </summary>
    public partial class PreciseGrayscaleCoef
    {
        public int ImageLink { get; set; }

        public bool Is24BitLink { get; set; }

        public bool IsMG20Link { get; set; }

        public byte[] RGray24bitCoefData { get; set; }

        public byte[] GGray24bitCoefData { get; set; }

        public byte[] BGray24bitCoefData { get; set; }

        public byte[] Magnitude24bit { get; set; }

        public byte[] Pwm_LutR { get; set; }

        public byte[] Pwm_LutG { get; set; }

        public byte[] Pwm_LutB { get; set; }

        public byte[] Quantilize_Model { get; set; }

        public byte[] Lute_white { get; set; }

        public byte[] Lute_white_index { get; set; }

        public byte[] LutWhiteLength { get; set; }

        public byte[] MagicGrayInfoR { get; set; }

        public byte[] MagicGrayInfoG { get; set; }

        public byte[] MagicGrayInfoB { get; set; }

        public byte[] LowGrayMGInfo { get; set; }

        public byte[] RMeasure { get; set; }

        public byte[] GMeasure { get; set; }

        public byte[] BMeasure { get; set; }

        public int GammaBitMax { get; set; }

        public int CollectGrayDepth { get; set; }

        public int GrayExtendBit { get; set; }

        public int PeakCaliGammaMax { get; set; }

        public bool IsCheckStartGrayLevel { get; set; }

        public int SelectGrayLevelR { get; set; }

        public int SelectGrayLevelG { get; set; }

        public int SelectGrayLevelB { get; set; }

        public int SelectBitWide { get; set; }

        public int SelectBitDepth { get; set; }
    }
}
