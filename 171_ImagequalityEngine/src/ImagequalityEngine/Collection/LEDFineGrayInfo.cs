using CA410;

namespace ImageQualityEngine.Collection
{
    /// <summary>
    /// 精细灰度结果 as the collectors fill it: the probe measurements of each colour, the 8-bit
    /// and 22-bit calibration coefficients, the target luminances and the magnitudes. The
    /// collectors give measurements and 22-bit coefficients other types than 711's
    /// Common.ImageQuality.CommonData.LEDFineGrayInfo (byte arrays there), so the engine keeps
    /// its own.
    /// </summary>
    public class LEDFineGrayInfo
    {
        public byte[] RGrayCoeffs { get; set; }

        public byte[] GGrayCoeffs { get; set; }

        public byte[] BGrayCoeffs { get; set; }

        public byte[] Magnitudes { get; set; }

        public MeasureInfo[] RMeasure { get; set; }

        public MeasureInfo[] GMeasure { get; set; }

        public MeasureInfo[] BMeasure { get; set; }

        public int[] Coef_Cali_Red22bit { get; set; }

        public int[] Coef_Cali_Green22bit { get; set; }

        public int[] Coef_Cali_Blue22bit { get; set; }

        public double[] Red_Lum_Target { get; set; }

        public double[] Green_Lum_Target { get; set; }

        public double[] Blue_Lum_Target { get; set; }
    }
}
