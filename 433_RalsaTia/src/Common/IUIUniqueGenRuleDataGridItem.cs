using System;

namespace RalsaTia.Common
{
    /// <summary>
    /// DataGrid为从标签UI元素的引用
    /// </summary>
    public interface IUIUniqueGenRuleDataGridItem
    {
        /// <summary>
        /// DataGrid行的数量 
        /// </summary>
        Func<Object, int> RowsCountFunc { get; }
        /// <summary>
        /// DataGrid列的数量
        /// </summary>
        Func<Object, int> ColumnsCountFunc { get; }
        /// <summary>
        /// 添加行方法
        /// </summary>
        ParamsDelegate AddRowAction { get; }
        /// <summary>
        /// 添加列方法
        /// </summary>
        ParamsDelegate AddColumnAction { get; }
        /// <summary>
        /// DataGrid的值设置方法
        /// </summary>
        Func<Object, int, int, Object> GetCellValueAction { get; }
        /// <summary>
        /// DataGrid的值获取方法
        /// </summary>
        Action<Object, int, int, Object> SetCellValueAction { get; }
        /// <summary>
        /// 获取列标题方法
        /// </summary>
        ParamsFunc GetColumnHeaderFunc { get; }
        /// <summary>
        /// 设置列标题方法
        /// </summary>
        ParamsDelegate SetColumnHeaderAction { get; }
        /// <summary>
        /// 清空列方法
        /// </summary>
        ParamsDelegate ColumnsClearAction { get; }
        /// <summary>
        /// 清空行方法
        /// </summary>
        ParamsDelegate RowsClearAction { get; }
        /// <summary>
        /// 设置列只读
        /// </summary>
        ParamsDelegate ReadonlyColumnAction { get; }
        /// <summary>
        /// 设置DataGrid某列的大小
        /// </summary>
        ParamsDelegate ColumnWidthAction { get; }
        /// <summary>
        /// 设置DataGrid某列的布局大小
        /// </summary>
        ParamsDelegate AutoColumnWidthAction { get; }
        /// <summary>
        /// DataGrid的数据改变事件绑定处理
        /// </summary>
        Action<object, DataGridDataChangedEventHandler> AddDataChangedEventHandlerMethod { get; }
    }
}
