/*
 * Turns device messages from MessageNotifyService into .NET events for the views. The constructor
 * resolves its dependencies and registers ten handlers. Each handler writes to the DB service, to
 * one of two caches, or to the spot-check dictionary, then raises its event. The query methods
 * read those stores, read live data through _screenGet or _hwService, or for spot checks fall back
 * to the DB. The two caches and the spot-check dictionary are keyed by screen SN and hold the
 * latest value per screen, so queries return data only after the matching messages have arrived.
 */
using Easy.MessageHub;
using Monitor.BLL.BaseService;
using Monitor.BLL.Common;
using Monitor.BLL.Service.Notify;
using Monitor.BLL.Service.ScreenMonitor;
using Monitor.BLL.Service.SpotCheak;
using Monitor.Common;
using Monitor.HWAccesser.Common;
using Monitor.Ioc;
using Log4NetLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using Monitor.BLL.Service.Brightness;
using static Monitor.BLL.Common.SpotCheckConfig;

namespace Monitor.BLL.Service.MonitorDB
{
    /// <summary>
    /// The handlers are entered through the names given in RegisterService. Events are raised on
    /// whatever thread delivers the message, and subscribers are called synchronously before the
    /// handler returns.
    /// </summary>
    public class MonitorDBManagerService :
        IMonitorDBManagerService,
        IScreenMonitorDataReceiver,
        IScreenMessageReceiver
    {
        private IScreenInfoGet _screenGet;
        private IMonitorDBService _dbService;
        private OtherHWService _hwService;
        private ILogService _log;
        /// <summary>
        /// Keyed by "ScreenMonitorDataCacheItem" plus the screen SN. Only ReceiveScreenMonitor
        /// writes to it, and every monitor query reads from it.
        /// </summary>
        private CacheManager<ScreenMonitorDataCacheItem> _mdataCache = new CacheManager<ScreenMonitorDataCacheItem>();
        /// <summary>
        /// Keyed by "ScreenBrightDataCacheItem" plus the screen SN. One item holds both screen and
        /// environment brightness, so each of the two brightness handlers updates its own half and
        /// keeps the other.
        /// </summary>
        private CacheManager<ScreenBrightDataCacheItem> _brightCache = new CacheManager<ScreenBrightDataCacheItem>();
        /// <summary>
        /// The latest spot-check result per screen SN, kept in memory only.
        /// GetScreenSpotCheakResultInfo reads it before asking the DB.
        /// </summary>
        private Dictionary<string, ScreenSpotCheakData> _spotCheakDataDICTest = new Dictionary<string, ScreenSpotCheakData>();

        /// <summary>
        /// The four dependencies are fetched from the container here, so they must already be
        /// registered when this service is constructed. The log instance is created under the name
        /// "MonitorDBService".
        /// </summary>
        public MonitorDBManagerService()
        {
            _screenGet = Ioc.Ioc.Get<IScreenInfoGet>();
            _dbService = Ioc.Ioc.Get<IMonitorDBService>();
            _hwService = Ioc.Ioc.Get<OtherHWService>();
            _log = Ioc.Ioc.Get<LogFactory>().CreateLog("MonitorDBService");
            // Nothing else registers the service, and the views only follow its events: it
            // registers itself, as the alarm statistics and alarm content services do.
            RegisterService();
        }

        #region 事件

        public event EventHandler<MonitorDBSenerOffLineEventArgs> OnSenderOffLine;
        public event EventHandler<MonitorDBSenerOnLineEventArgs> OnSenderOnLine;
        public event EventHandler<MonitorDBReceiveSenderMonitorEventArgs> OnReceiveScreenSenderMonitor;
        public event EventHandler<MonitorDBReceiveScanBDMonitorEventArgs> OnReceiveScanBDMonitor;
        public event EventHandler<MonitorDBReceiveScreenMonitorDataEventArgs> OnReceiveScreenMonitor;
        public event EventHandler<MonitorDBScreenChangeEventArgs> OnSystemScreenChange;
        public event EventHandler<MonitorDBScreenReadComplateEventArgs> OnSystemScreenReadComplate;
        public event EventHandler<MonitorBDReduChangeEventArgs> OnSysScreenReduChange;
        public event EventHandler<MonitorDBScreenVaildEventArgs> OnSystemScreenValidChange;
        public event EventHandler<MonitorScreenSpotCheakEventArgs> OnScreenSpotCheakComplate;
        public event EventHandler<MonitorBrightEventArgs> OnMonitorBrightComplate;

        #endregion

        #region  注册服务 =============================================================
        /// <summary>
        /// Subscribes ten handlers under fixed names. UnRegisterService passes the same names and
        /// method groups, so a handler added here also has to be added there, or it stays
        /// subscribed.
        /// </summary>
        public void RegisterService()
        {
            MessageNotifyService.Service.RegisterScreenMonitorMessageReceive("ScreenMonitor", ReceiveScreenMonitor);
            MessageNotifyService.Service.RegisterScreenSenderMessageReceive("ScreenSenderMonitor", ReceiveScreenSenderMonitor);
            MessageNotifyService.Service.RegisterScreenScanBDMessageReceive("ScreenScanBDMonitor", ReceiveScreenScanBDMonitor);
            MessageNotifyService.Service.RegisterScreenReduReceive("ReduChange", ReceiveReduChangeMessage);
            MessageNotifyService.Service.RegisterScreenComplateReceive("ScreenComplate", ReceiveScreenComplateMessage);
            MessageNotifyService.Service.RegisterSenderOfflineReceive("SenderOffLine", ReceiveSenderOffLineMessage);
            MessageNotifyService.Service.RegisterSenderOnlineReceive("SenderOLine", ReceiveSenderOnLineMessage);
            MessageNotifyService.Service.RegisterScreenSpotCheakResultReceive("SpotCheakResult", RegisterScreenSpotCheakMessage);
            MessageNotifyService.Service.RegisterSystemBrightReceive("SystemBright", ReceiveSystemBright);
            MessageNotifyService.Service.RegisterScreenEnvironmentBrightReceive("EnvironmentBright", ReceiveEnvironmentSystemBright);
        }

        public void UnRegisterService()
        {
            MessageNotifyService.Service.UnRegisterScreenMonitorMessageReceive("ScreenMonitor", ReceiveScreenMonitor);
            MessageNotifyService.Service.UnRegisterScreenSenderMessageReceive("ScreenSenderMonitor", ReceiveScreenSenderMonitor);
            MessageNotifyService.Service.UnRegisterScreenScanBDMessageReceive("ScreenScanBDMonitor", ReceiveScreenScanBDMonitor);
            MessageNotifyService.Service.UnRegisterScreenReduReceive("ReduChange", ReceiveReduChangeMessage);
            MessageNotifyService.Service.UnRegisterScreenComplateReceive("ScreenComplate", ReceiveScreenComplateMessage);
            MessageNotifyService.Service.UnRegisterSenderOfflineReceive("SenderOffLine", ReceiveSenderOffLineMessage);
            MessageNotifyService.Service.UnRegisterSenderOnlineReceive("SenderOLine", ReceiveSenderOnLineMessage);
            MessageNotifyService.Service.UnRegisterScreenSpotCheakResultReceive("SpotCheakResult", RegisterScreenSpotCheakMessage);

            MessageNotifyService.Service.UnRegisterSystemBrightReceive("SystemBright", ReceiveSystemBright);
            MessageNotifyService.Service.UnRegisterScreenEnvironmentBrightReceive("EnvironmentBright", ReceiveEnvironmentSystemBright);

        }


        /// <summary>
        /// Read-modify-write on the shared brightness item. For example, the first
        /// screen-brightness message for SN "A" builds a new item. Its EnvironmentBright keeps the
        /// constructor default of Brightness -1 with ReadResultState None. The event therefore
        /// reports -1 for environment brightness until an environment message arrives.
        /// </summary>
        private void ReceiveSystemBright(ScreenBrightMessage msg)
        {
            _log.LogMethodDebug("屏体亮度:", msg);
            string key1 = ScreenBrightDataCacheItem.CreateBrightCacheKey(msg.Address);
            ScreenBrightDataCacheItem brightCacheItem = _brightCache.GetItem(key1);
            if (brightCacheItem != null)
            {
                brightCacheItem.ScreenBright = msg.BrightValue;
            }
            else
            {
                brightCacheItem = new ScreenBrightDataCacheItem(msg.Address)
                {
                    ScreenBright = msg.BrightValue
                };
            }
            // Needed so a newly built item enters the cache. For an existing item, the same object
            // that was just changed is handed back.
            _brightCache.PutItem(brightCacheItem);

            // Raised outside any try block, so an exception from a subscriber reaches the code
            // that delivered the message.
            if (OnMonitorBrightComplate != null)
            {
                OnMonitorBrightComplate(this, new MonitorBrightEventArgs()
                {
                    Address = msg.Address,
                    ScreenBright = brightCacheItem.ScreenBright,
                    EnvironmentBright = brightCacheItem.EnvironmentBright
                });
            }
        }

        /// <summary>
        /// Mirror of ReceiveSystemBright. A new item here keeps the default screen brightness of
        /// BrightnessValue -1 and ReadResultState None, and both values are sent in the event.
        /// </summary>
        private void ReceiveEnvironmentSystemBright(ScreenEnvironmentBrightMessage msg)
        {
            _log.LogMethodDebug("环境亮度:", msg);
            string key1 = ScreenBrightDataCacheItem.CreateBrightCacheKey(msg.Address);
            ScreenBrightDataCacheItem brightCacheItem = _brightCache.GetItem(key1);
            if (brightCacheItem != null)
            {
                brightCacheItem.EnvironmentBright = msg.Brightness;
            }
            else
            {
                brightCacheItem = new ScreenBrightDataCacheItem(msg.Address)
                {
                    EnvironmentBright = msg.Brightness
                };
            }
            _brightCache.PutItem(brightCacheItem);

            if (OnMonitorBrightComplate != null)
            {
                OnMonitorBrightComplate(this, new MonitorBrightEventArgs()
                {
                    Address = msg.Address,
                    ScreenBright = brightCacheItem.ScreenBright,
                    EnvironmentBright = brightCacheItem.EnvironmentBright
                });
            }
        }


        #endregion

        #region 接收监控数据

        /// <summary>
        /// Saves to the DB, then caches, then notifies. The save and the cache write sit outside
        /// the try block, so a failing save skips caching and the event. Only subscriber exceptions
        /// are caught and logged.
        /// </summary>
        public void ReceiveScreenMonitor(ScreenMonitorDataMessage msg)
        {
            _dbService.SaveScreenMonitorData(msg.Monitor);
            _mdataCache.PutItem(new ScreenMonitorDataCacheItem(msg.Monitor));
            _log.LogMethodDebug("监控数据:", msg.Monitor.Screen, msg.Monitor);
            try
            {
                if (OnReceiveScreenMonitor != null)
                {
                    OnReceiveScreenMonitor(this, new MonitorDBReceiveScreenMonitorDataEventArgs()
                    {
                        Monitor = msg.Monitor
                    });
                }
            }
            catch (Exception e)
            {
                _log.LogException(e);
            }

        }

        /// <summary>
        /// Only relayed, never cached or saved. GetScreenSenderMonitors therefore reflects only the
        /// sender lists carried inside ScreenMonitor messages, not these updates.
        /// </summary>
        public void ReceiveScreenSenderMonitor(ScreenSenderMonitorMessage msg)
        {
            _log.LogMethodDebug(msg.Monitor);
            try
            {
                if (OnReceiveScreenSenderMonitor != null)
                {
                    OnReceiveScreenSenderMonitor(this, new MonitorDBReceiveSenderMonitorEventArgs()
                    {
                        Monitor = msg.Monitor,
                        ScreenAddress = msg.Address
                    });
                }
            }
            catch (Exception e)
            {
                _log.LogException(e);
            }
        }

        /// <summary>
        /// Like the sender handler, this only relays the message: nothing is cached, saved or
        /// logged.
        /// </summary>
        public void ReceiveScreenScanBDMonitor(ScreenScanBDMonitorMessage msg)
        {
            try
            {
                if (OnReceiveScanBDMonitor != null)
                {
                    OnReceiveScanBDMonitor(this, new MonitorDBReceiveScanBDMonitorEventArgs()
                    {
                        Monitor = msg.Monitor,
                        ScreenAddress = msg.Address
                    });
                }
            }
            catch (Exception e)
            {
                _log.LogException(e);
            }
        }

        /// <summary>
        /// msg.Changes is only logged. The full redundancy list is re-read from _screenGet and
        /// saved only when it has entries. The event fires anyway, with a null list when the getter
        /// returned null and an empty list when it returned none.
        /// </summary>
        public void ReceiveReduChangeMessage(ScreenReduChangeMessage msg)
        {
            _log.LogMethodDebug("冗余变更 ", msg.Changes);
            try
            {
                IEnumerable<SystemRudeInfo> sysRudes = _screenGet.GetSystemRudes();
                if (sysRudes != null && sysRudes.Count() > 0)
                {
                    _dbService.SaveSystemReduInfo(sysRudes.ToList());
                }

                if (OnSysScreenReduChange != null)
                {
                    OnSysScreenReduChange.Invoke(this, new MonitorBDReduChangeEventArgs()
                    {
                        Rudes = sysRudes != null ? sysRudes.ToList() : null
                    });
                }
            }
            catch (Exception e)
            {
                _log.LogException(e);
            }
        }

        /// <summary>
        /// Reads the screens again from _screenGet and saves them one at a time. Subscribers always
        /// get a non-null list, empty when there are no screens. If one save throws, the remaining
        /// saves and the event are skipped and the exception is logged.
        /// </summary>
        public void ReceiveScreenComplateMessage(ScreenReadComplateMessage msg)
        {
            try
            {
                IEnumerable<SystemScreenInfo> screens = _screenGet.GetSystemScreens();
                _log.LogMethodDebug("显示屏读取完成 ", screens);
                if (screens != null && screens.Count() > 0)
                {
                    foreach (SystemScreenInfo screen in screens)
                    {
                        _dbService.SaveScreenInfo(screen);
                    }

                    if (OnSystemScreenReadComplate != null)
                    {
                        OnSystemScreenReadComplate(this, new MonitorDBScreenReadComplateEventArgs()
                        {
                            Screens = screens.ToList()
                        });
                    }
                }
                else
                {
                    if (OnSystemScreenReadComplate != null)
                    {
                        OnSystemScreenReadComplate(this, new MonitorDBScreenReadComplateEventArgs()
                        {
                            Screens = new List<SystemScreenInfo>()
                        });
                    }
                }
            }
            catch (Exception e)
            {
                _log.LogException(e);
            }
        }

        /// <summary>
        /// The address comes from msg.Addresss. Nothing is cached, so online state is known only to
        /// the subscribers.
        /// </summary>
        public void ReceiveSenderOffLineMessage(SenderOffLineMessage msg)
        {
            _log.LogMethodDebug("发送卡下线 ", msg);
            try
            {
                if (OnSenderOffLine != null)
                {
                    OnSenderOffLine(this, new MonitorDBSenerOffLineEventArgs()
                    {
                        Address = msg.Addresss
                    });
                }
            }
            catch (Exception e)
            {
                _log.LogException(e);
            }
        }

        public void ReceiveSenderOnLineMessage(SenderOnLineMessage msg)
        {
            _log.LogMethodDebug("发送卡上线 ", msg);
            try
            {
                if (OnSenderOnLine != null)
                {
                    OnSenderOnLine(this, new MonitorDBSenerOnLineEventArgs()
                    {
                        Address = msg.Addresss
                    });
                }
            }
            catch (Exception e)
            {
                _log.LogException(e);
            }
        }


        #endregion 接收监控数据

        #region 查询监控数据

        /// <summary>
        /// 读取所有监控数据
        /// </summary>
        /// <returns></returns>
        public List<ScreenMonitorData> GetALLScreenMonitorDatas()
        {
            // Returns null when the system reports no screens or the monitor cache is empty.
            // Otherwise it builds one new ScreenMonitorData per cached item. The ScanBDMonitors
            // and SenderMointors lists in it are the cached instances, not copies.
            IEnumerable<SystemScreenInfo> screens = _screenGet.GetSystemScreens();
            if (screens != null && screens.Count() > 0)
            {
                List<ScreenAddress> addresss = screens.Select(a => a.Address).ToList();

                List<ScreenMonitorDataCacheItem> cacheItems = _mdataCache.GetItems();
                if (cacheItems != null && cacheItems.Count > 0)
                {
                    List<ScreenMonitorData> mondata = new List<ScreenMonitorData>();
                    foreach (ScreenMonitorDataCacheItem cacheItem in cacheItems)
                    {
                        mondata.Add(new ScreenMonitorData()
                        {
                            Screen = cacheItem.MonitorData.Screen,
                            ScanBDMonitors = cacheItem.MonitorData.ScanBDMonitors,
                            SenderMointors = cacheItem.MonitorData.SenderMointors,
                        });
                    }

                    return mondata;
                }
            }
            return null;
        }

        /// <summary>
        /// 读取指定地址对应屏体的监控数据
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public ScreenMonitorData GetScreenMonitorData(ScreenAddress address)
        {
            // Builds the key the same way as the cache item constructor, from address.SN. A null
            // address throws here, inside the key builder.
            string key = ScreenMonitorDataCacheItem.GetScreenMonitorCacheKey(address);
            ScreenMonitorDataCacheItem cacheItem = _mdataCache.GetItem(key);
            if (cacheItem != null)
            {
                return new ScreenMonitorData()
                {
                    Screen = cacheItem.MonitorData.Screen,
                    ScanBDMonitors = cacheItem.MonitorData.ScanBDMonitors,
                    SenderMointors = cacheItem.MonitorData.SenderMointors
                };
            };
            return null;
        }

        /// <summary>
        /// 读取指定屏体地址的发送卡监控数据
        /// </summary>
        /// <param name="screen"></param>
        /// <returns></returns>
        public List<ScreenSenderMonitor> GetScreenSenderMonitors(ScreenAddress screen)
        {
            // The returned list is the one held in the cache item, so a caller that changes it
            // changes the cached data.
            ScreenMonitorData monData = GetScreenMonitorData(screen);
            if (monData != null)
            {
                return monData.SenderMointors;
            }
            return null;
        }

        /// <summary>
        /// 读取指定屏体地址的指定发送卡监控数据
        /// </summary>
        /// <param name="scradd"></param>
        /// <param name="sendadd"></param>
        /// <returns></returns>
        public ScreenSenderMonitor GetScreenSenderMonitor(ScreenAddress scradd, SenderAddress sendadd)
        {
            List<ScreenSenderMonitor> senders = GetScreenSenderMonitors(scradd);
            if (senders != null && senders.Count > 0)
            {
                // Returns the first sender whose Address compares equal with ==, or null when none
                // matches.
                return senders.Where(a => a.Address == sendadd).FirstOrDefault();
            }
            return null;
        }

        /// <summary>
        /// 读取指定屏体地址的扫描板监控数据
        /// </summary>
        /// <param name="screen"></param>
        /// <returns></returns>
        public List<ScreenScanBDMonitor> GetScreenScanBDMonitors(ScreenAddress screen)
        {
            ScreenMonitorData monData = GetScreenMonitorData(screen);
            if (monData != null)
            {
                return monData.ScanBDMonitors;
            }
            return null;
        }

        /// <summary>
        /// 读取指定屏体地址的指定扫描板监控数据
        /// </summary>
        /// <param name="scradd"></param>
        /// <param name="scanbdadd"></param>
        /// <returns></returns>
        public ScreenScanBDMonitor GetScreenScanBDMonitor(ScreenAddress scradd, ScanBDReadAddressInfo scanbdadd)
        {
            List<ScreenScanBDMonitor> scanbds = GetScreenScanBDMonitors(scradd);
            if (scanbds != null && scanbds.Count > 0)
            {
                // Same lookup as GetScreenSenderMonitor, applied to scan boards.
                return scanbds.Where(a => a.Address == scanbdadd).FirstOrDefault();
            }
            return null;

        }


        #endregion 查询监控数据


        #region 查询显示屏数据

        /// <summary>
        /// 读取系统中所有显示屏数据
        /// </summary>
        /// <returns></returns>
        public List<SystemScreenInfo> GetSystemScreenInfos()
        {
            // Reads live data through _screenGet, not the DB. Any exception is logged and null is
            // returned, so null can mean either an error or no screens.
            try
            {
                _log.LogMethodDebug("所有显示屏数据 ", "GetSystemScreenInfos");
                List<SystemScreenInfo> infos = GetSystemScreenInfosFromSystem();
                _log.LogReturnDebug(infos);
                return infos;
            }
            catch (Exception e)
            {
                _log.LogException(e);
            }
            return null;
        }


        /// <summary>
        ///  读取指定地址对应的显示屏数据
        /// </summary>
        /// <returns></returns>
        public SystemScreenInfo GetSystemScreenInfo(ScreenAddress address)
        {
            // Same pattern for one screen. Both a failed read and an unknown address give null.
            try
            {
                _log.LogMethodDebug("屏体数据 ", address);
                SystemScreenInfo info = GetSystemScreenInfoFromSystem(address);
                _log.LogReturnDebug(info);
                return info;
            }
            catch (Exception e)
            {
                _log.LogException(e);
            }
            return null;
        }


        private SystemScreenInfo GetSystemScreenInfoFromSystem(ScreenAddress address)
        {
            return _screenGet.GetStstemScreen(address);
        }

        private List<SystemScreenInfo> GetSystemScreenInfosFromSystem()
        {
            IEnumerable<SystemScreenInfo> infos = _screenGet.GetSystemScreens();

            // Materialised with ToList, so callers get their own list object. The screen objects
            // inside it are still the ones the getter returned.
            return infos == null ? null : infos.ToList();
        }

        private SystemScreenInfo GetSystemScreenInfoFromDB(ScreenAddress address)
        {
            return _dbService.GetScreenInfo(address);
        }

        private List<SystemScreenInfo> GetSystemScreenInfosFromDB()
        {
            return _dbService.GetALLScreenInfos();
        }



        /// <summary>
        ///  读取系统中所有冗余数据
        /// </summary>
        /// <returns></returns>
        public List<SystemRudeInfo> GetSystemRudeInfos()
        {
            IEnumerable<SystemRudeInfo> rudes = _screenGet.GetSystemRudes();
            return rudes == null ? null : rudes.ToList();
        }

        /// <summary>
        ///  读取指定地址对应的冗余只读数据
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public List<SystemRudeInfo> GetSystemRudeInfo(ScreenAddress address)
        {
            // Keeps entries whose MasterCom equals address.Com. For example, two entries on other
            // ports give an empty list, while a getter that returns nothing gives null.
            IEnumerable<SystemRudeInfo> rds = _screenGet.GetSystemRudes();
            if (rds != null && rds.Count() > 0)
            {
                return rds.Where(a => a.MasterCom == address.Com).Select(a => a).ToList();
            }
            return null;
        }

        /// <summary>
        ///  读取当前屏的发送卡信息
        /// </summary>
        /// <returns></returns>            
        public List<SystemSenderInfo> GetSystemScreenSenderInfos(ScreenAddress address)
        {
            SystemScreenInfo info = _screenGet.GetStstemScreen(address);
            // Null when the screen is not found, because of the null-conditional access.
            return info?.Senders;
        }

        /// <summary>
        /// 读取系统中采集卡功能板
        /// </summary>
        /// <returns></returns>
        public List<FunctionCardLoction> GetSystemScreenFunction(ScreenAddress address)
        {
            // Filters the connected function cards by the screen's Com. This follows the same rule
            // as GetSystemRudeInfo: null when no cards exist, and an empty list when none are on
            // this port.
            List<FunctionCardLoction> fucs = _hwService.GetSystemConnectFunction();
            if (fucs != null && fucs.Count > 0)
            {
                return fucs.Where(a => a.Com == address.Com).ToList();
            }
            return null;
        }
       #endregion 查询显示屏数据

        #region 点检

        /// <summary>
        /// Ignores empty messages. It stores the result by SN before saving it to the DB, so a
        /// query sees the new result even if the save throws. A null ScreenAddress throws at the SN
        /// lookup.
        /// </summary>
        private void RegisterScreenSpotCheakMessage(SpotCheakComplateMessage obj)
        {
            if (obj == null || obj.ScreenSpotCheakData == null)
            {
                return;
            }

            if (_spotCheakDataDICTest.ContainsKey(obj.ScreenSpotCheakData.ScreenAddress.SN))
            {//更新
                // Replaces any earlier result for the same SN, so only the latest spot check is
                // kept in memory.
                _spotCheakDataDICTest[obj.ScreenSpotCheakData.ScreenAddress.SN] = obj.ScreenSpotCheakData;
            }
            else
            {
                _spotCheakDataDICTest.Add(obj.ScreenSpotCheakData.ScreenAddress.SN, obj.ScreenSpotCheakData);
            }

            _dbService.SaveScreenSpotCheakData(obj.ScreenSpotCheakData);

            if (OnScreenSpotCheakComplate != null)
            {
                OnScreenSpotCheakComplate(this, new MonitorScreenSpotCheakEventArgs()
                {
                    ScreenSpotCheak = obj.ScreenSpotCheakData
                });
            }
        }

        /// <summary>
        /// 读取点检数据
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public ScreenSpotCheakData GetScreenSpotCheakResultInfo(ScreenAddress address)
        {
            // Memory first, then the DB. A DB result is not put into the dictionary, so each query
            // for an SN not yet seen in a message goes to the DB again.
            if (address != null)
            {
                if (_spotCheakDataDICTest.ContainsKey(address.SN))
                {
                    return _spotCheakDataDICTest[address.SN];
                }
                else
                {
                    ScreenSpotCheakData data = _dbService.GetScreenSpotCheakData(address);
                    return data;
                }
            }
            return null;
        }
        #endregion

        #region 亮度
        /// <summary>
        /// Null only when the address is null or no brightness message has arrived for this SN. If
        /// only an environment message has arrived, this returns the default object with
        /// BrightnessValue -1 and ReadResultState None.
        /// </summary>
        public ScanBDBrightness GetSystemScreenBrightness(ScreenAddress address)
        {
            if (address != null)
            {
                string key1 = ScreenBrightDataCacheItem.CreateBrightCacheKey(address);
                ScreenBrightDataCacheItem brightCacheItem = _brightCache.GetItem(key1);
                if (brightCacheItem != null)
                {
                    return brightCacheItem.ScreenBright;
                }
            }
            return null;
        }

        /// <summary>
        /// Mirror of GetSystemScreenBrightness. Once only screen brightness has been received, it
        /// returns the default with Brightness -1.
        /// </summary>
        public EnvironmentBrightness GetSystemScreenEnvironmentBrightness(ScreenAddress address)
        {
            if (address != null)
            {
                string key1 = ScreenBrightDataCacheItem.CreateBrightCacheKey(address);
                ScreenBrightDataCacheItem brightCacheItem = _brightCache.GetItem(key1);
                if (brightCacheItem != null)
                {
                    return brightCacheItem.EnvironmentBright;
                }
            }
            return null;
        }

        #endregion

        #region 缓存项

        /// <summary>
        /// Wraps one screen's monitor data. The key is derived from the screen SN, so a newer
        /// message for the same screen uses the same key as the older one.
        /// </summary>
        private class ScreenMonitorDataCacheItem : CacheItem
        {
            public ScreenMonitorData MonitorData { get; set; }

            public ScreenMonitorDataCacheItem(ScreenMonitorData mdata)
            {
                MonitorData = mdata;
                // mdata.Screen must be set, because the key is read from its SN.
                Key = GetScreenMonitorCacheKey(mdata.Screen);
                Time = DateTime.Now;
            }

            public static string GetScreenMonitorCacheKey(ScreenAddress address)
            {
                return string.Format("ScreenMonitorDataCacheItem{0}", address.SN);
            }
        }

        private class ScreenBrightDataCacheItem : CacheItem
        {
            public ScreenAddress Address { get; set; }

            public ScanBDBrightness ScreenBright { get; set; }

            public EnvironmentBrightness EnvironmentBright { get; set; }

            public ScreenBrightDataCacheItem(ScreenAddress address)
            {
                Address = address;
                Key = CreateBrightCacheKey(address);
                Time = DateTime.Now;

                // Both halves start with value -1, ReadResultState None and alarm level Normal.
                // These act as the "not yet read" values that the brightness getters and events
                // return until a message replaces the half.
                ScanBDBrightness screenBright = new ScanBDBrightness();
                screenBright.AlarmState = new MonitorItemAlarmState()
                {
                    Level = AlarmConfig.AlarmLevel.Normal
                };
                screenBright.BrightnessValue = -1;
                screenBright.ReadResultState = ReadResultStateType.None;
                ScreenBright = screenBright;

                EnvironmentBrightness environmentBright = new EnvironmentBrightness();
                environmentBright.AlarmState = new MonitorItemAlarmState()
                {
                    Level = AlarmConfig.AlarmLevel.Normal
                };
                environmentBright.Brightness = -1;
                environmentBright.ReadResultState = ReadResultStateType.None;
                EnvironmentBright = environmentBright;
            }

            /// <summary>
            /// Shared by the constructor and every lookup, so the keys match as long as the SN is
            /// the same.
            /// </summary>
            public static string CreateBrightCacheKey(ScreenAddress address)
            {
                return string.Format("ScreenBrightDataCacheItem{0}", address.SN);
            }
        }

        #endregion

    }
}
