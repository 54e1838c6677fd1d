/*
 * Describes one cabinet type by manufacturer, model, pixel and physical size, point spacing,
 * power, supply voltage and weight, holding a nested CabinetFunctionFlagPropertySet and
 * CorrectParameter, and serializes it through Json.NET keys. The constructor creates both nested
 * objects and seeds numeric fields from CabinetPropertyCSharpConfig. CopyTo gives the target
 * clones of the nested objects rather than shared references and copies the rest field by field,
 * and Clone fills a fresh instance through CopyTo. Validate returns the flag set's result.
 */
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using Newtonsoft.Json;

namespace Nova.DMLayer.Object.CabinetPropertySet
{
    /// <summary>
    /// RatedPower has no JsonProperty attribute, so Json.NET writes it under the key RatedPower,
    /// unlike the camelCase keys of the other properties.
    /// </summary>
    public class CabinetPropertySet : IPropertySetValidator, IValidator, IDeepCopyReferenceType<CabinetPropertySet>, IDeepCloneable<CabinetPropertySet>
    {
        /// <summary>
        /// 获取或设置属性集的功能标志组属性集。
        /// </summary>
        [JsonProperty(PropertyName = "functionFlagPropertySet")]
        public CabinetFunctionFlagPropertySet FunctionFlagPropertySet { get; set; }

        /// <summary>
        /// 获取或设置箱体的四个校正系数参数。
        /// </summary>
        [JsonProperty(PropertyName = "fourthCorrectParameter")]
        public CorrectParameter FourthCorrectParameter { get; set; }

        /// <summary>
        /// 获取或设置箱体的厂家。
        /// </summary>
        [JsonProperty(PropertyName = "manufacturer")]
        public string Manufacturer { get; set; }

        /// <summary>
        /// 获取或设置箱体的型号。
        /// </summary>
        [JsonProperty(PropertyName = "model")]
        public string Model { get; set; }

        /// <summary>
        /// 获取或设置箱体的宽度（像素）。
        /// </summary>
        [JsonProperty(PropertyName = "widthPixel")]
        public int WidthPixel { get; set; }

        /// <summary>
        /// 获取或设置箱体的高度（像素）。
        /// </summary>
        [JsonProperty(PropertyName = "heightPixel")]
        public int HeightPixel { get; set; }
        /// <summary>
        /// 获取或设置箱体的宽度（毫米）。
        /// </summary>
        [JsonProperty(PropertyName = "widthPhysicalSize")]
        public float WidthPhysicalSize { get; set; }

        /// <summary>
        /// 获取或设置箱体的高度（毫米）。
        /// </summary>
        [JsonProperty(PropertyName = "heightPhysicalSize")]
        public float HeightPhysicalSize { get; set; }

        /// <summary>
        /// 获取或设置箱体的点间距（毫米）。
        /// </summary>
        [JsonProperty(PropertyName = "pointSpacing")]
        public float PointSpacing { get; set; }

        /// <summary>
        /// 获取或设置箱体的最高功耗（瓦）。
        /// </summary>
        [JsonProperty(PropertyName = "maxPowerConsumption")]
        public int MaxPowerConsumption { get; set; }

        /// <summary>
        /// 获取或设置箱体的额定功率（瓦）。
        /// </summary>
        public double RatedPower { get; set; }

        /// <summary>
        /// 获取或设置箱体的供电电压下限（伏）。
        /// </summary>
        [JsonProperty(PropertyName = "minimumVoltage")]
        public float MinimumVoltage { get; set; }

        /// <summary>
        /// 获取或设置箱体的供电电压上线（伏）。
        /// </summary>
        [JsonProperty(PropertyName = "maximumVoltage")]
        public float MaximumVoltage { get; set; }

        /// <summary>
        /// 获取或设置箱体的重量。
        /// </summary>
        [JsonProperty(PropertyName = "weight")]
        public float Weight { get; set; }

