namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// How a chip's refresh count is taken, over the same high-gray refresh mode field as
    /// SyveTra.GigabitSystem.UI.NewChip.Global.HighGrayIndependentRefreshEnum (the DP3153
    /// calculator compares that field with these): the display refresh (sync, 0) or the
    /// asynchronous refresh that the user sets (3).
    /// </summary>
    public enum RefreshCountType
    {
        eDisplayRefresh = 0,
        eAsynchronousRefresh = 3,
    }
}
