using System.Collections.Generic;

namespace SyveTra.GigabitSystem.CloudServerManager.Service
{
    /// <summary>
    /// 云端返回的文件下载地址, 按文件ID
    /// </summary>
    public class RcfgxDownloadResponseV2
    {
        public Dictionary<int, RcfgxDownloadInfoV2> Downloads { get; set; }
    }
}
