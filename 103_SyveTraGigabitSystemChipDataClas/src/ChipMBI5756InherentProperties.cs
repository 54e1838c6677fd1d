/*
 * Reports the fixed properties of one PWM driver chip: its name string, chip type 392, 16 channels
 * per chip, driver function 3, low-effective output with the gray bit enabled at 0, and gamma
 * adjustment starting at 16 bits. The constructor creates the scanner-capability and
 * performance-calculator objects that ScanBdCap and CommonCaculator return. The scanner-capability
 * object keeps its own calculator, so it and CommonCaculator are separate instances with separate
 * cached state.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片的固有属性类
    /// </summary>
    public class ChipMBI5756InherentProperties : ChipInfoBase
    {
        public ChipMBI5756InherentProperties()
        {
            this._scanBdCap = new ChipMBI5756ScannerCapability();
            this._commonCaculator = new ChipMBI5756PerformanceParamCalc();
        }
        /// <summary>
        /// 作用与CalCapability类相同。新接口
        /// </summary>
        private IScanBoardNewCapability _scanBdCap { get; set; }
        public override IScanBoardNewCapability ScanBdCap => _scanBdCap;

        private ICommonCaculator _commonCaculator { get; set; }
        public override ICommonCaculator CommonCaculator => _commonCaculator;

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            // A new info object is built on each read, so a caller that edits it does not change
            // what later reads return.
            get { return new ChipHighOrLowEffectiveInfo() { EffectiveType = ChipEffectiveType.LOW_EFFECTIVE, IsGrayBitEnable = true, GrayBit = 0 }; }
        }
        public override GammaAdjustEnum GammaAdjust
        {
            get { return GammaAdjustEnum.ADJUST_START16BIT; }
        }

        /// <summary>
        /// 芯片的名称
        /// </summary>
        public override string ChipName
        {
            get { return "MBI5756"; }
        }
        public override byte DriverFunction
        {
            get { return 3; }
        }
        /// <summary>
        /// 芯片的类型
        /// </summary>
        public override ChipType ChipType
        {
            get { return new ChipType(392, false); }
        }

        /// <summary>
        /// 芯片通道数
        /// </summary>
        public override byte ChannelNumPerChip { get { return 16; } }

        public override bool IsPWMChip => true;

        /// <summary>
        /// Returns false for every scan type, and the method below likewise never allows manual
        /// refresh-rate adjustment.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }

    }
}
