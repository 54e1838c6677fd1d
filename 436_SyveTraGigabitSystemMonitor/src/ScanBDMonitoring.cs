/*
 * Wraps a scan-board read engine behind one object driven by HWStatusMonitorConfiguration. The
 * constructor builds three parts: a data container seeded with the configured regions, an access
 * filter over the regions' COM ports and port links, and an item accesser whose reader chains come
 * from the configured read types. It then subscribes to the accesser's three completion events.
 * Each item result is stored in the container, each finished board raises
 * OnOneScanBdMonitorComplate with that board's collected info, and a finished pass raises
 * OnALLScanBDMonitorComplate with the whole list. ReadMonitor re-seeds the container before every
 * pass.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using ScanBDReadEngine;
using Monitor.HWAccesser.Common;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// Settings read by HWScanBDReadAccesser. ScanBDRegions feeds the data container, the filter's
    /// COM list and the accesser's address list, while FailReadCount, PortLinks and ScanBDReads
    /// pass straight into the filter and accesser setup.
    /// </summary>
    public class HWStatusMonitorConfiguration
    {
        public List<ScanBDReadAddressInfo> ScanBDRegions { set; get; }
        public int FailReadCount { set; get; }
        public Dictionary<string, Dictionary<byte, Dictionary<byte, byte>>> PortLinks { set; get; }
        public List<ScanBDReadTypes> ScanBDReads { set; get; }
        public SmartModelReadConfig SmartReadConfig { set; get; }
    }

    public class HWScanBDReadAccesser : IDisposable
    {
        private IScanBDMonitorItemsAccesser _readAccesser;
        private IScanBDMonitorAccessFilter _readFilter;
        private ScanBDMonitorDataContainer _dataContainer;
        private HWStatusMonitorConfiguration _config;
        public HWScanBDReadAccesser(HWStatusMonitorConfiguration config)
        {
            _config = config;
            _dataContainer = CreateDataContainer(config);
            // The filter must exist before the accesser is built, because CreateAccesser copies
            // the _readFilter field into the item configuration; swapping these two lines would
            // hand the accesser a null filter.
            _readFilter = CreateFilter(config);
            _readAccesser = CreateAccesser(config);
            _readAccesser.OnReadALLScanBDComplate += _readAccesser_OnReadALLScanBDComplate;
            _readAccesser.OnReadOneScanBDComplate += _readAccesser_OnReadOneScanBDComplate;
            _readAccesser.OnReadOneScanBDItemComplate += _readAccesser_OnReadOneScanBDItemComplate;
        }

        private void _readAccesser_OnReadOneScanBDItemComplate(object sender, ScanBDItemComplateEventArgs e)
        {
            // Every item result for any board lands in the container, and the two completion
            // handlers below read it back from there.
            _dataContainer.AddScanBDMonitorItem(e.MonitorItem);
        }

        private void _readAccesser_OnReadOneScanBDComplate(object sender, ReadOneScanBDEventArgs e)
        {
            // Collects what the container holds for this board's address, so the event carries
            // every item the reader chain produced for it.
            ScanBDMonitorInfo minfo = _dataContainer.GetScanBDMonitorInfo(e.Address);
            NotifyOneScanBDComplate(e.Address, minfo);
        }

        private void _readAccesser_OnReadALLScanBDComplate(object sender, EventArgs e)
        {
            List<ScanBDMonitorInfo> minfos = _dataContainer.GetScanBDMonitorInfos();
            NotifyAllScanBDComplate(minfos);
        }

        private void NotifyOneScanBDComplate(ScanBDReadAddressInfo address, ScanBDMonitorInfo minfo)
        {
            if (OnOneScanBdMonitorComplate != null)
            {
                OnOneScanBdMonitorComplate(this,
                    new OneScanBDComplateEventArgs() { Address = address, ScanBDMonitor = minfo });
            }
        }
        private void NotifyAllScanBDComplate(List<ScanBDMonitorInfo> minfos)
        {
            if (OnALLScanBDMonitorComplate != null)
            {
                OnALLScanBDMonitorComplate(this, new ALLScanBDComplateEventArgs() { ScanBDMonitors = minfos });
            }
        }
        private IScanBDMonitorAccessFilter CreateFilter(HWStatusMonitorConfiguration config)
        {
            ScanBDMonitorAccessFilter filter = new ScanBDMonitorAccessFilter();
            // One COM entry per configured region, taken from each region's source info, in region
            // order.
            var coms = config.ScanBDRegions.Select(a => a.SrcRegionInfo.COM);
            filter.InitFilter(new FilterInitInfo() { COMs = coms.ToList(), PortLinks = config.PortLinks });
            return filter;
        }
        private IScanBDMonitorItemsAccesser CreateAccesser(HWStatusMonitorConfiguration config)
        {
            ScanBDMonitorItemConfiguration monitorItemConfigure = new ScanBDMonitorItemConfiguration();

            monitorItemConfigure.AddressList = config.ScanBDRegions;
            monitorItemConfigure.FailReadCount =  config.FailReadCount;
            // Turns each requested read type into one or more reader objects.
            // SetMonitorSpecialConfig then wires readers that depend on each other, such as the
            // smart-module reader listening to the flash-topology reader.
            monitorItemConfigure.Chains =  MonitorReadChainsFactory.CreateMonitorReads(config.ScanBDReads);
            MonitorReadChainsCustomFactory.SetMonitorSpecialConfig(monitorItemConfigure.Chains);
            monitorItemConfigure.Filter =_readFilter;

            return new ScanBDMonitorItemsAccesser(monitorItemConfigure);
        }

        private ScanBDMonitorDataContainer CreateDataContainer(HWStatusMonitorConfiguration config)
        {
            ScanBDMonitorDataContainer container = new ScanBDMonitorDataContainer();
            container.Init(config.ScanBDRegions);
            return container;
        }
        public void SetPortLinks(Dictionary<string, Dictionary<byte, Dictionary<byte, byte>>> portLinks)
        {
            // Replaces the links inside the existing filter instance, which the accesser already
            // holds, without rebuilding the accesser.
            _readFilter.UpDateLinks(portLinks);
        }
        public void ReadMonitor()
        {
            // Re-seeds the container with the configured regions, the same call the constructor
            // makes, before the accesser starts a new pass.
            _dataContainer.Init(_config.ScanBDRegions);
            _readAccesser.StartRead();
        }

        public void StopRead()
        {
            _readAccesser.StopRead();
        }

        public void Dispose()
        {
        }

        public event EventHandler<ALLScanBDStartEventArgs> OnALLScanBDStartRead;
        public event EventHandler<OneScanBDStartEventArgs> OnOneScanBDStartRead;
        public event EventHandler<OneScanBDComplateEventArgs> OnOneScanBdMonitorComplate;
        public event EventHandler<ALLScanBDComplateEventArgs> OnALLScanBDMonitorComplate;

    }


    public class OneScanBDStartEventArgs : EventArgs
    {
        public ScanBDReadAddressInfo Address { set; get; }
    }

    public class ALLScanBDStartEventArgs : EventArgs
    {

    }
    public class OneScanBDComplateEventArgs : EventArgs
    {
        public ScanBDReadAddressInfo Address { set; get; }
        public ScanBDMonitorInfo ScanBDMonitor { set; get; }
    }

    public class ALLScanBDComplateEventArgs : EventArgs
    {
        public List<ScanBDMonitorInfo> ScanBDMonitors { set; get; }

    }
}
