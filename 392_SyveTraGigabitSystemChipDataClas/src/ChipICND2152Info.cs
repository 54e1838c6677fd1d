/*
 * Describes the ICND2152 driver chip to the rest of the system through fixed identity values: the
 * name, the chip type, 16 channels per chip and PWM operation. A scanner-capability object and a
 * calculator are created once in the constructor and returned on every get. A fresh
 * effective-level description is built on each read. Every scan type queried is reported as
 * unsupported, while manual refresh-rate adjustment is reported as allowed.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND2152Info : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap;
        private ICommonCaculator _commonCaculator;

        public ChipICND2152Info()
        {
            _scanBdCap = new ChipICND2152ScannerCapability();
            _commonCaculator = new ChipICND2152Caculator();
        }

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new object is built on each read, so a caller that changes it does not alter
                // later results.
                ChipHighOrLowEffectiveInfo effectiveInfo = new ChipHighOrLowEffectiveInfo();
                effectiveInfo.EffectiveType = ChipEffectiveType.BlueWideBack ;
                effectiveInfo.IsGrayBitEnable = true;
                effectiveInfo.GrayBit = 0;
                return effectiveInfo;
            }
        }

        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

        public override ChipType ChipType
        {
            get { return ChipType.ICND2152; }
        }

        public override string ChipName
        {
            get { return "ICND2152"; }
        }

        public override byte DriverFunction
        {
            get { return 0; }
        }

        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        public override bool IsPWMChip
        {
            get { return true; }
        }

        public override bool IsSupportScanType(ScanType scanType)
        {
            // Returns false for every scanType.
            return false;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Returns true for every scanType.
            return true;
        }
    }
}
