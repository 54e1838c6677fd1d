/*
 * Adjusts scan board configuration for this chip. After the base configuration runs, it sets a
 * fixed driver function value and copies the module scan type into the chip's extended property
 * and its auto-refresh parameters. UpDataExtendParam repeats only the extended-property copy and
 * returns the same object. This class provides no OE table, no OE file and no extra write
 * packages, and it maps the smart-mode flag to the light-and-dark-line mode.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND2169ScannerConfigData : ChipScannerConfigDataBase
    {
        public override ChipType ChipType
        {
            // The same chip code, 288, is used by ChipICND2169PRamICData.
            get { return new ChipType(288, false); }
        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            if (scanProperty != null)
            {
                scanProperty.DriverFucntion =35;
            }

            // The scan type is copied only when the chip property is the ICND2169 extended type.
            // Other types are left unchanged.
            if (scanProperty.ChipPropey != null 
                && scanProperty.ChipPropey is ChipICND2169RGBVExtendProperty)
            {
                (scanProperty.ChipPropey as ChipICND2169RGBVExtendProperty).ScanType = scanProperty.StandardLedModuleProp.ScanType;
            }

            if (scanProperty.ChipAutoAdjustRefreshRateParam != null 
                && scanProperty.ChipAutoAdjustRefreshRateParam is ChipICND2169AutoRefreshRataParam)
            {
                (scanProperty.ChipAutoAdjustRefreshRateParam as ChipICND2169AutoRefreshRataParam).ScanCount
                    =(byte) scanProperty.StandardLedModuleProp.ScanType;
            }
        }

        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {

            if (scanBoardProperty.ChipPropey != null
               && scanBoardProperty.ChipPropey is ChipICND2169RGBVExtendProperty)
            {
                ChipICND2169RGBVExtendProperty extendProp = scanBoardProperty.ChipPropey as ChipICND2169RGBVExtendProperty;
                extendProp.ScanType = scanBoardProperty.StandardLedModuleProp.ScanType;
            }
            return scanBoardProperty;
        }

        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // No OE table is produced for this chip, and callers receive null.
            return null;
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Returns LightAndDarkLine when smart mode is on and NULL otherwise. The screen drive
            // type is ignored.
            return (byte)(isSmartMode ? LedDriverSmartMode.LightAndDarkLine : LedDriverSmartMode.NULL);
        }

        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }
    }
}
