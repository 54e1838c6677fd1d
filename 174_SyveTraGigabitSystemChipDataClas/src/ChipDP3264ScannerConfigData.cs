/*
 * Supplies DP3264-specific configuration data to the common scan-board setup and is exported
 * through MEF as a ChipScannerConfigDataBase. Its main work is building gamma tables. Depending on
 * smart mode, calibration and the board's gamma settings, it writes temporary red, green and blue
 * gamma files and copies the generated table into the board's per-colour tables. The other
 * overrides mostly return fixed results: no OE table, no extra write packages, and a smart-mode
 * byte of 0 or 1.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.AutoCalibrateZCorrFactor;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// DP3264卡配置测试数据
    /// </summary>
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipDP3264ScannerConfigData : ChipScannerConfigDataBase
    {
        /// <summary>
        /// 芯片类型
        /// </summary>
        ChipType _chipType;
        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        /// <summary>
        /// 芯片驱动程序库文件版本号
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        public ChipDP3264ScannerConfigData()
        {
            // The chip type is fixed here and read back through the ChipType property.
            _chipType = ChipType.DP3264;
        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // The base configuration runs first, then the driver function is overwritten with the
            // shared new-chip constant, so this value replaces whatever the base set.
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            if (scanProperty != null)
            {
                scanProperty.DriverFucntion = DPThreeSixteenConstant.LightNewChipDriveFunction;
            }
        }

        /// <summary>
        /// 获取GAMMA表文件
        /// </summary>
        /// <param name="isSmartMode">是否是超级黑模式</param>
        /// <param name="isInCalibration">当前是否正在进行亮度校正</param>
        /// <param name="filename">Gamma表读取的文件路径名称</param>
        /// <param name="scanBoardProp">当前屏的属性</param>
        /// <returns></returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] gammaValues = null;
            if (isSmartMode == false)
            {
                bool isFreeAreaModeWithLowGray;
                bool isLowGrayAddOne;
                bool isGammaAddDeepValue;
                byte highGammaValue = 28;
                // The real gamma value is converted to a logical one. The conversion also yields
                // the flags that choose the branch below and shape the generated table. The
                // logical value is divided by 10 when used, so 22 becomes a gamma of 2.2.
                highGammaValue = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isFreeAreaModeWithLowGray, out isLowGrayAddOne, out isGammaAddDeepValue);
                // 调试方式HEX或者正处于亮度校正状态
                if ((scanBoardProp.RedGammaTable != null && isFreeAreaModeWithLowGray) || isInCalibration)
                {
                    // This branch writes the board's existing per-colour tables out unchanged and
                    // generates no table, so the method returns null.
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
                else
                {
                    // The three calls pass identical arguments and differ only in the target file.
                    // gammaValues ends up holding the table from the last call, and that table is
                    // copied into each colour table.
                    gammaValues = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, highGammaValue / 10.0f, scanBoardProp.GrayDepth, 1, isLowGrayAddOne, isGammaAddDeepValue, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    gammaValues = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, highGammaValue / 10.0f, scanBoardProp.GrayDepth, 1, isLowGrayAddOne, isGammaAddDeepValue, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    gammaValues = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, highGammaValue / 10.0f, scanBoardProp.GrayDepth, 1, isLowGrayAddOne, isGammaAddDeepValue, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    // A colour table that is still null is skipped. A non-null table must be at
                    // least as long as the generated table, otherwise Array.Copy throws.
                    if (scanBoardProp.RedGammaTable != null) Array.Copy(gammaValues, scanBoardProp.RedGammaTable, gammaValues.Length);
                    if (scanBoardProp.GreenGammaTable != null) Array.Copy(gammaValues, scanBoardProp.GreenGammaTable, gammaValues.Length);
                    if (scanBoardProp.BlueGammaTable != null) Array.Copy(gammaValues, scanBoardProp.BlueGammaTable, gammaValues.Length);
                }
            }
            else
            {
                // Smart mode builds the files from the stored gamma value directly. It then copies
                // the last table into all three colour tables without null checks, so those tables
                // must exist and be at least as long.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.GammaValue / 10.0f, true, out gammaValues);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GammaValue / 10.0f, true, out gammaValues);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.GammaValue / 10.0f, true, out gammaValues);
                Array.Copy(gammaValues, scanBoardProp.RedGammaTable, gammaValues.Length);
                Array.Copy(gammaValues, scanBoardProp.GreenGammaTable, gammaValues.Length);
                Array.Copy(gammaValues, scanBoardProp.BlueGammaTable, gammaValues.Length);
            }
            return gammaValues;
        }
        /// <summary>
        /// 获取各芯片新的OE表信息
        /// </summary>
        /// <param name="scanBoardProp">当前屏的属性</param>
        /// <param name="minOE">最小OE</param>
        /// <returns></returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // No OE table is produced for this chip; callers receive null.
            return null;
        }


        /// <summary>
        /// Returns false without creating an OE file.
        /// </summary>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
         {
             return false;
         }

        /// <summary>
        /// 获取其它芯片特定的SendWriteDataPackage信息
        /// </summary>
        /// <returns></returns>
        public override List<ChipInterface.SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // Null means this chip adds no extra write packages.
            return null;
        }

        /// <summary>
        /// 获取SmartMode
        /// </summary>
        /// <returns></returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Returns 1 when smart mode is on and 0 when it is off; the screen drive type does not
            // change the result.
            byte sMartMode = 1;
            if (isSmartMode == false)
            {//不启用超级黑
                sMartMode = 0;
            }
            return sMartMode;
        }
        /// <summary>
        /// 更新当前硬件信息中的拓展属性信息（主要更新默认属性）
        /// </summary>
        /// <param name="scanBoardProperty">扫描板属性</param>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Returns the same object unchanged; no default extended parameters are filled in for
            // this chip.
            return scanBoardProperty;
        }
    }
}
