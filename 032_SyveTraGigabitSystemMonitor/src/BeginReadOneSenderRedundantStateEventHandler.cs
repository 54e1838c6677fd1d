using Nova.Message.Common;
using System;

namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// 一个事件，它开始一个流程读取 DVI 冗余状态的发件人
    /// </summary>
    /// <param name="sender">事件发送方</param>
    /// <param name="e">与事件关联的事件数据</param>
    public delegate void BeginReadOneSenderRedundantStateEventHandler(Object sender, BeginPackageRequestEventArgs e);
}
