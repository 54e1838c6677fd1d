using System;

namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// 获取最大等待时间的请求信息(JSON)；回复为 "等待时间,WaitType"
    /// </summary>
    [Serializable]
    public class MaxWaitTimeInfo
    {
        /// <summary>
        /// 等待的类型
        /// </summary>
        public int WaitType { get; set; }
    }
}
