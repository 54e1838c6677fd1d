/*
 * Supplies MBI5850-specific scan-board configuration to code that imports
 * ChipScannerConfigDataBase through MEF. It adjusts scan-board settings and writes the red gamma
 * table to ConstValue.TEMP_GAMMA_FILE. It also hands OE table work to a new ChipMBI5850OEFile on
 * each call and maps smart mode to a byte.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipFile;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipMBI5850ScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;

        public ChipMBI5850ScannerConfigData()
        {
            _chipType = ChipType.Chip_MBI5850;
        }

        public override ChipType ChipType
        {
            get
            {
                return _chipType;
            }
        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            if (null == scanProperty)
            {
                return;
            }

            // Total units are set equal to the shift units, and the driver function code is fixed
            // at 15.
            scanProperty.TotalUnitNum = scanProperty.ShiftUnitNum;

            scanProperty.DriverFucntion = 15;

            if (null != scanProperty.ChipAutoAdjustRefreshRateParam)
            {
                // The scan count is the numeric ScanType value truncated to a byte.
                scanProperty.ChipAutoAdjustRefreshRateParam.ScanCount = (byte)scanProperty.StandardLedModuleProp.ScanType;
            }
        }

        /// <summary>
        /// Returns the default table bytes only when it had to load them; when the board's own red
        /// table is written, the result is null.
        /// </summary>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] redBuf = null;

            if (!isSmartMode)
            {
                if (null != scanBoardProp && null != scanBoardProp.RedGammaTable
                    && scanBoardProp.RedGammaTable.Length > 0)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                }
                else
                {
                    string fileName = ConstValue.COMMONDATA_PATH + GammaTableInfo.DefaultGAMMANAME;
                    redBuf = GammaTableInfo.GetGammaTableValue(GammaTableInfo.LoadGammaTableForFile(fileName));
                    // The board has no table here, so the default table is written directly.
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, redBuf, true);
                }
            }
            else
            {
                // Smart mode always loads the default table and copies it over the board's
                // RedGammaTable before writing that array. scanBoardProp and its RedGammaTable
                // must therefore be non-null and at least as long as the default table, or the
                // copy throws.
                string fileName = ConstValue.COMMONDATA_PATH + GammaTableInfo.DefaultGAMMANAME;
                redBuf = GammaTableInfo.GetGammaTableValue(GammaTableInfo.LoadGammaTableForFile(fileName));
                System.Array.Copy(redBuf, scanBoardProp.RedGammaTable, redBuf.Length);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
            }
            return redBuf;
        }

        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            var oeFileCreator = new ChipMBI5850OEFile();
            return oeFileCreator.GetNewOETableData(scanBoardProp, minOE);
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            var oeFileCreator = new ChipMBI5850OEFile();
            // Passed by ref to the helper; any reassignment the helper makes reaches only this
            // method's parameter, not the caller.
            return oeFileCreator.SaveAsOETableFile(oefilename, ref scanBoardProp);
        }

        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // Returns null rather than an empty list, so callers must check before iterating.
            return null;
        }

        /// <summary>
        /// Yields 2 when smart mode is on and 0 otherwise; screenType does not affect the result.
        /// </summary>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            if (isSmartMode)
            {
                return 2;
            }
            else
            {
                return 0;
            }
        }
    }
}
