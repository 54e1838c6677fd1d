/*
 * Supplies MT100 scan board configuration: the lamp-check driver flags, the smart-mode byte, and
 * the gamma tables for red, green and blue. GetGammaTableCreateFile writes three temporary gamma
 * files and, where it computes a table, copies it into the board's three color tables. In
 * non-smart mode it either saves the board's existing tables or computes new ones from the
 * converted gamma value. OE tables and extra write packages are not provided, and
 * UpDataExtendParam passes the board back unchanged.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Collections.Generic;
using System;
using SyveTra.GigabitSystem.DataClass;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipMT100ScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;
        public override ChipType ChipType { get { return _chipType; } }

        public ChipMT100ScannerConfigData()
        {
            _chipType = new ChipType(303);
        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // Same flag combination as ChipMT100Info.DriverFunction.
            scanProperty.DriverFucntion = (byte)(DriverSetting.LampOpenCheckEnable | DriverSetting.LampShortCheckEnable | DriverSetting.LampWorkCheck);
        }

        /// <summary>
        /// 获取Gamma文件的实例化
        /// </summary>
        /// <param name="isSmartMode">智能模式</param>
        /// <param name="isInCalibration">是否在校正界面中点击获取 Gamma数据</param>
        /// <param name="filename">文件名</param>
        /// <param name="scanBoardProp">屏数据</param>
        /// <returns>Gamma数据</returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] gammaTable = null;
            if (!isSmartMode)
            {
                bool isReplaceHighGrayBit;
                bool isSupport5042Enhanced;//支持 5042 会影响的 灰度提升
                bool isSupportLowQuery; //支持没有低灰查询和灰度实现
                // The 28 is replaced at once by the converted value on the next line.
                byte gammaValue = 28; //先写成默认的
                gammaValue = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isReplaceHighGrayBit, out isSupport5042Enhanced, out isSupportLowQuery);
                // Calibration always takes this branch; otherwise it needs the
                // replace-high-gray-bit flag and a red table. Here the board's own tables are
                // written out and gammaTable stays null, so the method returns null.
                if ((isReplaceHighGrayBit && scanBoardProp.RedGammaTable != null) | isInCalibration)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
                else //采用数学计算
                {
                    byte grayDepth = scanBoardProp.GrayDepth;
                    // Gamma is stored times ten, so a logical value of 28 is passed as 2.8; all
                    // three colors use the same arguments, and each call replaces gammaTable, so
                    // the last (blue) result is the one copied and returned.
                    gammaTable = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, gammaValue / 10.0f,
                       grayDepth, 1.0f, isSupport5042Enhanced, isSupportLowQuery, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);

                    gammaTable = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, gammaValue / 10.0f,
                        grayDepth, 1.0f, isSupport5042Enhanced, isSupportLowQuery, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);

                    gammaTable = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, gammaValue / 10.0f,
                        grayDepth, 1.0f, isSupport5042Enhanced, isSupportLowQuery, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);

                    // A missing target table is skipped; an existing one must be at least
                    // gammaTable.Length long, or Array.Copy throws.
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
                // Smart mode uses the board's gamma value directly, divided by ten, and takes the
                // table from the out parameter.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.GammaValue / 10.0f, true, out gammaTable);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GammaValue / 10.0f, true, out gammaTable);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.GammaValue / 10.0f, true, out gammaTable);
                // Unlike the non-smart branch, the color tables are not checked for null here, so
                // all three must exist and be at least gammaTable.Length long.
                Array.Copy(gammaTable, scanBoardProp.RedGammaTable, gammaTable.Length);
                Array.Copy(gammaTable, scanBoardProp.GreenGammaTable, gammaTable.Length);
                Array.Copy(gammaTable, scanBoardProp.BlueGammaTable, gammaTable.Length);
            }
            return gammaTable;
        }

        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // No OE table: callers get null here and false from GetOETableCreateFile.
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
            // 0x03 when smart mode is on and 0x00 otherwise; the screen drive type is not used.
            return (byte)(isSmartMode ? 0x03 : 0x00);
        }

        /// <summary>
        /// MT100不用重新修改
        /// </summary>
        /// <param name="scanBoardProperty"></param>
        /// <returns></returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            return scanBoardProperty;
        }
    }
}
