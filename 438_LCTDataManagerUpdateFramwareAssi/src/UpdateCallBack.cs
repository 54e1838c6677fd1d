using System;

namespace LCT.DataManager.UpdateFramwareAssist
{
    /// <summary>
    /// 信息通知委托
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="he"></param>
    public delegate void UpdateCallBack(object sender, UpdateMessage he);

    /// <summary>
    /// 更改需要载入程序的发送卡id的消息
    /// </summary>
    public class UpdateMessage : EventArgs
    {

    }
}
