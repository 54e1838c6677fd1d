/*
 * Extends ColorGamut with a separate Name string serialized as name. It hides the base Name:
 * through a ColorGamutCoefficient reference, Name is its own field, while through a ColorGamut
 * reference it still reads ColorGamutName. CopyTo first deep-copies the gamut part through the
 * base class and then copies this Name.
 */
namespace Nova.DMLayer.Object
{
    using Newtonsoft.Json;

    using Nova.SampleFrameWork.Common;

    /// <summary>
    /// 色域计算系数.
    /// </summary>
    public class ColorGamutCoefficient : ColorGamut, IDeepCopyReferenceType<ColorGamutCoefficient>, IDeepCloneable<ColorGamutCoefficient>
    {
        /// <summary>
        /// 校正芯片对应的灯板名称集合.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// 初始化ColorGamutCoefficient类型的新实例。
        /// </summary>
        public ColorGamutCoefficient()
        {
            this.Name = string.Empty;
        }

        #region IDeepCopy<ColorGamutCoefficient> Members

        /// <summary>
        /// 深拷贝.
        /// </summary>
        /// <param name="obj">Object.</param>
        /// <returns>returns.</returns>
        public bool CopyTo(ColorGamutCoefficient obj)
        {
            if (obj == null)
            {
                return false;
            }

            ColorGamutCoefficient newCorrectContorlParameter = obj;

            // If the base copy fails, Name is not copied and the failure is passed on.
            if (!base.CopyTo(newCorrectContorlParameter))
            {
                return false;
            }

            newCorrectContorlParameter.Name = this.Name;
            return true;
        }
        #endregion

        /// <summary>
        /// The new keyword hides ColorGamut.Clone, so calling Clone through a ColorGamut reference
        /// returns a plain ColorGamut without this Name.
        /// </summary>
        public new ColorGamutCoefficient Clone()
        {
            var result = new ColorGamutCoefficient();
            if (!this.CopyTo(result))
            {
                return null;
            }

            return result;
        }
    }
}
