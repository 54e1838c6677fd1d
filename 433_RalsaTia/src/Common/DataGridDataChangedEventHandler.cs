using System;

namespace RalsaTia.Common
{
    /// <summary>
    /// DataGrid数据改变事件的委托
    /// </summary>
    /// <param name="sender">DataGrid实例</param>
    /// <param name="eventArgs">DataGrid数据改变事件参数</param>
    public delegate void DataGridDataChangedEventHandler(Object sender, DataGridDataChangedEventArgs eventArgs);
}
