using System.Windows.Controls;
using Nova.SampleFrameWork.UI.Wpf.Controls;

namespace Nova.SampleFrameWork.UI.Wpf.Components
{
    /// <summary>
    /// Styles the header of a column that NovaDataGridControl generates. Name a class deriving
    /// from it, with a public parameterless constructor, in NovaDataGridColumnHeaderTypeAttribute.
    /// </summary>
    public abstract class ColumnHeaderStyleConstrustor
    {
        /// <summary>
        /// Called once the column is in dataGrid, to set its header style.
        /// </summary>
        public abstract void ApplyColumnStyle(DataGridColumn column, NovaDataGridControl dataGrid);
    }
}
