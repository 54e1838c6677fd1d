/*
 * Holds the assessment page's display state: three nullable default-check flags on top of all the
 * display properties inherited from BasicDisplayPropertSet, each mapped to a JSON name. Clone
 * builds a fresh instance and fills it through CopyTo. CopyTo assigns every value field by field,
 * so a property later added here or in the base class keeps its default in clones until it is also
 * assigned in CopyTo.
 */
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using System;
using System.Collections.Generic;
using Newtonsoft;
using Newtonsoft.Json;
namespace Nova.DMLayer.Object.ScanBoard
{
    /// <summary>
    /// 基本准入属性设置
    /// </summary>
    public class BasicAssessmentPropertySet : BasicDisplayPropertSet, IDeepCopyReferenceType<BasicAssessmentPropertySet>
    {
        /// <summary>
        /// 图像算法引擎是否默认勾选
        /// </summary>
        [JsonProperty(PropertyName = "imageQualityEngineChecked")]
        public bool? ImageQualityEngineChecked { get; set; }
        /// <summary>
        /// 矫正测试是否默认勾选
        /// </summary>
        [JsonProperty(PropertyName = "correctChecked")]
        public bool? CorrectChecked { get; set; }
        /// <summary>
        /// 热调节效果是否默认勾选
        /// </summary>
        [JsonProperty(PropertyName = "thermalCompensationChecked")]
        public bool? ThermalCompensationChecked { get; set; }


        #region 拷贝方法

        /// <summary>
        /// 克隆操作
        /// </summary>
        /// <returns>返回克隆所得的对象</returns>
        public BasicAssessmentPropertySet Clone()
        {
            // A fresh instance carries the base defaults, such as "--" for the report path and
            // evaluation time, until CopyTo overwrites them.
            BasicAssessmentPropertySet objInfo = new BasicAssessmentPropertySet();

            if (!this.CopyTo(objInfo))
                return null;

            return objInfo;
        }
        /// <summary>
        /// Returns false only when obj is null. Otherwise it overwrites all nineteen properties of
        /// obj, so none of the target's earlier values survive.
        /// </summary>
        public bool CopyTo(BasicAssessmentPropertySet obj)
        {
            if (obj == null)
                return false;

            BasicAssessmentPropertySet cabientCorrectSet = obj;

            // These three flags are nullable, so a null meaning no default chosen is copied as
            // null and is not turned into false.
            cabientCorrectSet.CorrectChecked = this.CorrectChecked;
            cabientCorrectSet.ImageQualityEngineChecked = this.ImageQualityEngineChecked;
            cabientCorrectSet.ThermalCompensationChecked = this.ThermalCompensationChecked;

            // From here through CorrectionResult, all sixteen properties declared in
            // BasicDisplayPropertSet are assigned. Strings are immutable, so sharing their
            // references keeps the copy independent of the source.
            cabientCorrectSet.EvaluationReportPath = this.EvaluationReportPath;
            cabientCorrectSet.EvaluationTime = this.EvaluationTime;
            cabientCorrectSet.UsingTemplates = this.UsingTemplates;
            cabientCorrectSet.ResultVisbility = this.ResultVisbility;
            cabientCorrectSet.PassCount = this.PassCount;
            cabientCorrectSet.NoPassCount = this.NoPassCount;
            cabientCorrectSet.NACount = this.NACount;
            cabientCorrectSet.OperationIcon = this.OperationIcon;
            cabientCorrectSet.OperationGuidanceVisibility = this.OperationGuidanceVisibility;
            cabientCorrectSet.OperationGuidance = this.OperationGuidance;
            cabientCorrectSet.LoseEfficacy = this.LoseEfficacy;
            cabientCorrectSet.IsPDFViewEnable = this.IsPDFViewEnable;
            cabientCorrectSet.ResultTemplates = this.ResultTemplates;
            cabientCorrectSet.ResultTemplatesIndex = this.ResultTemplatesIndex;
            cabientCorrectSet.UsingTemplatesIndex = this.UsingTemplatesIndex;
            cabientCorrectSet.CorrectionResult = this.CorrectionResult;
            return true;
        }

        #endregion
    }
}
