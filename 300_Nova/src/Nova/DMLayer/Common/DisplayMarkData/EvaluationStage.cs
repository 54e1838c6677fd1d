namespace Nova.DMLayer.Common.DisplayMarkData
{
    /// <summary>
    /// 显控镜评估阶段
    /// </summary>
    public enum EvaluationStage
    {
        /// <summary>
        /// 基本显示
        /// </summary>
        BasicDisplay = 0,

        /// <summary>
        /// 矫正准入
        /// </summary>
        CorrectionAdmission = 1,

        /// <summary>
        /// 效果验收
        /// </summary>
        EffectAcceptance,

        /// <summary>
        /// 当前的评估阶段
        /// </summary>
        CurrentEvaluation,

        /// <summary>
        /// 低灰校正
        /// </summary>
        LowGrayCorrect,

        /// <summary>
        /// 样机屏体矫正
        /// </summary>
        SampleCabinetCorrects,
    }
}
