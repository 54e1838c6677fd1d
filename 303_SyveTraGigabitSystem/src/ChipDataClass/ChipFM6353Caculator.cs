namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// FM6353芯片参数计算类。
    /// PLACEHOLDER: the tree gives no GCLK table for this chip; it counts as its FM6356 sibling (017,
    /// which ChipType calls the FM6353 with other transfer clocks): 1024 valid GCLKs per scan divided
    /// by the sub-field count, plus 10 dummy GCLKs, and the grey depth that fits the GCLKs per refresh.
    /// </summary>
    public class ChipFM6353Caculator : ChipFM6356Caculator
    {
    }
}
