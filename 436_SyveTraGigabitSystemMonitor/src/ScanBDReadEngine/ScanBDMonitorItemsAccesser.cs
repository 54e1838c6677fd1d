using Monitor.HWAccesser.Common;
using SyveTra.GigabitSystem.Monitor;
using System;
using System.Threading;

namespace ScanBDReadEngine
{
    /// <summary>
    /// Reads the configured cards one after another on a worker thread, through the chain of
    /// readers: a card whose chain fails is read through its redundant path, and the whole card is
    /// tried again up to FailReadCount more times. Each item read goes to the filter and out as
    /// OnReadOneScanBDItemComplate; each card ends with OnReadOneScanBDComplate and the pass with
    /// OnReadALLScanBDComplate. StopRead ends the pass after the card being read.
    /// </summary>
    class ScanBDMonitorItemsAccesser : IScanBDMonitorItemsAccesser
    {
        private readonly ScanBDMonitorItemConfiguration _config;
        private volatile bool _isStop;
        private Thread _readThread;

        public ScanBDMonitorItemsAccesser(ScanBDMonitorItemConfiguration config)
        {
            _config = config;
        }

        public void StartRead()
        {
            if (_readThread != null && _readThread.IsAlive)
            {
                return;
            }
            _isStop = false;
            _readThread = new Thread(ReadAll) { IsBackground = true };
            _readThread.Start();
        }

        public void StopRead()
        {
            _isStop = true;
        }

        private void ReadAll()
        {
            Func<ScanBDReadRegionAddress, bool> filter = null;
            if (_config.Filter != null)
            {
                filter = _config.Filter.IsReadMonitor;
            }
            MonitorItemReaderBase chain = MonitorReadChainsFactory.CrossChainOfRead(_config.Chains, ItemRead, filter);
            foreach (ScanBDReadAddressInfo address in _config.AddressList)
            {
                if (_isStop)
                {
                    return;
                }
                bool isRead = false;
                for (int i = 0; chain != null && !isRead && i <= _config.FailReadCount; i++)
                {
                    isRead = chain.ReadMonitor(address.SrcRegionInfo);
                    if (!isRead && address.IsHasRedundancy)
                    {
                        isRead = chain.ReadMonitor(address.ReduRegionInfo);
                    }
                }
                OnReadOneScanBDComplate?.Invoke(this, new ReadOneScanBDEventArgs { Address = address });
            }
            OnReadALLScanBDComplate?.Invoke(this, EventArgs.Empty);
        }

        private void ItemRead(ScanBDMonitorItemBase item)
        {
            _config.Filter?.UpDataMonitorReadInfo(new FilterMonitorReadResultInfo { ReadAddress = item.Address, ReadResult = item.Result });
            OnReadOneScanBDItemComplate?.Invoke(this, new ScanBDItemComplateEventArgs { MonitorItem = item });
        }

        public event EventHandler<ScanBDItemComplateEventArgs> OnReadOneScanBDItemComplate;
        public event EventHandler<ReadOneScanBDEventArgs> OnReadOneScanBDComplate;
        public event EventHandler OnReadALLScanBDComplate;
    }
}
