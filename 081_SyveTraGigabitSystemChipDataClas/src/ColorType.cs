/*
 * Gives Red, Green, Blue and VRed the fixed numbers 0 to 3.
 */
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    public enum ColorType
    {
        Red = 0,
        Green = 1,
        Blue = 2,
        VRed = 3
    }
}
