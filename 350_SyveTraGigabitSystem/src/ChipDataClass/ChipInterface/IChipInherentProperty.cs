using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 芯片属性相关接口
    /// </summary>
    public interface IChipInherentProperty
    {
        /// <summary>
        /// 是否是通用芯片
        /// </summary>
        bool IsCommonChip { get; }

        /// <summary>
        /// 是否LED_DRIVER（PWM）芯片
        /// </summary>
        /// <returns>true是，false是MBI系列芯片</returns>
        bool IsPWMChip();

        /// <summary>
        /// 是否LED_DRIVER（PWM）芯片
        /// </summary>
        /// <returns>true是，false是MBI系列芯片</returns>
        bool IsCheangedOETableChip();

        /// <summary>
        /// 是基于扫描板属性扫描
        /// </summary>
        bool IsSupport();

        /// <summary>
        /// 是否PWM及带MBI分频
        /// </summary>
        /// <returns>False不是</returns>
        bool IsPWMAndHavePartNum();

        /// <summary>
        /// 灰度增强功能判断，灰度增强功能新增加5042芯片支持此功能
        /// </summary>
        /// <returns>True支持，false不支持</returns>
        bool IsSupport5042GrayEnhanced();

        /// <summary>
        /// 5041B 模式调整
        /// </summary>
        /// <returns>True支持，false不支持</returns>
        bool IsSupportMBI5041BNewTiming();

        /// <summary>
        /// 是否支持驱动智能消除鬼影
        /// </summary>
        /// <returns>是否支持</returns>
        bool IsSupportDriverInterDeghostEnable();

        /// <summary>
        /// 回读点检坏点检测的解码方式比较特殊，与隔点方式相关，要特殊处理
        /// </summary>
        /// <returns></returns>
        bool IsConfigRegistorConcernWithScanType();

        /// <summary>
        /// 回读点检坏点检测的解码方式比较特殊，与消隐行数相关，要特殊处理
        /// </summary>
        /// <returns></returns>
        bool IsConfigRegistorConcernWithShiftUnitNum();

        /// <summary>
        /// 点检坏点的类型
        /// </summary>
        /// <returns></returns>
        DetectPointType GetDetectPointType();

        /// <summary>
        /// 无电流增益概念芯片，兼容老版本配置，继续下发电流增益处理
        /// </summary>
        /// <returns>是否使用</returns>
        bool IsNoCurrentGainButConfig();

        /// <summary>
        /// 点检坏点配置灰度增强等寄存器
        /// </summary>
        /// <returns>是否配置其他寄存器</returns>
        bool DetectPointIsConfigOtherReg();

        /// <summary>
        /// 是否支持初始化芯片技术
        /// </summary>
        /// <returns>是否支持</returns>
        bool IsSupportInitiTheReg();

        /// <summary>
        /// 是否支持隔行扫描
        /// </summary>
        /// <param name="scanType">隔行扫描</param>
        /// <returns>是否支持</returns>
        bool IsSupportScanType(ScanType scanType);

        /// <summary>
        /// 获取支持的隔行方式
        /// </summary>
        /// <returns>与电流增益相关</returns>
        List<ScanType> GetSupportScanType();

        /// <summary>
        /// 设置刷新率  自适应刷新率自动调整 可手动设置
        /// </summary>
        /// <param name="scanType">隔行扫描</param>
        /// <returns>是否支持</returns>
        bool CanManualAdjustRefreshRate(ScanType scanType);

        /// <summary>
        /// 新的OE表是否是小刷新率先开始亮灯
        /// </summary>
        bool IsNewOETableEffectWithMinOE();

        /// <summary>
        /// 是否支持高级模式
        /// </summary>
        /// <returns>是否支持</returns>
        bool IsSupportRegAdvancedMode();

        /// <summary>
        /// 某芯片寄存器的值写死不修改
        /// </summary>
        /// <param name="firstReg">False映射方式1</param>
        /// <param name="secReg">True映射方式2</param>
        /// <param name="thrReg">映射方式3</param>
        /// <returns>是否支持</returns>
        bool GetChipSupportRegFixedValue(out byte[] firstReg, out byte[] secReg, out byte[] thrReg);
    }
}
