/*
 * Holds one cabinet's feature switches, monitoring counts and alarm and error thresholds as a
 * Newtonsoft-serializable settings object, and also defines a companion class of constant minimum,
 * maximum, step and default values for editing such settings in a UI. Defaults come in two layers:
 * property initializers run first, then the constructor reassigns many of the same properties and
 * sets a few that have no initializer, including LowLatencyEn from the shared
 * ConstFunctionList.Instance. CopyTo writes the source's values onto an existing instance one
 * property at a time, and Clone builds a fresh instance with those defaults and then passes it to
 * CopyTo. Validate performs no checks, and the settings class never reads the constants class.
 */
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using Newtonsoft.Json;
using Common.Params;
using System;

namespace Nova.DMLayer.Object.CabinetPropertySet
{
    /// <summary>
    /// 柜体功能开关配置属性集
    /// </summary>
    public class CabinetFunctionFlagPropertySet : IPropertySetValidator, IValidator, IDeepCopyReferenceType<CabinetFunctionFlagPropertySet>, IDeepCloneable<CabinetFunctionFlagPropertySet>
    {
        /// <summary>
        /// 模块温度支持监控
        /// </summary>
        [JsonProperty(PropertyName = "moduleTemperatureMonitoring")]
        public bool IsSupportModuleTemperatureMonitoring { get; set; }

        /// <summary>
        /// 模块电压支持监控
        /// </summary>
        [JsonProperty(PropertyName = "moduleVoltageMonitoring")]
        public bool IsSupportModuleVoltageMonitoring { get; set; }

        /// <summary>
        /// 支持线缆监测
        /// </summary>
        [JsonProperty(PropertyName = "cableMonitoring")]
        public bool IsSupportCableMonitoring { get; set; }

        /// <summary>
        /// 柜体温度支持监控
        /// </summary>
        [JsonProperty(PropertyName = "cabinetTemperatureMonitoring")]
        public bool IsSupportCabinetTemperatureMonitoring { get; set; }

        /// <summary>
        /// 柜体湿度支持监控
        /// </summary>
        [JsonProperty(PropertyName = "cabinetHumidityMonitoring")]
        public bool IsSupportCabinetHumidityMonitoring { get; set; }

        /// <summary>
        ///  柜体电压支持监控
        /// </summary>
        [JsonProperty(PropertyName = "cabinetVoltageMonitoring")]
        public bool IsSupportCabinetVoltageMonitoring { get; set; }

        /// <summary>
        /// 柜体烟雾支持监控
        /// </summary>
        [JsonProperty(PropertyName = "cabinetSmokeMonitoring")]
        public bool IsSupportCabinetSmokeMonitoring { get; set; }

        /// <summary>
        /// 接收卡温度
        /// </summary>
        [JsonProperty(PropertyName = "BoardTemperature")]
        public bool IsSupportBoardTemperature { get; set; }

        /// <summary>
        /// 接收卡电压
        /// </summary>
        [JsonProperty(PropertyName = "BoardVoltage")]
        public bool IsSupportBoardVoltage { get; set; }

        /// <summary>
        /// 支持断点检测
        /// </summary>
        [JsonProperty(PropertyName = "isSupportVolDetection")]
        public bool IsSupportVolDetection { get; set; }

        #region 监控点数

        /// <summary>
        /// 电源数量
        /// </summary>
        [JsonProperty(PropertyName = "quantityOfCabinetPower")]
        public int QuantityOfCabinetPower { get; set; } = 2;

        /// <summary>
        /// 电源启用
        /// </summary>
        [JsonProperty(PropertyName = "powerEnabled")]
        public bool PowerEnabled { get; set; } = false;

        /// <summary>
        /// 柜体风扇启用
        /// </summary>
        [JsonProperty(PropertyName = "quantityOfCabinetFansEnabled")]
        public bool QuantityOfCabinetFansEnabled { get; set; } = false;

        /// <summary>
        /// 风扇数量
        /// </summary>
        [JsonProperty(PropertyName = "quantityOfCabinetFans")]
        public int QuantityOfCabinetFans { get; set; } = 1;

        /// <summary>
        /// 柜体功率监控点数量
        /// </summary>
        [JsonProperty(PropertyName = "quantityOfCabinetPowerMonitoringPoint")]
        public int QuantityOfCabinetPowerMonitoringPoint { get; set; }

