using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    // 主要描述 芯片的属性
    public interface IChipInfo
    {

        /// <summary>
        ///驱动芯片描述
        /// </summary>
        String Discription
        {
            // Describes one driver chip. Members without a setter are derived by the
            // implementation.
            get;
            set;
        }

        /// <summary>
        /// 是否为公共驱动芯片,目前已知五合一公开芯片型号 E1G1 E17 E17A 
        /// </summary>
        bool IsCommonChip
        {
            get;
            set;
        }

        /// <summary>
        /// 是否支持PWM模式
        /// </summary>
        bool IsPWMChip
        {
            get;
        }

        /// <summary>
        /// 一个芯片驱动的通道数
        /// </summary>
        byte ChannelNumPerChip
        {
            get;
            set;
        }

        /// <summary>
        /// 芯片功能
        /// </summary>
        byte DriverFunction
        {
            get;
        }

        /// <summary>
        /// 是否支持驱动芯片间的消鬼影使能 
        /// </summary>
        bool IsSupportDriverInterDeghostEnable
        {
            get;
            set;
        }

        /// <summary>
        /// 属性是否支持配置registor的MBI迂回时序
        /// </summary>
        bool IsPWMAndHavePartNum
        {
            get;
        }
        /// <summary>
        /// 属性是否支持配置5042芯片灰度增强
        /// </summary>
        bool IsSupport5042GrayEnhanced
        {
            get;
        }
        /// <summary>
        /// 是否没有电流增益但又配置的芯片
        /// </summary>
        bool IsNoCurrentGainButConfig
        {
            get;
        }

        /// <summary>
        /// 是否支持芯片域自动调新
        /// </summary>
        bool IsSupportChipAutoRefreshRate
        {
            get;
        }

        /// <summary>
        /// 扫描板容量接口
        /// </summary>
        IScanBoardNewCapability ScanBdCap
        {
            get;
        }

        /// <summary>
        /// 由芯片库实现的公共算法接口对象
        /// </summary>
        ICommonCaculator CommonCaculator
        {
            get;
        }


        //////////// method ///////////////////

        /// <summary>
        /// 是否支持该扫描方式
        /// </summary>
        bool IsSupportScanType(ScanType scanType);

        /// <summary>
        ///  芯片小于8线不支持快速调刷新率
        /// </summary>
        /// <param name="scanType"></param>
        /// <returns></returns>
        bool CanManualAdjustRefreshRate(ScanType scanType);

    }
}
