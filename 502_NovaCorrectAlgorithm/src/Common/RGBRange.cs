namespace Nova.Correct.Algorithm.Common
{
    /// <summary>
    /// 调节范围 (written for the build): the limits of the RGB bars of each primary and of white, in coefficient units.
    /// </summary>
    public struct RGBRange
    {
        public int RedRMin;
        public int RedRMax;
        public int RedGMin;
        public int RedGMax;
        public int RedBMin;
        public int RedBMax;
        public int GreenRMin;
        public int GreenRMax;
        public int GreenGMin;
        public int GreenGMax;
        public int GreenBMin;
        public int GreenBMax;
        public int BlueRMin;
        public int BlueRMax;
        public int BlueGMin;
        public int BlueGMax;
        public int BlueBMin;
        public int BlueBMax;
        public int WhiteRMin;
        public int WhiteRMax;
        public int WhiteGMin;
        public int WhiteGMax;
        public int WhiteBMin;
        public int WhiteBMax;
    }
}
