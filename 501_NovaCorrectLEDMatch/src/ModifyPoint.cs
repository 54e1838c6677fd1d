namespace Nova.Correct.LEDMatch
{
    /// <summary>
    /// 修正点：a point that LED matching corrected in a captured image (ImageDataInfo.ModifyPoint).
    /// The correction application only holds and passes these on.
    /// </summary>
    public struct ModifyPoint
    {
    }
}
