namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 消行补偿时间（ScanBoardProperty.MBI515xDhT），in unit times: Three is 3 and ThirtyUnitTimes 30,
    /// the 30 other chips write there.
    /// </summary>
    public enum TheDCClearLineCompentation : byte
    {
        Three = 3,

        ThirtyUnitTimes = 30,
    }
}