        /// <summary>
        /// 最小温度故障阈值
        /// </summary>
        [JsonProperty(PropertyName = "minimumTemperatureThreshold")]
        public int MinimumTemperatureThreshold { get; set; }

        /// <summary>
        /// 最大温度故障阈值
        /// </summary>
        [JsonProperty(PropertyName = "maximumTemperatureThreshold")]
        public int MaximumTemperatureThreshold { get; set; }

        /// <summary>
        /// 最小电压故障阈值
        /// </summary>
        [JsonProperty(PropertyName = "minimumVoltageThreshold")]
        public float MinimumVoltageThreshold { get; set; }

        /// <summary>
        /// 最大电压故障阈值
        /// </summary>
        [JsonProperty(PropertyName = "maximumVoltageThreshold")]
        public float MaximumVoltageThreshold { get; set; }

        /// <summary>
        /// 风扇转速故障阈值
        /// </summary>
        [JsonProperty(PropertyName = "fanSpeedThreshold")]
        public int FanSpeedThreshold { get; set; }

        #endregion 监控点数

        #region 租赁扩展开关

        /// <summary>
        /// 亮度缓升开关
        /// </summary>
        [JsonProperty(PropertyName = "brightnessSlowRiseSwitch")]
        public bool BrightnessSlowRiseSwitch { get; set; }


        /// <summary>
        /// 状态指示灯开关
        /// </summary>
        [JsonProperty(PropertyName = "indicatorLightSwitch")]
        public bool IndicatorLightSwitch { get; set; }

        /// <summary>
        /// 扫描场次记录参数
        /// </summary>
        public int ScanCountInfo { get; set; }

        /// <summary>
        /// 扫描场次记录开关
        /// </summary>
        public bool ScanCountEnable { get; set; }

        /// <summary>
        /// 图片状态
        /// </summary>
        [JsonProperty(PropertyName = "PictureStatus")]
        public PictureType PictureStatus
        {
            // Serialized under the key PictureStatus, which starts with a capital letter unlike
            // most keys here. NoDviPictureStatus and the other properties without a JsonProperty
            // attribute are written under their C# property names, which is Newtonsoft's default,
            // so renaming one of those properties changes its stored key.
            get; set;
        }

        /// <summary>
        /// 无DVI时的图片状态
        /// </summary>
        public PictureType NoDviPictureStatus { get; set; }

        /// <summary>
        /// EMC模式
        /// </summary>
        public int EMCIndex { get; set; }

        /// <summary>
        /// 模块级线缆监测
        /// </summary>
        public bool IsModuleCableMonitor { get; set; }

        /// <summary>
        /// 启用风扇
        /// </summary>
        public bool IsFan { get; set; }

        /// <summary>
        /// 转速等级
        /// </summary>
        public byte SpeedLevel { get; set; }

        /// <summary>
        /// 开启自动管理
        /// </summary>
        public byte SwitchState { get; set; }

        #endregion 租赁扩展开关

        /// <summary>
        /// 超低延时开关
        /// </summary>
        [JsonProperty(PropertyName = "lowLatencyEn")]
        public bool LowLatencyEn { get; set; }

        /// <summary>
        /// 是否支持模组阈值
        /// </summary>
        public bool IsSupportModuleThreshold { get; set; }

        /// <summary>
        /// 模组温度阈值
        /// </summary>
        public bool ModuleTemperatureEnabled { get; set; }

        /// <summary>
        /// 模组电压阈值
        /// </summary>
        public bool ModuleVoltageEnabled { get; set; }

        /// <summary>
        /// 自动读取灯板存储数据
        /// </summary>
        [JsonProperty(PropertyName = "autoReadModuleFlashData")]
        public bool AutoReadModuleFlashData { get; set; }

        /// <summary>
        /// 双路电源备份
        /// </summary>
        [JsonProperty(PropertyName = "doublePowerBackup")]
        public bool DoublePowerBackup { get; set; }

        /// <summary>
        /// 支持DATAR线路检测
        /// </summary>
        public bool IsCheckDataR { get; set; }

        /// <summary>
        /// 支持DATAG线路检测
        /// </summary>
        public bool IsCheckDataG { get; set; }

        /// <summary>
        /// 支持DATAB线路检测
        /// </summary>
        public bool IsCheckDataB { get; set; }

        /// <summary>
        /// 支持DecodeA线路检测
        /// </summary>
        public bool IsCheckDecodeA { get; set; }

