namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Maps clock counts to gray depth and sub-field counts to clocks per scan for this chip, as its
    /// NT27003 sibling (369) does.
    /// </summary>
    public class ChipNT27002SCaculator : ChipNT27003Caculator
    {
    }
}
