/*
 * Base for the hardware accessors: holds the service proxy that sends requests and the log
 * service. The parameterless constructor takes the proxy from ServiceProxyManager.ProxtManager and
 * creates a logger named "BaseAccesser". Derived classes whose constructors don't name a base
 * constructor get these two as well.
 */
using Log4NetLibrary;
using ServerProxy;

namespace Monitor.HWAccesser
{
    /// <summary>
    /// 所有硬件存取类的基类
    /// </summary>
    public class BaseAccesser
    {
        private IServiceProxy _proxy;
        private ILogService _log;

        /// <summary>
        /// 通訊代理
        /// </summary>
        public IServiceProxy Proxy
        {
            get { return _proxy; }
            set { _proxy = value; }
        }

        /// <summary>
        /// 日志类
        /// </summary>
        public ILogService Log
        {
            get { return _log; }
            set { _log = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public BaseAccesser():this(ServiceProxyManager.ProxtManager.GetProxy(),new Log4netService("BaseAccesser"))
        {
           
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="proxy"></param>
        /// <param name="log"></param>
        public BaseAccesser(IServiceProxy proxy,ILogService log)
        {
            // Both values are stored as given, with no null check.
            _proxy = proxy;
            _log = log;
        }
    }
}
