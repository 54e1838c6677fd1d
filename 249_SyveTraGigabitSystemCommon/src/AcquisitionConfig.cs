using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 数据采集配置
    /// </summary>
    public class AcquisitionConfig
    {
        /// <summary>
        /// 采集刷新周期
        /// </summary>
        public Int32 DataPeriod
        {
            // All three values are copied unchanged into AcquisitionInfo by SetAcquisitionConfig.
            // No range check is made on this side.
            get;
            set;
        }

        /// <summary>
        /// 是否自动刷新
        /// </summary>
        public Boolean IsAutoRefresh
        {
            get;
            set;
        }

        /// <summary>
        /// 重试次数，该数据LCT设置后，发送方透传给设备
        /// </summary>
        public Int32 RetryCount
        {
            get;
            set;
        }
    }
}
