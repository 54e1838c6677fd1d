using System;

namespace LCT.DataManager.UpdateFramwareAssist
{
    // 信息通知委托 UpdateCallBack(object sender, UpdateMessage he): declared once, in DelegateDefineList.cs.

    /// <summary>
    /// 更改需要载入程序的发送卡id的消息
    /// </summary>
    public class UpdateMessage : EventArgs
    {

    }
}
