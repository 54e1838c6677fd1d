/*
 * Holds the settings for monitoring one screen: its address, which SystemMonitorType items to
 * read, how many times a failed read is retried, and the MonitorReadTypeConfig used for reading.
 * ReadTypes is null until assigned.
 */
using System.Collections.Generic;
using Monitor.BLL.Common;

namespace Monitor.BLL.BaseService
{
    /// <summary>
    /// 屏幕状态监测服务的配置项
    /// </summary>
    public class ScreenMonitorServiceConfig
    {

        #region Property

        /// <summary>
        /// 屏体地址
        /// </summary>
        public ScreenAddress Address
        {
            get;
            set;
        }

        /// <summary>
        /// 读取信息类型 
        /// </summary>  
        public List<SystemMonitorType> ReadTypes
        {
            get;
            set;
        }
        /// <summary>
        /// 读取失败重试次数
        /// </summary>
        public int FailCount
        {
            get;
            set;
        }

        /// <summary>
        /// 读取配置
        /// </summary>
        public MonitorReadTypeConfig ReadConfig
        {
            get;
            set;
        }
        #endregion
    }
}
