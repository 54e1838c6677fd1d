/*
 * Describes the CFD455J driver chip by overriding ChipInfoBase with fixed answers:
 * constant-current register mode, six registers, serial Dclk output, a PWM driver chip, 0x10 (16)
 * channels per group and driver function 3. The only state it holds is the scanner capability
 * object built once in the constructor and the calculator field returned by CommonCaculator.
 * Discription and IsSupportDriverInterDeghostEnable are the only members a caller can change.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipCFD455JInfo : ChipCommonData.ChipInfoBase
    {
        private readonly IScanBoardNewCapability _scanBdCap;
        private readonly ICommonCaculator _commonCaculator;

        #region 构造 析构

        public ChipCFD455JInfo()
        {
            // Built once per instance, so every read of ScanBdCap returns this same capability
            // object.
            _scanBdCap = new ChipCFD455JScannerCapability();
        }

        #endregion

        #region public 扩展属性

        /// <summary>
        /// A new ChipType is built on each read; 411 is the same number
        /// ChipCFD455JRGBVExtendProperty assigns in its constructor, which ties the two classes to
        /// one chip.
        /// </summary>
        public override ChipType ChipType => new ChipType(411, false);

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override string ChipName => "CFD455J";

        /// <summary>
        /// 寄存器配置类型
        /// </summary>
        public override RegConfigMode RegConfigMode => RegConfigMode.ConstantCurrent;


        /// <summary>
        /// 寄存器的个数
        /// </summary>
        public override int RegNum => 6;


        /// <summary>
        /// Dclk输出是否为串行输出（标签微译外）
        /// </summary>
        public override bool DclkIsSeriesOutput => true;

        /// <summary>
        /// 是否采用DDR传输（相邻两个像素相加要小于2048）
        /// </summary>
        public override bool IsDDRMode => false;

        /// <summary>
        /// 是否双沿记数
        /// </summary>
        public override bool IsDoubleEdgeCount => false;

        /// <summary>
        /// 是否上升沿锁存
        /// </summary>
        public override bool IsEndRiseEdge => false;

        /// <summary>
        /// 芯片数据传输速率是否双倍
        /// </summary>
        public override bool IsForTBS => true;
      
        /// <summary>
        /// 针对扫描板的控制能力
        /// </summary>
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        /// <summary>
        /// 芯片计算信息
        /// </summary>
        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A fresh object is returned on each read, so a caller that changes its fields
                // does not change what the next read returns.
                return new ChipHighOrLowEffectiveInfo()
                {
                    EffectiveType = 0,
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
            }
        }

        /// <summary>
        /// 芯片每组控制通道
        /// </summary>
        public override byte ChannelNumPerChip => 0x10;

        /// <summary>
        /// 驱动器功能
        /// </summary>
        public override byte DriverFunction => 3;
        /// <summary>
        /// 是否是通用芯片
        /// </summary>
        public override bool IsCommonChip => false;
        /// <summary>
        /// 是否是pwm驱动器芯片
        /// </summary>
        public override bool IsPWMChip => true;

        #endregion  
        /// <summary>
        /// 描述
        /// </summary>
        public override string Discription { get; set; }

        /// <summary>
        /// 是否支持篡行功能配置
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable { get; set; }

        /// <summary>
        /// 是否有局部刷新
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 支持5042灰度增强
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 无电流增益但是具有特定配置
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 是否需要配置对应寄存器
        /// </summary>
        public override bool IsNeedConfigureRegister
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Reports every scan type as unsupported, while CanManualAdjustRefreshRate below reports
        /// true for every scan type; neither looks at its argument.
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            return false;
        }

        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return true;
        }
    }
}
