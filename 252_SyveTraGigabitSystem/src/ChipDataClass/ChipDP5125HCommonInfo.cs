using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// DP5125H通用工程的芯片信息（芯片号307，本插件的扫描参数类和能力页所用的号），
    /// 其余取值同DP5125H芯片：16通道，非PWM芯片但下发分场信息，时钟高有效。
    /// </summary>
    public class ChipDP5125HCommonInfo : ChipInfoBase
    {
        private readonly IScanBoardNewCapability _scanBdCap = new ChipDP5125HCommonScannerCapability();
        private readonly ICommonCaculator _commonCaculator = new ChipDP5125HCommonCaculator();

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
            get { return new ChipType(307); }
        }

        public override string ChipName
        {
            get { return "DP5125HCommon"; }
        }

        public override byte DriverFunction
        {
            get { return 0; }
        }

        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        public override bool IsPWMChip
        {
            get { return false; }
        }

        public override string Discription { get; set; }

        public override bool IsCommonChip
        {
            get { return false; }
        }

        public override bool IsSupportDriverInterDeghostEnable { get; set; }

        public override bool IsPWMAndHavePartNum
        {
            get { return true; }
        }

        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }

        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }

        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                return new ChipHighOrLowEffectiveInfo
                {
                    EffectiveType = ChipEffectiveType.High,
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
            }
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return true;
        }
    }
}
