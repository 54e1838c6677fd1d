/*
 * Holds fixed data and configuration hooks for SM16318, chip id 279. ChipSM16318SpecialICData
 * returns constant command strings for RAM groups A, B and D. ChipSM16318ScannerConfigData adjusts
 * a ScanBoardProperty after the base configuration, generates and writes gamma tables, and maps
 * the smart-mode flag to a byte. Its OE-table and extra-package members return null or false, so
 * none of those are produced here.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片 ChipCategory 的特征数据类。
    /// </summary>
    public class ChipSM16318SpecialICData:Common.ChipSpecialICDataBase 
    {
        #region =========构造函数==========
        /// <summary>
        /// 构造函数
        /// </summary>
        public  ChipSM16318SpecialICData()
        {
        }
        #endregion

        #region ========IChipSpecialICData接口==========
        /// <summary>
        /// 获取IC的芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            // A new ChipType is built on every read, with the same id the scanner config class
            // stores.
            get { return new ChipType(279); }
        }

        /// <summary>
        /// 获取A组命令
        /// </summary>
        public override string RamAStr
        {
            get
            {
                // Returned unchanged as a hex character string; it is not built or checked in this
                // class.
                return "01808010018604180180802007141c500180803a00e1c2850980804100840285118080510084028519830231008402850000a432008204080000800F00820408";
                
            }
        }

        /// <summary>
        /// 获取B组命令
        /// </summary>
        public override string RamBStr
        {
            get
            {
                return "480080110000000C080080200000000A08008031000000070800A222000000060800C424000000880800800f00000008";

            }
        }

        /// <summary>
        /// 获取D组命令
        /// </summary>
        public override string RamDStr
        {
            get
            {
                return "01808000058E14440180801007921C5401820215846BC08101808030040B0E38000080400000000401808050010F16480000A233000004080000807F00000408";
            }
        }

        #endregion
    }
}



namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片 ChipCategory 的特征数据类
    /// </summary>
    public class ChipSM16318ScannerConfigData:Common.ChipScannerConfigDataBase
    {
        /// <summary>
        /// Set once in the constructor to id 279 and returned by ChipType.
        /// </summary>
        private ChipType _chipType;
        #region ==========ChipBaseScannerConfigData接口==========
        /// <summary>
        /// 芯片的类型
        /// </summary>
        public override ChipType ChipType
        {
            get { return _chipType; }
        }
        /// <summary>
        /// Chip library version is fixed at 0.
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }
        #endregion

        /// <summary>
        ///构造函数
        /// </summary>
        public ChipSM16318ScannerConfigData()
        {
            _chipType = new ChipType(279);
        }

  
        #region ==========ChipBaseScannerConfigData接口==========
        /// <summary>
        /// ScanBoardPropertyConfig函数配置
        /// </summary>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            // DriverFucntion is forced to 7 after the base configuration, and only when a property
            // object was supplied.
            if (scanProperty !=null )
            {
                scanProperty.DriverFucntion = 7;
            }
        }

        /// <summary>
        ///  更新芯片类中的特有扩展属性
        /// </summary>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // No chip-specific extend update is done; the same object is returned.
            return scanBoardProperty;
        }

        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] grayTable = null;

            // In non-smart mode, GammaValue 255 or 254 skips generation and writes the tables
            // already on the property. Any other value generates a table with
            // HDEnableMode.OpenMode and copies it into all three colours before writing. The
            // 254/255 path and a failed generation both return null.
            if (!isSmartMode)// 不是27针智能模式
            {
                if ((scanBoardProp.GammaValue != 255) && (scanBoardProp.GammaValue != 254))
                {
                    int[] grayTableTemp = null;
                    if (GenerateGammaTable(scanBoardProp, HDEnableMode.OpenMode, false, out grayTableTemp))
                    {
                        grayTable = GammaTableInfo.GetGammaTableValue(grayTableTemp);

                        // Each copy covers grayTable.Length elements, so every colour array must
                        // be at least that long.
                        Array.Copy(grayTable, scanBoardProp.RedGammaTable, grayTable.Length);
                        Array.Copy(grayTable, scanBoardProp.GreenGammaTable, grayTable.Length);
                        Array.Copy(grayTable, scanBoardProp.BlueGammaTable, grayTable.Length);
                        //写到Gamma文件中
                        Files.GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE,scanBoardProp.RedGammaTable,true);
                        Files.GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                        Files.GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                    }
                }
                else
                {
                    //写到Gamma文件中
                    Files.GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    Files.GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    Files.GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
            }
            else   //启用27针智能模式
            {
                // Smart mode ignores GammaValue and always generates the table, copies it into the
                // red, green and blue tables, and writes the three temporary files.
                int[] grayTableTemp = null;
                if (GenerateGammaTable(scanBoardProp, HDEnableMode.OpenMode, false, out grayTableTemp))
                {
                    grayTable = GammaTableInfo.GetGammaTableValue(grayTableTemp);
                }
                Array.Copy(grayTable, scanBoardProp.RedGammaTable, grayTable.Length);
                Array.Copy(grayTable, scanBoardProp.GreenGammaTable, grayTable.Length);
                Array.Copy(grayTable, scanBoardProp.BlueGammaTable, grayTable.Length);
                Files.GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                Files.GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                Files.GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
            }

            return grayTable;
        }

        /// <summary>
        /// No OE table is produced for this chip: this returns null and GetOETableCreateFile
        /// returns false.
        /// </summary>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        /// <summary>
        /// No extra write packages are supplied; the result is null rather than an empty list.
        /// </summary>
        public override List<ChipInterface.SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        /// <summary>
        /// Returns 1 for smart mode and 0 otherwise; screenType does not affect the result.
        /// </summary>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            byte smartMode = 1;
            if (!isSmartMode)
            {
                smartMode = 0;
            }
            return smartMode;
        }

        #endregion
    }
}
