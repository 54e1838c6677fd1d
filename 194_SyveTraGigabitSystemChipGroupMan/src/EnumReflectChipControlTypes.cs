/*
 * Three reflected chip-control kinds, implicitly numbered 0 to 2.
 */
namespace SyveTra.GigabitSystem.ChipGroupManager
{
    public enum EnumReflectChipControlTypes
    {
        Capability,
        ExtendProperties,
        AutoSetting,
    }
}