        /// <summary>
        /// 支持DecodeB线路检测
        /// </summary>
        public bool IsCheckDecodeB { get; set; }

        /// <summary>
        /// 支持DecodeC线路检测
        /// </summary>
        public bool IsCheckDecodeC { get; set; }

        /// <summary>
        /// 支持DecodeD线路检测
        /// </summary>
        public bool IsCheckDecodeD { get; set; }


        /// <summary>
        /// 支持DecodeE线路检测
        /// </summary>
        public bool IsCheckDecodeE { get; set; }

        /// <summary>
        /// 支持DecodeLAT线路检测
        /// </summary>
        public bool IsCheckDecodeLAT { get; set; }

        /// <summary>
        /// 支持DecodeOE线路检测
        /// </summary>
        public bool IsCheckDecodeOE { get; set; }

        /// <summary>
        /// 支持DecodeDclk线路检测
        /// </summary>
        public bool IsCheckDecodeDclk { get; set; }

        /// <summary>
        /// 支持DecodeCTRL线路检测
        /// </summary>
        public bool IsCheckDecodeCTRL { get; set; }

        /// <summary>
        /// 接收卡备份
        /// </summary>
        [JsonProperty(PropertyName = "receiverCardBackup")]
        public bool ReceiverCardBackup { get; set; }

        /// <summary>
        /// 柜门使能
        /// </summary>
        public bool CabinetDoorEnabled { get; set; }

        /// <summary>
        /// 余辉开关
        /// </summary>
        public bool CaAfterglowSwitch { get; set; } = true;

        /// <summary>
        /// 余辉极性
        /// </summary>
        public bool CaAfterglowPolarity { get; set; } = true;

        /// <summary>
        /// The cabinet's fan board takes the switch state, speed level and start/stop temperatures
        /// (the scan-board accessor sends them); otherwise only the stop temperature is sent.
        /// </summary>
        public bool IsXinYaSheng { get; set; }

        /// <summary>
        /// 启动风扇
        /// </summary>
        public float StartFan { get; set; } = 50;

        /// <summary>
        /// 停止风扇
        /// </summary>
        public float StopFan { get; set; } = 45;

        /// <summary>
        /// 4个风扇，1个电源
        /// </summary>
        public bool IsGalnoTix { get; set; } = false;
        #region 线上的功能

        /// <summary>
        /// 柜体LCD指示灯支持
        /// </summary>
        [JsonProperty(PropertyName = "cabinetLCDSupport")]
        public bool CabinetLCDSupport { get; set; } = false;

        /// <summary>
        /// SPI波特率
        /// </summary>
        [JsonProperty(PropertyName = "spiBaudRate")]
        public int SpiBaudRate { get; set; } = 0;

        /// <summary>
        /// 出厂状态固定
        /// </summary>
        [JsonProperty(PropertyName = "solidToFactory")]
        public bool SolidToFactory { get; set; } = true;

        /// <summary>
        /// 上电找坏点
        /// </summary>
        [JsonProperty(PropertyName = "powerOnBadPoint")]
        public bool PowerOnBadPoint { get; set; } = true;

        /// <summary>
        /// 快门适配模式
        /// </summary>
        [JsonProperty(PropertyName = "shutterFitMode")]
        public int ShutterFitMode { get; set; } = 0;

        /// <summary>
        /// 柜体风扇速度监测支持
        /// </summary>
        public bool CabinetFanSpeedEnabled { get; set; } = false;

        /// <summary>
        /// 柜体风扇速度报警阈值
        /// </summary>
        public int CabinetFanAlarm { get; set; } = 3000;

        /// <summary>
        /// 柜体风扇速度错误阈值
        /// </summary>
        public int CabinetFanError { get; set; } = 8000;

        /// <summary>
        /// 柜体电源电压报警下限
        /// </summary>
        public double CabinetVolltageAlarmMin { get; set; } = 3.0;

        /// <summary>
        /// 柜体电源电压报警上限
        /// </summary>
        public double CabinetVolltageAlarmMax { get; set; } = 6.0;

        /// <summary>
        /// 柜体温度报警下限
        /// </summary>
        public int CabinetTemperatureAlarmMin { get; set; } = -20;

        /// <summary>
        /// 柜体温度报警上限
        /// </summary>
        public int CabinetTemperatureAlarmMax { get; set; } = 60;

        /// <summary>
        /// 柜体温度错误下限
        /// </summary>
        public int CabinetTemperatureErrorMin { get; set; } = -30;

