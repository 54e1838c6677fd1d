using System.Collections.Generic;
using Common.SmartSetting.CommonData;

namespace ChipCommon.Interfaces
{
    /// <summary>
    /// A chip that gives the packets to send before the smart-setting distribution starts.
    /// </summary>
    public interface IChipSmartSettingStepFactory
    {
        List<TSource> GetPackagesEnterDistributePoint<TSource>();

        // The smart-setting (module auto-set) steps that the chip tool (341, through 477's
        // SmartSetHelper) drives on the selected chip; ChipAbstract (158) holds them.

        /// <summary>
        /// Builds the single-module cabinet from SmartSettingConstValue's NextStepParamInstance.
        /// </summary>
        bool FilledModuleInfoToScanBoardProperty();

        bool GetAutoStepRGBShowHeight(out int height);

        bool GetAutoStepDataGroupShowHeight(out int height);

        bool GetAutoStepScanTypeShowHeight(out int height);

        bool IsSupportScanType(AutoSetStepParam param);

        bool UpdateScanBoardParamAfterScanSetting(AutoSetStepParam param);

        bool UpdateScanBoardParamAfterDataGroupSetting(AutoSetStepParam param);

        bool UpdateScanBoardParamAfterDistributionFinish(AutoSetStepParam param);
    }
}
