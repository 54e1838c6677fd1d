using System;

namespace SyveTra.UI
{
    /// <summary>
    /// 调试显示窗口的事件 (mouse move, size and visibility changes of DebugDispForm).
    /// </summary>
    public delegate void DebugFrmEventHandler(object sender, EventArgs e);
}
