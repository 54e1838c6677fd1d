/*
 * Supplies MBI6033-specific scanner configuration: it sets the driver function byte, builds red,
 * green and blue gamma tables and writes them to temporary files, and reports a smart mode code.
 * OE table creation, extra write packages and extended parameter updates are not provided for this
 * chip, and they return null, false or the input unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipMBI6033ScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;
        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        public ChipMBI6033ScannerConfigData() : base()
        {
            _chipType = ChipType.MBI6033;
        }
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // Only the driver function byte is changed here; all other scan board settings are
            // left as given.
            scanProperty.DriverFucntion = 0x0F;
        }

        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] tempGmData = null;

            if (!isSmartMode)
            {
                //复制到数组
                bool isUseRealTable = false;
                bool isSetExp = false;
                byte exponent = 0;

                byte gammaValue = 28;
                // gammaValue is a logical gamma in tenths, so 28 becomes 2.8 when it is passed to
                // WriteGammaTable below. The out flags decide between the board's own tables and a
                // generated curve.
                gammaValue = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isUseRealTable, out isSetExp, out exponent);
                // Calibration always writes the stored tables. In this branch tempGmData stays
                // null, so the method returns null.
                if ((isUseRealTable && scanBoardProp.RedGammaTable != null) || isInCalibration)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
                else
                {
                    byte Gray = scanBoardProp.GrayDepth;
                    // The same curve is written for all three colour files, and the array returned
                    // by the last call is the one that gets copied.
                    tempGmData = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, (gammaValue / 10f), Gray, 1, isSetExp, exponent, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    tempGmData = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, (gammaValue / 10f), Gray, 1, isSetExp, exponent, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    tempGmData = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, (gammaValue / 10f), Gray, 1, isSetExp, exponent, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);

                    // Array.Copy throws if a colour table is null or shorter than the generated
                    // table, so the board's tables must already exist at that length.
                    Array.Copy(tempGmData, scanBoardProp.RedGammaTable, tempGmData.Length);
                    Array.Copy(tempGmData, scanBoardProp.GreenGammaTable, tempGmData.Length);
                    Array.Copy(tempGmData, scanBoardProp.BlueGammaTable, tempGmData.Length);
                }
            }
            else
            {
                // Smart mode skips the logical conversion and scales GammaValue by a tenth
                // directly.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, (scanBoardProp.GammaValue / 10f), true, out tempGmData);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, (scanBoardProp.GammaValue / 10f), true, out tempGmData);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, (scanBoardProp.GammaValue / 10f), true, out tempGmData);

                Array.Copy(tempGmData, scanBoardProp.RedGammaTable, tempGmData.Length);
                Array.Copy(tempGmData, scanBoardProp.GreenGammaTable, tempGmData.Length);
                Array.Copy(tempGmData, scanBoardProp.BlueGammaTable, tempGmData.Length);
            }
            // Returns the last generated table, or null when the stored tables were written
            // instead.
            return tempGmData;
        }

        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Returns 3 for smart mode and 0 otherwise; screenType is not used.
            byte smart = 3;
            if (!isSmartMode)
            {
                smart = 0;
            }
            return smart;
        }

        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            return scanBoardProperty;
        }
    }
}
