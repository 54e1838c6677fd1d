namespace Nova.Correct.LEDMatch
{
    /// <summary>
    /// 切割区域：one rectangle that LED matching cuts out of a captured image (ImageDataInfo.CutRect,
    /// LocationPointResult.RectExtend). The correction application only holds and passes these on.
    /// </summary>
    public struct Rect
    {
    }
}
