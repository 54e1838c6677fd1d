/*
 * Supplies the SM16380SH-specific steps of scan-board configuration. It sets the driver function
 * after the base configuration, builds and writes gamma tables, and maps the smart-mode flag to a
 * byte. The gamma method either generates one table from the board settings and copies it into all
 * three colours, or keeps the board's own colour tables. It then writes the tables to three
 * temporary gamma files, except when generation fails.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using GammaCoreProcess;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipSM16380SHScannerConfigData : ChipScannerConfigDataBase
    {
        private readonly ChipType _chipType;

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipSM16380SHScannerConfigData()
        {
            // Uses the same code 326 as the chip info and special-IC data classes.
            _chipType = new ChipType(326, false);
        }

        /// <summary>
        /// 扫描板属性配置扩展
        /// </summary>
        /// <param name="scanProperty">扫描板属性</param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            if (scanProperty != null)
            {
                // The value 3 is set after the base configuration and matches DriverFunction in
                // the chip info class.
                scanProperty.DriverFucntion = 3;
            }
        }

        /// <summary>
        /// 根据参数创建伽玛表文件并得到伽玛实际值
        /// </summary>
        /// <param name="isSmartMode">是否智能模式</param>
        /// <param name="isInCalibration">是否校正</param>
        /// <param name="filename">伽玛表文件名</param>
        /// <param name="scanBoardProp">扫描板属性</param>
        /// <returns>伽玛实际值</returns>
        public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename, 
            ScanBoardProperty scanBoardProp)
        {
            byte[] ret = null;
            // Any gamma value other than 0xff and 0xfe triggers generation. For those two values,
            // the board's existing tables are written out unchanged and null is returned.
            if (scanBoardProp.GammaValue != 0xff && scanBoardProp.GammaValue != 0xfe)
            {
                int[] convertGamma;
                // If generation fails, nothing is copied or written and null is returned.
                if (GammaDealCore.GenerateGammaTable(out convertGamma, scanBoardProp))
                {
                    ret = GammaTableInfo.GetGammaTableValue(convertGamma);
                    // One generated table fills all three colours, so each colour table must be at
                    // least as long as the result.
                    Array.Copy(ret, scanBoardProp.RedGammaTable, ret.Length);
                    Array.Copy(ret, scanBoardProp.GreenGammaTable, ret.Length);
                    Array.Copy(ret, scanBoardProp.BlueGammaTable, ret.Length);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE,
                        scanBoardProp.RedGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE,
                        scanBoardProp.GreenGammaTable, true);
                    GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE,
                        scanBoardProp.BlueGammaTable, true);
                }
            }
            else
            {
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE,
                    scanBoardProp.RedGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE,
                    scanBoardProp.GreenGammaTable, true);
                GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE,
                    scanBoardProp.BlueGammaTable, true);
            }

            // Null unless a table was generated.
            return ret;
        }

        /// <summary>
        /// 根据参数创建OE表文件
        /// </summary>
        /// <param name="oefilename">OE文件名</param>
        /// <param name="scanBoardProp">扫描板属性</param>
        /// <returns>True创建成功，False创建失败</returns>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            // No OE table is created for this chip; the method returns false.
            return false;
        }
        #region 获取智能调节模式
        /// <summary>
        /// 获取智能调节模式
        /// </summary>
        /// <param name="isSmartMode">是否智能模式</param>
        /// <param name="screenType">屏驱动类型</param>
        /// <returns>智能调节模式值</returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Only the flag decides the result; screenType is not read.
            if (isSmartMode)
                return 1;
            return 0;
        }
        #endregion
    }
}
