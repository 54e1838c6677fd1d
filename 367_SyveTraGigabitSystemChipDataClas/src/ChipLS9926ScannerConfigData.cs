/*
 * Reads and writes scan board settings for the LS9926 and is exported through MEF as a
 * ChipScannerConfigDataBase. It reports the chip type set in the constructor and a library version
 * of 0. Its only extension step clears the board's driver function.
 */
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 读写9926扫描板属性
    /// </summary>
    [Export(typeof(ChipScannerConfigDataBase))]
    public class ChipLS9926ScannerConfigData : ChipLSScannerConfigData
    {
        private readonly ChipType _chipType;
        public override ChipType ChipType { get { return _chipType; } }

        public override byte ChipLibVersion { get { return 0; } }

        public ChipLS9926ScannerConfigData()
        {
            // Set once here, and the read-only field keeps it fixed for the object's lifetime.
            _chipType = ChipType.Chip_LS9926;
        }
        /// <summary>
        /// 扩展扫描板属性
        /// </summary>
        /// <param name="scanProperty">扫描板属性</param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // Driver function is set to 0, matching the DriverFunction value that ChipLS9926Info
            // reports.
            scanProperty.DriverFucntion = 0;
        }
    }
}
