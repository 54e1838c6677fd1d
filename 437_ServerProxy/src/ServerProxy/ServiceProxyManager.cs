namespace ServerProxy
{
    /// <summary>
    /// 服务代理管理: hands every caller the program's one service proxy.
    /// </summary>
    public class ServiceProxyManager
    {
        public static ServiceProxyManager ProxtManager { get; } = new ServiceProxyManager();

        private readonly IServiceProxy _proxy = new ServiceProxy();

        public IServiceProxy GetProxy()
        {
            return _proxy;
        }
    }
}
