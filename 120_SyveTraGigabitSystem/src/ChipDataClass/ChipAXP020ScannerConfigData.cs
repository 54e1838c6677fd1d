/*
 * Supplies the scanner configuration for chip ID 321. ScanBoardPropertyConfigEx sets the board's
 * driver function to 7, and GetSmartMode maps the smart-mode flag to 0x03 or 0x00 whatever the
 * screen type. The OE table, OE file and extra-package methods return null or false, so callers
 * get no table, file or packages from this chip.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipAXP020ScannerConfigData : ChipScannerConfigDataBase
    {
        public override Common.ChipType ChipType
        {
            get { return _chipType; }
        }
        private Common.ChipType _chipType;

        public ChipAXP020ScannerConfigData()
        {
            _chipType = new Common.ChipType(321, false);
        }

        /// <summary>
        /// Writes the same driver function 7 that ChipAXP020Info reports and that the RGBV property
        /// writes to byte 35.
        /// </summary>
        public override void ScanBoardPropertyConfigEx(ref Common.ScanBoardProperty scanProperty)
        {
            scanProperty.DriverFucntion = 7;
        }

        public override byte[] GetNewOETable(Common.ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }

        public override bool GetOETableCreateFile(string oefilename, Common.ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        public override System.Collections.Generic.List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            return (byte)((isSmartMode) ? 0x03 : 0x00);
        }

        /// <summary>
        /// Returns the same object it was given, with no changes.
        /// </summary>
        public override Common.ScanBoardProperty UpDataExtendParam(Common.ScanBoardProperty scanBoardProperty)
        {
            return scanBoardProperty;
        }
    }
}
