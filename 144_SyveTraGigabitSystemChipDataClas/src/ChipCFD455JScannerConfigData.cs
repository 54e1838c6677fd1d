/*
 * Provides CFD455J scanner configuration: a chip type created once in the constructor, library
 * version 0, a fixed driver function and latch delay applied to a board property, and a smart-mode
 * byte.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipCFD455JScannerConfigData : ChipScannerConfigDataBase
    {
        /// <summary>
        /// chip type
        /// </summary>
        private readonly ChipType _chipType;

        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        public ChipCFD455JScannerConfigData()
            : base()
        {
            _chipType = new ChipType(emChipType.CFD455J);
        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // These are the same DriverFucntion and LatDelay values that the auto-set fill writes.
            scanProperty.DriverFucntion = 3;
            scanProperty.LatDelay = 0;
        }

        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Returns 1 for smart mode and 0 otherwise; the screen drive type is not consulted.
            return (byte)(isSmartMode ? 1 : 0);
        }
    }
}
