/*
 * Bundles an IoC container with a log service resolved from it, so services reach both through one
 * object.
 */
namespace Monitor.BLL.BaseService
{
    /// <summary>
    /// 服务上下文
    /// </summary>
    public class ServiceContext
    {
        Monitor.Ioc.IIoc _ioc = null;
        Log4NetLibrary.ILogService _log = null;
        /// <summary>
        /// IOC容器
        /// </summary>
        public Monitor.Ioc.IIoc Ioc
        {
            get { return _ioc; }
        }

        /// <summary>
        /// 日志服务
        /// </summary>
        public Log4NetLibrary.ILogService Log
        {
            get { return _log; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ServiceContext(Monitor.Ioc.IIoc ioc)
        {
            this._ioc = ioc;
            InitContext();
        }

        /// <summary>
        /// 初始化上下文
        /// </summary>
        private void InitContext()
        {
            if (_ioc != null)
            {
                // Log is resolved once, at construction; with a null container both Ioc and Log
                // stay null.
                _log = _ioc.GetInstance<Log4NetLibrary.ILogService>();
            }
        }
    }
}
