namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    /// <summary>
    /// 该类包括需要动态显示的UI控件 的部分属性
    /// </summary>
    public class LSExtendUI
    {
        /// <summary>
        /// 数值区间最大值
        /// </summary>
        public int TotalMaxValue { get; set; }
        /// <summary>
        /// 数值区间最小值
        /// </summary>
        public int TotalMinValue { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string LableStr { get; set; }
        /// <summary>
        /// 是否该功能界面可见
        /// </summary>
        public bool IsVisible { get; set; }
    }
}
