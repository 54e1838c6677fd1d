/*
 * Describes the CFD335B chip to the rest of the system with fixed values: type 421, name, 16
 * channels per chip, low effective level with gray bit 0, PWM driving and driver function 3. The
 * scan board capability and calculator are created once in the constructor, and the same instances
 * are returned on every access.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipCFD335BInfo : ChipInfoBase
    {
        private readonly IScanBoardNewCapability _scanBdCap;
        private readonly ICommonCaculator _commonCaculator;

        public ChipCFD335BInfo()
        {
            _scanBdCap = new ChipCFD335BScannerCapability();
            _commonCaculator = new ChipCFD335BCaculator();
        }

        public override ChipType ChipType
        {
            get
            {
                // A new ChipType value is built on each read. The 421 matches the type the extend
                // property classes assign.
                return new ChipType(421, false);
            }
        }

        public override string ChipName
        {
            get
            {
                return "CFD335B";
            }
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




        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new info object is built per read, so a caller changing it does not affect
                // later reads.
                ChipHighOrLowEffectiveInfo info = new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.Low,
                    IsGrayBitEnable = true,
                    GrayBit = 0,
                };
                return info;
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
            // Reports no support for any scan type, yet allows manual refresh rate adjustment for
            // every scan type.
            return false;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return true;
        }
    }
}
