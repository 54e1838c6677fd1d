namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 偶数行补偿时间（ScanBoardProperty.MBI515xDeltaT）.
    /// PLACEHOLDER: the tree gives no code; NegativeUnitTime is minus one unit time as a byte (0xFF).
    /// </summary>
    public enum TheDCEvenLineCompentation : byte
    {
        NegativeUnitTime = 0xFF,
    }
}
