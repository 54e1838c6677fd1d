namespace Nova.DMLayer.Common.DisplayMarkData
{
    /// <summary>
    /// 显控镜评估模板
    /// </summary>
    public enum EvaluationTemplate
    {
        /// <summary>
        /// 通用模板
        /// </summary>
        [EnumDescription("通用模板")]
        CommonTemplate = 0,
        /// <summary>
        /// 基础模板
        /// </summary>
        [EnumDescription("基础模板")]
        FoundationTemplate = 1,
        /// <summary>
        /// 室内显示模板
        /// </summary>
        [EnumDescription("室内显示模板")]
        IndoorDisplayTemplate,
        /// <summary>
        /// 虚拟拍摄模板
        /// </summary>
        [EnumDescription("虚拟拍摄模板")]
        VirtualCinematography,
        /// <summary>
        /// 影院屏模板
        /// </summary>
        [EnumDescription("影院屏模板")]
        CinemaScreenTemplate,
        /// <summary>
        /// IC效果与画质引擎准入评估模板
        /// </summary>
        [EnumDescription("IC效果与画质引擎准入评估模板")]
        ICEffectTemplate = 7,
        /// <summary>
        /// 可校正性评估模板
        /// </summary>
        [EnumDescription("可校正性评估模板")]
        CorrectabilityAssessmentTemplate = 999,
        /// <summary>
        /// 电流增益影响评估模板
        /// </summary>
        [EnumDescription("电流增益影响评估模板")]
        CurrentAssessmentTemplate = 8
    }
}
