/*
 * Identifies the MBS7752 scanner configuration to the rest of the system. It reports chip type
 * code 0x199 and library version 0, returns no extra write packages, and turns the smart-mode flag
 * into 1 or 0 regardless of screen drive type.
 */
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipMBS7752ScannerConfigData : ChipScannerConfigDataBase
    {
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

        public ChipMBS7752ScannerConfigData()
        {
            _chipType = new ChipType(0x00000199, false);  //芯片型号
        }

        /// <summary>
        /// Returns null rather than an empty list.
        /// </summary>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            return (byte)(isSmartMode ? 1 : 0);
        }
    }
}
