/*
 * Chip-specific settings for chip type 260. It sets the board's driver function, builds red, green
 * and blue gamma tables as temp files and copies a generated table into the board's arrays. Its
 * other overrides return fixed answers: no OE table or extra packages (null or false), 1 or 0 for
 * the smart-mode flag, and its input unchanged from UpDataExtendParam.
 */
using System;
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipRT5967ScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;
        public override ChipType ChipType
        {
            get
            {
                return _chipType;
            }
        }
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            scanProperty.DriverFucntion = 3;//supper decode
        }

        public ChipRT5967ScannerConfigData()
        {
            // Created once, so every read of ChipType returns this same instance.
            _chipType=new ChipType(260);
        }

        /// <summary>
        /// Returns null when the board's existing tables are written out. Otherwise it returns the
        /// last table generated, the blue one.
        /// </summary>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, Common.ScanBoardProperty scanBoardProp)
        {
            byte[] data = null;
            if (!isSmartMode)
            {
                bool isSegGamma, gammaSeg, somewhere;
                byte gammaValue = 28;

                // isSegGamma decides below whether the board's own tables are written as they are;
                // gammaSeg and somewhere are passed on to the generator.
                gammaValue = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isSegGamma, out gammaSeg, out somewhere);

                // Calibration, or a segmented gamma with a red table present, writes the three
                // existing tables to the temp files unchanged and generates nothing.
                if ((isSegGamma && scanBoardProp.RedGammaTable != null) || isInCalibration)
                {
                    SyveTra.GigabitSystem.Files.GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    SyveTra.GigabitSystem.Files.GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    SyveTra.GigabitSystem.Files.GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
                else
                {
                    byte scanGray = scanBoardProp.GrayDepth;
                    // All three calls use identical parameters, so the table from the last call
                    // serves every channel. Dividing by 10f turns a logical gamma of 22 into 2.2.
                    data = SyveTra.GigabitSystem.Files.GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, gammaValue / 10f, scanGray, 1.0, gammaSeg, somewhere, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    data = SyveTra.GigabitSystem.Files.GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, gammaValue / 10f, scanGray, 1.0, gammaSeg, somewhere, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    data = SyveTra.GigabitSystem.Files.GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, gammaValue / 10f, scanGray, 1.0, gammaSeg, somewhere, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);

                    //在封装命令之前把刷新文件的数据给扫描卡的属性
                    if (scanBoardProp.RedGammaTable != null)
                    {
                        // Only non-null tables are filled, and each must hold at least data.Length
                        // bytes or Array.Copy throws.
                        Array.Copy(data, scanBoardProp.RedGammaTable, data.Length);
                    }
                    if (scanBoardProp.GreenGammaTable != null)
                    {
                        Array.Copy(data, scanBoardProp.GreenGammaTable, data.Length);
                    }
                    if (scanBoardProp.BlueGammaTable != null)
                    {
                        Array.Copy(data, scanBoardProp.BlueGammaTable, data.Length);
                    }
                }
            }
            else//平滑模式
            {

                // Smart mode skips the logical conversion and divides GammaValue by 10 directly.
                SyveTra.GigabitSystem.Files.GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true, out data);
                SyveTra.GigabitSystem.Files.GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true, out data);
                SyveTra.GigabitSystem.Files.GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true, out data);
                // These tables are copied without a null check, so all three must be allocated and
                // at least data.Length long.
                Array.Copy(data, scanBoardProp.RedGammaTable, data.Length);
                Array.Copy(data, scanBoardProp.GreenGammaTable, data.Length);
                Array.Copy(data, scanBoardProp.BlueGammaTable, data.Length);
            }
            return data;
        }
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }
        public override bool GetOETableCreateFile(string oefilename, Common.ScanBoardProperty scanBoardProp)
        {
            return false;
        }
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
             // 1 for smart mode, 0 otherwise; screenType does not change the result.
             byte iSmartMode = 1;
            if (!isSmartMode)
            {
                iSmartMode = 0;
            }
            return iSmartMode;
        }
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
          return  scanBoardProperty;
        }
    }
}
