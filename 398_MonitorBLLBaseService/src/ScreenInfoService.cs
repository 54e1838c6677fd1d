/*
 * Keeps the program's view of the connected displays and their redundancy setup current, and
 * derives which senders feed each display. ReadALLScreen reads the raw screens through
 * ScreenInfoAccesser and hands them to ScreenInfoManager, which holds the shared state that every
 * getter reads from. It snapshots the system screens and redundancy configs before and after each
 * update, diffs the two, and raises events for screens added, removed or changed and for
 * redundancy changes. Combined-display notifications from CombineDisplayWatcher also update the
 * manager and raise the read-complete event. The sender getters walk each screen's topology to
 * build scan-board addresses and sender addresses, then enrich them with base info from the sender
 * service.
 */
using Log4NetLibrary;
using Monitor.BLL.BaseService.Screen;
using Monitor.BLL.Common;
using Monitor.HWAccesser;
using Monitor.HWAccesser.Common;
using Monitor.Ioc;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Monitor.BLL.BaseService
{
    public class ScreenInfoService : ServiceBase, IScreenInfoRead, IScreenInfoGet
    {
        /// <summary>
        /// Static, so the guard is shared by every ScreenInfoService instance: 1 while a read is in
        /// progress anywhere, 0 otherwise.
        /// </summary>
        private volatile static int _readflag = 0;
        private ScreenInfoAccesser _accesser;
        private ScreenInfoManager _manager;
        private ISenderInfoGet _senderGet;
        private CombineDisplayWatcher _combineDisplayWatcher;

        /// <summary>
        /// Resolves the sender service from the Ioc container and delegates to the main
        /// constructor.
        /// </summary>
        public ScreenInfoService() : this(Monitor.Ioc.Ioc.Get<ISenderInfoGet>(null))
        {

        }

        public ScreenInfoService(ISenderInfoGet senderGet)
        {
            _combineDisplayWatcher = new CombineDisplayWatcher();
            _senderGet = senderGet;
            _accesser = new ScreenInfoAccesser();
            _manager = (new ScreenInfoManager(_combineDisplayWatcher));
            // Removing each handler before adding it keeps at most one copy of this instance's
            // handler on the sender service.
            _senderGet.OnSenderOffLine -= _senderGet_OnSenderOffLine;
            _senderGet.OnSenderOffLine += _senderGet_OnSenderOffLine;
            _senderGet.OnSenderOnLine -= _senderGet_OnSenderOnLine;
            _senderGet.OnSenderOnLine += _senderGet_OnSenderOnLine;
            _senderGet.OnSenderReadComplate -= _senderGet_OnSenderReadComplate;
            _senderGet.OnSenderReadComplate += _senderGet_OnSenderReadComplate;
            // Hands GetSystemRude to the sender service as a callback, so it can query the
            // redundancy config for a COM on demand.
            _senderGet.SetSystemRudeGet(GetSystemRude);
            _combineDisplayWatcher.CombineDisplayChanged += _combineDisplayWatcher_CombineDisplayChanged;
        }


        /// <summary>
        /// A null or empty super-display list clears the manager's super-display info, and any
        /// other list replaces it. Both paths then report a successful read-complete, so listeners
        /// re-query the updated state.
        /// </summary>
        private void _combineDisplayWatcher_CombineDisplayChanged(object sender, CombineDisplayEventArgs e)
        {
            if (e == null || e.SuperInfoList == null || e.SuperInfoList.Count == 0)
            {
                _manager.ClearSupperDisplayInfo();
                NotifyScreenReadComplate(true);
                return;
            }
            _manager.UpdateSupperDisplayInfo(e.SuperInfoList);
            NotifyScreenReadComplate(true);
        }

        private void _senderGet_OnSenderReadComplate(object sender, EventArgs e)
        {

        }

        private void _senderGet_OnSenderOnLine(object sender, SenderOnLineEventArgs e)
        {

        }

        private void _senderGet_OnSenderOffLine(object sender, SenderOnLineEventArgs e)
        {

        }

        public event EventHandler<ScreenChangeEventArgs> OnScreenChange;

        public event EventHandler<RudeConfigChangeEventArgs> OnRudeChange;

        public event EventHandler<ScreenReadStateEventArgs> OnScreenReadComplate;

        public event EventHandler<ScreenReadStateEventArgs> OnScreenReadStart;

        public void ReadALLScreen()
        {
            // The exchange sets the flag and returns the old value in one atomic step, so only the
            // caller that finds 0 proceeds. A concurrent call is dropped with a warning rather
            // than queued.
            if (Interlocked.Exchange(ref _readflag, 1) == 0)
            {
                try
                {
                    NotifyScreenReadStart();
                    Context.Log.Info("开始读原始屏");
                    bool readsucess = true;
                    List<OriginalScreenInfo> screenInfos = _accesser.ReadScreens(out readsucess);
                    // When the accesser reports failure, nothing is updated and the completion
                    // event reports the read as failed.
                    if (readsucess)
                    {
                        // An empty or null result is only logged. It is still passed to the
                        // manager, so the diff below reports any earlier screens as removed.
                        if (screenInfos == null || screenInfos.Count <= 0)
                        {
                            Context.Log.Fatal("原始显示屏为空!" + readsucess);
                        }

                        // Snapshots taken before the update are the baseline for the change events
                        // below.
                        IEnumerable<SystemScreenInfo> oldsrceens = _manager.GetSystemScreens();
                        IEnumerable<SystemRudeInfo> oldrudes = _manager.GetSystemRudes();
                        _manager.UpDataScreenInfos(screenInfos);
                        IEnumerable<SystemScreenInfo> newScreens = _manager.GetSystemScreens();
                        IEnumerable<SystemRudeInfo> newrudes = _manager.GetSystemRudes();
                        // Read-complete is raised before the change events, so its handlers
                        // already see the updated manager state.
                        NotifyScreenReadComplate(true);
                        List<ScreenAddress> addlist = new List<ScreenAddress>();
                        List<ScreenAddress> removelist = new List<ScreenAddress>();
                        List<ScreenAddress> changelist = new List<ScreenAddress>();
                        bool redusscreensame = CompareScreens(oldsrceens?.ToList(), newScreens?.ToList(), out addlist, out removelist, out changelist);
                        if (redusscreensame==false) {
                            NotifyScreenChange(addlist, removelist, changelist);
                        }

                        List<string> redulist = new List<string>();
                        if (!CompareRedus(oldrudes?.ToList(), newrudes?.ToList(), out redulist)) {
                            NotifyScreenRudeChange(redulist);
                        }
                        Context.Log.Info("完成读取原始屏化");
                    }
                    else
                    {
                        NotifyScreenReadComplate(false);
                    }
                }
                catch (Exception ex)
                {
                    Context.Log.Fatal("读取显示屏失败异常!");
                    Context.Log.LogException( ex);
                }
                // Runs after the catch as well, so an exception still releases the guard. In that
                // case, though, no read-complete event is raised.
                Interlocked.Exchange(ref _readflag, 0);
            }
            else
            {
                Context.Log.Warn("正在读原始屏,放弃命令");
            }
        }

        public IEnumerable<OriginalScreenInfo> GetOriginalScreens()
        {
            return _manager.GetALLScreens();
        }

        public OriginalScreenInfo GetOriginalScreen(string com)
        {
            return _manager.GetScreenInfo(com);
        }

        /// <summary>
        /// Unlike the overload taking a COM, this fills each screen's Senders list. Every screen
        /// therefore costs a full topology walk and one sender-service lookup per sender.
        /// </summary>
        public IEnumerable<SystemScreenInfo> GetSystemScreens()
        {
            IEnumerable<SystemScreenInfo> systemScreens = _manager.GetSystemScreens();
            if (systemScreens != null)
            {
                var list = systemScreens.ToList();
                if (list != null)
                {
                    foreach (var oneinfo in list)
                    {
                        oneinfo.Senders = GetBaseSystemSenderInfo(oneinfo.Address);
                    }
                }
            }

            return systemScreens;
        }

        public IEnumerable<SystemScreenInfo> GetSystemScreens(string com)
        {
            return _manager.GetSystemScreens(com);
        }

        /// <summary>
        /// Fills Senders only when the manager knows the address; otherwise returns null.
        /// </summary>
        public SystemScreenInfo GetStstemScreen(ScreenAddress address)
        {
            var info = _manager.GetSystemScreen(address);
            if (info != null)
            {
                info.Senders = GetBaseSystemSenderInfo(address);
            }
            return info;
        }

        public IEnumerable<SystemRudeInfo> GetSystemRudes()
        {
            return _manager.GetSystemRudes();
        }

        public SystemRudeInfo GetSystemRude(string com)
        {
            return _manager.GetSystemRude(com);
        }

        /// <summary>
        /// Returns null when the screen is unknown. Source regions are grouped by COM, and each
        /// distinct sender index is added once, skipping 255. Redundant regions then either mark an
        /// existing entry as Both or add a new Slave entry. For example, source COM1/0 with
        /// redundancy COM2/0 gives COM1/0 and COM2/0 Slave. A redundant COM1/0 would instead turn
        /// the existing COM1/0 into Both.
        /// </summary>
        public SenderAddressCollection GetSystemSenderInfo(ScreenAddress address)
        {
            List<ScanBDReadAddressInfo> info = GetSystemScanBDInfo(address)?.ScanBDReadAddress;
            List<SenderAddress> list = new List<SenderAddress>();
            if (info != null)
            {
                var g = info.Where(a => a.SrcRegionInfo != null).Select(a => a.SrcRegionInfo).GroupBy(a => a.COM, b => b.SenderIndex);
                foreach (var one in g)
                {
                    IEnumerable<byte> senders = one.Distinct();
                    foreach (byte oneitem in senders)
                    {
                        if (oneitem == 255)
                            continue;
                        list.Add(new SenderAddress(one.Key, oneitem));
                    }
                }
                var f = info.Where(a => a.ReduRegionInfo != null).Select(a => a.ReduRegionInfo).GroupBy(a => a.COM, b => b.SenderIndex);
                foreach (var onerude in f)
                {
                    IEnumerable<byte> senders = onerude.Distinct();
                    foreach (byte oneitem in senders)
                    {
                        if (oneitem == 255)
                            continue;
                        // Exists and Find test the same predicate, so Find always returns an entry
                        // here.
                        if (list.Exists(a => a.Com == onerude.Key && a.SenderIndex == oneitem))
                        {
                            SenderAddress address2 = list.Find(a => a.Com == onerude.Key && a.SenderIndex == oneitem);
                            address2.SlaveModel = MasterSlaveModel.Both;
                        }
                        else
                        {
                            list.Add(new SenderAddress(onerude.Key, oneitem) { SlaveModel = MasterSlaveModel.Slave });
                        }
                    }
                }

                return new SenderAddressCollection() { SenderAddresses = list };
            }

            return null;
        }

        /// <summary>
        /// Builds one scan-board address for each topology entry of the screen, skipping sender
        /// index 255. An entry has redundancy when some config has a MasterCom equal to the entry's
        /// COM and a ReduList item matching its sender and port indices.
        /// </summary>
        public ScanBDReadAddressCollection GetSystemScanBDInfo(ScreenAddress address)
        {
            SystemScreenInfo systemScreen = _manager.GetSystemScreen(address);
            if (systemScreen != null)
            {
                List<ScanBDReadAddressInfo> addresslist = new List<ScanBDReadAddressInfo>();
                List<SystemScreenTopology> datas = systemScreen.Topologys;
                IEnumerable<SystemRudeInfo> redus = GetSystemRudes();
                foreach (SystemScreenTopology one in datas)
                {
                    bool ishasredu = false;
                    SystemRudeInfo redInfo = null;
                    if (redus != null)
                    {
                        redInfo = redus.Where(a => a.MasterCom == one.Com && a.ReduList.Any(b => b.MasterSenderIndex == one.SenderIndex && b.MasterPortIndex == one.PortIndex)).FirstOrDefault();
                        ishasredu = redInfo != null;
                    }

                    SenderRedundancyInfo redundancy = null;
                    if (ishasredu)
                    {
                        // Repeats the condition already tested with Any, so this is non-null
                        // whenever redInfo is.
                        redundancy = redInfo.ReduList.Where(b => b.MasterSenderIndex == one.SenderIndex && b.MasterPortIndex == one.PortIndex).FirstOrDefault();

                    }
                    // The redundant region takes the config's SlaveCom and slave sender index but
                    // keeps the master's port and connect index.
                    if (one.SenderIndex != 255)
                        addresslist.Add(new ScanBDReadAddressInfo()
                        {
                            SrcRegionInfo = new ScanBDReadRegionAddress(one.Com, (byte)one.SenderIndex, (byte)one.PortIndex, (ushort)one.ConnectIndex),
                            IsHasRedundancy = ishasredu,
                            ReduRegionInfo = ishasredu ? new ScanBDReadRegionAddress(redInfo.SlaveCom, redundancy.SlaveSenderIndex, (byte)one.PortIndex, (ushort)one.ConnectIndex) : null,
                        });
                }


                return new ScanBDReadAddressCollection() { ScanBDReadAddress = addresslist };
            }

            return null;
        }

        /// <summary>
        /// Senders the sender service returns no base info for are left out, so the result can be
        /// shorter than the address list. It is empty, never null, when the screen is unknown.
        /// </summary>
        private List<SystemSenderInfo> GetBaseSystemSenderInfo(ScreenAddress address)
        {
            SenderAddressCollection Addresses = GetSystemSenderInfo(address);

            List<SystemSenderInfo> list = new List<SystemSenderInfo>();
            if (Addresses != null && Addresses.SenderAddresses != null)
            {
                foreach (SenderAddress oneitem in Addresses.SenderAddresses)
                {
                    SenderBaseInfo senderInfo = _senderGet.GetSenderBaseInfo(oneitem);
                    if (senderInfo != null)
                    {
                        SystemSenderInfo systemSendInfo = new SystemSenderInfo()
                        {
                            Address = oneitem,
                            ModelID = senderInfo.ModuleID,
                            SenderName = senderInfo.SenderName
                        };
                        list.Add(systemSendInfo);
                    }
                }
            }


            return list;
        }

        /// <summary>
        /// Returns true when nothing changed, and the out list then stays null. If exactly one side
        /// is null and the other is empty, it also returns true.
        /// </summary>
        private bool CompareRedus(List<SystemRudeInfo> oldRudes, List<SystemRudeInfo> newRudes, out List<string> redusChangelist)
        {
            redusChangelist = null;
            //比较两次显示屏是否一样
            if (oldRudes == null && newRudes == null)
            {
                return true;
            }
            else if (oldRudes != null && newRudes == null)
            {
                var com = oldRudes.Select(w => w.MasterCom);
                if (com != null && com.Count() != 0)
                {
                    redusChangelist = com.ToList();
                    return false;
                }
            }
            else if (oldRudes == null && newRudes != null)
            {
                var com = newRudes.Select(w => w.MasterCom);
                if (com != null && com.Count() != 0)
                {
                    redusChangelist = com.ToList();
                    return false;
                }
            }
            else
            {
                // The symmetric difference uses SystemRudeInfo's own equality. A config that
                // differs between the snapshots shows up from both sides, so its MasterCom can
                // appear twice. For example, old {COM3 config A} and new {COM3 config A'} give
                // ["COM3", "COM3"].
                var listdiff = (oldRudes.Union(newRudes)).Except(oldRudes.Intersect(newRudes));

                if (listdiff != null && listdiff.Count() != 0)
                {
                    redusChangelist = listdiff.Select(w => w.MasterCom).ToList();
                    return false;
                }

            }

            return true;
        }

        /// <summary>
        /// Matches screens by Address. A match whose whole info is Equal counts as same; otherwise
        /// it counts as changed. New addresses that match nothing are added, and old ones that
        /// match nothing are removed. For example, old {A, B} and new {B', C}, where B' differs
        /// from B, give change [B], add [C] and remove [A].
        /// </summary>
        private bool CompareScreens(List<SystemScreenInfo> oldSystemScreens, List<SystemScreenInfo> newSystemScreens, out List<ScreenAddress> addlist, out List<ScreenAddress> removelist, out List<ScreenAddress> changelist)
        {
            addlist = new List<ScreenAddress>();
            removelist = new List<ScreenAddress>();
            changelist = new List<ScreenAddress>();
            //比较两次显示屏是否一样
            if (oldSystemScreens == null && newSystemScreens == null)
            {
                return true;
            }
            // Unlike CompareRedus, a null side always reports a difference, even when the other
            // list is empty.
            if (oldSystemScreens != null && newSystemScreens == null)
            {
                var address = oldSystemScreens.Select(w => w.Address);
                if (address != null)
                {
                    removelist = address.ToList();
                }
                return false;
            }
            if (oldSystemScreens == null && newSystemScreens != null)
            {
                var address = newSystemScreens.Select(w => w.Address);
                if (address != null)
                {
                    addlist = address.ToList();
                }
                return false;
            }
            List<ScreenAddress> samelist = new List<ScreenAddress>();
            for (int i = 0; i < oldSystemScreens.Count; i++)
            {
                SystemScreenInfo oneOldAddres = oldSystemScreens[i];
                // Find returns the first match, so with duplicate addresses in the new list, the
                // later ones are classified against the same first entry.
                var find = newSystemScreens.Find(w => w.Address.Equals(oneOldAddres.Address));
                if (find != null)
                {
                    if (find.Equals(oneOldAddres))
                    {
                        samelist.Add(find.Address);
                    }
                    else
                    {
                        changelist.Add(find.Address);
                    }
                }
            }
            var newlist = newSystemScreens.Select(w => w.Address);
            foreach (var oneadd in newlist)
            {
                // Contains uses ScreenAddress equality, the same test as the address match above.
                if (!samelist.Contains(oneadd) && !changelist.Contains(oneadd))
                {
                    addlist.Add(oneadd);
                }
            }
            var oldlist = oldSystemScreens.Select(w => w.Address);
            foreach (var oneadd in oldlist)
            {
                if (!samelist.Contains(oneadd) && !changelist.Contains(oneadd))
                {
                    removelist.Add(oneadd);
                }
            }
            if (changelist.Count == 0 && addlist.Count == 0 && removelist.Count == 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// The lists are handed to subscribers as they are.
        /// </summary>
        private void NotifyScreenChange(List<ScreenAddress> addcoms, List<ScreenAddress> remcoms, List<ScreenAddress> changecoms)
        {
            if (OnScreenChange != null)
            {
                OnScreenChange(this, new ScreenChangeEventArgs() { AddAddress = addcoms, ChangeAddress = changecoms, RemoveAddress = remcoms });
            }
        }
        private void NotifyScreenRudeChange(List<string> changecoms)
        {
            if (OnRudeChange != null)
            {
                OnRudeChange(this, new RudeConfigChangeEventArgs() { ChangeComs = changecoms });
            }
        }
        /// <summary>
        /// Raised with true after a successful screen read and after each combined-display update,
        /// and with false when the accesser reports failure.
        /// </summary>
        private void NotifyScreenReadComplate(bool isSucess)
        {
            if (OnScreenReadComplate != null)
            {
                OnScreenReadComplate(this, new ScreenReadStateEventArgs() { IsReadSucess = isSucess });
            }
        }

        /// <summary>
        /// IsReadSucess is false here because there is no result yet. Subscribers should not read
        /// it as a failure.
        /// </summary>
        private void NotifyScreenReadStart()
        {
            if (OnScreenReadStart != null)
            {
                OnScreenReadStart(this, new ScreenReadStateEventArgs() { IsReadSucess = false });
            }
        }

    }

    /// <summary>
    /// Screen addresses added, removed or changed between two reads, as classified by
    /// CompareScreens.
    /// </summary>
    public class ScreenChangeEventArgs : EventArgs
    {
        public List<ScreenAddress> AddAddress { get; set; }

        public List<ScreenAddress> RemoveAddress { get; set; }

        public List<ScreenAddress> ChangeAddress { get; set; }

    }
    public class RudeConfigChangeEventArgs : EventArgs
    {
        /// <summary>
        /// MasterCom values of the redundancy configs that differ between reads. It may contain
        /// duplicates.
        /// </summary>
        public List<string> ChangeComs { get; set; }

    }

    public class ScreenReadStateEventArgs : EventArgs
    {
        public bool IsReadSucess { get; set; }
    }
}
