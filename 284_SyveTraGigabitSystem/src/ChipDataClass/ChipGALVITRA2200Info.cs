/*
 * Describes a 16-channel PWM chip whose registers are set in hex mode, 17 at a time. Almost every
 * member returns a fixed value that callers read to decide how to drive the chip. The timing
 * calculations are not done here: they are handed to ChipGALVITRA2200ScannerCapability objects
 * exposed through ScanBdCap and CommonCaculator. Discription and IsSupportDriverInterDeghostEnable
 * are the only settable members.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Fixed capabilities and type codes of the GALVITRA2200 chip.
    /// </summary>
    public class ChipGALVITRA2200Info : ChipInfoBase
    {
        private IScanBoardNewCapability _scanBdCap { get; set; } = null;

        private ICommonCaculator _commonCaculator{ get; set; } = null;

        public ChipGALVITRA2200Info()
        {
            // ScanBdCap and CommonCaculator get two separate capability objects, so values
            // computed by calling UpdateParameters through one are not visible through the other.
            _scanBdCap = new ChipGALVITRA2200ScannerCapability();
            _commonCaculator = new ChipGALVITRA2200ScannerCapability();
        }

        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

        /// <summary>
        /// Builds a new settings object on every read, so changes a caller makes to the returned
        /// object are not kept.
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                return new ChipHighOrLowEffectiveInfo
                {
                    EffectiveType = ChipEffectiveType.DataAlwaysEffective,
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
            }
        }

        public override GammaAdjustEnum GammaAdjust
        {
            get
            {
                return GammaAdjustEnum.TrueLight_14;
            }
        }

        public override string ChipName
        {
            get { return ("GALVITRA2200"); }
        }

        public override byte DriverFunction
        {
            get { return (byte)ChipDriverFunction.GrayRefresh; }
        }

        public override ChipType ChipType
        {
            // Type code 399 must match the ChipType set in ChipGALVITRA2200ExtendProperty.
            get { return new ChipType(399, false); }
        }

        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        /// <summary>
        /// Has no default value, so it stays null until a caller sets it.
        /// </summary>
        public override string Discription { get; set; }

        /// <summary>
        /// 是否是通用芯片
        /// </summary>
        public override bool IsCommonChip
        {
            get { return false; }
        }

        /// <summary>
        /// 是否是PWM芯片
        /// </summary>
        public override bool IsPWMChip
        {
            // Together with IsPWMAndHavePartNum below, marks the chip as a PWM part whose timing
            // is split into parts; the scanner capability class works out the reference counts for
            // it.
            get { return true; }
        }

        /// <summary>
        /// 是否支持运行时间均衡效果（芯片级别黑白场子场互错效果）
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable { get; set; } = false;

        /// <summary>
        /// 是否是PWM芯片且分段式，有参考时间
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get { return true; }
        }

        public override bool IsSupport5042GrayEnhanced
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 是否无电流增益设置
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get { return (false); }
        }

        /// <summary>
        /// 刷新率配置功能
        /// </summary>
        public override bool IsSupportChipAutoRefreshRate
        {
            get { return false; }
        }

        /// <summary>
        /// 是否不同模式下有不同的配置
        /// </summary>
        public override bool IsNeedConfigureRegister
        {
            get { return false; }
        }

        /// <summary>
        /// 芯片寄存器设置方式
        /// </summary>
        public override RegConfigMode RegConfigMode
        {
            get
            {
                // Hex mode, read together with RegNum, tells the register editor to expect 17 hex
                // values, matching the array length in ChipGALVITRA2200ExtendProperty.
                return RegConfigMode.HexMode;
            }
        }

        public override int RegNum
        {
            // Must equal ChipGALVITRA2200ExtendProperty.RegLength.
            get { return 17; }
        }

        /// <summary>
        /// 是否是02页面
        /// </summary>
        public override bool RegDataIsIn02Addr
        {
            get { return false; }
        }

        public override bool DclkIsSeriesOutput { get { return true; } }

        public override bool IsDDRMode { get { return false; } }

        public override bool IsDoubleEdgeCount { get { return false; } }

        public override bool IsEndRiseEdge
        {
            get { return (false); }
        }

        public override bool IsForTBS { get { return true; } }

        /// <summary>
        /// Accepts any scan type whose integer value lies between 1 and 32 inclusive, so 16 passes
        /// while 0 and 33 fail. The capability class also uses this same integer as the scan count
        /// in its timing formulas.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            int frequency = (int)scanType;
            return (frequency >= 1 && frequency <= 32);
        }

        /// <summary>
        /// The refresh rate cannot be tuned by hand for any scan type; it is always derived by the
        /// capability class from the field rate and the register values.
        /// </summary>
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return false;
        }
    }
}
