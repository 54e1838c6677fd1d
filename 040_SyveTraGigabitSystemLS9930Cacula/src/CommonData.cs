/*
 * Declares a nested enum whose three members are red, green and blue.
 */
namespace SyveTra.GigabitSystem.LS9930Caculater
{
    public class CommonData
    {
        public enum RGBJump
        {
            /// <summary>
            /// With no explicit values, red is 0, green 1, blue 2.
            /// </summary>
            red,
            green,
            blue
        }

    }
}
