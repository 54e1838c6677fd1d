/*
 * Maps a cloud firmware reply: user name, module ID and receiving ID, plus a list of ConfigFile
 * entries. Each entry names one file with its id, url and upload time, all as strings.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.CloudServerManager
{
    /// <summary>
    /// Cloud服务器返回的固件信息
    /// </summary>
    public class FirmwareResponse
    {
        public string user_name { get; set; }
        public string mod_id { get; set; }
        public string receiving_id { get; set; }
        /// <summary>
        /// 配置文件信息
        /// </summary>
        public List<ConfigFile> config_files { get; set; }
    }

    public class ConfigFile
    {
        public string id { get; set; }
        public string file_name { get; set; }
        public string url { get; set; }
        public string upload_time { get; set; }
    }
}
