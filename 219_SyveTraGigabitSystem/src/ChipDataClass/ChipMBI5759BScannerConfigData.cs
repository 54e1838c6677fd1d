/*
 * Supplies MBI5759B-specific hooks for the scanner configuration base: the chip type, a fixed
 * driver function code, gamma table generation and a smart-mode flag. GetGammaTableCreateFile
 * writes three temporary gamma files. It takes them either from tables already held in the
 * ScanBoardProperty or from a generated curve, which it then copies back into the property's red,
 * green and blue tables. The OE table and extra write-packet hooks return null or false, and
 * UpDataExtendParam hands the property back unchanged.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Files;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipMBI5759BScannerConfigData : ChipScannerConfigDataBase
    {
        /// <summary>
        /// 芯片类型
        /// The chip type
        /// </summary>
        private ChipType _chipType;

        #region 构造函数
        /// <summary>
        /// Fixes the reported chip type to MBI5759B at construction.
        /// </summary>
        public ChipMBI5759BScannerConfigData()
        {            
            _chipType = ChipType.MBI5759B;            
        }
        #endregion

        #region ChipScannerConfigDataBase 成员 ; ChipScannerConfigDataBase Members

        /// <summary>
        /// 屏参下发扩展参数设置
        /// Screen issued extended parameters
        /// </summary>
        /// <param name="scanProperty"></param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            //芯片驱动方式
            scanProperty.DriverFucntion = 35;
        } 

        public override ChipType ChipType
        {
            get
            {
                return _chipType;
            }
        }

        /// <summary>
        /// 按照芯片通道色深、芯片型号、设定Gamma值生成新的Gamma表
        /// Generated according to the channel color depth, the new Gamma table chip model, set the Gamma value
        /// </summary>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            byte[] ret = null;

            // Outside smart mode, the stored gamma value first goes through
            // RealGammaToLogicalGamma. Its out flags decide between reusing stored tables and
            // generating a curve.
            if (!isSmartMode)
            {
                bool hasGrayScaleToRealScale;
                bool noBuDing;
                bool dontfit;
                byte gammaValue = 28;
                gammaValue = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out hasGrayScaleToRealScale, out noBuDing, out dontfit);

                // Stored tables are written when the conversion reports a gray-to-real scale and a
                // red table exists, or whenever calibration is running. In that case ret stays
                // null and the property tables are left as they are.
                if ((hasGrayScaleToRealScale == true 
                    && scanBoardProp.RedGammaTable != null) || isInCalibration)
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
                else
                {
                    // The gamma value is the logical value divided by ten, so 28 gives 2.8. The
                    // three calls use identical arguments, so ret ends up holding the table from
                    // the blue write.
                    ret = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, (double)(gammaValue / 10f),
                        scanBoardProp.GrayDepth, 1.0d, noBuDing, dontfit, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);

                    ret = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, (double)(gammaValue / 10f),
                        scanBoardProp.GrayDepth, 1.0d, noBuDing, dontfit, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);

                    ret = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, (double)(gammaValue / 10f),
                        scanBoardProp.GrayDepth, 1.0d, noBuDing, dontfit, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);

                    // Red is copied only when its table exists; green and blue are copied without
                    // a check. Each destination must hold at least ret.Length bytes, or Array.Copy
                    // throws.
                    if (scanBoardProp.RedGammaTable != null)
                    {
                        Array.Copy(ret, scanBoardProp.RedGammaTable, ret.Length);
                    }
                    Array.Copy(ret, scanBoardProp.GreenGammaTable, ret.Length);
                    Array.Copy(ret, scanBoardProp.BlueGammaTable, ret.Length);
                }
            }
            else//if isSmartMode
            {
                // Smart mode skips the conversion and divides the raw GammaValue by ten. Again ret
                // holds the last table written, and that table is copied into all three colors.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, (double)(scanBoardProp.GammaValue / 10f), true, out ret);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, (double)(scanBoardProp.GammaValue / 10f), true, out ret);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, (double)(scanBoardProp.GammaValue / 10f), true, out ret);
                Array.Copy(ret, scanBoardProp.RedGammaTable, ret.Length);
                Array.Copy(ret, scanBoardProp.GreenGammaTable, ret.Length);
                Array.Copy(ret, scanBoardProp.BlueGammaTable, ret.Length);
            }
            // Null when stored tables were written; otherwise the generated table.
            return ret;
        }
        /// <summary>
        /// 获取新OE表文件
        /// Acquire new OE table file
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <param name="minOE"></param>
        /// <returns></returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // This chip has no new OE table, so callers get null.
            return null;
        }
        /// <summary>
        /// OE档位存储OE.dat
        /// OE gear store OE.dat
        /// </summary>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            // Nothing is written, and the result is always false.
            return false;
        }
        /// <summary>
        /// 获取第二扫描周期读PA(PWM)值的发送数据包
        /// Obtain second scan cycle the value of the data packet transmission PA (PWM)
        /// </summary>
        /// <returns></returns>
        public override List<ChipInterface.SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // No extra write packages; the result is always null.
            return null;
        }
        /// <summary>
        /// 智能恒流模式
        /// Smart constant current mode
        /// </summary>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // 2 turns smart constant current on and 0 turns it off; only isSmartMode affects the
            // result.
            byte ret = 2;//Smart constant current mode is on;mainfield brightEff 600%
            if (!isSmartMode)
            {
                ret = 0;
            }
            return ret;
        }

        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Returns the same instance without changes.
            return scanBoardProperty;
        }
        #endregion
    }
}
