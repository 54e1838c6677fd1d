/*
 * Describes the SM16017DS driver chip to code that discovers chip descriptions through MEF exports
 * of ChipInfoBase. It reports fixed traits (chip type NSM16017DS, 16 channels per chip, driver
 * function 0, not a PWM chip) and hands out a scanner-capability object that computes timing
 * values from a scan board's settings.
 */
using System.ComponentModel.Composition;

using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipInfoBase))]
    public  class ChipSM16017DSInfo: ChipInfoBase
    { 
        private IScanBoardNewCapability _scanBdCap = null;
        private ICommonCaculator _commonCaculator = null;

        public ChipSM16017DSInfo()
        {
            // The capability object is created once per info instance, so ScanBdCap returns the
            // same object on every call and any values it computed in UpdateParameters stay
            // available to later readers.
            _scanBdCap = new ChipSM16017DSScannerCapability();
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
                return ChipType.NSM16017DS;
            }
        }

        public override byte DriverFunction
        {
            get 
            {
                return 0;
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
    }
}
