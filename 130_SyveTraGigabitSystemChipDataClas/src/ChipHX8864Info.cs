/*
 * Describes the HX8864 chip to the rest of the system as an exported ChipInfoBase. It gives fixed
 * answers for chip type, driver function, channel count and PWM support, and hands out one
 * scanner-capability object and one calculator created when the instance is constructed.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Registered with MEF under the ChipInfoBase contract, so it is found by an import of that
    /// base type rather than by its own name.
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipHX8864Info : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap = null;
        private ICommonCaculator _commonCaculator = null;

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

        public override ChipType ChipType
        {
            get { return ChipType.CHIP_HX8864; }
        }

        public override byte DriverFunction
        {
            get { return 35; }
        }

        /// <summary>
        /// 一个芯片对应的通道个数
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        public override bool IsPWMChip
        {
            get { return true; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipHX8864Info()
            : base()
        {
            // ScanBdCap and CommonCaculator return these same two objects for the life of this
            // instance.
            _scanBdCap = new ChipHX8864ScannerCapability();
            _commonCaculator = new ChipHX8864Caculator();
        }

        /// <summary>
        /// Returns false for every scan type, while CanManualAdjustRefreshRate below returns true
        /// for every scan type.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }

        /// <summary>
        /// 是否支持手动调整刷新率
        /// </summary>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return true;
        }
    }
}
