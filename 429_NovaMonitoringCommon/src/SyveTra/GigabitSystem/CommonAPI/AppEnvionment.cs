namespace SyveTra.GigabitSystem.CommonAPI
{
    /// <summary>
    /// The process-wide application environment: which client the program routes service calls
    /// through.
    /// </summary>
    public class AppEnvionment
    {
        private static readonly AppEnvionment _current = new AppEnvionment();

        public static AppEnvionment Current
        {
            get { return _current; }
        }

        /// <summary>
        /// 当前使用的服务代理(客户端)
        /// </summary>
        public DataClientBase ServiceProxy { get; set; }
    }
}
