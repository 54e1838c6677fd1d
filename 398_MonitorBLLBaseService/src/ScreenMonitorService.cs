/*
 * Gathers monitoring data for one screen address by driving two lower-level readers, one for
 * sender cards and one for scan boards, and re-raising their progress as its own events tagged
 * with that address. InitReader must run before ReadMonitor: it clears the data manager, asks the
 * screen info service for the sender and scan-board addresses, and configures both readers.
 * ReadMonitor starts the sender read before the scan-board read. When all senders finish, their
 * port link states are passed to the scan-board reader, and each scan-board result is merged into
 * the data manager and published again. The data manager is the store that GetMonitor,
 * GetScanBDMonitors and GetSenderMonitors read from.
 */
using Monitor.BLL.Common;
using Monitor.HWAccesser;
using Monitor.HWAccesser.Common;
using SyveTra.GigabitSystem.Monitor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Monitor.BLL.BaseService
{
    /// <summary>
    /// 屏幕监控数据读取
    /// </summary>
    public class ScreenMonitorService : ServiceBase, IScreenMonitorReader, IDisposable,IScreenMonitorGet
    {
        /// <summary>
        /// Sender-card service obtained through GetInstance; its four events are subscribed in the
        /// constructor and detached again in Dispose.
        /// </summary>
        private SenderInfoService _senderService;
        /// <summary>
        /// Scan-board reader created by this instance, which is why Dispose disposes it while the
        /// services from GetInstance are left alone.
        /// </summary>
        private IScanBDRead _scanbdReader;
        private IScreenInfoGet _screenService;
        /// <summary>
        /// Holds every merged sender, scan-board and screen result; InitReader clears it and all
        /// getters read from it.
        /// </summary>
        private ScreenMonitorDataManager _dataManager = new ScreenMonitorDataManager();
        /// <summary>
        /// Screen address used to tag every event raised here and to look up this screen's sender
        /// list when sender reading completes.
        /// </summary>
        private ScreenAddress _saddress;
        /// <summary>
        /// 0 while idle and 1 while ReadMonitor runs; it is switched with Interlocked so a second
        /// concurrent call returns false instead of starting a parallel read.
        /// </summary>
        private int _readflag = 0;
        /// <summary>
        /// Current configuration; its ReadConfig goes with every update sent to the data manager.
        /// </summary>
        private ScreenMonitorServiceConfig _serviceConfig;

        /// <summary>
        /// 当前地址
        /// </summary>
        public ScreenAddress CurrentAddress
        {
            get { return _saddress; }
        }

        /// <summary>
        /// 需要写入Modle里的smart数据的字符串长度
        /// </summary>
        private readonly int SmartModelMaxLength = 512;

        /// <summary>
        /// 获取smart数据的时间
        /// </summary>
        private readonly int SmartModelMaxWaitTime = 1000;


        /// <summary>
        /// Stores the address and config and wires handlers on both readers, but does not configure
        /// them, so InitReader is still required before reading.
        /// </summary>
        public ScreenMonitorService(ScreenMonitorServiceConfig config)
        {
           
            this._saddress = config.Address;
            this._serviceConfig = config;

            _screenService = GetInstance<ScreenInfoService>();
            _scanbdReader = new ScanBDInfoService();
            _scanbdReader.OnOneScanBdMonitorComplate += new EventHandler<SyveTra.GigabitSystem.Monitor.OneScanBDComplateEventArgs>(_scanbdReader_OnOneScanBdMonitorComplate);
            _scanbdReader.OnOneScanBDStartRead += new EventHandler<SyveTra.GigabitSystem.Monitor.OneScanBDStartEventArgs>(_scanbdReader_OnOneScanBDStartRead);
            _scanbdReader.OnALLScanBDMonitorComplate += new EventHandler<SyveTra.GigabitSystem.Monitor.ALLScanBDComplateEventArgs>(_scanbdReader_OnALLScanBDMonitorComplate);

            _senderService = GetInstance<SenderInfoService>();
            _senderService.OnReadALLStart += new EventHandler(_senderService_OnReadALLStart);
            _senderService.OnOneReadComplate += new EventHandler<ReadSenderComplateEventArgs>(_senderService_OnOneReadComplate);
            _senderService.OnOneReadStart += new EventHandler<ReadSenderStartEventArgs>(_senderService_OnOneReadStart);
            _senderService.OnReadALLComplate += new EventHandler<ReadALLComplateEventArgs>(_senderService_OnReadALLComplate);

        }

        /// <summary>
        /// The start of sender reading is reported as the start of the whole screen read, because
        /// ReadMonitor reads senders before scan boards.
        /// </summary>
        void _senderService_OnReadALLStart(object sender, EventArgs e)
        {
            this.NotifyOnStartRead();
        }

        /// <summary>
        /// The whole batch is merged first and the full screen data is published before the overall
        /// read-complete event, so OnReadComplate listeners can already fetch the final data
        /// through GetMonitor.
        /// </summary>
        void _scanbdReader_OnALLScanBDMonitorComplate(object sender, SyveTra.GigabitSystem.Monitor.ALLScanBDComplateEventArgs e)
        {
            this._dataManager.UpDateScanBDMonitor(e.ScanBDMonitors, this._serviceConfig.ReadConfig);
            this.NotifyScreenMonitorComplate(this._dataManager.GetScreenMonitor(this._saddress));
            this.NotifyOnReadComplate();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="sconfig"></param>
        /// <returns></returns>
        public bool InitReader(ScreenMonitorServiceConfig sconfig)
        {
            // Clearing first keeps results from a previous address or configuration out of the new
            // screen's data.
            this._dataManager.ClearALLData();

            this._serviceConfig = sconfig;
            this._saddress = sconfig.Address;
            //发送端监控数据初始化
            List<SenderAddress> saddress = this._screenService.GetSystemSenderInfo(sconfig.Address).SenderAddresses;
            this._senderService.InitReader(saddress,sconfig.ReadTypes);
            //节点卡监控初始化 
            List<ScanBDReadAddressInfo> sreadaddress = this._screenService.GetSystemScanBDInfo(sconfig.Address).ScanBDReadAddress;
            // Read types are translated from the system monitor types, and regions come from the
            // screen info service.
            HWStatusMonitorConfiguration config = new HWStatusMonitorConfiguration();
            config.FailReadCount = sconfig.FailCount;
            config.ScanBDReads = GetScanBDReadTypes(sconfig.ReadTypes);
            config.ScanBDRegions = sreadaddress;
            // Port links start empty; the real link states are pushed later by
            // _senderService_OnReadALLComplate through SetSenderPortLinks.
            config.PortLinks = new Dictionary<string, Dictionary<byte, Dictionary<byte, byte>>>();
            //smart读取
            config.SmartReadConfig = GetSmartReadConfig(config.ScanBDReads);

            this._scanbdReader.InitService(config);
            // Always returns true.
            return true;
        }


        /// <summary>
        ///将枚举类型转换为SmartModel读取的配置
        /// </summary>
        /// <param name="readtype"></param>
        /// <returns></returns>
        private SmartModelReadConfig GetSmartReadConfig(List<ScanBDReadTypes> readtype)
        {
            // Only the wait time is filled in, set to SmartModelMaxWaitTime (1000).
            if (readtype.Contains(ScanBDReadTypes.ScanBDSmartModel))
            {
                return new SmartModelReadConfig
                {

                    WaitMillisecond = SmartModelMaxWaitTime
                };
            }

            return null;
        }

        /// <summary>
        /// 解析链接信息
        /// </summary>
        /// <param name="monitor"></param>
        /// <returns></returns>
        private Dictionary<string, Dictionary<byte, Dictionary<byte, byte>>> GetPortLinks(List<SenderMonitor> monitor)
        {
            // Builds com → sender index → port index → 1 when linked, 0 when LinkOff; any other
            // link state counts as linked. Example: a sender on com "A" with index 2 and links
            // [not off, LinkOff] gives pls["A"][2] = {0:1, 1:0}. A default offline monitor has no
            // links and so maps to an empty port set. A later entry for the same com and index
            // replaces the earlier one, and null or empty input returns an empty dictionary.
            Dictionary<string, Dictionary<byte, Dictionary<byte, byte>>> pls = new Dictionary<string, Dictionary<byte, Dictionary<byte, byte>>>();
            if (monitor != null && monitor.Count > 0)
            {
                foreach (SenderMonitor item in monitor)
                {
                    if (!pls.ContainsKey(item.Address.Com))
                    {
                        pls.Add(item.Address.Com, new Dictionary<byte, Dictionary<byte, byte>>());
                    }
                    Dictionary<byte, Dictionary<byte, byte>> c = pls[item.Address.Com];
                    Dictionary<byte, byte> cport = new Dictionary<byte, byte>();
                    for (int j = 0; j < item.Links.Count; j++)
                    {
                        cport.Add((byte)j, (byte)((item.Links[j] == LinkState.LinkOff) ? 0 : 1));
                    }
                    if (c.ContainsKey(item.Address.SenderIndex))
                    {
                        c[item.Address.SenderIndex] = cport;
                    }
                    else
                    {
                        c.Add(item.Address.SenderIndex, cport);
                    }
                }
            }
            return pls;
        }

        /// <summary>
        /// Walks the senders configured for the screen, not the ones that were read, so each listed
        /// sender is considered. Missing results fall back to an offline default built from base
        /// info, and senders without base info are left out of the link map. The link map is handed
        /// to the scan-board reader even when no senders were found, in which case it is empty.
        /// </summary>
        void _senderService_OnReadALLComplate(object sender, EventArgs e)
        {
            // The null-conditional makes a missing screen info yield null, which leads to the
            // error log branch below.
            List<SenderAddress> ssinfo = this._screenService.GetSystemSenderInfo(this._saddress)?.SenderAddresses;
            List<SenderMonitor> senderInfo = new List<SenderMonitor>();
            if (ssinfo!= null && ssinfo.Count > 0)
            {
                foreach (SenderAddress sinfo in ssinfo)
                {
                    SenderMonitor sm = this._senderService.GetSenderMonitor(sinfo);
                    if (sm != null)
                    {
                        senderInfo.Add(sm);
                    }
                    else
                    {
                        SenderMonitor m = CreateDefineSenderMonitor(sinfo);
                        if (m != null)
                        {
                            senderInfo.Add(m);
                        }
                    }
                    //更新数据
                    this._dataManager.UpDateSenderMonitor(sm, this._serviceConfig.ReadConfig);
                    ScreenSenderMonitor smonitor = this._dataManager.GetScreenSenderMonitor(sinfo);
                    if (smonitor != null)
                    {
                        this.NotifySenderMonitorComplate(smonitor);
                    }
                }
                
            }
            else
            {
                Context.Log.Error(" _senderService_OnReadALLComplate  " + this._saddress + "    发送卡为空!");
            }

            Dictionary<string, Dictionary<byte, Dictionary<byte, byte>>> links =  this.GetPortLinks(senderInfo);//解析端口链接情况，判断信息是否有效
            this._scanbdReader.SetSenderPortLinks(links);
        }

        /// <summary>
        /// 创建一个默认的发送卡  当发送卡读取失败时调用
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        private SenderMonitor CreateDefineSenderMonitor(SenderAddress address)
        {
            SenderBaseInfo sinfo = this._senderService.GetSenderBaseInfo(address);
            if (sinfo != null)
            {

                SenderMonitor monitor = new SenderMonitor()
                {
                    Address = address,
                    OnLineState = OnLineState.Offline,
                    SenderName = sinfo.SenderName,
                    FirstSenderSN = sinfo.FirstSenderSN,
                    MaxCommuPackageSize = sinfo.MaxCommuPackageSize,
                    ModuleID = sinfo.ModuleID,
                    EquipTypeCount = sinfo.EquipTypeCount,
                    Links = new List<LinkState>(),
                    ReduStats = null,
                    WorkState = SyveTra.GigabitSystem.Common.WorkStatusType.commErr,
                    RefreshRate = new SyveTra.GigabitSystem.Common.ValueInfo(),
                    Version = new SyveTra.GigabitSystem.Common.VersionItem(),

                };
                return monitor;
            }
            return null;
        }

        /// <summary>
        /// Sender items report port and connect index 0 because senders have no scan-board
        /// position.
        /// </summary>
        void _senderService_OnOneReadStart(object sender, ReadSenderStartEventArgs e)
        {
            this.NotifyOnReadItemStart(e.Address.SenderIndex, 0, 0, e.MonitorType);
        }

        void _senderService_OnOneReadComplate(object sender, ReadSenderComplateEventArgs e)
        {
            this.NotifyOnReadItemComplate(e.IsSucess, e.Address.SenderIndex, 0, 0, e.MonitorType);
        }

        /// <summary>
        /// Every scan-board item is reported as ScanBDWorkStatus, whatever data types are actually
        /// being read.
        /// </summary>
        void _scanbdReader_OnOneScanBDStartRead(object sender, SyveTra.GigabitSystem.Monitor.OneScanBDStartEventArgs e)
        {
            this.NotifyOnReadItemStart(e.Address.SrcRegionInfo.SenderIndex, e.Address.SrcRegionInfo.PortIndex, e.Address.SrcRegionInfo.ConnectIndex, SystemMonitorType.ScanBDWorkStatus);
        }

        void _scanbdReader_OnOneScanBdMonitorComplate(object sender, SyveTra.GigabitSystem.Monitor.OneScanBDComplateEventArgs e)
        {
            // Success requires a monitor object whose ReadResult is Success; a null monitor counts
            // as a failure.
            bool issucess = false;
            if (e.ScanBDMonitor != null && e.ScanBDMonitor.ReadResult == MonitorReadResult.Success)
            {
                issucess = true;
            }
            else
            {
                issucess = false;
            }
            // The result is merged before the item event fires, so handlers of OnReadItemComplate
            // already see the updated data.
            this._dataManager.UpDateScanBDMonitor(e.ScanBDMonitor, this._serviceConfig.ReadConfig);
            this.NotifyOnReadItemComplate(issucess, e.Address.SrcRegionInfo.SenderIndex,
               e.Address.SrcRegionInfo.PortIndex, e.Address.SrcRegionInfo.ConnectIndex, SystemMonitorType.ScanBDWorkStatus);
            // The screen-level view is published only when the data manager has an entry for this
            // scan-board address.
            ScreenScanBDMonitor smonitor = this._dataManager.GetScreenScanBDMonitor(e.Address);
            if (smonitor != null)
            {
                this.NotifyScanBDMonitorComplate(smonitor);
            }

        }


        #region IScreenMonitorReader 成员

        public event EventHandler<ScreenMonitorStartReadEventArgs> OnStartRead;
        public event EventHandler<ScreenMonitorReadItemEventArgs> OnReadItemComplate;
        public event EventHandler<ScreenMonitorReadItemEventArgs> OnReadItemStart;
        public event EventHandler<ScreenMonitorReadComplateEventArgs> OnReadComplate;

        /// <summary>
        /// 某个屏的监控数据读取完成
        /// </summary>
        public event EventHandler<ScreenMonitorEventArgs> OnScreenMonitorComplate;
        /// <summary>
        /// 某个模组数据读取完成
        /// </summary>
        public event EventHandler<OneScreenScanBDMonitorEventArgs> OnOneScanBDMonitorComplate;
        /// <summary>
        /// 发送数据读取完成
        /// </summary>
        public event EventHandler<OneScreenSenderMonitorEventArgs> OnOneSenderMonitorComplate;

        #endregion

        /// <summary>
        /// Detaches from the shared sender service so it stops calling into this instance; only the
        /// scan-board reader, owned here, is disposed.
        /// </summary>
        public void Dispose()
        {
            this._scanbdReader.OnOneScanBDStartRead -= _scanbdReader_OnOneScanBDStartRead;
            this._scanbdReader.OnALLScanBDMonitorComplate -= _scanbdReader_OnALLScanBDMonitorComplate;
            this._scanbdReader.OnOneScanBdMonitorComplate -= _scanbdReader_OnOneScanBdMonitorComplate;
            this._senderService.OnOneReadComplate -= _senderService_OnOneReadComplate;
            this._senderService.OnOneReadStart -= _senderService_OnOneReadStart;
            this._senderService.OnReadALLComplate -= _senderService_OnReadALLComplate;
            this._senderService.OnReadALLStart -= _senderService_OnReadALLStart;
            this._scanbdReader.Dispose();
        }

        /// <summary>
        /// Returns the screen data last merged; right after InitReader it reflects the cleared
        /// manager.
        /// </summary>
        public ScreenMonitorData GetMonitor()
        {
            return this._dataManager.GetScreenMonitor(this._saddress);
        }

        public System.Collections.Generic.List<ScreenScanBDMonitor> GetScanBDMonitors()
        {
            return this._dataManager.GetScreenScanBDMonitors();
        }

        public System.Collections.Generic.List<ScreenSenderMonitor> GetSenderMonitors()
        {
            return this._dataManager.GetScreenSenderMonitors();
        }

        /// <summary>
        /// Returns false without reading when another call already holds the flag. The flag is
        /// reset after both a normal finish and an exception, and the exception is rethrown.
        /// </summary>
        public bool ReadMonitor()
        {
            if (Interlocked.Exchange(ref this._readflag, 1) == 0)
            {
                try
                {
                    this._senderService.ReadSenderInfos();
                    this._scanbdReader.ReadMonitor();
                    Interlocked.Exchange(ref this._readflag, 0);
                }
                catch (Exception)
                {
                    Interlocked.Exchange(ref this._readflag, 0);
                    throw;
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stops only the scan-board reader; an ongoing sender read is not stopped here.
        /// </summary>
        public bool StopRead()
        {
            return this._scanbdReader.StopRead();
        }

        /// <summary>
        ///  将系统监控类型转化为底层类型
        /// </summary>
        /// <param name="smtype"></param>
        /// <returns></returns>
        private List<ScanBDReadTypes> GetScanBDReadTypes(List<SystemMonitorType> smtype)
        {
            List<ScanBDReadTypes> rtypes = new List<ScanBDReadTypes>();
            foreach (SystemMonitorType type in smtype)
            {
                switch (type)
                {
                    case SystemMonitorType.EquipNo:
                        if (!rtypes.Contains(ScanBDReadTypes.EquipNo))
                        {
                            rtypes.Add(ScanBDReadTypes.EquipNo);
                        }
                        break;
                    case SystemMonitorType.EquipInfo:
                        if (!rtypes.Contains(ScanBDReadTypes.EquipInfo))
                        {
                            rtypes.Add(ScanBDReadTypes.EquipInfo);
                        }
                        break;
                    case SystemMonitorType.EquipLight:
                        if (!rtypes.Contains(ScanBDReadTypes.EquipLight))
                        {
                            rtypes.Add(ScanBDReadTypes.EquipLight);
                        }
                        break;
                    case SystemMonitorType.SmartModelWorkState:
                        if (!rtypes.Contains(ScanBDReadTypes.ScanBDSmartModel))
                        {
                            rtypes.Add(ScanBDReadTypes.ScanBDSmartModel);
                        }
                        break;
                    case SystemMonitorType.ScanBDInfo:
                        if (!rtypes.Contains(ScanBDReadTypes.ScanBDBaseInfo) && !rtypes.Contains(ScanBDReadTypes.ScanBDAdvance))
                        {
                            rtypes.Add(ScanBDReadTypes.ScanBDBaseInfo);
                        }
                        break;
                    case SystemMonitorType.SendMonitor:
                        break;
                    case SystemMonitorType.SendPower:
                        break;
                    case SystemMonitorType.DCurrentAdjust:
                        break;


                }
            }

            // EquipModule is added as a fallback whenever none of smart-model, light or equipment
            // info was requested, so the read list is never empty.
            if (!rtypes.Contains(ScanBDReadTypes.ScanBDSmartModel) && !rtypes.Contains(ScanBDReadTypes.EquipLight)
                && !rtypes.Contains(ScanBDReadTypes.EquipInfo))
            {
                if (!rtypes.Contains(ScanBDReadTypes.EquipModule))
                {
                    rtypes.Add(ScanBDReadTypes.EquipModule);
                }
            }
            return rtypes;
        }

        /// <summary>
        /// 通知监控读取开始
        /// </summary>
        private void NotifyOnStartRead()
        {
            // Events are raised only when they have subscribers; each one carries this screen's
            // address.
            if (OnStartRead != null)
            {
                OnStartRead(this, new ScreenMonitorStartReadEventArgs() { Address = this._saddress });
            }
        }
        /// <summary>
        /// 通知监控读取完成
        /// </summary>
        private void NotifyOnReadComplate()
        {
            if (OnReadComplate != null)
            {
                OnReadComplate(this, new ScreenMonitorReadComplateEventArgs() { Address = this._saddress });
            }
        }

        /// <summary>
        /// 通知某一项监控数据读取完成
        /// </summary>
        /// <param name="issucess"></param>
        /// <param name="senderindex"></param>
        /// <param name="portindex"></param>
        /// <param name="scanindex"></param>
        private void NotifyOnReadItemComplate(bool issucess, int senderindex, int portindex, int scanindex, SystemMonitorType mtype)
        {
            if (OnReadItemComplate != null)
            {
                // The success flag is sent only on the complete event; the start event at the next
                // method leaves it at its default.
                OnReadItemComplate(this, new ScreenMonitorReadItemEventArgs()
                {
                    Address = this._saddress,
                    SenderIndex = senderindex,
                    PortIndex = portindex,
                    ConnectIndex = scanindex,
                    IsSucess = issucess,
                    SMType = mtype,
                });
            }
        }

        /// <summary>
        /// 监控读取某一项开始
        /// </summary>
        /// <param name="senderindex"></param>
        /// <param name="portindex"></param>
        /// <param name="scanindex"></param>
        private void NotifyOnReadItemStart(int senderindex, int portindex, int scanindex, SystemMonitorType mtype)
        {
            if (OnReadItemStart != null)
            {
                OnReadItemStart(this, new ScreenMonitorReadItemEventArgs()
                {
                    Address = this._saddress,
                    SenderIndex = senderindex,
                    PortIndex = portindex,
                    ConnectIndex = scanindex,
                    SMType = mtype
                });
            }
        }

        /// <summary>
        /// 通知屏幕监控数据读取完成
        /// </summary>
        /// <param name="smdata"></param>
        private void NotifyScreenMonitorComplate(ScreenMonitorData smdata)
        {
            if (OnScreenMonitorComplate != null)
            {
                // Carries the full screen data assembled by the data manager after all scan boards
                // were merged.
                OnScreenMonitorComplate(this, new ScreenMonitorEventArgs
                {
                    Address = this._saddress,
                    Monitor = smdata
                });
            }
        }
        private void NotifyScanBDMonitorComplate(ScreenScanBDMonitor scaninfo)
        {
            if (this.OnOneScanBDMonitorComplate != null)
            {
                this.OnOneScanBDMonitorComplate(this, new OneScreenScanBDMonitorEventArgs()
                {
                    Address = this._saddress,
                    Monitor = scaninfo
                });
            }
        }
        private void NotifySenderMonitorComplate(ScreenSenderMonitor sminfo)
        {
            if (OnOneSenderMonitorComplate != null)
            {
                OnOneSenderMonitorComplate(this, new OneScreenSenderMonitorEventArgs()
                {
                    Address = this._saddress,
                    Monitor = sminfo
                });
            }

        }

    }
}