        /// <summary>
        /// 柜体温度错误上限
        /// </summary>
        public int CabinetTemperatureErrorMax { get; set; } = 70;

        /// <summary>
        /// 柜体湿度报警下限
        /// </summary>
        public byte CabinetHumidityAlarmMin { get; set; } = 20;

        /// <summary>
        /// 柜体湿度报警上限
        /// </summary>
        public byte CabinetHumidityAlarmMax { get; set; } = 80;

        /// <summary>
        /// 接收卡温度报警下限
        /// </summary>
        public int RvCardTemperatureAlarmMin { get; set; } = -20;

        /// <summary>
        /// 接收卡温度报警上限
        /// </summary>
        public int RvCardTemperatureAlarmMax { get; set; } = 70;

        /// <summary>
        /// 接收卡温度错误下限
        /// </summary>
        public int RvCardTemperatureErrorMin { get; set; } = -30;

        /// <summary>
        /// 接收卡温度错误上限
        /// </summary>
        public int RvCardTemperatureErrorMax { get; set; } = 85;

        /// <summary>
        /// 接收卡温度监测
        /// </summary>
        public bool IsRvCardTemperatureMonitor { get; set; } = true;

        /// <summary>
        /// 接收卡物理温度报警下限
        /// </summary>
        public int RvCardPhyTemperatureAlarmMin { get; set; } = -20;

        /// <summary>
        /// 接收卡物理温度报警上限
        /// </summary>
        public int RvCardPhyTemperatureAlarmMax { get; set; } = 80;

        /// <summary>
        /// Error bounds for the receiver-card physical temperature, stored under their property
        /// names because they have no JsonProperty. The defaults -30 and 100 lie outside the alarm
        /// bounds -20 and 80 above, so with defaults a reading of 90 is past the alarm maximum but
        /// still within the error maximum.
        /// </summary>
        public int RvCardPhyTemperatureErrorMin { get; set; } = -30;
        /// <summary>
        /// The constructor never assigns this property, so a new instance gets 100 from this
        /// initializer alone; CopyTo carries it over.
        /// </summary>
        public int RvCardPhyTemperatureErrorMax { get; set; } = 100;

        /// <summary>
        /// 接收卡物理温度监测
        /// </summary>
        public bool IsRvCardPhyTemperatureMonitor { get; set; } = true;

        /// <summary>
        /// 关门状态检测
        /// </summary>
        public int CabinetDoorMonitor { get; set; } = 1;

        #endregion 线上的功能

        /// <summary>
        /// Runs after every property initializer, so each assignment below that repeats an
        /// initializer value (QuantityOfCabinetPower 2, QuantityOfCabinetFans 1, CabinetDoorMonitor
        /// 1, SolidToFactory true and others) leaves the result unchanged. Properties not listed
        /// here, such as StartFan 50, StopFan 45 and CaAfterglowSwitch true, get their values from
        /// initializers only, so changing a default may mean editing both places.
        /// </summary>
        public CabinetFunctionFlagPropertySet()
        {
            // Support flags start off; false is also the implicit bool default, so these lines
            // only make the starting state explicit.
            this.IsSupportModuleTemperatureMonitoring = false;
            this.IsSupportModuleVoltageMonitoring = false;
            this.IsSupportCableMonitoring = false;
            this.IsSupportCabinetTemperatureMonitoring = false;
            this.IsSupportCabinetVoltageMonitoring = false;
            this.IsSupportCabinetSmokeMonitoring = false;
            this.IsSupportBoardTemperature = false;
            this.IsSupportBoardVoltage = false;
            this.IsSupportVolDetection = false;
            this.CabinetFanSpeedEnabled = false;
            // These counts differ from DefaultQuantityOfCabinetPower and
            // DefaultQuantityOfCabinetFans, both 0, in CabinetPropertyCSharpConfig. Nothing in
            // this class reads those constants, so a new instance has a power count of 2 and a fan
            // count of 1.
            this.QuantityOfCabinetPower = 2;
            this.QuantityOfCabinetFans = 1;
            // CabinetDoorMonitor is an int, not a bool; its starting value is 1.
            this.CabinetDoorMonitor = 1;

            // The monitoring point count and the temperature, voltage and fan speed thresholds all
            // start at 0, the same as their Default constants in CabinetPropertyCSharpConfig. With
            // both minimum and maximum at 0, a new instance's ranges have zero width until they
            // are set.
            this.QuantityOfCabinetPowerMonitoringPoint = 0;
            this.MinimumTemperatureThreshold = 0;
            this.MaximumTemperatureThreshold = 0;
            this.MinimumVoltageThreshold = 0;
            this.MaximumVoltageThreshold = 0;
            this.FanSpeedThreshold = 0;
            this.BrightnessSlowRiseSwitch = false;
            // IndicatorLightSwitch is the only switch in this block that starts on without an
            // initializer, so removing this line would make new instances start with it off.
            this.IndicatorLightSwitch = true;
            this.IsSupportCabinetHumidityMonitoring = false;
            // Both picture states start as BlackScreen; neither has an initializer, so this
            // assignment picks the value instead of leaving the type's zero value.
            this.PictureStatus = PictureType.BlackScreen;
            this.NoDviPictureStatus = PictureType.BlackScreen;
            this.EMCIndex = 0;
            // Read from ConstFunctionList.Instance at construction time, not from a constant, so a
            // new instance reflects whatever that shared instance holds at that moment. CopyTo
            // later replaces it with the source's value, so a clone keeps the source's setting.
            this.LowLatencyEn = ConstFunctionList.Instance.LowLatencyEnabled;
            this.AutoReadModuleFlashData = false;
            this.DoublePowerBackup = false;
            this.ReceiverCardBackup = false;
            // These five online-feature values repeat their initializers: LCD support off, SPI
            // baud rate 0, SolidToFactory and PowerOnBadPoint on, shutter fit mode 0.
            this.CabinetLCDSupport = false;
            this.SpiBaudRate = 0;
            this.SolidToFactory = true;
            this.PowerOnBadPoint = true;
            this.ShutterFitMode = 0;
        }

