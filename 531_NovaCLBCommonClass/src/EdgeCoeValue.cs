namespace NovaCLB.CommonClass
{
    /// <summary>
    /// 一种颜色的边缘修正系数：上、下、左、右四边各一个系数。
    /// 值类型，同一变量可依次装入各颜色的值再分别加入集合。
    /// </summary>
    public struct EdgeCoeValue
    {
        /// <summary>
        /// 上边系数
        /// </summary>
        public double CoeTop1 { get; set; }
        /// <summary>
        /// 下边系数
        /// </summary>
        public double CoeBottom1 { get; set; }
        /// <summary>
        /// 左边系数
        /// </summary>
        public double CoeLeft1 { get; set; }
        /// <summary>
        /// 右边系数
        /// </summary>
        public double CoeRight1 { get; set; }
    }
}
