namespace Nova.Database
{
    /// <summary>
    /// 一个LED点（或一种颜色）的色坐标和亮度测量值：色坐标x、y和亮度。
    /// 值类型，新建的数组元素可直接逐项赋值。
    /// </summary>
    public struct CIE_XYZ
    {
        /// <summary>
        /// 色坐标x
        /// </summary>
        public double Cx;
        /// <summary>
        /// 色坐标y
        /// </summary>
        public double Cy;
        /// <summary>
        /// 亮度
        /// </summary>
        public double Lum;
    }
}
