using Nova.Message.Common;
using Nova.Monitoring.MarsMonitorDataReader;
using SyveTra.Message.Client;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ServerProxy
{
    /// <summary>
    /// 服务代理: the monitor's requests go to the message-server proxy behind it (GetRealProxy),
    /// by default the queueing LCTServerCacheProxy, created and registered on first use unless
    /// SetRealProxy gave another. In demo mode (SetDomeModel) nothing is sent and every request is
    /// refused. Its events follow the real proxy's: replies, registration errors, all controllers
    /// connected, and senders that appear in or leave the equipment table.
    /// </summary>
    public class ServiceProxy : IServiceProxy
    {
        private ILCTServerBaseProxy _realProxy;
        private bool _isDomeModel;
        private List<SenderConnectInfo> _senders = new List<SenderConnectInfo>();

        private ILCTServerBaseProxy RealProxy
        {
            get
            {
                if (_realProxy == null)
                {
                    LCTServerCacheProxy cacheProxy = new LCTServerCacheProxy();
                    cacheProxy.Initalize();
                    SetRealProxy(cacheProxy);
                }
                return _realProxy;
            }
        }

        public Dictionary<string, EquipmentInfo> EquipmentTable
        {
            get { return RealProxy.EquipmentTable; }
        }

        public bool SendRequestReadData(PackageRequestReadData pack)
        {
            return !_isDomeModel && RealProxy.SendRequestReadData(pack);
        }

        public bool SendRequestReadFile(PackageRequestReadFile pack)
        {
            return !_isDomeModel && RealProxy.SendRequestReadFile(pack);
        }

        public bool SendRequestWriteData(PackageRequestWriteData pack)
        {
            return !_isDomeModel && RealProxy.SendRequestWriteData(pack);
        }

        public bool SendRequestWriteFile(PackageRequestWriteFile pack)
        {
            return !_isDomeModel && RealProxy.SendRequestWriteFile(pack);
        }

        public bool ServiceIsRegister()
        {
            return RealProxy.IsRegisted;
        }

        public bool ConnectEquipment(string com)
        {
            return RealProxy.ConnectController(com);
        }

        public void SetCacheEnable()
        {
            (RealProxy as LCTServerCacheProxy)?.SetCacheEnable();
        }

        public void SetCacheDisable()
        {
            (RealProxy as LCTServerCacheProxy)?.SetCacheDisable();
        }

        public object GetRealProxy()
        {
            return RealProxy;
        }

        public void SetRealProxy(object proxy)
        {
            if (_realProxy != null)
            {
                _realProxy.BroadcastRecvedReplyEvent -= RealProxy_BroadcastRecvedReplyEvent;
                _realProxy.NotifyRegisterErrEvent -= RealProxy_NotifyRegisterErrEvent;
                _realProxy.CompleteConnectAllController -= RealProxy_CompleteConnectAllController;
                _realProxy.EquipmentChangeEvent -= RealProxy_EquipmentChangeEvent;
            }
            _realProxy = (ILCTServerBaseProxy)proxy;
            _realProxy.BroadcastRecvedReplyEvent += RealProxy_BroadcastRecvedReplyEvent;
            _realProxy.NotifyRegisterErrEvent += RealProxy_NotifyRegisterErrEvent;
            _realProxy.CompleteConnectAllController += RealProxy_CompleteConnectAllController;
            _realProxy.EquipmentChangeEvent += RealProxy_EquipmentChangeEvent;
            _senders = GetSenders(_realProxy.EquipmentTable);
        }

        public void SetDomeModel()
        {
            _isDomeModel = true;
        }

        public void ClearDomeModel()
        {
            _isDomeModel = false;
        }

        private void RealProxy_BroadcastRecvedReplyEvent(object sender, CompletePackageRequestEventArgs args)
        {
            OnDeviceComplate?.Invoke(this, new DeviceComplateEventArgs());
        }

        private void RealProxy_NotifyRegisterErrEvent(object sender, NotifyRegisterErrorEventArgs e)
        {
            OnServiceError?.Invoke(this, new ServiceErrorEventArgs());
        }

        private void RealProxy_CompleteConnectAllController(object sender, EventArgs e)
        {
            OnServiceOk?.Invoke(this, new ServiceErrorEventArgs());
        }

        /// <summary>
        /// The senders are the entries of each port's equipment list, by port and position.
        /// </summary>
        private void RealProxy_EquipmentChangeEvent(object sender, EventArgs e)
        {
            List<SenderConnectInfo> senders = GetSenders(_realProxy.EquipmentTable);
            List<SenderConnectInfo> online = senders.Where(s => !_senders.Any(o => o.Com == s.Com && o.SenderIndex == s.SenderIndex)).ToList();
            List<SenderConnectInfo> offline = _senders.Where(o => !senders.Any(s => o.Com == s.Com && o.SenderIndex == s.SenderIndex)).ToList();
            _senders = senders;
            if (online.Count > 0)
            {
                OnNewDeviceOnline?.Invoke(this, new DeviceConnectEventArgs { ConnectSenders = online });
            }
            if (offline.Count > 0)
            {
                OnDeviceOffline?.Invoke(this, new DeviceConnectEventArgs { ConnectSenders = offline });
            }
        }

        private static List<SenderConnectInfo> GetSenders(Dictionary<string, EquipmentInfo> table)
        {
            List<SenderConnectInfo> senders = new List<SenderConnectInfo>();
            if (table != null)
            {
                foreach (KeyValuePair<string, EquipmentInfo> port in table)
                {
                    for (int i = 0; port.Value?.EquipmentInfoList != null && i < port.Value.EquipmentInfoList.Count; i++)
                    {
                        senders.Add(new SenderConnectInfo { Com = port.Key, SenderIndex = i });
                    }
                }
            }
            return senders;
        }

        public event EventHandler<DeviceComplateEventArgs> OnDeviceComplate;
        public event EventHandler<DeviceConnectEventArgs> OnNewDeviceOnline;
        public event EventHandler<DeviceConnectEventArgs> OnDeviceOffline;
        public event EventHandler<ServiceErrorEventArgs> OnServiceError;
        public event EventHandler<ServiceErrorEventArgs> OnServiceOk;
    }
}
