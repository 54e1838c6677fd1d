using SyveTra.CorrectionProtocol;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 结果数据
    /// </summary>
    public class ResultData
    {
        /// <summary>
        /// 包结果
        /// </summary>
        public ReplyPackageResult ReplyPackageResult;

        /// <summary>
        /// 结果消息
        /// </summary>
        public string ResultMsg;

        /// <summary>
        /// 解析到的单块箱体校正系数以及坏点信息
        /// </summary>
        public Dictionary<byte, List<BaseCoef>> _allAdjustCoefsDic { get; set; }

        /// <summary>
        /// 多层亮度校正系数
        /// </summary>
        public Dictionary<string, Dictionary<byte, List<BaseCoef>>> _allMultiLayerCorrectionCoefDic { get; set; }
    }
}
