namespace Nova.DMLayer.Common.CorrectData
{
    /// <summary>
    /// 矫正准入结果类型
    /// </summary>
    public enum CorrectionAdmissionResult
    {
        /// <summary>
        /// 通过
        /// </summary>
        Pass = 0,

        /// <summary>
        /// 不通过
        /// </summary>
        NoPass
    }
}