        /// <summary>
        /// Both nested objects are created here, which CopyTo and Validate need since they call
        /// methods on them without a null check.
        /// </summary>
        public CabinetPropertySet()
        {
            FunctionFlagPropertySet = new CabinetFunctionFlagPropertySet();
            FourthCorrectParameter = new CorrectParameter();
            Manufacturer = string.Empty;
            Model = string.Empty;
            // The same constant 500 serves as pixels and millimetres, which fits the default point
            // spacing: 500 pixels times 1.0 mm equals 500 mm.
            WidthPixel = CabinetPropertyCSharpConfig.DefaultCabinetSize;
            HeightPixel = CabinetPropertyCSharpConfig.DefaultCabinetSize;
            WidthPhysicalSize = CabinetPropertyCSharpConfig.DefaultCabinetSize;
            HeightPhysicalSize = CabinetPropertyCSharpConfig.DefaultCabinetSize;
            PointSpacing = CabinetPropertyCSharpConfig.DefaultPointSpacing;
            // RatedPower takes 200 from DefaultMaxPowerConsumption, widened to double;
            // MaxPowerConsumption itself is not assigned and keeps the int default 0.
            RatedPower = CabinetPropertyCSharpConfig.DefaultMaxPowerConsumption;
            // The default supply range spans the full configured 3.3 V to 12 V.
            MinimumVoltage = CabinetPropertyCSharpConfig.DefaultVoltageRange;
            MaximumVoltage = CabinetPropertyCSharpConfig.MaximumVoltageRange;
            // Weight uses a literal 15.0 rather than a config constant.
            Weight = 15.0f;
        }

        /// <summary>
        /// 验证。
        /// </summary>
        /// <returns>如果验证成功，则为 true，否则为 false。</returns>
        public bool Validate()
        {
            // Throws a NullReferenceException if FunctionFlagPropertySet was set to null;
            // otherwise returns true, because the flag set's Validate accepts any state.
            if (!FunctionFlagPropertySet.Validate())
                return false;
            return true;
        }

        /// <summary>
        /// 将自身复制到目标属性集中。
        /// </summary>
        /// <param name="obj">目标属性集。</param>
        /// <returns>如果复制成功，则为 true，否则为 false。</returns>
        public bool CopyTo(CabinetPropertySet obj)
        {
            if (obj == null)
                return false;

            CabinetPropertySet target = obj;

            // Cloning keeps later edits to the target's flags from reaching this object. A null
            // FunctionFlagPropertySet or FourthCorrectParameter here throws a
            // NullReferenceException rather than returning false.
            target.FunctionFlagPropertySet = FunctionFlagPropertySet.Clone();
            target.FourthCorrectParameter = FourthCorrectParameter.Clone();
            // Strings are shared by reference; .NET strings are immutable, so a change on either
            // object replaces its string rather than altering the other's.
            target.Manufacturer = Manufacturer;
            target.Model = Model;
            target.WidthPixel = WidthPixel;
            target.HeightPixel = HeightPixel;
            target.WidthPhysicalSize = WidthPhysicalSize;
            target.HeightPhysicalSize = HeightPhysicalSize;
            target.PointSpacing = PointSpacing;
            // Copied even though the constructor leaves it at 0, so a value set on the source
            // carries over.
            target.MaxPowerConsumption = MaxPowerConsumption;
            target.RatedPower = RatedPower;
            target.MinimumVoltage = MinimumVoltage;
            target.MaximumVoltage = MaximumVoltage;
            target.Weight = Weight;

            return true;
        }

        /// <summary>
        /// 返回自身的副本。
        /// </summary>
        /// <returns>自身的副本。</returns>
        public CabinetPropertySet Clone()
        {
            // The nested objects made by this constructor are replaced at once by clones inside
            // CopyTo; as target is non-null, the null return is not reached.
            CabinetPropertySet target = new CabinetPropertySet();

            if (!CopyTo(target))
                return null;

            return target;
        }
    }
}
