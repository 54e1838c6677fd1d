/*
 * Scanner-side configuration for the CS2033_GIGABIT chip, exported through MEF under the
 * ChipScannerConfigDataBase contract. It fixes the driver mode and latch delay and picks the
 * CS2033 smart-mode codes. It writes red, green and blue gamma files, either from tables the scan
 * board property already holds or from a computed curve that is then copied back into those
 * tables. The OE-table, extra-package and extended-parameter hooks do no work for this chip and
 * return null, false or their input.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipCS2033ScannerConfigData:ChipScannerConfigDataBase
    {
        private ChipType _chipType;
        public override ChipType ChipType
        {
            get
            {
                return _chipType;
            }
        }

        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// The chip type is fixed here; ChipType has no setter.
        /// </summary>
        public ChipCS2033ScannerConfigData()
        {
            _chipType = ChipType.CS2033_GIGABIT;
        }

        /// <summary>
        /// Overwrites the caller's driver function and latch delay whatever they held before.
        /// </summary>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            scanProperty.DriverFucntion = (byte)DriverPWMMode.AGAMA183_4;
            scanProperty.LatDelay =0;
        }

        /// <summary>
        /// Returns null when existing tables are written in non-smart mode; otherwise it returns
        /// the table from the last write, the blue one.
        /// </summary>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] gammaTable = null;
            if (!isSmartMode)
            {
                bool mappingSuccess, linear, shortGamma;
                byte gammaValue = 28;
                // The converted value replaces the initial 28, and the out flags tell whether the
                // conversion matched and whether a short or linear curve is wanted.
                gammaValue = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue,out mappingSuccess,out shortGamma,out linear);//获取gamma
                // Existing tables are written as they are when the conversion matched and a red
                // table exists, and always during calibration.
                if ((mappingSuccess&&scanBoardProp.RedGammaTable!=null)
                    ||isInCalibration)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable,true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
                else
                {
                    // The logical gamma is in tenths, so 28 becomes a 2.8 curve; all three files
                    // get the same arguments.
                    gammaTable = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, gammaValue / 10.0f, scanBoardProp.GrayDepth, 1, shortGamma, linear,
                        scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);//写入Gamma文件
                    gammaTable = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, gammaValue / 10.0f, scanBoardProp.GrayDepth, 1, shortGamma, linear,
                      scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    gammaTable = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, gammaValue / 10.0f, scanBoardProp.GrayDepth, 1, shortGamma, linear,
                        scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    // The blue result is copied into all three colour tables, so any differences
                    // between the files are not reflected. Allocated target tables must be
                    // at least this long; tables not yet allocated are skipped.
                    if (scanBoardProp.RedGammaTable != null)
                        Array.Copy(gammaTable, scanBoardProp.RedGammaTable, gammaTable.Length);
                    if (scanBoardProp.GreenGammaTable != null)
                        Array.Copy(gammaTable, scanBoardProp.GreenGammaTable, gammaTable.Length);
                    if (scanBoardProp.BlueGammaTable != null)
                        Array.Copy(gammaTable, scanBoardProp.BlueGammaTable, gammaTable.Length);
                }
             
            }
            else
            {
                    // Smart mode uses the board's gamma value directly, also in tenths. The copies
                    // below make no null checks, so all three tables must be allocated and at
                    // least as long as the result.
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.GammaValue / 10.0f, true, out gammaTable);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GammaValue / 10.0f, true, out gammaTable);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.GammaValue / 10.0f, true, out gammaTable);
                    Array.Copy(gammaTable, scanBoardProp.RedGammaTable, gammaTable.Length);
                    Array.Copy(gammaTable, scanBoardProp.GreenGammaTable, gammaTable.Length);
                    Array.Copy(gammaTable, scanBoardProp.BlueGammaTable, gammaTable.Length);
            }
            return gammaTable;
        }

        /// <summary>
        /// No OE table is produced for this chip: null here and false from the file variant.
        /// </summary>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        /// <summary>
        /// No extra write packages are sent; callers get null.
        /// </summary>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
            
        }

        /// <summary>
        /// screenType is not consulted; only the smart flag chooses between the two CS2033 codes.
        /// </summary>
        public override byte GetSmartMode(bool isSmartMode,ScreenDriveType screenType)
        {
            byte smartMode = (byte)SmartModeType.NoneSmartCs2033;
            if (isSmartMode)
            {
                smartMode = (byte)SmartModeType.NormalSmartCs2033;
            }
            return smartMode;
        }


        /// <summary>
        /// Returns the same object unchanged.
        /// </summary>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            return scanBoardProperty;
        }
    }
}
