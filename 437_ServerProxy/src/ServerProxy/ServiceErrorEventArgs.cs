using System;

namespace ServerProxy
{
    /// <summary>
    /// 服务状态事件参数（服务未启动/启动成功）
    /// </summary>
    public class ServiceErrorEventArgs : EventArgs
    {
    }
}
