/*
 * Exports the QS2633 chip descriptor through MEF as a ChipInfoBase, so it can be found by chip
 * type and asked for fixed capability flags. The constructor builds its own scanner-capability and
 * calculator objects and hands them out through read-only properties, so every caller of one
 * descriptor shares those two instances. Identification uses hardware-low effective levels with
 * gray bit 0 enabled. No scan type is reported as supported, and refresh-rate adjustment is never
 * manual.
 */
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipInfoBase))]
    public class ChipQS2633Info : ChipInfoBase
    {
        public override string ChipName => "QS2633";

        public override IScanBoardNewCapability ScanBdCap => _scanBdCap;

        public override ICommonCaculator CommonCaculator => _commonCaculator;

        public override ChipType ChipType => ChipType.QS2633;

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective => m_HighOrLow;

        private IScanBoardNewCapability _scanBdCap = null;
        private ICommonCaculator _commonCaculator = null;
        public override byte ChannelNumPerChip { get; set; } = 3;

        /// <summary>
        /// 识卡信息有效电平
        /// </summary>
        private readonly ChipHighOrLowEffectiveInfo m_HighOrLow = new ChipHighOrLowEffectiveInfo()
        {
            EffectiveType = ChipEffectiveType.HardwareLow,
            IsGrayBitEnable = true,
            GrayBit = 0,
        };

        /// <summary>
        /// Both fields start as null and are assigned only here, so ScanBdCap and CommonCaculator
        /// return the same object on every read for this descriptor.
        /// </summary>
        public ChipQS2633Info()
        {
            _scanBdCap = new ChipQS2633ScannerCapability();
            _commonCaculator = new ChipQS2633Caculator();
        }

        public override bool IsCommonChip => false;

        public override bool IsPWMChip => false;

        public override bool IsSupportDriverInterDeghostEnable { get; set; }

        public override byte DriverFunction => 0x0f;

        public override bool IsPWMAndHavePartNum => true;

        public override bool IsSupport5042GrayEnhanced => false;

        public override bool IsNoCurrentGainButConfig => false;

        public override bool IsSupportScanType(ScanType scanType) => false;

        public override bool CanManualAdjustRefreshRate(ScanType scanType) => false;
    }
}
