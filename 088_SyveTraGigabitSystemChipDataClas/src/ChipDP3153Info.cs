/*
 * Describes the DP3153 chip to the rest of the system: its type and name, its fixed
 * driver-function and channel values, and that it is a PWM chip. It hands out a scanner capability
 * object and a calculator, both created once in the constructor. The capability creates its own
 * calculator internally, so the calculator exposed here does not share cached state with the one
 * the capability uses.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipDP3153Info : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap = null;
        private ICommonCaculator _commonCaculator = null;

        public ChipDP3153Info()
        {
            _scanBdCap = new ChipDP3153ScannerCapability();
            _commonCaculator = new ChipDP3153Caculator();
        }

        #region override ChipInfoBase之属性/方法

        public override ChipType ChipType
        {
            get { return ChipType.eChipTypeDP3153; }
        }

        public override string ChipName
        {
            get { return "DP3153"; }
        }

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            // Each read builds a new object, so callers cannot change a shared instance.
            get { return new ChipHighOrLowEffectiveInfo() { EffectiveType = ChipEffectiveType.eChipEffectiveTypeHigh,
                                                            IsGrayBitEnable = true,
                                                            GrayBit = 0
            }; }
        }

        public override GammaAdjustEnum GammaAdjust
        {
            get { return GammaAdjustEnum.eGammaEvenlyAdjust; }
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
            get { return true; }
        }

        /// <summary>
        /// This chip answers false for every scan type.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }

        /// <summary>
        /// Refresh rate cannot be adjusted by hand for any scan type.
        /// </summary>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }

        #endregion
    }
}
