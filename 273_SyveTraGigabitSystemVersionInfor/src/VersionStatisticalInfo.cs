using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.VersionInformation
{
    /// <summary>
    /// 版本统计信息
    /// </summary>
    public class VersionStatisticalInfo
    {
        /// <summary>
        /// 发送卡个数
        /// </summary>
        public int CardCount = 0;
        /// <summary>
        /// 备注信息
        /// </summary>
        public string Remarks = string.Empty;

        /// <summary>
        /// 发送卡版本信息
        /// </summary>
        public List<VersionDetailInfo> VersionDetailInfo = new List<VersionDetailInfo>();
    }
}
