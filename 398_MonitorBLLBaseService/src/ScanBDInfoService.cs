/*
 * Wraps an HWScanBDReadAccesser that reads receive-card monitoring data, and re-raises its four
 * progress events with this service as sender. InitService builds the accessor from a monitoring
 * configuration and hooks its events. After that, ReadMonitor, StopRead and SetSenderPortLinks
 * forward to it. Each accessor event reaches a private handler, which calls a Notify method. That
 * method builds new event args from the fields it reads and raises the matching public event if
 * anyone subscribes. Dispose releases the accessor if one was created.
 */
using Monitor.HWAccesser.Common;
using SyveTra.GigabitSystem.Monitor;
using System;
using System.Collections.Generic;

namespace Monitor.BLL.BaseService
{
    public class ScanBDInfoService : ServiceBase,IScanBDRead, IDisposable
    {
        /// <summary>
        /// Stays null until InitService runs; ReadMonitor and StopRead use it without a null check,
        /// so InitService must be called first.
        /// </summary>
        private HWScanBDReadAccesser _engion;

        public ScanBDInfoService()
        {

        }

        /// <summary>
        /// 初始化监控配置
        /// </summary>
        /// <param name="config">监控配置</param>
        /// <returns></returns>
        public bool InitService(HWStatusMonitorConfiguration config)
        {
            // Each call creates a fresh accessor; the handlers attached below belong to that
            // instance only.
            _engion = new HWScanBDReadAccesser(config);

            //设置监控全部结束
            _engion.OnALLScanBDMonitorComplate += _engion_OnALLScanBDMonitorComplate;
            //设置监控全部开始
            _engion.OnALLScanBDStartRead += _engion_OnALLScanBDStartRead;
            //设置接收卡监控结束
            _engion.OnOneScanBdMonitorComplate += _engion_OnOneScanBdMonitorComplate; ;
            //设置接收卡监控开始
            _engion.OnOneScanBDStartRead += _engion_OnOneScanBDStartRead;
            // Always true, so the result carries no failure information.
            return true;
        }

        /// <summary>
        /// Copies the board address into new args, so subscribers receive this service, not the
        /// accessor, as sender.
        /// </summary>
        private void _engion_OnOneScanBDStartRead(object sender, OneScanBDStartEventArgs e)
        {
            NotifyOneScanBDStartRead(e.Address);
        }

        private void _engion_OnOneScanBdMonitorComplate(object sender, OneScanBDComplateEventArgs e)
        {
            NotifyOneScanBDReadComplate(e.Address,e.ScanBDMonitor);
        }

        private void _engion_OnALLScanBDStartRead(object sender, ALLScanBDStartEventArgs e)
        {
            NotifyALLScanBDStartRead();
        }

        private void _engion_OnALLScanBDMonitorComplate(object sender, ALLScanBDComplateEventArgs e)
        {
            // The list object received from the accessor is handed on as the same reference.
            NotifyALLScanBDReadComplate(e.ScanBDMonitors);
        }

        public event EventHandler<ALLScanBDStartEventArgs> OnALLScanBDStartRead;
        private void NotifyOneScanBDStartRead(ScanBDReadAddressInfo address)
        {
            // When nobody has subscribed, no args object is built and nothing is raised.
            if (OnOneScanBDStartRead != null)
            {
                OnOneScanBDStartRead(this, new OneScanBDStartEventArgs()
                {
                    Address = address
                });
            }
        }

        public event EventHandler<OneScanBDStartEventArgs> OnOneScanBDStartRead;
        private void NotifyOneScanBDReadComplate(ScanBDReadAddressInfo address, ScanBDMonitorInfo monitor)
        {
            if (OnOneScanBdMonitorComplate != null)
            {
                OnOneScanBdMonitorComplate(this, new OneScanBDComplateEventArgs()
                {
                    Address = address,
                    ScanBDMonitor = monitor
                });
            }
        }

        public event EventHandler<OneScanBDComplateEventArgs> OnOneScanBdMonitorComplate;
        private void NotifyALLScanBDStartRead()
        {
            if (OnALLScanBDStartRead != null)
            {
                // These args hold no data; the event only signals that a full read pass is
                // beginning.
                OnALLScanBDStartRead(this, new ALLScanBDStartEventArgs(){
                });
            }
        }

        public event EventHandler<ALLScanBDComplateEventArgs> OnALLScanBDMonitorComplate;
        private void NotifyALLScanBDReadComplate(List<ScanBDMonitorInfo> scanBDList)
        {
            if (OnALLScanBDMonitorComplate != null)
            {
                OnALLScanBDMonitorComplate(this, new ALLScanBDComplateEventArgs()
                {
                    ScanBDMonitors = scanBDList
                });
            }
        }

        public bool ReadMonitor()
        {
            // Returns true without checking anything from the accessor, so a started read and a
            // failed one look alike.
            _engion.ReadMonitor();
            return true;
        }

        public bool StopRead()
        {
            // Like ReadMonitor, this reports true no matter what the accessor did.
            _engion.StopRead();
            return true;
        }

        public void Dispose()
        {
            // Does nothing when InitService was never called.
            if (_engion != null)
            {
                _engion.Dispose();
            }
        }

        /// <summary>
        /// The nested dictionary is passed to the accessor unchanged; before InitService it is
        /// dropped, and the method still returns true.
        /// </summary>
        public bool SetSenderPortLinks(Dictionary<string, Dictionary<byte, Dictionary<byte, byte>>> portLinks)
        {
            if (_engion != null)
            { _engion.SetPortLinks(portLinks); }
            return true;
        }
    }
}
