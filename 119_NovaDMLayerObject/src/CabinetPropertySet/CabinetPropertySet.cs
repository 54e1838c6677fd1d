/*
 * Holds the identity, size, electrical and display-quality properties of one cabinet as a view
 * model, with each property mapped to a fixed JSON name through Newtonsoft attributes. Only the
 * physical size, point spacing and scan mode setters raise PropertyChanged, so only those four
 * refresh bound views. The constructor fills in defaults, and InitInfo can later null out a group
 * of descriptive fields for solution type 0. CopyTo copies a fixed subset of fields and
 * deep-clones the two nested property sets, and Clone builds on it. Setting PortNum also rewrites
 * ModelType, so wherever both are assigned, their order decides which value remains.
 */
using GalaSoft.MvvmLight;
using Newtonsoft.Json;
using Nova.SampleFrameWork.Common;
using System.Collections.Generic;

namespace Nova.DMLayer.Object.CabinetPropertySet
{
    /// <summary>
    /// Class: CabinetPropertySet
    /// Module: 09_CabinetPropertyObjs
    /// Describe: 箱体属性集合
    /// </summary>
    public class CabinetPropertySet : ViewModelBase, IPropertySetValidator, IDeepCopyReferenceType<CabinetPropertySet>, IDeepCloneable<CabinetPropertySet>
    {
        /// <summary>
        /// 点间距：单位mm
        /// </summary>
        private float? pointSpacing;

        /// <summary>
        /// 箱体物理宽度 ：单位mm
        /// </summary>
        private float? widthPhysicalSize;

        /// <summary>
        /// 箱体物理高度 ：单位mm
        /// </summary>
        private float? heightPhysicalSize;

        /// <summary>
        /// 分辨率中的高度
        /// </summary>
        private int? _resolutionHeighPixel;

        /// <summary>
        /// 分辨率的宽度
        /// </summary>
        private int? _resolutionWidthPixel;

        /// <summary>
        /// port的数目
        /// </summary>
        private int _portNum;

        /// <summary>
        /// 扫描模式
        /// </summary>
        private string _scanMode;

        #region fields

        /// <summary>
        /// 系统集成/应用类信息的Flag
        /// </summary>
        [JsonProperty(PropertyName = "functionFlagPropertySet")]
        public CabinetFunctionFlagPropertySet FunctionFlagPropertySet { get; set; }

        /// <summary>
        /// 第四方校正
        /// </summary>
        /// <remarks>
        /// 第四方校正使用的参数
        /// </remarks>
        [JsonProperty(PropertyName = "fourthCorrectParameter")]
        public CorrectParameter FourthCorrectParameter { get; set; }

        #endregion

        /// <summary>
        /// 制造商
        /// </summary>
        [JsonProperty(PropertyName = "manufacturer")]
        public string Manufacturer { get; set; }

        /// <summary>
        /// 型号
        /// </summary>
        [JsonProperty(PropertyName = "model")]
        public string Model { get; set; }

        /// <summary>
        /// 箱体宽度像素
        /// </summary>
        [JsonProperty(PropertyName = "widthPixel")]
        public int WidthPixel { get; set; }

        /// <summary>
        /// 分辨率中的高度
        /// </summary>
        [JsonProperty(PropertyName = "resolutionHeighPixel")]
        public int? ResolutionHeightPixel
        {
            // Resolution height and width keep their values in private fields but raise no change
            // notification, so views bound to them are not refreshed when they change.
            get
            {
                return _resolutionHeighPixel;
            }
            set
            {
                _resolutionHeighPixel = value;
            }
        }

        /// <summary>
        /// 分辨率中的宽度
        /// </summary>
        [JsonProperty(PropertyName = "resolutionWidthPixel")]
        public int? ResolutionWidthPixel
        {
            get
            {
                return _resolutionWidthPixel;
            }
            set
            {
                _resolutionWidthPixel = value;
            }
        }

        /// <summary>
        /// 箱体高度像素
        /// </summary>
        [JsonProperty(PropertyName = "heightPixel")]
        public int HeightPixel { get; set; }

