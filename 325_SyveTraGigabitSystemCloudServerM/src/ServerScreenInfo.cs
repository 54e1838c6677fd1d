/*
 * Deserializes a server screen record together with its backup file. JsonProperty attributes map
 * snake_case keys such as user_name and screen_backup_file onto camelCase properties. Names
 * without an attribute must match the JSON keys as written.
 */
using Newtonsoft.Json;

namespace SyveTra.GigabitSystem.CloudServerManager
{
    /// <summary>
    /// 服务器返回的屏信息
    /// </summary>
    public class ServerScreenInfo
    {
        public int sid { get; set; }
        public string sn { get; set; }
        public string mac { get; set; }
        public string name { get; set; }
        public int uid { get; set; }
        public int protocol { get; set; }
        [JsonProperty(PropertyName = "user_name")]
        public string userName { get; set; }
        [JsonProperty(PropertyName = "screen_backup_file")]
        public ServerScreenBackupFile screenBackupFile { get; set; }
    }
    public class ServerScreenBackupFile
    {
        public int id { get; set; }
        public int sid { get; set; }
        [JsonProperty(PropertyName = "file_name")]
        public string fileName { get; set; }
        [JsonProperty(PropertyName = "file_path")]
        public string filePath { get; set; }
        [JsonProperty(PropertyName = "file_info")]
        public string fileInfo { get; set; }
        [JsonProperty(PropertyName = "create_time")]
        public long createTime { get; set; }
    }
}