        /// <summary>
        /// 校验
        /// </summary>
        /// <returns></returns>
        public bool Validate()
        {
            // No property is inspected, so every instance passes, including one whose
            // MinimumTemperatureThreshold is above its MaximumTemperatureThreshold. Range limits
            // such as those in CabinetPropertyCSharpConfig are not enforced here.
            return true;
        }

        /// <summary>
        /// 拷贝到目标对象
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(CabinetFunctionFlagPropertySet obj)
        {
            // A null target yields false and nothing is written. This is the only path that
            // returns false, so a false result from this method means the target was null.
            if (obj == null)
            {
                return false;
            }

            // Each assignment goes through an auto-implemented setter, so no step depends on
            // another and the order of lines carries no meaning. A property left out of this list
            // keeps the target's existing value, so a property added to the class must also be
            // added here for Clone to carry it.
            obj.IsSupportModuleTemperatureMonitoring = this.IsSupportModuleTemperatureMonitoring;
            obj.IsSupportModuleVoltageMonitoring = this.IsSupportModuleVoltageMonitoring;
            obj.IsSupportCableMonitoring = this.IsSupportCableMonitoring;
            obj.IsSupportCabinetTemperatureMonitoring = this.IsSupportCabinetTemperatureMonitoring;
            obj.IsSupportCabinetVoltageMonitoring = this.IsSupportCabinetVoltageMonitoring;
            obj.IsSupportCabinetSmokeMonitoring = this.IsSupportCabinetSmokeMonitoring;
            obj.IsSupportBoardTemperature = this.IsSupportBoardTemperature;
            obj.IsSupportBoardVoltage = this.IsSupportBoardVoltage;
            // Counts and thresholds are copied unchecked, so a value outside the config class's
            // limits, such as a fan count of 20 against a maximum of 8, passes straight to the
            // target.
            obj.QuantityOfCabinetPower = this.QuantityOfCabinetPower;
            obj.QuantityOfCabinetFans = this.QuantityOfCabinetFans;
            obj.IsSupportVolDetection = this.IsSupportVolDetection;
            obj.QuantityOfCabinetPowerMonitoringPoint = this.QuantityOfCabinetPowerMonitoringPoint;
            obj.MinimumTemperatureThreshold = this.MinimumTemperatureThreshold;
            obj.MaximumTemperatureThreshold = this.MaximumTemperatureThreshold;
            obj.MinimumVoltageThreshold = this.MinimumVoltageThreshold;
            obj.MaximumVoltageThreshold = this.MaximumVoltageThreshold;
            obj.FanSpeedThreshold = this.FanSpeedThreshold;
            obj.BrightnessSlowRiseSwitch = this.BrightnessSlowRiseSwitch;
            obj.IndicatorLightSwitch = this.IndicatorLightSwitch;
            obj.ScanCountInfo = this.ScanCountInfo;
            // The afterglow switch and polarity both start true in a new instance. Without these
            // lines a clone would always have both on, whatever the source held.
            obj.CaAfterglowSwitch = this.CaAfterglowSwitch;
            obj.CaAfterglowPolarity = this.CaAfterglowPolarity;
            obj.PictureStatus = this.PictureStatus;
            obj.NoDviPictureStatus = this.NoDviPictureStatus;
            obj.IsSupportCabinetHumidityMonitoring = this.IsSupportCabinetHumidityMonitoring;
            obj.EMCIndex = this.EMCIndex;
            // StartFan and StopFan default to 50 and 45; both are copied as floats with no check
            // on how they relate to each other.
            obj.IsFan = this.IsFan;
            obj.StartFan = this.StartFan;
            obj.StopFan = this.StopFan;
            // Overwrites the value the target's constructor read from ConstFunctionList.Instance,
            // so the copy follows the source and not the shared setting.
            obj.LowLatencyEn = this.LowLatencyEn;
            obj.AutoReadModuleFlashData = this.AutoReadModuleFlashData;
            obj.DoublePowerBackup = this.DoublePowerBackup;
            obj.ReceiverCardBackup = this.ReceiverCardBackup;
            // SpiBaudRate and ShutterFitMode are plain ints whose default of 0 comes from both
            // initializer and constructor; any int passes through unchanged.
            obj.SpiBaudRate = this.SpiBaudRate;
            obj.SolidToFactory = this.SolidToFactory;
            obj.PowerOnBadPoint = this.PowerOnBadPoint;
            obj.ShutterFitMode = this.ShutterFitMode;
            // Fan-speed alarm and error thresholds default to 3000 and 8000 and are copied
            // separately from FanSpeedThreshold above, which has its own default of 0.
            obj.CabinetFanSpeedEnabled = this.CabinetFanSpeedEnabled;
            obj.CabinetFanAlarm = this.CabinetFanAlarm;
            obj.CabinetFanError = this.CabinetFanError;
            // The twelve line-check flags (three data lines and nine decode lines) are copied one
            // to one; none has a JsonProperty, so each is stored under its own property name.
            obj.IsCheckDataR = this.IsCheckDataR;
            obj.IsCheckDataG = this.IsCheckDataG;
            obj.IsCheckDataB = this.IsCheckDataB;
            obj.IsCheckDecodeA = this.IsCheckDecodeA;
            obj.IsCheckDecodeB = this.IsCheckDecodeB;
            obj.IsCheckDecodeC = this.IsCheckDecodeC;
            obj.IsCheckDecodeD = this.IsCheckDecodeD;
            obj.IsCheckDecodeE = this.IsCheckDecodeE;
            obj.IsCheckDecodeLAT = this.IsCheckDecodeLAT;
            obj.IsCheckDecodeOE = this.IsCheckDecodeOE;
            obj.IsCheckDecodeDclk = this.IsCheckDecodeDclk;
            obj.IsCheckDecodeCTRL = this.IsCheckDecodeCTRL;
            // PowerEnabled and QuantityOfCabinetFansEnabled are bool switches separate from the
            // integer counts copied earlier, so a count can be copied while its switch is false.
            obj.PowerEnabled = this.PowerEnabled;
            obj.QuantityOfCabinetFansEnabled = this.QuantityOfCabinetFansEnabled;
            obj.ScanCountEnable = this.ScanCountEnable;
            obj.IsModuleCableMonitor = this.IsModuleCableMonitor;
            // SpeedLevel and SwitchState are bytes, so their values stay within 0 to 255 on both
            // objects.
            obj.SpeedLevel = this.SpeedLevel;
            obj.SwitchState = this.SwitchState;
            obj.IsSupportModuleThreshold = this.IsSupportModuleThreshold;
            obj.ModuleTemperatureEnabled = this.ModuleTemperatureEnabled;
            obj.ModuleVoltageEnabled = this.ModuleVoltageEnabled;
            obj.CabinetDoorEnabled = this.CabinetDoorEnabled;
            obj.IsGalnoTix = this.IsGalnoTix;
            obj.CabinetLCDSupport = this.CabinetLCDSupport;
            // Cabinet voltage alarm bounds are doubles (defaults 3.0 and 6.0), while
            // MinimumVoltageThreshold and MaximumVoltageThreshold are floats. Each is copied in
            // its own type, so no conversion happens here.
            obj.CabinetVolltageAlarmMin = this.CabinetVolltageAlarmMin;
            obj.CabinetVolltageAlarmMax = this.CabinetVolltageAlarmMax;
            obj.CabinetTemperatureAlarmMin = this.CabinetTemperatureAlarmMin;
            obj.CabinetTemperatureAlarmMax = this.CabinetTemperatureAlarmMax;
            obj.CabinetTemperatureErrorMin = this.CabinetTemperatureErrorMin;
            obj.CabinetTemperatureErrorMax = this.CabinetTemperatureErrorMax;
            // Humidity alarm bounds are bytes with defaults 20 and 80, so a percentage above 255
            // cannot be stored.
            obj.CabinetHumidityAlarmMin = this.CabinetHumidityAlarmMin;
            obj.CabinetHumidityAlarmMax = this.CabinetHumidityAlarmMax;
            // Receiver-card temperature alarm defaults of -20 and 70 sit inside the error defaults
            // of -30 and 85. The copy keeps whatever values and order the source has, without
            // reordering them.
            obj.RvCardTemperatureAlarmMin = this.RvCardTemperatureAlarmMin;
            obj.RvCardTemperatureAlarmMax = this.RvCardTemperatureAlarmMax;
            obj.RvCardTemperatureErrorMin = this.RvCardTemperatureErrorMin;
            obj.RvCardTemperatureErrorMax = this.RvCardTemperatureErrorMax;
            obj.IsRvCardTemperatureMonitor = this.IsRvCardTemperatureMonitor;
            obj.RvCardPhyTemperatureAlarmMin = this.RvCardPhyTemperatureAlarmMin;
            obj.RvCardPhyTemperatureAlarmMax = this.RvCardPhyTemperatureAlarmMax;
            obj.RvCardPhyTemperatureErrorMin = this.RvCardPhyTemperatureErrorMin;
            obj.RvCardPhyTemperatureErrorMax = this.RvCardPhyTemperatureErrorMax;
            obj.IsRvCardPhyTemperatureMonitor = this.IsRvCardPhyTemperatureMonitor;
            obj.CabinetDoorMonitor = this.CabinetDoorMonitor;
            // Reached whenever obj is non-null, after all listed properties have been written.
            return true;
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public CabinetFunctionFlagPropertySet Clone()
        {
            // Starts from the constructor's defaults, including LowLatencyEn from
            // ConstFunctionList.Instance; CopyTo then overwrites every property it lists.
            CabinetFunctionFlagPropertySet copy = new CabinetFunctionFlagPropertySet();
            // Copying into a fresh object instead of returning this makes the result independent,
            // so later changes to one object's properties do not show in the other.
            if (!this.CopyTo(copy))
            {
                // A null result means CopyTo reported failure, which it does only for a null
                // target.
                return null;
            }
            // Any property CopyTo does not assign keeps the value set by the constructor or its
            // initializer.
            return copy;
        }

    }

