/*
 * Describes the TLC5945 to the chip library and is exported through MEF as a ChipInfoBase. The
 * constructor creates one ChipTLC5945ScannerCapability and one ChipTLC5945Caculator per instance
 * and exposes them through read-only properties. AutoSet code reaches the capability calculations
 * through param.ChipInfo.ScanBdCap. The other members are fixed flags: a PWM chip with part
 * numbers, not a common chip, no register configuration, and driver function 7. ChannelNumPerChip,
 * which defaults to 16, is the one settable value.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using System.ComponentModel.Composition;
    using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
    using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
    using SyveTra.GigabitSystem.Common;

    /// <summary>
    /// TLC5945基础属性-计算库
    /// </summary>
    [Export(typeof(ChipInfoBase))]
    public class ChipTLC5945Info : ChipInfoBase
    {
        /// <summary>
        /// Assigned only in the constructor, so whatever state the last UpdateParameters call left
        /// is shared by every caller of ScanBdCap on this instance.
        /// </summary>
        private IScanBoardNewCapability scanBdCap;
        private ICommonCaculator commonCaculator;

        /// <summary>
        /// 用于获取计算辅助配置时的芯片相关信息(刷新率、扫描数，总灰度数，亮度效率...)。
        /// </summary>
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return scanBdCap; }
        }

        /// <summary>
        /// 灰度计算或扫描板能力验证公共类，用于VSFreq更改时，重新计算扫描板相关配置信息的公共扩展类
        /// </summary>
        public override ICommonCaculator CommonCaculator
        {
            get { return commonCaculator; }
        }

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get { return ChipType.Chip_TLC5945; }
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipTLC5945Info()
        {
            // Each ChipTLC5945Info owns its own capability and calculator, so separate instances
            // do not share calculation state.
            this.scanBdCap = new ChipTLC5945ScannerCapability();
            this.commonCaculator = new ChipTLC5945Caculator();
        }

        /// <summary>
        /// 芯片介绍
        /// </summary>
        public override string Discription { get; set; }

        /// <summary>
        /// 是否为普通芯片
        /// </summary>
        public override bool IsCommonChip
        {
            get
            {
                return false;
            }
        }        

        /// <summary>
        /// 是否为PWM芯片
        /// </summary>
        public override bool IsPWMChip
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 芯片每个寄存器多通道脚的个数，每个通道脚之间优先加一，当增加到这个值时，会从头开始对应
        /// </summary>
        private byte _channelNumPerChip = 16;

        /// <summary>
        /// 芯片每个寄存器多通道脚的个数，每个通道脚之间优先加一，当增加到这个值时，会从头开始对应
        /// </summary>
        public override byte ChannelNumPerChip
        {
            get { return this._channelNumPerChip; }
            // Changes the value on this instance only; FileAutoStepScanTypeScanBoardPropContent
            // builds a fresh instance and so always reads 16.
            set { this._channelNumPerChip = value; }
        }

        /// <summary>
        /// 是否支持硬件驱动内部消重影使能
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable { get; set; } = false;

        /// <summary>
        /// 芯片特殊驱动功能代码
        /// </summary>
        public override byte DriverFunction
        {
            // 7 is also the DriverFucntion default in FillScanBdPropDefaultContent and the byte
            // that the RGBV extension ToArray writes.
            get { return 7; }
        }

        /// <summary>
        /// 将Part值转化为红蓝绿三段相乘值（例如：4对应4*3=12个子场），芯片有特殊要求，如7271，7462，5041，5929C
        /// </summary>
        public override bool IsPWMAndHavePartNum
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 是否支持5042灰度增强算法（对于三色和RGBV都一样）
        /// </summary>
        public override bool IsSupport5042GrayEnhanced
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 是否支持电流增益，但支持配置
        /// </summary>
        public override bool IsNoCurrentGainButConfig
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 是否需要读写芯片寄存器。对于有需要配置寄存器的芯片，必须重载此属性。
        /// 并且，需要继承实现获取芯片扩展属性实现接口 “IChipExtendPropertyToArray.cs”
        /// </summary>
        public override bool IsNeedConfigureRegister 
        {
            get
            {
                // False, so no chip registers are read or written for this chip.
                return false;
            }
        }
    }
}
