using System;
using SyveTra.GigabitSystem.UI;
using AdjustCoefficient = CoefficientAdjustment.CommonData.Coefficient;

namespace Nova.Correct.ColorGamutInfo
{
    /// <summary>
    /// 色域调节结果 (written for the build): what a gamut file (*.lxy) holds for the batch pages:
    /// each batch's extended adjustment coefficients and name (by batch number), the target
    /// (extended) gamut, each batch's gamut (by batch name) and each batch's screen area.
    /// </summary>
    [Serializable]
    public class ColorGamutInfo
    {
        public SerializableDictionary<int, AdjustCoefficient> ExtendCoefResult { get; set; } = new SerializableDictionary<int, AdjustCoefficient>();

        public SerializableDictionary<int, string> DicBatchName { get; set; } = new SerializableDictionary<int, string>();

        public ColorGamut ExtendCG { get; set; } = new ColorGamut();

        public SerializableDictionary<string, ColorGamut> BatchColorGamut { get; set; } = new SerializableDictionary<string, ColorGamut>();

        public SerializableDictionary<int, BatchStateData> BatchSData { get; set; } = new SerializableDictionary<int, BatchStateData>();
    }
}
