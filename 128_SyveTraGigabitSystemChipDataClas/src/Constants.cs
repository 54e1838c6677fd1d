/*
 * Static shared defaults: data lengths of 2048 and 512, and a CommonData folder under the
 * application startup path.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class Constants
    {
        #region 常量和默认门限值
        public static int DataLength = 2 * 1024;
        //默认=512
        public static int GamaDataLength = 2 * 256;

        public static string PMDataFolder = System.Windows.Forms.Application.StartupPath + "\\CommonData\\";
        #endregion
    }
}