        /// <summary>
        /// 箱体宽度实际大小
        /// </summary>
        [JsonProperty(PropertyName = "widthPhysicalSize")]
        public float? WidthPhysicalSize
        {
            // Physical width in mm. A null value means the size has not been given; the
            // constructor starts it as null.
            get
            {
                return widthPhysicalSize;
            }
            set
            {
                widthPhysicalSize = value;
                // The name passed to RaisePropertyChanged is a literal string and must match the
                // property name exactly, or bound views miss the update. It is raised on every
                // assignment, even when the value does not change.
                RaisePropertyChanged("WidthPhysicalSize");
            }
        }

        /// <summary>
        /// 箱体高度实际大小
        /// </summary>
        [JsonProperty(PropertyName = "heightPhysicalSize")]
        public float? HeightPhysicalSize
        {
            get
            {
                return heightPhysicalSize;
            }
            set
            {
                heightPhysicalSize = value;
                RaisePropertyChanged("HeightPhysicalSize");
            }
        }

        /// <summary>
        /// 点间距
        /// </summary>
        [JsonProperty(PropertyName = "pointSpacing")]
        public float? PointSpacing
        {
            // Point spacing is in mm and, like the physical sizes, stays null until a value is
            // set.
            get
            {
                return pointSpacing;
            }
            set
            {
                pointSpacing = value;
                RaisePropertyChanged("PointSpacing");
            }
        }

        /// <summary>
        /// 箱体最大功耗
        /// </summary>
        [JsonProperty(PropertyName = "maxPowerConsumption")]
        public int MaxPowerConsumption { get; set; }

        /// <summary>
        /// 额定功率
        /// </summary>
        public double? RatedPower { get; set; }

        /// <summary>
        /// 箱体最小电压
        /// </summary>
        [JsonProperty(PropertyName = "minimumVoltage")]
        public float MinimumVoltage { get; set; }

        /// <summary>
        /// 箱体最大电压
        /// </summary>
        [JsonProperty(PropertyName = "maximumVoltage")]
        public float MaximumVoltage { get; set; }

        /// <summary>
        /// 单个箱体重量
        /// </summary>
        [JsonProperty(PropertyName = "weight")]
        public float? Weight { get; set; }

        /// <summary>
        /// 箱体型号类型：bit1 bit0， 00单网线 01综合模组网线 10单数据线
        /// Written after portNum, whose setter replaces it, so a loaded file keeps it.
        /// </summary>
        [JsonProperty(PropertyName = "modelType", Order = 1)]
        public int ModelType { get; set; }


        /// <summary>
        /// 端口数量
        /// </summary>
        [JsonProperty(PropertyName = "portNum")]
        public int PortNum
        {
            // Reading PortNum returns only the stored count. The side effect on ModelType happens
            // in the setter alone.
            get
            {
                return _portNum;
            }
            set
            {
                // ModelType is rewritten only when the count actually changes. For example,
                // changing from 0 to 4 sets ModelType to 1, setting 4 again leaves ModelType
                // alone, and setting 0 afterwards sets it back to 0. Every nonzero count gives 1,
                // never 2.
                if (_portNum != value)
                {
                    _portNum = value;
                    ModelType = _portNum == 0 ? 0 : 1;
                }
            }
        }

        /// <summary>
        /// 单个网口IC数量
        /// </summary>
        [JsonProperty(PropertyName = "maxModulesPerPort")]
        public int MaxModulesPerPort { get; set; }

        /// <summary>
        /// 单个电源IC数量
        /// </summary>
        [JsonProperty(PropertyName = "maxModulesPerPower")]
        public int MaxModulesPerPower { get; set; }




        #region Base

        /// <summary>
        /// 出厂日期
        /// </summary>
        [JsonProperty(PropertyName = "deliverDate")]
        public string DeliverDate { get; set; }

        /// <summary>
        /// 发货日期
        /// </summary>
        [JsonProperty(PropertyName = "shippingDate")]
        public string ShippingDate { get; set; }

