/*
 * Names six register configuration groups, coded 0 to 5 in order.
 */
namespace SyveTra.GigabitSystem.Common
{
    public enum RegistorCfgGroupType
    {
        Group1 = 0,
        Group2,
        Group3,
        Group4,
        Group5,
        Group6
    }
}
