/*
 * Extends the controller message proxy with login tracking for asynchronous devices. The base
 * equipment list is snapshotted under the base lock and filtered, so an async-model device shows
 * in EquipmentTable only while its serial is in _loginedDevices; OriginalEquipmentTable is the
 * unfiltered snapshot. A successful login, LogOut, or a disconnect reported by AsyncDeviceSearch
 * changes _loginedDevices, then raises OnAsyncDeviceLoginStateChange followed by
 * NewEquipmentChangeEvent so listeners can re-read the table. Port names in requests pass through
 * GetOldComFromNewCom, which reverses the key map recorded during the last EquipmentTable read.
 * Device operations are forwarded to helper classes that answer through callbacks.
 */
using Novc.Platform.DAL.Player.Access.Care;
using Novc.Platform.DAL.Player.Access.Common;
using Novc.Platform.DAL.Player.Access.SyveTra.SpotInspection;
using Novc.Platform.DAL.Player.Access.ScreenProperties;
using Novc.Platform.DAL.Player.Access.TerminalMonitor;
using Novc.Platform.DAL.Player.Access.Version;
using Novc.Platform.DAL.Player.Access.Model;
using SyveTra.GigabitSystem.Log;
using SyveTra.Message.Client;
using Nova.Message.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    public class LCTServerMessageProxyAsyncDevice : LCTServerMessageProxy, ILCTServerMessageProxyAsyncDevice
    {
        /// <summary>
        /// Maps each base-table key to the key EquipmentTable exposes for it. Only the
        /// EquipmentTable getter writes it, always under lockmapObj, and GetOldComFromNewCom reads
        /// it in reverse.
        /// </summary>
        private Dictionary<string, string> _comAndDeviceMap = new Dictionary<string,string>();
        private object lockmapObj=new object();
        /// <summary>
        /// 已登录的异步设备
        /// key为设备序列号
        /// </summary>
        Dictionary<string, LoginedAsyncDeviceInfo> _loginedDevices = new Dictionary<string, LoginedAsyncDeviceInfo>();

        public override Dictionary<string, EquipmentInfo> EquipmentTable
        {
            get
            {
                // Builds a fresh filtered dictionary on every read, so callers never hold the base
                // table itself.
                Dictionary<string, EquipmentInfo> _EquipmentTable = new Dictionary<string, EquipmentInfo>();
                // The base lock is held only while copying; key mapping and verification run on
                // the copy outside it.
                lock (base.EquimentObject)
                {
                    Dictionary<string, EquipmentInfo> dictionary = base.EquipmentTable;
                    foreach (KeyValuePair<string, EquipmentInfo> keyValuePair in dictionary)
                    {
                        _EquipmentTable.Add(keyValuePair.Key, LClone.GetClone<EquipmentInfo>(keyValuePair.Value));
                    }
                }
                Dictionary<string, EquipmentInfo> newdic = new Dictionary<string, EquipmentInfo>();
                foreach (KeyValuePair<string, EquipmentInfo> item in _EquipmentTable)
                {
                    // The map is updated for every entry, including ones filtered out below, so
                    // their ports can still be translated back later.
                    string newKey = GetNewComFromOldCom(item.Key, item.Value);
                    lock (lockmapObj)
                    {
                        if (_comAndDeviceMap.ContainsKey(item.Key))
                        {
                            _comAndDeviceMap[item.Key] = newKey;
                        }
                        else
                        {
                            _comAndDeviceMap.Add(item.Key, newKey);
                        }
                    }
                    // Example: a table with one non-async model and one async model whose
                    // FirstSenderSN is not logged in returns only the first entry.
                    if (DeviceVerify(item.Value))
                    {
                        newdic.Add(newKey, item.Value);
                    }
                }
                return newdic;
            }
        }

        /// <summary>
        /// 设备管理器查询清单发生改变
        /// </summary>
        public event EventHandler NewEquipmentChangeEvent;
        /// <summary>
        /// A handler added here goes on both the base event and NewEquipmentChangeEvent, so it
        /// fires on base list changes and on login-state changes raised by this class.
        /// </summary>
        public override event EventHandler EquipmentChangeEvent
        {
            add
            {
                NewEquipmentChangeEvent += value;
                base.EquipmentChangeEvent += value;
            }
            remove
            {
                NewEquipmentChangeEvent -= value;
                base.EquipmentChangeEvent -= value;
            }
        }



        /// <summary>
        /// Each instance subscribes to the shared AsyncDeviceSearch singleton's OnConnect to learn
        /// about dropped connections.
        /// </summary>
        public LCTServerMessageProxyAsyncDevice()
        {
            //监视异步设备连接
            AsyncDeviceSearch.Instance.OnConnect += new EventHandler<ConnectEventAgrs>(Instance_OnConnect);
        }

        /// <summary>
        /// Only disconnect reports (IsConnect false) are handled; connect reports are ignored.
        /// </summary>
        void Instance_OnConnect(object sender, ConnectEventAgrs e)
        {
            if (e.IsConnect == false)
            {
                // The device is removed before notifying, so handlers that read LoginedDevices or
                // EquipmentTable already see it gone.
                if (LoginedDevices.ContainsKey(e.SN))
                {
                    LoginedAsyncDeviceInfo device = _loginedDevices[e.SN];
                    _loginedDevices.Remove(e.SN);
                    NotifyAsyncDeviceLoginStateChange(device, LoginState.LoginSessionDisconnect);
                    NotifyNewEquipmentInfoChange();
                }
                //服务断开，Ftp也应该断开
                try
                {
                    // The FTP service is stopped on every disconnect report, even for a serial
                    // that was not logged in; a failure is only logged.
                    AsyncDeviceFtp.Instance.StopFtp();
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error(ex.Message);
                }
            }
        }

        /// <summary>
        /// 通知异步设备登录信息更新
        /// </summary>
        /// <param name="info"></param>
        private void NotifyAsyncDeviceLoginStateChange(LoginedAsyncDeviceInfo info, LoginState lstate)
        {

            if (OnAsyncDeviceLoginStateChange != null)
            {
                // ComStr is looked up in the filtered EquipmentTable. For LogOut and
                // LoginSessionDisconnect the device has already been removed, so an async-model
                // device is filtered out and ComStr comes back empty.
                OnAsyncDeviceLoginStateChange(this, new AsyncDeviceLoginStateChangeEventArgs() { State = lstate, ChangeDeviceInfo = info, ComStr = GetComStrFromSN(info.SN) });
            }
        }
        private void NotifyNewEquipmentInfoChange()
        {
            if (NewEquipmentChangeEvent != null)
            {
                NewEquipmentChangeEvent(this, new EventArgs());
            }
        }

        /// <summary>
        /// 根据SN获取设备信息
        /// </summary>
        /// <param name="sn"></param>
        /// <returns></returns>
        private EquipmentInfo GetEquipmentInfoFromSN(string sn)
        {
            // Uses the unfiltered table because this is called before the device is added to
            // _loginedDevices, when EquipmentTable would still hide an async device.
            Dictionary<string, EquipmentInfo> dic = OriginalEquipmentTable;
            foreach(var item in dic)
            {
                if (item.Value.FirstSenderSN == sn)
                {
                    return item.Value;
                }
            }
            // Null when no entry has this FirstSenderSN; AddLoginedAsyncDevice dereferences the
            // result, so it needs a match.
            return null;
        }
        /// <summary>
        /// 根据SN获取连接端口
        /// </summary>
        /// <param name="sn"></param>
        /// <returns></returns>
        private string GetComStrFromSN(string sn)
        {
            // Each call rebuilds and clones the whole filtered table and rewrites the key map; the
            // first matching key wins.
            Dictionary<string, EquipmentInfo> dic = EquipmentTable;
            foreach (var item in dic)
            {
                if (item.Value.FirstSenderSN == sn)
                {
                    return item.Key;
                }
            }
            return string.Empty;
        }
        private string GetNewComFromOldCom(string key, EquipmentInfo einfo)
        {
            if (DeviceStateQuerier.IsAsync(einfo.ModuleID))
            {
                return key;
            }
            else
            {
                return key;
            }
        }

        /// <summary>
        /// Reverse lookup: returns the first base key whose mapped value equals key. An unknown
        /// key, or any key before EquipmentTable has been read, is returned unchanged.
        /// </summary>
        private string GetOldComFromNewCom(string key)
        {
            lock (lockmapObj)
            {
                foreach (KeyValuePair<string, string> item in _comAndDeviceMap)
                {
                    if (item.Value == key)
                    {
                        return item.Key;
                    }
                }
            }
            return key;
        }

        /// <summary>
        /// Needs VerifyModelIDIsAsync to be set. It returns false on the first non-async model and
        /// true for an empty table.
        /// </summary>
        public bool IsAllAsyncDevice()
        {
            Dictionary<string, EquipmentInfo> dic = OriginalEquipmentTable;
            foreach (var item in dic)
            {
                if (DeviceStateQuerier.IsAsync(item.Value.ModuleID) == false)
                {
                    return false;
                }
            }
            return true;
        }

        public Dictionary<string, EquipmentInfo> OriginalEquipmentTable
        {
            get
            {
                // The same snapshot as EquipmentTable, with no filtering and no key mapping.
                Dictionary<string, EquipmentInfo> _OriginalEquipmentTable = new Dictionary<string, EquipmentInfo>();
                lock (base.EquimentObject)
                {
                    Dictionary<string, EquipmentInfo> dictionary = base.EquipmentTable;
                    foreach (KeyValuePair<string, EquipmentInfo> keyValuePair in dictionary)
                    {
                        _OriginalEquipmentTable.Add(keyValuePair.Key, LClone.GetClone<EquipmentInfo>(keyValuePair.Value));
                    }
                }
                return _OriginalEquipmentTable;
            }
        }


        /// <summary>
        /// 异步设备登录或者退出通知
        /// </summary>
        public event EventHandler<AsyncDeviceLoginStateChangeEventArgs> OnAsyncDeviceLoginStateChange;

        /// <summary>
        /// 已登录的异步设备
        /// </summary>
        public Dictionary<string, LoginedAsyncDeviceInfo> LoginedDevices
        {
            get
            {
                // Returns the field itself, so callers see later changes and can modify the set.
                return _loginedDevices;
            }
        }

        /// <summary>
        /// Non-async models always pass. An async model passes only while its FirstSenderSN is a
        /// key in _loginedDevices.
        /// </summary>
        public bool DeviceVerify(EquipmentInfo einfo)
        {
            if (DeviceStateQuerier.IsAsync(einfo.ModuleID))
            {
                if (LoginedDevices.ContainsKey(einfo.FirstSenderSN))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 记录设备登录
        /// </summary>
        /// <param name="sn"></param>
        private void AddLoginedAsyncDevice(string sn)
        {
            // A repeat login keeps the existing entry, including its EquipInfo, and only refreshes
            // LoginTime; the Login notification is still raised.
            if (_loginedDevices.ContainsKey(sn))
            {
                _loginedDevices[sn].LoginTime = DateTime.Now;
            }
            else
            {
                // Needs sn to be present in the base table, otherwise info is null and building
                // the entry throws.
                EquipmentInfo info = GetEquipmentInfoFromSN(sn);
                _loginedDevices.Add(sn, new LoginedAsyncDeviceInfo() { SN = sn, EquipInfo = info, DeviceName = info.SenderName, ModelID = info.ModuleID, LoginTime = DateTime.Now });
            }
            //更新已登录设备列表，并通知界面刷新异步设备登录状态
            NotifyAsyncDeviceLoginStateChange(_loginedDevices[sn], LoginState.Login);
            NotifyNewEquipmentInfoChange();
        }
        /// <summary>
        /// 退出设备登录
        /// </summary>
        /// <param name="sn"></param>
        private void RemoveLoginedAsyncDevice(string sn)
        {
            // Unknown serials, including an empty one, are ignored and raise no events.
            if (_loginedDevices.ContainsKey(sn))
            {
                LoginedAsyncDeviceInfo info = _loginedDevices[sn];
                _loginedDevices.Remove(sn);
                NotifyAsyncDeviceLoginStateChange(info, LoginState.LogOut);
                NotifyNewEquipmentInfoChange();
            }
        }

        public void ClearLoginedAsyncDevice()
        {
            // Clears the set without raising any login or equipment-change events.
            _loginedDevices.Clear();
        }

        /// <summary>
        /// 发送采集配置
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="aconfig"></param>
        /// <param name="resultAction"></param>
        /// <returns></returns>
        public bool SendAsyncAcquisitionConfig(string sn, AcquisitionConfig aconfig, Action<SetConfigResult> resultAction)
        {
            // The target is the first key in _loginedDevices, or an empty string when none is
            // logged in; the call is made and true returned either way.
            string zsn = string.Empty;
            if (_loginedDevices.Count > 0)
            {
                zsn = _loginedDevices.Keys.ElementAt(0);
            }
            AsyncSetConfig.SetAcquisitionConfig(zsn, aconfig, resultAction);
            return true;
        }

        public bool SendAsynsHWConfig(string sn, HWConfig hconfig, Action<SetConfigResult> resultAction)
        {
            SystemLogCtrl.Info("SendStart" + sn);
            // Only the part before the first '-' is used; for example "ABC-2" is sent as "ABC" if
            // "ABC" is logged in. Otherwise nothing is sent and true is still returned.
            string[] ss = sn.Split(new char[]{'-'});
            if (ss.Length > 0)
            {
                if (_loginedDevices.ContainsKey(ss[0]))
                {
                    //如果单元板有多个设备，发送时任意单元板序列号都可以发送
                    AsyncSetConfig.SetHWConfig(ss[0], hconfig, resultAction);
                    SystemLogCtrl.Info("SetHWConfig---" + ss[0] + "---" + _loginedDevices.Values.ElementAt(0).SN);
                }
                
            }
            SystemLogCtrl.Info("SendOver" + sn);
            return true;
        }
        //发送点检配置
        public bool SendSpotInspectionConfig(string sn, SpotInspectionInfo sconfig, Action<SetConfigResult> resultAction)
        {
            // Sent only when sn is logged in; true is returned in both cases.
            if (_loginedDevices.ContainsKey(sn))
            {
                AsyncSetConfig.SetSpotInspectionConfig(sn, sconfig, resultAction);
            }
            return true;
        }

        public bool Login(string sn, string username, string password, Action<LoginResult> resultAction)
        {

            
            try

            {

                // Only exceptions raised while starting the login reach the catch below; the
                // returned true means the request was issued.
                AsyncDeviceLogin.Login(sn, username, password, (result) =>

                {

                    // The device is recorded before resultAction runs, so the caller's callback
                    // already finds it in LoginedDevices and the filtered table.
                    if (result.IsSucess)
                    {
                        AddLoginedAsyncDevice(result.Sn);
                    }

                    resultAction.Invoke(result);

                });

                return true;

            }

            catch (Exception e)

            {

                SystemLogCtrl.Error(e.Message);

                return false;
            }

        }

        public bool GetFirmwareVersion(string sn, Action<GetFirmwareVersionResult> resultAction)
        {
            try
            {

                string  strVersion;
                

                // The helper's result is passed to resultAction unchanged, whether or not it
                // reports success.
                AsyncDeviceVersionmanager.getFirmwareVersion(sn, (result) =>
                {
                    if (result.IsSucess)
                    {
                        strVersion = result.TerminalMainVersion;
                    }
                    resultAction.Invoke(result);

                });

                return true;
            }

            catch (Exception e)
            {

                SystemLogCtrl.Error(e.Message);

                return false;
            }
        }

        /// <summary>
        /// 检验升级文件
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool VerifyPackage(string sn, string data)
        {
            bool b = false;
            try
            {
                if (b)
                {
                    return true;
                }
                return false;
            }

            catch (Exception e)

            {
                SystemLogCtrl.Error(e.Message);
                return false;
            }
        }

        public bool LogOut()
        {
            try
            {
                // Logs out the first key in _loginedDevices, or an empty string when none is
                // logged in.
                string sn = string.Empty;
                if (_loginedDevices.Count > 0)
                {
                    sn=_loginedDevices.Keys.ElementAt(0);
                }
                // The entry is removed, and events raised, only when AsyncDeviceLogin.LogOut
                // reports success; otherwise false is returned and the set is unchanged.
                if (AsyncDeviceLogin.LogOut(sn))
                {
                    RemoveLoginedAsyncDevice(sn);
                }
                else
                {
                    return false;
                }
                return true;
            }

            catch (Exception e)

            {
                SystemLogCtrl.Error(e.Message);
                return false;
            }

        }
        public bool IsConnect(string sn)
        {
            try
            {
                return AsyncDeviceSearch.Instance.IsConnect(sn);
            }

            catch (Exception e)

            {

                SystemLogCtrl.Error(e.Message);

                return false;
            }
        }

        public bool Connect(string sn, Action<bool> connectAction)
        {
            try
            {
                string comStr = string.Empty;
                // Uses the unfiltered table because a device must connect before it can log in,
                // and an async device that is not logged in is hidden from EquipmentTable.
                Dictionary<string, EquipmentInfo> dic = OriginalEquipmentTable;
                foreach (var item in dic)
                {
                    if (item.Value.FirstSenderSN == sn)
                    {
                        // Keeps the text before the first ':'; for example a key "abc:1" gives
                        // "abc". If several entries match, the last one wins; if none match,
                        // comStr stays empty.
                        comStr = item.Key.Split(new char[] { ':' })[0];
                    }
                }
                if (AsyncDeviceSearch.Instance.IsConnect(sn) == false)
                {
                    // The literal 16603 is passed through as the port argument to the search
                    // helper.
                    bool ret = AsyncDeviceSearch.Instance.Connect(sn, connectAction, comStr, 16603);
                    if (ret == true)
                    {
                        //异步设备服务初始化
                        AsyncDeviceFtp.Instance.InitService(comStr, sn);  //异步设备也要启动FTP
                        // FTP is initialised and started only after a new connection succeeds, and
                        // the disconnect handler stops it again.
                        AsyncDeviceFtp.Instance.RunFtp();
                    }
                    return ret;
                }
                // An existing connection returns true without touching FTP or calling
                // connectAction.
                return true;
            }

            catch (Exception e)

            {

                SystemLogCtrl.Error(e.Message);

                return false;
            }
        }



        public void Search()
        {



        }

        
        /// <summary>
        /// 高兆服务，改变串口参数后调用
        /// </summary>
        /// <param name="portName"></param>
        /// <returns></returns>
        public override bool CancelServerSend(string portName)
        {
            // Translates the exposed key back to the base key before the base proxy sees it; the
            // same holds for ConnectController and SendChangebaudRate.
            return base.CancelServerSend(GetOldComFromNewCom(portName));
        }

        /// <summary>
        /// 高兆服务连接设备
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public override bool ConnectController(string port)
        {
            return base.ConnectController(GetOldComFromNewCom(port));
        }

        public override bool FindAsyncDeviceByip(string ipAdress)
        {
            // Passed to the base unchanged, since it takes an IP address and not a port key.
            return base.FindAsyncDeviceByip(ipAdress);
        }

        /// <summary>
        /// 改变通讯串口速率
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="baudRate"></param>
        /// <returns></returns>
        public override bool SendChangebaudRate(string portName, ServerComBaudRateType baudRate)
        {
            return base.SendChangebaudRate(GetOldComFromNewCom(portName), baudRate);
        }

        public override bool SendCombinationRequest(PackageRequestCombination pack)
        {
            // Rewrites PortName on each package in place, so the caller's objects hold base keys
            // afterwards.
            foreach (var item in pack.PackageList)
            {
                item.PortName = GetOldComFromNewCom(item.PortName);
            }
            return base.SendCombinationRequest(pack);
        }

        public override bool SendEndRequestSpecialPacke(SpecialPackageRequest pack, out int result)
        {
            // Special-packet requests are passed through with no port translation.
            return base.SendEndRequestSpecialPacke(pack, out result);
        }

        public override bool SendRequestOrder(SpecialPackageRequest pack)
        {
            return base.SendRequestOrder(pack);
        }

        public override bool SendRequestReadData(PackageRequestReadData pack)
        {
            // Mutates the caller's package; sending the same object again translates an already
            // translated name, which falls back to itself if it is not a mapped value.
            pack.PortName = GetOldComFromNewCom(pack.PortName);
            return base.SendRequestReadData(pack);
        }

        public override bool SendRequestReadFile(PackageRequestReadFile pack)
        {
            pack.PortName = GetOldComFromNewCom(pack.PortName);
            return base.SendRequestReadFile(pack);
        }

        public override bool SendRequestReadMemData(PackageRequestReadMemData pack)
        {
            pack.PortName = GetOldComFromNewCom(pack.PortName);
            return base.SendRequestReadMemData(pack);
        }

        public override bool SendRequestWriteData(PackageRequestWriteData pack)
        {
            pack.PortName = GetOldComFromNewCom(pack.PortName);
            return base.SendRequestWriteData(pack);
        }

        public override bool SendRequestWriteFile(PackageRequestWriteFile pack)
        {
            pack.PortName = GetOldComFromNewCom(pack.PortName);
            return base.SendRequestWriteFile(pack);
        }

        public override bool SendRequestWriteMemData(PackageRequestWriteMemData pack)
        {
            pack.PortName = GetOldComFromNewCom(pack.PortName);
            return base.SendRequestWriteMemData(pack);
        }

        public override bool SendStartRequestSpecialPacke(SpecialPackageRequest pack, out int result)
        {
            return base.SendStartRequestSpecialPacke(pack, out result);
        }

        public bool SetCareConfig(string sn, string username, string url, bool state, Action<ResultInfo<object>> resultAction)
        {
            // Exceptions thrown while issuing the request are swallowed and reported as false;
            // results come only through resultAction.
            try
            {
                AsyncCareMannager.AsyncSetCareConfig(sn, username, url, true, (result) =>
                    {
                        resultAction.Invoke(result);
                    });
                return true;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }
        }

        public bool GetCareConfig(string sn, string lang, Action<ResultInfo<CareConfiguation>> onSucess, Action onError)
        {
            try
            {
                AsyncCareMannager.AsyncGetCareConfig(sn, lang, onSucess, onError);
                return true;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }
        }

        public void SearchAsyncDeviceByIp(string ip, Action<bool, SearchResult> result)
        {
            try
            {
                // Unlike the bool-returning methods, search errors are rethrown to the caller.
                AsyncDeviceSearch.Instance.SearchSingleIP(ip, result);
            }
            catch (Exception ex)
            {
                ex.ToString();
                throw;
            }
        }

        public void ReleaseSearchResource()
        {
            try
            {
                // Closes the shared AsyncDeviceSearch singleton, which also serves IsConnect and
                // Connect in this class.
                AsyncDeviceSearch.Instance.Close();
            }
            catch (Exception ex)
            {
                ex.ToString();
                throw;
            }
        }

        public bool GetAsyncDeviceMac(string sn, Action<ResultInfo<object>> resultAction)
        {
            try
            {
                // The helper's success payload t is wrapped with ErrorCode 0; a failure copies
                // only its ErrorCode. A null resultAction is skipped.
                VersionManager vm = new VersionManager();
                vm.GetFirmwareVersion(sn, (result) =>
                    {
                        resultAction?.Invoke(new ResultInfo<object>() { ErrorCode = 0, obj = result.t });
                    }, (result) =>
                    {
                        resultAction?.Invoke(new ResultInfo<object>() { ErrorCode = result.ErrorCode });
                    });
                
                   
                return true;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }
        }

        public bool GetScreenName(string sn, Action<ResultInfo<object>> resultAction)
        {
            try
            {
                // A new ScreenProperties instance is created per call; success and failure are
                // wrapped into ResultInfo<object> the same way as in GetAsyncDeviceMac.
                Novc.Platform.DAL.Player.Access.ScreenProperties.ScreenProperties sp = new Novc.Platform.DAL.Player.Access.ScreenProperties.ScreenProperties();
                sp.GetScreenUserInfo(sn, (result) =>
                    {
                        resultAction?.Invoke(new ResultInfo<object>() { ErrorCode = 0, obj = result.t });
                    }, (result) =>
                    {
                        resultAction?.Invoke(new ResultInfo<object>() { ErrorCode = result.ErrorCode });
                    });
                return true;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }
        }

        public bool SetScreenName(string sn, ScreenUserInfo screenUserInfo, Action<ResultInfo<object>> resultAction)
        {
            try
            {
                // Same wrapping as GetScreenName, applied to the modify call.
                Novc.Platform.DAL.Player.Access.ScreenProperties.ScreenProperties sp = new Novc.Platform.DAL.Player.Access.ScreenProperties.ScreenProperties();
                sp.ModifyScreenUserInfo(sn, screenUserInfo, (result) =>
                    {
                        resultAction?.Invoke(new ResultInfo<object>() { ErrorCode = 0, obj = result.t });
                    }, (result) =>
                    {
                        resultAction?.Invoke(new ResultInfo<object>() { ErrorCode = result.ErrorCode });
                    });
                return true;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }
        }



        public void GetCpuRate(string sn, Action<ResultInfo<TerminalMonitorParam>> onSucess, Action<ResultInfo<object>> onError)
        {
            // There is no try/catch here or in the two monitor methods below, so exceptions
            // propagate; each call creates its own TerminalMonitor.
            Novc.Platform.DAL.Player.Access.TerminalMonitor.TerminalMonitor tm = new Novc.Platform.DAL.Player.Access.TerminalMonitor.TerminalMonitor();
            tm.GetCPUSize(sn, onSucess, onError);
        }

        public void GetMemoryRate(string sn, Action<ResultInfo<TerminalMonitorParam>> onSucess, Action<ResultInfo<object>> onError)
        {
            Novc.Platform.DAL.Player.Access.TerminalMonitor.TerminalMonitor tm = new Novc.Platform.DAL.Player.Access.TerminalMonitor.TerminalMonitor();
            tm.GetAvailableMemory(sn, onSucess, onError);
        }

        public void GetDiskInfo(string sn, Action<ResultInfo<TerminalDiskInfo>> onSucess, Action<ResultInfo<object>> onError)
        {
            Novc.Platform.DAL.Player.Access.TerminalMonitor.TerminalMonitor tm = new Novc.Platform.DAL.Player.Access.TerminalMonitor.TerminalMonitor();
            tm.GetTerminalDiskSize(sn, onSucess, onError);
        }

        /// <summary>
        /// 发送配屏分辨率
        /// </summary>
        public bool SendResolutionConfig(string sn, Novc.Platform.DAL.Player.Access.SyveTra.ScreenResolution.Resolution rconfig, Action<SetScreenConfigResult> resultAction)
        {
            // No login check is made, and true is returned regardless of the outcome reported to
            // resultAction.
            AsyncSetConfig.SetScreenResolution(sn, rconfig, resultAction);
            return true;
        }
    }
}
