namespace Nova.DMLayer.Common.DisplayMarkData
{
    /// <summary>
    /// 标记任务类型
    /// </summary>
    public enum PlanType
    {
        /// <summary>
        /// 无
        /// </summary>
        Simple,
        /// <summary>
        /// 可校正性评估
        /// </summary>
        Convention,

        /// <summary>
        /// 电流增益影响评估
        /// </summary>
        Speciality
    }
}
