/*
 * Supplies DM413-specific scanner configuration: the driver function code, the smart-mode byte
 * and, above all, the gamma tables. GetGammaTableCreateFile writes one gamma file per colour to
 * fixed paths from ConstValue. When it computes a table, it also copies that table into the red,
 * green and blue tables of the given ScanBoardProperty. In non-smart mode it either re-writes the
 * tables already held by the property or generates a new curve from the converted gamma value. In
 * smart mode it generates the curve from the raw gamma value.
 */
using System;
using System.ComponentModel.Composition;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.HardwareFiles;
using System.Windows.Forms;
using Nova.Windows.Forms;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported through MEF as a ChipScannerConfigDataBase so a composition container can pick it
    /// up.
    /// </summary>
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipDM413ScannerConfigData : ChipScannerConfigDataBase
    {
        /// <summary>
        /// 芯片类型
        /// </summary>
        ChipType _chipType;
        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipDM413ScannerConfigData()
        {
            _chipType = ChipType.DM413;
        }
        
        /// <summary>
        /// 针对不同类型芯片的模组属性配置
        /// </summary>
        /// <param name="scanProperty"></param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // Every DM413 module gets the same driver function value; no other property is
            // changed.
            scanProperty.DriverFucntion = 3;
        }

        /// <summary>
        /// 生成gamma文件
        /// </summary>
        /// <param name="isSmartMode">是否是smart模式</param>
        /// <param name="isInCalibration">传入True,表示setting的gamm页面还是调用BPCC 校正的</param>
        /// <param name="filename">文件存放的名字</param>
        /// <param name="scanBoardProp">模组属性</param>
        /// <returns></returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename,
                                                       ScanBoardProperty scanBoardProp)
        {
            byte[] bytes = null;
            // bytes stays null unless a table is generated, so the existing-table branch below
            // returns null.
            if (!isSmartMode)
            {
                byte GammaValue = 28;

                //2.2.6.3 Setting界面Gamma表的计算处理逻辑如下：
                bool GammaType, IsApproachGamma, IsGammaCorrect;
                // The initial 28 is always replaced by this conversion; its out flags choose the
                // branch and shape the generated curve.
                GammaValue = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out GammaType,
                                                                     out IsApproachGamma, out IsGammaCorrect);

                bool isInGammaCalibration = GammaType;
                // && binds tighter than ||, so existing tables are written whenever
                // isInCalibration is true, or when GammaType is set and a red table exists.
                if (isInGammaCalibration && scanBoardProp.RedGammaTable != null ||
                    isInCalibration)
                {
                    //图像校正不进行校正
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
                else
                {
                    // All three colours are generated with identical arguments, so each call
                    // yields the same table; the value is divided by ten, so 22 becomes a gamma of
                    // 2.2.
                    byte grayDepth = scanBoardProp.GrayDepth;
                    //写红色Gamma表
                    bytes = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, GammaValue / 10f, grayDepth, 1.0,
                                                        IsApproachGamma, IsGammaCorrect,
                                                        scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);

                    //写绿色Gamma表
                    bytes = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, GammaValue / 10f, grayDepth, 1.0,
                                                   IsApproachGamma, IsGammaCorrect,
                                                   scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);

                    //写蓝色Gamma表
                    bytes = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, GammaValue / 10f, grayDepth, 1.0,
                                                   IsApproachGamma, IsGammaCorrect,
                                                   scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);

                    //更新模组的Gamma表属性
                    Array.Copy(bytes, scanBoardProp.RedGammaTable, bytes.Length);
                    // Only the last generated table is kept in bytes and copied into each colour;
                    // each destination table must already exist and be at least as long as bytes,
                    // or Array.Copy throws.
                    Array.Copy(bytes, scanBoardProp.GreenGammaTable, bytes.Length);
                    Array.Copy(bytes, scanBoardProp.BlueGammaTable, bytes.Length);
                }
            }
            else
            {
                //写红色Gamma表
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true, out bytes);

                //写绿色Gamma表
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GammaValue / 10f,
                                                 true, out bytes);

                //写蓝色Gamma表
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true,
                                                 out bytes);

                //更新模组的Gamma表属性
                Array.Copy(bytes, scanBoardProp.RedGammaTable, bytes.Length);
                // This branch uses scanBoardProp.GammaValue / 10f directly, with no conversion;
                // the table from the last call fills all three colour tables under the same null
                // and length rules as above.
                Array.Copy(bytes, scanBoardProp.GreenGammaTable, bytes.Length);
                Array.Copy(bytes, scanBoardProp.BlueGammaTable, bytes.Length);
            }
            // Returns the generated table, or null when existing tables were only re-written to
            // file.
            return bytes;
        }
        
        /// <summary>
        /// 设置OE表
        /// </summary>
        /// <param name="scanBoardProp">模组属性</param>
        /// <param name="minOE">最小oe</param>
        /// <returns></returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }

        /// <summary>
        /// 设置OE表
        /// </summary>
        /// <param name="oefilename">oe文件名称</param>
        /// <param name="scanBoardProp">模组属性</param>
        /// <returns></returns>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

        /// <summary>
        /// 去获取第一组寄存器的物理地址
        /// </summary>
        /// <returns></returns>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }
        
        /// <summary>
        /// 获取SMART模式值
        /// </summary>
        /// <param name="isSmartMode">是否为smart模式</param>
        /// <param name="screenType">屏类型</param>
        /// <returns></returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // 3 for smart mode and 0 otherwise; screenType does not affect the result.
            byte smartMode = 3;

            if (!isSmartMode)
            {
                smartMode = 0;  
            }

            return smartMode;
        }

        /// <summary>
        /// 针对不同类型芯片的模组属性配置
        /// </summary>
        /// <param name="scanBoardProperty">模组属性</param>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Returns the same instance unchanged; no DM413-specific parameters are applied.
            return scanBoardProperty;
        }
    }
}
