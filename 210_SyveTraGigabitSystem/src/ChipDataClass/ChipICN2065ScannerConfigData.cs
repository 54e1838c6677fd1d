/*
 * Supplies the ICN2065-specific parts of scan-board setup and is exported through MEF as a
 * ChipScannerConfigDataBase. After the base setup it sets the driver feature mask. It copies the
 * module's scan type into the ICN2065 chip property and, as a byte, into the auto refresh-rate
 * parameters' ScanCount. It builds gamma tables, copies them into the red, green and blue tables
 * of the scan-board property and writes each to a temporary gamma file. The OE-table and
 * extra-package members return null or false. GetSmartMode maps the smart-mode flag to an
 * HDEnableMode byte.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Runtime.InteropServices;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// class  ChipICN2065ScannerConfigData
    /// </summary>
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipICN2065ScannerConfigData : ChipScannerConfigDataBase
    {
        #region 变量定义
        /// <summary>
        /// chip type
        /// </summary>
        private ChipType _chipType;
        #endregion

        #region 属性

        /// <summary>
        /// 获取芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipICN2065ScannerConfigData()
        {
            _chipType = ChipType.ICN2065;
        }

        #endregion

        /// <summary>
        /// 构造扫描板属性的额外配置项
        /// </summary>
        /// <param name="scanProperty"></param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // The base runs first, so the values set below are the ones that stay.
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            if (scanProperty != null)
            {
                // This assignment replaces any earlier value with exactly the open/short and
                // one-line detection bits.
                scanProperty.DriverFucntion = (byte)(LEDDriverFunctionMask.SUPPORT_OPEN_SHORT_DETECT | LEDDriverFunctionMask.SUPPORT_ONE_LINE_DETECT);
            }
            // The scan type is copied only when the chip property really is an ICN2065 property.
            // Other chip property types are left alone.
            if (scanProperty.ChipPropey != null && scanProperty.ChipPropey is ChipICN2065RGBVExtendProperty)
            {
                (scanProperty.ChipPropey as ChipICN2065RGBVExtendProperty).ScanType = scanProperty.StandardLedModuleProp.ScanType;
            }

            // This ScanCount is the value that GetAutoAdjustParamBytes writes into byte 5 of every
            // block.
            if (scanProperty.ChipAutoAdjustRefreshRateParam != null && scanProperty.ChipAutoAdjustRefreshRateParam is ChipICN2065AutoRefreshRataParam)
            {
                (scanProperty.ChipAutoAdjustRefreshRateParam as ChipICN2065AutoRefreshRataParam).ScanCount = (byte)scanProperty.StandardLedModuleProp.ScanType;
            }
        }

        /// <summary>
        /// 外部扫描板属性类特定属性更新
        /// </summary>
        /// <param name="scanBoardProperty"></param>
        /// <return>ScanBoardProperty</return>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // The object passed in is changed in place, and the same instance is returned.
            if (scanBoardProperty.ChipPropey != null && scanBoardProperty.ChipPropey is ChipICN2065RGBVExtendProperty)
            {
                ChipICN2065RGBVExtendProperty chip = scanBoardProperty.ChipPropey as ChipICN2065RGBVExtendProperty;
                chip.ScanType = scanBoardProperty.StandardLedModuleProp.ScanType;
            }
            return scanBoardProperty;
        }

        /// <summary>
        /// 获取Gamma表-写入/创建bin文件格式
        /// </summary>
        /// <returns>需要写入数据</returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] bt = null;
            //ICN传文件gamma表，因为传寄存器写入太慢，已经放入协议数据数组->扫描板属性中
            scanBoardProp.isSupportMulticolorGamma = true;
            // A generated table is used only for standard gamma values. For 1.0 or a non-standard
            // gamma, the red, green and blue tables already in scanBoardProp are written to the
            // files unchanged.
            if (scanBoardProp.GammaValue != (byte)GammaValue.GammaIsOne && //Gamma是1.0
                scanBoardProp.GammaValue != (byte)GammaValue.GammaIsOtherValue) //Gamma是非标准,传递到scanBoardProp.RedGammaTable内
            {
                int[] GammaArray;
                // hDEnable is fixed to HDType2Config1 here.
                if (GenerateGammaTable(scanBoardProp, HDEnableMode.HDType2Config1, false, out GammaArray, 0))
                {
                    bt = GammaTableInfo.GetGammaTableValue(GammaArray);
                }
                // One generated table is copied into all three colour tables, so red, green and
                // blue end up identical.
                Array.Copy(bt, scanBoardProp.RedGammaTable, bt.Length);
                Array.Copy(bt, scanBoardProp.GreenGammaTable, bt.Length);
                Array.Copy(bt, scanBoardProp.BlueGammaTable, bt.Length);
            }

            // All three files are written on every call, whichever branch ran above.
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
            GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);

            // bt is null unless a table was generated above, so callers can get null even though
            // the files were written.
            return bt;
        }

        /// <summary>
        /// 构造OE表
        /// </summary>
        /// <returns>需要写入数据</returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;//oetable已删除
        }

        /// <summary>
        /// OE表-写入/创建bin文件格式
        /// </summary>
        /// <param name="oefilename">文件名</param>
        /// <returns>是否成功</returns>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        #region 获取智能模式设置值
        /// <summary>
        /// 获取智能配置模式数值
        /// </summary>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // The screenType argument does not affect the result.
            if (isSmartMode)
            {
                return (byte)HDEnableMode.HDType4Config1; //传入ICS寄存器的序列值与界面值、文档的信息不一样，内部转会
            }
            else
            {
                return (byte)HDEnableMode.Disabled; //关闭半帧模式
            }
        }
        #endregion

        /// <summary>
        /// GenerateGammaTable
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <param name="hDEnable"></param>
        /// <param name="isOpen22Bit"></param>
        /// <param name="gammaArray"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public override bool GenerateGammaTable(ScanBoardProperty scanBoardProp, HDEnableMode hDEnable, bool isOpen22Bit, out int[] gammaArray, object token)
        {
            // isOpen22Bit and token are ignored. The call forwards hDEnable but always passes
            // UInt16.MaxValue, false and 0 to the six-argument overload.
            return GenerateGammaTable(scanBoardProp, UInt16.MaxValue, hDEnable, false, out gammaArray, 0);
        }

        private int GetnWidthTotalFromSubField(int subFiled)
        {
            // With more than one subfield the width is 1024 divided by the count using integer
            // division, for example 4 gives 256 and 3 gives 341. A count of 1, 0 or a negative
            // number gives 1020.
            if (subFiled > 1)
            {
                return (ushort)(1024 / subFiled);
            }
            return 1020;
        }

        #region 导入C++ Gamma算法库
        /// <summary>
        /// 生成新的Gamma表（兼容ICND2037-256级和1024级Gamma表，自动配置成合适转换表模式。）
        /// </summary>
        /// <param name="GammaOutput">[out]输出动态数组（256级Gamma时输出[256]，1024级是输出[1024]）</param>
        /// <param name="nIputBitWidth">[in]输入原始位宽（8-16Bit）</param>
        /// <param name="nGroupNumber">[in]M4G6数值</param>
        /// <param name="nWidthTotal">[in]子场历史模式不同时，值不同。子场宽度（WIDTH = 1024/SubField）亮度总宽度，详见ICN2037手册,SubField = 1时nWidthTotal = 1020,因为当使能子场调制时最大为1020，使能子场调制后占用灰度，最大为256</param>
        /// <param name="bIs18Bit">[in]8bit输入是否时OET映射成18bit</param>
        /// <param name="dbExponent">[in]曲线指定</param>
        /// <returns>Gamma表生成状态（0：生成失败；1：生成成功）</returns>
        [DllImport("IcnGamma.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        unsafe private static extern int GammaV2_Variable_BitWidth_Exponent(int* GammaOutput, int nIputBitWidth, int nGroupNumber, int nWidthTotal, bool bIs18Bit, double dbExponent);

        #endregion

    }
}
