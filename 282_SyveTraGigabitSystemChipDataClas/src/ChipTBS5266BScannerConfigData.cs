/*
 * Supplies TBS5266B-specific scanner configuration: the chip type from ChipTBS5266BInfo, the
 * driver-function byte written into the board property, and a smart-mode byte. OE table creation
 * reports false without writing a file.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipTBS5266BScannerConfigData : ChipScannerConfigDataBase
    {
        private readonly ChipType _chipType;
        public override ChipType ChipType => _chipType;

        public override byte ChipLibVersion => 0;

        public ChipTBS5266BScannerConfigData()
        {
            this._chipType = ChipTBS5266BInfo.ConstChipType;
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        /// <summary>
        /// ini文件增加5266B的驱动功能字
        /// </summary>
        /// <param name="scanProperty"></param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // The base runs first, so the driver function set after it is the value kept.
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            if (scanProperty != null)
            {
                scanProperty.DriverFucntion = ChipTBS5266BInfo.ConstCipFunction;

            }
        }

        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // screenType is not read. The result is 1 for smart mode and 0 otherwise.
            return isSmartMode ? (byte)0x01 : (byte)0x00;
        }
    }
}
