/*
 * Supplies the HX8128-specific configuration for a scan board: chip type, driver-function mask and
 * gamma tables, while the OE table, extra write packages and parameter extension are left empty or
 * unchanged. GetGammaTableCreateFile either writes the board's existing red, green and blue
 * tables, or generates one table, copies it into all three colour tables and writes the three
 * temporary gamma files. GetSmartMode maps the smart-mode flag to one of two mode numbers.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipHX8128ScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;

        public override ChipType ChipType
        {
            get { return _chipType; }
        }
        public override byte ChipLibVersion
        {
            get { return 0; }
        }
        public ChipHX8128ScannerConfigData()
        {
            // The chip type is built once here, so every read of ChipType returns the same
            // instance.
            _chipType = new ChipType(ChipType.ICType.HX8128);
        }
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            if (scanProperty != null)
            {
                // Runs after the base configuration, so this mask replaces whatever driver
                // function the base set.
                scanProperty.DriverFucntion = (int)DriverFunctionEnableMask.HD_ENABLE_MASK_EX;
            }
        }
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            return scanBoardProperty;
        }

        /// <summary>
        /// 生成Gamma文件(返回生成Gamma文件的byte数组)
        /// </summary>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] createdGammaTableValue = null;
            if (isSmartMode == false)
            {
                scanBoardProp.isSupportMulticolorGamma = true;
                // GammaValue 254 or 255 keeps the board's own per-colour tables: they are written
                // unchanged and the method returns null, as nothing was generated.
                if ((scanBoardProp.GammaValue == 255) || (scanBoardProp.GammaValue == 254))
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
                else
                {
                    int[] gammaTable;
                    // If generation fails, no tables or files change and null is returned.
                    if (GenerateGammaTable(scanBoardProp, HDEnableMode.HDEnableHXDefault, false, out gammaTable, 0))
                    {
                        createdGammaTableValue = GammaTableInfo.GetGammaTableValue(gammaTable);
                        // One generated table goes into all three colours, so they stay identical;
                        // each copy needs the colour array to be at least as long as the generated
                        // bytes.
                        Array.Copy(createdGammaTableValue, scanBoardProp.RedGammaTable, createdGammaTableValue.Length);
                        Array.Copy(createdGammaTableValue, scanBoardProp.GreenGammaTable, createdGammaTableValue.Length);
                        Array.Copy(createdGammaTableValue, scanBoardProp.BlueGammaTable, createdGammaTableValue.Length);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                    }
                }
            }
            else
            {
                int[] gammaTable;
                // Smart mode always regenerates the table and does not set
                // isSupportMulticolorGamma; the copies and writes below sit outside the success
                // check.
                if (GenerateGammaTable(scanBoardProp, HDEnableMode.HDEnableHXDefault, false, out gammaTable, 0))
                {
                    createdGammaTableValue = GammaTableInfo.GetGammaTableValue(gammaTable);
                }
                Array.Copy(createdGammaTableValue, scanBoardProp.RedGammaTable, createdGammaTableValue.Length);
                Array.Copy(createdGammaTableValue, scanBoardProp.GreenGammaTable, createdGammaTableValue.Length);
                Array.Copy(createdGammaTableValue, scanBoardProp.BlueGammaTable, createdGammaTableValue.Length);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
            }
            return createdGammaTableValue;
        }
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, Int32 minOE)
        {
            return null;
        }
        /// <summary>
        /// 生成OE文件，HX8128目前只有Gamma表，无需生产OE表
        /// </summary>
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
            // The screen drive type plays no part in the choice.
            if (isSmartMode)
            {
                return (byte)SmartModeNum.MulMode;
            }
            else
            {
                return (byte)SmartModeNum.NormalMode;
            }
        }
    }
}
