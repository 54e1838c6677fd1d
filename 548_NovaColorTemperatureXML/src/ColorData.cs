namespace Nova.ColorTemperatureXML
{
    /// <summary>
    /// 屏体红、绿、蓝基色的色坐标与亮度（公共数据目录下 ColorData.txt）。
    /// </summary>
    public class ColorData
    {
        public double RedCx;
        public double RedCy;
        public double RedY;
        public double GreenCx;
        public double GreenCy;
        public double GreenY;
        public double BlueCx;
        public double BlueCy;
        public double BlueY;
    }
}
