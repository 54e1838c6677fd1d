using System;
using System.Collections.Generic;

namespace ServerProxy
{
    /// <summary>
    /// 设备上线/下线事件参数：上线或下线的发送卡。
    /// </summary>
    public class DeviceConnectEventArgs : EventArgs
    {
        public List<SenderConnectInfo> ConnectSenders { get; set; }
    }
}
