namespace Nova.Correct.Algorithm.SubPixelLocation
{
    /// <summary>
    /// 子像素位置 found by sub-pixel location (LumInfo.SubPixelPositon, ZoneCorrectInfo's
    /// Red/Green/BlueSubPixelPositon). The correction application only holds and passes them on.
    /// </summary>
    public class SubPixelPosition
    {
        /// <summary>
        /// 一个子像素的位置
        /// </summary>
        public struct Position
        {
        }
    }
}
