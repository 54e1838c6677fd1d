using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 新协议对应的属性
    /// </summary>
    public interface IChipAutoSetFactory
    {
        /// <summary>
        /// 是否使用新模块
        /// </summary>
        bool IsUseNewModule { get; }

        /// <summary>
        /// 获取扫描板属性扫描板老协议带老OE时最小OE
        /// </summary>
        int GetScannerPropertyAccessorMinOE { get; }
        /// <summary>
        /// 获取下一步
        /// </summary>
        /// <param name="curStep"></param>
        /// <param name="nextStep"></param>
        /// <returns>是否成功</returns>
        bool GetNextStep(AutoSetStepType curStep, out AutoSetStepType nextStep);

        /// <summary>
        /// 获取上一步
        /// </summary>
        /// <param name="curStep"></param>
        /// <param name="lastStep"></param>
        /// <returns></returns>
        bool GetLastStep(AutoSetStepType curStep, out AutoSetStepType lastStep);

        /// <summary>
        /// 设置智能设置模式
        /// </summary>
        /// <param name="isChecked"></param>
        /// <returns></returns>
        [System.Obsolete]
        SmartSetRunMode SetSmartSettingMode(bool isChecked);

        /// <summary>
        /// 扫描板默认属性，自动设置扫描板属性用的，临时
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <returns>是否成功</returns>
        bool FillScanBdPropDefaultContent(AutoSetParam param,ref ScanBoardProperty scanBdProp);

        //几个步骤的实高设置，一个步骤只有一个实高

        /// <summary>
        /// 设置第三步组合顺序 实高
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        bool SetAutoStepDataGroupShowHigh(AutoSetParam param, ref int showHigh);

        /// <summary>
        /// 设置第四步不规则组合顺序 实高
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        bool SetAutoStepIrregularDataGroupShowHigh(AutoSetParam param, ref int showHigh);

        /// <summary>
        /// 设置第五步RGB映射 实高
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        bool SetAutoStepRGBShowHigh(AutoSetParam param, ref int showHigh);

        /// <summary>
        /// 设置第六步扫描方式 实高
        /// </summary>
        /// <param name="param"></param>
        /// <param name="showHigh"></param>
        /// <returns></returns>
        bool SetAutoStepScanTypeShowHigh(AutoSetParam param, ref int showHigh);
        
        /// <summary>
        /// 扫描板属性是否支持扫描方式
        /// </summary>
        /// <returns></returns>
        bool IsSupportScanType(AutoSetParam param);

        /// <summary>
        /// 文件中第六步扫描方式需要的扫描板属性
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        bool FileAutoStepScanTypeScanBoardPropContent(AutoSetParam param,ref ScanBoardProperty scanBdProp);

        /// <summary>
        /// Counterpart of FileAutoStepScanTypeScanBoardPropContent, used when leaving the scan-type
        /// step. It fills scanBdProp in place and reports success.
        /// </summary>
        bool FileEndAutoStepScanTypeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp);
        
        /// <summary>
        /// 文件中进入打点前扫描板属性
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        bool FileAutoStepPointDistributeScanBoardPropContent(AutoSetParam param, ref ScanBoardProperty scanBdProp);

        /// <summary>
        /// 进入打点前需要用的扫描板属性
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        /// <returns></returns>
        bool SetAutoStepPointDistributeScanBoardDefaultParam(AutoSetParam param, ref ScanBoardProperty scanBdProp);

        /// <summary>
        /// 进入打点前，列表里的点数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="TotalPointInTable"></param>
        /// <returns></returns>
        bool SetAutoStepPointDistributeTablePoint(AutoSetParam param, ref int TotalPointInTable);

        /// <summary>
        /// 进入打点前扫描方式
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanType"></param>
        /// <returns></returns>
        bool SetAutoStepPointDistributeScanType(AutoSetParam param, ref int scanType);
        //几个步骤的实高设置，一个步骤只有一个实高

        /// <summary>
        /// 获取特殊包进入打点需要发送的灰度点数
        /// </summary>
        /// <param name="scanPointList"></param>
        /// <returns></returns>
        bool GetSpecialPackagesEnterDistributePoint(out List<ScanParamRegisterSendCmd> scanParamList);
    }
}
