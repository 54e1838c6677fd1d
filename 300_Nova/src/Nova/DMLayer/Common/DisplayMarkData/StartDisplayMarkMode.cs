namespace Nova.DMLayer.Common.DisplayMarkData
{
    /// <summary>
    /// 开始显控评估的模式
    /// </summary>
    public enum StartDisplayMarkMode
    {
        /// <summary>
        /// 开始评估
        /// </summary>
        StartAssessment = 0,
        /// <summary>
        /// 查看基础结果
        /// </summary>
        ViewBasicResult = 1,
        /// <summary>
        /// 查看矫正结果
        /// </summary>
        ViewCorrectResult = 2,
        /// <summary>
        /// 查看效果结果
        /// </summary>
        ViewEffectResult = 3,
        /// <summary>
        /// 查看结论结果
        /// </summary>
        ViewCurrentResult = 4
    }
}
