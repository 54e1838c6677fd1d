namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 驱动芯片寄存器类型 (written for the build: the tree does not hold it; only the member its
    /// callers, the ICN2260mini chip part (261), use to build their chip type): the ICN2260mini's
    /// code, 313, as its chip info gives it.
    /// </summary>
    public enum emDriveChipRegType
    {
        ICN2260mini = 313,
    }
}
