namespace Nova.Database
{
    /// <summary>
    /// 缺陷灯点的位置（像素列、像素行）和颜色。
    /// 值类型，新建的数组元素可直接逐项赋值。
    /// </summary>
    public struct DeadPixPos
    {
        /// <summary>
        /// 像素列
        /// </summary>
        public long PixCol;
        /// <summary>
        /// 像素行
        /// </summary>
        public long PixRow;
        /// <summary>
        /// 缺陷灯的颜色
        /// </summary>
        public LedColorType Color;
    }
}
