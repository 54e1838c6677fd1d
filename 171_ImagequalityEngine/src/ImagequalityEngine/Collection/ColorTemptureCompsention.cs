using System.Collections.Generic;
using Common.ImageQuality.CommonData;

namespace ImageQualityEngine.Collection
{
    /// <summary>
    /// 色温补偿: what a colour-temperature run hands back: the fine-gray information it was
    /// given, with the coefficients it changed, and the correlated colour temperature (K) of
    /// each white it measured.
    /// </summary>
    public class ColorTemptureCompsention
    {
        public LEDFineGrayInfo FineGrayInfo { get; set; } = new LEDFineGrayInfo();

        public List<double> ColorTempretures { get; set; } = new List<double>();
    }
}
