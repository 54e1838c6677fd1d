using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// LS9004 芯片信息 (written for the build after its LS sibling LS9926's info: a common (non-PWM) 16-channel
    /// driver, low-active). The tree holds no LS9004 timing; its capability and calculator are those of the
    /// LS900x sibling LS9001H (019): placeholders.
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipLS9004Info : ChipInfoBase
    {
        private readonly IScanBoardNewCapability _scanBdCap = new ChipLS9001HScannerCapability();

        private readonly ICommonCaculator _commonCaculator = new ChipLS9001HCaculator();

        public override IScanBoardNewCapability ScanBdCap => _scanBdCap;

        public override ICommonCaculator CommonCaculator => _commonCaculator;

        public override ChipType ChipType => ChipType.LS9004;

        public override string Discription { get; set; }

        public override bool IsCommonChip => true;

        public override bool IsPWMChip => false;

        public override byte ChannelNumPerChip => 16;

        public override bool IsSupportDriverInterDeghostEnable { get; set; }

        public override byte DriverFunction => 0;

        public override bool IsPWMAndHavePartNum => false;

        public override bool IsSupport5042GrayEnhanced => false;

        public override bool IsNoCurrentGainButConfig => false;

        public override bool IsSupportScanType(ScanType scanType)
        {
            int index = (int)scanType;
            return index >= 1 && index <= 32;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
    }
}
