/*
 * Describes the CFD465A chip to shared code by overriding ChipInfoBase with fixed answers: a
 * low-effective PWM chip with 16 channels per chip and driver function 0x23, which supports no
 * scan type and no manual refresh-rate change. The constructor creates the scanner capability and
 * calculator objects once, and the two matching properties hand back those same instances on every
 * read.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipCFD465AInfo : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap;
        private ICommonCaculator _commonCaculator;

        public override IScanBoardNewCapability ScanBdCap
        {
            get
            {
                return _scanBdCap;
            }
        }
        public override ICommonCaculator CommonCaculator
        {
            get
            {
                return _commonCaculator;
            }
        }
        public override ChipType ChipType
        {
            get
            {
                return CFD465ADefine.ChipType;
            }
        }
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new object is built on each read, so a caller that edits the returned info
                // does not change what later reads return.
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = (ChipEffectiveType.Low),
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
            }
        }

        public override string ChipName
        {
            get
            {
                return "CFD465A";
            }
        }

        public ChipCFD465AInfo()
        {
            _scanBdCap = new ChipCFD465AScannerCapability();
            _commonCaculator = new ChipCFD465ACaculator();
        }

        /// <summary>
        /// Unlike the fixed answers around it, this and IsSupportDriverInterDeghostEnable are plain
        /// stored values that callers may set.
        /// </summary>
        public override string Discription { get; set; }

        public override bool IsCommonChip
        {
            get
            {
                return false;
            }
        }

        public override bool IsPWMChip
        {
            get
            {
                return true;
            }
        }

        public override byte ChannelNumPerChip
        {
            get
            {
                return 16;
            }
        }

        public override bool IsSupportDriverInterDeghostEnable { get; set; }

        public override byte DriverFunction
        {
            get
            {
                return 0x23;
            }
        }

        public override bool IsPWMAndHavePartNum
        {
            get
            {
                return false;
            }
        }

        public override bool IsSupport5042GrayEnhanced
        {
            get
            {
                return false;
            }
        }

        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }

        /// <summary>
        /// Returns false whatever scan type is passed, and so does CanManualAdjustRefreshRate
        /// below.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
    }

}
