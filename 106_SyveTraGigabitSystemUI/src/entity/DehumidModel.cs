namespace SyveTra.GigabitSystem.UI.src.entity
{
    /// <summary>
    /// 除湿策略编号 (written for the build: the tree does not hold this enum): the five strategies,
    /// numbered 1-5 as byte 1 of the control register and the strategy reads give them.
    /// </summary>
    public enum DehumidModel
    {
        ModelOne = 1,
        ModelTwo = 2,
        ModelThree = 3,
        ModelFour = 4,
        ModelFive = 5,
    }
}
