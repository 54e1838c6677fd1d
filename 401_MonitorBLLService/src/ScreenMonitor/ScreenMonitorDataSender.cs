/*
 * Connects screen monitor sources to the notifier. It subscribes to three completion events of
 * each IScreenMonitorGet, passes each result through the alarm data filter when one is given, and
 * sends the result on through IScreenMonitorDataNotify. The constructor makes the subscriptions
 * and UnInitScreen removes them. With a null filter the data is sent unchanged; with a null
 * notifier it is dropped.
 */
using Monitor.BLL.BaseService;
using Monitor.BLL.Common;
using Monitor.BLL.Service.Alarm;
using Monitor.Ioc;
using Log4NetLibrary;
using System.Collections.Generic;

namespace Monitor.BLL.Service.ScreenMonitor
{
    /// <summary>
    /// 屏监控数据的发送器 用于组织屏监控数据.配置器.设置数据分发对象
    /// </summary>
    internal class ScreenMonitorDataSender
    {
        /// <summary>
        /// Kept only so the handlers can be removed later; stays null when the constructor gets a
        /// null or empty list.
        /// </summary>
        private List<IScreenMonitorGet> _screenGets;

        private IScreenMonitorDataNotify _dataNotify;

        private IAlarmScreenMonitorDataFilter _dataFilter;

        private ILogService _log;
        public ScreenMonitorDataSender(List<IScreenMonitorGet> screengets, IScreenMonitorDataNotify notify, IAlarmScreenMonitorDataFilter dataFilter)
        {
            _dataFilter = dataFilter;
            _dataNotify = notify;
            // Writes to the log named MonitorDBService, created through the container's
            // LogFactory.
            _log = Ioc.Ioc.Get<LogFactory>().CreateLog("MonitorDBService");

            // A null or empty list subscribes nothing, and UnInitScreen then has nothing to undo.
            if (screengets != null && screengets.Count > 0)
            {
                _screenGets = screengets;

                foreach (var screenget in _screenGets)
                {
                    InitScreenGet(screenget);
                }
            }
        }

        private void InitScreenGet(Monitor.BLL.BaseService.IScreenMonitorGet screenget)
        {
            // Removing before adding keeps a source that appears twice from raising each event
            // twice here.
            screenget.OnOneSenderMonitorComplate -= _screenGet_OnSenderMonitorComplate;
            screenget.OnOneScanBDMonitorComplate -= _screenGet_OnScanBDMonitorComplate;
            screenget.OnScreenMonitorComplate -= _screenGet_OnScreenMonitorComplate;

            screenget.OnOneSenderMonitorComplate += _screenGet_OnSenderMonitorComplate;
            screenget.OnOneScanBDMonitorComplate += _screenGet_OnScanBDMonitorComplate;
            screenget.OnScreenMonitorComplate += _screenGet_OnScreenMonitorComplate;
        }

        /// <summary>
        /// 清理环境
        /// </summary>
        public void UnInitScreen()
        {
            // Removes the same three handlers that InitScreenGet added; the list itself is kept.
            if (_screenGets != null && _screenGets.Count > 0)
            {
                foreach (var screenget in _screenGets)
                {
                    screenget.OnOneSenderMonitorComplate -= _screenGet_OnSenderMonitorComplate;
                    screenget.OnOneScanBDMonitorComplate -= _screenGet_OnScanBDMonitorComplate;
                    screenget.OnScreenMonitorComplate -= _screenGet_OnScreenMonitorComplate;
                }
            }
        }

        /// <summary>
        /// Logs before filtering, after filtering and after notifying, each with the address, so
        /// the log shows how far a screen's data got.
        /// </summary>
        private void _screenGet_OnScreenMonitorComplate(object sender, ScreenMonitorEventArgs e)
        {
            var monitorData = e.Monitor;

            _log.Debug("ScreenMonitorDataSender  BeforeFilter" + e.Address);

            //数据处理,当数据侦测到差异时,会处理数据,并产生报警信息
            if (_dataFilter != null)
            {
                // The filter's result replaces the data that is sent.
                monitorData = _dataFilter.FilteScreenMonitorData(e.Monitor);
            }
            _log.Debug("ScreenMonitorDataSender  AfterFilter" + e.Address);
            //通知数据
            NotifyScreenMonitor(monitorData);
            _log.Debug("ScreenMonitorDataSender  NotifyFilter" + e.Address);
        }

        /// <summary>
        /// ScanBD and sender results follow the same filter-then-notify path but keep the address
        /// next to the data.
        /// </summary>
        private void _screenGet_OnScanBDMonitorComplate(object sender, OneScreenScanBDMonitorEventArgs e)
        {
            var signalMonitor = e.Monitor;
            //数据处理,当数据侦测到差异时,会处理数据,并产生报警信息
            if (_dataFilter != null)
            {
                signalMonitor = _dataFilter.FilterScanBDMonitorData(e.Address, e.Monitor);
            }
            //通知数据
            NotifyScanBDMonitor(e.Address, signalMonitor);
        }

        private void _screenGet_OnSenderMonitorComplate(object sender, OneScreenSenderMonitorEventArgs e)
        {
            var senderMonitor = e.Monitor;
            //数据处理,当数据侦测到差异时,会处理数据,并产生报警信息
            if (_dataFilter != null)
            {
                senderMonitor = _dataFilter.FilterSenderMonitorData(e.Address, e.Monitor);
            }
            //通知数据
            NotifySenderMonitor(e.Address, senderMonitor);
        }

        #region [函数]
        /// <summary>
        /// Each Notify helper drops the data without notice when no notifier was given.
        /// </summary>
        private void NotifySenderMonitor(ScreenAddress address, ScreenSenderMonitor senderMonitor)
        {
            if (_dataNotify != null)
            {
                _dataNotify.NotifySenderMonitor(address, senderMonitor);
            }
        }

        private void NotifyScanBDMonitor(ScreenAddress address, ScreenScanBDMonitor scanBDMonitor)
        {
            if (_dataNotify != null)
            {
                _dataNotify.NotifyScanBDMonitor(address, scanBDMonitor);
            }
        }

        private void NotifyScreenMonitor(ScreenMonitorData screenMonitor)
        {
            if (_dataNotify != null)
            {
                _dataNotify.NotifyScreenMonitor(screenMonitor);
            }
        }
        #endregion

    }
}
