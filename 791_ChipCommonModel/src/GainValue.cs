namespace ChipCommon.Model
{
    /// <summary>
    /// Which gain a GainValue came from: the brightness gain group of the frequency page, or the
    /// bad-point current gain (UC_CurrentGain).
    /// </summary>
    public enum GainType
    {
        NormalGainType,
        BadGainType,
    }

    /// <summary>
    /// The current gains a chip frequency page shows (UC_FrequencyContent.GetGainValue /
    /// SetGainValue): per colour the gain step (GainR/G/B) and its percentage (GainRP/GP/BP),
    /// for normal and for bad-point display.
    /// </summary>
    public class GainValue
    {
        public GainType GainType { get; set; }

        public double GainR { get; set; }

        public double GainG { get; set; }

        public double GainB { get; set; }

        public double GainRP { get; set; }

        public double GainGP { get; set; }

        public double GainBP { get; set; }

        public double GainRBad { get; set; }

        public double GainGBad { get; set; }

        public double GainBBad { get; set; }

        public double GainRPBad { get; set; }

        public double GainGPBad { get; set; }

        public double GainBPBad { get; set; }
    }

    /// <summary>
    /// Default current-gain step of each colour that a chip's extend view model gives
    /// (GetDefaultGain).
    /// </summary>
    public class DefaultGain
    {
        public int RLevel { get; set; }

        public int GLevel { get; set; }

        public int BLevel { get; set; }
    }

    /// <summary>
    /// Result of deriving a frequency from a reference rate (ChipAbstract3.PMNFind and the chips'
    /// UpdatePMNToSelectFreq): refresh count per frame, gray depth, full-refresh count, DCLK unit
    /// cycle, the ideal GCLK and the PMN factors found for it.
    /// </summary>
    public class SampleConfig
    {
        public int RefNumPerVs { get; set; }

        public int GrayDepth { get; set; }

        public int Fullrefresh { get; set; }

        public int DclkUnitcycle { get; set; }

        public double IdealGclk { get; set; }

        public double RealGclk { get; set; }

        public int M1 { get; set; }

        public int N1 { get; set; }

        public int M2 { get; set; }

        public int N2 { get; set; }
    }
}
