/*
 * Reports chip type LS9001H and library version 0, and sets the scan board's driver function byte
 * to 0x07, the same value ChipLS9001HInfo.DriverFunction returns.
 */
using SyveTra.GigabitSystem.Common;

// ReSharper disable once CheckNamespace

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipLS9001HScannerConfigData : ChipLSScannerConfigData
    {
        private readonly ChipType _chipType;

        public ChipLS9001HScannerConfigData()
        {
            _chipType = ChipType.LS9001H;
        }

        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// Only DriverFucntion is written. Every other field of the property is left as the caller
        /// passed it.
        /// </summary>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            scanProperty.DriverFucntion = 0x07;
        }
    }
}
