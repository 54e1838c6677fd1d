/*
 * Converts smart-brightness settings between three shapes: the local easy-config model
 * (DisplaySmartBrightEasyConfigBase), the service model SmartBrightConfig, and the fully qualified
 * easy-config and SmartLightConfigInfo types. GetSmartBrightConfig and GetSmartBrightConfigHW map
 * in opposite directions between the easy config and the service model, renaming flags such as
 * IsConfigEnable to IsBrightEnable. The two GetDisplaySmartBrightEasyConfigBase overloads rebuild
 * nested lists item by item between the local and fully qualified easy-config types.
 * GetSmartLightConfigInfo wraps a fully qualified config for a screen and picks the hardware
 * execution and adjust types from IsSmartEnable. The class is static and holds no state, so each
 * call builds fresh output objects.
 */
using Monitor.BLL.Common;
using Monitor.HWAccesser.Common.SmartBright;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Monitor.BLL.BaseService.SmartBright
{
    /// <summary>
    /// Stateless mapping helpers; fields not named in a method are left at the target type's
    /// defaults, so a round trip through two methods can drop data.
    /// </summary>
    public static class SmartBrightConfigHelper
    {
        /// <summary>
        /// Builds the service model from an easy config; address must be non-null, because its SN
        /// is read near the end even though it is stored earlier.
        /// </summary>
        public static SmartBrightConfig GetSmartBrightConfig(DisplaySmartBrightEasyConfigBase config, ScreenAddress address)
        {
            if (config == null) return null;
            SmartBrightConfig output = new SmartBrightConfig();
            output.Address = address;
            output.BrightHWExecType = config.BrightHWExecType;
            output.AutoBrightFeatures = new AutoBrightFeatures();
            // A null AutoBrightSetting leaves AutoBrightFeatures with only its night-mode part
            // filled; CalcType and SetBrightData have no counterpart here and are never carried.
            if (config.AutoBrightSetting != null)
            {
                output.AutoBrightFeatures.AutoBrightMappingList = config.AutoBrightSetting.AutoBrightMappingList;
                output.AutoBrightFeatures.UseLightSensorList = config.AutoBrightSetting.UseLightSensorList;
                output.AutoBrightFeatures.OpticalFailureInfo = config.AutoBrightSetting.OpticalFailureInfo;
            }
            // Night mode is always created, so GetSmartBrightConfigHW can read
            // SmartBrightNightMode without a null check when given this method's output;
            // NightModeCount is not carried.
            output.AutoBrightFeatures.SmartBrightNightMode = new SmartBrightNightMode();
            output.AutoBrightFeatures.SmartBrightNightMode.IsEnableNightMode = config.IsEnableNightMode;
            output.AutoBrightFeatures.SmartBrightNightMode.NightModuList = config.NightModuList;
            // Starting with an empty list means OneSmartBrightConfigs is never null, even when the
            // source schedule is missing or empty.
            output.OneSmartBrightConfigs = new List<OneSmartBrightConfig>();
            if (config.OneDayConfigList != null)
            {
                // Flag names differ between the models: IsConfigEnable becomes IsBrightEnable,
                // IsEnableGamma becomes IsGammaEnable and IsColorTemp becomes IsColorTempEnable;
                // CustomDayCollection and IsHasAdjusted are dropped.
                IEnumerable<OneSmartBrightConfig> oneSmartBrightConfigs = config.OneDayConfigList.Select(w => new OneSmartBrightConfig
                {
                    StartTime = w.StartTime,
                    ScheduleType = w.ScheduleType,
                    IsBrightEnable = w.IsConfigEnable,
                    IsGammaEnable = w.IsEnableGamma,
                    IsColorTempEnable = w.IsColorTemp,
                    ColorTempValue = w.ColorTempValue,
                    BrightPercent = w.BrightPercent,
                    GammaValue = w.GammaValue
                });
                // Select is deferred, so Count() runs the projection once and ToList() runs it
                // again to build the stored list.
                if (oneSmartBrightConfigs != null && oneSmartBrightConfigs.Count() != 0)
                {
                    output.OneSmartBrightConfigs = oneSmartBrightConfigs.ToList();
                }
            }
            // SmartBrightFeatures carries AutoAdjustPeriod, ReadLuxCnt, gradual and smart flags
            // from the source into the service model.
            output.SmartBrightFeatures = new SmartBrightFeatures();
            output.SmartBrightFeatures.AutoAdjustPeriod = config.AutoAdjustPeriod;
            output.SmartBrightFeatures.AutoBrightReadLuxCnt = config.AutoBrightReadLuxCnt;
            output.SmartBrightFeatures.IsBrightGradualEnable = config.IsBrightGradualEnable;
            output.SmartBrightFeatures.IsSmartEnable = config.IsSmartEnable;
            // The screen serial number becomes the record key, so two configs for the same screen
            // share a Key.
            output.Key = address.SN;
            // Local clock time at conversion, not a time taken from the source config.
            output.Time = DateTime.Now;
            return output;
        }

        /// <summary>
        /// Maps the fully qualified easy config to the local one; BrightHWExecType has no source
        /// field and is always set to Default.
        /// </summary>
        public static DisplaySmartBrightEasyConfigBase GetDisplaySmartBrightEasyConfigBase(SyveTra.GigabitSystem.Common.DisplaySmartBrightEasyConfigBase displayHardcareConfig)
        {
            if (displayHardcareConfig == null) return null;
            DisplaySmartBrightEasyConfigBase output = new DisplaySmartBrightEasyConfigBase();
            output.BrightHWExecType = BrightnessHWExecType.Default;
            output.AutoAdjustPeriod = displayHardcareConfig.AutoAdjustPeriod;
            output.AutoBrightReadLuxCnt = displayHardcareConfig.AutoBrightReadLuxCnt;
            output.IsSmartEnable = displayHardcareConfig.IsSmartEnable;
            output.IsBrightGradualEnable = displayHardcareConfig.IsBrightGradualEnable;
            output.IsEnableNightMode = displayHardcareConfig.IsEnableNightMode;
            output.NightModeCount = displayHardcareConfig.NightModeCount;
            // The night-mode list and schedule list start empty, so they stay non-null when the
            // source lists are null or empty; AutoBrightSetting likewise is never null.
            output.NightModuList = new List<NightMode>();
            output.AutoBrightSetting = new AutoBrightExtendData();
            output.OneDayConfigList = new List<OneSmartBrightEasyConfig>();
            // NightModeCount is copied as given above and is not recomputed from this list, so the
            // two can disagree if the source did.
            if (displayHardcareConfig.NightModuList != null && displayHardcareConfig.NightModuList.Count > 0)
            {
                IEnumerable<NightMode> nightModeList = displayHardcareConfig.NightModuList.Select(w => new NightMode
                {
                    NightModeEndTime = w.NightModeEndTime,
                    NightModeMaxBrightPercent = w.NightModeMaxBrightPercent,
                    NightModeStartTime = w.NightModeStartTime
                });
                if (nightModeList != null)
                {
                    output.NightModuList = nightModeList.ToList();
                }
            }
            // When the source AutoBrightSetting is null, the output keeps a fresh
            // AutoBrightExtendData whose OpticalFailureInfo and SetBrightData are not assigned
            // here.
            if (displayHardcareConfig.AutoBrightSetting != null)
            {
                // The null-conditional operator yields a null mapping list, not an empty one, when
                // the source list is null; the sensor list below behaves the same way.
                output.AutoBrightSetting.AutoBrightMappingList = displayHardcareConfig.AutoBrightSetting.AutoBrightMappingList?.Select(w => new DisplayAutoBrightMapping { DisplayBright = w.DisplayBright, EnvironmentBright = w.EnvironmentBright }).ToList();
                // Enum casts copy the numeric value, so a value with no matching member still
                // converts without error; SensorType and ScheduleType are cast the same way.
                output.AutoBrightSetting.CalcType = (AutoBrightCalcType)displayHardcareConfig.AutoBrightSetting.CalcType;
                output.AutoBrightSetting.UseLightSensorList = displayHardcareConfig.AutoBrightSetting.UseLightSensorList?.Select(w => new PeripheralsLocation
                {
                    IsEable = w.IsEable,
                    CommPort = w.CommPort,
                    FirstSenderSN = w.FirstSenderSN,
                    SensorType = (PeripheralsType)w.SensorType,
                    SenderIndex = w.SenderIndex,
                    PortIndex = w.PortIndex,
                    FuncCardIndex = w.FuncCardIndex,
                    SensorIndex = w.SensorIndex
                }).ToList();
                // A null failure info leaves a default OpticalProbeFailureInfo in place instead of
                // throwing, as in the reverse conversion below.
                output.AutoBrightSetting.OpticalFailureInfo = new OpticalProbeFailureInfo();
                if (displayHardcareConfig.AutoBrightSetting.OpticalFailureInfo != null)
                {
                    output.AutoBrightSetting.OpticalFailureInfo.BrightnessValue = displayHardcareConfig.AutoBrightSetting.OpticalFailureInfo.BrightnessValue;
                    output.AutoBrightSetting.OpticalFailureInfo.IsEnable = displayHardcareConfig.AutoBrightSetting.OpticalFailureInfo.IsEnable;
                }
                // SetBrightData is not copied from the source; every conversion replaces it with a
                // new default instance.
                output.AutoBrightSetting.SetBrightData = new SetBrightData();
            }
            // Each schedule entry keeps CustomDayCollection and IsHasAdjusted, unlike the
            // service-model conversions, which drop or reset them.
            if (displayHardcareConfig.OneDayConfigList != null && displayHardcareConfig.OneDayConfigList.Count > 0)
            {
                output.OneDayConfigList = displayHardcareConfig.OneDayConfigList.Select(w => new OneSmartBrightEasyConfig
                {
                    IsConfigEnable = w.IsConfigEnable,
                    StartTime = w.StartTime,
                    ScheduleType = (SmartBrightAdjustType)w.ScheduleType,
                    IsColorTemp = w.IsColorTemp,
                    ColorTempValue = w.ColorTempValue,
                    BrightPercent = w.BrightPercent,
                    IsEnableGamma = w.IsEnableGamma,
                    GammaValue = w.GammaValue,
                    CustomDayCollection = w.CustomDayCollection,
                    IsHasAdjusted = w.IsHasAdjusted
                }).ToList();
            }
            return output;
        }

        /// <summary>
        /// Wraps a fully qualified config for one screen; neither configBase nor address is
        /// null-checked, and both are dereferenced.
        /// </summary>
        public static SyveTra.GigabitSystem.HWConfigAccessor.SmartLightConfigInfo GetSmartLightConfigInfo(SyveTra.GigabitSystem.Common.DisplaySmartBrightEasyConfigBase configBase, ScreenAddress address)
        {
            SyveTra.GigabitSystem.HWConfigAccessor.SmartLightConfigInfo info = new SyveTra.GigabitSystem.HWConfigAccessor.SmartLightConfigInfo();
            info.ScreenSN = address.SN;
            // The hardware config is the caller's object itself, not a copy.
            info.DisplayHardcareConfig = configBase;
            // The software config is a new object, but its list and AutoBrightSetting properties
            // point at the same instances as configBase, so changing one changes the other.
            info.DispaySoftWareConfig = new SyveTra.GigabitSystem.Common.DisplaySmartBrightEasyConfig()
            {
                DisplayUDID = address.ScreenGuid,
                AutoAdjustPeriod = configBase.AutoAdjustPeriod,
                AutoBrightReadLuxCnt = configBase.AutoBrightReadLuxCnt,
                IsSmartEnable = configBase.IsSmartEnable,
                IsBrightGradualEnable = configBase.IsBrightGradualEnable,
                IsEnableNightMode = configBase.IsEnableNightMode,
                NightModeCount = configBase.NightModeCount,
                NightModuList = configBase.NightModuList,
                AutoBrightSetting = configBase.AutoBrightSetting,
                OneDayConfigList = configBase.OneDayConfigList
            };
            // IsSmartEnable picks the mode: true gives Default execution with AUTO adjustment,
            // false gives SetBright execution with None adjustment.
            if (configBase.IsSmartEnable)
            {
                info.HwExecTypeValue = SyveTra.GigabitSystem.HWConfigAccessor.BrightnessHWExecType.Default;
                info.AdjustType = SyveTra.GigabitSystem.HWConfigAccessor.BrightAdjustType.AUTO;
            }
            else
            {
                info.HwExecTypeValue = SyveTra.GigabitSystem.HWConfigAccessor.BrightnessHWExecType.SetBright;
                info.AdjustType = SyveTra.GigabitSystem.HWConfigAccessor.BrightAdjustType.None;
            }
            return info;
        }

        /// <summary>
        /// Mirrors the overload above in the other direction, local to fully qualified; the local
        /// BrightHWExecType has no target field and is dropped.
        /// </summary>
        public static SyveTra.GigabitSystem.Common.DisplaySmartBrightEasyConfigBase GetDisplaySmartBrightEasyConfigBase(DisplaySmartBrightEasyConfigBase displayHardcareConfig)
        {
            if (displayHardcareConfig == null) return null;
            SyveTra.GigabitSystem.Common.DisplaySmartBrightEasyConfigBase output = new SyveTra.GigabitSystem.Common.DisplaySmartBrightEasyConfigBase();
            output.AutoAdjustPeriod = displayHardcareConfig.AutoAdjustPeriod;
            output.AutoBrightReadLuxCnt = displayHardcareConfig.AutoBrightReadLuxCnt;
            output.IsSmartEnable = displayHardcareConfig.IsSmartEnable;
            output.IsBrightGradualEnable = displayHardcareConfig.IsBrightGradualEnable;
            output.IsEnableNightMode = displayHardcareConfig.IsEnableNightMode;
            output.NightModeCount = displayHardcareConfig.NightModeCount;
            // As in the other overload, the lists and AutoBrightSetting start non-null, and
            // NightModeCount is copied rather than counted.
            output.NightModuList = new List<SyveTra.GigabitSystem.Common.NightMode>();
            output.AutoBrightSetting = new SyveTra.GigabitSystem.Common.AutoBrightExtendData();
            output.OneDayConfigList = new List<SyveTra.GigabitSystem.Common.OneSmartBrightEasyConfig>();
            if (displayHardcareConfig.NightModuList != null && displayHardcareConfig.NightModuList.Count > 0)
            {
                IEnumerable<SyveTra.GigabitSystem.Common.NightMode> nightModeList = displayHardcareConfig.NightModuList.Select(w => new SyveTra.GigabitSystem.Common.NightMode
                {
                    NightModeEndTime = w.NightModeEndTime,
                    NightModeMaxBrightPercent = w.NightModeMaxBrightPercent,
                    NightModeStartTime = w.NightModeStartTime
                });
                if (nightModeList != null)
                {
                    output.NightModuList = nightModeList.ToList();
                }
            }
            // Mapping and sensor lists become null when their sources are null; enum values are
            // cast by number.
            if (displayHardcareConfig.AutoBrightSetting != null)
            {
                output.AutoBrightSetting.AutoBrightMappingList = displayHardcareConfig.AutoBrightSetting.AutoBrightMappingList?.Select(w => new SyveTra.GigabitSystem.Common.DisplayAutoBrightMapping { DisplayBright = w.DisplayBright, EnvironmentBright = w.EnvironmentBright }).ToList();
                output.AutoBrightSetting.CalcType = (SyveTra.GigabitSystem.Common.AutoBrightCalcType)displayHardcareConfig.AutoBrightSetting.CalcType;
                output.AutoBrightSetting.UseLightSensorList = displayHardcareConfig.AutoBrightSetting.UseLightSensorList?.Select(w => new SyveTra.GigabitSystem.Common.PeripheralsLocation
                {
                    IsEable = w.IsEable,
                    CommPort = w.CommPort,
                    FirstSenderSN = w.FirstSenderSN,
                    SensorType = (SyveTra.GigabitSystem.Common.PeripheralsType)w.SensorType,
                    SenderIndex = w.SenderIndex,
                    PortIndex = w.PortIndex,
                    FuncCardIndex = w.FuncCardIndex,
                    SensorIndex = w.SensorIndex
                }).ToList();
                output.AutoBrightSetting.OpticalFailureInfo = new SyveTra.GigabitSystem.Common.OpticalProbeFailureInfo();
                if (displayHardcareConfig.AutoBrightSetting.OpticalFailureInfo != null)
                {
                    output.AutoBrightSetting.OpticalFailureInfo.BrightnessValue = displayHardcareConfig.AutoBrightSetting.OpticalFailureInfo.BrightnessValue;
                    output.AutoBrightSetting.OpticalFailureInfo.IsEnable = displayHardcareConfig.AutoBrightSetting.OpticalFailureInfo.IsEnable;
                }
                // Always a new default SetBrightData instead of the source's value.
                output.AutoBrightSetting.SetBrightData = new SetBrightData();
            }
            if (displayHardcareConfig.OneDayConfigList != null && displayHardcareConfig.OneDayConfigList.Count > 0)
            {
                output.OneDayConfigList = displayHardcareConfig.OneDayConfigList.Select(w => new SyveTra.GigabitSystem.Common.OneSmartBrightEasyConfig
                {
                    IsConfigEnable = w.IsConfigEnable,
                    StartTime = w.StartTime,
                    ScheduleType = (SyveTra.GigabitSystem.Common.SmartBrightAdjustType)w.ScheduleType,
                    IsColorTemp = w.IsColorTemp,
                    ColorTempValue = w.ColorTempValue,
                    BrightPercent = w.BrightPercent,
                    IsEnableGamma = w.IsEnableGamma,
                    GammaValue = w.GammaValue,
                    CustomDayCollection = w.CustomDayCollection,
                    IsHasAdjusted = w.IsHasAdjusted
                }).ToList();
            }
            return output;
        }

        /// <summary>
        /// Inverse of GetSmartBrightConfig, rebuilding a local easy config from the service model.
        /// </summary>
        public static DisplaySmartBrightEasyConfigBase GetSmartBrightConfigHW(SmartBrightConfig config)
        {
            if (config == null) return null;
            DisplaySmartBrightEasyConfigBase output = new DisplaySmartBrightEasyConfigBase();
            output.BrightHWExecType = config.BrightHWExecType;
            output.AutoBrightSetting = new AutoBrightExtendData();
            if (config.AutoBrightFeatures != null)
            {
                output.AutoBrightSetting.AutoBrightMappingList = config.AutoBrightFeatures.AutoBrightMappingList;
                output.AutoBrightSetting.UseLightSensorList = config.AutoBrightFeatures.UseLightSensorList;
                output.AutoBrightSetting.OpticalFailureInfo = config.AutoBrightFeatures.OpticalFailureInfo;
                // Requires SmartBrightNightMode to be non-null whenever AutoBrightFeatures is set;
                // output from GetSmartBrightConfig always meets this.
                output.IsEnableNightMode = config.AutoBrightFeatures.SmartBrightNightMode.IsEnableNightMode;
                // With a null or empty night-mode list, NightModuList and NightModeCount are not
                // assigned by this method.
                if (config.AutoBrightFeatures.SmartBrightNightMode.NightModuList != null && config.AutoBrightFeatures.SmartBrightNightMode.NightModuList.Count > 0)
                {
                    output.NightModuList = config.AutoBrightFeatures.SmartBrightNightMode.NightModuList;
                    // The count is derived from the list: three night modes give NightModeCount 3;
                    // more than 255 entries would wrap in the byte cast under unchecked
                    // arithmetic, so 256 becomes 0.
                    output.NightModeCount = (byte)output.NightModuList.Count();
                }
            }
            // The service model carries no day selection, so every entry is given all seven days
            // of the week.
            var defaultDayOfWeek = new List<DayOfWeek>() { DayOfWeek.Sunday, DayOfWeek.Monday, DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Friday, DayOfWeek.Saturday };
            output.OneDayConfigList = new List<OneSmartBrightEasyConfig>();
            if (config.OneSmartBrightConfigs != null && config.OneSmartBrightConfigs.Count > 0)
            {
                // The lambda captures one defaultDayOfWeek list, so every produced entry shares
                // that same list instance; IsHasAdjusted is not set.
                IEnumerable<OneSmartBrightEasyConfig> oneDayConfigList = config.OneSmartBrightConfigs.Select(w => new OneSmartBrightEasyConfig
                {
                    StartTime = w.StartTime,
                    ScheduleType = w.ScheduleType,
                    IsConfigEnable = w.IsBrightEnable,
                    IsEnableGamma = w.IsGammaEnable,
                    IsColorTemp = w.IsColorTempEnable,
                    ColorTempValue = w.ColorTempValue,
                    BrightPercent = w.BrightPercent,
                    GammaValue = w.GammaValue,
                    CustomDayCollection = defaultDayOfWeek
                });
                if (oneDayConfigList != null && oneDayConfigList.Count() != 0)
                {
                    output.OneDayConfigList = oneDayConfigList.ToList();
                }
            }
            // A null SmartBrightFeatures leaves the period, lux-read count and the smart and
            // gradual flags unassigned, so IsSmartEnable keeps the type's default.
            if (config.SmartBrightFeatures != null)
            {
                output.AutoAdjustPeriod = config.SmartBrightFeatures.AutoAdjustPeriod;
                output.AutoBrightReadLuxCnt = config.SmartBrightFeatures.AutoBrightReadLuxCnt;
                output.IsBrightGradualEnable = config.SmartBrightFeatures.IsBrightGradualEnable;
                output.IsSmartEnable = config.SmartBrightFeatures.IsSmartEnable;
            }
            return output;
        }
    }
}
