using System;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 扫描板参数发送完成：串口名、写配置结果、调用方标记 (written for the build: the tree does not
    /// hold this class; only the members its callers use).
    /// </summary>
    public class ScannerPropertySendCompleteEventArgs : EventArgs
    {
        public string ComPort { get; set; }

        public WriteConfigRes ConfigResult { get; set; }

        public object Tag { get; set; }
    }
}
