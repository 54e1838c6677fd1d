/*
 * Supplies LD1074 board configuration: chip type code 282, a driver function set after the base
 * configuration, gamma tables for the three colours and a smart-mode byte. Gamma tables are either
 * generated and copied into all three colours or kept as they are, then written to the temporary
 * gamma files. The OE members return null or false, and UpDataExtendParam hands the board back
 * unchanged, so this chip adds no OE table or extra send packages.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipLD1074ScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;

        #region Data Members

        public override ChipType ChipType
        {
            get { return _chipType; }
        }
        /// <summary>
        /// 芯片库版本号
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }
        #endregion

        #region Methods

        public ChipLD1074ScannerConfigData()
        {
            // Uses the same type code as the other LD1074 classes.
            _chipType = new ChipType(282);
        }

        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Returns the same instance with no change.
            return scanBoardProperty;
        }

        /// <summary>
        /// 修改驱动芯片属性
        /// </summary>
        /// <param name="scanProperty"></param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // The base configuration runs first, so the driver function set next is the one that
            // remains. A null property is skipped.
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            if (scanProperty != null)
            {
                scanProperty.DriverFucntion = ConstValue.DRIVER_FUNC_CM;
            }
        }

        /// <summary>
        /// 生成一个伽玛表文件
        /// </summary>
        /// <param name="isSmartMode">智能模式，true:打开，false:关闭</param>
        /// <param name="isInCalibration">是否处于校正状态，true：处于校正， flase:非校正态</param>
        /// <param name="filename">文件路径</param>
        /// <returns>伽玛表信息</returns>
        /// <remarks>采用统一算法</remarks>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            // Stays null unless a table is generated, and is what the method returns.
            byte[] value = null;
            int[] gammaTable;
            int[] standardGammaResult;
            //判定当前是否为标准模式
            if (isSmartMode == false)
            {
                // logical gamma table from ini file
                if (scanBoardProp.GammaValue != 255 && scanBoardProp.GammaValue != 254)
                {
                    ////用户调整gamma
                    ////以100为标准，获得标准的其他Gamma值计算结果
                    if (GenerateGammaTable(scanBoardProp, HDEnableMode.GammaEnableDataEnable, out standardGammaResult))
                    {
                        value = GammaTableInfo.GetGammaTableValue(standardGammaResult);
                        Array.Copy(value, scanBoardProp.RedGammaTable, value.Length);
                        Array.Copy(value, scanBoardProp.GreenGammaTable, value.Length);
                        Array.Copy(value, scanBoardProp.BlueGammaTable, value.Length);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                    }
                }
                else
                {
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
            }
            else
            {
                // Smart mode always regenerates. The same converted table is copied into red,
                // green and blue, so all three colours get identical curves, and the files go to
                // the ConstValue temporary paths.
                if (GenerateGammaTable(scanBoardProp, HDEnableMode.GammaEnableDataEnable, out gammaTable))
                {
                    value = GammaTableInfo.GetGammaTableValue(gammaTable);
                }

                Array.Copy(value, scanBoardProp.RedGammaTable, value.Length);
                Array.Copy(value, scanBoardProp.GreenGammaTable, value.Length);
                Array.Copy(value, scanBoardProp.BlueGammaTable, value.Length);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
            }

            return value;
        }

        /// <summary>
        /// 修改只读寄存器中的OE值
        /// </summary>
        /// <param name="scanBoardProp">扫描卡属性</param>
        /// <param name="minOE"></param>
        /// <returns>修改后的只读寄存器数据信息</returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // This chip has no OE data: this returns null, GetOETableCreateFile returns false and
            // GetOtherSendWriteDataPackages returns null.
            return null;
        }
        /// <summary>
        /// 生成OE文件
        /// </summary>
        /// <param name="oefilename">OE文件路径</param>
        /// <param name="scanBoardProp">扫描卡属性</param>
        /// <returns>是否成功</returns>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }
        /// <summary>
        /// 获得加入OE自校正是数据帧
        /// </summary>
        /// <returns></returns>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Returns 1 when smart mode is on and 0 otherwise; screenType does not change the
            // result.
            byte intelligentMode = 1;
            if (isSmartMode == false)
            {
                intelligentMode = 0;
            }
            return intelligentMode;
        }

        #endregion
    }
}
