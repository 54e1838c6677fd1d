namespace SyveTra.GigabitSubCard.FirstGenerateSubCard
{
    /// <summary>
    /// 一路电源信息 (written for the build): the monitor keeps lists of these per monitoring card
    /// and power supply; no code in the tree reads a member of one.
    /// </summary>
    public class OnePowerInfo
    {
    }
}
