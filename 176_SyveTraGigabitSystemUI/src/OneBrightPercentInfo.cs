/*
 * Holds one device's red, green and blue gain and brightness adjustment factors as plain public
 * floats.
 */
namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Every field starts at zero until a caller assigns it.
    /// </summary>
    public class OneBrightPercentInfo
    {
        //以下3个参数是记录每颗器件的增益调节系数
        public float RedGainPercent;
        public float GreenGainPercent;
        public float BlueGainPercent;

        //以下3个参数是记录每颗器件的亮度调节系数
        public float RedBrightPercent;
        public float GreenBrightPercent;
        public float BlueBrightPercent;
    }

}
