/*
 * Runs the periodic monitor read of one screen as a scheduled job and forwards the reader's
 * progress to a notifier. InitReader attaches a reader to the screen's config and initializes it.
 * It then registers a ScreenMonitorCycleConfig with ScreenMonitorCycleJobService.
 * InitExecutionContext later restores the reader and config from the job's data map. Each
 * DoExecute reads only when the previous read has finished, which is tracked by a flag on the
 * ShadowInstance that read completion and exceptions set back to true. StopReader removes the
 * cycle, stops the reader and detaches its events.
 */
using Monitor.BLL.BaseService;
using Monitor.BLL.Common;
using Monitor.BLL.Service.Brightness;
using Monitor.BLL.Service.Cycle;
using Monitor.BLL.Service.ConfigCenter;
using Monitor.BLL.Service.Notify;
using Monitor.Ioc;
using System;

namespace Monitor.BLL.Service.ScreenMonitor
{
    internal class ScreenMonitorCycleReader : CycleJob, IScreenMonitorCycleReader
    {
        /// <summary>
        /// The config the reader was last initialized with; InitReader compares against it so that
        /// a repeated equal config does not rewire anything.
        /// </summary>
        private ScreenMonitorReaderConfig _config;

        private IScreenMonitorReader _reader;

        private Monitor.BLL.Service.Notify.IScreenMonitorMessageNotify _notify;

        private ScreenMonitorCycleConfig _cycleConfig;

        private Monitor.BLL.Service.ConfigCenter.IMonitorReadTypeConfigGet _configGet;
        public ScreenMonitorReaderConfig ReaderConfig { get; set; }

        public ScreenMonitorCycleReader()
        {
            _configGet = Ioc.Ioc.Get<IMonitorReadTypeConfigGet>();
        }

        public ScreenMonitorCycleReader(ScreenMonitorReaderConfig config)
        {
            _configGet = Ioc.Ioc.Get<IMonitorReadTypeConfigGet>();
            ReaderConfig = config;
        }
        /// <summary>
        /// 在仮中.读取器的配置信息.是由两部分组成 一部分是从不停的配置文件中读取,一部分是从配置文件解析中得到的 这两部分组成了全部的配置信息
        /// </summary>
        /// <param name="read"></param>
        /// <param name="notify"></param>
        /// <param name="config"></param>
        /// <param name="periodConfig"></param>
        public void InitReader(IScreenMonitorReader read, IScreenMonitorMessageNotify notify, Monitor.BLL.Common.ScreenMonitorReaderConfig config, Monitor.BLL.Common.SystemMonitorPeriodConfig periodConfig)
        {
            // The notifier is replaced on every call, even when the config is unchanged and the
            // rest is skipped.
            _notify = notify;

            // A first call (no stored config) or a config that does not Equals the stored one
            // rebuilds everything. An equal config keeps the current reader and schedule and
            // ignores the read passed in.
            if (_config != null && config != null && _config.Equals(config))
            {

            }
            else
            {
                _config = config;
                // The forwarders are taken off the old reader first, so it stops sending messages
                // here once it is replaced.
                if (_reader != null)
                {
                    _reader.OnReadComplate -= _reader_OnReadComplate;
                    _reader.OnReadItemComplate -= _reader_OnReadItemComplate;
                    _reader.OnReadItemStart -= _reader_OnStartItem;
                    _reader.OnStartRead -= _reader_OnStartRead;
                    _reader = null;
                }
                // From here on read, config and periodConfig are used without null checks.
                _reader = read;
                _reader.OnReadComplate += _reader_OnReadComplate;
                _reader.OnReadItemComplate += _reader_OnReadItemComplate;
                _reader.OnReadItemStart += _reader_OnStartItem;
                _reader.OnStartRead += _reader_OnStartRead;

                // The reader's service config combines the per-screen address and read types, the
                // period config's ErrorReadCount as the fail count, and the read type config
                // looked up for this address.
                _reader.InitReader(new ScreenMonitorServiceConfig
                {
                    Address = _config.ScreenAddress,
                    FailCount = periodConfig.ErrorReadCount,
                    ReadConfig = _configGet.GetMonitorReadTypeConfig(_config.ScreenAddress),// 更改为从获取
                    ReadTypes = _config.ReadTypes,
                });
                // ShadowInstance points at this object, so every run that uses this cycle config
                // reaches the same completion flag.
                _cycleConfig = new ScreenMonitorCycleConfig { Address = config.ScreenAddress, Config = config, MonitorReader = read, PeriodConfig = periodConfig, ShadowInstance = this };

                #region [cycle缓存的运行]
                ScreenMonitorCycleJobService.Service.ConfigCycle(_cycleConfig);
                #endregion
            }
        }

        public void InitReadOnce()
        {
            // InitReader must have run first, since _cycleConfig is dereferenced here; nothing
            // happens when monitoring is disabled in the config.
            if (_cycleConfig.Config.IsMonitorEnable)
                ScreenMonitorCycleJobService.Service.ConfigOnceCycle(_cycleConfig);
        }

        #region [读取事件转发]
        /// <summary>
        /// The forwarders below tag each message with the screen address from _config and drop it
        /// when no notifier is set.
        /// </summary>
        void _reader_OnStartRead(object sender, EventArgs e)
        {
            if (_notify != null)
            {
                _notify.NotifyMonitorStartMessage(new Monitor.BLL.Service.Notify.StartReadMessage { Address = _config.ScreenAddress });
            }
        }

