
/*
 * Holds a nested enum numbering red, green and blue from 0 to 2.
 */
namespace SyveTra.GigabitSystem.LS9926Caculater
{
    public class CommonData
    {
        public CommonData()
        {
        }


        public enum RGBJump
        {
            red = 0,
            green = 1,
            blue = 2
        }
    }
}
