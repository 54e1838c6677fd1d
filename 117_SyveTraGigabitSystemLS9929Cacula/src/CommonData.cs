/*
 * Declares a class with an empty constructor and a nested enum numbering the red, green and blue
 * channels 0 to 2.
 */
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.LS9929Caculater
{
    public class CommonData
    {
        public CommonData()
        {
            //构造函数
        }

        public enum RGBJump
        {
            red = 0,    //红灯通道
            green = 1,  //绿灯通道
            blue = 2,   //蓝灯通道
        }
    }
}
