using System;

namespace ScanBDReadEngine
{
    /// <summary>
    /// 接收卡监控读取: reads every configured card and reports each item, each card and the end
    /// of the pass.
    /// </summary>
    interface IScanBDMonitorItemsAccesser
    {
        void StartRead();

        void StopRead();

        event EventHandler<ScanBDItemComplateEventArgs> OnReadOneScanBDItemComplate;
        event EventHandler<ReadOneScanBDEventArgs> OnReadOneScanBDComplate;
        event EventHandler OnReadALLScanBDComplate;
    }
}
