/*
 * Describes the C8385 as a low-active PWM driver with 16 channels per chip and four-bit address
 * decoding. Its constructor creates the scan-board capability object and the calculator once, and
 * the capability and calculator properties hand back those same instances.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 恒流、高辉、PWM芯片C8385信息
    /// </summary>
    public class ChipCFD8385Info : ChipInfoBase
    {
        #region 属性
        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType { get { return new ChipType((int)GammaEnum.CFD_8385, false); } }

        /// <summary>
        /// 芯片名称
        /// </summary>
        public override string ChipName { get { return "C8385"; } }

        /// <summary>
        /// 扫描板能力
        /// </summary>
        public override IScanBoardNewCapability ScanBdCap
        {
            get { return _scanBdCap; }
        }

        /// <summary>
        /// 通用计算
        /// </summary>
        public override ICommonCaculator CommonCaculator
        {
            get { return _commonCaculator; }
        }

        /// <summary>
        /// 有效电平
        /// </summary>
        public override ChipHighOrLowEffectiveInfo HighOrLowEffective
        {
            get
            {
                // A new descriptor is built on each read; it reports low-active output with gray
                // bit 0 enabled.
                return new ChipHighOrLowEffectiveInfo
                {
                    EffectiveType = ChipEffectiveType.低有效,
                    //配置灰度为0（没有配置文件,IC有效电平为低有效）
                    IsGrayBitEnable = true,
                    GrayBit = 0
                };
            }
        }

        /// <summary>
        /// 一个芯片驱动的小驱通道数量
        /// </summary>
        public override byte ChannelNumPerChip { get { return 16; } }

        /// <summary>
        /// 工作模式：驱动功能
        /// </summary>
        public override byte DriverFunction
        {
            get { return (byte)DriverFunctionMode.四位地址译码; }
        }

        /// <summary>
        /// 是否是恒流芯片
        /// </summary>
        public override bool IsCommonChip { get { return false; } }

        /// <summary>
        /// 是否是PWM芯片
        /// </summary>
        public override bool IsPWMChip { get { return true; } }

        /// <summary>
        /// 备注
        /// </summary>
        public override string Discription { get; set; }


        /// <summary>
        /// 是否支持设置Driver内部消鬼影信息
        /// </summary>
        public override bool IsSupportDriverInterDeghostEnable { get; set; }

        /// <summary>
        /// PWM情况下是否有Part数
        /// </summary>
        public override bool IsPWMAndHavePartNum { get { return false; } }
        /// <summary>
        /// 是否支持5042的灰度增强配置
        /// </summary>
        public override bool IsSupport5042GrayEnhanced { get { return false; } }
        /// <summary>
        /// 是否没有电流增益只有配置值
        /// </summary>
        public override bool IsNoCurrentGainButConfig { get { return false; } }
        #endregion

        /// <summary>
        /// 是否支持该数据类型
        /// </summary>
        public override bool IsSupportScanType(ScanType scanType)
        {
            // Every scan type is reported as unsupported, while CanManualAdjustRefreshRate allows
            // manual refresh adjustment for every type.
            return false;
        }
        public override bool CanManualAdjustRefreshRate(ScanType scanType)
        {
            return true;
        }

        #region 私有变量

        private readonly IScanBoardNewCapability _scanBdCap;
        private readonly ICommonCaculator _commonCaculator;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipCFD8385Info()
        {
            // The capability object holds its own private calculator, so the calculator exposed
            // here never holds the state set during a capability update.
            _scanBdCap = new ChipCFD8385ScannerCapability();
            _commonCaculator = new ChipCFD8385Caculator();
        }

        #endregion
    }
}
