/*
 * Supplies FM6356-specific configuration to the scan-board workflow through a MEF export of
 * ChipScannerConfigDataBase. Gamma handling writes three per-color temporary gamma files and, on
 * most paths, copies the resulting table into the board's red, green and blue tables. The table
 * comes from the board's own tables, a 10-bit corrected table, a computed curve, or the smart-mode
 * curve. OE tables are delegated to a fresh ChipFM6356EFile on each call. Smart mode becomes a
 * single byte, and extended parameters go to the chip's extended property object.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipFile;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipFM6356ScannerConfigData : ChipScannerConfigDataBase
    {
        readonly ChipType _chipType;

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get { return this._chipType; }
        }

        /// <summary>
        /// 芯片库的版本号
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        public ChipFM6356ScannerConfigData()
        {
            // The chip type is fixed when the object is built and cannot change afterwards.
            this._chipType = ChipType.CHIP_6356;
        }

        /// <summary>
        /// 配置箱体属性
        /// </summary>
        /// <param name="scanProperty">扫描板属性</param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // 驱动功能： 04表示驱动支持功耗调光，05表示不支持功耗调光。
            scanProperty.DriverFucntion = 0x03;
        }

        /// <summary>
        /// 生成gamma表文件用于发送下位机
        /// </summary>
        /// <param name="isSmartMode">是否智能化模式</param>
        /// <param name="isInCalibration">是否在校正当中</param>
        /// <param name="filename">伽玛表文件</param>
        /// <param name="scanBoardProp">扫描板属性</param>
        /// <returns>创建的文件</returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename,
                                                       ScanBoardProperty scanBoardProp)
        {
            // On the custom-gamma or calibration path this stays null. That path returns null
            // after writing the board's own tables.
            byte[] gammaTable = null;
            if (false == isSmartMode)
            {
                //Gamma值转换， 检查转换后的Gamma是否定制Gamma， 并获得是否高灰，是否低灰
                bool isCustomGamma;
                bool isHighGrayOpen;
                bool isLowGrayOpen;
                byte realGamma = 28; //模拟计算时，为0x1c,实际为2.8
                // Turns the board gamma into a logical byte and sets the custom, high-gray and
                // low-gray flags. The byte divided by 10 gives the exponent, so 28 becomes 2.8.
                realGamma = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isCustomGamma, out isHighGrayOpen, out isLowGrayOpen);
                // A custom gamma with a red table present, or any calibration run, writes the
                // board's three stored tables unchanged, with no recomputation.
                if ((true == isCustomGamma && null != scanBoardProp.RedGammaTable) || isInCalibration)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
                else
                {
                    int[] gammaData;
                    // The base class first tries a 10-bit corrected table. When it succeeds, that
                    // single table is used for all three colors.
                    if (GenerateGammaTable(scanBoardProp, HDEnableMode.SEND_GAMMA_10BIT_CORRECT, false, out gammaData, 0))
                    {
                        gammaTable = GammaFileCreator.GammaInts2Bytes(gammaData);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, gammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, gammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, gammaTable, true);
                    }
                    else
                    {
                        // The fallback computes the curve from gamma/10, gray depth and the
                        // high/low-gray flags. All three calls take the same inputs apart from the
                        // file name, and the table from the last call is kept.
                        gammaTable = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, realGamma/10.0f, scanBoardProp.GrayDepth, 1.0, isHighGrayOpen, isLowGrayOpen, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                        gammaTable = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, realGamma/10.0f, scanBoardProp.GrayDepth, 1.0, isHighGrayOpen, isLowGrayOpen, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                        gammaTable = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, realGamma/10.0f, scanBoardProp.GrayDepth, 1.0, isHighGrayOpen, isLowGrayOpen, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    }

                    // Array.Copy copies into the existing color tables. They must be non-null and
                    // at least as long as gammaTable.
                    Array.Copy(gammaTable, scanBoardProp.RedGammaTable, gammaTable.Length);
                    Array.Copy(gammaTable, scanBoardProp.GreenGammaTable, gammaTable.Length);
                    Array.Copy(gammaTable, scanBoardProp.BlueGammaTable, gammaTable.Length);
                }
            }
            else
            {
                // Smart mode uses GammaValue/10 directly, for example 22 gives 2.2. The table from
                // the last call is the one copied and returned.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.GammaValue / 10.0F, true,
                                                 out gammaTable);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GammaValue / 10.0F, true,
                                                 out gammaTable);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.GammaValue / 10.0F, true,
                                                 out gammaTable);
                Array.Copy(gammaTable, scanBoardProp.RedGammaTable, gammaTable.Length);
                Array.Copy(gammaTable, scanBoardProp.GreenGammaTable, gammaTable.Length);
                Array.Copy(gammaTable, scanBoardProp.BlueGammaTable, gammaTable.Length);
            }

            return gammaTable;
        }

        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // A new file object is created on each call, so no OE state is kept between calls.
            ChipFM6356EFile chipEFile = new ChipFM6356EFile();
            return chipEFile.GetNewOETableData(scanBoardProp, minOE);
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            ChipFM6356EFile chipEFile = new ChipFM6356EFile();
            return chipEFile.SaveAsOETableFile(oefilename, ref scanBoardProp);
        }

       
        /// <summary>
        /// 获得其他额外的配置
        /// </summary>
        /// <returns>额外的配置文件</returns>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // Returns null rather than an empty list, so callers must handle null.
            return null;
        }

        [DllImport("Gamma.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern unsafe int GammaV1(int* pGammaOut, int iBitWidth, int iGroupNum, double Exponent);

        /// <summary>
        /// 开启智能化
        /// </summary>
        /// <param name="screenType">屏幕类型</param>
        /// <param name="isSmartMode">是否开启智能化</param>
        /// <returns>返回智能化设值</returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Gives 2 when smart mode is on and 0 otherwise. screenType does not change the
            // result.
            byte returnData = 2;
            if (isSmartMode == false)
            {
                returnData = 0;
            }
            return returnData;
        }

        #region 额外的驱动芯片参数设定
        /// <summary>
        /// 更新额外的参数
        /// </summary>
        /// <param name="scanBoardProperty">扫描板属性</param>
        /// <returns>扫描板属性</returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Only FM6356 modules update the extended property, which is expected to be a
            // ChipFM6356RGBVExtendProperty.
            if (scanBoardProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_FM6356)
            {
                // The extended property object takes the whole board property and updates its own
                // parameters from it. The same board object is then returned.
                ChipFM6356RGBVExtendProperty sbp = scanBoardProperty.ChipPropey as ChipFM6356RGBVExtendProperty;
                sbp.UpdateParamer(scanBoardProperty);                
            }          
            return scanBoardProperty;
        }
        #endregion

    }
}
