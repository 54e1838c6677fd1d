/*
 * Declares CommonData, which only nests a three-channel colour enum.
 */
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.LS9918Caculater
{
    public class CommonData
    {
        #region 枚举变量定义

        /// <summary> 

        /// RGB参数调节方式

        /// </summary>
        public enum RGBJump
        {
            /// <summary>
            /// Values follow declaration order: red 0, green 1, blue 2.
            /// </summary>
            red,
            green,
            blue,
            
        }

        #endregion
    }
}
