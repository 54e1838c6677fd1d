/*
 * Carries a set of decode settings as unsigned numbers and one flag, mapped to JSON keys through
 * Newtonsoft attributes, and copies them field by field. Clone builds a fresh instance and hands
 * it to CopyTo. CopyTo returns false only for a null target, so Clone never returns null from its
 * own call.
 */
using Nova.SampleFrameWork.Common;
using Newtonsoft.Json;
using System;

namespace Nova.DMLayer.Object
{
    public class DecodeParam : IDeepCopyReferenceType<DecodeParam>
    {
        [JsonProperty(PropertyName = "tinyLineFeedMoment")]
        public uint TinyLineFeedMoment { get; set; }

        /// <summary>
        /// 公共感知配置
        /// 0:无公共感知 固件指令,
        /// 1:智慧感知 0x401,
        /// 2:智慧感知 0x405,
        /// 3:轻负载（新增）0x409
        /// </summary>
        [JsonProperty(PropertyName = "cbbPublcDecodeParam")]
        public uint CbbPublcDecodeParam { get; set; }

        [JsonProperty(PropertyName = "tinyAfterglowMoment")]
        public uint TinyAfterglowMoment { get; set; }
        /// <summary>
        /// 0:无，1:上下插，2:3690
        /// </summary>
        [JsonProperty(PropertyName = "eliminateMode")]
        public uint EliminateMode { get; set; }

        /// <summary>
        /// The JSON key for ShadowEliminationLevel below is shadowEliminationProtentialLevel, not
        /// the property name, so stored data must use that key.
        /// </summary>
        [JsonProperty(PropertyName = "eliminatePotential")]
        public uint EliminatePotential { get; set; }

        /// <summary>
        /// 阴影消除增强
        /// </summary>
        [JsonProperty(PropertyName = "shadowEliminationEnhance")]
        public bool IsShadowEliminationEnhance { get; set; }

        /// <summary>
        /// 消影等级
        /// </summary>
        [JsonProperty(PropertyName = "shadowEliminationProtentialLevel")]
        public uint ShadowEliminationLevel { get; set; }

        /// <summary>
        /// Every member is a value type, so plain assignment gives the destination an independent
        /// copy. A property added to the class must also be added here, or copies and clones will
        /// hold its default instead.
        /// </summary>
        public bool CopyTo(DecodeParam obj)
        {
            if (obj == null)
            {
                return false;
            }

            DecodeParam destObj = obj;

            destObj.TinyLineFeedMoment = this.TinyLineFeedMoment;
            destObj.CbbPublcDecodeParam = this.CbbPublcDecodeParam;
            destObj.TinyAfterglowMoment = this.TinyAfterglowMoment;
            destObj.EliminateMode = this.EliminateMode;
            destObj.EliminatePotential = this.EliminatePotential;
            destObj.IsShadowEliminationEnhance = this.IsShadowEliminationEnhance;
            destObj.ShadowEliminationLevel = this.ShadowEliminationLevel;

            return true;
        }

        public DecodeParam Clone()
        {
            DecodeParam ret = new DecodeParam();
            if (!this.CopyTo(ret))
            {
                return null;
            }

            return ret;
        }
    }
}
