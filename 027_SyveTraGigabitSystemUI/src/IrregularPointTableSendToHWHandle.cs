using System;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 异形地图数组发送屏体对象代理
    /// </summary>
    /// <param name="sender">使用对象</param>
    /// <param name="sendresultCallBack">发送结果回调</param>
    public delegate void IrregularPointTableSendToHWHandle(object sender, Action<bool> sendresultCallBack);
}
