namespace SyveTra.UI
{
    /// <summary>
    /// 渐变灰阶数. The value is the power of two of the grey step: Scale256 steps by 1, Scale128 by 2,
    /// Scale64 by 4 and Scale32 by 8 (DebugDispForm.GetMoveWidth). Unknown and ScaleCount lie just
    /// outside the scales, where stepping up or down wraps round.
    /// </summary>
    public enum ColorGradualType
    {
        Unknown = -1,
        Scale256 = 0,
        Scale128 = 1,
        Scale64 = 2,
        Scale32 = 3,
        ScaleCount = 4
    }
}
