/*
 * Groups one correction setup. It holds a validity byte, a measured gamut, a coefficient gamut,
 * gamma and hardware switch settings, and a nested threshold block; most members carry Newtonsoft
 * JSON names. The constructor and initializers create all three nested objects, so a new instance
 * has none null. CopyTo clones the nested objects and copies the value fields. Clone builds a new
 * instance through CopyTo.
 */
using Nova.SampleFrameWork.Log;
using Nova.SampleFrameWork.Common;
using System;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Nova.DMLayer.Object
{
    /// <summary>
    /// 两个分区。第0分区出厂一定是0x9U，高byte高4位R，低4位G，低byte高4位B，低4位V，
    /// 高低byte排列方式是低地址存放高byte，高地址存放低byte
    /// </summary>
    public class CorrectParameter : IDeepCopyReferenceType<CorrectParameter>,
        IDeepCloneable<CorrectParameter>
    {
        /// <summary>
        /// 颜色校正的数据有效时，该字节为0x5a，否则该字节值不等于0x5a
        /// </summary>
        [JsonProperty(PropertyName = "enable")]
        public byte Enable { get; set; }

        /// <summary>
        /// 一直线上的12组亮度+12坐标共60项数据
        /// </summary>
        [JsonProperty(PropertyName = "niccColorTemp")]
        public ColorGamut NiccMeasurement { get; set; }

        /// <summary>
        /// 修正系数Coefficient
        /// </summary>
        [JsonProperty(PropertyName = "nicc")]
        public ColorGamutCoefficient NiccCoefficient { get; set; }

        /// <summary>
        /// Characteristic反映出颜色的准确度
        /// </summary>
        [JsonProperty(PropertyName = "characteristic")]
        public uint Characteristic { get; set; }

        /// <summary>
        /// 进行颜色校正时使用的定义GAMMA类型，float(1.8、2.2)等
        /// </summary>
        [JsonProperty(PropertyName = "xbitGammaMode")]
        public byte XbitGammaMode { get; set; }

        /// <summary>
        /// 0对应1/1.8，1对应1/2.0，2对应1/2.2
        /// </summary>
        [JsonProperty(PropertyName = "correctionSwitchData")]
        public byte CorrectionSwitchData { get; set; }

        /// <summary>
        /// 硬件Gamma开关
        /// </summary>
        [JsonProperty(PropertyName = "correctionSwitch")]
        public bool CorrectionSwitch { get; set; }

        /// <summary>
        /// 硬件色度校正
        /// </summary>
        public bool ChromaCorrectEn { get; set; } = false;

        /// <summary>
        /// 硬件亮度校正
        /// </summary>
        public bool BrightnessEn { get; set; } = false;

        /// <summary>
        /// 硬件灰度修正
        /// </summary>
        public bool GrayCorrectEn { get; set; } = false;

        /// <summary>
        /// 硬件低灰修正
        /// </summary>
        public bool LowGrayCorrectEn { get; set; } = false;

        /// <summary>
        /// 整屏Gamma标定开关
        /// </summary>
        [JsonProperty(PropertyName = "edgecorrectionSwitch")]
        public bool EdgeCorrectionSwitch { get; set; }

        /// <summary>
        /// 使能增强开关
        /// </summary>
        [JsonProperty(PropertyName = "xbitEnable")]
        public bool XbitEnable { get; set; }

        /// <summary>
        /// 校正测试时VSYNC信号的值
        /// </summary>
        [JsonProperty(PropertyName = "testvsyncvalue")]
        public uint TestVsyncValue { get; set; }

        /// <summary>
        /// 是否启用批次比对
        /// </summary>
        public bool BatchesCorrect { get; set; } = false;

        /// <summary>
        /// 校正阈值
        /// </summary>
        [JsonProperty(PropertyName = "correctionThreshold")]
        public CabinetCorrectionThreshold CorrectionThreshold { get; set; } = new CabinetCorrectionThreshold();

        /// <summary>
        /// Both nested gamuts are created here so that CopyTo and serialization start from non-null
        /// objects.
        /// </summary>
        public CorrectParameter()
        {
            NiccCoefficient = new ColorGamutCoefficient();
            NiccMeasurement = new ColorGamut();
        }

        #region interface
        #region IDeepCopyReferenceType
        public bool CopyTo(CorrectParameter obj)
        {
            if (obj == null)
                return false;
            // Any exception inside the copy is swallowed and true is still returned, so the target
            // may be left partly written.
            try
            {
                var destParam = obj as CorrectParameter;
                destParam.Enable = Enable;
                // When a nested object is null on the source, the target keeps its existing
                // object. After a copy into a fresh instance, that is the default the constructor
                // made.
                if (this.NiccMeasurement != null)
                {
                    destParam.NiccMeasurement = this.NiccMeasurement.Clone();
                }
                if (this.NiccCoefficient != null)
                {
                    // The static type here is ColorGamutCoefficient, so the hiding Clone runs and
                    // the copy keeps Name along with the coordinates.
                    destParam.NiccCoefficient = this.NiccCoefficient.Clone();
                }
                destParam.Characteristic = Characteristic;
                destParam.XbitGammaMode = XbitGammaMode;
                destParam.CorrectionSwitchData = CorrectionSwitchData;
                destParam.CorrectionSwitch = CorrectionSwitch;
                destParam.EdgeCorrectionSwitch = EdgeCorrectionSwitch;
                destParam.XbitEnable = XbitEnable;
                destParam.TestVsyncValue = TestVsyncValue;
                destParam.ChromaCorrectEn = ChromaCorrectEn;
                destParam.BrightnessEn = BrightnessEn;
                destParam.GrayCorrectEn = GrayCorrectEn;
                destParam.LowGrayCorrectEn = LowGrayCorrectEn;
                destParam.BatchesCorrect = BatchesCorrect;
                if (this.CorrectionThreshold != null)
                {
                    // CabinetCorrectionThreshold.Clone copies all of its values, so the target
                    // gets its own independent threshold block.
                    destParam.CorrectionThreshold = this.CorrectionThreshold.Clone();
                }
            }
            catch
            {

            }

            return true;
        }
        #endregion
        #region IDeepCloneable
        /// <summary>
        /// CopyTo returns false only for a null target, so this always returns an instance, even
        /// when part of the copy threw.
        /// </summary>
        public CorrectParameter Clone()
        {
            var obj = new CorrectParameter();

            if (!this.CopyTo(obj))
                return null;
            return obj;
        }
        #endregion
        #endregion
    }
}
