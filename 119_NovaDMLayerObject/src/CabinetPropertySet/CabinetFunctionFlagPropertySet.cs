/*
 * Holds a cabinet's feature flags, device counts, alarm thresholds and display switches,
 * serialized through Json.NET, plus a constants class giving minimum, maximum, step and default
 * values for cabinet settings. The constructor seeds the fields from those defaults and from
 * property initializers. CopyTo assigns every property of one instance onto another, and Clone
 * builds a fresh instance and fills it through CopyTo, so both stay complete only while CopyTo
 * lists every property. Validate accepts any state, and CabinetPropertySet both holds one of these
 * sets and reads the same constants for its own defaults.
 */
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using System;
using LangStrResource;
using Newtonsoft.Json;

namespace Nova.DMLayer.Object.CabinetPropertySet
{
    /// <summary>
    /// Properties marked with JsonProperty are written under the given key; the rest, such as
    /// ScanCountInfo, IsFan, SpeedLevel and StartFan, are public and so Json.NET writes them under
    /// their C# names by default. BoardTemperature, BoardVoltage and PictureStatus keep capitalized
    /// keys unlike the camelCase keys around them, so renaming any key changes the stored JSON
    /// format.
    /// </summary>
    public class CabinetFunctionFlagPropertySet : IPropertySetValidator, IValidator, IDeepCopyReferenceType<CabinetFunctionFlagPropertySet>, IDeepCloneable<CabinetFunctionFlagPropertySet>
    {
        /// <summary>
        /// 获取或设置配置管理的功能标志组是否支持模块温度监控。
        /// </summary>
        [JsonProperty(PropertyName = "moduleTemperatureMonitoring")]
        public bool IsSupportModuleTemperatureMonitoring { get; set; }

        /// <summary>
        /// 获取或设置配置管理的功能标志组是否支持模块电压监控。
        /// </summary>
        [JsonProperty(PropertyName = "moduleVoltageMonitoring")]
        public bool IsSupportModuleVoltageMonitoring { get; set; }

        /// <summary>
        /// 获取或设置配置管理的功能标志组是否支持线材监控。
        /// </summary>
        [JsonProperty(PropertyName = "cableMonitoring")]
        public bool IsSupportCableMonitoring { get; set; }

        /// <summary>
        /// 获取或设置配置管理的功能标志组是否支持箱体温度监控。
        /// </summary>
        [JsonProperty(PropertyName = "cabinetTemperatureMonitoring")]
        public bool IsSupportCabinetTemperatureMonitoring { get; set; }

        /// <summary>
        /// 获取或设置配置管理的功能标志组是否支持箱体湿度监控。
        /// </summary>
        [JsonProperty(PropertyName = "cabinetHumidityMonitoring")]
        public bool IsSupportCabinetHumidityMonitoring { get; set; }

        /// <summary>
        /// 获取或设置配置管理的功能标志组是否支持箱体电压监控。
        /// </summary>
        [JsonProperty(PropertyName = "cabinetVoltageMonitoring")]
        public bool IsSupportCabinetVoltageMonitoring { get; set; }

        /// <summary>
        /// 获取或设置配置管理的功能标志组是否支持箱体烟雾监控。
        /// </summary>
        [JsonProperty(PropertyName = "cabinetSmokeMonitoring")]
        public bool IsSupportCabinetSmokeMonitoring { get; set; }

        /// <summary>
        /// 获取或设置配置管理的功能标志组是否支持内控板温度监控。
        /// </summary>
        [JsonProperty(PropertyName = "BoardTemperature")]
        public bool IsSupportBoardTemperature { get; set; }

        /// <summary>
        /// 获取或设置配置管理的功能标志组是否支持内控板电压监控。
        /// </summary>
        [JsonProperty(PropertyName = "BoardVoltage")]
        public bool IsSupportBoardVoltage { get; set; }

        /// <summary>
        /// 获取或设置配置管理的功能标志组是否支持箱体电源数量。
        /// </summary>
        [JsonProperty(PropertyName = "quantityOfCabinetPower")]
        public int QuantityOfCabinetPower { get; set; }

        /// <summary>
        /// v1.8.0
        /// </summary>
        [JsonProperty(PropertyName = "isSupportVolDetection")]
        public bool IsSupportVolDetection { get; set; }

        /// <summary>
        /// 获取或设置配置管理的功能标志组是否支持箱体风扇数量。
        /// </summary>
        [JsonProperty(PropertyName = "quantityOfCabinetFans")]
        public int QuantityOfCabinetFans { get; set; }

