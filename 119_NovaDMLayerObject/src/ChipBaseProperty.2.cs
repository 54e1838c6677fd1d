/*
 * Plain container of chip capability values with no validation or copy logic. Each flag starts
 * false and each count starts at zero until a caller assigns it.
 */
namespace Nova.DMLayer.Object
{
    /// <summary>
    /// 芯片基本属性
    /// </summary>
    public class ChipBaseProperty
    {
        public byte ChipFunction { get; set; }

        public int ChannelCnt { get; set; }

        public bool IsSupportPointDetect { get; set; }

        public bool IsSupportCurrentGain { get; set; }

        public bool IsPWMChip { get; set; }

        public bool IsDoubleLock { get; set; }

        public bool IsCanManualAdjustRefreshRate { get; set; }

        public bool IsHasExtendProperty { get; set; }

        public int MaxScanCnt { get; set; }

        public int RegGroupCnt { get; set; }
    }
}
