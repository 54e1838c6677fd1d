using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 自动设置的接口
    /// </summary>
    public interface IChipAutoSetFactory
    {
        #region 属性
        /// <summary>
        /// 使用即时汇总方式
        /// </summary>
        bool IsUseNewModule { get; }

        /// <summary>
        /// 扫描设置最小OE
        /// </summary>
        int GetScannerPropertyAccessorMinOE { get; }

        #endregion 属性

        #region 公开方法
        /// <summary>
        /// 获得下一步骤
        /// </summary>
        /// <param name="curStep">当前步骤</param>
        /// <param name="nextStep">下一步骤</param>
        /// <returns>成功或失败</returns>
        bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep);

        /// <summary>
        /// 获得下一步骤 通道分布
        /// </summary>
        /// <param name="curStep">当前步骤</param>
        /// <param name="nextStep">下一步骤</param>
        /// <returns>成功或失败</returns>
        bool GetNextStepChannel(AutoSetStepType curStep, out AutoSetStepType nextStep);

        /// <summary>
        /// 获得上一步骤
        /// </summary>
        /// <param name="curStep">当前步骤</param>
        /// <param name="lastStep">上一步骤</param>
        /// <returns>成功或失败</returns>
        bool GetLastStep(AutoSetStepType curStep, out AutoSetStepType lastStep);

        /// <summary>
        /// 获得上一步骤 通道分布
        /// </summary>
        /// <param name="curStep">当前步骤</param>
        /// <param name="lastStep">上一步骤</param>
        /// <returns>成功或失败</returns>
        bool GetLastStepChannel(AutoSetStepType curStep, out AutoSetStepType lastStep);

        /// <summary>
        /// 设置智能设置模式
        /// </summary>
        /// <param name="isChecked">智能设置checkBox是否勾选状态</param>
        /// <returns>设置参数结果</returns>
        [System.Obsolete]
        SmartSetRunMode SetSmartSettingMode(bool isChecked);

        /// <summary>
        /// 扫描板的默认值设置
        /// </summary>
        /// <param name="param">自动步骤设置需要的参数</param>
        /// <param name="scanBdProp">模组的扫描板属性</param>
        /// <returns></returns>
        bool FillScanBdPropDefaultContent(AutoSetParam param, ref ScanBoardProperty scanBdProp);

        /// <summary>
        /// 设置反馈步骤的数据组组后显示的高度
        /// </summary>
        /// <param name="param">自动步骤设置需要的参数</param>
        /// <param name="showHigh">数据组组后显示的高度</param>
        /// <returns>是否有此步骤</returns>
        bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh);

        /// <summary>
        /// 设置异型规避反馈步骤的组组后显示的高度
        /// </summary>
        /// <param name="param">自动步骤设置需要的参数</param>
        /// <param name="showHigh">组组后显示的高度</param>
        /// <returns>是否有此步骤</returns>
        bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh);

        /// <summary>
        /// 设置反馈步骤的RGB显示的高度
        /// </summary>
        /// <param name="param">自动步骤设置需要的参数</param>
        /// <param name="showHigh">显示的高度</param>
        /// <returns>是否有此步骤</returns>
        bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh);

        /// <summary>
        /// 设置反馈步骤的计算属性显示的高度
        /// </summary>
        /// <param name="param">自动步骤设置需要的参数</param>
        /// <param name="showHigh">显示的高度</param>
        /// <returns>是否有此步骤</returns>
        bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh);

        /// <summary>
        /// 是否支持此次设置的隔点方式
        /// </summary>
        /// <param name="param">步骤所需参数</param>
        /// <returns>true支持，false不支持</returns>
        bool IsSupportScanType(AutoSetParam param);

        /// <summary>
        /// 设置扫描类型时下发计算属性包设置的参数组
        /// </summary>
        /// <param name="param">步骤所需参数</param>
        /// <param name="scanBdProp">新的扫描板属性</param>
        /// <returns>是否成功</returns>
        bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp);

        /// <summary>
        /// 设置结束扫描类型时下发计算属性包设置的参数组
        /// </summary>
        /// <param name="param">步骤所需参数</param>
        /// <param name="scanBdProp">新的扫描板属性</param>
        /// <returns>是否成功</returns>
        bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp);

        /// <summary>
        /// 设置扫描点分布时下发计算属性包设置的参数组
        /// </summary>
        /// <param name="param">步骤所需参数</param>
        /// <param name="scanBdProp">新的扫描板属性</param>
        /// <returns>是否成功</returns>
        bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp);

        /// <summary>
        /// 扫描点分布时计算属性的默认参数设置
        /// </summary>
        /// <param name="param">步骤所需参数</param>
        /// <param name="scanBdProp">新的扫描板属性</param>
        /// <returns>是否成功</returns>
        bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp);

        /// <summary>
        /// 扫描点分布时显示的点表点数设置
        /// </summary>
        /// <param name="param">步骤所需参数</param>
        /// <param name="TotalPointInTable">显示的点数</param>
        /// <returns>是否成功</returns>
        bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable);

        /// <summary>
        /// 扫描点分布时显示反馈表格中的扫描类型
        /// </summary>
        /// <param name="param">步骤所需参数</param>
        /// <param name="scanType">显示的扫描类型</param>
        bool SetAutoStepPointDistributeScanType(AutoSetParam param,ref int scanType);

        /// <summary>
        /// 得到特殊包数据组
        /// </summary>
        /// <param name="scanParamList">特殊包数据组</param>
        /// <returns></returns>
        bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList);
        #endregion 公开方法
    }
}
