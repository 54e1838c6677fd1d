using System;

namespace ServerProxy
{
    /// <summary>
    /// 下位机回应事件参数
    /// </summary>
    public class DeviceComplateEventArgs : EventArgs
    {
    }
}
