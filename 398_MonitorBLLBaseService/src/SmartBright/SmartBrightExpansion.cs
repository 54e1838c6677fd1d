/*
 * Adds two checks on SmartBrightConfig: whether smart brightness can run at all, and whether any
 * schedule uses automatic brightness. Both return false for a null config.
 */
using Monitor.BLL.Common;
using Monitor.HWAccesser.Common.SmartBright;
using SyveTra.GigabitSystem.Common;
using SmartBrightAdjustType = Monitor.HWAccesser.Common.SmartBright.SmartBrightAdjustType;

namespace Monitor.BLL.BaseService.SmartBright
{
    public static class SmartBrightExpansion
    {
        public static bool IsEnable(this SmartBrightConfig smartBrightConfigInfo)
        {
            if (smartBrightConfigInfo == null)
            { return false; }
            // Needs LED execution, at least one schedule and both feature objects present.
            if (smartBrightConfigInfo.BrightHWExecType == BrightnessHWExecType.Led &&
                smartBrightConfigInfo.OneSmartBrightConfigs != null &&
                smartBrightConfigInfo.OneSmartBrightConfigs.Count != 0 &&
                smartBrightConfigInfo.AutoBrightFeatures != null && smartBrightConfigInfo.SmartBrightFeatures != null)
            { return true; }
            return false;
        }

        public static bool IsAutoBrightAdjust(this SmartBrightConfig smartBrightConfigInfo)
        {
            // Auto brightness needs a non-empty mapping list, optical failure info, at least one
            // light sensor and at least one schedule.
            if (smartBrightConfigInfo != null
                && smartBrightConfigInfo.AutoBrightFeatures != null
                && smartBrightConfigInfo.AutoBrightFeatures.AutoBrightMappingList != null && smartBrightConfigInfo.AutoBrightFeatures.AutoBrightMappingList.Count != 0
                && smartBrightConfigInfo.AutoBrightFeatures.OpticalFailureInfo != null
                && smartBrightConfigInfo.AutoBrightFeatures.UseLightSensorList != null && smartBrightConfigInfo.AutoBrightFeatures.UseLightSensorList.Count != 0
                && smartBrightConfigInfo.OneSmartBrightConfigs != null && smartBrightConfigInfo.OneSmartBrightConfigs.Count != 0)
            {
                // At least one schedule must also be of the 自动亮度 type; schedules of other types
                // alone give false.
                if (smartBrightConfigInfo.OneSmartBrightConfigs.Exists(w => w.ScheduleType == SmartBrightAdjustType.自动亮度))
                { return true; }
            }

            return false;
        }
    }

}
