using Nova.Message.Common;
using System;

namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// 一个事件，它完成读取 DVI 冗余状态的发送者的过程
    /// </summary>
    /// <param name="sender">事件发送方</param>
    /// <param name="e">与事件关联的事件数据</param>
    public delegate void CompleteReadOneSenderRedundantStateEventHandler(Object sender, CompletePackageRequestEventArgs e);
}
