/*
 * Exported through MEF as a ChipScannerConfigDataBase, this class turns UCS5603 scan-board
 * settings into data for generated packages. Its main work is in GetGammaTableCreateFile, which
 * writes red, green and blue gamma tables to temporary files and, when it rebuilds them, copies
 * the result back into the board's tables. GetSmartMode maps the smart-mode flag to a driver
 * option byte. The OE-table, extra-package and extend-parameter methods return null, false or
 * their input unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary> 
    /// 描述: 屏参名称与生成屏参包格式转换规则
    /// </summary>
    [Export(typeof(Common.ChipScannerConfigDataBase))]
    public class ChipUCS5603ScannerConfigData : Common.ChipScannerConfigDataBase
    {
        // ---------------------成员变量---------------------------------

        /// <summary> 
        /// 描述：当前芯片类型
        /// </summary> 
        private ChipType _chipType;
        /// <summary> 
        /// 描述:当前芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                return _chipType;
            }
        }

        // ---------------------成员函数---------------------------------
        /// <summary> 
        /// 描述: 默认构造函数          
        /// </summary>
        public ChipUCS5603ScannerConfigData()
        {
            // The chip type is fixed at construction, and the ChipType getter returns it.
            _chipType = ChipType.UCS5603;    
        }

        /// <summary> 
        /// 描述: 芯片扫描板属性转换              
        /// </summary>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // Only DriverFucntion is changed here. It gets 0x0f, the same value the auto-set
            // defaults write.
            scanProperty.DriverFucntion = 0x0f;
        }

        /// <summary>
        /// 描述: 获取gamma表可创建的文件
        /// </summary>
        /// <param name="isSmartMode">智能模式</param>
        /// <param name="isInCalibration">是否校正中</param>
        /// <param name="filename">文件名</param>
        /// <param name="scanBoardProp">扫描板属性</param>
        /// <returns>gamma表</returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string  filename,ScanBoardProperty scanBoardProp)
        {
            byte[] gammaValue = null;
            if (!isSmartMode)
            {
                bool enableLowGrayInter;
                bool halfInterMode;
                bool sameStatus;

                byte gammaV = 28;                                              
                // The real gamma is converted to a logical gamma. The out flags choose low-gray
                // interpolation and the options passed to the table writer below.
                gammaV = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out enableLowGrayInter, out halfInterMode, out sameStatus);
                // The board's own tables are written as they are when low-gray interpolation is on
                // and a red table exists, or during calibration. In that case gammaValue stays
                // null and null is returned.
                if ((enableLowGrayInter && null != scanBoardProp.RedGammaTable) || isInCalibration)  
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
                else
                {
                    //重计算一次Gamma表
                    byte grayDepth = scanBoardProp.GrayDepth;
                    // Each colour file is regenerated from gammaV / 10 (28 gives 2.8). The last
                    // result is copied into all three tables, so they end identical.
                    gammaValue = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE,  gammaV / 10f, grayDepth, 1, halfInterMode, sameStatus, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    gammaValue = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE,  gammaV / 10f, grayDepth, 1, halfInterMode, sameStatus, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    gammaValue = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE,  gammaV / 10f, grayDepth, 1, halfInterMode, sameStatus, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    // Array.Copy needs each board table to be non-null and at least as long as
                    // gammaValue.
                    Array.Copy(gammaValue, scanBoardProp.RedGammaTable, gammaValue.Length);
                    Array.Copy(gammaValue, scanBoardProp.GreenGammaTable, gammaValue.Length);
                    Array.Copy(gammaValue, scanBoardProp.BlueGammaTable, gammaValue.Length);
                }
            }
            else
            {
                // Smart mode builds the tables straight from GammaValue / 10, without the logical
                // conversion or its flags.
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE,  scanBoardProp.GammaValue / 10f, true, out gammaValue);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true, out gammaValue);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE,  scanBoardProp.GammaValue / 10f, true, out gammaValue);
                Array.Copy(gammaValue, scanBoardProp.RedGammaTable, gammaValue.Length);
                Array.Copy(gammaValue, scanBoardProp.GreenGammaTable, gammaValue.Length);
                Array.Copy(gammaValue, scanBoardProp.BlueGammaTable, gammaValue.Length);
            }
            // The return value is the last generated table, or null on the branch that writes the
            // existing tables.
            return gammaValue;
        }

        /// <summary>
        /// 描述: 得到新的oe表               
        /// </summary>
        /// <返回值>
        /// oe表  
        /// </返回值>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // No OE table is produced for this chip; minOE is not used.
            return null;
        }

        /// <summary>
        /// 描述: 创建oe表                    
        /// </summary>
        /// <返回值>
        /// 是否创建成功
        /// </返回值>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            // This always reports that no OE file was created.
            return false;
        }

        /// <summary>
        /// 获取板卡其余写包
        /// </summary>
        /// <returns>板卡其余写包列表</returns>
        public override List<ChipDataClass.ChipInterface.SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            // No extra write packages are returned.
            return null;
        }

        /// <summary>
        /// 描述: 切换为智能机箱模式
        /// </summary>              
        /// <param name="isSmartMode">是否智能机箱模式</param>
        /// <param name="screenType">屏体驱动芯片类型</param>
        /// <returns>驱动选项</returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Smart mode gives option 3 and any other mode gives 0; screenType does not affect the
            // result.
            byte driverOption = 3;
            if (!isSmartMode)
            {
                driverOption = 0;
            }

            return driverOption;
        }

        /// <summary>
        /// 描述: 补充处理加载系统数据
        /// </summary>         
        /// <param name="scanBoardProperty">当前扫描板属性</param>
        /// <returns>扫描板属性</returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // The board property is returned unchanged.
            return scanBoardProperty;
        }
    }
}
