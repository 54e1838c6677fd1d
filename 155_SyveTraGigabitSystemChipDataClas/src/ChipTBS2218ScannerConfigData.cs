/*
 * Supplies configuration data for chip type 0x130. It sets the driver function on a scan board
 * after the base setup, returns no OE table, and maps the smart-mode flag to a byte.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipTBS2218.Utils;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipTBS2218ScannerConfigData : ChipScannerConfigDataBase
    {
        readonly ChipType _chipType;

        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        public override byte ChipLibVersion
        {
            get
            {
                return 0x00;
            }
        }

        public ChipTBS2218ScannerConfigData()
        {
            _chipType = new ChipType(0x130, false);
        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // The base setup runs first, so the driver function set below takes precedence over
            // anything the base writes.
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            if (scanProperty != null)
            {
                scanProperty.DriverFucntion = (byte)ChipDriverFunction.DriverFunction25;
            }
        }

        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
           return false;
        }

        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Returns 1 for smart mode and 0 otherwise; the screen type is ignored.
            return (byte)(isSmartMode ? 1 : 0);
        }
    }
}
