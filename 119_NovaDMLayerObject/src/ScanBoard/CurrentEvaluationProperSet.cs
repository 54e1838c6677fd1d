/*
 * Holds the display state of the scheme currently being evaluated and adds nothing to the
 * properties inherited from BasicDisplayPropertSet. Clone pairs a fresh instance with CopyTo,
 * which copies the sixteen inherited properties by plain assignment. Value types and immutable
 * strings keep the copy independent of the source. Any base property not listed in CopyTo would
 * silently keep its default in the clone.
 */
using Nova.SampleFrameWork.Utilities;
using System;
using System.Collections.Generic;

namespace Nova.DMLayer.Object.ScanBoard
{
    /// <summary>
    /// 当前正在评估的属性设置
    /// </summary>
    public class CurrentEvaluationProperSet : BasicDisplayPropertSet, Nova.SampleFrameWork.Common.IDeepCopyReferenceType<CurrentEvaluationProperSet>
    {

        #region 拷贝方法

        /// <summary>
        /// 克隆操作
        /// </summary>
        /// <returns>返回克隆所得的对象</returns>
        public new CurrentEvaluationProperSet Clone()
        {
            // This instance holds the base defaults and is returned only after CopyTo succeeds,
            // which happens for any non-null target.
            CurrentEvaluationProperSet bizInfo = new CurrentEvaluationProperSet();

            if (!this.CopyTo(bizInfo))
                return null;

            return bizInfo;
        }

        /// <summary>
        /// 将当前信息拷贝到接收的对象中去
        /// </summary>
        /// <param name="obj">接收当前信息的对象</param>
        /// <returns>拷贝是否成功</returns>
        public new bool CopyTo(CurrentEvaluationProperSet obj)
        {
            // Returns false for a null target before touching anything. Otherwise every listed
            // property on obj is replaced.
            if (obj == null)
                return false;

            CurrentEvaluationProperSet cabientCorrectSet = obj;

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
