/*
 * Describes the DP3369S driver chip to the rest of the system through fixed ChipInfoBase
 * overrides: its name, chip type code, gamma mode, driver function, 16 channels per chip and PWM
 * operation. The constructor creates one scanner-capability object and one calculator, and the
 * readonly fields keep returning those same instances for the object's life. It reports no scan
 * type as supported and refresh rate as never manually adjustable.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipDP3369SInfo : ChipInfoBase
    {
        private readonly IScanBoardNewCapability _scanBdCap = null;
        private readonly ICommonCaculator _commonCaculator = null;

        public ChipDP3369SInfo()
        {
            _scanBdCap = new ChipDP3369SScannerCapability();
            _commonCaculator = new ChipDP3369SCaculator();
        }

        /// <summary>
        /// Builds a new ChipType on every read; the code 377 matches the one
        /// ChipDP3369SRGBVExtendProperty assigns in its constructor.
        /// </summary>
        public override ChipType ChipType => new ChipType(377, false);

        public override string ChipName => "DP3369S";

        public override IScanBoardNewCapability ScanBdCap
        {
            get
            {
                return _scanBdCap;
            }
        }

        public override ICommonCaculator CommonCaculator => _commonCaculator;

        /// <summary>
        /// Returns a fresh object on each read, so a caller that edits the result does not change
        /// what later reads return.
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective => new ChipHighOrLowEffectiveInfo()
        {
            EffectiveType = ChipEffectiveType.PositiveLogic,
            IsGrayBitEnable = true,
            GrayBit = 0
        };

        public override GammaAdjustEnum GammaAdjust
        {
            get
            {
                return GammaAdjustEnum.DP3369Gamma;
            }
        }

        public override byte DriverFunction
        {
            get
            {
                return 35;
            }
        }

        public override byte ChannelNumPerChip
        {
            get
            {
                return 16;
            }
        }

        public override bool IsPWMChip
        {
            get
            {
                return true;
            }
        }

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
