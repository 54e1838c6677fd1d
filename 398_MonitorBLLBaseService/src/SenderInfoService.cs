/*
 * Tracks the state of sender devices reached through a shared service proxy and publishes it as
 * events and cached SenderMonitor records. Proxy events for devices coming online, going offline
 * and finishing are turned into this class's own events, with each address tagged with a
 * master/slave role from an optional redundancy lookup set through SetSystemRudeGet.
 * ReadSenderInfos builds the address list from the proxy's equipment table and reads live data
 * through the accesser. It merges both into SenderMonitor records stored in the manager and marks
 * addresses with no data as errored. A static flag and a time window stop concurrent or closely
 * repeated calls from reading the hardware again; those callers wait briefly and reuse the cached
 * results.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using Monitor.HWAccesser;
using SyveTra.GigabitSystem.Common;
using System.Net.Sockets;
using ServerProxy;
using SyveTra.Message.Client;
using Monitor.BLL.BaseService;
using System.Collections.Concurrent;
using Monitor.HWAccesser.Common;
using Monitor.BLL.Common;
using SenderInfo = Monitor.HWAccesser.SenderInfo;

namespace Monitor.BLL.BaseService
{
    public class SenderInfoService : ServiceBase, ISenderRead,ISenderInfoGet
    {
        private SenderInfoAccesser _accesser;
        /// <summary>
        /// Static, so it is shared by every instance: 1 while a hardware read is in progress, 0
        /// otherwise. It is set inside the lock together with _lastReadTime and cleared in the
        /// finally block of ReadSenderInfos; callers that lose the race poll it.
        /// </summary>
        private static volatile int _readflag = 0;

        private ManualResetEvent _resetevent = new ManualResetEvent(false);
        /// <summary>
        /// Starts at DateTime.MinValue, so the first ReadSenderInfos call always finds the window
        /// elapsed and reads.
        /// </summary>
        private DateTime _lastReadTime = new DateTime();
        private IServiceProxy _proxy;
        private List<SenderAddress> _readList;

        /// <summary>
        /// Guards the check-and-set of _lastReadTime and _readflag so that only one caller per
        /// window claims the read.
        /// </summary>
        private object lockobj = new object();

        private SenderInfoManager _senderManager;
        /// <summary>
        /// Optional redundancy lookup keyed by com; while it is null, every address is treated as
        /// Master.
        /// </summary>
        private Func<string, SystemRudeInfo> _getRudeInfoHandle;

        /// <summary>
        /// The proxy is fetched once here and its handlers are wired at once, so its events are
        /// handled from construction on, before InitReader or ReadSenderInfos is called.
        /// </summary>
        public SenderInfoService()
        {
            _senderManager = new SenderInfoManager();
            _accesser = new SenderInfoAccesser();

            _proxy = ServiceProxyManager.ProxtManager.GetProxy();
            InitProxy();
        }

        /// <summary>
        /// Detaches each handler before attaching it, so calling this again does not register the
        /// same handler twice on this proxy.
        /// </summary>
        private void InitProxy()
        {

            _proxy.OnServiceError -= new EventHandler<ServerProxy.ServiceErrorEventArgs>(_proxy_OnServiceError);
            _proxy.OnDeviceComplate -= new EventHandler<ServerProxy.DeviceComplateEventArgs>(_proxy_OnDeviceComplate);
            _proxy.OnDeviceOffline -= new EventHandler<ServerProxy.DeviceConnectEventArgs>(_proxy_OnDeviceOffline);
            _proxy.OnNewDeviceOnline -= new EventHandler<ServerProxy.DeviceConnectEventArgs>(_proxy_OnNewDeviceOnline);


            _proxy.OnServiceError += new EventHandler<ServerProxy.ServiceErrorEventArgs>(_proxy_OnServiceError);
            _proxy.OnDeviceComplate += new EventHandler<ServerProxy.DeviceComplateEventArgs>(_proxy_OnDeviceComplate);
            _proxy.OnDeviceOffline += new EventHandler<ServerProxy.DeviceConnectEventArgs>(_proxy_OnDeviceOffline);
            _proxy.OnNewDeviceOnline += new EventHandler<ServerProxy.DeviceConnectEventArgs>(_proxy_OnNewDeviceOnline);

        }
        /// <summary>
        /// A null or empty sender list raises nothing.
        /// </summary>
        void _proxy_OnNewDeviceOnline(object sender, ServerProxy.DeviceConnectEventArgs e)
        {
            if (e.ConnectSenders != null && e.ConnectSenders.Count > 0)
            {
                NotifySenderOnLine(e.ConnectSenders);
            }
        }

        private void NotifySenderOnLine(List<SenderConnectInfo> coninfs)
        {
            if (OnSenderOnLine != null)
            {
                List<SenderAddress> addresss = new List<SenderAddress>();
                List<OnLineState> onLneStates = new List<OnLineState>();
                for (int i = 0; i < coninfs.Count; i++)
                {
                    // The reported SenderIndex is used unchanged as the address index, narrowed to
                    // a byte.
                    addresss.Add(new SenderAddress(coninfs[i].Com, (byte)coninfs[i].SenderIndex) { SlaveModel = GetMasterSlaveModel(coninfs[i].Com, (byte)coninfs[i].SenderIndex)});

                    onLneStates.Add(OnLineState.Online);
                }
                OnSenderOnLine(this, new SenderOnLineEventArgs() { Addresss = addresss, OnLineState = onLneStates });
            }
        }


        /// <summary>
        /// Returns Master unless the redundancy info for com names this index as a slave. When
        /// master and slave share one com, an entry with both indexes equal to senderindex gives
        /// MasterAndSlave, and an entry whose slave index matches gives Slave. When they differ,
        /// only the slave com can yield Slave. Example: MasterCom and SlaveCom both COM3 with one
        /// entry master 0, slave 1: index 1 gives Slave, index 0 gives Master.
        /// </summary>
        private MasterSlaveModel GetMasterSlaveModel(string com,int senderindex)
        {
            if (_getRudeInfoHandle != null)
            {
                SystemRudeInfo rude = _getRudeInfoHandle(com);
                if (rude != null)
                {
                    if (rude.MasterCom == com && rude.SlaveCom == com)
                    {
                        if (rude.ReduList.Any(a => a.MasterSenderIndex == senderindex && a.SlaveSenderIndex == senderindex))
                        {
                            return MasterSlaveModel.MasterAndSlave;
                        }
                        else if (rude.ReduList.Any(a => a.SlaveSenderIndex == senderindex))
                        {
                            return MasterSlaveModel.Slave;
                        }
                    }
                    else
                    {
                        if (rude.SlaveCom == com)
                        {
                            if (rude.ReduList.Any(a => a.SlaveSenderIndex == senderindex))
                            {
                                return MasterSlaveModel.Slave;
                            }
                        }
                    }
                }               
            }
            return MasterSlaveModel.Master;
        }

        void _proxy_OnDeviceOffline(object sender, ServerProxy.DeviceConnectEventArgs e)
        {
            if (e.ConnectSenders != null && e.ConnectSenders.Count > 0)
            {
                NotifySenderOffLine(e.ConnectSenders);
            }
        }


        private void NotifySenderOffLine(List<SenderConnectInfo> coninfs)
        {
            if (OnSenderOffLine != null)
            {
                List<SenderAddress> addresss = new List<SenderAddress>();
                List<OnLineState> onLneStates = new List<OnLineState>();
                for (int i = 0; i < coninfs.Count; i++)
                {
                    // The address index is the reported SenderIndex minus one, so a reported 1
                    // becomes index 0.
                    SenderAddress address = new SenderAddress(coninfs[i].Com, (byte)(coninfs[i].SenderIndex - 1))
                    {
                        SlaveModel = GetMasterSlaveModel(coninfs[i].Com, (byte)coninfs[i].SenderIndex)
                    };
                    addresss.Add(address);
                    onLneStates.Add(OnLineState.Offline);
                    // Each offline address is also flagged as errored in the manager, but only
                    // when OnSenderOffLine has a subscriber, since this loop sits inside that
                    // check.
                    _senderManager.SetSenderWorkStateError(address);
                }
                OnSenderOffLine(this, new SenderOnLineEventArgs() { Addresss = addresss, OnLineState = onLneStates });
            }         
        }

        /// <summary>
        /// Forwards the proxy's completion event without passing on its arguments.
        /// </summary>
        void _proxy_OnDeviceComplate(object sender, ServerProxy.DeviceComplateEventArgs e)
        {
            if (OnSenderReadComplate != null)
            {
                OnSenderReadComplate(this, new EventArgs());
            }
        }

        void _proxy_OnServiceError(object sender, ServerProxy.ServiceErrorEventArgs e)
        {

        }



        /// <summary>
        /// Picks the first SenderInfo whose Com matches and reads the slot at the address's
        /// SenderIndex from each per-sender collection. Missing slots fall back to null redundancy
        /// info, a new ValueInfo, a new VersionItem and the default WorkStatusType, so an address
        /// with partial data still yields a tuple. Returns null only when no SenderInfo has that
        /// com, which ReadSenderInfos treats as an error.
        /// </summary>
        private Tuple<SenderRedundantStateInfo, ValueInfo, VersionItem, WorkStatusType> GetRedunState(List<SenderInfo>senders, SenderAddress address)
        {
            var sendr = senders.Where(a => a.Com == address.Com).FirstOrDefault();

            if (sendr != null)
            {
                SenderRedundantStateInfo reduinfo = null;
                if (sendr.ReduStates != null && sendr.ReduStates.ContainsKey(address.SenderIndex))
                {
                    reduinfo = sendr.ReduStates[address.SenderIndex];
                }

                ValueInfo refresRateInfo = new ValueInfo();
                // Example: with RefreshRate holding 2 entries, index 1 is read and index 2 keeps
                // the default.
                if (sendr.RefreshRate != null && sendr.RefreshRate.Count > address.SenderIndex)
                {
                    refresRateInfo = sendr.RefreshRate[address.SenderIndex];
                }

                VersionItem versindex = new VersionItem();
                if (sendr.Versions != null && sendr.Versions.Count > address.SenderIndex)
                {
                    versindex = sendr.Versions[address.SenderIndex];
                }

                WorkStatusType workstatetype = default(WorkStatusType);
                if (sendr.WorkStates != null && sendr.WorkStates.Count > address.SenderIndex)
                {
                    workstatetype = sendr.WorkStates[address.SenderIndex];
                }
                var result = new Tuple<SenderRedundantStateInfo, ValueInfo, VersionItem, WorkStatusType>(reduinfo, refresRateInfo, versindex, workstatetype);
                return result;
            }
            return null;
        }


        /// <summary>
        /// Expands the equipment table into one address per sender index: a com with EquipTypeCount
        /// 3 yields indexes 0, 1 and 2, each paired with the same base info. Returns an empty
        /// dictionary, not null, when the table is null or empty.
        /// </summary>
        private Dictionary<SenderAddress, SenderBaseInfo> GetALLSenderAddress()
        {
            Dictionary<SenderAddress, SenderBaseInfo> aa = new Dictionary<SenderAddress, SenderBaseInfo>();
            Dictionary<string, EquipmentInfo> equips = _proxy.EquipmentTable;
            if (equips != null && equips.Count > 0)
            {
                foreach (var item in equips)
                {
                    for (int i = 0; i < item.Value.EquipTypeCount; i++)
                    {
                        SenderAddress address = new SenderAddress(item.Key, (byte)i) { Com = item.Key, SenderIndex = (byte)i, SlaveModel = GetMasterSlaveModel(item.Key, (byte)i) };
                        aa.Add(address, new SenderBaseInfo()
                        {
                            EquipTypeCount = item.Value.EquipTypeCount,
                            SenderName = _accesser.GetSenderName(item.Value.ModuleID),
                            FirstSenderSN = item.Value.FirstSenderSN,
                            MaxCommuPackageSize = item.Value.MaxCommuPackageSize,
                            ModuleID = item.Value.ModuleID
                        });
                    }
                }
            }

            return aa;
        }

        private void NotifyReadALLStart()
        {
            if (OnReadALLStart != null)
            {
                OnReadALLStart(this, new EventArgs());
            }
        }

        private void NotifyReadALLComplate(List<SenderAddress>address)
        {
            if (OnReadALLComplate != null)
            {
                OnReadALLComplate(this, new ReadALLComplateEventArgs() { Addresss = address });
            }          
        }

        private void NotifyReadOneStart(SenderAddress address,SystemMonitorType mtype)
        {
            if (OnOneReadStart != null)
            {
                OnOneReadStart(this, new ReadSenderStartEventArgs() { Address = address,MonitorType=mtype});
            }
        }

        private void NotifyReadOneComplate(SenderAddress address, SystemMonitorType mtype)
        {
            if (OnOneReadComplate != null)
            {
                OnOneReadComplate(this, new ReadSenderComplateEventArgs() { Address = address,MonitorType=mtype,IsSucess=true });
            }
        }

        public event EventHandler<SenderOnLineEventArgs> OnSenderOnLine;

        public event EventHandler<SenderOnLineEventArgs> OnSenderOffLine;

        public event EventHandler OnReadALLStart;

        public event EventHandler<ReadSenderStartEventArgs> OnOneReadStart;

        public event EventHandler<ReadSenderComplateEventArgs> OnOneReadComplate;

        public event EventHandler<ReadALLComplateEventArgs> OnReadALLComplate;

        public event EventHandler OnSenderReadComplate;

        public void InitReader(List<SenderAddress> senders,List<SystemMonitorType> mtypes)
        {
            _readList = senders;
        }

        public void ReadSenderInfos()
        {
            // Raised before any check, so subscribers see a start even when this call skips the
            // hardware read.
            NotifyReadALLStart();

            Dictionary<SenderAddress, SenderBaseInfo> senderbaseinfos = GetALLSenderAddress();
            // The window scales with the number of addresses: none gives 1 second and 5 give 10
            // seconds. Calls that arrive within that time of the last read skip the read.
            int timeoutsec = 20;
            if (senderbaseinfos != null && senderbaseinfos.Count >= 0)
            {
                timeoutsec = senderbaseinfos.Count == 0 ? 1 : senderbaseinfos.Count * 2;
            }
            bool right = false;
            // Only one caller per window passes this check. It stamps the time and raises the flag
            // before releasing the lock, so a second caller entering right after sees both.
            lock (lockobj)
            {
                double a = 0;
                a = DateTime.Now.Subtract(_lastReadTime).TotalSeconds;
                if (a > timeoutsec)
                {
                    _lastReadTime = DateTime.Now;
                    Interlocked.Exchange(ref _readflag, 1);
                    right = true;
                }
            }
            if (right)
            {
                try
                {
                Context.Log.Error("SenderrInfoService 发送卡:此次读取");
                List<SenderInfo>sendrinfos = _accesser.ReadSenderInfos();
                // Stamped again after the read, so the next window counts from when this read
                // finished rather than when it started.
                _lastReadTime = DateTime.Now;
                // Every address is marked errored when the accesser returned null or an empty
                // list, or when the equipment table produced no addresses.
                if (!(sendrinfos != null && senderbaseinfos != null && sendrinfos.Count != 0) || senderbaseinfos.Count==0)
                {
                    _senderManager.SetALLSenderWorkStateError();
                }
                else
                {
                    foreach (var item in senderbaseinfos)
                    {
                        var redustate = GetRedunState(sendrinfos, item.Key);
                        // No reading exists for this com, so the address is flagged and the loop
                        // goes on with the rest.
                        if (redustate == null)
                        {
                            _senderManager.SetSenderWorkStateError(item.Key);
                            continue;
                        }




                        SenderMonitor senderMonitor=new SenderMonitor()
                        {
                            Address = item.Key,
                            SenderName = _accesser.GetSenderName( item.Value.ModuleID),EquipTypeCount=item.Value.EquipTypeCount,
                            FirstSenderSN=item.Value.FirstSenderSN,
                            MaxCommuPackageSize=item.Value.MaxCommuPackageSize,
                            ModuleID=item.Value.ModuleID,
                            OnLineState=OnLineState.Online,
                            ReduStats=redustate.Item1,
                            RefreshRate=redustate.Item2,
                            Version=redustate.Item3,
                            WorkState=redustate.Item4
                        };
                        // Port link states are read per address, one extra accesser call for each.
                        List<LinkState> linkstates = _accesser.ReadPortLinked(item.Key);
                        senderMonitor.Links = linkstates;
                        // Hands the merged record to the manager, which GetSenderMonitor and
                        // GetSenderMonitors read from.
                        _senderManager.UpDataSenderInfo(senderMonitor);
                    }
                }

                }
                finally
                {
                // Cleared after every monitor is updated, or when the read fails, so waiting callers
                // do not proceed on partially refreshed data.
                Interlocked.Exchange(ref _readflag, 0);
                }
            }
            else
            {
                // Polls at most 20 times at 500 ms, so a skipped caller waits up to about 10
                // seconds for a read in progress, then goes on with whatever the manager holds.
                int i = 0;
                while (_readflag != 0 && i < 20)
                {
                    Thread.Sleep(500);
                    i++;
                }
                Context.Log.Error("SenderrInfoService 发送卡:此次不读取");
            }

            // With no equipment, completion reports the addresses of the cached monitors instead,
            // and nothing is raised if the cache is empty too. Otherwise it reports the addresses
            // computed at the start of this call, even when this call did not read.
            if (senderbaseinfos == null || senderbaseinfos.Count == 0)
            {               
                var senders= GetSenderMonitors();
                var addresss =senders.Select(a => a.Address);
                if (addresss != null && addresss.Count() > 0)
                {
                    NotifyReadALLComplate(addresss.ToList());
                }
               
            }
            else
            {
                NotifyReadALLComplate(senderbaseinfos.Keys.ToList());
            }
        }

        public List<SenderMonitor>GetSenderMonitors()
        {
            return _senderManager.GetALLSenderInfo();
        }

        /// <summary>
        /// Scans the equipment table by com and ignores the sender index, so every index on one com
        /// gets the same info. Returns null for an unknown com.
        /// </summary>
        public SenderBaseInfo GetSenderBaseInfo(SenderAddress address)
        {
            Dictionary<string, EquipmentInfo> equips = _proxy.EquipmentTable;
            foreach (var item in equips)
            {
                if (item.Key == address.Com)
                {
                    return new SenderBaseInfo()
                    {
                        SenderName = _accesser.GetSenderName(item.Value.ModuleID),
                        FirstSenderSN = item.Value.FirstSenderSN,
                        EquipTypeCount = item.Value.EquipTypeCount,
                        MaxCommuPackageSize = item.Value.MaxCommuPackageSize,
                        ModuleID = item.Value.ModuleID
                    };
                }
            }

            return null;
        }

        public SenderMonitor GetSenderMonitor(SenderAddress address)
        {
            return _senderManager.GetSenderInfo(address);
        }

        /// <summary>
        /// Applies to roles computed after this call; addresses already built keep their role.
        /// </summary>
        public void SetSystemRudeGet(Func<string, SystemRudeInfo> GetRudes)
        {
            _getRudeInfoHandle = GetRudes;
        }

        /// <summary>
        /// Counts coms in the equipment table, not sender indexes; a com with EquipTypeCount 4
        /// counts once.
        /// </summary>
        public int GetSenderCount()
        {
            return _proxy.EquipmentTable.Count;
        }
    }

    /// <summary>
    /// Sender base info plus the live state that ReadSenderInfos merges in.
    /// </summary>
    public class SenderMonitor : SenderBaseInfo
    {
        public SenderAddress Address { get; set; }

        public OnLineState OnLineState { get; set; }

        public SyveTra.GigabitSystem.Common.WorkStatusType WorkState { get; set; }

        public SyveTra.GigabitSystem.Common.SenderRedundantStateInfo ReduStats { get; set; }

        public VersionItem Version { get; set; }

        public ValueInfo RefreshRate { get; set; }

        public List<LinkState> Links { get; set; }
    }

    /// <summary>
    /// Description of a sender taken from the proxy's equipment table; EquipTypeCount is the number
    /// of sender indexes on that com.
    /// </summary>
    public class SenderBaseInfo
    {
        public UInt16 ModuleID { get; set; }

        public int EquipTypeCount { get; set; }

        public string FirstSenderSN { get; set; }

        public string SenderName { get; set; }

        public int MaxCommuPackageSize { get; set; }

    }
}
