using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipCommonData
{
    /// <summary>
    /// 所有接收卡芯片的父类
    /// </summary>
    public abstract class ChipInfoBase : IChipInfo
    {
        /// <summary>
        /// 对应的芯片类型
        /// </summary>
        public virtual Common.ChipType ChipType { get; set; } = Common.ChipType.Unknown;

        /// <summary>
        /// 芯片扫描板设置参数接口，用于智能设置。
        /// </summary>
        public virtual IScanBoardNewCapability ScanBdCap { get; set; }

        /// <summary>
        /// 芯片通用参数计算接口
        /// </summary>
        public virtual ICommonCaculator CommonCaculator { get; set; }

        /// <summary>
        /// 芯片名称
        /// </summary>
        public virtual string ChipName { get; set; }

        /// <summary>
        /// 芯片功能描述
        /// </summary>
        public virtual string Discription { get; set; }

        /// <summary>
        /// 是否是通用芯片
        /// </summary>
        public virtual bool IsCommonChip { get; set; }

        /// <summary>
        /// 是否是PWM芯片
        /// </summary>
        public virtual bool IsPWMChip { get; set; }

        /// <summary>
        /// 芯片库版本
        /// </summary>
        public virtual byte ChipLibVersion { get; protected set; } = 0x00;

        /// <summary>
        /// 芯片是否支持自动调整刷新率设置
        /// </summary>
        public virtual bool IsSupportChipAutoRefreshRate { get; protected set; } = false;

        /// <summary>
        /// 每颗芯片输出的通道数
        /// </summary>
        public virtual byte ChannelNumPerChip { get; set; }

        /// <summary>
        /// 是否写入0200寄存器中
        /// </summary>
        public virtual bool RegValueIn0200 { get; set; } = false;

        /// <summary>
        /// Gamma调整方式
        /// </summary>
        public virtual Common.GammaAdjustEnum GammaAdjust { get; set; } = Common.GammaAdjustEnum.None;

        /// <summary>
        /// 芯片类型
        /// </summary>
        public virtual byte DriverFunction { get; set; }

        /// <summary>
        /// D点扩展时，D00Pxxxxxx 透传功能
        /// </summary>
        public virtual bool IsSupportDriverInterDeghostEnable { get; set; }

        /// <summary>
        /// PWM芯片是否需要配置寄存器
        /// </summary>
        public virtual bool IsPWMAndHavePartNum { get; set; } = false;

        /// <summary>
        /// 灰阶增强
        /// </summary>
        public virtual bool IsSupport5042GrayEnhanced { get; set; }

        /// <summary>
        /// 恒流芯片配置的值不生效
        /// </summary>
        public virtual bool IsNoCurrentGainButConfig { get; set; } = false;

        /// <summary>
        /// 不用配置芯片的寄存器
        /// </summary>
        public virtual bool IsNeedConfigureRegister { get; set; }

        /// <summary>
        /// 交错同步，芯片启动数据传输高有效SDI_EN，低有效时必须采用交替发送换行方式
        /// </summary>
        public virtual Common.ChipHighOrLowEffectiveInfo HighOrLowEffective { get; protected set; }

        /// <summary>
        /// 配置芯片用到的寄存器数量
        /// </summary>
        public virtual int RegNum { get { return 0; } }

        /// <summary>
        /// 寄存器下发方式
        /// </summary>
        public virtual Common.RegConfigMode RegConfigMode { get { return Common.RegConfigMode.Normal; } }

        /// <summary>
        /// 芯片寄存器数据是否需要发到 02 地址中
        /// </summary>
        public virtual bool RegDataIsIn02Addr { get { return false; } }

        /// <summary>
        /// DCLK是否通过CLKOut输出
        /// </summary>
        public virtual bool DclkIsSeriesOutput { get { return false; } }

        /// <summary>
        /// 是否是DDR模式
        /// </summary>
        public virtual bool IsDDRMode { get { return false; } }

        /// <summary>
        /// 是否是双边沿计数
        /// </summary>
        public virtual bool IsDoubleEdgeCount { get { return false; } }

        /// <summary>
        /// 芯片是否支持末地址生成上升沿
        /// </summary>
        public virtual bool IsEndRiseEdge { get { return false; } }

        /// <summary>
        /// 区别盒子和显示屏中的芯片
        /// </summary>
        public virtual bool IsForTBS { get { return false; } }

        /// <summary>
        /// <summary> 芯片是否支持手动设置刷新率 </summary>
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        public virtual bool CanManualAdjustRefreshRate(Common.ScanType scanType)
        {
            // Base chips allow neither manual refresh rate nor any scan type; subclasses opt in.
            return false;
        }

        /// <summary>
        /// <summary>芯片是否支持该扫描结构 </summary>
        /// </summary>
        /// <returns></returns>
        public virtual bool IsSupportScanType(Common.ScanType scanType) { return false; }
    }
}
