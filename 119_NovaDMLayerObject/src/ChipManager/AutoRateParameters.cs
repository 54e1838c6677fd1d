using Nova.DMLayer.Common;

namespace Nova.DMLayer.Object.ChipManager
{
    /// <summary>
    /// 自动调整刷新率参数 (2.5 layout): the clock and timing set of one refresh-rate type, packed
    /// by the scan-board accessor into slot (int)AdjustRateType of OneParameterLen bytes, each
    /// field one byte but the 16-bit GCLK count.
    /// </summary>
    public class AutoRateParameters
    {
        /// <summary>
        /// Bytes of one packed parameter set.
        /// </summary>
        public static int OneParameterLen = 16;

        /// <summary>
        /// Slots in the packed table: every AutoAdjustRefreshRateType value lies below it.
        /// </summary>
        public static int AllParameterNumberLen = 128;

        public AutoAdjustRefreshRateType AdjustRateType { get; set; } = AutoAdjustRefreshRateType.R_60;

        public int TotalGclkUnitNumPerScan { get; set; }

        public int RefNumPerVs { get; set; }

        public int GCLKRate { get; set; }

        public int DclkUnitCycle { get; set; }

        public int DclkPhase { get; set; } = 3;

        public int DclkHigh { get; set; } = 3;

        public int BlankUnitTime { get; set; }

        public int RowChangePoint { get; set; }

        public int CtrlEndPoint { get; set; }

        /// <summary>
        /// System cycles per scan; negative when the rate cannot be reached.
        /// </summary>
        public int SyscycPerScan { get; set; }

        /// <summary>
        /// PLL multiplier, divider and post divider of the GCLK, and the GCLK group.
        /// </summary>
        public int M { get; set; }

        public int N { get; set; }

        public int DIV { get; set; }

        public int G { get; set; }
    }
}
