using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Chip ICN2260mini
    /// </summary>
    public class ChipICN2260miniInfo : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap;
        private ICommonCaculator _commonCaculator;

        /// <summary>
        /// Initialize an instance of the ChipICN2260miniInfo
        /// </summary>
        public ChipICN2260miniInfo()
        {
            // Both helpers are created once per instance. ScanBdCap and CommonCaculator always
            // return these same objects, so any state they hold is shared by every caller of this
            // instance.
            _scanBdCap = new ChipICN2260miniScannerCapability();
            _commonCaculator = new ChipICN2260miniCaculator();
        }

        /// <summary>
        /// 芯片名称
        /// </summary>
        public override string ChipName => "ICND2260LVDS";

        /// <summary>
        /// 高低效
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective => new ChipHighOrLowEffectiveInfo()
        {
            EffectiveType = ChipEffectiveType.ChipLowEffective,
            IsGrayBitEnable = true,
            GrayBit = 0
        };

        /// <summary>
        /// 扫描板通讯能力
        /// </summary>
        public override IScanBoardNewCapability ScanBdCap => _scanBdCap;

        /// <summary>
        /// 共用计算接口
        /// </summary>
        public override ICommonCaculator CommonCaculator => _commonCaculator;

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType => new ChipType(313, false);

        /// <summary>
        /// To get ChipLibVersion
        /// </summary>
        public override byte ChipLibVersion => 0;
        /// <summary>
        /// 是否有公共寄存器
        /// </summary>
        public override bool IsCommonChip => false;

        /// <summary>
        /// 芯片是否有删点功能
        /// </summary>
        public override bool IsPWMChip => true;

        /// <summary>
        /// 芯片每路通道数
        /// </summary>
        public override byte ChannelNumPerChip => 48;

        /// <summary>
        /// 驱动功能
        /// </summary>
        public override byte DriverFunction => 0x07;

        /// <summary>
        /// 是否有模式和片选
        /// </summary>
        public override bool IsPWMAndHavePartNum => true;

        /// <summary>
        /// 5042灰度增强
        /// </summary>
        public override bool IsSupport5042GrayEnhanced => false;

        /// <summary>
        /// 调电流无增益但是要配置
        /// </summary>
        public override bool IsNoCurrentGainButConfig => false;

        /// <summary>
        /// 是否支持芯片自动刷新率
        /// </summary>
        public override bool IsSupportChipAutoRefreshRate => false;

        /// <summary>
        /// 是否需要配置电流校正参数
        /// </summary>
        public override bool IsNeedConfigureRegister => false;

        /// <summary>
        /// 判断是否支持该扫描方式
        /// </summary>
        /// <param name="scanType">扫描方式</param>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // Accepts only scan types whose underlying integer value is between 1 and 32
            // inclusive. The check depends on the enum numbering, not on the member names.
            return (int)scanType >= 1 && (int)scanType <= 32;
        }

        /// <summary>
        /// 能否手动调节刷新率
        /// </summary>
        /// <param name="scanType">扫描方式</param>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // The refresh rate is never manually adjustable, whatever the scan type.
            return false;
        }
    }
}
