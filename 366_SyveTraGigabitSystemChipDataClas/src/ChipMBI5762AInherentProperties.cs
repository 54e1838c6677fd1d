/*
 * Supplies the fixed MBI5762A chip description: hardware gamma, PWM drive, low-effective signals,
 * 48 channels per chip, and chip type 0x015A (the same value the scanner config data uses). The
 * constructor builds one scanner-capability object and one performance calculator, and ScanBdCap
 * and CommonCaculator return those same instances for the object's lifetime.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipMBI5762AInherentProperties : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap { get; set; } = null;
        private ICommonCaculator _commonCaculator { get; set; } = null;

        public ChipMBI5762AInherentProperties() : base()
        {
            _scanBdCap = new ChipMBI5762AScannerCapability();
            _commonCaculator = new ChipMBI5762APerformanceParamCalc();
        }

        public override IScanBoardNewCapability ScanBdCap => _scanBdCap;
        public override ICommonCaculator CommonCaculator => _commonCaculator;

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // Each read builds a new object describing low-effective signals with gray bit
                // output enabled at bit 0.
                return new ChipHighOrLowEffectiveInfo
                {
                    EffectiveType = ChipEffectiveType.LOW,
                    IsGrayBitEnable = true,
                    GrayBit = 0,
                };
            }
        }

        public override GammaAdjustEnum GammaAdjust => GammaAdjustEnum.GAMMA_HARDWARE;
        public override string ChipName => "MBI5762A";

        public override byte DriverFunction => 0x03;

        public override ChipType ChipType => new ChipType(0x015A, false);

        public override byte ChannelNumPerChip => 0x30;

        public override bool IsPWMChip => true;



        /// <summary>
        /// Reports no scan type as supported, whatever value is passed.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }
        /// <summary>
        /// Manual refresh rate adjustment is refused for every scan type.
        /// </summary>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
    }
}
