/*
 * Keeps one shared record of the device login and uses connect events from the AsyncDeviceSearch
 * singleton to reconnect and log in again when automatic connect and login are both on and the
 * user has not logged out. It also lets a caller connect a device synchronously. VerifyAndDone
 * registers the SN in a dictionary, starts a connect, and blocks on an AutoResetEvent that the
 * connect handler sets once it has stored the outcome. Both sides lock the dictionary. LoginInfo
 * must be set before auto-reconnect fires, because Login and Connect read it.
 */
using Novc.Platform.DAL.Player.Access.Model;
using Novc.Platform.DAL.Player.Access.SyveTra.DeviceSearch;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    ///  连接设备记录服务
    /// </summary>
    internal class AsyncLoginService
    {
        /// <summary>
        /// 是否自动连接
        /// </summary>
        public bool IsConnectAuto
        {
            get
            {
                return _isConnectAuto;
            }
            set
            {
                _isConnectAuto = value;
            }
        }
        /// <summary>
        /// 登陆设备信息
        /// </summary>
        public LoginInfo LoginInfo
        {
            get
            {
                return _loginInfo;
            }
            set
            {
                _loginInfo = value;
            }
        }
        /// <summary>
        /// 是否自动登陆
        /// </summary>
        public bool IsAutoLogin
        {
            get
            {
                return _isAutoLogin;
            }
            set
            {
                _isAutoLogin = value;
            }
        }
        /// <summary>
        /// 是否用户退出
        /// </summary>
        public bool IsLogout
        {
            get
            {
                return _isLogout;
            }
            set
            {
                _isLogout = value;
            }
        }
        /// <summary>
        /// The constructor subscribes to events from this shared search instance.
        /// </summary>
        private AsyncDeviceSearch search = AsyncDeviceSearch.Instance;       //搜索服务
        private bool _isConnectAuto = false;                   //是否自动连接
        /// <summary>
        /// Holds at most the one SN that a VerifyAndDone call is waiting for, together with its
        /// last reported connect state. Access is guarded by locking this dictionary.
        /// </summary>
        private Dictionary<string, bool> _loginConnect = new Dictionary<string, bool>();   //登陆的设备连接情况
        /// <summary>
        /// Starts unsignalled. Search_OnConnect sets it and the waiting VerifyAndDone call consumes
        /// it.
        /// </summary>
        private AutoResetEvent _waiteEvent = new AutoResetEvent(false);   //验证登陆设备信号
        private LoginInfo _loginInfo = null;       //登陆设备信息
        private bool _isAutoLogin = false;         //是否自动登陆
        private bool _isLogout = false;            //用户退出

        /// <summary>
        /// The constructor is private, so Instance is the only object, and its handlers stay
        /// attached for the life of that object.
        /// </summary>
        private AsyncLoginService()
        {         
            search.OnConnect += Search_OnConnect;
            search.OnSearch += Search_OnSearch;
        }

        private void Search_OnSearch(object sender, SearchEventArgs e)
        {
        }
        /// <summary>
        /// Runs for every connect event from the search service, whatever the SN.
        /// </summary>
        private void Search_OnConnect(object sender, ConnectEventAgrs e)
        {
            // Auto-reconnect needs all three conditions: IsConnectAuto on, IsAutoLogin on, and no
            // user logout. A connected event triggers a login and a disconnected one triggers
            // another connect attempt, so a device that keeps dropping is retried each time.
            if (_isConnectAuto)
            {
                if (_isAutoLogin && !_isLogout)
                {
                    if (e.IsConnect)
                    {
                        Login();
                    }
                    else
                    {
                        Connect();
                    }
                }
            }
            // Only SNs registered by a pending VerifyAndDone are recorded. Events for other SNs
            // leave the dictionary untouched and do not signal the waiter.
            lock (_loginConnect)
            {
                if (_loginConnect.ContainsKey(e.SN))
                {
                    _loginConnect[e.SN] = e.IsConnect;
                    _waiteEvent.Set();
                }
            }
        }
        /// <summary>
        /// 登陆
        /// </summary>
        private void Login()
        {
            // Runs on a pool task so the event handler returns at once. A null result handler is
            // passed, so the login outcome is not reported back here.
            Task.Factory.StartNew(() =>
            {
                AsyncDeviceLogin.Login(_loginInfo.SN, _loginInfo.Username, _loginInfo.Password, null);
            });
        }
        /// <summary>
        /// 连接
        /// </summary>
        private void Connect()
        {
            // Also runs off the event thread, and the outcome arrives later as another OnConnect
            // event.
            Task.Factory.StartNew(() =>
            {
                search.Connect(_loginInfo.SN);
            });
        }
        /// <summary>
        /// 启动服务
        /// </summary>
        public void Start()
        {
        }
        /// <summary>
        /// 停止服务
        /// </summary>
        public void Stop()
        {
        }
        /// <summary>
        /// 验证
        /// </summary>
        /// <param name="sn"></param>
        /// <returns></returns>
        public bool Verify(string sn)
        {
            // True only when search has found the SN and it is connected. No connect attempt is
            // made.
            if (search.IsSnSearched(sn)&&search.IsConnect(sn))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Returns true at once if sn is already connected. Otherwise connects sn and blocks the
        /// calling thread until a connect event for sn arrives, with no timeout.
        /// </summary>
        public bool VerifyAndDone(string sn)
        {
            lock (_loginConnect)
            {
                // Clears any earlier entry so that only this SN is tracked.
                _loginConnect.Clear();
                if (search.IsConnect(sn))
                {
                    return true;
                }
                _loginConnect.Add(sn, false);
                // Reset happens under the lock and before the connect starts, so a signal left
                // from an earlier event cannot release this wait early.
                _waiteEvent.Reset();
            }
            // The connect runs on another task so that this thread can block on the event.
            Task.Factory.StartNew(() =>
            {
                search.Connect(sn);
            });
            _waiteEvent.WaitOne();
            lock (_loginConnect)
            {
                bool connected;
                // If the entry is gone, TryGetValue leaves connected false, and the call reports
                // the device as not connected.
                _loginConnect.TryGetValue(sn, out connected);
                _loginConnect.Remove(sn);
                return connected;
            }
        }

        /// <summary>
        /// Returns the stored login SN, or String.Empty when LoginInfo has not been set.
        /// </summary>
        public string GetLoginSn()
        {
            if (_loginInfo != null)
            {
                return _loginInfo.SN;
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Created when the type is loaded, and every caller shares this one instance.
        /// </summary>
        public static AsyncLoginService Instance = new AsyncLoginService();
    }
    /// <summary>
    /// 登陆数据
    /// </summary>
    internal class LoginInfo
    {
        /// <summary>
        /// 设备SN
        /// </summary>
        public string SN { get; set; }  
        /// <summary>
        /// 设备用户名
        /// </summary>
        public string Username { get; set; }  
        /// <summary>
        /// 设备密码
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// Lct登陆模式
        /// </summary>
        public LoginType LoginType { get; set; }  
    }
}
