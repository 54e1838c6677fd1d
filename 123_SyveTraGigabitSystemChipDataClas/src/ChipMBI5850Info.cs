/*
 * Describes the MBI5850 driver chip to code that discovers ChipInfoBase exports: a PWM chip with
 * 12 channels per chip and 24 registers loaded as fixed register data. Every capability property
 * returns a constant. The only per-instance state is the calculator and scanner-capability objects
 * the constructor creates, so anything reading CommonCaculator or ScanBdCap gets MBI5850-specific
 * implementations unless it replaces them through the public setters.
 */
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The MEF export makes instances available to imports typed as ChipInfoBase, not as this
    /// concrete class.
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipMBI5850Info : ChipInfoBase
    {
        public override  IScanBoardNewCapability ScanBdCap { get; set; }

        public override ICommonCaculator CommonCaculator { get; set; }

        public override ChipType ChipType
        {
            get { return ChipType.Chip_MBI5850; }
        }

        public ChipMBI5850Info()
            : base()
        {
            // Both objects are created here so CommonCaculator and ScanBdCap are non-null as soon
            // as construction finishes; the scanner capability builds its own separate calculator
            // instance.
            CommonCaculator = new ChipMBI5850Caculator();
            ScanBdCap = new ChipMBI5850ScannerCapability();
        }

        public override bool IsPWMChip
        {
            get { return true; }
        }

        public override byte ChannelNumPerChip
        {
            get { return 12; }
        }

        public override byte DriverFunction
        {
            get { return 35;}    
        }

        public override bool IsSupportDriverInterDeghostEnable
        {
            get { return false; }
        }

        public override bool IsPWMAndHavePartNum
        {
            get { return true; }
        }

        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }

        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }

        public override bool IsSupportChipAutoRefreshRate
        {
            get { return false; }
        }

        public override RegConfigMode RegConfigMode
        {
            get { return RegConfigMode.FixedRegData; }
        }

        public override int RegNum
        {
            get { return 24; }
        }

        public override bool RegDataIsIn02Addr
        {
            get { return false; }
        }

        public override bool DclkIsSeriesOutput
        {
            get { return true; }
        }

        public override bool IsDDRMode
        {
            get { return false; }
        }

        public override bool IsDoubleEdgeCount
        {
            get { return false; }
        }

        public override bool IsEndRiseEdge
        {
            get { return false; }
        }

        public override bool IsForTBS
        {
            get { return true; }
        }

        /// <summary>
        /// Accepts any scan type whose numeric value lies in 1 to 32 inclusive and ignores
        /// chipType; for example a value of 16 gives true, while 0 or 33 gives false.
        /// </summary>
        public bool IsSupportScanType(ChipType chipType, ScanType scanType)
        {
            int scanValue = (int) scanType;
            if (scanValue >= 1 && scanValue <= 32)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Refresh rate can never be adjusted by hand for this chip, whatever the scan type.
        /// </summary>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
    }
}
