/*
 * Supplies XM10486G-specific scan-board configuration: a fixed driver-function code, gamma tables,
 * and empty answers for OE tables and extra packages. Gamma tables are written to temporary files
 * and copied into the board property. GetGammaTableCreateFile picks one of three paths. Smart mode
 * builds tables from GammaValue. Normal mode with a low gamma, or during calibration, writes the
 * tables the property already holds. Otherwise, tables are generated from a logical gamma plus the
 * gray depth and low-gray settings.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipXM10486GScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;

        public override ChipType ChipType
        {
            get { return this._chipType; }
        }

        public ChipXM10486GScannerConfigData()
        {
            this._chipType = ChipType._10486g;
        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // Sets the same code 15 that ChipXM10486GInfo.DriverFunction reports.
            scanProperty.DriverFucntion = 15;//行序，亮点功能，十二个颜色机制，驱动低有效 
        }

        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] data = null;
            bool isGammaLower, switchRow, switchLamp;

            if (!isSmartMode)
            {
                // The initial 28 is overwritten by the conversion on the next line.
                byte temGammaValue = 28;
                // The conversion also reports, through out parameters, whether the gamma is low
                // and whether rows and lamps are switched. Those flags choose the branch below and
                // shape the generated tables.
                temGammaValue = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isGammaLower, out switchRow, out switchLamp);
                // && binds tighter than ||, so calibration alone takes this branch even when
                // RedGammaTable is null. In this branch data stays null, so the method returns
                // null.
                if (isGammaLower && (scanBoardProp.RedGammaTable != null) || isInCalibration)
                {
                    //gamma偏低或校正时，使用界面上的gamma表
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
                else
                {
                    // Gamma is passed as the logical value divided by 10, so 22 becomes 2.2. Each
                    // call overwrites data, so the blue table generated last is the one copied
                    // below.
                    data = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE,
                                                    temGammaValue / 10F, //gamma
                                                    scanBoardProp.GrayDepth, 1, switchRow, switchLamp,
                                                    scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    data = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE,
                                                     temGammaValue / 10F, //gamma
                                                     scanBoardProp.GrayDepth, 1, switchRow, switchLamp, 
                                                     scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    data = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE,
                                                     temGammaValue / 10F, //gamma
                                                     scanBoardProp.GrayDepth, 1, switchRow, switchLamp, 
                                                     scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);

                    // Each existing channel array receives the same generated table. Array.Copy
                    // needs each target to be at least data.Length long.
                    if (scanBoardProp.RedGammaTable != null)
                        Array.Copy(data, scanBoardProp.RedGammaTable, data.Length);
                    if (scanBoardProp.GreenGammaTable != null)
                        Array.Copy(data, scanBoardProp.GreenGammaTable, data.Length);
                    if (scanBoardProp.BlueGammaTable != null)
                        Array.Copy(data, scanBoardProp.BlueGammaTable, data.Length);
                } 
            }
            else//intelligent mode
            {
                // Smart mode uses GammaValue / 10 directly for all three files. Each out call
                // replaces data, and the final table is copied into all three channel arrays.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE,
                    scanBoardProp.GammaValue / 10F, true, out data);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE,
                      scanBoardProp.GammaValue / 10F, true, out data);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE,
                      scanBoardProp.GammaValue / 10F, true, out data);

                Array.Copy(data, scanBoardProp.RedGammaTable, data.Length);
                Array.Copy(data, scanBoardProp.GreenGammaTable, data.Length);
                Array.Copy(data, scanBoardProp.BlueGammaTable, data.Length);
            }
            // Returns the last table generated, or null on the calibration and low-gamma path.
            return data;
        }

        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // This chip provides no new OE table and no OE file, so callers get null here and
            // false below.
            return null;
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        /// <summary>
        /// 获取非主流配置数据包(适用于带芯片配置表的驱动类型)
        /// </summary>
        /// <returns></returns>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Smart mode maps to 1 and anything else to 0. screenType does not affect the result.
            return (byte)(isSmartMode ? 1 : 0);
        }

        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Returns the same instance, unchanged.
            return scanBoardProperty;
        }
    }
}
