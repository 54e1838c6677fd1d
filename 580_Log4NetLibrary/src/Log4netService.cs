using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using log4net;
using Newtonsoft.Json;

namespace Log4NetLibrary
{
    /// <summary>
    /// ILogService over a log4net logger of the given name. log4net is set up once from
    /// log4net.config beside the program, and the file is watched for changes.
    /// </summary>
    public class Log4netService : ILogService
    {
        private readonly ILog _logger;

        static Log4netService()
        {
            log4net.Config.XmlConfigurator.ConfigureAndWatch(new FileInfo(Path.Combine(AppDomain.CurrentDomain.RelativeSearchPath ?? AppDomain.CurrentDomain.BaseDirectory, "log4net.config")));
        }

        public Log4netService(string name)
        {
            _logger = LogManager.GetLogger(name);
        }

        public void Debug(object message)
        {
            _logger.Debug(message);
        }

        public void Info(object message)
        {
            _logger.Info(message);
        }

        public void Warn(object message)
        {
            _logger.Warn(message);
        }

        public void Error(object message)
        {
            _logger.Error(message);
        }

        public void Fatal(object message)
        {
            _logger.Fatal(message);
        }

        public void LogException(Exception ex)
        {
            _logger.Error(ex.Message, ex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogMethodDebug(params object[] args)
        {
            if (_logger.IsDebugEnabled)
            {
                _logger.Debug(CallerName() + "(" + string.Join(", ", (args ?? new object[0]).Select(Describe)) + ")");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogReturnDebug(object result)
        {
            if (_logger.IsDebugEnabled)
            {
                _logger.Debug(CallerName() + " return " + Describe(result));
            }
        }

        /// <summary>
        /// The method that called LogMethodDebug or LogReturnDebug, as Type.Method.
        /// </summary>
        private static string CallerName()
        {
            var method = new StackFrame(2).GetMethod();
            return method == null ? "" : method.DeclaringType?.Name + "." + method.Name;
        }

        /// <summary>
        /// Text as it is; any other value as JSON, so the log shows its fields.
        /// </summary>
        private static string Describe(object value)
        {
            if (value == null || value is string)
            {
                return value as string ?? "null";
            }
            return JsonConvert.SerializeObject(value);
        }

        /// <summary>
        /// The log the monitoring program's container (Monitor.Ioc) hands out for ILogService: the
        /// logger "Monitor".
        /// </summary>
        public Log4netService() : this("Monitor")
        {
        }
    }
}
