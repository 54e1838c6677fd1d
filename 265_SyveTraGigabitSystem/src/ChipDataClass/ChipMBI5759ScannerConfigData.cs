/*
 * Supplies the MBI5759 scanner configuration through MEF as a ChipScannerConfigDataBase. It fixes
 * the chip type in the constructor, sets driver function 35 on the scan board property, and builds
 * the red, green and blue gamma files and tables, returning the generated table for the sending
 * card. The OE table, extra data package and parameter-update hooks return null, false or the
 * input unchanged, and GetSmartMode maps the smart flag to an algorithm code.
 */
using System;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Files;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MBI5759扫描板功能类
    /// </summary>
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipMBI5759ScannerConfigData : ChipScannerConfigDataBase
    {
        /// <summary>
        /// Set once in the constructor and only read through the ChipType override.
        /// </summary>
        private ChipType _chipType;

        public override ChipType ChipType
        {
            get
            {
                return _chipType;
            }
        }
        /// <summary>
        /// MBI5759扫描板功能类构造方法
        /// </summary>
        public ChipMBI5759ScannerConfigData()
            : base()
        {
            _chipType = ChipType.Chip_MBI5759;
        }

        /// <summary>
        /// 功能配置基类扩展
        /// </summary>
        /// <param name="scanProperty">扫描板参数</param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // Matches the 35 that ChipMBI5759ExtendProperty.ToArray writes to byte 35 of the scan
            // board array.
            scanProperty.DriverFucntion = 35;
        }
        /// <summary>
        /// 获取并创建Gamma表文件
        /// </summary>
        /// <param name="isSmartMode">是否为智能模式</param>
        /// <param name="isInCalibration">是否为校正调用</param>
        /// <param name="filename">临时Gamma文件名</param>
        /// <param name="scanBoardProp">扫描板参数</param>
        /// <returns>返回<see cref="byte[]"/>将要发送给发送卡的Gamma数据</returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration,
            string filename, ScanBoardProperty scanBoardProp)
        {
            // Stays null when the non-smart branch writes the board's own tables, so callers get
            // null in that case.
            byte[] g = null;
            if (!isSmartMode)
            {
                bool isGammaCorrection;
                bool isNegative;
                bool isAbLogic;
                byte GammaValue = 28;

                // The initial 28 is overwritten here. The conversion also sets the three flags
                // that choose the branch below and shape the generated curve.
                GammaValue = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue,
                    out isGammaCorrection, out isNegative, out isAbLogic);

                // In calibration, or when gamma correction is on and a red table exists, the
                // board's three existing tables are written to the temp files as they are instead
                // of a curve being generated.
                if ((isGammaCorrection && scanBoardProp.RedGammaTable != null) || isInCalibration)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
                else
                {
                    // All three colours get the same curve, and each call overwrites g. The last
                    // table is copied into each colour table that is allocated, which must be
                    // at least g.Length long.
                    g = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, GammaValue / (float)10, scanBoardProp.GrayDepth, 1,
                       isNegative, isAbLogic, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    g = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, GammaValue / (float)10, scanBoardProp.GrayDepth, 1,
                       isNegative, isAbLogic, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    g = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, GammaValue / (float)10, scanBoardProp.GrayDepth, 1,
                       isNegative, isAbLogic, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);

                    if (scanBoardProp.RedGammaTable != null)
                        Array.Copy(g, scanBoardProp.RedGammaTable, g.Length);
                    if (scanBoardProp.GreenGammaTable != null)
                        Array.Copy(g, scanBoardProp.GreenGammaTable, g.Length);
                    if (scanBoardProp.BlueGammaTable != null)
                        Array.Copy(g, scanBoardProp.BlueGammaTable, g.Length);
                }
            }
            else
            {
                // Smart mode uses the raw GammaValue divided by 10 rather than the converted
                // value; for example, 22 becomes a curve of 2.2.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE,
                    scanBoardProp.GammaValue / (float)10, true, out g);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE,
                    scanBoardProp.GammaValue / (float)10, true, out g);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE,
                    scanBoardProp.GammaValue / (float)10, true, out g);

                // Unlike the non-smart branch, these copies have no null check, so all three
                // colour tables must exist and be at least g.Length long.
                Array.Copy(g, scanBoardProp.RedGammaTable, g.Length);
                Array.Copy(g, scanBoardProp.GreenGammaTable, g.Length);
                Array.Copy(g, scanBoardProp.BlueGammaTable, g.Length);
            }

            return g;
        }

        /// <summary>
        /// 获取新的OE表
        /// </summary>
        /// <param name="minOE">OE最小值</param>
        /// <returns>传出 OE数组</returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }

        /// <summary>
        /// 获取并创建OE表文件
        /// </summary>
        /// <param name="oefilename">创建OE的表文件名</param>
        /// <returns>给两张做对应</returns>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        /// <summary>
        /// 获取特殊的SendWriteDataPackages组
        /// </summary>
        /// <returns>特殊的SendWriteDataPackages组</returns>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }
        /// <summary>
        /// 获得算法类型
        /// </summary>
        /// <param name="isSmartMode">是否为智能模式</param>
        /// <param name="screenType">驱动类型<see cref="ScreenDriveType"/></param>
        /// <returns>返回<see cref="byte"/>算法类型</returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Gives 2 for smart mode and 0 otherwise; screenType does not affect the result.
            byte smartMode = 2;
            if (!isSmartMode)
            {
                smartMode = 0;
            }

            return smartMode;
        }

        /// <summary>
        /// 对芯片扩展属性在发送前进行数据更新
        /// </summary>
        /// <param name="scanBoardProperty">需要更新的扫描板属性</param>
        /// <returns>更新后的数据</returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Returns the same object without changing it.
            return scanBoardProperty;
        }

    }
}
