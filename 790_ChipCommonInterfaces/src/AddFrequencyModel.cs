using Nova.DMLayer.Object;

namespace ChipCommon.Model
{
    /// <summary>
    /// One refresh rate a chip is configured for: a fixed rate, or a range of rates with the
    /// fixed value the range is computed at. Isimport marks a rate whose coefficients were
    /// imported. It stands here, beside IChipCommon, which lists them (this part is below
    /// ChipCommon.Model's).
    /// </summary>
    public class AddFrequencyModel
    {
        public FrequencyTypeEnum FrequencyType { get; set; }

        public float FixedValue { get; set; }

        public float RangeValueMin { get; set; }

        public float RangeValueMax { get; set; }

        public bool? Isimport { get; set; }

        /// <summary>
        /// The text a list shows for the rate.
        /// </summary>
        public string ShowText { get; set; }

        public override string ToString()
        {
            return FrequencyType == FrequencyTypeEnum.FixedValue ? FixedValue + "Hz" : RangeValueMin + "-" + RangeValueMax + "Hz";
        }
    }
}
