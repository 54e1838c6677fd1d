/*
 * Models a named color gamut as four luminance-and-chromaticity points, for red, green, blue and
 * white. A subclass adds a saved coefficient name. The constructor creates all four points, so a
 * new gamut holds no null coordinates. CopyTo clones each point into the target, so a source and
 * its copy never share coordinate objects, and Clone is built on CopyTo. ColorGamutCoefficient
 * reuses the base copy and then adds Name. Its Clone hides the base one, so the static type of the
 * reference decides which Clone runs.
 */
using System;
using Nova.SampleFrameWork.Common;
using GalaSoft.MvvmLight;
using Newtonsoft.Json;

namespace Nova.DMLayer.Object
{
    public class ColorGamut : IDeepCopyReferenceType<ColorGamut>,
            IDeepCloneable<ColorGamut>
    {
        /// <summary>
        /// 用于配置色域选择的用户下拉框显示文本
        /// </summary>
        [JsonProperty(PropertyName = "colorGamutName")]
        public string ColorGamutName { get; set; }

        /// <summary>
        /// 红基色坐标
        /// </summary>
        [JsonProperty(PropertyName = "rLxy")]
        public ColorGamutCoordinates RLxy { get; set; }

        /// <summary>
        /// 绿基色坐标
        /// </summary>
        [JsonProperty(PropertyName = "gLxy")]
        public ColorGamutCoordinates GLxy { get; set; }

        /// <summary>
        /// 蓝基色坐标
        /// </summary>
        [JsonProperty(PropertyName = "bLxy")]
        public ColorGamutCoordinates BLxy { get; set; }

        /// <summary>
        /// 白基色坐标
        /// </summary>
        [JsonProperty(PropertyName = "wLxy")]
        public ColorGamutCoordinates WLxy { get; set; }

        /// <summary>
        /// The points must exist because CopyTo calls Clone on each one. A null point would stop
        /// that copy with an exception.
        /// </summary>
        public ColorGamut()
        {
            RLxy = new ColorGamutCoordinates();
            GLxy = new ColorGamutCoordinates();
            BLxy = new ColorGamutCoordinates();
            WLxy = new ColorGamutCoordinates();
        }

        #region interface
        #region IDeepCopyReferenceType
        /// <summary>
        /// Clones the four coordinate sets and copies ColorGamutName to the
        /// target. Throws NullReferenceException if any source coordinate set has been set to null.
        /// </summary>
        public bool CopyTo(ColorGamut obj)
        {
            if (obj == null)
                return false;
            var toColorParam = obj as ColorGamut;

            toColorParam.RLxy = this.RLxy.Clone();
            toColorParam.GLxy = this.GLxy.Clone();
            toColorParam.BLxy = this.BLxy.Clone();
            toColorParam.WLxy = this.WLxy.Clone();
            toColorParam.ColorGamutName = this.ColorGamutName;
            return true;
        }
        #endregion
        #region IDeepCloneable

        /// <summary>
        /// The clone's ColorGamutName is carried over by CopyTo.
        /// </summary>
        public ColorGamut Clone()
        {
            var obj = new ColorGamut();

            if (!CopyTo(obj))
                return null;
            return obj;
        }
        #endregion
        #endregion

        /// <summary>
        /// Returns ColorGamutName as the display text. It is null when no name was ever assigned.
        /// </summary>
        public override string ToString()
        {
            return this.ColorGamutName;
        }
    }

    /// <summary>
    /// Inherits the four points and ColorGamutName. The generic interfaces are implemented again
    /// for the subclass type, so its CopyTo and Clone sit alongside the base versions as overloads.
    /// </summary>
    public class ColorGamutCoefficient : ColorGamut, IDeepCopyReferenceType<ColorGamutCoefficient>, IDeepCloneable<ColorGamutCoefficient>
    {
        /// <summary>
        /// 用于用户保存色域系数名称
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        public ColorGamutCoefficient()
        {
            // Name starts as an empty string rather than null.
            this.Name = "";
        }

        #region interface
        #region IDeepCopyReferenceType
        /// <summary>
        /// Copies the coordinates and ColorGamutName through the base class and then Name.
        /// </summary>
        public bool CopyTo(ColorGamutCoefficient obj)
        {
            if (obj == null)
                return false;
            var toColorParam = obj as ColorGamutCoefficient;
            // The base copy clones the four points and copies ColorGamutName. A false result stops
            // the method before Name is written.
            if(!base.CopyTo(toColorParam))
            {
                return false;
            }
            toColorParam.Name = this.Name;
            return true;
        }
        #endregion
        #region IDeepCloneable

        /// <summary>
        /// This Clone hides ColorGamut.Clone. A call through a ColorGamut-typed reference still
        /// returns a plain ColorGamut, and that result has no Name.
        /// </summary>
        public new ColorGamutCoefficient Clone()
        {
            var obj = new ColorGamutCoefficient();

            if (!CopyTo(obj))
                return null;
            return obj;
        }
        #endregion
        #endregion
    }
}
