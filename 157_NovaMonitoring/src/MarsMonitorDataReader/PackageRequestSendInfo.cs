using Nova.Message.Common;
using System;

namespace Nova.Monitoring.MarsMonitorDataReader
{
    /// <summary>
    /// Keeps one received request packet together with its type and receive time.
    /// </summary>
    internal class PackageRequestSendInfo
    {
        /// <summary>
        /// //按照 流水号+PackageType进行排序
        /// </summary>
        public long SortKey { get; set; }

        /// <summary>
        /// 请求类型
        /// </summary>
        public PackageType PackageType { get; set; }

        /// <summary>
        /// 包的接收时间
        /// </summary>
        public DateTime ReceiveTime { get; set; }

        /// <summary>
        /// 代理收到的请求包对象
        /// </summary>
        public PackageBase ReceivePackage { get; set; }
    }
}
