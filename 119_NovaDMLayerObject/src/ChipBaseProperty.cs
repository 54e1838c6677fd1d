/*
 * A plain data holder for one driver chip's properties: a function byte, channel, scan and
 * register-group counts, and capability flags. All are settable with no checks, default to 0 or
 * false, and carry no behaviour.
 */
namespace Nova.DMLayer.Object
{
    public class ChipBaseProperty
    {
        public byte ChipFunction { get; set; }

        public int ChannelCnt { get; set; }

        public bool IsSupportPointDetect { get; set; }

        public bool IsSupportCurrentGain { get; set; }

        public bool IsPWMChip { get; set; }

        public bool IsLowGrayCorrection { get; set; }

        public bool IsDoubleLock { get; set; }

        public bool IsCanManualAdjustRefreshRate { get; set; }

        public bool IsHasExtendProperty { get; set; }

        public int MaxScanCnt { get; set; }

        public int RegGroupCnt { get; set; }
    }
}
