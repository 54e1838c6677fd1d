using Nova.SampleFrameWork.UI.Wpf.Attributes;
using Nova.SampleFrameWork.UI.Wpf.Controls;

namespace Nova.SampleFrameWork.UI.Wpf
{
    /// <summary>
    /// 可由特性生成列头样式的数据网格列。
    /// </summary>
    internal interface INovaDataGridColumn
    {
        /// <summary>
        /// 设置列头类型特性。
        /// </summary>
        bool SetColumnHeaderAttribute(NovaDataGridColumnHeaderTypeAttribute columnHeaderTypeAtt);

        /// <summary>
        /// 为指定的父DataGrid生成列头样式。
        /// </summary>
        bool GenColumnHeaderStyle(NovaDataGridControl parent);
    }
}
