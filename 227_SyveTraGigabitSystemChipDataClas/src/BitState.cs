namespace SyveTra.GigabitSystem.HardwareFiles
{
    /// <summary>
    /// 寄存器位的状态 (written for the build: the tree does not hold this enum; its only users are
    /// the DP3265 series register properties, which test and set one bit with it)
    /// </summary>
    public enum BitState
    {
        Low = 0,
        Hight = 1
    }
}
