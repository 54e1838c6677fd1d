using System;
using System.IO;
using System.Net.Sockets;
using System.Xml.Serialization;

namespace Nova.Monitoring.MonitorDataManager
{
    /// <summary>
    /// 监控的全部配置 (written for the build: the tree does not hold this class; only the members
    /// its callers use). The system settings are kept as XML in SystemSetting.xml beside the
    /// program (file name not given by the tree); SetSystemSettingData stores them with the time
    /// of the change.
    /// </summary>
    public class MonitorAllConfig
    {
        private static readonly MonitorAllConfig _instance = new MonitorAllConfig();

        public static MonitorAllConfig Instance()
        {
            return _instance;
        }

        public string SystemSettingFile { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SystemSetting.xml");

        public ScreenMonitorData ScreenMonitorData { get; } = new ScreenMonitorData();

        /// <summary>
        /// 最近一次设置的时间
        /// </summary>
        public DateTime SystemSettingTime { get; private set; }

        /// <summary>
        /// 读系统设置；没有设置文件或读不出时为默认设置（不用代理）
        /// </summary>
        public SystemSettingInfo ReadSystemSettingData()
        {
            try
            {
                if (File.Exists(SystemSettingFile))
                {
                    using (var stream = File.OpenRead(SystemSettingFile))
                    {
                        return (SystemSettingInfo)new XmlSerializer(typeof(SystemSettingInfo)).Deserialize(stream);
                    }
                }
            }
            catch (Exception)
            {
            }
            return new SystemSettingInfo();
        }

        public bool SetSystemSettingData(SystemSettingInfo info, DateTime time)
        {
            try
            {
                using (var stream = File.Create(SystemSettingFile))
                {
                    new XmlSerializer(typeof(SystemSettingInfo)).Serialize(stream, info);
                }
                SystemSettingTime = time;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 测试代理：能在5秒内连上代理地址的端口即为可用
        /// </summary>
        public bool TestSystemSettingData(string address, int port)
        {
            try
            {
                using (var client = new TcpClient())
                {
                    return client.ConnectAsync(address, port).Wait(5000) && client.Connected;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
