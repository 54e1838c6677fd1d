using Nova.DMLayer.Common.DisplayMarkData;
using Nova.SampleFrameWork.Utilities;
using Newtonsoft.Json;
using System;

namespace Nova.DMLayer.Object.ScanBoard
{
    /// <summary>
    /// 基本的界面属性设置
    /// </summary>
    public class BasicDisplayPropertSet
    {
        /// <summary>
        /// 生成的评估报告的Excel名称带格式
        /// </summary>
        [JsonProperty(PropertyName = "evaluationReportPath")]
        public string EvaluationReportPath { get; set; } = "--";

        /// <summary>
        /// 评估时间（精确到分钟）
        /// </summary>
        [JsonProperty(PropertyName = "evaluationTime")]
        public string EvaluationTime { get; set; } = "--";

        /// <summary>
        /// 当前所使用的模板
        /// </summary>
        [JsonProperty(PropertyName = "usingTemplates")]
        public string UsingTemplates { get; set; }

        /// <summary>
        /// 评估结果是否可见
        /// </summary>
        [JsonProperty(PropertyName = "resultVisbility")]
        public bool ResultVisbility { get; set; }
        /// <summary>
        /// 合格项数量
        /// </summary>
        [JsonProperty(PropertyName = "passCount")]
        public int PassCount { get; set; }
        /// <summary>
        /// 不合格项数量
        /// </summary>
        [JsonProperty(PropertyName = "noPassCount")]
        public int NoPassCount { get; set; }
        /// <summary>
        /// 不适用项数量
        /// </summary>
        [JsonProperty(PropertyName = "nACount")]
        public int NACount { get; set; }
        /// <summary>
        /// 操作状态图标
        /// </summary>
        [JsonProperty(PropertyName = "operationIcon")]
        public OperationState? OperationIcon { get; set; }

        /// <summary>
        /// 操作指引是否可见
        /// </summary>
        [JsonProperty(PropertyName = "operationGuidanceVisibility")]
        public bool OperationGuidanceVisibility { get; set; }

        /// <summary>
        /// 操作指引文本
        /// </summary>
        [JsonProperty(PropertyName = "operationGuidance")]
        public string OperationGuidance { get; set; }
        /// <summary>
        /// 是否失效
        /// </summary>
        [JsonProperty(PropertyName = "loseEfficacy")]
        public bool? LoseEfficacy { get; set; }
            /// <summary>
        /// PDF预览是否可用
        /// </summary>
        [JsonProperty(PropertyName = "isPDFViewEnable")]
        public bool IsPDFViewEnable { get; set; }

        /// <summary>
        /// 结果测试界面 结果模板的筛选项目
        /// </summary>
        [JsonProperty(PropertyName = "resultTemplates")]
        public string ResultTemplates { get; set; }

        /// <summary>
        /// 结果测试界面 结果模板的筛选项目的选择index
        /// </summary>
        [JsonProperty(PropertyName = "resultTemplatesIndex")]
        public int ResultTemplatesIndex { get; set; }
        /// <summary>
        /// 当前所使用的模板选择的下标
        /// </summary>
        [JsonProperty(PropertyName = "usingTemplatesIndex")]
        public int? UsingTemplatesIndex { get; set; }
        /// <summary>
        /// 矫正测试结果是通过或者不通过
        /// </summary>
        [JsonProperty(PropertyName = "correctionResult")]
        public bool? CorrectionResult { get; set; }

    }
}