    /// <summary>
    /// 界面上配置C#端的配置长度
    /// </summary>
    public class CabinetPropertyCSharpConfig
    {
        #region 监控点数参数

        /// <summary>
        /// 柜体功率监控点数量的最小值
        /// </summary>
        public const int MinimumQuantityOfCabinetPower = 0;

        /// <summary>
        /// 柜体功率监控点数量的最大值
        /// </summary>
        public const int MaximumQuantityOfCabinetPower = 8;

        /// <summary>
        /// 柜体功率监控点数量的步长
        /// </summary>
        public const int QuantityOfCabinetPowerStep = 1;

        /// <summary>
        /// 柜体功率监控点数量的默认值
        /// </summary>
        public const int DefaultQuantityOfCabinetPower = 0;

        /// <summary>
        /// 柜体风扇监控点数量的最小值
        /// </summary>
        public const int MinimumQuantityOfCabinetFans = 0;

        /// <summary>
        /// 柜体风扇监控点数量的最大值
        /// </summary>
        public const int MaximumQuantityOfCabinetFans = 8;

        /// <summary>
        /// 柜体风扇监控点数量的步长
        /// </summary>
        public const int QuantityOfCabinetFansStep = 1;

        /// <summary>
        /// 柜体风扇监控点数量的默认值
        /// </summary>
        public const int DefaultQuantityOfCabinetFans = 0;

