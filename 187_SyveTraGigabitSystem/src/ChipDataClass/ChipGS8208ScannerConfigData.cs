/*
 * Supplies the GS8208's scan-setting hooks. It tags itself with ChipType(266), sets the board's
 * driver function to 15 and reports the smart-mode byte. It also writes red, green and blue gamma
 * tables to temporary files and copies any generated curve back into the board's tables. The
 * OE-table, extra-package and extended-parameter hooks return null, false or their input
 * unchanged.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片8208的扫描参数实现类
    /// </summary>
    public class ChipGS8208ScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override Common.ChipType ChipType
        {
            get { return _chipType; }
        }

        public ChipGS8208ScannerConfigData()
        {
            _chipType = new ChipType(266);
        }

        /// <summary>
        /// 修改部分芯片属性，如奥拓奇芯片需要修改为适配卡设置好的数据参数
        /// </summary>
        /// <param name="scanProperty">设备信息类扫描属性数据</param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // Overwrites whatever driver function the board held with 15. No other field is
            // touched, and the reference itself is not replaced.
            scanProperty.DriverFucntion = 15;
        }

        /// <summary>
        /// 灰度表
        /// </summary>
        /// <param name="isSmartMode"></param>
        /// <param name="isInCalibration"></param>
        /// <param name="filename"></param>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, SyveTra.GigabitSystem.Common.ScanBoardProperty scanBoardProp)
        {
            byte[] retVal = null;
            // Normal mode converts the stored gamma into a logical value and flags, then either
            // saves the board's existing tables or generates a curve. Smart mode always generates
            // one from GammaValue directly.
            if (!isSmartMode)
            {
                bool isEffictive;
                bool isInterGray;
                bool isCorrect;
                byte maxValue = 0x1c;
                // The out flags steer what follows: isEffictive chooses saving over generating,
                // while isInterGray and isCorrect are passed on to the generator.
                maxValue = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isEffictive, out isInterGray, out isCorrect);
                // The non-short-circuit | evaluates both sides but gives the plain OR, so
                // calibration always takes this branch even when no red table exists. On this
                // branch retVal stays null, and null is what the method returns.
                if ((isEffictive && scanBoardProp.RedGammaTable != null) | isInCalibration)
                {
                    Files.GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    Files.GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    Files.GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
                else
                {
                    byte grayType = scanBoardProp.GrayDepth;
                    // maxValue / 10f gives the gamma passed on, so 22 becomes 2.2. The three calls
                    // differ only in file name, so retVal ends up holding the blue call's table.
                    retVal = Files.GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, maxValue / 10f, grayType, 1, isInterGray, isCorrect, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    retVal = Files.GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, maxValue / 10f, grayType, 1, isInterGray, isCorrect, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    retVal = Files.GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, maxValue / 10f, grayType, 1, isInterGray, isCorrect, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    // The one generated table is copied into each colour table that exists. A
                    // table shorter than retVal makes Array.Copy throw ArgumentException.
                    if (scanBoardProp.RedGammaTable != null)
                    {
                        Array.Copy(retVal, scanBoardProp.RedGammaTable, retVal.Length);
                    }
                    if (scanBoardProp.GreenGammaTable != null)
                    {
                        Array.Copy(retVal, scanBoardProp.GreenGammaTable, retVal.Length);
                    }
                    if (scanBoardProp.BlueGammaTable != null)
                    {
                        Array.Copy(retVal, scanBoardProp.BlueGammaTable, retVal.Length);
                    }
                }

            }
            else
            {
                // Smart mode divides the raw GammaValue by 10 and takes the table from the out
                // parameter; retVal again holds the last call's result.
                Files.GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true, out retVal);
                Files.GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true, out retVal);
                Files.GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true, out retVal);
                // All three tables must be non-null and at least retVal's length here, or
                // Array.Copy throws.
                Array.Copy(retVal, scanBoardProp.RedGammaTable, retVal.Length);
                Array.Copy(retVal, scanBoardProp.GreenGammaTable, retVal.Length);
                Array.Copy(retVal, scanBoardProp.BlueGammaTable, retVal.Length);
            }
            return retVal;
        }

        /// <summary>
        /// 生成OE表
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <param name="minOE"></param>
        /// <returns></returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // No OE table is produced for this chip, and GetOETableCreateFile below likewise
            // writes nothing and returns false.
            return null;
        }

         /// <summary>
        /// 得到OE表
        /// </summary>
        /// <param name="oefilename">oe 文件名</param>
        /// <param name="scanBoardProp">扫描属性</param>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        /// <summary>
        /// 获取单独的下发数据包结构体
        /// </summary>
        /// <returns></returns>
        public override System.Collections.Generic.List<ChipInterface.SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // Returns null, not an empty list.
            return null;
        }

        /// <summary>
        /// 该芯片SmartModule 赋值
        /// </summary>
        /// <param name="isSmartMode">屏体是否处于SmartMode</param>
        /// <param name="screenType">屏类型</param>
        /// <returns></returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Smart mode gives 0x03 and any other case 0x00; screenType does not affect the
            // result.
            byte smartModule = 0x03;
            if (!isSmartMode)
            {
                smartModule = 0x00;
            }
            return smartModule;
        }

        /// <summary>
        /// 需要更新的参数对象更多的参数,使用默认属性
        /// </summary>
        /// <param name="scanBoardProperty"></param>
        /// <returns></returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Returns the same object it was given, unchanged.
            return scanBoardProperty;
        }
    }
}
