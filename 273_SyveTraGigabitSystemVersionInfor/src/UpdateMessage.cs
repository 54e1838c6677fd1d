using System;

namespace SyveTra.GigabitSystem.VersionInformation
{
    /// <summary>
    /// 更新消息：the base of the messages that UpdateCallBack hands on (ChangeControllerMessage)
    /// </summary>
    public class UpdateMessage : EventArgs
    {
    }
}
