/*
 * Supplies the ICN2260mini scanner configuration: a fixed chip type and library version, the
 * driver function set to normal after the base configuration, gamma table generation and gamma
 * file writing, and empty OE and extra-package results. GetGammaTableCreateFile does the main
 * work. It fills the red, green and blue gamma tables of the board property from one generated
 * 14-bit table and writes each table to its own temporary file.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICN2260miniScannerConfigData : ChipScannerConfigDataBase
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
            get { return 0; }
        }
        public ChipICN2260miniScannerConfigData()
            : base()
        {
            _chipType = new ChipType((int)emDriveChipRegType.ICN2260mini); ;
        }
        /// <summary>
        /// Runs the base configuration first, then sets DriverFucntion to NormalDriver, replacing
        /// the GhostDriver value from the auto-set defaults. A null property goes to the base and
        /// is otherwise left alone.
        /// </summary>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            if (scanProperty != null)
            {
                scanProperty.DriverFucntion = (int)emChipDriverFuncType.NormalDriver;
            }
        }
        /// <summary>
        /// Returns the same instance without changes.
        /// </summary>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            return scanBoardProperty;
        }
        /// <summary>
        /// Outside smart mode, a preset gamma value regenerates the tables, while Customize or Auto
        /// only rewrites the tables already held. In smart mode the table is always regenerated.
        /// One buffer is copied into all three colours.
        /// </summary>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] GamemBuffer = null;
            if (isSmartMode == false)
            {
                if (scanBoardProp.GammaValue != (byte)ChipGamma.Customize && scanBoardProp.GammaValue != (byte)ChipGamma.Auto)
                {
                    int[] gammaValueTable;

                    if (GenerateGammaTable(scanBoardProp, HDEnableMode._14Bit, out gammaValueTable))
                    {
                        GamemBuffer = GammaTableInfo.GetGammaTableValue(gammaValueTable);
                        Array.Copy(GamemBuffer, scanBoardProp.RedGammaTable, GamemBuffer.Length);
                        Array.Copy(GamemBuffer, scanBoardProp.GreenGammaTable, GamemBuffer.Length);
                        Array.Copy(GamemBuffer, scanBoardProp.BlueGammaTable, GamemBuffer.Length);

                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                    }

                }
                else
                {
                    // Nothing is generated on this path, so the method returns null.
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
            }
            else
            {
                int[] gammaValueTable;

                // If GenerateGammaTable returns false here, GamemBuffer stays null and the
                // Array.Copy calls below throw ArgumentNullException.
                if (GenerateGammaTable(scanBoardProp, HDEnableMode._14Bit, out gammaValueTable))
                {
                    GamemBuffer = GammaTableInfo.GetGammaTableValue(gammaValueTable);
                }
                Array.Copy(GamemBuffer, scanBoardProp.RedGammaTable, GamemBuffer.Length);
                Array.Copy(GamemBuffer, scanBoardProp.GreenGammaTable, GamemBuffer.Length);
                Array.Copy(GamemBuffer, scanBoardProp.BlueGammaTable, GamemBuffer.Length);

                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
            }
            return GamemBuffer;
        }


        /// <summary>
        /// These overrides return null or false, so the chip supplies no OE table, OE file or extra
        /// write packages, and callers must accept those values.
        /// </summary>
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

        /// <summary>
        /// Smart mode maps to enAdvanceIntensifyValue1 and any other case to
        /// enAdvanceIntensifyValue0; screenType is not read.
        /// </summary>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            byte smartMode = (byte)emuiGetAdvanceIntensifyValue.enAdvanceIntensifyValue1;
            if (isSmartMode == false)
            {
                smartMode = (byte)emuiGetAdvanceIntensifyValue.enAdvanceIntensifyValue0;
            }
            return smartMode;
        }

    }
}
