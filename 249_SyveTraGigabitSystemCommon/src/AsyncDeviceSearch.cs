namespace SyveTra.GigabitSystem.Common
{
    using System;
    using System.Collections.Generic;
    using Novc.Platform.DAL.Player.Access;
    using Novc.Platform.DAL.Player.Access.Model;

    /// <summary>
    /// 异步设备搜索与连接服务. Keeps the devices found by search and their addresses, connects
    /// through the device access layer, and passes on its connect and disconnect events.
    /// </summary>
    public class AsyncDeviceSearch
    {
        /// <summary>
        /// 异步设备服务端口
        /// </summary>
        private const int DevicePort = 16603;

        private readonly object _lock = new object();

        /// <summary>
        /// SN -> address of each device found by search.
        /// </summary>
        private readonly Dictionary<string, string> _searched = new Dictionary<string, string>();

        /// <summary>
        /// 当前实例
        /// </summary>
        public static readonly AsyncDeviceSearch Instance = new AsyncDeviceSearch();

        /// <summary>
        /// 设备连接或断开
        /// </summary>
        public event EventHandler<ConnectEventAgrs> OnConnect;

        /// <summary>
        /// 搜索到设备
        /// </summary>
        public event EventHandler<SearchEventArgs> OnSearch;

        private AsyncDeviceSearch()
        {
            PlayerDevice.ConnectionChanged += (sender, e) => OnConnect?.Invoke(this, e);
        }

        /// <summary>
        /// 设备是否已搜索到
        /// </summary>
        public bool IsSnSearched(string sn)
        {
            lock (_lock)
            {
                return sn != null && _searched.ContainsKey(sn);
            }
        }

        /// <summary>
        /// 设备是否已连接
        /// </summary>
        public bool IsConnect(string sn)
        {
            return PlayerDevice.IsConnected(sn);
        }

        /// <summary>
        /// 按搜索到的地址连接设备
        /// </summary>
        public bool Connect(string sn)
        {
            string ip;
            lock (_lock)
            {
                _searched.TryGetValue(sn ?? string.Empty, out ip);
            }
            return Connect(sn, null, ip, DevicePort);
        }

        /// <summary>
        /// 连接设备; connectAction gets the outcome too.
        /// </summary>
        public bool Connect(string sn, Action<bool> connectAction, string ip, int port)
        {
            bool isConnect = PlayerDevice.Connect(sn, ip, port);
            connectAction?.Invoke(isConnect);
            return isConnect;
        }

        /// <summary>
        /// 按IP搜索单个设备; result gets whether a device answered and what it reported.
        /// </summary>
        public void SearchSingleIP(string ip, Action<bool, SearchResult> result)
        {
            SearchResult found = PlayerDevice.Search(ip);
            if (found != null)
            {
                lock (_lock)
                {
                    _searched[found.Sn] = found.Ip;
                }
                OnSearch?.Invoke(this, new SearchEventArgs { Result = found });
            }
            result?.Invoke(found != null, found);
        }

        /// <summary>
        /// 释放搜索资源：断开搜索到的设备并清空搜索结果
        /// </summary>
        public void Close()
        {
            List<string> sns;
            lock (_lock)
            {
                sns = new List<string>(_searched.Keys);
                _searched.Clear();
            }
            foreach (string sn in sns)
            {
                PlayerDevice.Disconnect(sn);
            }
        }
    }
}
