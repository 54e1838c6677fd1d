/*
 * Supplies chip-specific scanner settings for the MY9758RGBV, exported through MEF as a
 * ChipScannerConfigDataBase. Most of its work is in GetGammaTableCreateFile, which writes
 * temporary red, green and blue gamma files and stores the resulting table back into the scan
 * board property. OE tables and extra write packages are not produced. The remaining overrides
 * return fixed values or pass their input through.
 */
#region 命名空间

using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
#endregion


#region 输出辅助类

namespace ChipMY9758.MY9758.显示屏参数发送
{
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipMY9758ScannerConfigData : ChipScannerConfigDataBase
    {
        /// <summary>
        /// Set to MY9758RGBV both here and in the constructor; the ChipType property only reads it.
        /// </summary>
        private ChipType _chipType = ChipType.MY9758RGBV;

        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        public ChipMY9758ScannerConfigData()
        {
            _chipType = ChipType.MY9758RGBV;
        }

        /// <summary>
        /// 扫描板属性ext配置
        /// </summary>
        /// <returns></returns>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // Always sets the driver function byte to 0x0F, whatever it held before.
            scanProperty.DriverFucntion = 0x0F;
        }

        /// <summary>
        /// 伽玛表生成文件(伽马曲线插值计算方式修改)
        /// </summary>
        /// <param name="isSmartMode">true智能配置，设置为1;false自定义设置为0;默认为智能</param>
        /// <param name="isInCalibration">true:在偏色校正中，直接使用现有的伽玛表</param>
        /// <returns>GammaTable</returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
        {
            // Stays null on the path that writes existing tables, so that path returns null.
            byte[] buffer = null;
            if (!isSmartMode)//自定义模式 
            {
                bool isRealScale;
                bool isCurve;
                bool isUsedComputationZ;
                byte grayTable = 28;

                // Overwrites the starting value of 28. The flags it returns decide between reusing
                // the existing tables and generating new ones.
                grayTable = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out isRealScale, out isCurve, out isUsedComputationZ);

                //是否需要直接使用读取的GammaTable的值and在偏色校正中
                if ((isRealScale && scanBoardProp.RedGammaTable != null) || isInCalibration)
                {
                    // Writes the existing per-colour tables unchanged, each to its own file;
                    // buffer is not set on this path.
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
                }
                else
                {
                    int[] intArray = null;
                    // Tries chip-specific generation first. On success, one table is written to
                    // all three colour files.
                    if (GenerateGammaTable(scanBoardProp, HDEnableMode.MY9758Enable, out intArray))
                    {
                        buffer = GammaFileCreator.GammaInts2Bytes(intArray);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, buffer, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, buffer, true);
                        GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, buffer, true);
                    }
                    else
                    {
                        // Fallback path, using gamma grayTable / 10, so 28 gives 2.8. Each call
                        // reassigns buffer, so the table from the blue file is the one kept below.
                        buffer = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, (double)(grayTable / 10f),
                        scanBoardProp.GrayDepth, 1, isCurve, isUsedComputationZ, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                        buffer = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, (double)(grayTable / 10f),
                        scanBoardProp.GrayDepth, 1, isCurve, isUsedComputationZ, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                        buffer = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, (double)(grayTable / 10f),
                        scanBoardProp.GrayDepth, 1, isCurve, isUsedComputationZ, scanBoardProp.LowGrayQuery, scanBoardProp.GrayRealize);
                    }

                    //重要！保存GammaTable的值
                    System.Array.Copy(buffer, scanBoardProp.RedGammaTable, buffer.Length);
                    // Together with the line above and the one below, this copies the same buffer
                    // into all three tables. Each destination must already exist and be at least
                    // buffer.Length long, or Array.Copy throws.
                    System.Array.Copy(buffer, scanBoardProp.GreenGammaTable, buffer.Length);
                    System.Array.Copy(buffer, scanBoardProp.BlueGammaTable, buffer.Length);
                }
            }
            else//｛｛｛｛　智能模式　｝｝｝｝
            {
                // Smart mode loads the default curve file from the common data folder, converts
                // it, and copies the result only into RedGammaTable. The green and blue tables are
                // left unchanged, and no temporary file is written.
                string path = ConstValue.COMMONDATA_PATH + GammaTableInfo.DGAMMANAME;
                int[] gammam = GammaTableInfo.LoadGammaTableForFile(path);
                buffer = GammaTableInfo.GetGammaTableValue(gammam);

                //重要！保存GammaTable的值
                System.Array.Copy(buffer, scanBoardProp.RedGammaTable, buffer.Length);
            }

            // Returns the table bytes, or null when the existing tables were reused.
            return buffer;
        }

        /// <summary>
        /// 扫描配置—OE表
        /// </summary>
        /// <returns></returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            //不需要发送OE表
            return null;
        }

        /// <summary>
        /// Always returns false; no OE file is created.
        /// </summary>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            //不需要发送OE表
            return false;
        }

        /// <summary>
        /// Callers receive null rather than an empty list.
        /// </summary>
        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        /// <summary>
        /// 芯片特殊处理
        /// </summary>
        /// <param name="isSmartMode"></param>
        /// <param name="screenType"></param>
        /// <returns></returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Returns 1 for smart mode and 0 for custom mode.
            byte result = 1;

            if (isSmartMode == false)
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// 根据发送信息更新扩展属性
        /// </summary>
        /// <param name="scanBoardProperty"></param>
        /// <returns></returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Returns the same instance unchanged.
            return scanBoardProperty;
        }
    }
}
#endregion
