using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipCommonData
{  
    /// <summary>
    /// 芯片实体信息基类,派生类可以直接继承
    /// </summary>
    public abstract class ChipInfoBase : IChipInfo
    {
        #region 芯片信息
        /// <summary>
        /// 芯片类型
        /// </summary>
        public virtual ChipType ChipType { get; set; } = ChipType.Unknown;

        /// <summary>
        /// 扫描板新功能能力接口
        /// </summary>
        public virtual IScanBoardNewCapability ScanBdCap { get; set; }

        /// <summary>
        /// GAMMA算法类型
        /// </summary>
        public virtual GammaModel GammaAlgorithmModel { get;  set; }

        /// <summary>
        /// 芯片库版本
        /// </summary>
        public virtual byte ChipLibVersion { get; protected set; }

        /// <summary>
        /// 芯片特性
        /// </summary>
        public virtual string Discription { get; set; } 

        /// <summary>
        /// 代码精简标识
        /// </summary>
        public virtual bool IsCommonChip { get; set; } 

        /// <summary>
        /// 是否分组芯片  1-表示分组芯片 0-不是分组芯片
        /// </summary>
        public virtual bool IsPWMChip { get; set; }

        /// <summary>
        /// 恒流芯片 1-表示恒流芯片 0-不是恒流芯片
        /// </summary>
        public virtual bool IsLSChip { get; set; }

        /// <summary>
        /// 芯片通道数配置(单芯片通道数)
        /// </summary>
        public virtual byte ChannelNumPerChip { get; set; } 

        /// <summary>
        /// 芯片功能
        /// </summary>
        public virtual byte DriverFunction { get; set; } 

        /// <summary>
        /// 支持消隐控制
        /// </summary>
        public virtual bool IsSupportDriverInterDeghostEnable { get; set; }

        /// <summary>
        /// 是PWM芯片且有分组配置
        /// </summary>
        public virtual bool IsPWMAndHavePartNum { get; set; }

        /// <summary>
        /// 支持5042灰度增强 只有575支持
        /// </summary>
        public virtual bool IsSupport5042GrayEnhanced { get; set; }

        /// <summary>
        /// 没有电流增益配置，但配置界面很多控件要heigh = 0
        /// </summary>
        public virtual bool IsNoCurrentGainButConfig { get; set; }

        /// <summary>
        /// 芯片自动控制刷新率
        /// </summary>
        public virtual bool IsSupportChipAutoRefreshRate { get; protected set; }

        /// <summary>
        /// 芯片自动控制刷新率参数
        /// </summary>
        public virtual byte[] AutoRefreshRateData { get; set; }

        /// <summary>
        /// 芯片是否集成了RC
        /// </summary>
        public virtual bool IntegratedRCChip { get; set; }

        /// <summary>
        /// 是否为双接收卡16S芯片
        /// </summary>
        public virtual bool SupportDoubleRam { get; set; }

        /// <summary>
        /// 芯片使能通道配置到全局寄存器
        /// </summary>
        public virtual bool SupportChannelColor { get; set; }

        /// <summary>
        /// 芯片是否自动抽灰
        /// </summary>
        public virtual bool IsAutoGamma { get; set; }

        /// <summary>
        /// 是以CCB扫描数据交换模式驱动芯片，此模式要配置行交换
        /// </summary>
        public virtual bool IsScanCBB { get; set; }

        /// <summary>
        /// 是否需要配置寄存器命令有信息
        /// </summary>
        public virtual bool IsNeedConfigureRegister { get; set; }

        /// <summary>
        ///芯片偏移值的数据在0200
        /// </summary>
        public virtual bool RegValueIn0200 { get; set; }

        /// <summary>
        /// 芯片高电平还是低电平有效
        /// </summary>
        public virtual ChipHighOrLowEffectiveInfo HighOrLowEffective { get; set; }

        /// <summary>
        /// 寄存器位数
        /// </summary>
        public virtual int RegNum { get; set; }

        /// <summary>
        /// PWM配置命令寄存器数据内容在22地址还是02地址.false是在22地址，true是在02地址
        /// </summary>
        public virtual bool RegDataIsIn02Addr { get; set; }

        /// <summary>
        /// 芯片设置参数的模式
        /// </summary>
        public virtual RegConfigMode RegConfigMode { get; set; }

        /// <summary>
        /// dclk是串行输出
        /// </summary>
        public virtual bool DclkIsSeriesOutput { get; set; }

        /// <summary>
        /// 芯片数据采样信号工作模式 0：上升沿采样 1：双沿沿采样
        /// </summary>
        public virtual bool IsDDRMode { get; set; }

        /// <summary>
        /// 是在double上升沿还是在上升沿进行计数
        /// </summary>
        public virtual bool IsDoubleEdgeCount { get; set; }

        /// <summary>
        /// 是在上升沿还是在LE的下降沿进行计数
        /// </summary>
        public virtual bool IsEndRiseEdge { get; set; }

        /// <summary>
        /// 芯片数据采样信号工作模式 0：上升沿采样 1：双沿沿采样 需要带ABCDE码
        /// </summary>
        public virtual bool IsForTBS { get; set; }

        /// <summary>
        /// 芯片最大扫描次数: the display count of the first subfield (SubFieldPart[0]) the auto-set takes from the chip;
        /// 16, the count the chips set by default, unless a chip gives its own.
        /// </summary>
        public virtual byte MaxScanTime { get; set; } = 16;
        #endregion

        #region 接口IChipInfo


        /// <summary>
        /// 芯片是否支持手动调节刷新率
        /// </summary>
        /// <param name="scanType">扫描类型</param>
        /// <returns>true:支持调节刷新率,false:不支持</returns>
        public virtual bool CanManualAdjustRefreshRate(Common.ScanType scanType) { return false; }

        /// <summary>
        /// 是否支持该扫描类型
        /// </summary>
        /// <param name="scanType">扫描类型</param>
        /// <returns></returns>
        public virtual bool IsSupportScanType(Common.ScanType scanType) { return false; }

        /// <summary>
        /// 芯片自动伽马处理接口
        /// </summary>
        public virtual ICommonCaculator CommonCaculator { get; set; }

        /// <summary> 芯片算法类型名称 </summary>
        public virtual string ChipName { get; set; }

        /// <summary> 伽马调节方式 </summary>
        public virtual GammaAdjustEnum GammaAdjust { get; set; } = GammaAdjustEnum.GammaAndBrightness;

        /// <summary> 是否支持最小OE (read by the RT5977 wizard, 053); a chip that supports it says so </summary>
        public virtual bool SupportMinOe { get; set; }

        /// <summary> 最小间隔时间: the field rate the TL3102UD wizard (323) recomputes the capacity with when a
        /// field holds no more units than the shift; no value in the tree, 60 (placeholder) </summary>
        public virtual float MinIntervalMsTime { get; set; } = 60f;

        #endregion
    }
}
