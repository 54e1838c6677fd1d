namespace SyveTra.GigabitSystem.UI.NewChip
{
    /// <summary>
    /// 灰度延伸显示界面
    /// </summary>
    public class LSExtendUI
    {
        /// <summary>
        /// 总灰度灯效最大值
        /// </summary>
        public int TotalMaxValue { get; set; }
        /// <summary>
        /// 总灰度灯效最小值
        /// </summary>
        public int TotalMinValue { get; set; }
        /// <summary>
        /// Lable中的显示字符串
        /// </summary>
        public string LableStr { get; set; }
        /// <summary>
        /// 是否显示
        /// </summary>
        public bool IsVisible { get; set; }
    }

}
