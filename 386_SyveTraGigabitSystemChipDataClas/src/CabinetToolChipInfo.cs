/*
 * Describes the chip: driver function 35, 16 channels, PWM, and high/low effective disabled with
 * gray bit enabled. Each instance creates its own scanner capability and calculator in the
 * constructor. The two read-only overrides return those objects, so the same instances serve every
 * later call.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class CabinetToolChipInfo : ChipInfoBase  
    {
        /// <summary>
        /// Set only in the constructor, so ScanBdCap returns the same object for the whole life of
        /// this chip info.
        /// </summary>
        private readonly IScanBoardNewCapability _scanBdCap;
        private readonly ICommonCaculator _commonCaculator;

        public override byte DriverFunction { get; set; } = 35;
        public override byte ChannelNumPerChip { get; set; } = 16;
        public override bool IsPWMChip { get; set; } = true;

        public CabinetToolChipInfo()
        {
            _scanBdCap = new CabinetToolChipScannerCapability();
            _commonCaculator = new CabinetToolChipCaculator();

            // Assigned through the overridden auto-property below, which callers can replace
            // later.
            HighOrLowEffective = new ChipHighOrLowEffectiveInfo
            {
                EffectiveType = ChipEffectiveType.Disable,
                IsGrayBitEnable = true,
                GrayBit = 0x00
            };
        }

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective { get; set; }
        public override GammaAdjustEnum GammaAdjust { get; set; }
    }
}
