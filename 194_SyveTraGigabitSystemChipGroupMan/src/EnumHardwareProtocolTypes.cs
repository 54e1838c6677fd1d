/*
 * Two hardware protocol choices, Third and Fourth, implicitly numbered 0 and 1.
 */
namespace SyveTra.GigabitSystem.ChipGroupManager
{
    public enum EnumHardwareProtocolTypes
    {
        Third,
        Fourth
    }
}
