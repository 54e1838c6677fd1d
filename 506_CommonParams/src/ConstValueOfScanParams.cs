namespace Common.Params
{
    /// <summary>
    /// Defaults of the scan-board parameters.
    /// </summary>
    public class ConstValueOfScanParams
    {
        /// <summary>
        /// 默认Gamma值, the gamma every new R/G/B gamma curve starts from.
        /// </summary>
        public const float GammaValue = 2.8f;
    }
}
