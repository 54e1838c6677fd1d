/*
 * Describes the TBS5367 chip to the rest of the system, exported through MEF as a ChipInfoBase.
 * Each instance builds its own scanner capability and calculator, which the auto-set steps reach
 * through ScanBdCap and CommonCaculator. The remaining members are fixed flags and values: 16
 * channels per chip, PWM drive, driver function 3, low effective level with the gray bit enabled,
 * serial DCLK output and DDR mode.
 */
using System;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ParamsCalc;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(ChipInfoBase))]
    public class ChipTBS5367Info:ChipInfoBase
    {
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap;}
        }

        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator;}
        }

        public override ChipType ChipType
        {
            get
            {
                return ChipType.Chip_TBS5367;
            }
        }

        public override GammaAdjustEnum GammaAdjust
        {
            get
            {
                return GammaAdjustEnum.ADJUST_5271;
            }
        }

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new object is built on every read, so changing a returned instance never
                // affects later reads.
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = ChipEffectiveType.Low,
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
            }
        }


        private readonly IScanBoardNewCapability _scanBdCap = null;
        private readonly ICommonCaculator _commonCaculator = null;

        /// <summary>
        /// Both helpers are created once here and exposed read-only. The capability therefore keeps
        /// the state of its last UpdateParameters call for as long as this info object lives.
        /// </summary>
        public ChipTBS5367Info()
        {
            _scanBdCap = new ChipTBS5367ScannerCapability();
            _commonCaculator = new ChipTBS5367Caculator();
        }
        /// <summary>
        /// Plain auto-property with no initializer, so it reads null until set.
        /// </summary>
        public override string Discription
        {
            get;
            set;
        }

        public override bool IsCommonChip
        {
            get { return false; }
        }

        public override bool IsPWMChip
        {
            get { return true; }
        }

        /// <summary>
        /// The auto-set scan-type step reads this as the channel count per scan when it sizes
        /// irregular modules.
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get { return 16; }
        }

        /// <summary>
        /// Settable flag with no initializer; it reads false until a caller assigns it.
        /// </summary>
        public override  bool IsSupportDriverInterDeghostEnable
        {
            get;
            set;

        }
        public override Byte DriverFunction
        {
            get
            {
                return 3;
            }
        }
        public override bool IsPWMAndHavePartNum
        {
            get { return false; }
        }

        public override bool IsSupport5042GrayEnhanced
        {
            get { return false; }
        }

        /// <summary>
        /// 是否没有实时电流增益格点（但配置文件里会列出来供设置）
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get { return false; }
        }

        /// <summary>
        /// 该芯片指定扫描类型时，否支持自适应调整刷新率
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // Returns false for every scan type.
            return false;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            // Manual refresh-rate adjustment is refused for every scan type as well.
            return false;
        }

        /// <summary>
        /// dclk是否为串口输出模式
        /// </summary>
        public override bool DclkIsSeriesOutput
        {
            get { return true; }
        }

        /// <summary>
        /// 屏是否为ddr1模式
        /// </summary>
        public override bool IsDDRMode
        {
            get { return true; }
        }
    }
}
