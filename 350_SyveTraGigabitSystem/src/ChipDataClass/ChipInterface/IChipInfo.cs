using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 芯片信息接口
    /// </summary>
    public interface IChipInfo
    {
        /// <summary>
        /// 芯片的文字描叙
        /// </summary>
        string Discription { get; set; }

        /// <summary>
        /// 芯片是否通用芯片
        /// </summary>
        bool IsCommonChip { get; set; }

        /// <summary>
        /// 是否PWM芯片
        /// </summary>
        bool IsPWMChip { get; }

        /// <summary>
        /// 是否LS芯片
        /// </summary>
        bool IsLSChip { get; }

        /// <summary>
        /// 每颗芯片通道数
        /// </summary>
        byte ChannelNumPerChip { get; set; }

        /// <summary>
        /// 驱动功能
        /// 0bit启用灰度增强功能, 
        /// 1bit启用OE一行优化, 
        /// 2bit启用高低同亮, 
        /// 3bit 启用新补偿 
        /// 4bit 有分频点数设置,
        /// 5bit 启用RGB域自动调节刷新率 启用之后有自适应刷新率设置方式
        /// 6bit 启用新的过Gamma接口 使用新的Gamma接口
        /// 7bit 启用第一行补偿（北京大学刷新率段补偿）
        /// 8bit 启用特设OE表对应关系
        /// 9bit 启用切换偶数消隐行
        /// 10bit 启用第二行补偿
        /// 11bit 启用特殊参数生成Gamma表
        /// 12bit 灯状态上报启用
        /// 13bit 启用Gamma2模式
        /// 14bit 启用ic自动扫描类型识别
        /// 15bit 启用IC高低同亮功能
        /// 16bit 启用换行消隐
        /// 17bit 启用奇数行换行消隐功能（北京大学刷新率段补偿）
        /// 18bit 各路电流Gain特殊映射
        /// </summary>
        byte DriverFunction { get; }

        /// <summary>
        /// 是否支持点检单点检测
        /// </summary>
        bool IsSupportDriverInterDeghostEnable { get; set; }

        /// <summary>
        /// 是否PWM方式，带MBI分频数
        /// </summary>
        bool IsPWMAndHavePartNum { get; }

        /// <summary>
        /// 是否是5042灰度增强芯片
        /// </summary>
        bool IsSupport5042GrayEnhanced { get; }

        /// <summary>
        /// 无电流增益概念芯片，兼容老版本配置，继续下发电流增益处理
        /// </summary>
        bool IsNoCurrentGainButConfig { get; }

        /// <summary>
        /// 是否支持芯片自动刷新率
        /// </summary>
        bool IsSupportChipAutoRefreshRate { get; }

        /// <summary>
        /// 扫描板能力接口
        /// </summary>
        IScanBoardNewCapability ScanBdCap { get; }

        /// <summary>
        /// 计算接口
        /// </summary>
        ICommonCaculator CommonCaculator { get; }

        /// <summary>
        /// Gamma模组模组
        /// </summary>
        GammaModel GammaAlgorithmModel { get; set; }

        /// <summary>
        /// 是否支持的隔行下
        /// </summary>
        /// <param name="scanType">隔行下</param>
        /// <returns>是否支持</returns>
        bool IsSupportScanType(ScanType scanType);

        /// <summary>
        /// 电流增益，是否可以手动调整刷新率
        /// </summary>
        /// <param name="scanType">隔行下</param>
        /// <returns>是否可调整</returns>
        bool CanManualAdjustRefreshRate(ScanType scanType);
    }
}
