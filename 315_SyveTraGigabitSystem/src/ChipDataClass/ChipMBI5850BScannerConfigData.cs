/*
 * Configuration factory for MBI5850B scan boards, exported through MEF as a
 * ChipScannerConfigDataBase. It reports the chip type set in the constructor and library version
 * 0, and sets driver function 15 after the base class configures a scan board property. Outside
 * smart mode it either writes the board's stored red, green and blue gamma tables or generates one
 * table from the logical gamma and copies it into all three. In smart mode it generates the table
 * from GammaValue instead. The OE methods and GetOtherSendWriteDataPackages offer nothing, and
 * UpDataExtendParam returns its argument unchanged.
 */
using System;

using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 扫描板MBI5850B芯片的扫描板控制器配置文件工厂
    /// </summary>
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipMBI5850BScannerConfigData : ChipScannerConfigDataBase
    {
        /// <summary>
        /// 芯片类型
        /// </summary>
        private ChipType _chipType;

        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        public ChipMBI5850BScannerConfigData()
        {
            this._chipType = ChipType.Chip_MBI5850B;
        }

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            //调用父类的处理扩展部分
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            // This check comes after the base call, which takes the property by reference and can
            // change which object it refers to.
            if (scanProperty != null)
            {
                //设置芯片默认配置参数数驱动模式
                scanProperty.DriverFucntion = 15;
            }
        }


        /// <summary>
        /// 生成gamma文件
        /// </summary>
        /// <param name="isSmartMode">是否是智能模式</param>
        /// <param name="isInCalibration">是否在校正中</param>
        /// <param name="filename">伽玛表文件名，或者路径文件名可能在函数返回前删除</param>
        /// <param name="scanBoardProp">控制器属性</param>
        /// <returns>生成的文件内容</returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode,
                                                                bool isInCalibration,
                                                                string filename,
                                                                ScanBoardProperty scanBoardProp)
        {
            byte[] byRet = null;
            if (!isSmartMode)
            {
                bool tempR;//是否翻转的返回值，无意义
                bool tempG;//是否翻转的返回值，无意义
                bool tempB;
                // Converts the stored gamma to a logical value and three flags. The red flag picks
                // the branch below, and the green and blue flags are passed to table generation.
                byte tempGamma = GigabitSystem.Common.CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out tempR, out tempG, out tempB);

                // && binds tighter than ||, so the stored tables are written when calibrating, or
                // when the red flag is set and a red table exists. This branch leaves byRet null,
                // so the method returns null.
                if ((tempR 
                    ) && scanBoardProp.RedGammaTable != null
                    || isInCalibration)
                {
                    //如果是在校正中或者是Gamma校正中则直接传校正数据生成
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
                else
                {
                    //否则先生成Gamma值，然后传入
                    byRet = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, (double)(tempGamma / 10f), scanBoardProp.GrayDepth, 1.0, tempG, tempB, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    byRet = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, (double)(tempGamma / 10f), scanBoardProp.GrayDepth, 1.0, tempG, tempB, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    byRet = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, (double)(tempGamma / 10f), scanBoardProp.GrayDepth, 1.0, tempG, tempB, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);

                    //再将gamma值返回出来
                    if (scanBoardProp.RedGammaTable == null)
                    {
                        // Only missing tables are allocated here. An existing table shorter than
                        // the generated one makes Array.Copy throw.
                        scanBoardProp.RedGammaTable = new byte[byRet.Length];
                    }
                    if (scanBoardProp.GreenGammaTable == null)
                    {
                        scanBoardProp.GreenGammaTable = new byte[byRet.Length];
                    }
                    if (scanBoardProp.BlueGammaTable == null)
                    {
                        scanBoardProp.BlueGammaTable = new byte[byRet.Length];
                    }
                    System.Array.Copy(byRet, scanBoardProp.RedGammaTable, byRet.Length);
                    System.Array.Copy(byRet, scanBoardProp.GreenGammaTable, byRet.Length);
                    System.Array.Copy(byRet, scanBoardProp.BlueGammaTable, byRet.Length);
                }
            }
            else
            {
                // Smart mode uses GammaValue in tenths and copies into the existing tables. Those
                // tables must be non-null and at least as long as the generated one.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, (double)(scanBoardProp.GammaValue / 10f), true, out byRet);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, (double)(scanBoardProp.GammaValue / 10f), true, out byRet);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, (double)(scanBoardProp.GammaValue / 10f), true, out byRet);
                System.Array.Copy(byRet, scanBoardProp.RedGammaTable, byRet.Length);
                System.Array.Copy(byRet, scanBoardProp.GreenGammaTable, byRet.Length);
                System.Array.Copy(byRet, scanBoardProp.BlueGammaTable, byRet.Length);
            }
            return byRet;
        }


        /// <summary>
        /// 生成新的OE表
        /// </summary>
        /// <param name="scanBoardProp">控制器属性</param>
        /// <param name="minOE">最小亮度</param>
        /// <returns>如果不需要，则返回null</returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }

        /// <summary>
        /// 生成oe文件
        /// </summary>
        /// <param name="oefilename">文件名,可能在函数返回前删除</param>
        /// <param name="scanBoardProp">控制器属性</param>
        /// <returns>生成的文件内容</returns>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            //OE管脚不支持此功能
            return false;
        }

        public override List<ChipInterface.SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        /// <summary>
        /// 获取扫描板智能模式参数
        /// </summary>
        /// <param name="isSmartMode">是否启动智能模式</param>
        /// <param name="screenType">屏体类型</param>
        /// <returns>扫描板智能模式参数</returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // The result depends only on isSmartMode: 0x01 when on and 0x00 when off.
            byte temp = 0x01;
            if (!isSmartMode)
            {
                temp = 0x00;
            }
            return temp;
        }
        /// <summary>
        /// 更新芯片扩展属性参数
        /// </summary>
        /// <param name="scanBoardProperty">扫描板属性</param>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            return scanBoardProperty;
        }
    }

}
