using System;

namespace Nova.Monitoring.UI.MonitorFromDisplay
{
    /// <summary>
    /// 接收者变更事件参数 (written for the build: the tree holds a class of this name only in 230's
    /// SyveTra.GigabitSystem.UI, which this part cannot reach; nothing in the tree raises
    /// ReceiverChangedEventHandler, so it carries no data of its own).
    /// </summary>
    public class ReceiverChangedEventArgs : EventArgs
    {
    }
}