        /// <summary>
        /// 获取或设置配置管理的功能标志组是否支持箱体内控点数量。
        /// </summary>
        [JsonProperty(PropertyName = "quantityOfCabinetPowerMonitoringPoint")]
        public int QuantityOfCabinetPowerMonitoringPoint { get; set; }

        /// <summary>
        /// 获取或设置配置管理的功能标志组是否支持最低温度报警阈值。
        /// </summary>
        [JsonProperty(PropertyName = "minimumTemperatureThreshold")]
        public int MinimumTemperatureThreshold { get; set; }

        /// <summary>
        /// 获取或设置配置管理的功能标志组是否支持最高温度报警阈值。
        /// </summary>
        [JsonProperty(PropertyName = "maximumTemperatureThreshold")]
        public int MaximumTemperatureThreshold { get; set; }

        /// <summary>
        /// 获取或设置配置管理的功能标志组是否支持最低电压报警阈值。
        /// </summary>
        [JsonProperty(PropertyName = "minimumVoltageThreshold")]
        public float MinimumVoltageThreshold { get; set; }

        /// <summary>
        /// 获取或设置配置管理的功能标志组是否支持最高电压报警阈值。
        /// </summary>
        [JsonProperty(PropertyName = "maximumVoltageThreshold")]
        public float MaximumVoltageThreshold { get; set; }

        /// <summary>
        /// 获取或设置配置管理的功能标志组是否支持箱体风速报警阈值。
        /// </summary>
        [JsonProperty(PropertyName = "fanSpeedThreshold")]
        public int FanSpeedThreshold { get; set; }

        /// <summary>
        /// 亮度缓升开关
        /// </summary>
        [JsonProperty(PropertyName = "brightnessSlowRiseSwitch")]
        public bool BrightnessSlowRiseSwitch { get; set; }

        /// <summary>
        /// 指示灯开关
        /// </summary>
        [JsonProperty(PropertyName = "indicatorLightSwitch")]
        public bool IndicatorLightSwitch { get; set; }

        /// <summary>
        /// Property initializers run before this body, so CaAfterglowSwitch and CaAfterglowPolarity
        /// start true, StartFan 50, StopFan 45. Properties not assigned here, such as
        /// ScanCountInfo, ScanCountEnable, IsFan, SpeedLevel and SwitchState, keep the type default
        /// of 0 or false.
        /// </summary>
        public CabinetFunctionFlagPropertySet()
        {
            IsSupportModuleTemperatureMonitoring = false;
            IsSupportModuleVoltageMonitoring = false;
            IsSupportCableMonitoring = false;
            IsSupportCabinetTemperatureMonitoring = false;
            IsSupportCabinetVoltageMonitoring = false;
            IsSupportCabinetSmokeMonitoring = false;
            IsSupportBoardTemperature = false;
            IsSupportBoardVoltage = false;
            IsSupportVolDetection = false;
            // All three counts resolve to 0 through the config constants, so a new set reports no
            // power supplies, fans or monitoring points until configured.
            QuantityOfCabinetPower = CabinetPropertyCSharpConfig.DefaultQuantityOfCabinetPower;
            QuantityOfCabinetFans = CabinetPropertyCSharpConfig.DefaultQuantityOfCabinetFans;
            QuantityOfCabinetPowerMonitoringPoint = CabinetPropertyCSharpConfig.DefaultQuantityOfCabinetPowerMonitoringPoint;
            // Both temperature thresholds read the same constant, so a fresh set has minimum and
            // maximum equal at 0.
            MinimumTemperatureThreshold = CabinetPropertyCSharpConfig.DefaultTemperatureAlarmThreshold;
            MaximumTemperatureThreshold = CabinetPropertyCSharpConfig.DefaultTemperatureAlarmThreshold;
            // The int constant 0 widens to 0f for the float voltage thresholds; both bounds start
            // at 0 just like the temperature pair.
            MinimumVoltageThreshold = CabinetPropertyCSharpConfig.DeafultVoltageAlarmThreshold;
            MaximumVoltageThreshold = CabinetPropertyCSharpConfig.DeafultVoltageAlarmThreshold;
            FanSpeedThreshold = CabinetPropertyCSharpConfig.DefaultFanSpeedThreshold;
            BrightnessSlowRiseSwitch = false;
            // The only switch set to true in this body; indicator lights are on by default while
            // every support flag is off.
            IndicatorLightSwitch = true;
            IsSupportCabinetHumidityMonitoring = false;
            // Both picture states start at BlackScreen, so a default set asks for a black screen
            // whether or not a DVI signal is present.
            PictureStatus = PictureType.BlackScreen;
            NoDviPictureStatus = PictureType.BlackScreen;
            // 0 is the low level by the scale in the EMCIndex doc comment.
            EMCIndex = 0;
            LowLatencyEn = false;
            CabinetLCDSupport = false;
        }

