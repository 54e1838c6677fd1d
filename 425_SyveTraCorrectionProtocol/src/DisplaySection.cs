namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// 区块显示参数：起止模组(或像素)行列、是否带校正、亮度、颜色、图案
    /// </summary>
    public struct DisplaySection
    {
        public long BegModCol;
        public long BegModRow;
        public long EndModCol;
        public long EndModRow;

        /// <summary>
        /// 1 为带校正显示
        /// </summary>
        public long Correction;
        public long Intensity;
        public long color;
        public long Pattern;

        /// <summary>
        /// 只显示该区块
        /// </summary>
        public bool ShowAlong;
    }
}
