using System;

namespace RalsaTia.Common
{
    /// <summary>
    /// 数据表格控件的生成规则：行、列、列头、只读列、列宽、单元格读写和数据改变事件的方法。
    /// 表格方法的整数参数依次为列、行
    /// </summary>
    public sealed class UIUniqueGenRuleDataGridItem<T> : UIUniqueGenRuleItem<T>, IUIUniqueGenRuleDataGridItem
        where T : class
    {
        public Func<object, int> RowsCountFunc { get; private set; }

        public Func<object, int> ColumnsCountFunc { get; private set; }

        public ParamsDelegate AddRowAction { get; private set; }

        public ParamsDelegate AddColumnAction { get; private set; }

        public Func<object, int, int, object> GetCellValueAction { get; private set; }

        public Action<object, int, int, object> SetCellValueAction { get; private set; }

        public ParamsFunc GetColumnHeaderFunc { get; private set; }

        public ParamsDelegate SetColumnHeaderAction { get; private set; }

        public ParamsDelegate ColumnsClearAction { get; private set; }

        public ParamsDelegate RowsClearAction { get; private set; }

        public ParamsDelegate ReadonlyColumnAction { get; private set; }

        public ParamsDelegate ColumnWidthAction { get; private set; }

        public ParamsDelegate AutoColumnWidthAction { get; private set; }

        public Action<object, DataGridDataChangedEventHandler> AddDataChangedEventHandlerMethod { get; private set; }

        public UIUniqueGenRuleDataGridItem<T> SetRowMethods(ParamsDelegate<T> addRow, ParamsDelegate<T> clearRows, Func<T, int> rowsCount)
        {
            AddRowAction = Wrap(addRow);
            RowsClearAction = Wrap(clearRows);
            RowsCountFunc = rowsCount == null ? null : new Func<object, int>(src => src is T t ? rowsCount(t) : 0);
            return this;
        }

        public UIUniqueGenRuleDataGridItem<T> SetColumnsMethods(ParamsDelegate<T> addColumn, ParamsDelegate<T> clearColumns, Func<T, int> columnsCount)
        {
            AddColumnAction = Wrap(addColumn);
            ColumnsClearAction = Wrap(clearColumns);
            ColumnsCountFunc = columnsCount == null ? null : new Func<object, int>(src => src is T t ? columnsCount(t) : 0);
            return this;
        }

        /// <summary>
        /// 参数：(表格, 列, 列头)
        /// </summary>
        public UIUniqueGenRuleDataGridItem<T> SetColumnHeaderMethods(SetDataGridColumnHeaderDelegate<T> setter, GetDataGridColumnHeaderDelegate<T> getter)
        {
            SetColumnHeaderAction = setter == null ? null : new ParamsDelegate((src, ps) => { if (src is T t) setter(t, Convert.ToInt32(ps[0]), ps[1]); });
            GetColumnHeaderFunc = getter == null ? null : new ParamsFunc((src, ps) => src is T t ? getter(t, Convert.ToInt32(ps[0])) : null);
            return this;
        }

        /// <summary>
        /// 参数：(表格, 列, 是否只读)
        /// </summary>
        public UIUniqueGenRuleDataGridItem<T> SetReadonlyColumnMethod(SetDataGridColumnReadonlyDelegate<T> setter)
        {
            ReadonlyColumnAction = setter == null ? null : new ParamsDelegate((src, ps) => { if (src is T t) setter(t, Convert.ToInt32(ps[0]), Convert.ToBoolean(ps[1])); });
            return this;
        }

        /// <summary>
        /// 参数：(表格, 列, 宽度)
        /// </summary>
        public UIUniqueGenRuleDataGridItem<T> SetColumnWidthMethod(DataGridColumnWidthDelegate<T> setter)
        {
            ColumnWidthAction = setter == null ? null : new ParamsDelegate((src, ps) => { if (src is T t) setter(t, Convert.ToInt32(ps[0]), Convert.ToInt32(ps[1])); });
            return this;
        }

        /// <summary>
        /// 参数：(表格, 列, 自动列宽模式)
        /// </summary>
        public UIUniqueGenRuleDataGridItem<T> SetAutoColumnWidthMethod(SetDataGridAutoColumnWidthDelegate<T> setter)
        {
            AutoColumnWidthAction = setter == null ? null : new ParamsDelegate((src, ps) => { if (src is T t) setter(t, Convert.ToInt32(ps[0]), (EDataGridColumnAutoWidthMode)ps[1]); });
            return this;
        }

        public UIUniqueGenRuleDataGridItem<T> SetCellValueAccessor(SetDataGridValueDelegate<T> setter, GetDataGridValueDelegate<T> getter)
        {
            SetCellValueAction = setter == null ? null : new Action<object, int, int, object>((src, col, row, val) => { if (src is T t) setter(t, col, row, val); });
            GetCellValueAction = getter == null ? null : new Func<object, int, int, object>((src, col, row) => src is T t ? getter(t, col, row) : null);
            return this;
        }

        public UIUniqueGenRuleDataGridItem<T> SetDataChangedEventHandler(Action<T, DataGridDataChangedEventHandler> handlerApplyer)
        {
            AddDataChangedEventHandlerMethod = handlerApplyer == null ? null
                : new Action<object, DataGridDataChangedEventHandler>((src, h) => { if (src is T t) handlerApplyer(t, h); });
            return this;
        }

        private static ParamsDelegate Wrap(ParamsDelegate<T> action)
        {
            if (action == null) return null;
            return (src, ps) =>
            {
                if (src is T t) action(t, ps);
            };
        }
    }
}
