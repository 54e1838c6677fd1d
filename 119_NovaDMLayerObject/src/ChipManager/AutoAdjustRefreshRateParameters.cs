using Nova.DMLayer.Common;

namespace Nova.DMLayer.Object.ChipManager
{
    /// <summary>
    /// 自动调整刷新率参数: one clock and timing set for one refresh-rate type, packed by the
    /// hardware wrapper and the scan-board accessor into a slot of OneParameterLen bytes at
    /// index (int)AdjustRateType.
    /// </summary>
    public class AutoAdjustRefreshRateParameters
    {
        /// <summary>
        /// Bytes of one packed parameter set.
        /// </summary>
        public static int OneParameterLen = 16;

        /// <summary>
        /// Slots in the packed table: every AutoAdjustRefreshRateType value lies below it.
        /// </summary>
        public static int AllParameterNumberLen = 144;

        /// <summary>
        /// 刷新率类型
        /// </summary>
        public AutoAdjustRefreshRateType AdjustRateType { get; set; } = AutoAdjustRefreshRateType.R_60;

        /// <summary>
        /// 总子场间隔数
        /// </summary>
        public int TotalUnitNum { get; set; }

        /// <summary>
        /// 总GCLK子场器件数
        /// </summary>
        public ushort TotalGclkUnitNumPerScan { get; set; }

        /// <summary>
        /// 场间隔数
        /// </summary>
        public int RefNumPerVs { get; set; }

        /// <summary>
        /// GCLK倍频系数
        /// </summary>
        public byte GCLKRate { get; set; }

        /// <summary>
        /// The M1/M2 transfer counts apply (packed as 0x55).
        /// </summary>
        public bool IsEnableTranCntNum { get; set; }

        /// <summary>
        /// 子场间隔内的脉冲个数
        /// </summary>
        public int M1TranCntNum { get; set; } = 3;

        /// <summary>
        /// 子场间隔内的显示脉冲个数
        /// </summary>
        public int M2TranCntNum { get; set; } = 3;

        /// <summary>
        /// 一个子场的消隐时间
        /// </summary>
        public int LightTime { get; set; } = 2650;

        /// <summary>
        /// 一个子场的第二消隐时间
        /// </summary>
        public int LightTimeNum2 { get; set; } = 2650;
    }
}
