/*
 * Supplies the scanner configuration for the chip. It binds itself to the UCS512C_V2 RGBV device
 * code and marks the scan property with driver capability level 15. It opts out of OE tables,
 * extra write packages and extra parameter updates by returning null, false or the property
 * unchanged.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipUCS512_V2ScannerConfigData : ChipScannerConfigDataBase 
    {
        private readonly ChipType _chipType;

        public override ChipType ChipType
        {
            get { return this._chipType; }
        }

        public ChipUCS512_V2ScannerConfigData()
        {
            _chipType = new ChipType((ushort)LCTDevCode.UCS512C_V2_RGBV, false);
        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // This is the same level-15 code that the extend property writes to byte 35 and the
            // info class reports as DriverFunction.
            scanProperty.DriverFucntion = (byte)ScanDriverCapabilityLevel.Level15;
        }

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
            // Returns 1 when smart mode is on and 0 when it is off; the screen type does not
            // affect the result.
            byte tempSmartMode = 1;
            if (!isSmartMode)
            {
                tempSmartMode = 0;
            }    
            return tempSmartMode;
        }

        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanProperty)
        {
            // The same reference is returned without changes.
            return scanProperty;
        }
    }
}
