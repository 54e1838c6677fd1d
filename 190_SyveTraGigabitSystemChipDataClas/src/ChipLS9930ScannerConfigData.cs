/*
 * Supplies the LS9930 variant of the scanner configuration data and is exported as a
 * ChipScannerConfigDataBase. It reports the chip type and a chip library version of 0.
 */
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 扫描板配置数据ScannerConfigData的ChipType扩展类
    /// IP规范3.0(4096灰度)
    /// </summary>
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipLS9930ScannerConfigData : ChipLSScannerConfigData
    {
        private readonly ChipType _chipType;
        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType { get { return _chipType; } }
        /// <summary>
        /// 芯片库版本
        /// </summary>
        public override byte ChipLibVersion { get { return 0; } }

        public ChipLS9930ScannerConfigData():base()
        {
            _chipType = ChipType.Chip_LS9930;
        }

        /// <summary>
        /// The only board setting changed here is the driver function, set to 0 to match
        /// DriverFunction in ChipLS9930Info.
        /// </summary>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            scanProperty.DriverFucntion = 0;
        }
    }


}