        /// <summary>
        /// 验证。
        /// </summary>
        /// <returns>如果验证成功，则为 true，否则为 false。</returns>
        public bool Validate()
        {
            // No property is read; every state passes, including a minimum threshold above its
            // maximum, and CabinetPropertySet.Validate returns whatever this returns.
            return true;
        }

        /// <summary>
        /// 将自身复制到目标属性集中。
        /// </summary>
        /// <param name="obj">目标属性集。</param>
        /// <returns>如果复制成功，则为 true，否则为 false。</returns>
        public bool CopyTo(CabinetFunctionFlagPropertySet obj)
        {
            // A null target gives false instead of throwing; Clone turns that false into a null
            // result.
            if (obj == null)
                return false;

            // The copy writes into the caller's instance rather than creating one, so any
            // references the caller holds to obj see the new values.
            CabinetFunctionFlagPropertySet target = obj;

            // One assignment for each of the 35 public properties. A property added to the class
            // needs a line here, or Clone and CabinetPropertySet.CopyTo will leave it at its
            // constructor default in the copy.
            target.IsSupportModuleTemperatureMonitoring = IsSupportModuleTemperatureMonitoring;
            target.IsSupportModuleVoltageMonitoring = IsSupportModuleVoltageMonitoring;
            target.IsSupportCableMonitoring = IsSupportCableMonitoring;
            target.IsSupportCabinetTemperatureMonitoring = IsSupportCabinetTemperatureMonitoring;
            target.IsSupportCabinetVoltageMonitoring = IsSupportCabinetVoltageMonitoring;
            target.IsSupportCabinetSmokeMonitoring = IsSupportCabinetSmokeMonitoring;
            target.IsSupportBoardTemperature = IsSupportBoardTemperature;
            target.IsSupportBoardVoltage = IsSupportBoardVoltage;
            target.QuantityOfCabinetPower = QuantityOfCabinetPower;
            target.QuantityOfCabinetFans = QuantityOfCabinetFans;
            target.IsSupportVolDetection = IsSupportVolDetection;
            target.QuantityOfCabinetPowerMonitoringPoint = QuantityOfCabinetPowerMonitoringPoint;
            target.MinimumTemperatureThreshold = MinimumTemperatureThreshold;
            target.MaximumTemperatureThreshold = MaximumTemperatureThreshold;
            target.MinimumVoltageThreshold = MinimumVoltageThreshold;
            target.MaximumVoltageThreshold = MaximumVoltageThreshold;
            target.FanSpeedThreshold = FanSpeedThreshold;
            target.BrightnessSlowRiseSwitch = BrightnessSlowRiseSwitch;
            target.IndicatorLightSwitch = IndicatorLightSwitch;
            // This group covers the properties declared after Clone; the order of assignments has
            // no effect since no line reads a value another line writes.
            target.ScanCountInfo = ScanCountInfo;
            target.CaAfterglowSwitch = CaAfterglowSwitch;
            target.CaAfterglowPolarity = CaAfterglowPolarity;
            target.PictureStatus = PictureStatus;
            target.NoDviPictureStatus = NoDviPictureStatus;
            target.IsSupportCabinetHumidityMonitoring = IsSupportCabinetHumidityMonitoring;
            target.EMCIndex = EMCIndex;
            target.IsFan = IsFan;
            target.StartFan = StartFan;
            target.StopFan = StopFan;
            target.LowLatencyEn = LowLatencyEn;
            target.CabinetLCDSupport = CabinetLCDSupport;
            target.ScanCountEnable = ScanCountEnable;
            target.SpeedLevel = SpeedLevel;
            target.SwitchState = SwitchState;
            target.IsGalnoTix = IsGalnoTix;
            // Reaching here always succeeds; false is returned only for the null target above.
            return true;
        }

