using System;

namespace RalsaTia.Common
{
    /// <summary>
    /// 数据表格单元格值改变的参数
    /// </summary>
    public class DataGridDataChangedEventArgs : EventArgs
    {
        public DataGridDataChangedEventArgs(int column, int row, object value)
        {
            Column = column;
            Row = row;
            Value = value;
        }

        public int Column { get; }

        public int Row { get; }

        public object Value { get; }
    }
}
