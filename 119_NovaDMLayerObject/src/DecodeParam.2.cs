/*
 * Holds decoding timing and shadow-elimination settings as six values, each with a JSON name.
 * CopyTo overwrites all six on an existing target. Clone fills a new instance through CopyTo, so a
 * copy shares no state with its source.
 */
using Nova.DMLayer.Common;
using Nova.SampleFrameWork.Log;
using Nova.SampleFrameWork.Common;
using Newtonsoft.Json;

namespace Nova.DMLayer.Object
{
    /// <summary>
    /// The members are unsigned ints and one bool with no range checks. Mode, barrier and level
    /// codes outside the documented values are stored as given.
    /// </summary>
    public class DecodeParam : IDeepCopyReferenceType<DecodeParam>,
            IDeepCloneable<DecodeParam>
    {
        /// <summary>
        /// 小回走起始时间
        /// </summary>
        [JsonProperty(PropertyName = "tinyLineFeedMoment")]
        public uint TinyLineFeedMoment { get; set; }

        /// <summary>
        /// 小回走余辉时间
        /// </summary>
        [JsonProperty(PropertyName = "tinyAfterglowMoment")]
        public uint TinyAfterglowMoment { get; set; }

        /// <summary>
        /// 模式: 0(bit0>b4): 常规, 1(bit1>1): 全消则消到0: 2(bit1 ->2): 全消则花屏
        /// </summary>
        [JsonProperty(PropertyName = "eliminateMode")]
        public uint EliminateMode { get; set; }

        /// <summary>
        /// 势垒(0=低,1=中, 2=高)
        /// </summary>
        [JsonProperty(PropertyName = "eliminatePotential")]
        public uint EliminatePotential { get; set; }

        /// <summary>
        /// 增强模式开关
        /// </summary>
        [JsonProperty(PropertyName = "shadowEliminationEnhance")]
        public bool IsShadowEliminationEnhance { get; set; }

        /// <summary>
        /// 增强模式(3 = 2->1(127),4 = 2->1(255))
        /// </summary>
        [JsonProperty(PropertyName = "shadowEliminationProtentialLevel")]
        public uint ShadowEliminationLevel { get; set; }

        #region interface
        #region IDeepCopyReferenceType

        /// <summary>
        /// A null target returns false. Otherwise all six values are copied and the method returns
        /// true.
        /// </summary>
        public bool CopyTo(DecodeParam obj)
        {
            if (obj == null)
                return false;
            var destDecodeParam = obj as DecodeParam;

            destDecodeParam.TinyLineFeedMoment = this.TinyLineFeedMoment;
            destDecodeParam.TinyAfterglowMoment = this.TinyAfterglowMoment;
            destDecodeParam.EliminateMode = this.EliminateMode;
            destDecodeParam.EliminatePotential = this.EliminatePotential;
            destDecodeParam.IsShadowEliminationEnhance = this.IsShadowEliminationEnhance;
            destDecodeParam.ShadowEliminationLevel = this.ShadowEliminationLevel;

            return true;
        }
        #endregion
        #region IDeepCloneable
        /// <summary>
        /// The target is new and non-null, so this always returns a copy.
        /// </summary>
        public DecodeParam Clone()
        {
            var obj = new DecodeParam();
            if (!CopyTo(obj))
                return null;
            return obj;
        }

        #endregion
        #endregion
    }
}
