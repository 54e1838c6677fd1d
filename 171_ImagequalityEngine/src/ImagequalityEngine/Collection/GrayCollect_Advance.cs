namespace ImageQualityEngine.Collection
{
    /// <summary>
    /// The gray item DispatchHelper picks for multi-mode high-bit gamma (TBS) cards. Adds no
    /// members of its own, so it collects exactly like GrayCollect.
    /// </summary>
    public class GrayCollect_Advance : GrayCollect
    {
    }
}
