namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 一个亮度级的显示字符串：亮度值及其R/G/B增益与亮度分量 (written for the build: the tree does
    /// not hold this class; the members 176's colour-temperature pages and 030 use; in the lowest part of
    /// its namespace, so that ComputeCommon's string segments can hold it).
    /// </summary>
    public class OneBrightInfo
    {
        public byte BrightValue;
        public string RedGain;
        public string GreenGain;
        public string BlueGain;
        public string RedBright;
        public string GreenBright;
        public string BlueBright;
    }
}
