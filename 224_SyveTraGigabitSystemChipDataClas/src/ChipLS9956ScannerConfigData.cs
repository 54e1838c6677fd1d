/*
 * Supplies the LS9956 scan-board configuration data and is exported through MEF as a
 * ChipScannerConfigDataBase.
 */
using System.ComponentModel.Composition;

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 扫描板的配置数据
    /// </summary>
    [Export(typeof(ChipScannerConfigDataBase))]
    internal class ChipLS9956ScannerConfigData : ChipLSScannerConfigData
    {
        private readonly ChipType _chipType;
        /// <summary>
        /// Backed by a readonly field that the constructor sets to ChipLS9956.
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
        /// 构造函数分离扫描板配置数据
        /// </summary>
        public ChipLS9956ScannerConfigData()
            : base()
        {
            _chipType = ChipType.ChipLS9956;
        }

        /// <summary>
        /// Only DriverFucntion is changed, to 0; every other field of the property keeps its value.
        /// </summary>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            scanProperty.DriverFucntion = 0;
        }



    }
}
