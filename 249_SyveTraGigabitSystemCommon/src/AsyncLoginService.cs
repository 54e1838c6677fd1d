/*
 * Keeps one shared instance that listens to AsyncDeviceSearch connect events. When auto-connect
 * and auto-login are both on and no logout was requested, a connect event triggers a login, and a
 * disconnect event triggers a new connect attempt. Both run on background tasks using the stored
 * LoginInfo, so LoginInfo must be set before those flags are turned on. The same handler also
 * wakes a thread blocked in VerifyAndDone: it writes the reported state into _loginConnect under a
 * lock and then sets _waiteEvent.
 */
namespace SyveTra.GigabitSystem.Common
{
    using Novc.Platform.DAL.Player.Access.Model;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// 异步登陆服务类
    /// </summary>
    class AsyncLoginService
    {
        /// <summary>
        /// 是否自动连接，默认为false
        /// <para>当检测到设备掉线后会自动重连,需要登陆的话需要设置相关数据</para>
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
        /// 登陆信息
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
        /// 是否自动登陆，如果为true重新会进行登陆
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
        /// 主动注销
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
        /// Field initializers have already run when this body executes, so search already points to
        /// the shared AsyncDeviceSearch. Only the static Instance is ever built, so the handlers
        /// are attached once.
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
        /// 掉线自动重新连接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Search_OnConnect(object sender, ConnectEventAgrs e)
        {
            // All three flags must hold. A connected event leads to Login and a disconnected event
            // leads to Connect; both start background tasks, so the event thread does not block.
            if (_isConnectAuto && _isAutoLogin&&!_isLogout)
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
            //syn connect
            lock (_loginConnect)
            {
                // Only an SN registered by VerifyAndDone is updated; events for any other SN are
                // ignored here. Set releases one waiting thread.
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
            Task.Factory.StartNew(() =>
            {
                // The null callback means the login result is not reported to anyone.
                SyveTra.GigabitSystem.Common.AsyncDeviceLogin.Login(_loginInfo.SN,_loginInfo.Username,_loginInfo.Password,null);
            });
        }

        private void Connect()
        {
            Task.Factory.StartNew(() =>
            {
                // Reconnects the stored SN, which may differ from the SN that raised the event.
                search.Connect(_loginInfo.SN);
            });
        }

        /// <summary>
        /// 启动服务
        /// </summary>
        public void Start()
        {
            //异步的方式没有自动连接
        }

        /// <summary>
        /// 停止服务
        /// </summary>
        public void Stop()
        {
            //异步的方式没有自动连接
        }

        /// <summary>
        /// 验证当前设备
        /// </summary>
        /// <param name="sn">设备SN号</param>
        /// <returns>设备已搜索到并且已连接返回true</returns>
        public bool Verify(string sn)
        {
            //如果连接了
            if (search.IsSnSearched(sn) && search.IsConnect(sn))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true at once if this SN is already connected. Otherwise resets tracking to just
        /// this SN, then blocks the calling thread until OnConnect reports this SN. Returns the
        /// connect state from that event.
        /// </summary>
        public bool VerifyAndDone(string sn)
        {
            //再次重连下
            lock (_loginConnect)
            {
                _loginConnect.Clear();
                // Tracking is reset to this SN alone before the check, and an SN that is already
                // connected returns without waiting.
                if (search.IsConnect(sn))
                {
                    return true;
                }
                _loginConnect.Add(sn,false);
                // Resetting inside the lock, after the entry is added, stops an earlier Set from
                // ending the coming wait before this SN reports.
                _waiteEvent.Reset();
            }
            if (!search.IsConnect(sn))
            {
                // The connect attempt runs on a task; its outcome comes back through
                // Search_OnConnect and not through this call.
                Task.Factory.StartNew(() =>
                {
                    search.Connect(sn);
                });
            }
            // Waits with no timeout until an OnConnect event for this SN sets the event.
            _waiteEvent.WaitOne();
            lock (_loginConnect)
            {
                // Returns the state written by the event that woke this thread: true if connected,
                // false if not.
                return _loginConnect[sn];
            }
        }

        public string GetLoginSn()
        {
            // Returns an empty string when no login info has been stored.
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
        /// Shared search singleton whose events drive the auto-reconnect and the VerifyAndDone
        /// wake-up.
        /// </summary>
        private AsyncDeviceSearch search = AsyncDeviceSearch.Instance;
        /// <summary>
        /// 是否自动连接，默认为false
        /// </summary>
        private bool _isConnectAuto = false;
        /// <summary>
        /// 设备登陆连接
        /// </summary>
        private Dictionary<string, bool> _loginConnect = new Dictionary<string, bool>();
        /// <summary>
        /// 等待事件
        /// </summary>
        private AutoResetEvent _waiteEvent = new AutoResetEvent(false);
        /// <summary>
        /// 登陆信息
        /// </summary>
        private LoginInfo _loginInfo = null;
        /// <summary>
        /// 是否自动登陆
        /// </summary>
        private bool _isAutoLogin = false;
        /// <summary>
        /// 主动注销
        /// </summary>
        private bool _isLogout = false;
        /// <summary>
        /// 当前实例
        /// </summary>
        public static AsyncLoginService Instance = new AsyncLoginService();
    }

    /// <summary>
    /// Plain data holder; the reconnect and login tasks read SN, Username and Password from it.
    /// </summary>
    class LoginInfo
    {
        /// <summary>
        /// SN
        /// </summary>
        public string SN
        {
            get;
            set;
        }
        /// <summary>
        /// 用户名
        /// </summary>
        public string Username
        {
            get;
            set;
        }
        /// <summary>
        /// 密码
        /// </summary>
        public string Password
        {
            get;
            set;
        }
        /// <summary>
        /// 登录类型
        /// </summary>
        public Novc.Platform.DAL.Player.Access.Model.LoginType LoginType
        {
            get;
            set;
        }
    }
}
