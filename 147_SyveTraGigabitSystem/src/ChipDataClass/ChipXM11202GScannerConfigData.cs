/*
 * Supplies XM11202G-specific scanner configuration through MEF as a ChipScannerConfigDataBase. It
 * fixes the driver function and writes the three per-colour gamma temp files, copying generated
 * bytes into the board's colour tables. GetGammaTableCreateFile picks one of three paths. When a
 * corrected curve exists or calibration is running, the board's own tables are written. Otherwise,
 * outside smart mode, a curve is generated from the logical gamma, and smart mode builds one from
 * the raw gamma value. The remaining hooks give fixed answers: no OE table, no extra packages, and
 * the property returned as passed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipScannerConfigDataBase))]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "类与其它大部分类都有关系")]
    public class ChipXM11202GScannerConfigData : ChipScannerConfigDataBase
    {
        #region 属性

        /// <summary>
        /// Set once, in the constructor, to CHIP_XM11202G.
        /// </summary>
        private ChipType _chipType;
        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        #endregion

        #region 构造器

        /// <summary>
        /// 构造器
        /// </summary>
        public ChipXM11202GScannerConfigData()
        {
            _chipType = ChipType.CHIP_XM11202G;
        }

        #endregion

        #region 方法

        /// <summary>
        /// 扫描板属性中芯片差异性参数设定
        /// </summary>
        /// <param name="scanProperty">输出</param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // Writes the same value 15 that FillScanBdPropDefaultContent stores.
            scanProperty.DriverFucntion = 15;//同步PWM模式
        }

        /// <summary>
        /// 生成gamma表文件
        /// </summary>
        /// <param name="isSmartMode">是否智能系数模式</param>
        /// <param name="isInCalibration">系数校正中</param>
        /// <param name="filename">gamma表完整路径文件名称</param>
        /// <param name="scanBoardProp">当前扫描板属性</param>
        /// <returns>gamma文件内容</returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            // Stays null on the path that writes the board's own tables, so callers then receive
            // null.
            byte[] toblock = null;

            if (!isSmartMode)//数据组gamma模式
            {
                bool isCorrectU, isVirtualCorrectU, isScreenCorrectU;
                byte gammavalue = 28;
                // The 28 is overwritten at once; the logical gamma is later divided by 10, so 28
                // becomes a 2.8 curve.
                gammavalue = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isCorrectU, out isVirtualCorrectU, out isScreenCorrectU);

                // When a corrected curve with a red table exists, or calibration is running, the
                // stored per-colour tables are written as they are.
                if ((isCorrectU && scanBoardProp.RedGammaTable != null) || isInCalibration)//gamma曲线模式
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
                else
                {
                    // All three calls take the same arguments and each overwrites toblock; the
                    // last result is what is copied and returned.
                    toblock = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, gammavalue / 10.0f, scanBoardProp.GrayDepth,
                            1, isVirtualCorrectU, isScreenCorrectU, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    toblock = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, gammavalue / 10.0f, scanBoardProp.GrayDepth,
                            1, isVirtualCorrectU, isScreenCorrectU, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    toblock = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, gammavalue / 10.0f, scanBoardProp.GrayDepth,
                            1, isVirtualCorrectU, isScreenCorrectU, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);

                    // Array.Copy needs each color table to be at least toblock.Length long; a null
                    // table is skipped.
                    if (scanBoardProp.RedGammaTable != null)
                    {
                        Array.Copy(toblock, scanBoardProp.RedGammaTable, toblock.Length);
                    }
                    if (scanBoardProp.GreenGammaTable != null)
                    {
                        Array.Copy(toblock, scanBoardProp.GreenGammaTable, toblock.Length);
                    }
                    if (scanBoardProp.BlueGammaTable != null)
                    {
                        Array.Copy(toblock, scanBoardProp.BlueGammaTable, toblock.Length);
                    }
                }
            }
            else//智能模式
            {
                // Smart mode uses the raw GammaValue divided by 10. The three colour tables must
                // be non-null and at least toblock.Length long, or Array.Copy throws.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.GammaValue / 10.0f, true, out toblock);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GammaValue / 10.0f, true, out toblock);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.GammaValue / 10.0f, true, out toblock);
                Array.Copy(toblock, scanBoardProp.RedGammaTable, toblock.Length);
                Array.Copy(toblock, scanBoardProp.GreenGammaTable, toblock.Length);
                Array.Copy(toblock, scanBoardProp.BlueGammaTable, toblock.Length);
            }

            return toblock;
        }

        /// <summary>
        /// 获取新的OE表
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <param name="minOE"></param>
        /// <returns></returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // No OE table is produced for this chip; callers get null.
            return null;
        }

        /// <summary>
        /// 根据oe表生成文件
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <param name="oefilename"></param>
        /// <returns></returns>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            // No OE file is written; always reports false.
            return false;
        }
        /// <summary>
        /// 获取其他数据包
        /// </summary>
        /// <returns></returns>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // There are no extra write packages for this chip; returns null.
            return null;
        }

        /// <summary>
        /// 获取智能系数模式
        /// </summary>
        /// <param name="isSmartMode">是否智能系数模式</param>
        /// <param name="screenType">屏类型</param>
        /// <returns>智能系数模式，1：Gamma，0：非Gamma</returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Returns 1 in smart mode and 0 otherwise, whatever screenType is.
            byte smartmode = 1;
            if (!isSmartMode)
            {
                smartmode = 0;
            }
            return smartmode;
        }

        /// <summary>
        /// 刷新扩展属性
        /// </summary>
        /// <param name="scanBoardProperty"></param>
        /// <returns></returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Returns the same instance unchanged.
            return scanBoardProperty;
        }

        #endregion
    }
}
