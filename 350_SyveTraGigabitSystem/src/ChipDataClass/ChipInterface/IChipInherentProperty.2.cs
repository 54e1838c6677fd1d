using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 芯片 支持的特性
    /// </summary>
    public interface IChipInherentProperty
    {



        /// <summary>
        /// Read-only here, unlike IChipInfo.IsCommonChip, which also has a setter.
        /// </summary>
        bool IsCommonChip { get; }
     
        /// <summary>
        /// 是否支持PWM模式
        /// </summary>
        /// <returns>true:支持 false：不支持</returns>
        bool IsPWMChip();


        /// <summary>
        /// 是否当前使用的OE表需要点改变
        /// </summary>
        /// <returns></returns>
        bool IsCheangedOETableChip();


        /// <summary>
        /// 是否支持MBI5024芯片
        /// </summary>
        /// <returns></returns>
        bool IsSupport();

        /// <summary>
        /// 属性是否支持配置registor的MBI迂回时序
        /// </summary>
        /// <returns></returns>
        bool IsPWMAndHavePartNum();

        /// <summary>
        /// 属性是否支持配置5042芯片灰度增强
        /// </summary>
        /// <returns></returns>
        bool IsSupport5042GrayEnhanced();

        /// <summary>
        ///  是否支持5041B芯片新时序
        /// </summary>
        /// <returns></returns>
        bool IsSupportMBI5041BNewTiming();

        /// <summary>
        /// 是否支持驱动芯片级消串影
        /// </summary>
        /// <returns></returns>
        bool IsSupportDriverInterDeghostEnable();

        /// <summary>
        /// 是否需要配置registor与行数相关
        /// </summary>
        /// <returns></returns>
         bool IsConfigRegistorConcernWithScanType();
       
         /// <summary>
         /// 是否需要配置registor与单元数相关
         /// </summary>
         bool IsConfigRegistorConcernWithShiftUnitNum();


        /// <summary>
         /// 获取点检测类型
         /// </summary>
         /// <returns></returns>
        DetectPointType GetDetectPointType();

        /// <summary>
        /// 是否没有电流增益但又配置的芯片
        /// </summary>
        /// <returns></returns>
        bool IsNoCurrentGainButConfig();

        /// <summary>
        /// 点检测时 registor是否收扫描方式和锁存码个数影响
        /// </summary>
        /// <returns></returns>
        bool DetectPointIsConfigOtherReg();

        /// <summary>
        /// 是否支持初始化里的行选
        /// </summary>
        /// <returns></returns>
        bool IsSupportInitiTheReg();

        /// <summary>
        /// Same question as IChipInfo.CanManualAdjustRefreshRate, asked of the chip's fixed traits.
        /// </summary>
        bool CanManualAdjustRefreshRate(ScanType scanType);

        bool IsSupportScanType(ScanType scanType);
        /// <summary>
        /// 是否与minOE相关
        /// </summary>
        /// <returns></returns>
        bool IsNewOETableEffectWithMinOE();

        bool IsSupportRegAdvancedMode();

        /// <summary>
        /// Returns three fixed register buffers through out parameters. The bool tells the caller
        /// whether they are meaningful.
        /// </summary>
        bool GetChipSupportRegFixedValue(out byte[] firstReg, out byte[] secReg, out byte[] thrReg);

        /// <summary>
        /// The scan types this chip accepts; IsSupportScanType should agree with this list.
        /// </summary>
        List<ScanType> GetSupportScanType();
    }
}