        /// <summary>
        /// 柜体功率监控点数量的最小值
        /// </summary>
        public const int MinimumQuantityOfCabinetPowerMonitoringPoint = 0;

        /// <summary>
        /// 柜体功率监控点数量的最大值
        /// </summary>
        public const int MaximumQuantityOfCabinetPowerMonitoringPoint = 8;

        /// <summary>
        /// 柜体功率监控点数量的步长
        /// </summary>
        public const int QuantityOfCabinetPowerMonitoringPointStep = 1;

        /// <summary>
        /// 柜体功率监控点数量的默认值
        /// </summary>
        public const int DefaultQuantityOfCabinetPowerMonitoringPoint = 0;

        /// <summary>
        /// 温度故障阈值最小值
        /// </summary>
        public const int MinimumTemperatureAlarmThreshold = 0;

        /// <summary>
        /// 温度故障阈值最大值
        /// </summary>
        public const int MaximumTemperatureAlarmThreshold = 100;

        /// <summary>
        /// 温度故障阈值步长
        /// </summary>
        public const int TemperatureAlarmThresholdStep = 1;

        /// <summary>
        /// 温度故障阈值默认值
        /// </summary>
        public const int DefaultTemperatureAlarmThreshold = 0;

        /// <summary>
        /// 电压故障阈值最小值
        /// </summary>
        public const int MinimumVoltageAlarmThreshold = 0;

