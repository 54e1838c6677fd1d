/*
 * Describes the fixed traits of the MBI5261 chip for the rest of the system: a 16-channel PWM
 * driver with RGB gamma adjustment and driver function 3. The constructor creates one scanner
 * capability and one calculator, and the properties return those same instances on every call. No
 * scan type is reported as supported, while manual refresh rate adjustment is allowed for any scan
 * type.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipMBI5261Info : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap;
        private ICommonCaculator _commonCaculator;

        public ChipMBI5261Info()
        {
            // Created once per info object, so every caller of ScanBdCap and CommonCaculator gets
            // the same instances.
            _scanBdCap = new ChipMBI5261ScannerCapability();
            _commonCaculator = new ChipMBI5261Caculator();
        }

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
                return Common.ChipType.ChipTypeMBI5261;
            }
        }

        public override string ChipName
        {
            get
            {
                return "MBI5261";
            }
        }

        public override GammaAdjustEnum GammaAdjust
        {
            get { return GammaAdjustEnum.RGB; }
        }

        public override byte DriverFunction
        {
            get { return 3; }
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
            return false;
        }

        public override bool CanManualAdjustRefreshRate(SyveTra.GigabitSystem.Common.ScanType scanType)
        {
            return true;
        }
    }
}