        /// <summary>
        /// 应用场景
        /// </summary>
        [JsonProperty(PropertyName = "applicationScenarios")]
        public int? ApplicationScenarios { get; set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        [JsonProperty(PropertyName = "projectName")]
        public string ProjectName { get; set; }

        /// <summary>
        /// NCPNaming规则
        /// </summary>
        [JsonProperty(PropertyName = "ncpNameingRules")]
        public string NCPNamingRules { get; set; }

        /// <summary>
        /// 驱动芯片类型
        /// </summary>
        [JsonProperty(PropertyName = "driverChipType")]
        public string DriverChipType { get; set; }

        /// <summary>
        /// 解码芯片类型
        /// </summary>
        [JsonProperty(PropertyName = "decodingChipType")]
        public string DecodingChipType { get; set; }

        /// <summary>
        /// Flash容量
        /// </summary>
        [JsonProperty(PropertyName = "flashCapacity")]
        public string FlashCapacity { get; set; }

        /// <summary>
        /// 扫描板类型
        /// </summary>
        [JsonProperty(PropertyName = "scanboardType")]
        public string ScanboardType { get; set; }

        /// <summary>
        /// 扫描次数
        /// </summary>
        [JsonProperty(PropertyName = "ScanCount")]
        public int? ScanCount { get; set; }

        /// <summary>
        /// 扫描模式
        /// </summary>
        [JsonProperty(PropertyName = "scanMode")]
        public string ScanMode
        {
            get
            {
                return _scanMode;
            }
            set
            {
                _scanMode = value;
                RaisePropertyChanged("ScanMode");
            }
        }

        /// <summary>
        /// 均匀度调整前亮度
        /// </summary>
        [JsonProperty(PropertyName = "beforeCorrentBrightness")]
        public int? BeforeCorrentBrightness { get; set; }

        /// <summary>
        /// 均匀度调整后亮度
        /// </summary>
        [JsonProperty(PropertyName = "afterCorrentBrightness")]
        public int? AfterCorrentBrightness { get; set; }

        /// <summary>
        /// 色温
        /// </summary>
        [JsonProperty(PropertyName = "colorTemperature")]
        public int? ColorTemperature { get; set; }

        /// <summary>
        /// 白点X
        /// </summary>
        [JsonProperty(PropertyName = "x")]
        public float? X { get; set; }

        /// <summary>
        /// 白点Y
        /// </summary>
        [JsonProperty(PropertyName = "y")]
        public float? Y { get; set; }

        #endregion

        #region 全彩屏

        /// <summary>
        /// 帧频要求（千赫）
        /// </summary>
        [JsonProperty(PropertyName = "frameRateRequirement")]
        public string FrameRateRequirement { get; set; }

        /// <summary>
        /// 帧频（千赫）
        /// </summary>
        [JsonProperty(PropertyName = "frameRate")]
        public int? FrameRate { get; set; }

        /// <summary>
        /// V1帧频
        /// </summary>
        [JsonProperty(PropertyName = "v1frameRate")]
        public int? V1FrameRate { get; set; }

        /// <summary>
        /// 刷新率（V1，V3系列）
        /// </summary>
        [JsonProperty(PropertyName = "v3frameRateMax")]
        public double? V3FrameRateMax { get; set; }

        /// <summary>
        /// 刷新率（V1，V3系列）
        /// </summary>
        [JsonProperty(PropertyName = "v3frameRateMin")]
        public double? V3FrameRateMin { get; set; }

        /// <summary>
        /// 视觉刷新率（千赫）
        /// </summary>
        [JsonProperty(PropertyName = "visualRefreshRate")]
        public int? VisualRefreshRate { get; set; }

        /// <summary>
        /// 灰度级数
        /// </summary>
        [JsonProperty(PropertyName = "grayscaleLevel")]
        public int? GrayscaleLevel { get; set; }

        /// <summary>
        /// 多亮度模式
        /// </summary>
        [JsonProperty(PropertyName = "multiBrightnessMode")]
        public string MultiBrightnessMode { get; set; }

        /// <summary>
        /// 是否支持BT709
        /// </summary>
        [JsonProperty(PropertyName = "isSupportBT709")]
        public bool IsSupportBT709 { get; set; }

        /// <summary>
        /// BT.709色域覆盖率
        /// </summary>
        [JsonProperty(PropertyName = "bT709ColorGamutCoverage")]
        public float? BT709ColorGamutCoverage { get; set; }

        /// <summary>
        /// 是否支持BT2020
        /// </summary>
        [JsonProperty(PropertyName = "isSupportBT2020")]
        public bool IsSupportBT2020 { get; set; }

        /// <summary>
        /// BT.2020色域覆盖率
        /// </summary>
        [JsonProperty(PropertyName = "bT202ColorGamutCoverage")]
        public float? BT2020ColorGamutCoverage { get; set; }

        /// <summary>
        /// 是否支持DCI-P3
        /// </summary>
        [JsonProperty(PropertyName = "isSupportDCIP3")]
        public bool IsSupportDCIP3 { get; set; }

        /// <summary>
        /// DCI-P3色域覆盖率
        /// </summary>
        [JsonProperty(PropertyName = "dCIP3ColorGamutCoverage")]
        public float? DCIP3ColorGamutCoverage { get; set; }

        /// <summary>
        /// 是否支持其他
        /// </summary>
        [JsonProperty(PropertyName = "isSupportOtherColorGamut")]
        public bool IsSupportOtherColorGamut { get; set; }

        /// <summary>
        /// 其他色域覆盖率
        /// </summary>
        [JsonProperty(PropertyName = "otherColorGamutCoverage")]
        public float? OtherColorGamutCoverage { get; set; }

        /// <summary>
        /// 其他
        /// </summary>
        [JsonProperty(PropertyName = "other")]
        public string Other { get; set; }

        #region 项目使用字段

        /// <summary>
        /// V2帧频字典
        /// </summary>
        [JsonProperty(PropertyName = "v2frameRate")]
        public Dictionary<string, bool> V2FrameRate { get; set; } =
            new Dictionary<string, bool>
            {
                {"24.00", false },
                {"25.00", false },
                {"30.00", false },
                {"48.00", false },
                {"50.00", false },
                {"60.00", false },
                {"100.00", false },
                {"120.00", false },
                {"144.00", false },
                {"240.00", false },
            };

        #endregion

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public CabinetPropertySet()
        {
            // Validate and CopyTo use these two nested sets without checking for null, so they are
            // created here before anything else.
            FunctionFlagPropertySet = new CabinetFunctionFlagPropertySet();
            FourthCorrectParameter = new CorrectParameter();
            Manufacturer = string.Empty;
            Model = string.Empty;
            // New cabinets default to 500 by 500 pixels. The resolution properties are not set
            // here, so they start as null until InitInfo or a caller assigns them.
            WidthPixel = 500;
            HeightPixel = 500;
            // These assignments go through the notifying setters, so PropertyChanged is already
            // raised during construction.
            WidthPhysicalSize = null;
            HeightPhysicalSize = null;
            PointSpacing = null;
            // RatedPower has no JsonProperty name, unlike the properties around it, so it is not
            // bound to a lowercase JSON key.
            RatedPower = 200;
            MinimumVoltage = 3.3f;
            MaximumVoltage = 12f;
            Weight = 15;
            // ModelType is set to 0 first. PortNum = 0 then leaves it alone, because the backing
            // field is already 0 and the setter skips unchanged values.
            ModelType = 0;
            PortNum = 0;
            // The default IC counts are 12 per network port and 35 per power supply.
            MaxModulesPerPort = 12;
            MaxModulesPerPower = 35;
        }


        #region IPropertySetValidator 成员

        public bool Validate()
        {
            // Validity depends only on the function flag set. Pixel sizes, voltages, port numbers
            // and the other fields here are not checked.
            return FunctionFlagPropertySet.Validate();
        }

        #endregion

        #region IDeepCopyReferenceType<T> 成员

        public bool CopyTo(CabinetPropertySet obj)
        {
            // A null target returns false, and Clone turns that into a null result. The target's
            // existing values are overwritten field by field rather than replaced.
            if (obj == null)
            {
                return false;
            }

            CabinetPropertySet other = obj;
            // The nested sets are cloned so that the source and the target do not share them. The
            // remaining values are numbers, nullable numbers or strings, which are assigned
            // directly.
            other.FunctionFlagPropertySet = FunctionFlagPropertySet.Clone();
            other.FourthCorrectParameter = FourthCorrectParameter.Clone();
            other.Manufacturer = Manufacturer;
            other.Model = Model;
            other.WidthPixel = WidthPixel;
            other.HeightPixel = HeightPixel;
            // These assignments run the target's notifying setters, so any view bound to the
            // target is told about the new sizes and spacing.
            other.WidthPhysicalSize = WidthPhysicalSize;
            other.HeightPhysicalSize = HeightPhysicalSize;
            other.PointSpacing = PointSpacing;
            other.MaxPowerConsumption = MaxPowerConsumption;
            other.RatedPower = RatedPower;
            other.MinimumVoltage = MinimumVoltage;
            other.MaximumVoltage = MaximumVoltage;
            other.Weight = Weight;
            // PortNum is assigned before ModelType, since its setter replaces ModelType when the
            // port count changes; the copied ModelType then always wins.
            other.PortNum = PortNum;
            other.ModelType = ModelType;
            // The copy ends here. Resolution, the base information fields, the full-color fields,
            // ScanMode and the V2FrameRate dictionary are not written, so the target keeps its own
            // values for them.
            other.MaxModulesPerPort = MaxModulesPerPort;
            other.MaxModulesPerPower = MaxModulesPerPower;
            return true;
        }

        #endregion

        #region IDeepCloneable<T> 成员

        /// <summary>
        /// Clone produces a new object whose copied fields match this one and whose nested sets are
        /// separate clones.
        /// </summary>
        public CabinetPropertySet Clone()
        {
            // The clone starts from constructor defaults, so every field that CopyTo skips takes
            // its default value, including a fresh V2FrameRate dictionary with all entries false.
            CabinetPropertySet other = new CabinetPropertySet();
            if (!CopyTo(other))
            {
                // This return is reached only if CopyTo fails, which happens only for a null
                // target. Because the target here has just been created, Clone returns a copy.
                return null;
            }
            return other;
        }

        #endregion

        /// <summary>
        /// 根据不同的方案初始化基础默认值
        /// </summary>
        /// <param name="solutionType">方案类型</param>
        public void InitInfo(int solutionType)
        {
            // Only solution type 0 resets anything. Types 1 and 2, and any other value, leave
            // every field unchanged.
            switch (solutionType)
            {
                case 0:
                    InitBaseInfo();
                    break;
                case 1:
                case 2:
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// 初始化基础信息
        /// </summary>
        private void InitBaseInfo()
        {
            // These are cleared through plain auto-properties, so no PropertyChanged notification
            // is raised for any of them.
            BeforeCorrentBrightness = null;
            AfterCorrentBrightness = null;
            ColorTemperature = null;
            X = null;
            Y = null;
            FrameRate = null;
            FrameRateRequirement = null;
            VisualRefreshRate = null;
            GrayscaleLevel = null;
            MultiBrightnessMode = null;
            ScanCount = null;
            // The dates and naming rule go back to null as well, while ProjectName and
            // ApplicationScenarios are left as they were.
            DeliverDate = null;
            ShippingDate = null;
            NCPNamingRules = null;
            // Resolution is reset to 0 rather than null, so after this call it reads as a number
            // instead of an absent value.
            ResolutionHeightPixel = 0;
            ResolutionWidthPixel = 0;
            FlashCapacity = null;
            DriverChipType = null;
            DecodingChipType = null;
            ScanboardType = null;
            // Only the coverage figures are cleared. The IsSupport flags, OtherColorGamutCoverage,
            // ScanMode, the V1 and V3 frame rates and the V2FrameRate entries keep their current
            // values.
            DCIP3ColorGamutCoverage = null;
            BT709ColorGamutCoverage = null;
            BT2020ColorGamutCoverage = null;
        }

    }
}
