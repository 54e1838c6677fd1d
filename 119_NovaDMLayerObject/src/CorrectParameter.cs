/*
 * Groups one cabinet's correction settings: an enable byte, the measured gamut used for the NICC
 * calculation and the resulting coefficient gamut, mode bytes and switches, and a nested
 * CabinetCorrectionThreshold. A new instance starts with empty gamut objects and a default
 * threshold, so none of the three nested objects is null until a caller or the JSON reader sets
 * one to null. CopyTo writes into an existing target and clones the nested objects so the copy
 * shares none of them. Clone builds a fresh instance through CopyTo.
 */
namespace Nova.DMLayer.Object
{
    using System;

    using Newtonsoft.Json;

    using Nova.SampleFrameWork.Common;

    /// <summary>
    /// 校正色域坐标和系数.
    /// </summary>
    public class CorrectParameter : IDeepCopyReferenceType<CorrectParameter>, IDeepCloneable<CorrectParameter>
    {
        /// <summary>
        /// 是否启用.
        /// </summary>
        [JsonProperty(PropertyName = "enable")]
        public byte Enable { get; set; }

        /// <summary>
        /// NICC计算所用传入的实测值色域色度坐标.
        /// </summary>
        [JsonProperty(PropertyName = "niccColorTemp")]
        public ColorGamut NiccMeasurement { get; set; }

        /// <summary>
        /// NICC计算所得的系数色域色度坐标.
        /// </summary>
        [JsonProperty(PropertyName = "nicc")]
        public ColorGamutCoefficient NiccCoefficient { get; set; }

        /// <summary>
        /// 灯板 特性.
        /// </summary>
        [JsonProperty(PropertyName = "characteristic")]
        public uint Characteristic { get; set; }

        /// <summary>
        /// 亮度校正颗粒度.
        /// </summary>
        [JsonProperty(PropertyName = "xbitGammaMode")]
        public byte XbitGammaMode { get; set; }

        /// <summary>
        /// 链码.
        /// </summary>
        [JsonProperty(PropertyName = "correctionSwitchData")]
        public byte CorrectionSwitchData { get; set; }

        /// <summary>
        /// 是否校正开关.
        /// </summary>
        [JsonProperty(PropertyName = "correctionSwitch")]
        public bool CorrectionSwitch { get; set; }

        /// <summary>
        /// 是否色品校正.
        /// </summary>
        public bool ChromaCorrectEn { get; set; }

        /// <summary>
        /// 是否亮度校正.
        /// </summary>
        public bool BrightnessEn { get; set; }

        /// <summary>
        /// 是否自动洗点.
        /// </summary>
        public bool AutoCorrectionWEn { get; set; }

        /// <summary>
        /// 亮度校正模式 0:直切模式 1 强制灰阶模式.
        /// </summary>
        public bool GrayCorrectEn { get; set; }

        /// <summary>
        /// 是否低灰校正.
        /// </summary>
        public bool LowGrayCorrectEn { get; set; }

        /// <summary>
        /// 是否分批校正.
        /// </summary>
        public bool BatchesCorrect { get; set; }

        /// <summary>
        /// 边缘校正开关.
        /// </summary>
        [JsonProperty(PropertyName = "edgecorrectionSwitch")]
        public bool EdgeCorrectionSwitch { get; set; }

        /// <summary>
        /// 扫描板是否开启xbit 亮度补偿功能.
        /// </summary>
        [JsonProperty(PropertyName = "xbitEnable")]
        public bool XbitEnable { get; set; }

        /// <summary>
        /// 测试pattern切换周期.
        /// </summary>
        [JsonProperty(PropertyName = "testvsyncvalue")]
        public uint TestVsyncValue { get; set; }

        /// <summary>
        /// 低灰修正开关.
        /// </summary>
        public bool LowGrayCardCorrectEn { get; set; }

        /// <summary>
        /// 灯板 修正情况.
        /// </summary>
        [JsonProperty(PropertyName = "correctionThreshold")]
        public CabinetCorrectionThreshold CorrectionThreshold { get; set; } = new CabinetCorrectionThreshold();

        /// <summary>
        /// 初始化CorrectParameter类型的新实例。.
        /// </summary>
        public CorrectParameter()
        {
            // Both gamuts start empty, with four points that are themselves empty coordinate
            // objects.
            this.NiccCoefficient = new ColorGamutCoefficient();
            this.NiccMeasurement = new ColorGamut();
        }

        #region IDeepCopy<CorrectParameter> Members

        /// <summary>
        /// 深拷贝.
        /// </summary>
        /// <param name="obj">返回.</param>
        /// <returns>返回.</returns>
        public bool CopyTo(CorrectParameter obj)
        {
            // A null target is the only case that returns false.
            if (obj == null)
            {
                return false;
            }

            // An exception thrown while copying is logged under the DMLayer log path and not
            // rethrown; the method returns true whether or not one was logged.
            try
            {
                CorrectParameter correctParameter = obj;
                correctParameter.Enable = this.Enable;
                // When a nested object on the source is null, the target keeps the one it already
                // had instead of being set to null; for a freshly constructed target, that is an
                // empty gamut.
                if (this.NiccMeasurement != null)
                {
                    correctParameter.NiccMeasurement = this.NiccMeasurement.Clone();
                }

                if (this.NiccCoefficient != null)
                {
                    // Clone on a ColorGamutCoefficient reference calls the coefficient's own
                    // Clone, so the copy keeps the coefficient's Name as well as its points.
                    correctParameter.NiccCoefficient = this.NiccCoefficient.Clone();
                }

                // The scalar settings are value types, so direct assignment gives the target its
                // own values.
                correctParameter.Characteristic = this.Characteristic;
                correctParameter.XbitGammaMode = this.XbitGammaMode;
                correctParameter.CorrectionSwitchData = this.CorrectionSwitchData;
                correctParameter.CorrectionSwitch = this.CorrectionSwitch;
                correctParameter.EdgeCorrectionSwitch = this.EdgeCorrectionSwitch;
                correctParameter.XbitEnable = this.XbitEnable;
                correctParameter.TestVsyncValue = this.TestVsyncValue;
                correctParameter.ChromaCorrectEn = this.ChromaCorrectEn;
                correctParameter.BrightnessEn = this.BrightnessEn;
                correctParameter.AutoCorrectionWEn = this.AutoCorrectionWEn;
                correctParameter.GrayCorrectEn = this.GrayCorrectEn;
                // LowGrayCorrectEn and BatchesCorrect are read without "this.", which still means
                // this instance's values.
                correctParameter.LowGrayCorrectEn = LowGrayCorrectEn;
                correctParameter.BatchesCorrect = BatchesCorrect;
                if (this.CorrectionThreshold != null)
                {
                    // The threshold is cloned, not shared, so later edits to either object's
                    // threshold do not reach the other.
                    correctParameter.CorrectionThreshold = this.CorrectionThreshold.Clone();
                }
            }
            catch (Exception ex)
            {
                global::Common.Log.LogHelper.WriteLog("CorrectParameter.CopyTo", ex, global::Common.Log.ErrLevel.Exception, global::Common.Log.PathEnum.DMLayer);
            }

            return true;
        }
        #endregion

        /// <summary>
        /// CopyTo returns false only for a null target, so in practice this returns a filled copy.
        /// </summary>
        public CorrectParameter Clone()
        {
            CorrectParameter result = new CorrectParameter();
            if (!this.CopyTo(result))
            {
                return null;
            }

            return result;
        }
    }
}
