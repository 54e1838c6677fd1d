/*
 * Provides the SCL8081 hooks for building scan-board configuration and is exported through MEF as
 * a ChipScannerConfigDataBase. Most of its work is in gamma handling: it writes three temporary
 * gamma files for red, green and blue and, depending on the mode, copies one computed curve into
 * the board property's three channel tables. OE tables and extra write packages are not produced
 * (null or false), smart mode maps to 0 or 1, and the parameter-update hook passes the property
 * through unchanged.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Files;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipSCL8081ScannerConfigData : ChipScannerConfigDataBase
    {
        /// <summary>
        /// Assigned only in the constructor; ChipType always reports CHIP_SCL8081.
        /// </summary>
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
                return (0x00);
            }
        }

        public ChipSCL8081ScannerConfigData()
        {
            _chipType = ChipType.CHIP_SCL8081;
        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // Matches DriverFunction 3 in ChipSCL8081Info and the value written to byte 35 by the
            // extend property's ToArray.
            scanProperty.DriverFucntion = 3;
            return;
        }

        /// <summary>
        /// 获取伽马表文件
        /// </summary>
        /// <param name="isSmartMode"></param>
        /// <param name="isInCalibration"></param>
        /// <param name="filename"></param>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] newGammaData = null;
            if (!isSmartMode)
            {
                bool isGammaChannelMode, isGammaOutLow, isGrayHighR;
                // The starting value 28 is overwritten at once by the conversion result on the
                // next line.
                byte tagGammaValue = 28;
                tagGammaValue = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isGammaChannelMode, out isGammaOutLow, out isGrayHighR);
                // In per-channel mode with a red table present, or during calibration, the board's
                // own three tables are written out unchanged. newGammaData then stays null, so the
                // method returns null in this case.
                if ((isGammaChannelMode && scanBoardProp.RedGammaTable != null) || isInCalibration)
                {
                    //分通道调节 则生成3个通道对应的tempgamma文件
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
                else
                {
                    //Gamma计算修正
                    newGammaData = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, tagGammaValue / 10f, scanBoardProp.GrayDepth, 1, isGammaOutLow, isGrayHighR, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    // All three calls use identical arguments apart from the file name, and each
                    // overwrites newGammaData, so the last result stands for every channel. The
                    // logical gamma is divided by 10; for example, 28 becomes 2.8.
                    newGammaData = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, tagGammaValue / 10f, scanBoardProp.GrayDepth, 1, isGammaOutLow, isGrayHighR, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    newGammaData = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, tagGammaValue / 10f, scanBoardProp.GrayDepth, 1, isGammaOutLow, isGrayHighR, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    // The same computed curve is copied into each channel table that exists. Each such table
                    // must be at least as long as the data, or Array.Copy throws.
                    if (scanBoardProp.RedGammaTable != null)
                        Array.Copy(newGammaData, scanBoardProp.RedGammaTable, newGammaData.Length);
                    if (scanBoardProp.GreenGammaTable != null)
                        Array.Copy(newGammaData, scanBoardProp.GreenGammaTable, newGammaData.Length);
                    if (scanBoardProp.BlueGammaTable != null)
                        Array.Copy(newGammaData, scanBoardProp.BlueGammaTable, newGammaData.Length);
                }
            }
            else
            {
                // Smart mode uses the raw GammaValue / 10 rather than the converted value. The
                // copies below are unconditional, so all three channel tables must be non-null
                // here, or Array.Copy throws.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true, out newGammaData);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true, out newGammaData);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true, out newGammaData);
                Array.Copy(newGammaData, scanBoardProp.RedGammaTable, newGammaData.Length);
                Array.Copy(newGammaData, scanBoardProp.GreenGammaTable, newGammaData.Length);
                Array.Copy(newGammaData, scanBoardProp.BlueGammaTable, newGammaData.Length);
            }
            return newGammaData;
        }

        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // This chip supplies no OE data: the new-table method returns null, file creation
            // returns false, and no extra write packages are produced.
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

        /// <summary>
        /// 获取智能模式状态
        /// </summary>
        /// <param name="isSmartMode">智能模式</param>
        /// <param name="screenType">屏幕类型</param>
        /// <returns></returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Returns 1 for smart mode and 0 otherwise; screenType does not affect the result.
            byte smartMode = 1;
            if (!isSmartMode)
            {
                smartMode = 0;
            }
            return smartMode;
        }

        /// <summary>
        /// 更新参数到参数类中
        /// </summary>
        /// <param name="scanBoardProperty">更新参数接口执行后 参数类中相关参数的值</param>
        /// <returns></returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Returns the same instance without changing it.
            return scanBoardProperty;
        }
    }
}
