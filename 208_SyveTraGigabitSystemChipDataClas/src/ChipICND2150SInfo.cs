/*
 * Describes the ICND2150S driver chip to the rest of the system. It returns fixed identity values
 * such as chip type, name, channel count and the PWM flag. It also exposes a scanner-capability
 * object and a calculator object through ScanBdCap and CommonCaculator. The constructor creates
 * one of each, and the getters hand out those same stored instances, so all callers share them.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
    using SyveTra.GigabitSystem.Common;

    public class ChipICND2150SInfo : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap;
        private ICommonCaculator _commonCaculator;

        public ChipICND2150SInfo()
        {
            this._scanBdCap = new ChipICND2150SScannerCapability();
            this._commonCaculator = new ChipICND2150SCaculator();
        }

        public override IScanBoardNewCapability ScanBdCap
        {
            get
            {
                return this._scanBdCap;
            }
        }

        public override ICommonCaculator CommonCaculator
        {
            get
            {
                return this._commonCaculator;
            }
        }

        public override ChipType ChipType
        {
            get
            {
                // A new ChipType is returned on each call. ChipICND2150SRGBVExtendProperty sets
                // the same 259 value in its constructor, so the two agree.
                return new ChipType(259);
            }
        }

        public override string ChipName
        {
            get
            {
                return "ICND2150S";
            }
        }

        public override GammaAdjustEnum GammaAdjust
        {
            get
            {
                return GammaAdjustEnum.IC;
            }
        }

        public override byte DriverFunction
        {
            get
            {
                return 3;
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
            // Reports every scan type as unsupported, while CanManualAdjustRefreshRate always
            // allows manual refresh-rate adjustment.
            return false;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return true;
        }
    }
}
