/*
 * Supplies scan-board configuration for chip type 0x0100: the base configuration runs, then the
 * driver function is fixed at 0x03. Gamma generation is chosen by smart mode, by the board's
 * GammaValue (0xFF and 0xFE skip generation) and by IsGammaDllMode, using either
 * GenerateGammaTable or GenerateTBSGammaTable with the board's MaxGammaValue. A generated table is
 * copied into the board's red, green and blue tables, which are then written to the three
 * temporary gamma files. The OE-table, extra-package and extend-parameter hooks return fixed
 * results.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipSM16389SFScannerConfigData : ChipScannerConfigDataBase
    {
        #region
        /// <summary>
        /// ChipType
        /// </summary>
        private SyveTra.GigabitSystem.Common.ChipType _chipType;
        #endregion

        /// <summary>
        /// 芯片延续性说明：该芯片的延续性为库的升级，库的版本类型会记录在此类型下
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                // Set once in the constructor to 0x0100, matching ChipSM16389SFInfo.ChipType.
                return _chipType;
            }
        }

        /// <summary>
        /// 芯片的版本，在扫描板名称后增加芯片库的标识，方便区分
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                return 0x00;
            }
        }

        /// <summary>
        /// 构造
        /// </summary>
        public ChipSM16389SFScannerConfigData()
        {
            _chipType = new SyveTra.GigabitSystem.Common.ChipType(0x0100);
        }

        #region

        /// <summary>
        /// 设置扫描板属性信息
        /// </summary>
        /// <param name="scanProperty">扫描板属性信息</param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // The base runs first so the driver function set below is the one that remains.
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            if (null != scanProperty)
            {
                // Same value as ChipSM16389SFInfo.DriverFunction.
                scanProperty.DriverFucntion = 0x03;
            }
        }

        /// <summary>
        /// 发送第4、5、6场参数之前更新扫描板属性
        /// </summary>
        /// <param name="scanBoardProperty">型号中数据区的数据结构</param>
        /// <returns>调整后的型号中数据区的数据结构</returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // No adjustment: the same object is returned unchanged.
            return scanBoardProperty;
        }

        /// <summary>
        /// 生成伽玛表数据
        /// </summary>
        /// <param name="isSmartMode">是否开启智能模式</param>
        /// <param name="isInCalibration">是否使能校正</param>
        /// <param name="filename">伽玛文件名</param>
        /// <param name="scanBoardProp">扫描门类信息结构体</param>
        /// <returns>伽玛表数据</returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, Common.ScanBoardProperty scanBoardProp)
        {
            // Stays null when no table is generated, which callers see as the return value.
            byte[] bGammaTable = null;//不关闭校正或伽玛
            int[] intGamma;
            if (!isSmartMode)
            {
                // For 0xFF or 0xFE no table is generated; the board's existing tables are written
                // out as they are.
                if (scanBoardProp.GammaValue != 0xFF && 0xFE != scanBoardProp.GammaValue)
                {
                    // The as-cast requires a ChipSM16389SFRGBVExtendProperty; any other type gives
                    // null and the property access throws.
                    if (!(scanBoardProp.ChipPropey as ChipSM16389SFRGBVExtendProperty).IsGammaDllMode)
                    {
                        // If generation fails, the board tables are left unchanged and no files
                        // are written on this path.
                        if (GenerateGammaTable(scanBoardProp, HDEnableMode.EnableRandomGammaHDOff, out intGamma))
                        {
                            bGammaTable = GammaTableInfo.GetGammaTableValue(intGamma);
                            // Array.Copy throws if a board table is shorter than the generated
                            // bytes.
                            Array.Copy(bGammaTable, scanBoardProp.RedGammaTable, bGammaTable.Length);
                            Array.Copy(bGammaTable, scanBoardProp.GreenGammaTable, bGammaTable.Length);
                            Array.Copy(bGammaTable, scanBoardProp.BlueGammaTable, bGammaTable.Length);
                            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                        }
                    }
                    else
                    {
                        // Recomputed from the current refresh count before the TBS table is built;
                        // e.g. 20 refreshes × 1024 gives 20480.
                        scanBoardProp.MaxGammaValue = scanBoardProp.RefNumPerVs * (scanBoardProp.ChipPropey as ChipSM16389SFRGBVExtendProperty).LineScanGrayScale;
                        if (GenerateTBSGammaTable(scanBoardProp, scanBoardProp.GrayDepth,
                            8, scanBoardProp.MaxGammaValue, ChipEffectiveType.Low, out intGamma))
                        {
                            bGammaTable = GammaTableInfo.GetGammaTableValue(intGamma);
                            Array.Copy(bGammaTable, scanBoardProp.RedGammaTable, bGammaTable.Length);
                            Array.Copy(bGammaTable, scanBoardProp.GreenGammaTable, bGammaTable.Length);
                            Array.Copy(bGammaTable, scanBoardProp.BlueGammaTable, bGammaTable.Length);
                            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                        }
                    }
                }
                else
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
            }
            else //智能模式下必须返回：插值后的伽玛值 文件名为Smart.gammad
            {
                // Smart mode ignores GammaValue and IsGammaDllMode and always uses
                // GenerateGammaTable.
                int[] intResult = null;
                if (GenerateGammaTable(scanBoardProp, HDEnableMode.EnableRandomGammaHDOff, out intResult))
                {
                    bGammaTable = GammaTableInfo.GetGammaTableValue(intResult);
                }
                // Copied only when generation succeeds; otherwise the board tables are left as
                // they were and are still written below.
                if (null != bGammaTable)
                {
                    Array.Copy(bGammaTable, scanBoardProp.RedGammaTable, bGammaTable.Length);
                    Array.Copy(bGammaTable, scanBoardProp.GreenGammaTable, bGammaTable.Length);
                    Array.Copy(bGammaTable, scanBoardProp.BlueGammaTable, bGammaTable.Length);
                }
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
            }
            // Returns the generated bytes, or null when nothing was generated.
            return bGammaTable;
        }

        /// <summary>
        /// 获取最小行两位二进制OE表
        /// </summary>
        /// <param name="scanBoardProp">扫描板属性</param>
        /// <param name="minOE">最小OE值</param>
        /// <returns>两位二进制OE表数据</returns>
        public override byte[] GetNewOETable(Common.ScanBoardProperty scanBoardProp, int minOE)
        {
            // No OE table for this chip.
            return null;
        }

        /// <summary>
        /// 生成OE表数据
        /// </summary>
        /// <param name="oefilename">OE文件名</param>
        /// <param name="scanBoardProp">扫描门类信息结构体</param>
        /// <returns>OE表数据</returns>
        public override bool GetOETableCreateFile(string oefilename, Common.ScanBoardProperty scanBoardProp)
        {
            // Reports that no OE file is created.
            return false;
        }

        /// <summary>
        /// GammaDll扩展信息
        /// </summary>
        /// <returns>GammaDll扩展信息</returns>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // No extra packages.
            return null;
        }

        /// <summary>
        /// 获得此芯片中智能模式发送的数据
        /// </summary>
        /// <param name="isSmartMode">是否为智能模式</param>
        /// <param name="screenType">物理扫描方式</param>
        /// <returns>智能模式设置</returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // 0x01 in smart mode, 0x00 otherwise; screenType is not read.
            byte intSmallMode = 0x01;
            if (!isSmartMode)
            {
                intSmallMode = 0x00;
            }
            return intSmallMode;
        }

        /// <summary>
        /// gamma表的校正功能不开启时，也要把未校正的Gamma表添加到扩展参数信息中
        /// </summary>
        /// <param name="visable">是否可见状态</param>
        /// <param name="scanBoardProp">扫描板属性</param>
        /// <returns>Gamma表</returns>
        public byte[] GetExtendGammaTable(bool visable, ScanBoardProperty scanBoardProp)
        {
            // Not an override. When visable is false it calls the GenerateGammaTable overload with
            // an extra false argument; when true it builds a TBS table from the board's stored
            // MaxGammaValue without recomputing it.
            byte[] bGammaTable = null;//不关闭校正或伽玛
            int[] intGamma;
            if (scanBoardProp.GammaValue != 0xFF && 0xFE != scanBoardProp.GammaValue)
            {
                if (!visable)
                {
                    if (GenerateGammaTable(scanBoardProp, HDEnableMode.EnableRandomGammaHDOff, false, out intGamma))
                    {
                        bGammaTable = GammaTableInfo.GetGammaTableValue(intGamma);
                    }
                    // Same copy as in smart mode; skipped when generation fails.
                    if (null != bGammaTable)
                    {
                        Array.Copy(bGammaTable, scanBoardProp.RedGammaTable, bGammaTable.Length);
                        Array.Copy(bGammaTable, scanBoardProp.GreenGammaTable, bGammaTable.Length);
                        Array.Copy(bGammaTable, scanBoardProp.BlueGammaTable, bGammaTable.Length);
                    }
                }
                else
                {
                    if (GenerateTBSGammaTable(scanBoardProp, scanBoardProp.GrayDepth, 8,
                        scanBoardProp.MaxGammaValue, ChipEffectiveType.Low, out intGamma))
                    {
                        bGammaTable = GammaTableInfo.GetGammaTableValue(intGamma);
                        Array.Copy(bGammaTable, scanBoardProp.RedGammaTable, bGammaTable.Length);
                        Array.Copy(bGammaTable, scanBoardProp.GreenGammaTable, bGammaTable.Length);
                        Array.Copy(bGammaTable, scanBoardProp.BlueGammaTable, bGammaTable.Length);
                    }
                }
            }
            // Written on every call, including the 0xFF/0xFE case and when generation fails, using
            // whatever the board tables hold.
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
            return bGammaTable;
        }
        #endregion
    }

}
