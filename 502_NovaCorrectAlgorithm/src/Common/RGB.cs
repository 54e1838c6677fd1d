namespace Nova.Correct.Algorithm.Common
{
    /// <summary>
    /// 红绿蓝分量 (written for the build): one primary's drive of the red, green and blue LEDs, in
    /// coefficient units; also a difference between two such drives.
    /// </summary>
    public struct RGB
    {
        public int R;
        public int G;
        public int B;
    }
}
