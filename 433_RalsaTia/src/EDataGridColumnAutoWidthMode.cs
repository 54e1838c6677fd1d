/*
 * Column auto-size modes taken by SetDataGridAutoColumnWidthDelegate.
 */
using RalsaTia.Common;

namespace RalsaTia
{
    /// <summary>
    /// DataGrid的列自动调整宽度模式
    /// </summary>
    public enum  EDataGridColumnAutoWidthMode
    {
        /// <summary>
        /// The numbers equal those of WinForms DataGridViewAutoSizeColumnMode, including NotSet =
        /// 0, so a plain integer cast converts between the two.
        /// </summary>
        NotSet = 0,
        None = 1,//与AutoSizeColumnsMode.None对应，无任何效果
        AllCells = 6,//与AutoSizeColumnsMode.AllCells对应，单元格内容和列标题的宽度将调整列宽
        AllCellsExceptHeader = 4,//与AutoSizeColumnsMode.AllCellsExceptHeader对应，单元格中内容的宽度将调整列宽而不考虑列标题的宽度
        DisplayedCells = 10,//与AutoSizeColumnsMode.DisplayedCells对应，单元格中当前显示的内容和列标题的宽度调整列宽
        DisplayedCellsExceptHeader = 8,//与AutoSizeColumnsMode.DisplayedCellsExceptHeader对应，单元格中当前显示的内容的宽度将调整列宽而不考虑列标题的宽度
        ColumnHeader = 2,//与AutoSizeColumnsMode.ColumnHeader对应，列的宽度该列的标题文本的宽度
        Fill = 16,//与AutoSizeColumnsMode.Fill对应，列宽调整为填充控件的可显示列区域
    }
}