        /// <summary>
        /// 返回自身的副本。
        /// </summary>
        /// <returns>自身的副本。</returns>
        public CabinetFunctionFlagPropertySet Clone()
        {
            // The constructor's defaults are written first and then all overwritten by CopyTo;
            // since target is never null, CopyTo returns true here and the null branch is not
            // taken for this class.
            CabinetFunctionFlagPropertySet target = new CabinetFunctionFlagPropertySet();

            if (!CopyTo(target))
                return null;

            return target;
        }

        /// <summary>
        /// CA扫描数
        /// </summary>
        public int ScanCountInfo { get; set; }

        /// <summary>
        /// CA扫描数使能
        /// </summary>
        public bool ScanCountEnable { get; set; }

        /// <summary>
        /// CA余晖开关
        /// </summary>
        public bool CaAfterglowSwitch { get; set; } = true;

        /// <summary>
        /// CA余晖极性
        /// </summary>
        public bool CaAfterglowPolarity { get; set; } = true;

        /// <summary>
        /// 画面状态
        /// </summary>
        [JsonProperty(PropertyName = "PictureStatus")]
        public PictureType PictureStatus { get; set; }

        /// <summary>
        /// 黑屏标志
        /// </summary>
        public PictureType NoDviPictureStatus { get; set; }

        /// <summary>
        /// EMC全局亮度等级 low=0 + mid=1 + high=2
        /// </summary>
        public int EMCIndex { get; set; }

        /// <summary>
        /// Not set by the constructor, so it starts false; it is serialized under its own name and
        /// copied by CopyTo like the others.
        /// </summary>
        public bool IsFan { get; set; }
        /// <summary>
        /// 风扇转速
        /// </summary>
        public Byte SpeedLevel { get; set; }

        /// <summary>
        /// 风扇状态
        /// </summary>
        public Byte SwitchState { get; set; }

        /// <summary>
        /// 低延时开关
        /// </summary>
        [JsonProperty(PropertyName = "lowLatencyEn")]
        public bool LowLatencyEn { get; set; }

        /// <summary>
        /// 开启阈值
        /// </summary>
        public float StartFan { get; set; } = 50;

        /// <summary>
        /// 停止阈值
        /// </summary>
        public float StopFan { get; set; } = 45;

        /// <summary>
        /// 资源库-单灯风扇
        /// </summary>
        public bool IsGalnoTix { get; set; } = false;

        /// <summary>
        /// 是否支持带箱体液晶
        /// </summary>
        [JsonProperty(PropertyName = "cabinetLCDSupport")]
        public bool CabinetLCDSupport { get; set; } = false;
    }

    /// <summary>
    /// Groups each cabinet setting as minimum, maximum, step and default constants. For example the
    /// temperature threshold runs 0 to 100 in steps of 1, giving 101 values, and point spacing runs
    /// 1.0 to 20.0 in steps of 0.001, giving 19000 steps. The constructors in these files read the
    /// Default values and MaximumVoltageRange; the names DeafultVoltageAlarmThreshold and
    /// MaximumVoltageRange are referenced by those constructors, so renaming them requires matching
    /// edits there.
    /// </summary>
    public class CabinetPropertyCSharpConfig
    {
        /// <summary>
        ///  箱体电源的最小数量。
        /// </summary>
        public const int MinimumQuantityOfCabinetPower = 0;

        /// <summary>
        ///  箱体电源的最大数量。
        /// </summary>
        public const int MaximumQuantityOfCabinetPower = 8;

        /// <summary>
        /// 箱体电源的步长。
        /// </summary>
        public const int QuantityOfCabinetPowerStep = 1;

        /// <summary>
        /// 箱体电源的默认值。
        /// </summary>
        public const int DefaultQuantityOfCabinetPower = 0;

        /// <summary>
        ///  箱体风扇的最小数量。
        /// </summary>
        public const int MinimumQuantityOfCabinetFans = 0;

        /// <summary>
        ///  箱体风扇的最大数量。
        /// </summary>
        public const int MaximumQuantityOfCabinetFans = 8;

        /// <summary>
        /// 箱体风扇的步长。
        /// </summary>
        public const int QuantityOfCabinetFansStep = 1;

        /// <summary>
        /// 箱体风扇的默认值。
        /// </summary>
        public const int DefaultQuantityOfCabinetFans = 0;

        /// <summary>
        ///  箱体内控点数量的最小值。
        /// </summary>
        public const int MinimumQuantityOfCabinetPowerMonitoringPoint = 0;

