/*
 * Supplies MBI5269-specific board configuration hooks, exposed to MEF as a
 * ChipScannerConfigDataBase. Only the driver function byte and the smart-mode flag carry
 * chip-specific behaviour. The OE table, OE file and extra package hooks return null or false, and
 * UpDataExtendParam passes the board through unchanged.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Exported under the ChipScannerConfigDataBase contract; ChipType identifies it as the MBI5269
    /// entry.
    /// </summary>
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipMBI5269ScannerConfigData : ChipScannerConfigDataBase
    {
        private ChipType _chipType;
        public override ChipType ChipType { get { return _chipType; } }
        public ChipMBI5269ScannerConfigData()
        {
            _chipType = ChipType.Chip_MBI5269;
        }

        /// <summary>
        /// 配置文件内为多屏显示效果所修改屏参数
        /// </summary>
        /// <param name="scanProperty">当前扫描板属性</param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // Writes the same 0x23 that ChipMBI5269Info reports as DriverFunction.
            scanProperty.DriverFucntion = 0x23;
        }

        /// <summary>
        /// 新OE表算法
        /// </summary>
        /// <param name="scanBoardProp"></param>
        /// <returns></returns>
        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // No OE table is produced for this chip; callers receive null, and minOE is ignored.
            return null;
        }

        /// <summary>
        /// Create OE File
        /// </summary>
        /// <param name="oefilename"> oe file</param>
        /// <returns> return true if Create success</returns>
        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            // No file is written, and the false result signals that.
            return false;
        }

        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return null;
        }

        /// <summary>
        /// 智能模式
        /// </summary>
        /// <param name="isSmartMode">数据流是否补0</param>
        /// <param name="screenType">驱动模块方式</param>
        /// <returns></returns>
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Maps true to 1 and false to 0; screenType has no effect.
            byte smartMode = 1;
            if (!isSmartMode)
            {
                smartMode = 0;
            }
            return smartMode;
        }

        /// <summary>
        /// 兼容新屏
        /// </summary>
        /// <param name="scanBoardProperty">扫描板属性</param>
        /// <returns></returns>
        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Returns the same instance with no fields changed.
            return scanBoardProperty;
        }
    }
}
