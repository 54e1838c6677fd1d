/*
 * Supplies AP6111L-specific scan-board configuration for chip type 261: it sets the driver
 * function to 0x0F, produces the red, green and blue gamma tables and reports the smart-mode byte.
 * GetGammaTableCreateFile writes three temporary gamma files through GammaFileCreator. On most
 * paths it also copies the generated table into the scan-board property's colour tables and
 * returns it. OE tables and extra send packages are not provided: those methods return null or
 * false, and UpDataExtendParam returns its input unchanged.
 */
using System;
using System.Collections.Generic;

using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipAP6111LScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;
        public override ChipType ChipType
        {
            get { return _chipType; }
        }
        public ChipAP6111LScannerConfigData()
        {
            _chipType = new ChipType(261);
        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // The same 0x0F that ChipAP6111LInfo reports as DriverFunction.
            scanProperty.DriverFucntion = 0x0F;
        }

        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] gammDatas = null;
            if (!isSmartMode)
            {
                bool isGreaterThen14Bit = false;
                bool isGrayEnhanced = false;
                bool is128Gamma = false;
                byte logicGammaValue = 28;
                // This call overwrites the 28 above and also sets the three flags that decide the
                // path below.
                logicGammaValue = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isGreaterThen14Bit, out isGrayEnhanced, out is128Gamma);
                // When calibrating, or when the first flag is set and a red table exists, the
                // stored colour tables are written to the files as they are and the method returns
                // null.
                if ((isGreaterThen14Bit && scanBoardProp.RedGammaTable != null) || isInCalibration)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
                else
                {
                    byte realGray = scanBoardProp.GrayDepth;
                    // The logical gamma is divided by ten, so 28 becomes 2.8. The same curve is
                    // written for all three colours, and the table from the last call is the one
                    // kept.
                    gammDatas = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, logicGammaValue / 10.0f, realGray, 1.0f, isGrayEnhanced, is128Gamma, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    gammDatas = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, logicGammaValue / 10.0f, realGray, 1.0f, isGrayEnhanced, is128Gamma, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    gammDatas = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, logicGammaValue / 10.0f, realGray, 1.0f, isGrayEnhanced, is128Gamma, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);

                    // Only tables that already exist receive the copy, and each must hold at least
                    // gammDatas.Length entries.
                    if (scanBoardProp.RedGammaTable != null)
                    {
                        Array.Copy(gammDatas, scanBoardProp.RedGammaTable, gammDatas.Length);
                    }
                    if (scanBoardProp.GreenGammaTable != null)
                    {
                        Array.Copy(gammDatas, scanBoardProp.GreenGammaTable, gammDatas.Length);
                    }
                    if (scanBoardProp.BlueGammaTable != null)
                    {
                        Array.Copy(gammDatas, scanBoardProp.BlueGammaTable, gammDatas.Length);
                    }
                }
            }
            else
            {
                // Smart mode uses the scan-board gamma divided by ten directly, without the
                // logical conversion, and again writes the same curve three times.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.GammaValue / 10.0f, true, out  gammDatas);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GammaValue / 10.0f, true, out  gammDatas);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.GammaValue / 10.0f, true, out  gammDatas);
                // No null checks here, so all three colour tables must exist and be large enough.
                Array.Copy(gammDatas, scanBoardProp.RedGammaTable, gammDatas.Length);
                Array.Copy(gammDatas, scanBoardProp.GreenGammaTable, gammDatas.Length);
                Array.Copy(gammDatas, scanBoardProp.BlueGammaTable, gammDatas.Length);
            }

            // Null on the pass-through path above.
            return gammDatas;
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
            // 0x3 in smart mode and 0x0 otherwise; the screen drive type does not change it.
            byte smartMode = 0x3;
            if (!isSmartMode)
            {
                smartMode = 0x0;
            }
            return smartMode;
        }

        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Returns the same object unchanged.
            return scanBoardProperty;
        }
    }
}
