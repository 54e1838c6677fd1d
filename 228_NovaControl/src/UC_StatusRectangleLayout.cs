namespace Nova.Control
{
    /// <summary>
    /// 状态网格布局：RectangularGridLayout 上每格一块接收卡或模组（Flash 模组信息、模组 ID 页面），
    /// 再加上页面设计器设置的两项：按颜色分级显示状态时用的分级表，以及是否显示全部状态类型。
    /// </summary>
    public class UC_StatusRectangleLayout : RectangularGridLayout
    {
        /// <summary>
        /// 状态颜色分级表（页面设计器置为 null：不分级）
        /// </summary>
        public object CorGradePartition { get; set; }

        /// <summary>
        /// 是否显示全部状态类型
        /// </summary>
        public bool IsDiplayAllType { get; set; }
    }
}
