/*
 * Chip-specific scanner configuration for type 0x127. It builds one gamma table, copies it into
 * the red, green and blue tables, and writes all three to temporary files. OE tables and extra
 * send packages are not produced. UpDataExtendParam keeps the chip property's scan type in step
 * with the module.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using ChipDataClass.ChipInterface;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.Files;
    using System;
    using System.Collections.Generic;

    public class ChipICND3065ScannerConfigData : ChipScannerConfigDataBase
    {
        private int GetnWidthTotalFromSubField(int subFiled)
        {
            // Example: 4 sub-fields give 0x400/4 = 256, while 0 or 1 give 0x3fc.
            return ((subFiled <= 1) ? 0x3fc : (0x400 / subFiled));
        }

        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] gammaArray = null;
            scanBoardProp.isSupportMulticolorGamma = true;
            // Gamma values 0xff and 0xfe skip generation. In that case the board's existing tables
            // are written and null is returned.
            if ((scanBoardProp.GammaValue != 0xff) && (scanBoardProp.GammaValue != 0xfe))
            {
                int[] numArray;
                // This goes through the override below, which passes the 14-bit mode on together
                // with 0xffff.
                if (this.GenerateGammaTable(scanBoardProp, HDEnableMode.HD_14Bit, false, out numArray, 0))
                {
                    gammaArray = GammaTableInfo.GetGammaTableValue(numArray);
                }
                // One table feeds all three colours, so the colour tables end up identical.
                Array.Copy(gammaArray, scanBoardProp.RedGammaTable, gammaArray.Length);
                Array.Copy(gammaArray, scanBoardProp.GreenGammaTable, gammaArray.Length);
                Array.Copy(gammaArray, scanBoardProp.BlueGammaTable, gammaArray.Length);
            }
            // The files are written in both cases, from the board's tables rather than from the
            // returned array.
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
            return gammaArray;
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
            // Only the smart-mode flag matters; the screen type is ignored.
            return (byte)(isSmartMode ? 2 : 0);
        }

        public override bool GenerateGammaTable(ScanBoardProperty scanBoardProp, HDEnableMode hDEnable, bool isOpen22Bit, out int[] gammaArray, object token)
        {
            // Forwards to the overload that takes an extra 0xffff argument. isOpen22Bit and token
            // are not used; false and 0 are passed instead.
            return this.GenerateGammaTable(scanBoardProp, 0xffff, hDEnable, false, out gammaArray, 0);
        }

        public override ChipType ChipType
        {
            get
            {
                return new ChipType(0x127);
            }
        }

        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            base.ScanBoardPropertyConfigEx(ref scanProperty);
        }

        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Boards without this chip property are returned unchanged. Otherwise the same object
            // is returned after its scan type is updated.
            if ((scanBoardProperty.ChipPropey != null) && (scanBoardProperty.ChipPropey is ChipICND3065RGBVExtendProperty))
            {
                (scanBoardProperty.ChipPropey as ChipICND3065RGBVExtendProperty).ScanType = scanBoardProperty.StandardLedModuleProp.ScanType;
            }
            return scanBoardProperty;
        }
    }
}
