/*
 * Supplies the XM10480G chip's scanner configuration hooks, exported through MEF as a
 * ChipScannerConfigDataBase under ChipType Chip_XM10480G. Its main work is
 * GetGammaTableCreateFile, which writes red, green and blue gamma tables to temporary files, keeps
 * copies in the ScanBoardProperty and records the largest table value as MaxGammaValue. The OE
 * table and extra package hooks return null or false. The remaining overrides set a fixed driver
 * function, map the smart flag to 0 or 1, or pass the property back unchanged.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.Files;

    /// <summary>
    /// Define the custom data class in this namespace
    /// </summary>
    [Export(typeof (ChipScannerConfigDataBase))]
    public class ChipXM10480GScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;

        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipXM10480GScannerConfigData()
        {
            // The chip type is set once at construction and has no setter.
            _chipType = ChipType.Chip_XM10480G;
        }

        /// <summary>
        /// 配置控制器属性--扫描板
        /// </summary>
        /// <param name="scanProperty"></param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // Only DriverFucntion is set; 15 is also the value written by the auto-set defaults.
            scanProperty.DriverFucntion = 15;
        }

        /// <summary>
        /// 获取恒流表（灰度表）
        /// </summary>
        /// <param name="isSmartMode">true:智能属性</param>
        /// <param name="isInCalibration">true：正在校正</param>
        /// <param name="filename">灰度表文件名称</param>
        /// <param name="scanBoardProp">扫描板属性</param>
        /// <returns></returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename,
            ScanBoardProperty scanBoardProp)
        {
            byte[] redtable = null;
            if (!isSmartMode)
            {
                bool isLowGrayQueryEnable, isGrayRealizeEnable, isNotLoadingInBlank;
                // GammaValue is turned into a logical gamma plus three flags that choose the table
                // path below.
                byte realGammaToLogicalGamma = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isLowGrayQueryEnable, out isGrayRealizeEnable, out isNotLoadingInBlank);
                // When low-gray query is on and a red table exists, or during calibration, the
                // tables already in the property are written out unchanged; redtable stays null on
                // this path, so null is returned.
                if ((isLowGrayQueryEnable && scanBoardProp.RedGammaTable != null) || isInCalibration)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
                else
                {
                    // Each colour table is generated from logical gamma / 10 (28 gives 2.8) with
                    // identical settings; redtable holds the last, blue, result, and that array is
                    // copied into all three colour tables.
                    redtable = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, (double)(realGammaToLogicalGamma / 10.0f), scanBoardProp.GrayDepth, 1.0, isGrayRealizeEnable, isNotLoadingInBlank, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    redtable = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, (double)(realGammaToLogicalGamma / 10.0f), scanBoardProp.GrayDepth, 1.0, isGrayRealizeEnable, isNotLoadingInBlank, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    redtable = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, (double)(realGammaToLogicalGamma / 10.0f), scanBoardProp.GrayDepth, 1.0, isGrayRealizeEnable, isNotLoadingInBlank, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    // Missing colour tables are allocated at the generated length. An existing
                    // table shorter than that makes Array.Copy throw.
                    if (scanBoardProp.RedGammaTable == null) scanBoardProp.RedGammaTable = new byte[redtable.Length];
                    if (scanBoardProp.GreenGammaTable == null) scanBoardProp.GreenGammaTable = new byte[redtable.Length];
                    if (scanBoardProp.BlueGammaTable == null) scanBoardProp.BlueGammaTable = new byte[redtable.Length];
                    Array.Copy(redtable, scanBoardProp.RedGammaTable, redtable.Length);
                    Array.Copy(redtable, scanBoardProp.GreenGammaTable, redtable.Length);
                    Array.Copy(redtable, scanBoardProp.BlueGammaTable, redtable.Length);
                }
            }
            else
            {
                // 计算并生成灰度查询表
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, (double)(scanBoardProp.GammaValue / 10.0f), true, out redtable);
                // Smart mode uses GammaValue / 10 directly and copies the last table produced into
                // all three colour tables; a null colour table makes Array.Copy throw here.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, (double)(scanBoardProp.GammaValue / 10.0f), true, out redtable);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, (double)(scanBoardProp.GammaValue / 10.0f), true, out redtable);
                Array.Copy(redtable, scanBoardProp.RedGammaTable, redtable.Length);
                Array.Copy(redtable, scanBoardProp.GreenGammaTable, redtable.Length);
                Array.Copy(redtable, scanBoardProp.BlueGammaTable, redtable.Length);
            }

            // MaxGammaValue becomes the largest of the maxima of the red, green and blue tables.
            var maxGammaRed = GammaFileCreator.GetMaxGammaValue(scanBoardProp.RedGammaTable);
            var maxGammaGreen = GammaFileCreator.GetMaxGammaValue(scanBoardProp.GreenGammaTable);
            var maxGammaRedGreen = Math.Max(maxGammaRed, maxGammaGreen);
            var maxGamma = GammaFileCreator.GetMaxGammaValue(scanBoardProp.BlueGammaTable);//获取最大sp
            var maxGammaAll = Math.Max(maxGammaRedGreen, maxGamma);
            scanBoardProp.MaxGammaValue = maxGammaAll;//设置最大sp          
            // Returns the last generated table, or null on the path that writes the existing
            // tables.
            return redtable;
        }

        /// <summary>
        /// 创建OE表
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <param name="minOE"></param>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // No OE table is built for this chip; callers get null.
            return null;
        }

        /// <summary>
        /// 生成OE表
        /// </summary>
        /// <param name="oefilename">输出OE表临时文件名</param>
        /// <param name="scanBoardProp">扫描板</param>
        /// <returns>是否生成成功</returns>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            // Always false, so no OE file is reported as created.
            return false;
        }

        /// <summary>
        /// 获取特殊打包数据
        /// </summary>
        /// <returns></returns>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // No extra write packages for this chip.
            return null;
        }

        /// <summary>
        /// 智能模式
        /// </summary>
        /// <param name="isSmartMode">true为智能模式</param>
        /// <param name="screenType">显示屏类型</param>
        /// <returns>更新后的数据</returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // 1 when smart mode is set, 0 otherwise; the drive type does not affect the result.
            byte smartmode = 1;
            if (!isSmartMode)
            {
                smartmode = 0;
            }
            return smartmode;
        }

        /// <summary>
        /// 更新扩展属性值（没有扩展属性的芯片，不要写内容，单纯的return扫描板属性）
        /// </summary>
        /// <param name="scanBoardProperty"></param>
        /// <returns></returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Returned unchanged, with no extension update applied.
            return scanBoardProperty;
        }
    }
}
