/*
 * Holds one backup-file download record as plain strings; with no attributes, JSON keys must match
 * these camelCase names.
 */
using Newtonsoft.Json;

namespace SyveTra.GigabitSystem.CloudServerManager
{
    //主题：备份文件下载信息
    public class BackUpFileDownloadRes
    {
        public string createTime { get; set; }

        public string fileInfo { get; set; }

        public string fileName { get; set; }

        public string filePath { get; set; }

        public string id { get; set; }

        public string sid { get; set; }
    }
}
