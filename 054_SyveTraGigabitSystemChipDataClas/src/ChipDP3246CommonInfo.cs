/*
 * Describes the DP3246 common chip to the rest of the system through fixed answers. It reports the
 * same chip type number as the extend-property classes, the name DP3246_Common, 16 channels per
 * chip, a non-PWM driver, and low-level effective output with the gray bit enabled at 0. Its only
 * state is a scanner-capability object created in the constructor and returned by ScanBdCap.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipDP3246CommonInfo : ChipInfoBase
    {
        private ChipInterface.IScanBoardNewCapability _scanBdCap = null;
        private ChipInterface.ICommonCaculator _commonCaculator = null;

        public ChipDP3246CommonInfo()
        {
            _scanBdCap = new ChipDP3246CommonScannerCapability();
        }


        public override ChipInterface.IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        public override ChipInterface.ICommonCaculator CommonCaculator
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
                // Each access builds a new ChipType with the number the extend-property
                // constructors also set.
                return new ChipType(267);
            }
        }

        public override byte DriverFunction
        {
            get
            {
                return 64;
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
                return false;
            }
        }

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                return new ChipHighOrLowEffectiveInfo 
                { 
                    EffectiveType = ChipEffectiveType.CET_LOW,
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
            }
        }

        public override string ChipName
        {
            get { return "DP3246_Common"; }
        }

        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }


        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Manual refresh-rate adjustment is allowed for every scan type, while
            // IsSupportScanType answers false for every scan type.
            return true;
        }

    }
}
