using Nova.DMLayer.Common.DisplayMarkData;
using Nova.SampleFrameWork.Utilities;
using Newtonsoft.Json;
using System;

namespace Nova.DMLayer.Object.ScanBoard
{
    /// <summary>
    /// 基本矫正属性设置
    /// </summary>
    public class BasicCorrectProperSet
    {

        /// <summary>
        /// 表示矫正模式是自动还是手动的“自动”和“手动”字符
        /// </summary>
        [JsonProperty(PropertyName = "correctType")]
        public string CorrectType { get; set; }

        /// <summary>
        /// 表示矫正后生成的结果（该参数来自于第二个网页，结果）
        /// </summary>
        [JsonProperty(PropertyName = "correctResult")]
        public string CorrectResult { get; set; }

        /// <summary>
        /// 表示矫正后生成的结果的日期时间（精确到分钟）（该参数来自于第二个网页，结果）
        /// </summary>
        [JsonProperty(PropertyName = "correctTime")]
        public string CorrectTime { get; set; }
        /// <summary>
        /// 表示矫正的温度
        /// </summary>
        [JsonProperty(PropertyName = "CorrectTemperature")]
        public float CorrectTemperature { get; set; }
        /// <summary>
        /// 矫正测试结果是否可见
        /// </summary>
        [JsonProperty(PropertyName = "ResultVisbility")]
        public bool? ResultVisbility { get; set; }
        /// <summary>
        /// 矫正操作是否可见
        /// </summary>
        [JsonProperty(PropertyName = "correctOperationVisibility")]
        public bool? CorrectOperationVisibility { get; set; }


        /// <summary>
        /// 矫正操作的操作状态图标
        /// </summary>
        [JsonProperty(PropertyName = "correctOperationIcon")]
        public OperationState? CorrectOperationIcon { get; set; }

        /// <summary>
        /// 矫正指引文本
        /// </summary>
        [JsonProperty(PropertyName = "correctGuidance")]
        public string CorrectGuidance { get; set; }


        /// <summary>
        /// 矫正是否失效
        /// </summary>
        [JsonProperty(PropertyName = "correctLoseEfficacy")]
        public bool? CorrectLoseEfficacy { get; set; }

        /// <summary>
        /// 当前选择灰阶
        /// </summary>
        [JsonProperty(PropertyName = "grayScale")]
        public int[] GrayScale { get; set; }

        /// <summary>
        /// 是否显示的样本温度
        /// </summary>
        [JsonProperty(PropertyName = "isSampleTemperatureVisbility")]
        public bool? IsSampleTemperatureVisbility { get; set; }

        /// <summary>
        /// 矫正测试的结果状态
        /// </summary>
        [JsonProperty(PropertyName = "correctResultType")]
        public string CorrectResultType { get; set; }

        /// <summary>
        /// 矫正模式是自动还是手动的“自动”和“手动”字符的选择index
        /// </summary>
        [JsonProperty(PropertyName = "correctTypeIndex")]
        public int CorrectTypeIndex { get; set; }

        /// <summary>
        /// 矫正测试的结果状态的下拉索引
        /// </summary>
        [JsonProperty(PropertyName = "correctResultTypeIndex")]
        public int CorrectResultIndex { get; set; }

    }
}
