/*
 * Bundles the six per-stage property sets of a cabinet plan (basic assessment, correction
 * admission, effect acceptance, current evaluation, low-gray correction and sample cabinet
 * correction), each created non-null at construction and serialized under its JSON name. Clone
 * makes a fresh config, and CopyTo replaces every set on the target with a clone of the matching
 * source set. As a result, the copy shares no set instance with the original. Init resets sets to
 * fresh defaults by solution id, with a different scope for id 0 and id 1.
 */
using Nova.SampleFrameWork.Utilities;
using Nova.SampleFrameWork.Common;
using System;
using System.Collections.Generic;
using Nova.DMLayer.Common.DisplayMarkData;
using Newtonsoft.Json;

namespace Nova.DMLayer.Object.ScanBoard
{
    /// <summary>
    /// 箱体方案配置信息
    /// </summary>
    public class CabinetPlanConfig : IDeepCopyReferenceType<CabinetPlanConfig>
    {
        #region 属性定义      
        /// <summary>
        /// 基础准入属性设置
        /// </summary>
        [JsonProperty(PropertyName = "basicAssessmentPropertySet")]
        public BasicAssessmentPropertySet BasicAssessmentPropertySet { get; set; } = new BasicAssessmentPropertySet();
        /// <summary>
        /// 矫正准入属性设置
        /// </summary>
        [JsonProperty(PropertyName = "correctAdmissionPropertySet")]
        public CorrectAdmissionPropertySet CorrectAdmissionPropertySet { get; set; } = new CorrectAdmissionPropertySet();

        /// <summary>
        /// 效果验收属性设置
        /// </summary>
        [JsonProperty(PropertyName = "effectAcceptancePropertySet")]
        public EffectAcceptancePropertySet EffectAcceptancePropertySet { get; set; } = new EffectAcceptancePropertySet();

        /// <summary>
        /// 当前发送的方案设置
        /// </summary>
        [JsonProperty(PropertyName = "currentEvaluationProperSet")]
        public CurrentEvaluationProperSet CurrentEvaluationProperSet { get; set; } = new CurrentEvaluationProperSet();

        /// <summary>
        /// 低灰矫正属性设置
        /// </summary>
        [JsonProperty(PropertyName = "lowGrayCorrectPropertySet")]
        public LowGrayCorrectPropertySet LowGrayCorrectPropertySet { get; set; } = new LowGrayCorrectPropertySet();

        /// <summary>
        /// 样品箱体矫正属性设置
        /// </summary>
        [JsonProperty(PropertyName = "sampleCabinetCorrectPropertySet")]
        public SampleCabinetCorrectPropertySet SampleCabinetCorrectPropertySet { get; set; } = new SampleCabinetCorrectPropertySet();
        #endregion


        #region 拷贝方法

        /// <summary>
        /// 克隆操作
        /// </summary>
        /// <returns>返回克隆所得的对象</returns>
        public CabinetPlanConfig Clone()
        {
            // The constructor already creates six default sets, and CopyTo replaces each of them,
            // so those defaults are discarded.
            CabinetPlanConfig bizInfo = new CabinetPlanConfig();

            if (!this.CopyTo(bizInfo))
                return null;

            return bizInfo;
        }

        /// <summary>
        /// Precondition: every set on this instance must be non-null, because each one is
        /// dereferenced to call Clone. A set assigned null through its setter or from JSON makes
        /// this throw NullReferenceException instead of returning false.
        /// </summary>
        public bool CopyTo(CabinetPlanConfig obj)
        {
            if (obj == null)
                return false;

            CabinetPlanConfig cabinetPlanConfig = obj;
            // Each set is cloned rather than assigned, so later edits to the copy's sets never
            // show up in this instance. The six assignments are independent of each other, so
            // their order does not matter.
            cabinetPlanConfig.BasicAssessmentPropertySet = this.BasicAssessmentPropertySet.Clone();
            cabinetPlanConfig.CorrectAdmissionPropertySet = this.CorrectAdmissionPropertySet.Clone();
            cabinetPlanConfig.EffectAcceptancePropertySet = this.EffectAcceptancePropertySet.Clone();
            cabinetPlanConfig.LowGrayCorrectPropertySet = this.LowGrayCorrectPropertySet.Clone();
            cabinetPlanConfig.SampleCabinetCorrectPropertySet = this.SampleCabinetCorrectPropertySet.Clone();
            cabinetPlanConfig.CurrentEvaluationProperSet = this.CurrentEvaluationProperSet.Clone();
            return true;
        }

        #endregion

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="cabinetSoultionId"></param>
        public void Init(int cabinetSoultionId)
        {
            // Example: Init(0) replaces all six sets. Init(1) replaces five and keeps
            // EffectAcceptancePropertySet with its current values. Any other id, such as 2 or -1,
            // leaves the config untouched.
            switch (cabinetSoultionId)
            {
                case 0:
                    this.BasicAssessmentPropertySet = new BasicAssessmentPropertySet();
                    this.CorrectAdmissionPropertySet = new CorrectAdmissionPropertySet();
                    this.EffectAcceptancePropertySet = new EffectAcceptancePropertySet();
                    this.LowGrayCorrectPropertySet = new LowGrayCorrectPropertySet();
                    this.SampleCabinetCorrectPropertySet = new SampleCabinetCorrectPropertySet();
                    this.CurrentEvaluationProperSet = new CurrentEvaluationProperSet();
                    break;
                // Effect acceptance is the one set not reset for solution 1, so its values survive
                // this call.
                case 1:
                    this.BasicAssessmentPropertySet = new BasicAssessmentPropertySet();
                    this.CorrectAdmissionPropertySet = new CorrectAdmissionPropertySet();
                    this.LowGrayCorrectPropertySet = new LowGrayCorrectPropertySet();
                    this.SampleCabinetCorrectPropertySet = new SampleCabinetCorrectPropertySet();
                    this.CurrentEvaluationProperSet = new CurrentEvaluationProperSet();
                    break;
                default:
                    break;
            }
        }
    }
}
