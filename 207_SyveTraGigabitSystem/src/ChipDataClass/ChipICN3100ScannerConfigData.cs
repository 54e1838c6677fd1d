/*
 * Supplies the ICN3100 scan-board configuration hooks: the driver-function byte, gamma table
 * generation and the smart-mode byte. The OE-table and extra-package hooks return null or false.
 * GetGammaTableCreateFile holds the only real logic. It writes red, green and blue gamma files to
 * fixed temp paths and, in most branches, copies the generated table into the property's three
 * colour tables.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 主要是扫描板的配置数据集合
    /// 例如面板上的各种属性 ，GRB色序 ，RGB色序 
    /// 
    /// 这里是 ChipInterface.IScanBoardCfgDataItem 接口的主要实现类
    /// 提供组装所有的接口，来完成扫描板的所有功能配置
    /// </summary>
    public class ChipICN3100ScannerConfigData : ChipScannerConfigDataBase
    {
        /// <summary>
        /// 关于芯片类型的属性
        /// </summary>
        ChipType _chipType;
        public override ChipType ChipType { get { return _chipType; } }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipICN3100ScannerConfigData()
        {
            _chipType = new ChipType(ChipType.ENUM.ICN3100);
        }

        /// <summary>
        /// 把ScanBoardProperty 参数按条件截取
        /// </summary>
        /// <param name="scanProperty">需要截取配置的对象</param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // Overwrites any earlier DriverFucntion value with 0x0F, the same value that
            // ChipICN3100Info.DriverFunction reports.
            scanProperty.DriverFucntion = 0x0F;
        }

        /// <summary>
        /// 改成了这个
        /// </summary>
        /// <param name="isSmartMode"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] gammaTable = null;
            if (!isSmartMode)
            {
                bool MoreInformation, LowOverload, Linear;
                // The 0x1c starting value is replaced by the next call before it is used.
                byte currentGain = 0x1c;

                // Converts the user gamma into a logical value plus three flags. MoreInformation
                // picks the branch below, and LowOverload and Linear shape the generated curve.
                currentGain = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue,out MoreInformation, out LowOverload, out Linear);

                //注意 如果用 极速，标准模式则这个配置 不能用，而且模式会被屏蔽，这里不处理
                if ((MoreInformation && scanBoardProp.RedGammaTable != null) | isInCalibration)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
                else
                {
                    // The logical gamma is divided by 10, so 22 becomes 2.2, and combined with the
                    // gray depth and low-gray options. Each call returns a table, and only the
                    // last one, from the blue file, stays in gammaTable.
                    byte desGray = scanBoardProp.GrayDepth;
                    gammaTable = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, currentGain / 10f, desGray, 1, LowOverload, Linear, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    gammaTable = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE,  currentGain / 10f, desGray, 1, LowOverload, Linear, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    gammaTable = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, currentGain / 10f, desGray, 1, LowOverload, Linear, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    // The last generated table is copied into all three colour tables when they
                    // exist. Each colour table must be at least as long as the generated table.
                    if (scanBoardProp.RedGammaTable != null)
                    {
                        Array.Copy(gammaTable, scanBoardProp.RedGammaTable, gammaTable.Length);
                        Array.Copy(gammaTable, scanBoardProp.GreenGammaTable, gammaTable.Length);
                        Array.Copy(gammaTable, scanBoardProp.BlueGammaTable, gammaTable.Length);
                    }
                }
            }
            else
            {
                // Smart mode uses the raw GammaValue / 10 instead of the logical conversion. Each
                // call replaces gammaTable, so the table from the blue file is the one returned
                // and copied.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true, out gammaTable);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true, out gammaTable);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true, out gammaTable);

                // All three colour tables must already exist and be at least gammaTable.Length
                // long here, otherwise Array.Copy throws.
                Array.Copy(gammaTable, scanBoardProp.RedGammaTable, gammaTable.Length);
                Array.Copy(gammaTable, scanBoardProp.GreenGammaTable, gammaTable.Length);
                Array.Copy(gammaTable, scanBoardProp.BlueGammaTable, gammaTable.Length);
            }
            return gammaTable;
        }

        /// <summary>
        /// 获取新的OE表
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <param name="minOE"></param>
        /// <returns></returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // This chip produces no new OE table, so callers get null.
            return null;
        }

        /// <summary>
        /// 最低灰度拼接处理，生成新OE文件,oe表是指定的PWM亮度
        /// </summary>
        /// <param name="oefilename"></param>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            // Reports false and creates no OE file.
            return false;
        }

        /// <summary>
        /// 获取其他配置包数据
        /// </summary>
        /// <returns>芯片各自的额外休眠配置包</returns>
        public override List<ChipInterface.SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // This chip adds no extra write packages.
            return null;
        }

        /// <summary>
        /// 配置
        /// byte param                从寄存器中写回来的参数字段
        //*F0：RDATA_SEL[3:0]
        //0011：GCLK时钟的MASK回读数据
        //0110：下传同步信号回读数据
        //其余值：无效
        //*F1：RDATA_SEL[3:0]
        //0011：PIXELS_MASK_SEL时钟的MASK回读数据
        //0110：下传同步信号回读数据
        //其余值：无效 
        /// </summary>
        /// <param name="isSmartMode"></param>
        /// <param name="screenType"></param>
        /// <returns></returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Returns 3 (binary 0011) in smart mode and 0 otherwise; screenType does not affect
            // the result.
            byte reserval = 3;
            if (!isSmartMode)
            {
                reserval = 0x0;
            }

            return reserval;
        }

        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Returns the same object unchanged.
            return scanBoardProperty;
        }
    }
}
