namespace Nova.Correct.Algorithm.Common
{
    /// <summary>
    /// 调节范围 (written for the build): the limits of the HSI bars of each primary (hue in degrees relative to the primary, saturation per mille, intensity in coefficient units).
    /// </summary>
    public struct HSIRange
    {
        public int RedHMin;
        public int RedHMax;
        public int RedSMin;
        public int RedSMax;
        public int RedIMin;
        public int RedIMax;
        public int GreenHMin;
        public int GreenHMax;
        public int GreenSMin;
        public int GreenSMax;
        public int GreenIMin;
        public int GreenIMax;
        public int BlueHMin;
        public int BlueHMax;
        public int BlueSMin;
        public int BlueSMax;
        public int BlueIMin;
        public int BlueIMax;
    }
}
