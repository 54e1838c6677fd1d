/*
 * Scanner configuration for this chip. It fixes the chip type, sets the driver function to 3,
 * returns an empty OE table, creates no OE file and adds no extra write packages. It also maps the
 * smart-mode flag to a byte and returns the scan-board property unchanged.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipRT5977ScannerConfigData : ChipScannerConfigDataBase
    {
        private readonly ChipType _chipType;

        public ChipRT5977ScannerConfigData()
        {
            // This is the same chip type as the auto-set class; it is created once, so the getter
            // always returns the same instance.
            _chipType = new ChipType(359, false);
        }

        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            scanProperty.DriverFucntion = 3;
        }

        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // An empty array is returned rather than null, and the file method below returns false
            // without writing anything.
            return new byte[0];
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            List<SendWriteDataPackages> packages = new List<SendWriteDataPackages>();

            return packages;
        }

        /// <summary>
        /// 设置智能模式
        /// </summary>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // The result is 1 when smart mode is on and 0 otherwise; the screen type does not
            // affect it.
            byte smartMode = 1;
            if (!isSmartMode)
                smartMode = 0;
            return smartMode;
        }

        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanProperty)
        {
            return scanProperty;
        }
    }
}
