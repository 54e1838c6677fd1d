namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// Members start at 1, so default(CoefType) matches no named value.
    /// </summary>
    public enum CoefType
    {
        /// <summary>
        /// 标准系数
        /// </summary>
        common = 1,

        /// <summary>
        /// 低灰度系数
        /// </summary>
        lowlum = 2,
    }
}
