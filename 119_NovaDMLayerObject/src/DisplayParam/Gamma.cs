/*
 * Groups the gamma settings for the red, green and blue channels, each a GammaInfo that holds a
 * gamma value and a lookup table, plus a custom-curve flag, a start value and a step. The three
 * channel properties are created by initializers, so a new Gamma never starts with a null channel.
 * CopyTo clones each channel so the target owns separate tables, and copies the flag, start and
 * step as plain values; Clone applies it to a new instance.
 */
using Nova.SampleFrameWork.Common;
using Newtonsoft.Json;
using System;

namespace Nova.DMLayer.Object.DisplayParam
{
    /// <summary>
    /// RGB 单色gamma类
    /// </summary>
    public class Gamma : IDeepCopyReferenceType<Gamma>
    {
        /// <summary>
        /// 是否是自定义的gamma曲线
        /// </summary>
        [JsonProperty(PropertyName = "isCustomGamma")]
        public bool IsCustomGamma
        {
            get; set;
        }

        /// <summary>
        /// r的gamma
        /// </summary>
        [JsonProperty(PropertyName = "rGammaInfo")]
        public GammaInfo RGammaInfo
        {
            get; set;
        } = new GammaInfo();

        /// <summary>
        /// G的gamma
        /// </summary>
        [JsonProperty(PropertyName = "gGammaInfo")]
        public GammaInfo GGammaInfo
        {
            get; set;
        } = new GammaInfo();

        /// <summary>
        /// B的gamma
        /// </summary>
        [JsonProperty(PropertyName = "bGammaInfo")]
        public GammaInfo BGammaInfo
        {
            get; set;
        } = new GammaInfo();

        /// <summary>
        /// 开始亮度
        /// </summary>
        public uint StartValue
        {
            get; set;
        }

        /// <summary>
        /// 步长
        /// </summary>
        public byte StepValue
        {
            get; set;
        }

        /// <summary>
        /// 值拷贝
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CopyTo(Gamma obj)
        {
            // Returns false only for a null target. The channel Clone calls need non-null channels
            // on the source, which holds unless a caller assigns null to one.
            if (obj == null)
                return false;

            Gamma gamma = obj;
            gamma.IsCustomGamma = IsCustomGamma;
            gamma.RGammaInfo = RGammaInfo.Clone();
            gamma.GGammaInfo = GGammaInfo.Clone();
            gamma.BGammaInfo = BGammaInfo.Clone();
            gamma.StartValue = StartValue;
            gamma.StepValue = StepValue;

            return true;
        }

        /// <summary>
        /// 深拷贝
        /// </summary>
        /// <returns></returns>
        public Gamma Clone()
        {
            var gamma = new Gamma();
            if (!CopyTo(gamma))
                return null;
            return gamma;
        }
    }
}
