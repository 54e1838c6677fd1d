namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 单双沿驱动模式 (written for the build: the tree does not hold it; its users, the ICND1068
    /// smart-setting page (306), index their two names by it and store it as the board's
    /// DrivedDclkMode, whose 1 the capability counts as twice the time): 0 single, 1 double
    /// (the split is a placeholder).
    /// </summary>
    public enum SingleOrDoubleMode : byte
    {
        SingleDrive = 0,
        DoubleDrive = 1,
    }
}
