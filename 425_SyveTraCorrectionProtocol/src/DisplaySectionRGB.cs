namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// 区块按RGB显示的参数：起止模组(或像素)行列、是否带校正、红绿蓝
    /// </summary>
    public struct DisplaySectionRGB
    {
        public long BegModCol;
        public long BegModRow;
        public long EndModCol;
        public long EndModRow;

        /// <summary>
        /// 1 为带校正显示
        /// </summary>
        public long Correction;
        public long Red;
        public long Green;
        public long Blue;
    }
}
