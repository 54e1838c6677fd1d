/*
 * Supplies the CFD325A-specific scanner settings through ChipScannerConfigDataBase: chip type,
 * driver function flags and the gamma tables. GetGammaTableCreateFile writes red, green and blue
 * gamma files and, unless a custom table is used, copies one generated table into all three color
 * tables of the board property. The OE table, extended parameter and extra package hooks do no
 * work for this chip.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.HardwareFiles;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipCFD325AScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;
        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        /// <summary>
        /// This chip reports library version 0.
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        public ChipCFD325AScannerConfigData()
        {
            _chipType = ChipType.CFD325A;
        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // Three driver function flags are ORed into one byte, and the latch delay is zeroed.
            scanProperty.DriverFucntion = (byte)ScanDriverFunction.LSCLK_COUNT |
                                          (byte)ScanDriverFunction.HORDER |
                                          (byte)ScanDriverFunction.TSM_EN
                                          ;
            scanProperty.LatDelay = 0;
        }

        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] gammaTable = null;
            if (!isSmartMode) //简约
            {
                bool isCustomGamma,isLowGrayQuery, isGrayRealize;
                // Converts the stored gamma value to the logical value used for table generation
                // and reports whether it is custom and which low gray options apply.
                byte realValue = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue,
                    out isCustomGamma, out isLowGrayQuery, out isGrayRealize);

                // && binds before ||, so calibration alone selects this branch; here the board's
                // own three tables are written to file and the method returns null.
                if (isCustomGamma && scanBoardProp.RedGammaTable != null || isInCalibration)
                //自定义
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE,scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
                else
                {
                    // The logical value is divided by 10, so 22 becomes gamma 2.2; each call
                    // overwrites gammaTable, so the blue result is the one copied and returned.
                    gammaTable = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, 
                        (double)((float)realValue/10),
                        scanBoardProp.GrayDepth, 
                        1, 
                        isLowGrayQuery,
                        isGrayRealize,
                        scanBoardProp.LowGrayQuery, 
                        scanBoardProp.GrayRealize);

                    gammaTable = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE,
                        (double)((float)realValue / 10),
                        scanBoardProp.GrayDepth,
                        1,
                        isLowGrayQuery,
                        isGrayRealize,
                        scanBoardProp.LowGrayQuery,
                        scanBoardProp.GrayRealize);

                    gammaTable = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE,
                        (double)((float)realValue / 10),
                        scanBoardProp.GrayDepth,
                        1,
                        isLowGrayQuery,
                        isGrayRealize,
                        scanBoardProp.LowGrayQuery,
                        scanBoardProp.GrayRealize);

                    // Copies into the existing color arrays, which must be at least as long as the
                    // generated table.
                    Array.Copy(gammaTable, scanBoardProp.RedGammaTable, gammaTable.Length);
                    Array.Copy(gammaTable, scanBoardProp.GreenGammaTable, gammaTable.Length);
                    Array.Copy(gammaTable, scanBoardProp.BlueGammaTable, gammaTable.Length);
                }
            }
            else //智能模式使用修正表
            {
                // Smart mode divides the raw GammaValue by 10 instead of its logical value and
                // takes the table from the out parameter.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE,
                    (double)((float)scanBoardProp.GammaValue / 10), true, out gammaTable);

                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE,
                    (double)((float)scanBoardProp.GammaValue / 10), true, out gammaTable);

                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE,
                    (double)((float)scanBoardProp.GammaValue / 10), true, out gammaTable);

                Array.Copy(gammaTable, scanBoardProp.RedGammaTable, gammaTable.Length);
                Array.Copy(gammaTable, scanBoardProp.GreenGammaTable, gammaTable.Length);
                Array.Copy(gammaTable, scanBoardProp.BlueGammaTable, gammaTable.Length);
            }
            return gammaTable;
        }

        /// <summary>
        /// No OE table is produced for this chip.
        /// </summary>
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
            // 1 for smart mode and 0 otherwise; the screen type has no effect.
            byte smartType = 1;
            if (!isSmartMode)
            {
                smartType = 0;
            }
            return smartType;
        }

        /// <summary>
        /// Returns the property unchanged.
        /// </summary>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            return scanBoardProperty;
        }

        /// <summary>
        /// No extra write packages for this chip.
        /// </summary>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }
    }
}
