/*
 * Subpixel display modes: RealPixel is 0, and the others are 3 and 4.
 */
namespace SyveTra.GigabitSystem.UI
{
    public enum SubpixelDisplayType
    {
        RealPixel = 0,//物理
        SubpixelThree = 3,
        SubpixelFour = 4,
    }
}
