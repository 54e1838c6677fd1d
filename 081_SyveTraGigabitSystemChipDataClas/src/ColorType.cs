using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Communication;
using SyveTra.GigabitSystem.Security ;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Color channels; VRed is a fourth channel after the three primaries, value 3.
    /// </summary>
    public enum ColorType
    {
        Red = 0,
        Green = 1,
        Blue = 2,
        VRed = 3
    }
}
