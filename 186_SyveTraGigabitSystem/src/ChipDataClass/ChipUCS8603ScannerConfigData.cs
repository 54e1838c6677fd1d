/*
 * Supplies UCS8603 scan board configuration: the driver function, gamma tables and the smart-mode
 * byte, with no OE table and no extra packets. GetGammaTableCreateFile writes a red, a green and a
 * blue gamma file. When it builds a new table, it copies that table into all three tables of the
 * scan board property, which must therefore already exist and be long enough.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Files;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipUCS8603ScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;
        public override ChipType ChipType
        {
            get { return _chipType; }
        }
        public ChipUCS8603ScannerConfigData()
            : base()
        {
            // Chip type 276, matching ChipUCS8603Info.
            _chipType = new ChipType(276);
        }
       //配置扫描板属性 配置驱动功能
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            scanProperty.DriverFucntion = (byte)DriverFunctionNumber.AllSendSignal;
        }
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] retData = null;
            if (!isSmartMode)
            {
                bool isReal;
                bool isLog;
                bool pwmOptimize;
                byte logGamma = 0x1C;
                // The logical gamma replaces the 0x1C start value; its flags choose the branch and
                // the generator options below.
                logGamma = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isReal, out pwmOptimize, out isLog);

                // Existing tables are written as they are when the gamma is real and a red table
                // exists, or during calibration. In that case retData stays null, and null is what
                // the method returns.
                if ((isReal && scanBoardProp.RedGammaTable != null) || isInCalibration)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
                else
                {
                    byte grayLV = scanBoardProp.GrayDepth;
                    // The three calls differ only in file name, and each result replaces retData,
                    // so the last one, for blue, is what gets copied. A logical gamma of 28 is
                    // passed as 2.8.
                    retData = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, logGamma / 10f, grayLV, 1.0, pwmOptimize, isLog, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    retData = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, logGamma / 10f, grayLV, 1.0, pwmOptimize, isLog, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    retData = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, logGamma / 10f, grayLV, 1.0, pwmOptimize, isLog, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);

                    // Array.Copy throws if a target table is null or shorter than retData.
                    Array.Copy(retData, scanBoardProp.RedGammaTable, retData.Length);
                    Array.Copy(retData, scanBoardProp.GreenGammaTable, retData.Length);
                    Array.Copy(retData, scanBoardProp.BlueGammaTable, retData.Length);
                }
            }
            //智慧模式gamma表与老芯片一致
            else
            {
                // Smart mode builds the table from GammaValue / 10 with the older generator,
                // bypassing the real/logical conversion.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true, out retData);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true, out retData);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true, out retData);

                Array.Copy(retData, scanBoardProp.RedGammaTable, retData.Length);
                Array.Copy(retData, scanBoardProp.GreenGammaTable, retData.Length);
                Array.Copy(retData, scanBoardProp.BlueGammaTable, retData.Length);
            }
            return retData;
        }
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // This chip has no OE table: this method returns null and GetOETableCreateFile returns
            // false.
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
            // Smart mode gives 0x03 and normal mode 0x00; screenType is not read.
            byte smartMode = 0x03;
            if (isSmartMode == false)
            {
                smartMode = 0x00;
            }
            return smartMode;
        }
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Returns the same instance, unchanged.
            return scanBoardProperty;
        }
    }
}
