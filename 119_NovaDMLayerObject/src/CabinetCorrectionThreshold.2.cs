/*
 * Holds a cabinet's correction threshold. It has a master switch, 16-bit R, G and B limits,
 * matching extension and XBIT values, and four brightness coefficients that all start at 0.919.
 * Enable, R, G, B and the coefficients carry explicit JSON names for Newtonsoft serialization. The
 * six extension and XBIT values carry no JsonProperty attribute. CopyTo overwrites every one of
 * the fourteen values on an existing target, and Clone creates a new instance and fills it through
 * CopyTo.
 */
namespace Nova.DMLayer.Object
{
    using System;
    using System.Collections.Generic;
    using Nova.DMLayer.Common;
    using Newtonsoft.Json;
    using Nova.SampleFrameWork.Common;
    using Nova.SampleFrameWork.Log;

    /// <summary>
    /// Every member is a value type, so a copy made by CopyTo shares no state with its source.
    /// </summary>
    public class CabinetCorrectionThreshold : IDeepCopyReferenceType<CabinetCorrectionThreshold>,
            IDeepCloneable<CabinetCorrectionThreshold>
    {
        /// <summary>
        /// 校正阈值总开关，默认是关闭的
        /// </summary>
        [JsonProperty(PropertyName = "enable")]
        public bool Enable
        {
            // Enable has no initializer, so a new instance starts with the threshold switch off.
            get; set;
        }
        /// <summary>
        /// 校正阈值： 红色阈值 (0~65535)
        /// 用于灰度修正得到的结果值范围进行限幅处理，
        /// 降低高灰产生的小概率现象，调试器里面的值占用范围(0~255)
        /// </summary>
        [JsonProperty(PropertyName = "r")]
        public ushort R
        {
            // The ushort type limits each channel to 0 to 65535. Nothing in this class narrows the
            // value to the 0 to 255 span the debugger uses.
            get; set;
        }
        /// <summary>
        /// 校正阈值： 绿色阈值 (0~65535)
        /// 用于灰度修正得到的结果值范围进行限幅处理，
        /// 降低高灰产生的小概率现象，调试器里面的值占用范围(0~255)
        /// </summary>
        [JsonProperty(PropertyName = "g")]
        public ushort G
        {
            get; set;
        }
        /// <summary>
        /// 校正阈值： 蓝色阈值 (0~65535)
        /// 用于灰度修正得到的结果值范围进行限幅处理，
        /// 降低高灰产生的小概率现象，调试器里面的值占用范围(0~255)
        /// </summary>
        [JsonProperty(PropertyName = "b")]
        public ushort B
        {
            get; set;
        }
        /// <summary>
        ///  R扩展位 
        /// </summary>
        public ushort TransitionR { get; set; }
        /// <summary>
        /// G扩展为
        /// </summary>
        public ushort TransitionG { get; set; }
        /// <summary>
        /// b扩展为
        /// </summary>
        public ushort TransitionB { get; set; }
        /// <summary>
        /// R XBIT
        /// </summary>
        public ushort XR { get; set; }
        /// <summary>
        /// G XBIT
        /// </summary>
        public ushort XG { get; set; }
        /// <summary>
        /// B XBIT
        ///  </summary>
        public ushort XB { get; set; }
        /// <summary>
        /// 亮度校正系数
        /// </summary>
        [JsonProperty(PropertyName = "rCoef")]
        public double RCoef { get; set; } = 0.919;
        /// <summary>
        /// 亮度校正系数
        /// </summary>
        [JsonProperty(PropertyName = "gCoef")]
        public double GCoef { get; set; } = 0.919;
        /// <summary>
        /// 亮度校正系数
        /// </summary>
        [JsonProperty(PropertyName = "bCoef")]
        public double BCoef { get; set; } = 0.919;
        /// <summary>
        /// 大电流校正功能打开时，亮度校正系数值覆盖，范围 0.8~1
        /// </summary>
        [JsonProperty(PropertyName = "VCoef")]
        public double VCoef { get; set; } = 0.919;


        #region interface
        #region IDeepCopyReferenceType
        /// <summary>
        /// A null target returns false. Otherwise the method copies all fourteen values, the
        /// coefficients included, and returns true.
        /// </summary>
        public bool CopyTo(CabinetCorrectionThreshold obj)
        {
            if (obj == null)
                return false;
            // obj already has this parameter type, so the as cast always yields obj itself.
            var destCorrThresold = obj as CabinetCorrectionThreshold;

            destCorrThresold.Enable = this.Enable;
            destCorrThresold.R = this.R;
            destCorrThresold.G = this.G;
            destCorrThresold.B = this.B;
            // The coefficients are copied too, so a target still holding its 0.919 defaults takes
            // on the source's values.
            destCorrThresold.RCoef = this.RCoef;
            destCorrThresold.GCoef = this.GCoef;
            destCorrThresold.BCoef = this.BCoef;
            destCorrThresold.VCoef = this.VCoef;
            destCorrThresold.TransitionR = this.TransitionR;
            destCorrThresold.TransitionG = this.TransitionG;
            destCorrThresold.TransitionB = this.TransitionB;
            destCorrThresold.XR = this.XR;
            destCorrThresold.XG = this.XG;
            destCorrThresold.XB = this.XB;
            return true;
        }
        #endregion
        #region IDeepCloneable
        /// <summary>
        /// CopyTo cannot fail for a freshly created target, so in practice this always returns a
        /// filled copy.
        /// </summary>
        public CabinetCorrectionThreshold Clone()
        {
            var obj = new CabinetCorrectionThreshold();

            if (!this.CopyTo(obj))
                return null;
            else
                return obj;
        }
        #endregion
        #endregion
    }
}
