/*
 * Supplies chip-specific configuration for a scan board: the chip type code, driver function,
 * scan-type copies and gamma table generation. ScanBoardPropertyConfigEx runs the base
 * configuration, sets the driver function, and copies the module scan type into the extended chip
 * property and the auto-refresh parameter. UpDataExtendParam repeats only the first of those
 * copies. GetGammaTableCreateFile generates one gamma table through GenerateGammaTable, copies it
 * into the red, green and blue tables, and writes all three to temporary gamma files. The OE and
 * extra-package members return null or false.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using System.Collections.Generic;
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.Files;

    /// <summary>
    /// 芯片ICND2165扫描板配置数据
    /// </summary>
    public class ChipICND2165ScannerConfigData : ChipScannerConfigDataBase
    {

        #region ChipScannerConfigDataBase 成员

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            // A new ChipType is built from the fixed code 0x112 on each read.
            get { return new ChipType(0x112); }
        }

        /// <summary>
        /// 扫描扩展配置
        /// </summary>
        /// <param name="scanProperty">扫描板属性值</param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {  
                 // The base configuration runs first, so the assignments below take effect after
                 // anything it set.
                 base.ScanBoardPropertyConfigEx(ref scanProperty);

                 if (scanProperty != null)
                 {
                     //外驱动一
                     scanProperty.DriverFucntion = (byte)DriverFunctionMode.HC138QoutExpendDriverIC;
                 }

                 SetScanType(scanProperty);
        }

        /// <summary>
        /// 扫描类型赋值
        /// </summary>
        /// <param name="scanProperty">扫描板属性值</param>
        private void SetScanType(ScanBoardProperty scanProperty)
        {
            // Each copy is made only when the target object has the matching type; the scan type
            // enum is copied as is.
            if (scanProperty.ChipPropey != null && scanProperty.ChipPropey is ChipICND2165RGBVExtendProperty)
            {
                (scanProperty.ChipPropey as ChipICND2165RGBVExtendProperty).ScanType = scanProperty.StandardLedModuleProp.ScanType;
            }

            // The scan type's numeric value is cast to byte, so only its low 8 bits reach
            // ScanCount.
            if (scanProperty.ChipAutoAdjustRefreshRateParam != null && scanProperty.ChipAutoAdjustRefreshRateParam is ChipICND2165AutoRefreshRataParam)
            {
                (scanProperty.ChipAutoAdjustRefreshRateParam as ChipICND2165AutoRefreshRataParam).ScanCount =
                    (byte)scanProperty.StandardLedModuleProp.ScanType;
            }
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="scanBoardProperty">扫描板信息</param>
        /// <returns>更新后的值</returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Returns the same instance it was given, after copying only the scan type into the
            // extended property.
            if (scanBoardProperty.ChipPropey != null && scanBoardProperty.ChipPropey is ChipICND2165RGBVExtendProperty)
            {
                (scanBoardProperty.ChipPropey as ChipICND2165RGBVExtendProperty).ScanType = scanBoardProperty.StandardLedModuleProp.ScanType;
            }

            return scanBoardProperty;
        }

        /// <summary>
        /// 获取并且创建Gamma文件(Ib使用)
        /// </summary>
        /// <param name="isSmartMode">是否智能模式</param>
        /// <param name="isInCalibration">是否可校正</param>
        /// <param name="filename">文件名</param>
        /// <param name="scanBoardProp">扫描板属信息</param>
        /// <returns>Gamma表数据</returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, System.String filename, ScanBoardProperty scanBoardProp)
        {
            // Stays null when GammaValue is 255 or 254, or when generation fails. The method then
            // returns null but still writes the three files from the existing colour tables.
            byte[] gammaTable = null;
            // Multicolor gamma support is flagged even when generation is skipped.
            scanBoardProp.isSupportMulticolorGamma = true;
            // 不发送 
            if (scanBoardProp.GammaValue != 255 && scanBoardProp.GammaValue != 254)
            {
                int[] gammaArray;

                // 计算失败时也发送该文件，这个文件默认为无调节文件
                if (GenerateGammaTable(scanBoardProp, HDEnableMode.ByType8BitInterface, false, out gammaArray, 0))
                {
                    gammaTable = GammaTableInfo.GetGammaTableValue(gammaArray);
                }

                if (gammaTable != null)
                {
                    // The same table goes to all three colours, so each destination table must be
                    // at least as long as gammaTable.
                    System.Array.Copy(gammaTable, scanBoardProp.RedGammaTable, gammaTable.Length);
                    System.Array.Copy(gammaTable, scanBoardProp.GreenGammaTable, gammaTable.Length);
                    System.Array.Copy(gammaTable, scanBoardProp.BlueGammaTable, gammaTable.Length);
                }
            }

            // All three files are written on every call, after any copy above, so they reflect the
            // current colour tables.
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);        //创建红色残影文件
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true); //创建绿色残影文件
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);    //创建蓝色残影文件

            return gammaTable;
        }

        /// <summary>
        /// 获取新的OE表
        /// </summary>
        /// <param name="scanBoardProp">扫描板信息</param>
        /// <param name="minOE">最小OE</param>
        /// <returns>新的OE表</returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // No OE table is produced here, and GetOETableCreateFile likewise reports false.
            return null;
        }

        /// <summary>
        /// 计算OE文件并创建OE文件
        /// </summary>
        /// <param name="oefilename">OE文件</param>
        /// <param name="scanBoardProp">扫描板属性值</param>
        /// <returns>是否成功</returns>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        /// <summary>
        /// 获取智能模式
        /// </summary>
        /// <param name="isSmartMode">是否智能模式</param>
        /// <param name="screenType">屏幕类型</param>
        /// <returns>智能值</returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Gives 2 for smart mode and 0 otherwise; screenType does not affect the result.
            return (byte)(isSmartMode ? 2 : 0);
        }

        /// <summary>
        /// 获取发送的特殊数据包
        /// </summary>
        /// <returns>特殊数据包集合</returns>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        /// <summary>
        /// 智能模式
        /// </summary>
        /// <param name="scanBoardProp">扫码版属性</param>
        /// <param name="hDEnable">Hd或者Enable使能值</param>
        /// <param name="isOpen22Bit">是否开启22位</param>
        /// <param name="gammaArray">Gamma值数组</param>
        /// <param name="token">附加参数</param>
        /// <returns>生成Gamma是否成功</returns>
        public override bool GenerateGammaTable(ScanBoardProperty scanBoardProp, HDEnableMode hDEnable, bool isOpen22Bit, out int[] gammaArray, object token)
        {
            // Forwards hDEnable with a fixed limit of 65535, false for 22-bit and token 0,
            // whatever isOpen22Bit and token hold.
            return GenerateGammaTable(scanBoardProp, 65535, hDEnable, false, out gammaArray, 0);
        }
        #endregion

        /// <summary>
        /// 获取每子场点数个数
        /// </summary>
        /// <param name="subFiled">子场场数 </param>
        /// <returns>每子场点数个数</returns>
        private int GetnWidthTotalFromSubField(int subFiled)
        {
            // More than one sub-field divides 1024 among them, e.g. 4 gives 256; one or fewer
            // gives 1020.
            return subFiled > 1 ? 1024 / subFiled : 1020;
        }
    }
}