        /// <summary>
        ///  箱体内控点数量的最大值。
        /// </summary>
        public const int MaximumQuantityOfCabinetPowerMonitoringPoint = 8;

        /// <summary>
        /// 箱体内控点数量的步长。
        /// </summary>
        public const int QuantityOfCabinetPowerMonitoringPointStep = 1;

        /// <summary>
        /// 箱体内控点数量的默认值。
        /// </summary>
        public const int DefaultQuantityOfCabinetPowerMonitoringPoint = 0;

        /// <summary>
        /// 温度报警阈值的最小值。
        /// </summary>
        public const int MinimumTemperatureAlarmThreshold = 0;

        /// <summary>
        /// 温度报警阈值的最大值。
        /// </summary>
        public const int MaximumTemperatureAlarmThreshold = 100;

        /// <summary>
        /// 温度报警阈值的步长。
        /// </summary>
        public const int TemperatureAlarmThresholdStep = 1;

        /// <summary>
        /// 温度报警阈值的默认值。
        /// </summary>
        public const int DefaultTemperatureAlarmThreshold = 0;

        /// <summary>
        /// 电压报警阈值的最小值。
        /// </summary>
        public const int MinimumVoltageAlarmThreshold = 0;

        /// <summary>
        /// 电压报警阈值的最大值。
        /// </summary>
        public const int MaximumVoltageAlarmThreshold = 100;

        /// <summary>
        /// 电压报警阈值的步长。
        /// </summary>
        public const int VoltageAlarmThresholdStep = 1;

        /// <summary>
        /// 电压报警阈值的默认值。
        /// </summary>
        public const int DeafultVoltageAlarmThreshold = 0;

        /// <summary>
        /// 风速报警阈值的最小值。
        /// </summary>
        public const int MinimumFanSpeedThreshold = 0;

        /// <summary>
        /// 风速报警阈值的最大值。
        /// </summary>
        public const int MaximumFanSpeedThreshold = 100;

        /// <summary>
        /// 风速报警阈值的步长。
        /// </summary>
        public const int FanSpeedThresholdStep = 1;

        /// <summary>
        /// 风速报警阈值的默认值。
        /// </summary>
        public const int DefaultFanSpeedThreshold = 0;
        /// <summary>
        /// 箱体宽高尺寸的最小值。
        /// </summary>
        public const int MinimumCabinetSize = 1;

        /// <summary>
        /// 箱体宽高尺寸的最大值。
        /// </summary>
        public const int MaximumCabinetSize = 2000;

        /// <summary>
        /// 箱体宽高尺寸的步长。
        /// </summary>
        public const int CabinetSizeStep = 1;

        /// <summary>
        /// 箱体宽高尺寸的默认值。
        /// </summary>
        public const int DefaultCabinetSize = 500;

        /// <summary>
        /// 点间距的最小值。
        /// </summary>
        public const float MinimumPointSpacing = 1.0f;

        /// <summary>
        /// 点间距的最大值。
        /// </summary>
        public const float MaximumPointSpacing = 20.0f;

        /// <summary>
        /// 点间距的步长。
        /// </summary>
        public const float PointSpacingStep = 0.001f;

        /// <summary>
        /// 点间距的默认值。
        /// </summary>
        public const float DefaultPointSpacing = 1.0f;

        /// <summary>
        /// 箱体最大功耗的最小值。
        /// </summary>
        public const int MinimumMaxPowerConsumption = 1;

        /// <summary>
        /// 箱体最大功耗的最大值。
        /// </summary>
        public const int MaximumMaxPowerConsumption = 200;

        /// <summary>
        /// 箱体最大功耗的步长。
        /// </summary>
        public const int MaxPowerConsumptionStep = 1;

        /// <summary>
        /// 箱体最大功耗的默认值。
        /// </summary>
        public const int DefaultMaxPowerConsumption = 200;

        /// <summary>
        /// 箱体电压最小取值。
        /// </summary>
        public const float MinimumVoltageRange = 3.3f;

        /// <summary>
        /// 箱体电压最大取值。
        /// </summary>
        public const float MaximumVoltageRange = 12f;

        /// <summary>
        /// 箱体电压步长。
        /// </summary>
        public const float VoltageStepRange = 0.1f;

        /// <summary>
        /// 箱体电压默认取值。
        /// </summary>
        public const float DefaultVoltageRange = 3.3f;
    }
}
