namespace Nova.SILayer.InternalCommon
{
    /// <summary>
    /// The special-packet level a request carries in its Reserved2 byte, so the sender gives it
    /// that packet's handling (e.g. the longer wait of a brightness recalculation).
    /// </summary>
    public enum RequestLevel : byte
    {
        /// <summary>
        /// 重新计算参数 (亮度计算)
        /// </summary>
        RecalculateParams = SpecialPackIDConstant.RECACULATE_PARAMS_ID,
    }
}