        /// <summary>
        /// 电压故障阈值最大值
        /// </summary>
        public const int MaximumVoltageAlarmThreshold = 100;

        /// <summary>
        /// 电压故障阈值步长
        /// </summary>
        public const int VoltageAlarmThresholdStep = 1;

        /// <summary>
        /// 电压故障阈值默认值
        /// </summary>
        public const int DeafultVoltageAlarmThreshold = 0;

        /// <summary>
        /// 风扇转速故障阈值最小值
        /// </summary>
        public const int MinimumFanSpeedThreshold = 0;

        /// <summary>
        /// 风扇故障阈值最大值
        /// </summary>
        public const int MaximumFanSpeedThreshold = 100;

        /// <summary>
        /// 风扇转速故障阈值步长
        /// </summary>
        public const int FanSpeedThresholdStep = 1;

        /// <summary>
        /// 风扇转速故障阈值默认值
        /// </summary>
        public const int DefaultFanSpeedThreshold = 0;

        #endregion 监控点数参数

        #region 机箱属性参数

        /// <summary>
        /// 机箱尺寸最小值
        /// </summary>
        public const int MinimumCabinetSize = 1;

        /// <summary>
        /// 机箱尺寸最大值
        /// </summary>
        public const int MaximumCabinetSize = 2000;

        /// <summary>
        /// 机箱尺寸步长
        /// </summary>
        public const int CabinetSizeStep = 1;

        /// <summary>
        /// 机箱尺寸默认值
        /// </summary>
        public const int DefaultCabinetSize = 500;

        /// <summary>
        /// 点间距最小值
        /// </summary>
        public const float MinimumPointSpacing = 1.0f;

        /// <summary>
        /// 点间距最大值
        /// </summary>
        public const float MaximumPointSpacing = 20;

        /// <summary>
        /// 点间距步长
        /// </summary>
        public const float PointSpacingStep = 0.001f;

        /// <summary>
        /// 点间距默认值
        /// </summary>
        public const float DefaultPointSpacing = 1.0f;

        /// <summary>
        /// 最大功耗最小值
        /// </summary>
        public const int MinimumMaxPowerConsumption = 1;

        /// <summary>
        /// 最大功耗最大值
        /// </summary>
        public const int MaximumMaxPowerConsumption = 200;

        /// <summary>
        /// 最大功耗步长
        /// </summary>
        public const int MaxPowerConsumptionStep = 1;

        /// <summary>
        /// 最大功耗默认值
        /// </summary>
        public const int DefaultMaxPowerConsumption = 200;

        /// <summary>
        /// 额定电压最小值
        /// </summary>
        public const float MinimumVoltageRange = 3.3f;

        /// <summary>
        /// 额定电压最大值
        /// </summary>
        public const float MaximumVoltageRange = 12;

        /// <summary>
        /// 额定电压步长
        /// </summary>
        public const float VoltageStepRange = 0.1f;

        /// <summary>
        /// 额定电压默认值
        /// </summary>
        public const float DefaultVoltageRange = 3.3f;

        #endregion 机箱属性参数
    }
}
