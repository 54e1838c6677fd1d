/*
 * Supplies configuration data for the RT5938SS common chip through MEF. It reports the chip type
 * and a library version of 0, and runs the base board configuration with the driver function
 * forced to 0. It also builds gamma tables, delegates OE table data and files to OEFileCreator,
 * and maps smart mode to a byte. The gamma method generates one table, copies it into the red,
 * green and blue tables and writes each to its temporary gamma file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// RT5938SS_Com芯片配置数据类
    /// </summary>
    [Export(typeof(ChipScannerConfigDataBase))]
    class ChipRT5938SS_ComScannerConfigData : ChipScannerConfigDataBase
    {
        #region 变量
        /// <summary>
        /// 芯片类型
        /// </summary>
        private ChipType _chipType;
        #endregion

        #region 属性
        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get 
            {
                return _chipType; 
            }
        }

        /// <summary>
        /// 芯片版本
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                return 0x00;
            }
        }
        #endregion

        #region 公开构造方法

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipRT5938SS_ComScannerConfigData()
        {
            // The chip type is fixed at construction and returned unchanged by the ChipType
            // property.
            _chipType = ChipType.Chip_RT5938SS_Common;
        }

        #endregion

        #region 公开方法
        /// <summary>
        /// 扫描板属性配置
        /// </summary>
        /// <param name="scanProperty">属性</param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // The base configuration runs first, so setting the driver function to 0 afterwards
            // overrides whatever the base set; a null property is skipped.
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            if (scanProperty != null)
            {
                scanProperty.DriverFucntion = 0;
            }
        }

        /// <summary>
        /// 获取数据，并加入到ScanBoardProperty中
        /// 如果该芯片不更新自身属性，则由外部程序进行更新
        /// </summary>
        /// <param name="scanBoardProperty">扫描板属性</param>
        /// <returns>更新后的ScanBoardProperty</returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Returns the same property untouched, because this chip adds no extended parameters
            // here.
            return scanBoardProperty;
        }

        /// <summary>
        /// 获取Gamma文件包，会在此函数中生成Gamma文件
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] gammaData = null;
            if (!isSmartMode)
            {
                // Outside smart mode, gamma values 255 and 254 skip generation and write the
                // tables already on the property. The method then returns null even though the
                // files were written.
                if (scanBoardProp.GammaValue != 255 && scanBoardProp.GammaValue != 254)
                {
                    int[] gammaTable;
                    // Otherwise one generated table is copied into all three colors, so they end
                    // up identical. Array.Copy throws if the generated data is longer than a
                    // target table. If generation fails, nothing is written and null is returned.
                    if (GenerateGammaTable(scanBoardProp, HDEnableMode.Global, false, out gammaTable, 0))
                    {
                        gammaData = GammaTableInfo.GetGammaTableValue(gammaTable);
                        Array.Copy(gammaData, scanBoardProp.RedGammaTable, gammaData.Length);
                        Array.Copy(gammaData, scanBoardProp.GreenGammaTable, gammaData.Length);
                        Array.Copy(gammaData, scanBoardProp.BlueGammaTable, gammaData.Length);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                    }
                }
                else
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
            }
            else
            {
                int[] gammaTable;
                // In smart mode, a failed generation leaves the gamma data null, and the method
                // then returns null without copying or writing the tables.
                if (GenerateGammaTable(scanBoardProp, HDEnableMode.Global, false, out gammaTable, 0))
                {
                    gammaData = GammaTableInfo.GetGammaTableValue(gammaTable);
                }
                if (gammaData == null)
                {
                    return null;
                }
                // Smart mode ignores the gamma value, always generating a table and then writing
                // the same three temporary files as the branch above.
                Array.Copy(gammaData, scanBoardProp.RedGammaTable, gammaData.Length);
                Array.Copy(gammaData, scanBoardProp.GreenGammaTable, gammaData.Length);
                Array.Copy(gammaData, scanBoardProp.BlueGammaTable, gammaData.Length);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
            }
            return gammaData;
        }

        /// <summary>
        /// 获取OE数据
        /// </summary>
        /// <returns></returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // OE data and OE file creation both go straight to OEFileCreator with no chip-specific
            // adjustment.
            return OEFileCreator.GetNewOETableData(scanBoardProp, minOE);
        }

        /// <summary>
        /// 获取OE文件包，此函数会生成OE文件
        /// </summary>
        /// <returns></returns>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return OEFileCreator.SaveAsOETableFile(oefilename, ref scanBoardProp);
        }

        /// <summary>
        /// 获取数据包链表
        /// </summary>
        /// <returns></returns>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // Null means this chip has no extra write packages, so callers must accept a null
            // list.
            return null;
        }
        /// <summary>
        /// 扫描板参数转为扫描芯片参数
        /// </summary>
        /// <returns></returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Smart mode maps to 2 and normal mode to 0; the screen drive type is not consulted.
            return isSmartMode ? (byte)2 : (byte)0;
        }
        #endregion
    }
}
