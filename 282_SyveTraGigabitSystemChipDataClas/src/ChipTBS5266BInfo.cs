/*
 * Describes the TBS5266B driver chip through ChipInfoBase overrides: fixed flags and counts, plus
 * a capability object and a calculator created once per instance in the constructor.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// TBS5266B芯片属性
    /// </summary>
    public class ChipTBS5266BInfo : ChipInfoBase
    {
        public static readonly ChipType ConstChipType = ChipType.E_CHIP_TBS5266B;

        /// <summary>
        /// Driver function byte, which ChipTBS5266BScannerConfigData also writes into
        /// ScanBoardProperty.
        /// </summary>
        public static readonly byte ConstCipFunction = 0x03;

        public ChipTBS5266BInfo()
        {
            // The capability builds its own calculator, so the instance behind CommonCaculator is
            // separate and shares no state with it.
            _scanBdCap = new ChipTBS5266BScannerCapability();
            this._commonCaculator = new ChipTBS5266BCaculator();
        }

        public override ChipType ChipType => ConstChipType;

        public override string ChipName => "TBS5266B";

        private IScanBoardNewCapability _scanBdCap { get; set; }

        public override IScanBoardNewCapability ScanBdCap => _scanBdCap;

        private ICommonCaculator _commonCaculator { get; set; }

        public override ICommonCaculator CommonCaculator => this._commonCaculator;

        /// <summary>
        /// A new object is built on every read, so changes made to the returned instance are not
        /// kept.
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective =>
            new ChipHighOrLowEffectiveInfo()
            {
                EffectiveType = ChipEffectiveType.NEGATIVE,
                IsGrayBitEnable = true,
                GrayBit = 0
            };

        public override byte DriverFunction => ConstCipFunction;

        public override bool IsNeedConfigureRegister => true;

        public override byte ChannelNumPerChip => 16;

        public override bool IsPWMChip => true;
        public override RegConfigMode RegConfigMode => RegConfigMode.TBS5266B;

        public override int RegNum => 47;

        public override bool RegDataIsIn02Addr => false;
        public override bool DclkIsSeriesOutput => true;

        public override bool IsDDRMode => true;//5266B双沿输出，扫描板配置CLKMAX=1

        public override bool IsDoubleEdgeCount => true;//计数方式为双沿计数
        public override bool IsEndRiseEdge => false; //计数方式为写一沿，结束上升沿

        public override bool IsForTBS => true; 

        public override bool IsSupportScanType(ScanType scanType)
        {
            // Returns false for every scan type, while CanManualAdjustRefreshRate returns true for
            // every one.
            return false;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return true;
        }

    }
}