        void _reader_OnStartItem(object sender, ScreenMonitorReadItemEventArgs e)
        {
            if (_notify != null)
            {
                // The start of an item is reported through the read-item-complete message with
                // IsSucess set to false.
                _notify.NotifyMonitorReadItemComplateMessage(new Monitor.BLL.Service.Notify.ReadItemComplateMessage { Address = _config.ScreenAddress, SenderIndex = e.SenderIndex, PortIndex = e.PortIndex, ContentIndex = e.ConnectIndex, IsSucess = false });
            }
        }

        void _reader_OnReadItemComplate(object sender, ScreenMonitorReadItemEventArgs e)
        {
            if (_notify != null)
            {
                _notify.NotifyMonitorReadItemComplateMessage(new Monitor.BLL.Service.Notify.ReadItemComplateMessage { Address = _config.ScreenAddress, SenderIndex = e.SenderIndex, PortIndex = e.PortIndex, ContentIndex = e.ConnectIndex, IsSucess = e.IsSucess });
            }
        }

        void _reader_OnReadComplate(object sender, EventArgs e)
        {
            if (_notify != null)
            {
                _notify.NotifyMonitorReadComplateMessage(new Monitor.BLL.Service.Notify.ReadComplateMessage { Address = _config.ScreenAddress });
            }
            // Read completion clears the busy state on the ShadowInstance, so the next DoExecute
            // can read again.
            if (_cycleConfig.ShadowInstance != null)
            {
                var scframe = _cycleConfig.ShadowInstance as ScreenMonitorCycleReader;
                scframe._isExecuteComplate = true;
            }
        }
        #endregion

        #region [父类函数的重载]
        public override void InitExecutionContext(Quartz.IJobExecutionContext context)
        {
            base.InitExecutionContext(context);
            // The job takes its state from the ScreenMonitorCycleConfig stored under
            // ScreenCycleConfigTag. If that entry is missing or of another type, config is null
            // and the next line throws.
            var config = context.JobDetail.JobDataMap[ScreenMonitorCycleConfig.ScreenCycleConfigTag] as ScreenMonitorCycleConfig;
            _cycleConfig = config;
            _reader = _cycleConfig.MonitorReader;
            _config = _cycleConfig.Config;
        }
        public override void AfterExecute(ref object token)
        {
            base.AfterExecute(ref token);
        }
        public override void BeforeExecute(ref object token)
        {
            base.BeforeExecute(ref token);
        }

        /// <summary>
        /// Starts true so the first run reads; it is set true again on read completion, on an
        /// exception and when the reader is stopped.
        /// </summary>
        private bool _isExecuteComplate = true;
        public override void DoException(Exception ex, ref object token)
        {
            base.DoException(ex, ref token);

            if (_cycleConfig.ShadowInstance != null)
            {
                var scframe = _cycleConfig.ShadowInstance as ScreenMonitorCycleReader;
                scframe._isExecuteComplate = true;//当某次读取产生异常时l候,同样允许下次读取
            }
        }

        //此处无需再次try语句,因为在job执行的时候,已经有try语句包裹;而在onceframeWork中,这个方法要手动捕捉异常;
        //此函数作为一个循环的执行方法.必须控制好异常
        public override void DoExecute(ref object token)
        {
            base.DoExecute(ref token);
            // Without a ShadowInstance nothing is read and nothing is logged.
            if (_cycleConfig.ShadowInstance != null)
            {
                var scframe = _cycleConfig.ShadowInstance as ScreenMonitorCycleReader;
                // For example, run 1 finds the flag true, sets it false and reads. If run 2 starts
                // before OnReadComplate fires, it finds false and only logs that it skips this
                // read.
                if (scframe._isExecuteComplate)
                {
                    // The flag is cleared before the read starts, so a completion raised during
                    // ReadMonitor is not overwritten afterwards.
                    scframe._isExecuteComplate = false;
                    LogDebugMessage(string.Format("{0}-{1}", _cycleConfig.Address.SN, "此次读取"));
                    _reader.ReadMonitor();
                    LogDebugMessage(string.Format("{0}-{1}", _cycleConfig.Address.SN, "读取亮度信息"));
                    // A new SystemBrightnessReader reads brightness on each run that reads monitor
                    // data, and only on those runs.
                    SystemBrightnessReader reader = new SystemBrightnessReader(_config.ScreenAddress);
                    reader.ReadBrightness();
                }
                else
                {
                    LogErrorMessage(string.Format("{0}-{1}", _cycleConfig.Address.SN, "此次不读取"));
                }
            }
        }
        #endregion

        #region [内部函数]
        /// <summary>
        /// Detaches the forwarders from the current reader; the reader reference itself is kept.
        /// </summary>
        void Uninit()
        {
            if (_reader != null)
            {
                _reader.OnReadComplate -= _reader_OnReadComplate;
                _reader.OnReadItemComplate -= _reader_OnReadItemComplate;
                _reader.OnReadItemStart -= _reader_OnStartItem;
                _reader.OnStartRead -= _reader_OnStartRead;
            }
        }
        #endregion

        #region [停止]
        /// <summary>
        /// Removes the cycle by the screen's SN, stops the reader, resets the flag and detaches the
        /// events. Any exception is swallowed, so the steps after a failing one are skipped without
        /// notice.
        /// </summary>
        public void StopReader()
        {
            try
            {
                if (_config != null)
                {
                    ScreenMonitorCycleJobService.Service.DeleteCycle(_config.ScreenAddress.SN);
                }
                if (_reader != null)
                {
                    _reader.StopRead();
                }
                // A stopped read never raises OnReadComplate, so the next run may read again.
                _isExecuteComplate = true;
                Uninit();
            }
            catch
            {

            }
        }
        #endregion
    }
}
