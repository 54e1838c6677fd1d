namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// FM6356芯片参数计算类。
    /// PLACEHOLDER: the tree gives no GCLK table for this chip; it counts as its FM6363 sibling (099):
    /// 1024 valid GCLKs per scan (the chip's 1024 gray levels) divided by the sub-field count, plus 10
    /// dummy GCLKs, and the grey depth that fits the GCLKs per refresh.
    /// </summary>
    public class ChipFM6356Caculator : ChipFM6363Caculator
    {
    }
}
