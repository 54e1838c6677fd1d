/*
 * Supplies scan-board settings for the chip type made by ChipType(401, false): it sets driver
 * function 0x07 with zero latch delay, maps smart mode to 1 or 0, and returns null or false for OE
 * tables and extra write packages.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipCFD304ScannerConfigData : ChipScannerConfigDataBase
    {
        private readonly ChipType _chipType;
        public override ChipType ChipType { get { return _chipType; } }

        //CFD304第一个版本库，版本号为0
        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        public ChipCFD304ScannerConfigData()
        {
            _chipType = new ChipType(401, false);
        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            scanProperty.DriverFucntion = 0x07;
            scanProperty.LatDelay = 0;
        }

        /// <summary>
        /// Returns null in place of an OE table, so callers must handle a null result.
        /// </summary>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        public override List<ChipInterface.SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Depends only on isSmartMode; screenType does not change the result.
            byte chipSmartMode = 0;

            if (isSmartMode)
            {
                chipSmartMode = 1;
            }

            return chipSmartMode;
        }

        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanProperty)
        {
            // Returns the same instance it was given, unchanged.
            return scanProperty;
        }
    }
}
