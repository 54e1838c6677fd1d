namespace Log4NetLibrary
{
    /// <summary>
    /// Makes the named logs of the monitoring services (log4net loggers, as Log4netService).
    /// </summary>
    public class LogFactory
    {
        public ILogService CreateLog(string name)
        {
            return new Log4netService(name);
        }
    }
}
