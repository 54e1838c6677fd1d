namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 芯片驱动功能类型 (written for the build: the tree does not hold it; only the members its
    /// callers, the ICN2260mini chip part (261), give ScanBoardProperty.DriverFucntion): the normal
    /// drive is 7, the value the chip's info and its ICN2260 sibling (199) give; the ghost-eliminating
    /// drive is 0x23, DriverFunctionMode.EnableInterDeghostWithSwOffLineShock.
    /// </summary>
    public enum emChipDriverFuncType
    {
        NormalDriver = 7,
        GhostDriver = 0x23,
    }
}
