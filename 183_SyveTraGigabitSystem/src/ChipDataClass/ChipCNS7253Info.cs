/*
 * Describes the CNS7253 driver chip to the rest of the system. It is exported through MEF as a
 * ChipInfoBase and answers fixed capability questions with constants. On construction it creates
 * its own calculator and scanner-capability objects, so callers reach the chip-specific timing
 * math through CommonCaculator and ScanBdCap.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CNS7253芯片信息类
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipCNS7253Info : ChipInfoBase
    {
        public override IScanBoardNewCapability ScanBdCap
        {
            get;
            set;
        }

        public override ICommonCaculator CommonCaculator
        {
            get;
            set;
        }

        public override ChipType ChipType
        {
            get { return ChipType.Chip_CNS7253; }
        }

        /// <summary>
        /// Each instance gets its own calculator and capability object. Both setters are public, so
        /// a caller can replace either one after construction.
        /// </summary>
        public ChipCNS7253Info()
        {
            CommonCaculator = new ChipCNS7253Caculator();
            ScanBdCap = new ChipCNS7253ScannerCapability();
        }

        public override bool IsPWMChip
        {
            get { return true; }
        }

        /// <summary>
        /// 每个芯片通道数
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        public override byte DriverFunction
        {
            get { return 0x23; }
        }

        public override bool IsSupportDriverInterDeghostEnable
        {
            get { return false; }
        }

        /// <summary>
        /// 是否需要多块顺接接收卡
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get { return true; }
        }

        /// <summary>
        /// 是否支持5042的增强灰度（抬头）
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }

        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }

        /// <summary>
        /// Only the numeric value of the enum is checked, over the inclusive range 1 to 32. A scan
        /// type whose value is 16 passes, while values 0 and 33 return false.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            if (((int)scanType >= 1) && ((int)scanType <= 32))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The refresh rate can never be set by hand on this chip, whatever scan type is passed.
        /// </summary>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
    }
}
