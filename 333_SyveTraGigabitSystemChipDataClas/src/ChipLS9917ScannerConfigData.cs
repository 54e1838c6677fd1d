/*
 * Supplies LS9917 scanner configuration for MEF discovery: a fixed chip type, library version 0,
 * and a driver-function value of 0 written onto each scan board property it configures.
 */
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(SyveTra.GigabitSystem.Common.ChipScannerConfigDataBase))]
    public class ChipLS9917ScannerConfigData : ChipLSScannerConfigData
    {
        private readonly ChipType _chipType;
        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        public override byte ChipLibVersion
        {
            get { return 0x00; }
        }

        public ChipLS9917ScannerConfigData()
        {
            _chipType = ChipType.Chip_LS9917;
        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            scanProperty.DriverFucntion = 0x00;
        }
    }
}
